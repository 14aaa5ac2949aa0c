/*
 * Data holder for one entry of a diagnosis or item dictionary. Apart from the integer DiagnosesId,
 * every field is a string, including dates, codes and flags.
 */
namespace Medical.Entity.Common
{
    public class DiagnosisDictionaryEntity
    {
        public string CarryRoom { get; set; }
        public string CategoryDiagnosis { get; set; }
        public string CategoryMarking { get; set; }
        public string CombineItemMarking { get; set; }
        public string ConnectNumber { get; set; }
        public string DetailedDescribe { get; set; }
        public string DiagnItemInNum { get; set; }
        public string DiagnoItemNumber { get; set; }
        /// <summary>
        /// DiagnosesId is the only numeric field, and it is the only one that starts with a
        /// non-null default, zero.
        /// </summary>
        public int DiagnosesId { get; set; }
        public string DiseaseAreaCarry { get; set; }
        public string DiseaseAreaChargeSyms { get; set; }
        public string DiseaseAreaPrintSyms { get; set; }
        public string ExamItemMark { get; set; }
        public string FiveCodes { get; set; }
        /// <summary>
        /// IsApplication and IsIncludeFixSubitem are strings rather than bools, so their allowed
        /// values depend on whatever fills them.
        /// </summary>
        public string IsApplication { get; set; }
        public string IsIncludeFixSubitem { get; set; }
        public string ItemName { get; set; }
        public string LoginRoomCarry { get; set; }
        public string OperationCM3Code { get; set; }
        public string OperationGradeNumber { get; set; }
        public string Pefermance { get; set; }
        public string ProfessionId { get; set; }
        public string PronounceCode { get; set; }
        public string RefrenceValue { get; set; }
        public string Remark { get; set; }
        public string ResultUnit { get; set; }
        public string SpecimenNumber { get; set; }
        /// <summary>
        /// UsingDate and StopDate are plain strings, with no parsing and no check that one comes
        /// before the other.
        /// </summary>
        public string StopDate { get; set; }
        public string Unit { get; set; }
        public string UsingDate { get; set; }
        public string ZYSQID { get; set; }
    }
}
