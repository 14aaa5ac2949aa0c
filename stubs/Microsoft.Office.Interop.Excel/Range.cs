// Stand-in for an Excel Range (a host program): a block of one-based cells of a Worksheet,
// read and written in the NPOI sheet. Values, merges, row insert/delete, row heights and column
// widths reach the file; fonts, fills, borders, alignment, wrapping and number formats are
// accepted and not written (a plain stand-in keeps the data, not the look).
using System;
using System.Collections.Generic;
using System.Linq;
using NPOI.SS.UserModel;
using NPOI.SS.Util;

namespace Microsoft.Office.Interop.Excel
{
    public class Range
    {
        internal const int MaxRow = 1048576, MaxColumn = 16384;
        internal enum Kind { Cells, Rows, Columns }

        private readonly Worksheet _ws;
        private readonly Kind _kind;
        internal readonly int Row1, Col1, Row2, Col2;

        internal Range(Worksheet ws, int row1, int col1, int row2, int col2, Kind kind)
        {
            _ws = ws;
            Row1 = row1; Col1 = col1; Row2 = row2; Col2 = col2;
            _kind = kind;
            Font = new Font();
            Interior = new Interior();
            Borders = new Borders();
        }

        private ISheet Sheet { get { return _ws.Sheet; } }

        /// <summary>
        /// In Cells: the cell at (row, column) counted from the block's corner. In Rows: that whole row
        /// (the column is Missing.Value). Setting stores a value in that cell.
        /// </summary>
        public object this[object RowIndex, object ColumnIndex]
        {
            get
            {
                int r = Row1 + Convert.ToInt32(RowIndex) - 1;
                if (_kind == Kind.Rows) return new Range(_ws, r, 1, r, MaxColumn, Kind.Rows);
                int c = Col1 + Convert.ToInt32(ColumnIndex) - 1;
                return new Range(_ws, r, c, r, c, Kind.Cells);
            }
            set
            {
                ((Range)this[RowIndex, ColumnIndex]).Value2 = value;
            }
        }

        public Font Font { get; private set; }
        public Interior Interior { get; private set; }
        public Borders Borders { get; private set; }
        public object HorizontalAlignment { get; set; }
        public object VerticalAlignment { get; set; }
        public object WrapText { get; set; }
        public object NumberFormatLocal { get; set; }

        /// <summary>
        /// Setting a 2-D array fills the block from it; a single value goes into every cell, or into
        /// the first cell when the block is one merged area. Getting gives the first cell's value.
        /// A string that starts with an apostrophe is stored as text without it, as Excel does;
        /// strings are kept as text, numbers and booleans as such.
        /// </summary>
        public object Value2
        {
            get { return CellValue(Cell(Row1, Col1, false)); }
            set
            {
                Array array = value as Array;
                if (array != null && array.Rank == 2)
                {
                    int r0 = array.GetLowerBound(0), c0 = array.GetLowerBound(1);
                    for (int r = 0; r < array.GetLength(0) && Row1 + r <= Row2; r++)
                        for (int c = 0; c < array.GetLength(1) && Col1 + c <= Col2; c++)
                            Store(Cell(Row1 + r, Col1 + c, true), array.GetValue(r0 + r, c0 + c));
                }
                else if (Equals(MergeCells, true))
                {
                    Store(Cell(Row1, Col1, true), value);
                }
                else
                {
                    for (int r = Row1; r <= Row2; r++)
                        for (int c = Col1; c <= Col2; c++)
                            Store(Cell(r, c, true), value);
                }
            }
        }

        /// <summary>The first cell as Excel shows it ("" when empty).</summary>
        public object Text
        {
            get
            {
                ICell cell = Cell(Row1, Col1, false);
                if (cell == null) return "";
                return new DataFormatter().FormatCellValue(cell, Sheet.Workbook.GetCreationHelper().CreateFormulaEvaluator());
            }
        }

        /// <summary>True when the block is exactly one merged area. Setting true merges it (areas it overlaps are undone first).</summary>
        public object MergeCells
        {
            get
            {
                return Regions().Any(i =>
                {
                    CellRangeAddress a = Sheet.GetMergedRegion(i);
                    return a.FirstRow == Row1 - 1 && a.LastRow == Row2 - 1 && a.FirstColumn == Col1 - 1 && a.LastColumn == Col2 - 1;
                });
            }
            set
            {
                Unmerge(Row1, Row2);
                if (Convert.ToBoolean(value) && (Row2 > Row1 || Col2 > Col1))
                    Sheet.AddMergedRegion(new CellRangeAddress(Row1 - 1, Row2 - 1, Col1 - 1, Col2 - 1));
            }
        }

        /// <summary>Merges the block; with Across true each row of it on its own.</summary>
        public void Merge(object Across)
        {
            if (Across is bool && (bool)Across)
            {
                for (int r = Row1; r <= Row2; r++) new Range(_ws, r, Col1, r, Col2, Kind.Cells).MergeCells = true;
            }
            else
            {
                MergeCells = true;
            }
        }

