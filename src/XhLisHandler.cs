/*
 * Passes status changes to an external LIS through LisSetReqStatus, a native function exported by
 * XHLisServiceS_Client.dll. Both instance methods read the server name from XT_LISSERVER,
 * defaulting to 127.0.0.1. They send a comma-separated payload, log any exception and rethrow it.
 */
using System;

using System.Data.OracleClient;
using System.Runtime.InteropServices;
using Medical.Common.Util;

namespace Medical.Common
{
    public class XhLisHandler
    {

        #region 通知联机接口


        
         
        /// <summary>
        /// This two-argument extern shares its name with the four-argument instance method. The
        /// calls below pass two strings, so they resolve to the native function.
        /// </summary>
        [DllImportAttribute("XHLisServiceS_Client.dll")]
        public static extern string LisSetReqStatus(string ServerName, string OperData);

        /// <param name="txm000">医技预约表的ID</param>
        /// <param name="ydzt00">状态（OYJ_XHYDB0）的YDZT00,字典维护（YW_XZPACK）")</param>
        public void LisSetReqStatus(string txm000,string ydzt00,string ksbh00,string ygbh00)
        {
            try
            {
                string ServerName = SystemUtil.GetSystemParameter("XT_LISSERVER",   "127.0.0.1"); 

                // Only "1" maps to SetInspectionStatus. Any other value, null included, sends
                // CancelInspectionStatus.
                ydzt00 = ydzt00 == "1" ? "SetInspectionStatus" : "CancelInspectionStatus";

                // For example, "A1", "1", "K2", "Y3" gives "A1,SetInspectionStatus,K2,Y3,", which
                // keeps the trailing comma.
                string OperData =
                    txm000 + "," +
                    ydzt00 + "," +
                    ksbh00 + "," +
                    ygbh00 + ",";

                string Result = LisSetReqStatus(ServerName, OperData);

            }
            catch (Exception ex)
            {
                SystemUtil.LogError(ex, "");
                throw ex;
            }
        }

        //微联机设置
        public void LisWjzSetReqStatus(string jyywid,string zwxm00,string lcyjcl)
        {
            try
            {
                 string ServerName = SystemUtil.GetSystemParameter("XT_LISSERVER", "127.0.0.1"); 

                 // The name and the current time each appear twice. Commas in lcyjcl become the
                 // Chinese full stop "。" so the text cannot add fields to the comma-separated
                 // payload. A null lcyjcl throws, and that exception is logged and rethrown.
                 string OperData =
                    "SetHisInspection:" +
                    jyywid + "," +
                    zwxm00 + "," +
                    zwxm00 + "," +
                    System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "," +
                    System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "," +
                    lcyjcl.Replace(',','。') + ",";
              
                    string Result = LisSetReqStatus(ServerName, OperData);
            }
            catch (Exception ex)
            {
                SystemUtil.LogError(ex, "");
                throw ex ;
            }
          
        }

       

        #endregion
    }
}
