// Stand-in for Aspose.Cells (paid licence): font part of a Style.
namespace Aspose.Cells
{
    public class Font
    {
        public string Name { get; set; }
        public double Size { get; set; }
        public bool IsBold { get; set; }
    }
}
