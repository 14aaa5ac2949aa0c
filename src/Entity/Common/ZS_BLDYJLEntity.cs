/*
 * Flat record of ints and strings keyed by the ints WSID00 and ZYID00, with no validation of any
 * member.
 */
namespace Medical.Entity.Common
{
    public class ZS_BLDYJLEntity
    {
        /// <summary>
        /// CXR000 is the only nullable member: null means not set, which a plain int could not show
        /// because it reads 0.
        /// </summary>
        public int? CXR000 { get; set; }
        public string CXRQ00 { get; set; }
        public string CXSJ00 { get; set; }
        public int DYJSH0 { get; set; }
        public int DYJSY0 { get; set; }
        public int DYKS00 { get; set; }
        public int DYQSH0 { get; set; }
        public int DYQSY0 { get; set; }
        public int DYR000 { get; set; }
        public string DYRQ00 { get; set; }
        public string DYSJ00 { get; set; }
        public int DYYS00 { get; set; }
        public string GZWJMC { get; set; }
        public string SFHBDY { get; set; }
        public int WSID00 { get; set; }
        public string WSMC00 { get; set; }
        public string YXBZ00 { get; set; }
        public int ZYID00 { get; set; }
    }
}
