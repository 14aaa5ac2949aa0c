/*
 * Holds the string pairs BBID00/BBMC00 and BYTID0/BYTMC0 together with JYFF00 and JYRQ00, tied to
 * a record by the int ZYID00.
 */
namespace Medical.Entity.Common
{
    public class YG_BYXJY0Entity
    {
        public string BBID00 { get; set; }
        public string BBMC00 { get; set; }
        public string BYTID0 { get; set; }
        public string BYTMC0 { get; set; }
        public string JYFF00 { get; set; }
        public string JYRQ00 { get; set; }
        public int ZYID00 { get; set; }
    }
}
