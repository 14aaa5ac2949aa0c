/*
 * Reads a patient's medical record documents from Oracle tables and turns each result row into a
 * MedicalRecordWritEntity, and loads the document item dictionary into a list shared through
 * SystemUtil. Each list method puts the inpatient id into one SQL string, runs it through
 * OracleDataAccess.ExecuteDataSet, walks the rows of the first table and copies columns into
 * entity properties. In several id, level and XML columns, DBNull is replaced by 0 or by a
 * "<root></root>" placeholder. The system parameter ZS_XBLZCFL, when it trims to "Y", switches
 * both the document query and the dictionary query to ones that also return FLID00, and the row
 * mapping reads that column only under the same test. Every method logs an exception through
 * SystemUtil.LogError and rethrows it, so a caller gets either the whole list or an exception.
 */
using System;
using System.Collections.Generic;
using System.Web;
using Medical.Entity.Resident;
using Medical.Common.Data;
using System.Data;
using Medical.Common.Util;
using System.Data.OracleClient;

namespace Medical.Common.Handler
{
    /// <summary>
    /// 病历文书处理业务类
    /// </summary>
    public partial class MedicalRecordWritHandler
    {
        #region 获取病历文书

        /// <summary>
        /// 获取病历病程病案的文书列表
        /// </summary>
        /// <param name="inHospitalId"></param>
        /// <returns></returns>
        public List<MedicalRecordWritEntity> GetMedicalRecordWritListByInpatient(int inHospitalId)
        {
            // The SQL text is chosen first, then run once, then mapped row by row; all three steps
            // sit inside one try block, so any failure in them ends the call with an exception.
            string sql = "";
            DataSet ds = null;
            List<MedicalRecordWritEntity> list = new List<MedicalRecordWritEntity>();

            try
            {
                // The null test must come before Trim, or a missing parameter would throw
                // NullReferenceException. Any value other than "Y" after trimming, including
                // lower-case "y" or no value at all, takes the else branch; for example " Y "
                // trims to "Y" and selects the classification query.
                if (SystemUtil.GetSystemParameter("ZS_XBLZCFL") != null && SystemUtil.GetSystemParameter("ZS_XBLZCFL").Trim() == "Y")
                {
                    // Classification query: B and C are inner joins on ZYID00, so a document is
                    // listed only when the patient has rows in ZS_BLXX01 and ZY_BRXXB0, while D,
                    // E, F and G are Oracle (+) outer joins whose columns come back null when
                    // nothing matches. XMLNR0 and CDA000 are null literals, so this list carries
                    // no XML content. DISTINCT collapses identical rows that the extra joins could
                    // produce. Sorting compares only the first five characters of PXSJ00, so a
                    // value like "08:30:15" sorts as "08:30" and ties fall back to CJSJ00.
                    sql = "SELECT distinct A.WSID00 WSID00,A.ZYID00 ZYID00,A.BLXMBH BLXMBH,A.WSMC00 WSMC00,A.MBBH00 MBBH00,E.MBMC00," +
                   "A.CJYSBH CJYSBH,A.CJYSXM CJYSXM,A.CJRQ00 CJRQ00,A.CJSJ00 CJSJ00,A.SFXYSH SFXYSH,A.YGBZ00 YGBZ00,A.WSZT00 WSZT00," +
                   "A.TJRQ00 TJRQ00,A.TJSJ00 TJSJ00,A.ZXRDJ0 ZXRDJ0,A.SHRDJ0 SHRDJ0,A.XGZBH0 XGZBH0,A.XGZXM0 XGZXM0,A.XGZDJ0 XGZDJ0," +
                   "A.XGRQ00 XGRQ00,A.XGSJ00 XGSJ00,A.XGZBH1 XGZBH1,A.XGZXM1 XGZXM1,A.XGZDJ1 XGZDJ1,A.XGRQ01 XGRQ01,A.XGSJ01 XGSJ01," +
                   "A.DYRBH0 DYRBH0,A.DYRXM0 DYRXM0,A.DYRQ00 DYRQ00,A.DYSJ00 DYSJ00,A.ZHZBH0 ZHZBH0,A.ZHZXM0 ZHZXM0,A.ZHZDJ0 ZHZDJ0," +
                   "A.ZHRQ00 ZHRQ00,A.ZHSJ00 ZHSJ00,null XMLNR0,null CDA000,A.DQDKYS DQDKYS, A.WJMC00 WJMC00,A.PXRQ00 PXRQ00,A.PXSJ00 PXSJ00,A.JMHSJ0 JMHSJ0,A.GZRQ00 GZRQ00,A.GZSJ00 GZSJ00,C.RYRQ00 RYRQ00, " +
                   "A.WSHBID WSHBID,A.WSQYMC WSQYMC,A.SFHBWS SFHBWS, D.HBWJMC HBWJMC, D.HBWSMC HBWSMC,f.flid00 FLID00 " +
                   " FROM ZS_BLWS00 A,ZS_BLXX01 B,ZY_BRXXB0 C, ZS_WSHBXX D,ZS_BLMB01 E,ZS_BLZCXM F,ZS_BLZCFL G " +
                   " where " +
                   " A.ZYID00 = B.ZYID00 and a.wszt00<>'3' and " +
                   " A.zyid00 = C.zyid00 and " +
                   " A.WSHBID = D.WSHBID(+) and A.MBBH00=E.MBID00(+) and a.blxmbh=f.blxz00(+) and f.flid00=g.flid00(+) and B.ZYID00 = " + inHospitalId + " ORDER BY A.PXRQ00, substr(A.PXSJ00, 1, 5), A.CJSJ00";
                }
                else
                {
                    // Default query: the same columns and joins, without FLID00 and without the F
                    // and G tables. SUBSTRB takes the first byte of the item code as the leading
                    // sort key, so documents are grouped by that byte before the date and time
                    // ordering.
                    sql = "SELECT A.WSID00 WSID00,A.ZYID00 ZYID00,A.BLXMBH BLXMBH,A.WSMC00 WSMC00,A.MBBH00 MBBH00,E.MBMC00," +
                   "A.CJYSBH CJYSBH,A.CJYSXM CJYSXM,A.CJRQ00 CJRQ00,A.CJSJ00 CJSJ00,A.SFXYSH SFXYSH,A.YGBZ00 YGBZ00,A.WSZT00 WSZT00," +
                   "A.TJRQ00 TJRQ00,A.TJSJ00 TJSJ00,A.ZXRDJ0 ZXRDJ0,A.SHRDJ0 SHRDJ0,A.XGZBH0 XGZBH0,A.XGZXM0 XGZXM0,A.XGZDJ0 XGZDJ0," +
                   "A.XGRQ00 XGRQ00,A.XGSJ00 XGSJ00,A.XGZBH1 XGZBH1,A.XGZXM1 XGZXM1,A.XGZDJ1 XGZDJ1,A.XGRQ01 XGRQ01,A.XGSJ01 XGSJ01," +
                   "A.DYRBH0 DYRBH0,A.DYRXM0 DYRXM0,A.DYRQ00 DYRQ00,A.DYSJ00 DYSJ00,A.ZHZBH0 ZHZBH0,A.ZHZXM0 ZHZXM0,A.ZHZDJ0 ZHZDJ0," +
                   "A.ZHRQ00 ZHRQ00,A.ZHSJ00 ZHSJ00,null XMLNR0,null CDA000,A.DQDKYS DQDKYS, A.WJMC00 WJMC00,A.PXRQ00 PXRQ00,A.PXSJ00 PXSJ00,A.JMHSJ0 JMHSJ0,A.GZRQ00 GZRQ00,A.GZSJ00 GZSJ00,C.RYRQ00 RYRQ00, " +
                   "A.WSHBID WSHBID,A.WSQYMC WSQYMC,A.SFHBWS SFHBWS, D.HBWJMC HBWJMC, D.HBWSMC HBWSMC " +
                      " FROM ZS_BLWS00 A,ZS_BLXX01 B,ZY_BRXXB0 C, ZS_WSHBXX D,ZS_BLMB01 E " +
                      " where " +
                      " A.ZYID00 = B.ZYID00 and a.wszt00<>'3' and " +
                      " A.zyid00 = C.zyid00 and " +
                      " A.WSHBID = D.WSHBID(+) and A.MBBH00=E.MBID00(+) and B.ZYID00 = " + inHospitalId + " ORDER BY SUBSTRB(A.BLXMBH, 1, 1), A.PXRQ00, substr(A.PXSJ00, 1, 5), A.CJSJ00";
                }
                // Only Tables[0] of the returned DataSet is read below.
                ds = OracleDataAccess.ExecuteDataSet(sql);

                foreach (DataRow row in ds.Tables[0].Rows)
                {
                    // A new entity is created for each row and added to the list at the end of the
                    // loop body.
                    MedicalRecordWritEntity entity = new MedicalRecordWritEntity();

                    // Convert.ToInt32 throws InvalidCastException on DBNull, so WSID00, ZYID00,
                    // MBBH00, CJYSBH, ZXRDJ0, SHRDJ0, ZHZBH0 and ZHZDJ0 must hold values in every
                    // row, or the whole call fails.
                    entity.WritId = Convert.ToInt32(row["WSID00"]);
                    entity.InHospitalId = Convert.ToInt32(row["ZYID00"]);
                    entity.ItemCode = Convert.ToString(row["BLXMBH"]);
                    // Convert.ToString returns an empty string for DBNull, so the chained Trim
                    // calls on these text columns do not fail on nulls.
                    entity.WritName = Convert.ToString(row["WSMC00"]).Trim();
                    entity.TemplateId = Convert.ToInt32(row["MBBH00"]);
                    // MBMC00 comes from the outer-joined template table, so it is an empty string
                    // when no template row matches MBBH00.
                    entity.TemplateName = Convert.ToString(row["MBMC00"]);
                    entity.CreatorId = Convert.ToInt32(row["CJYSBH"]);
                    entity.CreatorName = Convert.ToString(row["CJYSXM"]).Trim();
                    entity.CreateDate = Convert.ToString(row["CJRQ00"]).Trim();
                    entity.CreateTime = Convert.ToString(row["CJSJ00"]).Trim();
                    entity.NeedAuditing = Convert.ToString(row["SFXYSH"]).Trim();
                    entity.UpperDoctorAuditingFlag = Convert.ToString(row["YGBZ00"]).Trim();
                    entity.State = Convert.ToString(row["WSZT00"]).Trim();
                    entity.SubmitDate = Convert.ToString(row["TJRQ00"]).Trim();
                    entity.SubmitTime = Convert.ToString(row["TJSJ00"]).Trim(); 
                    entity.WriteDoctorLevel = Convert.ToInt32(row["ZXRDJ0"]);
                    entity.AuditingDoctorLevel = Convert.ToInt32(row["SHRDJ0"]);
                    // The second-reviewer id and level columns may be null; they are mapped to 0,
                    // so 0 here means nobody is recorded.
                    if (row["XGZBH0"] == DBNull.Value)
                    {
                        entity.Auditing2DoctorId = 0;
                    }
                    else
                    {
                        entity.Auditing2DoctorId = Convert.ToInt32(row["XGZBH0"]);
                    }
                    entity.Auditing2DoctorName = Convert.ToString(row["XGZXM0"]).Trim();
                    if (row["XGZDJ0"] == DBNull.Value)
                    {
                        entity.Auditing2DoctorLevel = 0;
                    }
                    else
                    {
                        entity.Auditing2DoctorLevel = Convert.ToInt32(row["XGZDJ0"]);
                    }
                    entity.Auditing2Date = Convert.ToString(row["XGRQ00"]).Trim();
                    entity.Auditing2Time = Convert.ToString(row["XGSJ00"]).Trim();
                    // Same DBNull-to-0 rule for the third-reviewer id and level.
                    if (row["XGZBH1"] == DBNull.Value)
                    {
                        entity.Auditing3DoctorId = 0;
                    }
                    else
                    {
                        entity.Auditing3DoctorId = Convert.ToInt32(row["XGZBH1"]);
                    }
                    entity.Auditing3DoctorName = Convert.ToString(row["XGZXM1"]).Trim();
                    if (row["XGZDJ1"] == DBNull.Value)
                    {
                        entity.Auditing3DoctorLevel = 0;
                    }
                    else
                    {
                        entity.Auditing3DoctorLevel = Convert.ToInt32(row["XGZDJ1"]);
                    }
                    entity.Auditing3Date = Convert.ToString(row["XGRQ01"]).Trim();
                    entity.Auditing3Time = Convert.ToString(row["XGSJ01"]).Trim();
                    // The printer id follows the same rule: 0 when the document has no recorded
                    // printer.
                    if (row["DYRBH0"] == DBNull.Value)
                    {
                        entity.PrinterId = 0;
                    }
                    else
                    {
                        entity.PrinterId = Convert.ToInt32(row["DYRBH0"]);
                    }
                    entity.PrinterName = Convert.ToString(row["DYRXM0"]).Trim();
                    entity.PrintDate = Convert.ToString(row["DYRQ00"]).Trim();
                    entity.PrintTime = Convert.ToString(row["DYSJ00"]).Trim();
                    // Unlike the reviewer ids, the final doctor id and level have no DBNull guard,
                    // so a null in ZHZBH0 or ZHZDJ0 throws.
                    entity.FinalDoctorId = Convert.ToInt32(row["ZHZBH0"]);
                    entity.FinalDoctorName = Convert.ToString(row["ZHZXM0"]).Trim();
                    entity.FinalDoctorLevel = Convert.ToInt32(row["ZHZDJ0"]);
                    entity.FinalDate = Convert.ToString(row["ZHRQ00"]).Trim();
                    entity.FinalTime = Convert.ToString(row["ZHSJ00"]).Trim();

                    // Both queries in this method select CDA000 as a null literal, so this branch
                    // always stores the "<root></root>" placeholder here.
                    if (row["CDA000"] == DBNull.Value)
                    {
                        entity.CDAContent = "<root></root>";
                    }
                    else
                    {
                        entity.CDAContent = Convert.ToString(row["CDA000"]).Trim();
                    }
                    //待签医生 
                    if (!string.IsNullOrEmpty(row["DQDKYS"].ToString()))
                    {
                        entity.DQDKYS = Convert.ToInt32(row["DQDKYS"]);
                    }
                    // JMHSJ0, WJMC00, PXRQ00 and PXSJ00 are copied only when non-empty, so a null
                    // column keeps the entity's starting value instead of an empty string.
                    if (!string.IsNullOrEmpty(row["JMHSJ0"].ToString()))
                    {
                        entity.JMHSJ0 = row["JMHSJ0"].ToString();
                    }
                    if (!string.IsNullOrEmpty(row["WJMC00"].ToString()))
                    {
                        entity.WJMC00 = row["WJMC00"].ToString();
                    }
                    if (!string.IsNullOrEmpty(row["PXRQ00"].ToString()))
                    {
                        entity.PXRQ00 = row["PXRQ00"].ToString();
                    }
                    if (!string.IsNullOrEmpty(row["PXSJ00"].ToString()))
                    {
                        entity.PXSJ00 = row["PXSJ00"].ToString();
                    }
                    // The stamp date and time are not trimmed, unlike the other date and time
                    // columns; DBNull becomes an empty string.
                    entity.StampDate = Convert.ToString(row["GZRQ00"]);
                    entity.StampTime = Convert.ToString(row["GZSJ00"]);
                    // RYRQ00 comes from the inner-joined ZY_BRXXB0. HBWJMC and HBWSMC come from
                    // the outer-joined ZS_WSHBXX, so they are empty when WSHBID has no match.
                    entity.RYRQ00 = row["RYRQ00"].ToString();
                    entity.WSHBID = row["WSHBID"].ToString();
                    entity.WSQYMC = row["WSQYMC"].ToString();
                    entity.SFHBWS = row["SFHBWS"].ToString();
                    entity.HBWJMC = row["HBWJMC"].ToString();
                    entity.HBWSMC = row["HBWSMC"].ToString();
                    // FLID00 exists only in the classification query; reading it from a row of the
                    // default query would throw ArgumentException. This test must therefore give
                    // the same answer as the one that chose the SQL.
                    if (SystemUtil.GetSystemParameter("ZS_XBLZCFL") != null && SystemUtil.GetSystemParameter("ZS_XBLZCFL").Trim() == "Y")
                    {
                        entity.FLID00 = row["FLID00"].ToString();
                    }
                    list.Add(entity);
                }
            }
            catch (Exception ex)
            {
                // The error is logged with an empty message and the same exception object is
                // rethrown.
                SystemUtil.LogError(ex, "");
                throw ex;
            }
            // With no matching rows, an empty list is returned, not null.
            return list;
        }

