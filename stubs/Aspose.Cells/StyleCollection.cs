// Stand-in for Aspose.Cells (paid licence): the workbook's named-by-index styles.
using System.Collections.Generic;

namespace Aspose.Cells
{
    public class StyleCollection
    {
        private readonly List<Style> _styles = new List<Style>();

        public int Add()
        {
            _styles.Add(new Style());
            return _styles.Count - 1;
        }

        public Style this[int index]
        {
            get { return _styles[index]; }
        }
    }
}
