// Stand-in for Aspose.Cells (paid licence): the cells of one sheet, zero-based rows and columns,
// kept in memory and written out by Workbook.Save.
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace Aspose.Cells
{
    public class Cells
    {
        internal const double DefaultWidth = 8.43;
        internal readonly SortedDictionary<long, Cell> Items = new SortedDictionary<long, Cell>();
        internal readonly List<int[]> Merges = new List<int[]>();
        internal readonly Dictionary<int, double> RowHeights = new Dictionary<int, double>();
        internal readonly Dictionary<int, double> ColumnWidths = new Dictionary<int, double>();

        internal static long Key(int row, int column) { return ((long)row << 16) | (uint)column; }
        internal static int RowOf(long key) { return (int)(key >> 16); }
        internal static int ColumnOf(long key) { return (int)(key & 0xFFFF); }

        public Cell this[int row, int column]
        {
            get
            {
                if (row < 0 || column < 0 || column > 0xFFFF) throw new ArgumentOutOfRangeException();
                Cell cell;
                if (!Items.TryGetValue(Key(row, column), out cell))
                {
                    cell = new Cell();
                    Items[Key(row, column)] = cell;
                }
                return cell;
            }
        }

        /// <summary>Largest zero-based row holding a value, -1 when the sheet is empty.</summary>
        public int MaxDataRow
        {
            get { return Items.Where(p => p.Value.Value != null).Select(p => RowOf(p.Key)).DefaultIfEmpty(-1).Max(); }
        }

        /// <summary>Largest zero-based column holding a value, -1 when the sheet is empty.</summary>
        public int MaxDataColumn
        {
            get { return Items.Where(p => p.Value.Value != null).Select(p => ColumnOf(p.Key)).DefaultIfEmpty(-1).Max(); }
        }

        public void Merge(int firstRow, int firstColumn, int totalRows, int totalColumns)
        {
            if (totalRows < 1 || totalColumns < 1) throw new ArgumentException("Merge needs at least one row and one column.");
            if (totalRows * totalColumns > 1)
            {
                Merges.Add(new[] { firstRow, firstColumn, firstRow + totalRows - 1, firstColumn + totalColumns - 1 });
            }
        }

        public void SetRowHeight(int row, double height) { RowHeights[row] = height; }

        public double GetColumnWidth(int column)
        {
            double w;
            return ColumnWidths.TryGetValue(column, out w) ? w : DefaultWidth;
        }

        /// <summary>Width in characters of the default font; Excel keeps at most 255.</summary>
        public void SetColumnWidth(int column, double width)
        {
            if (width < 0 || width > 255) throw new ArgumentOutOfRangeException("width", "Column width must be between 0 and 255.");
            ColumnWidths[column] = width;
        }

        /// <summary>Pixels to characters the way Excel counts them (7 px a digit, 5 px padding).</summary>
        public void SetColumnWidthPixel(int column, int pixels)
        {
            SetColumnWidth(column, Math.Min(255, Math.Max(0, (pixels - 5) / 7.0)));
        }

        /// <summary>
        /// The block of totalRows x totalColumns from (firstRow, firstColumn) as a table. With
        /// exportColumnName the block's first row names the columns and is not a data row. A column
        /// whose values all have one type gets that type, any other column is text.
        /// </summary>
        public DataTable ExportDataTable(int firstRow, int firstColumn, int totalRows, int totalColumns, bool exportColumnName)
        {
            DataTable table = new DataTable();
            int dataRow = exportColumnName ? firstRow + 1 : firstRow;
            int lastRow = firstRow + totalRows - 1;
            for (int c = 0; c < totalColumns; c++)
            {
                string name = exportColumnName ? Convert.ToString(ValueAt(firstRow, firstColumn + c)) : null;
                if (string.IsNullOrEmpty(name) || table.Columns.Contains(name)) name = "Column" + (c + 1);
                List<object> values = new List<object>();
                for (int r = dataRow; r <= lastRow; r++) values.Add(ValueAt(r, firstColumn + c));
                List<Type> types = values.Where(v => v != null).Select(v => v.GetType()).Distinct().ToList();
                table.Columns.Add(name, types.Count == 1 ? types[0] : typeof(string));
            }
            for (int r = dataRow; r <= lastRow; r++)
            {
                DataRow row = table.NewRow();
                for (int c = 0; c < totalColumns; c++)
                {
                    object v = ValueAt(r, firstColumn + c);
                    row[c] = v == null ? DBNull.Value : (table.Columns[c].DataType == typeof(string) ? Convert.ToString(v) : v);
                }
                table.Rows.Add(row);
            }
            return table;
        }

        internal object ValueAt(int row, int column)
        {
            Cell cell;
            return Items.TryGetValue(Key(row, column), out cell) ? cell.Value : null;
        }
    }
}
