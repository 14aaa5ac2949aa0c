/*
 * Holds one evaluation item with its score, deduction and requirement text, and SubList nests
 * child items of the same type into a tree.
 */
using System.Collections.Generic;

namespace Medical.Entity.Resident
{
    public class MedicalRecordEvaluateV2Entity
    {
        public int InHospitalId { get; set; }
        public string AutoScore { get; set; }
        public string Code { get; set; }
        public string DXFJ00 { get; set; }
        public string EvaluateItem { get; set; }
        public string ItemName { get; set; }
        public decimal ItemScore { get; set; }
        public string MinusContent { get; set; }
        public string MinusReason { get; set; }
        public decimal MinusScore { get; set; }
        public string MinusStandard { get; set; }
        public string Request { get; set; }
        public string SFCS00 { get; set; }
        public string SFDXFJ { get; set; }
        /// <summary>
        /// Has no initializer, so a leaf item may have SubList null rather than empty, and walking
        /// the tree needs a null check.
        /// </summary>
        public List<MedicalRecordEvaluateV2Entity> SubList { get; set; }
        public decimal TotalScore { get; set; }
    }
}
