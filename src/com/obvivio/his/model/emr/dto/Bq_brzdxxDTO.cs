/*
 * Base of Bq_brzdxxExtDTO; its only member, the nullable Zyid00, stays null until set.
 */
namespace com.obvivio.his.model.emr.dto
{
    public class Bq_brzdxxDTO
    {
        public int? Zyid00 { get; set; }
    }
}
