/*
 * Adds a patient id, deduction text and scores to EvaluateItemEntity. Its SubList hides the base
 * one, so code holding the base type reads a different list.
 */
using System.Collections.Generic;

namespace Medical.Entity.Resident
{
    public class MedicalRecordEvaluateEntity : EvaluateItemEntity
    {
        public int InHospitalId { get; set; }
        public string MinusContent { get; set; }
        public decimal MinusScore { get; set; }
        public new List<MedicalRecordEvaluateEntity> SubList { get; set; }
        public decimal TotalScore { get; set; }
    }
}
