/*
 * Describes one flaw found in a nursing writ: the evaluation item, the deduction in Minus with its
 * standard, a tip, and the start and end of the window, each split into date and time strings.
 */
namespace Medical.Entity.Resident
{
    public class NursingRecordFlawEntity
    {
        public int InHospitalId { get; set; }
        public string Content { get; set; }
        public string EndDate { get; set; }
        public string EndTime { get; set; }
        public string EvaluateItemCode { get; set; }
        public string EvaluateItemName { get; set; }
        public string ItemCode { get; set; }
        public string ItemType { get; set; }
        public decimal Minus { get; set; }
        public string MinusStandard { get; set; }
        public string StartDate { get; set; }
        public string StartTime { get; set; }
        public string Tip { get; set; }
        public int WritId { get; set; }
    }
}
