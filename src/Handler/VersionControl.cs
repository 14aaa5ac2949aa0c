/*
 * Holds fixed version, authorization and database-version strings as static read-only fields for
 * other code to read.
 */
namespace Medical.Common.Handler
{
    public class VersionControl
    {

        public static readonly string XTBB00 = "06.00.140221.000";   //新系统版本号
        public static readonly string SQBH00 = "U-BQ-20130805-001";  //授权编号
        public static readonly string CSR000 = "9";
        public static readonly string DBBB00 = "(05.00,09.00).140228";

    }
}
