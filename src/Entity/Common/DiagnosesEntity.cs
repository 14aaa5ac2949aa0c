/*
 * Record of one diagnosis, tied to a patient, a stay, a logger and a doctor by integer ids, and
 * holding several coded values.
 */
namespace Medical.Entity.Common
{
    public class DiagnosesEntity
    {
        public string BWMC00 { get; set; }
        /// <summary>
        /// These properties use DictionaryDataEntity, so each carries both a code and a display
        /// name rather than a bare string.
        /// </summary>
        public DictionaryDataEntity CureEffect { get; set; }
        /// <summary>
        /// Date and time are separate strings, as in the other entities here.
        /// </summary>
        public string DiagnoseDate { get; set; }
        public int DiagnoseDoctorId { get; set; }
        public string DiagnoseDoctorName { get; set; }
        public DictionaryDataEntity DiagnosesSort { get; set; }
        public string DiagnoseTime { get; set; }
        public DictionaryDataEntity DoubtDiagnoses { get; set; }
        public string FWMC00 { get; set; }
        public DictionaryDataEntity ICD9 { get; set; }
        public int Id { get; set; }
        public int InHospitalId { get; set; }
        public int LoggerId { get; set; }
        public int PatientId { get; set; }
        public int PLXH00 { get; set; }
        public string RYBQ00 { get; set; }
        public string ZDBZ00 { get; set; }
        public string Zdfs00 { get; set; }
        public string ZDJB00 { get; set; }
    }
}
