/*
 * Describes one flaw found in a patient's record: the patient and department, the responsible
 * department, group and doctor, the evaluation item it falls under, the deduction in Minus, and
 * the writ it concerns. It is a flat property bag. The start, end, admission, discharge, writ
 * creation and writ submission moments are each split into separate date and time strings.
 */
namespace Medical.Entity.Resident
{
    public class MedicalRecordFlawEntity
    {
        public int InHospitalId { get; set; }
        public string BedNumber { get; set; }
        public string CaseId { get; set; }
        public string Content { get; set; }
        public int DeptId { get; set; }
        public string DeptName { get; set; }
        public int DutyDeptId { get; set; }
        public string DutyDeptName { get; set; }
        public int DutyDoctorGroupId { get; set; }
        public string DutyDoctorGroupName { get; set; }
        public int DutyDoctorId { get; set; }
        public string DutyDoctorName { get; set; }
        public string EndDate { get; set; }
        public string EndTime { get; set; }
        public string EvaluateItemCode { get; set; }
        public string EvaluateItemName { get; set; }
        public int GroupId { get; set; }
        public string GroupName { get; set; }
        public string InDate { get; set; }
        public string InHospitalNumber { get; set; }
        public string InTime { get; set; }
        public string ItemCode { get; set; }
        public string ItemName { get; set; }
        public string ItemType { get; set; }
        /// <summary>
        /// Minus is a decimal while MinusStandard and the item codes are strings, and nothing here
        /// ties the amount to its standard.
        /// </summary>
        public decimal Minus { get; set; }
        public string MinusStandard { get; set; }
        public string OperateDate { get; set; }
        public string OperateTime { get; set; }
        public string OutDate { get; set; }
        public string OutTime { get; set; }
        public string ParentItemName { get; set; }
        public string PatientName { get; set; }
        /// <summary>
        /// SortId is a plain int that defaults to zero, so rows that are never assigned a value all
        /// compare equal.
        /// </summary>
        public int SortId { get; set; }
        public string StartDate { get; set; }
        public string StartTime { get; set; }
        public string Tip { get; set; }
        public string Type { get; set; }
        public string WritCreateDate { get; set; }
        public string WritCreateTime { get; set; }
        public int WritId { get; set; }
        public string WritName { get; set; }
        public string WritSubmitDate { get; set; }
        public string WritSubmitTime { get; set; }
        public string XZTJ00 { get; set; }
        public string ZRYSXM { get; set; }
        public string ZZYSXM { get; set; }
    }
}
