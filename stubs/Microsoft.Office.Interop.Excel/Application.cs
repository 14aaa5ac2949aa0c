// Stand-in for Excel's COM Application interface (a host program, not on this machine). The
// coclass attribute lets `new Application()` make an ApplicationClass, as the interop does.
using System.Runtime.InteropServices;

namespace Microsoft.Office.Interop.Excel
{
    [ComImport]
    [Guid("5E0F8C3A-7B1D-4C41-9A5E-2D6B0C8E1F47")]
    [CoClass(typeof(ApplicationClass))]
    public interface Application
    {
        Application Application { get; }
        bool Visible { get; set; }
        bool DisplayAlerts { get; set; }
        Workbooks Workbooks { get; }
        Range Cells { get; }
        Range Columns { get; }
        Range get_Range(object Cell1, object Cell2);
        void Quit();
    }
}
