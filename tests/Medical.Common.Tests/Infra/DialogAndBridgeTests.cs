/*
 * Drives the library's dialogs and drug-check bridges against the test database and against files
 * placed in the application's startup folder. Each test seeds rows through TestDb after SignIn,
 * then shows a form or calls a static bridge method. It asserts on what the user would see, on
 * rows written back, or on logged events. Files written beside the program are removed in finally
 * blocks so later tests start without them. Dialogs.MessageBoxes is given boxes.Add so any message
 * box text lands in a list the tests expect to stay empty.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Medical.Common.Data;
using Medical.Common.MessageShow;
using Medical.Common.NbBlowerUtil;
using Medical.Common.ObservationInput;
using Medical.Common.PassHandler;
using Medical.Common.Util;
using Medical.Entity.Common;
using Xunit;

namespace Medical.Common.Tests.Infra
{
    /// <summary>The ICD picker, prompts and message log, the treatment-item viewer, the drug-check bridges
    /// and the browser window.</summary>
    public class DialogAndBridgeTests
    {
        /// <summary>
        /// The code under test reads and writes these files relative to Application.StartupPath, so
        /// fixtures go there rather than in the test's base directory.
        /// </summary>
        private static string AtStartup(string name)
        {
            return Path.Combine(Application.StartupPath, name);
        }

        /// <summary>
        /// Searches nested controls by name and takes the first match. A missing name throws
        /// IndexOutOfRangeException.
        /// </summary>
        private static T Find<T>(Control parent, string name) where T : Control
        {
            return (T)parent.Controls.Find(name, true)[0];
        }

        [Fact]
        public void DiagnosisPickerSearchesByPinyinAndReturnsThePickedRow()
        {
            TestDb.SignIn();
            // A chapter row plus two diagnoses. Only K35.900's pinyin JXLWY contains the typed JX,
            // so one grid row is expected.
            TestDb.Run("insert into BM_ICD000 (ID0000, BH0000, ICD000, JBLBSM) values (1, '001', 'A00-B99', '某些传染病和寄生虫病')");
            string sql = "insert into XT_ICD900 (ICD900, JBMC00, PYSM00, WBSM00, SFCRB0) values (:icd, :mc, :py, 'X', :crb)";
            TestDb.Run(sql, ":icd", "A01.000", ":mc", "伤寒", ":py", "SH", ":crb", "1");
            TestDb.Run(sql, ":icd", "K35.900", ":mc", "急性阑尾炎", ":py", "JXLWY", ":crb", "0");

            using (var picker = new FrmDiagnoses_Category { TextValue = "JX" })
            {
                var field = Find<ComboBox>(picker, "comboBoxEx2");
                // Waits up to about two seconds, without pumping messages, for comboBoxEx2 to get
                // a selection before the form is shown.
                for (int i = 0; i < 100 && field.SelectedIndex == -1; i++) System.Threading.Thread.Sleep(20);
                picker.Show();
                var grid = Find<DataGridView>(picker, "dataGridViewX1");
                // Pumps messages until the search fills the grid with its one match. It gives up
                // after about two seconds, so the assertion below fails instead of hanging.
                for (int i = 0; i < 100 && grid.Rows.Count != 1; i++)
                {
                    Application.DoEvents();
                    System.Threading.Thread.Sleep(20);
                }
                Assert.Equal(1, grid.Rows.Count);

                Find<Button>(picker, "btnOk").PerformClick();

                // After OK, the form reports its result through flage00 and the picked entity.
                Assert.Equal("1", picker.flage00);
                Assert.Equal(new[] { "K35.900", "急性阑尾炎" }, new[] { picker.vW_ZS_JBZDZD_DZBLEntity.ICD900, picker.vW_ZS_JBZDZD_DZBLEntity.JBMC00 });
            }

            // The insurance view: after sorting by code descending, the picked row's own ICD901 and JBMC01 come back.
            sql = "insert into VW_BA_YBBMZD_DZBL (ICD900, JBMC00, PYSM00, ICD901, JBMC01) values (:icd, :mc, 'FY', :icd1, :mc1)";
            TestDb.Run(sql, ":icd", "J18.000", ":mc", "支气管肺炎", ":icd1", "J18.0x00", ":mc1", "医保支气管肺炎");
            TestDb.Run(sql, ":icd", "J18.900", ":mc", "肺炎", ":icd1", "J18.9x00", ":mc1", "医保肺炎");
            // strTableName switches the picker to the insurance view, whose rows also carry ICD901
            // and JBMC01.
            using (var picker = new FrmDiagnoses_Category { TextValue = "FY", strTableName = "vw_ba_ybbmzd_dzbl" })
            {
                var field = Find<ComboBox>(picker, "comboBoxEx2");
                for (int i = 0; i < 100 && field.SelectedIndex == -1; i++) System.Threading.Thread.Sleep(20);
                picker.Show();
                var grid = Find<DataGridView>(picker, "dataGridViewX1");
                for (int i = 0; i < 100 && grid.Rows.Count != 2; i++)
                {
                    Application.DoEvents();
                    System.Threading.Thread.Sleep(20);
                }
                // Sorting descending by code puts J18.900 first. OK picks the current cell's row,
                // so the entity must hold that row's ICD901 and JBMC01, not the other row's.
                grid.Sort(grid.Columns["clmICD900"], System.ComponentModel.ListSortDirection.Descending);
                grid.CurrentCell = grid.Rows[0].Cells["clmICD900"];

                Find<Button>(picker, "btnOk").PerformClick();

                var picked = picker.vW_ZS_JBZDZD_DZBLEntity;
                Assert.Equal(new[] { "J18.900", "J18.9x00", "医保肺炎" }, new[] { picked.ICD900, picked.ICD901, picked.JBMC01 });
            }
        }

        [Fact]
        public void PromptGoesToTheStatusBarAndTheMessageLog()
        {
            string log = AtStartup("Message.xml");
            // The log is deleted first so the table read below holds only the two messages shown
            // here.
            File.Delete(log);
            // Setting a Label as the status control lets the test read the prompt text. Each
            // prompt overwrites it, so only the second one remains.
            SystemUtil.MessageStatu = new Label();
            try
            {
                CustomerMessageBox.Show("病历已保存", "电子病历", false, true);
                CustomerMessageBox.Show("病历已提交", "电子病历", false, true);

                Assert.Equal("提示消息：病历已提交", SystemUtil.MessageStatu.Text);
                DataTable messages = CustomerMessageBox.XmltoDataset().Tables["Message"];
                Assert.Equal(new[] { "病历已保存", "病历已提交" }, messages.Rows.Cast<DataRow>().Select(r => (string)r["Text"]));
            }
            finally
            {
                File.Delete(log);
                // Clearing the static status control keeps later tests from writing into this
                // label.
                SystemUtil.MessageStatu = null;
            }
        }

        [Fact]
        public void TreatmentItemInformationIsShownFromTheBlob()
        {
            TestDb.SignIn();
            // The text is stored as bytes in the system's default encoding. The viewer must decode
            // the blob the same way to show it unchanged.
            TestDb.Run("insert into BM_ZLTSXX (ZLXMID, XMXGXX) values (9, :x)", ":x", Encoding.Default.GetBytes("空腹抽血，次日出报告"));

            using (var viewer = new Frmxmxgxx(9))
            {
                Assert.Equal("空腹抽血，次日出报告", Find<TextBox>(viewer, "txtXmxgxx").Text);
            }
        }

        [Fact]
        public void PassV3IsOnWithTheParameterAndIniAndMapsFrequencies()
        {
            TestDb.SignIn();
            // Per the test name, PASS needs both the system parameter and a pass=1 entry in
            // resident.ini.
            TestDb.Parameter("ZS_SFSYPASSXT", "Y");
            TestDb.Run("insert into BM_PC0000 (PCID00, ZQCS00, HSZQCD) values (3, 0.5, 'd')");
            File.WriteAllText(AtStartup("resident.ini"), "[other]\r\npass=1\r\n");
            try
            {
                Assert.True(PassMehod.UserPass());
                // Frequency 3 is expected to map to 12/d, and a blank id to an empty string.
                Assert.Equal("12/d", PassMehod.MKPC("3"));
                Assert.Equal("", PassMehod.MKPC(" "));
            }
            finally
            {
                File.Delete(AtStartup("resident.ini"));
            }
        }

        [Fact]
        public void Pass4SendsTheNewestBodyReadingsAndTheHospitalGrade()
        {
            TestDb.SignIn();
            TestDb.Run("update XT_YYXX00 set YYDJ00='2'");
            TestDb.Run("insert into BM_YYDJ00 (YYDJXH, YYDJ00) values (2, '三乙')");
            TestDb.Run("insert into BQ_TZLB00 (TZLBID, TZLBMC) values (1, '身高')");
            TestDb.Run("insert into BQ_TZLB00 (TZLBID, TZLBMC) values (2, '体重')");
            // All readings belong to admission 7; weight has two, on different days.
            string sql = "insert into BQ_BRTZXX (ID0000, ZYID00, TZLBID, TZNR00, LRRQ00, LRSJ00) values (:id, 7, :lb, :nr, :rq, '08:00:00')";
            TestDb.Run(sql, ":id", 1, ":lb", 1, ":nr", "170", ":rq", "20240101");
            TestDb.Run(sql, ":id", 2, ":lb", 2, ":nr", "60", ":rq", "20240101");
            TestDb.Run(sql, ":id", 3, ":lb", 2, ":nr", "62.5", ":rq", "20240103");

            string height, weight, temperature;
            Pass4Mehod.GetSGTZ("7", out height, out weight, out temperature);

            // Height has one reading. Weight takes the newer 62.5 over 60. No temperature category
            // exists, so temperature is empty.
            Assert.Equal(new[] { "170", "62.5", "" }, new[] { height, weight, temperature });
            // The expected result is 2, the grade number set in XT_YYXX00, not the grade's name.
            Assert.Equal("2", Pass4Mehod.YYDJ00());
        }

        [Fact]
        public void Pass4InitDoesNothingWhenThePassParameterIsMissing()
        {
            TestDb.SignIn();

            // Without the PASS parameter, InitPass must leave GetUsepass null.
            Pass4Mehod.InitPass();

            Assert.Null(Pass4Mehod.GetUsepass());
        }

        [Fact]
        public void PassV3CheckWritesTheOrdersWarningState()
        {
            TestDb.SignIn();
            // The order starts with warning state 3. After saving and reading back, the check must
            // write 0 into TSYS00.
            TestDb.Run("insert into BQ_YPYZ00 (YZID00, TSYS00) values (50, '3')");
            TestDb.Run("insert into BQ_YPYZMX (YZID00, YPNM00, YPMC00, MCSL00, JLDW00) values (50, 'Y1', '阿莫西林', 0.5, 'g')");
            TestDb.Run("insert into VW_BQ_YPYZXG_ZYDZBL (YZID00, CLBZ00, PCID00, YPYFMC) values (50, '1', 3, '口服')");
            TestDb.Run("insert into BM_PC0000 (PCID00, ZQCS00, HSZQCD) values (3, 0.5, 'd')");
            // installed beside the program, as the build puts it beside the library
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "DIFPassDll.dll"), AtStartup("DIFPassDll.dll"), true);
            List<string> boxes = new List<string>();
            // -1 shows that HaveSaveYZMXGet never ran; the test expects 0.
            int level = -1;
            try
            {
                // The PASS sequence runs in order: init, patient, save, read back, quit. Any
                // message box text is collected in boxes.
                Dialogs.MessageBoxes(() =>
                {
                    PassMehod.InitPass();
                    PassMehod.SetpatientInfo("1001", "1", "张三", "男", "1980-01-01", "60", "170", "内科", "张医生", "");
                    PassMehod.HaveSaveYZMXSet("50", 1);
                    level = PassMehod.HaveSaveYZMXGet("50", 1);
                    PassMehod.passquit();
                }, boxes.Add);
            }
            finally
            {
                // The copied library is deleted even when a PASS call throws.
                File.Delete(AtStartup("DIFPassDll.dll"));
            }

            Assert.Empty(boxes);
            Assert.Equal(0, level);
            Assert.Equal("0", TestDb.Query("select TSYS00 from BQ_YPYZ00 where YZID00=50").Rows[0][0]);
        }

        [Fact]
        public void Pass4TakesTheDrugWithItsLatestSkinTest()
        {
            TestDb.SignIn();
            // Two skin-test records for patient 6 and drug Y1 on consecutive days. The druginfo
            // built for that patient is expected to carry skintest 1.
            TestDb.Run("insert into YJ_BRGMJL (BRID00, YPNM00, JLRQ00, JLSJ00, ZCBZ00) values (6, 'Y1', '20240101', '08:00:00', 'Y')");
            TestDb.Run("insert into YJ_BRGMJL (BRID00, YPNM00, JLRQ00, JLSJ00, ZCBZ00) values (6, 'Y1', '20240102', '08:00:00', 'N')");
            List<string> boxes = new List<string>();
            int taken = 0;

            // Log.During collects the events logged while the calls run, so both the druginfo JSON
            // and any exception text can be checked.
            var events = Log.During(() => Dialogs.MessageBoxes(() =>
            {
                taken = Pass4Mehod.DrugCheck("Y1", "阿莫西林");
                Pass4Mehod.AddDruginfoJson(new InpatientEntity { Id = 6 }, "1", "Y1", "101", "P1", "西药房", "", "");
            }, boxes.Add));

            Assert.Empty(boxes);
            Assert.Equal(1, taken);
            Assert.Contains(events, e => e.RenderedMessage.StartsWith("补充药品信息druginfo:") && e.RenderedMessage.Contains("\"skintest\": \"1\""));
            Assert.DoesNotContain(events, e => e.RenderedMessage.Contains("Exception"));
        }

        [Fact]
        public void TheBrowserWindowOpensWithItsTitleAndNoErrorBox()
        {
            List<string> boxes = new List<string>();
            using (FrmNbBrower form = new FrmNbBrower { Url = "http://127.0.0.1/report", Titel = "检查报告" })
            {
                Dialogs.MessageBoxes(() =>
                {
                    form.Show();
                    // Changing the width makes the form lay out its browser control again.
                    // DoEvents lets that happen while message boxes are still being collected.
                    form.Width += 20;
                    Application.DoEvents();
                }, boxes.Add);

                Assert.Empty(boxes);
                Assert.Equal("检查报告", form.Text);
                // The form must hold exactly one control, the browser control.
                Assert.IsType<NbBlowserCon>(Assert.Single(form.Controls.Cast<Control>()));
            }
        }
    }
}
