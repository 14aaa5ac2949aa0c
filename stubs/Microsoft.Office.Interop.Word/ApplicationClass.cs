// Stand-in for Word (a host program): no window is shown, whatever Visible says.
namespace Microsoft.Office.Interop.Word
{
    public class ApplicationClass : Application
    {
        private readonly Documents _documents = new Documents();

        public bool Visible { get; set; }
        public Documents Documents { get { return _documents; } }

        public void Quit(ref object SaveChanges, ref object OriginalFormat, ref object RouteDocument)
        {
        }
    }
}
