/*
 * Flat row of twenty members, four ints and sixteen strings, several of them in numbered pairs
 * such as RYZD01/RYZD02 and GRZD01/GRZD02.
 */
namespace Medical.Entity.Common
{
    public class YG_YNGRBGEntity
    {
        public string BBMC00 { get; set; }
        public int BGCZY0 { get; set; }
        public int BGKS00 { get; set; }
        public string BGRQ00 { get; set; }
        public string BGTJ00 { get; set; }
        public string BGZWXM { get; set; }
        public string BYT001 { get; set; }
        public string BYT002 { get; set; }
        public string BZ0000 { get; set; }
        public string GRRQ00 { get; set; }
        public string GRZD01 { get; set; }
        public string GRZD02 { get; set; }
        /// <summary>
        /// ID0000 and ZYID00 are ints that read 0 when never assigned, so 0 cannot mark a saved row
        /// apart from an unset one.
        /// </summary>
        public int ID0000 { get; set; }
        public string RYRQ00 { get; set; }
        public string RYZD01 { get; set; }
        public string RYZD02 { get; set; }
        public string SFBYJC { get; set; }
        public string XGRXM0 { get; set; }
        public string YNBGK0 { get; set; }
        public int ZYID00 { get; set; }
    }
}
