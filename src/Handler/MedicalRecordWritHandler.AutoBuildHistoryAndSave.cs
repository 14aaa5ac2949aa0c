/*
 * Reads, inserts and updates rows of the ZS_BLWS00 document table through OracleDataAccess, with
 * look-ups into ZS_BLXX01 and ZS_BLZCXM for a patient's admissions and the item names of their
 * documents. The two list readers build one SQL string and bind BLXMBH only when a single item
 * code is asked for. They then copy each row into a MedicalRecordWritEntity, turning NULL in the
 * optional reviewer and printer columns into 0. The DataTable readers hand back the first result
 * table as it is, and AddMedicalRecordWrit and ChangeMedicalRecordWrit write the entity before
 * passing it to UpdateWritCDAContent. Every query on ZS_BLWS00 skips rows whose WSZT00 is 3, and
 * every method that touches the database logs a failure through SystemUtil.LogError and rethrows
 * it.
 */
using Medical.Common.Data;
using Medical.Common.Util;
using Medical.Entity.Resident;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Data.OracleClient;
using System.Text;

namespace Medical.Common.Handler
{
    /// <summary>
    /// 病历文书处理类
    /// </summary>
    public partial class MedicalRecordWritHandler
    {
        /// <summary>
        /// 根据项目信息获取需要自动创建的文书列表
        /// </summary>
        /// <param name="inHospitalId">住院号</param>
        /// <param name="itemCode">医疗项目文书编码</param>
        /// <returns></returns>
        public List<MedicalRecordWritEntity> GetAutoBuildWritListByItemCodeAndHospID(int inHospitalId, string itemCode)
        {
            // The list is created up front, so a query with no rows returns an empty list rather
            // than null.
            List<MedicalRecordWritEntity> returnList = new List<MedicalRecordWritEntity>();
            StringBuilder sqlBuilder = new StringBuilder();
            DataSet ds = null;
            MedicalRecordWritEntity medicalRecordWritEntity = null;
            try
            {
                // Stays null when the two-code branch below is taken, and that null later selects
                // the ExecuteDataSet overload without parameters.
                DbParameter[] parms = null;
                sqlBuilder.Append("SELECT WSID00,ZYID00,BLXMBH,WSMC00,MBBH00,CJYSBH,CJYSXM,CJRQ00,CJSJ00,SFXYSH,YGBZ00,WSZT00,TJRQ00,TJSJ00,ZXRDJ0,SHRDJ0,XGZBH0,XGZXM0,");
                sqlBuilder.Append("XGZDJ0,XGRQ00,XGSJ00,XGZBH1,XGZXM1,XGZDJ1,XGRQ01,XGSJ01,DYRBH0,DYRXM0,DYRQ00,DYSJ00,ZHZBH0,ZHZXM0,ZHZDJ0,ZHRQ00,ZHSJ00, ");
                // XMLNR0 is selected as a literal null, so every entity built here gets XMLNR0 =
                // null and the XML content is never fetched; GetAutoBuildWritListByXml is the
                // reader that returns it.
                sqlBuilder.Append(" null AS XMLNR0,DQDKYS,WJMC00,JMHSJ0,PXRQ00,PXSJ00,GZRQ00,GZSJ00,WSHBID,WSQYMC,SFHBWS FROM ZS_BLWS00  ");
                // inHospitalId is an int, so it is appended as digits and compared with ZYID00
                // directly, while rows whose WSZT00 is '3' are excluded.
                sqlBuilder.Append(" WHERE WSZT00<>'3' AND ZYID00=" + inHospitalId);
                // Either of these two item codes widens the filter to both BLXMBH values '32' and
                // '33', so asking for one of them lists the documents of both kinds together in
                // one sorted sequence.
                if (itemCode == MedicalRecordItemCode.日常病程记录 || itemCode == MedicalRecordItemCode.上级医师查房记录)
                {
                    sqlBuilder.Append(" AND BLXMBH in ('32','33')");
                }
                else
                {
                    // Any other code is bound as a parameter. A null itemCode is sent as DBNull,
                    // and since BLXMBH = NULL is never true in SQL, that case returns an empty
                    // list.
                    sqlBuilder.Append(" AND BLXMBH =:BLXMBH");
                    parms = new DbParameter[] {
                        new OracleParameter(":BLXMBH", itemCode == null ? (object)DBNull.Value : itemCode)
                    };
                }
                // Sorting is by PXRQ00, then the first five characters of PXSJ00, then CJSJ00. For
                // a PXSJ00 such as '08:30:15' only '08:30' counts, so entries within the same
                // minute fall back to CJSJ00 order.
                sqlBuilder.Append(" order by PXRQ00,substr(PXSJ00,1,5),CJSJ00");
                // Picks the overload to match whether a parameter array was built above.
                if (parms == null)
                {
                    ds = OracleDataAccess.ExecuteDataSet(sqlBuilder.ToString());
                }
                else
                {
                    ds = OracleDataAccess.ExecuteDataSet(sqlBuilder.ToString(), parms);
                }
                // Only the first result table is read; an empty table skips the loop and leaves
                // the list empty.
                if (ds.Tables[0].Rows.Count > 0)
                {
                    foreach (DataRow dataRow in ds.Tables[0].Rows)
                    {
                        // A fresh entity per row, so each list element is independent of the
                        // others.
                        medicalRecordWritEntity = new MedicalRecordWritEntity();
                        // These integer columns go through Convert.ToInt32 without a DBNull check,
                        // and Convert.ToInt32 throws on DBNull. A NULL in WSID00, ZYID00, MBBH00,
                        // CJYSBH, ZXRDJ0, SHRDJ0, ZHZBH0 or ZHZDJ0 therefore ends the whole read
                        // in the catch block.
                        medicalRecordWritEntity.WritId = Convert.ToInt32(dataRow["WSID00"]);
                        medicalRecordWritEntity.InHospitalId = Convert.ToInt32(dataRow["ZYID00"]);
                        medicalRecordWritEntity.ItemCode = Convert.ToString(dataRow["BLXMBH"]);
                        // Convert.ToString turns DBNull into an empty string, so Trim never
                        // receives null for these text columns.
                        medicalRecordWritEntity.WritName = Convert.ToString(dataRow["WSMC00"]).Trim();
                        medicalRecordWritEntity.TemplateId = Convert.ToInt32(dataRow["MBBH00"]);
                        medicalRecordWritEntity.CreatorId = Convert.ToInt32(dataRow["CJYSBH"]);
                        medicalRecordWritEntity.CreatorName = Convert.ToString(dataRow["CJYSXM"]).Trim();
                        medicalRecordWritEntity.CreateDate = Convert.ToString(dataRow["CJRQ00"]).Trim();
                        medicalRecordWritEntity.CreateTime = Convert.ToString(dataRow["CJSJ00"]).Trim();
                        medicalRecordWritEntity.NeedAuditing = Convert.ToString(dataRow["SFXYSH"]).Trim();
                        medicalRecordWritEntity.UpperDoctorAuditingFlag = Convert.ToString(dataRow["YGBZ00"]).Trim();
                        medicalRecordWritEntity.State = Convert.ToString(dataRow["WSZT00"]).Trim();
                        medicalRecordWritEntity.SubmitDate = Convert.ToString(dataRow["TJRQ00"]).Trim();
                        medicalRecordWritEntity.SubmitTime = Convert.ToString(dataRow["TJSJ00"]).Trim();
                        medicalRecordWritEntity.WriteDoctorLevel = Convert.ToInt32(dataRow["ZXRDJ0"]);
                        medicalRecordWritEntity.AuditingDoctorLevel = Convert.ToInt32(dataRow["SHRDJ0"]);
                        // The second and third reviewer columns and the printer id may be NULL.
                        // Each such NULL is stored as 0, so 0 in these properties means nothing
                        // was recorded.
                        if (dataRow["XGZBH0"] == DBNull.Value)
                        {
                            medicalRecordWritEntity.Auditing2DoctorId = 0;
                        }
                        else
                        {
                            medicalRecordWritEntity.Auditing2DoctorId = Convert.ToInt32(dataRow["XGZBH0"]);
                        }
                        medicalRecordWritEntity.Auditing2DoctorName = Convert.ToString(dataRow["XGZXM0"]).Trim();
                        if (dataRow["XGZDJ0"] == DBNull.Value)
                        {
                            medicalRecordWritEntity.Auditing2DoctorLevel = 0;
                        }
                        else
                        {
                            medicalRecordWritEntity.Auditing2DoctorLevel = Convert.ToInt32(dataRow["XGZDJ0"]);
                        }
                        medicalRecordWritEntity.Auditing2Date = Convert.ToString(dataRow["XGRQ00"]).Trim();
                        medicalRecordWritEntity.Auditing2Time = Convert.ToString(dataRow["XGSJ00"]).Trim();
                        if (dataRow["XGZBH1"] == DBNull.Value)
                        {
                            medicalRecordWritEntity.Auditing3DoctorId = 0;
                        }
                        else
                        {
                            medicalRecordWritEntity.Auditing3DoctorId = Convert.ToInt32(dataRow["XGZBH1"]);
                        }
                        medicalRecordWritEntity.Auditing3DoctorName = Convert.ToString(dataRow["XGZXM1"]).Trim();
                        if (dataRow["XGZDJ1"] == DBNull.Value)
                        {
                            medicalRecordWritEntity.Auditing3DoctorLevel = 0;
                        }
                        else
                        {
                            medicalRecordWritEntity.Auditing3DoctorLevel = Convert.ToInt32(dataRow["XGZDJ1"]);
                        }
                        medicalRecordWritEntity.Auditing3Date = Convert.ToString(dataRow["XGRQ01"]).Trim();
                        medicalRecordWritEntity.Auditing3Time = Convert.ToString(dataRow["XGSJ01"]).Trim();
                        if (dataRow["DYRBH0"] == DBNull.Value)
                        {
                            medicalRecordWritEntity.PrinterId = 0;
                        }
                        else
                        {
                            medicalRecordWritEntity.PrinterId = Convert.ToInt32(dataRow["DYRBH0"]);
                        }
                        medicalRecordWritEntity.PrinterName = Convert.ToString(dataRow["DYRXM0"]).Trim();
                        medicalRecordWritEntity.PrintDate = Convert.ToString(dataRow["DYRQ00"]).Trim();
                        medicalRecordWritEntity.PrintTime = Convert.ToString(dataRow["DYSJ00"]).Trim();
                        medicalRecordWritEntity.FinalDoctorId = Convert.ToInt32(dataRow["ZHZBH0"]);
                        medicalRecordWritEntity.FinalDoctorName = Convert.ToString(dataRow["ZHZXM0"]).Trim();
                        medicalRecordWritEntity.FinalDoctorLevel = Convert.ToInt32(dataRow["ZHZDJ0"]);
                        medicalRecordWritEntity.FinalDate = Convert.ToString(dataRow["ZHRQ00"]).Trim();
                        medicalRecordWritEntity.FinalTime = Convert.ToString(dataRow["ZHSJ00"]).Trim();
                        // Keeps null distinct from an empty string; with the literal null in this
                        // SELECT, the first branch is always taken.
                        if (dataRow["XMLNR0"] == DBNull.Value)
                        {
                            medicalRecordWritEntity.XMLNR0 = null;
                        }
                        else
                        {
                            medicalRecordWritEntity.XMLNR0 = Convert.ToString(dataRow["XMLNR0"]).Trim();
                        }
                        // DBNull.ToString() is empty, so these three properties are only assigned
                        // when the column has a value. Otherwise they keep whatever the new entity
                        // starts with.
                        if (!string.IsNullOrEmpty(dataRow["DQDKYS"].ToString()))
                        {
                            medicalRecordWritEntity.DQDKYS = Convert.ToInt32(dataRow["DQDKYS"]);
                        }
                        if (!string.IsNullOrEmpty(dataRow["JMHSJ0"].ToString()))
                        {
                            medicalRecordWritEntity.JMHSJ0 = dataRow["JMHSJ0"].ToString();
                        }
                        if (!string.IsNullOrEmpty(dataRow["WJMC00"].ToString()))
                        {
                            medicalRecordWritEntity.WJMC00 = dataRow["WJMC00"].ToString();
                        }
                        // The sort keys and the columns below are copied untrimmed, unlike most
                        // text columns above.
                        medicalRecordWritEntity.PXRQ00 = dataRow["PXRQ00"].ToString();
                        medicalRecordWritEntity.PXSJ00 = dataRow["PXSJ00"].ToString();
                        medicalRecordWritEntity.StampDate = Convert.ToString(dataRow["GZRQ00"]);
                        medicalRecordWritEntity.StampTime = Convert.ToString(dataRow["GZSJ00"]);
                        // WSHBID, WSQYMC and SFHBWS are filled only by this reader; the XML reader
                        // does not select them.
                        medicalRecordWritEntity.WSHBID = Convert.ToString(dataRow["WSHBID"]);
                        medicalRecordWritEntity.WSQYMC = Convert.ToString(dataRow["WSQYMC"]);
                        medicalRecordWritEntity.SFHBWS = Convert.ToString(dataRow["SFHBWS"]);
                        returnList.Add(medicalRecordWritEntity);
                    }
                }
            }
            catch (System.Exception exception)
            {
                // Logs, then rethrows, so callers see the failure and never receive a partly
                // filled list.
                SystemUtil.LogError(exception, "");
                throw exception;
            }
            return returnList;
        }

