/*
 * Wraps a native USB-key certificate library and a COM interop assembly behind static helpers that
 * read the signing certificate and its serial number, sign text or a file's contents, and fetch an
 * encrypted time stamp. Each wrapper copies native output out of a fixed-size buffer. The
 * certificate, signing and time-stamp wrappers record their outcome in the shared IsKeyOpen flag,
 * so the flag reflects the most recent of those calls. Server addresses come from Certificate.ini
 * and department settings from CertificateDept.ini, both in the startup folder. GetRadom either
 * makes a local five-digit number or asks the login server over TCP, and XTXInvoke calls a named
 * method on one reflected class.
 */
using System;
using System.Text;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.IO;
using System.Reflection;
using Medical.Common.Util;

namespace Medical.Common   
{
    public static class CALibrary
    {
        /// <summary>
        /// Every native entry point uses stdcall. StringBuilder parameters receive text into
        /// buffers whose capacity the managed caller chooses. IntPtr parameters expect unmanaged
        /// memory that the caller allocates and frees.
        /// </summary>
        [DllImport("fjcaLibrary.dll", EntryPoint = "IsUsbKeyConnected", CallingConvention = CallingConvention.StdCall)]
        public static extern byte IsUsbKeyConnected();
        [DllImport("fjcaLibrary.dll", EntryPoint = "OpenUsbKey", CallingConvention = CallingConvention.StdCall)]
        public static extern bool OpenUsbKey(string passWord);
        [DllImport("fjcaLibrary.dll", EntryPoint = "GetSignCertOnUsbKey", CallingConvention = CallingConvention.StdCall)]
        public static extern bool GetSignCertOnUsbKey(StringBuilder signCert);
        [DllImport("fjcaLibrary.dll", EntryPoint = "GetEncryptCertOnUsbKey", CallingConvention = CallingConvention.StdCall)]
        private static extern bool GetEncryptCertOnUsbKey(IntPtr encryptCert);
        [DllImport("fjcaLibrary.dll", EntryPoint = "SignDataOnUsbKey", CallingConvention = CallingConvention.StdCall)]
        private static extern bool SignDataOnUsbKey(string originData, StringBuilder signData);
        [DllImport("fjcaLibrary.dll", EntryPoint = "DecryptDataByPrivateKeyOnUsbKey", CallingConvention = CallingConvention.StdCall)]
        private static extern bool DecryptDataByPrivateKeyOnUsbKey(IntPtr encryptData, IntPtr originData);
        [DllImport("fjcaLibrary.dll", EntryPoint = "CloseUsbKey", CallingConvention = CallingConvention.StdCall)]
        public static extern bool CloseUsbKey();
        [DllImport("fjcaLibrary.dll", EntryPoint = "GetCertSerialNumber", CallingConvention = CallingConvention.StdCall)]
        private static extern bool GetCertSerialNumber(string cert, StringBuilder serialNumber);
        [DllImport("fjcaLibrary.dll", EntryPoint = "GetCertExtensionInfoById", CallingConvention = CallingConvention.StdCall)]
        private static extern bool GetCertExtensionInfoById(IntPtr cert, IntPtr id, IntPtr info);
        [DllImport("fjcaLibrary.dll", EntryPoint = "GetRandomByLengthOnMultiServer", CallingConvention = CallingConvention.StdCall)]
        private static extern bool GetRandomByLengthOnMultiServer(IntPtr serverList, int length, IntPtr outData);
        [DllImport("fjcaLibrary.dll", EntryPoint = "LoginAuthenticationOnMultiServer", CallingConvention = CallingConvention.StdCall)]
        private static extern bool LoginAuthenticationOnMultiServer(IntPtr serverList, IntPtr signData, IntPtr cert, IntPtr originData);
        [DllImport("fjcaLibrary.dll", EntryPoint = "LoginAuthenticationOnServer", CallingConvention = CallingConvention.StdCall)]
        private static extern bool LoginAuthenticationOnServer(IntPtr ip, int port, IntPtr signData, IntPtr cert, IntPtr originData);
        [DllImport("fjcaLibrary.dll", EntryPoint = "VerifySignOnServer", CallingConvention = CallingConvention.StdCall)]
        private static extern bool VerifySignOnServer(IntPtr ip, int port, IntPtr signData, IntPtr cert, IntPtr originData);
        [DllImport("fjcaLibrary.dll", EntryPoint = "TimeStampWithEncryptTimeOnMultiServer", CallingConvention = CallingConvention.StdCall)]
        private static extern bool TimeStampWithEncryptTimeOnMultiServer(string serverList, string originData, IntPtr timeStampSignData, IntPtr timeStampCertData, IntPtr encryptTime);
        /// <summary>
        /// Win32 INI reader: it copies the value, or the default when the key is absent, into
        /// retVal and writes at most size-1 characters plus a terminating NUL.
        /// </summary>
        [DllImport("kernel32")]
        private static extern int GetPrivateProfileString(string section, string key, string def, StringBuilder retVal, int size, string filePath);

