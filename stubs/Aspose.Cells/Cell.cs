// Stand-in for Aspose.Cells (paid licence): one cell of the in-memory sheet (value and style).
namespace Aspose.Cells
{
    public class Cell
    {
        internal object Value;
        internal Style Style;

        /// <summary>Stores the value as given: a string stays text, a number stays a number.</summary>
        public void PutValue(object value)
        {
            Value = value;
        }

        public void SetStyle(Style style)
        {
            Style = style == null ? null : style.Copy();
        }

        /// <summary>A copy of the cell's style (a default style when none was set).</summary>
        public Style GetStyle()
        {
            return Style == null ? new Style() : Style.Copy();
        }
    }
}