        /// <summary>Height in points of the first row; setting applies to every row of the block.</summary>
        public object RowHeight
        {
            get
            {
                IRow row = Sheet.GetRow(Row1 - 1);
                return (double)(row != null ? row.HeightInPoints : Sheet.DefaultRowHeightInPoints);
            }
            set
            {
                for (int r = Row1; r <= Row2; r++)
                    (Sheet.GetRow(r - 1) ?? Sheet.CreateRow(r - 1)).HeightInPoints = (float)Convert.ToDouble(value);
            }
        }

        /// <summary>Width in characters of the first column; setting applies to every column of the block.</summary>
        public object ColumnWidth
        {
            get { return Sheet.GetColumnWidth(Col1 - 1) / 256.0; }
            set
            {
                int width = (int)Math.Min(255 * 256, Math.Round(Convert.ToDouble(value) * 256));
                for (int c = Col1; c <= Col2; c++) Sheet.SetColumnWidth(c - 1, width);
            }
        }

        /// <summary>Rows only: moves the rows from the first one down to make room for the block's rows.</summary>
        public object Insert(object Shift, object CopyOrigin)
        {
            if (_kind != Kind.Rows) throw new NotSupportedException("Only whole rows can be inserted.");
            int count = Row2 - Row1 + 1;
            if (Row1 - 1 <= Sheet.LastRowNum) Sheet.ShiftRows(Row1 - 1, Sheet.LastRowNum, count, true, false);
            return true;
        }

        /// <summary>Rows only: removes the block's rows and moves the rows below up.</summary>
        public object Delete(object Shift)
        {
            if (_kind != Kind.Rows) throw new NotSupportedException("Only whole rows can be deleted.");
            int count = Row2 - Row1 + 1;
            Unmerge(Row1, Row2);
            for (int r = Row1; r <= Row2; r++)
            {
                IRow row = Sheet.GetRow(r - 1);
                if (row != null) Sheet.RemoveRow(row);
            }
            if (Row2 <= Sheet.LastRowNum) Sheet.ShiftRows(Row2, Sheet.LastRowNum, -count, true, false);
            return true;
        }

        /// <summary>Columns: each column that holds text gets the width of its longest text (a CJK character counts as two).</summary>
        public object AutoFit()
        {
            Dictionary<int, int> widths = new Dictionary<int, int>();
            DataFormatter formatter = new DataFormatter();
            foreach (IRow row in Sheet)
            {
                foreach (ICell cell in row)
                {
                    if (cell.ColumnIndex < Col1 - 1 || cell.ColumnIndex > Col2 - 1) continue;
                    string text = formatter.FormatCellValue(cell);
                    int w = text.Split('\n').Max(line => line.Sum(ch => ch >= 0x2E80 ? 2 : 1));
                    int old;
                    widths[cell.ColumnIndex] = widths.TryGetValue(cell.ColumnIndex, out old) ? Math.Max(old, w) : w;
                }
            }
            foreach (KeyValuePair<int, int> w in widths)
                if (w.Value > 0) Sheet.SetColumnWidth(w.Key, Math.Min(255, w.Value + 1) * 256);
            return true;
        }

        private IEnumerable<int> Regions()
        {
            return Enumerable.Range(0, Sheet.NumMergedRegions);
        }

        private void Unmerge(int row1, int row2)
        {
            int c1 = _kind == Kind.Rows ? 1 : Col1, c2 = _kind == Kind.Rows ? MaxColumn : Col2;
            List<int> hit = Regions().Where(i =>
            {
                CellRangeAddress a = Sheet.GetMergedRegion(i);
                return a.FirstRow <= row2 - 1 && a.LastRow >= row1 - 1 && a.FirstColumn <= c2 - 1 && a.LastColumn >= c1 - 1;
            }).ToList();
            if (hit.Count > 0) Sheet.RemoveMergedRegions(hit);
        }

        private ICell Cell(int row, int column, bool create)
        {
            IRow r = Sheet.GetRow(row - 1);
            if (r == null && create) r = Sheet.CreateRow(row - 1);
            if (r == null) return null;
            ICell c = r.GetCell(column - 1);
            if (c == null && create) c = r.CreateCell(column - 1);
            return c;
        }

        private static object CellValue(ICell cell)
        {
            if (cell == null) return null;
            CellType type = cell.CellType == CellType.Formula ? cell.CachedFormulaResultType : cell.CellType;
            if (type == CellType.String) return cell.StringCellValue;
            if (type == CellType.Numeric) return cell.NumericCellValue;
            if (type == CellType.Boolean) return cell.BooleanCellValue;
            return null;
        }

        private static void Store(ICell cell, object value)
        {
            if (value == null || value is DBNull) cell.SetBlank();
            else if (value is bool) cell.SetCellValue((bool)value);
            else if (value is string)
            {
                string s = (string)value;
                cell.SetCellValue(s.StartsWith("'") ? s.Substring(1) : s);
            }
            else if (value is double || value is float || value is int || value is long || value is short || value is decimal
                     || value is byte || value is uint || value is ulong || value is ushort || value is sbyte)
                cell.SetCellValue(Convert.ToDouble(value));
            else cell.SetCellValue(Convert.ToString(value));
        }
    }
}
