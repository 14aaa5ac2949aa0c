/*
 * Connects the client to an external exam booking service, configured from rows in BM_TYZD00. Init
 * loads these rows into static fields, decides whether the interface is enabled through the open
 * flag and creates the SOAP client web. JcyySave, GetJcxm and JcyyCanal do nothing when open is
 * "N", and JcyySave and JcyyCanal use web, so Init must have succeeded first. JcyyWeb, JcyyQxWeb
 * and Jcbg build URLs, signed with MD5 hex digests or carrying a TripleDES/Base64 token, and open
 * them through the shell. Errors in the UI-facing methods are shown in message boxes rather than
 * thrown.
 */
using Com.Obvivio.Common.Exceptions;
using com.obvivio.his.model.extdto;
using Medical.Common.Data;
using Medical.Common.sqlite;
using Medical.Common.Util;
using System;
using System.Collections;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;

namespace Medical.Common.brasatia
{
    public class TeldetiaJk
    {
        /// <summary>
        /// Holds "Y" only after every check in Init passes; any failed check resets it to "N".
        /// </summary>
        public static string open = "N";
        public static string userUID = "";
        public static string userToken = "";
        public static string webUrl;
        public static string webServiceUrl;
        public static string jclbid;
        public static string qyksbh;
        public static string jcbgOpen;
        public static string jcbgdz;
        public static string org_code;
        public static string sev;
        public static string TripleDESKey;
        public static string TripleDESIv;
        public static string md5key;
        /// <summary>
        /// Stays null until Init passes all its checks.
        /// </summary>
        public static global::Medical.Common.TeldetiaService.Exam web = null;