        /// <summary>
        /// 根据项目信息获取需要自动创建的文书列表
        /// </summary>
        /// <param name="inHospitalId">住院号</param>
        /// <param name="itemCode">医疗项目文书编码</param>
        /// <returns></returns>
        public List<MedicalRecordWritEntity> GetAutoBuildWritListByXml(int inHospitalId, string itemCode)
        {
            // Same empty-list guarantee as the reader above.
            List<MedicalRecordWritEntity> returnList = new List<MedicalRecordWritEntity>();
            StringBuilder sqlBuilder = new StringBuilder();
            DataSet ds = null;
            MedicalRecordWritEntity medicalRecordWritEntity = null;
            try
            {
                DbParameter[] parms = null;
                // ZYID00 and the creator columns are qualified with A., so they come from
                // ZS_BLWS00 and not from the joined ZS_BLXX01.
                sqlBuilder.Append("SELECT WSID00,A.ZYID00,BLXMBH,WSMC00,MBBH00,A.CJYSBH,A.CJYSXM,A.CJRQ00,A.CJSJ00,SFXYSH,YGBZ00,WSZT00,TJRQ00,TJSJ00,ZXRDJ0,SHRDJ0,XGZBH0,XGZXM0,");
                sqlBuilder.Append("XGZDJ0,XGRQ00,XGSJ00,XGZBH1,XGZXM1,XGZDJ1,XGRQ01,XGSJ01,DYRBH0,DYRXM0,DYRQ00,DYSJ00,ZHZBH0,ZHZXM0,ZHZDJ0,ZHRQ00,ZHSJ00, ");
                // GETCLOBVAL returns the XMLNR0 content as a CLOB, which Convert.ToString below
                // turns into the entity's text. WSHBID, WSQYMC and SFHBWS are not selected, so
                // those entity properties stay unset here.
                sqlBuilder.Append(" SYS.XMLTYPE.GETCLOBVAL(XMLNR0) XMLNR0,DQDKYS,WJMC00,JMHSJ0,PXRQ00,PXSJ00,GZRQ00,GZSJ00 FROM ZS_BLWS00 A ");
                // The join ties each document to its ZS_BLXX01 rows. If several ZS_BLXX01 rows
                // share a ZYID00 and pass the filter, the document appears once per such row.
                sqlBuilder.Append("  INNER JOIN ZS_BLXX01 B ON A.ZYID00=B.ZYID00");
                // Here inHospitalId is compared with B.DZBLH0, not with the document's ZYID00.
                // Documents of every admission whose ZS_BLXX01 row carries that DZBLH0 value are
                // returned.
                sqlBuilder.Append(" WHERE WSZT00<>'3' AND B.DZBLH0=" + inHospitalId);
                // Same two-code widening as in GetAutoBuildWritListByItemCodeAndHospID.
                if (itemCode == MedicalRecordItemCode.日常病程记录 || itemCode == MedicalRecordItemCode.上级医师查房记录)
                {
                    sqlBuilder.Append(" AND BLXMBH in ('32','33')");
                }
                else
                {
                    // A null itemCode again becomes DBNull and matches no rows.
                    sqlBuilder.Append(" AND BLXMBH =:BLXMBH");
                    parms = new DbParameter[] {
                        new OracleParameter(":BLXMBH", itemCode == null ? (object)DBNull.Value : itemCode)
                    };
                }
                // Only the first two characters of PXSJ00 are used here. For '08:30:15' the key is
                // '08', so entries within the same hour are ordered by CJSJ00.
                sqlBuilder.Append(" order by A.PXRQ00,substr(A.PXSJ00,1,2),A.CJSJ00");
                if (parms == null)
                {
                    ds = OracleDataAccess.ExecuteDataSet(sqlBuilder.ToString());
                }
                else
                {
                    ds = OracleDataAccess.ExecuteDataSet(sqlBuilder.ToString(), parms);
                }
                if (ds.Tables[0].Rows.Count > 0)
                {
                    foreach (DataRow dataRow in ds.Tables[0].Rows)
                    {
                        // The mapping matches the reader above, with the same DBNull rules. The
                        // differences are that XMLNR0 can now hold content and the three
                        // unselected columns are skipped.
                        medicalRecordWritEntity = new MedicalRecordWritEntity();
                        medicalRecordWritEntity.WritId = Convert.ToInt32(dataRow["WSID00"]);
                        medicalRecordWritEntity.InHospitalId = Convert.ToInt32(dataRow["ZYID00"]);
                        medicalRecordWritEntity.ItemCode = Convert.ToString(dataRow["BLXMBH"]);
                        medicalRecordWritEntity.WritName = Convert.ToString(dataRow["WSMC00"]).Trim();
                        medicalRecordWritEntity.TemplateId = Convert.ToInt32(dataRow["MBBH00"]);
                        medicalRecordWritEntity.CreatorId = Convert.ToInt32(dataRow["CJYSBH"]);
                        medicalRecordWritEntity.CreatorName = Convert.ToString(dataRow["CJYSXM"]).Trim();
                        medicalRecordWritEntity.CreateDate = Convert.ToString(dataRow["CJRQ00"]).Trim();
                        medicalRecordWritEntity.CreateTime = Convert.ToString(dataRow["CJSJ00"]).Trim();
                        medicalRecordWritEntity.NeedAuditing = Convert.ToString(dataRow["SFXYSH"]).Trim();
                        medicalRecordWritEntity.UpperDoctorAuditingFlag = Convert.ToString(dataRow["YGBZ00"]).Trim();
                        medicalRecordWritEntity.State = Convert.ToString(dataRow["WSZT00"]).Trim();
                        medicalRecordWritEntity.SubmitDate = Convert.ToString(dataRow["TJRQ00"]).Trim();
                        medicalRecordWritEntity.SubmitTime = Convert.ToString(dataRow["TJSJ00"]).Trim();
                        medicalRecordWritEntity.WriteDoctorLevel = Convert.ToInt32(dataRow["ZXRDJ0"]);
                        medicalRecordWritEntity.AuditingDoctorLevel = Convert.ToInt32(dataRow["SHRDJ0"]);
                        if (dataRow["XGZBH0"] == DBNull.Value)
                        {
                            medicalRecordWritEntity.Auditing2DoctorId = 0;
                        }
                        else
                        {
                            medicalRecordWritEntity.Auditing2DoctorId = Convert.ToInt32(dataRow["XGZBH0"]);
                        }
                        medicalRecordWritEntity.Auditing2DoctorName = Convert.ToString(dataRow["XGZXM0"]).Trim();
                        if (dataRow["XGZDJ0"] == DBNull.Value)
                        {
                            medicalRecordWritEntity.Auditing2DoctorLevel = 0;
                        }
                        else
                        {
                            medicalRecordWritEntity.Auditing2DoctorLevel = Convert.ToInt32(dataRow["XGZDJ0"]);
                        }
                        medicalRecordWritEntity.Auditing2Date = Convert.ToString(dataRow["XGRQ00"]).Trim();
                        medicalRecordWritEntity.Auditing2Time = Convert.ToString(dataRow["XGSJ00"]).Trim();
                        if (dataRow["XGZBH1"] == DBNull.Value)
                        {
                            medicalRecordWritEntity.Auditing3DoctorId = 0;
                        }
                        else
                        {
                            medicalRecordWritEntity.Auditing3DoctorId = Convert.ToInt32(dataRow["XGZBH1"]);
                        }
                        medicalRecordWritEntity.Auditing3DoctorName = Convert.ToString(dataRow["XGZXM1"]).Trim();
                        if (dataRow["XGZDJ1"] == DBNull.Value)
                        {
                            medicalRecordWritEntity.Auditing3DoctorLevel = 0;
                        }
                        else
                        {
                            medicalRecordWritEntity.Auditing3DoctorLevel = Convert.ToInt32(dataRow["XGZDJ1"]);
                        }
                        medicalRecordWritEntity.Auditing3Date = Convert.ToString(dataRow["XGRQ01"]).Trim();
                        medicalRecordWritEntity.Auditing3Time = Convert.ToString(dataRow["XGSJ01"]).Trim();
                        if (dataRow["DYRBH0"] == DBNull.Value)
                        {
                            medicalRecordWritEntity.PrinterId = 0;
                        }
                        else
                        {
                            medicalRecordWritEntity.PrinterId = Convert.ToInt32(dataRow["DYRBH0"]);
                        }
                        medicalRecordWritEntity.PrinterName = Convert.ToString(dataRow["DYRXM0"]).Trim();
                        medicalRecordWritEntity.PrintDate = Convert.ToString(dataRow["DYRQ00"]).Trim();
                        medicalRecordWritEntity.PrintTime = Convert.ToString(dataRow["DYSJ00"]).Trim();
                        medicalRecordWritEntity.FinalDoctorId = Convert.ToInt32(dataRow["ZHZBH0"]);
                        medicalRecordWritEntity.FinalDoctorName = Convert.ToString(dataRow["ZHZXM0"]).Trim();
                        medicalRecordWritEntity.FinalDoctorLevel = Convert.ToInt32(dataRow["ZHZDJ0"]);
                        medicalRecordWritEntity.FinalDate = Convert.ToString(dataRow["ZHRQ00"]).Trim();
                        medicalRecordWritEntity.FinalTime = Convert.ToString(dataRow["ZHSJ00"]).Trim();
                        if (dataRow["XMLNR0"] == DBNull.Value)
                        {
                            medicalRecordWritEntity.XMLNR0 = null;
                        }
                        else
                        {
                            // Stores the trimmed XML text; a NULL column leaves XMLNR0 null.
                            medicalRecordWritEntity.XMLNR0 = Convert.ToString(dataRow["XMLNR0"]).Trim();
                        }
                        if (!string.IsNullOrEmpty(dataRow["DQDKYS"].ToString()))
                        {
                            medicalRecordWritEntity.DQDKYS = Convert.ToInt32(dataRow["DQDKYS"]);
                        }
                        if (!string.IsNullOrEmpty(dataRow["JMHSJ0"].ToString()))
                        {
                            medicalRecordWritEntity.JMHSJ0 = dataRow["JMHSJ0"].ToString();
                        }
                        if (!string.IsNullOrEmpty(dataRow["WJMC00"].ToString()))
                        {
                            medicalRecordWritEntity.WJMC00 = dataRow["WJMC00"].ToString();
                        }
                        medicalRecordWritEntity.PXRQ00 = dataRow["PXRQ00"].ToString();
                        medicalRecordWritEntity.PXSJ00 = dataRow["PXSJ00"].ToString();
                        medicalRecordWritEntity.StampDate = Convert.ToString(dataRow["GZRQ00"]);
                        medicalRecordWritEntity.StampTime = Convert.ToString(dataRow["GZSJ00"]);
                        returnList.Add(medicalRecordWritEntity);
                    }
                }
            }
            catch (System.Exception exception)
            {
                // Logs, then rethrows; no partial list is returned.
                SystemUtil.LogError(exception, "");
                throw exception;
            }
            return returnList;
        }

