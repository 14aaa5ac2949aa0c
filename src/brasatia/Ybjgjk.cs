/*
 * Reads the settings for medical-insurance intelligent supervision from a dictionary table into
 * static fields, then calls a remote service over HTTP POST. Init must run first, because it sets
 * the enable flag and the endpoint that the 3101 and 3104 calls check and post to. Each call looks
 * up the patient's insurance card, builds a JSON string and sends it as a form field named json.
 * It then reads the reply as XML whose second child node carries a JSON body, and shows any
 * returned Url in a browser dialog. 3101 does the request on a background worker and only logs
 * errors, while 3104 runs synchronously and shows a message box on failure.
 */
#region 命名空间引用

using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using Medical.Common.Data;
using System.Data;
using Medical.Common.Util;
using System.ComponentModel;
using Newtonsoft.Json.Linq;
using System.Xml;
using System.Net;
using System.Collections;
using System.IO;
using Com.Obvivio.Common.Exceptions;
using Newtonsoft.Json;
using Medical.Common.WinForms;

#endregion 命名空间引用

namespace Medical.Common.brasatia {

    /// <summary>
    /// 医保智能监管接口
    /// </summary>
    public class Ybjgjk {

        /// <summary>
        /// Init sets this to "Y" when the service applies to the login department and to "N" when
        /// Init fails. Both service calls return true without doing anything unless it equals "Y".
        /// </summary>
        public static string open;//是否启用
        /// <summary>
        /// Endpoint taken from the row keyed "url", with "/RequestService" appended when it is
        /// missing.
        /// </summary>
        private static string url;//url

