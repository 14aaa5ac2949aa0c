/*
 * Flat item row with two decimal members, KF0000 and XMZF00; ParentItemName is a plain string, not
 * a reference to another item object.
 */
namespace Medical.Entity.Common
{
    public class ZS_BLPGXMEntity
    {
        /// <summary>
        /// Members such as DXKFBZ, SFYX00 and SFZDPF are strings, so their type does not limit
        /// which values they accept.
        /// </summary>
        public string DXKFBZ { get; set; }
        public string JBYQ00 { get; set; }
        public decimal KF0000 { get; set; }
        public string KFBZ00 { get; set; }
        public string KFXM00 { get; set; }
        public string ParentItemName { get; set; }
        public int PXID00 { get; set; }
        public string SFYX00 { get; set; }
        public string SFZDPF { get; set; }
        public string SSFL00 { get; set; }
        public string XMBH00 { get; set; }
        public int XMID00 { get; set; }
        public string XMLX00 { get; set; }
        public string XMMC00 { get; set; }
        public decimal XMZF00 { get; set; }
        public string XTBZ00 { get; set; }
        public string ZKXMBH { get; set; }
        public string ZKXMMC { get; set; }
    }
}
