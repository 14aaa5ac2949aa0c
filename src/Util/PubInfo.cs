/*
 * Holds one static, initially null reference to a diagnosis-category form.
 */
namespace Medical.Common.Util
{
    public class PubInfo
    {
        /// <summary>
        /// 诊断分类
        /// </summary>
        public static Medical.Common.Util.FrmDiagnoses_Category frmDiagnoses_Category = null; //诊断分类
    }
}
