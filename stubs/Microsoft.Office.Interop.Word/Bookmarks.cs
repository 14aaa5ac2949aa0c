// Stand-in for Word's Bookmarks collection (a host program).
using System.Collections;
using System.Collections.Generic;

namespace Microsoft.Office.Interop.Word
{
    /// <summary>
    /// Unlike Word's collection, this has no Count or Item.
    /// </summary>
    public class Bookmarks : IEnumerable
    {
        private readonly List<Bookmark> _items = new List<Bookmark>();

        internal void Add(Bookmark bookmark)
        {
            _items.Add(bookmark);
        }

        public IEnumerator GetEnumerator()
        {
            return _items.GetEnumerator();
        }
    }
}
