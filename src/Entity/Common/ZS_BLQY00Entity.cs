/*
 * Ten strings and one int id; MRZ000, SFBT00, SFYXSS, YSLX00, YXSC00 and YXXG00 also appear,
 * spelled the same way, on ZS_SQDYS0Entity.
 */
namespace Medical.Entity.Common
{
    public class ZS_BLQY00Entity
    {
        public string BTGSXG { get; set; }
        public int ID0000 { get; set; }
        public string MRZ000 { get; set; }
        public string QYMC00 { get; set; }
        public string SFBT00 { get; set; }
        public string SFXSBT { get; set; }
        public string SFYXSS { get; set; }
        public string XZBT00 { get; set; }
        public string YSLX00 { get; set; }
        public string YXSC00 { get; set; }
        public string YXXG00 { get; set; }
    }
}
