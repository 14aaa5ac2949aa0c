/*
 * Checks the report previews and Excel exports of PrintHandler and ExcelControl. Templates copies
 * report templates from the built library's folder into Application.StartupPath. IniFolder writes
 * resident.ini pointing the export path to a fresh temp folder. Windows collects the text of each
 * window a call opens, Dialogs.Accepting answers save prompts and returns the call's result, and
 * Row reads one row of a .xls back through NPOI. Both fixtures write into the program folder and
 * remove it all on Dispose, so tests that need both nest them in using blocks.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Medical.Common.Handler;
using Medical.Entity.Common;
using Medical.Entity.Resident;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using Xunit;

namespace Medical.Common.Tests.Handlers
{
    public class PrintAndExcelTests
    {
        /// <summary>A fresh folder named in the program's ini file (beside the program) as where to save; both go on Dispose.</summary>
        internal sealed class IniFolder : IDisposable
        {
            /// <summary>
            /// A Guid in "N" format gives each instance its own folder, so exports of one test
            /// never mix with another's.
            /// </summary>
            public readonly string Folder = Path.Combine(Path.GetTempPath(), "export-" + Guid.NewGuid().ToString("N"));
            private readonly string ini;

            public IniFolder(string iniName, string section, string key)
            {
                Directory.CreateDirectory(Folder);
                // The ini path is fixed by name in the program folder, so each instance overwrites
                // the previous file.
                ini = Path.Combine(Application.StartupPath, iniName);
                // Writes "[section]" followed by "key=folder", which is the entry
                // ReadValueFromIniFile reads back in the timeliness export test.
                File.WriteAllText(ini, "[" + section + "]\n" + key + "=" + Folder + "\n");
            }

            public void Dispose()
            {
                File.Delete(ini);
                // Recursive delete also removes every exported file.
                Directory.Delete(Folder, true);
            }
        }

        /// <summary>The templates the build put beside the library, placed where the code looks (the program's folder, here the test host's) until Dispose.</summary>
        internal sealed class Templates : IDisposable
        {
            private static readonly string[] Folders = { "template", "FrxReport", "ExcelTemplate" };

            public Templates()
            {
                // The folder of the assembly holding PrintHandler is where the build placed the
                // templates.
                string built = Path.GetDirectoryName(typeof(PrintHandler).Assembly.Location);
                foreach (string folder in Folders)
                {
                    Directory.CreateDirectory(Path.Combine(Application.StartupPath, folder));
                    // Copying with overwrite keeps leftovers from an earlier run from failing the
                    // copy.
                    foreach (string file in Directory.GetFiles(Path.Combine(built, folder)))
                        File.Copy(file, Path.Combine(Application.StartupPath, folder, Path.GetFileName(file)), true);
                }
            }

            public void Dispose()
            {
                // Recursive delete also removes anything the code under test wrote into these
                // folders.
                foreach (string folder in Folders) Directory.Delete(Path.Combine(Application.StartupPath, folder), true);
            }
        }

        /// <summary>The title and text of each window the call opens (a report preview is one).</summary>
        private static List<string> Windows(Action call)
        {
            List<string> seen = new List<string>();
            // Dialogs.Closing runs the call and records the Texts of each Form it closes.
            Dialogs.Closing<Form>(call, f => seen.Add(Dialogs.Texts(f)));
            return seen;
        }

        /// <summary>The cells of one row (zero-based) of the first sheet of the .xls file, "" where empty.</summary>
        private static string[] Row(string file, int row)
        {
            using (FileStream fs = File.OpenRead(file))
            {
                IRow r = new HSSFWorkbook(fs).GetSheetAt(0).GetRow(row);
                // A row that does not exist gives an empty array. Cells run up to LastCellNum,
                // which is one past the last index, and null cells become "".
                return r == null ? new string[0] : Enumerable.Range(0, r.LastCellNum).Select(c => r.GetCell(c) == null ? "" : r.GetCell(c).ToString()).ToArray();
            }
        }

        /// <summary>Stay 7 with a feedback form of two comments, sent back corrected and signed by the director; its id.</summary>
        private static int FeedbackForm()
        {
            TestDb.SignIn();
            Record.Seed.Stay(7);
            MedicalRecordCommentHandler h = new MedicalRecordCommentHandler();
            int doc = 0;
            // Both comments end up on the same feedback document, so keeping the id from the last
            // call is enough.
            foreach (string text in new[] { "首次病程缺鉴别诊断", "查房记录未签名" })
                doc = h.AddFeedbackDocDetail(7, h.InsertComment(new MedicalRecordCommentEntity { InHospitalId = 7, Content = text, CommentType = "1", WritId = 11,
                    OperateUserId = 1, OperateUserName = "张医生", OperateDate = "20240105", OperateTime = "10:00:00", GLXMBH = "0312" }), "1", 0);
            // Dates are stored as yyyyMMdd and appear as yyyy.MM.dd in the outputs: 20240106
            // becomes 2024.01.06.
            TestDb.Run("update ZS_DPFKD0 set ZGQK00='已补写鉴别诊断', ZGYSXM='张医生', ZKYFSR='20240106', YSZFSR='20240106', KZRXM0='王主任', KZRFSR='20240107' where ID0000=:id", ":id", doc);
            return doc;
        }

        [Fact]
        public void TheFrontSheetIsFilledFromTheDatabaseAndPrinted()
        {
            TestDb.SignIn();
            TestDb.Run("insert into BA_BASY01 (ZYID00, BAH000, BRXM00, BRXB00, RYRQ00, CYRQ00, ZYTS00) values (7, 'B7', '李四', '男', '20240101', '20240105', 4)");
            TestDb.Run("insert into BA_BRZD01 (ZYID00, ZDLX00, ZDLB00, ZDMC00, ZLXGDM, ZDBM00) values (7, '1', '3', '急性阑尾炎', '1', 'K35.9')");
            TestDb.Run("insert into BA_BRSS01 (ZYID00, SSM000, SSMC00, SSRQ00, SSYSMC) values (7, '47.09', '阑尾切除术', '20240102', '张医生')");
            TestDb.Run("insert into BA_BRFY01 (ZYID00, FYDM00, FYMC00, JE0000) values (7, '01', '西药费', 100)");
            using (new Templates())
            {
                // After printing, the template is opened through Word interop, and the bookmarks
                // the front sheet fills are checked to exist in it.
                new PrintHandler().PrintMRFirstPage(7);
                // Word interop's Documents.Add takes its arguments by ref object, hence the object
                // variables and Missing.Value for the optional ones.
                object template = Path.Combine(Application.StartupPath, "template", "住院病案首页.doc"), missing = Missing.Value;
                IEnumerable<string> bookmarks = new Microsoft.Office.Interop.Word.ApplicationClass().Documents.Add(ref template, ref missing, ref missing, ref missing)
                    .Bookmarks.Cast<Microsoft.Office.Interop.Word.Bookmark>().Select(b => b.Name);
                Assert.Subset(new HashSet<string>(bookmarks), new HashSet<string> { "MBAH000", "MRYRQ00", "MZDMC0000", "MSSMC0000", "MXyf", "MZyfyzhj" });
            }
        }

        [Fact]
        public void TheFeedbackFormIsPreviewedWithItsCommentsAndCorrection()
        {
            int doc = FeedbackForm();
            using (new Templates())
            {
                // Exactly one preview window opens for one feedback document.
                string preview = Assert.Single(Windows(() => new PrintHandler().PrintMRFeedbackDoc(new List<int> { doc })));
                Assert.StartsWith("质控反馈单|", preview);
                // The deadline is today plus 14 days in yyyy年MM月dd日 form, followed by the director
                // and the director's signing date.
                Assert.Contains("普通外科: | " + DateTime.Now.AddDays(14).ToString("yyyy年MM月dd日") + " | 王主任 | 2024.01.07", preview);
                Assert.Contains("Z7 | 李四 | 张医生", preview);
                // Comments are numbered with "1、" and joined by CRLF, followed by the comment
                // count 2.
                Assert.Contains("1、首次病程缺鉴别诊断\r\n2、查房记录未签名 | 2", preview);
                Assert.Contains("Z7 | 已补写鉴别诊断 | 张医生 | 2024.01.06", preview);
            }
        }

        [Fact]
        public void TheFeedbackFormIsExportedIntoItsTemplate()
        {
            int doc = FeedbackForm();
            using (new Templates())
            using (IniFolder export = new IniFolder("resident.ini", "main", "exportpath"))
            {
                // For this export, Accepting returns the path of the saved file.
                string file = Dialogs.Accepting(() => new PrintHandler().ExportQCFeedbackDocToExcel(new List<int> { doc }));
                Assert.Equal(new[] { "普通外科" }, Row(file, 1));
                Assert.Equal(new[] { "请于" + DateTime.Now.AddDays(14).ToString("yyyy年MM月dd日") + "前将整改情况反馈质控科。" }, Row(file, 2));
                // Cell texts are compared exactly, including the tab after the case id and the
                // CRLFs after the doctor's name.
                Assert.Equal(new[] { "Z7\t", "李四", "张医生\r\n\r\n", "1、首次病程缺鉴别诊断\r\n2、查房记录未签名" }, Row(file, 5));
                Assert.Equal(new[] { "整改情况" }, Row(file, 6));
                // Empty cells at indices 0, 3 and 4 stay in the row as "", so later columns keep
                // their positions.
                Assert.Equal(new[] { "", "Z7\t", "已补写鉴别诊断", "", "", "张医生", "2024.01.06" }, Row(file, 8));
                Assert.Equal(new[] { "", "", "", "", "", "科主任", "王主任" }, Row(file, 9));
                Assert.Equal(new[] { "", "", "", "", "", "日期", "2024.01.07" }, Row(file, 10));
            }
        }

        [Fact]
        public void TheTimelinessListIsPreviewed()
        {
            TestDb.SignIn();
            // The stay is dated 45 hours back, and the admission record is due within 24 hours of
            // it, so it is overdue and never created when the reminders are built.
            Record.Seed.Stay(7, DateTime.Now.AddHours(-45).ToString("yyyyMMdd"));
            Record.Seed.Item(MedicalRecordItemCode.入院记录, "入院记录", 24);
            new MedicalRecordRemindHandler().InHospitalRemind(7);
            List<MedicalRecordRemindEntity> list = new MedicalRecordRemindHandler().GetAllRemindListByPatient(7, 0, "-1");
            using (new Templates())
            {
                // Mode "1" previews the list; mode "2" in the export test writes an Excel file.
                string preview = Assert.Single(Windows(() => Assert.True(new PrintHandler().PrintMRemindList(list, "1"))));
                Assert.StartsWith("病历时限监控表|", preview);
                // The bed number and the state 未创建 appear for the admission record that was never
                // created.
                Assert.Contains("|普通外科 |  | 12 | 入院记录 |  | 未创建 | ", preview);
            }
        }

        [Fact]
        public void ReportsOfTheCallersTablesArePreviewed()
        {
            TestDb.SignIn();
            Inpatient.Seed.Patient(70, "王五");
            TestDb.Run("insert into BQ_BRTZXX (ID0000, ZYID00, JLRQ00, JLSJ00, SZ0000) values (1, 70, '20240102', '08:00:00', 37.5)");
            InpatientEntity patient = new InpatientHandler().GetInpatientByInHospitalId(70);
            DataTable care = TestDb.Query("select JLRQ00, JLSJ00, SZ0000 from BQ_BRTZXX where ZYID00=70");
            DataTable head = new DataTable(), items = new DataTable();
            head.Columns.Add("BRXM00");
            head.Rows.Add("王五");
            items.Columns.Add("YPMC00");
            items.Rows.Add("头孢呋辛");
            PrintHandler h = new PrintHandler();
            using (new Templates())
            {
                // Each preview's text is the title, "|", then rows of fields joined by " | ", each
                // row ending with "\n".
                Assert.Equal(new[] { "危重患者护理记录|王五 | 普通外科 | 3 | Z70\n20240102 | 08:00:00 | 37.5\n|" }, Windows(() => h.PrintCtrlCriticalCare(care, patient)));
                Assert.Equal(new[] { "临时处方|王五\n头孢呋辛\n|" }, Windows(() => h.PrintLSCF(head, items)));
                Assert.Equal(new[] { "医师评分单|王五\n|" }, Windows(() => h.PrintMRScoreDoc(head)));
                // This overload takes the feedback fields as strings rather than document ids.
                Assert.Equal(new[] { "质控反馈|普通外科 | 缺鉴别诊断 |  | 20240107 | 已整改\n|" }, Windows(() => h.PrintMRFeedbackDoc("普通外科", "缺鉴别诊断", "", "20240107", "已整改")));
            }
        }

        [Fact]
        public void TheAntibacterialAndEmergencyTablesAreWrittenBelowTheirTemplateHeaders()
        {
            DataTable kj = new DataTable(), jz = new DataTable();
            // Columns are in the order the template expects; the data row lands at sheet row 5,
            // below the template's header rows.
            foreach (string c in "TYM000 HZXM00 ZYH000 YYZYZD YWYF00 SFXJBK SFWSWJ SFJJQK CFYSXM CFSJ00 SFYSXM".Split(' ')) kj.Columns.Add(c);
            kj.Rows.Add("美罗培南", "李四", "Z7", "重症肺炎", "1g q8h", "是", "是", "否", "张医生", "2024-01-02", "王主任");
            foreach (string c in "BMMC00 CYRS00 JZHJ00 JZZYL0 JZZYZL JZXYZL JZXZY0 JZZLL0 JZCYL0 WZHJ00 WZZYL0 WZZYZL WZXYZL WZXZY0 WZZLL0 WZCYL0 QJRS00 CGRS00 CHL000 YNHJ00 YNZYL0 YNZYZL YNXYZL YNXZY0 YNZLL0 YNCYL0".Split(' ')) jz.Columns.Add(c);
            // 26 values: the department name first, then "1" to "25".
            jz.Rows.Add(Enumerable.Range(0, 26).Select(i => i == 0 ? "普通外科" : i.ToString()).ToArray());
            using (new Templates())
            using (IniFolder export = new IniFolder("resident.ini", "main", "exportpath"))
            {
                string file = Dialogs.Accepting(() => new PrintHandler().ExportToKjExcel("普通外科", "2024年1月", kj));
                // Row 2 holds the department in cell 0 and the period in cell 4, with cells 1 to 3
                // empty.
                Assert.Equal(new[] { "科室：普通外科", "", "", "", "统计时间：2024年1月" }, Row(file, 2));
                Assert.Equal("通用名", Row(file, 4)[0]);
                // Each data cell must read back exactly as the input row's value.
                Assert.Equal(kj.Rows[0].ItemArray, Row(file, 5));

                file = Dialogs.Accepting(() => new PrintHandler().ExportToJzExcel("第一医院", "2024年1月", jz));
                Assert.Equal(new[] { "统计时期：2024年1月" }, Row(file, 1));
                Assert.Equal(new[] { "医院名称：第一医院" }, Row(file, 2));
                Assert.Equal("科室名称", Row(file, 4)[0]);
                Assert.Equal(jz.Rows[0].ItemArray, Row(file, 5));
            }
        }

        [Fact]
        public void TheArchiveTablesAreWrittenWithTheirSummaryRowJoined()
        {
            DataTable rk = new DataTable(), gd = new DataTable();
            foreach (string c in "TJLB00 BAH000 BRXM00 DQKSMC CYRQ00 SCSHRQ SHSJ00 RKRQ00".Split(' ')) rk.Columns.Add(c);
            rk.Rows.Add("已入库", "B7", "李四", "普通外科", "20240105", "20240106", "20240107", "20240108");
            rk.Rows.Add("合计：", "1", "", "", "", "", "", "");
            foreach (string c in "TJLB00 BAZT00 ZZZT00 ZYH000 XM0000 DQKSMC CYDJSJ SXYSXM QSRQSJ QSRXM0 SCSHRQ SCSHR0".Split(' ')) gd.Columns.Add(c);
            gd.Rows.Add("已归档", "已签收", "", "Z7", "李四", "普通外科", "20240105", "张医生", "20240106", "王护士", "20240107", "王主任");
            // Only four values are given, so the remaining columns of the summary row are DBNull.
            gd.Rows.Add("合计：", "1", "", "");
            using (new Templates())
            using (IniFolder export = new IniFolder("resident.ini", "main", "exportpath"))
            {
                string file = Dialogs.Accepting(() => new PrintHandler().ExportToZzRkExcel("2024-01-07", "2024-01-08", rk));
                Assert.Equal(new[] { "审核日期：2024-01-07", "", "", "", "入库日期：2024-01-08" }, Row(file, 1));
                Assert.Equal("统计类别", Row(file, 3)[0]);
                Assert.Equal(rk.Rows[0].ItemArray, Row(file, 4));
                // The summary row is joined into a single cell; its exact text, trailing spaces
                // included, is asserted here and for the archive table below.
                Assert.Equal(new[] { "合计：1   " + "   " + "   " }, Row(file, 5));

                file = Dialogs.Accepting(() => new PrintHandler().ExportToCyGdExcel("2024-01-05", gd));
                Assert.Equal(new[] { "出院日期：2024-01-05" }, Row(file, 1));
                Assert.Equal("统计类别", Row(file, 3)[0]);
                Assert.Equal(gd.Rows[0].ItemArray, Row(file, 4));
                Assert.Equal(new[] { "合计：1   " }, Row(file, 5));
            }
        }

        [Fact]
        public void TheCardiovascularEventReportIsWrittenBelowItsHeader()
        {
            DataTable dt = new DataTable();
            foreach (string c in ("BGDWSF BGDWS0 BGDWQ0 MZH000 ZYH000 XM0000 SFZHB0 QTZJ00 XB0000 CSRQ00 BRMZ00 ZY0000 HY0000 LXFS00 GZDWMC LXR000 LXRDH0"
                + " HJDZSF HJDZS0 HJDZX0 HJDZJD HJDZC0 HJDZH0 XZDZSF XZDZS0 XZDZQ0 XZDZJD XZDZC0 XZDZH0 SFJZCL FBRQ00 SFSCFB QZRQ00 ZD0001 ZD0002 ZD0003"
                + " ZD0004 ZD0005 ZD0006 ZD0007 ZD0008 ZD0009 ZD0010 ZD0011 ZD0012 ZD0013 ZD0014 ZD0015 ICDBH0 ZDYJ01 ZDYJ02 ZDYJ03 ZDYJ04 ZDYJ05 ZDYJ06"
                + " ZDYJ07 ZDYJ08 ZDYJ09 ZDYJ10 ZDYJ11 ZDYJ12 ZDYJ13 ZDYJ14 ZDYJ15 ZDYJ16 YJSM01 YJSM02 YJSM03 YJSM05 YJSM06 YJSM07 YJSM08 YJSM09 YJSM10"
                + " YJSM11 YJSM12 CYJL00 ZDDW00 ZDDWJB ZG0000 SWRQ00 SWYY00 SWYYBM TKDW00 BGKS00 TKYS00 TKRQ00").Split(' '))
                dt.Columns.Add(c).DefaultValue = "";
            DataRow row = dt.Rows.Add();
            row["ZYH000"] = "Z7";
            row["XM0000"] = "李四";
            row["CSRQ00"] = "19800101";
            // These coded values are translated on export: "1" becomes "是", the set ZD flags
            // become joined diagnosis names, "2" becomes "二级", and yyyyMMdd dates become
            // yyyy-MM-dd.
            row["SFJZCL"] = "1";
            row["ZD0001"] = "1";
            row["ZD0006"] = "1";
            row["ZDDWJB"] = "2";
            row["TKRQ00"] = "20240110";
            using (new Templates())
            using (IniFolder export = new IniFolder("resident.ini", "main", "exportpath"))
            {
                // The export returns a bool rather than a path, so the file is found by name
                // pattern in the export folder.
                Assert.True(Dialogs.Accepting(() => new PrintHandler().ExportToXnxgbbExcel(dt)));
                string file = Directory.GetFiles(export.Folder, "心脑血管事件报告*.xls").Single();
                Assert.Equal("报告单位省份", Row(file, 1)[0]);
                string[] cells = Row(file, 2);
                Assert.Equal(new[] { "Z7", "李四" }, cells.Skip(4).Take(2));
                // Sheet column indices match the table's up to XM0000 but run one higher
                // afterwards, so CSRQ00 (table index 9) is sheet cell 10.
                Assert.Equal("1980-01-01", cells[10]);
                Assert.Equal("是", cells[30]);
                Assert.Equal("急性心肌梗死，脑卒中", cells[34]);
                Assert.Equal("二级", cells[56]);
                Assert.Equal("2024-01-10", cells[64]);
            }
        }

        [Fact]
        public void TheTimelinessListIsExportedToAnExcelFileWithAllItsColumns()
        {
            using (IniFolder export = new IniFolder("resident.ini", "main", "exportpath"))
            {
                // The first entry has EntryId 0 and no Name, and the second has EntryId 5 with
                // FinishState "0"; the states read back as 未创建 and 未提交.
                List<MedicalRecordRemindEntity> list = new List<MedicalRecordRemindEntity>
                {
                    new MedicalRecordRemindEntity { DeptName = "普通外科", CaseId = "A1", BedNumber = "01", EntryName = "首次病程", Content = "[病程]首次病程记录(8小时)", EntryId = 0, RemainTimeStr = "超时：2小时" },
                    new MedicalRecordRemindEntity { DeptName = "普通外科", CaseId = "A1", BedNumber = "01", Name = "入院记录", Content = "入院记录", EntryId = 5, FinishState = "0", RemainTimeStr = "1小时" }
                };
                Assert.True(Dialogs.Accepting(() => new PrintHandler().PrintMRemindList(list, "2")));

                string file = Assert.Single(Directory.GetFiles(export.Folder, "时限监控*.xls"));
                DataTable sheet = new ExcelControl().ImportExcelToDataTable(file, false).Tables[0];
                Assert.Contains("病历时限监控表", sheet.Rows[0].ItemArray);
                Assert.Equal(new object[] { "科室", "病案号", "床号", "文书名称", "内容", "状态", "超时" }, sheet.Rows[2].ItemArray);
                // The "[病程]" prefix and the "(8小时)" suffix are removed from Content, and "超时：" is
                // removed from the remaining time.
                Assert.Equal(new object[] { "普通外科", "A1", "01", "首次病程", "首次病程记录", "未创建", "2小时" }, sheet.Rows[3].ItemArray);
                // Department, case id and bed repeated from the row above are left empty, and
                // DBNull is mapped to "" for the comparison.
                Assert.Equal(new object[] { "", "", "", "入院记录", "入院记录", "未提交", "1小时" }, sheet.Rows[4].ItemArray.Select(v => v is DBNull ? "" : v));
                // The export leaves the ini entry as IniFolder wrote it.
                Assert.Equal(export.Folder, Medical.Common.Util.OtherTool.ReadValueFromIniFile("main", "exportpath", Application.StartupPath + "\\resident.ini"));
            }
        }

        [Fact]
        public void AGridIsExportedThroughTheWorkbookWithATitleRow()
        {
            using (IniFolder export = new IniFolder("resident.ini", "main", "exportpath"))
            {
                DataTable dt = new DataTable();
                dt.Columns.Add("姓名");
                dt.Columns.Add("病案号");
                dt.Rows.Add("王小明", "007");
                // The width list gives one width per column.
                Assert.True(Dialogs.Accepting(() => new PrintHandler().ExportAsposeCells("出院病人", dt, new List<int> { 80, 60 })));
                DataTable sheet = new ExcelControl().ImportExcelToDataTable(Directory.GetFiles(export.Folder).Single(), true).Tables[0];
                // Reading with a header row turns the title row into the column name, so the
                // column headings and the data follow as rows 0 and 1.
                Assert.Equal("出院病人", sheet.Columns[0].ColumnName);
                Assert.Equal(new object[] { "姓名", "病案号" }, sheet.Rows[0].ItemArray);
                Assert.Equal(new object[] { "王小明", "007" }, sheet.Rows[1].ItemArray);
            }
        }

        [Fact]
        public void TheWorkbookCursorBuildsSheetsThatReadBackAsTables()
        {
            string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".xlsx");
            ExcelControl excel = new ExcelControl();
            // Ini creates the workbook with a default Sheet1, which is removed once 统计 exists; the
            // read-back below finds exactly one sheet.
            excel.Ini();
            excel.AddSheet("统计");
            excel.RemoveSheet("Sheet1");
            excel.SetCellValue(0, 0, "科室");
            excel.SetCellValue(0, 1, "人数");
            excel.SetCellValue(1, 0, "普通外科");
            excel.SetCellValue(1, 1, 12);
            excel.SetRangeCellAlignment(0, 0, 1, 1, 0, 0);
            excel.SetColumnWidth(0, 20);
            Assert.Equal(20, excel.GetColumnWidth(0));
            // A width of 250 is not applied, so the column keeps 20.
            excel.SetColumnWidth(0, 250);
            Assert.Equal(20, excel.GetColumnWidth(0));
            excel.SaveExcelFile(file, 2);

            DataSet back = new ExcelControl().ImportExcelToDataTable(file, true);
            DataTable table = Assert.Single(back.Tables.Cast<DataTable>());
            Assert.Equal(new[] { "科室", "人数" }, table.Columns.Cast<DataColumn>().Select(c => c.ColumnName));
            Assert.Equal("普通外科", table.Rows[0][0]);
            Assert.Equal(12.0, Convert.ToDouble(table.Rows[0][1]));
            File.Delete(file);
        }
    }
}