        /// <summary>
        /// 释放指定用户文书的状态
        /// </summary>
        /// <param name="UserId"></param>
        public void UpdateMedicalRecordInUserId(int UserId)
        {
            try
            {
                // The current machine's address from SystemUtil is part of the match, so only rows
                // opened by this user from this address are released.
                string ipaddress = SystemUtil.IPAddress;
                // Sets DQDKYS to 0 and DKIP00 to '' (which Oracle stores as NULL) on every
                // matching row whose WSZT00 is not '3'. Finding no matching rows is not an error.
                string sql = "UPDATE ZS_BLWS00 SET DQDKYS=0,DKIP00='' WHERE DQDKYS=:DQDKYS and WSZT00<>'3' and DKIP00=:DKIP00";
                DbParameter[] parms = new DbParameter[] { 
                        new OracleParameter(":DQDKYS", UserId),
                        new OracleParameter(":DKIP00", ipaddress)
                    };
                // The affected-row count is not read, so the caller cannot tell whether anything
                // was released.
                OracleDataAccess.ExecuteNoneQuery(sql, parms);
            }
            catch (Exception e)
            {
                SystemUtil.LogError(e, "");
                throw e;
            }
        }

        /// <summary>
        /// 获取历史文书名称
        /// </summary>
        /// <param name="brid">病人ID</param>
        /// <returns></returns>
        public DataTable GetHistoryWriteName(int brid)
        {
            // Stays null only when the query throws, and that exception is rethrown, so a normal
            // return always carries a table.
            DataTable returnTable = null;
            try
            {
                // The innermost query takes ROWNUM=1 over ZS_BLXX01 rows ordered by CJRQ00
                // descending, which picks the patient's latest admission. The ORDER BY sits in its
                // own subquery because ROWNUM is assigned before ORDER BY at the same level. That
                // admission's documents not in WSZT00 '3' are grouped by BLXMBH, one row per item
                // code, and joined to ZS_BLZCXM on BLXZ00 for BLXMMC, sorted by BLXZ00.
                string sql = @" SELECT C.ZYID00,D.BLXMMC,D.BLXZ00,C.BRID00 FROM ZS_BLZCXM D INNER JOIN
                                (SELECT BLXMBH,A.ZYID00,B.BRID00 FROM ZS_BLWS00 A INNER JOIN  
                                 (SELECT ZYID00,BRID00 FROM (SELECT  ZYID00,BRID00 FROM ZS_BLXX01 WHERE BRID00=:BRID00 ORDER BY CJRQ00 DESC) WHERE ROWNUM=1
                                 ) B
                                ON A.ZYID00=B.ZYID00 AND A.WSZT00<>'3'
                                GROUP BY BLXMBH,A.ZYID00,B.BRID00
                                ) C ON D.BLXZ00=C.BLXMBH ORDER BY D.BLXZ00";
                OracleParameter[] parms=new OracleParameter[]{
                    new OracleParameter (":BRID00",brid)
                };
                // An unknown brid gives an empty table, not null.
                DataSet ds = OracleDataAccess.ExecuteDataSet(sql, parms);
                returnTable = ds.Tables[0];
            }
            catch (Exception e)
            {
                SystemUtil.LogError(e, "");
                throw e;
            }
            return returnTable;
        }

