/*
 * Exercises utility helpers one at a time: log4net and the daily text log, the SQL Server
 * connection built from an INI file, DataSet-to-DTO conversion, reflective Insert and Update in
 * SqlUtil, INI reads and writes, recording the host name and address, GB2312 text widths, trimming
 * Oracle messages, SQL text checks, messages and URLs driven by parameters, and browser launch.
 * Tests that use the database call TestDb.SignIn first. Tests that write files in the start-up
 * directory delete them in finally blocks, so later runs start from the same state.
 * SQLHelper.connection is static, and the LIS test clears it before and after so the connection
 * string is rebuilt from its INI.
 */
using System;
using System.Collections;
using System.Data;
using System.IO;
using System.Linq;
using System.Net;
using System.Windows.Forms;
using com.obvivio.his.model.mobilepc.ext;
using Medical.Common.Controls.CSManager;
using Medical.Common.Data;
using Medical.Common.Handler;
using Medical.Common.Util;
using Medical.Entity.Common;
using Xunit;

namespace Medical.Common.Tests.Infra
{
    /// <summary>Logging, the SQL Server side channel, DataSet-to-entity and reflective SQL, INI files, host identity,
    /// text and SQL helpers, browser launch, the updater.</summary>
    public class UtilityTests
    {
        /// <summary>
        /// NLjcSQL.ini and BrowserSetting.ini are written to the start-up directory, because the
        /// code under test picks them up there.
        /// </summary>
        private static string AtStartup(string name)
        {
            return Path.Combine(Application.StartupPath, name);
        }

        [Fact]
        public void HandlerErrorsAndSqlAreLoggedThroughLog4net()
        {
            TestDb.SignIn();
            // Log.During collects the events raised while the action runs. No hospital row exists
            // for "999", so GetHospitalInfo throws and logs.
            var events = Log.During(() => Assert.Throws<Exception>(() => new SystemHandler().GetHospitalInfo("999")));

            // The error is logged under the handler's full type name, and the SQL text with its
            // bound parameter appears as a separate Info event.
            Assert.Contains(events, e => e.Level == log4net.Core.Level.Error && e.LoggerName == typeof(SystemHandler).FullName
                && e.RenderedMessage.Contains("没有当前医院的信息！"));
            Assert.Contains(events, e => e.Level == log4net.Core.Level.Info && e.RenderedMessage.Contains("from XT_YYXX00") && e.RenderedMessage.Contains(":DeptId=999"));
        }

        [Fact]
        public void DailyLogFileGetsATimedLine()
        {
            string dir = AtStartup("logs"), file = Path.Combine(dir, "log" + DateTime.Now.ToString("yyyyMMdd") + ".txt");
            // made records whether the test created the logs directory, so cleanup removes the
            // directory only in that case and leaves an existing one alone.
            bool made = !Directory.Exists(dir);
            Directory.CreateDirectory(dir);
            try
            {
                LogFile.WriteLog("打印病历 5");
                // Last() is used because today's file may already hold lines from other runs; the
                // line must be exactly a hh:mm:ss time, a space and the message.
                Assert.Matches(@"^\d\d:\d\d:\d\d 打印病历 5$", File.ReadAllLines(file).Last());
            }
            finally
            {
                File.Delete(file);
                if (made) Directory.Delete(dir, true);
            }
        }

        [Fact]
        public void LisConnectionIsBuiltFromNLjcSqlIni()
        {
            TestDb.SignIn();
            TestDb.Parameter("ZS_CtrlExams", "NL");
            // Port 0 gives a free loopback port; the continuation closes the first accepted client
            // at once, so the call below fails after the connection string has been built.
            var lis = new System.Net.Sockets.TcpListener(IPAddress.Loopback, 0);
            lis.Start();
            lis.AcceptTcpClientAsync().ContinueWith(t => t.Result.Close());
            int port = ((IPEndPoint)lis.LocalEndpoint).Port;
            // SqlServerIP carries "host,port", which reappears unchanged as the server part of the
            // expected connection string.
            File.WriteAllText(AtStartup("NLjcSQL.ini"), "[DBSet]\r\nSqlServerIP=127.0.0.1," + port + "\r\nSqlServerDB=lis\r\nSqlLoginuser=his\r\nSqlServerPwd=p\r\n");
            // Clearing the cached static connection makes SQLHelper read the INI again.
            SQLHelper.connection = null;
            try
            {
                // Only the exception is expected here; the connection string it produced is what
                // the next assertion checks.
                Assert.ThrowsAny<Exception>(() => new MenuHandler().getMessageWJZXX());
                Assert.Equal("server=127.0.0.1," + port + ";database=lis;uid=his;pwd=p", SQLHelper.ConnectionString);
            }
            finally
            {
                lis.Stop();
                File.Delete(AtStartup("NLjcSQL.ini"));
                SQLHelper.connection = null;
            }
        }

