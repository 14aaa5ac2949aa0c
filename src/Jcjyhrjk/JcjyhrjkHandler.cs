/*
 * Queries a remote service for a patient's recent examination and lab records, or for items
 * eligible for mutual recognition, and shows the returned page in a window. It also posts
 * recognition references back to the service. Each entry point reads its service URL from a
 * BM_TYZD00 row under ZDMC00 '检查检验互认', chosen by mc0000, and sends it through HttpPost. It then
 * parses the JSON reply and requires a "payload" object. A second row, 'sfqynqllq', equal to "1"
 * selects FrmHRBrowser windows; otherwise a UrlJm form with an NbBlowserCon control is used. The
 * static frm field holds the one current UrlJm window, and each new one closes and disposes the
 * previous.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using System.Net;
using System.IO;
using System.Data;
using System.Windows.Forms;
using Medical.Common.Data;
using Medical.Common.Util;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Medical.Common.Jcjyhrjk
{
    public static class JcjyhrjkHandler
    {
        /// <summary>
        /// Shared by GetJyJcHrXm and ShowForm: whichever runs later closes the window the other
        /// left open.
        /// </summary>
        private static UrlJm frm;


        /// <summary>
        /// Returns true only after a window has been opened for existing recent records. It returns
        /// false for a missing ID, a missing config row, a reply without payload, or existsJqjcjy
        /// "0".
        /// </summary>
        public static bool GetJyJcXm(string jcjybz, bool jcjyhb, string brzjbh, string brzjlx)
        {
            try
            {
                // Both the ID number and the ID type are required; either empty skips the database
                // and the network call.
                if (String.IsNullOrEmpty(brzjbh) || String.IsNullOrEmpty(brzjlx))
                {
                    return false;
                }
                string url = "";

                string sql = string.Format(@"select bz0000 from BM_TYZD00 where ZDMC00 ='检查检验互认' and yxbz00='1' and mc0000='existjqjcjyPageUrl'");
                DataTable dt = OracleDataAccess.ExecuteDataSet(sql).Tables[0];
                if (dt != null && dt.Rows.Count > 0)
                {
                    url = Convert.ToString(dt.Rows[0]["bz0000"]);
                    // Only the first config row is used; its bz0000 is the base URL, and the query
                    // values are appended exactly as given, without URL encoding, with mzzybz
                    // fixed at 1.
                    url += string.Format(@"?sfzjh0={0}&sfzjlx={1}&jcjybz={2}&yyid00={3}&mzzybz=1", brzjbh, brzjlx, jcjybz, SystemUtil.HospitalInfo.Id);
                }
                else
                {
                    return false;
                }

                LogHelper.Info("【检查检验互认】请求：" + url);

                // The request is a POST with no body; every parameter travels in the query string.
                string jyjcStr = HttpPost(url, null, null, "application/json");
                LogHelper.Info("【检查检验互认】返回：" + jyjcStr);
                JObject jyjcobj = JsonConvert.DeserializeObject<JObject>(jyjcStr);

                if (jyjcobj["payload"] == null)
                {
                    MessageBox.Show("查询服务器失败!", "近期检查检验接口");
                    return false;
                }
                string sql1 = string.Format(@"select bz0000 from BM_TYZD00 where ZDMC00 ='检查检验互认' and yxbz00='1' and mc0000='sfqynqllq'");
                DataTable dt1 = OracleDataAccess.ExecuteDataSet(sql1).Tables[0];
                // Only the exact text "1" selects the FrmHRBrowser window; any other value, or no
                // row, falls to the UrlJm path.
                if (dt1 != null && dt1.Rows.Count > 0 && dt1.Rows[0]["bz0000"].ToString().Equals("1"))
                {
                    // existsJqjcjy must be present in payload, since a missing key makes ToString
                    // throw; any value other than "0" counts as records found.
                    if (!"0".Equals(jyjcobj["payload"]["existsJqjcjy"].ToString()))
                    {
                        ShowJCJYJL(jcjybz, jyjcobj["payload"]["jqjcjyPageUrl"].ToString(), jcjyhb);
                        return true;
                    }
                    return false;
                }
                else
                {
                    NbBlowserCon NBBrowser = new NbBlowserCon();
                    if (!"0".Equals(jyjcobj["payload"]["existsJqjcjy"].ToString()))
                    {
                        ShowForm(jcjybz, jyjcobj["payload"]["jqjcjyPageUrl"].ToString(), jcjyhb);
                        return true;
                    }
                    return false;
                }
            }
            catch (Exception)
            {

                // A bare throw passes database, network and JSON errors to the caller with their
                // original stack trace; this method shows no error message of its own.
                throw;
            }
        }
        /// <summary>
        /// 判断互认项目是否申请
        /// </summary>
        /// <param name="zyid00">住院ID</param>
        /// <param name="jyjcbz">检验检查标志</param>
        /// <param name="brzjbh">病人证件编号</param>
        /// <param name="brzjlx">病人证件类型</param>
        /// <param name="kdys00">开单医生</param>
        /// <param name="kdks00">开单科室</param>
        /// <param name="bchrid">返回本次互认ID</param>
        /// <returns></returns>
        public static bool GetJyJcHrXm(int zyid00, string yzmxids, string jyjcbz, string brzjbh, string brzjlx, int kdys00, int kdks00, out string bchrid)
        {
            // bchrid must be assigned before any return because it is an out parameter. It stays
            // empty unless a recognition window is opened.
            bchrid = "";
            // Unlike GetJyJcXm, every exception here is shown in a warning box and turned into a
            // false result.
            try
            {
                if (String.IsNullOrEmpty(brzjbh) || String.IsNullOrEmpty(brzjlx))
                {
                    return false;
                }
                string url = "";

                string sql = string.Format(@"select bz0000 from BM_TYZD00 WHERE ZDMC00 ='检查检验互认' and yxbz00='1' and mc0000='jqjcjyhrPageUrl'");
                DataTable dt = OracleDataAccess.ExecuteDataSet(sql).Tables[0];
                if (dt != null && dt.Rows.Count > 0)
                {
                    url = Convert.ToString(dt.Rows[0]["bz0000"]);
                    // The order detail ids in yzmxids are sent as xmid00, and the inpatient id as
                    // zyghid.
                    url += string.Format(@"?mzzybz=1&sfzjh0={0}&sfzjlx={1}&zyghid={2}&jzys00={3}&jzks00={4}&jcjybz={5}&xmid00={6}", brzjbh, brzjlx, zyid00, kdys00, kdks00, jyjcbz, yzmxids);
                }
                else
                {
                    return false;
                }

                LogHelper.Info("【检查检验互认】发送：" + url);

                string jyjcStr = HttpPost(url, null, null, "application/json");

                LogHelper.Info("【检查检验互认】返回：" + jyjcStr);
                JObject jyjcobj = JsonConvert.DeserializeObject<JObject>(jyjcStr);

                if (jyjcobj["payload"] == null)
                {
                    MessageBox.Show("查询服务器失败!", "近期检查检验接口");
                    return false;
                }
                string sql1 = string.Format(@"select bz0000 from BM_TYZD00 where ZDMC00 ='检查检验互认' and yxbz00='1' and mc0000='sfqynqllq'");
                DataTable dt1 = OracleDataAccess.ExecuteDataSet(sql1).Tables[0];
                if (dt1 != null && dt1.Rows.Count > 0 && dt1.Rows[0]["bz0000"].ToString().Equals("1"))
                {
                    // bchrid is taken from the reply before the window opens. ShowHrJCJYJL is
                    // modal, so the caller receives bchrid only after the window closes.
                    if (!"0".Equals(jyjcobj["payload"]["existsHrjcjy"].ToString()))
                    {
                        bchrid = jyjcobj["payload"]["bchrid"].ToString();
                        ShowHrJCJYJL(jyjcbz, yzmxids, jyjcobj["payload"]["hrjcjyPageUrl"].ToString(), jyjcobj["payload"]["bchrid"].ToString());
                    }
                }
                else
                {
                    NbBlowserCon NBBrowser = new NbBlowserCon();
                    if (!"0".Equals(jyjcobj["payload"]["existsHrjcjy"].ToString()))
                    {
                        // The previous UrlJm window is closed and disposed so that only one stays
                        // referenced by frm.
                        if (frm != null)
                        {
                            frm.Close();
                            frm.Dispose();
                        }
                        bchrid = jyjcobj["payload"]["bchrid"].ToString();
                        LogHelper.Info(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss bchrid:") + bchrid);
                        frm = new UrlJm(yzmxids, jyjcobj["payload"]["bchrid"].ToString());
                        if (jyjcbz == "1")
                            frm.Text = "近期互认检查项目";
                        else if (jyjcbz == "2")
                            frm.Text = "近期互认检验项目";
                        else
                            frm.Text = "近期互认检查检验项目";

                        NbBlowserCon NBBrowser1 = new NbBlowserCon();
                        frm.Size = new System.Drawing.Size(800, 600);
                        frm.Controls.Add(NBBrowser1);
                        NBBrowser1.Dock = DockStyle.Fill;
                        NBBrowser1.Bind(jyjcobj["payload"]["hrjcjyPageUrl"].ToString());
                        // ShowDialog blocks until the user closes the window.
                        frm.ShowDialog();
                    }
                }
                // True is returned whenever a payload came back, even when existsHrjcjy is "0" and
                // no window was shown.
                return true;
            }
            catch (Exception ex)
            {
                MessageBox.Show("检查检验互认错误信息：" + ex.Message, "检查检验互认", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }

        }

        #region 引用互认
        /// <summary>
        /// Builds the request body by hand as {"payload":[{...},...]}, with one object per list
        /// item and every field written as a quoted string. Values are appended without JSON
        /// escaping, so quotes or backslashes in them make the body invalid.
        /// </summary>
        public static bool SaveHryy(ArrayList list)
        {
            StringBuilder sbJson = new StringBuilder();
            sbJson.Append("{\"payload\":[");
            com.obvivio.his.model.dto.Wlpt_hryy00DTO hryyEntity = null;
            for (int i = 0; i < list.Count; i++)
            {
                // Every list item must be a Wlpt_hryy00DTO; any other type throws
                // InvalidCastException, and this method has no try block.
                hryyEntity = (com.obvivio.his.model.dto.Wlpt_hryy00DTO)list[i];
                // The comma goes before every object except the first. An empty list still posts
                // {"payload":[]}.
                if (i == 0)
                    sbJson.Append("{");
                else
                    sbJson.Append(",{");
                sbJson.Append("\"sfzjh0\":").Append("\"").Append(hryyEntity.Sfzh00 ?? "").Append("\",");
                sbJson.Append("\"sfzjlx\":").Append("\"").Append(hryyEntity.Brzjlx ?? "").Append("\",");
                // string.Concat of a single value gives its ToString text, or an empty string for
                // null, so non-string fields are quoted like the others.
                sbJson.Append("\"zyghid\":").Append("\"").Append(string.Concat(hryyEntity.Zyghid)).Append("\",");
                sbJson.Append("\"mzzybz\":").Append("\"").Append(hryyEntity.Mzzybz ?? "").Append("\",");
                sbJson.Append("\"jgbh00\":").Append("\"").Append(hryyEntity.Jgbh00 ?? "").Append("\",");
                sbJson.Append("\"bgdh00\":").Append("\"").Append(hryyEntity.Bgdh00 ?? "").Append("\",");
                sbJson.Append("\"lx0000\":").Append("\"").Append(hryyEntity.Lx0000 ?? "").Append("\",");
                sbJson.Append("\"bzxmbh\":").Append("\"").Append(hryyEntity.Bzxmbh ?? "").Append("\",");
                sbJson.Append("\"yyks00\":").Append("\"").Append(string.Concat(hryyEntity.Yyks00)).Append("\",");
                sbJson.Append("\"yyys00\":").Append("\"").Append(string.Concat(hryyEntity.Yyys00)).Append("\",");
                sbJson.Append("\"yyrq00\":").Append("\"").Append(hryyEntity.Yyrq00 ?? "").Append("\",");
                sbJson.Append("\"yysj00\":").Append("\"").Append(hryyEntity.Yysj00 ?? "").Append("\"");
                sbJson.Append("}");
            }
            sbJson.Append("]}");
            string url = "";

            string sql = string.Format(@"select bz0000 from BM_TYZD00 where ZDMC00 ='检查检验互认' and yxbz00='1' and mc0000='savehrjgyyPageUrl'");
            DataTable dt = OracleDataAccess.ExecuteDataSet(sql).Tables[0];
            if (dt != null && dt.Rows.Count > 0)
            {
                // Column 0 is the selected bz0000 value, which is used as the URL as is, with no
                // query string added.
                url = Convert.ToString(dt.Rows[0][0]);
            }
            else
            {
                return false;
            }

            LogHelper.Info("【检查检验互认引用】发送：" + sbJson.ToString());
            string retJson = HttpPost(url, sbJson.ToString(), null, "application/json");
            LogHelper.Info("【检查检验互认引用】返回：" + retJson);
            JObject returnObj = JsonConvert.DeserializeObject<JObject>(retJson);

            if (returnObj["payload"] == null)
            {
                MessageBox.Show(Convert.ToString(returnObj["title"]), "互认引用");
                return false;
            }
            // Success requires status to read "200" as text. A reply that has a payload but no
            // status throws NullReferenceException out of this method.
            if (!"200".Equals(returnObj["status"].ToString()))
            {
                MessageBox.Show("引用结果保存失败" + returnObj["title"].ToString(), "互认引用");
                return false;
            }
            return true;
        }
        #endregion
        #region 显示近期检验检查界面
        /// <summary>
        /// Closes any earlier UrlJm window and opens a new one. A non-empty jcjybz gives a 600x400
        /// topmost window that does not block. An empty jcjybz with jcjyhb true does the same,
        /// while jcjyhb false gives an 800x600 modal window.
        /// </summary>
        public static void ShowForm(string jcjybz, string jcjyUrl, bool jcjyhb)
        {
            if (frm != null)
            {
                frm.Close();
                frm.Dispose();
            }
            frm = new UrlJm(jcjybz, jcjyhb);
            NbBlowserCon NBBrowser = new NbBlowserCon();
            frm.Controls.Add(NBBrowser);
            if (!String.IsNullOrEmpty(jcjybz))
            {
                // Any non-empty value other than "1" gets the lab title.
                if (jcjybz == "1")
                {
                    frm.Text = "近期检查项目";
                }
                else
                {
                    frm.Text = "近期检验项目";
                }

                frm.Size = new System.Drawing.Size(600, 400);
                NBBrowser.Dock = DockStyle.Fill;
                frm.TopMost = true;
                NBBrowser.Bind(jcjyUrl);
                // Show returns at once, so the window stays open and referenced by frm until the
                // next call closes it.
                frm.Show();
            }
            else
            {
                frm.Text = "近期检验检查项目";
                if (jcjyhb)
                {
                    frm.Size = new System.Drawing.Size(600, 400);
                    NBBrowser.Dock = DockStyle.Fill;
                    NBBrowser.Bind(jcjyUrl);
                    frm.TopMost = true;
                    frm.Show();
                }
                else
                {
                    frm.Size = new System.Drawing.Size(800, 600);
                    NBBrowser.Dock = DockStyle.Fill;
                    NBBrowser.Bind(jcjyUrl);
                    // ShowDialog blocks the caller until the window is closed.
                    frm.ShowDialog();
                }
            }
        }

        public static void ShowJCJYJL(string jcjybz, string jcjyUrl, bool jcjyhb)
        {
            // Follows the same size and modality rules as ShowForm, but each call creates a new
            // FrmHRBrowser that frm does not track, so earlier windows of this kind are not closed
            // here.
            FrmHRBrowser JCJYJLFrm = new FrmHRBrowser(jcjybz, jcjyhb);
            if (!String.IsNullOrEmpty(jcjybz))
            {
                if (jcjybz == "1")
                {
                    JCJYJLFrm.Text = "近期检查项目";
                }
                else
                {
                    JCJYJLFrm.Text = "近期检验项目";
                }

                JCJYJLFrm.Size = new System.Drawing.Size(600, 400);
                JCJYJLFrm.TopMost = true;
                JCJYJLFrm.BindUri(jcjyUrl);
                JCJYJLFrm.Show();
            }
            else
            {
                JCJYJLFrm.Text = "近期检验检查项目";
                if (jcjyhb)
                {
                    JCJYJLFrm.Size = new System.Drawing.Size(600, 400);
                    JCJYJLFrm.BindUri(jcjyUrl);
                    JCJYJLFrm.TopMost = true;
                    JCJYJLFrm.Show();
                }
                else
                {
                    JCJYJLFrm.Size = new System.Drawing.Size(800, 600);
                    JCJYJLFrm.BindUri(jcjyUrl);
                    JCJYJLFrm.ShowDialog();
                }
            }
        }


        /// <summary>
        /// 显示近期互认检查检验项目页面
        /// </summary>
        /// <param name="jyjcbz"></param>
        /// <param name="yzmxids"></param>
        /// <param name="jcjyHrUrl"></param>
        /// <param name="bchrid"></param>
        public static void ShowHrJCJYJL(string jyjcbz, string yzmxids, string jcjyHrUrl, string bchrid)
        {
            LogHelper.Info(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss bchrid:") + bchrid);
            // This window always opens 800x600 and modal. The title comes from jyjcbz, where "1"
            // means examination, "2" means lab, and any other value gets the combined title.
            FrmHRBrowser JCJYJLFrm = new FrmHRBrowser(yzmxids, bchrid);
            if (jyjcbz == "1")
                JCJYJLFrm.Text = "近期互认检查项目";
            else if (jyjcbz == "2")
                JCJYJLFrm.Text = "近期互认检验项目";
            else
                JCJYJLFrm.Text = "近期互认检查检验项目";

            JCJYJLFrm.Size = new System.Drawing.Size(800, 600);
            JCJYJLFrm.BindUri(jcjyHrUrl);
            JCJYJLFrm.ShowDialog();
        }
        #endregion
        #region HTTP请求
        /// <summary>
        ///  网络请求Post请求
        /// </summary>
        /// <param name="url">请求URL</param>
        /// <param name="paramData">请求参数</param>
        /// <param name="headerDic">header参数集合</param>
        /// <param name="ContentType">ContentType类型</param>
        /// <returns></returns>
        public static string HttpPost(string url, string paramData, Dictionary<string, string> headerDic, string ContentType)
        {
            string result = string.Empty;
            try
            {
                HttpWebRequest req = (HttpWebRequest)WebRequest.Create(url);
                req.Method = "POST";
                req.ContentType = ContentType;
                // The length starts at 0, so a call with neither headerDic nor paramData sends an
                // empty body.
                req.ContentLength = 0;


                // headerDic entries are not sent as HTTP headers. They are joined into an ASCII
                // form string written to the body, so {a:1, b:2} becomes "a=1&b=2".
                if (headerDic != null && headerDic.Count > 0)
                {
                    StringBuilder buffer = new StringBuilder();
                    int i = 0;
                    foreach (string key in headerDic.Keys)
                    {
                        if (i > 0)
                        {
                            buffer.AppendFormat("&{0}={1}", key, headerDic[key]);
                        }
                        else
                        {
                            buffer.AppendFormat("{0}={1}", key, headerDic[key]);
                            i++;
                        }
                    }
                    byte[] data = Encoding.ASCII.GetBytes(buffer.ToString());
                    using (Stream stream = req.GetRequestStream())
                    {
                        stream.Write(data, 0, data.Length);
                    }
                }

                if (!string.IsNullOrEmpty(paramData))
                {
                    // The length is the UTF-8 byte count. StreamWriter(Stream) writes UTF-8
                    // without a byte-order mark, so the bytes written match this count.
                    req.ContentLength = Encoding.UTF8.GetByteCount(paramData);
                    using (Stream stream = req.GetRequestStream())
                    {
                        //将Json字符串转换成流，用于上传
                        using (StreamWriter sw = new StreamWriter(stream))
                        {
                            sw.Write(paramData);
                        }
                    }
                }

                // GetResponse throws WebException for an error status or a failed connection, so
                // such replies reach callers as exceptions rather than as text.
                HttpWebResponse res = (HttpWebResponse)req.GetResponse();


                using (Stream stream = res.GetResponseStream())
                {
                    using (StreamReader sr = new StreamReader(stream))
                    {
                        result = sr.ReadToEnd();//返回的数据
                    }
                }
            }
            catch (Exception ex)
            {
                // The same exception object is rethrown, but with throw ex its stack trace
                // restarts at this line.
                throw ex;
            }
            return result;
        }
        #endregion
    }
}
