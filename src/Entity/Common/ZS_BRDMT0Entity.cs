/*
 * Holds binary content in NR0000 with its metadata; the byte array is a reference, so assigning it
 * to another object shares the same bytes.
 */
namespace Medical.Entity.Common
{
    public class ZS_BRDMT0Entity
    {
        public int CJR000 { get; set; }
        public string CJRQ00 { get; set; }
        public string CJSJ00 { get; set; }
        public string DMTLB0 { get; set; }
        public int ID0000 { get; set; }
        public string MC0000 { get; set; }
        public byte[] NR0000 { get; set; }
        public int ZYID00 { get; set; }
    }
}
