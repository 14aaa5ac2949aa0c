/*
 * Mutable record of one baby nursing observation for a stay. Integer counts and measures sit
 * alongside free-text descriptions, and the class has no logic or checks of its own.
 */
namespace Medical.Entity.Common
{
    public class BabyNurseEntity
    {
        public int AddMilkTime { get; set; }
        public int AnimalHeat { get; set; }
        public string CircsAndDisposal { get; set; }
        public string Complexion { get; set; }
        public string Consciousness { get; set; }
        public string Cry { get; set; }
        public string Icterus { get; set; }
        public int InHospitalId { get; set; }
        /// <summary>
        /// Date and time are kept as two separate strings, so any ordering or parsing is left to
        /// the code that reads them.
        /// </summary>
        public string NurseDate { get; set; }
        public int NurseId { get; set; }
        public string NurseTime { get; set; }
        public string Otherthing { get; set; }
        /// <summary>
        /// Paramedic is stored as an integer rather than as text.
        /// </summary>
        public int Paramedic { get; set; }
        public int PeeTimes { get; set; }
        public string PureMotherMilk { get; set; }
        public string SpewCharacter { get; set; }
        public int SpewQuantity { get; set; }
        public string StoolCharacter { get; set; }
        public int StoolTimes { get; set; }
        public string UmbilicalCord { get; set; }
        public int Weight { get; set; }
    }
}
