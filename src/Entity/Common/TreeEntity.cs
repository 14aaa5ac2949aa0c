/*
 * Flat node record of three strings with no parent or child references.
 */
namespace Medical.Entity.Common
{
    public class TreeEntity
    {
        public string Bh0000 { get; set; }
        public string Id0000 { get; set; }
        public string Mc0000 { get; set; }
    }
}
