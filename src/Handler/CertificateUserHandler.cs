/*
 * Binds employees to digital certificates held on a USB key, and uses those bindings to sign files
 * and to check logins. Bindings are rows in BM_SZZSXX, where ZSZT00='1' marks an active row. Bind
 * inserts rows and UnBind sets the flag to '0'; GetUserInfo, GetUserId, SerialExist and
 * GetUserIdByCA read active rows by serial, employee or HXZ000 value. SignData checks for a
 * binding and a connected key, opens the key through OpenUsbKey, signs the file, gets a timestamp
 * and logs both events through LogEvent. ChkCaAuth runs a challenge-response login and caches a
 * success in SystemUtil.calogn and calosj for a set number of minutes.
 */
using System;
using System.IO;
using System.Data.Common;
using System.Data;
using System.Data.OracleClient;
using System.Reflection;
using System.Text;
using System.Runtime.Serialization.Formatters.Binary;
using System.Text.RegularExpressions;
using Medical.Common.Data;
using Medical.Common.Util;
using Medical.Entity.Common;
using System.Windows.Forms;
using System.ComponentModel;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Collections.Generic;
using Medical.Common.Handler;
namespace Medical.Common.Handler
{
    /// <summary>
    /// Each instance keeps its own COM engine and user dictionary, but the key flags, login user
    /// and database command it works on are static and shared by all instances.
    /// </summary>
    public class CertificateUserHandler
    {
        /// <summary>
        /// Created again on each ChkCaAuth call that gets past the binding check, and used there
        /// for the challenge, the server certificate and the signature checks.
        /// </summary>
        private BJCA_SVS_CLIENTCOMLib.BJCASVSEngineClass bjca;
        /// <summary>
        /// Replaced by a new engine on every GetCreateTs call.
        /// </summary>
        private BJCA_TS_CLIENTCOMLib.BJCATSEngine ts;  
        private X509Certificate2 x509 = new X509Certificate2();

        //象数字证书编号和数字证书的用户名字典中添加数据,目前一个用户只有一个证书号
        private Dictionary<string, string> dic = new Dictionary<string, string>();
        /// <summary>
        /// 获取当前登录用户的序列号
        /// </summary>
        /// <returns></returns>
        public string GetXKH(string serial)
        {
            // Returns null when the serial has no active binding; otherwise returns XKH000 from
            // the employee row joined in GetUserInfo.
            UserInfoCA userInfoCAEntity = GetUserInfo(serial);
            return userInfoCAEntity == null ? null : userInfoCAEntity.XKH000;
        }
        /// <summary>
        /// 返回所绑定的用户的序列号  YGBH00,XKH000 
        /// </summary>
        /// <returns></returns>
        public UserInfoCA GetUserInfo(string xlh000)
        {
            UserInfoCA userInfoCAEntity = null;


            // Joins the binding to BM_YGBM00 on YGBH00 and keeps only active bindings; if several
            // rows match, only the first is read below.
            string strSQL = "select a.YGBH00, a.YGXM00,a.XLH000,b.XKH000 from BM_SZZSXX a,BM_YGBM00 b where  zszt00='1' and a.XLH000=:XLH000 and b.YGBH00=a.YGBH00";
            DbParameter[] para = new DbParameter[1];
            // A null serial is sent as DBNull, so the equality test matches no row and the method
            // returns null.
            para[0] = new OracleParameter(":XLH000", (object)xlh000 ?? DBNull.Value);
            DataTable dt = OracleDataAccess.ExecuteDataSet(strSQL, para).Tables[0];
            // An empty result gives null, not an empty entity, so callers must check for null
            // before reading fields.
            if (dt == null || dt.Rows.Count < 1)
            {
                userInfoCAEntity = null;
                return userInfoCAEntity;
            }
            userInfoCAEntity = new UserInfoCA();
            // ToString turns a NULL column into an empty string, so the fields of a found row are
            // never null.
            userInfoCAEntity.YGBH00 = dt.Rows[0]["YGBH00"].ToString();
            userInfoCAEntity.YGXM00 = dt.Rows[0]["YGXM00"].ToString();
            userInfoCAEntity.XKH000 = dt.Rows[0]["XKH000"].ToString();
            userInfoCAEntity.XLH000 = dt.Rows[0]["XLH000"].ToString();
            return userInfoCAEntity;
        }
        //将状态修改为无效状态
        public bool UnBind(string ygbh00)
        {
            // A null or blank employee code returns false without touching the database.
            if (ygbh00 == null || ygbh00.ToString().Trim() == "")
                return false;
            //只有用数字证书操作的员工信息才可以解绑 2.0版本数字证书解绑条件
            string strSQL = "update BM_SZZSXX set zszt00='0' where zszt00='1' and " +
                            " OPENID<>'1' and ygbh00=:YGBH00";
            // Rows whose OPENID is '1' stay active because of the filter above, so those bindings
            // cannot be released through this method.
            DbParameter[] para = new DbParameter[1];
            para[0] = new OracleParameter(":YGBH00", ygbh00);
            // True only when exactly one row changed. No eligible row gives false, and so do
            // several active bindings for one employee, even though those rows were all updated.
            if (OracleDataAccess.ExecuteNoneQuery(strSQL, para) == 1)
                return true;
            return false;
             
        }

