/*
 * Seven members: BRNL00 is a decimal, FBBH00 and ZYID00 are ints and the rest are strings,
 * including ZYH000, which is held apart from the int ZYID00.
 */
namespace Medical.Entity.DoctorAdvice
{
    public class VW_ZS_WTJBR0
    {
        public decimal BRNL00 { get; set; }
        public int FBBH00 { get; set; }
        public string XB0000 { get; set; }
        public string YBBRLB { get; set; }
        public string YBZXLB { get; set; }
        public string ZYH000 { get; set; }
        public int ZYID00 { get; set; }
    }
}
