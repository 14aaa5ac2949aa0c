/*
 * Named list type for VW_ZS_YZLL00 rows that adds nothing to List<T>, so it works anywhere a
 * List<VW_ZS_YZLL00> is expected.
 */
using System.Collections.Generic;

namespace Medical.Entity.DoctorAdvice
{
    public class VW_ZS_YZLL00Collection : List<VW_ZS_YZLL00>
    {
    }
}