        /// <summary>
        /// Shared by every caller in the process and overwritten by each certificate, signing or
        /// time-stamp wrapper with that call's success or failure.
        /// </summary>
        public static bool IsKeyOpen = false;
        public static bool IsKeyConnected = false;
        
        /// <summary>
        /// 测试从证书中获取信息
        /// </summary>
        /// <param name="signCert"></param>
        /// <returns></returns>
        public static bool GetSignCertOnUsbKey(ref string signCert)
        {
            // The native call writes the signing certificate text into this 4096-character buffer;
            // overload resolution picks the StringBuilder extern, not this method.
            StringBuilder builder = new StringBuilder(4096);
            if (GetSignCertOnUsbKey(builder))
            {
                signCert = builder.ToString();
                IsKeyOpen = true;
                return true;
            }
            else
            {
                // On failure the caller gets null, not an empty string, so callers must null-check
                // before passing it on.
                signCert = null;
                IsKeyOpen = false;
                return false;
            }
        }

        /// <summary>
        /// 尝试获取证书中的证书序列号
        /// </summary>
        /// <param name="signCert"></param>
        /// <param name="serialNumber"></param>
        /// <returns></returns>
        public static bool GetCertSerialNumber(string signCert, ref string serialNumber)
        {
            // The native call is tried up to five times. A call that reports success but yields an
            // empty string counts as a failed attempt, and the loop stops at the first non-empty
            // serial number.
            int times = 5;
            StringBuilder builder = new StringBuilder(1024);
            while (times > 0)
            {
                if (GetCertSerialNumber(signCert, builder))
                {
                    serialNumber = builder.ToString();
                    if (!string.IsNullOrEmpty(serialNumber))
                    {
                        break;
                    }
                }
                times--;
            }
            // Success is decided only by the final value of serialNumber, not by the last native
            // return value.
            if (string.IsNullOrEmpty(serialNumber))
            {
                IsKeyOpen = false;
                return false;
            }
            else
            {
                IsKeyOpen = true;
                return true;
            }
        }

