/*
 * Holds one row with two ints, ID0000 and SJID00, and seven strings; SJID00 is only a number, with
 * no object reference behind it.
 */
namespace Medical.Entity.Common
{
    public class ZS_ZKYZ00Entity
    {
        public string BJFH00 { get; set; }
        public string DM0000 { get; set; }
        public int ID0000 { get; set; }
        public string LB0000 { get; set; }
        public string MC0000 { get; set; }
        public string PCMC00 { get; set; }
        public string PCSM00 { get; set; }
        public int SJID00 { get; set; }
        public string ZKLX00 { get; set; }
    }
}
