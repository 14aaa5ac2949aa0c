/*
 * Renders text as a barcode or QR code image with ZXing's BarcodeWriter and returns the image as a
 * Base64 string of JPEG bytes. Init loads a character set, a format name, a width and a height
 * from the BM_TYZD00 dictionary table into static properties, and GetCodeBase64ForConfig reads
 * only those properties, so Init must run first. GetCodeBase64 takes the same four settings as
 * arguments, while GetBarcodeBase64 and GetQRCodeBase64 fix the format and take only the size.
 * Every public method ends in BitmapToBase64, which turns any encoding failure into an empty
 * string.
 */
using System;
using System.Collections;
using System.Data;
using ZXing;
using System.Drawing;
using System.IO;
using System.Web;

namespace Medical.Common.Handler
{
    public class BarAndQRCodeHandler
    {
        #region 配置
        //条形码配置
        private static string IniCharacterSet { get; set; }
        /// <summary>
        /// Holds a BarcodeFormat member name such as "QR_CODE"; it is parsed with Enum.Parse, so it
        /// must match an enum name exactly, including case.
        /// </summary>
        private static string IniFormat { get; set; }
        /// <summary>
        /// Width and height stay 0 until Init completes successfully.
        /// </summary>
        private static int IniWidth { get; set; }
        private static int IniHeight { get; set; }
        #endregion
        //初始化
        public static void Init()
        {
            try
            {
                string querySql = @"select BH0000,MC0000 from BM_TYZD00 where ZDMC00='患者住院号条码生成配置'";
                // With a hospital id, nvl turns a null BH0001 into that id, so both shared rows
                // (null BH0001) and rows for this hospital match; without one, only shared rows
                // (null or a single space) match.
                if (!string.IsNullOrEmpty(Medical.Common.Util.SystemUtil.HospitalInfo.Id))
                {
                    // Single quotes are doubled so the id can be placed inside the SQL string
                    // literal.
                    string hospitalId = Medical.Common.Util.SystemUtil.HospitalInfo.Id.Replace("'", "''");
                    querySql += " and nvl(BH0001,'" + hospitalId + "')='" + hospitalId + "'";
                }
                else
                {
                    querySql += " and nvl(BH0001,' ')=' '";
                }
                DataTable dt = Medical.Common.Data.OracleDataAccess.ExecuteDataSet(querySql).Tables[0];
                Hashtable param = new Hashtable();
                if (dt.Rows.Count > 0)
                {
                    foreach (DataRow row in dt.Rows)
                    {
                        // BH0000 is the setting name and MC0000 its value; if a shared row and a
                        // hospital row share a name, the row read later wins, and the query has no
                        // ORDER BY.
                        param[row["BH0000"].ToString()] = string.Concat(row["MC0000"]);
                    }
                }
                // string.Concat turns a missing key (a null entry) into "", so a missing setting
                // becomes an empty string rather than null.
                IniCharacterSet = string.Concat(param["IniCharacterSet"]);
                IniFormat = string.Concat(param["IniFormat"]);
                // If a key is missing or is not numeric, an exception is thrown and only logged.
                IniWidth =Convert.ToInt32 (string.Concat(param["IniWidth"]));
                IniHeight = Convert.ToInt32(string.Concat(param["IniHeight"]));
            }
            catch (Exception error)
            {
                // Failures are logged and swallowed; properties assigned before the failing step
                // keep their new values, and the rest keep their earlier values.
                Medical.Common.Data.LogHelper.Info(error.ToString());
            }
        }
        /// <summary>
        /// Uses the settings loaded by Init; an empty or unknown IniFormat makes Enum.Parse throw,
        /// and nothing here catches it.
        /// </summary>
        public static string GetCodeBase64ForConfig(string codeContent)
        {
            BarcodeWriter writer = new BarcodeWriter();

            Type t = typeof(BarcodeFormat);
            writer.Format = (BarcodeFormat) Enum.Parse(t, IniFormat);//生成的码类型//ZXing.BarcodeFormat.QR_CODE
            // QR code options are used for every format, so CharacterSet and DisableECI apply only
            // when the format honours them.
            ZXing.QrCode.QrCodeEncodingOptions co = new ZXing.QrCode.QrCodeEncodingOptions();
            co.DisableECI = true;
            co.CharacterSet = IniCharacterSet;
            co.Width = IniWidth;//宽度
            co.Height = IniHeight;//高度
            // Zero margin means no quiet zone is added around the code.
            co.Margin = 0;

            writer.Options = co;

            Bitmap bitmap = writer.Write(codeContent);

            string base64Code = BitmapToBase64(bitmap);
            return base64Code;
        }

        /// <summary>
        /// Same steps as GetCodeBase64ForConfig, but with caller-supplied values; for example,
        /// codeFormat "QR_CODE" with 200 and 200 gives a 200×200 QR image.
        /// </summary>
        public static string GetCodeBase64(string codeContent, string characterSet, string codeFormat, int codeWidth, int codeHeight)
        {
            BarcodeWriter writer = new BarcodeWriter();

            Type t = typeof(BarcodeFormat);
            writer.Format = (BarcodeFormat)Enum.Parse(t, codeFormat);//生成的码类型//ZXing.BarcodeFormat.QR_CODE
            ZXing.QrCode.QrCodeEncodingOptions co = new ZXing.QrCode.QrCodeEncodingOptions();
            co.DisableECI = true;
            co.CharacterSet = characterSet;
            co.Width = codeWidth;//宽度
            co.Height = codeHeight;//高度
            co.Margin = 0;

            writer.Options = co;

            Bitmap bitmap = writer.Write(codeContent);
            string base64Code = BitmapToBase64(bitmap);
            return base64Code;
        }

