/*
 * Holds two byte arrays, SQDNR0 and WYGSNR, and eight strings; even ID0000 and ZYID00 are text
 * here, unlike the int ZYID00 elsewhere, so matching them needs parsing.
 */
namespace Medical.Entity.Common
{
    public class ZS_BRSQNREntity
    {
        public string ID0000 { get; set; }
        public string SQDMC0 { get; set; }
        public byte[] SQDNR0 { get; set; }
        public string SQGSID { get; set; }
        public string SQRQ00 { get; set; }
        public string SQSJ00 { get; set; }
        public byte[] WYGSNR { get; set; }
        public string YJDJH0 { get; set; }
        public string YZMXID { get; set; }
        public string ZYID00 { get; set; }
    }
}
