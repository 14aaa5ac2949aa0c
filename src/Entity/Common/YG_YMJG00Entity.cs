/*
 * Four strings and the int ZYID00; JYFF00 also appears, as a string, on YG_BYXJY0Entity.
 */
namespace Medical.Entity.Common
{
    public class YG_YMJG00Entity
    {
        public string JYFF00 { get; set; }
        public string YMJG00 { get; set; }
        public string YPMC00 { get; set; }
        public string YPNM00 { get; set; }
        public int ZYID00 { get; set; }
    }
}
