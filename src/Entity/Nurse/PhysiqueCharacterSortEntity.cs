/*
 * Describes one kind of value, with its name, unit and several string members; the bool
 * IsImportant reads false until set.
 */
namespace Medical.Entity.Nurse
{
    public class PhysiqueCharacterSortEntity
    {
        public string HLDLB0 { get; set; }
        public string HLDSZL { get; set; }
        public bool IsImportant { get; set; }
        /// <summary>
        /// PLXH00 is a string here, so ordinal sorting puts "10" before "9".
        /// </summary>
        public string PLXH00 { get; set; }
        public int SortId { get; set; }
        public string SortName { get; set; }
        public string TZLX00 { get; set; }
        public string Unit { get; set; }
    }
}
