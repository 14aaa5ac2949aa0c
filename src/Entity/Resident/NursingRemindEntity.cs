/*
 * Describes one nursing reminder rule, with its age range, cycle, dates and the patient it applies
 * to, and can copy itself.
 */
using Medical.Entity.Common;

namespace Medical.Entity.Resident
{
    public class NursingRemindEntity
    {
        public int AgeEnd { get; set; }
        public int AgeStart { get; set; }
        public int CycleTime { get; set; }
        public string CycleType { get; set; }
        public string EndDate { get; set; }
        public InpatientEntity InpatientInfo { get; set; }
        public int IntervalDay { get; set; }
        public string MeasureTime { get; set; }
        public string NurseName { get; set; }
        public int NurseType { get; set; }
        public int PhysicalSignId { get; set; }
        public string PhysicalSignName { get; set; }
        public string RelatedEvent { get; set; }
        public string RemindContent { get; set; }
        public int RuleId { get; set; }
        public string RuleName { get; set; }
        public string StartDate { get; set; }

        /// <summary>
        /// MemberwiseClone makes a shallow copy. The strings and ints are copied, but InpatientInfo
        /// still points at the same InpatientEntity, so changing that object through the copy also
        /// changes it for the original.
        /// </summary>
        public NursingRemindEntity Clone()
        {
            return (NursingRemindEntity)this.MemberwiseClone();
        }
    }
}
