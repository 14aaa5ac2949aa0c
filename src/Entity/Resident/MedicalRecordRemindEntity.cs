/*
 * Describes one reminder tied to a patient and a record entry: the patient and department, the
 * responsible group and doctor, the time window, three time limits, two doctor levels, and the
 * finish and beyond states. Nothing here derives one value from another. RemainTime,
 * RemainTimeStr, the limits and the dates stay independent until a caller sets them.
 */
namespace Medical.Entity.Resident
{
    public class MedicalRecordRemindEntity
    {
        public int Id { get; set; }
        public int InHospitalId { get; set; }
        public string BedNumber { get; set; }
        public string BeyondState { get; set; }
        public string CaseId { get; set; }
        public string Content { get; set; }
        public int DeptId { get; set; }
        public string DeptName { get; set; }
        public string Description { get; set; }
        public int DoctorGroupId { get; set; }
        public string DoctorGroupName { get; set; }
        public int DoctorLevel { get; set; }
        public int DoctorLevel2 { get; set; }
        public string DrivenEvent { get; set; }
        public int DutyDeptId { get; set; }
        public string DutyDeptName { get; set; }
        public int DutyDoctorGroupId { get; set; }
        public string DutyDoctorGroupName { get; set; }
        public string DutyDoctorName { get; set; }
        /// <summary>
        /// The start and end moments are split into date and time strings, so comparing windows
        /// needs both parts.
        /// </summary>
        public string EndDate { get; set; }
        public string EndTime { get; set; }
        public string EntryCreateDate { get; set; }
        public string EntryCreateTime { get; set; }
        public int EntryId { get; set; }
        public string EntryName { get; set; }
        public string EntrySubmitDate { get; set; }
        public string EntrySubmitTime { get; set; }
        public string FinishState { get; set; }
        public string InDate { get; set; }
        public string InHospitalNumber { get; set; }
        public string InpatientName { get; set; }
        public string InTime { get; set; }
        public string ItemCode { get; set; }
        public string MonitorType { get; set; }
        public string Name { get; set; }
        public string OutDate { get; set; }
        public string OutTime { get; set; }
        /// <summary>
        /// RemainTime and RemainTimeStr are held separately, so code that changes the number must
        /// also rewrite the text.
        /// </summary>
        public int RemainTime { get; set; }
        public string RemainTimeStr { get; set; }
        public int RemindLevel { get; set; }
        public string StartDate { get; set; }
        public string StartTime { get; set; }
        public string SXYSXM { get; set; }
        public int TimeLimit { get; set; }
        public int TimeLimit1 { get; set; }
        public int TimeLimit2 { get; set; }
        public string Tip { get; set; }
        public string ZRYSXM { get; set; }
        public string ZZYSXM { get; set; }
    }
}
