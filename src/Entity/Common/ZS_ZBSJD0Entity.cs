/*
 * One int id and three string pairs, RQKS00/RQJZ00, SJKS00/SJJZ00 and XQKS00/XQJZ00, together with
 * SFQTJZ and SFYX00; nothing checks the order within any pair.
 */
namespace Medical.Entity.Common
{
    public class ZS_ZBSJD0Entity
    {
        public int ID0000 { get; set; }
        public string RQJZ00 { get; set; }
        public string RQKS00 { get; set; }
        public string SFQTJZ { get; set; }
        public string SFYX00 { get; set; }
        public string SJJZ00 { get; set; }
        public string SJKS00 { get; set; }
        public string XQJZ00 { get; set; }
        public string XQKS00 { get; set; }
    }
}
