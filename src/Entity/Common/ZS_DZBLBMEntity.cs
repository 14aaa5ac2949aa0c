/*
 * One row with the ints BMID00 and PLXH00 and six strings; because PLXH00 is an int here, sorting
 * by it is numeric, unlike the string PLXH00 on PhysiqueCharacterSortEntity.
 */
namespace Medical.Entity.Common
{
    public class ZS_DZBLBMEntity
    {
        public string BH0000 { get; set; }
        public int BMID00 { get; set; }
        public string BMMC00 { get; set; }
        public string BMXZ00 { get; set; }
        public string FLAG00 { get; set; }
        public int PLXH00 { get; set; }
        public string PYSM00 { get; set; }
        public string WBSM00 { get; set; }
    }
}
