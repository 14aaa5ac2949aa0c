/*
 * Wide row of twenty-seven members, seven of them ints and the rest strings, many with SF-prefixed
 * names; nothing here validates or derives any member.
 */
namespace Medical.Entity.Common
{
    public class ZS_SQDYS0Entity
    {
        public int ID0000 { get; set; }
        public string KXZ000 { get; set; }
        public string MRZ000 { get; set; }
        public string RQKGS0 { get; set; }
        public string SFBMLL { get; set; }
        public string SFBT00 { get; set; }
        public string SFBXLR { get; set; }
        public string SFBXXG { get; set; }
        public string SFPXRQ { get; set; }
        public string SFXSXH { get; set; }
        public string SFYXSS { get; set; }
        public int SRPZID { get; set; }
        public string SZDW00 { get; set; }
        public string XSBK00 { get; set; }
        public string XSFX00 { get; set; }
        public int XSWS00 { get; set; }
        public string YBKZF0 { get; set; }
        public int YDYID0 { get; set; }
        public string YSLX00 { get; set; }
        public string YSMC00 { get; set; }
        public string YXSC00 { get; set; }
        public string YXXG00 { get; set; }
        public string ZBKZF0 { get; set; }
        public int ZDCD00 { get; set; }
        public string ZDLX00 { get; set; }
        /// <summary>
        /// ZDZ000, ZXZ000 and ZDCD00 are ints that read 0 when never set, so a 0 cannot be told
        /// apart from no value.
        /// </summary>
        public int ZDZ000 { get; set; }
        public int ZXZ000 { get; set; }
    }
}
