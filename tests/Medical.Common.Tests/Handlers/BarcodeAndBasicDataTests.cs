/*
 * Checks barcode and QR rendering, check-box form helpers, number converters, AES round trips and
 * a JSON POST helper. Each rendering helper returns base64 JPEG text, which Image decodes back
 * into a Bitmap so the tests can compare pixel sizes with the sizes they asked for. The
 * configured-code test seeds dictionary rows and calls Init before rendering, because the format
 * and size come from those rows. The POST test uses a Loopback server that records every request,
 * then calls the same URL again after the server is gone to see the failure path.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevComponents.DotNetBar.Controls;
using Medical.Common.Handler;
using Xunit;

namespace Medical.Common.Tests.Handlers
{
    public class BarcodeAndBasicDataTests
    {
        /// <summary>
        /// The MemoryStream is left open because a GDI+ Bitmap built from a stream needs that
        /// stream for its whole lifetime.
        /// </summary>
        private static Bitmap Image(string base64)
        {
            return new Bitmap(new MemoryStream(Convert.FromBase64String(base64)));
        }

        [Fact]
        public void CodesAreRenderedAsBase64JpegOfTheAskedSize()
        {
            // Each generator must return an image of exactly the width and height it was given,
            // here 120 × 120.
            using (Bitmap qr = Image(BarAndQRCodeHandler.GetQRCodeBase64("住院号 0001", 120, 120)))
                Assert.Equal(new Size(120, 120), qr.Size);
            using (Bitmap bar = Image(BarAndQRCodeHandler.GetBarcodeBase64("ZY0001", 200, 60)))
                Assert.Equal(new Size(200, 60), bar.Size);
            using (Bitmap code = Image(BarAndQRCodeHandler.GetCodeBase64("ZY0001", "UTF-8", "CODE_128", 180, 50)))
                Assert.Equal(new Size(180, 50), code.Size);
        }

        [Fact]
        public void TheConfiguredCodeTakesFormatWidthAndHeightFromTheDictionary()
        {
            TestDb.SignIn();
            string sql = "insert into BM_TYZD00 (ZDMC00, BH0000, MC0000, BH0001) values ('患者住院号条码生成配置', :bh, :mc, :yy)";
            // Rows with a null hospital id apply generally, while the width and height rows are
            // tied to a hospital id.
            TestDb.Run(sql, ":bh", "IniFormat", ":mc", "CODE_128", ":yy", null);
            TestDb.Run(sql, ":bh", "IniCharacterSet", ":mc", "UTF-8", ":yy", null);
            TestDb.Run(sql, ":bh", "IniWidth", ":mc", "240", ":yy", "1001");
            TestDb.Run(sql, ":bh", "IniHeight", ":mc", "70", ":yy", "1001");
            // This second height row belongs to hospital 1002 and must not win. The expected size
            // of 240 × 70 shows that only the matching hospital's row is used.
            TestDb.Run(sql, ":bh", "IniHeight", ":mc", "99", ":yy", "1002");
            // Init loads the configuration from the dictionary, so it must run after the rows are
            // seeded.
            BarAndQRCodeHandler.Init();
            using (Bitmap code = Image(BarAndQRCodeHandler.GetCodeBase64ForConfig("ZY0001")))
                Assert.Equal(new Size(240, 70), code.Size);
        }

        [Fact]
        public void CheckBoxFormsRoundTripTheirTextValues()
        {
            using (Panel panel = new Panel())
            {
                CheckBoxX a = new CheckBoxX { Name = "chk1", Text = "发热" };
                CheckBoxX b = new CheckBoxX { Name = "chk2", Text = "咳嗽" };
                // The "other" check box and its text box are paired by name: the text after the
                // label in the stored value goes into chkOther2.
                CheckBoxX other = new CheckBoxX { Name = "chkOther1", Text = "其他：" };
                TextBoxX otherText = new TextBoxX { Name = "chkOther2" };
                panel.Controls.AddRange(new Control[] { a, b, other, otherText });

                Assert.False(BasicDataHandler.IsCheckBoxSel(panel));
                // Comma-separated values tick the matching boxes. "其他：胸痛" ticks the other box and
                // puts the remainder after the label into its text box.
                BasicDataHandler.FillCheckboxData(panel, "咳嗽,其他：胸痛");
                Assert.True(b.Checked && other.Checked && !a.Checked);
                Assert.Equal("胸痛", otherText.Text);
                // Mode 2 rebuilds the full stored string, including the other box's text; mode 1
                // gives only the plain box "咳嗽".
                Assert.Equal("咳嗽,其他：胸痛", BasicDataHandler.CheckBoxSelVal(panel, 2));
                Assert.Equal("咳嗽", BasicDataHandler.CheckBoxSelVal(panel, 1));
                BasicDataHandler.SetCheckBoxClear(panel);
                // Concatenating both values checks in one assertion that the clear unticked every
                // box and emptied the other text box.
                Assert.Equal("", BasicDataHandler.CheckBoxSelVal(panel, 2) + otherText.Text);
            }
        }

        [Fact]
        public void ConvertersAndAesRoundTrip()
        {
            // Text that cannot be parsed gives -1 by default, or the fallback when one is passed.
            Assert.Equal(-1, BasicDataHandler.ConvertToInt("x"));
            Assert.Equal(7, BasicDataHandler.ConvertToInt("x", 7));
            Assert.Equal(1.5, BasicDataHandler.ConvertToDouble("1.5", 0));
            string secret = BasicDataHandler.strEncryptByAes("病历号123");
            Assert.NotEqual("病历号123", secret);
            Assert.Equal("病历号123", BasicDataHandler.strDecryptByAes(secret));
            // The encrypting key is longer than 16 characters but decrypts with only its first 16,
            // so only that prefix counts.
            Assert.Equal("abc", BasicDataHandler.AesDecrypt(BasicDataHandler.AesEncrypt("abc", "0123456789abcdefXYZ"), "0123456789abcdef"));
            // Empty plain text gives null rather than a cipher string.
            Assert.Null(BasicDataHandler.AesEncrypt("", "k"));
        }

        [Fact]
        public void GetPagePostsJsonAndReturnsTheAnswerOrTheError()
        {
            string url;
            using (Loopback server = new Loopback(r => "{\"ok\":\"是\"}"))
            {
                url = server.Url + "/api";
                Assert.Equal("{\"ok\":\"是\"}", BasicDataHandler.GetPage(url, "{\"id\":1}"));
                Loopback.Request received = server.Requests.Single();
                // The body must be posted as UTF-8 JSON, with exactly this content-type header.
                Assert.Equal("application/json;charset=utf-8 {\"id\":1}", received.ContentType + " " + received.Body);
            }
            // Once the server is disposed the URL refuses connections. GetPage then returns some
            // error text instead of throwing or returning empty.
            Assert.NotEqual("", BasicDataHandler.GetPage(url, "{}"));
        }
    }
}
