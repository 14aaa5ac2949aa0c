// Stand-in for a Word Range (a host program): the text of a bookmark.
namespace Microsoft.Office.Interop.Word
{
    public class Range
    {
        public string Text { get; set; }
    }
}