        /// <summary>
        /// 接口初始化
        /// </summary>
        /// <returns></returns>
        public static Boolean Init()
        {
            try
            {
                //读取配置文件
                String sql = "select BH0000,MC0000,MC0001 from BM_TYZD00 where ZDMC00='明天医网接口' and nvl(BH0001,'" + SystemUtil.HospitalInfo.Id.Trim() + "')='" + SystemUtil.HospitalInfo.Id.Trim() + "'";
                // The nvl condition keeps rows whose BH0001 is empty, which apply to every
                // hospital, plus rows whose BH0001 equals this hospital's Id.
                DataTable dt = SqliteQueryMgr.getInstance().queryDataServiceOracle(sql);
                Hashtable ht = new Hashtable();
                if (dt.Rows.Count > 0)
                {
                    foreach (DataRow dr in dt.Rows)
                    {
                        // Settings are keyed by BH0000, so a duplicate key keeps the value of the
                        // last row read. For the key sev the field joins MC0000 and MC0001, for
                        // example "ab" and "cd" give "abcd", while the table keeps only MC0000.
                        ht[dr["BH0000"].ToString()] = dr["MC0000"];
                        if (dr["BH0000"].ToString() == "sev")
                        {
                            sev = dr["MC0000"] + "" + dr["MC0001"];
                        }
                    }
                }
                // A missing key returns null from the Hashtable, and null + "" gives an empty
                // string, so unconfigured settings read as "".
                open = ht["open"] + "";
                userUID = ht["userUID"] + "";
                userToken = ht["userToken"] + "";
                webUrl = ht["webUrl"] + "";
                webServiceUrl = ht["webServiceUrl"] + "";
                jclbid = ht["jclbid"] + "";
                qyksbh = ht["qyksbh"] + "";
                jcbgOpen = ht["jcbgOpen"] + "";
                jcbgdz = ht["jcbgdz"] + "";
                org_code = ht["org_code"] + "";
                TripleDESKey = ht["TripleDESKey"] + "";
                TripleDESIv = ht["TripleDESIv"] + "";
                md5key = ht["md5key"] + "";

                // Any value other than exactly "Y", including "y" or an empty string, disables the
                // interface without showing a message.
                if (open != "Y")
                {
                    open = "N";
                    return false;
                }

                // Commas are wrapped around both the list and the id so only whole ids match. With
                // qyksbh "12,34", department 34 matches but department 3 does not. An empty qyksbh
                // allows every department.
                if (!String.IsNullOrEmpty(qyksbh) && !("," + qyksbh + ",").Contains("," + SystemUtil.LoginUser.Department.DeptId + ","))
                {
                    open = "N";
                    return false;
                }

                if (String.IsNullOrEmpty(userUID))
                {
                    MessageBox.Show("userUID未配置！", "明天医网接口_初始化", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    open = "N";
                    return false;
                }
                if (String.IsNullOrEmpty(webUrl))
                {
                    MessageBox.Show("webUrl未配置！", "明天医网接口_初始化", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    open = "N";
                    return false;
                }
                if (String.IsNullOrEmpty(webServiceUrl))
                {
                    MessageBox.Show("webServiceUrl未配置！", "明天医网接口_初始化", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    open = "N";
                    return false;
                }
                // The suffix is added once per call, because webServiceUrl was just reloaded from
                // the table.
                webServiceUrl = webServiceUrl + "/soap11";
                web = new global::Medical.Common.TeldetiaService.Exam();
                web.Url = webServiceUrl;
                return true;
            }
            catch (ServiceException ex)
            {
                // ServiceException is caught before the general handler so its ErrMsg and ErrInfo
                // can be shown.
                MessageBoxX.Show(ex.ErrMsg, ex.ErrInfo, "明天医网接口_初始化", MessageBoxIconX.Error);
                return false;
            }
            catch (Exception ex)
            {
                MessageBoxX.Show(ex.Message, ex.ToString(), "明天医网接口_初始化", MessageBoxIconX.Error);
                return false;
            }
        }

        /// <summary>
        /// 检查预约页面
        /// </summary>
        /// <param name="PlacerOrderNO">申请单号</param>
        public static void JcyyWeb(String PlacerOrderNO)
        {
            String UserID = "";
            String UserOrganizationID = "";
            String ScheduleOperatorID = SystemUtil.LoginUser.UserId.ToString();
            String ScheduleOperatorName = UrlEncode(SystemUtil.LoginUser.UserName);
            String PlacerAssigningAuthority = "Clinic";
            String OperatingRoomNO = "";
            String SubscribeType = "0";
            String RouteNO = "";
            String FromListD = "";
            String IDCardType = "";
            String IDCardNO = "";
            String DepartmentCode = UrlEncode(SystemUtil.LoginUser.Department.DeptName);
            String DepartmentName = SystemUtil.LoginUser.Department.DeptId.ToString();
            String DepartmentNamec = UrlEncode(SystemUtil.LoginUser.Department.DeptName);
            String SubscribeStart = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            String SubscribeEnd = DateTime.Now.AddDays(1).ToString("yyyy-MM-dd HH:mm:ss");
            String Organization = SystemUtil.HospitalInfo.Id;
            String IsVerifyMultipleProject = "1";
            String PayFlag = "OutPatient";
            String OrderOperator = "";
            String AcceptFlag = "";
            String Report = "";
            String DestinationType = "0";
            String WorkflowStatus = "1";
            String WorkOrderNO = "";
            String Remark = "";
            String NO = "";

            // Timestamp is whole seconds from GetTimeStamp. TokenX joins the booking fields in
            // this fixed order followed by userToken, so empty fields add nothing but the order
            // still changes the digest.
            String Timestamp = GetTimeStamp();
            String TokenX = UserID + UserOrganizationID + ScheduleOperatorID + ScheduleOperatorName + PlacerAssigningAuthority + OperatingRoomNO + SubscribeType + PlacerOrderNO + RouteNO + FromListD + IDCardType + IDCardNO + DepartmentCode + DepartmentName + DepartmentNamec + SubscribeStart + SubscribeEnd + Organization + IsVerifyMultipleProject + PayFlag + OrderOperator + AcceptFlag + Report + DestinationType + WorkflowStatus + WorkOrderNO + Remark + NO + Timestamp + userToken;
            String token = GetMd5HashX2(TokenX);

            // The URL carries the operator ID, the URL-encoded operator name and the order number
            // as query parameters.
            String url = webUrl + "?ScheduleOperatorID=" + ScheduleOperatorID + "&ScheduleOperatorName=" + ScheduleOperatorName + "&PlacerOrderNO=" + PlacerOrderNO;

            LogHelper.Info("明天医网检查预约页面：" + url);
            // Process.Start with a URL hands it to the shell, which opens the default browser.
            Process.Start(url);
        }

        /// <summary>
        /// 检查取消预约页面
        /// </summary>
        /// <param name="PlacerOrderNO">申请单号</param>
        public static void JcyyQxWeb(String PlacerOrderNO)
        {
            String UserID = "";
            String UserOrganizationID = "";
            String ScheduleOperatorID = SystemUtil.LoginUser.UserId.ToString();
            String ScheduleOperatorName = UrlEncode(SystemUtil.LoginUser.UserName);
            String PlacerAssigningAuthority = "";
            String Timestamp = GetTimeStamp();

            // The cancel signature uses a shorter field list, and here PlacerOrderNO comes before
            // PlacerAssigningAuthority.
            String TokenX = UserID + UserOrganizationID + ScheduleOperatorID + ScheduleOperatorName + PlacerOrderNO + PlacerAssigningAuthority + Timestamp + userToken;
            String token = GetMd5HashX2(TokenX);

            // Timestamp and token travel in the query string, so the receiver can rebuild the same
            // string with its copy of userToken and compare digests.
            String url = webUrl + "?UserID=" + UserID + "&UserOrganizationID=" + UserOrganizationID + "&ScheduleOperatorID=" + ScheduleOperatorID + "&ScheduleOperatorName=" + ScheduleOperatorName + "&PlacerOrderNO=" + PlacerOrderNO + "&PlacerAssigningAuthority=" + PlacerAssigningAuthority + "&Timestamp=" + Timestamp + "&token=" + token;

            LogHelper.Info("明天医网取消预约页面：" + url);
            Process.Start(url);
        }

        /// <summary>
        /// 进行URL编码
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        public static String UrlEncode(String str)
        {
            // Uses UTF-8 percent-encoding, and HttpUtility.UrlEncode turns spaces into '+'.
            return System.Web.HttpUtility.UrlEncode(str, System.Text.Encoding.UTF8);
        }

        /// <summary>
        /// 生成时间戳
        /// </summary>
        /// <returns></returns>
        public static String GetTimeStamp()
        {
            // Counts seconds since 1970-01-01 using local DateTime.Now rather than UtcNow.
            // Convert.ToInt64 rounds the fractional seconds to the nearest whole number.
            return Convert.ToInt64((DateTime.Now - new DateTime(1970, 1, 1, 0, 0, 0, 0)).TotalSeconds).ToString();
        }

        /// <summary>  
        /// 进行X2 MD5加密   
        /// </summary>   
        /// <param name="input">传入需要加密的数据</param>   
        /// <returns></returns>  
        public static String GetMd5HashX2(String input)
        {
            MD5 md5 = System.Security.Cryptography.MD5.Create();
            // Encoding.Unicode is UTF-16 little-endian, so "A" hashes the bytes 41 00. The digest
            // therefore differs from GetMd5, which hashes ASCII bytes.
            byte[] hash = md5.ComputeHash(System.Text.Encoding.Unicode.GetBytes(input));
            md5.Clear();
            // Lower-case and zero-padded, so the 16-byte digest always becomes 32 hex characters.
            String key = HexStringFromByteArray(hash, true, true);
            return key;
        }

        /// <param name="bytes">Bytes.</param>   
        /// <param name="lowerCase">If set to <c>true</c> lower case.</param>   
        /// <param name="paddingZero">If set to <c>true</c> padding zero.</param>  
        private static string HexStringFromByteArray(byte[] bytes, bool lowerCase, bool paddingZero)
        {
            // Without padding, byte 0x0A prints as "A", so the output length would vary. "X2"
            // prints "0A".
            string intFormat = "{0:X}";
            if (paddingZero)
                intFormat = "{0:X2}";
            System.Text.StringBuilder sb = new StringBuilder();
            foreach (byte b in bytes)
            {
                sb.AppendFormat(intFormat, b);
            }
            string result = sb.ToString();
            if (lowerCase)
                result = result.ToLower();
            return result;
        }

        /// <summary>
        /// 保存数据
        /// </summary>
        /// <param name="yjdjh0List">检查单号容器</param>
        public static void JcyySave(ArrayList yjdjh0List)
        {
            try
            {
                // Does nothing while Init has left the interface disabled.
                if (TeldetiaJk.open == "N")
                {
                    return;
                }

                if (yjdjh0List == null || yjdjh0List.Count == 0)
                {
                    return;
                }

                String yjdjh0 = "";
                // Each item is unboxed as Int64, so a boxed int or any other type throws
                // InvalidCastException, which the general catch below reports. For example, {101,
                // 102} gives "101,102".
                foreach (Int64 yjdjh0X in yjdjh0List)
                {
                    yjdjh0 = yjdjh0 + yjdjh0X + ",";
                }
                yjdjh0 = yjdjh0.TrimEnd(',');

                // jclbid is inserted as-is into the IN list, so it must hold comma-separated ids.
                // Only orders whose item category is listed there are sent.
                String sql = "select * from yj_yw0000 a, bm_zlzd00 b where a.zlxmid=b.zlxmid and b.jclbid in(" + TeldetiaJk.jclbid + ") and a.yjdjh0 in (" + yjdjh0 + ")";
                DataTable dt = SqliteQueryMgr.getInstance().queryDataServiceOracle(sql);
                // When no order matches, no request is sent and no dialog is shown.
                if (dt.Rows.Count == 0) { return; }

                StringBuilder XmlStr = new StringBuilder();

                // All matching orders go in one request, with one ScheduleRequestInfo element per
                // row and the logged-in user as operator.
                XmlStr.Append("<ScheduleRequestMultipleInfo>");
                XmlStr.Append("<ScheduleRequestInfoList>");
                foreach (DataRow dr in dt.Rows)
                {
                    XmlStr.Append("<ScheduleRequestInfo>");
                    XmlStr.Append("<PlacerOrderNO>").Append(dr["yjdjh0"]).Append("</PlacerOrderNO>");
                    XmlStr.Append("<ScheduleOperatorID>").Append(SystemUtil.LoginUser.UserId).Append("</ScheduleOperatorID>");
                    XmlStr.Append("<ScheduleOperatorName>").Append(SystemUtil.LoginUser.UserName).Append("</ScheduleOperatorName>");
                    XmlStr.Append("</ScheduleRequestInfo>");
                }
                XmlStr.Append("</ScheduleRequestInfoList>");
                XmlStr.Append("</ScheduleRequestMultipleInfo>");

                LogHelper.Info("明天医网检查预约保存（同病人多个检查）：userUID=" + userUID + ",xml=" + XmlStr.ToString());
                DateTime dateX = DateTime.Now;
                // This is a blocking SOAP call, and its elapsed time in milliseconds is logged
                // with the reply.
                String ReturnResult = web.ScheduleRequestMultipleXml(userUID, userToken, XmlStr.ToString());
                LogHelper.Info("明天医网检查预约保存（同病人多个检查）(耗时：" + (DateTime.Now - dateX).TotalMilliseconds + ")：" + ReturnResult);

                // The raw reply string is given to TeldetiaForm, and the modal dialog blocks until
                // the user closes it.
                TeldetiaForm teldetiaForm = new TeldetiaForm(ReturnResult);
                teldetiaForm.ShowDialog();
            }
            catch (ServiceException ex)
            {
                MessageBoxX.Show(ex.ErrMsg, ex.ErrInfo, "明天医网检查预约保存（同病人多个检查）", MessageBoxIconX.Error);
            }
            catch (Exception ex)
            {
                MessageBoxX.Show(ex.Message, ex.ToString(), "明天医网检查预约保存（同病人多个检查）", MessageBoxIconX.Error);
            }
        }

        /// <summary>
        /// 获取检查项目
        /// </summary>
        /// <param name="yjdjh0List"></param>
        /// <returns></returns>
        public static DataTable GetJcxm(ArrayList yjdjh0List, long? ghid00)
        {
            // Returns null both when the interface is disabled and when there is neither a list
            // nor a ghid00, so callers must check for null.
            if (TeldetiaJk.open == "N")
            {
                return null;
            }

            if ((yjdjh0List == null || yjdjh0List.Count == 0) && ghid00 == null)
            {
                return null;
            }

            String sql = "";

            // A ghid00 takes precedence, and the list is ignored whenever one is given.
            if (ghid00 != null)
            {
                sql = "select * from yj_yw0000 a, bm_zlzd00 b where a.zlxmid=b.zlxmid and b.jclbid in(" + TeldetiaJk.jclbid + ") and a.zyghid = " + ghid00;
            }
            else
            {
                String yjdjh0 = "";
                // Items here must be Yj_yw0000ExtDTO, unlike JcyySave, which expects Int64 values.
                foreach (Yj_yw0000ExtDTO yjdjh0X in yjdjh0List)
                {
                    yjdjh0 = yjdjh0 + yjdjh0X.Yjdjh0 + ",";
                }
                yjdjh0 = yjdjh0.TrimEnd(',');
                sql = "select * from yj_yw0000 a, bm_zlzd00 b where a.zlxmid=b.zlxmid and b.jclbid in(" + TeldetiaJk.jclbid + ") and a.yjdjh0 in (" + yjdjh0 + ")";
            }

            // Can return an empty table when no order falls in the configured categories.
            DataTable dt = SqliteQueryMgr.getInstance().queryDataServiceOracle(sql);
            return dt;
        }

        /**
         * 明天医网检查预约取消
         * @param dt 检查单数据
         */
        public static void JcyyCanal(System.Data.DataTable dt)
        {
            try
            {
                if (TeldetiaJk.open == "N")
                {
                    return;
                }

                if (dt == null || dt.Rows.Count == 0)
                {
                    return;
                }

                // Sends one cancel request per row. If one call throws, the loop stops there and
                // later rows are not sent, while earlier cancellations have already gone through.
                foreach (DataRow dr in dt.Rows)
                {
                    var str = new StringBuilder();
                    str.Append("<ScheduleCancelRequestInfo>");
                    str.Append("<PlacerOrderNO>").Append(dr["yjdjh0"]).Append("</PlacerOrderNO>");
                    str.Append("<ScheduleOperatorID>").Append(SystemUtil.LoginUser.UserId).Append("</ScheduleOperatorID>");
                    str.Append("<ScheduleOperatorName>").Append(SystemUtil.LoginUser.UserName).Append("</ScheduleOperatorName>");
                    str.Append("</ScheduleCancelRequestInfo>");
                    LogHelper.Info("明天医网检查预约取消：userUID=" + userUID + ",xml=" + str.ToString());
                    DateTime dateX = DateTime.Now;
                    String ReturnResult = web.ScheduleCancelXml(userUID, userToken, str.ToString());
                    LogHelper.Info("明天医网检查预约取消(耗时：" + (DateTime.Now - dateX).TotalMilliseconds + ")：" + ReturnResult);
                }
            }
            catch (ServiceException ex)
            {
                MessageBoxX.Show(ex.ErrMsg, ex.ErrInfo, "明天医网检查预约保存（同病人多个检查）", MessageBoxIconX.Error);
            }
            catch (Exception ex)
            {
                MessageBoxX.Show(ex.Message, ex.ToString(), "明天医网检查预约保存（同病人多个检查）", MessageBoxIconX.Error);
            }
        }

        /// <summary>
        /// 检查报告
        /// </summary>
        /// <param name="brid00"></param>
        public static void Jcbg(String brid00)
        {
            try
            {
                // Timestamp here is a formatted date-time string, not the epoch seconds from
                // GetTimeStamp.
                String source = "HIS";
                String Token;
                String WorkNo = SystemUtil.LoginUser.CardNumber;
                String MedRecNo = brid00;
                String timestamp = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                String sign;

                // A JSON object with org_code, the user's card number and brid00 is encrypted into
                // the token.
                String parameter = "{\"org_code\":\"" + org_code + "\",\"work_no\":\"" + WorkNo + "\",\"med_rec_no\":\"" + MedRecNo + "\"}";

                Token = TripleDES(parameter);

                // The signature covers the token, sev, the timestamp and md5key. The log line
                // below leaves md5key out.
                String signX = Token + sev + timestamp + md5key;
                LogHelper.Info("md5加密：" + Token + sev + timestamp);
                sign = GetMd5(signX);

                String jcbgurl = jcbgdz;
                jcbgurl += "?source=" + source;
                // The Base64 token can contain '+', '/' and '=', which would be misread in a query
                // string unless encoded.
                jcbgurl += "&token=" + System.Web.HttpUtility.UrlEncode(Token);
                jcbgurl += "&sev=" + System.Web.HttpUtility.UrlEncode(sev);
                jcbgurl += "&timestamp=" + timestamp;
                jcbgurl += "&sign=" + sign;

                LogHelper.Info("明天医网检查报告：" + jcbgurl);
                Process.Start(jcbgurl);
            }
            catch (ServiceException ex)
            {
                MessageBoxX.Show(ex.ErrMsg, ex.ErrInfo, "明天医网检查报告", MessageBoxIconX.Error);
            }
            catch (Exception ex)
            {
                MessageBoxX.Show(ex.Message, ex.ToString(), "明天医网检查报告", MessageBoxIconX.Error);
            }
        }

        public static String GetMd5(String input)
        {
            // ASCII encoding turns every non-ASCII character into '?', so strings that differ only
            // in such characters hash alike. The result is 32 lower-case hex characters.
            MD5 md5Hasher = MD5.Create();
            //// Convert the input string to a byte array and compute the hash.   
            Byte[] inByteArr = System.Text.Encoding.ASCII.GetBytes(input);
            Byte[] hashByteArr = md5Hasher.ComputeHash(inByteArr);
            //// Create a new Stringbuilder to collect the bytes This is done because we want the returned string to be in Hex  
            StringBuilder sBuilder = new StringBuilder();
            //// Loop through each byte of the hashed data and format each one as a hexadecimal string.  
            for (int i = 0; i < hashByteArr.Length; i++)
            {
                //// The "x2" format normalizes the vlaue to 2 Hex digits   
                sBuilder.Append(hashByteArr[i].ToString("X2"));
            }
            //// Return the hexadecimal string.   
            return sBuilder.ToString().ToLower();
        }

        public static String TripleDES(String text)
        {
            // Null or empty text is returned unchanged instead of being encrypted.
            if (String.IsNullOrEmpty(text)) return text;

            // Mode is always CBC, so the IV assignment below always runs.
            CipherMode mode = CipherMode.CBC;


            using (var csp = new TripleDESCryptoServiceProvider
            {
                Mode = mode,
                Padding = PaddingMode.PKCS7
            })
            {
                var keyBytes = Encoding.UTF8.GetBytes(TeldetiaJk.TripleDESKey);
                // The UTF-8 key bytes are copied into a 24-byte buffer. Bytes past 24 are dropped,
                // and a shorter key leaves the remaining bytes zero.
                var key = new Byte[24];
                int count = keyBytes.Length;
                if (count > key.Length) count = key.Length;
                Array.Copy(keyBytes, key, count);
                csp.Key = key;

                // A TripleDES IV must be exactly 8 bytes, so a TripleDESIv whose UTF-8 form has
                // another length makes this setter throw.
                if (mode == CipherMode.CBC) csp.IV = Encoding.UTF8.GetBytes(TeldetiaJk.TripleDESIv);

                using (var ct = csp.CreateEncryptor())
                {
                    var plvs = Encoding.UTF8.GetBytes(text);
                    // PKCS7 pads up to a multiple of 8 bytes. A 20-byte input gives 24 bytes of
                    // ciphertext, which Base64 renders as 32 characters, and a 16-byte input gains
                    // a full extra block.
                    var res = ct.TransformFinalBlock(plvs, 0, plvs.Length);
                    return Convert.ToBase64String(res);
                }
            }
        }
    }
}
