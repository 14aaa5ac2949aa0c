// Stand-in for Aspose.Cells (paid licence): a workbook kept in memory (values, styles, merges,
// row heights, column widths) that is read from and written to .xls/.xlsx files through NPOI.
// It holds no formulas: PutValue stores values, and a loaded file keeps each formula's last result.
using System;
using System.Collections.Generic;
using System.IO;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using NPOI.SS.Util;
using NPOI.XSSF.UserModel;

namespace Aspose.Cells
{
    public class Workbook
    {
        public WorksheetCollection Worksheets { get; private set; }
        public StyleCollection Styles { get; private set; }

        /// <summary>A new workbook has one empty sheet, "Sheet1".</summary>
        public Workbook()
        {
            Worksheets = new WorksheetCollection();
            Styles = new StyleCollection();
            Worksheets.Add("Sheet1");
        }

        /// <summary>Opens an .xls or .xlsx file and takes its sheets' cell values.</summary>
        public Workbook(string file)
        {
            Worksheets = new WorksheetCollection();
            Styles = new StyleCollection();
            IWorkbook source;
            using (FileStream fs = new FileStream(file, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            {
                source = WorkbookFactory.Create(fs);
            }
            // Only the value of each cell and the merged regions are copied. The file's cell
            // styles, column widths and row heights are not read, while Aspose.Cells keeps them
            // when it opens a file.
            for (int i = 0; i < source.NumberOfSheets; i++)
            {
                ISheet sheet = source.GetSheetAt(i);
                Cells cells = Worksheets.Add(sheet.SheetName).Cells;
                foreach (IRow row in sheet)
                {
                    foreach (ICell cell in row)
                    {
                        object value = ReadValue(cell);
                        if (value != null) cells[cell.RowIndex, cell.ColumnIndex].PutValue(value);
                    }
                }
                for (int m = 0; m < sheet.NumMergedRegions; m++)
                {
                    CellRangeAddress a = sheet.GetMergedRegion(m);
                    cells.Merges.Add(new[] { a.FirstRow, a.FirstColumn, a.LastRow, a.LastColumn });
                }
            }
        }

        private static object ReadValue(ICell cell)
        {
            CellType type = cell.CellType == CellType.Formula ? cell.CachedFormulaResultType : cell.CellType;
            switch (type)
            {
                case CellType.String: return cell.StringCellValue;
                case CellType.Boolean: return cell.BooleanCellValue;
                case CellType.Numeric:
                    if (DateUtil.IsCellDateFormatted(cell)) return cell.DateCellValue;
                    return cell.NumericCellValue;
                default: return null;
            }
        }

        /// <summary>Nothing to calculate: the in-memory sheets hold values only (see the file header).</summary>
        public void CalculateFormula(bool ignoreError)
        {
        }

        public MemoryStream SaveToStream()
        {
            MemoryStream ms = new MemoryStream();
            Save(ms, SaveFormat.Excel97To2003);
            ms.Seek(0, SeekOrigin.Begin);
            return ms;
        }

        /// <summary>The format follows the file name: .xlsx writes xlsx, anything else 97-2003 .xls.</summary>
        public void Save(string fileName)
        {
            // A name ending in .csv, .pdf or any other extension is still written as a 97-2003
            // workbook, while Aspose.Cells picks a matching format from the extension.
            Save(fileName, fileName.EndsWith(".xlsx", StringComparison.OrdinalIgnoreCase) ? SaveFormat.Xlsx : SaveFormat.Excel97To2003);
        }

        public void Save(string fileName, SaveFormat format)
        {
            using (FileStream fs = new FileStream(fileName, FileMode.Create, FileAccess.Write))
            {
                Save(fs, format);
            }
        }

        /// <summary>Writes at the stream's position and leaves the stream open.</summary>
        public void Save(Stream stream, SaveFormat format)
        {
            IWorkbook target = format == SaveFormat.Xlsx ? (IWorkbook)new XSSFWorkbook() : new HSSFWorkbook();
            Dictionary<string, ICellStyle> styles = new Dictionary<string, ICellStyle>();
            foreach (Worksheet ws in Worksheets)
            {
                ISheet sheet = target.CreateSheet(ws.Name);
                foreach (KeyValuePair<int, double> w in ws.Cells.ColumnWidths)
                {
                    sheet.SetColumnWidth(w.Key, (int)Math.Round(w.Value * 256));
                }
                foreach (KeyValuePair<long, Cell> item in ws.Cells.Items)
                {
                    IRow row = sheet.GetRow(Cells.RowOf(item.Key)) ?? sheet.CreateRow(Cells.RowOf(item.Key));
                    ICell cell = row.CreateCell(Cells.ColumnOf(item.Key));
                    WriteValue(cell, item.Value.Value);
                    if (item.Value.Style != null) cell.CellStyle = StyleFor(target, styles, item.Value.Style);
                }
                foreach (KeyValuePair<int, double> h in ws.Cells.RowHeights)
                {
                    (sheet.GetRow(h.Key) ?? sheet.CreateRow(h.Key)).HeightInPoints = (float)h.Value;
                }
                foreach (int[] m in ws.Cells.Merges)
                {
                    sheet.AddMergedRegion(new CellRangeAddress(m[0], m[2], m[1], m[3]));
                }
            }
            using (MemoryStream ms = new MemoryStream())
            {
                target.Write(ms);
                byte[] bytes = ms.ToArray();
                stream.Write(bytes, 0, bytes.Length);
            }
        }

        /// <summary>
        /// A DateTime, such as the one ReadValue gives for a date-formatted cell, falls through to
        /// the last branch and is saved as text. Aspose.Cells keeps a date as a date value in the
        /// cell.
        /// </summary>
        private static void WriteValue(ICell cell, object value)
        {
            if (value == null) return;
            if (value is string) cell.SetCellValue((string)value);
            else if (value is bool) cell.SetCellValue((bool)value);
            else if (value is double || value is float || value is int || value is long || value is short
                     || value is decimal || value is byte || value is uint || value is ulong || value is ushort || value is sbyte)
                cell.SetCellValue(Convert.ToDouble(value));
            else cell.SetCellValue(Convert.ToString(value));
        }

        private static ICellStyle StyleFor(IWorkbook wb, Dictionary<string, ICellStyle> cache, Style style)
        {
            ICellStyle cs;
            if (cache.TryGetValue(style.Key, out cs)) return cs;
            cs = wb.CreateCellStyle();
            switch (style.HorizontalAlignment)
            {
                case TextAlignmentType.Left: cs.Alignment = HorizontalAlignment.Left; break;
                case TextAlignmentType.Center: cs.Alignment = HorizontalAlignment.Center; break;
                case TextAlignmentType.Right: cs.Alignment = HorizontalAlignment.Right; break;
            }
            switch (style.VerticalAlignment)
            {
                case TextAlignmentType.Top: cs.VerticalAlignment = VerticalAlignment.Top; break;
                case TextAlignmentType.Center: cs.VerticalAlignment = VerticalAlignment.Center; break;
                case TextAlignmentType.Bottom: cs.VerticalAlignment = VerticalAlignment.Bottom; break;
            }
            IFont font = wb.CreateFont();
            if (!string.IsNullOrEmpty(style.Font.Name)) font.FontName = style.Font.Name;
            if (style.Font.Size > 0) font.FontHeightInPoints = style.Font.Size;
            font.IsBold = style.Font.IsBold;
            cs.SetFont(font);
            cache[style.Key] = cs;
            return cs;
        }
    }
}
