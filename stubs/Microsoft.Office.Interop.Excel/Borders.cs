// Stand-in for Excel's Borders object (a host program): values are accepted and not written (see Range).
namespace Microsoft.Office.Interop.Excel
{
    public class Borders
    {
        public object LineStyle { get; set; }
    }
}
