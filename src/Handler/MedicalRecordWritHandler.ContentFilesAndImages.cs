/*
 * Stores and reads document content in the Oracle tables ZS_BLWSNR and zs_blws00, builds document
 * lists for a merged doctor and nurse view, checks signature state, and turns signature images
 * into scaled GIF bytes. SaveWritContent writes content by trying an update and, if no row exists,
 * an insert. The readers return decoded text, raw tables or name and value pairs, and some of them
 * group documents by WSHBID. The one-argument list builder can call isMedicalRecordAllSign once
 * for each row. Every image method decodes its input, scales it through ZoomPicture (which
 * disposes the decoded image) and re-encodes the result as GIF.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Medical.Entity.Resident;
using Medical.Entity.Common;
using Medical.Common.Data;
using System.Data;
using Medical.Common.Util;
using System.Data.OracleClient;
using System.Data.SQLite;
using System.IO;
using System.Drawing;
using System.Drawing.Imaging;

namespace Medical.Common.Handler
{
    /// <summary>
    /// 文书处理类
    /// </summary>
    public partial class MedicalRecordWritHandler
    {
        private MedicalRecordTransfer ftp = new MedicalRecordTransfer();
        /// <summary>
        /// 文书内容保存数据库
        /// </summary>
        public bool SaveWritContent(MedicalRecordWritEntity writ)
        {
            // Content is written as an upsert. The update runs first and the insert runs only when
            // the update matched nothing, so saving the same document twice changes its existing
            // row rather than adding a second one.
            try
            {
                // The update changes only the three content columns. ZYID00 is written only by the
                // insert branch, so it keeps the value from the first save.
                StringBuilder sbSql = new StringBuilder("update ZS_BLWSNR set WSNR00=:WSNR00,WSYM00=:WSYM00,YMSZYM=:YMSZYM  where WSID00=:WritId");
                // Before binding, a null WSYM00 is replaced with an empty string. WSNR00 and
                // YMSZYM are bound as they are.
                OracleParameter[] dParams = {
                    new OracleParameter(":WritId",writ.WritId),
                    new OracleParameter(":WSNR00",writ.WSNR00),
                    new OracleParameter(":WSYM00",(writ.WSYM00==null?"":writ.WSYM00)),
                    new OracleParameter(":YMSZYM",writ.YMSZYM)
                };
                int iReturn = OracleDataAccess.ExecuteNoneQuery(sbSql.ToString(), dParams);

                // Zero affected rows means no content row exists yet for this document. The new
                // row takes its key from the sequence and also records the inpatient id.
                if (iReturn == 0)
                {
                    string sqlI = "insert into ZS_BLWSNR(ID0000,WSID00,ZYID00,WSNR00,WSYM00,YMSZYM)"
                        + "values(SQ_ZS_BLWSNR_ID0000.nextval,:WSID00,:ZYID00,:WSNR00,:WSYM00,:YMSZYM)";
                    OracleParameter[] dParamsI = {
                    new OracleParameter(":WSID00",writ.WritId),
                    new OracleParameter(":ZYID00",writ.InHospitalId),
                    new OracleParameter(":WSNR00",writ.WSNR00),
                    new OracleParameter(":WSYM00",(writ.WSYM00==null?"":writ.WSYM00)),
                    new OracleParameter(":YMSZYM",writ.YMSZYM)
                    };
                    // The insert's row count is not checked. Any insert that does not throw counts
                    // as success.
                    OracleDataAccess.ExecuteNoneQuery(sqlI, dParamsI);
                }

                // True means no exception was raised by either statement. It does not report
                // whether the update or the insert did the work.
                return true;
            }
            catch (Exception ex)
            {
                // Exceptions from either statement are logged and turned into false, so callers
                // see a boolean and never an exception.
                SystemUtil.LogError(ex, "文书内容保存数据库");
                return false;
            }
        }

        /// <summary>
        /// 从数据库读出来文书内容
        /// </summary>
        public string GetWritContent(MedicalRecordWritEntity writ)
        {
             // Declared before the try so the catch block can return the same empty default.
             string strXMLNR="";
            try
            {
                 byte[] XMLNR = null;

                // All columns are fetched, but only WSNR00 is read from the result.
                StringBuilder sbSql = new StringBuilder("select * from  ZS_BLWSNR  where WSID00=:WritId");

                OracleParameter[] dParams = {
                     new OracleParameter(":WritId",writ.WritId)
                 };
               DataSet _source=OracleDataAccess.ExecuteDataSet(sbSql.ToString(), dParams);
               // When no row matches the document id, the method returns the empty string it
               // started with.
               if (_source.Tables[0].Rows.Count > 0)
               {
                   // Only the first matching row is read. A NULL column is DBNull here, so the
                   // byte[] cast throws and the method falls through to the catch block, returning
                   // an empty string.
                   XMLNR = (byte[])_source.Tables[0].Rows[0]["WSNR00"];
                   if (XMLNR != null)
                   {
                       // Encoding.Default depends on the process's default code page. The text
                       // comes back correctly only if the bytes were written with that same
                       // encoding.
                       strXMLNR= System.Text.Encoding.Default.GetString(XMLNR); 
                   }
               }
               return strXMLNR;
            }
            catch (Exception ex)
            {
                // Errors are logged and return the empty default. A caller therefore cannot tell a
                // failed read from a document that has no content.
                SystemUtil.LogError(ex, "文书内容保存数据库");
                return strXMLNR;
            }
        }

        /// <summary>
        /// 从数据库读出来文书路径
        /// </summary>
        public DataTable GetWritContentPath(MedicalRecordWritEntity entry, InpatientEntity inpatient)
        {
            // Returns raw rows rather than decoded text. Each row has the section name, the binary
            // content WSNR00, and the WSYM00 and YMSZYM columns, and the caller decodes the
            // content.
            try
            {
                
                string strXMLNR = string.Empty;
                List<OracleParameter> oParams = new List<OracleParameter>();
                // When a merge id is present, the whole group is returned except for documents
                // with status '3'. The rows are ordered by the concatenated sort date and time
                // strings, which orders chronologically only if both strings have a fixed width.
                if (!string.IsNullOrEmpty(entry.WSHBID))
                {
                    strXMLNR = " select b.wsqymc,a.wsnr00,a.WSYM00,a.YMSZYM from ZS_BLWSNR a,zs_blws00 b where a.wsid00=b.wsid00 and  b.WSZT00 <> '3' and b.zyid00=:ZYID00"
                       + " and b.WSHBID=:WSHBID"
                        + " order by pxrq00||pxsj00 asc ";
                    oParams.Add(new OracleParameter(":ZYID00", inpatient.InHospitalId));
                    oParams.Add(new OracleParameter(":WSHBID", entry.WSHBID));
                }
                else
                {
                    // Without a merge id, only the given document is selected, and only if it
                    // belongs to this inpatient. Unlike the merged branch, this query applies no
                    // status filter.
                    strXMLNR = " select b.wsqymc,a.wsnr00,a.WSYM00,a.YMSZYM from  ZS_BLWSNR a,zs_blws00 b where a.wsid00=b.wsid00 and b.WSID00=:WSID00" +
                   " and b.zyid00=:ZYID00";
                    oParams.Add(new OracleParameter(":WSID00", entry.WritId));
                    oParams.Add(new OracleParameter(":ZYID00", inpatient.InHospitalId));
                }

            
                DataSet _source = OracleDataAccess.ExecuteDataSet(strXMLNR, oParams.ToArray());
              
                // The table can be empty when nothing matches. Callers get the table itself and
                // not a copy of its rows.
                return _source.Tables[0];
            }
            catch (Exception ex)
            {
                SystemUtil.LogError(ex, "GetWritContentPath文书内容保存数据库");
                // Unlike the other readers, which fall back to empty values, this method returns
                // null on failure, so callers must check for null before using the table.
                return null;
            }
        }


        /// <summary>
        /// 根据合并id 获取数据
        /// </summary>
        public List<NameValueEntity> GetListWritContent(MedicalRecordWritEntity writ)
        {
            // Declared outside the loop and reset for each row. The value returned is the list,
            // not this string.
            string strXMLNR = "";
            List<NameValueEntity> list = new List<NameValueEntity>();
            try
            {
                byte[] XMLNR = null;
                // The join matches on both the inpatient id and the document id. It skips status
                // '3' and sorts by the concatenated PXRQ00 and PXSJ00 strings, the same order
                // GetWritContentPath uses for merged groups.
                StringBuilder sbSql = new StringBuilder("select a.wsmc00,a.wshbid,a.blxmbh,a.pxrq00, a.pxsj00,a.wsqymc,b.wsnr00 from zs_blws00 a,ZS_BLWSNR b where a.zyid00=b.zyid00 and a.wsid00=b.wsid00  and a.wszt00<>'3' and  a.ZYID00=:zyid00 and a.WSHBID=:WSHBID order by a.pxrq00||a.pxsj00 asc ");
                OracleParameter[] dParams = { 
                    new OracleParameter(":zyid00",writ.InHospitalId),
                    new OracleParameter(":WSHBID",writ.WSHBID) };

                System.Data.DataTable _source = OracleDataAccess.ExecuteDataSet(sbSql.ToString(), dParams).Tables[0];
                foreach (DataRow dr in _source.Rows)
                {
                    NameValueEntity entity = new NameValueEntity();
                    // The as cast turns a DBNull content column into null instead of throwing, so
                    // a document with no content still gives an entry with an empty Value.
                    XMLNR = dr["WSNR00"] as byte[];
                    // strXMLNR is declared outside the loop, so it is cleared for each row and a
                    // row with null content does not keep the previous row's text.
                    strXMLNR = "";
                    if (XMLNR != null)
                    {
                        strXMLNR = System.Text.Encoding.Default.GetString(XMLNR);
                    }
                    // The section name wsqymc becomes the entry's Name. A DBNull converts to an
                    // empty string here.
                    entity.Name= dr["wsqymc"].ToString();
                    entity.Value = strXMLNR;
                    list.Add(entity);

                }
               
                return list;
            }
            catch (Exception ex)
            {
                SystemUtil.LogError(ex, "文书内容保存数据库");
                // On failure the list holds the rows converted before the error. For example, an
                // exception on the third row returns the first two entries.
                return list;
            }
        }
        /// <summary>
        /// 获取用于医生护士文书合并列表
        /// </summary>
        public List<MedicalRecordWritEntity> GetMergeRecordWritListByInpatient(int inHospitalId)
        {
            // Builds full document entities for one inpatient. The list covers only item codes
            // listed in BM_TYZD00 under the dictionary name in the query, and status '3' documents
            // are left out.
            string strSQL = "";
            DataSet _source = null;
            List<MedicalRecordWritEntity> writList = new List<MedicalRecordWritEntity>();
            try
            {
               
                // The EXISTS subquery matches a document's BLXMBH against the dictionary's BH0000
                // column. The overload with an item code matches BZDYBH instead.
                strSQL = "select  WSID00,ZYID00,BLXMBH,WSMC00,MBBH00,CJYSBH,CJYSXM,CJRQ00,CJSJ00,SFXYSH,YGBZ00,WSZT00,TJRQ00,TJSJ00,ZXRDJ0,SHRDJ0,XGZBH0,XGZXM0,XGZDJ0,c.XGRQ00,c.XGSJ00,XGZBH1,XGZXM1,XGZDJ1,c.XGRQ01,c.XGSJ01,DYRBH0,DYRXM0,DYRQ00,DYSJ00,ZHZBH0,ZHZXM0,ZHZDJ0,ZHRQ00,ZHSJ00,PXRQ00,PXSJ00, DQDKYS,WJMC00,JMHSJ0,GZRQ00,GZSJ00 from zs_blws00 c where wszt00<>'3'  and exists (select 1 from BM_TYZD00 b where b.ZDMC00='医生护士文书合并列表' and c.BLXMBH =b.BH0000 ) and zyid00=:ZYID00";
                OracleParameter[] dParams = {
                    new OracleParameter(":ZYID00", inHospitalId)
                };

                _source = OracleDataAccess.ExecuteDataSet(strSQL, dParams);

                // No ORDER BY is given, so the rows come in whatever order the database returns
                // them.
                foreach (DataRow dr in _source.Tables[0].Rows)
                {
                    MedicalRecordWritEntity Writ = new MedicalRecordWritEntity();
                    // WSID00, ZYID00, MBBH00 and CJYSBH are converted without a DBNull check. A
                    // NULL in any of them raises an exception that is logged and rethrown below.
                    Writ.WritId = Convert.ToInt32(dr["WSID00"]);
                    Writ.InHospitalId = Convert.ToInt32(dr["ZYID00"]);
                    Writ.ItemCode = Convert.ToString(dr["BLXMBH"]);
                    Writ.WritName = Convert.ToString(dr["WSMC00"]).Trim();
                    Writ.TemplateId = Convert.ToInt32(dr["MBBH00"]);
                    Writ.CreatorId = Convert.ToInt32(dr["CJYSBH"]);
                    Writ.CreatorName = Convert.ToString(dr["CJYSXM"]).Trim();
                    Writ.CreateDate = Convert.ToString(dr["CJRQ00"]).Trim();
                    Writ.CreateTime = Convert.ToString(dr["CJSJ00"]).Trim();
                    Writ.NeedAuditing = Convert.ToString(dr["SFXYSH"]).Trim();
                    Writ.UpperDoctorAuditingFlag = Convert.ToString(dr["YGBZ00"]).Trim();
                    Writ.State = Convert.ToString(dr["WSZT00"]).Trim();
                    Writ.SubmitDate = Convert.ToString(dr["TJRQ00"]).Trim();
                    Writ.SubmitTime = Convert.ToString(dr["TJSJ00"]).Trim();

                    // Columns converted with Convert.ToInt32 and no DBNull check, such as the
                    // levels, template and creator ids, and the final doctor fields, must be
                    // non-null. DBNull throws InvalidCastException.
                    Writ.WriteDoctorLevel = Convert.ToInt32(dr["ZXRDJ0"]);
                    Writ.AuditingDoctorLevel = Convert.ToInt32(dr["SHRDJ0"]);
                    // The two reviewer ids, the two reviewer levels and the printer id default to
                    // 0 when the column is NULL. Callers treat 0 as "not set".
                    if (dr["XGZBH0"] == DBNull.Value)
                    {
                        Writ.Auditing2DoctorId = 0;
                    }
                    else
                    {
                        Writ.Auditing2DoctorId =Convert.ToInt32( dr["XGZBH0"]);
                    }
                    Writ.Auditing2DoctorName = Convert.ToString(dr["XGZXM0"]).Trim();
                    if (dr["XGZDJ0"] == DBNull.Value)
                    {
                        Writ.Auditing2DoctorLevel = 0;
                    }
                    else
                    {
                        Writ.Auditing2DoctorLevel = Convert.ToInt32(dr["XGZDJ0"]);
                    }
                    Writ.Auditing2Date = Convert.ToString(dr["XGRQ00"]).Trim();
                    Writ.Auditing2Time = Convert.ToString(dr["XGSJ00"]).Trim();

                    if (dr["XGZBH1"] == DBNull.Value)
                    {
                        Writ.Auditing3DoctorId = 0;
                    }
                    else
                    {
                        Writ.Auditing3DoctorId=Convert.ToInt32(dr["XGZBH1"]);
                    }
                    Writ.Auditing3DoctorName = Convert.ToString(dr["XGZXM1"]).Trim();
                    if (dr["XGZDJ1"] == DBNull.Value)
                    {
                        Writ.Auditing3DoctorLevel = 0;
                    }
                    else
                    {
                        Writ.Auditing3DoctorLevel = Convert.ToInt32(dr["XGZDJ1"]);
                    }
                    Writ.Auditing3Date = Convert.ToString(dr["XGRQ01"]).Trim();
                    Writ.Auditing3Time = Convert.ToString(dr["XGSJ01"]).Trim();

                    if (dr["DYRBH0"] == DBNull.Value)
                    {
                        Writ.PrinterId = 0;
                    }
                    else
                    {
                        Writ.PrinterId = Convert.ToInt32(dr["DYRBH0"]);
                    }
                    // DQDKYS is converted only when its text is non-empty. A NULL keeps the
                    // entity's own default instead of becoming 0.
                    if (!string.IsNullOrEmpty(dr["DQDKYS"].ToString()))
                    {
                        Writ.DQDKYS = Convert.ToInt32(dr["DQDKYS"]);
                    }
                    // JMHSJ0, WJMC00, PXRQ00 and PXSJ00 are copied only when non-empty. They are
                    // also not trimmed, unlike most other string fields.
                    if(!string.IsNullOrEmpty(dr["JMHSJ0"].ToString()))
                        Writ.JMHSJ0 = dr["JMHSJ0"].ToString();
                    if (!string.IsNullOrEmpty(dr["WJMC00"].ToString()))
                        Writ.WJMC00 = dr["WJMC00"].ToString();
                    if (!string.IsNullOrEmpty(dr["PXRQ00"].ToString()))
                        Writ.PXRQ00 = dr["PXRQ00"].ToString();
                    if (!string.IsNullOrEmpty(dr["PXSJ00"].ToString()))
                        Writ.PXSJ00 = dr["PXSJ00"].ToString();

                    Writ.PrinterName = Convert.ToString(dr["DYRXM0"]).Trim();
                    Writ.PrintDate = Convert.ToString(dr["DYRQ00"]).Trim();
                    Writ.PrintTime = Convert.ToString(dr["DYSJ00"]).Trim();
                        

                    Writ.FinalDoctorId = Convert.ToInt32(dr["ZHZBH0"]);
                    Writ.FinalDoctorName = Convert.ToString(dr["ZHZXM0"]).Trim();
                    Writ.FinalDoctorLevel = Convert.ToInt32(dr["ZHZDJ0"]);
                    Writ.FinalDate = Convert.ToString(dr["ZHRQ00"]).Trim();
                    Writ.FinalTime = Convert.ToString(dr["ZHSJ00"]).Trim();
                    // The signed-state flag is filled in only when system parameter ZS_BLWSSFSYDJQ
                    // is 'Y'. When it is, each row runs an extra query.
                    if (SystemUtil.GetSystemParameter("ZS_BLWSSFSYDJQ", "N") == "Y")
                    {
                        // The system parameter is read once for every row. isMedicalRecordAllSign
                        // returns true when its own query fails, so a failed check shows the
                        // document as fully signed.
                        Writ.QZZT00 = isMedicalRecordAllSign(inHospitalId, Writ.WritId) ? "1" : "0";
                    }
                   
                    writList.Add(Writ);
                }
                return writList;

            }
            catch(Exception ex)
            { 
                SystemUtil.LogError(ex, "");
                // The error is logged and then thrown again, so callers of the list builders must
                // handle exceptions themselves.
                throw ex;
            }
           
        }

        
        /// <summary>
        /// 获取用于医生护士文书合并列表
        /// </summary>
        public List<MedicalRecordWritEntity> GetMergeRecordWritListByInpatient(int inHospitalId, string itemCode)
        {
            // Same mapping as the overload above, with two differences: the dictionary entry is
            // chosen by itemCode, and QZZT00 is never filled in.
            string strSQL = "";
            DataSet _source = null;
            List<MedicalRecordWritEntity> writList = new List<MedicalRecordWritEntity>();
            try
            {

                // Here BLXMBH is matched against the dictionary's BZDYBH column, and the
                // dictionary row itself is picked by BH0000 = itemCode.
                strSQL = "select  WSID00,ZYID00,BLXMBH,WSMC00,MBBH00,CJYSBH,CJYSXM,CJRQ00,CJSJ00,SFXYSH,YGBZ00,WSZT00,TJRQ00,TJSJ00,ZXRDJ0,SHRDJ0,XGZBH0,XGZXM0,XGZDJ0,c.XGRQ00,c.XGSJ00,XGZBH1,XGZXM1,XGZDJ1,c.XGRQ01,c.XGSJ01,DYRBH0,DYRXM0,DYRQ00,DYSJ00,ZHZBH0,ZHZXM0,ZHZDJ0,ZHRQ00,ZHSJ00,PXRQ00,PXSJ00, DQDKYS,WJMC00,JMHSJ0,GZRQ00,GZSJ00 from zs_blws00 c where wszt00<>'3'  and exists (select 1 from BM_TYZD00 b where b.ZDMC00='医生护士文书合并列表' and c.BLXMBH =b.BZDYBH and b.BH0000 =:ITEMCODE) and zyid00=:ZYID00";
                // A null itemCode is bound as DBNull. Because "= NULL" never matches in SQL, a
                // null code returns an empty list and not every document.
                OracleParameter[] dParams = {
                    new OracleParameter(":ITEMCODE", (object)itemCode ?? DBNull.Value),
                    new OracleParameter(":ZYID00", inHospitalId)
                };

                _source = OracleDataAccess.ExecuteDataSet(strSQL, dParams);

                foreach (DataRow dr in _source.Tables[0].Rows)
                {
                    MedicalRecordWritEntity Writ = new MedicalRecordWritEntity();
                    Writ.WritId = Convert.ToInt32(dr["WSID00"]);
                    Writ.InHospitalId = Convert.ToInt32(dr["ZYID00"]);
                    Writ.ItemCode = Convert.ToString(dr["BLXMBH"]);
                    Writ.WritName = Convert.ToString(dr["WSMC00"]).Trim();
                    Writ.TemplateId = Convert.ToInt32(dr["MBBH00"]);
                    Writ.CreatorId = Convert.ToInt32(dr["CJYSBH"]);
                    Writ.CreatorName = Convert.ToString(dr["CJYSXM"]).Trim();
                    Writ.CreateDate = Convert.ToString(dr["CJRQ00"]).Trim();
                    Writ.CreateTime = Convert.ToString(dr["CJSJ00"]).Trim();
                    Writ.NeedAuditing = Convert.ToString(dr["SFXYSH"]).Trim();
                    Writ.UpperDoctorAuditingFlag = Convert.ToString(dr["YGBZ00"]).Trim();
                    Writ.State = Convert.ToString(dr["WSZT00"]).Trim();
                    Writ.SubmitDate = Convert.ToString(dr["TJRQ00"]).Trim();
                    Writ.SubmitTime = Convert.ToString(dr["TJSJ00"]).Trim();

                    Writ.WriteDoctorLevel = Convert.ToInt32(dr["ZXRDJ0"]);
                    Writ.AuditingDoctorLevel = Convert.ToInt32(dr["SHRDJ0"]);
                    if (dr["XGZBH0"] == DBNull.Value)
                    {
                        Writ.Auditing2DoctorId = 0;
                    }
                    else
                    {
                        Writ.Auditing2DoctorId = Convert.ToInt32(dr["XGZBH0"]);
                    }
                    Writ.Auditing2DoctorName = Convert.ToString(dr["XGZXM0"]).Trim();
                    if (dr["XGZDJ0"] == DBNull.Value)
                    {
                        Writ.Auditing2DoctorLevel = 0;
                    }
                    else
                    {
                        Writ.Auditing2DoctorLevel = Convert.ToInt32(dr["XGZDJ0"]);
                    }
                    Writ.Auditing2Date = Convert.ToString(dr["XGRQ00"]).Trim();
                    Writ.Auditing2Time = Convert.ToString(dr["XGSJ00"]).Trim();

                    if (dr["XGZBH1"] == DBNull.Value)
                    {
                        Writ.Auditing3DoctorId = 0;
                    }
                    else
                    {
                        Writ.Auditing3DoctorId = Convert.ToInt32(dr["XGZBH1"]);
                    }
                    Writ.Auditing3DoctorName = Convert.ToString(dr["XGZXM1"]).Trim();
                    if (dr["XGZDJ1"] == DBNull.Value)
                    {
                        Writ.Auditing3DoctorLevel = 0;
                    }
                    else
                    {
                        Writ.Auditing3DoctorLevel = Convert.ToInt32(dr["XGZDJ1"]);
                    }
                    Writ.Auditing3Date = Convert.ToString(dr["XGRQ01"]).Trim();
                    Writ.Auditing3Time = Convert.ToString(dr["XGSJ01"]).Trim();

                    if (dr["DYRBH0"] == DBNull.Value)
                    {
                        Writ.PrinterId = 0;
                    }
                    else
                    {
                        Writ.PrinterId = Convert.ToInt32(dr["DYRBH0"]);
                    }
                    if (!string.IsNullOrEmpty(dr["DQDKYS"].ToString()))
                    {
                        Writ.DQDKYS = Convert.ToInt32(dr["DQDKYS"]);
                    }
                    if (!string.IsNullOrEmpty(dr["JMHSJ0"].ToString()))
                        Writ.JMHSJ0 = dr["JMHSJ0"].ToString();
                    if (!string.IsNullOrEmpty(dr["WJMC00"].ToString()))
                        Writ.WJMC00 = dr["WJMC00"].ToString();
                    if (!string.IsNullOrEmpty(dr["PXRQ00"].ToString()))
                        Writ.PXRQ00 = dr["PXRQ00"].ToString();
                    if (!string.IsNullOrEmpty(dr["PXSJ00"].ToString()))
                        Writ.PXSJ00 = dr["PXSJ00"].ToString();

                    Writ.PrinterName = Convert.ToString(dr["DYRXM0"]).Trim();
                    Writ.PrintDate = Convert.ToString(dr["DYRQ00"]).Trim();
                    Writ.PrintTime = Convert.ToString(dr["DYSJ00"]).Trim();


                    Writ.FinalDoctorId = Convert.ToInt32(dr["ZHZBH0"]);
                    Writ.FinalDoctorName = Convert.ToString(dr["ZHZXM0"]).Trim();
                    Writ.FinalDoctorLevel = Convert.ToInt32(dr["ZHZDJ0"]);
                    Writ.FinalDate = Convert.ToString(dr["ZHRQ00"]).Trim();
                    Writ.FinalTime = Convert.ToString(dr["ZHSJ00"]).Trim();
                    writList.Add(Writ);
                }
                // An empty list means no matching documents. Database and conversion errors come
                // back as exceptions.
                return writList;

            }
            catch (Exception ex)
            {
                SystemUtil.LogError(ex, "");
                throw ex;
            }

        }

        /// <summary>
        /// Scales an image to the given box and returns a new bitmap. A zero width or height is
        /// derived from the other to keep the aspect ratio: a 300x100 source with height 40 and
        /// width 0 gives width 40*300/100 = 120. Integer division truncates, so a source of 301x100
        /// at height 40 still gives 120. The input image is disposed here, so callers must not use
        /// it after the call.
        /// </summary>
        public System.Drawing.Image ZoomPicture(System.Drawing.Image bmp, int width, int height)
        {
            // Only one of width and height may be zero. If both are zero the derived sizes stay
            // zero and constructing the Bitmap throws.
            if (width == 0)
            {
                // Width is derived first. If height is also zero, the second check below then
                // computes from a zero width and gives zero.
                width = height * bmp.Width / bmp.Height;
            }
            if (height == 0)
            {
                height = width * bmp.Height / bmp.Width;
            }
            // srcImage is only another reference to bmp and not a copy.
            System.Drawing.Image srcImage = bmp;
            // A Bitmap created from a width and height uses 32-bit ARGB pixels, which is what lets
            // the transparent clear below take effect.
            System.Drawing.Bitmap newImage = new System.Drawing.Bitmap(width, height);
            using (System.Drawing.Graphics g = System.Drawing.Graphics.FromImage(newImage))
            {
                // The canvas starts transparent, so areas the drawn image does not cover stay
                // clear rather than black.
                g.Clear(System.Drawing.Color.Transparent);
                //设置画布的描绘质量
                g.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.HighQuality;
                g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
                g.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
                // The destination rectangle is one pixel taller than the bitmap. The drawn image
                // is stretched past the bottom edge by a row, and that extra row is clipped away.
                g.DrawImage(srcImage, new System.Drawing.Rectangle(0, 0, width, height + 1), 0, 0, srcImage.Width, srcImage.Height, System.Drawing.GraphicsUnit.Pixel);
            }
            // srcImage and bmp refer to the same object, so this releases the caller's image. The
            // second Dispose call is on an already disposed image.
            srcImage.Dispose();
            bmp.Dispose();
            // The caller owns the returned bitmap and is responsible for disposing it.
            return newImage;
        }
        /// <summary>
        /// 笔迹Base64String格式转成MemoryStream对像，把笔迹转成Word可识像的一格图片
        /// date是Base64String字符串
        /// </summary>
        /// <param name="date">Base64String字符串</param>
        public byte[] Base64ToStream(string date, int Height)
        {
            // Invalid Base64 throws a FormatException. Nothing here catches it, so the exception
            // reaches the caller.
            byte[] imageByte = Convert.FromBase64String(date);
            MemoryStream ms = new MemoryStream(imageByte);

            // The source stream is left open because GDI+ may read from it lazily for as long as
            // the image lives.
            System.Drawing.Image img = System.Drawing.Image.FromStream(ms, true);
            // Width 0 makes ZoomPicture derive the width from Height and keep the aspect ratio.
            // From this point img is disposed and must not be used.
            System.Drawing.Image im = ZoomPicture(img, 0, Height);

            // The scaled image is copied into a new Bitmap, and that copy is what gets encoded.
            System.Drawing.Bitmap m_t = new System.Drawing.Bitmap(im); // 缩小
            ms = new MemoryStream();
            // GIF holds at most 256 colours, so the scaled signature is reduced to a palette when
            // it is saved.
            m_t.Save(ms, System.Drawing.Imaging.ImageFormat.Gif);
            // Reading back from position 0 copies the whole encoded stream, which is the same
            // result as ms.ToArray().
            byte[] byteImage = new byte[ms.Length];
            ms.Position = 0;
            ms.Read(byteImage, 0, byteImage.Length);
            ms.Close();
            // The result is GIF bytes, whatever format the input was in.
            return byteImage;
        }

        #region 签名上传到图服务（宽和高，不用设置，通过计算得到）
        /// <summary>
        /// 笔迹Base64String格式转成MemoryStream对像，把笔迹转成Word可识像的一格图片
        /// date是Base64String字符串
        /// </summary>
        /// <param name="date">Base64String字符串</param>
        public byte[] Base64ToStream(string date, int Height, out int W, out int H)
        {
            // Same steps as the two-argument overload, but it also reports the scaled size in
            // centimetres through W and H.
            byte[] imageByte = Convert.FromBase64String(date);
            MemoryStream ms = new MemoryStream(imageByte);

            System.Drawing.Image img = System.Drawing.Image.FromStream(ms, true);
            System.Drawing.Image im = ZoomPicture(img, 0, Height);

            System.Drawing.Bitmap m_t = new System.Drawing.Bitmap(im); // 缩小
            if (m_t.VerticalResolution == 0) m_t.SetResolution(96, 96); // Mono leaves a new bitmap at 0 dpi, Windows gives the screen's
            // The size is measured on the scaled bitmap, so H follows the requested Height and not
            // the source height.
            H = Convert.ToInt32(m_t.Height * 2.54 / m_t.VerticalResolution);
            // Pixels divided by dpi give inches, and multiplying by 2.54 gives centimetres,
            // rounded to the nearest whole number. For example, a 300x100 source scaled to height
            // 40 at 96 dpi is 120x40, so W = 120*2.54/96 = 3.175, which becomes 3, and H =
            // 40*2.54/96 = 1.058, which becomes 1.
            W = Convert.ToInt32(m_t.Width * 2.54 / m_t.HorizontalResolution);
            ms = new MemoryStream();
            m_t.Save(ms, System.Drawing.Imaging.ImageFormat.Gif);
            byte[] byteImage = new byte[ms.Length];
            ms.Position = 0;
            ms.Read(byteImage, 0, byteImage.Length);
            ms.Close();
            return byteImage;
        }
        #endregion

        /// <summary>
        /// 笔迹byte格式转成MemoryStream对像，把笔迹转成Word可识像的一格图片
        /// </summary>
        /// <param name="arr">byte</param>
        public byte[] ImgByte(byte[] arr, int Height, out int W, out int H)
        {
            // Works like the Base64 overloads but takes the encoded image bytes directly. The
            // array becomes the stream's backing buffer.
            MemoryStream ms = new MemoryStream(arr);

            System.Drawing.Image img = System.Drawing.Image.FromStream(ms, true);
            // These values are read before ZoomPicture, because ZoomPicture disposes img.
            H = Convert.ToInt32(img.Height * 2.54 / img.VerticalResolution);
            // Unlike the Base64 overload, W and H describe the source image and not the scaled
            // output. A 300x100 source at 96 dpi gives W = 300*2.54/96 = 7.94, which becomes 8,
            // and H = 100*2.54/96 = 2.65, which becomes 3.
            W = Convert.ToInt32(img.Width * 2.54 / img.HorizontalResolution);

            // img is disposed inside ZoomPicture, which is why the size is read above and not
            // here.
            System.Drawing.Image im = ZoomPicture(img, 0, Height);

            System.Drawing.Bitmap m_t = new System.Drawing.Bitmap(im); // 缩小
            ms = new MemoryStream();
            m_t.Save(ms, System.Drawing.Imaging.ImageFormat.Gif);
            byte[] byteImage = new byte[ms.Length];
            ms.Position = 0;
            ms.Read(byteImage, 0, byteImage.Length);
            ms.Close();
            // The returned bytes are the scaled GIF, while the out values still refer to the
            // unscaled source.
            return byteImage;
        }

        /// <summary>
        /// 笔迹byte格式转成MemoryStream对像，把笔迹转成Word可识像的一格图片
        /// </summary>
        /// <param name="arr">byte</param>
        public byte[] ImgByte(byte[] arr, int Height)
        {
            // The same steps as the Base64ToStream overload without out values, starting from raw
            // image bytes instead of a Base64 string.
            MemoryStream ms = new MemoryStream(arr);

            // The true argument makes GDI+ apply any colour management data embedded in the image
            // while loading it.
            System.Drawing.Image img = System.Drawing.Image.FromStream(ms, true);

            System.Drawing.Image im = ZoomPicture(img, 0, Height);

            System.Drawing.Bitmap m_t = new System.Drawing.Bitmap(im); // 缩小
            ms = new MemoryStream();
            m_t.Save(ms, System.Drawing.Imaging.ImageFormat.Gif);
            byte[] byteImage = new byte[ms.Length];
            ms.Position = 0;
            ms.Read(byteImage, 0, byteImage.Length);
            ms.Close();
            return byteImage;
        }


        /// <summary>
        /// 查询申请单中的未执行完的医嘱
        /// </summary>
        /// <param name="inHospitalId">住院ID</param>
        /// <returns></returns>
        public DataTable GetElectronicsApply(int inHospitalId)
        {
            // Selects the inpatient's orders whose status is not 4, 5 or 6 and that belong to an
            // application form in YS_XMSQD0. Orders already present as yyzid0 in ZS_YZQXGX are
            // excluded by the NOT EXISTS clause.
            string strSql = "select A.QYRQ00,A.YZMXID,A.ZLXMJC,B.SQDMC0 from BQ_YJYZ00 A,YS_XMSQD0 B where A.SQID00=B.SQID00 and A.ZYID00=:ZYID00 and A.YZZT00 not in ('4','5','6') ";
            // Rows are sorted by QYRQ00 first and then by the application form name.
            strSql += "and not exists (select 1 from ZS_YZQXGX v where A.yzmxid = v.yyzid0) order by QYRQ00,SQDMC0";
            // The id is bound as its string form and not as an integer.
            OracleParameter[] dParams = {
                new OracleParameter(":ZYID00", inHospitalId.ToString())
            };
            // There is no try block here, so database errors reach the caller directly.
            DataTable _source = OracleDataAccess.ExecuteDataSet(strSql, dParams).Tables[0];
            return _source;
        }

        /// <summary>
        /// Reads the document's XMLTYPE column as text through GETCLOBVAL. Any error, or a missing
        /// row, gives an empty string.
        /// </summary>
        public string GetWritXMLNR(int wsid00)
        {
            try
            {
                // GETCLOBVAL returns the XMLTYPE value as a CLOB, so the provider can read the
                // column as text.
                string sql = " select   SYS.XMLTYPE.GETCLOBVAL(XMLNR0)  XMLNR0 from zs_blws00 x where x.wsid00=:WSID00";
                OracleParameter[] dParams = {
                    new OracleParameter(":WSID00", wsid00)
                };
                DataTable tb = OracleDataAccess.ExecuteDataSet(sql, dParams).Tables[0];

                if (tb != null && tb.Rows.Count > 0)
                {
                    // Only the first row is read. A NULL column converts to an empty string before
                    // Trim.
                    return tb.Rows[0]["XMLNR0"].ToString().Trim();
                }
            }
            catch
            { }
            return "";
        }
        /// <summary>
        /// 是否病历文书全部签名
        /// </summary>
        /// <param name="zyid00"></param>
        /// <param name="wsid00"></param>
        /// <returns></returns>
        public bool isMedicalRecordAllSign(int zyid00,int wsid00)
        {
            try
            {
                List<OracleParameter> oParams =new List<OracleParameter>();
                // Looks for signature rows whose ZT0000 is not '1' on documents that are not
                // status '3'. Because of SQL NULL comparison, rows with a NULL ZT0000 are not
                // counted.
                string sql = "select a.ZYID00,a.WSID00,a.ZDQZYS,a.CXQZYS,a.ZT0000,a.QZTPMC,a.SJYZID,a.QZRQ00,a.QZSJ00,a.CXQZRQ,a.CXQZSJ from ZS_BLQZGL a,zs_blws00 b where  a.wsid00=b.wsid00 and b.wszt00<>'3' and a.ZT0000<>'1' and a.ZYID00=:ZYID00";
                
                oParams.Add(new OracleParameter(":ZYID00", zyid00));
                // A wsid00 of zero or less checks every document of the stay. A positive id
                // narrows the check to that one document.
                if (wsid00 > 0)
                {
                    sql += " and a.wsid00=:WSID00";
                    oParams.Add(new OracleParameter(":WSID00", wsid00));
                }

                DataTable tb = OracleDataAccess.ExecuteDataSet(sql, oParams.ToArray()).Tables[0];

                // Any pending row means not fully signed. For example, three signature rows with
                // one at status '0' give false, and a document with no signature rows at all gives
                // true.
                if (tb != null && tb.Rows.Count > 0)
                    return false;
                return true;
               
            }
            catch
            {
                // Query errors are swallowed and reported as fully signed.
                return true;
            }
        }
        /// <summary>
        /// 查询病历签名
        /// </summary>
        /// <param name="zyid00">患者住院号</param>
        /// <param name="wsid00">文书ID</param>
        /// <returns></returns>
        public List<ZS_BLQZGL> GetZS_BLQZGLList(int zyid00, int wsid00)
        {
            string strSQL = "";
            DataTable _source = null;
            List<ZS_BLQZGL> zlist = new List<ZS_BLQZGL>();
            try
            {
                List<OracleParameter> oParams = new List<OracleParameter>();
                // Unlike isMedicalRecordAllSign, this query has no status filter and no join to
                // the document table, so it returns every signature row for the pair, including
                // those whose document has status '3'.
                strSQL = "select ZYID00,WSID00,ZDQZYS,CXQZYS,ZT0000,QZTPMC,SJYZID,QZRQ00,QZSJ00,CXQZRQ,CXQZSJ from ZS_BLQZGL where zyid00=:ZYID00 and wsid00=:WSID00";

                oParams.Add(new OracleParameter(":ZYID00", zyid00));
                oParams.Add(new OracleParameter(":WSID00", wsid00));
                _source = OracleDataAccess.ExecuteDataSet(strSQL, oParams.ToArray()).Tables[0];
                if (_source != null && _source.Rows.Count > 0)
                {
                    ZS_BLQZGL entity;
                    foreach (DataRow dr in _source.Rows)
                    {
                        entity= new ZS_BLQZGL();
                        // Both ids are copied from the arguments, which match the row's values
                        // because of the WHERE clause.
                        entity.ZYID00 = zyid00;
                        entity.WSID00 = wsid00;
                        // The two counts are converted only when non-empty. A NULL keeps the
                        // entity default instead of throwing.
                        if(!string.IsNullOrEmpty(dr["ZDQZYS"].ToString()))
                        entity.ZDQZYS =Convert.ToInt32(dr["ZDQZYS"].ToString());
                        if(!string.IsNullOrEmpty(dr["CXQZYS"].ToString()))
                        entity.CXQZYS =Convert.ToInt32(dr["CXQZYS"].ToString());
                        // DBNull columns become empty strings through ToString.
                        entity.ZT0000=dr["ZT0000"].ToString();
                        entity.QZTPMC=dr["QZTPMC"].ToString();
                        entity.SJYZID=dr["SJYZID"].ToString();
                        entity.QZRQ00=dr["QZRQ00"].ToString();
                        entity.QZSJ00=dr["QZSJ00"].ToString();
                        entity.CXQZRQ=dr["CXQZRQ"].ToString();
                        entity.CXQZSJ=dr["CXQZSJ"].ToString();
                        zlist.Add(entity);
                    }

                }
            }
            catch (Exception ex)
            {
                SystemUtil.LogError(ex, "");
                // Errors are logged and thrown again. Callers receive the exception and not a
                // partial list.
                throw ex;
            }
            // When no rows exist, the result is an empty list and never null.
            return zlist;
        }
    }
}
