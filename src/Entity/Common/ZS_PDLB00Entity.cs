/*
 * The ints LBBH00 and PLXH00 with one string, LBMC00.
 */
namespace Medical.Entity.Common
{
    public class ZS_PDLB00Entity
    {
        public int LBBH00 { get; set; }
        public string LBMC00 { get; set; }
        public int PLXH00 { get; set; }
    }
}