        /// <summary>
        /// 获取护理病历文书列表
        /// </summary>
        /// <param name="inHospitalId"></param>
        /// <returns></returns>
        public List<MedicalRecordWritEntity> GetNurseRecordWritListByInpatient(int inHospitalId)
        {
            // Nurse documents: a single-table query on ZS_BLWS00, limited to item codes whose
            // ZS_BLZCXM row has wslb00 = '1'. XMLTYPE.GETCLOBVAL turns the XMLNR0 and CDA000 XML
            // columns into text that Convert.ToString can read. Rows are ordered by the first byte
            // of the item code, then the full code, then sort date and time.
            string sql = "";
            DataSet ds = null;
            List<MedicalRecordWritEntity> list = new List<MedicalRecordWritEntity>();
            try
            {
               
                sql = "SELECT WSID00,ZYID00,BLXMBH,WSMC00,MBBH00," +
                    "CJYSBH,CJYSXM,CJRQ00,CJSJ00,SFXYSH,YGBZ00,WSZT00,TJRQ00,TJSJ00,ZXRDJ0,SHRDJ0,XGZBH0,XGZXM0,XGZDJ0,XGRQ00," +
                    "XGSJ00,XGZBH1,XGZXM1,XGZDJ1,XGRQ01,XGSJ01,DYRBH0,DYRXM0,DYRQ00,DYSJ00,ZHZBH0,ZHZXM0,ZHZDJ0,ZHRQ00,ZHSJ00,SYS.XMLTYPE.GETCLOBVAL(XMLNR0) XMLNR0,SYS.XMLTYPE.GETCLOBVAL(CDA000) CDA000,DQDKYS, WJMC00,PXRQ00,PXSJ00,JMHSJ0,GZRQ00,GZSJ00 " +
                    "FROM ZS_BLWS00 WHERE WSZT00<>'3' AND ZYID00=" + inHospitalId +" and BLXMBH in (select BLXZ00 from zs_blzcxm  where wslb00='1' ) ORDER BY SUBSTRB(BLXMBH,1,1),BLXMBH,PXRQ00,PXSJ00";
                ds = OracleDataAccess.ExecuteDataSet(sql);

                foreach (DataRow row in ds.Tables[0].Rows)
                {
                    MedicalRecordWritEntity entity = new MedicalRecordWritEntity();

                    // The mapping matches the first method, except that there is no template name,
                    // admission date or merge columns, because this query does not select them.
                    entity.WritId = Convert.ToInt32(row["WSID00"]);
                    entity.InHospitalId = Convert.ToInt32(row["ZYID00"]);
                    entity.ItemCode = Convert.ToString(row["BLXMBH"]);
                    entity.WritName = Convert.ToString(row["WSMC00"]).Trim();
                    entity.TemplateId = Convert.ToInt32(row["MBBH00"]);
                    entity.CreatorId = Convert.ToInt32(row["CJYSBH"]);
                    entity.CreatorName = Convert.ToString(row["CJYSXM"]).Trim();
                    entity.CreateDate = Convert.ToString(row["CJRQ00"]).Trim();
                    entity.CreateTime = Convert.ToString(row["CJSJ00"]).Trim();
                    entity.NeedAuditing = Convert.ToString(row["SFXYSH"]).Trim();
                    entity.UpperDoctorAuditingFlag = Convert.ToString(row["YGBZ00"]).Trim();
                    entity.State = Convert.ToString(row["WSZT00"]).Trim();
                    entity.SubmitDate = Convert.ToString(row["TJRQ00"]).Trim();
                    entity.SubmitTime = Convert.ToString(row["TJSJ00"]).Trim();
                    entity.WriteDoctorLevel = Convert.ToInt32(row["ZXRDJ0"]);
                    entity.AuditingDoctorLevel = Convert.ToInt32(row["SHRDJ0"]);
                    if (row["XGZBH0"] == DBNull.Value)
                    {
                        entity.Auditing2DoctorId = 0;
                    }
                    else
                    {
                        entity.Auditing2DoctorId = Convert.ToInt32(row["XGZBH0"]);
                    }
                    entity.Auditing2DoctorName = Convert.ToString(row["XGZXM0"]).Trim();
                    if (row["XGZDJ0"] == DBNull.Value)
                    {
                        entity.Auditing2DoctorLevel = 0;
                    }
                    else
                    {
                        entity.Auditing2DoctorLevel = Convert.ToInt32(row["XGZDJ0"]);
                    }
                    entity.Auditing2Date = Convert.ToString(row["XGRQ00"]).Trim();
                    entity.Auditing2Time = Convert.ToString(row["XGSJ00"]).Trim();
                    if (row["XGZBH1"] == DBNull.Value)
                    {
                        entity.Auditing3DoctorId = 0;
                    }
                    else
                    {
                        entity.Auditing3DoctorId = Convert.ToInt32(row["XGZBH1"]);
                    }
                    entity.Auditing3DoctorName = Convert.ToString(row["XGZXM1"]).Trim();
                    if (row["XGZDJ1"] == DBNull.Value)
                    {
                        entity.Auditing3DoctorLevel = 0;
                    }
                    else
                    {
                        entity.Auditing3DoctorLevel = Convert.ToInt32(row["XGZDJ1"]);
                    }
                    entity.Auditing3Date = Convert.ToString(row["XGRQ01"]).Trim();
                    entity.Auditing3Time = Convert.ToString(row["XGSJ01"]).Trim();
                    if (row["DYRBH0"] == DBNull.Value)
                    {
                        entity.PrinterId = 0;
                    }
                    else
                    {
                        entity.PrinterId = Convert.ToInt32(row["DYRBH0"]);
                    }
                    entity.PrinterName = Convert.ToString(row["DYRXM0"]).Trim();
                    entity.PrintDate = Convert.ToString(row["DYRQ00"]).Trim();
                    entity.PrintTime = Convert.ToString(row["DYSJ00"]).Trim();
                    entity.FinalDoctorId = Convert.ToInt32(row["ZHZBH0"]);
                    entity.FinalDoctorName = Convert.ToString(row["ZHZXM0"]).Trim();
                    entity.FinalDoctorLevel = Convert.ToInt32(row["ZHZDJ0"]);
                    entity.FinalDate = Convert.ToString(row["ZHRQ00"]).Trim();
                    entity.FinalTime = Convert.ToString(row["ZHSJ00"]).Trim();
                    // A null XMLNR0 stays null in this method, while a null CDA000 still gets the
                    // placeholder; callers of this list must handle a null XMLNR0.
                    if (row["XMLNR0"] == DBNull.Value)
                    {
                        entity.XMLNR0 = null;
                    }
                    else
                    {
                        entity.XMLNR0 = Convert.ToString(row["XMLNR0"]).Trim();
                    }
                    // CDA000 is real column data in this query, so the placeholder appears only
                    // for documents whose CDA000 is actually null.
                    if (row["CDA000"] == DBNull.Value)
                    {
                        entity.CDAContent = "<root></root>";
                    }
                    else
                    {
                        entity.CDAContent = Convert.ToString(row["CDA000"]).Trim();
                    }
                    //待签医生 
                    if (!string.IsNullOrEmpty(row["DQDKYS"].ToString()))
                    {
                        entity.DQDKYS = Convert.ToInt32(row["DQDKYS"]);
                    }
                    if (!string.IsNullOrEmpty(row["JMHSJ0"].ToString()))
                    {
                        entity.JMHSJ0 = row["JMHSJ0"].ToString();
                    }
                    if (!string.IsNullOrEmpty(row["WJMC00"].ToString()))
                    {
                        entity.WJMC00 = row["WJMC00"].ToString();
                    }
                    if (!string.IsNullOrEmpty(row["PXRQ00"].ToString()))
                    {
                        entity.PXRQ00 = row["PXRQ00"].ToString();
                    }
                    if (!string.IsNullOrEmpty(row["PXSJ00"].ToString()))
                    {
                        entity.PXSJ00 = row["PXSJ00"].ToString();
                    }
                    // Stamp values are copied without Trim; a null column becomes an empty string.
                    entity.StampDate = Convert.ToString(row["GZRQ00"]);
                    entity.StampTime = Convert.ToString(row["GZSJ00"]);
                    list.Add(entity);
                }
            }
            catch (Exception ex)
            {
                SystemUtil.LogError(ex, "");
                throw ex;
            }
            // An empty list is returned when the patient has no matching nurse documents.
            return list;
        }
        /// <summary>
        /// 获取病历病程病案的文书列表
        /// </summary>
        /// <param name="inHospitalId"></param>
        /// <returns></returns>
        public List<MedicalRecordWritEntity> GetMedicalRecordWritListByInpatientHaveXml(int inHospitalId)
        {
            // Returns every non-'3' document of the patient with both XML columns converted to
            // text, with no joins and no item-category filter. PXRQ00 and PXSJ00 are used only in
            // ORDER BY and are not selected, so the mapping below does not read them.
            string sql = "";
            DataSet ds = null;
            List<MedicalRecordWritEntity> list = new List<MedicalRecordWritEntity>();

            try
            {
                sql = "SELECT WSID00,ZYID00,BLXMBH,WSMC00,MBBH00,CJYSBH,CJYSXM,CJRQ00,CJSJ00,SFXYSH,YGBZ00,WSZT00,TJRQ00,TJSJ00,ZXRDJ0,SHRDJ0,XGZBH0,XGZXM0,XGZDJ0," +
                    "XGRQ00,XGSJ00,XGZBH1,XGZXM1,XGZDJ1,XGRQ01,XGSJ01,DYRBH0,DYRXM0,DYRQ00,DYSJ00,ZHZBH0,ZHZXM0,ZHZDJ0,ZHRQ00,ZHSJ00," +
                    " SYS.XMLTYPE.GETCLOBVAL(XMLNR0) XMLNR0,SYS.XMLTYPE.GETCLOBVAL(CDA000) CDA000,DQDKYS,WJMC00,JMHSJ0,GZRQ00,GZSJ00 FROM ZS_BLWS00 WHERE WSZT00<>'3' AND ZYID00=" + inHospitalId + " ORDER BY SUBSTRB(BLXMBH,1,1),PXRQ00,PXSJ00";
                // The query's single result table is walked row by row, as in the other list
                // methods.
                ds = OracleDataAccess.ExecuteDataSet(sql);

                foreach (DataRow row in ds.Tables[0].Rows)
                {
                    MedicalRecordWritEntity entity = new MedicalRecordWritEntity();

                    // Required integer columns again throw on DBNull; the nullable reviewer and
                    // printer ids fall back to 0 below.
                    entity.WritId = Convert.ToInt32(row["WSID00"]);
                    entity.InHospitalId = Convert.ToInt32(row["ZYID00"]);
                    entity.ItemCode = Convert.ToString(row["BLXMBH"]);
                    entity.WritName = Convert.ToString(row["WSMC00"]).Trim();
                    entity.TemplateId = Convert.ToInt32(row["MBBH00"]);
                    entity.CreatorId = Convert.ToInt32(row["CJYSBH"]);
                    entity.CreatorName = Convert.ToString(row["CJYSXM"]).Trim();
                    entity.CreateDate = Convert.ToString(row["CJRQ00"]).Trim();
                    entity.CreateTime = Convert.ToString(row["CJSJ00"]).Trim();
                    entity.NeedAuditing = Convert.ToString(row["SFXYSH"]).Trim();
                    entity.UpperDoctorAuditingFlag = Convert.ToString(row["YGBZ00"]).Trim();
                    entity.State = Convert.ToString(row["WSZT00"]).Trim();
                    entity.SubmitDate = Convert.ToString(row["TJRQ00"]).Trim();
                    entity.SubmitTime = Convert.ToString(row["TJSJ00"]).Trim();
                    entity.WriteDoctorLevel = Convert.ToInt32(row["ZXRDJ0"]);
                    entity.AuditingDoctorLevel = Convert.ToInt32(row["SHRDJ0"]);
                    if (row["XGZBH0"] == DBNull.Value)
                    {
                        entity.Auditing2DoctorId = 0;
                    }
                    else
                    {
                        entity.Auditing2DoctorId = Convert.ToInt32(row["XGZBH0"]);
                    }
                    entity.Auditing2DoctorName = Convert.ToString(row["XGZXM0"]).Trim();
                    if (row["XGZDJ0"] == DBNull.Value)
                    {
                        entity.Auditing2DoctorLevel = 0;
                    }
                    else
                    {
                        entity.Auditing2DoctorLevel = Convert.ToInt32(row["XGZDJ0"]);
                    }
                    entity.Auditing2Date = Convert.ToString(row["XGRQ00"]).Trim();
                    entity.Auditing2Time = Convert.ToString(row["XGSJ00"]).Trim();
                    if (row["XGZBH1"] == DBNull.Value)
                    {
                        entity.Auditing3DoctorId = 0;
                    }
                    else
                    {
                        entity.Auditing3DoctorId = Convert.ToInt32(row["XGZBH1"]);
                    }
                    entity.Auditing3DoctorName = Convert.ToString(row["XGZXM1"]).Trim();
                    if (row["XGZDJ1"] == DBNull.Value)
                    {
                        entity.Auditing3DoctorLevel = 0;
                    }
                    else
                    {
                        entity.Auditing3DoctorLevel = Convert.ToInt32(row["XGZDJ1"]);
                    }
                    entity.Auditing3Date = Convert.ToString(row["XGRQ01"]).Trim();
                    entity.Auditing3Time = Convert.ToString(row["XGSJ01"]).Trim();
                    if (row["DYRBH0"] == DBNull.Value)
                    {
                        entity.PrinterId = 0;
                    }
                    else
                    {
                        entity.PrinterId = Convert.ToInt32(row["DYRBH0"]);
                    }
                    entity.PrinterName = Convert.ToString(row["DYRXM0"]).Trim();
                    entity.PrintDate = Convert.ToString(row["DYRQ00"]).Trim();
                    entity.PrintTime = Convert.ToString(row["DYSJ00"]).Trim();
                    entity.FinalDoctorId = Convert.ToInt32(row["ZHZBH0"]);
                    entity.FinalDoctorName = Convert.ToString(row["ZHZXM0"]).Trim();
                    entity.FinalDoctorLevel = Convert.ToInt32(row["ZHZDJ0"]);
                    entity.FinalDate = Convert.ToString(row["ZHRQ00"]).Trim();
                    entity.FinalTime = Convert.ToString(row["ZHSJ00"]).Trim();
                    // Here a null XMLNR0 gets the "<root></root>" placeholder, unlike the nurse
                    // list, where it stays null.
                    if (row["XMLNR0"] == DBNull.Value)
                    {
                        entity.XMLNR0 = "<root></root>";
                    }
                    else
                    {
                        entity.XMLNR0 = Convert.ToString(row["XMLNR0"]).Trim();
                    }
                    // A null CDA000 likewise becomes the placeholder, so both XML properties are
                    // non-null in this list.
                    if (row["CDA000"] == DBNull.Value)
                    {
                        entity.CDAContent = "<root></root>";
                    }
                    else
                    {
                        entity.CDAContent = Convert.ToString(row["CDA000"]).Trim();
                    }
                    //待签医生 
                    if (!string.IsNullOrEmpty(row["DQDKYS"].ToString()))
                    {
                        entity.DQDKYS = Convert.ToInt32(row["DQDKYS"]);
                    }
                    // Only JMHSJ0 and WJMC00 are optional copies here, because the sort columns
                    // are not in the result.
                    if (!string.IsNullOrEmpty(row["JMHSJ0"].ToString()))
                    {
                        entity.JMHSJ0 = row["JMHSJ0"].ToString();
                    }
                    if (!string.IsNullOrEmpty(row["WJMC00"].ToString()))
                    {
                        entity.WJMC00 = row["WJMC00"].ToString();
                    }
                    // Stamp date and time are copied untrimmed.
                    entity.StampDate = Convert.ToString(row["GZRQ00"]);
                    entity.StampTime = Convert.ToString(row["GZSJ00"]);
                    list.Add(entity);
                }
            }
            catch (Exception ex)
            {
                SystemUtil.LogError(ex, "");
                throw ex;
            }
            // An empty list is returned when no rows match.
            return list;
        }

