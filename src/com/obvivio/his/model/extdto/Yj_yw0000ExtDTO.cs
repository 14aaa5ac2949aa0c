/*
 * Wraps one nullable long, Yjdjh0, which is null until assigned.
 */
namespace com.obvivio.his.model.extdto
{
    public class Yj_yw0000ExtDTO
    {
        public long? Yjdjh0 { get; set; }
    }
}
