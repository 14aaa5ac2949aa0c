// Stand-in for Excel's Workbooks collection (a host program): new workbooks and templates opened
// from .xls/.xlsx files, held in NPOI.
using System.IO;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;

namespace Microsoft.Office.Interop.Excel
{
    public class Workbooks
    {
        internal Workbook Last;

        /// <summary>A new workbook with one empty sheet, "Sheet1" (the template argument is not read).</summary>
        public Workbook Add(object Template)
        {
            HSSFWorkbook wb = new HSSFWorkbook();
            wb.CreateSheet("Sheet1");
            return Last = new Workbook(wb);
        }

        /// <summary>Reads the file into memory; the file itself is left as it is.</summary>
        public Workbook Open(string Filename, object UpdateLinks, object ReadOnly, object Format, object Password,
            object WriteResPassword, object IgnoreReadOnlyRecommended, object Origin, object Delimiter, object Editable,
            object Notify, object Converter, object AddToMru, object Local, object CorruptLoad)
        {
            using (FileStream fs = new FileStream(Filename, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            {
                return Last = new Workbook(WorkbookFactory.Create(fs));
            }
        }
    }
}
