/*
 * Produces printouts and exports from hospital records: bookmarks in a Word template are filled
 * with one stay's front-page data and printed, DataTables are handed to FastReport templates for
 * preview, and tables are written to Excel through Excel automation or Aspose.Cells. File exports
 * get their path from CreateExcelFile, whose save dialog starts in the folder kept in
 * resident.ini. An empty path means cancel, and the export then returns false or null without
 * writing. Automation exports fill a new workbook or a template under ExcelTemplate, save it with
 * SaveAs, close it and quit Excel in a finally block. Grid exports first copy visible
 * DataGridViewX columns into a string DataTable.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data;
using System.Windows.Forms;
using System.Collections;
using System.IO;
using System.Reflection;
using Microsoft.Office.Interop.Excel;
using FastReport;

using Medical.Common.MessageShow;
using Medical.Common.Util;
using Medical.Common.Data;
using DevComponents.DotNetBar.Controls;
using Medical.Entity.Common;
using Medical.Entity.Resident;

using Application = System.Windows.Forms.Application;
using DataTable = System.Data.DataTable;

namespace Medical.Common.Handler
{
    /// <summary>
    /// 打印导出处理类
    /// </summary>
    public class PrintHandler
    {

        /// <summary>
        /// Folder holding the Word template for PrintMRFirstPage. The path is fixed when the
        /// handler is constructed, from the executable's start folder, so the template must sit in
        /// a template subfolder beside the program.
        /// </summary>
        private string templatePath = Application.StartupPath + @"\template";
        private Form mainForm;

        /// <summary>
        /// Prints the front page of one inpatient stay. A visible Word instance is started and a
        /// new document is created from the template. Its bookmarks are filled from four sources:
        /// the main record, the diagnosis rows, the surgery rows and the fee items. The document is
        /// then printed once, and the finally block closes it unsaved and quits Word, also after an
        /// error.
        /// </summary>
        public void PrintMRFirstPage(int inHospitalId)
        {
            Microsoft.Office.Interop.Word.Application newApplication = null;
            Microsoft.Office.Interop.Word.Document newDoc = null;
            // Word's interop methods take every optional argument by reference, so Missing.Value
            // is held in one object and passed as ref wherever the default is wanted.
            object Nothing = System.Reflection.Missing.Value;

            // Kept as object because Documents.Add takes the template path by ref.
            object newFileToBeOpen = templatePath + @"\住院病案首页.doc";
            try
            {
                // The file check runs before Word is started. A missing template therefore throws
                // while both Word references are still null, and the finally block has nothing to
                // close.
                if (!File.Exists(newFileToBeOpen.ToString()))
                {
                    throw new Exception("未找到模版文件！");
                }
                newApplication = new Microsoft.Office.Interop.Word.ApplicationClass();
                newApplication.Visible = true;
                // Documents.Add with the template path creates a new untitled document based on
                // the template instead of opening the file itself. The template on disk is
                // therefore not the document being edited, and the finally block discards this
                // document without saving.
                newDoc = newApplication.Documents.Add(ref newFileToBeOpen, ref Nothing, ref Nothing, ref Nothing);

                Microsoft.Office.Interop.Word.Bookmark bm = null;
                string strValue = "";

                MedicalCaseHandler medicalcaseHandler = new MedicalCaseHandler();
                List<MedicalCaseFeeItemEntity> feeItemList = null;

                StringBuilder sqlStr = new StringBuilder();
                DataSet ds = null;
                DataRow dr;

                #region
                // A value reaches the page only through an explicit Find/Fill pair below. Adding a
                // field to the printout needs both the column in this select list and a matching
                // pair.
                sqlStr.Append("select ZYID00,JFFS00,ZYCS00,BAH000,ZYH000,BRXM00,BRXB00,BRCSRQ,BRNL00,HYZK00,ZY0000,CSSF00,CSXS00,");
                sqlStr.Append("MZ0000,GJ0000,SFZH00,GZDW00,GZDH00,GZYB00,JTDZ00,JTYB00,LXRXM0,LXRDZ0,LXRDH0,LXRGX0,");
                sqlStr.Append("RYQK00,RYRQ00,RYSJ00,RYKB00,RYKBMC,RYBF00,ZKKB00,ZKKBMC,CYRQ00,CYSJ00,CYKB00,CYKBMC,CYBF00,ZYTS00,QZRQ00,");
                sqlStr.Append("GMYW00,HBSAG0,HCVAB0,HIVAB0,MZCYFH,RYCYFH,SQSHFH,LCBLFH,FSBLFH,QJCS00,CGCS00,BAZL00,");
                sqlStr.Append("SFSJ00,DYBL00,SFSZ00,SZQX00,SJBL00,XX0000,RH0000,SXFY00,HXB000,XXB000,XJ0000,QX0000,SXQT00,");
                sqlStr.Append("LRRY00,LRRYMC,LRRQ00,LRSJ00,ZJE000,KZR000,KZRMC0,FZR000,FZRMC0,ZZYS00,ZZYSMC,ZYYS00,ZYYSMC,");
                sqlStr.Append("JXYS00,JXYSMC,YJSYS0,YJSMC0,SXYS00,SXYSMC,ZKYS00,ZKYSMC,ZKHS00,ZKHSMC,BLZD00,SSZDWB");
                // The stay id is an int appended directly, so the statement compares ZYID00 with a
                // numeric literal.
                sqlStr.Append(" from BA_BASY01 where ZYID00=").Append(inHospitalId);

                // Only the first returned row is used. When the stay has no row here, the header
                // bookmarks keep their template text, but the diagnosis, surgery and fee sections
                // below still run.
                ds = OracleDataAccess.ExecuteDataSet(sqlStr.ToString());
                if (ds.Tables[0].Rows.Count > 0)
                {
                    dr = ds.Tables[0].Rows[0];
                    // Each pair looks up the bookmark whose name is the column name with a leading
                    // M, for example MJFFS00, and replaces its text with the raw column value. A
                    // bookmark missing from the template makes FindWordBookMark return null, which
                    // FillInWordBookMark ignores. A DBNull value writes an empty string.
                    bm = FindWordBookMark(newDoc, "JFFS00");
                    FillInWordBookMark(bm, dr["JFFS00"]);
                    bm = FindWordBookMark(newDoc, "ZYCS00");
                    FillInWordBookMark(bm, dr["ZYCS00"]);
                    bm = FindWordBookMark(newDoc, "BAH000");
                    FillInWordBookMark(bm, dr["BAH000"]);
                    bm = FindWordBookMark(newDoc, "BRXM00");
                    FillInWordBookMark(bm, dr["BRXM00"]);
                    bm = FindWordBookMark(newDoc, "BRXB00");
                    FillInWordBookMark(bm, dr["BRXB00"]);
                    bm = FindWordBookMark(newDoc, "BRCSRQ");
                    FillInWordBookMark(bm, dr["BRCSRQ"]);
                    bm = FindWordBookMark(newDoc, "BRNL00");
                    FillInWordBookMark(bm, dr["BRNL00"]);
                    bm = FindWordBookMark(newDoc, "HYZK00");
                    FillInWordBookMark(bm, dr["HYZK00"]);
                    bm = FindWordBookMark(newDoc, "ZY0000");
                    FillInWordBookMark(bm, dr["ZY0000"]);
                    bm = FindWordBookMark(newDoc, "CSSF00");
                    FillInWordBookMark(bm, dr["CSSF00"]);
                    bm = FindWordBookMark(newDoc, "CSXS00");
                    FillInWordBookMark(bm, dr["CSXS00"]);
                    bm = FindWordBookMark(newDoc, "MZ0000");
                    FillInWordBookMark(bm, dr["MZ0000"]);
                    bm = FindWordBookMark(newDoc, "GJ0000");
                    FillInWordBookMark(bm, dr["GJ0000"]);
                    bm = FindWordBookMark(newDoc, "SFZH00");
                    FillInWordBookMark(bm, dr["SFZH00"]);
                    bm = FindWordBookMark(newDoc, "GZDW00");
                    FillInWordBookMark(bm, dr["GZDW00"]);
                    bm = FindWordBookMark(newDoc, "GZDH00");
                    FillInWordBookMark(bm, dr["GZDH00"]);
                    bm = FindWordBookMark(newDoc, "JTDZ00");
                    FillInWordBookMark(bm, dr["JTDZ00"]);
                    bm = FindWordBookMark(newDoc, "JTYB00");
                    FillInWordBookMark(bm, dr["JTYB00"]);
                    bm = FindWordBookMark(newDoc, "LXRXM0");
                    FillInWordBookMark(bm, dr["LXRXM0"]);
                    bm = FindWordBookMark(newDoc, "LXRDZ0");
                    FillInWordBookMark(bm, dr["LXRDZ0"]);
                    bm = FindWordBookMark(newDoc, "LXRDH0");
                    FillInWordBookMark(bm, dr["LXRDH0"]);
                    bm = FindWordBookMark(newDoc, "LXRGX0");
                    FillInWordBookMark(bm, dr["LXRGX0"]);
                    bm = FindWordBookMark(newDoc, "RYQK00");
                    FillInWordBookMark(bm, dr["RYQK00"]);
                    bm = FindWordBookMark(newDoc, "RYRQ00");
                    // The admission date goes through CommonHandler.ConvertDateTimeStringType with
                    // option 1 before it is written, while most columns are written as stored. The
                    // discharge date below is handled the same way.
                    FillInWordBookMark(bm, CommonHandler.ConvertDateTimeStringType(Convert.ToString(dr["RYRQ00"]), 1));
                    bm = FindWordBookMark(newDoc, "RYKBMC");
                    FillInWordBookMark(bm, dr["RYKBMC"]);
                    bm = FindWordBookMark(newDoc, "RYBF00");
                    FillInWordBookMark(bm, dr["RYBF00"]);
                    bm = FindWordBookMark(newDoc, "ZKKB00");
                    FillInWordBookMark(bm, dr["ZKKB00"]);
                    bm = FindWordBookMark(newDoc, "ZKKBMC");
                    FillInWordBookMark(bm, dr["ZKKBMC"]);
                    bm = FindWordBookMark(newDoc, "CYRQ00");
                    FillInWordBookMark(bm, CommonHandler.ConvertDateTimeStringType(Convert.ToString(dr["CYRQ00"]), 1));
                    bm = FindWordBookMark(newDoc, "CYKBMC");
                    FillInWordBookMark(bm, dr["CYKBMC"]);
                    bm = FindWordBookMark(newDoc, "CYBF00");
                    FillInWordBookMark(bm, dr["CYBF00"]);
                    bm = FindWordBookMark(newDoc, "ZYTS00");
                    FillInWordBookMark(bm, dr["ZYTS00"]);
                    bm = FindWordBookMark(newDoc, "QZRQ00");
                    FillInWordBookMark(bm, dr["QZRQ00"]);
                    bm = FindWordBookMark(newDoc, "GMYW00");
                    FillInWordBookMark(bm, dr["GMYW00"]);
                    bm = FindWordBookMark(newDoc, "HBSAG0");
                    FillInWordBookMark(bm, dr["HBSAG0"]);
                    bm = FindWordBookMark(newDoc, "HCVAB0");
                    FillInWordBookMark(bm, dr["HCVAB0"]);
                    bm = FindWordBookMark(newDoc, "HIVAB0");
                    FillInWordBookMark(bm, dr["HIVAB0"]);
                    bm = FindWordBookMark(newDoc, "MZCYFH");
                    FillInWordBookMark(bm, dr["MZCYFH"]);
                    bm = FindWordBookMark(newDoc, "RYCYFH");
                    FillInWordBookMark(bm, dr["RYCYFH"]);
                    bm = FindWordBookMark(newDoc, "SQSHFH");
                    FillInWordBookMark(bm, dr["SQSHFH"]);
                    bm = FindWordBookMark(newDoc, "LCBLFH");
                    FillInWordBookMark(bm, dr["LCBLFH"]);
                    bm = FindWordBookMark(newDoc, "FSBLFH");
                    FillInWordBookMark(bm, dr["FSBLFH"]);
                    bm = FindWordBookMark(newDoc, "QJCS00");
                    FillInWordBookMark(bm, dr["QJCS00"]);
                    bm = FindWordBookMark(newDoc, "CGCS00");
                    FillInWordBookMark(bm, dr["CGCS00"]);
                    bm = FindWordBookMark(newDoc, "BAZL00");
                    FillInWordBookMark(bm, dr["BAZL00"]);
                    bm = FindWordBookMark(newDoc, "SFSJ00");
                    FillInWordBookMark(bm, dr["SFSJ00"]);
                    bm = FindWordBookMark(newDoc, "DYBL00");
                    FillInWordBookMark(bm, dr["DYBL00"]);
                    bm = FindWordBookMark(newDoc, "SFSZ00");
                    FillInWordBookMark(bm, dr["SFSZ00"]);
                    bm = FindWordBookMark(newDoc, "SZQX00");
                    FillInWordBookMark(bm, dr["SZQX00"]);
                    bm = FindWordBookMark(newDoc, "SJBL00");
                    FillInWordBookMark(bm, dr["SJBL00"]);
                    bm = FindWordBookMark(newDoc, "XX0000");
                    FillInWordBookMark(bm, dr["XX0000"]);
                    bm = FindWordBookMark(newDoc, "RH0000");
                    FillInWordBookMark(bm, dr["RH0000"]);
                    bm = FindWordBookMark(newDoc, "SXFY00");
                    FillInWordBookMark(bm, dr["SXFY00"]);
                    bm = FindWordBookMark(newDoc, "HXB000");
                    FillInWordBookMark(bm, dr["HXB000"]);
                    bm = FindWordBookMark(newDoc, "XXB000");
                    FillInWordBookMark(bm, dr["XXB000"]);
                    bm = FindWordBookMark(newDoc, "XJ0000");
                    FillInWordBookMark(bm, dr["XJ0000"]);
                    bm = FindWordBookMark(newDoc, "QX0000");
                    FillInWordBookMark(bm, dr["QX0000"]);
                    bm = FindWordBookMark(newDoc, "SXQT00");
                    FillInWordBookMark(bm, dr["SXQT00"]);
                    bm = FindWordBookMark(newDoc, "ZJE000");
                    FillInWordBookMark(bm, dr["ZJE000"]);
                    bm = FindWordBookMark(newDoc, "KZR000");
                    FillInWordBookMark(bm, dr["KZR000"]);
                    bm = FindWordBookMark(newDoc, "KZRMC0");
                    FillInWordBookMark(bm, dr["KZRMC0"]);
                    bm = FindWordBookMark(newDoc, "FZR000");
                    FillInWordBookMark(bm, dr["FZR000"]);
                    bm = FindWordBookMark(newDoc, "FZRMC0");
                    FillInWordBookMark(bm, dr["FZRMC0"]);
                    bm = FindWordBookMark(newDoc, "ZZYS00");
                    FillInWordBookMark(bm, dr["ZZYS00"]);
                    bm = FindWordBookMark(newDoc, "ZZYSMC");
                    FillInWordBookMark(bm, dr["ZZYSMC"]);
                    bm = FindWordBookMark(newDoc, "ZYYS00");
                    FillInWordBookMark(bm, dr["ZYYS00"]);
                    bm = FindWordBookMark(newDoc, "ZYYSMC");
                    FillInWordBookMark(bm, dr["ZYYSMC"]);
                    bm = FindWordBookMark(newDoc, "JXYS00");
                    FillInWordBookMark(bm, dr["JXYS00"]);
                    bm = FindWordBookMark(newDoc, "JXYSMC");
                    FillInWordBookMark(bm, dr["JXYSMC"]);
                    bm = FindWordBookMark(newDoc, "JXYS00");
                    FillInWordBookMark(bm, dr["JXYS00"]);
                    bm = FindWordBookMark(newDoc, "JXYSMC");
                    FillInWordBookMark(bm, dr["JXYSMC"]);
                    bm = FindWordBookMark(newDoc, "YJSYS0");
                    FillInWordBookMark(bm, dr["YJSYS0"]);
                    bm = FindWordBookMark(newDoc, "YJSMC0");
                    FillInWordBookMark(bm, dr["YJSMC0"]);
                    bm = FindWordBookMark(newDoc, "SXYS00");
                    FillInWordBookMark(bm, dr["SXYS00"]);
                    bm = FindWordBookMark(newDoc, "SXYSMC");
                    FillInWordBookMark(bm, dr["SXYSMC"]);
                    bm = FindWordBookMark(newDoc, "ZKYS00");
                    FillInWordBookMark(bm, dr["ZKYS00"]);
                    bm = FindWordBookMark(newDoc, "ZKYSMC");
                    FillInWordBookMark(bm, dr["ZKYSMC"]);
                    bm = FindWordBookMark(newDoc, "ZKHS00");
                    FillInWordBookMark(bm, dr["ZKHS00"]);
                    bm = FindWordBookMark(newDoc, "ZKHSMC");
                    FillInWordBookMark(bm, dr["ZKHSMC"]);
                    bm = FindWordBookMark(newDoc, "BLZD00");
                    FillInWordBookMark(bm, dr["BLZD00"]);
                    bm = FindWordBookMark(newDoc, "SSZDWB");
                    FillInWordBookMark(bm, dr["SSZDWB"]);
                }

                sqlStr = new StringBuilder();
                // Diagnosis rows are one-to-many per stay, and each row fills its own numbered set
                // of bookmarks.
                sqlStr.Append("select ZDLX00,ZDLB00,ZYZDLX,ZDMC00,ZLXGDM,ZDBM00 from BA_BRZD01 where ZYID00=");
                ds = OracleDataAccess.ExecuteDataSet(sqlStr.Append(inHospitalId).ToString());
                if (ds.Tables[0].Rows.Count > 0)
                {
                    string numstr = "";
                    for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
                    {
                        dr = ds.Tables[0].Rows[i];
                        // The row index becomes a two-digit suffix. The char '0' concatenated with
                        // the string gives "00" to "09", and from 10 on the plain number is used,
                        // so row 3 targets ZDLX0003 and row 12 targets ZDLX0012. Rows beyond the
                        // numbered bookmarks in the template find nothing and are dropped without
                        // notice.
                        if (i < 10)
                            numstr = '0' + i.ToString();
                        else
                        {
                            numstr = i.ToString();
                        }
                        strValue = Convert.ToString(dr["ZDLX00"]);
                        // Codes are turned into Chinese labels before printing: 0, 1 and 2 map to
                        // traditional Chinese medicine, Western medicine and other diagnosis. Any
                        // other value prints as blank, including DBNull, which converts to an
                        // empty string.
                        switch (strValue)
                        {
                            case "0":
                                strValue = "中医诊断";
                                break;
                            case "1":
                                strValue = "西医诊断";
                                break;
                            case "2":
                                strValue = "其它诊断";
                                break;
                            default:
                                strValue = "";
                                break;
                        }
                        // The bookmark name is the column name plus the suffix, so the first row
                        // needs a template bookmark such as MZDLX0000.
                        bm = FindWordBookMark(newDoc, "ZDLX00" + numstr);
                        FillInWordBookMark(bm, (strValue));

                        strValue = Convert.ToString(dr["ZDLB00"]);
                        // Category codes 1 to 6 map to outpatient, admission, principal and other
                        // diagnosis, complication, and hospital-acquired infection. Anything else
                        // prints blank.
                        switch (strValue)
                        {
                            case "1":
                                strValue = "门诊诊断";
                                break;
                            case "2":
                                strValue = "入院诊断";
                                break;
                            case "3":
                                strValue = "主要诊断";
                                break;
                            case "4":
                                strValue = "其他诊断";
                                break;
                            case "5":
                                strValue = "并发症";
                                break;
                            case "6":
                                strValue = "院内感染";
                                break;
                            default:
                                strValue = "";
                                break;
                        }
                        bm = FindWordBookMark(newDoc, "ZDLB00" + numstr);
                        FillInWordBookMark(bm, (strValue));


                        strValue = Convert.ToString(dr["ZYZDLX"]);
                        // Only 1 to 3 are mapped here (principal disease, principal syndrome,
                        // other). Other codes print blank.
                        switch (strValue)
                        {
                            case "1":
                                strValue = "主病";
                                break;
                            case "2":
                                strValue = "主症";
                                break;
                            case "3":
                                strValue = "其它";
                                break;
                            default:
                                strValue = "";
                                break;
                        }
                        bm = FindWordBookMark(newDoc, "ZYZDLX" + numstr);
                        FillInWordBookMark(bm, (strValue));

                        // Name and code columns are copied as stored, without any mapping.
                        bm = FindWordBookMark(newDoc, "ZDMC00" + numstr);
                        FillInWordBookMark(bm, dr["ZDMC00"]);

                        strValue = Convert.ToString(dr["ZLXGDM"]);
                        // Outcome codes 1 to 8 become labels such as cured, improved, not cured or
                        // died. Unmapped codes give an empty bookmark.
                        switch (strValue)
                        {
                            case "1":
                                strValue = "治愈";
                                break;
                            case "2":
                                strValue = "好转";
                                break;
                            case "3":
                                strValue = "未愈";
                                break;
                            case "4":
                                strValue = "死亡";
                                break;
                            case "5":
                                strValue = "24小时死亡";
                                break;
                            case "6":
                                strValue = "其他";
                                break;
                            case "7":
                                strValue = "正常分娩";
                                break;
                            case "8":
                                strValue = "计划生育";
                                break;
                            default:
                                strValue = "";
                                break;
                        }
                        bm = FindWordBookMark(newDoc, "ZLXGDM" + numstr);
                        FillInWordBookMark(bm, (strValue));

                        bm = FindWordBookMark(newDoc, "ZDBM00" + numstr);
                        FillInWordBookMark(bm, dr["ZDBM00"]);
                    }
                }

                // Surgery rows use the same two-digit suffix scheme as the diagnoses, but each
                // column is copied as stored with no code translation.
                string tempsqlStr = "select SSM000,SSMC00,SSRQ00,SSSJ00,SSYSMC,IYSMC0,IIYSMC,MZFS00,QKYHDJ,MZYSMC from BA_BRSS01 where ZYID00=";
                ds = OracleDataAccess.ExecuteDataSet(tempsqlStr + inHospitalId);
                if (ds.Tables[0].Rows.Count > 0)
                {
                    string numstr = "";
                    for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
                    {
                        dr = ds.Tables[0].Rows[i];
                        if (i < 10)
                            numstr = '0' + i.ToString();
                        else
                        {
                            numstr = i.ToString();
                        }
                        bm = FindWordBookMark(newDoc, "SSM000" + numstr);
                        FillInWordBookMark(bm, (dr["SSM000"]));

                        bm = FindWordBookMark(newDoc, "SSMC00" + numstr);
                        FillInWordBookMark(bm, (dr["SSMC00"]));

                        bm = FindWordBookMark(newDoc, "SSRQ00" + numstr);
                        FillInWordBookMark(bm, (dr["SSRQ00"]));

                        bm = FindWordBookMark(newDoc, "SSSJ00" + numstr);
                        FillInWordBookMark(bm, (dr["SSSJ00"]));

                        bm = FindWordBookMark(newDoc, "SSYSMC" + numstr);
                        FillInWordBookMark(bm, (dr["SSYSMC"]));

                        bm = FindWordBookMark(newDoc, "IYSMC0" + numstr);
                        FillInWordBookMark(bm, (dr["IYSMC0"]));

                        bm = FindWordBookMark(newDoc, "IIYSMC" + numstr);
                        FillInWordBookMark(bm, (dr["IIYSMC"]));

                        bm = FindWordBookMark(newDoc, "MZFS00" + numstr);
                        FillInWordBookMark(bm, (dr["MZFS00"]));

                        bm = FindWordBookMark(newDoc, "QKYHDJ" + numstr);
                        FillInWordBookMark(bm, (dr["QKYHDJ"]));

                        bm = FindWordBookMark(newDoc, "MZYSMC" + numstr);
                        FillInWordBookMark(bm, (dr["MZYSMC"]));
                    }
                }

                // Fee items come from MedicalCaseHandler. Each item with a listed ItemCode fills
                // one fee bookmark with its TotalFee.
                feeItemList = medicalcaseHandler.GetFeeItemValueList(inHospitalId);
                // sumTotalFee adds every item, and wzfTotalFee adds only items whose code has no
                // bookmark. The printed total is their difference, the sum of the mapped items
                // alone. For 01 = 100, 05 = 30 and 12 = 20, the sum is 150, the unmapped part is
                // 20, and Zyfyzhj shows 130.
                decimal sumTotalFee=0,wzfTotalFee=0;
                foreach (MedicalCaseFeeItemEntity newEntity in feeItemList)
                {
                    // Codes are compared as exact strings, so "1" does not match "01". Codes 04,
                    // 06 and 12, and any code not listed, fall to default.
                    switch (newEntity.ItemCode)
                    {
                        case "01":
                            bm = FindWordBookMark(newDoc, "Xyf");
                            FillInWordBookMark(bm, (newEntity.TotalFee));
                            break;
                        case "02":
                            bm = FindWordBookMark(newDoc, "Zcy");
                            FillInWordBookMark(bm, (newEntity.TotalFee));
                            break;
                        case "03":
                            bm = FindWordBookMark(newDoc, "Cy");
                            FillInWordBookMark(bm, (newEntity.TotalFee));
                            break;
                        case "05":
                            bm = FindWordBookMark(newDoc, "Cwf");
                            FillInWordBookMark(bm, (newEntity.TotalFee));
                            break;
                        case "07":
                            bm = FindWordBookMark(newDoc, "Hlf");
                            FillInWordBookMark(bm, (newEntity.TotalFee));
                            break;
                        case "08":
                            bm = FindWordBookMark(newDoc, "Jcf");
                            FillInWordBookMark(bm, (newEntity.TotalFee));
                            break;
                        case "09":
                            bm = FindWordBookMark(newDoc, "Hyf");
                            FillInWordBookMark(bm, (newEntity.TotalFee));
                            break;
                        case "10":
                            bm = FindWordBookMark(newDoc, "Zlf");
                            FillInWordBookMark(bm, (newEntity.TotalFee));
                            break;
                        case "11":
                            bm = FindWordBookMark(newDoc, "Ssf");
                            FillInWordBookMark(bm, (newEntity.TotalFee));
                            break;
                        case "13":
                            bm = FindWordBookMark(newDoc, "Qtf");
                            FillInWordBookMark(bm, (newEntity.TotalFee));
                            break;
                        case "14":
                            bm = FindWordBookMark(newDoc, "Fsf");
                            FillInWordBookMark(bm, (newEntity.TotalFee));
                            break;
                        case "15":
                            bm = FindWordBookMark(newDoc, "Syf");
                            FillInWordBookMark(bm, (newEntity.TotalFee));
                            break;
                        case "16":
                            bm = FindWordBookMark(newDoc, "Sxf");
                            FillInWordBookMark(bm, (newEntity.TotalFee));
                            break;
                        case "17":
                            bm = FindWordBookMark(newDoc, "Jsf");
                            FillInWordBookMark(bm, (newEntity.TotalFee));
                            break;
                        case "18":
                            bm = FindWordBookMark(newDoc, "Mzf");
                            FillInWordBookMark(bm, (newEntity.TotalFee));
                            break;
                        case "19":
                            bm = FindWordBookMark(newDoc, "Yef");
                            FillInWordBookMark(bm, (newEntity.TotalFee));
                            break;
                        case "20":
                            bm = FindWordBookMark(newDoc, "Pcf");
                            FillInWordBookMark(bm, (newEntity.TotalFee));
                            break;
                        default:
                            // Unmapped codes fill no bookmark and are later subtracted from the
                            // printed total.
                            wzfTotalFee += newEntity.TotalFee;
                            break;
                    }
                    sumTotalFee += newEntity.TotalFee;
                }
                //住院费用总计
                bm = FindWordBookMark(newDoc, "Zyfyzhj");
                // The decimal is written through ToString, so it uses the current culture's number
                // format and keeps the decimal's own scale.
                FillInWordBookMark(bm, sumTotalFee-wzfTotalFee);
                #endregion
                // Background printing is turned off, so PrintOut returns only after the job is
                // spooled. The other arguments are Missing, so Word prints the whole document once
                // to its current default printer with no dialog.
                object background = false;
                newDoc.PrintOut(ref background, ref Nothing, ref Nothing, ref Nothing,
                                ref Nothing, ref Nothing, ref Nothing, ref Nothing,
                                ref Nothing, ref Nothing, ref Nothing, ref Nothing,
                                ref Nothing, ref Nothing, ref Nothing, ref Nothing,
                                ref Nothing, ref Nothing);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                // Runs after success and failure alike. The document is closed with
                // wdDoNotSaveChanges so the filled copy is not kept, and then Word is quit. Each
                // call is guarded because either object is still null if the failure came before
                // it was created.
                object saveChanges = Microsoft.Office.Interop.Word.WdSaveOptions.wdDoNotSaveChanges;
                if (newDoc != null) newDoc.Close(ref saveChanges, ref Nothing, ref Nothing);
                if (newApplication != null) newApplication.Quit(ref Nothing, ref Nothing, ref Nothing);
            }
        }

        /// <summary>
        /// 书签赋值
        /// </summary>
        /// <param name="bm"></param>
        /// <param name="content"></param>
        private void FillInWordBookMark(Microsoft.Office.Interop.Word.Bookmark bm, object content)
        {
            // Writes one value into a bookmark found by FindWordBookMark. A null bookmark means
            // the template lacks that field, and the call does nothing. This lets the caller try
            // bookmarks the template may not contain.
            if (bm == null)
            {
                return;
            }

            // The bookmark is selected in the visible Word window before its range text is
            // replaced.
            bm.Select();
            // A null content leaves the template text in place. DBNull is not null and its
            // ToString gives an empty string, so a database null clears the bookmark instead.
            if (content != null)
            {
                bm.Range.Text = content.ToString();
            }
        }

        /// <summary>
        /// 查找书签
        /// </summary>
        /// <param name="doc"></param>
        /// <param name="bmName"></param>
        /// <returns></returns>
        private Microsoft.Office.Interop.Word.Bookmark FindWordBookMark(Microsoft.Office.Interop.Word.Document doc, string bmName)
        {
            // Finds a bookmark by its name after a leading M. Bookmarks not starting with M are
            // skipped, the rest are compared without the M and ignoring case, and the first match
            // wins. For example "JFFS00" matches MJFFS00 or Mjffs00. Returns null when nothing
            // matches. Each call scans all bookmarks linearly.
            Microsoft.Office.Interop.Word.Bookmark find_bm = null;
            string newStr = "";
            foreach (Microsoft.Office.Interop.Word.Bookmark bm in doc.Bookmarks)
            {
                // StartsWith("M") is case-sensitive, so a bookmark starting with a lowercase m is
                // never matched.
                if (bm.Name.StartsWith("M"))
                {
                    newStr = bm.Name.Substring(1);
                    if (newStr.ToLower() == bmName.ToLower())
                    {
                        find_bm = bm;
                        break;
                    }
                }
            }
            return find_bm;
        }

        /// <summary>
        /// Passes the statements to OracleDataAccess.ExecuteTransaction in one call and returns its
        /// result unchanged. Nothing is printed here.
        /// </summary>
        public bool InsertPrint(ArrayList sqlList)
        {
            bool blnRe = false;
            blnRe = OracleDataAccess.ExecuteTransaction(sqlList);

            return blnRe;
        }

        /// <summary>
        /// 打印质控反馈单
        /// </summary>
        /// <param name="docIdList"></param>
        public void PrintMRFeedbackDoc(List<int> docIdList)
        {
            // Previews a feedback form for one or more documents through MRFeedbackDoc.frx, using
            // three tables. A is one header row from the first document. B has one row per
            // document with comments. C has one row per commented document whose Correct text is
            // not blank. The id list must not be empty, since the header reads element 0.
            Report newReport = null;
            try
            {
                MedicalRecordCommentHandler commentHandler = new MedicalRecordCommentHandler();
                List<MedicalRecordCommentFeedbackDocEntity> feedbackDocList = new List<MedicalRecordCommentFeedbackDocEntity>();

                for (int i = 0; i < docIdList.Count; i++)
                {
                    // Documents are fetched one by one in id order, so table rows follow the
                    // caller's order.
                    feedbackDocList.Add(commentHandler.GetFeedbackDoc(docIdList[i]));
                }

                DataSet ds = new DataSet();

                DataTable dtA = new DataTable();
                dtA.Columns.Add("DeptName", typeof(string));
                dtA.Columns.Add("FeedbackDate", typeof(string));
                dtA.Columns.Add("DeptDirection", typeof(string));
                dtA.Columns.Add("DeptDirectionSendDate", typeof(string));

                DateTime dateNow = DateTime.Now;

                // Header dates come from the first document only. The send date is read through
                // CommonHandler.GetDateTime and printed as yyyy.MM.dd.
                string strJsShTime = CommonHandler.GetDateTime(feedbackDocList[0].DeptDirectorSendDate, "").ToString("yyyy.MM.dd");
                // A date whose printed year is 2099 is shown blank. The doctor-group date below
                // follows the same rule.
                if (strJsShTime.StartsWith("2099")) strJsShTime = "";

                // The department name gets a trailing colon. The due date is the current time plus
                // 14 days, written as year, month and day with Chinese markers.
                dtA.Rows.Add(new object[] { feedbackDocList[0].CurrentDeptName + ":", dateNow.AddDays(14).ToString("yyyy年MM月dd日"), feedbackDocList[0].DeptDirectorName, strJsShTime });



                DataTable dtB = new DataTable();

                dtB.Columns.Add("CaseNum", typeof(string));
                dtB.Columns.Add("InpatientName", typeof(string));
                dtB.Columns.Add("DoctorGroup", typeof(string));
                dtB.Columns.Add("Comment", typeof(string));
                dtB.Columns.Add("CommentCount", typeof(int));
                dtB.Columns.Add("Zgyj", typeof(string));


                DataTable dtC = new DataTable();

                dtC.Columns.Add("CaseNum", typeof(string));
                dtC.Columns.Add("Correct", typeof(string));
                dtC.Columns.Add("CorrectDoctor", typeof(string));
                dtC.Columns.Add("CorrectDoctorSendDate", typeof(string));

                string strText = "";
                for (int i = 0; i < feedbackDocList.Count; i++)
                {
                    MedicalRecordCommentFeedbackDocEntity feedbackDoc = feedbackDocList[i];
                    // Documents without comments are skipped entirely, so they add no row to B and
                    // none to C, even when they have a correction.
                    if (feedbackDoc.CommentList == null || feedbackDoc.CommentList.Count == 0)
                        continue;

                    string strJsTime = CommonHandler.GetDateTime(feedbackDoc.DoctorGroupSendDate, "").ToString("yyyy.MM.dd");
                    if (strJsTime.StartsWith("2099")) strJsTime = "";

                    // Trim is called on Correct, so Correct must not be null here. Only text that
                    // is non-blank after trimming adds a row to C, though the untrimmed text is
                    // what is stored.
                    if (feedbackDoc.Correct.Trim() != "")
                        dtC.Rows.Add(new object[] { feedbackDoc.InHospitalNumber.Trim(), feedbackDoc.Correct, feedbackDoc.CorrectDoctorName, strJsTime });

                    strText = "";
                    // Comments are numbered from 1 and joined with CRLF, and square brackets
                    // become parentheses. For comments "a[b]" and "c", the cell is "1、a(b)", a
                    // line break, then "2、c".
                    for (int j = 0; j < feedbackDoc.CommentList.Count; j++)
                    {
                        if (j > 0) strText += "\r\n";
                        strText += Convert.ToString(j + 1) + "、" + feedbackDoc.CommentList[j].Content.Replace("[", "(").Replace("]", ")");
                    }
                    // The doctor-group cell stacks SXYSXM, ZZYSXM and ZRYSXM on three lines.
                    // CommentCount is stored as an int for the report, and the last column is left
                    // empty.
                    dtB.Rows.Add(new object[] { feedbackDoc.InHospitalNumber.Trim(), feedbackDoc.Name, feedbackDoc.SXYSXM + "\r\n" + feedbackDoc.ZZYSXM + "\r\n" + feedbackDoc.ZRYSXM, strText, feedbackDoc.CommentList.Count, "" });
                }


                newReport = new Report();
                // The names A, B and C must match the data sources the .frx file uses. A missing
                // report file makes Load throw, and the error is logged and rethrown.
                newReport.Load(Application.StartupPath + @"\FrxReport\MRFeedbackDoc.frx");
                newReport.RegisterData(dtA, "A");
                newReport.RegisterData(dtB, "B");
                newReport.RegisterData(dtC, "C");
                newReport.Show();

            }
            catch (Exception ex)
            {
                SystemUtil.LogError(ex, "");    //处理错误
                throw ex;
            }
            finally
            {
                // The report is disposed in finally, so it lives only until Show returns or fails.
                if (newReport != null) newReport.Dispose();
            }
        }

        /// <summary>
        /// 打印时限监控全单
        /// </summary>
        public bool PrintMRemindList(List<MedicalRecordRemindEntity> remindList, string outputType)
        {
            // Builds a flat table from the reminder list, then previews it when outputType is "1"
            // or exports it to Excel when it is "2". Any other value produces no output and
            // returns false.
            bool blnValue = false;
            Report newReport = null;
            try
            {
                DataSet ds = new DataSet();

                DataTable dt = new DataTable();
                dt.Columns.Add("科室", typeof(string));
                dt.Columns.Add("病案号", typeof(string));
                dt.Columns.Add("床号", typeof(string));
                dt.Columns.Add("文书名称", typeof(string));
                dt.Columns.Add("内容", typeof(string));
                dt.Columns.Add("状态", typeof(string));
                dt.Columns.Add("超时", typeof(string));
                string DeptName = "", CaseId = "", BedNumber = "", EntryName = "", Content = "", FinishState = "", RemainTimeStr = "";
                string DeptName_Bak = "", CaseId_Bak = "", BedNumber_Bak = "";

                for (int i = 0; i < remindList.Count; i++)
                {
                    MedicalRecordRemindEntity remind = remindList[i];

                    //科室
                    if (remind.DeptName != DeptName_Bak)
                    {
                        // Department, case id and bed are each printed only when they differ from
                        // the last value printed in that column. Each column tracks its own last
                        // value: rows (A,1,5), (A,1,5), (A,2,6) print as (A,1,5),
                        // (blank,blank,blank), (blank,2,6). Only adjacent repeats are blanked, so
                        // the result depends on the order of the list.
                        DeptName = remind.DeptName;
                        DeptName_Bak = DeptName;
                    }
                    else DeptName = "";

                    //病案号
                    if (remind.CaseId != CaseId_Bak)
                    {
                        CaseId = remind.CaseId;
                        CaseId_Bak = CaseId;
                    }
                    else CaseId = "";

                    //床号
                    if (remind.BedNumber != BedNumber_Bak)
                    {
                        BedNumber = remind.BedNumber;
                        BedNumber_Bak = BedNumber;
                    }
                    else BedNumber = "";

                    //文书名称
                    EntryName = remind.EntryName;
                    // EntryName falls back to Name only when it is null. An empty string is kept
                    // as is.
                    if (EntryName == null) EntryName = remind.Name;

                    Content = remind.Content;
                    if (Content != null && Content.Length > 0)
                    {
                        // Keeps the text after the first ']', then cuts at the last '(' when that
                        // is past the first character. "[T]Write note(24h)" becomes "Write note".
                        // With no ']', IndexOf gives -1 and the whole text is kept, and a '(' at
                        // position 0 is not cut.
                        Content = Content.Substring(Content.IndexOf("]") + 1);
                        if (Content.LastIndexOf("(") > 0)
                        {
                            Content = Content.Substring(0, Content.LastIndexOf("("));
                        }
                    }

                    //状态
                    FinishState = remind.FinishState;
                    // An EntryId of 0 means no entry exists and takes precedence over the state
                    // code. Otherwise "0" shows as not submitted, and every other value, including
                    // null, as submitted late.
                    if (remind.EntryId == 0)
                        FinishState = "未创建";
                    else if (FinishState == "0")
                        FinishState = "未提交";
                    else
                        FinishState = "超时提交";

                    RemainTimeStr = remind.RemainTimeStr;
                    // Keeps what follows the first full-width colon. With no such colon, IndexOf
                    // gives -1 and the whole string is kept. A null RemainTimeStr throws here.
                    RemainTimeStr = RemainTimeStr.Substring(RemainTimeStr.IndexOf("：") + 1);

                    dt.Rows.Add(new object[] { DeptName, CaseId, BedNumber, EntryName, Content, FinishState, RemainTimeStr });
                }

                // Option "1" previews MRRemindList.frx with the table registered as RemindList,
                // and reports true once Show returns.
                if (outputType == "1")
                {
                    newReport = new Report();
                    newReport.Load(Application.StartupPath + @"\FrxReport\MRRemindList.frx");
                    newReport.RegisterData(dt, "RemindList");
                    newReport.Show();

                    blnValue = true;
                }
                else if (outputType == "2")
                {
                    // Seven pixel widths, one per column in the order added above.
                    // ExportMRRemindListToExcel divides each by 8 to get Excel column widths.
                    List<int> columnWidth = new List<int>() { 80, 80, 55, 110, 230, 55, 80 };
                    blnValue = ExportMRRemindListToExcel(dt, columnWidth);
                }
            }
            catch (Exception ex)
            {
                SystemUtil.LogError(ex, "");    //处理错误
                throw ex;
            }
            finally
            {
                if (newReport != null) newReport.Dispose();
            }
            return blnValue;
        }

        /// <summary>
        /// Previews LSCF.frx with the two caller tables registered as A and C. Any exception is
        /// caught here and neither logged nor rethrown, so a failed preview returns normally.
        /// </summary>
        public void PrintLSCF(DataTable cfxxdt, DataTable cfmxdt)
        {
            Report newReport = null;
            try
            {
                newReport = new Report();
                newReport.Load(Application.StartupPath + @"\FrxReport\LSCF.frx");
                newReport.RegisterData(cfxxdt, "A");
                newReport.RegisterData(cfmxdt, "C");
                newReport.Show();
            }
            catch (Exception)
            {
            }
            finally
            {
                if (newReport != null) newReport.Dispose();
            }
        }
        /// <summary>
        /// Previews CtrlCriticalCare.frx. Table A is one row built from the inpatient's name,
        /// department, bed and inpatient number, and the caller's table is registered as C. As in
        /// PrintLSCF, exceptions are caught and not passed on.
        /// </summary>
        public void PrintCtrlCriticalCare(DataTable dt, InpatientEntity inpatiententity)
        {
            Report newReport = null;
            try
            {
                DataTable dt1 = new DataTable();
                dt1.Columns.Add("BRXM00", typeof(string));
                dt1.Columns.Add("BRKS00", typeof(string));
                dt1.Columns.Add("BRCH00", typeof(string));
                dt1.Columns.Add("BRZYH0", typeof(string));
                dt1.Rows.Add(new object[] { inpatiententity.Name, inpatiententity.CurrentDeptName, inpatiententity.BedNumber, inpatiententity.InHospitalNumber });
                newReport = new Report();
                newReport.Load(Application.StartupPath + @"\FrxReport\CtrlCriticalCare.frx");
                newReport.RegisterData(dt1, "A");
                newReport.RegisterData(dt, "C");
                newReport.Show();
            }
            catch (Exception)
            {
            }
            finally
            {
                if (newReport != null) newReport.Dispose();
            }
        }

        /// <summary>
        /// Asks the user where to save an .xls file and returns the full path, or an empty string
        /// when the dialog is cancelled. Every caller here treats the empty string as cancel. The
        /// suggested name is the title plus .xls inside the remembered folder.
        /// </summary>
        public string CreateExcelFile(string title)
        {
            try
            {
                // The last export folder is remembered in resident.ini. When that value is empty
                // the D: root is used, and the folder is created if it is missing and can be created.
                string exportPath = OtherTool.ReadValueFromIniFile("main", "exportpath", System.Windows.Forms.Application.StartupPath + "\\resident.ini");
                if (exportPath == null || exportPath == "") exportPath = "D:";
                if (!Directory.Exists(exportPath))
                {
                    try
                    {
                        Directory.CreateDirectory(exportPath);
                    }
                    catch (IOException)
                    {
                        // The drive is not available; the dialog still lets the user pick a folder.
                    }
                }

                // The extension is added here. Callers pass titles with a timestamp already
                // appended.
                string fileName = title + ".xls";
                SaveFileDialog saveFileDialog = new SaveFileDialog();
                saveFileDialog.Filter = "Excel文件(*.xls)|*.xls";
                saveFileDialog.FileName = exportPath + "\\" + fileName;
                if (saveFileDialog.ShowDialog() == DialogResult.Cancel) return "";
                string fileStr = saveFileDialog.FileName;
                string exportParh = Path.GetDirectoryName(fileStr);
                // The folder the user actually chose is written back to resident.ini, so the next
                // dialog opens there.
                OtherTool.WriteValueIntoIniFile("main", "exportpath", exportParh, System.Windows.Forms.Application.StartupPath + "\\resident.ini");
                return fileStr;
            }
            catch (Exception ex)
            {
                // Errors not caught above, such as an UnauthorizedAccessException from
                // CreateDirectory or an ini failure, are logged and rethrown.
                SystemUtil.LogError(ex, "");    //处理错误
                throw ex;
            }
        }

        /// <summary>
        /// 将DataTable导出到Excel文件中
        /// </summary>
        /// <param name="title">标题</param>
        /// <param name="dt">DataTable对象</param>
        /// <param name="columnWidthList">列宽</param>
        public bool ExportDataTableToExcel(string title, DataTable dt, List<int> columnWidthList)
        {
            // Writes a DataTable to a new one-sheet workbook. Row 1 is the title, merged across
            // all columns when there are at least two. Row 2 holds the bold, centered column
            // names, and data starts at row 3. columnWidthList needs at least one width per
            // column. Returns false without starting Excel when the title is empty, the table is
            // null or empty, or the dialog is cancelled.
            bool blnValue = false;
            Microsoft.Office.Interop.Excel.Application newXcelApp = null;
            Workbook newWorkBook = null;

            try
            {
                // These checks come before CreateExcelFile, so an empty table never shows a save
                // dialog.
                if (title == "" || dt == null || dt.Rows.Count == 0) return blnValue;

                // A timestamp to the minute is appended to the title to form the suggested file
                // name.
                string excelFilePath = CreateExcelFile(title + System.DateTime.Now.ToString("yyyyMMddHHmm"));
                if (excelFilePath == "") return blnValue;

                newXcelApp = new Microsoft.Office.Interop.Excel.ApplicationClass();

                if (newXcelApp == null)
                {
                    throw new Exception("未安装Excel应用程序！");
                }
                newXcelApp.Visible = false;

                Workbooks workbooks = newXcelApp.Workbooks;
                // xlWBATWorksheet creates a workbook with a single worksheet, which is the one
                // filled below.
                newWorkBook = workbooks.Add(XlWBATemplate.xlWBATWorksheet);


                Microsoft.Office.Interop.Excel.Worksheet newSheet = (Microsoft.Office.Interop.Excel.Worksheet)newWorkBook.Worksheets[1];

                int colCount = dt.Columns.Count;               //获取列数

                int i = 1;                                      //定义单元格索引
                newSheet.Cells[i, 1] = title;

                Range tempRange;
                if (colCount >= 2)
                {
                    // get_Range(range, cell) spans both arguments, so each step widens the
                    // rectangle by one column. With 5 columns the title range grows from A1:B1 to
                    // A1:E1 before it is merged, enlarged and centered.
                    tempRange = newSheet.get_Range(newSheet.Cells[i, 1], newSheet.Cells[i, 2]);
                    for (int j = 3; j <= colCount; j++)
                    {
                        tempRange = newSheet.get_Range(tempRange, newSheet.Cells[i, j]);
                    }
                    tempRange.MergeCells = true;
                    tempRange.Font.Size = 18;
                    tempRange.RowHeight = 40;
                    tempRange.HorizontalAlignment = XlHAlign.xlHAlignCenter;
                }
                i++;
                //写入字段
                for (int j = 0; j < colCount; j++)
                {
                    // Widths are given in pixels and divided by 8 to approximate Excel's
                    // character-based ColumnWidth, so 80 pixels become 10.
                    newSheet.Cells[i, j + 1] = dt.Columns[j].ColumnName;
                    tempRange = (Range)newSheet.Cells[i, j + 1];
                    tempRange.Font.Bold = true;
                    tempRange.HorizontalAlignment = XlHAlign.xlHAlignCenter;
                    tempRange.ColumnWidth = columnWidthList[j] / 8d;
                }
                i++;
                //写入数值
                for (int r = 0; r < dt.Rows.Count; r++)
                {
                    for (int k = 0; k < dt.Columns.Count; k++)
                    {
                        // Values are trimmed strings, and DBNull gives an empty string.
                        string strValue = dt.Rows[r][k].ToString().Trim();
                        string strCaption = dt.Columns[k].ColumnName;
                        decimal dcmValue = 0;
                        // Every value is written with a leading apostrophe so Excel stores it as
                        // text. Leading zeros and long digit strings such as case numbers
                        // therefore stay as typed.
                        if (decimal.TryParse(strValue, out dcmValue))
                        {
                            newSheet.Cells[r + i, k + 1] = "'" + strValue; ;
                        }
                        else
                        {
                            newSheet.Cells[r + i, k + 1] = "'" + strValue;
                        }
                        tempRange = (Range)newSheet.Cells[r + i, k + 1];

                        tempRange.WrapText = true;
                    }
                }

                // The workbook is saved to the dialog path in xlWorkbookNormal format with
                // xlShared access mode.
                newWorkBook.SaveAs(excelFilePath, XlFileFormat.xlWorkbookNormal, Missing.Value,
                    Missing.Value, Missing.Value, Missing.Value, XlSaveAsAccessMode.xlShared,
                    Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value);
                // Closed without saving again, so the SaveAs above is the only save.
                newWorkBook.Close(false, "", null);
                blnValue = true;

            }
            catch (Exception ex)
            {
                SystemUtil.LogError(ex, "");    //处理错误
                throw ex;
            }
            finally
            {
                // Quit runs whether or not the export succeeded. The workbook reference is cleared
                // first, and a forced collection lets the runtime wrappers of Excel objects be
                // finalized so their COM references are released.
                if (newXcelApp != null)
                {
                    newWorkBook = null;
                    newXcelApp.Quit();
                    newXcelApp = null;

                    GC.Collect();
                }
            }
            return blnValue;
        }

        /// <summary>
        /// 将DataGridView导出到Excel文件中(旧接口:废弃)
        /// </summary>
        /// <param name="title">标题</param>
        /// <param name="dgv">DataGridView控件</param>
        public bool ExportDgvToExcel(string title, DataGridViewX dgv)
        {
            // Copies the visible columns of a grid into a string DataTable and writes it with
            // ExportAsposeCells, which needs no Excel installation. Header texts become column
            // names, so two visible columns with the same header make Columns.Add throw; that
            // error is logged and rethrown. Errors inside ExportAsposeCells are reported there and
            // come back as false.
            try
            {
                #region
                DataTable dt = new DataTable();
                List<int> columnWidthList = new List<int>();

                // Hidden columns are skipped both here and in the row loop, which keeps widths and
                // values aligned with the table's columns.
                for (int i = 0; i < dgv.Columns.Count; i++)
                {
                    if (!dgv.Columns[i].Visible) continue;

                    dt.Columns.Add(dgv.Columns[i].HeaderText, typeof(string));
                    columnWidthList.Add(dgv.Columns[i].Width);
                }

                DataRow newRow;
                // Every grid row is copied, including rows the grid hides. Null cell values become
                // empty strings through Convert.ToString.
                for (int i = 0; i < dgv.Rows.Count; i++)
                {
                    newRow = dt.NewRow();
                    // k counts only visible columns and indexes the new row, while j walks all
                    // grid columns.
                    int k = 0;
                    for (int j = 0; j < dgv.Columns.Count; j++)
                    {
                        if (!dgv.Columns[j].Visible) continue;

                        newRow[k] = Convert.ToString(dgv[j, i].Value);
                        k++;
                    }
                    dt.Rows.Add(newRow);
                }

                bool blnValue = ExportAsposeCells(title, dt, columnWidthList);
                return blnValue;
                #endregion
            }
            catch (Exception ex)
            {
                SystemUtil.LogError(ex, "");    //处理错误
                throw ex;
            }
        }

        /// <summary>
        /// 将时限监控列表导出到Excel文件中
        /// </summary>
        /// <param name="dt">DataTable对象</param>
        /// <param name="columnWidthList">列宽</param>
        public bool ExportMRRemindListToExcel(DataTable dt, List<int> columnWidthList)
        {
            // Writes the reminder table built by PrintMRemindList to a new workbook. It has a
            // fixed title row, a print-time row, column names on row 3 and data from row 4.
            bool blnValue = false;
            Microsoft.Office.Interop.Excel.Application newXcelApp = null;
            Workbook newWorkBook = null;

            try
            {
                // The dialog is shown before the empty-table check. A cancelled dialog and an
                // empty table therefore both return false, but with an empty table the user has
                // already picked a file that is never written.
                string excelFilePath = CreateExcelFile("时限监控" + System.DateTime.Now.ToString("yyyyMMddHHmm"));
                if (excelFilePath == "") return blnValue;

                if (dt == null || dt.Rows.Count == 0) return blnValue;

                newXcelApp = new Microsoft.Office.Interop.Excel.ApplicationClass();
                if (newXcelApp == null)
                {
                    throw new Exception("未安装Excel应用程序！");
                }
                newXcelApp.Visible = false;

                Workbooks workbooks = newXcelApp.Workbooks;
                newWorkBook = workbooks.Add(XlWBATemplate.xlWBATWorksheet);


                Microsoft.Office.Interop.Excel.Worksheet newSheet = (Microsoft.Office.Interop.Excel.Worksheet)newWorkBook.Worksheets[1];

                #region 表头
                // The title is written to D1. The title range is then widened step by step from
                // A1:B1 to A1:F1, merged, set to 18 point with row height 50, and centered.
                newSheet.Cells[1, 4] = "病历时限监控表";
                Range tempRange = newSheet.get_Range(newSheet.Cells[1, 1], newSheet.Cells[1, 2]);
                tempRange = newSheet.get_Range(tempRange, newSheet.Cells[1, 3]);
                tempRange = newSheet.get_Range(tempRange, newSheet.Cells[1, 4]);
                tempRange = newSheet.get_Range(tempRange, newSheet.Cells[1, 5]);
                tempRange = newSheet.get_Range(tempRange, newSheet.Cells[1, 6]);
                tempRange.MergeCells = true;
                tempRange.Font.Size = 18;
                tempRange.RowHeight = 50;
                tempRange.HorizontalAlignment = XlHAlign.xlHAlignCenter;
                // The print time goes to E2, and A2:F2 is merged and right-aligned.
                newSheet.Cells[2, 5] = "打印日期：" + System.DateTime.Now.ToString("yyyy-MM-dd HH:mm");
                tempRange = newSheet.get_Range(newSheet.Cells[2, 1], newSheet.Cells[2, 2]);
                tempRange = newSheet.get_Range(tempRange, newSheet.Cells[2, 3]);
                tempRange = newSheet.get_Range(tempRange, newSheet.Cells[2, 4]);
                tempRange = newSheet.get_Range(tempRange, newSheet.Cells[2, 5]);
                tempRange = newSheet.get_Range(tempRange, newSheet.Cells[2, 6]);
                tempRange.MergeCells = true;
                tempRange.HorizontalAlignment = XlHAlign.xlHAlignRight;
                #endregion
                //写入字段
                for (int j = 0; j < dt.Columns.Count; j++)
                {
                    newSheet.Cells[3, j + 1] = dt.Columns[j].ColumnName;
                    tempRange = (Range)newSheet.Cells[3, j + 1];
                    tempRange.Font.Bold = true;
                    tempRange.HorizontalAlignment = XlHAlign.xlHAlignCenter;
                    // Pixel widths are divided by 8, so the seven widths from PrintMRemindList
                    // give 10, 10, 6.875, 13.75, 28.75, 6.875 and 10.
                    tempRange.ColumnWidth = columnWidthList[j] / 8d;
                }
                //写入数值
                for (int r = 0; r < dt.Rows.Count; r++)
                {
                    for (int k = 0; k < dt.Columns.Count; k++)
                    {
                        // Table row r lands on sheet row r + 4. Values are written as plain
                        // strings without the apostrophe prefix used in ExportDataTableToExcel,
                        // and each cell wraps its text.
                        newSheet.Cells[r + 4, k + 1] = dt.Rows[r][k].ToString();
                        tempRange = (Range)newSheet.Cells[r + 4, k + 1];
                        tempRange.WrapText = true;
                    }
                }

                newWorkBook.SaveAs(excelFilePath, XlFileFormat.xlWorkbookNormal, Missing.Value,
                    Missing.Value, Missing.Value, Missing.Value, XlSaveAsAccessMode.xlShared,
                    Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value);

                newWorkBook.Close(false, "", null);
                blnValue = true;

            }
            catch (Exception ex)
            {
                SystemUtil.LogError(ex, "");    //处理错误
                throw ex;
            }
            finally
            {
                // Same cleanup as the other automation exports: once Excel has started, it is quit
                // on success, error or early return.
                if (newXcelApp != null)
                {
                    newWorkBook = null;
                    newXcelApp.Quit();
                    newXcelApp = null;

                    GC.Collect();
                }
            }
            return blnValue;
        }

        /// <summary>
        /// 将数据质控检索结果导出到Excel文件中(旧接口)
        /// </summary>
        /// <param name="title"></param>
        /// <param name="queryStr"></param>
        /// <param name="dt"></param>
        /// <param name="columnWidthList"></param>
        /// <returns></returns>
        public bool ExportQCQueryResultToExcel(string title, string queryStr, DataTable dt, List<int> columnWidthList)
        {
            // Exports a search result with its criteria. Rows 1 and 2 hold the title and the print
            // time, each merged across the columns. Row 3 holds a label and the query text, merged
            // from column B. Row 4 is blank, row 5 has the column names, and data starts at row 6.
            // The dialog comes before the empty-table check. queryStr must not be null because it
            // is split below.
            bool blnValue = false;
            Microsoft.Office.Interop.Excel.Application newXcelApp = null;
            Workbook newWorkBook = null;

            try
            {
                int newRowIndex = 1;            //每行记录索引
                int queryRowIndex = 0;          //检索条件行数
                string excelFilePath = CreateExcelFile(title + System.DateTime.Now.ToString("yyyyMMddHHmm"));
                if (excelFilePath == "") return blnValue;
                if (dt == null || dt.Rows.Count == 0) return blnValue;

                newXcelApp = new Microsoft.Office.Interop.Excel.ApplicationClass();
                if (newXcelApp == null)
                {
                    throw new Exception("未安装Excel应用程序！");
                }
                newXcelApp.Visible = false;

                Workbooks workbooks = newXcelApp.Workbooks;
                newWorkBook = workbooks.Add(XlWBATemplate.xlWBATWorksheet);


                Microsoft.Office.Interop.Excel.Worksheet newSheet = (Microsoft.Office.Interop.Excel.Worksheet)newWorkBook.Worksheets[1];

                #region 表头
                newSheet.Cells[newRowIndex, 1] = title;
                // The merge covers at least A:B, even for a one-column table, and reaches the last
                // column otherwise.
                Range tempRange = newSheet.get_Range(newSheet.Cells[newRowIndex, 1], newSheet.Cells[newRowIndex, 2]);
                for (int j = 3; j <= dt.Columns.Count; j++)
                {
                    tempRange = newSheet.get_Range(tempRange, newSheet.Cells[newRowIndex, j]);
                }
                tempRange.MergeCells = true;
                tempRange.Font.Size = 18;
                tempRange.RowHeight = 50;
                tempRange.HorizontalAlignment = XlHAlign.xlHAlignCenter;
                newRowIndex++;

                // The date text goes to column 5 of row 2 before that row is merged across the
                // columns.
                newSheet.Cells[newRowIndex, 5] = "打印日期：" + System.DateTime.Now.ToString("yyyy-MM-dd HH:mm");
                tempRange = newSheet.get_Range(newSheet.Cells[newRowIndex, 1], newSheet.Cells[newRowIndex, 2]);
                for (int j = 3; j <= dt.Columns.Count; j++)
                {
                    tempRange = newSheet.get_Range(tempRange, newSheet.Cells[newRowIndex, j]);
                }
                tempRange.MergeCells = true;
                tempRange.HorizontalAlignment = XlHAlign.xlHAlignRight;
                newRowIndex++;

                newSheet.Cells[newRowIndex, 1] = "检索条件：";
                newSheet.Cells[newRowIndex, 2] = queryStr;
                // The query text sits in B3, and the range from B to the last column is merged.
                // With three or fewer columns, only B:C is merged.
                tempRange = newSheet.get_Range(newSheet.Cells[newRowIndex, 2], newSheet.Cells[newRowIndex, 3]);
                for (int j = 4; j <= dt.Columns.Count; j++)
                {
                    tempRange = newSheet.get_Range(tempRange, newSheet.Cells[newRowIndex, j]);
                }
                tempRange.MergeCells = true;

                //检索字符串换行显示
                string[] rowStr = queryStr.Split(new string[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries);
                for (int i = 0; i < rowStr.Length; i++)
                {
                    // Estimates wrapped lines at 40 characters each. Every CRLF-separated line
                    // adds its length divided by 40, rounded down, plus 1. A 3-character line
                    // counts 1 and an 85-character line counts 3, so those two lines give 4.
                    queryRowIndex += (rowStr[i].Length + 40) / 40;
                }
                // An empty query yields no lines after RemoveEmptyEntries, so the count is raised
                // to 1 and the row keeps its height. Otherwise the merged row's height is
                // multiplied by the line count.
                if (queryRowIndex == 0) queryRowIndex = 1;
                tempRange.RowHeight = Convert.ToDecimal(tempRange.RowHeight) * queryRowIndex;

                newRowIndex++;
                // The two increments leave row 4 empty between the criteria and the column names.
                newRowIndex++;
                #endregion


                //写入字段
                for (int j = 0; j < dt.Columns.Count; j++)
                {
                    newSheet.Cells[newRowIndex, j + 1] = dt.Columns[j].ColumnName;
                    tempRange = (Range)newSheet.Cells[newRowIndex, j + 1];
                    tempRange.Font.Bold = true;
                    tempRange.HorizontalAlignment = XlHAlign.xlHAlignCenter;
                    tempRange.ColumnWidth = columnWidthList[j] / 8d;
                }
                newRowIndex++;
                //写入数值
                for (int r = 0; r < dt.Rows.Count; r++)
                {
                    for (int k = 0; k < dt.Columns.Count; k++)
                    {
                        // The value is written once, the cell is given the text format "@", and
                        // the value is written again through Value2. The stored content is
                        // therefore text, and digit strings keep their form.
                        newSheet.Cells[r + newRowIndex, k + 1] = dt.Rows[r][k].ToString().Trim();
                        tempRange = (Range)newSheet.Cells[r + newRowIndex, k + 1];
                        tempRange.NumberFormatLocal = "@";
                        tempRange.Value2 = dt.Rows[r][k].ToString().Trim();
                        tempRange.WrapText = true;
                    }
                }

                newWorkBook.SaveAs(excelFilePath, XlFileFormat.xlWorkbookNormal, Missing.Value,
                   Missing.Value, Missing.Value, Missing.Value, XlSaveAsAccessMode.xlShared,
                   Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value);

                newWorkBook.Close(false, "", null);
                blnValue = true;

            }
            catch (Exception ex)
            {
                SystemUtil.LogError(ex, "");    //处理错误
                throw ex;
            }
            finally
            {
                if (newXcelApp != null)
                {
                    newWorkBook = null;
                    newXcelApp.Quit();
                    newXcelApp = null;

                    GC.Collect();
                }
            }
            return blnValue;
        }

        /// <summary>
        /// 将数据质控反馈单导出到Excel文件中
        /// </summary>
        public string ExportQCFeedbackDocToExcel(List<int> docIdList)
        {
            // Fills the MRFeedbackDoc.xls template with one row per feedback document, then a
            // correction section and the director's signature, and saves the result to a
            // user-chosen path. Returns that path, or null when the template is missing or the
            // dialog is cancelled. Each document needs a non-null CommentList, and the list must
            // be non-empty because header cells read element 0.
            bool blnValue = false;
            Microsoft.Office.Interop.Excel.Application newXcelApp = null;
            Workbook newWorkBook = null;
            string excelFilePath = "";
            try
            {
                #region
                // Excel starts before the documents are loaded and before the template check, so
                // every early return below still passes through the finally block that quits it.
                newXcelApp = new Microsoft.Office.Interop.Excel.ApplicationClass();
                if (newXcelApp == null)
                {
                    throw new Exception("未安装Excel应用程序！");
                }

                MedicalRecordCommentHandler commentHandler = new MedicalRecordCommentHandler();
                List<MedicalRecordCommentFeedbackDocEntity> feedbackDocList = new List<MedicalRecordCommentFeedbackDocEntity>();

                for (int i = 0; i < docIdList.Count; i++)
                {
                    feedbackDocList.Add(commentHandler.GetFeedbackDoc(docIdList[i]));
                }

                string tempPath = Application.StartupPath + @"\ExcelTemplate\MRFeedbackDoc.xls";
                if (!File.Exists(tempPath))
                {
                    MessageBox.Show("模板文件[.\\ExcelTemplate\\MRFeedbackDoc.xls]不存在，请联系系统管理员！");
                    // The missing template is reported in a message box and null is returned. The
                    // finally block still quits the Excel instance already started.
                    return null;
                }

                int rowIndex = 1;           //行格式索引
                int addIndex = 0;           //过长内容增加行数
                int matchLineCount = 0;     //内容折行后总和
                string strContent = "";     //每次文本内容
                DateTime dateNow = SystemUtil.Now;

                // The name carries a timestamp to the second, while the generic exports stamp to
                // the minute.
                excelFilePath = CreateExcelFile("质控反馈单" + System.DateTime.Now.ToString("yyyyMMddHHmmss"));
                if (excelFilePath == "") return null;

                newXcelApp.Visible = false;
                // With DisplayAlerts off, Excel shows no prompts, for example when cells holding
                // data are merged or when SaveAs replaces an existing file.
                newXcelApp.DisplayAlerts = false;
                Workbooks workbooks = newXcelApp.Workbooks;
                // The template itself is opened. Since it is saved only under the new path through
                // SaveAs and then closed without saving, the template file keeps its placeholders.
                newWorkBook = workbooks.Open(tempPath, Missing.Value, Missing.Value, Missing.Value,
                    Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value,
                    Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value);

                // Worksheets is 1-based in Excel automation, so index 1 is the first sheet.
                Microsoft.Office.Interop.Excel.Worksheet excelSheet = (Microsoft.Office.Interop.Excel.Worksheet)newWorkBook.Worksheets[1];

                rowIndex = 2;
                // Row 2, column A receives the department of the first document.
                excelSheet.Cells[rowIndex, 1] = feedbackDocList[0].CurrentDeptName;

                rowIndex = 3;
                strContent = ((Range)excelSheet.Cells[rowIndex, 1]).Text.ToString();
                // Row 3 holds template text with a %提交日期% placeholder, which is replaced by today
                // plus 14 days. The cell's displayed Text is read, so the placeholder must be
                // visible text in that cell.
                strContent = strContent.Replace("%提交日期%", dateNow.AddDays(14).ToString("yyyy年MM月dd日"));
                excelSheet.Cells[rowIndex, 1] = strContent;

                rowIndex = 6;
                //将模板样式扩展到获取到的行数
                foreach (MedicalRecordCommentFeedbackDocEntity feedbackDoc in feedbackDocList)
                {
                    // One row is inserted at row 6 per document, pushing the template's following
                    // rows down, and each new row gets grey fill (ColorIndex 15). For three
                    // documents, rows 6 to 8 are new and the template's former row 6 moves to row
                    // 9.
                    Range tempRowRange = (Range)excelSheet.Rows[rowIndex, Missing.Value];
                    tempRowRange.Insert(XlInsertShiftDirection.xlShiftDown, Missing.Value);

                    tempRowRange = (Range)excelSheet.Rows[rowIndex, Missing.Value];
                    tempRowRange.Interior.ColorIndex = 15;
                }
                // Writing starts again at row 6, the first inserted row.
                rowIndex = 6;

                string strValue = "";
                string strValue2 = "";
                foreach (MedicalRecordCommentFeedbackDocEntity feedbackDoc in feedbackDocList)
                {
                    Range tempRowRange = (Range)excelSheet.Rows[rowIndex, Missing.Value];
                    // Each document row is left-aligned and vertically centered before its cells
                    // are filled.
                    tempRowRange.HorizontalAlignment = XlHAlign.xlHAlignLeft;
                    tempRowRange.VerticalAlignment = XlVAlign.xlVAlignCenter;

                    addIndex = 1;
                    //住院号
                    Range newRowCell = (Range)excelSheet.Cells[rowIndex, 1];
                    newRowCell.NumberFormatLocal = "@";
                    // The cell format is set to text before the value goes in, and the inpatient
                    // number carries a trailing tab, so the digits are not converted.
                    newRowCell.Value2 = feedbackDoc.InHospitalNumber.Trim() + '\t';
                    ////病人姓名
                    excelSheet.Cells[rowIndex, 2] = feedbackDoc.Name;
                    //签名字符串
                    strValue = feedbackDoc.SXYSXM + "\r\n" + feedbackDoc.ZZYSXM + "\r\n" + feedbackDoc.ZRYSXM;
                    // The three doctor names are stacked on three lines in column C.
                    excelSheet.Cells[rowIndex, 3] = strValue;

                    // addIndex estimates how many printed lines the comment cell needs, starting
                    // from 3.
                    addIndex = 3;
                    strValue = "";
                    //内容逐条分行处理
                    for (int i = 0; i < feedbackDoc.CommentList.Count; i++)
                    {
                        if (i > 0) strValue += "\r\n";
                        // Comments are numbered from 1 and joined by CRLF in column D. Brackets
                        // are kept as they are, unlike in the FastReport form.
                        strContent = Convert.ToString(i + 1) + "、" + feedbackDoc.CommentList[i].Content;
                        strValue += strContent;

                        string[] strTemp = strContent.Split(new string[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries);
                        for (int j = 0; j < strTemp.Length; j++)
                        {
                            // Each comment line adds its byte length under the system's default
                            // ANSI encoding divided by 53, plus 1, so characters that take two
                            // bytes count double. A single 60-byte line adds 2, which gives 5 with
                            // the base of 3.
                            addIndex += (Encoding.Default.GetBytes(strTemp[j]).Length + 53) / 53;
                        }
                    }
                    //内容
                    excelSheet.Cells[rowIndex, 4] = strValue;
                    // Up to 26 estimated lines, the row height is 15 points per line plus one
                    // extra line: 5 lines give 90 points, and the maximum of 26 gives 405.
                    if (addIndex < 3) addIndex = 3;
                    if (addIndex <= 26)
                    {
                        tempRowRange.RowHeight = 15 * (addIndex + 1);
                    }
                    else     //如果内容过长，折行后超过新增行数则新一行用来放内容，否则和突出的行合并起来
                    {
                        // Above 26 lines, a second row is inserted at rowIndex, pushing the filled
                        // row down by one. The lower row gets 405 points, the 26-line maximum, and
                        // the new upper row gets 16 points per line beyond 25, so 30 lines give
                        // 80. Columns 5 to 8 of the upper row are merged and the upper row is
                        // greyed. Then columns 1 to 5 are merged across both rows.
                        tempRowRange = (Range)excelSheet.Rows[rowIndex, Missing.Value];
                        tempRowRange.Insert(XlInsertShiftDirection.xlShiftDown, Missing.Value);
                        tempRowRange = (Range)excelSheet.Rows[rowIndex, Missing.Value];
                        tempRowRange.HorizontalAlignment = XlHAlign.xlHAlignLeft;
                        tempRowRange.VerticalAlignment = XlVAlign.xlVAlignCenter;
                        tempRowRange = (Range)excelSheet.Rows[rowIndex + 1, Missing.Value];
                        tempRowRange.RowHeight = 405;
                        tempRowRange = (Range)excelSheet.Rows[rowIndex, Missing.Value];
                        tempRowRange.RowHeight = 16 * (addIndex - 25);
                        tempRowRange = excelSheet.get_Range(excelSheet.Cells[rowIndex, 5], excelSheet.Cells[rowIndex, 6]);
                        tempRowRange = excelSheet.get_Range(tempRowRange, excelSheet.Cells[rowIndex, 7]);
                        tempRowRange = excelSheet.get_Range(tempRowRange, excelSheet.Cells[rowIndex, 8]);
                        tempRowRange.MergeCells = true;
                        tempRowRange = (Range)excelSheet.Rows[rowIndex, Missing.Value];
                        tempRowRange.Interior.ColorIndex = 15;

                        //合并下一行用来放内容的单元格
                        tempRowRange = excelSheet.get_Range(excelSheet.Cells[rowIndex, 1], excelSheet.Cells[rowIndex + 1, 1]);
                        tempRowRange.MergeCells = true;
                        tempRowRange = excelSheet.get_Range(excelSheet.Cells[rowIndex, 2], excelSheet.Cells[rowIndex + 1, 2]);
                        tempRowRange.MergeCells = true;
                        tempRowRange = excelSheet.get_Range(excelSheet.Cells[rowIndex, 3], excelSheet.Cells[rowIndex + 1, 3]);
                        tempRowRange.MergeCells = true;
                        tempRowRange = excelSheet.get_Range(excelSheet.Cells[rowIndex, 4], excelSheet.Cells[rowIndex + 1, 4]);
                        tempRowRange.MergeCells = true;
                        tempRowRange = excelSheet.get_Range(excelSheet.Cells[rowIndex, 5], excelSheet.Cells[rowIndex + 1, 5]);
                        tempRowRange.MergeCells = true;
                        // The extra increment steps past the inserted row so the next document
                        // lands below the pair.
                        rowIndex++;
                    }
                    rowIndex++;
                }
                //删除多余的小行
                Range tempRowDelRange = (Range)excelSheet.Rows[rowIndex, Missing.Value];
                // The row right after the last document is deleted, and the rows below move up.
                tempRowDelRange.Delete(XlDeleteShiftDirection.xlShiftUp);

                //审核医师签名
                rowIndex--;
                // After the decrement and this step, the correction section starts three rows
                // below the last document row.
                rowIndex += 3;
                foreach (MedicalRecordCommentFeedbackDocEntity feedbackDoc in feedbackDocList)
                {
                    // A document is listed only when it has a correction text or a correcting
                    // doctor. Correct must not be null for the byte count below.
                    if (feedbackDoc.Correct == "" && feedbackDoc.CorrectDoctorName == "") continue;
                    //住院号
                    excelSheet.Cells[rowIndex, 2] = feedbackDoc.InHospitalNumber.Trim() + '\t';
                    excelSheet.Cells[rowIndex, 3] = feedbackDoc.Correct;
                    excelSheet.Cells[rowIndex, 6] = feedbackDoc.CorrectDoctorName;
                    if (feedbackDoc.Correct != null && feedbackDoc.Correct != "")
                    {
                        // The QC send date is expected to be at least eight characters in year,
                        // month, day order. It is split into the first four characters, the next
                        // two and the rest, joined with dots, so anything after the eighth
                        // character stays on the day part.
                        excelSheet.Cells[rowIndex, 7] = feedbackDoc.QCSendDate.Substring(0, 4) + '.' + feedbackDoc.QCSendDate.Substring(4, 2) + '.' + feedbackDoc.QCSendDate.Substring(6);
                    }
                    else
                        excelSheet.Cells[rowIndex, 7] = "";
                    // Long corrections raise the row height. Above 30 bytes in the default
                    // encoding, the height, rounded to an int, is multiplied by (bytes + 30) / 30,
                    // so 75 bytes triple it.
                    if (Encoding.Default.GetBytes(feedbackDoc.Correct).Length > 30)
                    {
                        addIndex = (Encoding.Default.GetBytes(feedbackDoc.Correct).Length + 30) / 30;
                        Range tempRowRange = (Range)excelSheet.Rows[rowIndex, Missing.Value];
                        tempRowRange.RowHeight = Convert.ToInt32(tempRowRange.RowHeight) * addIndex;
                    }

                    // A fresh row is inserted below each correction, with columns 4 and 5 merged,
                    // and the next correction is written into it. The spare row left after the
                    // last correction is deleted next.
                    rowIndex++;
                    Range tempRange = (Range)excelSheet.Rows[rowIndex, Missing.Value];
                    tempRange.Insert(XlInsertShiftDirection.xlShiftDown, Missing.Value);
                    tempRange = excelSheet.get_Range(excelSheet.Cells[rowIndex, 4], excelSheet.Cells[rowIndex, 5]);
                    tempRange.MergeCells = true;
                }
                tempRowDelRange = (Range)excelSheet.Rows[rowIndex, Missing.Value];
                tempRowDelRange.Delete(XlDeleteShiftDirection.xlShiftUp);

                rowIndex -= 2;
                rowIndex += 2;
                // The director name goes to column 7 of the row that moved up after the deletion.
                // When a director name exists, the director's send date, formatted like the QC
                // date, goes to the row below.
                excelSheet.Cells[rowIndex, 7] = feedbackDocList[0].DeptDirectorName;

                rowIndex++;
                if (feedbackDocList[0].DeptDirectorName != null && feedbackDocList[0].DeptDirectorName != "")
                {
                    excelSheet.Cells[rowIndex, 7] = feedbackDocList[0].DeptDirectorSendDate.Substring(0, 4) + '.' + feedbackDocList[0].DeptDirectorSendDate.Substring(4, 2) + '.' + feedbackDocList[0].DeptDirectorSendDate.Substring(6);
                }

                newWorkBook.SaveAs(excelFilePath, XlFileFormat.xlWorkbookNormal, Missing.Value,
                    Missing.Value, Missing.Value, Missing.Value, XlSaveAsAccessMode.xlShared,
                    Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value);

                newWorkBook.Close(false, "", null);
                blnValue = true;
                #endregion
            }
            catch (Exception ex)
            {
                SystemUtil.LogError(ex, "");    //处理错误
                throw ex;
            }
            finally
            {
                if (newXcelApp != null)
                {
                    newWorkBook = null;
                    newXcelApp.Quit();
                    newXcelApp = null;

                    GC.Collect();
                }
            }
            // The path is returned only after SaveAs and Close succeeded.
            if (blnValue) return excelFilePath; else return null;
        }

        /// <summary>
        /// Previews MRFeedback.frx with a one-row table A built from the five strings. A missing
        /// report file is reported in a message box, and the method returns without an error.
        /// </summary>
        public void PrintMRFeedbackDoc(string deptName, string content, string content2, string sendTime, string correct)
        {
            Report newReport = null;
            string reportPath = Application.StartupPath + @"\FrxReport\MRFeedback.frx";
            try
            {
                if (!File.Exists(reportPath))
                {
                    MessageBox.Show("打印报表文件不存在！");
                    return;
                }

                DataTable dtA = new DataTable();
                dtA.Columns.Add("DeptName", typeof(string));
                dtA.Columns.Add("Content", typeof(string));
                dtA.Columns.Add("Content2", typeof(string));
                dtA.Columns.Add("sendTime", typeof(string));
                dtA.Columns.Add("correct", typeof(string));

                dtA.Rows.Add(new object[] { deptName, content, content2, sendTime, correct });

                newReport = new Report();
                newReport.Load(reportPath);
                newReport.RegisterData(dtA, "A");
                newReport.Show();
            }
            catch (Exception ex)
            {
                SystemUtil.LogError(ex, "");    //处理错误
                throw ex;
            }
            finally
            {
                if (newReport != null) newReport.Dispose();
            }
        }

        /// <summary>
        /// 医师评分单
        /// </summary>
        public void PrintMRScoreDoc(DataTable dtA)
        {
            // Previews MRScoreDoc.frx with the caller's table registered as A. The file's
            // existence is not checked, so a missing file fails in Load, and the error is logged
            // and rethrown.
            Report newReport = null;
            try
            {
                newReport = new Report();
                newReport.Load(Application.StartupPath + @"\FrxReport\MRScoreDoc.frx");
                newReport.RegisterData(dtA, "A");
                newReport.Show();
            }
            catch (Exception ex)
            {
                SystemUtil.LogError(ex, "");    //处理错误
                throw ex;
            }
            finally
            {
                if (newReport != null) newReport.Dispose();
            }
        }

        /// <summary>
        /// 将病理漏诊检索结果导出到Excel文件中
        /// </summary>
        /// <param name="title"></param>
        /// <param name="queryStr"></param>
        /// <param name="dt"></param>
        /// <param name="columnWidthList"></param>
        /// <returns></returns>
        public bool ExportPathologicalLacunaryResultToExcel(string title, string queryStr, DataTable dt, List<int> columnWidthList)
        {
            // Same layout and rules as ExportQCQueryResultToExcel. Title and print-time rows are
            // merged across the columns, and the criteria sit on row 3 with a height scaled by the
            // estimated line count. Row 4 is blank, column names are on row 5, and data from row 6
            // is stored as text. The save dialog comes before the empty-table check.
            bool blnValue = false;
            Microsoft.Office.Interop.Excel.Application newXcelApp = null;
            Workbook newWorkBook = null;

            try
            {
                int newRowIndex = 1;            //每行记录索引
                int queryRowIndex = 0;          //检索条件行数
                string excelFilePath = CreateExcelFile(title + System.DateTime.Now.ToString("yyyyMMddHHmm"));
                if (excelFilePath == "") return blnValue;
                if (dt == null || dt.Rows.Count == 0) return blnValue;

                newXcelApp = new Microsoft.Office.Interop.Excel.ApplicationClass();
                if (newXcelApp == null)
                {
                    throw new Exception("未安装Excel应用程序！");
                }
                newXcelApp.Visible = false;

                Workbooks workbooks = newXcelApp.Workbooks;
                newWorkBook = workbooks.Add(XlWBATemplate.xlWBATWorksheet);


                Microsoft.Office.Interop.Excel.Worksheet newSheet = (Microsoft.Office.Interop.Excel.Worksheet)newWorkBook.Worksheets[1];

                #region 表头
                newSheet.Cells[newRowIndex, 1] = title;
                Range tempRange = newSheet.get_Range(newSheet.Cells[newRowIndex, 1], newSheet.Cells[newRowIndex, 2]);
                for (int j = 3; j <= dt.Columns.Count; j++)
                {
                    tempRange = newSheet.get_Range(tempRange, newSheet.Cells[newRowIndex, j]);
                }
                tempRange.MergeCells = true;
                tempRange.Font.Size = 18;
                tempRange.RowHeight = 50;
                tempRange.HorizontalAlignment = XlHAlign.xlHAlignCenter;
                newRowIndex++;

                newSheet.Cells[newRowIndex, 5] = "打印日期：" + System.DateTime.Now.ToString("yyyy-MM-dd HH:mm");
                tempRange = newSheet.get_Range(newSheet.Cells[newRowIndex, 1], newSheet.Cells[newRowIndex, 2]);
                for (int j = 3; j <= dt.Columns.Count; j++)
                {
                    tempRange = newSheet.get_Range(tempRange, newSheet.Cells[newRowIndex, j]);
                }
                tempRange.MergeCells = true;
                tempRange.HorizontalAlignment = XlHAlign.xlHAlignRight;
                newRowIndex++;

                newSheet.Cells[newRowIndex, 1] = "检索条件：";
                newSheet.Cells[newRowIndex, 2] = queryStr;
                tempRange = newSheet.get_Range(newSheet.Cells[newRowIndex, 2], newSheet.Cells[newRowIndex, 3]);
                for (int j = 4; j <= dt.Columns.Count; j++)
                {
                    tempRange = newSheet.get_Range(tempRange, newSheet.Cells[newRowIndex, j]);
                }
                tempRange.MergeCells = true;

                //检索字符串换行显示
                string[] rowStr = queryStr.Split(new string[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries);
                for (int i = 0; i < rowStr.Length; i++)
                {
                    // Same estimate: each line adds its length divided by 40, rounded down, plus
                    // 1.
                    queryRowIndex += (rowStr[i].Length + 40) / 40;
                }
                if (queryRowIndex == 0) queryRowIndex = 1;
                tempRange.RowHeight = Convert.ToDecimal(tempRange.RowHeight) * queryRowIndex;

                newRowIndex++;
                newRowIndex++;
                #endregion


                //写入字段
                for (int j = 0; j < dt.Columns.Count; j++)
                {
                    newSheet.Cells[newRowIndex, j + 1] = dt.Columns[j].ColumnName;
                    tempRange = (Range)newSheet.Cells[newRowIndex, j + 1];
                    tempRange.Font.Bold = true;
                    tempRange.HorizontalAlignment = XlHAlign.xlHAlignCenter;
                    tempRange.ColumnWidth = columnWidthList[j] / 8d;
                }
                newRowIndex++;
                //写入数值
                for (int r = 0; r < dt.Rows.Count; r++)
                {
                    for (int k = 0; k < dt.Columns.Count; k++)
                    {
                        // As in the query export, the text format is set between two writes so
                        // values stay text.
                        newSheet.Cells[r + newRowIndex, k + 1] = dt.Rows[r][k].ToString().Trim();
                        tempRange = (Range)newSheet.Cells[r + newRowIndex, k + 1];
                        tempRange.NumberFormatLocal = "@";
                        tempRange.Value2 = dt.Rows[r][k].ToString().Trim();
                        tempRange.WrapText = true;
                    }
                }

                newWorkBook.SaveAs(excelFilePath, XlFileFormat.xlWorkbookNormal, Missing.Value,
                   Missing.Value, Missing.Value, Missing.Value, XlSaveAsAccessMode.xlShared,
                   Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value);

                newWorkBook.Close(false, "", null);
                blnValue = true;

            }
            catch (Exception ex)
            {
                SystemUtil.LogError(ex, "");    //处理错误
                throw ex;
            }
            finally
            {
                if (newXcelApp != null)
                {
                    newWorkBook = null;
                    newXcelApp.Quit();
                    newXcelApp = null;

                    GC.Collect();
                }
            }
            return blnValue;
        }

        /// <summary>
        /// 将DataTable导出到Excel文件中
        /// </summary>
        /// <param name="title">标题</param>
        /// <param name="dt">DataTable对象</param>
        /// <param name="columnWidthList">列宽</param>
        public bool ExportAsposeCells(string title, DataTable dt, List<int> columnWidthList)
        {
            // Writes a DataTable with Aspose.Cells, so no Excel process is involved. Row 0 holds
            // the title merged across all columns, row 1 the column names with pixel widths from
            // columnWidthList, and data starts at row 2. Errors are shown in a message box and
            // logged rather than rethrown, so the caller only sees false.
            bool blnValue = false;


            try
            {
                string excelFilePath = CreateExcelFile(title + System.DateTime.Now.ToString("yyyyMMddHHmm"));
                if (excelFilePath == "") return blnValue;

                Aspose.Cells.Workbook newWorkBook = new Aspose.Cells.Workbook();
                Aspose.Cells.Worksheet newSheet = newWorkBook.Worksheets[0];


                Aspose.Cells.Cells newCells = newSheet.Cells;           //in order or manipulating all cells or rows at a time

                // Styles.Add returns the index of a new style, which is then fetched and
                // configured. The same style object serves the title and, after its font is
                // changed, the data cells.
                Aspose.Cells.Style newStyle = newWorkBook.Styles[newWorkBook.Styles.Add()];
                newStyle.HorizontalAlignment = Aspose.Cells.TextAlignmentType.Center;
                newStyle.Font.Name = "宋体";
                newStyle.Font.Size = 18;
                newStyle.Font.IsBold = true;
                #region 表头
                // Merge takes first row, first column, row count and column count, so the title
                // spans one row across every column of the table.
                newCells.Merge(0, 0, 1, dt.Columns.Count);
                newCells[0, 0].PutValue(title);
                newCells[0, 0].SetStyle(newStyle);
                newCells.SetRowHeight(0, 28);
                newStyle.HorizontalAlignment = Aspose.Cells.TextAlignmentType.Center;
                #endregion

                int row = 1;
                for (int k = 0; k < dt.Columns.Count; k++)
                {
                    //写入字段
                    newCells[row, k].PutValue(dt.Columns[k].ColumnName);
                    newCells.SetRowHeight(row, 20);
                    // Widths are applied in pixels directly, without the division by 8 used by the
                    // automation exports.
                    newCells.SetColumnWidthPixel(k, columnWidthList[k]);
                }
                row++;//字段占一行
                //写入数值
                newStyle.Font.Name = "宋体";
                // The font switches to 10 point, not bold, before the data loop. Header cells in
                // row 1 get no explicit style.
                newStyle.Font.Size = 10;
                newStyle.Font.IsBold = false;
                for (int r = 0; r < dt.Rows.Count; r++)
                {
                    for (int k = 0; k < dt.Columns.Count; k++)
                    {
                        string strValue = dt.Rows[r][k].ToString().Trim();
                        // Each value is put as a trimmed string, so numbers and dates are stored
                        // as text. Table row r lands on sheet row r + 2.
                        newCells[row + r, k].PutValue(strValue);
                        newCells[row + r, k].SetStyle(newStyle);
                    }
                }

                System.IO.MemoryStream newStream = newWorkBook.SaveToStream();
                byte[] newByte = newStream.ToArray();
                // The workbook is written to the path chosen in the dialog.
                newWorkBook.Save(excelFilePath);
                blnValue = true;
            }
            catch (Exception ex)
            {
                // The message box shows the exception text to the user, and the method then
                // returns false.
                CustomerMessageBox.Show(ex.Message, "EXCEL导出", MessageBoxButtons.OK, MessageBoxIcon.Hand, true);
                SystemUtil.LogError(ex, "");    //处理错误
            }
            return blnValue;
        }

        /// <summary>
        /// 科内抗菌药物统计表格导出到excel
        /// </summary>
        /// <param name="dt"></param>
        /// <returns></returns>
        public string ExportToKjExcel(string DeptName, string TjTime, DataTable dt)
        {
            // Fills MRAntibacterial.xls with the department name, the period text, and one row per
            // DataTable row from sheet row 6, with eleven columns read by name. Returns the saved
            // path, or null when the template is missing or the dialog is cancelled. A table
            // lacking one of the named columns throws when that column is read, and the error is
            // logged and rethrown.
            bool blnValue = false;
            Microsoft.Office.Interop.Excel.Application newXcelApp = null;
            Workbook newWorkBook = null;
            string excelFilePath = "";
            try
            {
                newXcelApp = new Microsoft.Office.Interop.Excel.ApplicationClass();
                if (newXcelApp == null)
                {
                    throw new Exception("未安装Excel应用程序！");
                }
                string tempPath = Application.StartupPath + @"\ExcelTemplate\MRAntibacterial.xls";
                if (!File.Exists(tempPath))
                {
                    MessageBox.Show("模板文件[.\\ExcelTemplate\\MRAntibacterial.xls]不存在，请联系系统管理员！");
                    return null;
                }

                int rowIndex = 5;           //行格式索引

                string strContent = "";     //每次文本内容
                DateTime dateNow = SystemUtil.Now;
                // The suggested file name is the report title plus a timestamp to the second.
                excelFilePath = CreateExcelFile("碳青霉烯类抗菌药及替加环素使用情况登记表" + System.DateTime.Now.ToString("yyyyMMddHHmmss"));
                if (excelFilePath == "") return null;

                newXcelApp.Visible = false;
                newXcelApp.DisplayAlerts = false;
                Workbooks workbooks = newXcelApp.Workbooks;
                newWorkBook = workbooks.Open(tempPath, Missing.Value, Missing.Value, Missing.Value,
                    Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value,
                    Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value);

                Microsoft.Office.Interop.Excel.Worksheet excelSheet = (Microsoft.Office.Interop.Excel.Worksheet)newWorkBook.Worksheets[1];

                rowIndex = 3;
                // Row 3 holds two placeholders. Column A's %科室名称% is replaced by the department
                // name, and column E's %统计时间% by the period text. Each cell's displayed Text is
                // read, edited and written back, so the rest of the text is kept.
                strContent = ((Range)excelSheet.Cells[rowIndex, 1]).Text.ToString();
                strContent = strContent.Replace("%科室名称%", DeptName);
                excelSheet.Cells[rowIndex, 1] = strContent;

                strContent = ((Range)excelSheet.Cells[rowIndex, 5]).Text.ToString();
                strContent = strContent.Replace("%统计时间%", TjTime);
                excelSheet.Cells[rowIndex, 5] = strContent;

                rowIndex = 6;
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    DataRow row = dt.Rows[i];
                    // Table row i goes to sheet row 6 + i. Values pass through ToString, so DBNull
                    // cells become empty.
                    excelSheet.Cells[rowIndex + i, 1] = row["TYM000"].ToString();
                    //患者姓名
                    excelSheet.Cells[rowIndex + i, 2] = row["HZXM00"].ToString();
                    //住院号
                    excelSheet.Cells[rowIndex + i, 3] = row["ZYH000"].ToString();
                    //医院住院诊断
                    excelSheet.Cells[rowIndex + i, 4] = row["YYZYZD"].ToString();
                    //用物用法
                    excelSheet.Cells[rowIndex + i, 5] = row["YWYF00"].ToString();
                    //是否小檢病况
                    excelSheet.Cells[rowIndex + i, 6] = row["SFXJBK"].ToString();
                    //是否微生物检验
                    excelSheet.Cells[rowIndex + i, 7] = row["SFWSWJ"].ToString();
                    //是否&能情况
                    excelSheet.Cells[rowIndex + i, 8] = row["SFJJQK"].ToString();
                    //处方医师姓名
                    excelSheet.Cells[rowIndex + i, 9] = row["CFYSXM"].ToString();
                    //处方时间
                    excelSheet.Cells[rowIndex + i, 10] = row["CFSJ00"].ToString();
                    //适应证医师姓名
                    excelSheet.Cells[rowIndex + i, 11] = row["SFYSXM"].ToString();
                }

                // Saved with xlNoChange, which keeps the access mode of the opened template, while
                // the generic exports use xlShared.
                newWorkBook.SaveAs(excelFilePath, XlFileFormat.xlWorkbookNormal, Missing.Value,
                    Missing.Value, Missing.Value, Missing.Value, XlSaveAsAccessMode.xlNoChange,
                    Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value);

                newWorkBook.Close(false, "", null);
                blnValue = true;
            }
            catch (Exception ex)
            {
                SystemUtil.LogError(ex, "");    //处理错误
                throw ex;
            }
            finally
            {
                if (newXcelApp != null)
                {
                    newWorkBook = null;
                    newXcelApp.Quit();
                    newXcelApp = null;

                    GC.Collect();
                }
            }
            if (blnValue) return excelFilePath; else return null;
        }

        /// <summary>
        /// 医院急诊、重症、疑难患者情况统计表格导出到excel
        /// </summary>
        /// <param name="dt"></param>
        /// <returns></returns>
        public string ExportToJzExcel(string HospitalName, string TjTime, DataTable dt)
        {
            // Fills MRJZWZYN.xls with the hospital name, the period, and one 26-column row per
            // DataTable row from sheet row 6. Return values and error handling are the same as in
            // ExportToKjExcel.
            bool blnValue = false;
            Microsoft.Office.Interop.Excel.Application newXcelApp = null;
            Workbook newWorkBook = null;
            string excelFilePath = "";
            try
            {
                newXcelApp = new Microsoft.Office.Interop.Excel.ApplicationClass();
                if (newXcelApp == null)
                {
                    throw new Exception("未安装Excel应用程序！");
                }
                string tempPath = Application.StartupPath + @"\ExcelTemplate\MRJZWZYN.xls";
                if (!File.Exists(tempPath))
                {
                    MessageBox.Show("模板文件[.\\ExcelTemplate\\MRJZWZYN.xls]不存在，请联系系统管理员！");
                    return null;
                }

                int rowIndex = 5;           //行格式索引

                string strContent = "";     //每次文本内容
                DateTime dateNow = SystemUtil.Now;
                excelFilePath = CreateExcelFile("急症、危重、疑难患者情况统计表" + System.DateTime.Now.ToString("yyyyMMddHHmmss"));
                if (excelFilePath == "") return null;

                newXcelApp.Visible = false;
                newXcelApp.DisplayAlerts = false;
                Workbooks workbooks = newXcelApp.Workbooks;
                newWorkBook = workbooks.Open(tempPath, Missing.Value, Missing.Value, Missing.Value,
                    Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value,
                    Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value);

                Microsoft.Office.Interop.Excel.Worksheet excelSheet = (Microsoft.Office.Interop.Excel.Worksheet)newWorkBook.Worksheets[1];

                // The hospital name replaces %医院名称% in row 3, column A, and the period replaces
                // %时期% in row 2, column A.
                rowIndex = 3;
                strContent = ((Range)excelSheet.Cells[rowIndex, 1]).Text.ToString();
                strContent = strContent.Replace("%医院名称%", HospitalName);
                excelSheet.Cells[rowIndex, 1] = strContent;

                rowIndex = 2;
                strContent = ((Range)excelSheet.Cells[rowIndex, 1]).Text.ToString();
                strContent = strContent.Replace("%时期%", TjTime);
                excelSheet.Cells[rowIndex, 1] = strContent;

                rowIndex = 6;
                // Table row i lands on sheet row 6 + i, with columns filled in a fixed order from
                // the named fields.
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    DataRow row = dt.Rows[i];
                    //科室名称
                    excelSheet.Cells[rowIndex + i, 1] = row["BMMC00"].ToString();
                    //出院病人数
                    excelSheet.Cells[rowIndex + i, 2] = row["CYRS00"].ToString();
                    //急症合计
                    excelSheet.Cells[rowIndex + i, 3] = row["JZHJ00"].ToString();
                    //急症中药量
                    excelSheet.Cells[rowIndex + i, 4] = row["JZZYL0"].ToString();
                    //急症中药制剂
                    excelSheet.Cells[rowIndex + i, 5] = row["JZZYZL"].ToString();
                    //急症西药制剂
                    excelSheet.Cells[rowIndex + i, 6] = row["JZXYZL"].ToString();
                    //急症西药
                    excelSheet.Cells[rowIndex + i, 7] = row["JZXZY0"].ToString();
                    //急症诊疗量  	
                    excelSheet.Cells[rowIndex + i, 8] = row["JZZLL0"].ToString();
                    //急症出院量
                    excelSheet.Cells[rowIndex + i, 9] = row["JZCYL0"].ToString();
                    //重症合计  	
                    excelSheet.Cells[rowIndex + i, 10] = row["WZHJ00"].ToString();
                    //重症中药量
                    excelSheet.Cells[rowIndex + i, 11] = row["WZZYL0"].ToString();
                    //重症中药制剂
                    excelSheet.Cells[rowIndex + i, 12] = row["WZZYZL"].ToString();
                    //重症西药制剂
                    excelSheet.Cells[rowIndex + i, 13] = row["WZXYZL"].ToString();
                    //重症西药
                    excelSheet.Cells[rowIndex + i, 14] = row["WZXZY0"].ToString();
                    //重症诊疗量
                    excelSheet.Cells[rowIndex + i, 15] = row["WZZLL0"].ToString();
                    //重症出院量
                    excelSheet.Cells[rowIndex + i, 16] = row["WZCYL0"].ToString();
                    //疑难病例数
                    excelSheet.Cells[rowIndex + i, 17] = row["QJRS00"].ToString();
                    //院外会诊数 
                    excelSheet.Cells[rowIndex + i, 18] = row["CGRS00"].ToString();
                    //协作率
                    excelSheet.Cells[rowIndex + i, 19] = row["CHL000"].ToString();
                    //疑难合计
                    excelSheet.Cells[rowIndex + i, 20] = row["YNHJ00"].ToString();
                    //疑难中药量
                    excelSheet.Cells[rowIndex + i, 21] = row["YNZYL0"].ToString();
                    //疑难中药制剂
                    excelSheet.Cells[rowIndex + i, 22] = row["YNZYZL"].ToString();
                    //疑难西药制剂
                    excelSheet.Cells[rowIndex + i, 23] = row["YNXYZL"].ToString();
                    //疑难西药
                    excelSheet.Cells[rowIndex + i, 24] = row["YNXZY0"].ToString();
                    //疑难诊疗量
                    excelSheet.Cells[rowIndex + i, 25] = row["YNZLL0"].ToString();
                    //疑难出院量
                    excelSheet.Cells[rowIndex + i, 26] = row["YNCYL0"].ToString();
                }

                newWorkBook.SaveAs(excelFilePath, XlFileFormat.xlWorkbookNormal, Missing.Value,
                    Missing.Value, Missing.Value, Missing.Value, XlSaveAsAccessMode.xlNoChange,
                    Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value);

                newWorkBook.Close(false, "", null);
                blnValue = true;
            }
            catch (Exception ex)
            {
                SystemUtil.LogError(ex, "");    //处理错误
                throw ex;
            }
            finally
            {
                if (newXcelApp != null)
                {
                    newWorkBook = null;
                    newXcelApp.Quit();
                    newXcelApp = null;

                    GC.Collect();
                }
            }
            if (blnValue) return excelFilePath; else return null;
        }

        /// <summary>
        /// 纸质入库归档结果对比表格导出到excel
        /// </summary>
        /// <param name="dt"></param>
        /// <returns></returns>
        public string ExportToZzRkExcel(string shTime, string TjTime, DataTable dt)
        {
            // Fills the paper archiving comparison template with the audit and storage period
            // texts and the table rows from sheet row 5. The last table row is a summary line: its
            // fields are joined into one text in column A, and that sheet row is merged across
            // columns 1 to 8. The table is expected to hold at least one row.
            bool blnValue = false;
            Microsoft.Office.Interop.Excel.Application newXcelApp = null;
            Workbook newWorkBook = null;
            string excelFilePath = "";
            try
            {
                newXcelApp = new Microsoft.Office.Interop.Excel.ApplicationClass();
                if (newXcelApp == null)
                {
                    throw new Exception("未安装Excel应用程序！");
                }
                string tempPath = Application.StartupPath + @"\ExcelTemplate\纸质入库归档结果对比模板.xlsx";
                if (!File.Exists(tempPath))
                {
                    MessageBox.Show("模板文件[.\\ExcelTemplate\\纸质入库归档结果对比模板.xlsx]不存在，请联系系统管理员！");
                    return null;
                }

                int rowIndex = 5;           //行格式索引

                string strContent = "";     //每次文本内容
                DateTime dateNow = SystemUtil.Now;
                excelFilePath = CreateExcelFile("纸质入库归档结果对比" + System.DateTime.Now.ToString("yyyyMMddHHmmss"));
                if (excelFilePath == "") return null;

                newXcelApp.Visible = false;
                newXcelApp.DisplayAlerts = false;
                Workbooks workbooks = newXcelApp.Workbooks;
                newWorkBook = workbooks.Open(tempPath, Missing.Value, Missing.Value, Missing.Value,
                    Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value,
                    Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value);

                Microsoft.Office.Interop.Excel.Worksheet excelSheet = (Microsoft.Office.Interop.Excel.Worksheet)newWorkBook.Worksheets[1];

                rowIndex = 2;
                strContent = ((Range)excelSheet.Cells[rowIndex, 1]).Text.ToString();
                // Row 2 carries two placeholders: %审核日期% in column A and %入库日期% in column E.
                strContent = strContent.Replace("%审核日期%", shTime);
                excelSheet.Cells[rowIndex, 1] = strContent;

                strContent = ((Range)excelSheet.Cells[rowIndex, 5]).Text.ToString();
                strContent = strContent.Replace("%入库日期%", TjTime);
                excelSheet.Cells[rowIndex, 5] = strContent;

                rowIndex = 5;

                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    DataRow row = dt.Rows[i];
                    // The last table row is the summary row and is written on its own.
                    if (i == dt.Rows.Count - 1)
                    {
                        // The summary concatenates the eight fields in pairs separated by three
                        // spaces. TJLB00 and BAH000 run together, then come three spaces, then
                        // BRXM00 and DQKSMC, and so on.
                        strContent = row["TJLB00"].ToString() + row["BAH000"].ToString() + "   " +
                                row["BRXM00"].ToString() + row["DQKSMC"].ToString() + "   " + row["CYRQ00"].ToString() +
                                row["SCSHRQ"].ToString() + "   " + row["SHSJ00"].ToString() +
                                row["RKRQ00"].ToString();
                        excelSheet.Cells[rowIndex + i, 1] = strContent;
                        continue;
                    }

                    excelSheet.Cells[rowIndex + i, 1] = row["TJLB00"].ToString();
                    //病案号
                    excelSheet.Cells[rowIndex + i, 2] = row["BAH000"].ToString();
                    //姓名
                    excelSheet.Cells[rowIndex + i, 3] = row["BRXM00"].ToString();
                    //科室
                    excelSheet.Cells[rowIndex + i, 4] = row["DQKSMC"].ToString();
                    //出院日期
                    excelSheet.Cells[rowIndex + i, 5] = row["CYRQ00"].ToString();
                    //收入院时刻
                    excelSheet.Cells[rowIndex + i, 6] = row["SCSHRQ"].ToString();
                    //审核时间
                    excelSheet.Cells[rowIndex + i, 7] = row["SHSJ00"].ToString();
                    //入库日期
                    excelSheet.Cells[rowIndex + i, 8] = row["RKRQ00"].ToString();
                }
                // rowIndex moves to the summary's sheet row, which is 5 plus the row count minus
                // 1. Columns 1 to 8 of that row are merged so the joined text spans the table
                // width.
                rowIndex += dt.Rows.Count - 1;
                Range tempRange = excelSheet.get_Range(excelSheet.Cells[rowIndex, 1], excelSheet.Cells[rowIndex, 7]);
                tempRange = excelSheet.get_Range(tempRange, excelSheet.Cells[rowIndex, 7]);
                tempRange = excelSheet.get_Range(tempRange, excelSheet.Cells[rowIndex, 8]);
                tempRange.MergeCells = true;
                newWorkBook.SaveAs(excelFilePath, XlFileFormat.xlWorkbookNormal, Missing.Value,
                    Missing.Value, Missing.Value, Missing.Value, XlSaveAsAccessMode.xlShared,
                    Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value);

                newWorkBook.Close(false, "", null);
                blnValue = true;
            }
            catch (Exception ex)
            {
                SystemUtil.LogError(ex, "");    //处理错误
                throw ex;
            }
            finally
            {
                if (newXcelApp != null)
                {
                    newWorkBook = null;
                    newXcelApp.Quit();
                    newXcelApp = null;

                    GC.Collect();
                }
            }
            if (blnValue) return excelFilePath; else return null;
        }

        /// <summary>
        /// 心脑血管统计表格导出到excel
        /// </summary>
        /// <param name="dt"></param>
        /// <returns></returns>
        public bool ExportToXnxgbbExcel(DataTable dt)
        {
            // Fills the cardiovascular event report template with one 65-column row per DataTable
            // row from sheet row 3, turning flag columns into labels and yyyyMMdd dates into
            // yyyy-MM-dd. Returns true after saving, and false when the template is missing or the
            // dialog is cancelled.
            bool blnValue = false;
            Microsoft.Office.Interop.Excel.Application newXcelApp = null;
            Workbook newWorkBook = null;
            string excelFilePath = "";
            try
            {
                newXcelApp = new Microsoft.Office.Interop.Excel.ApplicationClass();
                if (newXcelApp == null)
                {
                    throw new Exception("未安装Excel应用程序！");
                }
                string tempPath = Application.StartupPath + @"\ExcelTemplate\心脑血管事件报告标准模板.xlsx";
                if (!File.Exists(tempPath))
                {
                    MessageBox.Show("模板文件[.\\ExcelTemplate\\心脑血管事件报告标准模板.xlsx]不存在，请联系系统管理员！");
                    return false;
                }

                DateTime dateNow = SystemUtil.Now;
                excelFilePath = CreateExcelFile("心脑血管事件报告" + System.DateTime.Now.ToString("yyyyMMddHHmmss"));
                if (excelFilePath == "") return false;

                // Visible is set to true here, so the Excel window appears while it is filled.
                // Quit in finally still closes it.
                newXcelApp.Visible = true;
                newXcelApp.DisplayAlerts = false;
                Workbooks workbooks = newXcelApp.Workbooks;
                newWorkBook = workbooks.Open(tempPath, Missing.Value, Missing.Value, Missing.Value,
                    Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value,
                    Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value);

                Microsoft.Office.Interop.Excel.Worksheet excelSheet = (Microsoft.Office.Interop.Excel.Worksheet)newWorkBook.Worksheets[1];

                // Data starts at sheet row 3, below the template's header rows, and table row i
                // goes to row 3 + i.
                int rowIndex = 3;
                DataRow drdata;
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    drdata = dt.Rows[i];
                    excelSheet.Cells[rowIndex + i, 1] = drdata["BGDWSF"].ToString();
                    excelSheet.Cells[rowIndex + i, 2] = drdata["BGDWS0"].ToString();
                    excelSheet.Cells[rowIndex + i, 3] = drdata["BGDWQ0"].ToString();
                    excelSheet.Cells[rowIndex + i, 4] = drdata["MZH000"].ToString();
                    excelSheet.Cells[rowIndex + i, 5] = drdata["ZYH000"].ToString();
                    excelSheet.Cells[rowIndex + i, 6] = drdata["XM0000"].ToString();
                    // Column 7, and later column 53, are written as empty strings, which clears
                    // whatever the template held there.
                    excelSheet.Cells[rowIndex + i, 7] = "";
                    excelSheet.Cells[rowIndex + i, 8] = drdata["SFZHB0"].ToString();
                    excelSheet.Cells[rowIndex + i, 9] = drdata["QTZJ00"].ToString();
                    excelSheet.Cells[rowIndex + i, 10] = drdata["XB0000"].ToString();
                    //出生日期
                    string csrq = drdata["CSRQ00"].ToString();
                    // Dates are expected as yyyyMMdd. The first four, next two and next two
                    // characters are joined with hyphens, so a non-empty value shorter than eight
                    // characters throws. An empty value leaves the cell as the template has it.
                    if (!string.IsNullOrEmpty(csrq))
                        excelSheet.Cells[rowIndex + i, 11] = csrq.Substring(0, 4) + '-' + csrq.Substring(4, 2) + '-' + csrq.Substring(6, 2);
                    excelSheet.Cells[rowIndex + i, 12] = drdata["BRMZ00"].ToString();
                    excelSheet.Cells[rowIndex + i, 13] = drdata["ZY0000"].ToString();
                    excelSheet.Cells[rowIndex + i, 14] = drdata["HY0000"].ToString();
                    excelSheet.Cells[rowIndex + i, 15] = drdata["LXFS00"].ToString();
                    excelSheet.Cells[rowIndex + i, 16] = drdata["GZDWMC"].ToString();
                    excelSheet.Cells[rowIndex + i, 17] = drdata["LXR000"].ToString();
                    excelSheet.Cells[rowIndex + i, 18] = drdata["LXRDH0"].ToString();
                    excelSheet.Cells[rowIndex + i, 19] = drdata["HJDZSF"].ToString();
                    excelSheet.Cells[rowIndex + i, 20] = drdata["HJDZS0"].ToString();
                    excelSheet.Cells[rowIndex + i, 21] = drdata["HJDZX0"].ToString();
                    excelSheet.Cells[rowIndex + i, 22] = drdata["HJDZJD"].ToString();
                    excelSheet.Cells[rowIndex + i, 23] = drdata["HJDZC0"].ToString();
                    excelSheet.Cells[rowIndex + i, 24] = drdata["HJDZH0"].ToString();
                    excelSheet.Cells[rowIndex + i, 25] = drdata["XZDZSF"].ToString();
                    excelSheet.Cells[rowIndex + i, 26] = drdata["XZDZS0"].ToString();
                    excelSheet.Cells[rowIndex + i, 27] = drdata["XZDZQ0"].ToString();
                    excelSheet.Cells[rowIndex + i, 28] = drdata["XZDZJD"].ToString();
                    excelSheet.Cells[rowIndex + i, 29] = drdata["XZDZC0"].ToString();
                    excelSheet.Cells[rowIndex + i, 30] = drdata["XZDZH0"].ToString();
                    // Yes/no flags: "1" prints yes, any other non-empty value prints no, and an
                    // empty value leaves the cell untouched.
                    if (drdata["SFJZCL"].ToString()!="")
                    excelSheet.Cells[rowIndex + i, 31] = drdata["SFJZCL"].ToString() == "1" ? "是" : "否";
                    string fbrq = drdata["FBRQ00"].ToString();
                    if (!string.IsNullOrEmpty(fbrq))
                        excelSheet.Cells[rowIndex + i, 32] = fbrq.Substring(0, 4) + '-' + fbrq.Substring(4, 2) + '-' + fbrq.Substring(6, 2);
                    if (drdata["SFSCFB"].ToString()!="")
                    excelSheet.Cells[rowIndex + i, 33] = drdata["SFSCFB"].ToString() == "1" ? "是" : "否";
                    string qzrq = drdata["QZRQ00"].ToString();
                    if (!string.IsNullOrEmpty(qzrq))
                        excelSheet.Cells[rowIndex + i, 34] = qzrq.Substring(0, 4) + '-' + qzrq.Substring(4, 2) + '-' + qzrq.Substring(6, 2);

                    //事件类型
                    string jbmcStr = "";
                    // Each multi-choice group appends a label and a full-width comma for every
                    // flag equal to "1", then trims the trailing comma. With ZD0001 and ZD0006
                    // set, the cell lists two labels separated by one comma. With no flags set,
                    // the cell is empty.
                    if (drdata["ZD0001"].ToString() == "1")
                    {
                        jbmcStr += "急性心肌梗死，";
                    }
                    if (drdata["ZD0002"].ToString() == "1")
                    {
                        jbmcStr += "心绞痛，";
                    }
                    if (drdata["ZD0006"].ToString() == "1")
                    {
                        jbmcStr += "脑卒中，";
                    }
                    if (drdata["ZD0011"].ToString() == "1")
                    {
                        jbmcStr += "心脏性猝死，";
                    }
                    excelSheet.Cells[rowIndex + i, 35] = jbmcStr.TrimEnd('，');

                    //手术
                    string ssStr = "";
                    if (drdata["ZD0003"].ToString() == "1")
                    {
                        ssStr += "PTCA，";
                    }
                    if (drdata["ZD0004"].ToString() == "1")
                    {
                        ssStr += "支架植入，";
                    }
                    if (drdata["ZD0005"].ToString() == "1")
                    {
                        ssStr += "CABG，";
                    }
                    excelSheet.Cells[rowIndex + i, 36] = ssStr.TrimEnd('，');

                    //卒中类型
                    string nczStr = "";
                    if (drdata["ZD0007"].ToString() == "1")
                    {
                        nczStr += "蛛网膜下腔出血，";
                    }
                    if (drdata["ZD0008"].ToString() == "1")
                    {
                        nczStr += "脑出血，";
                    }
                    if (drdata["ZD0009"].ToString() == "1")
                    {
                        nczStr += "脑梗死，";
                    }
                    if (drdata["ZD0010"].ToString() == "1")
                    {
                        nczStr += "难分类的卒中，";
                    }
                    excelSheet.Cells[rowIndex + i, 37] = nczStr.TrimEnd('，');

                    string cszdStr = "";
                    if (drdata["ZD0012"].ToString() == "1")
                    {
                        cszdStr += "临床诊断，";
                    }
                    if (drdata["ZD0013"].ToString() == "1")
                    {
                        cszdStr += "推断，";
                    }
                    excelSheet.Cells[rowIndex + i, 38] = cszdStr.TrimEnd('，');

                    string csyjStr = "";
                    if (drdata["ZD0014"].ToString() == "1")
                    {
                        csyjStr += "有目击者情况下发病1h内死亡且排除可能非心脏原因死亡，";
                    }
                    if (drdata["ZD0015"].ToString() == "1")
                    {
                        csyjStr += "无目击者情况下24h内突发死亡且排除可能非心脏原因死亡，";
                    }
                    excelSheet.Cells[rowIndex + i, 39] = csyjStr.TrimEnd('，');
                    excelSheet.Cells[rowIndex + i, 40] = drdata["ICDBH0"].ToString();

                    //诊断依据
                    string zdyjStr = "";
                    if (drdata["ZDYJ01"].ToString() == "1")
                    {
                        zdyjStr += "临床症状体征，";
                    }
                    // Troponin and other biochemical markers appear in this column only when
                    // ZDYJ02 is also "1". Column 54 below lists the same two flags without that
                    // condition.
                    if (drdata["ZDYJ02"].ToString() == "1")
                    {
                        if (drdata["ZDYJ03"].ToString() == "1")
                        {
                            zdyjStr += "肌钙蛋白，";
                        }
                        if (drdata["ZDYJ04"].ToString() == "1")
                        {
                            zdyjStr += "其他生化指标，";
                        }
                    }
                    if (drdata["ZDYJ05"].ToString() == "1")
                    {
                        zdyjStr += "心电图，";
                    }
                    if (drdata["ZDYJ06"].ToString() == "1")
                    {
                        zdyjStr += "血管造影，";
                    }
                    if (drdata["ZDYJ07"].ToString() == "1")
                    {
                        zdyjStr += "超声心动图，";
                    }
                    if (drdata["ZDYJ08"].ToString() == "1")
                    {
                        zdyjStr += "CT/CTA/SPECT，";
                    }
                    if (drdata["ZDYJ09"].ToString() == "1")
                    {
                        zdyjStr += "MRI，";
                    }
                    if (drdata["ZDYJ10"].ToString() == "1")
                    {
                        zdyjStr += "腰穿，";
                    }
                    if (drdata["ZDYJ11"].ToString() == "1")
                    {
                        zdyjStr += "手术，";
                    }
                    if (drdata["ZDYJ12"].ToString() == "1")
                    {
                        zdyjStr += "尸检或病理，";
                    }
                    if (drdata["ZDYJ13"].ToString() == "1")
                    {
                        zdyjStr += "补发，";
                    }
                    excelSheet.Cells[rowIndex + i, 41] = zdyjStr.TrimEnd('，');

                    excelSheet.Cells[rowIndex + i, 42] = drdata["YJSM01"].ToString();
                    // Two fields are joined with a full-width comma, and commas at both ends are
                    // trimmed. When either field is empty only the other shows, and two empty
                    // fields give an empty cell.
                    excelSheet.Cells[rowIndex + i, 43] = (drdata["YJSM02"].ToString() + "，" + drdata["YJSM03"].ToString()).Trim('，');
                    excelSheet.Cells[rowIndex + i, 44] = drdata["YJSM05"].ToString();
                    excelSheet.Cells[rowIndex + i, 45] = drdata["YJSM06"].ToString();
                    excelSheet.Cells[rowIndex + i, 46] = drdata["YJSM07"].ToString();
                    excelSheet.Cells[rowIndex + i, 47] = drdata["YJSM08"].ToString();
                    excelSheet.Cells[rowIndex + i, 48] = drdata["YJSM09"].ToString();
                    excelSheet.Cells[rowIndex + i, 49] = drdata["YJSM10"].ToString();
                    excelSheet.Cells[rowIndex + i, 50] = drdata["YJSM11"].ToString();
                    excelSheet.Cells[rowIndex + i, 51] = drdata["YJSM12"].ToString();

                    //补发依据
                    string bfyjStr = "";
                    if (drdata["ZDYJ14"].ToString() == "1")
                    {
                        bfyjStr += "死亡补发，";
                    }
                    if (drdata["ZDYJ15"].ToString() == "1")
                    {
                        bfyjStr += "医保系统补发，";
                    }
                    if (drdata["ZDYJ16"].ToString() == "1")
                    {
                        bfyjStr += "其它，";
                    }
                    excelSheet.Cells[rowIndex + i, 52] = bfyjStr.TrimEnd('，');
                    excelSheet.Cells[rowIndex + i, 53] = "";

                    string shzbStr = "";
                    if (drdata["ZDYJ03"].ToString() == "1")
                    {
                        shzbStr += "肌钙蛋白，";
                    }
                    if (drdata["ZDYJ04"].ToString() == "1")
                    {
                        shzbStr += "其他生化指标，";
                    }
                    excelSheet.Cells[rowIndex + i, 54] = shzbStr.TrimEnd('，');
                    excelSheet.Cells[rowIndex + i, 55] = Convert.ToString(drdata["CYJL00"]);
                    excelSheet.Cells[rowIndex + i, 56] = drdata["ZDDW00"].ToString();

                    //诊断级别
                    string jbStr = "";
                    // Levels 1 to 3 become first, second and third level. Any other value leaves
                    // the cell empty.
                    if (drdata["ZDDWJB"].ToString() == "1")
                        jbStr = "一级";
                    else if (drdata["ZDDWJB"].ToString() == "2")
                        jbStr = "二级";
                    else if (drdata["ZDDWJB"].ToString() == "3")
                        jbStr = "三级";
                    excelSheet.Cells[rowIndex + i, 57] = jbStr;
                    excelSheet.Cells[rowIndex + i, 58] = drdata["ZG0000"].ToString();
                    //死亡日期
                    string swrq = drdata["SWRQ00"].ToString();
                    if (!string.IsNullOrEmpty(swrq))
                        excelSheet.Cells[rowIndex + i, 59] = swrq.Substring(0, 4) + '-' + swrq.Substring(4, 2) + '-' + swrq.Substring(6, 2);
                    excelSheet.Cells[rowIndex + i, 60] = drdata["SWYY00"].ToString();
                    excelSheet.Cells[rowIndex + i, 61] = drdata["SWYYBM"].ToString();
                    excelSheet.Cells[rowIndex + i, 62] = drdata["TKDW00"].ToString();
                    excelSheet.Cells[rowIndex + i, 63] = drdata["BGKS00"].ToString();
                    excelSheet.Cells[rowIndex + i, 64] = drdata["TKYS00"].ToString();
                    //填卡日期
                    string tkrqtime = drdata["TKRQ00"].ToString();
                    if (!string.IsNullOrEmpty(tkrqtime))
                        excelSheet.Cells[rowIndex + i, 65] = tkrqtime.Substring(0, 4) + '-' + tkrqtime.Substring(4, 2) + '-' + tkrqtime.Substring(6, 2);
                }
                newWorkBook.SaveAs(excelFilePath, XlFileFormat.xlWorkbookNormal, Missing.Value,
                    Missing.Value, Missing.Value, Missing.Value, XlSaveAsAccessMode.xlNoChange,
                    Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value);

                newWorkBook.Close(false, "", null);
                blnValue = true;
            }
            catch (Exception ex)
            {
                SystemUtil.LogError(ex, "");    //处理错误
                throw ex;
            }
            finally
            {
                if (newXcelApp != null)
                {
                    newWorkBook = null;
                    newXcelApp.Quit();
                    newXcelApp = null;

                    GC.Collect();
                }
            }
            return blnValue;
        }

        /// <summary>
        /// 出院病案归档检索表格导出到excel
        /// </summary>
        /// <param name="dt"></param>
        /// <returns></returns>
        public string ExportToCyGdExcel(string cyTime, DataTable dt)
        {
            // Fills the discharge archiving query template with the discharge period and one
            // 12-column row per table row from sheet row 5. As in ExportToZzRkExcel, the last
            // table row is a summary written into column A and merged across columns 1 to 12.
            bool blnValue = false;
            Microsoft.Office.Interop.Excel.Application newXcelApp = null;
            Workbook newWorkBook = null;
            string excelFilePath = "";
            try
            {
                newXcelApp = new Microsoft.Office.Interop.Excel.ApplicationClass();
                if (newXcelApp == null)
                {
                    throw new Exception("未安装Excel应用程序！");
                }
                string tempPath = Application.StartupPath + @"\ExcelTemplate\出院病案归档查询模板.xlsx";
                if (!File.Exists(tempPath))
                {
                    MessageBox.Show("模板文件[.\\ExcelTemplate\\出院病案归档查询模板.xlsx]不存在，请联系系统管理员！");
                    return null;
                }

                int rowIndex = 5;           //行格式索引

                string strContent = "";     //每次文本内容
                DateTime dateNow = SystemUtil.Now;
                excelFilePath = CreateExcelFile("出院病案归档查询" + System.DateTime.Now.ToString("yyyyMMddHHmmss"));
                if (excelFilePath == "") return null;

                newXcelApp.Visible = false;
                newXcelApp.DisplayAlerts = false;
                Workbooks workbooks = newXcelApp.Workbooks;
                newWorkBook = workbooks.Open(tempPath, Missing.Value, Missing.Value, Missing.Value,
                    Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value,
                    Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value);

                Microsoft.Office.Interop.Excel.Worksheet excelSheet = (Microsoft.Office.Interop.Excel.Worksheet)newWorkBook.Worksheets[1];

                rowIndex = 2;
                strContent = ((Range)excelSheet.Cells[rowIndex, 1]).Text.ToString();
                strContent = strContent.Replace("%出院日期%", cyTime);
                excelSheet.Cells[rowIndex, 1] = strContent;

                rowIndex = 5;
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    DataRow row = dt.Rows[i];
                    if (i == dt.Rows.Count - 1)
                    {
                        // The summary text is TJLB00 and BAZT00 run together, three spaces, then
                        // ZZZT00 and ZYH000.
                        strContent = row["TJLB00"].ToString() + row["BAZT00"].ToString() + "   " + row["ZZZT00"].ToString() +
                            row["ZYH000"].ToString();
                        excelSheet.Cells[rowIndex + i, 1] = strContent;
                        continue;
                    }

                    excelSheet.Cells[rowIndex + i, 1] = row["TJLB00"].ToString();
                    //病案状态
                    excelSheet.Cells[rowIndex + i, 2] = row["BAZT00"].ToString();
                    //终止状态
                    excelSheet.Cells[rowIndex + i, 3] = row["ZZZT00"].ToString();
                    //住院号
                    excelSheet.Cells[rowIndex + i, 4] = row["ZYH000"].ToString();
                    //患者姓名 
                    excelSheet.Cells[rowIndex + i, 5] = row["XM0000"].ToString();
                    //科室 
                    excelSheet.Cells[rowIndex + i, 6] = row["DQKSMC"].ToString();
                    //出院日期
                    excelSheet.Cells[rowIndex + i, 7] = row["CYDJSJ"].ToString();
                    //主治医师
                    excelSheet.Cells[rowIndex + i, 8] = row["SXYSXM"].ToString();
                    //收入院日期
                    excelSheet.Cells[rowIndex + i, 9] = row["QSRQSJ"].ToString();
                    //签收人
                    excelSheet.Cells[rowIndex + i, 10] = row["QSRXM0"].ToString();
                    //首次审核日期
                    excelSheet.Cells[rowIndex + i, 11] = row["SCSHRQ"].ToString();
                    //首次审核人
                    excelSheet.Cells[rowIndex + i, 12] = row["SCSHR0"].ToString();
                }
                // The summary row sits at 5 plus the row count minus 1, and its columns 1 to 12
                // are merged.
                rowIndex += dt.Rows.Count - 1;
                Range tempRange = excelSheet.get_Range(excelSheet.Cells[rowIndex, 1], excelSheet.Cells[rowIndex, 11]);
                tempRange = excelSheet.get_Range(tempRange, excelSheet.Cells[rowIndex, 11]);
                tempRange = excelSheet.get_Range(tempRange, excelSheet.Cells[rowIndex, 12]);
                tempRange.MergeCells = true;
                newWorkBook.SaveAs(excelFilePath, XlFileFormat.xlWorkbookNormal, Missing.Value,
                    Missing.Value, Missing.Value, Missing.Value, XlSaveAsAccessMode.xlShared,
                    Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value);

                newWorkBook.Close(false, "", null);
                blnValue = true;
            }
            catch (Exception ex)
            {
                SystemUtil.LogError(ex, "");    //处理错误
                throw ex;
            }
            finally
            {
                if (newXcelApp != null)
                {
                    newWorkBook = null;
                    newXcelApp.Quit();
                    newXcelApp = null;

                    GC.Collect();
                }
            }
            if (blnValue) return excelFilePath; else return null;
        }

        /// <summary>
        /// 心血管事件结果导出Excel
        /// </summary>
        /// <param name="title">导出抬头</param>
        /// <param name="dgv">查询数据集</param>
        /// <returns></returns>
        public bool ExportToNzzsbcxExcel(string title, DataGridViewX dgv)
        {
            // Copies the visible grid columns into a string DataTable like ExportDgvToExcel, then
            // writes it with Aspose.Cells without a title row. Column names go on row 0 in bold 10
            // point with pixel widths, and values start at row 1 in 10 point. Errors, including a
            // duplicate header text, are shown in a message box and logged, and the result is
            // false.
            bool blnValue = false;
            try
            {
                DataTable dt = new DataTable();
                List<int> columnWidthList = new List<int>();

                for (int i = 0; i < dgv.Columns.Count; i++)
                {
                    if (!dgv.Columns[i].Visible) continue;

                    dt.Columns.Add(dgv.Columns[i].HeaderText, typeof(string));
                    columnWidthList.Add(dgv.Columns[i].Width);
                }

                DataRow newRow;
                for (int i = 0; i < dgv.Rows.Count; i++)
                {
                    newRow = dt.NewRow();
                    int k = 0;
                    for (int j = 0; j < dgv.Columns.Count; j++)
                    {
                        if (!dgv.Columns[j].Visible) continue;

                        newRow[k] = Convert.ToString(dgv[j, i].Value);
                        k++;
                    }
                    dt.Rows.Add(newRow);
                }

                // The file is chosen only after the grid has been copied. Cancelling returns
                // false.
                string excelFilePath = CreateExcelFile(title + System.DateTime.Now.ToString("yyyyMMddHHmm"));
                if (excelFilePath == "") return blnValue;

                Aspose.Cells.Workbook newWorkBook = new Aspose.Cells.Workbook();
                Aspose.Cells.Worksheet newSheet = newWorkBook.Worksheets[0];


                Aspose.Cells.Cells newCells = newSheet.Cells;           //in order or manipulating all cells or rows at a time

                Aspose.Cells.Style newStyle = newWorkBook.Styles[newWorkBook.Styles.Add()];
                newStyle.HorizontalAlignment = Aspose.Cells.TextAlignmentType.Center;

                int rowIndex = 0;//单元格索引
                for (int k = 0; k < dt.Columns.Count; k++)
                {
                    //写入字段
                    newStyle.HorizontalAlignment = Aspose.Cells.TextAlignmentType.Center;
                    newStyle.Font.Name = "宋体";
                    newStyle.Font.Size = 10;
                    newStyle.Font.IsBold = true;
                    // The header style is applied cell by cell inside the loop. Afterwards the
                    // same style object is switched to non-bold for the values.
                    newCells[rowIndex, k].PutValue(dt.Columns[k].ColumnName);
                    newCells[rowIndex, k].SetStyle(newStyle);
                    newCells.SetRowHeight(rowIndex, 20);
                    newCells.SetColumnWidthPixel(k, columnWidthList[k]);
                }
                rowIndex++;//字段占一行
                //写入数值
                newStyle.Font.Name = "宋体";
                newStyle.Font.Size = 10;
                newStyle.Font.IsBold = false;
                for (int r = 0; r < dt.Rows.Count; r++)
                {
                    for (int k = 0; k < dt.Columns.Count; k++)
                    {
                        // Values are trimmed strings stored as text, and table row r lands on
                        // sheet row r + 1.
                        string strValue = dt.Rows[r][k].ToString().Trim();
                        newCells[rowIndex + r, k].PutValue(strValue);
                        newCells[rowIndex + r, k].SetStyle(newStyle);
                    }
                }

                System.IO.MemoryStream newStream = newWorkBook.SaveToStream();
                byte[] newByte = newStream.ToArray();
                newWorkBook.Save(excelFilePath);
                blnValue = true;
            }
            catch (Exception ex)
            {
                CustomerMessageBox.Show(ex.Message, "EXCEL导出", MessageBoxButtons.OK, MessageBoxIcon.Hand, true);
                SystemUtil.LogError(ex, "");    //处理错误
            }
            return blnValue;
        }


        /// <summary>
        /// 科室抗菌药物使用专项排查结果导出至Excel
        /// </summary>
        /// <param name="title"></param>
        /// <param name="queryStr"></param>
        /// <param name="dt"></param>
        /// <param name="columnWidthList"></param>
        /// <returns></returns>
        public bool ExportKSBZSZRCToExcel(string title, string queryStr, DataTable dt, List<int> columnWidthList)
        {
            // Same layout as ExportQCQueryResultToExcel without the criteria row. The title is on
            // row 1, and the statistics time sits in column 5 of row 2, merged across the columns.
            // Row 3 is blank, column names are on row 4, and values from row 5 are stored as text.
            bool blnValue = false;
            Microsoft.Office.Interop.Excel.Application newXcelApp = null;
            Workbook newWorkBook = null;

            try
            {
                int newRowIndex = 1;            //每行记录索引
                int queryRowIndex = 0;          //检索条件行数
                string excelFilePath = CreateExcelFile(title + System.DateTime.Now.ToString("yyyyMMddHHmm"));
                if (excelFilePath == "") return blnValue;
                if (dt == null || dt.Rows.Count == 0) return blnValue;

                newXcelApp = new Microsoft.Office.Interop.Excel.ApplicationClass();
                if (newXcelApp == null)
                {
                    throw new Exception("未安装Excel应用程序！");
                }
                newXcelApp.Visible = false;

                Workbooks workbooks = newXcelApp.Workbooks;
                newWorkBook = workbooks.Add(XlWBATemplate.xlWBATWorksheet);


                Microsoft.Office.Interop.Excel.Worksheet newSheet = (Microsoft.Office.Interop.Excel.Worksheet)newWorkBook.Worksheets[1];

                #region 表头
                newSheet.Cells[newRowIndex, 1] = title;
                Range tempRange = newSheet.get_Range(newSheet.Cells[newRowIndex, 1], newSheet.Cells[newRowIndex, 2]);
                for (int j = 3; j <= dt.Columns.Count; j++)
                {
                    tempRange = newSheet.get_Range(tempRange, newSheet.Cells[newRowIndex, j]);
                }
                tempRange.MergeCells = true;
                tempRange.Font.Size = 18;
                tempRange.RowHeight = 50;
                tempRange.HorizontalAlignment = XlHAlign.xlHAlignCenter;
                newRowIndex++;

                newSheet.Cells[newRowIndex, 5] = "统计日期：" + System.DateTime.Now.ToString("yyyy-MM-dd HH:mm");
                tempRange = newSheet.get_Range(newSheet.Cells[newRowIndex, 1], newSheet.Cells[newRowIndex, 2]);
                for (int j = 3; j <= dt.Columns.Count; j++)
                {
                    tempRange = newSheet.get_Range(tempRange, newSheet.Cells[newRowIndex, j]);
                }
                tempRange.MergeCells = true;
                tempRange.HorizontalAlignment = XlHAlign.xlHAlignRight;
                newRowIndex++;

                // This increment leaves row 3 empty.
                newRowIndex++;
                #endregion


                //写入字段
                for (int j = 0; j < dt.Columns.Count; j++)
                {
                    newSheet.Cells[newRowIndex, j + 1] = dt.Columns[j].ColumnName;
                    tempRange = (Range)newSheet.Cells[newRowIndex, j + 1];
                    tempRange.Font.Bold = true;
                    tempRange.HorizontalAlignment = XlHAlign.xlHAlignCenter;
                    tempRange.ColumnWidth = columnWidthList[j] / 8d;
                }
                newRowIndex++;
                //写入数值
                for (int r = 0; r < dt.Rows.Count; r++)
                {
                    for (int k = 0; k < dt.Columns.Count; k++)
                    {
                        // The text format is set between the two writes, so values stay text as in
                        // the query export.
                        newSheet.Cells[r + newRowIndex, k + 1] = dt.Rows[r][k].ToString().Trim();
                        tempRange = (Range)newSheet.Cells[r + newRowIndex, k + 1];
                        tempRange.NumberFormatLocal = "@";
                        tempRange.Value2 = dt.Rows[r][k].ToString().Trim();
                        tempRange.WrapText = true;
                    }
                }

                newWorkBook.SaveAs(excelFilePath, XlFileFormat.xlWorkbookNormal, Missing.Value,
                   Missing.Value, Missing.Value, Missing.Value, XlSaveAsAccessMode.xlShared,
                   Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value);

                newWorkBook.Close(false, "", null);
                blnValue = true;

            }
            catch (Exception ex)
            {
                SystemUtil.LogError(ex, "");    //处理错误
                throw ex;
            }
            finally
            {
                if (newXcelApp != null)
                {
                    newWorkBook = null;
                    newXcelApp.Quit();
                    newXcelApp = null;

                    GC.Collect();
                }
            }
            return blnValue;
        }

        /// <summary>
        /// 将DataGridView导出到Excel文件中(无表头)
        /// </summary>
        /// <param name="title">标题</param>
        /// <param name="dgv">DataGridView控件</param>
        public bool ExportDgvTitleToExcel(string title, DataGridViewX dgv)
        {
            // Same grid copy as ExportDgvToExcel, passed to ExportAsposeCellsNoTitle. The title
            // only goes into the suggested file name.
            try
            {
                #region
                DataTable dt = new DataTable();
                List<int> columnWidthList = new List<int>();

                for (int i = 0; i < dgv.Columns.Count; i++)
                {
                    if (!dgv.Columns[i].Visible) continue;

                    dt.Columns.Add(dgv.Columns[i].HeaderText, typeof(string));
                    columnWidthList.Add(dgv.Columns[i].Width);
                }

                DataRow newRow;
                for (int i = 0; i < dgv.Rows.Count; i++)
                {
                    newRow = dt.NewRow();
                    int k = 0;
                    for (int j = 0; j < dgv.Columns.Count; j++)
                    {
                        if (!dgv.Columns[j].Visible) continue;

                        newRow[k] = Convert.ToString(dgv[j, i].Value);
                        k++;
                    }
                    dt.Rows.Add(newRow);
                }

                bool blnValue = ExportAsposeCellsNoTitle(title, dt, columnWidthList);
                return blnValue;
                #endregion
            }
            catch (Exception ex)
            {
                SystemUtil.LogError(ex, "");    //处理错误
                throw ex;
            }
        }

        /// <summary>
        /// 将DataTable导出到Excel文件中(无标题)
        /// </summary>
        /// <param name="title">标题</param>
        /// <param name="dt">DataTable对象</param>
        /// <param name="columnWidthList">列宽</param>
        public bool ExportAsposeCellsNoTitle(string title, DataTable dt, List<int> columnWidthList)
        {
            // Aspose.Cells export without a title row. Column names go on row 0 with pixel widths,
            // and values start at row 1 in a 10-point, non-bold style. The title only names the
            // file. Errors are shown and logged, and false is returned.
            bool blnValue = false;

            try
            {
                string excelFilePath = CreateExcelFile(title + System.DateTime.Now.ToString("yyyyMMddHHmm"));
                if (excelFilePath == "") return blnValue;

                Aspose.Cells.Workbook newWorkBook = new Aspose.Cells.Workbook();
                Aspose.Cells.Worksheet newSheet = newWorkBook.Worksheets[0];

                Aspose.Cells.Cells newCells = newSheet.Cells;           //in order or manipulating all cells or rows at a time

                Aspose.Cells.Style newStyle = newWorkBook.Styles[newWorkBook.Styles.Add()];
                newStyle.HorizontalAlignment = Aspose.Cells.TextAlignmentType.Center;
                newStyle.Font.Name = "宋体";
                newStyle.Font.Size = 18;
                newStyle.Font.IsBold = true;
                newStyle.HorizontalAlignment = Aspose.Cells.TextAlignmentType.Center;

                int row = 0;//单元格索引
                for (int k = 0; k < dt.Columns.Count; k++)
                {
                    //写入字段
                    newCells[row, k].PutValue(dt.Columns[k].ColumnName);
                    newCells.SetRowHeight(row, 20);
                    // Header cells get no explicit style and keep the default, and row 0 is 20
                    // high.
                    newCells.SetColumnWidthPixel(k, columnWidthList[k]);
                }
                row++;//字段占一行
                //写入数值
                newStyle.Font.Name = "宋体";
                newStyle.Font.Size = 10;
                newStyle.Font.IsBold = false;
                for (int r = 0; r < dt.Rows.Count; r++)
                {
                    for (int k = 0; k < dt.Columns.Count; k++)
                    {
                        string strValue = dt.Rows[r][k].ToString().Trim();
                        newCells[row + r, k].PutValue(strValue);
                        // Table row r lands on sheet row r + 1, each value as a trimmed string.
                        newCells[row + r, k].SetStyle(newStyle);
                    }
                }

                System.IO.MemoryStream newStream = newWorkBook.SaveToStream();
                byte[] newByte = newStream.ToArray();
                newWorkBook.Save(excelFilePath);
                blnValue = true;
            }
            catch (Exception ex)
            {
                CustomerMessageBox.Show(ex.Message, "EXCEL导出", MessageBoxButtons.OK, MessageBoxIcon.Hand, true);
                SystemUtil.LogError(ex, "");    //处理错误
            }
            return blnValue;
        }

        

        /// <summary>
        /// 将DataGridView带标题导出到Excel中
        /// </summary>
        /// <param name="dgv"></param>
        /// <param name="title"></param>
        /// <param name="title2"></param>
        /// <param name="bottomInfo"></param>
        public void ShowExcelUseTitle(DataGridView dgv, string title, string title2, string bottomInfo)
        {
            // Shows a grid in a new, visible Excel window instead of saving a file. The sheet gets
            // optional title and subtitle rows, a grey bold header, the visible rows and columns
            // as text, an optional bottom line, auto-fitted columns and borders. Excel stays open
            // for the user, and no path dialog appears. An empty grid returns before Excel is
            // started.
            if (dgv.Rows.Count == 0) return;

            Microsoft.Office.Interop.Excel.Application newXcelApp = new Microsoft.Office.Interop.Excel.ApplicationClass();
            // The Cells, Columns and get_Range calls on the application object below address the
            // active sheet, which is the sheet of this new workbook.
            newXcelApp.Application.Workbooks.Add(true);
            int columnCount = 0;
            // columnCount is the number of visible columns. It sets the width of every merged row
            // and of the value block.
            for (int i = 0; i < dgv.ColumnCount; i++)
            {
                if (dgv.Columns[i].Visible)
                {
                    columnCount++;
                }
            }

            int rowCount = 1;
            int columnCount2 = 1;
            // The title row is merged across the visible columns, bold, 16 point and centered.
            // rowCount advances only when a title is given, so without a title everything moves up
            // one row.
            if (!string.IsNullOrEmpty(title))
            {
                Range newRange
     = newXcelApp.get_Range(newXcelApp.Cells[rowCount, 1], newXcelApp.Cells[rowCount, columnCount]);
                newRange.Merge(true);
                newRange.Value2 = title;
                newRange.Font.Bold = true;
                newRange.Font.Size = 16;
                newRange.HorizontalAlignment = XlHAlign.xlHAlignCenter;
                rowCount++;
            }
            // The subtitle row is merged the same way in 9 point, and it is skipped when empty.
            if (!string.IsNullOrEmpty(title2))
            {
                Range newRange
     = newXcelApp.get_Range(newXcelApp.Cells[rowCount, 1], newXcelApp.Cells[rowCount, columnCount]);
                newRange.Merge(true);
                newRange.Value2 = title2;
                newRange.Font.Size = 9;
                rowCount++;
            }
            // Header texts of visible columns, in grid column order, fill the next row, which then
            // gets bold text and grey fill.
            foreach (DataGridViewColumn dgvc in dgv.Columns)
            {
                if (dgvc.Visible)
                {
                    newXcelApp.Cells[rowCount, columnCount2] = dgvc.HeaderText;
                    columnCount2++;
                }
            }
            Range headerRange
     = newXcelApp.get_Range(newXcelApp.Cells[rowCount, 1], newXcelApp.Cells[rowCount, columnCount]);
            headerRange.Font.Bold = true;
            headerRange.Interior.ColorIndex = 15;
            rowCount++;
            columnCount2 = 1;
            int visibleRowCount = 0;
            // Visible rows are counted first to size the value array. Rows the grid hides are left
            // out, unlike in the DataTable copies above.
            foreach (DataGridViewRow dtr in dgv.Rows)
            {
                if (dtr.Visible)
                {
                    visibleRowCount++;
                }
            }
            object[,] valueHeap = new object[visibleRowCount, columnCount];
            int visibleRHeapCounter = 0;
            int visibleCHeapCounter = 0;
            foreach (DataGridViewRow dtr in dgv.Rows)
            {
                if (!dtr.Visible) continue;
                foreach (DataGridViewColumn dgvc in dgv.Columns)
                {
                    if (!dgvc.Visible) continue;
                    // Values are read by column name, so the array holds raw cell values in
                    // visible-column order.
                    valueHeap[visibleRHeapCounter, visibleCHeapCounter] = dtr.Cells[dgvc.Name].Value;
                    visibleCHeapCounter++;
                }
                visibleRHeapCounter++;
                visibleCHeapCounter = 0;
            }


            // The whole block is written in one assignment. The range starts at the first data row
            // and spans visibleRowCount rows and columnCount columns, and it is formatted as text
            // first so the values are kept as text.
            Range contentRange =
                newXcelApp.get_Range(newXcelApp.Cells[rowCount, 1], newXcelApp.Cells[visibleRowCount + rowCount - 1, columnCount]);
            contentRange.NumberFormatLocal = "@";
            contentRange.Value2 = valueHeap;
            rowCount += visibleRowCount;


            // The bottom line goes on the row right after the data and is merged, in 9 point.
            if (!string.IsNullOrEmpty(bottomInfo))
            {
                Range bottomRange
                    = newXcelApp.get_Range(newXcelApp.Cells[rowCount, 1], newXcelApp.Cells[rowCount, columnCount]);
                bottomRange.Merge(true);
                bottomRange.Value2 = bottomInfo;
                bottomRange.Font.Size = 9;
            }

            newXcelApp.Columns.AutoFit();
            // Borders cover rows 1 to rowCount - 1, which are the titles, header and data but not
            // the bottom line. With a title, a subtitle and 3 data rows, the header is row 3, data
            // fills rows 4 to 6, the bottom line is row 7, and borders span rows 1 to 6.
            Range allContentRange
                = newXcelApp.get_Range(newXcelApp.Cells[1, 1], newXcelApp.Cells[rowCount - 1, columnCount]);
            allContentRange.Borders.LineStyle = XlLineStyle.xlContinuous;
            // Excel is shown only after filling, and nothing here quits it, so the window stays
            // with the user.
            newXcelApp.Visible = true;
        }
    }
}
