/*
 * Static helpers around failed Hessian service calls that share state through
 * framservice.ServiceGetMethodInfo. OperateWhenConnectOver rethrows the incoming exception at its
 * first check. Beyond that check, it would re-invoke the stored method call, pass the result to
 * ServerExceptionOperateByServerType and return it. FindServerWhenLogin_Mode1 clears the shared
 * effective server address, and the remaining helpers do nothing or return fixed values.
 */
using hessiancsharp.io;

using com.obvivio.emr.model.common;
namespace Com.Obvivio.PubSystem.Common.Framservice
{
    /// <summary>
    /// 请求服务器的类
    /// </summary>
    public class ConnectServerHLogic
    {

        internal static void settingValue(PfInputData pfinput)
        {
        }

        

        internal static OutPutData OperateWhenConnectOver(object[] inputs,CHessianException he)
        {
           // 处理 连接教研出了问题以后的 处理


            string applyResult = "";
           
            // applyResult starts as an empty string, so this check holds and the caller receives
            // the same exception it passed in.
            if (applyResult == null || applyResult == "")
            {
                throw he;
            }

            int findOtherOkNum = reFindOtherServer();

            OutPutData reslutObj = null;
            try
            {
                // The call is replayed with the caller object and method info stored on
                // ServiceGetMethodInfo, using the same inputs.
                reslutObj = (OutPutData)framservice.ServiceGetMethodInfo.methodCaller.DoHessianMethodCall(inputs, framservice.ServiceGetMethodInfo.methodInfo);


                ServerExceptionOperateByServerType(reslutObj);

                
            }
            catch (CHessianException he1)
            {
                throw he1;

            }

            return reslutObj;
        }

        public static void FindServerWhenLogin_Mode1()
        {
            // Only the shared effective server address is reset; no other state changes.
            framservice.ServiceGetMethodInfo.effectiveServerAddress = null;

        }


        public static OutPutData OperateWhenConnectOver_Mode1(object[] inputs, CHessianException he,ServerAddressDispatchExtDTO bean)
        {
            OutPutData reslutObj = null;


            // Returns null for any arguments.
            return reslutObj;
        }



        internal static void ServerExceptionOperateByServerType( OutPutData reslutObj)
        {
           
        }

        static int reFindOtherServer()
        {
            int reVal = 0;

            return reVal;
        }

        static void _findUrlWhenLogicConnectOver()
        {
        }

    }
}