        /// <summary>
        /// 初始化
        /// </summary>
        public static bool Init() {
            try {
                // A row matches when its BH0001 equals the hospital id of the current department.
                // A null BH0001 falls back to that same id, so rows without one match for every
                // hospital.
                string sqlstr = @"select a.BH0000,a.MC0000 from BM_TYZD00 a where a.ZDMC00='医保智能监管' and nvl(BH0001,(select b.YYID00 from BM_BMBM00 b
                            where b.BMBH00 =" + SystemUtil.CurrentDeptRight.DeptId + @")) = (select c.YYID00 from BM_BMBM00 c where c.BMBH00 =" + SystemUtil.CurrentDeptRight.DeptId + ")";
                DataTable dt = OracleDataAccess.ExecuteDataSet(sqlstr).Tables[0];
                Hashtable hs = new Hashtable();
                if (dt.Rows.Count > 0) {
                    foreach (DataRow dr in dt.Rows) {
                        // Maps each code to its name; when a code appears twice, the later row
                        // wins.
                        hs[dr["BH0000"].ToString()] = dr["MC0000"] + "";
                    }
                }
                // 是否启用
                open = hs["open_zy"] + "";
                // A missing key gives null from the Hashtable, and null + "" is an empty string,
                // so absent settings do not throw here.
                url = hs["url"] + "";
                // A value ending in /svc becomes /svc/RequestService. A value that already
                // contains the word anywhere is left as it is.
                if (!url.Contains("RequestService")) {
                    url = url + "/RequestService";
                }
                if (open != "Y") {
                    // open_zy may also be a comma-separated list of departments. Wrapping both
                    // sides in commas matches whole ids only: with "12,34", department 34 is
                    // enabled and department 3 is not.
                    if (("," + open + ",").Contains("," + SystemUtil.LoginUser.Department.DeptId + ",")) {
                        open = "Y";
                    }
                    else {
                        // open keeps its non-"Y" value, so later calls return true without
                        // contacting the service.
                        return false;
                    }
                }
                return true;
            }
            catch (Exception ex) {
                // Turns the service off, so a failed Init leaves both calls as no-ops.
                open = "N";
                LogHelper.Info("医保智能监管_初始化异常：" + ex.Message + ex.StackTrace);
                MessageBoxX.Show(ex.Message, ex.ToString(), "医保智能监管_初始化", MessageBoxIconX.Error);
                return false;
            }
        }

        /// <summary>
        /// Always returns true straight away. Any result is handled only when the worker completes.
        /// </summary>
        public static bool ZNJGJK_3101(int? zyid00, string yzid00, string trign_scen) {
            if (open != "Y") {
                return true;
            }
            // Both lambdas capture these: DoWork fills them and the completed handler reads them
            // after DoWork has finished.
            string Url=null;
            string errMsg = "";
            string errInfo = "";
            using (BackgroundWorker worker = new BackgroundWorker()) {
                worker.DoWork+=(object sender1, DoWorkEventArgs e1) =>
                {
                    try {
                        string sqlstr = "select YBKH00 from ZY_BRXXB0 A where A.ZYID00=" + zyid00;
                        DataTable dt = OracleDataAccess.ExecuteDataSet(sqlstr).Tables[0];
                        string ybkh00 = dt.Rows[0][0] + "";
                        // Patients whose card number is empty or one character long get no
                        // request. An id with no row makes Rows[0] throw, and that error is
                        // recorded below.
                        if (string.IsNullOrEmpty(ybkh00) || ybkh00.Length <= 1) return;
                        string sendjson;
                        sendjson = "{\"jkbh00\":\"3101\",\"ygbh00\":\"" + SystemUtil.LoginUser.UserId + "\",\"bmbh00\":\"" + SystemUtil.LoginUser.Department.DeptId + "\",\"zyid00\":\"" + zyid00 + "\",\"yzid00\":\"" + yzid00 + "\",\"trign_scen\":\"" + trign_scen + "\"}";
                        IDictionary<string, string> parameters = new Dictionary<string, string>();
                        parameters.Add("json", sendjson);
                        DateTime dt1 = DateTime.Now;
                        LogHelper.Info("【3101】明细审核事前分析服务发送：" + sendjson);
                        // A timeout or HTTP failure from Post raises here and is stored as an
                        // error.
                        string rep = Post(url, parameters);
                        LogHelper.Info("【3101】明细审核事前分析服务返回(耗时" + (DateTime.Now - dt1).TotalMilliseconds + "ms)：" + rep);

                        XmlDocument xml = new XmlDocument();
                        xml.LoadXml(rep);
                        // ChildNodes[1] is the document's second child, taken as the root element
                        // that follows the XML declaration. Its text is the JSON body.
                        string body = xml.ChildNodes[1].InnerText;
                        JObject jObj = (JObject)JsonConvert.DeserializeObject(body);
                        // Any code other than "1" becomes an exception carrying the service's Msg,
                        // so it ends up in errMsg.
                        if (jObj["Code"] + "" != "1") {
                            throw new Exception(jObj["Msg"] + "");
                        }
                        Url = jObj["Url"] + "";
                    }
                    catch (ServiceException ex) {
                        errMsg = ex.ErrMsg;
                        errInfo = ex.ErrInfo;
                    }
                    catch (Exception ex) {
                        errMsg = ex.Message;
                        errInfo = ex.ToString();
                    }
                };
                worker.RunWorkerCompleted+=(object sender2, RunWorkerCompletedEventArgs e2) =>
                {
                    // Failures are only logged here; the user sees no dialog.
                    if (!string.IsNullOrEmpty(errMsg) || !string.IsNullOrEmpty(errInfo)) {
                        LogHelper.Info("医保智能监管_【3101】明细审核事前分析服务异常：" + errInfo + errMsg);
                    }
                    else if (!string.IsNullOrEmpty(Url)) {
                        // A successful reply with an empty Url shows nothing.
                        FrmWebBrowser form = new FrmWebBrowser("明细审核事前分析", Url, 800, 600);
                        form.ShowDialog();
                    }
                };
                worker.RunWorkerAsync();
            }
            return true;
        }

        /// <summary>
        /// 3104 住院交易提醒服务
        /// </summary>
        /// <returns></returns>
        public static bool ZNJGJK_3104(long? zyid00) {
            try {
                if (open != "Y") {
                    return true;
                }
                // A null or zero admission id counts as nothing to check and returns success.
                if (zyid00 == null || zyid00 == 0) {
                    return true;
                }
                string sqlstr = "select YBKH00 from ZY_BRXXB0 A where A.ZYID00=" + zyid00;
                DataTable dt = OracleDataAccess.ExecuteDataSet(sqlstr).Tables[0];
                string ybkh00 = dt.Rows[0][0] + "";
                // Same card check as 3101: with no usable card, no request is sent and the call
                // succeeds.
                if (string.IsNullOrEmpty(ybkh00) || ybkh00.Length <= 1) {
                    return true;
                }
                string sendjson = "{\"jkbh00\":\"3104\",\"ygbh00\":\"" + SystemUtil.LoginUser.UserId + "\",\"bmbh00\":\"" + SystemUtil.LoginUser.Department.DeptId + "\",\"zyid00\":\"" + zyid00 + "\"}";
                IDictionary<string, string> parameters = new Dictionary<string, string>();
                parameters.Add("json", sendjson);
                DateTime dt1 = DateTime.Now;
                LogHelper.Info("【3104】住院交易提醒服务发送：" + sendjson);
                string rep = Post(url, parameters);
                LogHelper.Info("【3104】住院交易提醒服务返回(耗时" + (DateTime.Now - dt1).TotalMilliseconds + "ms)：" + rep);
                XmlDocument xml = new XmlDocument();
                xml.LoadXml(rep);
                string body = xml.ChildNodes[1].InnerText;
                JObject jObj = (JObject)JsonConvert.DeserializeObject(body);
                if (jObj["Code"] + "" != "1") {
                    throw new Exception(jObj["Msg"] + "");
                }
                string urlstr = jObj["Url"] + "";
                if (!string.IsNullOrEmpty(urlstr)) {
                    FrmWebBrowser form = new FrmWebBrowser("住院交易提醒", urlstr, 800, 600);
                    // This page is maximized and shown modally, so the method returns only after
                    // the user closes it.
                    form.WindowState = System.Windows.Forms.FormWindowState.Maximized;
                    form.ShowDialog();
                }
                return true;
            }
            catch (ServiceException ex) {
                // Service and general errors both log, show a message box and return false, so the
                // caller can tell the call failed.
                LogHelper.Info("医保智能监管_【3104】住院交易提醒服务异常：" + ex.ErrInfo + ex.ErrMsg);
                MessageBoxX.Show(ex.ErrMsg, ex.ErrInfo, "医保智能监管_【3103】门诊交易提醒服务", MessageBoxIconX.Error);
                return false;
            }
            catch (Exception ex) {
                LogHelper.Info("医保智能监管_【3104】住院交易提醒服务异常：" + ex.Message + ex.StackTrace);
                MessageBoxX.Show(ex.Message, ex.ToString(), "医保智能监管_【3103】门诊交易提醒服务", MessageBoxIconX.Error);
                return false;
            }
        }

        /// <summary>
        /// 创建POST HTTP响应
        /// </summary>
        /// <param name="url">请求URL</param>
        /// <param name="parameters">请求参数</param>
        /// <returns>HTTP响应</returns>
        public static HttpWebResponse CreatePostHttpResponse(string url, IDictionary<string, string> parameters) {
            HttpWebRequest request = null;
            //HTTP请求
            request = WebRequest.Create(url) as HttpWebRequest;
            // The body is sent as form-encoded UTF-8 bytes; with no parameters, no body is written
            // at all.
            request.Method = "POST";
            request.ContentType = "application/x-www-form-urlencoded";
            // 5000 ms covers GetRequestStream and GetResponse; a slow server raises WebException
            // to the caller.
            request.Timeout = 5000;
            if (parameters != null && parameters.Count != 0) {
                StringBuilder buffer = new StringBuilder();
                int i = 0;
                // Builds key=value pairs joined by &, with the first pair written without a
                // leading &. Values are appended as they are, with no URL encoding applied here.
                foreach (string key in parameters.Keys) {
                    if (i > 0) {
                        buffer.AppendFormat("&{0}={1}", key, parameters[key]);
                    }
                    else {
                        buffer.AppendFormat("{0}={1}", key, parameters[key]);
                        i++;
                    }
                }
                byte[] data = Encoding.GetEncoding("UTF-8").GetBytes(buffer.ToString());
                using (Stream stream = request.GetRequestStream()) {
                    stream.Write(data, 0, data.Length);
                }
            }
            string[] values = request.Headers.GetValues("Content-Type");
            HttpWebResponse response = request.GetResponse() as HttpWebResponse;
            return response;
        }

        /// <summary>
        /// post发送参数到http接口，返回信息
        /// </summary>
        /// <param name="url"></param>
        /// <param name="parameters"></param>
        /// <returns></returns>
        public static string Post(string url, IDictionary<string, string> parameters) {
            // Reads the whole response body as UTF-8 text; the callers then parse it as XML.
            HttpWebResponse resp = CreatePostHttpResponse(url, parameters);
            using (Stream s = resp.GetResponseStream()) {
                StreamReader sr = new StreamReader(s, System.Text.Encoding.UTF8);
                return sr.ReadToEnd();
            }
        }
    }
}
