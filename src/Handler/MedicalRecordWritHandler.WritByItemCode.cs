/*
 * Reads and updates records in table ZS_BLWS00 for MedicalRecordWritHandler through
 * OracleDataAccess, either filling a MedicalRecordWritEntity from the first row that matches or
 * returning a raw DataSet. Each method builds its SQL as text: integer ids are appended as digits,
 * and string inputs pass through EscapeSqlValue before they are put inside quotes. Most reads skip
 * rows whose WSZT00 is '3'; GetMedicalRecordWritContent and UpdaeTime do not apply that filter.
 * Every method logs any exception through Util.SystemUtil.LogError and throws it again, so a
 * failed query or conversion reaches the caller instead of producing a partial result.
 */
using System;
using System.Text;
using System.Data;
using System.Collections.Generic;
using Medical.Common.Data;
using Medical.Entity.Resident;

/// <summary>
/// 病历文书相关处理
/// </summary>
namespace Medical.Common.Handler
{
    public partial class MedicalRecordWritHandler
    {

        /// <summary>
        /// 根据文书ID及就诊Id获取该文书详细信息--以EntryId根据EntryName获取病历内容时不需要获取内容
        /// 末修改时间:2014-12-15
        /// </summary>
        /// <param name="entryId"></param>
        /// <returns></returns>
        public MedicalRecordWritEntity GetMedicalRecordWritById_NoContent(int entryId)
        {
            // The query is built in pieces; entryId is an int, so only digits are appended to the
            // WHERE clause.
            StringBuilder sb = new StringBuilder();
            DataSet ds = null;
            // The entity is created before the query runs, so when no row matches, the caller gets
            // an empty entity rather than null. GetWritByItemCodeAndHospID behaves differently and
            // returns null in that case.
            MedicalRecordWritEntity mrwEntity = new MedicalRecordWritEntity();

            try
            {
                    // The column list leaves out the document content. The content is loaded on
                    // its own by GetMedicalRecordWritContent.
                    sb.Append("select WSID00,A.ZYID00,BLXMBH,WSMC00,MBBH00,CJYSBH,CJYSXM,CJRQ00,CJSJ00,SFXYSH,YGBZ00,WSZT00,TJRQ00,TJSJ00,ZXRDJ0,SHRDJ0,XGZBH0,XGZXM0,");
                    sb.Append("XGZDJ0,XGRQ00,XGSJ00,XGZBH1,XGZXM1,XGZDJ1,XGRQ01,XGSJ01,DYRBH0,DYRXM0,DYRQ00,DYSJ00,ZHZBH0,ZHZXM0,ZHZDJ0,ZHRQ00,ZHSJ00, ");
                    sb.Append("DQDKYS,WJMC00,JMHSJ0,GZRQ00,GZSJ00,B.RYRQ00,a.WSHBID,a.WSQYMC,SFHBWS,D.HBWJMC,D.HBWSMC,DKIP00,PXRQ00,PXSJ00,THYY00,THRQ00,THSJ00,JSRQ00,JSSJ00  FROM ZS_BLWS00 A ");
                    // The inner join drops any writ whose ZYID00 has no row in ZY_BRXXB0. The left
                    // join keeps the writ, but HBWJMC and HBWSMC come back as DBNull when no
                    // ZS_WSHBXX row matches.
                    sb.Append("INNER JOIN ZY_BRXXB0 B ON A.ZYID00=B.ZYID00 ");
                    sb.Append(" LEFT JOIN ZS_WSHBXX  D on A.WSHBID=D.WSHBID ");
                    // Oracle evaluates WSZT00<>'3' as unknown when WSZT00 is NULL, so rows with a
                    // null state are excluded along with state '3'.
                    sb.Append("WHERE WSZT00<>'3' AND WSID00=").Append(entryId);

                    ds = OracleDataAccess.ExecuteDataSet(sb.ToString());
                    // Only the first returned row is mapped, and any later rows are ignored.
                    if (ds.Tables[0].Rows.Count > 0)
                    {
                        DataRow row = ds.Tables[0].Rows[0];

                        // Convert.ToInt32 throws InvalidCastException on DBNull. Every integer
                        // column read without a DBNull check must therefore be non-null, or the
                        // catch block logs the error and rethrows it. Convert.ToString turns
                        // DBNull into an empty string, so the chained Trim calls do not fail.
                        mrwEntity.WritId = Convert.ToInt32(row["WSID00"]);
                        mrwEntity.InHospitalId = Convert.ToInt32(row["ZYID00"]);
                        mrwEntity.ItemCode = Convert.ToString(row["BLXMBH"]);
                        mrwEntity.WritName = Convert.ToString(row["WSMC00"]).Trim();
                        mrwEntity.TemplateId = Convert.ToInt32(row["MBBH00"]);
                        mrwEntity.CreatorId = Convert.ToInt32(row["CJYSBH"]);
                        mrwEntity.CreatorName = Convert.ToString(row["CJYSXM"]).Trim();
                        mrwEntity.CreateDate = Convert.ToString(row["CJRQ00"]).Trim();
                        mrwEntity.CreateTime = Convert.ToString(row["CJSJ00"]).Trim();
                        mrwEntity.NeedAuditing = Convert.ToString(row["SFXYSH"]).Trim();
                        mrwEntity.UpperDoctorAuditingFlag = Convert.ToString(row["YGBZ00"]).Trim();
                        mrwEntity.State = Convert.ToString(row["WSZT00"]).Trim();
                        mrwEntity.SubmitDate = Convert.ToString(row["TJRQ00"]).Trim();
                        mrwEntity.SubmitTime = Convert.ToString(row["TJSJ00"]).Trim();
                        mrwEntity.WriteDoctorLevel = Convert.ToInt32(row["ZXRDJ0"]);
                        mrwEntity.AuditingDoctorLevel = Convert.ToInt32(row["SHRDJ0"]);

                        // The second and third reviewer ids and levels and the printer id fall
                        // back to 0 when the column is DBNull. The final doctor's id and level
                        // below have no such fallback.
                        if (row["XGZBH0"] == DBNull.Value)
                        {
                            mrwEntity.Auditing2DoctorId = 0;
                        }
                        else
                        {
                            mrwEntity.Auditing2DoctorId = Convert.ToInt32(row["XGZBH0"]);
                        }
                        mrwEntity.Auditing2DoctorName = Convert.ToString(row["XGZXM0"]).Trim();
                        if (row["XGZDJ0"] == DBNull.Value)
                        {
                            mrwEntity.Auditing2DoctorLevel = 0;
                        }
                        else
                        {
                            mrwEntity.Auditing2DoctorLevel = Convert.ToInt32(row["XGZDJ0"]);
                        }
                        mrwEntity.Auditing2Date = Convert.ToString(row["XGRQ00"]).Trim();
                        mrwEntity.Auditing2Time = Convert.ToString(row["XGSJ00"]).Trim();

                        if (row["XGZBH1"] == DBNull.Value)
                        {
                            mrwEntity.Auditing3DoctorId = 0;
                        }
                        else
                        {
                            mrwEntity.Auditing3DoctorId = Convert.ToInt32(row["XGZBH1"]);
                        }
                        mrwEntity.Auditing3DoctorName = Convert.ToString(row["XGZXM1"]).Trim();
                        if (row["XGZDJ1"] == DBNull.Value)
                        {
                            mrwEntity.Auditing3DoctorLevel = 0;
                        }
                        else
                        {
                            mrwEntity.Auditing3DoctorLevel = Convert.ToInt32(row["XGZDJ1"]);
                        }
                        mrwEntity.Auditing3Date = Convert.ToString(row["XGRQ01"]).Trim();
                        mrwEntity.Auditing3Time = Convert.ToString(row["XGSJ01"]).Trim();

                        if (row["DYRBH0"] == DBNull.Value)
                        {
                            mrwEntity.PrinterId = 0;
                        }
                        else
                        {
                            mrwEntity.PrinterId = Convert.ToInt32(row["DYRBH0"]);
                        }
                        mrwEntity.PrinterName = Convert.ToString(row["DYRXM0"]).Trim();
                        mrwEntity.PrintDate = Convert.ToString(row["DYRQ00"]).Trim();
                        mrwEntity.PrintTime = Convert.ToString(row["DYSJ00"]).Trim();

                        mrwEntity.FinalDoctorId = Convert.ToInt32(row["ZHZBH0"]);
                        mrwEntity.FinalDoctorName = Convert.ToString(row["ZHZXM0"]).Trim();
                        mrwEntity.FinalDoctorLevel = Convert.ToInt32(row["ZHZDJ0"]);
                        mrwEntity.FinalDate = Convert.ToString(row["ZHRQ00"]).Trim();
                        mrwEntity.FinalTime = Convert.ToString(row["ZHSJ00"]).Trim();
                        // DBNull.ToString() is empty, so a null column skips the assignment, and
                        // the property keeps whatever value the new entity already had.
                        if (!string.IsNullOrEmpty(row["DQDKYS"].ToString()))
                        {
                            mrwEntity.DQDKYS = Convert.ToInt32(row["DQDKYS"]);
                        }
                        if (!string.IsNullOrEmpty(row["JMHSJ0"].ToString()))
                        {
                            mrwEntity.JMHSJ0 = row["JMHSJ0"].ToString();
                        }
                        if (!string.IsNullOrEmpty(row["WJMC00"].ToString()))
                        {
                            mrwEntity.WJMC00 = row["WJMC00"].ToString();
                        }
                        // Unlike most text columns above, the stamp date and time are stored
                        // without Trim, so any padding from the database is kept.
                        mrwEntity.StampDate = Convert.ToString(row["GZRQ00"]);
                        mrwEntity.StampTime = Convert.ToString(row["GZSJ00"]);
                        // RYRQ00 is the only value here that comes from the joined ZY_BRXXB0 row.
                        mrwEntity.RYRQ00 = Convert.ToString(row["RYRQ00"]);
                        mrwEntity.WSHBID = row["WSHBID"].ToString();
                        mrwEntity.WSQYMC = row["WSQYMC"].ToString();
                        mrwEntity.SFHBWS = row["SFHBWS"].ToString();
                        // These two values come from the left-joined ZS_WSHBXX. They become empty
                        // strings when no merge row matches, because DBNull.ToString() is empty.
                        mrwEntity.HBWJMC = row["HBWJMC"].ToString();
                        mrwEntity.HBWSMC = row["HBWSMC"].ToString();
                        mrwEntity.DKIP00 = row["DKIP00"].ToString();
                        mrwEntity.PXRQ00 = row["PXRQ00"].ToString();
                        mrwEntity.PXSJ00 = row["PXSJ00"].ToString();
                        mrwEntity.THYY00 = row["THYY00"].ToString();
                        mrwEntity.THRQ00 = row["THRQ00"].ToString();
                        mrwEntity.THSJ00 = row["THSJ00"].ToString();
                        mrwEntity.JSRQ00 = row["JSRQ00"].ToString();
                        mrwEntity.JSSJ00 = row["JSSJ00"].ToString();
                    }
            }
            catch (Exception e)
            {
                // The message passed to the log is empty; the exception object carries all the
                // detail.
                Util.SystemUtil.LogError(e, "");
                throw e;
            }
            return mrwEntity;
        }

