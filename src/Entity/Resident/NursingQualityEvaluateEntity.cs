/*
 * Holds one nursing evaluation item with its scores, deduction, standard and flags, and nests
 * child items through SubList to form a tree.
 */
using System.Collections.Generic;

namespace Medical.Entity.Resident
{
    public class NursingQualityEvaluateEntity
    {
        public int Id { get; set; }
        public int InHospitalId { get; set; }
        public string AutoScore { get; set; }
        public string Code { get; set; }
        public string EvaluateItem { get; set; }
        public string IsValid { get; set; }
        public string ItemName { get; set; }
        public decimal ItemScore { get; set; }
        public string ItemType { get; set; }
        public decimal MinusScore { get; set; }
        public string MinusStandard { get; set; }
        public int OrderId { get; set; }
        public string QcItemCode { get; set; }
        public string QcItemName { get; set; }
        public string Request { get; set; }
        public string SingleMinusFlag { get; set; }
        /// <summary>
        /// SubList has no initializer, so a node without children may hold null instead of an empty
        /// list.
        /// </summary>
        public List<NursingQualityEvaluateEntity> SubList { get; set; }
        public string SystemFlag { get; set; }
        public decimal TotalScore { get; set; }
    }
}