        [Fact]
        public void NurseConsultationRowsBecomeTypedEntities()
        {
            TestDb.SignIn();
            // The first row has a ZYID00 above the int range and a null YSZID0, which exercises
            // long and nullable-int mapping.
            TestDb.Run("insert into VW_ZS_HZBRFY_ZYDZBL (KSH000, ZYID00, XM0000, RYCWH0, HZKS00, YSZID0, DQBQ00) values (101, 12345678901, '甲', '10', '102', null, 1)");
            TestDb.Run("insert into VW_ZS_HZBRFY_ZYDZBL (KSH000, ZYID00, XM0000, RYCWH0, HZKS00, YSZID0, DQBQ00) values (101, 2, '乙', '2', '102', 3, 1)");

            ArrayList list = new NurseManager().GetZsbrhz00(new Zs_brhz00ExtDTO { Bqh000 = 101, Grouptype = 0 });

            var rows = list.Cast<Zs_brhz00ExtDTO>().ToList();
            // The expected order is the reverse of insertion order.
            Assert.Equal(new[] { "乙", "甲" }, rows.Select(r => r.Xm0000));
            Assert.Equal(new long?[] { 2, 12345678901 }, rows.Select(r => r.Zyid00));
            Assert.Equal(new int?[] { 3, null }, rows.Select(r => r.Yszid0));
            // HZKS00 is seeded as the text '102' and read back as the number 102.
            Assert.Equal(102, rows[0].Hzks00);
        }

        [Fact]
        public void ValuesThatDoNotConvertBecomeZero()
        {
            // Columns added without a type are strings, so "无" and "未结" reach the converter as
            // text that does not parse as a number.
            var table = new DataTable();
            table.Columns.Add("ZYID00");
            table.Columns.Add("KYJE00");
            table.Rows.Add("无", "未结");
            var ds = new DataSet();
            ds.Tables.Add(table);

            var row = (com.obvivio.his.model.dto.Vw_bq_zybrlb_ydhlDTO)DataSetUtil.DataSetToList<com.obvivio.his.model.dto.Vw_bq_zybrlb_ydhlDTO>(ds)[0];

            // Neither unparsable value raises an error; both become zero.
            Assert.Equal(0L, row.Zyid00);
            Assert.Equal(0m, row.Kyje00);
        }

        [Fact]
        public void ReflectiveInsertFillsSequenceAndSpellingCodesAndUpdateWritesByKey()
        {
            TestDb.SignIn();
            // BMID00 and PYSM00 are left unset; Insert is expected to fill the key from
            // SQ_ZS_HLPGXM_XMID00 and the spelling code from BMMC00.
            var dept = new ZS_DZBLBMEntity { BH0000 = "01", BMMC00 = "普通外科", BMXZ00 = "1", FLAG00 = "1", PLXH00 = 3 };

            // One row is affected, and the read-back uses id "1", so the test expects the first
            // value of that sequence.
            Assert.Equal(1, SqlUtil.Insert(dept, "ZS_DZBLBM", "SQ_ZS_HLPGXM_XMID00", "BMID00", "BMMC00"));
            ZS_DZBLBMEntity saved = new MedicalRecordTemplateHandler().GetZS_DZBLBMEntity("1");
            // PTWK is the initials of the four characters of BMMC00, generated during the insert.
            Assert.Equal(new[] { "普通外科", "PTWK", "01" }, new[] { saved.BMMC00, saved.PYSM00, saved.BH0000 });

            saved.BMMC00 = "胃肠外科";
            saved.PYSM00 = null;
            saved.WBSM00 = null;
            // The WHERE clause comes from the BMID00 property, so exactly one row changes.
            Assert.Equal(1, SqlUtil.Update(saved, "ZS_DZBLBM", "BMID00"));
            Assert.Equal("胃肠外科", new MedicalRecordTemplateHandler().GetZS_DZBLBMEntity("1").BMMC00);
        }