        #region [根据文书Id获取文书内容]

        /// <summary>
        /// 根据文书Id获取文书内容
        /// </summary>
        /// <param name="entryId"></param>
        /// <returns></returns>
        public string GetMedicalRecordWritContent(int entryId)
        {
            StringBuilder sb = new StringBuilder();
            DataSet ds = null;
            // The entity only holds the mapped values, and the method returns just its Content.
            MedicalRecordWritEntity mrwEntity = new MedicalRecordWritEntity();

            try
            {
                // GETCLOBVAL turns the XMLType column into CLOB text that the data provider can
                // return as a string. The alias keeps the name WSNR00, so row["WSNR00"] still
                // finds it.
                sb.Append("select WSID00,ZYID00,SYS.XMLTYPE.GETCLOBVAL(WSNR00) WSNR00");
                sb.Append(" from ZS_BLWS00  ");
                // This read has no WSZT00 filter, so it also returns content for writs in state
                // '3'.
                sb.Append(" where WSID00=").Append(entryId);

                ds = OracleDataAccess.ExecuteDataSet(sb.ToString());
                if (ds.Tables[0].Rows.Count > 0)
                {
                    DataRow row = ds.Tables[0].Rows[0];

                    mrwEntity.WritId = Convert.ToInt32(row["WSID00"]);
                    mrwEntity.InHospitalId = Convert.ToInt32(row["ZYID00"]);
                    // A DBNull content becomes an empty string through Convert.ToString.
                    mrwEntity.Content = Convert.ToString(row["WSNR00"]);
                }
            }
            catch (Exception e)
            {
                Util.SystemUtil.LogError(e, "");
                throw e;
            }
            // When no row matches, the result is whatever Content the new entity held by default.
            return mrwEntity.Content;
        }

