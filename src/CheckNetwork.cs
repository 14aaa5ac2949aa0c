using System;
using System.Collections;
using System.Text;
using System.Net.NetworkInformation;
using Newtonsoft.Json;
using log4net;
using Medical.Common.Data;
using Medical.Common.Util;

namespace Medical.Common
{
    public    class CheckNetwork
    {



        #region//联网判断
        [System.Runtime.InteropServices.DllImport("wininet.dll", EntryPoint = "InternetGetConnectedState")]
        private static extern bool InternetGetConnectedState(out int connectionDescription, int reservedValue);
        /// <summary>
        /// 判断本机是否联网
        /// </summary>
        /// <returns>true=联网；false=未联网</returns>
        public static bool IsConnected()
        {
            int i = 0;
            bool isConnect = InternetGetConnectedState(out i, 0);
            return isConnect;
        }
        #endregion

        #region//网络地址连通性--检测联网
        /// <summary>
        /// 网络地址连通性--检测联网
        /// </summary>
        /// <returns></returns>
        public static bool CmdPing()
        {
            try
            {
                string dzblDBIpFile = System.Windows.Forms.Application.StartupPath + "/dzblDBIp.ini";
                if (!OtherTool.ExistFile(dzblDBIpFile))
                {
                    return true;
                }
                string dBIp = OtherTool.ReadValueFromIniFile("DBSet", "dzblDBIp", dzblDBIpFile);
                if (dBIp.IndexOf('/') > 0)
                {
                    dBIp = dBIp.Replace("\t", "").Split('/')[0];
                }
                if (!string.IsNullOrEmpty(dBIp))
                {
                    System.Net.NetworkInformation.Ping ping = new System.Net.NetworkInformation.Ping();
                    PingReply pingReply = ping.Send(dBIp);
                    if (pingReply.Status == IPStatus.Success)
                    {
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
                return true;
            }
            catch
            {

                return false;
            }
        }
        /// <summary>
        /// 网络地址连通性--检测联网--循环检测2次
        /// </summary>
        /// <returns></returns>
        public static bool CmdPingSec()
        {
            try
            {
                bool b = false;
                for (int i = 0; i < 2; i++)
                {
                    bool cmdPingX = CmdPing();
                    if (!cmdPingX)
                    {
                        System.Threading.Thread.Sleep(500);
                    }
                    else
                    {
                        b = true;
                        break;
                    }
                }
                return b;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// 网络地址连通性--检测联网
        /// </summary>
        /// <returns></returns>
        public static bool CmdPingByIP(string ip)
        {
            if (OtherTool.isIpAddress(ip))
            {
                System.Net.NetworkInformation.Ping ping = new System.Net.NetworkInformation.Ping();
                PingReply pingReply = ping.Send(ip);
                if (pingReply.Status == IPStatus.Success)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            else
            {
                return true;
            }
        }
        /// <summary>
        /// 网络地址连通性--检测联网
        /// </summary>
        /// <returns></returns>
        public static bool CmdPingSecByIP(string ip)
        {
            return true;
        }
        #endregion
    }
    public class BM_YPYL00
    {
        public System.Data.DataTable GetCmbDataSource(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select YLMC00,YLBH00,LBBH00 from BM_YPYL00 ");
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            return OracleDataAccess.ExecuteDataSet(strSql.ToString()).Tables[0];
        }
    }
}
namespace Medical.Common
{
    #region 声明
    public enum MessageBoxIconX
    {
        // 摘要:
        //     错误
        Error = 0,
        //
        // 摘要:
        //     查找
        Find = 1,
        //
        // 摘要:
        //     警告
        Forbidden = 2,
        //
        // 摘要:
        //     帮助
        Help = 3,
        //
        // 摘要:
        //     信息
        Info = 4,
        //
        // 摘要:
        //     提示
        Tips = 5,
        //
        // 摘要:
        //     问
        Warning = 6
    }
    #endregion

}



namespace Medical.Common
{
    public delegate bool RefleshDrug(Hashtable ht);
    public delegate void ContinueDrug();
    public delegate void Refleshpage(ArrayList list);
}

namespace Medical.Common
{
    internal enum TDesMode
    {
        // 摘要:
        //     加密
        dmEncry,
        //
        // 摘要:
        //     解密
        dmDecry
    }
}
namespace Medical.Common.DbzService
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.8784")]
    public delegate void AM_MZ_YYT_WEBCompletedEventHandler(object sender, AM_MZ_YYT_WEBCompletedEventArgs e);
}
