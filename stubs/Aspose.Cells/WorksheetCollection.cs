// Stand-in for Aspose.Cells (paid licence): the sheets of a Workbook, by position or by name.
using System.Collections;
using System.Collections.Generic;

namespace Aspose.Cells
{
    public class WorksheetCollection : IEnumerable
    {
        private readonly List<Worksheet> _sheets = new List<Worksheet>();

        public int Count
        {
            get { return _sheets.Count; }
        }

        public Worksheet this[int index]
        {
            get { return _sheets[index]; }
        }

        /// <summary>The sheet of that name (case-insensitive, as Excel compares sheet names), or null.</summary>
        public Worksheet this[string name]
        {
            get { return _sheets.Find(s => string.Equals(s.Name, name, System.StringComparison.OrdinalIgnoreCase)); }
        }

        public Worksheet Add(string name)
        {
            if (this[name] != null) throw new System.ArgumentException("A sheet named " + name + " already exists.");
            Worksheet sheet = new Worksheet(this, name);
            _sheets.Add(sheet);
            return sheet;
        }

        public void RemoveAt(string name)
        {
            Worksheet sheet = this[name];
            if (sheet != null) _sheets.Remove(sheet);
        }

        internal int IndexOf(Worksheet sheet)
        {
            return _sheets.IndexOf(sheet);
        }

        public IEnumerator GetEnumerator()
        {
            return _sheets.GetEnumerator();
        }
    }
}
