/*
 * Holds one record with four int members (CXQZYS, WSID00, ZDQZYS, ZYID00) and seven strings;
 * unlike most types here, its name has no Entity suffix.
 */
namespace Medical.Entity.Common
{
    public class ZS_BLQZGL
    {
        public string CXQZRQ { get; set; }
        public string CXQZSJ { get; set; }
        public int CXQZYS { get; set; }
        public string QZRQ00 { get; set; }
        public string QZSJ00 { get; set; }
        public string QZTPMC { get; set; }
        public string SJYZID { get; set; }
        public int WSID00 { get; set; }
        public int ZDQZYS { get; set; }
        public string ZT0000 { get; set; }
        public int ZYID00 { get; set; }
    }
}
