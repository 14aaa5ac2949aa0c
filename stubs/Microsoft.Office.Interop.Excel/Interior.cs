// Stand-in for Excel's Interior object (a host program): values are accepted and not written (see Range).
namespace Microsoft.Office.Interop.Excel
{
    public class Interior
    {
        public object ColorIndex { get; set; }
    }
}
