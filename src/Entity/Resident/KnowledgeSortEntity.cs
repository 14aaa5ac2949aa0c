/*
 * Row with the same BelongTo, Code, DeptId, DoctorId, Name and OperatorId members as
 * MedicalGraphicsTemplateSortEntity, though no shared base type links the two.
 */
namespace Medical.Entity.Resident
{
    public class KnowledgeSortEntity
    {
        public int Id { get; set; }
        public string BelongTo { get; set; }
        public string Code { get; set; }
        public int DeptId { get; set; }
        public int DoctorId { get; set; }
        public string DZBLBH { get; set; }
        public string Name { get; set; }
        public int OperatorId { get; set; }
        public string SFGML0 { get; set; }
        public string ZSKLB0 { get; set; }
    }
}
