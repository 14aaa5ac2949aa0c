/*
 * Drives the TeldetiaJk exam-booking interface against a Loopback that plays both the SOAP web
 * service and the booking and report pages. Open signs in, writes the interface settings and seeds
 * three orders. Init must return true before the other calls can be used. Soap builds a SOAP 1.1
 * response whose result is XML escaped as text. Md5Hex recomputes signatures, so the tests can
 * check the tokens and signs built into page addresses.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Web;
using System.Windows.Forms;
using Com.Obvivio.Common.Exceptions;
using Medical.Common.brasatia;
using Xunit;

namespace Medical.Common.Tests.Services
{
    public class TeldetiaTests
    {
        /// <summary>
        /// The same namespace appears in the SOAPAction headers the client sends and in the
        /// response elements Soap builds.
        /// </summary>
        private const string Ns = "http://www.sollabex.com.cn/IMCIS/BusinessService";

        private static void Setting(string key, string value, string more = null)
        {
            // The optional third value goes to MC0001. Null becomes DBNull in TestDb.Run.
            TestDb.Run("insert into BM_TYZD00 (ZDMC00, BH0000, MC0000, MC0001) values ('明天医网接口', :k, :v, :m)", ":k", key, ":v", value, ":m", more);
        }

        /// <summary>Signed in, the interface switched on against server, orders 7001/7002 (category 5) and 7003 (category 6) of visit 900.</summary>
        private static void Open(Loopback server)
        {
            TestDb.SignIn();
            Setting("open", "Y");
            Setting("userUID", "his");
            Setting("userToken", "t0");
            Setting("webUrl", server.Url + "/book");
            Setting("webServiceUrl", server.Url + "/BusinessService/Exam.svc");
            // With jclbid 5, only item 11 is in the bookable category. Order 7003 uses item 12 in
            // category 6, which is why it drops out of every request and list below.
            Setting("jclbid", "5");
            TestDb.Run("insert into BM_ZLZD00 (ZLXMID, JCLBID) values (11, 5)");
            TestDb.Run("insert into BM_ZLZD00 (ZLXMID, JCLBID) values (12, 6)");
            foreach (string no in new[] { "7001", "7002", "7003" })
            {
                TestDb.Run("insert into YJ_YW0000 (YJDJH0, ZLXMID, ZYGHID) values (:no, :xm, 900)", ":no", no, ":xm", no == "7003" ? 12 : 11);
            }
        }

        private static string Soap(string op, string result)
        {
            return "<?xml version=\"1.0\" encoding=\"utf-8\"?><s:Envelope xmlns:s=\"http://schemas.xmlsoap.org/soap/envelope/\"><s:Body>"
                + "<" + op + "Response xmlns=\"" + Ns + "\"><" + op + "Result>" + System.Security.SecurityElement.Escape(result) + "</" + op + "Result></" + op + "Response></s:Body></s:Envelope>";
        }

        private static string Md5Hex(byte[] bytes)
        {
            using (MD5 md5 = MD5.Create())
            {
                // Lowercase hex with two characters per byte gives 32 characters for an MD5 hash.
                return string.Concat(md5.ComputeHash(bytes).Select(b => b.ToString("x2")));
            }
        }

        [Fact]
        public void BookingSendsThePatientsExamOrdersInOneRequestAndListsEachResult()
        {
            // Order 7001 succeeds with a start time. Order 7002 fails with a description and no
            // start date.
            string reply = "<ListResultOfScheduleResultInfo><ResultList>"
                + "<ScheduleResultInfo><PlacerOrderNO>7001</PlacerOrderNO><ResultCode>Success</ResultCode><ScheduleStartDate>2024-05-06 08:00</ScheduleStartDate></ScheduleResultInfo>"
                + "<ScheduleResultInfo><PlacerOrderNO>7002</PlacerOrderNO><ResultCode>Fail</ResultCode><ResultDesc>号源已满</ResultDesc></ScheduleResultInfo>"
                + "</ResultList></ListResultOfScheduleResultInfo>";
            using (Loopback server = new Loopback(r => Soap("ScheduleRequestMultipleXml", reply)))
            {
                Open(server);
                Assert.True(TeldetiaJk.Init());

                object[][] rows = null;
                // Each grid row is copied out as an array of cell values before Dialogs.Closing
                // closes the form.
                int shown = Dialogs.Closing<TeldetiaForm>(() => TeldetiaJk.JcyySave(new ArrayList { 7001L, 7002L, 7003L }),
                    f => rows = f.Controls.OfType<DataGridView>().Single().Rows.Cast<DataGridViewRow>()
                        .Select(row => row.Cells.Cast<DataGridViewCell>().Select(c => c.Value).ToArray()).ToArray());

                Assert.Equal(1, shown);
                Loopback.Request sent = server.Requests.Single();
                // The client appends /soap11 to webServiceUrl.
                Assert.Equal("/BusinessService/Exam.svc/soap11", sent.Path);
                Assert.Equal("\"" + Ns + "/IExam/ScheduleRequestMultipleXml\"", sent.Action);
                // The schedule model is escaped inside the SOAP body, so it is decoded before the
                // order numbers are searched for.
                string model = HttpUtility.HtmlDecode(sent.Body);
                Assert.Contains("<PlacerOrderNO>7001</PlacerOrderNO>", model);
                Assert.Contains("<PlacerOrderNO>7002</PlacerOrderNO>", model);
                // Both bookable orders go in one request, and the category-6 order is not sent at
                // all.
                Assert.DoesNotContain("7003", model);
                // On success the second column shows a fixed success text and the third the start
                // date.
                Assert.Equal(new object[] { "7001", "预约成功", "2024-05-06 08:00", "修改" }, rows[0]);
                // On failure the second column shows ResultDesc and the date cell stays null.
                Assert.Equal(new object[] { "7002", "号源已满", null, "修改" }, rows[1]);
            }
        }

        [Fact]
        public void CancellingSendsOneRequestPerOrder()
        {
            using (Loopback server = new Loopback(r => Soap("ScheduleCancelXml", "ok")))
            {
                Open(server);
                Assert.True(TeldetiaJk.Init());
                // A null order list with visit 900 selects the visit's bookable orders, 7001 and
                // 7002.
                DataTable orders = TeldetiaJk.GetJcxm(null, 900);

                TeldetiaJk.JcyyCanal(orders);

                Assert.Equal(new[] { "7001", "7002" }, orders.Rows.Cast<DataRow>().Select(r => r["YJDJH0"].ToString()).OrderBy(s => s));
                // Each order gets its own cancel request. The order numbers are sorted because the
                // arrival order is not asserted.
                Assert.Equal(new[] { "7001", "7002" }, server.Requests.Select(r =>
                {
                    Assert.Equal("\"" + Ns + "/IExam/ScheduleCancelXml\"", r.Action);
                    string model = HttpUtility.HtmlDecode(r.Body);
                    // 15 is the length of "<PlacerOrderNO>", and the order numbers here are 4
                    // characters long.
                    int at = model.IndexOf("<PlacerOrderNO>") + 15;
                    return model.Substring(at, 4);
                }).OrderBy(s => s));
            }
        }

        [Fact]
        public void TheCancelPageAddressCarriesTheOrderAndItsToken()
        {
            using (Loopback server = new Loopback(r => ""))
            {
                Open(server);
                Assert.True(TeldetiaJk.Init());

                // Log.During collects the log events written while the action runs. The page
                // address is read from the log because opening a browser may fail.
                var logged = Log.During(() =>
                {
                    try { TeldetiaJk.JcyyQxWeb("7001"); }
                    catch (Win32Exception) { } // no default browser on this machine
                });

                // Substring(11) drops the 11-character log prefix, leaving only the address.
                string url = logged.Select(e => e.RenderedMessage).Single(m => m.StartsWith("明天医网取消预约页面：")).Substring(11);
                // UserID and PlacerAssigningAuthority are empty. The operator id 1 and the
                // URL-encoded name come from the signed-in user.
                Assert.StartsWith(server.Url + "/book?UserID=&UserOrganizationID=&ScheduleOperatorID=1&ScheduleOperatorName=" + HttpUtility.UrlEncode("张医生") + "&PlacerOrderNO=7001&PlacerAssigningAuthority=&Timestamp=", url);
                string timestamp = HttpUtility.ParseQueryString(new Uri(url).Query)["Timestamp"];
                // The token is the MD5 of the UTF-16LE bytes of operator id, encoded name, order
                // number, timestamp and the userToken setting "t0", concatenated in that order.
                string token = Md5Hex(Encoding.Unicode.GetBytes("1" + HttpUtility.UrlEncode("张医生") + "7001" + timestamp + "t0"));
                Assert.EndsWith("&token=" + token, url);
            }
        }

        [Fact]
        public void TheReportPageGetsTheEncryptedDoctorAndPatientAndItsSignature()
        {
            using (Loopback server = new Loopback(r => ""))
            {
                Open(server);
                Setting("org_code", "ORG1");
                // The sev value joins MC0000 and MC0001, giving "SEV1", as asserted below.
                Setting("sev", "SE", "V1");
                // TripleDES needs a 24-byte key and an 8-byte IV, which these ASCII strings
                // provide in UTF-8.
                Setting("TripleDESKey", "key-of-twenty-four-bytes");
                Setting("TripleDESIv", "iv-8byte");
                Setting("md5key", "m5");
                Setting("jcbgdz", server.Url + "/report");
                Assert.True(TeldetiaJk.Init());

                log4net.Core.LoggingEvent[] logged = null;
                Dialogs.Closing<FrmMessageBox>(() => logged = Log.During(() => TeldetiaJk.Jcbg("B9"))); // the error box when there is no default browser

                // Substring(9) drops the 9-character log prefix.
                string url = logged.Select(e => e.RenderedMessage).Single(m => m.StartsWith("明天医网检查报告：")).Substring(9);
                Assert.StartsWith(server.Url + "/report?source=HIS&token=", url);
                var query = HttpUtility.ParseQueryString(url.Substring(url.IndexOf('?')));
                Assert.Equal("SEV1", query["sev"]);
                // Decrypting the token with the same key and IV recovers the JSON. work_no is the
                // signed-in user's card 1001 and med_rec_no is the argument passed to Jcbg.
                using (var des = new TripleDESCryptoServiceProvider { Key = Encoding.UTF8.GetBytes("key-of-twenty-four-bytes"), IV = Encoding.UTF8.GetBytes("iv-8byte") })
                {
                    byte[] cipher = Convert.FromBase64String(query["token"]);
                    Assert.Equal("{\"org_code\":\"ORG1\",\"work_no\":\"1001\",\"med_rec_no\":\"B9\"}",
                        Encoding.UTF8.GetString(des.CreateDecryptor().TransformFinalBlock(cipher, 0, cipher.Length)));
                }
                // The sign is the MD5 of the ASCII bytes of token, sev, timestamp and md5key,
                // concatenated in that order.
                Assert.Equal(Md5Hex(Encoding.ASCII.GetBytes(query["token"] + "SEV1" + query["timestamp"] + "m5")), query["sign"]);
            }
        }

        [Fact]
        public void ExamItemsAreTheVisitsOrdersInTheBookableCategories()
        {
            using (Loopback server = new Loopback(r => ""))
            {
                Open(server);
                Assert.True(TeldetiaJk.Init());

                DataTable byVisit = TeldetiaJk.GetJcxm(null, 900);
                // Given orders 7002 and 7003 explicitly, only 7002 survives, because 7003 is
                // outside the bookable category.
                DataTable byOrder = TeldetiaJk.GetJcxm(new ArrayList { new com.obvivio.his.model.extdto.Yj_yw0000ExtDTO { Yjdjh0 = 7002 }, new com.obvivio.his.model.extdto.Yj_yw0000ExtDTO { Yjdjh0 = 7003 } }, null);

                Assert.Equal(new[] { "7001", "7002" }, byVisit.Rows.Cast<DataRow>().Select(r => r["YJDJH0"].ToString()).OrderBy(s => s));
                Assert.Equal("7002", byOrder.Rows.Cast<DataRow>().Single()["YJDJH0"].ToString());
            }
        }

        [Fact]
        public void WithoutAnOpenSettingTheInterfaceStaysOff()
        {
            TestDb.SignIn();
            TestDb.Run("insert into BM_ZLZD00 (ZLXMID, JCLBID) values (11, 5)");
            TestDb.Run("insert into YJ_YW0000 (YJDJH0, ZLXMID, ZYGHID) values ('7001', 11, 900)");

            // With no open setting, Init reports false and GetJcxm returns null instead of a
            // table.
            Assert.False(TeldetiaJk.Init());

            Assert.Null(TeldetiaJk.GetJcxm(null, 900));
        }
    }
}