        /// <summary>
        /// 根据病人ID，获取病人住院号列表
        /// </summary>
        /// <param name="zyid">病人住院号</param>
        /// <returns></returns>
        public DataTable GetHistoryPatient(int zyid)
        {
            DataTable returnTable = null;
            try
            {
                // The subquery finds the BRID00 of the given admission, and the outer query lists
                // that patient's other admissions, newest ZYID00 first. ryrq00 and yszmc0 are
                // joined by '--' into one column named yszmc0, so 'A' and 'B' give 'A--B'. An
                // unknown zyid yields an empty table. If several rows share that zyid00, Oracle
                // rejects the single-row subquery and the error is rethrown.
                string sql = "select zyid00,ryrq00||'--'||yszmc0 yszmc0,brid00 from zs_blxx01 where brid00=(select brid00 from zs_blxx01 where zyid00='" + zyid + "') and zyid00<>'" + zyid + "' order by zyid00 desc";
                returnTable = OracleDataAccess.ExecuteDataSet(sql).Tables[0];
            }
            catch (Exception e)
            {
                SystemUtil.LogError(e, "");
                throw e;
            }
            return returnTable;
        }

        /// <summary>
        /// 根据住院号，文书项目编码，获取历史文书特别说明
        /// </summary>
        /// <param name="zyid">住院号</param>
        /// <param name="itemCode">文书项目编码</param>
        /// <returns></returns>
        public DataTable GetHistoryWrite(int zyid,string itemCode)
        {
            DataTable returnTable = null;
            try
            {
                // The join keeps only documents whose ZYID00 has a ZS_BLXX01 row, and it repeats a
                // document once per such row.
                string sql = @" SELECT A.WSID00,A.WSMC00,A.ZYID00 FROM ZS_BLWS00 A INNER JOIN ZS_BLXX01 B ON A.ZYID00=B.ZYID00 
                                                AND A.WSZT00<>'3' AND  A.ZYID00=:ZYID00 and BLXMBH=:BLXMBH";
                OracleParameter[] parms=new OracleParameter[]{
                    new OracleParameter(":ZYID00",zyid),
                    new OracleParameter(":BLXMBH",itemCode)
                };
                DataSet ds = OracleDataAccess.ExecuteDataSet(sql, parms);
                returnTable = ds.Tables[0];
            }
            catch (Exception e)
            {
                SystemUtil.LogError(e, "");
                throw e;
            }
            return returnTable;
        }

