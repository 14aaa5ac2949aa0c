/*
 * Holds the settings of one record item type: its code and name, the writing, auditing and change
 * time limits, reminder times, doctor levels and flag-like string settings. The class has no
 * logic, and it does not define the units of the time limits or levels. They mean whatever the
 * code that fills and reads them uses.
 */
namespace Medical.Entity.Resident
{
    public class MedicalRecordItemEntity
    {
        public int AuditingLevel1 { get; set; }
        public int AuditingLevel2 { get; set; }
        public int AuditingTimeLimit { get; set; }
        public string BCPDF0 { get; set; }
        public int ChangeTimeLimit { get; set; }
        public string Code { get; set; }
        public string FLID00 { get; set; }
        public string Format { get; set; }
        public string IsOnly { get; set; }
        public string IsSinglePage { get; set; }
        public string IsVirture { get; set; }
        public int ItemId { get; set; }
        public string ItemName { get; set; }
        public string MBXYSH { get; set; }
        public int RemindTime1 { get; set; }
        public int RemindTime2 { get; set; }
        public int SignMaxDoclevel { get; set; }
        public int WriteLevel1 { get; set; }
        public int WriteLevel2 { get; set; }
        public int WriteTimeLimit { get; set; }
        public string WSBGMC { get; set; }
        public string WSHBID { get; set; }
        public string WSRQH0 { get; set; }
        public string WSRQL0 { get; set; }
        public string WSSJH0 { get; set; }
        public string WSSJL0 { get; set; }
        public string WSXGQX { get; set; }
        public string XMFL00 { get; set; }
    }
}
