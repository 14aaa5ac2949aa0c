/*
 * One logged numeric value with its LogDate and LogHour strings and a nested Sort reference, which
 * is null until assigned.
 */
namespace Medical.Entity.Nurse
{
    public class PhysiqueCharacterEntity
    {
        public string CreateDate { get; set; }
        public string CreateTime { get; set; }
        public int CreatorId { get; set; }
        public int Id { get; set; }
        public int InHospitalId { get; set; }
        public string LogDate { get; set; }
        public string LogHour { get; set; }
        /// <summary>
        /// LogValue is a double, so a value such as 0.1 is stored approximately rather than
        /// exactly.
        /// </summary>
        public double LogValue { get; set; }
        public PhysiqueCharacterSortEntity Sort { get; set; }
        public string TZNR00 { get; set; }
    }
}
