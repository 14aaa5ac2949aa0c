/*
 * Logs one print of a patient's nursing record: the rows and page count printed, who printed it
 * and when, and any cancellation with its person, date and time. Nothing here keeps the row
 * numbers and counts consistent.
 */
namespace Medical.Entity.Resident
{
    public class NursingRecordPrintEntity
    {
        public int InHospitalId { get; set; }
        public string CancleDate { get; set; }
        public int CanclePersonId { get; set; }
        public string CancleTime { get; set; }
        public string ChildName { get; set; }
        public int EndRow { get; set; }
        public string IsValid { get; set; }
        public string NursingType { get; set; }
        public int PageCount { get; set; }
        public string PrintDate { get; set; }
        public int PrintID { get; set; }
        public int PrintPersonId { get; set; }
        public string PrintTime { get; set; }
        public int RowCount { get; set; }
        public int StartRow { get; set; }
    }
}
