// Stand-in for Excel's Font object (a host program): values are accepted and not written (see Range).
namespace Microsoft.Office.Interop.Excel
{
    public class Font
    {
        public object Size { get; set; }
        public object Bold { get; set; }
    }
}
