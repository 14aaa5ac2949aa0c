/*
 * Eleven members, six of them ints and five strings; any int that is never assigned reads as 0.
 */
namespace Medical.Entity.Common
{
    public class ZS_BLWSSQEntity
    {
        public int ID0000 { get; set; }
        public string SFYX00 { get; set; }
        public int SQCZY0 { get; set; }
        public string SQLX00 { get; set; }
        public string SQRQ00 { get; set; }
        public string SQSJ00 { get; set; }
        public int SQYSBH { get; set; }
        public int SQYSZ0 { get; set; }
        public int WSID00 { get; set; }
        public string WSLX00 { get; set; }
        public int ZYID00 { get; set; }
    }
}
