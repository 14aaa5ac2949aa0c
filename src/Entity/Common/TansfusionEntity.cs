/*
 * Holds one record keyed by the string ApplyFormId, with bed, department and patient fields;
 * nothing here validates or derives any member.
 */
namespace Medical.Entity.Common
{
    public class TansfusionEntity
    {
        public string ApplyFormId { get; set; }
        public string BedNumber { get; set; }
        /// <summary>
        /// The int ids read 0 when never set, which cannot be told apart from a real 0.
        /// </summary>
        public int BloodBandDeptId { get; set; }
        public string DeptName { get; set; }
        public int InHospitalId { get; set; }
        public int PatientId { get; set; }
        public string State { get; set; }
        /// <summary>
        /// TansfusionAmount is a decimal held apart from the string TansfusionUnit, so the number
        /// alone does not say what it measures.
        /// </summary>
        public decimal TansfusionAmount { get; set; }
        public string TansfusionAttribute { get; set; }
        public string TansfusionComposing { get; set; }
        public string TansfusionUnit { get; set; }
    }
}
