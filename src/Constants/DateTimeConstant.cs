/*
 * Holds date and time format strings: the lowercase and HH patterns use .NET tokens, while the
 * uppercase pairs use another token style.
 */
namespace Medical.Common.Constants
{
    public class DateTimeConstant
    {
        public const string DATE_AND_SECOND = "yyyyMMdd HH:mm:ss";
         public const string DATE_AND_SECOND_1 = "YYYY-MM-DD HH:NN:SS";
         public const string DATE = "yyyyMMdd";
        public const string DATE_1 = "YYYY-MM-DD";
        public const string TIME_12 = "hh:mm:ss";
        public const string TIME_24 = "HH:mm:ss";
    }
}
