/*
 * The type of the SystemUtil.yqxx cache: three string properties, each null until set.
 */
namespace com.obvivio.emr.model.emr.ext
{
    public class Xt_yqipd0ExtDTO
    {
        public string Wdwbh0 { get; set; }
        public string Yqmc00 { get; set; }
        public string Yyid00 { get; set; }
    }
}
