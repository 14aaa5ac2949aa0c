/*
 * Wraps a hidden ActiveX signing control and the certificate it reads from a key, then ties that
 * certificate's serial number to user rows in the database. An InitCertificateControl overload
 * must run first to create the control on a form or user control. InitCert then imports the
 * certificate text from the control into the x509 field, which the property getters read. Signing
 * and verification go straight to the control. The database methods bind, unbind, look up and log
 * certificate use through OracleDataAccess. GetUserId(), BindCert and LogEvent call InitCert
 * themselves when x509 is still null.
 */
using Medical.Common.Data;
using Medical.Common.Util;
using System;
using AxSBFJCAENANDSIGNLib;
using System.Data;
using System.Data.Common;
using System.Data.OracleClient;
using System.Windows.Forms;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.ComponentModel;

namespace Medical.Common.Handler
{
    /// <summary>
    /// Each instance owns one control and one certificate, so it is tied to the container passed to
    /// InitCertificateControl.
    /// </summary>
    public class CertificateHandler
    {
        /// <summary>
        /// 数字证书加密/解密控件
        /// </summary>
        AxSBFjCAEnAndSign SignObject = null;

        /// <summary>
        /// 数字证书
        /// </summary>
        private X509Certificate2 x509 = null;

        /// <summary>
        /// Both fields start null, so every member except GetUserId(string) and UnBindCert needs
        /// InitCertificateControl to have run first.
        /// </summary>
        public CertificateHandler()
        {
        }
        /// <summary>
        /// These are public static, not readonly, and can be passed as the eventName argument of
        /// LogEvent, which stores it in SJMC00.
        /// </summary>
        public static string Event_Login = "用户登录";
        public static string Event_Sign = "电子签名";
        public static string Event_Stamp = "电子签章";

