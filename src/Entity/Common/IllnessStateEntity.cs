/*
 * Holds an illness state for one stay over a period.
 */
using System;

namespace Medical.Entity.Common
{
    public class IllnessStateEntity
    {
        /// <summary>
        /// Each end of the period appears twice, as a DateTime and as a string, and nothing keeps
        /// the two consistent.
        /// </summary>
        public DateTime DtEndDate { get; set; }
        public DateTime DtStartDate { get; set; }
        public string EndDate { get; set; }
        public string IllnessState { get; set; }
        public int InHospitalId { get; set; }
        public string StartDate { get; set; }
    }
}
