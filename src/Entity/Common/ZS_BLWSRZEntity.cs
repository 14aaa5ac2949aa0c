/*
 * Holds one row of six strings and three ints (CZY000, WSID00, ZYID00); IP0000 is free text with
 * no format check.
 */
namespace Medical.Entity.Common
{
    public class ZS_BLWSRZEntity
    {
        public string BZ0000 { get; set; }
        public string CZLX00 { get; set; }
        public string CZRQ00 { get; set; }
        public string CZSJ00 { get; set; }
        public int CZY000 { get; set; }
        public string IP0000 { get; set; }
        public string LSWJMC { get; set; }
        public int WSID00 { get; set; }
        public int ZYID00 { get; set; }
    }
}
