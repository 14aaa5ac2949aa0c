/*
 * Static helpers grouped by concern; the only state they share is two cached fields. INI access
 * wraps the kernel32 profile functions: the string overloads return one value, the byte-buffer
 * overloads return NUL-separated name lists that are split into lists, and the browser-path
 * lookups build on these reads. Input-method handling hooks Enter on every control of a form and
 * Paint on the form itself, and each event switches a full-shape IME to half-shape through imm32.
 * The remaining helpers are independent conversions and checks: pinyin initials, full-width
 * digits, byte-width padding, Oracle error text, SQL keyword screening, MD5, and phone and IP
 * patterns.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.Management;
using System.Net;
using System.Runtime.InteropServices;
using System.Xml;
using System.Text.RegularExpressions;
using Medical.Entity;
using Medical.Entity.Common;
using Medical.Common.Controls;
using System.Data.OracleClient;
using System.Data.Common;
using System.Data.SQLite;


namespace Medical.Common.Util
{
    /// <summary>
    /// 常用工具类
    /// </summary>
    public class OtherTool
    {

        // 输入法信息
        public const Int32 IME_CMODE_FULLSHAPE = 0x0008;
        /// <summary>
        /// Used by ChangeControlIme: when the conversion mode has the IME_CMODE_FULLSHAPE bit, this
        /// hotkey is simulated to toggle the IME to half-shape.
        /// </summary>
        public const Int32 IME_CHOTKEY_SHAPE_TOGGLE = 0x11;

        //引入动态链接库 加密函数
        [DllImport("EncryptText.dll")]
        public static extern string Encrypt(string input);
        //引入动态链接库 解密函数
        [DllImport("EncryptText.dll")]
        public static extern string Decrypt(string input);

        //自动升级函数
        [DllImport("autoUpdateDzbl.dll")]
        public static extern bool AutoUpdate();
        /// <summary>
        /// 读写ini文件用到的函数
        /// </summary>
        [DllImport("kernel32", CharSet = CharSet.Unicode)]
        private static extern int GetPrivateProfileString(string section,
            string key, string def, StringBuilder retVal,
            int size, string filePath);
        [DllImport("kernel32", CharSet = CharSet.Unicode)]
        private static extern long WritePrivateProfileString(string section,
            string key, string val, string filePath);
        /// <summary>
        /// This overload is declared without CharSet, so it uses the ANSI entry point and fills raw
        /// bytes; the list readers decode them with Encoding.Default.
        /// </summary>
        [DllImport("kernel32")]
        private static extern int GetPrivateProfileString(string section,
          string key, string def, Byte[] retVal,
          int size, string filePath);

        /// <summary>
        /// Input-method functions that ChangeControlIme uses to read and toggle the IME of a window
        /// handle.
        /// </summary>
        [DllImport("imm32.dll")]
        public static extern IntPtr ImmGetContext(IntPtr hwnd);
        [DllImport("imm32.dll")]
        public static extern bool ImmGetOpenStatus(IntPtr himc);
        [DllImport("imm32.dll")]
        public static extern bool ImmSetOpenStatus(IntPtr himc, bool b);
        [DllImport("imm32.dll")]
        public static extern bool ImmGetConversionStatus(IntPtr himc, ref Int32 lpdw, ref Int32 lpdw2);
        [DllImport("imm32.dll")]
        public static extern int ImmSimulateHotKey(IntPtr hwnd, Int32 lngHotkey);


        /// <summary>
        /// 获取本地主机名
        /// </summary>
        public static string GetHostName()
        {
            return Dns.GetHostName();
        }

        /// <summary>
        /// 获取本地主机IP地址
        /// </summary>
        private static string ip = "";

        public static string GetIPAddress()
        {
            try
            {
                if (!ip.Equals("")) return ip;
                if (ip.Equals(""))
                {
                    //根据主机名取IP
                    IPHostEntry hostEntry = System.Net.Dns.Resolve(System.Net.Dns.GetHostName());
                    IPAddress[] ips = hostEntry.AddressList;
                    // An empty address list throws here, which leads to the catch and then the
                    // loopback fallback below.
                    ip=ips[0].ToString();
                    if (ips.Length > 1)
                    {
                        string strMaxIp = ip;
                        foreach (IPAddress IPTmp in ips)
                        {
                            string ipStr = IPTmp.ToString();
                            if (ipStr == null || ipStr.Equals("")) continue;
                            if (ipStr.CompareTo(strMaxIp) > 1)
                            {
                                strMaxIp = ipStr;
                            }
                        }
                        ip = strMaxIp;
                    }
                }
            }
            catch (Exception e)
            {
                MessageBox.Show(e.ToString());
            }
            if (ip.Equals("")) ip = "127.0.0.1";
            return ip;
        }

        /// <summary>
        /// 获取本机MAC地址
        /// </summary>
        private static string mac = "";
        public static string GetMacAddress()
        {
            // The MAC is cached once a non-empty result is found. If no IP-enabled adapter reports
            // one, an empty string is returned and the WMI query runs again on the next call.
            if (!mac.Equals("")) return mac; ;

            //获取网卡硬件地址
            ManagementClass mc = new ManagementClass("Win32_NetworkAdapterConfiguration");
            ManagementObjectCollection moc = mc.GetInstances();
            string macAddress = "";
            foreach (ManagementObject mo in moc)
            {
                // Only adapters whose IPEnabled property reads "true" are considered; the first
                // non-empty MAC among them seeds mac.
                if (mo["IPEnabled"].ToString().ToLower() == "true")
                {
                    macAddress = mo["MacAddress"].ToString();
                    if (macAddress == null || macAddress.Equals("")) continue;
                    if (mac.Equals("")) { mac = macAddress; }
                    else if (macAddress.CompareTo(mac) > 1)
                    {
                        mac = macAddress;
                    }
                }
            }
            return mac;
        }

        /// <summary>
        /// 读取ini文件指定项的值
        /// </summary>
        public static string ReadValueFromIniFile(string Section, string Key, string filePath)
        {
            // The value is read into a 2024-character buffer, so longer values are cut; a missing
            // key or file yields the empty default.
            StringBuilder val = new StringBuilder(2024);
            int i = GetPrivateProfileString(Section, Key, "", val, 2024, filePath);
            return val.ToString();
        }

        /// <summary>
        /// 将所有section的名称读到一个字符串数组里，以Null值做數组的结束。
        /// </summary>
        public static List<string> ReadSectionListFromIniFile(string filePath)
        {
            List<string> list = new List<string>();
            Byte[] bytes = new Byte[16384];
            // With a null section, the API fills the buffer with every section name, each ended by
            // a zero byte, and returns the count of characters copied. The size passed is 16383,
            // so one byte of the array stays spare.
            int i = GetPrivateProfileString(null, null, null, bytes, bytes.GetUpperBound(0), filePath);
            if (i != 0)
            {
                int j = 0;
                string s = "";
                for (int h = 0; h < i; h++)
                {
                    // Each zero byte closes a name, and h > j drops empty pieces. Example: bytes
                    // A,0,B,C,0 with i = 5 give "A" at h = 1 and "BC" at h = 4.
                    if (bytes[h] == 0)
                    {
                        if (h > j)
                        {
                            string str = System.Text.Encoding.Default.GetString(bytes, j, h - j);
                            list.Add(str);
                        }
                        j = h + 1;
                    }
                }
            }
            return list;

        }
        /// <summary>
        /// 将指定section的所有Key的名称读到一个字符串数组里，以Null值做數组的结束。
        /// </summary>
        public static List<string> ReadSectionKeyListFromIniFile(string Section, string filePath)
        {
            List<string> list = new List<string>();
            Byte[] bytes = new Byte[16384];
            // Splits the same way as ReadSectionListFromIniFile; a null key makes the API list the
            // key names of Section instead of section names.
            int i = GetPrivateProfileString(Section, null, null, bytes, bytes.GetUpperBound(0), filePath);
            if (i != 0)
            {
                int j = 0;
                string s = "";
                for (int h = 0; h < i; h++)
                {
                    if (bytes[h] == 0)
                    {
                        if (h > j)
                        {
                            string str = System.Text.Encoding.Default.GetString(bytes, j, h - j);
                            list.Add(str);
                        }
                        j = h + 1;
                    }
                }
            }
            return list;
        }

        /// <summary>
        /// 读取ini文件指定项的值
        /// </summary>
        /// <param name="defaultValue">文件不存在或则是取出来的值为空取得默认值</param>
        public static string ReadValueFromIniFile(string Section, string Key, string filePath, string defaultValue)
        {
            // A missing file, a missing key and an empty value all return defaultValue. Values
            // longer than 254 characters are cut by the 255-character buffer, which includes the
            // terminator.
            if (!ExistFile(filePath))
            {
                return defaultValue;
            }
            StringBuilder val = new StringBuilder(255);
            int i = GetPrivateProfileString(Section, Key, "", val, 255, filePath);
            if (val == null || val.ToString() == "")
            {
                return defaultValue;
            }
            return val.ToString();
        }

        /// <summary>
        /// 读取ini的段落里的一个键值，返回字符
        /// </summary>
        public static string INI_ReadString(string INI_Path, string section, string key, string Default)
        {
            Byte[] Buffer = new Byte[128];
            // Default is passed to the API, so a missing key returns it. Only the bufLen bytes
            // actually copied are decoded, using the ASCII code page, and the result is trimmed.
            int bufLen = GetPrivateProfileString(section, key, Default, Buffer, 128, INI_Path);
            string s = Encoding.GetEncoding(Encoding.ASCII.CodePage).GetString(Buffer, 0, bufLen);
            return s.Trim();
        }

        /// <summary>
        /// 写ini文件指定项的值
        /// </summary>
        public static void WriteValueIntoIniFile(string Section, string Key, string val, string filePath)
        {
            long i = WritePrivateProfileString(Section, Key, val, filePath);
        }

        /// <summary>
        /// 判断文件是否存在
        /// </summary>
        public static bool ExistFile(string filePath)
        {
            return System.IO.File.Exists(filePath);
        }




        /// <summary>
        /// 依照位数获得随机数数字
        /// </summary>
        /// <param name="numberCount">生成数字的位数</param>
        /// <param name="addDate">是否在随机数数字加入年月日时分秒</param>
        public static string GetRandomNumber(int numberCount, bool addDate)
        {
            // Counts above 9 are refused because the upper bound of 10^count - 1 would no longer
            // fit in an int.
            if (numberCount > 9) { return ""; }
            int minValue = 1;
            int maxValue = 10;
            int num = 0;
            String strNum = "";

            Random random = new Random();
            // Each pass adds a digit to both bounds. For numberCount 3 this gives minValue 100 and
            // maxValue 1000, then 999 after the decrement; Next excludes the upper bound, so the
            // result lies in 100..998. Counts of 0 or 1 skip the loop and give 1..8.
            for (int i = 1; i < numberCount; i++)
            {
                minValue = minValue * 10;
                maxValue = maxValue * 10;
            }
            maxValue--;
            num = random.Next(minValue, maxValue);
            strNum = Convert.ToString(num);

            if (addDate)
            {
                // Appends a 14-digit local timestamp after the random digits.
                strNum += DateTime.Now.ToString("yyyyMMddHHmmss");
            }

            return strNum;
        }

        /// <summary>    
        /// 从XmlDocument类中检索Xml的字符。    
        /// </summary>
        /// <param name="doc">XmlDocument的实例。</param>
        /// <returns>从doc中检索出来的字符串。</returns>
        public static string ConvertXmlToString(ref XmlDocument doc)
        {
            System.IO.MemoryStream stream = new System.IO.MemoryStream();
            System.Xml.XmlTextWriter writer = new System.Xml.XmlTextWriter(stream, null);
            // The declaration is written by hand before Save. The writer was created with a null
            // encoding, which XmlTextWriter treats as UTF-8.
            writer.WriteProcessingInstruction("xml", "version=\"1.0\" encoding=\"UTF-8\"");
            doc.Save(writer);
            System.IO.StreamReader sr = new System.IO.StreamReader(stream, System.Text.Encoding.UTF8);
            // The stream must be rewound before ReadToEnd, because writing left the position at
            // the end.
            stream.Position = 0;

            string strXmlString = sr.ReadToEnd();

            sr.Close();
            stream.Close();

            return strXmlString;
        }

        /// <summary>
        /// 验证IP段
        /// </summary>
        public static bool isIpAddress(string s)
        {
            string reg = @"(((2[0-4]\d)|(25[0-5]))|(1\d{2})|([1-9]\d)|(\d))[.](((2[0-4]\d)|(25[0-5]))|(1\d{2})|([1-9]\d)|(\d))[.](((2[0-4]\d)|(25[0-5]))|(1\d{2})|([1-9]\d)|(\d))[.](((2[0-4]\d)|(25[0-5]))|(1\d{2})|([1-9]\d)|(\d))";
            return Regex.IsMatch(s, reg);
        }


        /// <summary>
        /// 获取中文拼音码
        /// </summary>
        public static string GetPYString(string str)
        {
            string tempStr = "";
            foreach (char c in str)
            {
                // Printable ASCII (33–126) and space are kept, the full-width parentheses U+FF08
                // and U+FF09 become ASCII ones, and every other character is looked up by
                // GetPYChar.
                if ((c >= 33 && c <= 126) || c == 32 || c == 65289 || c == 65288)

                {
                    //不是中文
                    if (c == 65289 || c == 65288) {
                        if (c == 65288) tempStr += "(";
                        if (c == 65289) tempStr += ")";
                    } else tempStr += c.ToString();
                }
                else
                {
                   tempStr += GetPYChar(c.ToString());
                }
            }
            return tempStr;
        }

        //获取单个拼音码  
        public static string GetPYChar(string c)
        {
            byte[] array = new byte[2];
            array = System.Text.Encoding.GetEncoding("gb2312").GetBytes(c);
            // The two GB2312 bytes form one big-endian number that is compared against ascending
            // bounds, and the first bound above it picks the letter. Example: bytes B0,C5 give i =
            // 0xB0C5, which is not below 0xB0C5 but is below 0xB2C1, so the result is "b". Values
            // below the first bound give "*", and values above the last give "* ".
            int i = array[0] * 256 + array[1];
            if (i < 0xB0A1) return "*";
            if (i < 0xB0C5) return "a";
            if (i < 0xB2C1) return "b";
            if (i < 0xB4EE) return "c";
            if (i < 0xB6EA) return "d";
            if (i < 0xB7A2) return "e";
            if (i < 0xB8C1) return "f";
            if (i < 0xB9FE) return "g";
            if (i < 0xBBF7) return "h";
            if (i < 0xBFA6) return "j";
            if (i < 0xC0AC) return "k";
            if (i < 0xC2E8) return "l";
            if (i < 0xC4C3) return "m";
            if (i < 0xC5B6) return "n";
            if (i < 0xC5BE) return "o";
            if (i < 0xC6DA) return "p";
            if (i < 0xC8BB) return "q";
            if (i < 0xC8F6) return "r";
            if (i < 0xCBFA) return "s";
            if (i < 0xCDDA) return "t";
            if (i < 0xCEF4) return "w";
            if (i < 0xD1B9) return "x";
            if (i < 0xD4D1) return "y";
            if (i < 0xD7FA) return "z";
            return "* ";
        }

        /// <summary>
        /// 复制文件
        /// </summary>
        public static string CopyFile(string sourePath, string destPath)
        {
            // File.Copy without overwrite fails on an existing target, so the target is deleted
            // first; a missing source still throws after the delete.
            if (System.IO.File.Exists(destPath)) {
                System.IO.File.Delete(destPath);
            }
            System.IO.File.Copy(sourePath, destPath);
            return destPath;
        }


        /// <summary>
        /// 初始化下啦菜单值
        /// </summary>
        public static void SetComboBoxIndexPub(ComboBox cmb, string text)
        {
            foreach (object obj in cmb.Items)
            {
                // Compares each item's ToString text and selects the first equal item; with no
                // match the current selection stays.
                if (obj.ToString() == text)
                {
                    cmb.SelectedItem = obj;
                    break;
                }
            }
        }

        /// <summary>
        /// 判断是不是数值
        /// </summary>
        public static bool IsNumeric(string value)
        {

            // Every part of the pattern is optional, so besides "12", "-3" and "4.5" it also
            // accepts "+", "." and ".5"; "1.2.3" and "1e5" fail.
            if (value == "")
            {
                return false;
            }
            string pattern = @"^[+-]?\d*[.]?\d*$";
            return Regex.IsMatch(value, pattern);

        }

        /// <summary>
        /// 输入的全角字符转为半角
        /// </summary>
        public static string NumberTran(string value)
        {
            char[] vStr = value.ToCharArray();
            string strContent = "";
            for (int i = 0; i < vStr.Length; i++)
            {
                string vTran = "";
                // Only the ten full-width digits are mapped. Every other character, including
                // full-width letters and signs, passes through unchanged; for example "１２a"
                // becomes "12a".
                switch (vStr[i])
                {
                    case '０':
                        vTran = "0";
                        break;
                    case '１':
                        vTran = "1";
                        break;
                    case '２':
                        vTran = "2";
                        break;
                    case '３':
                        vTran = "3";
                        break;
                    case '４':
                        vTran = "4";
                        break;
                    case '５':
                        vTran = "5";
                        break;
                    case '６':
                        vTran = "6";
                        break;
                    case '７':
                        vTran = "7";
                        break;
                    case '８':
                        vTran = "8";
                        break;
                    case '９':
                        vTran = "9";
                        break;
                    default:
                        vTran = vStr[i].ToString();
                        break;
                }
                strContent += vTran;
            }
            // strContent is empty only when value is empty, and in that case value itself is
            // returned.
            if (strContent == "")
            {
                return value;
            }
            else
            {
                return strContent;
            }
        }

        /// <summary>
        /// 设定当前窗窗体上所有控件的输入自动为英文 
        /// </summary>
        /// <param name="frm">窗体对象</param>
        public static void SetIme(Form frm)
        {
            // Paint re-applies the setting to the form's own handle, and ChangeAllControl hooks
            // Enter on the form and on every nested control present now; controls added later are
            // not hooked.
            frm.Paint += new PaintEventHandler(frm_Paint);
            ChangeAllControl(frm);
        }

        /// <summary>
        /// 设置控件当前输入法为英文
        /// </summary>
        /// <param name="ctl">界面上的控件</param>
        public static void SetIme(Control ctl)
        {
            ChangeAllControl(ctl);
        }

        /// <summary>
        /// 设置控件当前输入法为英文
        /// </summary>
        /// <param name="Handel">界面上的控件句柄</param>
        public static void SetIme(IntPtr Handel)
        {
            ChangeControlIme(Handel);
        }

        /// <summary>
        /// 递归获取窗体上所有的控件递归获取窗体上所有的控件
        /// </summary>
        /// <param name="ctl">窗体对象</param>
        private static void ChangeAllControl(Control ctl)
        {
            try
            {
                // The recursion follows Controls, so children of containers such as panels are
                // hooked too; an exception ends the walk of that branch.
                ctl.Enter += new EventHandler(ctl_Enter);
                foreach (Control c in ctl.Controls)
                    ChangeAllControl(c);
            }
            catch { }
        }

        /// <summary>
        /// 窗体Paint时事件：给该窗体上的所有控件还原去掉了的输入法
        /// </summary>
        /// <param name="sender">事件源</param>
        /// <param name="e">PaintEventArgs</param>
        private static void frm_Paint(object sender, PaintEventArgs e)
        {
            ChangeControlIme(sender);
        }

        /// <summary>
        /// 控件Enter时事件
        /// </summary>
        /// <param name="sender">事件源</param>
        /// <param name="e">EvnetArgs</param>
        private static void ctl_Enter(object sender, EventArgs e)
        {

            try
            {
                ChangeControlIme(sender);
            }
            catch { }
        }

        /// <summary>
        /// 更改控件输入法
        /// </summary>
        /// <param name="sender">控件</param>
        private static void ChangeControlIme(object sender)
        {
            try
            {
                Control con = (Control)sender;
                ChangeControlIme(con.Handle);
            }
            catch { }
        }

        private static void ChangeControlIme(IntPtr h)
        {
            try
            {
                IntPtr himc = ImmGetContext(h);
                // Nothing changes unless the IME is open, its conversion status can be read, and
                // the full-shape bit is set. In that case the shape-toggle hotkey is simulated,
                // which switches the IME to half-shape.
                if (ImmGetOpenStatus(himc))
                {
                    Int32 ConversionMode = 0, SentenceMode = 0;
                    bool immRet = ImmGetConversionStatus(himc, ref ConversionMode, ref SentenceMode);
                    if (immRet)
                    {
                        if ((ConversionMode & OtherTool.IME_CMODE_FULLSHAPE) > 0)
                            ImmSimulateHotKey(h, OtherTool.IME_CHOTKEY_SHAPE_TOGGLE);
                    }

                }
            }
            catch { }
        }



        /// <summary>
        /// 零填充函数过场，极端情况下无法用
        /// </summary>
        public static string padRightEx(string str, int totalByteCount, char replaceCh)
        {
            Encoding coding = System.Text.Encoding.GetEncoding("gb2312");
            int dcount = 0;
            foreach (char ch in str.ToCharArray())
            {
                // Characters that GB2312 encodes in two bytes count once more, so the padded text
                // fills totalByteCount bytes. Example: two Chinese characters plus "ab" with
                // totalByteCount 10 are padded to 8 characters, giving 4 + 2 + 4 fill bytes. A
                // string already longer than the width is returned as is.
                if (coding.GetByteCount(ch.ToString()) == 2)
                    dcount++;
            }
            string w = str.PadRight(totalByteCount - dcount, replaceCh);
            return w;
        }

        /// <summary>
        /// 计算字符串长度 TURE length 全角两个半角一个
        /// </summary>
        public static int trueLength(string str)
        {
            int r = 0;

            int le = str.Length;
            string thiestr = "";//当前字符
            int ascstr;
            for (int j = 0; j < le; j++)
            {
                thiestr = str.Substring(j, 1);
                ascstr = Convert.ToChar(thiestr);
                // Any character above 127 counts as two; for example "ab中" gives 4.
                if (ascstr < 0 || ascstr > 127)
                    r = r + 2;
                else
                    r++;
            }
            return r;
        }

        public static string oraMessageToStr(string oraMessage)
        {
            string reMessage = oraMessage;
            try
            {
                int betweenIndex = oraMessage.LastIndexOf("ORA-20003:");

                if (betweenIndex == -1)
                {
                    betweenIndex = oraMessage.LastIndexOf("ORA-20903:");
                }

                if (betweenIndex >= 0 && oraMessage.IndexOf("ORA-06512:") >= 0)
                {
                    
                    reMessage = oraMessage.Substring(betweenIndex + 10);
                    betweenIndex = reMessage.LastIndexOf("ORA-06512:");
                    reMessage = reMessage.Substring(0, betweenIndex).Trim();
                    
                }
                else
                {
                    betweenIndex = oraMessage.LastIndexOf("ORA-20010:");

                    // Otherwise, 20010 (with an ORA-06512 entry), then 20908, then 20903 are tried
                    // in that order. The text after the code ends at the last "。*" or "!*" marker,
                    // and the 20010 branch also tries "！*". When no marker is found, Substring(0,
                    // -1) throws and the catch returns the original message.
                    if (oraMessage.LastIndexOf("ORA-20010:") >= 0 && oraMessage.IndexOf("ORA-06512:") >= 0)
                    {
                        reMessage = oraMessage.Substring(betweenIndex + 10);
                        betweenIndex = reMessage.LastIndexOf("。*");
                        if (betweenIndex == -1)
                        {
                            betweenIndex = reMessage.LastIndexOf("！*");
                        }
                        if (betweenIndex == -1)
                        {
                            betweenIndex = reMessage.LastIndexOf("!*");
                        }
                        reMessage = reMessage.Substring(0, betweenIndex).Trim();
                    }
                    else if (oraMessage.LastIndexOf("ORA-20908:") >= 0)
                    {
                        betweenIndex = oraMessage.LastIndexOf("ORA-20908:");
                        reMessage = oraMessage.Substring(betweenIndex + 10);
                        betweenIndex = reMessage.LastIndexOf("。*");
                        if (betweenIndex == -1)
                        {
                            betweenIndex = reMessage.LastIndexOf("!*");
                        }
                        reMessage = reMessage.Substring(0, betweenIndex).Trim();
                    }
                    else if (oraMessage.LastIndexOf("ORA-20903:") >= 0)
                    {
                        betweenIndex = oraMessage.LastIndexOf("ORA-20903:");
                        reMessage = oraMessage.Substring(betweenIndex + 10);
                        betweenIndex = reMessage.LastIndexOf("。*");
                        if (betweenIndex == -1)
                        {
                            betweenIndex = reMessage.LastIndexOf("!*");
                        }
                        reMessage = reMessage.Substring(0, betweenIndex).Trim();

                    }
                }
            }
            catch
            {
            }

            return reMessage;
        }

        /// <summary>
        /// 检查字符串中是否包含了SQL语句
        /// </summary>
        public static bool ProcessSqlStr(string Str)
        {
            bool returnValue = true;

            try
            {
                // Empty or whitespace-only input passes; a null input throws inside the try and is
                // reported as false.
                if (Str.Trim() != "")
                {
                    string SqlStr = "exec|insert+|select+|delete|update|count|chr|mid|master+|truncate|char|declare|drop+|drop+table|creat+|create|*|iframe|script|";

                    SqlStr += "exec+|insert|delete+|update+|count(|count+|chr+|+mid(|+mid+|+master+|truncate+|char+|+char(|declare+|drop+table|creat+table";

                    string[] anySqlStr = SqlStr.Split('|');
                    // Matching is a plain substring test on the lower-cased text, so ordinary
                    // words that contain a keyword, such as "account" containing "count", or any
                    // "*", also fail the check.
                    foreach (string s in anySqlStr)
                    {
                        // A plus sign in a keyword stands for a space, as in URL-encoded text.
                        if (Str.ToLower().Replace('+', ' ').IndexOf(s.Replace('+', ' ')) >= 0)
                        {
                            returnValue = false;
                            break;
                        }
                    }
                
                }
            }

            catch
            {
                returnValue = false;
            }

            return returnValue;
        }

        /// <summary>
        /// 检查字符串是否包含SQL危险字符
        /// </summary>
        public static bool IsSafeSqlString(string str)
        {
            // Returns false if the text contains any of - ; , / ( ) [ ] { } % @ * ! ' or |; for
            // example "a-b" fails.
            return !Regex.IsMatch(str, @"[-|;|,|\/|\(|\)|\[|\]|\}|\{|%|@|\*|!|\']");
        }

        /// <summary>
        /// 特有字符检测(叉号,竖线)防注入
        /// </summary>
        public static string mashSQL(string str)
        {
            if (null == str)
                return "";

             // Null becomes empty and each single quote is doubled so the text can sit inside a
             // quoted SQL literal; for example O'Neil becomes O''Neil.
             str = str.Replace("'", "''");
            return str;
        }


        /// <summary>
        /// 检查URL是否可以连接，当前始终返回可用
        /// </summary>
        public static bool IsUseUrl(string url, string model)
        {
            return true;
        }

        /// <summary>
        /// 根据系统参数设置错误返回码
        /// </summary>
        public static string GetErrorModelBySysParam(string paramStr, string defaultValue)
        {
            string errorModel = "";
            // The remark holds value:text pairs separated by commas, and the parameter's current
            // value picks the pair. Example: the remark "1:stop，2:warn" with value 2 becomes
            // "1:stop,2:warn"; only "2:warn" contains "2", giving "warn".
            string tempRemark = SystemUtil.GetSystemParamRemark(paramStr);
            string tempParameter = SystemUtil.GetSystemParameter(paramStr);
            if (!string.IsNullOrEmpty(tempRemark))
            {
                tempRemark = tempRemark.Replace("，", ",");
                if (tempRemark.IndexOf(",") > 0)
                {
                    string[] tempsubRemark = tempRemark.Split(',');
                    foreach (string subRemark in tempsubRemark)
                    {
                        // Contains is a substring test and later matches overwrite earlier ones,
                        // so with values such as 1 and 11, the last segment that contains the
                        // value wins.
                        if (subRemark.Contains(tempParameter))
                        {
                            errorModel = subRemark.Replace(tempParameter + ":", "");
                        }
                    }
                }
                else
                {
                    // A remark with no comma after its first character is used whole, minus the
                    // "value:" prefix.
                    errorModel = tempRemark.Replace(tempParameter + ":", "");
                }
            }
            else
            {
                errorModel = defaultValue;
            }
            // An empty result also falls back to defaultValue, for example when no segment
            // contains the value.
            if (string.IsNullOrEmpty(errorModel))
            {
                errorModel = defaultValue;
            }

            return errorModel;
        }


        public static string TransOracleParam(DbParameter[] parameters) {
            if (parameters != null && parameters.Length > 0) {
                StringBuilder reStr = new StringBuilder();
                reStr.Append("parameters ");
                // Each element is cast to OracleParameter, so other DbParameter types throw.
                // Output looks like "parameters id=5 name=x ", with a trailing space.
                foreach (OracleParameter tmpParam in parameters) {
                    reStr.Append(tmpParam.ParameterName).Append("=").Append(tmpParam.Value).Append(" ");
                }
                return reStr.ToString();
            }
            return "";
        }
        /// <summary>
        /// 针对vs 抛出的异常新加行号显示
        /// </summary>
        public static string GetVsCodeStr(string exStr) {
            // Works on exception text in which 位置 precedes a file path and 行号 precedes a line
            // number, as in localized stack traces. Input with no 行号 after position 0 is returned
            // unchanged.
            int lineIndex = exStr.IndexOf("行号");
            string retStr = "";
            if (lineIndex > 0)
            {
                retStr = exStr;
                int lineNum =0;
                if (exStr.IndexOf("\r")>-1) {
                    string[] strArr = exStr.Split('\r');
                    if (strArr.Length > 0)
                    {
                        foreach (string lintStr in strArr)
                        {
                            int temlineIndex = lintStr.IndexOf("行号");
                            if (temlineIndex > -1)
                            {
                                int.TryParse(lintStr.Substring(temlineIndex).Replace("行号", "").Trim(), out lineNum);
                                if (lineNum > 0)
                                {
                                    int fileIndex = lintStr.IndexOf("位置");
                                    string filePath = lintStr.Substring(fileIndex, temlineIndex - fileIndex - 1).Replace("位置", "");
                                    string[] strLineArr = System.IO.File.ReadAllLines(filePath, Encoding.UTF8);
                                    if (strLineArr.Length > lineNum) {
                                        retStr = retStr.Replace(lineNum.ToString(), lineNum + "  代码块：" + strLineArr[lineNum - 1]);
                                    }
                                }
                            }
                        }
                    }
                }
                else {
                    int.TryParse(exStr.Substring(lineIndex).Replace("行号", "").Trim(), out lineNum);
                    if (lineNum > 0)
                    {
                        int fileIndex = exStr.IndexOf("位置");
                        string filePath = exStr.Substring(fileIndex, lineIndex - fileIndex - 1).Replace("位置", "");
                        string[] strLineArr = System.IO.File.ReadAllLines(filePath);
                        if (strLineArr.Length > lineNum)
                        {
                            retStr += exStr.Replace(lineNum.ToString(), lineNum + "  代码块：" + strLineArr[lineNum - 1]);
                        }
                    }
                }
                return retStr;
            }
            else return exStr;
        }
        
        /// <summary>
        /// 设置浏览器的路径
        /// </summary>
        public static string GetBrowserPath() {
            string tempFileName = "BrowserSetting.ini";
            //设置路径
            string tempFilePath = System.Windows.Forms.Application.StartupPath + @"\" + tempFileName;
            string path = "";
            // Keys path, path1 … path4 in section Browser are tried in turn, and the first one
            // naming an existing file wins. Otherwise the value of path4, possibly empty, is
            // returned.
            for (int i = 0; i < 5; i++) {
                string tempKey = "path";
                if (i != 0) {
                    tempKey = "path" + i.ToString();
                }
                path = ReadValueFromIniFile("Browser", tempKey, tempFilePath).Trim();
                if (!string.IsNullOrEmpty(path) && System.IO.File.Exists(path)) {
                    break;
                }
            }
            
            return path;
        }

        /// <summary>
        /// 检验手机格式
        /// </summary>
        public static bool CheckPhone(string phone)
        {
            // Accepts either a landline or a mobile number. A landline is 0 plus two or three
            // digits, an optional hyphen, seven or eight digits, and an optional -ext of three to
            // five digits. A mobile is eleven digits whose prefix is 13x, 14x, 15x other than 154,
            // or 16x to 19x.
            string reg = @"^(0\d{2,3}-?\d{7,8}(-\d{3,5}){0,1})|(((13[0-9])|(15([0-3]|[5-9]))|(18[0-9])|(16[0-9])|(17[0-9])|(19[0-9])|(14[0-9]))\d{8})$";

            return Regex.IsMatch(phone, reg);
        }

        /// <summary>
        /// 获取不同接口调用外部浏览器的路径
        /// </summary>
        public static string GetBrowserPath(string typeName)
        {
            string tempFileName = "BrowserSetting.ini";
            //设置路径
            string tempFilePath = System.Windows.Forms.Application.StartupPath + @"\" + tempFileName;
            string path = "";
            string tempKey = "path";
            string tempIni = string.Empty;
            bool isPath = true;


            //读数据库
            List<NameValueEntity> argumentList = CommonHandler.GetBasicDataByNameValue("BM_TYZD00", "", "MC0000", "BH0000", "ZDMC00='外部链接调用地址' and YXBZ00='1'");
            if (argumentList != null && argumentList.Count > 0) {
                foreach (NameValueEntity nve in argumentList) {
                    //判断是HTTP URL调用 还是lis 还是病理
                    if (nve.Name == typeName && (nve.Value.ToString() == "2" || nve.Value.ToString() == "3" || nve.Value.ToString() == "4" || nve.Value.ToString() == "10"))
                       return nve.Value.ToString();
                }
            }

            //设置路径
            if (!System.IO.File.Exists(tempFilePath))
            {
                // Unlike the parameterless overload, a missing ini file returns an empty string
                // before any key is read.
                return "";
            }
            else {
                if (isPath) {
                    for (int i = 0; i < 5; i++) {
                        tempKey = "path";
                        if (i != 0) {
                            tempKey = "path" + i.ToString();
                        }
                        path = ReadValueFromIniFile("Browser", tempKey, tempFilePath).Trim();
                        if (!string.IsNullOrEmpty(path) && System.IO.File.Exists(path))
                        {
                            break;
                        }
                    }
                }
                
            }

            return path;
        }


        /// <summary>
        /// 获取医嘱调用外部链接的地址
        /// </summary>
        public static string GetAdviceBrowserPath(string typeName)
        {
            //读数据库
            List<NameValueEntity> argumentList = CommonHandler.GetBasicDataByNameValue("BM_TYZD00", "", "MC0000", "BH0000", "ZDMC00='医嘱外部链接调用地址' and YXBZ00='1'");
            if (argumentList != null && argumentList.Count > 0)
            {
                // Only the first entry's value is returned; a null or empty result list gives an
                // empty string.
                foreach (NameValueEntity nve in argumentList)
                {
                    return nve.Value.ToString() ;
                }
            }

            return "";
        }

        /// <summary>
        /// 设置看一看URL
        /// </summary>
        public static string SetKYUrl(string zyh000,string userid,string userName,string deptid,string deptName) {
            string url = SystemUtil.GetSystemParameter("ZS_KYGLDZ");
            string path = string.Empty;
            // A null or "N" parameter yields an empty string. Otherwise each marker word in the
            // template is replaced by the matching argument.
            if (url != null&&url!="N")
            {
                path = url.Replace("卡号", zyh000).Replace("当前科室编码",deptid).Replace("科室名称",deptName).Replace("当前医生编号",userid).Replace("当前医生姓名",userName);
            }
            return path;
        }

        /// <summary>
        /// 打开浏览器，并打开URL
        /// </summary>
        public static void OpenUrl(string url, string path) {
            // With an existing browser executable, the URL is passed as its argument. Otherwise
            // the URL itself is started, which leaves the choice of program to the shell's default
            // handler.
            if (!string.IsNullOrEmpty(path) && System.IO.File.Exists(path))
            {
                System.Diagnostics.Process.Start(path, url);
            }
            else
            {
                System.Diagnostics.Process.Start(url);
            }
        }
        /// <summary>
        /// MD5 32位小写加密方式
        /// </summary>
        public static string MD5Encrypt32(string str)
        {
            string pwd = str; //初始化密码
            string Append = "";
            //转换为两位16进制的字符串
            System.Security.Cryptography.MD5 md5 = System.Security.Cryptography.MD5.Create();
            // Unlike SecurityMD5.GetMD5, no Offset prefix is added, so the two give different
            // hashes for the same input; "x2" already pads each byte to two digits.
            byte[] hash = md5.ComputeHash(Encoding.UTF8.GetBytes(pwd));
            for (int i = 0; i < hash.Length; i++)
            {
                Append += hash[i].ToString("x2");
            }
            return Append;

        }

    }
}
