/*
 * Wide flat record for one OPS entry, with applicant, doctor, anaesthesia and diagnosis fields and
 * dates and times split into separate strings; nothing here validates or derives any member.
 */
namespace Medical.Entity.MedicalTechnic
{
    public class OPSEntity
    {
        public string AfterDiagnoses { get; set; }
        public string AfterSickState { get; set; }
        public int AnaesthesiaDeptId { get; set; }
        /// <summary>
        /// Doctor ids such as AnaesthesiaDoctorId and OPSDoctorId are strings, while ApplyDoctorId
        /// and ApplyUserId are ints, so comparing across them needs conversion.
        /// </summary>
        public string AnaesthesiaDoctorId { get; set; }
        public string AnaesthesiaDoctorName { get; set; }
        public string AnaesthesiaId { get; set; }
        public string AnaesthesiaName { get; set; }
        public string ApplyDate { get; set; }
        public int ApplyDeptId { get; set; }
        public int ApplyDoctorId { get; set; }
        public int ApplySickAreaId { get; set; }
        public string ApplyTime { get; set; }
        public int ApplyUserId { get; set; }
        public string BeforeDiagnoses { get; set; }
        public string BeforeSickState { get; set; }
        /// <summary>
        /// Each date and time is a separate string (BeginDate/BeginTime, EndDate/EndTime,
        /// ApplyDate/ApplyTime, BookingDate/BookingTime), and nothing checks that End comes after
        /// Begin.
        /// </summary>
        public string BeginDate { get; set; }
        public string BeginTime { get; set; }
        public string BloodType { get; set; }
        public string BookingDate { get; set; }
        public string BookingFlag { get; set; }
        public string BookingTime { get; set; }
        public string CM3 { get; set; }
        public string ConcrescenceLevelName { get; set; }
        public string EndDate { get; set; }
        public string EndTime { get; set; }
        public string Flag { get; set; }
        public int Id { get; set; }
        public string IncisionLevelName { get; set; }
        public int InHospitalId { get; set; }
        public string InHospitalNumber { get; set; }
        /// <summary>
        /// IsMain is an int rather than a bool, so its type does not limit it to two states.
        /// </summary>
        public int IsMain { get; set; }
        public int ItemId { get; set; }
        public string OPSAssistantId { get; set; }
        public string OPSAssistantName { get; set; }
        public int OPSDeptId { get; set; }
        public string OPSDoctorId { get; set; }
        public string OPSDoctorName { get; set; }
        public string OPSLevelName { get; set; }
        public string OPSName { get; set; }
        public string OPSSeparateName { get; set; }
        public string PatientName { get; set; }
    }
}
