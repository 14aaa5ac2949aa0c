/*
 * Empty class with no members, so its instances carry no data.
 */
namespace Medical.Entity.Common
{
    public class DoctorEntity
    {
    }
}
