/*
 * Records one move of a patient record between departments and doctor groups. The receiving side
 * is in the In properties, the leaving side in the Out properties and the earlier assignment in
 * the Old properties.
 */
namespace Medical.Entity.Resident
{
    public class MedicalRecordFlowEntity
    {
        public int Id { get; set; }
        public int InHospitalId { get; set; }
        public string InDate { get; set; }
        public int InDeptId { get; set; }
        public string InDeptName { get; set; }
        public int InDoctorGroupId { get; set; }
        public string InDoctorGroupName { get; set; }
        public int InOperatorId { get; set; }
        public string InOperatorName { get; set; }
        public string InTime { get; set; }
        public string InType { get; set; }
        /// <summary>
        /// OldDeptId and OldDoctorGroupId are nullable, so they can be null, whereas the In and Out
        /// ids default to zero.
        /// </summary>
        public int? OldDeptId { get; set; }
        public string OldDeptName { get; set; }
        public int? OldDoctorGroupId { get; set; }
        public string OldDoctorGroupName { get; set; }
        public string OutDate { get; set; }
        public int OutDeptId { get; set; }
        public string OutDeptName { get; set; }
        public string OutDocotrGroupName { get; set; }
        public int OutDoctorGroupId { get; set; }
        public int OutOperatorId { get; set; }
        public string OutOperatorName { get; set; }
        public string OutTime { get; set; }
        public string OutType { get; set; }
    }
}
