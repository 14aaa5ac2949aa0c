/*
 * Adds nothing to Bq_brzdxxDTO; it inherits only the nullable Zyid00.
 */
namespace com.obvivio.emr.model.emr.ext
{
    public class Bq_brzdxxExtDTO : com.obvivio.his.model.emr.dto.Bq_brzdxxDTO
    {
    }
}
