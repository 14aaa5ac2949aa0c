/*
 * Exposes three native modal forms to .NET: each public method calls a stdcall DLL export, passing
 * the user string through. Any exception is logged and then rethrown. Two externs bind the same
 * export name, ShowMyJCBBModalFormForDotNet, from different libraries, so their C# names differ
 * from the entry point they use.
 */
using System;
using System.Runtime.InteropServices;
using Medical.Common.Data;

namespace Medical.Common
{
    /// <summary>
    /// 江苏省版不良反应报告上报dll
    /// </summary>
    public class JcbbHandler
    {
        /// <summary>
        /// EMR调用不良反应报告上报Dll接口
        /// </summary>
        /// <param name="user"></param>
        /// <returns></returns>
        [DllImport("DLL_DNT_JCBB.dll", CallingConvention = CallingConvention.StdCall, EntryPoint = "ShowMyJCBBModalFormForDotNet")]
        private static extern void ShowMyJCBBModalFormForDotNet(string user);



        /// <summary>
        /// EMR调用系统参数设置Dll接口
        /// </summary>
        /// <param name="user"></param>
        /// <returns></returns>
        [DllImport("DLL_DNT_XTXX.dll", CallingConvention = CallingConvention.StdCall, EntryPoint = "ShowMyXTXXModalFormForDotNet")]
        private static extern void ShowMyXTXXModalFormForDotNet(string user);

        /// <summary>
        /// HS5调用不良反应报告上报Dll接口
        /// </summary>
        /// <returns></returns>
        [DllImport("DLL_HS5_JCBB.dll", CallingConvention = CallingConvention.StdCall, EntryPoint = "ShowMyJCBBModalFormForDotNet")]
        private static extern void ShowMyJCBBHIS5ModalFormForDotNet(string user);

        /// <summary>
        /// 不良反应报告上报
        /// </summary>
        /// <param name="user"></param>
        public void ShowMyJCBB(string user)
        {
            try
            {
                ShowMyJCBBModalFormForDotNet(user);
            }
            catch (Exception ex)
            {
                // The exception is rethrown after logging, so callers still see the failure; a
                // missing DLL or entry point surfaces here on the first call as
                // DllNotFoundException or EntryPointNotFoundException.
                Util.SystemUtil.LogError(ex, "");
                throw ex;
            }
        }

        /// <summary>
        /// 不良反应报告上报
        /// </summary>
        /// <param name="user"></param>
        public void ShowMyJCBBHS5(string user)
        {
            try
            {
                // This uses the same entry point name as ShowMyJCBB but from DLL_HS5_JCBB.dll, so
                // the library loaded decides which form appears.
                ShowMyJCBBHIS5ModalFormForDotNet(user);
            }
            catch (Exception ex)
            {
                Util.SystemUtil.LogError(ex, "");
                throw ex;
            }
        }

        public void ShowMyXTXX(string user)
        {
            try
            {
                ShowMyXTXXModalFormForDotNet(user);
            }
            catch (Exception ex)
            {
                Util.SystemUtil.LogError(ex, "");
                throw ex;
            }
        }
    }
}