        /// <summary>
        /// 根据住院号,获取历史文书特别说明
        /// </summary>
        /// <param name="zyid"></param>
        /// <returns></returns>
        public DataTable GetHistoryWrite(int zyid)
        {
            DataTable returnTable = null;
            try
            {
                // Unlike the overload above, no item code is applied and the rows are ordered by
                // BLXMBH.
                string sql = @" SELECT A.WSID00,A.WSMC00,A.ZYID00 FROM ZS_BLWS00 A INNER JOIN ZS_BLXX01 B ON A.ZYID00=B.ZYID00 
                                                AND A.WSZT00<>'3' ";
                // The subquery reads the same table with the same ZYID00 and WSZT00 filter, so a
                // row whose own SFHBWS is '1' always finds itself in it. The net effect is that
                // rows with SFHBWS '0' or '1' pass, while NULL or any other value is left out.
                sql += " WHERE A.ZYID00 = :ZYID00 and (SFHBWS = '0' or  WSID00 in (select wsid00  from zs_blws00 c  where c.zyid00 = a.zyid00 and  c.WSZT00 <> '3'  and SFHBWS = '1')) ";
                sql += "   order by BLXMBH ";
                OracleParameter[] parms=new OracleParameter[]{
                    new OracleParameter(":ZYID00",zyid)
                };
                DataSet ds = OracleDataAccess.ExecuteDataSet(sql, parms);
                returnTable = ds.Tables[0];
            }
            catch (Exception e)
            {
                SystemUtil.LogError(e, "");
                throw e;
            }
            return returnTable;
        }

