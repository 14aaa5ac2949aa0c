/*
 * Fee line with an integer id, a code, a name and a decimal total, which avoids binary rounding on
 * amounts.
 */
namespace Medical.Entity.Common
{
    public class MedicalCaseFeeItemEntity
    {
        public string ItemCode { get; set; }
        public int ItemId { get; set; }
        public string ItemName { get; set; }
        public decimal TotalFee { get; set; }
    }
}
