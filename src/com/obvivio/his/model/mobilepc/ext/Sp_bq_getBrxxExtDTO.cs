/*
 * Holds a single string property, Zyhghh, which is null until assigned.
 */
namespace com.obvivio.his.model.mobilepc.ext
{
    public class Sp_bq_getBrxxExtDTO
    {
        public string Zyhghh { get; set; }
    }
}