        /// <summary>
        /// 初始化证书加密/解密控件
        /// </summary>
        public void InitCertificateControl(Form frm,Type type)
        {
            // Any failure while creating or configuring the control, such as an unregistered
            // component, is replaced by one generic exception with a fixed message.
            try
            {
                SignObject = new AxSBFjCAEnAndSign();
                // The control is parented to the caller's form, so it is disposed with that form's
                // controls.
                frm.Controls.Add(SignObject);
                SignObject.Enabled = true;
                SignObject.Location = new System.Drawing.Point(249, 78);
                SignObject.Name = "axSBFjCAEnAndSign1";
                // The saved OcxState is read from the resources of the given type, so that type's
                // resources must hold an entry named axSBFjCAEnAndSign1.OcxState.
                System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(type);
                SignObject.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("axSBFjCAEnAndSign1.OcxState")));
                this.SignObject.Size = new System.Drawing.Size(100, 50);
                // The control only does work and is never shown, so it is hidden after setup.
                this.SignObject.Visible = false;
            }
            catch (Exception)
            {
                throw new Exception("数字证书启用失败，请尝试重新安装驱动！");
            }
        }
        /// <summary>
        /// Same steps as the Form overload but hosted in a UserControl, so changes to one overload
        /// must be copied to the other.
        /// </summary>
        public void InitCertificateControl(UserControl uc, Type type)
        {
            try
            {
                SignObject = new AxSBFjCAEnAndSign();
                uc.Controls.Add(SignObject);
                SignObject.Enabled = true;
                SignObject.Location = new System.Drawing.Point(249, 78);
                SignObject.Name = "axSBFjCAEnAndSign1";
                System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(type);
                SignObject.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("axSBFjCAEnAndSign1.OcxState")));
                this.SignObject.Size = new System.Drawing.Size(100, 50);
                this.SignObject.Visible = false;
            }
            catch (Exception)
            {
                throw new Exception("数字证书启用失败，请尝试重新安装驱动！");
            }
        }
        /// <summary>
        /// 初始化数字证书
        /// </summary>
        public void InitCert()
        {
            // If InitCertificateControl was not called, SignObject is null and this line throws
            // NullReferenceException; a false result from the key read becomes an exception
            // instead.
            bool bret = SignObject.ReadCertFromKey();
            if (!bret)
            {
                throw new Exception("读取数字证书失败！");
            }
            string certstr = SignObject.GetCertData();
            // The certificate text is turned into ASCII bytes for Import, which parses them as a
            // certificate and throws if they are not one.
            byte[] bytes = Encoding.ASCII.GetBytes(certstr);
            // x509 is assigned before Import runs, so a failed Import leaves it non-null.
            x509 = new X509Certificate2();
            x509.Import(bytes);
        }

        //获取数字证书的一些属性
        /// <summary>
        /// 获取数字证书的序列号
        /// </summary>
        /// <returns></returns>
        public string GetCertSerial()
        {
            // This and the other x509 getters throw NullReferenceException until InitCert has
            // succeeded; the serial string is the value matched against XLH000 in the queries
            // below.
            return x509.GetSerialNumberString();
        }
        /// <summary>
        /// 获取数字证书的公钥
        /// </summary>
        /// <returns></returns>
        public string GetPublicKey()
        {
            return x509.GetPublicKeyString();
        }
        /// <summary>
        /// 获取数字证书的Hash值
        /// </summary>
        /// <returns></returns>
        public string GetCertHash()
        {
            return x509.GetCertHashString();
        }
        /// <summary>
        /// 获取数字证书的数据
        /// </summary>
        /// <returns></returns>
        public string GetCertData()
        {
            // This reads the certificate text from the control again instead of using x509, and it
            // gives the same kind of string that the verify methods take as CertData.
            return SignObject.GetCertData();
        } 
        /// <summary>
        /// 获取数字证书的颁发者名称
        /// </summary>
        /// <returns></returns>
        public string GetIssueFrom()
        {
            // With the second argument true, GetNameInfo reads the issuer's name. BindCert stores
            // this value in BFZ000.
            return x509.GetNameInfo(X509NameType.SimpleName, true);
        }
        /// <summary>
        /// 获取数字证书的颁发单位
        /// </summary>
        /// <returns></returns>
        public string GetIssueTo()
        {
            // With the second argument false, GetNameInfo reads the subject's name. BindCert
            // stores this value in BFG000.
            return x509.GetNameInfo(X509NameType.SimpleName, false);
        }
        /// <summary>
        /// 获取数字证书的有效起始日期
        /// </summary>
        /// <returns></returns>
        public string GetEffectiveDate()
        {
            // The yyyyMMdd form has a fixed width, so it compares as text in the same order as the
            // dates it stands for. The SQL relies on that when it checks JZRQ00 against
            // TO_CHAR(SYSDATE,'YYYYMMDD').
            return x509.NotBefore.ToString("yyyyMMdd");
        }
        /// <summary>
        /// 获取数字证书的失效截止日期
        /// </summary>
        /// <returns></returns>
        public string GetExpirationDate()
        {
            return x509.NotAfter.ToString("yyyyMMdd");
        }
        /// <summary>
        /// 获取数字证书版本号
        /// </summary>
        /// <returns></returns>
        public int GetVersion()
        {
            // Version gives the X.509 format version of the certificate.
            return x509.Version;
        }
        /// <summary>
        /// 签名
        /// </summary>
        public string CallSignFileMethod(string FilePath)
        {
            // Returns null when the control reports that file signing failed, so callers must
            // check for null before storing the value.
            bool BitVal = this.SignObject.SignFileWithKey(FilePath);
            string SignData = null;
            if (BitVal == true)
            {
                //获取以Base64编码的签名值
                SignData = this.SignObject.GetSignData();
            }
            return SignData;
        }
        /// <summary>
        /// Signs a string instead of a file; the result is null when signing fails, as in
        /// CallSignFileMethod.
        /// </summary>
        public string CallSignDataMethod(string DataStr)
        {
            bool BitVal = this.SignObject.SignDataWithKey(DataStr);
            string SignData = null;
            if (BitVal == true)
            {
                //获取以Base64编码的签名值
                SignData = this.SignObject.GetSignData();
            }
            return SignData;
        }

        /// <summary>
        /// 对签名值进行验证
        /// </summary>
        public bool VerifySignDataMethod(string DataStr, string SignStr, string CertData)
        {
            // The certificate comes from the CertData argument, not from x509, so a signature can
            // be checked against any stored certificate text.
            bool BitVal = this.SignObject.VerifyFormdataWithSignature(DataStr, SignStr, CertData);
            return BitVal;
        }

        /// <summary>
        /// 对签名值进行验证
        /// </summary>
        public bool VerifySignFileMethod(string FilePath, string SignStr, string CertData)
        {
            // Checks a file signature the same way, with the certificate taken from the CertData
            // argument.
            bool BitVal = this.SignObject.VerifyFileWithSignature(FilePath, SignStr, CertData);
            return BitVal;
        }
        /// <summary>
        /// 获取当前证书的用户ID
        /// </summary>
        /// <returns></returns>
        public int GetUserId()
        {
            // Zero is returned when no row matches the current serial.
            int UserId = 0;
            string sql = "";
            string serialNumber = "";
            DataSet ds = null;

            try
            {
                if (x509 == null)
                {
                    // The certificate is loaded on demand so this can be called straight after
                    // InitCertificateControl.
                    this.InitCert();
                }
                serialNumber = this.GetCertSerial();
                // A row matches only when ZSZT00 is '1' and JZRQ00 is today or later; UnBindCert
                // sets ZSZT00 to '0', which excludes that row here.
                sql = "select YGBH00 from BM_SZZSXX where XLH000=:SeialNumber and ZSZT00='1' and JZRQ00>=TO_CHAR(SYSDATE,'YYYYMMDD')";
                DbParameter[] parms =
                {
                    new OracleParameter(":SeialNumber",serialNumber)
                };
                ds = OracleDataAccess.ExecuteDataSet(sql, parms);
                // Only the first row is used if several match.
                if (ds.Tables[0].Rows.Count > 0)
                {
                    DataRow dr = ds.Tables[0].Rows[0];
                    UserId = Convert.ToInt32(dr[0]);
                }
            }
            catch (Exception ex)
            {
                SystemUtil.LogError(ex,"");
                // The error is logged before it is passed on, so callers still get the exception.
                throw ex;
            }
            return UserId;
        }
        /// <summary>
        /// Takes the serial directly, so it needs neither the control nor a loaded certificate.
        /// </summary>
        public int GetUserId(string serialNumber)
        {
            int UserId = 0;
            string sql = "";
            DataSet ds = null;

            try
            {
                sql = "select YGBH00 from BM_SZZSXX where XLH000=:SeialNumber and ZSZT00='1' and JZRQ00>=TO_CHAR(SYSDATE,'YYYYMMDD')";
                DbParameter[] parms =
                {
                    new OracleParameter(":SeialNumber",serialNumber)
                };
                ds = OracleDataAccess.ExecuteDataSet(sql, parms);
                if (ds.Tables[0].Rows.Count > 0)
                {
                    DataRow dr = ds.Tables[0].Rows[0];
                    UserId = Convert.ToInt32(dr[0]);
                }
            }
            catch (Exception ex)
            {
                SystemUtil.LogError(ex, "");
                throw ex;
            }
            return UserId;
        }
        /// <summary>
        /// 获取当前证书的用户卡号
        /// </summary>
        /// <returns></returns>
        public string GetUserCardNumber()
        {
            string UserCardNumber = "";
            string sql = "";
            string serialNumber = "";
            DataSet ds = null;

            try
            {
                // Unlike GetUserId(), this does not call InitCert, so x509 must already be loaded.
                serialNumber = this.GetCertSerial();
                // Joins on YGBH00 to read XKH000 from BM_YGBM00, with the same status and expiry
                // filter as GetUserId.
                sql = "select XKH000 from BM_SZZSXX,BM_YGBM00 where BM_SZZSXX.YGBH00=BM_YGBM00.YGBH00 and BM_SZZSXX.XLH000=:SeialNumber and BM_SZZSXX.ZSZT00='1' and BM_SZZSXX.JZRQ00>=TO_CHAR(SYSDATE,'YYYYMMDD')";
                DbParameter[] parms =
                {
                    new OracleParameter(":SeialNumber",serialNumber)
                };
                ds = OracleDataAccess.ExecuteDataSet(sql, parms);
                if (ds.Tables[0].Rows.Count > 0)
                {
                    DataRow dr = ds.Tables[0].Rows[0];
                    UserCardNumber = Convert.ToString(dr[0]);
                }
            }
            catch (Exception ex)
            {
                SystemUtil.LogError(ex,"");
                throw ex;
            }
            // An empty string is returned when nothing matches.
            return UserCardNumber;
        }
        /// <summary>
        /// 绑定数字证书
        /// </summary>
        /// <param name="userId"></param>
        /// <param name="userName"></param>
        public void BindCert(int userId,string userName)
        {
             string sql = "";
             DataSet ds = null;

             try
             {
                 // The certificate is loaded on demand so its serial, hash, names and dates can be
                 // read below.
                 if (x509 == null)
                 {
                     this.InitCert();
                 }
                 // First check: the user must not already have an active, unexpired certificate.
                 sql = "select * from BM_SZZSXX where YGBH00=:YGBH00 and ZSZT00='1' and JZRQ00>=TO_CHAR(SYSDATE,'YYYYMMDD')";
                 DbParameter[] parms =
                         {
                            new OracleParameter(":YGBH00",userId)
                         };
                 ds = OracleDataAccess.ExecuteDataSet(sql, parms);
                 if (ds.Tables[0].Rows.Count > 0)
                 {
                     throw new Exception("请先解除绑定在用数字证书！");
                 }
                 string serial = this.GetCertSerial();
                 // Second check: the inserted certificate must not already be active for any user.
                 sql = "select * from BM_SZZSXX where XLH000=:XLH000 and ZSZT00='1' and JZRQ00>=TO_CHAR(SYSDATE,'YYYYMMDD')";
                 parms =new DbParameter[] { new OracleParameter(":XLH000", serial) };
                 ds = OracleDataAccess.ExecuteDataSet(sql, parms);
                 if (ds.Tables[0].Rows.Count > 0)
                 {
                     throw new Exception("当前插入的数字证书已被使用！");
                 }
                    // The row is built from the loaded certificate. The two effective and expiry
                    // dates use yyyyMMdd, the format the lookups compare against.
                    sql = "insert into BM_SZZSXX(YGBH00,YGXM00,XLH000,HXZ000,BFG000,BFZ000,SXRQ00,JZRQ00) values(:YGBH00,:YGXM00,:XLH000,:HXZ000,:BFG000,:BFZ000,:SXRQ00,:JZRQ00)";
                     parms = new DbParameter[]
                         {
                          new OracleParameter(":YGBH00",userId),
                          new OracleParameter(":YGXM00",userName),
                          new OracleParameter(":XLH000",this.GetCertSerial()),
                          new OracleParameter(":HXZ000",this.GetCertHash()),
                          new OracleParameter(":BFG000",this.GetIssueTo()),
                          new OracleParameter(":BFZ000",this.GetIssueFrom()),
                          new OracleParameter(":SXRQ00",this.GetEffectiveDate()),
                          new OracleParameter(":JZRQ00",this.GetExpirationDate())
                         };
                     OracleDataAccess.ExecuteNoneQuery(sql, parms);            
             }
             catch (Exception ex)
             {
                 SystemUtil.LogError(ex,"");
                 throw ex;
             }
        }
        /// <summary>
        /// 解除绑定数字证书
        /// </summary>
        /// <param name="userId"></param>
        public int UnBindCert(int userId)
        {
            int ret = 0;
            string sql = "";
            try
            {
                // Unbinding marks every active row of the user with ZSZT00 '0' and stamps the date
                // in CZRQ00 and the time in CZSJ00. The rows are kept, not deleted.
                sql = "update BM_SZZSXX set ZSZT00='0',CZRQ00=TO_CHAR(SYSDATE,'YYYYMMDD') ,CZSJ00=TO_CHAR(SYSDATE,'HH24:MI:SS') where YGBH00=:YGBH00 and ZSZT00='1'";
                DbParameter[] parms ={new OracleParameter(":YGBH00",userId)};
                // The returned count of affected rows is 0 when the user had no active binding.
                ret =OracleDataAccess.ExecuteNoneQuery(sql, parms);
            }
            catch (Exception ex)
            {
                SystemUtil.LogError(ex,"");
                throw ex;
            }
            return ret;
        }

        /// <summary>
        /// 记录业务事件
        /// </summary>
        /// <param name="systemCode"></param>
        /// <param name="userId"></param>
        /// <param name="userName"></param>
        /// <param name="eventName"></param>
        /// <param name="mark"></param>
        public void LogEvent(string systemCode,int userId, string userName, string eventName, string mark)
        {
            try
            {
                if (x509 == null)
                {
                    this.InitCert();
                }
                // The row id comes from the named sequence and is taken before the insert.
                int eventId = CommonHandler.NextSequenceNumber("SQ_BM_ZSSJXX_ID0000");
                // The logged serial is the certificate in the key now, which may differ from the
                // one bound to userId.
                string serialNumber = this.GetCertSerial();
                string sql = "insert into BM_ZSSJXX(ID0000,XTDM00,YGBH00,YGXM00,ZSXLH0,SJMC00,BZ0000) values(:ID0000,:XTDM00,:YGBH00,:YGXM00,:ZSXLH0,:SJMC00,:BZ0000)";
                DbParameter[] parms ={
                            new OracleParameter(":ID0000",eventId),
                            new OracleParameter(":XTDM00",systemCode),
                            new OracleParameter(":YGBH00",userId),
                            new OracleParameter(":YGXM00",userName),
                            new OracleParameter(":ZSXLH0",serialNumber),
                            new OracleParameter(":SJMC00",eventName),
                            new OracleParameter(":BZ0000",mark)
                            };
                OracleDataAccess.ExecuteNoneQuery(sql, parms);
            }
            catch (Exception ex)
            {
                SystemUtil.LogError(ex,"");
                throw ex;
            }
        }
    }
}
