/*
 * Builds, styles, saves and reads spreadsheets through an Aspose.Cells workbook, and also exports
 * grid data through Excel COM automation and as tab-separated text. Callers run Ini to create the
 * workbook, then AddSheet to pick the current sheet, which every cell, style, width and height
 * method writes to; RemoveSheet keeps that choice valid when sheets are removed. Each save
 * recalculates formulas before writing, and SaveExcelStream and Dispose drop the workbook, so Ini
 * must run again before further use. OutPutToExcelMore runs the whole Aspose path for several
 * grids, while ExportDgvToExcel flattens a grid into a string DataTable that
 * ExportDataTableToExcel writes through Excel, using the path chosen in CreateExcelFile.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using Aspose.Cells;
using Medical.Common.Util;
using System.Data;
using System.Reflection;
using DevComponents.DotNetBar.Controls;


namespace Medical.Common.Handler
{
    /// <summary>
    /// Instances hold one workbook and one current sheet across calls, so one instance builds one
    /// workbook at a time until Dispose resets it.
    /// </summary>
    public class ExcelControl
    {
        /// <summary>
        /// Zero-based position of the current sheet; RemoveSheet lowers it when a sheet before it
        /// is removed.
        /// </summary>
        private int _sheetIndex = 0;
        /// <summary>
        /// Empty until AddSheet runs; RemoveSheet looks the current sheet up by this name to learn
        /// whether it was the one removed.
        /// </summary>
        private string _sheetName = "";
        /// <summary>
        /// Null before Ini and after Dispose, so methods that use the workbook throw
        /// NullReferenceException at those times.
        /// </summary>
        private Workbook _wbk;

        /// <summary>
        /// Null until AddSheet runs and after Dispose.
        /// </summary>
        private Worksheet _currentSheet = null;

        /// <summary>
        /// Calling this again replaces the current workbook without saving it.
        /// </summary>
        public void Ini()
        {
            _wbk = new Workbook();
        }

        /// <summary>
        /// A sheet is added only when no sheet has that name, so calling again with an existing
        /// name just makes that sheet current and later writes overwrite its cells.
        /// </summary>
        public void AddSheet(string SheetName)
        {

            if (_wbk.Worksheets[SheetName] == null)
            {
                _wbk.Worksheets.Add(SheetName);
               
            }

            _sheetName = SheetName;
            _currentSheet = _wbk.Worksheets[SheetName];
            _sheetIndex = _wbk.Worksheets[SheetName].Index;
        }

        /// <summary>
        /// An unknown name leaves the workbook and the selection unchanged.
        /// </summary>
        public void RemoveSheet(string sheetName)
        {
            if (_wbk.Worksheets[sheetName] == null)
            {
                return;
            }

            // The removed sheet's position is read before removal so it can be compared with the
            // current index afterwards.
            int moveIndex = _wbk.Worksheets[sheetName].Index;
            _wbk.Worksheets.RemoveAt(sheetName);

            // When the current sheet itself was removed, selection falls back to the first
            // remaining sheet; with no sheets left, the old fields are kept as they were.
            if (_wbk.Worksheets[_sheetName] == null)
            {
                if (_wbk.Worksheets.Count == 0)
                {
                    return;
                }
                _sheetName = _wbk.Worksheets[0].Name;
                _sheetIndex = 0;
                _currentSheet = _wbk.Worksheets[0];

            }
            else
            {
                // The current sheet survives, so only its index shifts: with the current sheet at
                // 3, removing the sheet at 1 makes it 2, while removing the sheet at 4 leaves it
                // at 3.
                if (_sheetIndex > moveIndex)
                {
                    _sheetIndex--;
                }
            }
        }
        /// <summary>
        /// objValue must not be null, because GetType is called on it before anything is written.
        /// </summary>
        public void SetCellValue(int row, int column, object objValue)
        {
            Type t = objValue.GetType();
            // A DateTime is stored as its ToString text in the current culture's format instead of
            // as a date value; every other type goes to PutValue as it is.
            if (t.ToString() == "System.DateTime")
            {
                _currentSheet.Cells[row, column].PutValue(objValue.ToString());
            }
            else
            {
                _currentSheet.Cells[row, column].PutValue(objValue);
            }
        }

        /// <summary>
        ///  设置对齐方式
        /// </summary>
        /// <param name="row"></param>
        /// <param name="column"></param>
        /// <param name="horAlignment"></param>
        /// <param name="vertiAlignment"></param>
        public void SetCellAlignment(int row, int column, int horAlignment, int vertiAlignment)
        {
            // Starting from the cell's existing style keeps its other formatting, so only the
            // alignment changes.
            Style cellStyle = GetCellStyle(row, column);

            // Codes are 0 centre, 1 left, 2 right; any other code leaves the horizontal alignment
            // as it was, and the vertical switch below maps 0, 1 and 2 to centre, top and bottom
            // the same way.
            switch (horAlignment)
            {
                case 0:
                    cellStyle.HorizontalAlignment = TextAlignmentType.Center;
                    break;
                case 1:
                    cellStyle.HorizontalAlignment = TextAlignmentType.Left;
                    break;
                case 2:
                    cellStyle.HorizontalAlignment = TextAlignmentType.Right;
                    break;
            }

            switch (vertiAlignment)
            {
                case 0:
                    cellStyle.VerticalAlignment = TextAlignmentType.Center;
                    break;
                case 1:
                    cellStyle.VerticalAlignment = TextAlignmentType.Top;
                    break;
                case 2:
                    cellStyle.VerticalAlignment = TextAlignmentType.Bottom;
                    break;
            }
            _currentSheet.Cells[row, column].SetStyle(cellStyle);

        }

        /// <summary>
        /// Both ranges are inclusive and use the same alignment codes as SetCellAlignment; for
        /// example rows 0 to 2 with columns 1 to 1 touch three cells.
        /// </summary>
        public void SetRangeCellAlignment(int beginRow, int beginColumn, int endRow, int endColumn, int horAlignment,
                                          int vertiAlignment)
        {
            for (int row = beginRow; row <= endRow; row++)
            {
                for (int column = beginColumn; column <= endColumn; column++)
                {
                    // Null cells are skipped rather than styled.
                    if (_currentSheet.Cells[row, column] == null)
                    {
                        continue;
                    }
                    Style cellStyle = GetCellStyle(row, column);
                    switch (horAlignment)
                    {
                        case 0:
                            cellStyle.HorizontalAlignment = TextAlignmentType.Center;
                            break;
                        case 1:
                            cellStyle.HorizontalAlignment = TextAlignmentType.Left;
                            break;
                        case 2:
                            cellStyle.HorizontalAlignment = TextAlignmentType.Right;
                            break;
                    }

                    switch (vertiAlignment)
                    {
                        case 0:
                            cellStyle.VerticalAlignment = TextAlignmentType.Center;
                            break;
                        case 1:
                            cellStyle.VerticalAlignment = TextAlignmentType.Top;
                            break;
                        case 2:
                            cellStyle.VerticalAlignment = TextAlignmentType.Bottom;
                            break;
                    }
                    _currentSheet.Cells[row, column].SetStyle(cellStyle);
                }
            }
        }

        /// <summary>
        /// Rows beginRow through endRow inclusive all get the same height, taken from the width
        /// argument.
        /// </summary>
        public void SetRangeCellHeight(int beginRow, int endRow, double width)
        {
            for (int row = beginRow; row <= endRow; row++)
            {

                _currentSheet.Cells.SetRowHeight(row, width);
            }
        }

        /// <summary>
        /// Formulas are recalculated so saved cells hold current results; the workbook is then
        /// dropped, so Ini is needed before this instance is used again.
        /// </summary>
        public MemoryStream SaveExcelStream()
        {
            _wbk.CalculateFormula(true);
            MemoryStream msInfo = _wbk.SaveToStream();
            Dispose();
            return msInfo;
        }

        /// <summary>
        /// The exact uppercase string "XLS" selects Excel 97-2003; any other string is parsed
        /// case-insensitively as a SaveFormat member name, so "xlsx" gives Xlsx and an unknown name
        /// makes Enum.Parse throw before anything is written.
        /// </summary>
        public void SaveExcelFile(Stream fileStream, string exportType)
        {
            _wbk.CalculateFormula(true);
            SaveFormat expType = SaveFormat.Excel97To2003;
            if (exportType != "XLS")
            {
                expType = (SaveFormat)Enum.Parse(typeof(SaveFormat), exportType, true);
            }

            _wbk.Save(fileStream, expType);

            // Rewinding lets the caller read the saved bytes from the start at once, which needs a
            // seekable stream.
            fileStream.Seek(0, SeekOrigin.Begin);
        }

        public void SaveExcelFile(string fileName, string exportType)
        {
            // The old file is deleted before calculation and saving, so a failed save leaves no
            // file at that path.
            if (File.Exists(fileName))
            {
                File.Delete(fileName);
            }
            _wbk.CalculateFormula(true);
            SaveFormat expType = SaveFormat.Excel97To2003;
            if (exportType != "XLS")
            {
                expType = (SaveFormat)Enum.Parse(typeof(SaveFormat), exportType, true);
            }
            _wbk.Save(fileName, expType);
        }

        /// <summary>
        /// Only 1 selects Excel 97-2003; any other number, including 0 or 2, saves as Xlsx.
        /// </summary>
        public void SaveExcelFile(string fileName, int exportType)
        {
            if (File.Exists(fileName))
            {
                File.Delete(fileName);
            }
            _wbk.CalculateFormula(true);
            SaveFormat expType;
            if (exportType == 1)
            {
                expType = SaveFormat.Excel97To2003;
            }
            else
            {
                expType = SaveFormat.Xlsx;
            }
            _wbk.Save(fileName, expType);
        }

        /// <summary>
        /// Same format mapping as the file-name overload, and the stream is rewound to its start
        /// after writing.
        /// </summary>
        public void SaveExcelFile(Stream fileStream, int exportType)
        {
            _wbk.CalculateFormula(true);
            SaveFormat expType;
            if (exportType == 1)
            {
                expType = SaveFormat.Excel97To2003;
            }
            else
            {
                expType = SaveFormat.Xlsx;
            }
            _wbk.Save(fileStream, expType);
            fileStream.Seek(0, SeekOrigin.Begin);
        }


        /// <summary>
        /// Clears every field so the instance must be re-initialised with Ini, then forces a full
        /// garbage collection.
        /// </summary>
        public void Dispose()
        {
            _sheetName = "";
            _sheetIndex = 0;

            _wbk = null;
            _currentSheet = null;
            GC.Collect();

        }

        /// <summary>
        /// 自动宽度
        /// </summary>
        /// <param name="beginColumn"></param>
        /// <param name="endColumn"></param>
        public void SetAuditCellWidth(int beginColumn, int endColumn)
        {
            // Columns beginColumn through endColumn inclusive are fitted to their content; an end
            // before the beginning fits nothing.
            for (int column = beginColumn; column <= endColumn; column++)
            {
                _currentSheet.AutoFitColumn(column);
            }
        }

        /// <summary>
        /// When the cell yields no style, a new style is added to the workbook's style collection,
        /// so each such call grows that collection.
        /// </summary>
        public Style GetCellStyle(int row, int column)
        {
            Style cellStyle = _currentSheet.Cells[row, column].GetStyle();
            if (cellStyle == null)
            {
                int newStyle = _wbk.Styles.Add();
                cellStyle = _wbk.Styles[newStyle];
            }
            return cellStyle;
        }


        public void SetColumnWidth(int column, double columnWidth)
        {
            // The width is applied only when the current width plus the requested width is at most
            // 254, otherwise the call does nothing: current 10 with 12 requested gives 22 and the
            // width becomes 12, while current 130 with 132 requested gives 262 and nothing
            // changes.
            if (_currentSheet.Cells.GetColumnWidth(column) + columnWidth <= 254)
            {
                _currentSheet.Cells.SetColumnWidth(column, columnWidth);
            }
        }

        /// <summary>
        /// 获取列宽
        /// </summary>
        /// <param name="column"></param>
        /// <returns></returns>
        public double GetColumnWidth(int column)
        {
            return _currentSheet.Cells.GetColumnWidth(column);
        }

        /// <summary>
        ///  导出多页
        /// </summary>
        /// <param name="udgrCollection"></param>
        /// <param name="sheetNameCollection"></param>
        /// <returns></returns>
        public bool OutPutToExcelMore(DataGridView[] udgrCollection, string[] sheetNameCollection, string fileName)
        {
            // The dialog comes first, so a cancelled dialog returns false before any workbook is
            // created.
            SaveFileDialog dlg = new SaveFileDialog();
            dlg.Filter = "Execl files (*.xls)|*.xls";
            dlg.FilterIndex = 0;
            dlg.RestoreDirectory = true;
            dlg.CreatePrompt = false;
            dlg.Title = "Export Excel File To";
            dlg.FileName = fileName;
            dlg.CheckFileExists = false;
            if (dlg.ShowDialog() != DialogResult.OK) return false;

            // The name picked in the dialog replaces the argument and decides the save format
            // further down.
            fileName = dlg.FileName;

            //*********创建Execl的实例
            Ini();
            // A sheet named Sheet1 is dropped if present so that only the grids' sheets remain;
            // since no sheet has been chosen yet, selection falls to the first remaining sheet.
            RemoveSheet("Sheet1");
            // Sheet names are read at the same index as the grids, so sheetNameCollection needs at
            // least as many entries; a repeated name makes later grids overwrite the same sheet.
            for (int sheetIndex = 0; sheetIndex < udgrCollection.Length; sheetIndex++)
            {
                DataGridView udgr = udgrCollection[sheetIndex];
                //*********定义execl文件的指定页，给定页名
                
                string sheetname = sheetNameCollection[sheetIndex];
                AddSheet(sheetname);
                int row = 0;
                int col = 0;
                // Row 0 holds the headers of visible columns only, and col counts output columns
                // so hidden grid columns leave no gaps.
                for (int i = 0; i < udgr.Columns.Count; i++)
                {
                    if (udgr.Columns[i].Visible)
                    {
                        SetCellValue(row, col, udgr.Columns[i].HeaderText);
                        SetCellAlignment(row, col, 0, 0);
                        col++;
                    }
                }

                // Data rows start at sheet row 1, so after the loop row equals the number of grid
                // rows.
                for (int i = 0; i < udgr.Rows.Count; i++)
                {
                    col = 0;
                    row++;
                    for (int j = 0; j < udgr.Columns.Count; j++)
                    {
                        if (udgr.Columns[j].Visible)
                        {
                            // Null or DBNull values leave the cell empty, but col still advances
                            // so later values stay under their headers.
                            if (udgr.Rows[i].Cells[j].FormattedValue != null &&
                                udgr.Rows[i].Cells[j].FormattedValue != DBNull.Value)
                            {
                                SetCellValue(row, col, udgr.Rows[i].Cells[j].FormattedValue);
                                SetCellAlignment(row, col, 0, 0);
                            }
                            col++;
                        }
                    }
                }
                SetAuditCellWidth(0, col - 1);
                    //设置列宽
                for (int j = 0; j < col; j++)
                {
                    // Each auto-fitted width w is asked to become w + 2, which SetColumnWidth
                    // accepts only when w + (w + 2) is at most 254, that is w up to 126; for
                    // example w = 20 becomes 22.
                    SetColumnWidth(j, GetColumnWidth(j) + 2);
                }

                // Rows 0 through row inclusive cover the header and every data row, each set to
                // height 18.
                SetRangeCellHeight(0, row, 18);
                SetCellAlignment(0, 0, 0, 0);
            }

            //********excel 的保存路径
            int exportType = 1;
            // The case-sensitive search means "report.xlsx" selects type 2 (Xlsx) while
            // "REPORT.XLSX" or "report.xls" keeps type 1 (Excel 97-2003).
            if (fileName.IndexOf(".xlsx") > 0)
            {
                exportType = 2;
            }
            SaveExcelFile(fileName, exportType);
            // The workbook is dropped after saving, so the instance needs Ini before another
            // export.
            Dispose();
            System.GC.Collect();
            return true;
        }

        /// <summary>
        /// DataGridView 导出Excel方法
        /// </summary>
        /// <param name="dgvAgeWeekSex"></param>
        /// <param name="titleName"></param>
        /// <returns></returns>
        private bool SaveAsExcel(DataGridView dgvAgeWeekSex, string titleName)
        {
            // Writes plain tab-separated text to the chosen file despite the .xls filter, and
            // includes every column, hidden ones too.
            SaveFileDialog saveFileDialog = new SaveFileDialog();
            saveFileDialog.Filter = "Execl files (*.xls)|*.xls";
            saveFileDialog.FilterIndex = 0;
            saveFileDialog.RestoreDirectory = true;
            saveFileDialog.CreatePrompt = false;
            saveFileDialog.Title = "Export Excel File To";
            saveFileDialog.FileName = titleName;
            saveFileDialog.CheckFileExists = false;
            if (saveFileDialog.ShowDialog() != DialogResult.OK) return false;

            Stream myStream;
            myStream = saveFileDialog.OpenFile();
            // Code page 0 selects the platform default encoding for the written text.
            StreamWriter sw = new StreamWriter(myStream, Encoding.GetEncoding(0));
            string str = "";

            try
            {
                // The header line joins header texts with tabs and puts no tab before the first
                // column.
                for (int j = 0; j < dgvAgeWeekSex.ColumnCount; j++)
                {
                    if (j > 0)
                    {
                        str += "\t";
                    }
                    string temp = dgvAgeWeekSex.Columns[j].HeaderText;
                    str += temp;
                }
                sw.WriteLine(str);
                for (int i = 0; i < dgvAgeWeekSex.Rows.Count; i++)
                {
                    string tempStr = "";

                    for (int j = 0; j < dgvAgeWeekSex.Columns.Count; j++)
                    {
                        if (j > 0)
                        {
                            tempStr += "\t";
                        }
                        // A cell whose Value is null makes ToString throw; the exception is shown
                        // in a message box and the lines written before it stay in the file.
                        tempStr += dgvAgeWeekSex.Rows[i].Cells[j].Value.ToString();
                    }
                    sw.WriteLine(tempStr);
                }
                sw.Close();
                myStream.Close();
            }
            catch (Exception e)
            {
                MessageBox.Show(e.ToString());
            }
            finally
            {
                sw.Close();
                myStream.Close();
            }

            // True is returned whenever the dialog was confirmed, whether or not writing
            // succeeded.
            return true;
        }

        /// <summary>
        /// 保存Dgv为Excle，保证和Dgv的数据一致性
        /// </summary>
        /// <param name="dgv"></param>
        /// <param name="title"></param>
        /// <returns></returns>
        public bool ExportDgvToExcel(string title, DataGridViewX dgv)
        {
            try
            {
                DataTable initTable = new DataTable();
                List<int> columnWidthList = new List<int>();
                //将dgv的列名添加到datatable中
                for (int i = 0; i < dgv.Columns.Count; i++)
                {
                    // Hidden columns are skipped here and in the value loop alike, so table column
                    // j always matches the j-th visible grid column; two visible columns with the
                    // same header text make Columns.Add throw, which is logged and rethrown below.
                    if (!dgv.Columns[i].Visible) continue;
                    initTable.Columns.Add(dgv.Columns[i].HeaderText, typeof(string));
                    // Pixel widths are kept in a list index-aligned with the table columns, later
                    // divided by 8 when the sheet is written.
                    columnWidthList.Add(dgv.Columns[i].Width);
                }
                //循环行
                for (int count = 0; count < dgv.Rows.Count; count++)
                {
                    DataRow dr = initTable.NewRow();
                    int j = 0;
                    //循环列
                    for (int countsub = 0; countsub < dgv.Columns.Count; countsub++)
                    {
                        if (!dgv.Columns[countsub].Visible) continue;
                        // Convert.ToString turns a null value into an empty string, so every table
                        // cell holds text.
                        dr[j] = Convert.ToString(dgv[countsub, count].Value);
                        j++;
                    }
                    initTable.Rows.Add(dr);
                }
                // A grid without rows yields an empty table, so the export returns false without
                // showing a dialog.
                bool result = ExportDataTableToExcel(title, initTable, columnWidthList);
                return result;
            }
            catch (Exception ex)
            {
                SystemUtil.LogError(ex);
                throw ex;
            }
        }

        /// <summary>
        /// 读取Excle为Dataset
        /// </summary>
        /// <param name="filePath">导入模板文件绝对路径</param>
        /// <param name="isColumnName">是否头部为列</param>
        /// <returns></returns>
        public DataSet ImportExcelToDataTable(string filePath, bool isColumnName)
        {
            DataSet data = new DataSet();
            // Load errors reach the caller, since this method has no catch.
            Workbook excelDocument = new Workbook(filePath);

            if (excelDocument.Worksheets.Count > 0)
            {
                if (isColumnName)
                {
                    foreach (Worksheet worksheet in excelDocument.Worksheets)
                    {
                        // A MaxDataRow or MaxDataColumn of -1 marks a sheet without data; such
                        // sheets are skipped, so a table's index in the DataSet can differ from
                        // its sheet's index.
                        if (worksheet.Cells.MaxDataRow != -1 && worksheet.Cells.MaxDataColumn != -1)
                        {
                            // Counts are the highest index plus one: MaxDataRow 9 and
                            // MaxDataColumn 3 give 10 rows by 4 columns, and true turns the first
                            // row into column names, leaving 9 data rows.
                            DataTable dataTable = worksheet.Cells.ExportDataTable
                                (0, 0, worksheet.Cells.MaxDataRow + 1, worksheet.Cells.MaxDataColumn + 1, true);
                            data.Tables.Add(dataTable);
                        }
                    }
                }
                else
                {
                    foreach (Worksheet worksheet in excelDocument.Worksheets)
                    {
                        if (worksheet.Cells.MaxDataRow != -1 && worksheet.Cells.MaxDataColumn != -1)
                        {
                            // Same range with false, so every row, the first included, becomes
                            // data.
                            DataTable dataTable = worksheet.Cells.ExportDataTable
                                (0, 0, worksheet.Cells.MaxDataRow + 1, worksheet.Cells.MaxDataColumn + 1, false);
                            data.Tables.Add(dataTable);
                        }

                    }
                }
            }
            // The DataSet is empty when the workbook has no sheets or only sheets without data.
            return data;
        }

        /// <summary>
        /// 将DataTable导出为Excel文件
        /// </summary>
        /// <param name="title"></param>
        /// <param name="dt"></param>
        /// <param name="columnWidthList"></param>
        /// <returns></returns>
        public bool ExportDataTableToExcel(string title, DataTable dt, List<int> columnWidthList)
        {

            //第一步 首先判断title与dt是否为空
            bool isSuccess = false;
            // An empty title, a null table or a table without rows returns false before any dialog
            // or Excel instance appears.
            if (title == "" || dt == null || dt.Rows.Count == 0) return isSuccess;
            //第二步 打开导出数据保存路径，并获取保存路径
            string path = CreateExcelFile(title + DateTime.Now.ToString("yyyyMMddHHmm"));
            // CreateExcelFile got the title plus a minute-resolution timestamp, appends ".xls" and
            // returns "" when its dialog is cancelled.
            if (path == "") return isSuccess;
            //第三步 创建excel虚拟对象
            Microsoft.Office.Interop.Excel.Application excelApplication = null;
            Microsoft.Office.Interop.Excel.Workbook excelWorkBook = null;
            try
            {

                // Excel itself is started through COM and kept hidden, so this path needs Excel
                // installed on the machine.
                excelApplication = new Microsoft.Office.Interop.Excel.Application();
                if (excelApplication == null)
                {
                    throw new Exception("未安装Excel应用程序！");
                }
                excelApplication.Visible = false;
                Microsoft.Office.Interop.Excel.Workbooks excelWorkBooks = excelApplication.Workbooks;
                // xlWBATWorksheet creates a workbook with a single worksheet, reached at index 1
                // because interop collections and cells are 1-based.
                excelWorkBook = excelWorkBooks.Add(Microsoft.Office.Interop.Excel.XlWBATemplate.xlWBATWorksheet);
                //创建用于导出数据的sheet
                Microsoft.Office.Interop.Excel.Worksheet worksheet =
                    (Microsoft.Office.Interop.Excel.Worksheet)excelWorkBook.Worksheets[1];

                //第四步 合并标题行CELL

                //计算合并的cell个数
                int cellNum = dt.Columns.Count;
                //创建行的计数器
                int rowCount = 1;
                // The title goes into row 1, column 1.
                worksheet.Cells[rowCount, 1] = title;
                // The title is merged and styled only when there are at least two columns; a
                // single-column table leaves it plain.
                if (cellNum > 1)
                {
                    //开始合并标题
                    Microsoft.Office.Interop.Excel.Range headRange =
                        worksheet.get_Range(worksheet.Cells[rowCount, 1], worksheet.Cells[rowCount, 2]);
                    // The range starts as row 1, columns 1 to 2, and is widened one column at a
                    // time, so 4 columns end as row 1, columns 1 to 4.
                    for (int i = 3; i <= cellNum; i++)
                    {
                        headRange = worksheet.get_Range(headRange, worksheet.Cells[rowCount, i]);
                    }
                    headRange.MergeCells = true;
                    //修改标题字体以及字体大小
                    headRange.Font.Size = 18;
                    //修改标题行高
                    headRange.RowHeight = 40;
                    //修改标题居中
                    headRange.HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignCenter;
                }

                //已经创建过一行用于表头，需要加1
                rowCount++;
                for (int i = 0; i < cellNum; i++)
                {
                    // Row 2 holds bold, centred column names, and each column's width is the
                    // grid's pixel width divided by 8, so 100 px becomes 12.5; columnWidthList
                    // needs at least one entry per table column.
                    worksheet.Cells[rowCount, (i + 1)] = dt.Columns[i].ColumnName;
                    Microsoft.Office.Interop.Excel.Range rangeTitle =
                        (Microsoft.Office.Interop.Excel.Range)worksheet.Cells[rowCount, (i + 1)];
                    rangeTitle.Font.Bold = true;
                    rangeTitle.HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignCenter;
                    //设置列宽
                    rangeTitle.ColumnWidth = columnWidthList[i] / 8.0;
                }
                // rowCount is now 3, so data row j lands on sheet row j + 3.
                rowCount++;

                for (int j = 0; j < dt.Rows.Count; j++)
                {
                    for (int i = 0; i < dt.Columns.Count; i++)
                    {
                        //导出的值
                        string value = dt.Rows[j][i].ToString().Trim();
                        // Values are trimmed before writing.
                        string filedName = dt.Columns[i].ColumnName;
                        {
                            decimal d = 0;
                            bool bol = decimal.TryParse(value, out d);

                            if (bol)
                            {
                                // Whether or not the value parses as a decimal, it is written with
                                // a leading apostrophe, which Excel takes as a text marker, so
                                // values such as "007" keep their leading zeros.
                                worksheet.Cells[j + rowCount, i + 1] = "'" + value;

                            }
                            else
                            {
                                worksheet.Cells[j + rowCount, i + 1] = "'" + value;
                            }
                            Microsoft.Office.Interop.Excel.Range rangeTitle =
                        (Microsoft.Office.Interop.Excel.Range)worksheet.Cells[j + rowCount, i + 1];
                            // Each data cell wraps its text.
                            rangeTitle.WrapText = true;

                        }
                    }
                }
                // The workbook is saved at the chosen path in xlWorkbookNormal format and then
                // closed without saving again.
                excelWorkBook.SaveAs(path, Microsoft.Office.Interop.Excel.XlFileFormat.xlWorkbookNormal,
                Missing.Value, Missing.Value, Missing.Value, Missing.Value,
                 Microsoft.Office.Interop.Excel.XlSaveAsAccessMode.xlNoChange, Missing.Value, Missing.Value,
                    Missing.Value, Missing.Value, Missing.Value);
                //关闭workbook
                excelWorkBook.Close(false, "", null);
                isSuccess = true;
            }
            catch (Exception ex)
            {
                SystemUtil.LogError(ex);
                throw ex;
            }
            finally
            {
                //最后确保excel被关闭
                if (excelApplication != null)
                {

                    excelWorkBook = null;
                    // This block runs after success or failure, so a started Excel process is
                    // always told to quit, followed by a forced collection.
                    excelApplication.Quit();
                    excelApplication = null;

                    //垃圾回收
                    GC.Collect();
                }
            }
            return isSuccess;
        }
        /// <summary>
        /// Suggests the last export folder stored in resident.ini, or "D:" if none is stored, and
        /// creates that folder if it is missing and can be created. It returns "" on cancel and saves the chosen
        /// folder back as the next default.
        /// </summary>
        public string CreateExcelFile(string title)
        {
            try
            {
                string exportPath = OtherTool.ReadValueFromIniFile("main", "exportpath", Application.StartupPath + "\\resident.ini");
                if (exportPath == null || exportPath == "") exportPath = "D:";
                if (!Directory.Exists(exportPath))
                {
                    try
                    {
                        // Only IOException is ignored here; other failures, such as missing
                        // permission, reach the outer catch and are logged and rethrown.
                        Directory.CreateDirectory(exportPath);
                    }
                    catch (IOException)
                    {
                        // The drive is not available; the dialog still lets the user pick a folder.
                    }
                }
                string filename = title + ".xls";
                SaveFileDialog saveDialog = new SaveFileDialog();
                saveDialog.Filter = "Excel文件(*.xls)|*.xls";
                // The dialog opens on the stored folder with the suggested name already filled in.
                saveDialog.FileName = exportPath + "\\" + filename;
                if (saveDialog.ShowDialog() == DialogResult.Cancel)
                    return "";
                string name = saveDialog.FileName;
                string path = Path.GetDirectoryName(name);
                // Only the folder is written back to the ini file, not the file name.
                OtherTool.WriteValueIntoIniFile("main", "exportpath", path, Application.StartupPath + "\\resident.ini");
                return name;
            }
            catch (Exception ex)
            {
                SystemUtil.LogError(ex);
                throw ex;
            }
        }
    }
}
