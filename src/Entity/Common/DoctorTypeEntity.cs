/*
 * Doctor type with a string identifier, an integer level and a name.
 */
namespace Medical.Entity.Common
{
    public class DoctorTypeEntity
    {
        public string TypeId { get; set; }
        public int TypeLevel { get; set; }
        public string TypeName { get; set; }
    }
}
