/*
 * Drives the handlers that talk to outside services and checks what they send and what they
 * return. Most tests start a Loopback server whose lambda builds the reply and which records each
 * request. The test points a BM_TYZD00 dictionary row or a TestDb.Parameter setting at the
 * server's Url, makes the call, and compares the recorded method, path and body and the handler's
 * result. The message-queue test uses folders under a temporary root, named by an environment
 * variable and answered by the Platform thread. Calls that open windows run inside
 * Dialogs.Closing, and calls that only log run inside Log.During.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Medical.Common.Data;
using Medical.Entity.Common;
using Xunit;

namespace Medical.Common.Tests.TopLevel
{
    /// <summary>The outside services, played by loopback servers and the
    /// folder-backed queues, and the report windows and laboratory client (native stand-ins).</summary>
    public class InterfaceTests
    {

        /// <summary>
        /// Adds one active (YXBZ00 '1') BM_TYZD00 row holding a dictionary name, a code and a
        /// value.
        /// </summary>
        private static void Setting(string dictionary, string code, string value)
        {
            TestDb.Run("insert into BM_TYZD00 (ZDMC00, BH0000, MC0000, YXBZ00) values (:d, :b, :m, '1')", ":d", dictionary, ":b", code, ":m", value);
        }

        [Fact]
        public void PlatformMessagesCarryThePatientAndGoOnePerInvitee()
        {
            TestDb.SignIn();
            using (Loopback platform = new Loopback(r => "OK"))
            {
                TestDb.Parameter("ZS_JCPTURL", platform.Url + "/esb");
                TestDb.Run("insert into YJ_YW0000 (YJDJH0, BRID00, BRXM00, ZLXMID, ZLXMJC, CH0000, KDKSBH) values ('J1', 6, '赵六', 9, '血钾', '12', '101')");
                TestDb.Run("insert into JY_WJZTX0 (ID0000, YJDJH0, MZZYBZ, XMLX00, ZYGHID, BJRQ00, ZDCLR0, ANJSR0) values (5, 'J1', '1', '0', 60, '20240105', '1', '1')");
                TestDb.Run("insert into ZY_BRXXB0 (ZYID00, XM0000, DQBQ00, DQKS00) values (60, '赵六', 201, 101)");
                TestDb.Run("insert into ZS_HZSQ00 (ID0000, ZYID00, BRID00, SQYS00, HZLX00, HZLXMC) values (8, 60, 6, '1', '1', '普通会诊')");
                TestDb.Run("insert into ZS_HZSYMX (HZID00, ID0000, SYYGBH) values (8, 1, '1')");
                TestDb.Run("insert into ZS_HZSYMX (HZID00, ID0000, SYYGBH) values (8, 2, '2')");
                EnterpriseWeChatHandler h = new EnterpriseWeChatHandler();

                // One critical-value notice for JY_WJZTX0 row 5 gives one request.
                h.SendmessageQYWX_WJZ("5");
                // With "4" as the last argument this consultation call for ZS_HZSQ00 row 8 gives
                // one request. The call with "1" below gives one per ZS_HZSYMX invitee row, two
                // here, so four requests arrive in all.
                h.SendmessageQYWX_HZ("8", "2", "4");
                h.SendmessageQYWX_HZ("8", "2", "1");

                List<Loopback.Request> sent = platform.Requests;
                Assert.Equal(4, sent.Count);
                Assert.StartsWith("MSH|^~\\&|EMR||WLPT||", sent[0].Body);
                Assert.Contains("|Test_Critical_Send_WLPT-", sent[0].Body);
                // The patient fields come from the seeded rows: BRID00 6 and the name in PID;
                // ZYGHID 60, bed '12' and department '101' in PV1; and item 9 with its short name
                // in OBR.
                Assert.Contains("PID|||6^^||赵六\nPV1||^60^|^^12^^101^\n", sent[0].Body);
                Assert.Contains("OBR||||9^血钾^^^||||||||^^^", sent[0].Body);
                Assert.EndsWith("2^1^张医生^^1^张医生", sent[0].Body);
                Assert.Contains("^4^1^张医生^^2^\nOBX|||1^普通会诊", sent[1].Body);
                // The two per-invitee messages carry consultation 8 with invitee ids 1 and 2 in
                // their PRB segments.
                Assert.Contains("PRB|||8|1|", sent[2].Body);
                Assert.Contains("PRB|||8|2|", sent[3].Body);
                // All four go as POST to the path taken from ZS_JCPTURL.
                Assert.All(sent, r => Assert.Equal("POST /esb", r.ToString()));
            }
        }

        [Fact]
        public void SharedHerbalPharmacyStockComesFromTheSoapService()
        {
            TestDb.SignIn();
            // A minimal WSDL with one GetStock operation that takes a single string element; the
            // request list below shows the handler fetching it with ?wsdl before it posts.
            const string wsdl = "<definitions xmlns='http://schemas.xmlsoap.org/wsdl/' xmlns:soap='http://schemas.xmlsoap.org/wsdl/soap/' xmlns:s='http://www.w3.org/2001/XMLSchema' targetNamespace='http://tcm/'>"
                + "<types><s:schema targetNamespace='http://tcm/' elementFormDefault='qualified'><s:element name='GetStock'><s:complexType><s:sequence><s:element name='xml' type='s:string'/></s:sequence></s:complexType></s:element></s:schema></types>"
                + "<binding name='b'><operation name='GetStock'><soap:operation soapAction='http://tcm/GetStock'/></operation></binding></definitions>";
            // The stock reply is XML escaped into text, because it travels as the string content
            // of GetStockResult; the handler reads storage, storage_id and price out of it.
            string reply = System.Security.SecurityElement.Escape("<body><response><ret_code>0</ret_code><drugs><storage>12.5</storage><storage_id>S1</storage_id><price>0.8</price></drugs></response></body>");
            using (Loopback pharmacy = new Loopback(r => r.Query == "?wsdl" ? wsdl
                : "<soap:Envelope xmlns:soap='http://schemas.xmlsoap.org/soap/envelope/'><soap:Body><GetStockResponse><GetStockResult>" + reply + "</GetStockResult></GetStockResponse></soap:Body></soap:Envelope>"))
            {
                Setting("共享中药房接口", "webservice_url", pharmacy.Url + "/Drug");
                Setting("共享中药房接口", "webservice_kcjkmc", "GetStock");
                Setting("共享中药房接口", "userid", "his");
                Setting("共享中药房接口", "yfbmbh", "301");
                TestDb.Run("insert into BM_YD0000 (YPNM00, YPBM00, YPMC00) values ('88', 'ZYY123', '黄芪')");
                // Until ZS_SFKQGXZYF is set to "Y", the shared pharmacy reports closed.
                Assert.False(GxzyfHandler.GetGxzyOpen());

                TestDb.Parameter("ZS_SFKQGXZYF", "Y");
                string stockId = "";
                double price = 0;
                // The storage value 12.5 is returned, while storage_id and price come back through
                // the ref arguments.
                Assert.Equal(12.5, GxzyfHandler.GetGxzykc("88", ref stockId, ref price));
                Assert.Equal("S1", stockId);
                Assert.Equal(0.8, price);
                // The yfbmbh setting is kept in the static gxYfbmbh.
                Assert.Equal("301", GxzyfHandler.gxYfbmbh);
                Assert.Equal(new[] { "GET /Drug?wsdl", "POST /Drug" }, pharmacy.Requests.Select(r => r.ToString()));
                Assert.Contains("&lt;userid&gt;his&lt;/userid&gt;", pharmacy.Requests[1].Body);
                // Drug 88 has YPBM00 'ZYY123' and is sent as ypid 123, without the 'ZYY' prefix.
                Assert.Contains("&lt;ypid&gt;123&lt;/ypid&gt;", pharmacy.Requests[1].Body);
            }
        }

        /// <summary>Plays the platform on the folder queues: answers each request put on queue dir/in with reply(request).</summary>
        private static Thread Platform(string inDir, string outDir, Func<string, string> reply)
        {
            // Polls up to 200 times at 50 ms apart, about ten seconds, for the first *.msg file in
            // inDir, answers that one request and ends. If none arrives, the thread ends without
            // writing a reply.
            Thread t = new Thread(() =>
            {
                for (int i = 0; i < 200; i++)
                {
                    string request = Directory.Exists(inDir) ? Directory.GetFiles(inDir, "*.msg").FirstOrDefault() : null;
                    if (request != null)
                    {
                        // The reply folder may not exist yet, so it is created before the write.
                        Directory.CreateDirectory(outDir);
                        string tmp = Path.Combine(outDir, "reply.tmp");
                        // The reply is written under a temporary name and then moved to the
                        // request's file name, so a reader of outDir never sees a half-written
                        // reply.
                        File.WriteAllText(tmp, reply(File.ReadAllText(request)));
                        File.Move(tmp, Path.Combine(outDir, Path.GetFileName(request)));
                        return;
                    }
                    Thread.Sleep(50);
                }
            });
            t.Start();
            return t;
        }

        [Fact]
        public void PlatformRequestsGoOverTheMessageQueueAndTheReplyContentIsReturned()
        {
            TestDb.SignIn();
            // A fresh folder for each run keeps the queues of different runs apart.
            string root = Path.Combine(Path.GetTempPath(), "mq-" + Guid.NewGuid().ToString("N"));
            Environment.SetEnvironmentVariable("MQ_STANDIN_DIR", root);
            try
            {
                string request = null;
                // The method 获取签名图片 is expected to map to Fid PS55004, so the thread watches the
                // PS55004.0 folder for the request and answers into PS55004.1.
                Thread platform = Platform(Path.Combine(root, "_", "PS55004.0"), Path.Combine(root, "_", "PS55004.1"),
                    r => { request = r; return "<ESBEntry><MsgInfo><Msg><RESULT_CONTENT>签名图片</RESULT_CONTENT></Msg></MsgInfo></ESBEntry>"; });
                // PostJCPTByMethod wraps the given XML as the BODY content and returns the
                // RESULT_CONTENT text of the reply.
                Assert.Equal("签名图片", JcptMQDLLHandler.PostJCPTByMethod("<USER>1001</USER>", "获取签名图片"));
                // Joining waits for the thread, so request holds the captured message before it is
                // checked.
                platform.Join();
                Assert.Contains("<Fid>PS55004</Fid>", request);
                Assert.Contains("<BODY><USER>1001</USER></BODY>", request);

                Assert.Equal("M1", JcptMQJDKHandler.PutMsgWithId("M1", "病历归档", "Q.EMR"));
                // A message put with id M1 on queue Q.EMR is read back by the same id and queue.
                Assert.Equal("病历归档", JcptMQJDKHandler.GetMsgById("M1", "Q.EMR"));
                Assert.Equal("M2", JcptMQJDKHandler.PutMsgWithId_RurnMessageId("M2", "x", "Q.EMR"));
            }
            finally
            {
                // Cleanup runs in finally, so a failure does not leave the variable or the folders
                // behind for later tests.
                Environment.SetEnvironmentVariable("MQ_STANDIN_DIR", null);
                Directory.Delete(root, true);
            }
        }

        [Fact]
        public void InsuranceAuditGatesTheOrderOnTheServicesCode()
        {
            TestDb.SignIn();
            string code = "1";
            // The reply lambda captures code, so changing it below changes the Code of later
            // replies; the JSON answer travels inside an XML string element.
            using (Loopback service = new Loopback(r => "<?xml version=\"1.0\" encoding=\"utf-8\"?><string>{\"Code\":\"" + code + "\",\"Msg\":\"超限\",\"Url\":\"\"}</string>"))
            {
                TestDb.Run("insert into BM_TYZD00 (ZDMC00, BH0000, MC0000) values ('医保智能监管', 'open_zy', '5,101')");
                TestDb.Run("insert into BM_TYZD00 (ZDMC00, BH0000, MC0000) values ('医保智能监管', 'url', :u)", ":u", service.Url + "/Jg");
                TestDb.Run("insert into ZY_BRXXB0 (ZYID00, YBKH00) values (90, '3201001')");
                TestDb.Run("insert into ZY_BRXXB0 (ZYID00, YBKH00) values (91, '')");
                // Init reads the 医保智能监管 rows and sets open to "Y".
                Assert.True(Ybjgjk.Init());
                Assert.Equal("Y", Ybjgjk.open);

                // A reply Code of "1" lets the order through.
                Assert.True(Ybjgjk.ZNJGJK_3101(90, "700", "1"));
                Assert.Equal("POST /Jg/RequestService", service.Requests.Single().ToString());
                // The json form field carries interface 3101, employee "1" from the third
                // argument, department 101, ZYID00 90 and order 700.
                Assert.StartsWith("json={\"jkbh00\":\"3101\",\"ygbh00\":\"1\",\"bmbh00\":\"101\",\"zyid00\":\"90\",\"yzid00\":\"700\"", service.Requests[0].Body);

                code = "0";
                Assert.False(Ybjgjk.ZNJGJK_3101(90, "700", "1"));
                // With Code "0" the same order for patient 90 is refused. Patient 91 has an empty
                // YBKH00 and passes with no call, so the count stays at two, one for each call on
                // patient 90.
                Assert.True(Ybjgjk.ZNJGJK_3101(91, "701", "1"));
                Assert.Equal(2, service.Requests.Count);
            }
        }

        [Fact]
        public void CdssCallsAreGatedByDepartmentAndRightsAndPostedToTheConfiguredServer()
        {
            TestDb.SignIn();
            TestDb.Run("insert into BM_TYZD00 (ZDMC00, MC0000, YXBZ00, XSXH00) values ('CDSS-权限', 'DIAGNOSIS', '1', 1)");
            TestDb.Run("insert into BM_TYZD00 (ZDMC00, MC0000, YXBZ00, XSXH00) values ('CDSS-权限', 'ASSAY', '1', 2)");
            // Before ZS_YHCDSSKS lists the department, isHasQX refuses and CdssRightZD returns one
            // row.
            Assert.False(CDSSHandler.isHasQX("DIAGNOSIS"));
            Assert.Single(CDSSHandler.CdssRightZD().Rows);

            // After ";101;" is stored, a code with an active CDSS-权限 row is allowed, KEY_TIPS,
            // which has no row, is refused, and both rows are listed.
            TestDb.Parameter("ZS_YHCDSSKS", ";101;");
            Assert.True(CDSSHandler.isHasQX("DIAGNOSIS"));
            Assert.False(CDSSHandler.isHasQX("KEY_TIPS"));
            Assert.Equal(2, CDSSHandler.CdssRightZD().Rows.Count);

            using (Loopback cdss = new Loopback(r => "<cdss><result>ok</result></cdss>"))
            {
                TestDb.Run("insert into BM_TYZD00 (ZDMC00, MC0000, YXBZ00) values ('医惠CDSS请求地址配置', :u, '1')", ":u", cdss.Url + "/cdss");
                // XMURL is static; it is cleared before the call, and the request then goes to the
                // address in the row just inserted.
                CDSSHandler.XMURL = "";
                Assert.Equal("<cdss><result>ok</result></cdss>", CDSSHandler.PostCDSS("<cdss><body>诊断</body></cdss>", "DIAGNOSIS"));
                // The function code goes in the query string together with bcType=BS and
                // filterFlag=false, and the body is posted as given.
                Assert.Equal("POST /cdss?funcCode=DIAGNOSIS&bcType=BS&filterFlag=false", cdss.Requests.Single().ToString());
                Assert.Equal("<cdss><body>诊断</body></cdss>", cdss.Requests.Single().Body);
            }
        }

        [Fact]
        public void CdssLoginKeepsTheTokenItIsGivenAndThePatientAnalysisSendsIt()
        {
            TestDb.SignIn();
            TestDb.Parameter("ZS_YHCDSSKS", "Y");
            TestDb.Run("insert into BM_TYZD00 (ZDMC00, MC0000, YXBZ00) values ('CDSS-权限', 'LOGIN', '1')");
            TestDb.Run("insert into BM_TYZD00 (ZDMC00, MC0000, YXBZ00) values ('CDSS-权限', 'PATIENT', '1')");
            TestDb.Run("insert into ZY_BRXXB0 (ZYID00, BRID00, BRZT00, XB0000, CSRQ00, BRRYCS, SJRYRQ, SJRYSJ) values (60, 6, '1', '男', '19900102', 1, '20240105', '08:30')");
            // The host program's folder holds the client and its ini (under the test runner it is the runner's folder).
            string client = Path.Combine(Application.StartupPath, "CDSS_UI.dll"), ini = Path.Combine(Application.StartupPath, "CDSS_UI.ini");
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "CDSS_UI.dll"), client, true);
            // The ini starts with token=old, so the check below can see the login overwrite it.
            File.WriteAllText(ini, "[CDSS]\ntoken=old\n");
            try
            {
                using (Loopback cdss = new Loopback(r => "{}"))
                {
                    TestDb.Run("insert into BM_TYZD00 (ZDMC00, MC0000, YXBZ00) values ('医惠CDSS请求地址配置', :u, '1')", ":u", cdss.Url + "/cdss");
                    CDSSHandler.XMURL = "";
                    System.Xml.XmlDocument reply = new System.Xml.XmlDocument();
                    // CdssLogin returns XML whose cdss/body/token holds the new token, and the
                    // same token is written to the ini.
                    reply.LoadXml(CDSSHandler.CdssLogin());
                    string token = reply.SelectSingleNode("cdss/body/token").InnerText;
                    Assert.NotEqual("", token);
                    Assert.Equal(token, Util.OtherTool.ReadValueFromIniFile("CDSS", "token", ini));

                    CDSSHandler.CdssPatient(new InpatientEntity { InHospitalId = 60 });
                    // The patient request for ZYID00 60 carries that token in a CDATA section; it
                    // is the only request the server receives.
                    Assert.Contains("<token><![CDATA[" + token + "]]></token>", cdss.Requests.Single().Body);
                }
            }
            finally
            {
                // Both files are removed in finally because they were written into the host
                // program's folder.
                File.Delete(client);
                File.Delete(ini);
            }
        }

        [Fact]
        public void CdssLogoutIsSentToTheClientAndDropsTheToken()
        {
            TestDb.SignIn();
            TestDb.Parameter("ZS_YHCDSSKS", "Y");
            TestDb.Run("insert into BM_TYZD00 (ZDMC00, MC0000, YXBZ00) values ('CDSS-权限', 'LOGIN', '1')");
            // The log for this BeginDate is deleted first, so the check below reads only the
            // entries this test writes.
            string client = Path.Combine(Application.StartupPath, "CDSS_UI.dll"), log = Path.Combine(Application.StartupPath, "CdssLogs", Util.SystemUtil.BeginDate + ".txt");
            if (File.Exists(log))
                File.Delete(log);
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "CDSS_UI.dll"), client, true);
            try
            {
                CDSSHandler.CdssLogin();
                Assert.NotEqual("", CDSSHandler.token);
                // Logout through an instance returns a success JSON, clears the static token that
                // login set, and logs the LOGINOUT function code.
                Assert.Contains("\"success\":\"true\"", new CDSSHandler().CdssLoginOut());
                Assert.Equal("", CDSSHandler.token);
                Assert.Contains("FuntionCode:LOGINOUT", File.ReadAllText(log));
            }
            finally
            {
                File.Delete(client);
            }
        }

        /// <summary>
        /// Configures the 食源性疾病直报接口 dictionary (open, the save and report URLs on the given server,
        /// and a token), adds patient 6 with admission 60 on 20240105 at 08:30, and checks that
        /// Init accepts it.
        /// </summary>
        private static void FoodborneFixture(Loopback server)
        {
            TestDb.SignIn();
            TestDb.Run("insert into BM_TYZD00 (ZDMC00, BH0000, MC0000) values ('食源性疾病直报接口', 'open', 'Y')");
            TestDb.Run("insert into BM_TYZD00 (ZDMC00, BH0000, MC0000) values ('食源性疾病直报接口', 'url_bcjbxx', :u)", ":u", server.Url + "/save");
            TestDb.Run("insert into BM_TYZD00 (ZDMC00, BH0000, MC0000) values ('食源性疾病直报接口', 'url_zbwy', :u)", ":u", server.Url + "/report");
            TestDb.Run("insert into BM_TYZD00 (ZDMC00, BH0000, MC0000) values ('食源性疾病直报接口', 'token', 'T-1')");
            TestDb.Run("insert into BM_BRXXB0 (BRID00, BRXM00, BRXB00, BRCSRQ, BRZJBH, FBBH00, CZY000) values (6, '赵六', '女', '19900102', '320101199001020021', '1', '1')");
            TestDb.Run("insert into ZY_BRXXB0 (ZYID00, BRID00, ZYH000, RYRQ00, RYSJ00, FBBH00, RYCZY0, RYBQ00, RZKS00, DQKS00, BRRYCS) values (60, 6, 'Z60', '20240105', '08:30', '1', '1', '201', 101, 101, 1)");
            Assert.True(SyxjbsbJk.Init());
        }

        [Fact]
        public void FoodborneReportPostsThePatientOnceAndKeepsTheServersToken()
        {
            using (Loopback server = new Loopback(r => "{\"Status\":true,\"Data\":\"abc\"}"))
            {
                FoodborneFixture(server);
                TestDb.Run("update BM_BRXXB0 set BRLX00 = '初诊' where BRID00 = 6");
                // Each Shangbao call runs inside Dialogs.Closing, which closes any window it
                // shows; the second call for the same admission sends nothing, so one request is
                // recorded.
                Dialogs.Closing<Form>(() => SyxjbsbJk.Shangbao(new InpatientEntity { InHospitalId = 60 }));
                Dialogs.Closing<Form>(() => SyxjbsbJk.Shangbao(new InpatientEntity { InHospitalId = 60 }));

                Loopback.Request sent = server.Requests.Single();
                Assert.Equal("POST /save", sent.ToString());
                // sickTime joins RYRQ00 '20240105' and RYSJ00 '08:30' into "2024-01-05 08:30".
                Assert.Contains("\"sickTime\":\"2024-01-05 08:30\"", sent.Body);
                Assert.Contains("\"patientName\":\"赵六\",", sent.Body);
                // BRXB00 '女' is sent as gender "0".
                Assert.Contains("\"gender\":\"0\"", sent.Body);
                Assert.Contains("\"isReexam\":\"0\"", sent.Body);     // a first visit is no re-exam
                // The Data value of the reply is stored in ZS_SYZBJK against ZYID00 60.
                Assert.Equal("abc", TestDb.Query("select DATA00 from ZS_SYZBJK where ZYID00=60").Rows[0][0]);
            }
        }

        [Fact]
        public void FoodborneReportShowsTheServersMessageWhenItRefuses()
        {
            using (Loopback server = new Loopback(r => "{\"Status\":false,\"Message\":\"身份证号不正确\"}"))
            {
                FoodborneFixture(server);
                string shown = null;
                // Dialogs.Closing returns how many windows it closed, one here, and passes each to
                // the callback, which keeps that window's text.
                Assert.Equal(1, Dialogs.Closing<Form>(() => SyxjbsbJk.Shangbao(new InpatientEntity { InHospitalId = 60 }), f => shown = Dialogs.Texts(f)));
                Assert.True(shown.Contains("身份证号不正确"), shown);
                // A refusal stores nothing in ZS_SYZBJK.
                Assert.Empty(TestDb.Query("select * from ZS_SYZBJK").Rows);
            }
        }

        [Fact]
        public void TheReportWindowsReturnOnceClosed()
        {
            TestDb.SignIn();
            JcbbHandler reports = new JcbbHandler();

            // Log.During collects the log events raised while the three windows open and close.
            var events = Log.During(() =>
            {
                reports.ShowMyJCBB("1001");
                reports.ShowMyJCBBHS5("1001");
                reports.ShowMyXTXX("1001");
            });

            // The test passes when no collected event is at Error level or above.
            Assert.DoesNotContain(events, e => e.Level >= log4net.Core.Level.Error);
        }

        [Fact]
        public void LaboratoryStatusCallsAreAccepted()
        {
            TestDb.SignIn();
            // XT_LISSERVER points the laboratory client at the local machine.
            TestDb.Parameter("XT_LISSERVER", "127.0.0.1");
            XhLisHandler lis = new XhLisHandler();

            var events = Log.During(() =>
            {
                lis.LisSetReqStatus("T1", "1", "101", "1");
                lis.LisWjzSetReqStatus("J1", "血钾", "已电话通知,复查");
            });

            Assert.DoesNotContain(events, e => e.Level >= log4net.Core.Level.Error);
        }
    }
}