        /// <summary>
        /// 获取历史文书，如存在历史文书，则创建文书
        /// </summary>
        /// <param name="zyid">病人住院号</param>
        /// <param name="brid">病人ID</param>
        /// <param name="brxm">病人姓名</param>
        /// <returns></returns>
        public int GetHistoryMedicalRecordWrit(string zyid, string brid, string brxm)
        {
           return 0;
        }

        /// <summary>
        /// 根据住院号,获取病人ID
        /// </summary>
        /// <param name="zyid">住院号</param>
        /// <returns></returns>
        public int GetBrxx01ByZyid(int zyid)
        {
            // Stays 0 when no ZS_BLXX01 row has this ZYID00.
            int brid = 0;
            try
            {
                // nvl falls back to ZYID00 when DZBLH0 is NULL, so any matching row yields a
                // number. Rows are ordered by CJRQ00 ascending and only the first is read, so with
                // several rows the earliest decides. GetAutoBuildWritListByXml filters on this
                // same DZBLH0 column.
                string sql = "SELECT nvl(dzblh0,zyid00) DZBLH0 FROM  ZS_BLXX01 WHERE ZYID00=:ZYID00 Order by CJRQ00";
                DbParameter[] parms = new DbParameter[]{
                 new OracleParameter(":ZYID00",zyid)
                };
                DataTable dt = OracleDataAccess.ExecuteDataSet(sql, parms).Tables[0];
                if (dt.Rows.Count > 0)
                {
                    brid = Convert.ToInt32(dt.Rows[0]["DZBLH0"]);
                }
            }
            catch (Exception e)
            {
                SystemUtil.LogError(e, "");
                throw e;
            }
            return brid;
        }

        #region 住院病历