        /// <summary>
        /// 从USB密钥的签名文件中取数据签名
        /// </summary>
        /// <param name="originData"></param>
        /// <param name="signData"></param>
        /// <returns></returns>
        public static bool SignDataOnUsbKey(string originData, ref string signData)
        {
            StringBuilder builder = new StringBuilder(1024);
            bool success = SignDataOnUsbKey(originData, builder);
            // signData is assigned from the buffer whether or not signing succeeded, so on failure
            // it holds whatever the native side left there, possibly an empty string.
            signData = builder.ToString();
            if (success)
            {
                IsKeyOpen = true;
            }
            else
            {
                IsKeyOpen = false;
            }
            return success;
        }
        /// <summary>
        /// 获取证书序列号
        /// </summary>
        /// <param name="serialNumber"></param>
        public static bool GetCertSerialNumber(ref string serialNumber)
        {
            string signCert = null;
            try
            {
                // Chains the two wrappers: first the signing certificate is read from the key,
                // then its serial number is extracted. A failure at either step returns false.
                if (GetSignCertOnUsbKey(ref signCert))
                {
                    if (GetCertSerialNumber(signCert, ref serialNumber))
                    {
                        IsKeyOpen = true;
                        return true;
                    }
                }
                IsKeyOpen = false;
                return false;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public static bool SignPathOnUsbKey(string path, ref string signData)
        {
            try
            {
                // The whole file is read as text and re-encoded with the system default code page
                // before Base64. For example, a file containing abc becomes the bytes 61 62 63 and
                // then YWJj, which is the string that gets signed.
                StreamReader sr = new StreamReader(path);
                string md5InSqlServer = sr.ReadToEnd();
                Byte[] encbuff = System.Text.Encoding.Default.GetBytes(md5InSqlServer);
                string strMD5 = Convert.ToBase64String(encbuff);
                if (SignDataOnUsbKey(strMD5, ref signData))
                {
                    IsKeyOpen = true;
                    return true;
                }
                else
                {
                    IsKeyOpen = false;
                    return false;
                }
            }
            catch (Exception ex)
            {
                // The error is logged with an empty message before being rethrown to the caller.
                SystemUtil.LogError(ex, "");
                throw ex;
            }
        }

        public static bool IsCAKeyConnected()
        {
            try
            {
                // Any exception from the native call, such as the library failing to load, is
                // swallowed here and reported as not connected.
                if (IsUsbKeyConnected() == (byte)1)
                    return true;
                return false;
            }
            catch (Exception)
            {
                return false;
            }
        }
        /// <summary>
        /// The origin text is Base64-encoded the same way as in SignPathOnUsbKey and sent to the
        /// servers listed under TimeServer/ServerList. On success the three ref outputs receive the
        /// time-stamp signature, the time-stamp certificate and the encrypted time.
        /// </summary>
        public static bool TimeStampWithEncryptTimeOnMultiServer(string originData, ref string timeStampSignData, ref string timeStampCertData, ref string encryptTime)
        {
            Byte[] encbuff = System.Text.Encoding.Default.GetBytes(originData);

            string original = Convert.ToBase64String(encbuff);

            string timeStampServerList = "";
            // The return value is ignored; when the INI key is missing, the list stays empty and
            // is passed to the native call as is.
            GetTimeServer(ref timeStampServerList);

            // The native side writes into 1024-, 4096- and 256-byte unmanaged buffers; the copy
            // sizes below must match these allocations.
            IntPtr timeStampSignDataPtr = Marshal.AllocHGlobal(1024);
            IntPtr timeStampCertDataPtr = Marshal.AllocHGlobal(4096);
            IntPtr encryptTimePtr = Marshal.AllocHGlobal(256);
            // On failure all three buffers are freed and the ref outputs keep the values the
            // caller passed in.
            if (!TimeStampWithEncryptTimeOnMultiServer(timeStampServerList, original, timeStampSignDataPtr, timeStampCertDataPtr, encryptTimePtr))
            {
                Marshal.FreeHGlobal(timeStampSignDataPtr);
                Marshal.FreeHGlobal(timeStampCertDataPtr);
                Marshal.FreeHGlobal(encryptTimePtr);
                IsKeyOpen = false;
                return false;
            }
            else
            {
                // The full buffers are copied out whatever the native side wrote, and each is then
                // decoded with the system default code page up to its first NUL.
                Byte[] certData = new Byte[4096];
                Byte[] signData = new Byte[1024];
                Byte[] encryptTimeData = new Byte[256];
                Marshal.Copy(timeStampCertDataPtr, certData, 0, 4096);
                Marshal.Copy(timeStampSignDataPtr, signData, 0, 1024);
                Marshal.Copy(encryptTimePtr, encryptTimeData, 0, 256);
                Marshal.FreeHGlobal(timeStampSignDataPtr);
                Marshal.FreeHGlobal(timeStampCertDataPtr);
                Marshal.FreeHGlobal(encryptTimePtr);
                timeStampCertData = DecodeUntilNul(certData);
                timeStampSignData = DecodeUntilNul(signData);
                encryptTime = DecodeUntilNul(encryptTimeData);
                IsKeyOpen = true;
                return true;
            }
        }
        private static string DecodeUntilNul(byte[] data)
        {
            // Stops at the first zero byte. For example, the bytes 41 42 00 43 decode to AB. If
            // there is no zero byte, the whole array is decoded, and surrounding whitespace is
            // trimmed.
            int len = Array.IndexOf(data, (byte)0);
            if (len < 0)
                len = data.Length;
            return System.Text.Encoding.Default.GetString(data, 0, len).Trim();
        }
        private static bool GetIPEndPoint(ref System.Net.IPEndPoint ipe)
        {
            // Reads LoginServer/IPAddress (up to 19 characters) and LoginServer/IPPort (up to 5
            // characters) from Certificate.ini; missing keys yield empty strings.
            string ipPath = Application.StartupPath + "\\Certificate.ini";
            StringBuilder ipAddress = new StringBuilder(20);
            StringBuilder ipPort = new StringBuilder(6);
            GetPrivateProfileString("LoginServer", "IPAddress", "", ipAddress, 20, ipPath);
            GetPrivateProfileString("LoginServer", "IPPort", "", ipPort, 6, ipPath);

            if (ipAddress == null || ipPort == null)
                return false;
            else
            {
                try
                {
                    // An empty or malformed address or port makes parsing throw. The message is
                    // shown in a dialog and the method returns false, leaving ipe unchanged.
                    ipe = new System.Net.IPEndPoint(System.Net.IPAddress.Parse(ipAddress.ToString()), Convert.ToInt32(ipPort.ToString()));
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, "CA服务器异常");
                    return false;
                }
                return true;
            }
        }
        public static bool GetRadom(string requeststr, ref string result)
        {
            byte[] bs = System.Text.Encoding.ASCII.GetBytes(requeststr);

            byte[] recvBytes = null;
            // Only requests longer than six characters go to the login server. Shorter ones are
            // answered locally with a random number, without any network traffic.
            if (requeststr.Length > 6)
            {
                recvBytes = new Byte[1024];
            }
            else
            {
                byte[] randomBytes = new byte[4];
                using (System.Security.Cryptography.RandomNumberGenerator rng = System.Security.Cryptography.RandomNumberGenerator.Create())
                {
                    rng.GetBytes(randomBytes);
                }
                // The random uint modulo 89999 gives 0 to 89998, so the result always lies between
                // 10000 and 99998. For example, a draw of 90000 gives 1, which becomes 10001.
                result = (10000 + (int)(BitConverter.ToUInt32(randomBytes, 0) % 89999)).ToString();
                return true;
            }
            System.Net.IPEndPoint ipe = null;
            if (!GetIPEndPoint(ref ipe))
            {
                return false;
            }
            // Opens a TCP connection to the configured endpoint, sends the ASCII request, and
            // takes as its result whatever a single Receive call returns, at most 1024 bytes,
            // decoded as ASCII.
            System.Net.Sockets.Socket socket = new System.Net.Sockets.Socket(ipe.AddressFamily, System.Net.Sockets.SocketType.Stream, System.Net.Sockets.ProtocolType.Tcp);
            if (socket == null)
                return false;
            else
            {
                try
                {
                    socket.Connect(ipe);
                    socket.Send(bs, bs.Length, 0);
                    int recvBytesCount = 0;

                    recvBytesCount = socket.Receive(recvBytes, recvBytes.Length, 0);
                    result = System.Text.Encoding.ASCII.GetString(recvBytes, 0, recvBytesCount);
                    return true;
                }
                catch (Exception ex)
                {
                    // Connection, send or receive errors are shown to the user in a dialog and
                    // reported as false; result then keeps its previous value.
                    MessageBox.Show(ex.Message, "CA服务器异常");
                    return false;
                }
                finally
                {
                    // The socket is closed on both the success and the error path.
                    socket.Close();
                }
            }
        }

        //获取时间服务器
        private static bool GetTimeServer(ref string serverList)
        {
            string ipPath = Application.StartupPath + "\\Certificate.ini";
            StringBuilder ipAddress = new StringBuilder(84);
            // Reads TimeServer/ServerList from Certificate.ini, taking at most 79 characters. The
            // method returns true even when the key is absent and the list is empty.
            GetPrivateProfileString("TimeServer", "ServerList", "", ipAddress, 80, ipPath);

            if (ipAddress == null)
                return false;
            else
            {
                serverList = ipAddress.ToString();
                return true;
            }
        }
        public static string GetConfigValue(string section, string key, string def)
        {
            try
            {
                // Reads from CertificateDept.ini, a different file from the server settings.
                // Values are cut to 99 characters, and def is returned when the key is missing.
                string ipPath = Application.StartupPath + "\\CertificateDept.ini";
                StringBuilder ipAddress = new StringBuilder(100);
                GetPrivateProfileString(section, key, def, ipAddress, 100, ipPath);
                return ipAddress == null ? null : ipAddress.ToString();
            }
            catch (Exception ex)
            {
                SystemUtil.LogError(ex, "");
                throw ex;
            }
        }

        public static object XTXInvoke(string lpProcName, params object[] ObjArray_Parameter)
        {
            // Every call goes to the same interop assembly, namespace and class; only the method
            // name and its arguments vary.
            return Invoke(
                        "Interop.XTXAppCOMLib.dll",
                        "XTXAppCOMLib",
                        "XTXAppClass",
                        lpProcName,
                        ObjArray_Parameter);
        }

        /// <summary>
        /// 调用程序集中类的方法示例
        /// </summary>
        /// <param name="lpFileName">程序集文件名</param>
        /// <param name="Namespace">类所处的命名空间</param>
        /// <param name="ClassName">类名</param>
        /// <param name="lpProcName">方法名</param>
        /// <param name="ObjArray_Parameter">方法参数</param>
        /// <returns>返回值</returns>
        private static object Invoke(string lpFileName, string Namespace, string ClassName, string lpProcName, object[] ObjArray_Parameter)
        {
            try
            {
                // LoadFrom resolves a relative file name against the current directory, not
                // necessarily the startup folder.
                Assembly assembly = Assembly.LoadFrom(lpFileName);
                Type[] types = assembly.GetTypes();

                foreach (Type type in types)
                {
                    if (type.Namespace == Namespace && type.Name == ClassName)
                    {
                        //搜索方法
                        System.Reflection.MethodInfo method = type.GetMethod(lpProcName);

                        // GetMethod finds public methods by exact name.
                        if (method != null)
                        {
                            // A new instance is created with the parameterless constructor for
                            // every call, so no state carries over between invocations.
                            object instance = Activator.CreateInstance(type);

                            return method.Invoke(instance, ObjArray_Parameter);
                        }
                        else
                        {
                            // When the method is not found, the user is told and the loop goes on;
                            // the call ends with the fallback value 0.
                            MessageBox.Show(" 找不到这个方法 !");
                        }
                    }
                }
            }
            catch (NullReferenceException)
            {
                // Only NullReferenceException is caught here; other exceptions from loading,
                // reflection or the invoked method propagate to the caller.
                MessageBox.Show("请检查证书应用环境是否正确安装");

            }
            // A boxed int 0 is returned when no matching class or method was found or the call
            // failed, so callers cannot tell that apart from a real result of 0.
            return 0;
        }
    }
}
