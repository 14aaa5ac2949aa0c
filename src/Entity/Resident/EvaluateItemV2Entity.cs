/*
 * Same node shape as EvaluateItemEntity plus EvaluateReason and SFDXFJ; it is a separate type, so
 * its SubList cannot hold EvaluateItemEntity nodes, and converting between the two needs
 * member-by-member copying.
 */
using System.Collections.Generic;

namespace Medical.Entity.Resident
{
    public class EvaluateItemV2Entity
    {
        public int Id { get; set; }
        public string AutoScore { get; set; }
        public string Code { get; set; }
        public string Count { get; set; }
        public string EvaluateItem { get; set; }
        public string EvaluateReason { get; set; }
        public decimal ItemMinus { get; set; }
        public string ItemName { get; set; }
        public decimal ItemScore { get; set; }
        public string ItemType { get; set; }
        public string MinusStandard { get; set; }
        public string QcItemCode { get; set; }
        public string QcItemName { get; set; }
        public string Request { get; set; }
        public string SFDXFJ { get; set; }
        public List<EvaluateItemV2Entity> SubList { get; set; }

        /// <summary>
        /// Shallow, like EvaluateItemEntity.Clone: the copy shares SubList with the original, so
        /// list changes made through either are seen by both, while assigning a new SubList to one
        /// leaves the other untouched.
        /// </summary>
        public EvaluateItemV2Entity Clone()
        {
            return (EvaluateItemV2Entity)this.MemberwiseClone();
        }
    }
}
