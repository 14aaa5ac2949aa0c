/*
 * Stores nurse reminder rules in table BQ_HLSXTX through add, update, delete and read methods, and
 * checks those rules against one inpatient's records to find date spans with too few physical-sign
 * entries. GetNursingRemindByInpatient reads the patient's operations, orders, sign records and
 * transfer-in rows into one DataSet. It takes the rules from GetList and the illness periods from
 * GetIllnessStateList. For each rule it walks dates according to the cycle type, counts matching
 * sign rows with DataTable.Select, and adds a clone of the rule as a reminder when the count is
 * below CycleTime. GetAge builds an age string in the same "岁" form that the reminder method
 * parses. The CRUD methods log any exception through SystemUtil.LogError and then rethrow it to
 * the caller.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data;
using System.Data.OracleClient;
using System.Data.Common;

using Medical.Entity.Resident;
using Medical.Entity.Common;

using Medical.Common;
using Medical.Common.Data;
using Medical.Common.Handler;
using Medical.Common.Util;

namespace Medical.Common
{
    /// <summary>
    /// 护士提醒业务逻辑处理
    /// </summary>
    public class NursingRemindHandler
    {
        #region
        /// <summary>
        /// 新增护士提醒规则
        /// </summary>
        /// <param name="entity">护士提醒规则实体</param>
        /// <returns>int</returns>
        public int Add(NursingRemindEntity entity)
        {
            // Holds the new key. The method only reaches its return after the insert succeeds,
            // because any failure is rethrown first.
            int ruleId = 0;

            StringBuilder sbSql = new StringBuilder();
            try
            {               
                // The key is drawn from the Oracle sequence before the insert, so the same value
                // can be written to GZBH00 and handed back to the caller without a second query.
                ruleId = CommonHandler.NextSequenceNumber("SQ_BQ_HLSXTX_GZBH00");
                // The column list and the VALUES placeholders are kept in the same order as the
                // parameter array below. Adding a column means changing all three together.
                sbSql.Append("insert into BQ_HLSXTX(GZBH00,GZMC00,NLSX00,NLXX00,GLSJ00,ZQLX00,JGSJ00,ZQCS00,TZXM00,CLSJ00,TXNR00,HLDLB0)");
                sbSql.Append(" values(:GZBH00,:GZMC00,:NLSX00,:NLXX00,:GLSJ00,:ZQLX00,:JGSJ00,:ZQCS00,:TZXM00,:CLSJ00,:TXNR00,:HLDLB0)");

                DbParameter[] parameters ={					   		
										  new OracleParameter(":GZBH00",ruleId),                     
										  new OracleParameter(":GZMC00",entity.RuleName),                      
										  new OracleParameter(":NLSX00",entity.AgeStart), 
										  new OracleParameter(":NLXX00",entity.AgeEnd), 
										  new OracleParameter(":GLSJ00",entity.RelatedEvent),
										  new OracleParameter(":ZQLX00",entity.CycleType),    
										  new OracleParameter(":JGSJ00",entity.IntervalDay), 
										  new OracleParameter(":ZQCS00",entity.CycleTime), 
                                          new OracleParameter(":TZXM00",entity.PhysicalSignId), 
                                          new OracleParameter(":CLSJ00",entity.MeasureTime), 
                                          new OracleParameter(":TXNR00",entity.RemindContent),  
                                          new OracleParameter(":HLDLB0",entity.NurseType)};                                                    
                      
                // The affected-row value is ignored here. The caller learns of success by getting
                // the key back, and of failure only through the rethrown exception.
                OracleDataAccess.ExecuteNoneQuery(sbSql.ToString(), parameters);
            }
            catch (Exception ex)
            {
                SystemUtil.LogError(ex, "");
                throw ex;
            }
            // Returns the sequence value that was just inserted, so the caller can reference the
            // new rule, for example in a later Update or Delete.
            return ruleId;
        }

        /// <summary>
        /// 更新护士提醒规则
        /// </summary>
        /// <param name="entity">护士提醒规则实体</param>
        /// <returns>int</returns>
        public int Update(NursingRemindEntity entity)
        {
            StringBuilder sbSql = new StringBuilder();
            // The -1 is only a starting value. When the update throws, the exception propagates,
            // so the value that gets returned is always the one from ExecuteNoneQuery.
            int result = -1;
            try
            {
                sbSql.Append("update BQ_HLSXTX set GZMC00=:GZMC00,NLSX00=:NLSX00,NLXX00=:NLXX00,GLSJ00=:GLSJ00,");
                sbSql.Append(" ZQLX00=:ZQLX00,JGSJ00=:JGSJ00,ZQCS00=:ZQCS00,TZXM00=:TZXM00,CLSJ00=:CLSJ00,TXNR00=:TXNR00,HLDLB0=:HLDLB0 ");
                // The row is found through the separate :RuleId placeholder, and GZBH00 is not in
                // the SET list, so an update never changes a rule's key.
                sbSql.Append(" where GZBH00=:RuleId");

                DbParameter[] parameters ={		
										  new OracleParameter(":RuleId",entity.RuleId), 
										  new OracleParameter(":GZMC00",entity.RuleName),                      
										  new OracleParameter(":NLSX00",entity.AgeStart), 
										  new OracleParameter(":NLXX00",entity.AgeEnd), 
										  new OracleParameter(":GLSJ00",entity.RelatedEvent),
										  new OracleParameter(":ZQLX00",entity.CycleType),    
										  new OracleParameter(":JGSJ00",entity.IntervalDay), 
										  new OracleParameter(":ZQCS00",entity.CycleTime), 
                                          new OracleParameter(":TZXM00",entity.PhysicalSignId), 
                                          new OracleParameter(":CLSJ00",entity.MeasureTime), 
										  new OracleParameter(":TXNR00",entity.RemindContent),                     
										  new OracleParameter(":HLDLB0",entity.NurseType)};
                // Hands back whatever ExecuteNoneQuery reports for the update, so the caller can
                // tell whether the statement touched a row.
                result = OracleDataAccess.ExecuteNoneQuery(sbSql.ToString(), parameters);
            }
            catch (Exception ex)
            {
                SystemUtil.LogError(ex, "");
                throw ex;
            }
            return result;
        }

        /// <summary>
        /// 删除护士提醒规则
        /// </summary>
        /// <param name="ruleId">规则ID</param>
        public void Delete(int ruleId)
        {
            StringBuilder sbSql = new StringBuilder();
            try
            {
                // ruleId is an int, so formatting it into the text can only produce digits. An id
                // with no matching row deletes nothing.
                sbSql.AppendFormat("delete from BQ_HLSXTX where GZBH00={0}", ruleId);
                OracleDataAccess.ExecuteNoneQuery(sbSql.ToString());
            }
            catch (Exception ex)
            {
                SystemUtil.LogError(ex, "");
                throw ex;
            }
        }

        /// <summary>
        /// 批量删除护士提醒规则
        /// </summary>
        /// <param name="ruleIds">规则ID，逗号分隔</param>
        public void DeleteBatch(string ruleIds)
        {
            StringBuilder sbSql = new StringBuilder();
            try
            {
                // A null argument is treated as empty, and empty pieces are dropped. For example,
                // "3,,5," becomes the two ids "3" and "5".
                string[] ids = (ruleIds ?? string.Empty).Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
                List<DbParameter> parameters = new List<DbParameter>();
                List<string> names = new List<string>();
                for (int i = 0; i < ids.Length; i++)
                {
                    // Each id gets its own numbered placeholder, so the ids ["3","5"] produce
                    // ":GZBH0,:GZBH1". If there are no ids, the list stays empty and the statement
                    // reads "in ()".
                    names.Add(":GZBH" + i);
                    // The value is trimmed of spaces and then of single quotes, so an entry such
                    // as " '5' " is bound as the string "5".
                    parameters.Add(new OracleParameter(":GZBH" + i, ids[i].Trim().Trim('\'')));
                }
                sbSql.AppendFormat("delete from BQ_HLSXTX where GZBH00 in ({0})", string.Join(",", names.ToArray()));
                OracleDataAccess.ExecuteNoneQuery(sbSql.ToString(), parameters.ToArray());
            }
            catch (Exception ex)
            {
                SystemUtil.LogError(ex, "");
                throw ex;
            }
        }

        /// <summary>
        /// 取护士提醒规则实体
        /// </summary>
        /// <param name="ruleId">规则ID</param>
        /// <returns>NursingRemindEntity</returns>
        public NursingRemindEntity GetEntity(int ruleId)
        {        
            DataSet ds = null;
            StringBuilder sbSql = new StringBuilder();
            // The entity is created before the query runs. When no row matches, the caller gets an
            // entity with default property values instead of null.
            NursingRemindEntity entity = new NursingRemindEntity(); 

            sbSql.AppendFormat("select GZBH00,GZMC00,NLSX00,NLXX00,GLSJ00,ZQLX00,JGSJ00,ZQCS00,TZXM00,CLSJ00,TXNR00,HLDLB0 from BQ_HLSXTX where GZBH00={0}", ruleId);
            try
            {
                ds = OracleDataAccess.ExecuteDataSet(sbSql.ToString());
                // The table is only read when a DataSet came back and holds at least one row.
                if (ds != null && ds.Tables[0].Rows.Count > 0)
                {
                    // Each row overwrites the same entity, so if several rows came back, the last
                    // row's values are the ones returned.
                    foreach (DataRow dr in ds.Tables[0].Rows)
                    {
                        // Numeric columns go through ToString and then Convert.ToInt32. A DBNull
                        // turns into "", Convert.ToInt32("") throws FormatException, and that
                        // exception is logged and rethrown below.
                        entity.RuleId = Convert.ToInt32(dr["GZBH00"].ToString());
                        entity.RuleName = dr["GZMC00"].ToString();
                        entity.AgeStart = Convert.ToInt32(dr["NLSX00"].ToString());
                        entity.AgeEnd = Convert.ToInt32(dr["NLXX00"].ToString());
                        entity.RelatedEvent = dr["GLSJ00"].ToString();
                        entity.CycleType = dr["ZQLX00"].ToString();
                        entity.IntervalDay = Convert.ToInt32(dr["JGSJ00"].ToString());
                        entity.CycleTime = Convert.ToInt32(dr["ZQCS00"].ToString());
                        entity.PhysicalSignId = Convert.ToInt32(dr["TZXM00"].ToString());
                        entity.MeasureTime = dr["CLSJ00"].ToString();
                        entity.RemindContent = dr["TXNR00"].ToString();
                        entity.NurseType = Convert.ToInt32(dr["HLDLB0"].ToString());                        
                    }
                }                
            }
            catch (Exception ex)
            {
                SystemUtil.LogError(ex, "");
                throw ex;
            }
            return entity;
        }

        /// <summary>
        /// 取护士提醒规则列表
        /// </summary>       
        /// <returns></returns>
        public List<NursingRemindEntity> GetList()
        {
            List<NursingRemindEntity> list = new List<NursingRemindEntity>();      
            StringBuilder sbSql = new StringBuilder();

            // The inner join on both HLDLB0 and TZXM00=TZLBID leaves out any rule whose sign item
            // has no BQ_TZLB00 row for the same nurse type. The CASE maps HLDLB0 values 0, 1 and 2
            // to display names. Any other value gives NULL, which becomes "" in NurseName.
            sbSql.Append("select a.GZBH00, a.GZMC00,a.NLSX00,a.NLXX00,a.GLSJ00,a.ZQLX00,a.JGSJ00,a.ZQCS00,a.TZXM00,a.TXNR00,a.CLSJ00,b.TZLBMC,a.HLDLB0, (case a.HLDLB0 when 0 then  '体温单' when 1 then '一般患者护理' when 2 then '危重患者护理' end) as HLDMC0  from BQ_HLSXTX a inner join BQ_TZLB00 b on a.HLDLB0=b.HLDLB0 and a.TZXM00=b.TZLBID");
            try
            {
                DataSet ds = OracleDataAccess.ExecuteDataSet(sbSql.ToString());

                // A new entity is built for every joined row. If there are no rows, the list is
                // empty rather than null.
                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    NursingRemindEntity entity = new NursingRemindEntity();
                    entity.RuleId = Convert.ToInt32(dr["GZBH00"].ToString());
                    entity.RuleName = dr["GZMC00"].ToString();
                    entity.AgeStart = Convert.ToInt32(dr["NLSX00"].ToString());
                    entity.AgeEnd = Convert.ToInt32(dr["NLXX00"].ToString());
                    entity.RelatedEvent = dr["GLSJ00"].ToString();
                    entity.CycleType = dr["ZQLX00"].ToString();
                    entity.IntervalDay = Convert.ToInt32(dr["JGSJ00"].ToString());
                    entity.CycleTime = Convert.ToInt32(dr["ZQCS00"].ToString());
                    entity.PhysicalSignId = Convert.ToInt32(dr["TZXM00"].ToString());
                    entity.MeasureTime = dr["CLSJ00"].ToString();
                    entity.RemindContent = dr["TXNR00"].ToString();
                    entity.NurseType = Convert.ToInt32(dr["HLDLB0"].ToString()); 

                    // PhysicalSignName and NurseName come from the join and the CASE. GetEntity
                    // does not fill them, so only rules read through this method carry them.
                    entity.PhysicalSignName = dr["TZLBMC"].ToString();
                    entity.NurseName = dr["HLDMC0"].ToString();                    

                    list.Add(entity);
                }
            }
            catch (Exception ex)
            {
                SystemUtil.LogError(ex, "");
                throw ex;
            }
            return list;
        }

        /// <summary>
        /// 取护士提醒规则数据集
        /// </summary>
        /// <returns>DataSet</returns>
        public DataSet GetDataSet()
        {
            DataSet ds = null;
            StringBuilder sbSql = new StringBuilder();

            // Reads every rule with no join or filter, ordered by key. The key column itself is
            // not among the returned columns.
            sbSql.Append("select GZMC00,NLSX00,NLXX00,GLSJ00,ZQLX00,JGSJ00,ZQCS00,TZXM00,CLSJ00,TXNR00,HLDLB0  from BQ_HLSXTX  order by GZBH00 ");
            try
            {
                ds = OracleDataAccess.ExecuteDataSet(sbSql.ToString());
            }
            catch (Exception ex)
            {
                SystemUtil.LogError(ex, "");
                throw ex;
            }
            return ds;
        }

        /// <summary>
        /// 根据住院信息对象取得护士提醒
        /// </summary>
        /// <param name="inpatient">住院信息</param>
        /// <returns>护士提醒信息集合</returns>
        public List<NursingRemindEntity> GetNursingRemindByInpatient(InpatientEntity inpatient, int deptId)
        {
            // Collects one cloned rule for each date or window that is short of records. It stays
            // empty when no rule fires.
            List<NursingRemindEntity> result = new List<NursingRemindEntity>();

            DateTime dtInDate = System.DateTime.Now;
            DateTime dtOutDate = System.DateTime.Now;
            // dtNow comes from SystemUtil.Now and is used to cap the discharge date below. The
            // DateTime.Now starting values are overwritten before use.
            DateTime dtNow = SystemUtil.Now;
            DateTime dtOperationDate;//手术完成时间
            // dt keeps its starting value unless a transfer-in row is found. Only the transfer
            // path reads it.
            DateTime dt = System.DateTime.Now;
            DateTime sDate;
            DateTime eDate;
            string OperationDate = "";
            string OperationTime = "";
            string nurType = "";
            int cnt;
            // An age of 0 means no usable age in years. The rule loop skips the age-range check in
            // that case.
            int age = 0;
            bool isTransfer = false;

            NursingRemindEntity entity;
            System.Data.DataRow[] rows_IN = null;

            //获取年龄
            if (inpatient.Brnl00 != null && inpatient.Brnl00 != "")
            {
                // Parses the text before "岁": "45岁" gives 45 and "3岁2月" gives 3. Text without "岁",
                // such as "5月", leaves age at 0. A non-numeric prefix makes int.Parse throw, and
                // nothing in this method catches it.
                if (inpatient.Brnl00.Contains("岁"))
                    age = int.Parse(inpatient.Brnl00.Substring(0, inpatient.Brnl00.IndexOf("岁")).Trim());
                else
                    age = 0;
            }
            dtInDate = CommonHandler.GetDateTime(inpatient.InDate, inpatient.InTime);
            dtOutDate = CommonHandler.GetDateTime(inpatient.OutDate, inpatient.OutTime);
            // A discharge moment later than now is pulled back to now. The interval and continuous
            // loops, and the illness periods, therefore stop at the current moment.
            if (System.DateTime.Compare(dtOutDate, dtNow) > 0)
            {
                dtOutDate = dtNow;
            }
            // Illness periods are computed over the admission-to-capped-discharge span. The
            // resulting list always has at least one entry, so the illness branch below is reached
            // whenever a rule names one of its three events.
            List<IllnessStateEntity> illnessStateList = GetIllnessStateList(inpatient.InHospitalId, dtInDate, dtOutDate);           
            DataSet dsOperation = new DataSet();
            DataTable dtOperation=null;
            DataTable dtNursingAdvice=null;
            DataTable dtPhysicalSign=null;
            DataTable dtTransfer=null;            

            // Every query is keyed by the inpatient id, and the transfer query is also keyed by
            // the ward. The operation query keeps rows with mzzybz='1', BASYXS null or '1', sszt00
            // not '3' and a non-null SSMC00, in ssqsrq order.
            string strSqlOperationCount = "select SSMC00,ssdjmc,jzbz00,ssqsrq,ssqssj from vw_ss_yw0000_dzbl where mzzybz='1' and (BASYXS is null or BASYXS ='1') and sszt00<>'3' and ssmc00 is not null and zyghid=" + inpatient.InHospitalId + " order by ssqsrq";
            string strSqlNursingAdvice = "select ZLXMJC,QYRQ00,QYSJ00,TZRQ00,TZSJ00,TQRQ00,TQSJ00 from bq_yjyz00 where zyid00=" + inpatient.InHospitalId + " and YZZT00<>'4' order by QYRQ00";
            // Records of a null nurse type are left out.
            string strSqlPhysicalSign = "select a.ZYID00,a.TZLBID,b.HLDLB0,a.JLRQ00,a.JLSJ00,a.LRR000,a.LRRQ00,a.LRSJ00,a.TZNR00,b.TZLBMC from BQ_BRTZXX a inner join BQ_TZLB00 b on a.TZLBID=b.TZLBID where ZYID00=" + inpatient.InHospitalId + " and b.HLDLB0 is not null";
            string strSqlTransfer = "select QSRQ00,QSSJ00 from BQ_BRLDXX where ZYID00=" + inpatient.InHospitalId + " and BQH000=" + deptId + " and QSZT00='转入'";

            // The four results are filled into one DataSet under the names "opera", "advice",
            // "signs" and "transfer". The next lines read the tables back by those exact names.
            OracleDataAccess.ExecuteDataSet(strSqlOperationCount, dsOperation, "opera");
            OracleDataAccess.ExecuteDataSet(strSqlNursingAdvice, dsOperation, "advice");
            OracleDataAccess.ExecuteDataSet(strSqlPhysicalSign, dsOperation, "signs");
            OracleDataAccess.ExecuteDataSet(strSqlTransfer, dsOperation, "transfer");
            dtOperation = dsOperation.Tables["opera"];
            dtNursingAdvice = dsOperation.Tables["advice"];
            dtPhysicalSign = dsOperation.Tables["signs"];
            dtTransfer = dsOperation.Tables["transfer"];
            //取得调转信息
            if (dtTransfer != null && dtTransfer.Rows.Count > 0)
            {
                // Only the first returned transfer-in row for this ward is used. Its QSRQ00/QSSJ00
                // pair becomes the anchor moment for "转入" rules.
                dt = CommonHandler.GetDateTime(dtTransfer.Rows[0][0].ToString(), dtTransfer.Rows[0][1].ToString());
                // Setting this flag switches the patient from "入院" rules to "转入" rules in the test
                // below.
                isTransfer = true;
            }
            // Rules come from GetList, so only rules with a matching BQ_TZLB00 entry are
            // evaluated.
            List<NursingRemindEntity> remindList = GetList();
            if (remindList != null && remindList.Count > 0)
            {
                foreach (NursingRemindEntity remindEntity in remindList)
                {                  
                    //年龄不符合
                    if (age != 0 && (age < remindEntity.AgeStart || age > remindEntity.AgeEnd))
                    {
                        continue;
                    }
                    // Admission rules apply only when no transfer-in row was found, and transfer
                    // rules only when one was. A patient is therefore checked against one of the
                    // two kinds. The anchor date is the calendar day of the transfer or of
                    // admission.
                    if ((remindEntity.RelatedEvent.Trim() == "入院" && isTransfer == false) || (remindEntity.RelatedEvent.Trim() == "转入" && isTransfer == true))
                    {
                        if (isTransfer)
                        {
                            sDate = eDate = dt.Date;//开始日期
                        }
                        else
                        {
                            sDate = eDate = dtInDate.Date;//开始日期
                        }

                        nurType = "";
                        // Gate on the rule's nurse type. Type 1 needs InCircs to contain "一般" or
                        // be empty, type 2 needs "危" or "急", and type 0 always passes. When
                        // nothing matches, nurType stays "" and the rule is skipped.
                        if (remindEntity.NurseType == 1 && (inpatient.InCircs.Contains("一般") || inpatient.InCircs == ""))
                        {
                            nurType = remindEntity.NurseType.ToString();//护理分类
                        }
                        else if (remindEntity.NurseType == 2 && (inpatient.InCircs.Contains("危") || inpatient.InCircs.Contains("急")))
                        {
                            nurType = remindEntity.NurseType.ToString();
                        }
                        else if (remindEntity.NurseType == 0)
                        {
                            nurType = remindEntity.NurseType.ToString();
                        }

                        if (nurType != "")
                        {
                            // "当天" counts the rule's sign records on the anchor day alone. With
                            // CycleTime 2 and one record that day, a reminder is added for that
                            // day.
                            if (remindEntity.CycleType == "当天")
                            {
                                // JLRQ00 is compared as text against a yyyyMMdd string, so a row
                                // matches only when the column holds the date in that form.
                                rows_IN = dtPhysicalSign.Select("HLDLB0=" + nurType + " and TZLBID=" + remindEntity.PhysicalSignId + " and JLRQ00='" + eDate.ToString("yyyyMMdd") + "'");
                                if (rows_IN.Length < remindEntity.CycleTime)
                                {
                                    entity = remindEntity.Clone();
                                    entity.InpatientInfo = inpatient;
                                    entity.StartDate = eDate.ToString("yyyy-MM-dd");
                                    entity.EndDate = eDate.ToString("yyyy-MM-dd");                                    
                                    entity.RemindContent = "【" + eDate.ToString("yyyy年MM月dd日") + "】";
                                    result.Add(entity);
                                }
                            }
                            else if (remindEntity.CycleType == "间隔")
                            {
                                // "间隔" runs to the capped discharge day in windows of
                                // IntervalDay+2 calendar days. With IntervalDay 1, a stay from day
                                // 1 to day 10 gives the windows 1–3, 4–6 and 7–9, and then the
                                // tail from day 10.
                                eDate = dtOutDate.Date;//结束日期
                                while (sDate.AddDays(remindEntity.IntervalDay + 1) <= eDate)
                                {
                                    // Unlike the "当天" check, only records with non-null TZNR00
                                    // content are counted. Both window ends are inclusive string
                                    // bounds.
                                    rows_IN = dtPhysicalSign.Select("HLDLB0=" + nurType + " and TZLBID=" + remindEntity.PhysicalSignId + " and TZNR00 is not null and JLRQ00>='" + sDate.ToString("yyyyMMdd") + "' and JLRQ00<='" + sDate.AddDays(remindEntity.IntervalDay + 1).ToString("yyyyMMdd") + "' ");
                                    if (rows_IN.Length < remindEntity.CycleTime)
                                    {
                                        entity = remindEntity.Clone();
                                        entity.InpatientInfo = inpatient;
                                        entity.StartDate = sDate.ToString("yyyy-MM-dd");
                                        entity.EndDate = sDate.AddDays(remindEntity.IntervalDay + 1).ToString("yyyy-MM-dd");
                                        entity.RemindContent = "【" + sDate.ToString("yyyy年MM月dd日") + "至" + sDate.AddDays(remindEntity.IntervalDay + 1).ToString("yyyy年MM月dd日") + "】";
                                        result.Add(entity);
                                    }
                                    // The next window starts on the day after the current window's
                                    // last day, so windows never overlap or leave gaps.
                                    sDate = sDate.AddDays(remindEntity.IntervalDay + 2);
                                }
                                // The loop only exits when this same expression is true, so the
                                // remaining tail from sDate to eDate is always checked. In the
                                // example the tail counts day 10 only, while its StartDate/EndDate
                                // and label read day 10 to day 12.
                                if (sDate.AddDays(remindEntity.IntervalDay + 1) > eDate)
                                {
                                    rows_IN = dtPhysicalSign.Select("HLDLB0=" + nurType + " and TZLBID=" + remindEntity.PhysicalSignId + " and TZNR00 is not null and JLRQ00>='" + sDate.ToString("yyyyMMdd") + "' and JLRQ00<='" + eDate.ToString("yyyyMMdd") + "' ");
                                    if (rows_IN.Length < remindEntity.CycleTime)
                                    {
                                        entity = remindEntity.Clone();
                                        entity.InpatientInfo = inpatient;
                                        entity.StartDate = sDate.ToString("yyyy-MM-dd");
                                        entity.EndDate = sDate.AddDays(remindEntity.IntervalDay + 1).ToString("yyyy-MM-dd");
                                        entity.RemindContent = "【" + sDate.ToString("yyyy年MM月dd日") + "至" + sDate.AddDays(remindEntity.IntervalDay + 1).ToString("yyyy年MM月dd日") + "】";
                                        result.Add(entity);
                                    }
                                }
                            }
                            else if (remindEntity.CycleType == "持续")
                            {
                                // MeasureTime is a comma list that is placed unchanged inside the
                                // Select filter's IN (...). An empty value skips the continuous
                                // check entirely.
                                if (remindEntity.MeasureTime != "" && remindEntity.MeasureTime.Split(',').Length > 0)
                                {
                                    if (remindEntity.IntervalDay > 1)
                                    {
                                        // With IntervalDay above 1, the check covers a fixed
                                        // number of days after the anchor. Otherwise it runs to
                                        // the capped discharge day. For an anchor on day 1 with
                                        // IntervalDay 3, days 2, 3 and 4 are checked.
                                        eDate = sDate.AddDays(remindEntity.IntervalDay);
                                    }
                                    else
                                    {
                                        eDate = dtOutDate.Date;
                                    }
                                    // This path starts on the day after the anchor, so the
                                    // admission or transfer day itself is not checked.
                                    sDate = sDate.AddDays(1);
                                    while (sDate <= eDate)
                                    {
                                        // cnt is reset every day, so a day that no branch below
                                        // handles counts as 0 records.
                                        cnt = 0;
                                        if (remindEntity.NurseType == 1 || remindEntity.NurseType == 0)
                                        {
                                            // Types 1 and 0 match the time of day by its leading
                                            // one or two characters of JLSJ00. Type 2 requires the
                                            // whole JLSJ00 value to be one of the listed times.
                                            cnt = dtPhysicalSign.Select("HLDLB0=" + nurType + " and TZLBID=" + remindEntity.PhysicalSignId + " and JLRQ00='" + sDate.ToString("yyyyMMdd") + "' and (substring(JLSJ00,1,2) in (" + remindEntity.MeasureTime + ") or substring(JLSJ00,1,1) in (" + remindEntity.MeasureTime + "))").Length;
                                        }
                                        if (remindEntity.NurseType == 2)
                                        {
                                            cnt = dtPhysicalSign.Select("HLDLB0=" + nurType + " and TZLBID=" + remindEntity.PhysicalSignId + " and JLRQ00='" + sDate.ToString("yyyyMMdd") + "' and JLSJ00 in (" + remindEntity.MeasureTime + ")").Length;
                                        }

                                        // Each day with fewer matching records than CycleTime gets
                                        // its own single-day reminder.
                                        if (cnt < remindEntity.CycleTime)
                                        {
                                            entity = remindEntity.Clone();
                                            entity.StartDate = sDate.ToString("yyyy-MM-dd");
                                            entity.EndDate = sDate.ToString("yyyy-MM-dd");
                                            entity.InpatientInfo = inpatient;
                                            entity.RemindContent = "【" + sDate.ToString("yyyy年MM月dd日") + "】";
                                            result.Add(entity);
                                        }
                                        sDate = sDate.AddDays(1);//每日分别查找
                                    }
                                }
                            }
                        }
                    }
                    else if (remindEntity.RelatedEvent.Trim() == "手术完成" && dtOperation.Rows.Count > 0)
                    {
                        foreach (DataRow rw in dtOperation.Rows)
                        {
                            OperationDate = Convert.ToString(rw["ssqsrq"]);
                            OperationTime = Convert.ToString(rw["ssqssj"]);
                            // All three dates start at the operation moment, including its time of
                            // day. The labels below always show the operation date, not the
                            // window.
                            sDate = eDate = dtOperationDate = CommonHandler.GetDateTime(OperationDate, OperationTime);

                            if (remindEntity.CycleType == "当天")
                            {
                                rows_IN = dtPhysicalSign.Select("HLDLB0=" + remindEntity.NurseType + " and TZLBID=" + remindEntity.PhysicalSignId + " and JLRQ00='" + eDate.ToString("yyyyMMdd") + "'");
                                if (rows_IN.Length < remindEntity.CycleTime)
                                {
                                    entity = remindEntity.Clone();
                                    entity.StartDate = eDate.ToString("yyyy-MM-dd");
                                    entity.EndDate = eDate.ToString("yyyy-MM-dd");
                                    entity.InpatientInfo = inpatient;
                                    entity.RemindContent = "【手术完成日期" + dtOperationDate.ToString("yyyy年MM月dd日") + "】";
                                    result.Add(entity);
                                }
                            }
                            else if (remindEntity.CycleType == "间隔")
                            {
                                // eDate is reset to the capped discharge day for each operation.
                                // sDate keeps the operation's time while eDate is midnight, so a
                                // window ending on eDate's own day fails the loop test and is
                                // handled by the tail check.
                                eDate = dtOutDate.Date;//结束日期
                                while (sDate.AddDays(remindEntity.IntervalDay + 1) <= eDate)
                                {
                                    rows_IN = dtPhysicalSign.Select("HLDLB0=" + remindEntity.NurseType + " and TZLBID=" + remindEntity.PhysicalSignId + " and TZNR00 is not null and JLRQ00>='" + sDate.ToString("yyyyMMdd") + "' and JLRQ00<='" + sDate.AddDays(remindEntity.IntervalDay + 1).ToString("yyyyMMdd") + "' ");
                                    if (rows_IN.Length < remindEntity.CycleTime)
                                    {
                                        entity = remindEntity.Clone();
                                        entity.StartDate = sDate.ToString("yyyy-MM-dd");
                                        entity.EndDate = sDate.AddDays(remindEntity.IntervalDay + 1).ToString("yyyy-MM-dd");
                                        entity.InpatientInfo = inpatient;
                                        entity.RemindContent = "【手术完成日期" + dtOperationDate.ToString("yyyy年MM月dd日") + "】";
                                        result.Add(entity);
                                    }
                                    sDate = sDate.AddDays(remindEntity.IntervalDay + 2);
                                }
                                // Always true once the loop ends, so the last partial window up to
                                // the discharge day is checked for every operation.
                                if (sDate.AddDays(remindEntity.IntervalDay + 1) > eDate)
                                {
                                    rows_IN = dtPhysicalSign.Select("HLDLB0=" + remindEntity.NurseType + " and TZLBID=" + remindEntity.PhysicalSignId + " and TZNR00 is not null and JLRQ00>='" + sDate.ToString("yyyyMMdd") + "' and JLRQ00<='" + eDate.ToString("yyyyMMdd") + "' ");
                                    if (rows_IN.Length < remindEntity.CycleTime)
                                    {
                                        entity = remindEntity.Clone();
                                        entity.InpatientInfo = inpatient;
                                        entity.StartDate = sDate.ToString("yyyy-MM-dd");
                                        entity.EndDate = sDate.AddDays(remindEntity.IntervalDay + 1).ToString("yyyy-MM-dd");
                                        entity.RemindContent = "【手术完成日期" + dtOperationDate.ToString("yyyy年MM月dd日") + "】";
                                        result.Add(entity);
                                    }
                                }
                            }
                            else if (remindEntity.CycleType == "持续")
                            {
                                if (remindEntity.MeasureTime != "" && remindEntity.MeasureTime.Split(',').Length > 0)
                                {
                                    // cnt is set once, before the day loop. For NurseType 0
                                    // neither branch runs, so cnt stays 0 and every day is
                                    // reported when CycleTime is above 0.
                                    cnt = 0;
                                    if (remindEntity.IntervalDay > 1)
                                    {
                                        eDate = sDate.AddDays(remindEntity.IntervalDay);
                                    }
                                    else
                                    {
                                        // Here eDate is the capped discharge moment with its time,
                                        // not its date. The loop starts on the operation day
                                        // itself.
                                        eDate = dtOutDate;
                                    }
                                    while (sDate <= eDate)
                                    {
                                        if (remindEntity.NurseType == 1)
                                        {
                                            cnt = dtPhysicalSign.Select("HLDLB0=" + remindEntity.NurseType + " and TZLBID=" + remindEntity.PhysicalSignId + " and JLRQ00='" + sDate.ToString("yyyyMMdd") + "' and (substring(JLSJ00,1,2) in (" + remindEntity.MeasureTime + ") or substring(JLSJ00,1,1) in (" + remindEntity.MeasureTime + "))").Length;
                                        }
                                        if (remindEntity.NurseType == 2)
                                        {
                                            cnt = dtPhysicalSign.Select("HLDLB0=" + remindEntity.NurseType + " and TZLBID=" + remindEntity.PhysicalSignId + " and JLRQ00='" + sDate.ToString("yyyyMMdd") + "' and JLSJ00 in (" + remindEntity.MeasureTime + ")").Length;
                                        }
                                        if (cnt < remindEntity.CycleTime)
                                        {
                                            entity = remindEntity.Clone();
                                            entity.StartDate = sDate.ToString("yyyy-MM-dd");
                                            entity.EndDate = sDate.ToString("yyyy-MM-dd");
                                            entity.InpatientInfo = inpatient;
                                            entity.RemindContent = "【手术完成日期" + dtOperationDate.ToString("yyyy年MM月dd日") + "】";
                                            result.Add(entity);
                                        }
                                        sDate = sDate.AddDays(1);//每日分别查找
                                    }
                                }
                            }
                        }
                    }
                    else if ((remindEntity.RelatedEvent.Trim() == "病重" || remindEntity.RelatedEvent.Trim() == "病危" || remindEntity.RelatedEvent.Trim() == "一般") && illnessStateList.Count > 0)
                    {                        
                        for (int i = 0; i < illnessStateList.Count; i++)
                        {
                            // Each period supplies its own start and end moments. Reminders are
                            // therefore bounded by the period, not by discharge.
                            sDate = eDate = illnessStateList[i].DtStartDate;
                            eDate = illnessStateList[i].DtEndDate;  
                           
                            string illState = "";
                            // State "1" is labelled "病危" and "2" is labelled "病重". Anything else,
                            // including the "3" gap periods from GetIllnessStateList, is labelled
                            // "住院".
                            if (illnessStateList[i].IllnessState == "1")
                            {
                                illState = "病危";
                            }
                            else if (illnessStateList[i].IllnessState == "2")
                            {
                                illState = "病重";
                            }
                            else
                            {
                                illState = "住院";
                            }

                            if (illState != "")
                            {
                                if (remindEntity.CycleType == "当天")
                                {
                                    // "当天" counts records only on the period's first day, while
                                    // the label spans the whole period.
                                    rows_IN = dtPhysicalSign.Select("HLDLB0=" + remindEntity.NurseType + " and TZLBID=" + remindEntity.PhysicalSignId + " and JLRQ00='" + sDate.ToString("yyyyMMdd") + "'");
                                    if (rows_IN.Length < remindEntity.CycleTime)
                                    {
                                        entity = remindEntity.Clone();
                                        entity.StartDate = sDate.ToString("yyyy-MM-dd");
                                        entity.EndDate = sDate.ToString("yyyy-MM-dd");
                                        entity.InpatientInfo = inpatient;
                                        entity.RemindContent = "【" + sDate.ToString("yyyy年MM月dd日") + "至" + eDate.ToString("yyyy年MM月dd日") + illState + "期间】";
                                        result.Add(entity);
                                    }
                                }
                                else if (remindEntity.CycleType == "间隔")
                                {
                                    // Uses the same IntervalDay+2 windowing as the admission
                                    // branch, but limited to this period. A period shorter than
                                    // one window goes straight to the tail check.
                                    while (sDate.AddDays(remindEntity.IntervalDay + 1) <= eDate)
                                    {
                                        rows_IN = dtPhysicalSign.Select("HLDLB0=" + remindEntity.NurseType + " and TZLBID=" + remindEntity.PhysicalSignId + " and TZNR00 is not null and JLRQ00>='" + sDate.ToString("yyyyMMdd") + "' and JLRQ00<='" + sDate.AddDays(remindEntity.IntervalDay + 1).ToString("yyyyMMdd") + "' ");
                                        if (rows_IN.Length < remindEntity.CycleTime)
                                        {
                                            entity = remindEntity.Clone();
                                            entity.StartDate = sDate.ToString("yyyy-MM-dd");
                                            entity.EndDate = sDate.AddDays(remindEntity.IntervalDay + 1).ToString("yyyy-MM-dd");
                                            entity.InpatientInfo = inpatient;
                                            entity.RemindContent = "【" + sDate.ToString("yyyy年MM月dd日") + "至" + sDate.AddDays(remindEntity.IntervalDay + 1).ToString("yyyy年MM月dd日") + illState + "期间】";
                                            result.Add(entity);
                                        }
                                        sDate = sDate.AddDays(remindEntity.IntervalDay + 2);
                                    }
                                    if (sDate.AddDays(remindEntity.IntervalDay + 1) > eDate)
                                    {
                                        rows_IN = dtPhysicalSign.Select("HLDLB0=" + remindEntity.NurseType + " and TZLBID=" + remindEntity.PhysicalSignId + " and TZNR00 is not null and JLRQ00>='" + sDate.ToString("yyyyMMdd") + "' and JLRQ00<='" + eDate.ToString("yyyyMMdd") + "' ");
                                        if (rows_IN.Length < remindEntity.CycleTime)
                                        {
                                            entity = remindEntity.Clone();
                                            entity.StartDate = sDate.ToString("yyyy-MM-dd");
                                            entity.EndDate = sDate.AddDays(remindEntity.IntervalDay + 1).ToString("yyyy-MM-dd");
                                            entity.InpatientInfo = inpatient;
                                            entity.RemindContent = "【" + sDate.ToString("yyyy年MM月dd日") + "至" + sDate.AddDays(remindEntity.IntervalDay + 1).ToString("yyyy年MM月dd日") + illState + "期间】";
                                            result.Add(entity);
                                        }
                                    }
                                }
                                else if (remindEntity.CycleType == "持续")
                                {
                                    if (remindEntity.MeasureTime != "" && remindEntity.MeasureTime.Split(',').Length > 0)
                                    {
                                        // With IntervalDay of 1 or less, eDate keeps the period
                                        // end. The loop starts on the period's first day.
                                        if (remindEntity.IntervalDay > 1)
                                        {
                                            eDate = sDate.AddDays(remindEntity.IntervalDay);
                                        }
                                        while (sDate <= eDate)
                                        {
                                            cnt = 0;
                                            if (remindEntity.NurseType == 1)
                                            {
                                                cnt = dtPhysicalSign.Select("HLDLB0=" + remindEntity.NurseType + " and TZLBID=" + remindEntity.PhysicalSignId + " and JLRQ00='" + sDate.ToString("yyyyMMdd") + "' and (substring(JLSJ00,1,2) in (" + remindEntity.MeasureTime + ") or substring(JLSJ00,1,1) in (" + remindEntity.MeasureTime + "))").Length;
                                            }
                                            if (remindEntity.NurseType == 2)
                                            {
                                                cnt = dtPhysicalSign.Select("HLDLB0=" + remindEntity.NurseType + " and TZLBID=" + remindEntity.PhysicalSignId + " and JLRQ00='" + sDate.ToString("yyyyMMdd") + "' and JLSJ00 in (" + remindEntity.MeasureTime + ")").Length;
                                            }
                                            if (cnt < remindEntity.CycleTime)
                                            {
                                                entity = remindEntity.Clone();
                                                entity.StartDate = sDate.ToString("yyyy-MM-dd");
                                                entity.EndDate = sDate.ToString("yyyy-MM-dd");
                                                entity.InpatientInfo = inpatient;
                                                // The label's end date is sDate plus IntervalDay for
                                                // each day checked, not the period end.
                                                entity.RemindContent = "【" + sDate.ToString("yyyy年MM月dd日") + "至" + sDate.AddDays(remindEntity.IntervalDay).ToString("yyyy年MM月dd日") + illState + "期间】";
                                                result.Add(entity);
                                            }
                                            sDate = sDate.AddDays(1);//每日分别查找
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// 取病人年龄s
        /// </summary>
        /// <param name="dtBirthday">出生日</param>
        /// <param name="dtNow">当前日</param>
        /// <returns>string</returns>
        public string GetAge(DateTime dtBirthday, DateTime dtNow)
        {
            // Built up from years, then months, then days. Each part is added only under the
            // conditions below.
            string age = string.Empty;

            int nYearS = 0;
            int nMonthS = 0;
            int nDayS = 0;
            // Born on the 20th, now the 10th: the day difference is -10. The code then borrows the
            // length of the month before dtNow (31 days, say), giving 21.
            nDayS = dtNow.Day - dtBirthday.Day;
            if (nDayS < 0)
            {
                // dtNow is a local copy of a value type, so moving it back a month here does not
                // affect the caller. The borrowed month also feeds the month and year arithmetic
                // below.
                dtNow = dtNow.AddMonths(-1);//前一个月
                nDayS += System.DateTime.DaysInMonth(dtNow.Year, dtNow.Month);
            }

            nMonthS = dtNow.Month - dtBirthday.Month;
            // A negative month difference borrows 12 months from the year. For example, a birth
            // month of 3 against a now month of 1 gives 10.
            if (nMonthS < 0)
            {
                nMonthS += 12;
                dtNow = dtNow.AddYears(-1);//前一年
            }

            // Born in month 3 and checked ten days short of month 11 two years later, this gives
            // "1岁" then "9月"; the 21 days are dropped because a whole year is shown.
            nYearS = dtNow.Year - dtBirthday.Year;

            if (nYearS >= 1)
            {
                age = nYearS.ToString() + "岁";
            }
            // Months appear only when non-zero and the age is at most 5 years. At 6 years and 4
            // months the result is just "6岁".
            if (nMonthS > 0 && nYearS <= 5)
            {
                age += nMonthS.ToString() + "月";
            }
            if (nDayS >= 0 && nYearS < 1)
            {
                // Under one year, days are added when they are non-zero or when nothing else was
                // written. On the day of birth itself this gives "0日".
                if (age.Length == 0 || nDayS > 0)
                {
                    age += nDayS.ToString() + "日";
                }
            }

            return age;
        }

        /// <summary>
        /// 通过病历记录取得病人病情状态
        /// </summary>
        /// <param name="inHospitalId">住院ID</param>
        /// <param name="inDate">入院时间</param>
        /// <param name="outDate">出院时间</param>
        /// <returns>病情状态</returns>
        private List<IllnessStateEntity> GetIllnessStateList(int inHospitalId, DateTime inDate, DateTime outDate)
        {
            List<IllnessStateEntity> illnessStateList = new List<IllnessStateEntity>();

            DataSet ds;
            // Both dates start at MaxValue but are overwritten for each row that parses. Orders
            // with no stop date end at dtMaxEndDate, the current moment.
            DateTime dtStartDate = System.DateTime.MaxValue;
            DateTime dtEndDate = System.DateTime.MaxValue;
            DateTime dtMaxEndDate = SystemUtil.Now;
            String strOperaeteType = "";

            // Reads all of the stay's orders except status '4', sorted by start and then stop.
            // Only those whose ZLXMJC contains one of two notice texts become periods, so the
            // periods arrive ordered by start.
            string strSqlMainDoc = "select ZLXMJC,QYRQ00,QYSJ00,TZRQ00,TZSJ00 from bq_yjyz00 where zyid00=" + inHospitalId + " and YZZT00<>'4' order by QYRQ00,TZRQ00";
            ds = OracleDataAccess.ExecuteDataSet(strSqlMainDoc);
            for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
            {
                try
                {                                    
                    System.Data.DataRow row = ds.Tables[0].Rows[i];

                    strOperaeteType = Convert.ToString(row["ZLXMJC"]);//预嘱项目名

                    string date_start = Convert.ToString(row["QYRQ00"]);
                    string time_start = Convert.ToString(row["QYSJ00"]);

                    string date_end;
                    // A missing stop date or time becomes "". An open-ended order then runs to
                    // now.
                    if (row["TZRQ00"] == System.DBNull.Value)
                        date_end = "";
                    else
                        date_end = Convert.ToString(row["TZRQ00"]);

                    string time_end;
                    if (row["TZSJ00"] == System.DBNull.Value)
                        time_end = "";
                    else
                        time_end = Convert.ToString(row["TZSJ00"]);

                    dtStartDate = CommonHandler.GetDateTime(date_start, time_start);
                    if (date_end != "")
                        dtEndDate = CommonHandler.GetDateTime(date_end, time_end);
                    else
                        dtEndDate = dtMaxEndDate;
                }
                catch (Exception)
                {
                    // A row that cannot be parsed is skipped.
                    System.Windows.Forms.MessageBox.Show(i.ToString());
                    continue;
                }
                IllnessStateEntity entity;

                // A "病危通知" order becomes state "1" and a "病重通知" order becomes state "2". Any other
                // order is ignored.
                if (strOperaeteType.Contains("病危通知"))
                {
                    entity = new IllnessStateEntity();
                    entity.IllnessState = "1";
                    entity.DtStartDate = dtStartDate;
                    entity.DtEndDate = dtEndDate;
                    illnessStateList.Add(entity);
                }
                else if (strOperaeteType.Contains("病重通知"))
                {
                    entity = new IllnessStateEntity();
                    entity.IllnessState = "2";
                    entity.DtStartDate = dtStartDate;
                    entity.DtEndDate = dtEndDate;
                    illnessStateList.Add(entity);
                }
            }
            // With no such orders, a single state "3" period covers admission to discharge.
            if (illnessStateList.Count == 0)
            {
                IllnessStateEntity entity = new IllnessStateEntity();
                entity.IllnessState = "3";
                entity.DtStartDate = inDate;
                entity.DtEndDate = outDate;
                illnessStateList.Add(entity);
            }
            else
            {
                // The array is a snapshot of the notice periods. The loop scans only those, while
                // the new state "3" gap entries are appended to the list itself.
                IllnessStateEntity[] illnessStateArr = new IllnessStateEntity[illnessStateList.Count];
                illnessStateList.CopyTo(illnessStateArr);

                DateTime dtTempDate = outDate;
                bool hasNomal = false;//存病情掺入一般时为真
                // Walks backwards, keeping the day before the next period's start (at first,
                // discharge). For a stay of days 1–20 with notices on days 5–8 and 12–15, the gaps
                // 16–20 and then 9–11 are added, leaving dtTempDate at day 4.
                for (int j = illnessStateArr.Length - 1; j >= 0; j--)
                {
                    if (System.DateTime.Compare(illnessStateArr[j].DtEndDate, dtTempDate) < 0)
                    {
                        hasNomal = true;
                        IllnessStateEntity entity = new IllnessStateEntity();
                        entity.IllnessState = "3";
                        entity.DtStartDate = illnessStateArr[j].DtEndDate.AddDays(1);
                        entity.DtEndDate = dtTempDate;
                        illnessStateList.Add(entity);
                    }
                    // Overlapping or adjacent periods leave no room before dtTempDate, so no gap
                    // entry is created between them.
                    dtTempDate = illnessStateArr[j].DtStartDate.AddDays(-1);
                }
                // Covers the stretch from admission to the day before the first notice. In the
                // example this adds days 1–4.
                if (System.DateTime.Compare(inDate, dtTempDate) < 0)
                {
                    hasNomal = true;
                    IllnessStateEntity entity = new IllnessStateEntity();
                    entity.IllnessState = "3";
                    entity.DtStartDate = inDate;
                    entity.DtEndDate = dtTempDate;
                    illnessStateList.Add(entity);
                }
                // Sorting is only needed when gaps were appended out of order. The exchange sort
                // orders by start, so the example ends as 1–4, 5–8, 9–11, 12–15, 16–20.
                if (hasNomal)
                {
                    for (int i = 0; i < illnessStateList.Count - 1; i++)
                    {
                        for (int j = i + 1; j < illnessStateList.Count; j++)
                        {
                            if (System.DateTime.Compare(illnessStateList[i].DtStartDate, illnessStateList[j].DtStartDate) > 0)
                            {
                                var tempEntity = illnessStateList[i];
                                illnessStateList[i] = illnessStateList[j];
                                illnessStateList[j] = tempEntity;
                            }
                        }
                    }
                }
            }
            return illnessStateList;
        }
        #endregion
    }
}
