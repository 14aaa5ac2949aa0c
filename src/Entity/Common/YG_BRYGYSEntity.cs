/*
 * Three strings tied to a record by the int ZYID00, which reads 0 if never set.
 */
namespace Medical.Entity.Common
{
    public class YG_BRYGYSEntity
    {
        public string BZ0000 { get; set; }
        public string YGYSBH { get; set; }
        public string YGYSMC { get; set; }
        public int ZYID00 { get; set; }
    }
}
