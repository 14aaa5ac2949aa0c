// Stand-in for an Excel workbook (a host program), held as an NPOI workbook. SaveAs with
// xlWorkbookNormal writes a 97-2003 .xls file; a workbook opened from .xlsx is copied into one
// (values, merges, row heights and column widths) for that.
using System;
using System.Collections.Generic;
using System.IO;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using NPOI.SS.Util;

namespace Microsoft.Office.Interop.Excel
{
    public class Workbook
    {
        internal readonly IWorkbook Book;
        private readonly Dictionary<ISheet, Worksheet> _sheets = new Dictionary<ISheet, Worksheet>();

        internal Workbook(IWorkbook book)
        {
            Book = book;
            Worksheets = new Sheets(this);
        }

        public Sheets Worksheets { get; private set; }

        internal Worksheet SheetAt(int index)
        {
            ISheet sheet = Book.GetSheetAt(index);
            Worksheet ws;
            if (!_sheets.TryGetValue(sheet, out ws)) _sheets[sheet] = ws = new Worksheet(sheet);
            return ws;
        }

        /// <summary>An existing file is overwritten.</summary>
        public void SaveAs(object Filename, object FileFormat, object Password, object WriteResPassword,
            object ReadOnlyRecommended, object CreateBackup, XlSaveAsAccessMode AccessMode, object ConflictResolution,
            object AddToMru, object TextCodepage, object TextVisualLayout, object Local)
        {
            IWorkbook output = Book;
            // Password, WriteResPassword and AccessMode are ignored, and only xlWorkbookNormal
            // changes the output. Excel, by contrast, writes the requested format and applies the
            // passwords and sharing mode.
            if (FileFormat is XlFileFormat && (XlFileFormat)FileFormat == XlFileFormat.xlWorkbookNormal && !(Book is HSSFWorkbook))
            {
                output = ToXls(Book);
            }
            using (MemoryStream ms = new MemoryStream())
            {
                output.Write(ms);
                File.WriteAllBytes(Convert.ToString(Filename), ms.ToArray());
            }
        }

        /// <summary>Closes without saving (the callers save with SaveAs first).</summary>
        public void Close(object SaveChanges, object Filename, object RouteWorkbook)
        {
        }

        private static IWorkbook ToXls(IWorkbook source)
        {
            HSSFWorkbook target = new HSSFWorkbook();
            for (int i = 0; i < source.NumberOfSheets; i++)
            {
                ISheet from = source.GetSheetAt(i);
                ISheet to = target.CreateSheet(from.SheetName);
                int lastColumn = 0;
                foreach (IRow row in from)
                {
                    IRow copy = to.CreateRow(row.RowNum);
                    if (row.Height != from.DefaultRowHeight) copy.Height = row.Height;
                    foreach (ICell cell in row)
                    {
                        lastColumn = Math.Max(lastColumn, cell.ColumnIndex);
                        ICell c = copy.CreateCell(cell.ColumnIndex);
                        // A formula is copied as its cached result. Excel's .xls save keeps the
                        // formula itself, while this stub also drops fonts, fills and number
                        // formats here.
                        CellType type = cell.CellType == CellType.Formula ? cell.CachedFormulaResultType : cell.CellType;
                        if (type == CellType.String) c.SetCellValue(cell.StringCellValue);
                        else if (type == CellType.Numeric) c.SetCellValue(cell.NumericCellValue);
                        else if (type == CellType.Boolean) c.SetCellValue(cell.BooleanCellValue);
                    }
                }
                for (int col = 0; col <= lastColumn; col++) to.SetColumnWidth(col, Math.Min(255 * 256, from.GetColumnWidth(col)));
                for (int m = 0; m < from.NumMergedRegions; m++) to.AddMergedRegion(from.GetMergedRegion(m).Copy());
            }
            return target;
        }
    }
}
