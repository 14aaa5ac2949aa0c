/*
 * Holds one patient's nursing quality result: the record ids, the creator, the department, the
 * level and score, and a MinusFlag string. It has no logic.
 */
namespace Medical.Entity.Resident
{
    public class NursingQualityEntity
    {
        public int InHospitalId { get; set; }
        public string CaseId { get; set; }
        public int CreatorId { get; set; }
        public string CreatorName { get; set; }
        public int CurrentDeptId { get; set; }
        public string EvaluateLevel { get; set; }
        public decimal EvaluateScore { get; set; }
        public string InHospitalNumber { get; set; }
        public string InpatientName { get; set; }
        public string MinusFlag { get; set; }
    }
}
