/*
 * Nine members, with the int MBLBID beside the string MBLBBH; MedicalElementsEntity has a member
 * with the same name and type, MBLBID.
 */
namespace Medical.Entity.Common
{
    public class ZS_BLYSLBEntity
    {
        public string CJRQ00 { get; set; }
        public string CJSJ00 { get; set; }
        public int CZY000 { get; set; }
        public string MBGS00 { get; set; }
        public string MBLBBH { get; set; }
        public int MBLBID { get; set; }
        public string MBLBMC { get; set; }
        public int SYMBKS { get; set; }
        public int SYMBYS { get; set; }
    }
}
