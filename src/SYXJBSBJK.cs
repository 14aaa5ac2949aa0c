/*
 * Registers a patient with an external foodborne-disease direct-reporting service and opens that
 * service's reporting page in a browser. Init loads the on/off switch, both URLs and the token
 * from the BM_TYZD00 dictionary into static fields, which Post and Shangbao then read. Shangbao
 * builds the basic-information JSON by hand and posts it through Post on the first call for a
 * hospital stay. It stores the returned Data in ZS_SYZBJK, reuses it on later calls, and appends
 * it to the page URL. GetDataFromDB fills address fields from a case-record XML document just
 * before they are sent, and GetChromePath finds the browser to launch.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Com.Obvivio.Common;
using Medical.Common.Data;
using System.Collections;
using System.Data;
using Medical.Entity.Common;
using Com.Obvivio.Common.Exceptions;
using Newtonsoft.Json.Linq;
using System.Net;
using System.IO;
using Microsoft.Win32;
using System.Diagnostics;
using Medical.Common.Util;
using System.Data.OracleClient;
using System.Xml;

namespace Medical.Common
{
    /// <summary>
    /// 食源性疾病直报接口
    /// </summary>
    public class SyxjbsbJk
    {
        /// <summary>
        /// These settings are shared by every method here and hold nothing until Init has run. When
        /// open is not "Y", Init returns before touching the URLs and token, so they keep their
        /// earlier values.
        /// </summary>
        public static string open;
        public static string url_bcjbxx;
        public static string url_zbwy;
        public static string token;
        public static string key;

        /// <summary>
        /// 初始化
        /// </summary>
        /// <returns></returns>
        public static bool Init()
        {
            try
            {
                string sql = "select BH0000,MC0000 from BM_TYZD00 where ZDMC00='食源性疾病直报接口'";
                // Rows whose BH0001 is null act as defaults for every hospital. With a hospital
                // Id, a row matches if BH0001 equals that Id or is null; without one, only rows
                // with a null or single-space BH0001 match.
                if (!String.IsNullOrEmpty(SystemUtil.HospitalInfo.Id))
                {
                    string hospitalId = SystemUtil.HospitalInfo.Id.Replace("'", "''");
                    sql += " and nvl(BH0001,'" + hospitalId + "')='" + hospitalId + "'";
                }
                else
                {
                    sql += " and nvl(BH0001,' ')=' '";
                }

                DataTable table = OracleDataAccess.ExecuteDataSet(sql).Tables[0];
                Hashtable ht = new Hashtable();
                if (table.Rows.Count > 0)
                {
                    foreach (DataRow row in table.Rows)
                    {
                        // Each BH0000 code becomes a key. If two rows share a code, the one read
                        // later wins.
                        ht[row["BH0000"].ToString()] = row["MC0000"].ToString();
                    }
                }
                // Convert.ToString on a missing key yields an empty string, so an absent open row
                // disables the interface just like any value other than "Y".
                open = Convert.ToString(ht["open"]);
                if (open != "Y")
                {
                    return false;
                }
                url_bcjbxx = Convert.ToString(ht["url_bcjbxx"]);
                url_zbwy = Convert.ToString(ht["url_zbwy"]);
                token = Convert.ToString(ht["token"]);
                return true;
            }
            catch (ServiceException httpEx)
            {
                // Any failure while loading settings leaves the interface switched off and reports
                // false instead of throwing.
                open = "N";
                LogHelper.Info("食源性疾病直报接口_初始化异常：" + httpEx.ErrInfo + httpEx.ErrMsg);
                return false;
            }
            catch (Exception ex)
            {
                open = "N";
                LogHelper.Info("食源性疾病直报接口_初始化异常：" + ex.Message + ex.StackTrace);
                return false;
            }
        }

        /// <summary>
        /// 食源性疾病直报
        /// </summary>
        /// <returns></returns>
        public static void Shangbao(InpatientEntity patient)
        {
            try
            {
                // Only InHospitalId is taken from the argument; every other field is reloaded from
                // the database for that stay.
                InpatientEntity inpatient = new Medical.Common.Handler.InpatientHandler().GetBasyInpatientByInHospitalId(patient.InHospitalId);
                // A row in ZS_SYZBJK means this stay was already sent. Its stored Data value is
                // then reused and the basic-information post is skipped.
                string sql = "select ZYID00,DATA00 from ZS_SYZBJK where ZYID00 = " + inpatient.InHospitalId;
                DataTable table = OracleDataAccess.ExecuteDataSet(sql).Tables[0];

                string url = url_zbwy;
                string data = "";

                if (table == null || table.Rows.Count == 0)
                {
                    StringBuilder sb = new StringBuilder();
                    sb.Append("{");
                    sb.Append("\"treatTime\":\"").Append(SystemUtil.Now.ToString("yyyy-MM-dd HH:mm:ss")).Append("\",");
                    if (!String.IsNullOrEmpty(inpatient.InDate))
                    {
                        // InDate is expected as yyyyMMdd and is reshaped to yyyy-MM-dd followed by
                        // InTime. A shorter value makes Substring throw, which ends in the generic
                        // catch with a message box.
                        string sickTime = inpatient.InDate.Substring(0, 4) + "-" + inpatient.InDate.Substring(4, 2) + "-" + inpatient.InDate.Substring(6, 2) + " " + inpatient.InTime;
                        sb.Append("\"sickTime\":\"").Append(sickTime).Append("\",");
                    }
                    else
                    {
                        sb.Append("\"sickTime\":\"").Append("").Append("\",");
                    }
                    if (!String.IsNullOrEmpty(inpatient.DeathDate))
                    {
                        // The parsed DateTime is appended with its default ToString. deadTime
                        // therefore follows the current culture's layout and carries a midnight
                        // time, unlike the fixed pattern of treatTime and sickTime.
                        DateTime deadTime = Convert.ToDateTime(inpatient.DeathDate.Substring(0, 4) + "-" + inpatient.DeathDate.Substring(4, 2) + "-" + inpatient.DeathDate.Substring(6, 2));

                        sb.Append("\"deadTime\":\"").Append(deadTime).Append("\",");
                    }
                    else
                    {
                        sb.Append("\"deadTime\":\"").Append("").Append("\",");
                    }
                    // isReexam is "0" only when PatientType is exactly "初诊"; any other value, null
                    // included, sends "1".
                    sb.Append("\"isReexam\":\"").Append(inpatient.PatientType == "初诊" ? "0" : "1").Append("\",");
                    sb.Append("\"patientNo\":\"").Append("").Append("\",");
                    sb.Append("\"isPaint\":\"").Append("1").Append("\",");
                    sb.Append("\"hospitalNo\":\"").Append(inpatient.InHospitalNumber).Append("\",");
                    sb.Append("\"patientName\":\"").Append(inpatient.Name).Append("\",");
                    sb.Append("\"guardian\":\"").Append(inpatient.LinkmanName).Append("\",");
                    sb.Append("\"idCard\":\"").Append(inpatient.CredentialsNumber).Append("\",");
                    // gender is "0" when Gender contains "女" and "1" otherwise. A null Gender
                    // throws here and lands in the generic catch.
                    sb.Append("\"gender\":\"").Append(inpatient.Gender.Contains("女") ? "0" : "1").Append("\",");
                    if (!String.IsNullOrEmpty(inpatient.Birthday))
                    {
                        sb.Append("\"birth\":\"").Append(inpatient.Birthday.Substring(0, 4) + "-" + inpatient.Birthday.Substring(4, 2) + "-" + inpatient.Birthday.Substring(6, 2)).Append("\",");
                    }
                    else
                        sb.Append("\"birth\":\"").Append("").Append("\",");
                    sb.Append("\"tel\":\"").Append(inpatient.Phone).Append("\",");
                    sb.Append("\"homeTown\":\"").Append("1").Append("\",");
                    // GetDataFromDB has to run before the next lines, because it fills the
                    // province, city and county fields from the case-record XML. streetName keeps
                    // whatever the loaded patient already held.
                    GetDataFromDB(inpatient);
                    sb.Append("\"provinceName\":\"").Append(inpatient.BRXZSF).Append("\",");
                    sb.Append("\"cityName\":\"").Append(inpatient.BRXZS0).Append("\",");
                    sb.Append("\"districtName\":\"").Append(inpatient.BRXZX0).Append("\",");
                    sb.Append("\"streetName\":\"").Append(inpatient.BRXZC0).Append("\",");
                    sb.Append("\"address\":\"").Append(inpatient.HomeAddress).Append("\",");
                    sb.Append("\"occupationName\":\"").Append(inpatient.Occupation).Append("\",");
                    sb.Append("\"clinician\":\"").Append(inpatient.Zzys00).Append("\"");
                    sb.Append("}");
                    LogHelper.Info("食源性疾病直报接口_保存基本信息接口发送：" + sb);

                    DateTime dt = DateTime.Now;
                    String response = Post(sb.ToString());
                    LogHelper.Info("食源性疾病直报接口_保存基本信息接口返回(耗时" + (DateTime.Now - dt).TotalMilliseconds + "ms)：" + response);
                    // The reply must be a JSON object with Status, Message and Data. Status is
                    // compared as lower-case text, so a JSON true (printed as True) passes. On
                    // failure nothing is stored, so the next call posts again.
                    JObject result = (JObject)Newtonsoft.Json.JsonConvert.DeserializeObject(response);
                    if (result["Status"].ToString().ToLower() != "true")
                    {
                        LogHelper.Info("食源性疾病直报接口_保存基本信息接口返回错误success=" + result["success"]);
                        MessageBoxX.Show(result["Message"].ToString(), sb.ToString(), "食源性疾病直报接口_保存基本信息接口", MessageBoxIconX.Error);
                        return;
                    }
                    data = result["Data"].ToString();

                    // Storing Data under ZYID00 is what lets later calls for the same stay skip
                    // the post; this insert uses bind parameters.
                    string sqlins = "insert into ZS_SYZBJK (ZYID00,DATA00) values(:ZYID00,:DATA00)";
                    List<OracleParameter> parameters = new List<OracleParameter>();
                    parameters.Add(new OracleParameter(":ZYID00", inpatient.InHospitalId));
                    parameters.Add(new OracleParameter(":DATA00", data));
                    OracleDataAccess.ExecuteNoneQuery(sqlins, parameters.ToArray());
                }
                else
                {
                    data = table.Rows[0]["DATA00"].ToString();
                }

                // The page address is url_zbwy with exactly one slash before Data, whether or not
                // the configured URL already ends in one.
                if (!url.EndsWith("/"))
                {
                    url += "/";
                }
                url += data;
                LogHelper.Info("食源性疾病直报接口_直报网页：" + url);

                // Chrome is preferred when the registry names it. If no path was found, or
                // starting Chrome fails, the URL goes to the system's default handler instead.
                string chrome = GetChromePath();
                if (!String.IsNullOrEmpty(chrome))
                {
                    try
                    {
                        Process.Start(chrome, url);//chrome打开，解决政务登录问题
                    }
                    catch (Exception ex)
                    {
                        Process.Start(url);
                    }
                }
                else
                {
                    Process.Start(url);
                }
            }
            catch (ServiceException httpEx)
            {
                LogHelper.Info("食源性疾病直报接口_保存基本信息接口异常：" + httpEx.ErrInfo + httpEx.ErrMsg);
                MessageBoxX.Show(httpEx.ErrMsg, httpEx.ErrInfo, "食源性疾病直报接口_保存基本信息接口", MessageBoxIconX.Error);
            }
            catch (Exception ex)
            {
                LogHelper.Info("食源性疾病直报接口_保存基本信息接口异常：" + ex.Message + ex.ToString());
                MessageBoxX.Show(ex.Message, ex.ToString(), "食源性疾病直报接口_保存基本信息接口", MessageBoxIconX.Error);
            }
        }

        /// <summary>
        /// 转POST
        /// </summary>
        /// <param name="strContent"></param>
        /// <returns></returns>
        public static String Post(String strContent)
        {
            // Posts to the address and token loaded by Init; the token is sent verbatim as the
            // Authorization header.
            string url = url_bcjbxx;
            LogHelper.Info("食源性疾病直报接口_保存基本信息接口地址：" + url);

            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
            request.Method = "POST";
            request.ContentType = "application/json";
            request.Headers.Set("Authorization", token);

            // A StreamWriter over a stream writes UTF-8 without a byte-order mark, so the JSON
            // body goes out as UTF-8.
            using (StreamWriter writer = new StreamWriter(request.GetRequestStream()))
            {
                writer.Write(strContent);
                writer.Close();
            }

            // GetResponse throws WebException for error status codes, which Shangbao receives in
            // its generic catch.
            HttpWebResponse response = (HttpWebResponse)request.GetResponse();
            // The response's ContentEncoding is used as the text encoding name; when it is empty,
            // the body is read as UTF-8.
            string contentEncoding = response.ContentEncoding;
            if (contentEncoding == null || contentEncoding.Length < 1)
            {
                contentEncoding = "UTF-8";
            }
            StreamReader responseStream = new StreamReader(response.GetResponseStream(), Encoding.GetEncoding(contentEncoding));
            string content = responseStream.ReadToEnd();

            return content;
        }
        /// <summary>
        /// 从病历文书读取家庭地址和工作单位
        /// </summary>
        /// <param name="inpatient"></param>
        private static void GetDataFromDB(InpatientEntity inpatient)
        {
            // Reads the XML content of this stay's case record with blxmbh '21', skipping records
            // in state 3. Only the first row returned is examined.
            string sql = "select SYS.XMLTYPE.GETCLOBVAL(XMLNR0) XMLNR0 from zs_blws00 where wszt00<>'3' and zyid00=" + inpatient.InHospitalId + " and blxmbh='21'";
            DataTable bf = OracleDataAccess.ExecuteDataSet(sql).Tables[0];
            if (bf.Rows.Count > 0)
            {
                string bfcontent = bf.Rows[0]["xmlnr0"].ToString();
                if (bfcontent != "")
                {
                    XmlDocument xmldoc = new XmlDocument();
                    xmldoc.LoadXml(bfcontent);
                    XmlNode xmlnode = xmldoc.SelectSingleNode("/DocObjContent");
                    // Only direct children of the DocObjContent root are checked, and only NewCtrl
                    // elements that carry attributes count.
                    foreach (XmlNode xnn in xmlnode)
                    {
                        if (xnn.Attributes != null && xnn.Attributes.Count > 0 && xnn.Name == "NewCtrl")
                        {
                            // Attributes["Reserve2"] is null when a NewCtrl node has no such
                            // attribute, so such nodes are skipped.
                            if (xnn.Attributes["Reserve2"] != null)
                            {
                                // The home-address control's text is looked up as a full address
                                // name in xt_xs0000. The first match supplies province, city and
                                // county; with no match, those fields keep their previous values.
                                if (xnn.Attributes["Reserve2"].Value == "家庭地址")
                                {
                                    if (xnn.InnerText != "")
                                    {
                                        string smbm = "select SF0000,DQ0000,MC0000 from xt_xs0000 where dzqc00='" + xnn.InnerText.Replace("'", "''") + "'";
                                        DataSet dssmbm = OracleDataAccess.ExecuteDataSet(smbm);
                                        if (dssmbm.Tables[0].Rows.Count > 0)
                                        {
                                            inpatient.BRXZSF = dssmbm.Tables[0].Rows[0]["SF0000"].ToString();
                                            inpatient.BRXZS0 = dssmbm.Tables[0].Rows[0]["DQ0000"].ToString();
                                            inpatient.BRXZX0 = dssmbm.Tables[0].Rows[0]["MC0000"].ToString();
                                        }
                                    }
                                }
                                // Every control whose Reserve2 label contains "单位" overwrites
                                // WorkUnitName, so the last such control in the document wins.
                                if (xnn.Attributes["Reserve2"].Value.Contains("单位"))
                                {
                                    inpatient.WorkUnitName = xnn.InnerText;
                                }
                            }
                        }
                    }
                }
            }
        }
        private static string GetChromePath()
        {
            RegistryKey key = Registry.ClassesRoot;
            string name = "";
            string path = "";
            string[] names = key.GetSubKeyNames();
            // Takes the first HKEY_CLASSES_ROOT subkey whose name contains CHROMEHTML in any
            // letter case.
            foreach (var x in names)//遍历所有子键是否含有chormehtml
            {
                if (x.ToUpper().Contains("CHROMEHTML"))
                {
                    path = x;
                    break;
                }
            }
            if (!String.IsNullOrEmpty(path))
            {
                // Reads the default value of shell\open\command, which holds the launch command;
                // the result is null when the key or value is absent.
                name = Registry.GetValue("HKEY_CLASSES_ROOT\\" + path + "\\shell\\open\\command", null, null) as string;
                if (name != null)
                {
                    // Splitting on quotes takes the text between the first pair, which is the
                    // executable path when the command starts with a quoted path. An unquoted
                    // command gives null and no subkey gives an empty string; Shangbao treats both
                    // as no Chrome.
                    string[] startproess = name.Split('\"');
                    name = startproess.Length >= 2 ? startproess[1] : null;
                }
            }
            return name;
        }
    }
}
