// Stand-in for Word's COM Application interface (a host program, not on this machine).
namespace Microsoft.Office.Interop.Word
{
    public interface Application
    {
        bool Visible { get; set; }
        Documents Documents { get; }
        void Quit(ref object SaveChanges, ref object OriginalFormat, ref object RouteDocument);
    }
}
