/*
 * Reads and writes inpatient medical-record data in Oracle: each method builds a SQL string, runs
 * it through OracleDataAccess, and maps the rows into entity lists or returns the raw DataTable.
 * Several queries change shape according to system parameters read through
 * SystemUtil.GetSystemParameter. Most methods log failures through SystemUtil.LogError and
 * rethrow, while HasFirstPageInfo returns false instead. addZlss reads the stay's highest
 * operation sequence number before inserting new operation rows, so that numbering continues from
 * it.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Medical.Common.Data;
using Medical.Entity.Common;
using Medical.Entity.Resident;
using System.Data;
using System.Data.OracleClient;
using Medical.Common.Util;
using Medical.Entity.MedicalTechnic;


namespace Medical.Common.Handler
{
    /// <summary>
    /// Declares no fields, so any instance behaves the same and its methods can be called in any
    /// order.
    /// </summary>
    public class MedicalCaseHandler
    {
        /// <summary>
        /// 获取病案费用项目（金额为0）
        /// </summary>
        /// <returns></returns>
        public List<MedicalCaseFeeItemEntity> GetMedicalCaseFeeItemList()
        {
            StringBuilder strSql = new StringBuilder();
            DataSet ds = null;
            List<MedicalCaseFeeItemEntity> feeItemList = new List<MedicalCaseFeeItemEntity>();
            try
            {
                // Reads the whole item dictionary with TotalFee forced to 0, giving a blank
                // template ordered by code.
                strSql.Append("select * from BM_BAXM00 order by BH0000");
                ds = OracleDataAccess.ExecuteDataSet(strSql.ToString());
                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    MedicalCaseFeeItemEntity tempFeeItem = new MedicalCaseFeeItemEntity();
                    // Convert.ToInt32 throws on a DBNull id, while the Convert.ToString calls turn
                    // DBNull into an empty string.
                    tempFeeItem.ItemId = Convert.ToInt32(dr["BAXMID"]);
                    tempFeeItem.ItemCode = Convert.ToString(dr["BH0000"]);
                    tempFeeItem.ItemName = Convert.ToString(dr["BAXMMC"]);
                    tempFeeItem.TotalFee = 0;
                    feeItemList.Add(tempFeeItem);
                }
            }
            catch (Exception inE)
            {
                // Logged and rethrown, so the caller sees the failure and no partial list is
                // returned.
                SystemUtil.LogError(inE, "");
                throw inE;
            }
            return feeItemList;
        }
        
        /// <summary>
        /// 获取病案费用项目及其金额
        /// </summary>
        /// <param name="inHospitalId"></param>
        /// <returns></returns>
        public List<MedicalCaseFeeItemEntity> GetMedicalCaseFeeItemValueList(int inHospitalId)
        {
            StringBuilder strSql = new StringBuilder();
            DataSet ds = null;
            List<MedicalCaseFeeItemEntity> feeItemList = new List<MedicalCaseFeeItemEntity>();
            try
            {
                MedicalRecordWritHandler BasyDzblHandler = new MedicalRecordWritHandler();
                int result = BasyDzblHandler.GetBrxx01ByZyid(inHospitalId);
                // When the HIS version parameter is "9.0", drug charges are matched through
                // bm_yd0000, and the three drug categories lbbh00 '0', '1' and '2' fold into fixed
                // ids 1, 2 and 3 with codes '01', '02' and '03'. Other charges keep their mapped
                // case item, or id 0 when the outer joins find none.
                if (SystemUtil.GetSystemParameter("XT_HISXTDBB") != null && SystemUtil.GetSystemParameter("XT_HISXTDBB") == "9.0")
                {
                    strSql.Append("select decode(h.lbbh00,'0',1,'1',2,'2',3, nvl(F.BAXMID,0)) baxmid,sum(A.HJJE00) HJJE00,")
                          .Append(@"decode(h.lbbh00,'0','西药费','1','成药费','2','草药费',G.BAXMMC) baxmmc,decode(h.lbbh00,'0','01','1','02','2','03',g.bh0000) BH0000")
                          .Append(" from  ZY_FYMX00 A,ZY_BRFY00 D,BM_YYSFXM F,BM_BAXM00 G,bm_yd0000 h")
                          .Append(" where  A.DJH000  = D.DJH000   and  A.XMBH00  = F.SFXMID(+) and  F.BAXMID=G.BAXMID(+) AND D.ZYID00=" + inHospitalId)
                          .Append(" and a.xmbh00=h.ypnm00(+)")
                          .Append(" group by  D.ZYID00,decode(h.lbbh00,'0',1,'1',2,'2',3,nvl(F.BAXMID,0)),decode(h.lbbh00,'0','西药费','1','成药费','2','草药费',G.BAXMMC),")
                          .Append(" decode(h.lbbh00,'0','01','1','02','2','03',g.bh0000)");
                }
                else
                {
                    // Uses inner joins, so charge lines with no mapping through BM_YYSFXM to
                    // BM_BAXM00 are left out of the sums.
                    strSql.Append("select nvl(F.BAXMID,0) BAXMID,sum(A.HJJE00) HJJE00,G.BAXMMC,G.BH0000")
                          .Append(" from  ZY_FYMX00 A,ZY_BRFY00 D,BM_YYSFXM F,BM_BAXM00 G")
                          .Append(" where  A.DJH000  = D.DJH000   and  A.XMBH00  = F.SFXMID and  F.BAXMID=G.BAXMID AND D.ZYID00=").Append(inHospitalId)
                          .Append(" group by  D.ZYID00,nvl(F.BAXMID,0),G.BAXMMC,G.BH0000");
                }
                
                ds = OracleDataAccess.ExecuteDataSet(strSql.ToString());
                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    MedicalCaseFeeItemEntity tempFeeItem = new MedicalCaseFeeItemEntity();
                    tempFeeItem.ItemId = Convert.ToInt32(dr["BAXMID"]);
                    tempFeeItem.ItemCode = Convert.ToString(dr["BH0000"]);
                    tempFeeItem.ItemName = Convert.ToString(dr["BAXMMC"]);
                    // One entry per grouped item, carrying that item's summed HJJE00 for the stay.
                    tempFeeItem.TotalFee = Convert.ToDecimal(dr["HJJE00"]);
                    feeItemList.Add(tempFeeItem);
                }
               
            }
            catch (Exception inE)
            {
                SystemUtil.LogError(inE, "");
                throw inE;
            }
            return feeItemList;
        }
       


        /// <summary>
        /// 获取诊断信息
        /// </summary>
        /// <param name="inHospitalId">病人在院ID</param>
        /// <returns>诊断信息集合</returns>
        public List<DiagnosesEntity> GetDiagnosesInfoByInHospitalId(int inHospitalId)
        {
            StringBuilder strSql = new StringBuilder();
            DataSet ds = null;
            List<DiagnosesEntity> tempList = new List<DiagnosesEntity>();
            try
            {
                // The inner join on YS0000 = YGBH00 drops diagnoses whose doctor has no employee
                // row. The two scalar subqueries must find at most one row per code, or Oracle
                // raises an error.
                strSql.Append("select ZYID00,ZDXH00,ZDLB00,JBBM00,JBMC00,SFYZ00,ZLXG00,ZDRQ00,ZDSJ00,YS0000,BM_YGBM00.ZWXM00")
                      .Append(",(select MC0000 from XT_SFYZ00 where DM0000=SFYZ00) SFYZMC,(select MC0000 from XT_ZLXG00 where DM0000=ZLXG00) ZLXGMC")
                      .Append(" from BA_BRZD01,BM_YGBM00")
                      .Append(" where ZYID00=").Append(inHospitalId)
                      .Append(" and YS0000=BM_YGBM00.YGBH00");
                ds = OracleDataAccess.ExecuteDataSet(strSql.ToString());
                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    DiagnosesEntity temp = new DiagnosesEntity();
                    // The four nested entities are created first so that the code and name writes
                    // below do not hit null references; CureEffect only gets a name and
                    // DiagnosesSort only a code.
                    temp.DiagnosesSort = new DictionaryDataEntity();
                    temp.ICD9 = new DictionaryDataEntity();
                    temp.DoubtDiagnoses = new DictionaryDataEntity();
                    temp.CureEffect = new DictionaryDataEntity();
                    temp.Id = Convert.ToInt32(dr["ZDXH00"]);
                    temp.InHospitalId = Convert.ToInt32(dr["ZYID00"]);
                    temp.DiagnosesSort.Code = Convert.ToString(dr["ZDLB00"]);
                    temp.ICD9.Code = Convert.ToString(dr["JBBM00"]);
                    temp.ICD9.Name = Convert.ToString(dr["JBMC00"]);
                    temp.DoubtDiagnoses.Code = Convert.ToString(dr["SFYZ00"]);
                    temp.DoubtDiagnoses.Name = Convert.ToString(dr["SFYZMC"]);
                    temp.CureEffect.Name = Convert.ToString(dr["ZLXGMC"]);
                    temp.DiagnoseDate = Convert.ToString(dr["ZDRQ00"]);
                    temp.DiagnoseTime = Convert.ToString(dr["ZDSJ00"]);
                    // A diagnosis with a null YS0000 would throw here, but the inner join above
                    // already excludes such rows.
                    temp.DiagnoseDoctorId = Convert.ToInt32(dr["YS0000"]);
                    temp.DiagnoseDoctorName = Convert.ToString(dr["ZWXM00"]);
                    tempList.Add(temp);
                }
                return tempList;
            }
            catch (Exception inE)
            {
                SystemUtil.LogError(inE, "");
                throw inE;
            }

        }

        /// <summary>
        /// 获取手术操作信息
        /// </summary>
        /// <param name="inHospitalId">病人在院ID</param>
        /// <returns>手术操作信息</returns>
        public List<OPSEntity> GetOPSListByInHospitalId(int inHospitalId)
        {
            StringBuilder strSql = new StringBuilder();
            DataSet ds = null;
            List<OPSEntity> tempList = new List<OPSEntity>();
            try
            {
                // The doctor names are read from columns stored in BA_BRSS01 itself, not looked up
                // in the employee table.
                strSql.Append("select ZYID00,SSXH00,SSLB00,SSM000,SSMC00,SSRQ00,SSSJ00,SSZL00,SSYS00,SSYSMC,IYS000,IYSMC0,IIYS00,IIYSMC,")
                .Append("MZFS00,QKYHDJ,MZYS00,MZYSMC")
                .Append(" from BA_BRSS01 where ZYID00=").Append(inHospitalId);
                ds = OracleDataAccess.ExecuteDataSet(strSql.ToString());
                foreach (DataRow dataRow in ds.Tables[0].Rows)
                {
                    OPSEntity tempEntity = new OPSEntity();
                    tempEntity.Id = Convert.ToInt32(dataRow["SSXH00"]);
                    tempEntity.InHospitalId = Convert.ToInt32(dataRow["ZYID00"]);
                    tempEntity.CM3 = Convert.ToString(dataRow["SSM000"]).Trim();
                    tempEntity.OPSName = Convert.ToString(dataRow["SSMC00"]).Trim();
                    tempEntity.OPSLevelName = Convert.ToString(dataRow["SSZL00"]).Trim();
                    tempEntity.BeginDate = Convert.ToString(dataRow["SSRQ00"]).Trim();
                    tempEntity.BeginTime = Convert.ToString(dataRow["SSSJ00"]).Trim();
                    tempEntity.OPSDoctorId = Convert.ToString(dataRow["SSYS00"]).Trim();
                    tempEntity.OPSDoctorName = Convert.ToString(dataRow["SSYSMC"]);
                    // The first and second assistant values are joined with no separator, so ids
                    // "101" and "102" become "101102"; a missing assistant adds an empty string.
                    string iysBm = Convert.ToString(dataRow["IYS000"]).Trim() + Convert.ToString(dataRow["IIYS00"]).Trim();
                    string iysName = Convert.ToString(dataRow["IYSMC0"]).Trim() + Convert.ToString(dataRow["IIYSMC"]).Trim();
                    tempEntity.OPSAssistantId = iysBm;
                    tempEntity.OPSAssistantName = iysName;
                    tempEntity.AnaesthesiaDoctorId = Convert.ToString(dataRow["MZYS00"]).Trim();
                    tempEntity.AnaesthesiaDoctorName = Convert.ToString(dataRow["MZYSMC"]).Trim();
                    tempEntity.AnaesthesiaName = Convert.ToString(dataRow["MZFS00"]).Trim();
                    tempEntity.IncisionLevelName = Convert.ToString(dataRow["QKYHDJ"]).Trim();
                    // SSLB00 is converted to an integer, so a null or non-numeric value throws and
                    // aborts the whole list.
                    tempEntity.IsMain = Convert.ToInt32(dataRow["SSLB00"]);
                    tempList.Add(tempEntity);                  
                }
            }
            catch (Exception inE)
            {
                SystemUtil.LogError(inE, "");
                throw inE;
            }
            return tempList;
        }
        /// <summary>
        /// 获取病人住院费用明细
        /// </summary>
        /// <param name="inHospitalId">病人在院ID</param>
        /// <returns>费用集合</returns>
        public List<MedicalCaseFeeItemEntity> GetFeeItemValueList(int inHospitalId)
        {
            StringBuilder strSql = new StringBuilder();
            DataSet ds = null;
            List<MedicalCaseFeeItemEntity> feeItemList = new List<MedicalCaseFeeItemEntity>();
            try
            {
                // Picks one of three fee sources. If ZS_SFQYJCPTBXFA is "Y", it reads a view over
                // the YYHISDB database link, matched to the stay through zy_brxxb0; this check
                // wins even when ZS_XBASYFY is also "Y".
                if (SystemUtil.GetSystemParameter("ZS_SFQYJCPTBXFA")!=null && SystemUtil.GetSystemParameter("ZS_SFQYJCPTBXFA") == "Y")
                {
                    strSql.Append("select a.BAXMID,b.ZYH000,a.BH0000 FYDM00,a.BAXMMC FYMC00,a.HJJE00 JE0000")
                .Append(" from VM_ZY_BAFY00_ZYDZBL@YYHISDB a left join zy_brxxb0 b on b.wdwid0=a.brid00")
                .Append(" WHERE b.zyid00 = '").Append(inHospitalId).Append("'");
                }
                else if(SystemUtil.GetSystemParameter("ZS_XBASYFY")!=null && SystemUtil.GetSystemParameter("ZS_XBASYFY") == "Y")//现用病案首页费用
                {

                    if (SystemUtil.GetSystemParameter("XT_HISXTDBB") != null && SystemUtil.GetSystemParameter("XT_HISXTDBB") == "9.0")
                    {
                        // Sums each case item's charges straight from SD_ZY.ZY_FYMX00, so only
                        // items with charges for the stay appear; the code and name come from
                        // scalar lookups in BM_BAXM00.
                        strSql.Append(@"select t.baxmid,t.zyid00,
(select a.bh0000 from BM_BAXM00 a where a.baxmid=t.baxmid)FYDM00,
(select baxmmc from BM_BAXM00 a where a.baxmid=t.baxmid )FYMC00,
sum(t.HJJE00)JE0000 from SD_ZY.ZY_FYMX00 t where t.zyid00 ="+inHospitalId+@" group by t.ZYID00, t.baxmid")
                ;
                    }
                    else
                    {
                        // The outer join lists every BM_BAXM00 item. In Oracle '' is NULL, so each
                        // decode replaces a missing code, name or sum, and an item with no charge
                        // lines comes back with its own code and name and an amount of 0.
                        strSql.Append(@"select
                        decode(FYDM00,'',m.bh0000,FYDM00)FYDM00,
                        decode(FYMC00,'',m.baxmmc,FYMC00)FYMC00,
                        decode(JE0000,'',0,JE0000)JE0000
                          from BM_BAXM00 m,
                               (select a.baxmid,
                                       b.ZYID00,
                                       a.bh0000 FYDM00,
                                       a.baxmmc FYMC00,
                                       decode(sum(t.hjje00), '', 0, sum(t.hjje00)) JE0000
                                  from ZY_FYMX00 t, BM_BAXM00 a,zy_brfy00 b,bm_yysfxm c
                                 where t.djh000=b.djh000 and t.xmbh00=c.sfxmid and c.baxmid = a.baxmid
                                   and b.zyid00 = " + inHospitalId+" group by b.ZYID00, a.bh0000, a.baxmmc, a.baxmid) n where m.baxmid = n.baxmid(+)"
                );
                    }

                }
                else
                {
                    // Falls back to the fee rows saved in BA_BRFY01, the same table
                    // DeleteFirstPageInfo clears.
                    strSql.Append("select ZYID00,FYDM00,FYMC00,JE0000")
                    .Append(" from  BA_BRFY01")
                    .Append(" where  ZYID00=").Append(inHospitalId);
                }
                ds = OracleDataAccess.ExecuteDataSet(strSql.ToString());
                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    MedicalCaseFeeItemEntity tempFeeItem = new MedicalCaseFeeItemEntity();
                    // ItemId is not assigned in this method; items are identified only by code and
                    // name.
                    tempFeeItem.ItemCode = Convert.ToString(dr["FYDM00"]);
                    tempFeeItem.ItemName = Convert.ToString(dr["FYMC00"]);
                    // Convert.ToDecimal throws on a DBNull amount, which the decodes in the live
                    // query prevent but the other two sources do not.
                    tempFeeItem.TotalFee = Convert.ToDecimal(dr["JE0000"]);
                    feeItemList.Add(tempFeeItem);
                }
                return feeItemList;
            }
            catch (Exception inE)
            {
                SystemUtil.LogError(inE, "");
                throw inE;
            }
        }
        
        public void DeleteFirstPageInfo(int inHospitalId)
        {
            string strSql = "";
            try
            {
                // Clears every saved fee row for the stay in BA_BRFY01, the table read by the last
                // branch of GetFeeItemValueList.
                strSql = "delete from BA_BRFY01 where ZYID00=" + inHospitalId;
                OracleDataAccess.ExecuteNoneQuery(strSql);
            }
            catch (Exception inE)
            {
                SystemUtil.LogError(inE, "");
                throw inE;
            }
        }
        /// <summary>
        /// 判断编辑病历保存数据
        /// </summary>
        /// <param name="inHospitalId"></param>
        /// <returns></returns>
        public bool HasFirstPageInfo(int inHospitalId)
        {
            string strSql = "";
            DataSet ds = null;
            bool result = false;
            try
            {
                // A stay counts as having a first page when BA_BRZYXX holds a row whose LSH000
                // equals the id.
                strSql = "select LSH000 from BA_BRZYXX where LSH000=" + inHospitalId;
                ds = OracleDataAccess.ExecuteDataSet(strSql);
                if (ds.Tables[0].Rows.Count > 0) { result = true; }
            }
            catch (Exception)
            {
                // Any query failure also yields false, the same result as no saved row, and
                // nothing is logged.
                return result;
            }
            return result;
        }
        public DataTable GetAuditList(int userId)
        {
            DataTable dt = new DataTable();
            try
            {
                // Lists unsigned records (QSRQ00 null) where the user appears in any of the four
                // doctor columns. userId is compared as a quoted string.
                string strSql = "select zyh000,brxm00,QSRQ00,cyrq00,sxys00,kzr000,zzys00,zyys00,BAZT00 from VW_ZS_BRSYQS_DZBL  ";
                // to_date gives midnight of the discharge day D, so a record shows from just after
                // the start of D+5 until the start of D+7, that is during days D+5 and D+6.
                strSql += @" where    QSRQ00 is null and (( SYSDATE < to_date(CYRQ00, 'YYYYMMDD') + 7) and  (SYSDATE > to_date(CYRQ00, 'YYYYMMDD') + 5)) and (sxys00='" + userId + @"'  or   kzr000 ='" + userId + @"'  or zzys00='" + userId + @"'  or zyys00='" + userId + @"')";
                dt = OracleDataAccess.ExecuteDataSet(strSql).Tables[0];
            }
            catch (Exception inE)
            {
                SystemUtil.LogError(inE, "");
                throw inE;
            }
            return dt;
        }

        public DataTable GetAuditLastList(int userId)
        {
            DataTable dt = new DataTable();
            try
            {
                string strSql = "select zyh000,brxm00,QSRQ00,cyrq00,sxys00,kzr000,zzys00,zyys00,BAZT00 from VW_ZS_BRSYQS_DZBL  ";
                // Has no upper bound, so an unsigned record stays in this list from day D+7 onward
                // until QSRQ00 is filled.
                strSql += @" where  QSRQ00 is null and  SYSDATE > to_date(CYRQ00, 'YYYYMMDD') + 7 and (sxys00='" + userId + @"'  or   kzr000 ='" + userId + @"'  or zzys00='" + userId + @"'  or zyys00='" + userId + @"')";
                dt = OracleDataAccess.ExecuteDataSet(strSql).Tables[0];
            }
            catch (Exception inE)
            {
                SystemUtil.LogError(inE, "");
                throw inE;
            }
            return dt;
        }

        public DataTable GetAuditThree(int userId)
        {
            DataTable dt = new DataTable();
            try
            {
                string strSql = "select zyh000,brxm00,QSRQ00,cyrq00,sxys00,kzr000,zzys00,zyys00,BAZT00 from VW_ZS_BRSYQS_DZBL  ";
                // The window starts at D+3 and overlaps GetAuditList, so a record in days D+5 and
                // D+6 appears in both lists.
                strSql += @" where    QSRQ00 is null and (( SYSDATE < to_date(CYRQ00, 'YYYYMMDD') + 7) and  (SYSDATE > to_date(CYRQ00, 'YYYYMMDD') + 3)) and (sxys00='" + userId + @"'  or   kzr000 ='" + userId + @"'  or zzys00='" + userId + @"'  or zyys00='" + userId + @"')";
                dt = OracleDataAccess.ExecuteDataSet(strSql).Tables[0];
            }
            catch (Exception inE)
            {
                SystemUtil.LogError(inE, "");
                throw inE;
            }
            return dt;
        }

        public DataTable GetCaseBackList(int userId)
        {
            DataTable dt = new DataTable();
            try
            {
                // BZ0000 takes dpbz00 from at most one BA_BASYDP row through rownum<=1. When
                // several rows match, which one is returned is not fixed.
                string strSql = "select zyh000,brxm00,QSRQ00,cyrq00,sxys00,kzr000,zzys00,zyys00,BAZT00,(select dpbz00 from BA_BASYDP b where a.LSH000=b.lsh000 and rownum<=1 ) BZ0000 from VW_ZS_BRSYQS_DZBL a ";
                // Lists records whose BAZT00 is one of the two listed states and whose HTRQ00 is
                // more than 3 days past, for any of the user's four doctor roles.
                strSql += @" where  (sysdate > TO_DATE(HTRQ00, 'YYYYMMDD') + 3)  and BAZT00 in ('退回','未提交')  and (sxys00='" + userId + @"'  or   kzr000 ='" + userId + @"'  or zzys00='" + userId + @"'  or zyys00='" + userId + @"')";
                dt = OracleDataAccess.ExecuteDataSet(strSql).Tables[0];
            }
            catch (Exception inE)
            {
                SystemUtil.LogError(inE, "");
                throw inE;
            }
            return dt;
        }

        public DataTable GetFirstPageInfo(int inHospitalId)
        {
            string strSql = "";
            DataTable dt = new DataTable();
            try
            {
                // Returns every column of the BA_BRZYXX row(s) for the stay, keyed on LSH000 the
                // same way as HasFirstPageInfo.
                strSql = "select * from BA_BRZYXX where LSH000=" + inHospitalId;
                dt = OracleDataAccess.ExecuteDataSet(strSql).Tables[0];
            }
            catch (Exception inE)
            {
                SystemUtil.LogError(inE, "");
                throw inE;
            }
            return dt;
        }

        public string GetKjywFee(int inHospitalId)
        {
            string result = "0";
            try
            {
                // Sums drug lines (SFYP00 = 'Y') whose drug entry has KSSJB0 above 0. The
                // aggregate with NVL always yields exactly one row, 0 when nothing matches.
                string strSql = @"select NVL(sum(A.HJJE00), 0) KJYWFY
                          from VW_ZY_RQDMX0 A, BM_YD0000 B
                         where A.SFYP00 = 'Y'
                           and A.XMBH00 = B.YPNM00
                           and B.KSSJB0 > 0
                           and A.ZYID00 = " + inHospitalId + " ";

                DataTable dt = OracleDataAccess.ExecuteDataSet(strSql).Tables[0];
                if (dt.Rows != null && dt.Rows.Count > 0)
                {
                    // The sum is returned as text in whatever format ToString gives the Oracle
                    // number, for example "0" or "125.5".
                    result = dt.Rows[0][0].ToString();
                }
            }
            catch (Exception inE)
            {
                SystemUtil.LogError(inE, "");
                throw inE;
            }
            return result;
        }
        public DataTable GetBorrowedList(int userId) {
            DataTable dt = new DataTable();
            try
            {
                // Lists records in state 4 that this user borrowed more than 7 days after CZRQ00.
                // Records whose batch (PCH000) has a state '6' row are left out.
                // The ZYH000 subquery must return at most one row per LSH000, or Oracle raises an
                // error.
                string strSql = @"select (select ZYH000 from ZY_BRXXB0 where ZYID00=LSH000) ZYH000,LSH000,JYGHXM,JYMD00,CZRQ00,CZRXM0 from BA_ZZBAGL zz";
                strSql += @" where zzzt00=4 and ( SYSDATE > to_date(CZRQ00, 'YYYYMMDD') + 7) and jyghbh='" + userId + @"' and LSH000 not in  (select LSH000 from BA_ZZBAGL a where a.ZZZT00='6' and a.pch000=zz.pch000)";
                dt = OracleDataAccess.ExecuteDataSet(strSql).Tables[0];
            }
            catch (Exception inE) {
                // Rethrown without the SystemUtil.LogError call the other queries make.
                throw inE;
            }
            return dt;
        
        }

        public void addZlss(int inHospitalId) {
            try
            {
                DataTable dt = new DataTable();
                StringBuilder sb = new StringBuilder();
                // Keeps executed (zxrq00 set), charged (sfdjh0 > 0), non-cancelling entries,
                // excluding any entry named as cxdjh0 by another entry of the stay. Only items
                // active in BA_ZYBXXM (sfyx00 = '1') are kept, and row_number over the date and
                // time string keeps only the earliest execution per treatment item.
                sb.Append(@"select * from ( 
                select yj.yjdjh0,yj.zlxmid, yj.zyghid,yj.zxrq00,yj.zxsj00,yj.ZXR000,yj.zxrxm0,yj.zlxmjc,yj.brxm00,xm.czbm00,xm.czmc00,row_number()  over(partition by xm.zlxmid order  by zxrq00 || zxsj00) rn 
                from yj_yw0000 yj join BA_ZYBXXM xm on yj.zlxmid=xm.zlxmid  where zyghid=").Append(inHospitalId).Append(@" and yj.sfdjh0>0 and zxrq00 is not null and yj.yjdjh0 not in (select cxdjh0 from yj_yw0000 yj  where zyghid=")
                .Append(inHospitalId).Append(@" and yj.sfdjh0>0 and zxrq00 is not null and cxdjh0 is not null) and yj.cxdjh0 is null and xm.sfyx00='1') t where t.rn <=1");
                dt = OracleDataAccess.ExecuteDataSet(sb.ToString()).Tables[0];
                if (dt.Rows.Count > 0)
                {
                    // nvl makes an empty stay start from 0. With a highest SSXH00 of 2 and three
                    // rows, the new numbers are 3, 4 and 5 for positions 0, 1 and 2.
                    int lastSsxh = Convert.ToInt32(OracleDataAccess.ExecuteDataSet("select nvl(max(SSXH00),0) from BA_BRSSXX where LSH000=:LSH000",
                        new System.Data.Common.DbParameter[] { new OracleParameter(":LSH000", inHospitalId) }).Tables[0].Rows[0][0]);
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {

                        sb = new StringBuilder();
                        StringBuilder sb1 = new StringBuilder();
                        // Single quotes in the code are doubled so the value stays inside the SQL
                        // literal. The check also sees rows inserted earlier in this loop, so two
                        // items mapped to the same code are inserted once.
                        sb1.Append(@"select 1 from BA_BRSSXX where LSH000=").Append(inHospitalId).Append(@" and SSM000='").Append(Convert.ToString(dt.Rows[i]["czbm00"]).Replace("'", "''")).Append(@"'");
                        DataTable dtBrss = OracleDataAccess.ExecuteDataSet(sb1.ToString()).Tables[0];
                        if (dtBrss.Rows.Count > 0)
                        {
                            continue;
                        }
                        // SSXH00 counts on from the stay's highest number by the row's position in
                        // the list, so a skipped row leaves a gap in the numbering. QKYHDJ is fixed
                        // at '无' and SSLB00 at '0' for every copied row.
                        sb.Append(@"insert into BA_BRSSXX(LSH000,SSXH00,SSM000,SSMC00,SSRQ00,SSSJ00,SSYS00,SSYSMC,CZRQ00,CZSJ00,CZY000,QKYHDJ,SSLB00) values(");
                        sb.Append(@":LSH000,:SSXH00,:SSM000,:SSMC00,:SSRQ00,:SSSJ00,:SSYS00,:SSYSMC,:CZRQ00,:CZSJ00,:CZY000,'无','0')");
                        System.Data.Common.DbParameter[] parms1 = {
                                                   new OracleParameter(":LSH000",inHospitalId),
                                                   new OracleParameter(":SSXH00",lastSsxh+i+1),
                                                   new OracleParameter(":SSM000",dt.Rows[i]["czbm00"]),
                                                   new OracleParameter(":SSMC00",dt.Rows[i]["czmc00"]),
                                                   new OracleParameter(":SSRQ00",dt.Rows[i]["zxrq00"]),
                                                   new OracleParameter(":SSSJ00",dt.Rows[i]["zxsj00"]),
                                                   new OracleParameter(":SSYS00",dt.Rows[i]["ZXR000"]),
                                                   new OracleParameter(":SSYSMC",dt.Rows[i]["zxrxm0"]),
                                                   new OracleParameter(":CZRQ00",SystemUtil.Now.ToString("yyyyMMdd")),
                                                   new OracleParameter(":CZSJ00",SystemUtil.Now.ToString("HH:mm:ss")),
                                                  new OracleParameter(":CZY000",SystemUtil.LoginUser.UserId)
                                              };
                        // Each insert runs on its own call, so a failure partway leaves earlier
                        // rows inserted and then rethrows.
                        OracleDataAccess.ExecuteNoneQuery(sb.ToString(), parms1);
                    }
                }


            }
            catch (Exception inE)
            {
                throw inE;
            }
        }



        public DataTable GetJbssmcth(int userId) {
            DataTable dt = new DataTable();
            try
            {
                // Lists the user's ZS_JBSSMC entries in states '3', '5' and '7'. THR000 is the
                // name of the KZR000 employee for state 3, the ZKK000 employee for state 5, and
                // the BASCZY employee for state 7. HTYY00 is ZKKTH0 for state 5, BASTH0 for state
                // 7, and null for state 3, since '' is NULL in Oracle.
                string strSql = @"select BM0000,MC0000,LB0000,case when ZT0000='3' then (select zwxm00 from bm_ygbm00 where ygbh00=KZR000)  
when ZT0000='5' then (select zwxm00 from bm_ygbm00 where ygbh00=ZKK000) else (select zwxm00 from bm_ygbm00 where ygbh00=BASCZY)  end THR000,
case when ZT0000='5' then ZKKTH0 when ZT0000='7' then BASTH0 else '' end HTYY00
from ZS_JBSSMC where ZT0000 in ('3','5','7') and  CZR000='" + userId + @"'";
                dt = OracleDataAccess.ExecuteDataSet(strSql).Tables[0];
            }
            catch (Exception inE) {
                throw inE;
            }
            return dt;
        
        }
    }
}