        [Fact]
        public void UpdateWithANullKeyWritesNoRow()
        {
            TestDb.SignIn();
            SqlUtil.Insert(new ZS_DZBLBMEntity { BH0000 = "01", BMMC00 = "普通外科", BMXZ00 = "1", FLAG00 = "1" }, "ZS_DZBLBM", "SQ_ZS_HLPGXM_XMID00", "BMID00", "BMMC00");
            SqlUtil.Insert(new ZS_DZBLBMEntity { BH0000 = "02", BMMC00 = "骨科", BMXZ00 = "1", FLAG00 = "1" }, "ZS_DZBLBM", "SQ_ZS_HLPGXM_XMID00", "BMID00", "BMMC00");

            // A null key makes Update affect no rows, and both earlier rows keep their names.
            Assert.Equal(0, SqlUtil.Update(new { BMID00 = (int?)null, BMMC00 = "胃肠外科" }, "ZS_DZBLBM", "BMID00"));
            Assert.Equal(new[] { "普通外科", "骨科" }, new[] { "1", "2" }.Select(id => new MedicalRecordTemplateHandler().GetZS_DZBLBMEntity(id).BMMC00));
        }

        [Fact]
        public void IniValuesSectionsAndKeysAreWrittenAndReadBack()
        {
            // The random file name keeps parallel runs from sharing an INI.
            string ini = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".ini");
            try
            {
                OtherTool.WriteValueIntoIniFile("main", "exportpath", @"D:\导出", ini);
                OtherTool.WriteValueIntoIniFile("QC", "picpath", "/tmp/pic", ini);
                // token is written with an empty value; the read with a default below returns the
                // default, so an empty entry counts as missing.
                OtherTool.WriteValueIntoIniFile("QC", "token", "", ini);

                Assert.Equal(@"D:\导出", OtherTool.ReadValueFromIniFile("main", "exportpath", ini));
                // Sections come back in the order they were first written.
                Assert.Equal(new[] { "main", "QC" }, OtherTool.ReadSectionListFromIniFile(ini));
                Assert.Equal(new[] { "picpath", "token" }, OtherTool.ReadSectionKeyListFromIniFile("QC", ini));
                Assert.Equal("默认", OtherTool.ReadValueFromIniFile("QC", "token", ini, "默认"));
                // A missing file also yields the default.
                Assert.Equal("默认", OtherTool.ReadValueFromIniFile("QC", "picpath", ini + ".missing", "默认"));
            }
            finally
            {
                File.Delete(ini);
            }
        }

        [Fact]
        public void PrintCounterRecordsThisMachinesAddressAndName()
        {
            TestDb.SignIn();

            new ZS_TJIP00Handler().UpdatePrintNumber();

            // Only the first row is checked: IP0000 must be one of this host's resolved addresses,
            // and JQMC00 must be its host name.
            DataRow row = OracleDataAccess.ExecuteDataSet("select IP0000, JQMC00 from ZS_TJDYIP").Tables[0].Rows[0];
            Assert.Contains(IPAddress.Parse((string)row["IP0000"]), Dns.GetHostAddresses(Dns.GetHostName()));
            Assert.Equal(Dns.GetHostName(), row["JQMC00"]);
        }

        [Fact]
        public void PinyinInitialsAndGbWidthsFollowGb2312()
        {
            // Each Chinese character becomes a lowercase initial, and the full-width brackets
            // become ASCII ones.
            Assert.Equal("ptwk(2)", OtherTool.GetPYString("普通外科（2）"));
            // Width counts GB2312 bytes: 2 characters × 2 bytes plus 2 ASCII bytes = 6.
            Assert.Equal(6, OtherTool.trueLength("外科ab"));
            // Padding uses the byte width: "外科a" is 5 wide, so three spaces bring it to 8.
            Assert.Equal("外科a   ", OtherTool.padRightEx("外科a", 8, ' '));
        }

        [Fact]
        public void OracleErrorTextIsCutToTheApplicationMessage()
        {
            // The text after the first ORA code and colon is kept up to the line break, and the
            // ORA-06512 line is dropped.
            Assert.Equal("病人已出院，不能修改",
                OtherTool.oraMessageToStr("ORA-20003: 病人已出院，不能修改\nORA-06512: 在 \"SD_ZY.SP_X\", line 12"));
            // A trailing full stop and asterisk are removed as well.
            Assert.Equal("医嘱已停止", OtherTool.oraMessageToStr("ORA-20010: 医嘱已停止。*\nORA-06512: 在 line 3"));
            // A single system error line is returned whole.
            Assert.Equal("ORA-00942: table or view does not exist", OtherTool.oraMessageToStr("ORA-00942: table or view does not exist"));
        }

