/*
 * One int, BLXMID, with two strings, BLXMMC and BLXZ00.
 */
namespace Medical.Entity.Common
{
    public class ZS_BLZCXMEntity
    {
        public int BLXMID { get; set; }
        public string BLXMMC { get; set; }
        public string BLXZ00 { get; set; }
    }
}
