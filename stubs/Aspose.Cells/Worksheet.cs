// Stand-in for Aspose.Cells (paid licence): one sheet of a Workbook.
using System;
using System.Linq;

namespace Aspose.Cells
{
    public class Worksheet
    {
        private readonly WorksheetCollection _owner;

        internal Worksheet(WorksheetCollection owner, string name)
        {
            _owner = owner;
            Name = name;
            Cells = new Cells();
        }

        public string Name { get; set; }
        public Cells Cells { get; private set; }

        /// <summary>Zero-based position in the workbook; moves when an earlier sheet is removed.</summary>
        public int Index
        {
            get { return _owner.IndexOf(this); }
        }

        /// <summary>
        /// Sets the column to the width of its longest text (a CJK character counts as two); an
        /// empty column keeps its width.
        /// </summary>
        public void AutoFitColumn(int column)
        {
            int longest = Cells.Items.Where(p => Cells.ColumnOf(p.Key) == column && p.Value.Value != null)
                .Select(p => TextWidth(Convert.ToString(p.Value.Value))).DefaultIfEmpty(-1).Max();
            if (longest >= 0)
            {
                Cells.SetColumnWidth(column, Math.Min(255, longest + 0.71));
            }
        }

        internal static int TextWidth(string text)
        {
            int width = 0;
            foreach (string line in text.Split('\n'))
            {
                width = Math.Max(width, line.Sum(ch => ch >= 0x2E80 ? 2 : 1));
            }
            return width;
        }
    }
}
