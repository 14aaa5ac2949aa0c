/*
 * Two int ids, FJDID0 and ID0000, with three strings; no object references join these records.
 */
namespace Medical.Entity.Common
{
    public class ZS_GGJSJD
    {
        public int FJDID0 { get; set; }
        public int ID0000 { get; set; }
        public string JDLX00 { get; set; }
        public string JDMC00 { get; set; }
        public string SFYZ00 { get; set; }
    }
}
