/*
 * Flat record for one InHospitalId that pairs an apply side (user, department, date, statement)
 * with an auditing side (user, date, reply), plus the BackDate and State strings.
 */
namespace Medical.Entity.Resident
{
    public class MedicalRecordBorrowEntity
    {
        public int Id { get; set; }
        public int InHospitalId { get; set; }
        public string ApplyDate { get; set; }
        public int ApplyDeptId { get; set; }
        public string ApplyDeptName { get; set; }
        public string ApplyStatement { get; set; }
        public int ApplyUserId { get; set; }
        public string ApplyUserName { get; set; }
        public string AuditingDate { get; set; }
        public string AuditingReply { get; set; }
        /// <summary>
        /// AuditingUserId is an int that reads 0 until set, so 0 cannot be told apart from a
        /// missing auditor.
        /// </summary>
        public int AuditingUserId { get; set; }
        public string AuditingUserName { get; set; }
        public string BackDate { get; set; }
        public string InHospitalNumber { get; set; }
        public int InpatientDeptId { get; set; }
        public string InpatientDeptName { get; set; }
        public string InpatientName { get; set; }
        public string JYNR00 { get; set; }
        public string MedicalCaseId { get; set; }
        public string SecretLevel { get; set; }
        /// <summary>
        /// State, SecretLevel and StudyFlag are strings, so their type does not limit which values
        /// they accept.
        /// </summary>
        public string State { get; set; }
        public string StudyFlag { get; set; }
    }
}
