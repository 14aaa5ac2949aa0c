/*
 * Holds one item row with two decimal members and mostly string members; it shares most of its
 * names with ZS_BLPGXMEntity, but the two are separate types, so copying between them needs
 * member-by-member assignment.
 */
namespace Medical.Entity.Common
{
    public class ZS_BLPFXMEntity
    {
        public string BLXMBH { get; set; }
        public string BMZKMC { get; set; }
        /// <summary>
        /// DXFJ00, SFDXFJ, SFXSFS, BLXMBH, BMZKMC and ZKZD00 have no counterpart on
        /// ZS_BLPGXMEntity, which carries ParentItemName and SSFL00 instead.
        /// </summary>
        public string DXFJ00 { get; set; }
        public string DXKFBZ { get; set; }
        public string JBYQ00 { get; set; }
        public decimal KF0000 { get; set; }
        public string KFBZ00 { get; set; }
        public string KFXM00 { get; set; }
        public int PXID00 { get; set; }
        public string SFDXFJ { get; set; }
        public string SFXSFS { get; set; }
        public string SFYX00 { get; set; }
        public string SFZDPF { get; set; }
        public string XMBH00 { get; set; }
        public int XMID00 { get; set; }
        public string XMLX00 { get; set; }
        public string XMMC00 { get; set; }
        public decimal XMZF00 { get; set; }
        public string XTBZ00 { get; set; }
        public string ZKXMBH { get; set; }
        public string ZKXMMC { get; set; }
        public string ZKZD00 { get; set; }
    }
}
