/*
 * Holds one named setting with its type, remark and SQL text, keyed by a string Id.
 */
namespace Medical.Entity.Resident
{
    public class PredefineSetting
    {
        public string Id { get; set; }
        public string Name { get; set; }
        public string PType { get; set; }
        public string Remark { get; set; }
        public string SqlString { get; set; }
    }
}
