/*
 * One nursing note entry for a stay. Vital signs and intake and output figures are held as
 * integers, and descriptive details as text.
 */
namespace Medical.Entity.Common
{
    public class NurseNoteContentEntity
    {
        public int AnimalHeat { get; set; }
        public int BloodPressure { get; set; }
        public int Breath { get; set; }
        public int DischargedQuantity { get; set; }
        public string DrainageName { get; set; }
        public string IllnessStateAndMeasure { get; set; }
        public int InHospitalId { get; set; }
        public string InputLiquidAndFoodApproach { get; set; }
        public string InputLiquidAndFoodName { get; set; }
        public int InputLiquidQuantity { get; set; }
        /// <summary>
        /// Date and time are stored as separate strings, as in BabyNurseEntity.
        /// </summary>
        public string NurseDate { get; set; }
        public int NurseId { get; set; }
        public string NurseTime { get; set; }
        public int Pluse { get; set; }
    }
}
