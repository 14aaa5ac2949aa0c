/*
 * Declares an empty public class with no members in this namespace.
 */
namespace Medical.Common
{
    public class FeeHandler
    {
    }
}
