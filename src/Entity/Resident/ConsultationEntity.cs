/*
 * Flat record for one consultation, holding the applicant's fields, the auditing doctor's fields,
 * State and Type.
 */
namespace Medical.Entity.Resident
{
    public class ConsultationEntity
    {
        public int InHospitalId { get; set; }
        /// <summary>
        /// ApplyAuditingDoctorId is an int that reads 0 until set, the same as a real 0.
        /// </summary>
        public int ApplyAuditingDoctorId { get; set; }
        public string ApplyAuditingDoctorName { get; set; }
        public string ApplyAuditingDate { get; set; }
        public string ApplyAuditingTime { get; set; }
        public string ApplyDate { get; set; }
        public int ApplyDeptId { get; set; }
        public string ApplyDeptName { get; set; }
        public int ApplyDoctorId { get; set; }
        public string ApplyDoctorName { get; set; }
        public string ApplyTime { get; set; }
        public int ApplyWritId { get; set; }

        /// <summary>
        /// DeptIdString and DeptNameString are single strings; nothing here parses them or keeps
        /// the two in step.
        /// </summary>
        public string DeptIdString { get; set; }
        public string DeptNameString { get; set; }
        public string State { get; set; }
        public string Type { get; set; }
    }
}
