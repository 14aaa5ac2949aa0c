/*
 * Doctor group that names its department through a full DepartmentEntity rather than an id.
 */
namespace Medical.Entity.Common
{
    public class DoctorGroupEntity
    {
        public DepartmentEntity Department { get; set; }
        public int GroupId { get; set; }
        public string GroupName { get; set; }
    }
}