        /// <summary>
        /// 检查某病人是否已经创建入院记录文书
        /// </summary>
        /// <param name="zyid">住院号</param>
        /// <returns></returns>
        public string IsExitWrite(int zyid)
        {
            // Stays empty when no matching document exists, so the empty string is the "not found"
            // result.
            string itemName = "";
            try
            {
                // A document counts when its BLXMBH starts with '2' and its WSZT00 is not 3. With
                // several matches only the first returned row is used, and the query sets no
                // order.
                string sql = "select WSMC00 from zs_blws00 where zyid00=:zyid00 and wszt00<>3 and blxmbh like '2%'";
                DbParameter[] parms = new DbParameter[]{ 
                    new OracleParameter(":ZYID00",zyid)
                };
                DataTable dt = OracleDataAccess.ExecuteDataSet(sql, parms).Tables[0];
                if (dt.Rows.Count > 0)
                {
                    itemName = dt.Rows[0]["WSMC00"].ToString();
                }
            }
            catch (Exception e)
            {
                SystemUtil.LogError(e, "");
                throw e;
            }
            return itemName;
        }

        /// <summary>
        /// 增加一份病历文书(病人信息中的住院号,文书项目编码,创建时间,创建人ID,创建人ID为必填)
        /// </summary>
        /// <param name="entry">病历文书实体</param>
        /// <returns></returns>
        public int AddMedicalRecordWrit(MedicalRecordWritEntity entry)
        {
            StringBuilder sqlBuilder = new StringBuilder();
            int wsid = 0;
            try
            {
                // The id is taken from the entity, not generated here, so the caller supplies a
                // WSID00 value for the new row; the same value is returned.
                wsid = entry.WritId;
                // A file name is built only when WSHBID is null or empty, as
                // InHospitalId_WritId_CreateDate(CreatorName).odt, so 1001, 55, 'D' and 'Y' give
                // '1001_55_D(Y).odt'. With WSHBID set, the WJMC00 already on the entity is stored
                // unchanged. The assignment writes back into the caller's entity.
                if (entry.WSHBID == null || entry.WSHBID == "")
                {
                    entry.WJMC00 = entry.InHospitalId + "_" + wsid + "_" + entry.CreateDate + "(" + entry.CreatorName + ").odt";
                }

                // The 36 columns here and the 36 placeholders in the VALUES list pair up by
                // position. Adding a column needs a placeholder at the same place and a matching
                // OracleParameter below.
                sqlBuilder.Append("insert into ZS_BLWS00(WSID00,ZYID00,BLXMBH,WSMC00,MBBH00,CJYSBH,CJYSXM,CJRQ00,CJSJ00,");
                sqlBuilder.Append("SFXYSH,YGBZ00,WSZT00,TJRQ00,TJSJ00,ZXRDJ0,SHRDJ0,ZHZBH0,ZHZXM0,ZHZDJ0,");
                sqlBuilder.Append("ZHRQ00,ZHSJ00,WJMC00,PXRQ00,PXSJ00,");
                sqlBuilder.Append("DQDKYS,WSHBID,WSQYMC,SFHBWS,DKIP00,cfys00,cfdjbh,cfdjmc,GLSSDH,HZSQID,PDFNR0,SXSGH0)");

                sqlBuilder.Append(" values(:WritId,:InHospitalId,:ItemCode,:WritName,:TemplateId,:CreatorId,:CreatorName,:CreateDate,:CreateTime,");
                sqlBuilder.Append(":NeedAuditing,:AuditingFlag,:State,:SubmitDate1,:SubmitTime1,:WriteLevel,:AuditingLevel,:FinalId,:FinalName,:FinalLevel,");
                sqlBuilder.Append(":FinalDate,:FinalTime,:WJMC00,:PXRQ00,:PXSJ00,");
                sqlBuilder.Append(":DQDKYS,:WSHBID,:WSQYMC,:SFHBWS,:DKIP00,:cfys00,:cfdjbh,:cfdjmc,:GLSSDH,:HZSQID,:PDFNR0,:SXSGH0)");
                // Parameters are tied to placeholders by name. Only PDFNR0 and SXSGH0 turn a null
                // property into DBNull explicitly; the other properties are handed over as they
                // stand.
                DbParameter[] parms = new DbParameter[] { 
                        new OracleParameter(":WritId",wsid),
                        new OracleParameter(":InHospitalId",entry.InHospitalId), 
                        new OracleParameter(":ItemCode",entry.ItemCode), 
                        new OracleParameter(":WritName",entry.WritName), 
                        new OracleParameter(":TemplateId",entry.TemplateId),
                        new OracleParameter(":CreatorId",entry.CreatorId),
                        new OracleParameter(":CreatorName",entry.CreatorName), 
                        new OracleParameter(":CreateDate",entry.CreateDate), 
                        new OracleParameter(":CreateTime",entry.CreateTime),
                        new OracleParameter(":NeedAuditing",entry.NeedAuditing),
                        new OracleParameter(":AuditingFlag",entry.UpperDoctorAuditingFlag),
                        new OracleParameter(":State",entry.State),
                        new OracleParameter(":SubmitDate1",entry.SubmitDate),
                        new OracleParameter(":SubmitTime1",entry.SubmitTime),
                        new OracleParameter(":WriteLevel",entry.WriteDoctorLevel),
                        new OracleParameter(":AuditingLevel",entry.AuditingDoctorLevel),
                        new OracleParameter(":FinalId",entry.FinalDoctorId),
                        new OracleParameter(":FinalName",entry.FinalDoctorName),
                        new OracleParameter(":FinalLevel",entry.FinalDoctorLevel),
                        new OracleParameter(":FinalDate",entry.FinalDate),
                        new OracleParameter(":FinalTime",entry.FinalTime),
                        new OracleParameter(":WJMC00",entry.WJMC00),
                        new OracleParameter(":PXRQ00",entry.PXRQ00),
                        new OracleParameter(":PXSJ00",entry.PXSJ00),
                        new OracleParameter(":DQDKYS",entry.DQDKYS),
                        new OracleParameter(":WSHBID",entry.WSHBID),
                        new OracleParameter(":WSQYMC",entry.WSQYMC),
                        new OracleParameter(":SFHBWS",entry.SFHBWS),
                        new OracleParameter(":DKIP00",entry.DKIP00),
                        new OracleParameter(":cfys00",entry.CFYS00),
                        new OracleParameter(":cfdjbh",entry.CFDJBH),
                        new OracleParameter(":cfdjmc",entry.CFDJMC),
                        new OracleParameter(":GLSSDH",entry.GLSSDH),
                        new OracleParameter(":HZSQID",entry.HZSQID),
                        new OracleParameter(":PDFNR0",entry.PDFNR0==null?(object)DBNull.Value:entry.PDFNR0),
                        new OracleParameter(":SXSGH0",entry.SXSGH0==null?(object)DBNull.Value:entry.SXSGH0)
                    };
                // The insert runs first and UpdateWritCDAContent second, with the same entity.
                // This method opens no transaction around the two, so if the second step throws,
                // nothing here removes the inserted row; the exception is logged and rethrown.
                OracleDataAccess.ExecuteNoneQuery(sqlBuilder.ToString(), parms);
                //存入院内病历CDA内容
                UpdateWritCDAContent(entry);
            }
            catch (System.Exception exception)
            {
                SystemUtil.LogError(exception, "");
                throw exception;
            }
            // Returns entry.WritId as read at the start.
            return wsid;
        }

