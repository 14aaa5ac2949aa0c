// Stand-in for Excel's Sheets collection (a host program): Worksheets[1] is the first sheet.
namespace Microsoft.Office.Interop.Excel
{
    public class Sheets
    {
        private readonly Workbook _book;

        internal Sheets(Workbook book)
        {
            _book = book;
        }

        /// <summary>A Worksheet by one-based position or by name.</summary>
        public object this[object Index]
        {
            get
            {
                string name = Index as string;
                int i = name != null ? _book.Book.GetSheetIndex(name) : System.Convert.ToInt32(Index) - 1;
                if (i < 0 || i >= _book.Book.NumberOfSheets) throw new System.ArgumentOutOfRangeException("Index");
                return _book.SheetAt(i);
            }
        }
    }
}
