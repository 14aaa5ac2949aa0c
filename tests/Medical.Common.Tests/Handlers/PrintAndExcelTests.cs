using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Medical.Common.Handler;
using Medical.Entity.Resident;
using Xunit;

namespace Medical.Common.Tests.Handlers
{
    public class PrintAndExcelTests
    {
        /// <summary>A fresh folder named in the program's ini file (beside the program) as where to save; both go on Dispose.</summary>
        internal sealed class IniFolder : IDisposable
        {
            public readonly string Folder = Path.Combine(Path.GetTempPath(), "export-" + Guid.NewGuid().ToString("N"));
            private readonly string ini;

            public IniFolder(string iniName, string section, string key)
            {
                Directory.CreateDirectory(Folder);
                ini = Path.Combine(Application.StartupPath, iniName);
                File.WriteAllText(ini, "[" + section + "]\n" + key + "=" + Folder + "\n");
            }

            public void Dispose()
            {
                File.Delete(ini);
                Directory.Delete(Folder, true);
            }
        }

        [Fact]
        public void TheTimelinessListIsExportedToAnExcelFileWithAllItsColumns()
        {
            using (IniFolder export = new IniFolder("resident.ini", "main", "exportpath"))
            {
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
                Assert.Equal(new object[] { "普通外科", "A1", "01", "首次病程", "首次病程记录", "未创建", "2小时" }, sheet.Rows[3].ItemArray);
                Assert.Equal(new object[] { "", "", "", "入院记录", "入院记录", "未提交", "1小时" }, sheet.Rows[4].ItemArray.Select(v => v is DBNull ? "" : v));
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
                Assert.True(Dialogs.Accepting(() => new PrintHandler().ExportAsposeCells("出院病人", dt, new List<int> { 80, 60 })));
                DataTable sheet = new ExcelControl().ImportExcelToDataTable(Directory.GetFiles(export.Folder).Single(), true).Tables[0];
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
