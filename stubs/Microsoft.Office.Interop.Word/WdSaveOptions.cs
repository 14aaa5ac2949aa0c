// Stand-in for Word's WdSaveOptions enum: the value PrintHandler passes to Document.Close.
namespace Microsoft.Office.Interop.Word
{
    public enum WdSaveOptions
    {
        wdDoNotSaveChanges = 0
    }
}
