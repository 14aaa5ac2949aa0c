// Stand-in for an Excel worksheet (a host program) over an NPOI sheet. Rows and columns are
// one-based, as in Excel.
namespace Microsoft.Office.Interop.Excel
{
    public class Worksheet
    {
        internal readonly NPOI.SS.UserModel.ISheet Sheet;

        internal Worksheet(NPOI.SS.UserModel.ISheet sheet)
        {
            Sheet = sheet;
        }

        /// <summary>All cells: Cells[row, column] is one cell.</summary>
        public Range Cells { get { return new Range(this, 1, 1, Range.MaxRow, Range.MaxColumn, Range.Kind.Cells); } }

        /// <summary>All rows: Rows[row, Missing.Value] is one whole row.</summary>
        public Range Rows { get { return new Range(this, 1, 1, Range.MaxRow, Range.MaxColumn, Range.Kind.Rows); } }

        public Range Columns { get { return new Range(this, 1, 1, Range.MaxRow, Range.MaxColumn, Range.Kind.Columns); } }

        /// <summary>The smallest block holding both ranges.</summary>
        public Range get_Range(object Cell1, object Cell2)
        {
            Range a = (Range)Cell1, b = (Range)Cell2;
            return new Range(this, System.Math.Min(a.Row1, b.Row1), System.Math.Min(a.Col1, b.Col1),
                System.Math.Max(a.Row2, b.Row2), System.Math.Max(a.Col2, b.Col2), Range.Kind.Cells);
        }
    }
}
