/*
 * Plain record of eight string members describing a local file; every id and date here is text,
 * unlike the int WSID00 and ZYID00 on ZS_BLWSRZEntity.
 */
namespace Medical.Entity.Common
{
    public class SaveErrorFileInfoEntity
    {
        public string Czrq00 { get; set; }
        public string Czsj00 { get; set; }
        public string ItemCode { get; set; }
        public string LocalFileName { get; set; }
        public string QYMC00 { get; set; }
        public string Wsid00 { get; set; }
        public string Ysbh00 { get; set; }
        public string Zyid00 { get; set; }
    }
}
