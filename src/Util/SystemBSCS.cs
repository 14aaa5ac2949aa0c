/*
 * Holds two process-wide static flags, isBS false and isCS true by default, that any code can read
 * or change.
 */
using System.Net.Sockets;
using System.Data.SqlClient;

namespace Medical.Common.Util
{
    public class SystemBSCS
    {
        public SystemBSCS()
        {
        }
        /// <summary>
        /// 判断当前系统是否是智能辅助系统
        /// </summary>
        public static bool isBS = false;
        /// <summary>
        /// 判断当前系统是否是病历系统（电子病历）
        /// </summary>
        public static bool isCS = true;
    }
}
