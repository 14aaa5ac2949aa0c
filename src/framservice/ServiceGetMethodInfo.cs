/*
 * Keeps a single static Hessian client for calls to a remote service.
 * ServiceHessianMethodCallForTestConnect builds a caller for a given address and, only when the
 * server agrees, stores the address and the doHessianService method. ServiceHessianMethodCall then
 * reuses that shared caller, rebuilding it from the stored address when methodInfo is null, so a
 * successful test connection must come first. A Hessian failure during a call clears
 * effectiveServerAddress and yields null.
 */
using System;
using System.Reflection;
using hessiancsharp.client;
using System.Collections;
using System.Windows.Forms;
using com.obvivio.emr.model.common;

namespace framservice
{
    public class ServiceGetMethodInfo
    {
        public static System.Reflection.MethodInfo methodInfo;
        public static hessiancsharp.client.CHessianMethodCaller methodCaller;
        public static string effectiveServerAddress;
        public static ArrayList removeAddressList;
        private ServiceGetMethodInfo()
        {
        }
        static ServiceGetMethodInfo info = new ServiceGetMethodInfo();

        private static string url;
        private static void ServiceInstance()
        {
            // Rebuilds only when methodInfo is null, using the address stored by the last accepted
            // test connection; with none stored, it throws.
            if (methodInfo == null)
            {
                try
                {
                    CHessianProxyFactory factory = new CHessianProxyFactory();
                    if (url == null || "".Equals(url))
                    {
                        throw new Exception("没有找到相关的服务器地址配置，请检查您的配置文件！");
                    }
                    methodCaller = new CHessianMethodCaller(factory, new Uri(url));
                    methodInfo = typeof(IHessianService).GetMethod("doHessianService");
                }
                catch (hessiancsharp.io.CHessianException e)
                {
                    throw e;
                }
            }
        }

        public static void ServiceHessianMethodCallForTestConnect(string url)
        {
            try
            {
                // Both fields are cleared first, so a refused or failed test leaves methodInfo
                // null and the next service call rebuilds from the previously accepted address, if
                // any.
                methodInfo = null;
                methodCaller = null;
                CHessianProxyFactory factory = new CHessianProxyFactory();
                methodCaller = new CHessianMethodCaller(factory, new Uri(url));
                string result = (string)methodCaller.DoHessianMethodCall(null, typeof(IHessianService).GetMethod("testConnectIterface"));
                // The server grants access by answering "1". Only then is the method set to
                // doHessianService and the address recorded, so following service calls reuse this
                // caller.
                if ("1".Equals(result))
                {
                    methodInfo = typeof(IHessianService).GetMethod("doHessianService");
                    effectiveServerAddress = url;
                    ServiceGetMethodInfo.url = url;
                }
                else
                {
                    MessageBox.Show("没有获得服务器 " + url + " 的连接许可！", "警告");
                    return;
                }
            }
            catch (hessiancsharp.io.CHessianException e)
            {
                throw e;
            }
        }

        public static OutPutData ServiceHessianMethodCall(params object[] inputs)
        {
            ServiceInstance();
            OutPutData result = null;            
            try
            {
                PfInputData pf = null;
                // When a first argument is present it must be a PfInputData, or the cast throws
                // outside the Hessian catch.
                if (inputs != null && inputs.GetValue(0) != null)
                {
                    pf = (PfInputData)inputs.GetValue(0);
                }
                result = (OutPutData)methodCaller.DoHessianMethodCall(inputs, methodInfo);
                
            }
            catch (hessiancsharp.io.CHessianException)
            {
                // Only Hessian errors are caught here; the caller receives null and
                // effectiveServerAddress no longer names a server.
                ServiceGetMethodInfo.effectiveServerAddress = null;
            }
            return result;
        }
    }
}