        #endregion





        #region [Update制作完成时间]

        public void UpdaeTime(int wsid)
        {
            try
            {
                // JSRQ00 and JSSJ00 are written as quoted text taken from
                // Util.SystemUtil.BeginDate and BeginTime. GetWritByItemCodeAndWritID later slices
                // JSRQ00 at characters 1–4, 5–6 and 7–8, so it expects a compact eight-character
                // date.
                string sql = "UPDATE ZS_BLWS00 SET JSRQ00='" + Util.SystemUtil.BeginDate + "',JSSJ00='" + Util.SystemUtil.BeginTime + "' WHERE WSID00=" + wsid;

                // The number of affected rows is not checked, so a wsid that matches no writ
                // finishes without any error.
                OracleDataAccess.ExecuteNoneQuery(sql);
            }
            catch (Exception ex)
            {
                Util.SystemUtil.LogError(ex, "");
                throw ex;
            }
        }

        #endregion
        #region [根据储存项目信息和就诊Id查看父页WritName列表]
        /// <summary>
        /// 根据储存项目信息和就诊Id查看父页WritName列表 
        /// </summary>
        /// <param name="inHospitalId"></param>
        /// <param name="itemCode"></param>
        /// <returns></returns>
        public DataSet GetWritByItemCodeAndWritID(int inHospitalId, string itemCode, int WritID)
        {
            DataSet ds = null;
            try
            {
                //根据ICode在病历储存项目列表里面查出病历的父子页同存信息
                List<MedicalRecordItemEntity> mriEntity = new List<MedicalRecordItemEntity>();
                // Only the first item's IsSinglePage decides which query runs. If the list is
                // empty, no query runs, and the method returns a null DataSet.
                mriEntity = GetMedicalRecordItemList(itemCode);

                if (mriEntity.Count > 0)
                {
                    // Both branches return the same four columns: YSZMC0 from ZS_BLXX01, and
                    // DKIP00, DQDKYS and the combined end date and time JSRQSJ from the writs.
                    string sql = "";
                    //是否父子页
                    if (mriEntity[0].IsSinglePage == "0")
                    {
                        //不是父子页的情况
                        sql = " SELECT YSZMC0,DKIP00,DQDKYS,JSRQSJ FROM ( SELECT DKIP00,DQDKYS,ZYID00, MAX(DECODE(JSRQ00,NULL,NULL,SUBSTR(JSRQ00,1,4)||'-'||SUBSTR(JSRQ00,5,2)||'-'||SUBSTR(JSRQ00,7,2))||' '||JSSJ00) JSRQSJ,SFHBWS FROM ZS_BLWS00 WHERE ZYID00="
                            + inHospitalId + " AND WSZT00<>'3' AND trim(DKIP00) is not null  and dqdkys<>0 and BLXMBH like '" + EscapeSqlValue(itemCode.Substring(0, 1)) + "%' GROUP BY SFHBWS,DKIP00,DQDKYS,ZYID00 "
                            + ")T INNER JOIN ZS_BLXX01 A ON T.ZYID00 =A.ZYID00 where trim(JSRQSJ) is not null ";
                        // Rows are kept only if DKIP00 is not blank and DQDKYS is not 0. The outer
                        // filter drops rows whose JSRQSJ trims to nothing. Oracle treats a NULL in
                        // || as empty, so a null JSRQ00 and a null JSSJ00 give ' ', which trims to
                        // NULL and is excluded.
                        ds = OracleDataAccess.ExecuteDataSet(sql);

                    }
                    else
                    {//是父子页的情况
                        // This branch does no grouping and looks at only the writ whose WSID00
                        // equals WritID; itemCode was used only to choose the branch. The same
                        // date reformatting, the DKIP00 and DQDKYS conditions and the blank JSRQSJ
                        // filter apply to that single row.
                        sql = " select yszmc0,dkip00,DQDKYS,JSRQSJ from (select DKIP00,DQDKYS,zyid00, decode(JSRQ00,null,null,substr(JSRQ00,1,4)||'-'||substr(JSRQ00,5,2)||'-'||substr(JSRQ00,7,2))||' '||JSSJ00 JSRQSJ,sfhbws from zs_blws00 where zyid00="
                            + inHospitalId + " and wszt00<>'3' and WSID00=" + WritID + " AND trim(DKIP00) is not null and dqdkys<>0  "
                            + " )T inner join zs_blxx01 a on t.zyid00 =a.zyid00 where  trim(JSRQSJ) is not null ";
                        ds = OracleDataAccess.ExecuteDataSet(sql);
                    }
                }
            }
            catch (Exception ex)
            {
                Util.SystemUtil.LogError(ex, "");
                throw ex;
            }
            return ds;
        }
        #endregion

