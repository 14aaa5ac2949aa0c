// Stand-in for Excel (a host program): no window is shown, whatever Visible says. Cells,
// Columns and get_Range act on the first sheet of the workbook added or opened last.
namespace Microsoft.Office.Interop.Excel
{
    public class ApplicationClass : Application
    {
        private readonly Workbooks _workbooks;

        public ApplicationClass()
        {
            _workbooks = new Workbooks();
        }

        public Application Application { get { return this; } }
        public bool Visible { get; set; }
        public bool DisplayAlerts { get; set; }
        public Workbooks Workbooks { get { return _workbooks; } }
        public Range Cells { get { return ActiveSheet.Cells; } }
        public Range Columns { get { return ActiveSheet.Columns; } }

        public Range get_Range(object Cell1, object Cell2)
        {
            return ActiveSheet.get_Range(Cell1, Cell2);
        }

        public void Quit()
        {
        }

        private Worksheet ActiveSheet
        {
            get
            {
                if (_workbooks.Last == null) throw new System.InvalidOperationException("No workbook is open.");
                return (Worksheet)_workbooks.Last.Worksheets[1];
            }
        }
    }
}
