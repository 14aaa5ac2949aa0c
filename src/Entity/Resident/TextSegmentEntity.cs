/*
 * Holds one text segment row as plain properties. Id0000, Lbid00 and Cjry00 are ints, and the rest
 * are strings.
 */
namespace Medical.Entity.Resident
{
    public class TextSegmentEntity
    {
        public string Bz0000 { get; set; }
        public string Cjrq00 { get; set; }
        public int Cjry00 { get; set; }
        public string Cjsj00 { get; set; }
        public int Id0000 { get; set; }
        public int Lbid00 { get; set; }
        public string Mc0000 { get; set; }
        public string PDWB00 { get; set; }
    }
}
