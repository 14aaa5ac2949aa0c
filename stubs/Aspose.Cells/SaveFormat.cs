// Stand-in for Aspose.Cells (paid licence): the two save formats ExcelControl names
// (its string overloads parse a name with Enum.Parse, so only these two names parse).
namespace Aspose.Cells
{
    public enum SaveFormat
    {
        Excel97To2003,
        Xlsx
    }
}
