/*
 * Holds four int ids and three strings; the casing is mixed (Zlxmid and Zxksmc beside YZMXID), and
 * C# names are case-sensitive.
 */
namespace Medical.Entity.DoctorAdvice
{
    public class VW_ZS_YZLL00
    {
        public string LB0000 { get; set; }
        public int YZID00 { get; set; }
        public int YZMXID { get; set; }
        public int Zlxmid { get; set; }
        public string ZLXMJC { get; set; }
        public string Zxksmc { get; set; }
        public int ZYID00 { get; set; }
    }
}
