/*
 * Carries one feedback document about a record, grouping the comments it covers in CommentList.
 * The Create, Del, Print, Return, QCSend, QCConfirm, DeptDirectorSend and DoctorGroupSend groups
 * each keep a doctor id, name, date and time. Every member is an auto-property with no logic, so
 * no group's values change unless a caller assigns them, and nothing ties one group's fields to
 * another's.
 */
using System.Collections.Generic;

namespace Medical.Entity.Resident
{
    public class MedicalRecordCommentFeedbackDocEntity
    {
        public int Id { get; set; }
        public int InHospitalId { get; set; }
        public string BedNumber { get; set; }
        public string CaseId { get; set; }
        /// <summary>
        /// Unlike the comment entity's own list, this one has no initializer. It is null until a
        /// caller assigns a list, so code that adds to it must create the list first.
        /// </summary>
        public List<MedicalRecordCommentEntity> CommentList { get; set; }
        public string Correct { get; set; }
        public int CorrectDoctorId { get; set; }
        public string CorrectDoctorName { get; set; }
        /// <summary>
        /// Dates and times are separate strings, so ordering or comparing two events needs both
        /// parts and relies on whatever format the caller stored.
        /// </summary>
        public string CreateDate { get; set; }
        public string CreateTime { get; set; }
        public int CurrentDeptId { get; set; }
        public string CurrentDeptName { get; set; }
        public string Cyrqsj { get; set; }
        public string DelDate { get; set; }
        public int DelDoctorId { get; set; }
        public string DelDoctorName { get; set; }
        public string DelTime { get; set; }
        public int DeptDirectorId { get; set; }
        public string DeptDirectorName { get; set; }
        public string DeptDirectorSendDate { get; set; }
        public string DeptDirectorSendTime { get; set; }
        public int DoctorGroupId { get; set; }
        public string DoctorGroupName { get; set; }
        public string DoctorGroupSendDate { get; set; }
        public string DoctorGroupSendTime { get; set; }
        public int DutyDoctorId { get; set; }
        public string DutyDoctorName { get; set; }
        public string DYNR01 { get; set; }
        public string DYNR02 { get; set; }
        public string DYNR03 { get; set; }
        public string InHospitalNumber { get; set; }
        public string MsgId { get; set; }
        public string Name { get; set; }
        public string PrintDate { get; set; }
        public int PrintDoctorId { get; set; }
        public string PrintDoctorName { get; set; }
        public string PrintTime { get; set; }
        public string QCConfirmDate { get; set; }
        public int QCConfirmDoctorId { get; set; }
        public string QCConfirmDoctorName { get; set; }
        public string QCConfirmTime { get; set; }
        public int QCDoctorId { get; set; }
        public string QCDoctorName { get; set; }
        public string QCSendDate { get; set; }
        public string QCSendTime { get; set; }
        public string QCType { get; set; }
        public string ReturnDate { get; set; }
        public int ReturnDoctorId { get; set; }
        public string ReturnDoctorName { get; set; }
        public string ReturnReason { get; set; }
        public string ReturnState { get; set; }
        public string ReturnTime { get; set; }
        public string State { get; set; }
        public string SXYSXM { get; set; }
        public string ZRYSXM { get; set; }
        public string ZZYSXM { get; set; }
    }
}
