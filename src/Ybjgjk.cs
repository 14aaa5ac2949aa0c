/*
 * Connects the client to a medical-insurance smart-supervision web service. Init reads the
 * configuration from BM_TYZD00 into the shared static fields open and url. ZNJGJK_3101 and
 * ZNJGJK_3104 return true without doing anything unless open is "Y", so Init must run first. Each
 * call checks the patient's insurance card in ZY_BRXXB0 and posts a JSON request as a form field
 * through Post and CreatePostHttpResponse. It then unwraps JSON from the XML reply and, when the
 * reply carries a Url, shows it in a modal browser window. Failures are logged and turned into a
 * false return.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Net;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using Com.Obvivio.Common.Exceptions;
using Medical.Common.Data;
using Medical.Common.Util;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Data.OracleClient;
using Medical.Common.WinForms;

namespace Medical.Common
{
    public class Ybjgjk
    {
        /// <summary>
        /// Holds "Y" when supervision is on for this user's department. Any other value, including
        /// null before Init runs, makes both service calls skip.
        /// </summary>
        public static String open;
        /// <summary>
        /// Holds the service endpoint taken from the "url" configuration row; after Init it always
        /// contains "RequestService".
        /// </summary>
        private static String url;

        /// <summary>
        /// 初始化用于判断是否开启了智能监管功能
        /// </summary>
        public static bool Init() 
        {
            try
            {
                // Selects the rows of dictionary group 医保智能监管 whose BH0001 equals the hospital
                // YYID00 of the current department. A null BH0001 falls back to that same
                // hospital, so such rows match every department.
                string sql = "select a.BH0000,a.MC0000 from BM_TYZD00 a where a.ZDMC00='医保智能监管' and nvl(BH0001,(select b.YYID00 from BM_BMBM00 b\r\n                            where b.BMBH00 =" + SystemUtil.CurrentDeptRight.DeptId + ")) = (select c.YYID00 from BM_BMBM00 c where c.BMBH00 =" + SystemUtil.CurrentDeptRight.DeptId + ")";
                DataTable dt = OracleDataAccess.ExecuteDataSet(sql).Tables[0];
                Hashtable hs = new Hashtable();
                if (dt.Rows.Count > 0)
                {
                    foreach (DataRow dr in dt.Rows)
                    {
                        // Rows are keyed by BH0000 with MC0000 as the value, and a repeated BH0000
                        // keeps the last row.
                        hs[dr["BH0000"].ToString()] = string.Concat(dr["MC0000"]);
                    }
                }
                // A missing key gives null, which string.Concat turns into "", so open and url are
                // never null from here on.
                open = string.Concat(hs["open_zy"]);
                url = string.Concat(hs["url"]);
                // A base address that lacks RequestService gets "/RequestService" appended.
                if (!url.Contains("RequestService")) url += "/RequestService";
                if (open != "Y")
                {
                    // open may also be a comma-separated list of department ids. With open "12,15"
                    // and login department 15, ",12,15," contains ",15,", so open becomes "Y";
                    // department 1 is rejected because ",1," does not occur.
                    if (("," + open + ",").Contains("," + SystemUtil.LoginUser.Department.DeptId + ",")) open = "Y";
                    else return false;
                }
                return true;
            }
            catch (Exception e)
            {
                // Any failure, such as a database error, turns supervision off, logs and shows the
                // error, and returns false.
                open = "N";
                LogHelper.Info("医保智能监管_初始化异常：" + e.Message + e.StackTrace);
                MessageBoxX.Show(e.Message, e.ToString(), "医保智能监管_初始化", MessageBoxIconX.Error);
                return false;
            }
        }


        /// <summary>
        /// 保存医嘱前评审
        /// </summary>
        public static bool ZNJGJK_3101(Int32? zyid00, String yzid00, string trign_scen)
        {
            try
            {
                // Supervision is off, so the check passes and saving can go ahead.
                if (open != "Y") { return true; }
                //判断医保卡号
                string classifysql = "select YBKH00 from ZY_BRXXB0 A where A.ZYID00="+zyid00;
                DataTable classifydt = OracleDataAccess.ExecuteDataSet(classifysql).Tables[0];
                // Rows[0] expects the patient row to exist. Without it an exception is thrown, and
                // the generic catch returns false.
                string ybkh = (classifydt.Rows[0][0]).ToString();
                // A card number that is null, empty or one character long counts as not insured,
                // so the check passes.
                if (string.IsNullOrEmpty(ybkh) || ybkh.Length <= 1) return true;

                // The JSON carries interface code 3101, the login user and department, the
                // admission id, the order id and the trigger scene, all as strings.
                string inputText = "{\"jkbh00\":\"3101\",\"ygbh00\":\"" + SystemUtil.LoginUser.UserId + "\",\"bmbh00\":\"" + SystemUtil.LoginUser.Department.DeptId + "\",\"zyid00\":\"" + zyid00 + "\",\"yzid00\":\"" + yzid00 + "\",\"trign_scen\":\"" + trign_scen + "\"}";
                IDictionary<string, string> dictionary = new Dictionary<string, string>();
                dictionary.Add("json", inputText);
                DateTime st = DateTime.Now;
                LogHelper.Info("【3101】明细审核事前分析服务发送：" + inputText);
                // Post sends the request as the single form field "json".
                String result = Post(url, dictionary);
                LogHelper.Info("【3101】明细审核事前分析服务返回(耗时" + (DateTime.Now - st).TotalMilliseconds + "ms)：" + result);
                XmlDocument doc = new XmlDocument();
                doc.LoadXml(result);
                // The JSON text is read from the document's second child node.
                string ret = doc.ChildNodes[1].InnerText;
                JObject obj = (JObject)JsonConvert.DeserializeObject(ret);
                // Only Code "1" counts as success. Any other code throws with Msg, and the method
                // returns false.
                if (Convert.ToString(obj["Code"]) != "1") throw new Exception(Convert.ToString(obj["Msg"]));
                string returnurl = Convert.ToString(obj["Url"]);
                // A non-empty Url opens an 800x600 modal browser that blocks until the user closes
                // it. The result is true either way.
                if (!string.IsNullOrEmpty(returnurl))
                {
                    FrmWebBrowser form = new FrmWebBrowser("明细审核事前分析", returnurl, 800, 600);
                    form.ShowDialog();
                }
                return true;
            }
            catch (ServiceException ex)
            {
                LogHelper.Info("医保智能监管_【3101】明细审核事前分析服务异常：" + ex.ErrInfo + ex.ErrMsg);
                // Service errors return false without showing a message box, unlike ZNJGJK_3104.
                return false;
            }
            catch (Exception e)
            {
                LogHelper.Info("医保智能监管_【3101】明细审核事前分析服务异常：" + e.Message + e.StackTrace);
                return false;
            }
        }

        /// <summary>
        /// 住院交易提醒
        /// </summary>
        public static bool ZNJGJK_3104(long? zyid00)
        {
            try
            {
                if (open != "Y") { return true; }
                // A null or zero admission id skips the check.
                if (zyid00 == null || zyid00 == 0) { return true; }
                //判断医保卡号
                string classifysql = "select YBKH00 from ZY_BRXXB0 A where A.ZYID00=" + zyid00;
                DataTable classifydt = OracleDataAccess.ExecuteDataSet(classifysql).Tables[0];
                string ybkh = (classifydt.Rows[0][0]).ToString();
                if (string.IsNullOrEmpty(ybkh) || ybkh.Length <= 1) return true;

                string inputText = "{\"jkbh00\":\"3104\",\"ygbh00\":\"" + SystemUtil.LoginUser.UserId + "\",\"bmbh00\":\"" + SystemUtil.LoginUser.Department.DeptId + "\",\"zyid00\":\"" + zyid00 + "\"}";
                IDictionary<string, string> dictionary = new Dictionary<string, string>();
                dictionary.Add("json", inputText);
                DateTime st = DateTime.Now;
                LogHelper.Info("【3104】住院交易提醒服务发送：" + inputText);
                String result = Post(url, dictionary);
                LogHelper.Info("【3104】住院交易提醒服务返回(耗时" + (DateTime.Now - st).TotalMilliseconds + "ms)：" + result);

                XmlDocument doc = new XmlDocument();
                doc.LoadXml(result);
                string ret = doc.ChildNodes[1].InnerText;
                JObject obj = (JObject)JsonConvert.DeserializeObject(ret);
                if (Convert.ToString(obj["Code"]) != "1") throw new Exception(Convert.ToString(obj["Msg"]));
                string returnurl = Convert.ToString(obj["Url"]);
                if (!string.IsNullOrEmpty(returnurl))
                {
                    // Follows the same flow as 3101, but the browser opens maximized.
                    new FrmWebBrowser("住院交易提醒", returnurl, 800, 600){WindowState = FormWindowState.Maximized}.ShowDialog();
                }
                return true;
            }
            catch (ServiceException ex)
            {
                LogHelper.Info("医保智能监管_【3104】住院交易提醒服务异常：" + ex.ErrInfo + ex.ErrMsg);
                // Both failure paths show a message box as well as logging, then return false.
                MessageBoxX.Show(ex.ErrMsg, ex.ErrInfo, "医保智能监管_【3103】门诊交易提醒服务", MessageBoxIconX.Error);
                return false;
            }
            catch (Exception e)
            {
                LogHelper.Info("医保智能监管_【3104】住院交易提醒服务异常：" + e.Message + e.StackTrace);
                MessageBoxX.Show(e.Message, e.ToString(), "医保智能监管_【3103】门诊交易提醒服务", MessageBoxIconX.Error);
                return false;
            }
        }


        /// <summary>
        /// 创建POST方式的HTTP请求
        /// </summary>
        /// <param name="url">请求的URL</param>
        /// <param name="parameters">随同请求POST的参数名称及参数值字典</param>
        public static HttpWebResponse CreatePostHttpResponse(string url, IDictionary<string, string> parameters)
        {

            HttpWebRequest request = null;

            request = WebRequest.Create(url) as HttpWebRequest;

            request.Method = "POST";

            request.ContentType = "application/x-www-form-urlencoded";

            // The 5000 ms timeout covers GetRequestStream and GetResponse, and a timeout raises
            // WebException for the caller.
            request.Timeout = 5000;

            //发送POST数据

            if (!(parameters == null || parameters.Count == 0))
            {
                StringBuilder buffer = new StringBuilder();
                int i = 0;
                foreach (string key in parameters.Keys)
                {
                    if (i > 0)
                    {
                        buffer.AppendFormat("&{0}={1}", key, parameters[key]);
                    }
                    else
                    {
                        buffer.AppendFormat("{0}={1}", key, parameters[key]);
                        i++;
                    }
                }

                byte[] data = Encoding.GetEncoding("UTF-8").GetBytes(buffer.ToString());

                using (Stream stream = request.GetRequestStream())
                {
                    stream.Write(data, 0, data.Length);
                }

            }
            string[] values = request.Headers.GetValues("Content-Type");
            // GetResponse throws WebException on error status codes, so only successful responses
            // reach the caller.
            HttpWebResponse response = request.GetResponse() as HttpWebResponse;
            return response;

        }

        public static string Post(string url, IDictionary<string, string> parameters)
        {
            HttpWebResponse response = CreatePostHttpResponse(url, parameters);
            // Reads the whole body as UTF-8 text, and the response stream is disposed on return.
            using (Stream responseStream = response.GetResponseStream())
            {
                StreamReader reader = new StreamReader(responseStream, Encoding.UTF8);
                return reader.ReadToEnd();
            }
        }
    }
}
