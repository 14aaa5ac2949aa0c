/*
 * Wide flat row in which English-named members Name, Gender and CurrentDeptName sit beside
 * column-style names; nothing here computes, checks or links any of them.
 */
namespace Medical.Entity.Common
{
    public class YG_YNGRDJEntity
    {
        /// <summary>
        /// AGE000 is a string, so any arithmetic on it needs parsing first.
        /// </summary>
        public string AGE000 { get; set; }
        public int BRID00 { get; set; }
        public string BZ0000 { get; set; }
        public string CurrentDeptName { get; set; }
        public string CYRQ00 { get; set; }
        public string CYZDMC { get; set; }
        public int DJCZY0 { get; set; }
        public int DJKS00 { get; set; }
        public string DJRQ00 { get; set; }
        /// <summary>
        /// DQBQ00 and DQKS00 are ints, and the string CurrentDeptName is stored separately; nothing
        /// here keeps it in step with DQKS00.
        /// </summary>
        public int DQBQ00 { get; set; }
        public int DQKS00 { get; set; }
        public string FMFSMC { get; set; }
        public string Gender { get; set; }
        public string GRBH00 { get; set; }
        public string GRBWMC { get; set; }
        public string GRHG00 { get; set; }
        public string GRJZRQ { get; set; }
        public string GRKYCD { get; set; }
        public string GRQSRQ { get; set; }
        public string GRYH00 { get; set; }
        public string HSZ000 { get; set; }
        public string JCRQ00 { get; set; }
        public string JKYYFX { get; set; }
        public string KSYYFX { get; set; }
        public string Name { get; set; }
        public string RYCWH0 { get; set; }
        public string RYRQ00 { get; set; }
        public string RYZDMC { get; set; }
        public string SBRQ00 { get; set; }
        /// <summary>
        /// SQZYTS and ZYTS00 are ints that read 0 until set; nothing derives either from the other
        /// or from the date strings.
        /// </summary>
        public int SQZYTS { get; set; }
        public string SSJ000 { get; set; }
        public string SSLX00 { get; set; }
        public string SSMC00 { get; set; }
        public string SSQKLX { get; set; }
        public string SSRQ00 { get; set; }
        public string SSSJ00 { get; set; }
        public string SSZ000 { get; set; }
        public string YS0000 { get; set; }
        public string YSWR00 { get; set; }
        public string YWZX00 { get; set; }
        /// <summary>
        /// ZFY000 is the only decimal member, so it keeps exact decimal digits; for example, 0.1m +
        /// 0.2m is exactly 0.3m.
        /// </summary>
        public decimal ZFY000 { get; set; }
        public string ZR0000 { get; set; }
        public string ZRYSMC { get; set; }
        public string ZYH000 { get; set; }
        public int ZYID00 { get; set; }
        public int ZYTS00 { get; set; }
        public string ZZYSMC { get; set; }
    }
}
