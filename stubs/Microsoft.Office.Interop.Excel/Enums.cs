// Stand-in for the Excel COM interop enums: only the values PrintHandler and ExcelControl pass.
namespace Microsoft.Office.Interop.Excel
{
    public enum XlWBATemplate { xlWBATWorksheet = -4167 }
    public enum XlFileFormat { xlWorkbookNormal = -4143 }
    public enum XlSaveAsAccessMode { xlNoChange = 1, xlShared = 2 }
    public enum XlHAlign { xlHAlignCenter = -4108, xlHAlignLeft = -4131, xlHAlignRight = -4152 }
    public enum XlVAlign { xlVAlignCenter = -4108 }
    public enum XlInsertShiftDirection { xlShiftDown = -4121 }
    public enum XlDeleteShiftDirection { xlShiftUp = -4162 }
    public enum XlLineStyle { xlContinuous = 1 }
}
