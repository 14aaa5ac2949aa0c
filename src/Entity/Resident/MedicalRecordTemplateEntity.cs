/*
 * Holds one template: its name and pinyin, category, owner, state and check state, and its raw
 * content as bytes in MBNR01. Type says which template store the row belongs to.
 */
namespace Medical.Entity.Resident
{
    public class MedicalRecordTemplateEntity
    {
        public int Id { get; set; }
        public string BelongTo { get; set; }
        public string CheckState { get; set; }
        public string Disease { get; set; }
        public string DiseasePinYin { get; set; }
        public string DocumentSections { get; set; }
        public string DZBLBH { get; set; }
        public string ItemCode { get; set; }
        public string Lb0000 { get; set; }
        public string MBLBBH { get; set; }
        public string MBLBMC { get; set; }
        public byte[] MBNR01 { get; set; }
        public string Name { get; set; }
        public string OperateDate { get; set; }
        public string OperateTime { get; set; }
        public int OperatorId { get; set; }
        public string OperatorName { get; set; }
        public string PinYin { get; set; }
        public string PLXH00 { get; set; }
        public int SortId { get; set; }
        public string Sqlx00 { get; set; }
        public string State { get; set; }
        public string TemplateFileName { get; set; }
        /// <summary>
        /// Several MedicalRecordTemplateType names share a value, for example 个人文档 and 病历 are both
        /// 1, so a stored Type cannot tell those names apart.
        /// </summary>
        public MedicalRecordTemplateType Type { get; set; }
    }
}
