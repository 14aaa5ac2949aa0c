/*
 * Describes the header of one inpatient record: the patient, the current department and doctor
 * group, the creator, the evaluation result and the state. Dates and times are held as separate
 * strings. It is a plain property bag with no behaviour, so every value stays exactly as assigned.
 */
namespace Medical.Entity.Resident
{
    public class MedicalRecordEntity
    {
        public int InHospitalId { get; set; }
        public int BRID00 { get; set; }
        public string CaseId { get; set; }
        public string CreateDate { get; set; }
        public int CreatorId { get; set; }
        public string CreatorName { get; set; }
        public int CurrentDeptId { get; set; }
        public string CurrentDeptName { get; set; }
        public int CurrentDoctorGroupId { get; set; }
        public string CurrentDoctorGroupName { get; set; }
        /// <summary>
        /// EvaluateLevel is a string and EvaluateScore is a decimal, and nothing here keeps the two
        /// consistent with each other.
        /// </summary>
        public string EvaluateLevel { get; set; }
        public decimal EvaluateScore { get; set; }
        public string InHospitalNumber { get; set; }
        public string InpatientName { get; set; }
        public string JDYCZY { get; set; }
        public string JDYGRQ { get; set; }
        public string JDYGSJ { get; set; }
        public string JXGCZY { get; set; }
        public string JZXGRQ { get; set; }
        public string JZXGSJ { get; set; }
        public string Retrievallevel { get; set; }
        public string SecretLevel { get; set; }
        public string SFJZDY { get; set; }
        public string SFJZXG { get; set; }
        public string State { get; set; }
        public string StudyFlag { get; set; }
        public string SubmitDate { get; set; }
        public string SubmitTime { get; set; }
    }
}