        /// <summary>
        /// 1.0版本 数字证书绑定 serialNum  序列号  PriNum 公钥  ygbh00员工编码  YGMC00 员工名称
        /// </summary>
        /// <param name="serialNum"></param>
        /// <param name="PriNum"></param>
        /// <param name="YGMC00"></param>
        /// <param name="YGBH00"></param>
        /// <param name="bfz"></param>
        /// <param name="ffz"></param>
        /// <param name="qssj"></param>
        /// <param name="jssj"></param>
        /// <returns></returns>
        public bool Bind(string serialNum, string PriNum,string YGMC00,string YGBH00, string bfz, string ffz, string qssj, string jssj)
        {
            // The eight values map one-to-one onto the listed columns. GetUserId and GetUserIdByCA
            // compare JZRQ00 as text with today's date as YYYYMMDD, so jssj must use that format
            // for the binding to count as unexpired.
            DbParameter[] para = new DbParameter[8];
            string sql = "insert into BM_SZZSXX(YGBH00,YGXM00,XLH000,HXZ000,BFZ000,BFG000,SXRQ00,JZRQ00) "
            + " values(:YGBH00,:YGMC00,:XLH000,:HXZ000,:BFZ000,:BFG000,:SXRQ00,:JZRQ00)";
            para[0] = new OracleParameter(":YGBH00", YGBH00);
            para[1] = new OracleParameter(":YGMC00", YGMC00);
            para[2] = new OracleParameter(":XLH000", serialNum);
            para[3] = new OracleParameter(":HXZ000", PriNum);
            para[4] = new OracleParameter(":BFZ000", bfz);
            para[5] = new OracleParameter(":BFG000", ffz);
            para[6] = new OracleParameter(":SXRQ00", qssj);
            para[7] = new OracleParameter(":JZRQ00", jssj);
            // Any database error, including a constraint violation, is swallowed and reported only
            // as false; nothing is logged.
            try
            {
                OracleDataAccess.ExecuteNoneQuery(sql, para);
                return true;
            }
            catch (Exception)
            {
                
                return false;
            }
        }

