// Stand-in for Aspose.Cells (paid licence): a cell style. Cell.SetStyle takes a copy, so the
// callers may go on changing one Style object between cells. A font name left null and a size
// left 0 mean the file's default font.
namespace Aspose.Cells
{
    public class Style
    {
        public TextAlignmentType HorizontalAlignment { get; set; }
        public TextAlignmentType VerticalAlignment { get; set; }
        public Font Font { get; private set; }

        public Style()
        {
            HorizontalAlignment = TextAlignmentType.General;
            VerticalAlignment = TextAlignmentType.Bottom;
            Font = new Font();
        }

        internal Style Copy()
        {
            Style s = new Style { HorizontalAlignment = HorizontalAlignment, VerticalAlignment = VerticalAlignment };
            s.Font.Name = Font.Name;
            s.Font.Size = Font.Size;
            s.Font.IsBold = Font.IsBold;
            return s;
        }

        internal string Key
        {
            get { return HorizontalAlignment + "|" + VerticalAlignment + "|" + Font.Name + "|" + Font.Size + "|" + Font.IsBold; }
        }
    }
}