        /// <summary>
        /// 获取条码
        /// </summary>
        /// <param name="barcodeContent"></param>
        /// <param name="barcodeWidth"></param>
        /// <param name="barcodeHeight"></param>
        /// <returns></returns>
        public static string GetBarcodeBase64(string barcodeContent,  int barcodeWidth, int barcodeHeight)
        {
            BarcodeWriter writer = new BarcodeWriter();
            writer.Format = ZXing.BarcodeFormat.CODE_39;//生成的码类型
            ZXing.Common.EncodingOptions co = new ZXing.Common.EncodingOptions();
            co.Width = barcodeWidth;//宽度
            co.Height = barcodeHeight;//高度
            // Unlike the QR methods, this keeps a margin of 2 around the bars.
            co.Margin = 2;

            writer.Options = co;

            Bitmap bitmap = writer.Write(barcodeContent);

            string base64Code = BitmapToBase64(bitmap);
            return base64Code;
        }
        /// <summary>
        /// 获取二维码
        /// </summary>
        /// <param name="barcodeContent"></param>
        /// <param name="barcodeWidth"></param>
        /// <param name="barcodeHeight"></param>
        /// <returns></returns>
        public static string GetQRCodeBase64(string qrCodeContent, int qrCodeWidth, int qrCodeHeight)
        {
            BarcodeWriter writer = new BarcodeWriter();

            writer.Format = ZXing.BarcodeFormat.QR_CODE;//生成的码类型
            ZXing.QrCode.QrCodeEncodingOptions co = new ZXing.QrCode.QrCodeEncodingOptions();
            co.DisableECI = true;
            // UTF-8 is fixed, so Chinese text is encoded as UTF-8 bytes in the QR code.
            co.CharacterSet = "UTF-8";
            co.Width = qrCodeWidth;//宽度
            co.Height = qrCodeHeight;//高度
            co.Margin = 0;

            writer.Options = co;

            Bitmap bitmap = writer.Write(qrCodeContent);
            string base64Code = BitmapToBase64(bitmap);
            return base64Code;
        }
        /// <summary>  
        /// Bitmap转Byte[]  
        /// </summary>  
        /// <param name="bitmap">Bitmap格式</param>  
        /// <returns>Byte[]格式</returns>  
        private static byte[] BitmapToByte(Bitmap bitmap)
        {
            MemoryStream ms = new MemoryStream();
            // The image is written as BMP, and the stream is rewound before reading so that all
            // bytes are copied into the array.
            bitmap.Save(ms, System.Drawing.Imaging.ImageFormat.Bmp);
            ms.Seek(0, SeekOrigin.Begin);
            byte[] bytes = new byte[ms.Length];
            ms.Read(bytes, 0, bytes.Length);
            ms.Dispose();
            return bytes;
        }
        /// <summary>  
        /// Byte[]转Bitmap  
        /// </summary>  
        /// <param name="Bytes">Byte[]格式</param>  
        /// <returns>Bitmap格式</returns>  
        private static Bitmap BytesToBitmap(byte[] Bytes)
        {
            MemoryStream ms = null;
            try
            {
                ms = new MemoryStream(Bytes);
                // GDI+ needs the source stream for the whole life of a Bitmap built from it, so
                // the image is copied into a second Bitmap, which lets the stream be closed in
                // finally.
                return new Bitmap(new Bitmap(ms));
            }
            catch (ArgumentNullException ex)
            {
                throw ex;
            }
            catch (ArgumentException ex)
            {
                throw ex;
            }
            finally
            {
                if (ms != null)
                {
                    ms.Close();
                }
            }
        }

        /// <summary>
        /// bitmap转为base64
        /// </summary>
        /// <param name="bmp"></param>
        /// <returns></returns>
        private static string BitmapToBase64(Bitmap bmp)
        {
            try
            {
                MemoryStream memStream = new MemoryStream();
                // The output is JPEG, so callers receive lossy JPEG data encoded as Base64, not
                // BMP or PNG.
                bmp.Save(memStream, System.Drawing.Imaging.ImageFormat.Jpeg);
                byte[] byteImageData = new byte[memStream.Length];
                memStream.Position = 0;
                memStream.Read(byteImageData, 0, (int)memStream.Length);
                memStream.Close();
                string strData = Convert.ToBase64String(byteImageData);
                return strData;
            }
            catch (Exception ex)
            {

                // Any failure while saving or encoding returns "" instead of throwing.
                return "";
            }
        }

        /// <summary>
        /// base64编码字符串转为图片
        /// </summary>
        /// <param name="inputStr">64编码字符串</param>
        /// <returns></returns>
        private static Bitmap Base64StringToBitmap(string inputStr)
        {
            try
            {
                byte[] arr = Convert.FromBase64String(inputStr);
                MemoryStream ms = new MemoryStream(arr);
                Bitmap bmp = new Bitmap(ms);
                ms.Close();
                return bmp;
            }
            catch (Exception ex)
            {

                // Invalid Base64 or image data returns null instead of throwing.
                return  null;
            }
        }
    }
}
