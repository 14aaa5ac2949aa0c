// Stand-in for Aspose.Cells (paid licence): the alignment values ExcelControl and PrintHandler set.
namespace Aspose.Cells
{
    public enum TextAlignmentType
    {
        General,
        Left,
        Center,
        Right,
        Top,
        Bottom
    }
}
