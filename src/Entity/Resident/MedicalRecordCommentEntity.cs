/*
 * Holds one comment on a patient's record as a flat set of settable properties, with nested
 * comments kept in CommentList of the same type. Nothing here validates or converts values.
 * Identifiers are ints, while dates, times and flag-like fields are strings, and a caller may set
 * any of them in any order.
 */
using System.Collections.Generic;

namespace Medical.Entity.Resident
{
    public class MedicalRecordCommentEntity
    {
        public int Id { get; set; }
        public int InHospitalId { get; set; }
        public string BedNumber { get; set; }
        public string BLDF00 { get; set; }
        public string BLDJ00 { get; set; }
        public string BLKF00 { get; set; }
        public string BLRQ00 { get; set; }
        public string CaseId { get; set; }
        /// <summary>
        /// Starts as an empty list, so nested comments can be added and the list enumerated without
        /// a null check. Each entry may carry its own CommentList, which forms a tree of any depth.
        /// </summary>
        public List<MedicalRecordCommentEntity> CommentList { get; set; } = new List<MedicalRecordCommentEntity>();
        public string CommentType { get; set; }
        public string Content { get; set; }
        public int DeptId { get; set; }
        public string DeptName { get; set; }
        public int DoctorGroupId { get; set; }
        public string DoctorGroupName { get; set; }
        public string DXFJ00 { get; set; }
        public int FeedbackDocId { get; set; }
        public string FeedbackDocQCType { get; set; }
        public string GLKFXMMC { get; set; }
        public string GLXMBH { get; set; }
        public string GLXMMC00 { get; set; }
        public string LXF000 { get; set; }
        public string MsgId { get; set; }
        public string OldContent { get; set; }
        public string OperateDate { get; set; }
        public string OperateTime { get; set; }
        public int OperateUserId { get; set; }
        public string OperateUserName { get; set; }
        public string OriContent { get; set; }
        public string PatientName { get; set; }
        public int RelateId { get; set; }
        public string State { get; set; }
        public int WritId { get; set; }
        public string WritName { get; set; }
        public string YLZLQX { get; set; }
        public string ZKRQ00 { get; set; }
        public string ZKYXM0 { get; set; }
        public string ZLKF00 { get; set; }
        public string ZLQXBH { get; set; }
        public string ZT0000 { get; set; }
    }
}