        #region [根据就诊Id和病历储存项目编码获取该病历指定项目详细信息]
        /// <summary>
        /// 根据就诊Id和病历储存项目编码获取该病历指定项目详细信息 
        /// </summary>
        /// <param name="inHospitalId"></param>
        /// <param name="itemCode"></param>
        /// <returns></returns>
        public MedicalRecordWritEntity GetWritByItemCodeAndHospID(int inHospitalId, string itemCode)
        {
            StringBuilder sb = new StringBuilder();
            DataSet ds = null;
            // This method returns null when no non-deleted writ of that item exists for the
            // admission, and callers must check for it.
            MedicalRecordWritEntity mrwEntity=null;
            try
            {
                    sb.Append("SELECT WSID00,ZYID00,BLXMBH,WSMC00,MBBH00,CJYSBH,CJYSXM,CJRQ00,CJSJ00,SFXYSH,YGBZ00,WSZT00,TJRQ00,TJSJ00,ZXRDJ0,SHRDJ0,XGZBH0,XGZXM0,");
                    sb.Append("XGZDJ0,XGRQ00,XGSJ00,XGZBH1,XGZXM1,XGZDJ1,XGRQ01,XGSJ01,DYRBH0,DYRXM0,DYRQ00,DYSJ00,ZHZBH0,ZHZXM0,ZHZDJ0,ZHRQ00,ZHSJ00, ");
                    // Selecting null AS XMLNR0 keeps the column in the result without fetching XML
                    // content. With this query the DBNull check below always takes the null
                    // branch.
                    sb.Append(" null AS XMLNR0,DQDKYS,WJMC00,JMHSJ0,GZRQ00,GZSJ00 FROM ZS_BLWS00  ");
                    // BLXMBH must equal itemCode exactly. A null itemCode becomes BLXMBH='', which
                    // Oracle compares as NULL, so nothing matches. With no ORDER BY, the database
                    // decides which matching row comes first.
                    sb.Append(" WHERE WSZT00<>'3' AND ZYID00=" + inHospitalId + " AND BLXMBH='" + EscapeSqlValue(itemCode) + "'");


                    // Only the first row is mapped, even when the admission has several writs with
                    // the same item code.
                    ds = OracleDataAccess.ExecuteDataSet(sb.ToString());
                    if (ds.Tables[0].Rows.Count > 0)
                    {
                        mrwEntity = new MedicalRecordWritEntity();

                        DataRow row = ds.Tables[0].Rows[0];

                        mrwEntity.WritId = Convert.ToInt32(row["WSID00"]);
                        mrwEntity.InHospitalId = Convert.ToInt32(row["ZYID00"]);
                        mrwEntity.ItemCode = Convert.ToString(row["BLXMBH"]);
                        mrwEntity.WritName = Convert.ToString(row["WSMC00"]).Trim();
                        mrwEntity.TemplateId = Convert.ToInt32(row["MBBH00"]);
                        mrwEntity.CreatorId = Convert.ToInt32(row["CJYSBH"]);
                        mrwEntity.CreatorName = Convert.ToString(row["CJYSXM"]).Trim();
                        mrwEntity.CreateDate = Convert.ToString(row["CJRQ00"]).Trim();
                        mrwEntity.CreateTime = Convert.ToString(row["CJSJ00"]).Trim();
                        mrwEntity.NeedAuditing = Convert.ToString(row["SFXYSH"]).Trim();
                        mrwEntity.UpperDoctorAuditingFlag = Convert.ToString(row["YGBZ00"]).Trim();
                        mrwEntity.State = Convert.ToString(row["WSZT00"]).Trim();
                        mrwEntity.SubmitDate = Convert.ToString(row["TJRQ00"]).Trim();
                        mrwEntity.SubmitTime = Convert.ToString(row["TJSJ00"]).Trim();
                        mrwEntity.WriteDoctorLevel = Convert.ToInt32(row["ZXRDJ0"]);
                        mrwEntity.AuditingDoctorLevel = Convert.ToInt32(row["SHRDJ0"]);

                        if (row["XGZBH0"] == DBNull.Value)
                        {
                            mrwEntity.Auditing2DoctorId = 0;
                        }
                        else
                        {
                            mrwEntity.Auditing2DoctorId = Convert.ToInt32(row["XGZBH0"]);
                        }
                        mrwEntity.Auditing2DoctorName = Convert.ToString(row["XGZXM0"]).Trim();
                        if (row["XGZDJ0"] == DBNull.Value)
                        {
                            mrwEntity.Auditing2DoctorLevel = 0;
                        }
                        else
                        {
                            mrwEntity.Auditing2DoctorLevel = Convert.ToInt32(row["XGZDJ0"]);
                        }
                        mrwEntity.Auditing2Date = Convert.ToString(row["XGRQ00"]).Trim();
                        mrwEntity.Auditing2Time = Convert.ToString(row["XGSJ00"]).Trim();

                        if (row["XGZBH1"] == DBNull.Value)
                        {
                            mrwEntity.Auditing3DoctorId = 0;
                        }
                        else
                        {
                            mrwEntity.Auditing3DoctorId = Convert.ToInt32(row["XGZBH1"]);
                        }
                        mrwEntity.Auditing3DoctorName = Convert.ToString(row["XGZXM1"]).Trim();
                        if (row["XGZDJ1"] == DBNull.Value)
                        {
                            mrwEntity.Auditing3DoctorLevel = 0;
                        }
                        else
                        {
                            mrwEntity.Auditing3DoctorLevel = Convert.ToInt32(row["XGZDJ1"]);
                        }
                        mrwEntity.Auditing3Date = Convert.ToString(row["XGRQ01"]).Trim();
                        mrwEntity.Auditing3Time = Convert.ToString(row["XGSJ01"]).Trim();

                        if (row["DYRBH0"] == DBNull.Value)
                        {
                            mrwEntity.PrinterId = 0;
                        }
                        else
                        {
                            mrwEntity.PrinterId = Convert.ToInt32(row["DYRBH0"]);
                        }
                        mrwEntity.PrinterName = Convert.ToString(row["DYRXM0"]).Trim();
                        mrwEntity.PrintDate = Convert.ToString(row["DYRQ00"]).Trim();
                        mrwEntity.PrintTime = Convert.ToString(row["DYSJ00"]).Trim();

                        mrwEntity.FinalDoctorId = Convert.ToInt32(row["ZHZBH0"]);
                        mrwEntity.FinalDoctorName = Convert.ToString(row["ZHZXM0"]).Trim();
                        mrwEntity.FinalDoctorLevel = Convert.ToInt32(row["ZHZDJ0"]);
                        mrwEntity.FinalDate = Convert.ToString(row["ZHRQ00"]).Trim();
                        mrwEntity.FinalTime = Convert.ToString(row["ZHSJ00"]).Trim();
                        // This DBNull check maps the always-null column above to a null XMLNR0.
                        if (row["XMLNR0"] == DBNull.Value)
                        {
                            mrwEntity.XMLNR0 = null;
                        }
                        else
                        {
                            mrwEntity.XMLNR0 = Convert.ToString(row["XMLNR0"]).Trim();
                        }
                        // DQDKYS, JMHSJ0 and WJMC00 are assigned only when non-empty, the same way
                        // as in GetMedicalRecordWritById_NoContent.
                        if (!string.IsNullOrEmpty(row["DQDKYS"].ToString()))
                        {
                            mrwEntity.DQDKYS = Convert.ToInt32(row["DQDKYS"]);
                        }
                        if (!string.IsNullOrEmpty(row["JMHSJ0"].ToString()))
                        {
                            mrwEntity.JMHSJ0 = row["JMHSJ0"].ToString();
                        }
                        if (!string.IsNullOrEmpty(row["WJMC00"].ToString()))
                        {
                            mrwEntity.WJMC00 = row["WJMC00"].ToString();
                        }
                        mrwEntity.StampDate = Convert.ToString(row["GZRQ00"]);
                        mrwEntity.StampTime = Convert.ToString(row["GZSJ00"]);
                    }
            }
            catch (Exception e)
            {
                Util.SystemUtil.LogError(e, "");
                throw e;
            }
            return mrwEntity;
        }
        #endregion

