// Stand-in for a Word bookmark (a host program): Range.Text holds the text filled in.
namespace Microsoft.Office.Interop.Word
{
    public class Bookmark
    {
        internal Bookmark(string name)
        {
            Name = name;
            Range = new Range();
        }

        public string Name { get; private set; }
        public Range Range { get; private set; }

        public void Select()
        {
        }
    }
}
