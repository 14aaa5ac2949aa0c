/*
 * Row with the same BelongTo, Code, DeptId, DoctorId, Name and OperatorId members as
 * KnowledgeSortEntity, plus the OperateDate and OperateTime strings.
 */
namespace Medical.Entity.Resident
{
    public class MedicalGraphicsTemplateSortEntity
    {
        public int Id { get; set; }
        public string BelongTo { get; set; }
        public string Code { get; set; }
        public int DeptId { get; set; }
        public int DoctorId { get; set; }
        public string Name { get; set; }
        public string OperateDate { get; set; }
        public string OperateTime { get; set; }
        public int OperatorId { get; set; }
    }
}