        /// <summary>
        /// 2.0版本 数字证书绑定 serialNum  序列号  PriNum 公钥  ygbh00员工编码  YGMC00 员工名称
        /// </summary>
        /// <param name="serialNum"></param>
        /// <param name="PriNum"></param>
        /// <param name="YGMC00"></param>
        /// <param name="YGBH00"></param>
        /// <param name="bfz"></param>
        /// <param name="ffz"></param>
        /// <param name="qssj"></param>
        /// <param name="jssj"></param>
        /// <returns></returns>
        public bool Bind(string serialNum, string PriNum, string YGMC00, string YGBH00, string bfz, string ffz, string qssj, string jssj,string OpenID,string SJH000)
        {
            // Same insert as the eight-argument overload, plus OpenID and SJH000. UnBind later
            // refuses to release rows whose OPENID is '1'.
            DbParameter[] para = new DbParameter[10];
            string sql = "insert into BM_SZZSXX(YGBH00,YGXM00,XLH000,HXZ000,BFZ000,BFG000,SXRQ00,JZRQ00,OpenID,SJH000) "
            + " values(:YGBH00,:YGMC00,:XLH000,:HXZ000,:BFZ000,:BFG000,:SXRQ00,:JZRQ00,:OpenID,:SJH000)";
            para[0] = new OracleParameter(":YGBH00", YGBH00);
            para[1] = new OracleParameter(":YGMC00", YGMC00);
            para[2] = new OracleParameter(":XLH000", serialNum);
            para[3] = new OracleParameter(":HXZ000", PriNum);
            para[4] = new OracleParameter(":BFZ000", bfz);
            para[5] = new OracleParameter(":BFG000", ffz);
            para[6] = new OracleParameter(":SXRQ00", qssj);
            para[7] = new OracleParameter(":JZRQ00", jssj);
            para[8] = new OracleParameter(":OpenID", OpenID);
            para[9] = new OracleParameter(":SJH000", SJH000);
            try
            {
                OracleDataAccess.ExecuteNoneQuery(sql, para);
                return true;
            }
            catch (Exception)
            {

                return false;
            }
        }
        /// <summary>
        /// 验证文件的签名 path 为验证的文件的路径  signedData为签名信息
        /// </summary>
        /// <param name="path"></param>
        /// <param name="signedData"></param>
        /// <returns></returns>
        public bool IsComplete(string path, string signedData)
        {
            // Checks a file by signing its current text again on the key and comparing the result
            // with signedData as strings. It needs an opened key, and a match needs the key to
            // give the same signature text for the same input as when signedData was made.
            string signedData1 = string.Empty;
            using (FileStream fs = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            {
                // The file is read as text, re-encoded with the system default code page and
                // Base64-encoded. SignDataOnUsbKey(path) takes the same steps, so both methods
                // sign the same input for the same file.
                System.IO.StreamReader sr = new System.IO.StreamReader(fs);
                string str;
                str = sr.ReadToEnd();
                byte[] msg = System.Text.Encoding.Default.GetBytes(str);
                //文件签名,返回签名信息
                if (!CALibrary.SignDataOnUsbKey(Convert.ToBase64String(msg), ref signedData1))
                    return false;
                if (signedData != signedData1)
                    return false;//验证签名无效,该文件已经被修改过
            }
            // Reached only when signing succeeded and the two signature strings are equal.
            return true;
        }

        /// <summary>
        /// Signs a file's text with the same read, re-encode and Base64 steps as IsComplete.
        /// SignData stores the result in qmhsj0, and the return value is the key library's result.
        /// </summary>
        public bool SignDataOnUsbKey(string path, ref string signedData)
        {
            using (FileStream fs = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            {
                System.IO.StreamReader sr = new System.IO.StreamReader(fs);
                string str;
                str = sr.ReadToEnd();
                byte[] msg = System.Text.Encoding.Default.GetBytes(str);
                if (CALibrary.SignDataOnUsbKey(Convert.ToBase64String(msg), ref signedData))
                    return true;
            }
            return false;
        }

        /// <summary>
        /// 对象签名
        /// </summary>
        /// <param name="obj"></param>
        /// <param name="signedData"></param>
        /// <returns></returns>
        public bool SignDataOnUsbKey(object obj, ref string signedData)
        {
            using (MemoryStream ms = new MemoryStream())
            {
                System.Runtime.Serialization.IFormatter formatter = new BinaryFormatter();
                // BinaryFormatter needs obj's type to be marked serializable; otherwise Serialize
                // throws, and the exception reaches the caller.
                formatter.Serialize(ms, obj);
                 return SignDataOnUsbKey(ms.GetBuffer(), ref signedData);
            }
        }

        /// <summary>
        /// 签名数字
        /// </summary>
        /// <param name="data"></param>
        /// <param name="signedData"></param>
        /// <returns></returns>
        public bool SignDataOnUsbKey(byte[] data, ref string signedData)
        {
            // Base64-encodes the bytes and passes the text to the key. Every signing overload here
            // ends in this same CALibrary call.
            return CALibrary.SignDataOnUsbKey(Convert.ToBase64String(data), ref signedData);
        }
      
        /// <summary>
        /// 获取证书对应的userid
        /// </summary>
        /// <param name="serialNumber"></param>
        /// <returns></returns>
        public int GetUserId(string serialNumber)
        {
            // Returns the YGBH00 of the active, unexpired binding for a serial as an int. Expiry
            // compares JZRQ00, stored as YYYYMMDD text, with today in the same format, and string
            // order matches date order for that format.
            object result = null;
            string queryString = "";
            try
            {
                queryString = "select YGBH00 from BM_SZZSXX where XLH000=:XLH000 and ZSZT00='1' and JZRQ00>=TO_CHAR(SYSDATE,'YYYYMMDD')";
                DbParameter[] parameters = new OracleParameter[1];
                // A null serial is sent as DBNull, which matches no row, so the method returns 0.
                parameters[0] = new OracleParameter(":XLH000", (object)serialNumber ?? DBNull.Value);

                result = OracleExecuteScalar(queryString, parameters);
                // OracleExecuteScalar already turns null and DBNull into 0, so 0 means "not
                // found"; a database error is thrown.
                if (result == DBNull.Value || result == null) return 0;
                else return Convert.ToInt32(result);
            }
            catch (Exception ex)
            {
                // Errors are logged and thrown again, so callers such as OpenUsbKey see a database
                // failure rather than a 0.
                SystemUtil.LogError(ex, "");
                throw ex;
            }
        }
        /// <summary>
        /// 判断当前登录用户是否绑定了数字证书
        /// </summary>
        /// <returns></returns>
        public bool SerialExist(int userid)
        {
            // Only active rows are counted, and expiry is not checked here, unlike in GetUserId
            // and GetUserIdByCA.
            string queryString = "select count(1) from BM_SZZSXX where ygbh00=:Ygbh00 and zszt00='1'";
            DbParameter[] parameters = new OracleParameter[1];
            parameters[0] = new OracleParameter(":Ygbh00", userid);
            // True only when the employee has exactly one active binding.
            if (Convert.ToInt32(OracleExecuteScalar( queryString, parameters)) == 1)
                return true;
            else
                return false;
        }
              
        public bool IsSigned(int wsid00)
        {
            // Counts rows of the document that have a non-null jmhsj0. The result is true only for
            // exactly one such row, so zero or duplicate rows give false.
            string queryString = "select count(*) from ZS_BLWS00 where wsid00=:Wsid00 and jmhsj0 is not null";
            DbParameter[] parameters = new OracleParameter[1];
            parameters[0] = new OracleParameter(":Wsid00", wsid00);
            if (Convert.ToInt32(OracleExecuteScalar( queryString, parameters)) == 1)
                return true;
            else
                return false;
        }

        /// <param name="dataTimeStr">YYYY-M-D or YYYY/M/D 格式</param>
        /// <param name="sep">-or/</param>
        /// <returns></returns>
        private static string GetDate(string dataTimeStr, char sep)
        {
            // sep is escaped with a backslash so that '-' or '/' is taken literally. The pattern
            // is anchored only at the start, so any text after the day, such as a time, is
            // ignored.
            string pattern = @"^(\d{4})\" + sep + @"(\d+)\" + sep + @"(\d+)";
            Regex reg = new Regex(pattern);
            MatchCollection matches = reg.Matches(dataTimeStr);
            // matches[0] throws when nothing matches, so the input must begin with four digits
            // followed by the separator.
            Match m = matches[0];
            string year = m.Groups[1].ToString();
            string month = m.Groups[2].ToString();
            string day = m.Groups[3].ToString();
            // A one-digit month or day gets a leading zero, so month 5 and day 7 become 05 and 07
            // and the result is always eight digits for such input.
            if (month.Length == 1)
                month = "0" + month;
            if (day.Length == 1)
                day = "0" + day;
            return year + month + day;
        }

        /// <param name="dateTimeStr">YYYY-M-D or YYYY/M/D 格式</param>
        /// <returns></returns>
        private string GetDate(string dateTimeStr)
        {
            // The unescaped dot matches any single character, so unlike the other overload any
            // separator works, even a mix such as '-' then '/'.
            string pattern = @"^(\d{4}).(\d+).(\d+)";
            Regex reg = new Regex(pattern);
            MatchCollection matches = reg.Matches(dateTimeStr);
            Match m = matches[0];
            string year = m.Groups[1].ToString();
            string month = m.Groups[2].ToString();
            string day = m.Groups[3].ToString();
            if (month.Length == 1)
                month = "0" + month;
            if (day.Length == 1)
                day = "0" + day;
            return year + month + day;
        }
       
        /// <summary>
        /// 用于查询第一行记录,常用于统计
        /// </summary>
        /// <param name="queryString"></param>
        /// <param name="parameters"></param>
        /// <returns></returns>
        private object OracleExecuteScalar( string queryString, DbParameter[] parameters)
        {
            // If the query throws, the exception is logged and thrown on, so a failed query is not
            // taken for a count or id of 0.
            object result = 0;

            // Uses the static command and connection of OracleDataAccess and overwrites the text
            // and parameters left by any earlier user of that command.
            OracleDataAccess.command.CommandText = queryString;
            OracleDataAccess.command.CommandType = CommandType.Text;
            OracleDataAccess.command.Parameters.Clear();
            if (parameters != null)
            {
                OracleDataAccess.command.Parameters.AddRange(parameters);
            }
            try
            {
                // The connection is opened only when it is closed, and it stays open afterwards.
                if (OracleDataAccess.connection.State == ConnectionState.Closed)
                {
                    OracleDataAccess.connection.Open();
                }
                DateTime startTime = DateTime.Now;
                result = OracleDataAccess.command.ExecuteScalar();
                // No row or a NULL value returns 0 before the timing log, so SerialExist and
                // IsSigned read a missing value as a count of 0.
                if (result == DBNull.Value || result == null) return 0;
                DateTime endTime = DateTime.Now;
                int timeSpan = (int)endTime.Subtract(startTime).TotalMilliseconds;
                // The elapsed milliseconds, measured with DateTime.Now around the call, go to the
                // SQL log; the failure path logs 0 instead.
                SystemUtil.LogSql(queryString, parameters, timeSpan, "ExecuteNoneQuery_Parameter");
            }
            catch (Exception)
            {
                SystemUtil.LogSql(queryString, parameters, 0, "ExecuteNoneQuery_Parameter");
                throw;
            }

            return result;
        }
        /// <summary>
        /// 记录日志
        /// </summary>
        /// <param name="serialNumber">序列号</param>
        /// <param name="systemCode">系统代码</param>
        /// <param name="userId">用户ID</param>
        /// <param name="userName">用户名</param>
        /// <param name="eventTypeCA">事件类型</param>
        /// <param name="mark">标记 (这里可将错误信息保存，一般情况为空)</param>
        public void LogEvent(string serialNumber, string systemCode,
             string userId, string userName, EventTypeCA eventTypeCA, string mark)
        {
            string sjmc = "";
            // A null mark is stored as an empty string.
            if (mark == null)
                mark = "";
            try
            {
                // ID0000 comes from a sequence, and RQ0000 and SJ0000 hold the database's current
                // date and time as YYYYMMDD and HH24MISS text.
                string sql = "insert into BM_ZSSJXX(ID0000,XTDM00,YGBH00,YGXM00,ZSXLH0,SJMC00,RQ0000,SJ0000,BZ0000) "
                +" values(SQ_BM_ZSSJXX_ID0000.NextVal,:XTDM00,:YGBH00,:YGXM00,:ZSXLH0,:SJMC00,to_char(SYSDATE,'YYYYMMDD'),to_char(SYSDATE,'HH24MISS'),:BZ0000)";
                DbParameter[] para = new DbParameter[6];
                // The event name comes from the enum member's Description attribute. A member
                // without one makes attributes[0] throw; the catch logs it and no row is written.
                FieldInfo field = eventTypeCA.GetType().GetField(eventTypeCA.ToString());
                DescriptionAttribute[] attributes = (DescriptionAttribute[])field.GetCustomAttributes(typeof(DescriptionAttribute), false);
                sjmc = attributes[0].Description;
                para[0] = new OracleParameter(":XTDM00", systemCode);
                para[1] = new OracleParameter(":YGBH00", userId);
                para[2] = new OracleParameter(":YGXM00", userName);
                para[3] = new OracleParameter(":ZSXLH0", serialNumber);
                para[4] = new OracleParameter(":SJMC00", sjmc);
                para[5] = new OracleParameter(":BZ0000", mark == null ? "" : mark);
                OracleDataAccess.ExecuteNoneQuery(sql, para);
            }
            catch (Exception ex)
            {
                // Every failure is logged and swallowed, so event logging does not interrupt
                // callers such as SignData.
                LogHelper.Error("CA异常[INSTRUCTION]：" + ex.ToString());
            }

        }

        /// <summary>
        /// Maps five event types to display text. Any other value, for example Event_TimeEncrypt
        /// used by SignData, gets the default text. This does not read the Description attributes
        /// used by LogEvent.
        /// </summary>
        public string CertificateEventTypeToString(EventTypeCA eventTypeCA)
        {
            switch (eventTypeCA)
            {
                case EventTypeCA.Event_Login: return "证书登录";
                case EventTypeCA.Event_Bind: return "证书绑定";
                case EventTypeCA.Event_UnBind: return "解除绑定";
                case EventTypeCA.Event_Stamp: return "证书签章";
                case EventTypeCA.Event_Sign: return "证书签名";
                default: return "记录失败";
            }
        }

        /// <summary>
        /// Returns jmhsj0 of the first row for the document as text. A null DataSet or table gives
        /// an empty string, and so does a NULL column.
        /// </summary>
        public string GetSignedData(string wsid00)
        {
            DbParameter[] parameters = new DbParameter[1];

            string queryString = "select jmhsj0 from ZS_BLWS00 where  WSID00=:Wsid00";
            parameters[0] = new OracleParameter(":Wsid00", wsid00);
            DataSet ds = OracleDataAccess.ExecuteDataSet( queryString, parameters);

            if (ds == null)
                return "";
            DataTable dt = ds.Tables[0];
            if (null == dt)
                return "";
            return dt.Rows[0].ItemArray[0].ToString();

            
        }
        
        /// <summary>
        /// Returns true with all outputs empty when certificates are switched off, IsEnable is not
        /// 'Y', or the user lacks exactly one active binding. So true alone does not show that a
        /// signature was made; qmhsj0 does.
        /// </summary>
        public bool SignData(string writePath, out string qmhsj0,out string sjcyw0,
                             out string sjczs0,out string sjcsj0, out string sjcqm0, out string msg)
        {
            // All outputs start empty, so every return path leaves them assigned.
            msg=sjcqm0=sjcsj0=sjczs0 = sjcyw0  = qmhsj0 = "";
            try
            {
                // Both switches must be on; otherwise the method skips to the final true.
                if (SystemUtil.BlnDigitalCertificate && CALibrary.GetConfigValue("IsEnable", "IsEnable", "N") == "Y")
                {
                    // Users without exactly one active binding skip signing and report success.
                    if (!SerialExist(SystemUtil.LoginUser.UserId))
                    {
                        return true;
                    }
                    // Repeats the IsEnable test already passed, then probes the key. A missing key
                    // resets both static flags, so later calls do not assume an open key.
                    if ((CALibrary.GetConfigValue("IsEnable", "IsEnable", "N") == "Y") && !CALibrary.IsCAKeyConnected())
                    {
                        CALibrary.IsKeyOpen = false;
                        CALibrary.IsKeyConnected = false;
                        msg = "没有检测到UKEY,签名失败，请手动签名";
                        return false;
                    }             
                    // Reads the static flag rather than probing again. If it is set, OpenUsbKey
                    // may prompt for the password and also checks that the key's certificate
                    // belongs to the logged-in user.
                    if (CALibrary.IsKeyConnected)
                    {
                        //打开UKey  
                        if (OpenUsbKey(ref msg))
                        {
                            if (!SignDataOnUsbKey(
                                writePath, ref qmhsj0))    
                            {
                                CALibrary.CloseUsbKey();
                                CALibrary.IsKeyOpen = false;
                                msg="文件签名失败，请手动签名";
                                return false;
                            }
                            // The timestamp input is local time text in the 17-character form
                            // yyyyMMdd HH:mm:ss. It is kept in sjcyw0, and the library fills
                            // sjcqm0, sjczs0 and sjcsj0 from it.
                            sjcyw0 = DateTime.Now.ToString("yyyyMMdd HH:mm:ss");
                            if (!CALibrary.TimeStampWithEncryptTimeOnMultiServer(sjcyw0, ref sjcqm0, ref sjczs0, ref sjcsj0))
                            {
                                // A timestamp failure discards the file signature too, and it
                                // resets the open flag without closing the key, unlike the signing
                                // failure above.
                                qmhsj0= "";
                                sjcyw0 = "";
                                CALibrary.IsKeyOpen = false;
                                msg="文件签名失败，请手动签名";
                                return false;
                            }
                            string serialNumber = "";
                            // The two events are logged only if the key's serial can be read.
                            // Otherwise signing still returns true, with no log rows.
                            if (CALibrary.GetCertSerialNumber(ref serialNumber))
                            {
                                LogEvent(serialNumber, SystemUtil.SystemCode, SystemUtil.LoginUser.UserId.ToString(),
                                    SystemUtil.LoginUser.UserName,
                                    EventTypeCA.Event_Sign, msg);
                                LogEvent(serialNumber, SystemUtil.SystemCode, SystemUtil.LoginUser.UserId.ToString(),
                                    SystemUtil.LoginUser.UserName,
                                    EventTypeCA.Event_TimeEncrypt, msg);
                            }
                        }
                        else
                        {
                            CALibrary.IsKeyOpen = false;
                            msg=" 打开证书失败，请手动进行签名";
                            return false;
                        }
                    }
                    else
                    {
                        CALibrary.CloseUsbKey();
                        msg="没有检测到UKey（如果确认插入，请拔插UKey)";
                        return false;
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception clears all outputs and gives the same message as a signing
                // failure.
                LogHelper.Error("CA异常：" + ex.ToString());
                sjcqm0 = sjcsj0 = sjczs0 = sjcyw0 = qmhsj0 = "";
                CALibrary.IsKeyOpen = false;
                msg = "文件签名失败，请手动签名";
                return false;
            }
            return true;
        }

        /// <summary>
        /// Gets a password, either the cached login password or one from the dialog, and opens the
        /// key if it is connected and not yet open. It then succeeds only if the key's signing
        /// certificate serial maps through GetUserId to the logged-in user's id.
        /// </summary>
        public bool OpenUsbKey(ref string errorMsg)
        {
            try
            {
                string pwd = string.Empty;
                if (SystemUtil.LoginUser != null)
                {
                    pwd = SystemUtil.LoginUser.Password;
                }
                FrmInputPassword frmInputPassword = new FrmInputPassword();
                // Blank input shows a message and reopens the dialog; the loop ends only when a
                // non-empty password is entered.
                while (string.IsNullOrEmpty(pwd))
                {
                    frmInputPassword.StartPosition = FormStartPosition.CenterParent;
                    frmInputPassword.ShowDialog();
                    pwd = frmInputPassword.Password;
                    if ((pwd == null) || (pwd.Trim() == ""))
                    {
                        MessageBox.Show("密码不能为空,请重新输入");
                    }
                }
                // If the key is already open, or not connected, no password check is made here.
                if (CALibrary.IsCAKeyConnected() && !CALibrary.IsKeyOpen)
                {
                    // Any earlier session is closed before the open attempts begin.
                    CALibrary.CloseUsbKey();
                    // Retries until the key opens. Answering No returns false, and each Yes tries
                    // a new password from the dialog on the next pass.
                    while (!CALibrary.IsKeyOpen && !CALibrary.OpenUsbKey(pwd))
                    {
                        CALibrary.IsKeyOpen = false;
                        if (DialogResult.No == MessageBox.Show("密码错误（或者未知错误），是否继续尝试?", "警告", MessageBoxButtons.YesNo))
                            return false;
                        frmInputPassword.StartPosition = FormStartPosition.CenterParent;
                        frmInputPassword.ShowDialog();
                        pwd = frmInputPassword.Password;
                    }
                }
                //这行代码不能去掉
                CALibrary.IsKeyOpen = true;

                string signCert = string.Empty;
                if (SystemUtil.LoginUser == null)
                {
                    // Creates a user object, when none is logged in, so that the accepted password
                    // can be cached.
                    SystemUtil.LoginUser = new UserEntity();
                }
                // Caching the password lets later calls skip the prompt loop above.
                SystemUtil.LoginUser.Password = pwd;
                string certSN = string.Empty;
                if (
                    CALibrary.GetSignCertOnUsbKey(
                        ref signCert) &&
                    CALibrary.GetCertSerialNumber(signCert, ref certSN))
                {
                    // GetUserId returns 0 for an unknown or expired serial, so a certificate not
                    // bound to this user fails here with a message. If the certificate cannot be
                    // read, the method returns false and leaves errorMsg unchanged.
                    if (GetUserId(certSN) != SystemUtil.LoginUser.UserId)
                    {
                        errorMsg = "用户证书不匹配";
                        return false;
                    }
                    
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception)
            {
                // Any exception, including a database error thrown again by GetUserId, is reported
                // as a missing CA client.
                MessageBox.Show("本机未正常安装CA客户端，请联系信息中心安装。");
                return false;
            }
        }


        ///  <summary>
		///  证书验证
		///  </summary>
		///  <returns></returns>
        public bool ChkCaAuth()
        {
          // Returns true with no check when the user has no active binding. Otherwise it reuses an
          // earlier success for ZS_CAJGFZSBCFRZ minutes (default 10). After that it runs the full
          // check: password dialog, certificate match, server signature check, key login, client
          // signature check and certificate validation.
          int  userId = SystemUtil.LoginUser.UserId;
          string CJGFZSBCFRZ = SystemUtil.GetSystemParameter("ZS_CAJGFZSBCFRZ", "10"); // /10分钟过后重新认证
         try
          {
               //判断该用户是否绑定CA
               if (!GetUserIdByCA("",userId))
               {
                   return true;//返回真,认为该用户未绑定CA
               }
               else
               {
                   bjca = new BJCA_SVS_CLIENTCOMLib.BJCASVSEngineClass();
                   FrmInputPassword frmInputPassword = new FrmInputPassword();
                   frmInputPassword.StartPosition = FormStartPosition.CenterParent ;
                   // An empty infoUniqueID on a fresh dialog clears the cached login, so the full
                   // check runs.
                   if (frmInputPassword.infoUniqueID == "")
                   {
                       SystemUtil.calogn = false;
                   }

                   string opExportUserCert = "SOF_ExportUserCert";
                   string userCert = CALibrary.XTXInvoke(opExportUserCert, frmInputPassword.infoUniqueID).ToString();
                   // GetUserIdByCA compares the extension value read from the certificate with
                   // HXZ000; a mismatch also clears the cached login.
                   string idnum = bjca.GetCertificateExtInfo(userCert, "1.2.156.112562.2.1.1.1");
                   if (!GetUserIdByCA(idnum, userId))
                   {
                       SystemUtil.calogn = false;
                   }
                   if (SystemUtil.calogn)
                   {
                       // A login time earlier than 2001 is treated as never set.
                       if (SystemUtil.calosj.Year < 2001)//取得登录时间
                       {
                           SystemUtil.calogn = false;
                       }
                       else
                       {
                           double a=(DateTime.Now - SystemUtil.calosj).TotalMinutes;
                           // With the default of 10, a call 9.5 minutes after the last success
                           // returns true at once; at 10 minutes or more the user is told and the
                           // full check runs.
                           if (a < Convert.ToInt16(CJGFZSBCFRZ))
                               return true;
                           else
                           {
                               MessageBox.Show("CA验证超过"+CJGFZSBCFRZ+"分钟，请重新登录！", "数字证书验证");
                           }
                       }
                   }
                
                   // From here the cache stays cleared until the full check succeeds at the end.
                   SystemUtil.calogn = false;
                       
                   frmInputPassword.ShowDialog();
                       

                       
                   string ps = frmInputPassword.Password;
                       
                   string uniqueId = frmInputPassword.strUniqueID;
                       
                   // An empty unique ID from the dialog fails without a message.
                   if (uniqueId == "")
                   {
                    return false;
                   }
                   if (( ps == null) || (ps.Trim() == ""))
                   {
                       MessageBox.Show("密码不能为空,请重新输入");
                       return false;
                   }
                       
                   #region 获得用户的证书信息
                   string opExportUserCert2 = "SOF_ExportUserCert";
                   userCert = CALibrary.XTXInvoke(opExportUserCert2, uniqueId).ToString();
                   idnum = bjca.GetCertificateExtInfo(userCert, "1.2.156.112562.2.1.1.1");
                    #endregion

                   // The certificate chosen in the dialog must carry the HXZ000 value of one of
                   // the user's active, unexpired bindings.
                   if (!GetUserIdByCA(idnum, userId))
                   {
                       MessageBox.Show("证书和用户不匹配");
                       return false;
                   }
                       
                   //生成随机数
                   string rand = bjca.GenRandom(16);
                       
                   // An empty challenge from the engine is reported as a failed connection to the
                   // CA service.
                   if (rand == null || rand == "")
                   {
                    MessageBox.Show("CA认证服务连接失败，请联系管理员", "提示", MessageBoxButtons.OK,MessageBoxIcon.Asterisk);
                    return false;
                   }
                   //客户端用随机数签名 
                   string randsign = bjca.SignData(rand);
                       
                       
                   //取得服务器数字证书
                   string serverCert = bjca.GetServerCertificate();
                       
                       
                   #region 验证服务器签名
                   string opVerifySignedData = "SOF_VerifySignedData";
                   // The client verifies the engine's signature over the challenge against the
                   // server certificate before it logs in to the key.
                   object SsaResult = CALibrary.XTXInvoke(opVerifySignedData, serverCert, rand, randsign);
                   if (!Convert.ToBoolean(SsaResult))
                   {
                       MessageBox.Show("客户端验证服务器签名失败", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                       return false;
                   }
                   #endregion
                       
                   string opLogin = "SOF_Login";
                       
                   //登陆CA
                   object loginResult = CALibrary.XTXInvoke(opLogin,uniqueId,ps);
                   // On a failed key login, the retry count tells apart a locked key (0), a failed
                   // query (negative) and a wrong password (positive).
                   if (Convert.ToBoolean(loginResult))
                   {
                       string opSignDataOnUsbkey = "SOF_SignData";
                       //客户端用证书签名
                       string clientsign = CALibrary.XTXInvoke(opSignDataOnUsbkey,uniqueId, rand).ToString();
                           
                       //服务器验证签名
                       int iResult = bjca.VerifySignedData(userCert,rand,clientsign);
                       // The engine checks the key's signature over the same challenge against the
                       // exported certificate; any non-zero result is a failure.
                       if (iResult != 0)
                       {
                           MessageBox.Show("服务器验证签名失败", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                           return false;
                       }
                       iResult = bjca.ValidateCertificate(userCert);
                       if (iResult != 0)
                       {
                           string strMsg = string.Empty;
                           // Codes -1 to -5 get their own messages; any other non-zero code gets
                           // the generic one.
                           switch (iResult)
                           {
                               case -1:
                                   strMsg = "不是所信任的根.";
                                   break;
                               case -2:
                                   strMsg = "证书超过有效期.";
                                   break;
                               case -3:
                                   strMsg = "为作废证书.";
                                   break;
                               case -4:
                                   strMsg = "已加入黑名单.";
                                   break;
                               case -5:
                                   strMsg = "证书未生效.";
                                   break;
                               default:
                                   strMsg = "验证证书失败，请检查证书是否插入。";
                                   break;
                           }
                           MessageBox.Show(strMsg);
                           return false;
                       }
                   }
                   else
                   {
                       string opGetRetryCount = "SOF_GetRetryCount";
                       int iResult = Convert.ToInt32(CALibrary.XTXInvoke(opGetRetryCount,uniqueId));
                       if (iResult == 0)
                           MessageBox.Show("您的证书已经锁死，请到相关部门进行解锁.", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                       else if (iResult < 0)
                           MessageBox.Show("获取重试次数失败", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                       else
                           MessageBox.Show("您输入的密码错误", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                       return false;
                   }
                   // Only a full successful pass refreshes the flag and time read at the top of
                   // the next call.
                   SystemUtil.calogn = true;
                   SystemUtil.calosj = DateTime.Now;

                   return true;
               }
           }
           catch (Exception)
           {
               // Any exception, including one from creating the COM engine, shows the
               // missing-client message and fails the check.
               MessageBox.Show("本机未正常安装CA客户端，请联系信息中心安装。");
               return false;
           }
         
        }
        /// <summary>
        /// An empty PriNum only checks that the user has an active, unexpired certificate. A
        /// non-empty one also requires HXZ000 to match. Database errors show a message box; they
        /// count as bound for an empty PriNum, so that ChkCaAuth does not skip the CA check, and
        /// as "not matched" otherwise.
        /// </summary>
        public bool GetUserIdByCA(string PriNum,int userId)
        {
            bool flag = false;
            try
            {
                //查询条件:数字证书有效并且在使用状态,没有失效
                string sql = "select * from BM_SZZSXX where ZSZT00='1' and JZRQ00>=TO_CHAR(SYSDATE,'YYYYMMDD') and YGBH00=" + userId;
                DataTable dt;
                // A null PriNum is not equal to "", so it takes this branch and binds DBNull,
                // which matches no row and gives false.
                if (PriNum != "")
                {
                    sql = sql + " and HXZ000=:HXZ000";
                    DbParameter[] parameters = new DbParameter[1];
                    parameters[0] = new OracleParameter(":HXZ000", (object)PriNum ?? DBNull.Value);
                    dt = OracleDataAccess.ExecuteDataSet(sql, parameters).Tables[0];
                }
                else
                {
                    dt = OracleDataAccess.ExecuteDataSet(sql).Tables[0];
                }
                // Any number of matching rows counts as bound, unlike SerialExist, which needs
                // exactly one.
                if (dt != null && dt.Rows.Count > 0)
                {
                    flag = true;
                    return flag;
                }
                return flag;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                // Empty PriNum means the caller is only checking whether a binding exists, so an
                // error counts as bound. Any other PriNum counts as not matched.
                return PriNum == "";
            }
        }
        public void BindImage(string strPicBase64, string YGBH00)
        {
            try
            {
                 // An empty string returns at once. A null one reaches FromBase64String, which
                 // throws, and the catch shows the error.
                 if (strPicBase64 == "")
                    return;
                    byte[] pictureBytes = Convert.FromBase64String(strPicBase64);
                    string queryString = "";
                    DbParameter[] parameters = null;
                    string s = "select * from ZS_YSTPQM t where  t.ygbh00=:YGBH00";
                    DbParameter[] selectParameters = new DbParameter[1];
                    selectParameters[0] = new OracleParameter(":YGBH00", (object)YGBH00 ?? DBNull.Value);
                    DataTable dtE=OracleDataAccess.ExecuteDataSet(s, selectParameters).Tables[0];
                    // An existing row for the employee is updated and otherwise a row is inserted,
                    // so repeated calls replace the image instead of adding rows.
                    if (dtE != null && dtE.Rows.Count > 0)
                    {
                        queryString = "update ZS_YSTPQM set IMG000=:IMG000 where  ygbh00=:YGBH00";
                        parameters = new DbParameter[2];
                        // The BLOB parameter is sized to the decoded byte length.
                        parameters[0] = new OracleParameter(":IMG000", OracleType.Blob, pictureBytes.Length);
                        parameters[0].Value = pictureBytes;
                        parameters[1] = new OracleParameter(":YGBH00", (object)YGBH00 ?? DBNull.Value);
                    }
                    else
                    {
                        queryString = "insert into ZS_YSTPQM(YGBH00,IMG000) Values(:YGBH00,:IMG000)";
                        parameters = new DbParameter[2];
                        parameters[0] = new OracleParameter(":YGBH00", YGBH00);
                        parameters[1] = new OracleParameter(":IMG000", OracleType.Blob, pictureBytes.Length);
                        parameters[1].Value = pictureBytes;
                    }
                    OracleDataAccess.ExecuteNoneQuery(queryString, parameters);
                
               }
            catch(Exception ex)
            {
                // Errors, including invalid Base64, are shown and swallowed; the caller gets no
                // result.
                MessageBox.Show(ex.Message, "数字证书");
            }
        }
        /// <summary>
        /// 为原始数据签名
        /// </summary>
        /// <param name="certId"></param>
        /// <param name="originData"></param>
        /// <returns></returns>
        public string GetSign(string certId, string originData)
        {
            string signValue ="";
            // Signs originData with the key certificate named by certId and returns the signature
            // text unchanged.
            signValue= CALibrary.XTXInvoke("SOF_SignData", certId, originData).ToString();   
            return signValue;
        }
        /// <summary>
        /// 创建时间戳请求包
        /// </summary>
        /// <returns></returns>
        public string GetCreateTs(string originData)
        {
            // A new engine builds a timestamp request for originData with option 0 and sends it;
            // the returned response text is passed back unchanged.
            ts = new BJCA_TS_CLIENTCOMLib.BJCATSEngineClass();
            string sendMsg = ts.CreateTSRequest(originData, 0);
            string tsresult = ts.CreateTS(sendMsg);
            return tsresult;
        }

        /// <summary>
        /// 获取CA uniqueID值
        /// </summary>
        /// <returns></returns>
        public string GetUniqueIDByCA()
        {
            string uniqueID = "";
            try
            {
                //列出获得有用户证书的UKEY内用户
                string result = CALibrary.XTXInvoke("SOF_GetUserList", null).ToString();
                if (result == "" || result == null)
                {
                    return null;
                }
                // Both separators split the list into alternating entries. For example,
                // "A||B&&&C||D&&&" becomes A, B, C, D, which gives dictionary entries A→B and C→D.
                string[] arrResult = result.Split(new string[] { "||", "&&&" }, StringSplitOptions.RemoveEmptyEntries);
                int ilength = arrResult.Length;
                // Clearing first means the dictionary holds only the list from this call.
                dic.Clear();
                // An odd number of entries makes arrResult[i + 1] throw, and a repeated key makes
                // Add throw; both end in the catch.
                for (int i = 0; i < ilength; i += 2)
                {
                    dic.Add(arrResult[i], arrResult[i + 1]);
                }
                // Returns the value paired with the first key, which is B in the example above,
                // even when several keys are listed.
                uniqueID = dic[arrResult[0]];
                return uniqueID;
            }
            catch (Exception ex)
            {

                MessageBox.Show(ex.Message);
                // On error the message is shown and an empty string is returned, unlike the null
                // returned for an empty list.
                return uniqueID;
            }
        }

        /// <summary>
        /// Exports the certificate text for the given ID from the key, with the same call that
        /// ChkCaAuth uses.
        /// </summary>
        public string GetClientCertByCertId(string CertId)
        {
            string certSrc = CALibrary.XTXInvoke("SOF_ExportUserCert", CertId).ToString();
            return certSrc;
        }
    }
}
