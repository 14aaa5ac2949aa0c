/*
 * Checks authorization codes stored as system parameters or as per-branch rows by recomputing a
 * hash and comparing it with the tail of the code. The hash input comes from the hospital id, the
 * parameter name and a six-character part of the code. The two UI-facing checks fetch the code and
 * pass it to the four-argument check. On failure they show a warning box. That check builds its
 * input through EnSysPassWord, which runs pieces of it through the shared Des instance, and then
 * hashes the result with MD5Encrypt.
 */
using System;
using System.Text;
using System.Windows.Forms;
using Medical.Common.Util;
using Medical.Entity.Common;
using Medical.Common.Data;
using System.Data;

namespace Medical.Common
{
    public class DesUtil
    {
        /// <summary>
        /// One Des instance shared by every call to EnSysPassWord.
        /// </summary>
        private static Des des = new Des();

        /// <summary>
        /// 校验质控规则授权代码是否合法
        /// </summary>
        public static bool CheckParamDateValid(string ParamName)
        {
            // Reads the code from the system parameter named ParamName and checks it against the
            // current hospital id; a failure is shown to the user as a warning before false is
            // returned.
            string XtXip00 = SystemUtil.HospitalInfo.Id;
            string SetupInf = SystemUtil.GetSystemParameter(ParamName, "");
            string RetStr = "";
            bool Ret = CheckParamDateValid(XtXip00, ParamName, SetupInf, ref RetStr);
            if (!Ret)
            {
                MessageBox.Show(RetStr, "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            return Ret;
        }

        /// <summary>
        /// Prefers a branch-specific code: the MC0000 of the BM_TYZD00 row whose ZDMC00 is Zdmc00
        /// and whose BH0000 is ParamName. When no such row exists it falls back to the
        /// system-parameter check.
        /// </summary>
        public static bool CheckParamDateByFenYuanValid(string Zdmc00, string ParamName)
        {
            string XtXip00 = SystemUtil.HospitalInfo.Id;
            //先判断是否需要分院处理
            string fySql = "select MC0000 from BM_TYZD00 where ZDMC00 = '" + EscapeSqlText(Zdmc00) + "' and BH0000 = '" + EscapeSqlText(ParamName) + "'";
            // With a hospital id, rows whose BH0001 equals that id or is null match, because nvl
            // turns null into the id; without one, only rows whose BH0001 is null or a single
            // space match.
            if (!String.IsNullOrEmpty(SystemUtil.HospitalInfo.Id))
            {
                fySql += " and nvl(BH0001,'" + EscapeSqlText(XtXip00) + "')='" + EscapeSqlText(XtXip00) + "'";
            }
            else
            {
                fySql += " and nvl(BH0001,' ')=' '";
            }
            DataTable fyDt = OracleDataAccess.ExecuteDataSet(fySql).Tables[0];
            // Only the first returned row's MC0000 is checked; the query sets no order.
            if (fyDt.Rows.Count > 0)
            {
                //分院
                string FySetupInf = Convert.ToString(fyDt.Rows[0]["MC0000"]);
                string SetupInf = SystemUtil.GetSystemParameter(ParamName, "");
                string FyRetStr = "";
                bool fyRet = CheckParamDateValid(XtXip00, ParamName, FySetupInf, ref FyRetStr);
                if (!fyRet)
                {
                    MessageBox.Show(FyRetStr, "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                return fyRet;
            }
            else
            {
                return CheckParamDateValid(ParamName);
            }
        }

        /// <summary>
        /// Returns true only when the tail of ParamValue equals the recomputed hash; otherwise
        /// RetStr carries the reason. Any exception, including one from a null argument, is shown
        /// in a message box and yields false.
        /// </summary>
        public static bool CheckParamDateValid(string YYID, string ParamName, string ParamValue, ref string RetStr)
        {
            bool IsValid = false;
            try
            {
                // Seventeen zeros used only as right padding below; the variable is later reused
                // for the computed hash.
                string reValue = "00000000000000000";
                // Brings the name to exactly six characters: a longer name keeps its last six
                // ("QCRULE01" gives "RULE01"), a shorter one is padded with zeros ("AB" gives
                // "AB0000").
                if (ParamName.Length > 6)
                {
                    ParamName = ParamName.Substring(ParamName.Length - 5 - 1, 6);
                }
                else
                {
                    ParamName = ParamName + reValue.Substring(0, 6 - ParamName.Length);
                }
                // The id is also cut to six characters, but a longer id keeps the six that end one
                // before its last character ("12345678" starts at index 1 and gives "234567"); a
                // shorter one is zero-padded ("123" gives "123000").
                if (YYID.Length > 6)
                {
                    YYID = YYID.Substring(YYID.Length - 6 - 1, 6);
                }
                else
                {
                    YYID = YYID + reValue.Substring(0, 6 - YYID.Length);
                }
                string[] r_Array;
                // Reverses the six characters, so "123000" becomes "000321"; this reversed id is
                // what EnSysPassWord receives.
                r_Array = new string[] { YYID[5].ToString(), YYID[4].ToString(), YYID[3].ToString(), YYID[2].ToString(), YYID[1].ToString(), YYID[0].ToString() };
                YYID = String.Concat(r_Array);
                ParamValue = ParamValue.Trim();
                // Characters 2 to 7 of the code feed the hash and the expected hash is read from
                // index 9 on, so at least nine characters are required; characters 0, 1 and 8 are
                // not checked.
                if (ParamValue.Length < 9)
                {
                    RetStr = "授权码的日期格式非法！";
                    return IsValid;
                }
                // The input is the name plus the six code characters, uppercased, so twelve
                // characters; EnSysPassWord therefore splits it into chunks of eight and four.
                reValue = DesUtil.MD5Encrypt(EnSysPassWord(YYID, (ParamName + ParamValue.Substring(2, 6)).ToUpper())).ToUpper();
                // Both sides are uppercased, so the hex comparison ignores case; a code of exactly
                // nine characters is compared with an empty tail and never matches.
                if (reValue != ParamValue.Substring(9, ParamValue.Length - 9).ToUpper())
                {
                    RetStr = "非法授权码！" + ParamValue + ",YYID:" + YYID + "," + ParamName + "," + ParamValue.Substring(2, 6);
                    return IsValid;
                }
                else
                {
                    return true;
                }
            }
            catch (Exception x)
            {
                MessageBox.Show(x.Message);
                return false;
            }
        }

        /// <summary>
        /// Hashes the bytes of the string in the system default encoding, so non-ASCII input can
        /// hash differently under another code page, and returns 32 lowercase hex digits, two per
        /// byte.
        /// </summary>
        public static String MD5Encrypt(String objStr)
        {
            byte[] sor = Encoding.Default.GetBytes(objStr);
            System.Security.Cryptography.MD5 md5 =
                 new System.Security.Cryptography.MD5CryptoServiceProvider();
            byte[] result = md5.ComputeHash(sor);
            StringBuilder strbul = new StringBuilder();
            for (int i = 0; i < result.Length; i++)
            {
                strbul.Append(result[i].ToString("x2"));
            }
            return strbul.ToString();
        }

        /// <summary>
        /// Builds the string that CheckParamDateValid hashes: the id run through the shared Des
        /// instance with a fixed key, then "====", then each chunk of PassWord run through it with
        /// a key derived from the id, then "++++".
        /// </summary>
        private static String EnSysPassWord(String HospitalID, String PassWord)
        {
            String SysPassWord = "";
            HospitalID = HospitalID.Trim();
            PassWord = PassWord.Trim();
            // Ids longer than eight characters yield an empty string instead of an encoded one.
            if (HospitalID.Length > 8)
            {
                return SysPassWord;
            }
            String k_HospitalID = des.EncryStrHex(HospitalID, "YOUR_DES_KEY").ToUpper();
            // Only the first 24 characters are used, giving at most three chunks.
            if (PassWord.Length > 24)
            {
                PassWord = PassWord.Substring(0, 24);
            }
            String r_Str1 = "";
            String r_Str2 = "";
            String r_Str3 = "";
            String r_Str4 = "";
            String r_Str5 = "";
            // Splits into chunks of eight: a 12-character input gives r_Str1 of 8 and r_Str2 of 4,
            // so r_Str3 stays empty and nothing is appended for it.
            if (PassWord.Length > 16)
            {
                r_Str1 = PassWord.Substring(0, 8);
                r_Str2 = PassWord.Substring(8, 8);
                r_Str3 = PassWord.Substring(16, PassWord.Length - 16);
            }
            else if (PassWord.Length > 8)
            {
                r_Str1 = PassWord.Substring(0, 8);
                r_Str2 = PassWord.Substring(8, PassWord.Length - 8);
            }
            else
            {
                r_Str1 = PassWord;
            }
            // The chunk key is the uppercase MD5 hex of the trimmed id, so the same id always
            // yields the same key.
            String k_Str = DesUtil.MD5Encrypt(HospitalID).ToUpper();
            String k_Str1 = des.EncryStrHex(r_Str1, k_Str).ToUpper();
            if (r_Str2.Length > 0)
            {
                r_Str4 = des.EncryStrHex(r_Str2, k_Str).ToUpper();
            }
            if (r_Str3.Length > 0)
            {
                r_Str5 = des.EncryStrHex(r_Str3, k_Str).ToUpper();
            }
            return k_HospitalID + "====" + k_Str1 + r_Str4 + r_Str5 + "++++";
        }

        /// <summary>
        /// Doubles single quotes so the value can sit inside a quoted SQL literal; null is returned
        /// unchanged, and concatenating it adds nothing.
        /// </summary>
        private static string EscapeSqlText(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }
    }
}