        #endregion

        #region 获取病历文书项目字典

        /// <summary>
        /// 获取病历文书项目字典
        /// </summary>
        /// <returns></returns>
        public List<MedicalRecordItemEntity> GetMedicalRecordItemList()
        {
            // The dictionary is loaded only when the shared list is null or empty. A query that
            // returns zero rows leaves an empty list, so the next call queries again.
            if (SystemUtil.MedicalRecordList == null || SystemUtil.MedicalRecordList.Count <= 0)
            {
                // The shared list is assigned before the query runs. If the query or a row
                // conversion throws, the shared list is reset to null, so the next call
                // reloads it instead of returning a partial list.
                SystemUtil.MedicalRecordList = new List<MedicalRecordItemEntity>();
                // These locals exist only on the loading path; a cache hit skips straight to the
                // return.
                string sql = "";
                DataSet ds = null;

                try
                {
                    // Same parameter test as the document list: "Y" after trimming adds FLID00 to
                    // the selected columns. Both queries return only items with XMZT00 = '1',
                    // ordered by PLXH00 and then BLXZ00.
                    if (SystemUtil.GetSystemParameter("ZS_XBLZCFL") != null && SystemUtil.GetSystemParameter("ZS_XBLZCFL").Trim() == "Y")
                    {
                        sql = "select BLXMID,BLXMMC,ZXZDDJ,ZXZGDJ,SHZDDJ,SHZGDJ,SFWY00,BLXZ00,BLGS00,XNJD00,XGSJ00,DYXS00,YBTXSJ,YZTXSJ,ZXSJ00,XGSJ00,SHSJ00,WSBGMC,WSRQH0,WSRQL0,WSSJH0,WSSJL0,XMFL00,MBXYSH,FLID00,BCPDF0,WSXGQX,QZZGDJ  from ZS_BLZCXM where XMZT00='1' order by  PLXH00,BLXZ00";
                    }
                    else
                    {
                        sql = "select BLXMID,BLXMMC,ZXZDDJ,ZXZGDJ,SHZDDJ,SHZGDJ,SFWY00,BLXZ00,BLGS00,XNJD00,XGSJ00,DYXS00,YBTXSJ,YZTXSJ,ZXSJ00,XGSJ00,SHSJ00,WSBGMC,WSRQH0,WSRQL0,WSSJH0,WSSJL0,XMFL00,MBXYSH,BCPDF0,WSXGQX,QZZGDJ  from ZS_BLZCXM where XMZT00='1' order by  PLXH00,BLXZ00";
                    }
                    // The result's first table supplies every dictionary row.
                    ds = OracleDataAccess.ExecuteDataSet(sql);

                    foreach (DataRow row in ds.Tables[0].Rows)
                    {
                        MedicalRecordItemEntity entity = new MedicalRecordItemEntity();
                        // Each Convert.ToInt32 here needs a non-null column; a single null throws,
                        // and the catch block then clears the cache.
                        entity.ItemId = Convert.ToInt32(row["BLXMID"]);
                        entity.ItemName = Convert.ToString(row["BLXMMC"]).Trim();
                        entity.WriteLevel1 = Convert.ToInt32(row["ZXZDDJ"]);
                        entity.WriteLevel2 = Convert.ToInt32(row["ZXZGDJ"]);
                        entity.AuditingLevel1 = Convert.ToInt32(row["SHZDDJ"]);
                        entity.AuditingLevel2 = Convert.ToInt32(row["SHZGDJ"]);
                        // Flag-style columns are kept as trimmed strings; DBNull gives an empty
                        // string.
                        entity.IsOnly = Convert.ToString(row["SFWY00"]).Trim();
                        entity.Code = Convert.ToString(row["BLXZ00"]).Trim();
                        entity.Format = Convert.ToString(row["BLGS00"]).Trim();
                        entity.IsVirture = Convert.ToString(row["XNJD00"]).Trim();
                        entity.ChangeTimeLimit = Convert.ToInt32(row["XGSJ00"]);
                        entity.IsSinglePage = Convert.ToString(row["DYXS00"]).Trim();
                        entity.RemindTime1 = Convert.ToInt32(row["YBTXSJ"]);
                        entity.RemindTime2 = Convert.ToInt32(row["YZTXSJ"]);
                        entity.WriteTimeLimit = Convert.ToInt32(row["ZXSJ00"]);
                        entity.ChangeTimeLimit = Convert.ToInt32(row["XGSJ00"]);
                        entity.AuditingTimeLimit = Convert.ToInt32(row["SHSJ00"]);
                        // These text columns are copied without Trim, so any padding stored in the
                        // database is kept.
                        entity.WSBGMC = Convert.ToString(row["WSBGMC"]);
                        entity.WSRQH0 = Convert.ToString(row["WSRQH0"]);
                        entity.WSRQL0 = Convert.ToString(row["WSRQL0"]);
                        entity.WSSJH0 = Convert.ToString(row["WSSJH0"]);
                        entity.WSSJL0 = Convert.ToString(row["WSSJL0"]);
                        entity.XMFL00 = Convert.ToString(row["XMFL00"]);
                        entity.MBXYSH = Convert.ToString(row["MBXYSH"]);
                        entity.WSXGQX = Convert.ToString(row["WSXGQX"]);
                        // FLID00 is read only when the parameter again trims to "Y", matching the
                        // query chosen above.
                        if (SystemUtil.GetSystemParameter("ZS_XBLZCFL") != null && SystemUtil.GetSystemParameter("ZS_XBLZCFL").Trim() == "Y")
                        {
                            entity.FLID00 = row["FLID00"].ToString();
                        }
                        entity.BCPDF0 = Convert.ToString(row["BCPDF0"]);
                        // An empty or null QZZGDJ maps to -1; for example "3" gives 3 and a null
                        // gives -1. A non-numeric value throws FormatException.
                        entity.SignMaxDoclevel = !string.IsNullOrEmpty(row["QZZGDJ"].ToString()) ? Convert.ToInt32(row["QZZGDJ"]) : -1;
                        // Entities go directly into the shared list, not into a local list that is
                        // assigned afterwards.
                        SystemUtil.MedicalRecordList.Add(entity);
                    }
                }
                catch (Exception ex)
                {
                    SystemUtil.LogError(ex, "");
                    // The exception is rethrown after logging. Rows added before the failure are
                    // dropped from the cache.
                    SystemUtil.MedicalRecordList = null;
                    throw ex;
                }
            }
            // The shared list object itself is returned, so a caller that changes it also changes
            // what later calls receive.
            return SystemUtil.MedicalRecordList;
        }

        #endregion
    }
}