        [Fact]
        public void SqlSafetyChecksFlagInjectedText()
        {
            Assert.True(OtherTool.ProcessSqlStr("张三"));
            // Text that contains statement keywords, whether after a semicolon or on its own, is
            // rejected.
            Assert.False(OtherTool.ProcessSqlStr("1;delete from bm_ygbm00"));
            Assert.False(OtherTool.ProcessSqlStr("select name from bm_ygbm00"));
            Assert.False(OtherTool.IsSafeSqlString("a' or '1'='1"));
            // mashSQL doubles each single quote.
            Assert.Equal("O''Neil", OtherTool.mashSQL("O'Neil"));
        }

        [Fact]
        public void ErrorModelComesFromTheParametersRemark()
        {
            TestDb.SignIn();
            // The remark lists value:text pairs separated by commas; with the value 2, the text
            // after "2:" is returned.
            TestDb.Run("insert into XT_XTCS00 (NAME00, VALUE0, BZ0000) values ('ZS_CWTSMS', '2', '1:弹窗，2:状态栏')");
            SystemUtil.SystemParameters["ZS_CWTSMS"] = "2";

            Assert.Equal("状态栏", OtherTool.GetErrorModelBySysParam("ZS_CWTSMS", "弹窗"));
            // A parameter without a remark yields the default that was passed in.
            Assert.Equal("弹窗", OtherTool.GetErrorModelBySysParam("ZS_NOREMARK", "弹窗"));
        }

        [Fact]
        public void BrowserFromTheIniOpensTheUrl()
        {
            string dir = Path.Combine(Path.GetTempPath(), "browser-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            string browser = Path.Combine(dir, "browser.sh"), opened = Path.Combine(dir, "opened.txt");
            // The script writes its first argument to opened.txt, so the launched URL can be read
            // back.
            File.WriteAllText(browser, "#!/bin/sh\necho \"$1\" > " + opened + "\n");
            System.Diagnostics.Process.Start("chmod", "+x " + browser).WaitForExit();
            // path names a file that does not exist and path1 names the script; GetBrowserPath is
            // expected to skip the first and return path1.
            File.WriteAllText(AtStartup("BrowserSetting.ini"), "[Browser]\r\npath=" + Path.Combine(dir, "none.exe") + "\r\npath1=" + browser + "\r\n");
            try
            {
                string path = OtherTool.GetBrowserPath();
                Assert.Equal(browser, path);

                OtherTool.OpenUrl("http://127.0.0.1/ky?card=1001", path);

                // The script runs as a separate process, so the test polls for up to 50 × 100 ms =
                // 5 seconds for its output.
                for (int i = 0; i < 50 && !File.Exists(opened); i++) System.Threading.Thread.Sleep(100);
                Assert.Equal("http://127.0.0.1/ky?card=1001", File.ReadAllText(opened).Trim());
            }
            finally
            {
                File.Delete(AtStartup("BrowserSetting.ini"));
                Directory.Delete(dir, true);
            }
        }

        [Fact]
        public void KanYiKanUrlIsFilledFromTheTemplateParameter()
        {
            TestDb.SignIn();
            // The placeholder words in the template are replaced by the card number, department
            // code and doctor number; the call below passes "1001", "101" and "1".
            TestDb.Parameter("ZS_KYGLDZ", "http://127.0.0.1/ky?k=卡号&d=当前科室编码&u=当前医生编号");

            Assert.Equal("http://127.0.0.1/ky?k=1001&d=101&u=1", OtherTool.SetKYUrl("1001", "1", "张医生", "101", "普通外科"));
            // With the parameter set to "N", SetKYUrl returns an empty string.
            SystemUtil.SystemParameters["ZS_KYGLDZ"] = "N";
            Assert.Equal("", OtherTool.SetKYUrl("1001", "1", "张医生", "101", "普通外科"));
        }

        [Fact]
        public void AdviceLinkAddressComesFromTheDictionary()
        {
            TestDb.SignIn();
            // The row is looked up by ZDMC00 and MC0000, and BH0000 holds the address that is
            // returned.
            TestDb.Run("insert into BM_TYZD00 (ZDMC00, MC0000, BH0000, YXBZ00) values ('医嘱外部链接调用地址', '合理用药', 'http://127.0.0.1/rational', '1')");

            Assert.Equal("http://127.0.0.1/rational", OtherTool.GetAdviceBrowserPath("合理用药"));
        }

        [Fact]
        public void TheUpdaterFindsNothingToUpdate()
        {
            // In the test environment the updater reports that it found no update.
            Assert.False(OtherTool.AutoUpdate());
        }
    }
}
