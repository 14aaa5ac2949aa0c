/*
 * Wraps a certificate-authority signing component for the EMR client, using static fields shared
 * across the process. Init reads key/value settings from the BM_TYZD00 dictionary table and
 * creates the ActiveX control and the COM object. Sign drives the full flow: it opens a PKI
 * session, sets the application name and picks the first certificate via GetUserList2. It then
 * logs in with a cached or prompted password, exports and validates the certificate, matches its
 * identity-card extension against the employee record, and optionally signs and verifies data or a
 * file.
 */
using System;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace CommonEMR.brasatia.htjk
{
    /// <summary>
    /// 凯特CA接口类
    /// </summary>
    public class KtHandler
    {
        /// <summary>
        /// ActiveX control taken from a KtForm instance in Init; it carries the user-list, login,
        /// export, validate, sign, verify and seal-picture calls. It is null until Init gets that
        /// far, so GetUserList2 or the seal methods called earlier throw NullReferenceException.
        /// </summary>
        public static AxKTSOFLib.AxKTSOF axKTSOF = null;
        /// <summary>
        /// COM object used for the session-level calls: opening and closing the PKI connection,
        /// setting the application name and reading a certificate extension by OID.
        /// </summary>
        public static KTPKIAPPCOMCLNTLib.SOFInterfaceClass objSOF = null;

        /// <summary>
        /// 是否开启(Y:开启;空或N：未开启)
        /// </summary>
        public static string open = "";
        /// <summary>
        /// pUrl is passed to SOF_PKIOpen and pAppName to SOF_SetWebAppName; Init shows an error and
        /// returns false when either is empty.
        /// </summary>
        public static string pUrl = "";
        public static string pAppName = "";


        /// <summary>
        /// 凯特证书ID
        /// </summary>
        public static string certID = "";
        /// <summary>
        /// 凯特证书用户名（设置界面进行展示）
        /// </summary>
        public static string userName = "";
        /// <summary>
        /// 凯特证书解密密码
        /// </summary>
        public static string passWD = "";

        /// <summary>
        /// Base address used by GetPic; Init reads it from the imageUrl dictionary entry without
        /// checking it.
        /// </summary>
        public static string imageUrl = "";

        /// <summary>
        /// 是否初始化
        /// </summary>
        public static bool isInit = false;

        /// <summary>
        /// 是否已经签名
        /// </summary>
        public static bool isSign = false;

        /// <summary>
        /// 凯特CA初始化
        /// </summary>
        /// <returns></returns>
        public static bool Init()
        {
            try
            {
                // isInit is set before any check, so Sign never calls Init again even when this
                // attempt returns false; a disabled or incomplete setup stays that way for the life
                // of the process. An exception clears isInit so that the next call tries again.
                isInit = true;
                // Each row is one setting, with BH0000 as the key and MC0000 as the value.
                string sql = "select BH0000,MC0000 from BM_TYZD00 where ZDMC00='凯特CA接口'";
                System.Data.DataTable dt = Medical.Common.sqlite.SqliteQueryMgr.getInstance().queryDataServiceOracle(sql);
                System.Collections.Hashtable config = new System.Collections.Hashtable();
                if (dt.Rows.Count > 0)
                {
                    foreach (System.Data.DataRow row in dt.Rows)
                    {
                        // Hashtable.Add throws on a duplicate BH0000 key; the catch below then
                        // clears isInit so the next Sign call retries Init.
                        config.Add(row["BH0000"], row["MC0000"]);
                    }
                }
                else
                {
                    // With no rows, open keeps its previous value, normally "", and isInit stays
                    // true, so Sign takes its open != "Y" path and returns true without signing.
                    return false;
                }
                // string.Concat turns a missing key (a null lookup) into "", so absent entries
                // read as empty strings instead of throwing.
                open = string.Concat(config["open_zy"]);
                // Any value other than exactly "Y" switches the interface off; pUrl, pAppName and
                // imageUrl are then not read.
                if (open != "Y") { return false; }
                pUrl = string.Concat(config["pUrl"]);
                pAppName = string.Concat(config["pAppName"]);
                imageUrl = string.Concat(config["imageUrl"]);
                if (string.IsNullOrEmpty(pUrl))
                {
                    MessageBox.Show("pUrl未配置！", "凯特CA接口_初始化", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
                if (string.IsNullOrEmpty(pAppName))
                {
                    MessageBox.Show("pAppName未配置！", "凯特CA接口_初始化", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }

                Medical.Common.Data.LogHelper.Info("凯特接口初始化开始：");
                DateTime start = DateTime.Now;

                // The form is created to obtain its hosted ActiveX control; this code does not
                // show it.
                KtForm ktForm = new KtForm();
                axKTSOF = ktForm.axKTSOF1;

                objSOF = new KTPKIAPPCOMCLNTLib.SOFInterfaceClass();

                Medical.Common.Data.LogHelper.Info("凯特接口初始化结束(耗时：" + (DateTime.Now - start).TotalMilliseconds + "ms)");


                return true;

            }
            catch (Exception myExp)
            {
                isInit = false;
                Com.Obvivio.Common.Exceptions.MessageBoxX.Show(myExp.Message, myExp.ToString(), "凯特CA接口_初始化", Medical.Common.MessageBoxIconX.Error);
                return false;
            }
        }

        /// <summary>
        /// 获得证书ID
        /// </summary>
        /// <returns></returns>
        public static string GetUserList2(ref string userName)
        {
            Medical.Common.Data.LogHelper.Info("凯特GetUserList接口发送：GetUserList()");
            DateTime start = DateTime.Now;
            //获得证书列表信息接口
            string userList = axKTSOF.SOF_GetUserList();
            Medical.Common.Data.LogHelper.Info("凯特GetUserList接口返回(耗时：" + (DateTime.Now - start).TotalMilliseconds + "ms)：" + userList);
            if (string.IsNullOrEmpty(userList)) {
                throw new Exception("凯特GetUserList接口返回空");
            }

            string[] firstcut = { "&&&" };
            string[] secondcut = { "||" };
            string[] usersplit = userList.Split(firstcut, StringSplitOptions.RemoveEmptyEntries);
            string userID = "";

            foreach (string user in usersplit)
            {
                // Only the first entry is read, because of the break below.
                userName = user.Split(secondcut, StringSplitOptions.RemoveEmptyEntries)[0];
                userID = user.Split(secondcut, StringSplitOptions.RemoveEmptyEntries)[1];
                break;  //获取第一个证书信息（默认是当前登录用户使用的第一个证书）
            }
            return userID;
        }

        /// <summary>
        ///  获得手写章签章
        /// </summary>
        /// <returns></returns>
        public static string GetKeySealPic2()
        {
            Medical.Common.Data.LogHelper.Info("凯特GetKeySealPic接口发送：");
            DateTime start = DateTime.Now;
            StringBuilder keySealPic = new StringBuilder();
            string keySealPicStr = axKTSOF.SOF_GetKeySealPic();
            Medical.Common.Data.LogHelper.Info("凯特GetKeySealPic接口返回(耗时：" + (DateTime.Now - start).TotalMilliseconds + "ms：" + keySealPicStr);
            return keySealPicStr;
        }

        /// <summary>
        ///  获得手写章签章
        /// </summary>
        /// <returns></returns>
        public static byte[] GetKeySealPic3()
        {
            Medical.Common.Data.LogHelper.Info("凯特GetKeySealPic接口发送：");
            DateTime start = DateTime.Now;
            StringBuilder keySealPic = new StringBuilder();
            //获得手写章签章
            string resultStr = axKTSOF.SOF_GetKeySealPic();
            Medical.Common.Data.LogHelper.Info("凯特GetKeySealPic接口返回(耗时：" + (DateTime.Now - start).TotalMilliseconds + "ms)：" + resultStr);
            if (string.IsNullOrEmpty(resultStr))
            {
                throw new Exception("凯特GetKeySealPic接口返回空");
            }
            // FromBase64String throws FormatException on text that is not valid Base64; nothing
            // here catches it, so the caller receives it.
            byte[] keySealPicStr = Convert.FromBase64String(resultStr);
            return keySealPicStr;
        }

        /// <summary>
        /// 获取签名图片
        /// </summary>
        /// <param name="xkh000"></param>
        /// <returns></returns>
        public static byte[] GetPic(string xkh000)
        {
            try
            {
                System.Net.WebClient wc = new System.Net.WebClient();
                string url = imageUrl + "/" + xkh000 + ".png";
                Medical.Common.Data.LogHelper.Info("签名图片地址：" + url);
                byte[] filedata = wc.DownloadData(url);
                return filedata;
            }
            catch (Exception e)
            {
                Medical.Common.Data.LogHelper.Info("获取签名图片异常：" + e.Message + e.ToString());
                return null;
            }
        }

        /// <summary>
        /// 凯特CA签名
        /// </summary>
        /// <param name="dataOrFile">数据或文件 为空时只做证书动作（登录和验证等），不做签名验签动作。</param>
        /// <param name="flag">0：数据，1：文件</param>
        /// <param name="ygbh00">员工编号</param>
        /// <returns></returns>
        public static bool Sign(string dataOrFile,string flag, int? ygbh00)
        {
            // Init's return value is ignored; an initialisation that threw fails the call, otherwise
            // the open check below is what decides whether to continue.
            if (!isInit)
            {
                Init();
            }
            // isInit is false here only when Init threw; every other outcome of Init leaves it
            // true.
            if (!isInit) { return false; }
            // With the interface switched off, signing counts as passed and true is returned at
            // once; isSign is not set in this case.
            if (open != "Y") { return true; }
            // isConn starts at 1 so the finally block skips SOF_PKIClose unless SOF_PKIOpen
            // reported 0.
            int isConn = 1;
            int iError = 0;
            try
            {
                Medical.Common.Data.LogHelper.Info("凯特SOF_PKIOpen接口发送：SOF_PKIOpen(" + pUrl + ",ref isConn)");
                DateTime start = DateTime.Now;
                objSOF.SOF_PKIOpen(pUrl, ref isConn);
                Medical.Common.Data.LogHelper.Info("凯特SOF_PKIOpen接口返回(耗时：" + (DateTime.Now - start).TotalMilliseconds + "ms)：" + isConn);
                // A nonzero code is shown and aborts; since isConn is not 0, the finally block
                // leaves the session alone.
                if (isConn != 0) {
                    MessageBox.Show("凯特SOF_PKIOpen接口返回失败" + isConn, "凯特SOF_PKIOpen接口", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }


                Medical.Common.Data.LogHelper.Info("凯特SOF_SetWebAppName接口发送：SOF_SetWebAppName(" + pAppName + ",ref iError)");
                start = DateTime.Now;
                objSOF.SOF_SetWebAppName(pAppName, ref iError);
                Medical.Common.Data.LogHelper.Info("凯特SOF_SetWebAppName接口返回(耗时：" + (DateTime.Now - start).TotalMilliseconds + "ms)：" + iError);

                if (iError != 0) {
                    MessageBox.Show("凯特SOF_SetWebAppName接口返回失败" + iError, "凯特SOF_SetWebAppName接口", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }


                // certID and userName are written to the statics, replacing values from any
                // earlier call.
                certID = GetUserList2(ref userName);
                // With no cached password, the dialog collects one and keeps it in passWD, so
                // later calls take the SOF_Login branch below. Cancelling the dialog ends Sign
                // with false.
                if (string.IsNullOrEmpty(passWD))
                {
                    FrmInputPassword frmInputPassword = new FrmInputPassword(userName);
                    DialogResult passWDresult = frmInputPassword.ShowDialog();
                    if (passWDresult != System.Windows.Forms.DialogResult.OK) { return false; }
                    passWD = frmInputPassword.password;
                }
                else
                {
                    Medical.Common.Data.LogHelper.Info("凯特SOF_Login接口发送：Login(" + certID + ",******)");
                    start = DateTime.Now;
                    iError = axKTSOF.SOF_Login(certID, passWD);
                    Medical.Common.Data.LogHelper.Info("凯特SOF_Login接口返回(耗时：" + (DateTime.Now - start).TotalMilliseconds + "ms)：" + iError);
                    // A nonzero login result replaces the cached password with a newly entered
                    // one, which the next call to Sign passes to SOF_Login; cancelling returns
                    // false.
                    if (iError != 0)
                    {
                        FrmInputPassword frmInputPassword = new FrmInputPassword(userName);
                        DialogResult passWDresult = frmInputPassword.ShowDialog();
                        if (passWDresult != System.Windows.Forms.DialogResult.OK) { return false; }
                        passWD = frmInputPassword.password;
                    }
                }


                Medical.Common.Data.LogHelper.Info("凯特SOF_ExportUserCert接口发送：GetSignCert(" + certID + ")");
                start = DateTime.Now;
                // The exported certificate is reused for validation, the extension lookup and both
                // verify calls.
                string signCert = axKTSOF.SOF_ExportUserCert(certID);
                Medical.Common.Data.LogHelper.Info("凯特SOF_ExportUserCert接口返回(耗时：" + (DateTime.Now - start).TotalMilliseconds + "ms)：" + signCert);
                if (string.IsNullOrEmpty(signCert))
                {
                    MessageBox.Show("凯特SOF_ExportUserCert接口返回空"+signCert, "凯特SOF_ExportUserCert接口", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }

                Medical.Common.Data.LogHelper.Info("凯特SOF_ValidateCert接口发送：SOF_ValidateCert(" + signCert + ")");
                start = DateTime.Now;
                bool validateCert = axKTSOF.SOF_ValidateCert(signCert);
                Medical.Common.Data.LogHelper.Info("凯特SOF_ValidateCert接口返回(耗时：" + (DateTime.Now - start).TotalMilliseconds + "ms)：" + validateCert);
                if (!validateCert)
                {
                    MessageBox.Show("凯特SOF_ValidateCert接口返回失败", "凯特SOF_ValidateCert接口", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
                // The identity check always runs before any signing: a null ygbh00, no employee
                // row, or an empty identity number makes the call fail.
                if (ygbh00 != null)
                {
                    string sql = "select SFZBH0 from bm_ygbm00 where YGBH00=" + ygbh00;
                    System.Data.DataTable s_dt = Medical.Common.sqlite.SqliteQueryMgr.getInstance().queryDataServiceOracle(sql);
                    // Only the first row's first column is used; a DBNull value converts to "" and
                    // is rejected like a missing row.
                    if (s_dt.Rows.Count > 0 && !string.IsNullOrEmpty(s_dt.Rows[0][0].ToString()))
                    {
                        string sfzh = s_dt.Rows[0][0].ToString();
                        Medical.Common.Data.LogHelper.Info("用户身份证为：" + sfzh);
                        
                        string strPasswd = "";
                        Medical.Common.Data.LogHelper.Info("凯特SOF_GetCertInfoByOid接口发送：SOF_GetCertInfoByOid( " + signCert + ",1.2.86.21.1.1, pVal)");
                        start = DateTime.Now;
                        objSOF.SOF_GetCertInfoByOid(signCert, "1.2.86.21.1.1", ref strPasswd);
                        Medical.Common.Data.LogHelper.Info("凯特SOF_GetCertInfoByOid接口返回(耗时：" + (DateTime.Now - start).TotalMilliseconds + "ms)：" + validateCert + ",pVal=" + strPasswd);
                        if (string.IsNullOrEmpty(strPasswd))
                        {
                            MessageBox.Show("获得证书扩展项信息为空", "凯特SOF_GetCertInfoByOid接口", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return false;
                        }

                        // Takes the text starting eight characters after the first '@'. For
                        // "ab@1234567X123", IndexOf gives 2, the cut starts at 10 and the result
                        // is "X123". With no '@', IndexOf gives -1 and the cut starts at index 7.
                        // A value shorter than the start index throws ArgumentOutOfRangeException,
                        // which the general catch handles.
                        string iden_card_no = strPasswd.Substring(strPasswd.IndexOf("@") +8);
                        Medical.Common.Data.LogHelper.Info("证书身份证为：" + iden_card_no);

                        // The comparison is exact and case-sensitive, with no trimming on either
                        // side.
                        if (iden_card_no != sfzh)
                        {
                            MessageBox.Show("证书身份证与用户身份证不匹配", "凯特SOF_GetCertInfoByOid接口", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return false;
                        }
                    }
                    else
                    {
                        MessageBox.Show("医生身份证为空！", "凯特CA验证", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return false;
                    }


                }
                else
                {
                    MessageBox.Show("员工编号为空！", "凯特CA验证", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
                // An empty dataOrFile stops after the certificate and identity checks and still
                // counts as success; a flag other than "0" or "1" also skips signing and succeeds.
                if (!string.IsNullOrEmpty(dataOrFile))
                {
                    if (flag=="0")
                    {
                        Medical.Common.Data.LogHelper.Info("凯特SOF_SignData接口发送：SOF_SignData(" + certID + "," + dataOrFile + ")");
                        start = DateTime.Now;
                        // Each branch signs with the chosen certificate and at once verifies the
                        // result against the exported certificate; the signature is only logged,
                        // not returned to the caller.
                        string base64SignedMsg = axKTSOF.SOF_SignData(certID, dataOrFile);
                        Medical.Common.Data.LogHelper.Info("凯特SOF_SignData接口返回(耗时：" + (DateTime.Now - start).TotalMilliseconds + "ms)：" + base64SignedMsg);
                        if (string.IsNullOrEmpty(base64SignedMsg))
                        {
                            MessageBox.Show("数据签名失败，返回空！", "凯特SOF_SignData接口", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return false;
                        }

                        

                        Medical.Common.Data.LogHelper.Info("凯特SOF_VerifySignedData接口发送：SOF_VerifySignedData(" + signCert + "," + dataOrFile + "," + base64SignedMsg + ")");
                        start = DateTime.Now;
                        bool signResult = axKTSOF.SOF_VerifySignedData(signCert, dataOrFile, base64SignedMsg);
                        Medical.Common.Data.LogHelper.Info("凯特SOF_VerifySignedData接口返回(耗时：" + (DateTime.Now - start).TotalMilliseconds + "ms)：" + signResult);
                        if (!signResult)
                        {
                            MessageBox.Show("凯特SOF_VerifySignedData接口返回失败", "凯特SOF_VerifySignedData接口", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return false;
                        }
                    }
                    else if (flag == "1") {
                        Medical.Common.Data.LogHelper.Info("凯特SignFile接口发送：SOF_SignFile(" + certID + "," + dataOrFile + ")");
                        start = DateTime.Now;
                        // In this branch dataOrFile goes to the file-signing and file-verify calls
                        // instead of the data ones.
                        string base64SignedMsg = axKTSOF.SOF_SignFile(certID, dataOrFile);
                        Medical.Common.Data.LogHelper.Info("凯特SignFile接口返回(耗时：" + (DateTime.Now - start).TotalMilliseconds + "ms)：" + base64SignedMsg);
                        if (string.IsNullOrEmpty(base64SignedMsg))
                        {
                            MessageBox.Show("数据签名失败，返回空！", "凯特SOF_SignFile接口", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return false;
                        }

                        Medical.Common.Data.LogHelper.Info("凯特SOF_VerifySignedFile接口发送：SOF_VerifySignedFile(" + signCert + "," + dataOrFile + "," + base64SignedMsg + ")");
                        start = DateTime.Now;
                        bool signResult = axKTSOF.SOF_VerifySignedFile(signCert, dataOrFile, base64SignedMsg);
                        Medical.Common.Data.LogHelper.Info("凯特SOF_VerifySignedFile接口返回(耗时：" + (DateTime.Now - start).TotalMilliseconds + "ms)：" + signResult);
                        if (!signResult)
                        {
                            MessageBox.Show("凯特SOF_VerifySignedFile接口返回失败", "凯特SOF_VerifySignedFile接口", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return false;
                        }
                    }
                }
                // isSign is set only once every check has passed; nothing in this class resets it
                // to false.
                isSign = true;
                return true;
            }
            catch (Com.Obvivio.Common.Exceptions.ServiceException myExp)
            {
                // ServiceException is caught first so its own ErrMsg and ErrInfo fields are logged
                // and shown; both catch paths log, show a dialog and return false.
                Medical.Common.Data.LogHelper.Error(myExp.ErrMsg + myExp.ErrInfo);
                Com.Obvivio.Common.Exceptions.MessageBoxX.Show(myExp.ErrMsg, myExp.ErrInfo, "凯特CA接口_签名", Medical.Common.MessageBoxIconX.Error);
                return false;
            }
            catch (Exception myExp)
            {
                Medical.Common.Data.LogHelper.Error(myExp.Message + myExp.StackTrace);
                Com.Obvivio.Common.Exceptions.MessageBoxX.Show(myExp.Message, myExp.ToString(), "凯特CA接口_签名", Medical.Common.MessageBoxIconX.Error);
                return false;
            }
            finally
            {
                try
                {
                    // Closes the session whenever it was opened, however the try block ended; a
                    // failure while closing is only logged and does not change the returned value.
                    if (isConn == 0)
                    {
                        Medical.Common.Data.LogHelper.Info("凯特SOF_PKIClose接口发送：");
                        DateTime start = DateTime.Now;
                        objSOF.SOF_PKIClose();
                        Medical.Common.Data.LogHelper.Info("凯特SOF_PKIClose接口返回(耗时：" + (DateTime.Now - start).TotalMilliseconds + "ms)");
                    }


                }
                catch (Exception myExp)
                {
                    Medical.Common.Data.LogHelper.Error(myExp.Message);
                }
            }

        }
    }
}