        #region [根据储存项目信息和就诊Id查看父页病历信息]
        /// <summary>
        ///  根据储存项目信息和就诊Id查看父页病历信息
        ///  【专用于查看父页病历信息】
        /// </summary>
        /// <param name="inHospitalId"></param>
        /// <param name="itemCode"></param>
        /// <returns></returns>
        public MedicalRecordWritEntity GetAutoBuildWritByItemCodeAndHospID(int inHospitalId, string itemCode, string desItemCode)
        {
            StringBuilder sb = new StringBuilder();
            DataSet ds = null;
            MedicalRecordWritEntity mrwEntity = null;
            try
            {
                // Unlike GetWritByItemCodeAndHospID, this query loads the real XMLNR0 content as a
                // CLOB and also returns SFHBWS, WSQYMC and WSHBID.
                sb.Append("SELECT WSID00,ZYID00,BLXMBH,WSMC00,MBBH00,CJYSBH,CJYSXM,CJRQ00,CJSJ00,SFXYSH,YGBZ00,WSZT00,TJRQ00,TJSJ00,ZXRDJ0,SHRDJ0,XGZBH0,XGZXM0,");
                sb.Append("XGZDJ0,XGRQ00,XGSJ00,XGZBH1,XGZXM1,XGZDJ1,XGRQ01,XGSJ01,DYRBH0,DYRXM0,DYRQ00,DYSJ00,ZHZBH0,ZHZXM0,ZHZDJ0,ZHRQ00,ZHSJ00, ");
                sb.Append(" SYS.XMLTYPE.GETCLOBVAL(XMLNR0) XMLNR0,DQDKYS,WJMC00,JMHSJ0,GZRQ00,GZSJ00,SFHBWS,WSQYMC,WSHBID FROM ZS_BLWS00  ");
                sb.Append(" WHERE WSZT00<>'3' AND ZYID00=" + inHospitalId);
                // For either of these two item codes, the filter takes both codes, so whichever of
                // the two sorts first is returned.
                if (itemCode == MedicalRecordItemCode.日常病程记录 || itemCode == MedicalRecordItemCode.上级医师查房记录)
                {
                    //这里32,33是同用的，只有不同的病程，所以把32,33存到了父页中
                    sb.Append(" AND BLXMBH in ('32','33')");
                }
                else
                {
                    // Any other item code must match exactly after its quotes are escaped.
                    sb.Append(" AND BLXMBH ='" + EscapeSqlValue(itemCode) + "'");
                }
                // The sort is ascending only when desItemCode is 出院记录 and itemCode is neither of
                // the two codes above. Because row 0 is taken, that branch returns the earliest
                // writ. Every other case sorts descending and returns the latest.
                if (desItemCode == MedicalRecordItemCode.出院记录 && itemCode != MedicalRecordItemCode.日常病程记录 && itemCode != MedicalRecordItemCode.上级医师查房记录)//是生成病历并且不是病程
                {
                    // Only the first five characters of PXSJ00 are compared, so two writs whose
                    // times agree on those characters tie there, and CJSJ00 decides. Oracle puts
                    // NULL keys last in ascending order.
                    sb.Append(" order by PXRQ00,substr(PXSJ00,1,5),CJSJ00");//顺序
                }
                else//非自动生成病历   因子页书写时间早的不容易导入到父页，所以都用倒叙
                {
                    // In descending order Oracle puts NULL keys first by default, so a writ with
                    // no PXRQ00 is picked ahead of any dated one.
                    sb.Append(" order by PXRQ00 desc, substr(PXSJ00,1,5) desc, CJSJ00 desc");//倒序
                }
           

                ds = OracleDataAccess.ExecuteDataSet(sb.ToString());
                // The method returns null when no row matches, including when the only matches are
                // in state '3'.
                if (ds.Tables[0].Rows.Count > 0)
                {
                    mrwEntity = new MedicalRecordWritEntity();

                    DataRow row = ds.Tables[0].Rows[0];

                    mrwEntity.WritId = Convert.ToInt32(row["WSID00"]);
                    mrwEntity.InHospitalId = Convert.ToInt32(row["ZYID00"]);
                    mrwEntity.ItemCode = Convert.ToString(row["BLXMBH"]);
                    mrwEntity.WritName = Convert.ToString(row["WSMC00"]).Trim();
                    mrwEntity.TemplateId = Convert.ToInt32(row["MBBH00"]);
                    mrwEntity.CreatorId = Convert.ToInt32(row["CJYSBH"]);
                    mrwEntity.CreatorName = Convert.ToString(row["CJYSXM"]).Trim();
                    mrwEntity.CreateDate = Convert.ToString(row["CJRQ00"]).Trim();
                    mrwEntity.CreateTime = Convert.ToString(row["CJSJ00"]).Trim();
                    mrwEntity.NeedAuditing = Convert.ToString(row["SFXYSH"]).Trim();
                    mrwEntity.UpperDoctorAuditingFlag = Convert.ToString(row["YGBZ00"]).Trim();
                    mrwEntity.State = Convert.ToString(row["WSZT00"]).Trim();
                    mrwEntity.SubmitDate = Convert.ToString(row["TJRQ00"]).Trim();
                    mrwEntity.SubmitTime = Convert.ToString(row["TJSJ00"]).Trim();
                    mrwEntity.WriteDoctorLevel = Convert.ToInt32(row["ZXRDJ0"]);
                    mrwEntity.AuditingDoctorLevel = Convert.ToInt32(row["SHRDJ0"]);

                    if (row["XGZBH0"] == DBNull.Value)
                    {
                        mrwEntity.Auditing2DoctorId = 0;
                    }
                    else
                    {
                        mrwEntity.Auditing2DoctorId = Convert.ToInt32(row["XGZBH0"]);
                    }
                    mrwEntity.Auditing2DoctorName = Convert.ToString(row["XGZXM0"]).Trim();
                    if (row["XGZDJ0"] == DBNull.Value)
                    {
                        mrwEntity.Auditing2DoctorLevel = 0;
                    }
                    else
                    {
                        mrwEntity.Auditing2DoctorLevel = Convert.ToInt32(row["XGZDJ0"]);
                    }
                    mrwEntity.Auditing2Date = Convert.ToString(row["XGRQ00"]).Trim();
                    mrwEntity.Auditing2Time = Convert.ToString(row["XGSJ00"]).Trim();

                    if (row["XGZBH1"] == DBNull.Value)
                    {
                        mrwEntity.Auditing3DoctorId = 0;
                    }
                    else
                    {
                        mrwEntity.Auditing3DoctorId = Convert.ToInt32(row["XGZBH1"]);
                    }
                    mrwEntity.Auditing3DoctorName = Convert.ToString(row["XGZXM1"]).Trim();
                    if (row["XGZDJ1"] == DBNull.Value)
                    {
                        mrwEntity.Auditing3DoctorLevel = 0;
                    }
                    else
                    {
                        mrwEntity.Auditing3DoctorLevel = Convert.ToInt32(row["XGZDJ1"]);
                    }
                    mrwEntity.Auditing3Date = Convert.ToString(row["XGRQ01"]).Trim();
                    mrwEntity.Auditing3Time = Convert.ToString(row["XGSJ01"]).Trim();

                    if (row["DYRBH0"] == DBNull.Value)
                    {
                        mrwEntity.PrinterId = 0;
                    }
                    else
                    {
                        mrwEntity.PrinterId = Convert.ToInt32(row["DYRBH0"]);
                    }
                    mrwEntity.PrinterName = Convert.ToString(row["DYRXM0"]).Trim();
                    mrwEntity.PrintDate = Convert.ToString(row["DYRQ00"]).Trim();
                    mrwEntity.PrintTime = Convert.ToString(row["DYSJ00"]).Trim();

                    mrwEntity.FinalDoctorId = Convert.ToInt32(row["ZHZBH0"]);
                    mrwEntity.FinalDoctorName = Convert.ToString(row["ZHZXM0"]).Trim();
                    mrwEntity.FinalDoctorLevel = Convert.ToInt32(row["ZHZDJ0"]);
                    mrwEntity.FinalDate = Convert.ToString(row["ZHRQ00"]).Trim();
                    mrwEntity.FinalTime = Convert.ToString(row["ZHSJ00"]).Trim();
                    // XMLNR0 is trimmed when present, so leading or trailing whitespace in the XML
                    // text is lost.
                    if (row["XMLNR0"] == DBNull.Value)
                    {
                        mrwEntity.XMLNR0 = null;
                    }
                    else
                    {
                        mrwEntity.XMLNR0 = Convert.ToString(row["XMLNR0"]).Trim();
                    }
                    if (!string.IsNullOrEmpty(row["DQDKYS"].ToString()))
                    {
                        mrwEntity.DQDKYS = Convert.ToInt32(row["DQDKYS"]);
                    }
                    if (!string.IsNullOrEmpty(row["JMHSJ0"].ToString()))
                    {
                        mrwEntity.JMHSJ0 = row["JMHSJ0"].ToString();
                    }
                    if (!string.IsNullOrEmpty(row["WJMC00"].ToString()))
                    {
                        mrwEntity.WJMC00 = row["WJMC00"].ToString();
                    }
                    mrwEntity.StampDate = Convert.ToString(row["GZRQ00"]);
                    mrwEntity.StampTime = Convert.ToString(row["GZSJ00"]);
                    // These three values become empty strings rather than null when their columns
                    // are DBNull.
                    mrwEntity.SFHBWS = Convert.ToString(row["SFHBWS"]);
                    mrwEntity.WSQYMC = Convert.ToString(row["WSQYMC"]);
                    mrwEntity.WSHBID = Convert.ToString(row["WSHBID"]);
                }
            }
            catch (Exception e)
            {
                Util.SystemUtil.LogError(e, "");
                throw e;
            }
            return mrwEntity;
        }
        #endregion

        /// <summary>
        /// 转义SQL字符串中的单引号
        /// </summary>
        private static string EscapeSqlValue(string value)
        {
            // Each single quote is doubled so the value stays inside its quoted SQL literal; "a'b"
            // becomes "a''b". Null passes through as null, and string concatenation then renders
            // it as an empty string.
            return value == null ? null : value.Replace("'", "''");
        }
    }
}