        /// <summary>
        /// 修改病历文书的内容(文书状态为:初始态)
        /// </summary>
        /// <param name="entry">病历文书实体</param>
        public void ChangeMedicalRecordWrit(MedicalRecordWritEntity entry)
        {
            StringBuilder sqlBuilder = new StringBuilder();
            try
            {
                // A null JMHSJ0 becomes an empty string before binding, which Oracle stores as
                // NULL.
                string jmzt = "";
                if (string.IsNullOrEmpty(entry.JMHSJ0))
                {
                    jmzt = "";
                }
                else
                {
                    jmzt = entry.JMHSJ0;
                }


                // The WHERE clause filters on WSID00 alone, and no WSZT00 value is checked here.
                // The creator, state and submit columns are not touched by this update.
                sqlBuilder.Append("UPDATE ZS_BLWS00 set WSMC00=:Name,ZHZBH0=:FinalId,ZHZXM0=:FinalName,ZHZDJ0=:FinalLevel,ZHRQ00=:FinalDate,");
                sqlBuilder.Append("ZHSJ00=:FinalTime,PXRQ00=:PXRQ00,PXSJ00=:PXSJ00,JMHSJ0=:JMHSJ0,GZRQ00=:GZRQ00,GZSJ00=:GZSJ00,WSQYMC=:WSQYMC");
                // PDFNR0 is only written when the entity carries it, so passing null keeps the
                // stored content rather than clearing it.
                if (entry.PDFNR0 != null)
                {
                    sqlBuilder.Append(",PDFNR0=:PDFNR0 ");
                }
                sqlBuilder.Append(" where WSID00=:WritId");
                DbParameter[] parms = null;
                // The array has to follow the same test as the SQL: 14 entries with the :PDFNR0
                // placeholder, 13 without it.
                if (entry.PDFNR0 != null)
                {
                    parms = new DbParameter[14] { 
                        new OracleParameter(":Name",entry.WritName), 
                        new OracleParameter(":FinalId",entry.FinalDoctorId),
                        new OracleParameter(":FinalName",entry.FinalDoctorName),
                        new OracleParameter(":FinalLevel",entry.FinalDoctorLevel), 
                        new OracleParameter(":FinalDate",entry.FinalDate),
                        new OracleParameter(":FinalTime",entry.FinalTime),
                        new OracleParameter(":WritId",entry.WritId),
                        new OracleParameter(":PXRQ00",entry.PXRQ00),
                        new OracleParameter(":PXSJ00",entry.PXSJ00),
                        new OracleParameter(":JMHSJ0",jmzt),
                        new OracleParameter(":GZRQ00",entry.StampDate),
                        new OracleParameter(":GZSJ00",entry.StampTime),
                        new OracleParameter(":WSQYMC",entry.WSQYMC),
                        new OracleParameter(":PDFNR0",entry.PDFNR0)
                    };
                }
                else
                {
                    parms = new DbParameter[13] { 
                        new OracleParameter(":Name",entry.WritName), 
                        new OracleParameter(":FinalId",entry.FinalDoctorId),
                        new OracleParameter(":FinalName",entry.FinalDoctorName),
                        new OracleParameter(":FinalLevel",entry.FinalDoctorLevel), 
                        new OracleParameter(":FinalDate",entry.FinalDate),
                        new OracleParameter(":FinalTime",entry.FinalTime),
                        new OracleParameter(":WritId",entry.WritId),
                        new OracleParameter(":PXRQ00",entry.PXRQ00),
                        new OracleParameter(":PXSJ00",entry.PXSJ00),  
                        new OracleParameter(":JMHSJ0",jmzt),
                        new OracleParameter(":GZRQ00",entry.StampDate),
                        new OracleParameter(":GZSJ00",entry.StampTime),
                        new OracleParameter(":WSQYMC",entry.WSQYMC)
                    };
                }
                // As in AddMedicalRecordWrit, the row update runs before UpdateWritCDAContent, and
                // no transaction spans the two.
                OracleDataAccess.ExecuteNoneQuery(sqlBuilder.ToString(), parms);
                //存入院内病历CDA内容
                UpdateWritCDAContent(entry);
            }
            catch (System.Exception exception)
            {
                SystemUtil.LogError(exception, "");
                throw exception;
            }
        }

        #endregion
    }
}
