/*
 * Static helpers for a WinForms UI built on DotNetBar controls, plus number parsing, AES string
 * encryption and a JSON POST. The checkbox helpers share one text format: a comma-separated list
 * of checked captions, where a caption ending in a full-width colon is followed by the text of a
 * paired TextBoxX. CheckBoxSelVal with flag 2 produces this format, and FillCheckboxData reads it
 * back. A checkbox and its text box are paired when their names are equal except for the last
 * character. strEncryptByAes and strDecryptByAes wrap AesEncrypt and AesDecrypt with the shared
 * DefaultKey, so both directions must use the same key.
 */
using System;
using System.Linq;
using System.Text;
using System.Data;
using System.Windows.Forms;
using DevComponents.DotNetBar.Controls;
using System.Security.Cryptography;
using System.IO;
using System.Net;
using Encoding = System.Text.Encoding;

namespace Medical.Common.Handler
{
    public class BasicDataHandler
    {
        //默认密钥
        private static string DefaultKey = "CHANGE_ME_16BYTE";
        /// <summary>
        /// 填充复选框
        /// </summary>
        /// <param name="control"></param>
        /// <param name="value"></param>
        public static void FillCheckboxData(Control control, string value)
        {
            // Boxes are only ever checked, never unchecked, so call SetCheckBoxClear first to
            // replace a previous state; null or empty input returns with nothing changed.
            if (string.IsNullOrEmpty(value)) return;

            string[] strVal = value.Split(new string[] { "," }, StringSplitOptions.None);

            // Only direct children of control are scanned, so checkboxes inside nested panels are
            // not reached.
            foreach (Control item in control.Controls)
            {
                if (item is CheckBoxX)
                {
                    CheckBoxX c = (CheckBoxX)item;
                    for (int i = 0; i < strVal.Length; i++)
                    {
                        if (c.Text == strVal[i])
                        {
                            c.Checked = true;
                            // An exact caption match checks the box and skips the remaining tokens
                            // for this checkbox.
                            break;
                        }
                        else if (c.Text.Contains("：") && strVal[i].Contains("：") && c.Text.Substring(0, c.Text.IndexOf("：") + 1) == strVal[i].Substring(0, strVal[i].IndexOf("：") + 1))
                        {
                            // Reached when the captions share the text up to and including the
                            // first full-width colon. For example, caption "Note：" and token
                            // "Note：left arm" put "left arm" into the sibling TextBoxX. This break
                            // leaves only the inner search, so later tokens are still compared.
                            foreach (Control item2 in control.Controls)
                            {
                                if (item2 is TextBoxX && c.Name.Substring(0, c.Name.Length - 1) == item2.Name.Substring(0, item2.Name.Length - 1))
                                {
                                    item2.Text = strVal[i].Substring(strVal[i].IndexOf('：') + 1);
                                    c.Checked = true;
                                    break;
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 复选框被选中的值
        /// </summary>
        /// <param name="control"></param>
        /// <returns></returns>
        public static string CheckBoxSelVal(Control control, int flag)
        {
            // Flag 1 returns the caption of the first checked box in Controls order, flag 2 joins
            // all checked captions, and any other flag returns an empty string.
            string strValue = string.Empty;
            foreach (Control item in control.Controls)
            {
                if (item is CheckBoxX)
                {
                    CheckBoxX cbx = (CheckBoxX)item;
                    if (cbx.Checked)
                    {
                        if (flag == 1)
                        {
                            strValue = cbx.Text;
                            break;
                        }
                        else if (flag == 2)
                        {
                            // The caption must be non-empty here, because Substring with start -1
                            // throws ArgumentOutOfRangeException.
                            if (cbx.Text.Substring(cbx.Text.Length - 1, 1) == "：")
                            {
                                foreach (Control txt in control.Controls)
                                {
                                    TextBoxX txtx = txt as TextBoxX;
                                    if (txtx != null && cbx.Name.Substring(0, cbx.Name.Length - 1) == txtx.Name.Substring(0, txtx.Name.Length - 1))
                                    {
                                        // Caption and typed text run together: "Note：" plus "left
                                        // arm" gives "Note：left arm,", the token shape
                                        // FillCheckboxData splits at the colon. A checked box with
                                        // no paired TextBoxX adds nothing.
                                        strValue += cbx.Text + txtx.Text + ",";
                                        break;
                                    }
                                }
                            }
                            else
                            {
                                strValue += cbx.Text + ",";
                            }
                        }
                    }
                }
            }
            // Flag 2 leaves a trailing comma, which is removed here, so "A,B," becomes "A,B"; flag
            // 1 text is returned as is.
            if (!string.IsNullOrEmpty(strValue))
                strValue = flag == 1 ? strValue : strValue.Substring(0, strValue.Length - 1);
            return strValue;
        }
        /// <summary>
        /// 复选框重置
        /// </summary>
        public static void SetCheckBoxClear(Control control)
        {
            foreach (Control item in control.Controls)
            {
                // Recurses into Panel children, unlike the other helpers, which scan only direct
                // children; every TextBoxX reached is emptied, not just those paired with
                // checkboxes.
                if (item is Panel)
                {
                    SetCheckBoxClear(item);
                }
                else if (item is CheckBoxX)
                {

                    CheckBoxX cbx = (CheckBoxX)item;
                    if (cbx.Checked)
                        cbx.Checked = false;

                }
                else if (item is TextBoxX)
                {
                    TextBoxX tbx = (TextBoxX)item;
                    tbx.Text = "";
                }

            }
        }



        /// <summary>
        /// Returns true as soon as one direct-child CheckBoxX is checked, and false when none is,
        /// including when the container has no checkboxes.
        /// </summary>
        public static bool IsCheckBoxSel(Control control)
        {
            bool isSel = false;
            foreach (Control item in control.Controls)
            {
                if (item is CheckBoxX)
                {
                    CheckBoxX cbx = (CheckBoxX)item;
                    if (cbx.Checked)
                    {
                        isSel = true;
                        break;
                    }
                }
            }
            return isSel;
        }

        /// <summary>
        /// 字符串转int类型
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        public static int ConvertToInt(string str)
        {
            int value;
            // Returns -1 for null, empty or non-numeric text and for values outside int range,
            // such as "12a" or "3000000000".
            return int.TryParse(str, out value) ? value : -1;
        }

        /// <summary>
        /// 字符串转int类型
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        public static int ConvertToInt(string str, int value)
        {
            int result;
            // Parses the same way as the overload above, but the caller picks the fallback, so
            // ConvertToInt("", 0) gives 0.
            return int.TryParse(str, out result) ? result : value;
        }
        /// <summary>
        /// 字符串转double类型
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        public static double ConvertToDouble(string str, double dafault)
        {
            double value;
            // Parses with the current thread culture, which allows group separators, so whether
            // "1,5" reads as 1.5 or 15 depends on that culture; null or invalid text gives
            // dafault.
            return double.TryParse(str, out value) ? value : dafault;
        }
        #region AES加解密

        public static string AesEncrypt(string str, string key)
        {
            // Null or empty input gives null rather than ciphertext, and key is not read in that
            // case.
            if (string.IsNullOrEmpty(str)) return null;
            // Only the first 16 characters are kept. Their UTF-8 bytes must be 16, 24 or 32 long,
            // or setting Key throws, so a shorter key, or one whose characters encode to another
            // byte count, fails.
            if (key.Length > 16) key = key.Substring(0, 16);
            //准备加密的数据
            byte[] plainData = System.Text.Encoding.UTF8.GetBytes(str);

            // No IV is used, so the same text and key give the same output on every call. PKCS7
            // pads to whole 16-byte blocks: 5 bytes become one block (24 Base64 characters), and
            // exactly 16 bytes become 32.
            var rijndaelManaged = new RijndaelManaged()
            {
                Key = System.Text.Encoding.UTF8.GetBytes(key),
                Mode = CipherMode.ECB,
                Padding = PaddingMode.PKCS7
            };
            //获取加密器
            ICryptoTransform ctf = rijndaelManaged.CreateEncryptor();

            //加密
            byte[] finalData = ctf.TransformFinalBlock(plainData, 0, plainData.Length);

            return Convert.ToBase64String(finalData, 0, finalData.Length);
        }
        public static string AesDecrypt(string str, string key)
        {
            if (string.IsNullOrEmpty(str)) return null;
            // The key is truncated the same way as in AesEncrypt, and key, mode and padding must
            // match the encrypting call.
            if (key.Length > 16) key = key.Substring(0, 16);

            // Throws FormatException if str is not valid Base64.
            byte[] encryptedData = Convert.FromBase64String(str);

            var rijndaelManaged = new RijndaelManaged()
            {
                Key = Encoding.UTF8.GetBytes(key),
                Mode = CipherMode.ECB,
                Padding = PaddingMode.PKCS7
            };
            ICryptoTransform ctf = rijndaelManaged.CreateDecryptor();

            // A wrong key normally fails the PKCS7 padding check here and throws
            // CryptographicException.
            byte[] finalData = ctf.TransformFinalBlock(encryptedData, 0, encryptedData.Length);

            return System.Text.Encoding.UTF8.GetString(finalData);
        }

        /// <summary>
        /// AES加密方法
        /// </summary>
        /// <param name="plainStr"></param>
        /// <returns></returns>
        public static string strEncryptByAes(string plainStr)
        {

            // Output can be read back only through strDecryptByAes, or through AesDecrypt with
            // DefaultKey.
            return AesEncrypt(plainStr, DefaultKey);
        }

        /// <summary>
        /// AES解密方法
        /// </summary>
        /// <param name="encryptStr"></param>
        /// <returns></returns>
        public static string strDecryptByAes(string encryptStr)
        {

            return AesDecrypt(encryptStr, DefaultKey);
        }
        #endregion

        /// <summary>
        /// Sends postData as a UTF-8 JSON body by POST and returns the response body decoded as
        /// UTF-8.
        /// </summary>
        public static string GetPage(string posturl, string postData)
        {
            System.IO.Stream outstream = null;
            System.IO.Stream instream = null;
            System.IO.StreamReader sr = null;
            System.Net.HttpWebResponse response = null;
            System.Net.HttpWebRequest request = null;
            System.Text.Encoding encoding = System.Text.Encoding.GetEncoding("UTF-8");
            // Encoding happens before the try, so a null postData throws ArgumentNullException to
            // the caller instead of returning a message.
            byte[] data = encoding.GetBytes(postData);
            // 准备请求...
            try
            {
                // 设置参数
                request = WebRequest.Create(posturl) as HttpWebRequest;
                // A fresh container lets cookies set during redirects be sent back within this
                // request, but no cookies carry over to the next call.
                CookieContainer cookieContainer = new CookieContainer();
                request.CookieContainer = cookieContainer;
                request.AllowAutoRedirect = true;
                request.Method = "POST";
                request.Accept = "application/json";
                request.ContentType = "application/json;charset=utf-8";
                // ContentLength must equal the byte count written below, and it must be set before
                // GetRequestStream.
                request.ContentLength = data.Length;
                outstream = request.GetRequestStream();
                outstream.Write(data, 0, data.Length);
                // Closing the stream completes the body; it must happen before GetResponse.
                outstream.Close();

                //发送请求并获取相应回应数据
                response = request.GetResponse() as HttpWebResponse;
                //直到request.GetResponse()程序才开始向目标网页发送Post请求
                instream = response.GetResponseStream();
                sr = new System.IO.StreamReader(instream, encoding);
                //返回结果
                string content = sr.ReadToEnd();
                return content;
            }
            catch (Exception exp)
            {
                // Any failure returns the exception text where page content would be, including a
                // non-success HTTP status that makes GetResponse throw WebException.
                return exp.Message;
            }
        }

    }
}
