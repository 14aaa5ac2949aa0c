/*
 * Carries a single nullable integer, Zyid00, which stays null until assigned.
 */
namespace com.obvivio.emr.model.emr.ext
{
    public class Zy_brxxb0ExtDTO
    {
        public int? Zyid00 { get; set; }
    }
}
