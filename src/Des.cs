/*
 * Encrypts text with single DES in ECB mode and returns uppercase hex, two characters per byte.
 * Key and data are both taken as Encoding.Default bytes. The key is cut or zero-filled to exactly
 * 8 bytes, and the data is zero-filled to whole 8-byte blocks because PaddingMode.None accepts
 * only whole blocks.
 */
using System;
using System.Security.Cryptography;
using System.Text;

namespace Medical.Common
{
    /// <summary>
    /// DES 加密（ECB，8字节块，不足补0）。密钥取前8个字符，不足补0。
    /// </summary>
    public class Des
    {
        /// <summary>
        /// 加密字符串，返回大写十六进制串
        /// </summary>
        public string EncryStrHex(string data, string key)
        {
            byte[] keyBytes = new byte[8];
            byte[] k = Encoding.Default.GetBytes(key);
            Array.Copy(k, keyBytes, Math.Min(8, k.Length));

            byte[] src = Encoding.Default.GetBytes(data);
            // Rounds up to a multiple of 8: 5 bytes give 8 (16 hex characters), 8 stay 8, and 9
            // give 16.
            byte[] buf = new byte[(src.Length + 7) / 8 * 8];
            Array.Copy(src, buf, src.Length);

            using (DES des = DES.Create())
            {
                des.Mode = CipherMode.ECB;
                des.Padding = PaddingMode.None;
                using (ICryptoTransform t = des.CreateEncryptor(keyBytes, new byte[8]))
                {
                    byte[] result = t.TransformFinalBlock(buf, 0, buf.Length);
                    StringBuilder sb = new StringBuilder(result.Length * 2);
                    foreach (byte b in result)
                    {
                        sb.Append(b.ToString("X2"));
                    }
                    return sb.ToString();
                }
            }
        }
    }
}
