/*
 * Hospital description in which every field, including Id, Level and Type, is a string with no
 * validation.
 */
namespace Medical.Entity.Common
{
    public class HospitalEntity
    {
        public string FullName { get; set; }
        public string Gjbzbm { get; set; }
        public string Id { get; set; }
        public string Level { get; set; }
        public string LicenseNumber { get; set; }
        public string ShortName { get; set; }
        public string Type { get; set; }
    }
}
