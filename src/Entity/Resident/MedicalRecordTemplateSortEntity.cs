/*
 * Describes one category used to sort templates, with its owner, department, doctor and store
 * Type. Type compares by value, so alias names such as 个人模板 and 病历模板 are equal.
 */
namespace Medical.Entity.Resident
{
    public class MedicalRecordTemplateSortEntity
    {
        public int Id { get; set; }
        public string BelongTo { get; set; }
        public string BLXZ00 { get; set; }
        public string Code { get; set; }
        public int DeptId { get; set; }
        public int DoctorId { get; set; }
        public string DZBLBH { get; set; }
        public string Name { get; set; }
        public string OperateDate { get; set; }
        public string OperateTime { get; set; }
        public int OperatorId { get; set; }
        public string PLXH00 { get; set; }
        public string SFGML0 { get; set; }
        public string Sswdd { get; set; }
        public MedicalRecordTemplateType Type { get; set; }
    }
}
