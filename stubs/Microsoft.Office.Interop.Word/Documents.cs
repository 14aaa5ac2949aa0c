// Stand-in for Word's Documents collection (a host program).
using System;
using System.IO;

namespace Microsoft.Office.Interop.Word
{
    public class Documents
    {
        /// <summary>
        /// A new document based on the template file; the template stays as it is. Missing.Value
        /// (or null) as Template gives an empty document.
        /// </summary>
        public Document Add(ref object Template, ref object NewTemplate, ref object DocumentType, ref object Visible)
        {
            string path = Template as string;
            if (path == null) return new Document(null);
            if (!File.Exists(path)) throw new FileNotFoundException("Template not found.", path);
            return new Document(path);
        }
    }
}
