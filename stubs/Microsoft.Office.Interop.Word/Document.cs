// Stand-in for a Word document (a host program). Its bookmarks come from the template when the
// template is an Office Open XML file (w:bookmarkStart names in word/document.xml); a binary
// 97-2003 .doc, which this stand-in does not parse, gives an empty bookmark set. Nothing is
// printed or saved.
using System.IO;
using System.IO.Compression;
using System.Xml;

namespace Microsoft.Office.Interop.Word
{
    public class Document
    {
        private const string WordNs = "http://schemas.openxmlformats.org/wordprocessingml/2006/main";

        internal Document(string template)
        {
            Bookmarks = new Bookmarks();
            if (template == null) return;
            using (FileStream fs = File.OpenRead(template))
            {
                if (fs.ReadByte() != 'P' || fs.ReadByte() != 'K') return;
                fs.Seek(0, SeekOrigin.Begin);
                using (ZipArchive zip = new ZipArchive(fs, ZipArchiveMode.Read))
                {
                    ZipArchiveEntry entry = zip.GetEntry("word/document.xml");
                    if (entry == null) return;
                    XmlDocument xml = new XmlDocument();
                    using (Stream s = entry.Open()) xml.Load(s);
                    foreach (XmlElement e in xml.GetElementsByTagName("bookmarkStart", WordNs))
                    {
                        Bookmarks.Add(new Bookmark(e.GetAttribute("name", WordNs)));
                    }
                }
            }
        }

        public Bookmarks Bookmarks { get; private set; }

        /// <summary>Does nothing visible: there is no printer behind this stand-in.</summary>
        public void PrintOut(ref object Background, ref object Append, ref object Range, ref object OutputFileName,
            ref object From, ref object To, ref object Item, ref object Copies, ref object Pages, ref object PageType,
            ref object PrintToFile, ref object Collate, ref object ActivePrinterMacGX, ref object ManualDuplexPrint,
            ref object PrintZoomColumn, ref object PrintZoomRow, ref object PrintZoomPaperWidth, ref object PrintZoomPaperHeight)
        {
        }

        public void Close(ref object SaveChanges, ref object OriginalFormat, ref object RouteDocument)
        {
        }
    }
}
