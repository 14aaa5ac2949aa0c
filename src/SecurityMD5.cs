/*
 * Computes a salted MD5 digest: the static Offset string, shared by all callers, is prefixed to
 * the input, the UTF-8 bytes are hashed, and the 16 result bytes become 32 lowercase hex digits.
 */
using System.Text;
using System.Security.Cryptography;

namespace Medical.Common
{
    /// <summary>
    /// Summary description for SecurityMD5.
    /// </summary>
    public class SecurityMD5
    {
        private static string m_Offset = "OFFSET_PLACEHOLDER";
        static public string Offset
        {
            get
            {
                return m_Offset;
            }
            set
            {
                m_Offset = value;
            }
        }

        static public string GetMD5(string sDataIn)
        {
            MD5CryptoServiceProvider md5 = new MD5CryptoServiceProvider();
            byte[] bytIn = System.Text.UTF8Encoding.UTF8.GetBytes(m_Offset + sDataIn);
            byte[] bytOut = md5.ComputeHash(bytIn);
            md5.Clear();
            string outMD5 = "";
            for (int i = 0; i < bytOut.Length; i++)
            {
                // ToString("x") drops a leading zero, so PadLeft restores it; for example 0x0A
                // gives "a", then "0a".
                outMD5 += bytOut[i].ToString("x").PadLeft(2, '0');
            }

            return outMD5;
        }
    }
}
