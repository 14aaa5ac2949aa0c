/*
 * Stores and recomputes medical record evaluation scores for one admission (ZYID00) within one
 * department (BMBH00) in ZS_BLPG00, and keeps the per-admission summary row in ZS_BLPFXX. Item
 * codes form a prefix tree: two characters for a top category, four for a middle one, six or more
 * for leaf items. A leaf deduction written to KF0000 is rolled up into the parents' DF0000 scores,
 * either one branch at a time or for the whole record at once. The whole-record path then sums the
 * top categories into a total and writes that total to the summary row. Grading requires that this
 * summary row already exists. Batch detection walks the qualifying inpatients and runs the
 * automatic evaluation for each one, collecting any failures instead of stopping.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data;
using Medical.Entity.Resident;
using Medical.Common.Util;
using Medical.Common.Data;
using Medical.Entity.Common;

namespace Medical.Common.Handler
{
    /// <summary>
    /// 病历处理方法，内涵评分字典处理方法、评分处理方法、等级评定处理方法、缺陷病历检测方法、自动评定处理方法等公用方法
    /// 特别注意类中第二个参数传递ItemCode的用意，程序中存在“7001”和“7001001”两个ItemCode 值，
    /// 对“7001”这个ItemCode传参数时，所取得的打分项实际上包含了“7001001”的得分，
    /// 因此不宜直接搜索；而只是“700201”这个ItemCode的值，则直接搜索即可。
    /// </summary>
    public partial class MedicalRecordEvaluateHandler
    {
        /// <summary>
        /// 在录入评分规则字典库时，保存评分规则同时记录表中中间项评分
        /// </summary>
        /// <param name="itemCode">IteCode值</param>
        /// <param name="minusScore">扣分分数</param>
        /// <param name="deptId">科室号</param>
        public void LogMedicalRecordEvaluateScore(int inHospitalId, string itemCode, decimal minusScore, int deptId)
        {
            string sql = "";
            DataSet ds = null;
            System.Data.Common.DbParameter[] parameters = null;
            string tempItem = "";
            string tempCode = "";
            string itemCodes = "";
            decimal fullScore1 = 0;
            decimal fullScore2 = 0;
            decimal itemScore1 = 0;
            decimal itemScore2 = 0;
            decimal sumMinusScore1 = 0;
            decimal sumMinusScore2 = 0;
            try
            {
                // Only codes of six or more characters pass; the prefixes below then name the
                // parents, e.g. "7001001" gives top category "70" and middle category "7001", and
                // "700201" gives "70" and "7002".
                if (itemCode.Length < 6) throw new Exception("[LogMedicalRecordEvaluateScore]方法取到的ItemCode变量值出现错误！");

                itemCodes = itemCode;
                tempItem = itemCodes.Substring(0, 2);
                tempCode = itemCodes.Substring(0, 4);
                
                // The leaf's new deduction is written before the sums below are taken, so those
                // sums already include it; the date and time stamps come from the database clock,
                // and the login user id is placed directly in the SQL text.
                sql = "update ZS_BLPG00 set KF0000=:MinusScore,PGRQ00=(select  to_char(sysdate, 'YYYYMMDD' )  FROM  DUAL),PGSJ00=(select  to_char(sysdate, 'hh24:mi:ss' ) FROM DUAL),PGCZY0=" + SystemUtil.LoginUser.UserId
                    + " where ZYID00=:InHospitalId and XMBH00=:ItemCode and BMBH00=:BMBH00";
                parameters = new System.Data.Common.DbParameter[4];
                parameters[0] = new System.Data.OracleClient.OracleParameter(":MinusScore", minusScore);
                parameters[1] = new System.Data.OracleClient.OracleParameter(":InHospitalId", inHospitalId);
                parameters[2] = new System.Data.OracleClient.OracleParameter(":ItemCode", itemCodes);
                parameters[3] = new System.Data.OracleClient.OracleParameter(":BMBH00", deptId);
                OracleDataAccess.ExecuteNoneQuery(sql, parameters);

                //取当前患者的此大类项和中间项扣分值  决定如何处理小类项的分数
                sql = "select a.PGXMID,a.XMBH00,a.DF0000,b.XMZF00 from ZS_BLPG00 a inner join ZS_BLPGXM b on a.XMBH00=b.XMBH00 where b.YYBH00=:YYBH00 and a.ZYID00=:InHospitalId and a.BMBH00=:BMBH00 and (a.XMBH00=:ItemCode1 or a.XMBH00=:ItemCode2)";
                // Reads the current score DF0000 and the dictionary full score XMZF00 of the two
                // parent rows, limited to this hospital's dictionary through the hospitalNum
                // member.
                parameters = new System.Data.Common.DbParameter[5];
                parameters[0] = new System.Data.OracleClient.OracleParameter(":YYBH00", hospitalNum);
                parameters[1] = new System.Data.OracleClient.OracleParameter(":itemCode1", tempItem);
                parameters[2] = new System.Data.OracleClient.OracleParameter(":itemCode2", tempCode);
                parameters[3] = new System.Data.OracleClient.OracleParameter(":InHospitalId", inHospitalId);
                parameters[4] = new System.Data.OracleClient.OracleParameter(":BMBH00", deptId);
                ds = OracleDataAccess.ExecuteDataSet(sql,parameters);
                // A parent row that is not returned keeps its score at 0, so its recalculation
                // below is skipped.
                foreach (DataRow tempDr in ds.Tables[0].Rows)
                {
                    string temp = Convert.ToString(tempDr["XMBH00"]);
                    if (temp == tempItem)
                    {
                        itemScore1 = Convert.ToDecimal(tempDr["DF0000"]);
                        fullScore1 = Convert.ToDecimal(tempDr["XMZF00"]);
                    }
                    else if (temp == tempCode)
                    {
                        itemScore2 = Convert.ToDecimal(tempDr["DF0000"]);
                        fullScore2 = Convert.ToDecimal(tempDr["XMZF00"]);
                    }
                }

                //开始对中间项的处理，检验中间项的得分             
                if (itemScore2 > 0)
                {
                  // The trailing % makes this sum cover the middle row itself and every longer
                  // code under it, e.g. "7001" matches "7001", "700101" and "7001001".
                  sql = "select sum(KF0000) KF0000 from ZS_BLPG00 where ZYID00=" + inHospitalId + " and XMBH00 like :ItemCode and BMBH00=" + deptId;
                  parameters = new System.Data.Common.DbParameter[1];
                  parameters[0] = new System.Data.OracleClient.OracleParameter(":ItemCode", tempCode + "%");
                  ds = OracleDataAccess.ExecuteDataSet(sql, parameters);
                  if (ds.Tables[0].Rows.Count > 0)
                  {
                    sumMinusScore2 = Convert.ToDecimal(ds.Tables[0].Rows[0][0]);
                  }
                  sql = "update ZS_BLPG00 set DF0000=:TotalScore,PGRQ00=(select  to_char(sysdate, 'YYYYMMDD' )  FROM  DUAL),PGSJ00=(select  to_char(sysdate, 'hh24:mi:ss' ) FROM DUAL),PGCZY0=" + SystemUtil.LoginUser.UserId
                    + " where ZYID00=" + inHospitalId + " and XMBH00=:ItemCode and BMBH00=" + deptId;
                  parameters = new System.Data.Common.DbParameter[2];
                  // When the current score minus the summed deductions is not negative, the stored
                  // score becomes full score minus the sum, otherwise 0; e.g. full 10, current 10,
                  // deductions 3 gives 7, while deductions 12 give 0.
                  if ((itemScore2 - sumMinusScore2) >= 0)
                  {
                    parameters[0] = new System.Data.OracleClient.OracleParameter(":TotalScore", fullScore2 - sumMinusScore2);
                  }
                  else
                  {
                    parameters[0] = new System.Data.OracleClient.OracleParameter(":TotalScore", Convert.ToDecimal(0));
                  }
                  parameters[1] = new System.Data.OracleClient.OracleParameter(":ItemCode", tempCode);
                  OracleDataAccess.ExecuteNoneQuery(sql, parameters);
                }
                //开始对大类项的处理，检验大类项得分          
                if (itemScore1 > 0)
                {
                  sql = "select sum(KF0000) KF0000 from ZS_BLPG00 where ZYID00=" + inHospitalId + " and XMBH00 like :ItemCode and BMBH00=" + deptId;
                  parameters = new System.Data.Common.DbParameter[1];
                  // Each underscore matches exactly one character, so "70____" sums only
                  // six-character codes such as "700201", leaving out "70", "7002" and "7001001".
                  parameters[0] = new System.Data.OracleClient.OracleParameter(":ItemCode", tempItem + "____");
                  ds = OracleDataAccess.ExecuteDataSet(sql, parameters);
                  if (ds.Tables[0].Rows.Count > 0)
                  {
                    sumMinusScore1 = Convert.ToDecimal(ds.Tables[0].Rows[0][0]);
                  }
                  sql = "update ZS_BLPG00 set DF0000=:TotalScore,PGRQ00=(select  to_char(sysdate, 'YYYYMMDD' )  FROM  DUAL),PGSJ00=(select  to_char(sysdate, 'hh24:mi:ss' ) FROM DUAL),PGCZY0=" + SystemUtil.LoginUser.UserId
                    + " where ZYID00=" + inHospitalId + " and XMBH00=:ItemCode and BMBH00=" + deptId;
                  parameters = new System.Data.Common.DbParameter[2];
                  // Same floor rule as for the middle row: e.g. full 20, current 20 and
                  // six-character deductions totalling 5 store 15, and deductions of 25 store 0.
                  if ((itemScore1 - sumMinusScore1) >= 0)
                  {
                    parameters[0] = new System.Data.OracleClient.OracleParameter(":TotalScore", fullScore1 - sumMinusScore1);
                  }
                  else
                  {
                    parameters[0] = new System.Data.OracleClient.OracleParameter(":TotalScore", Convert.ToDecimal(0));
                  }
                  parameters[1] = new System.Data.OracleClient.OracleParameter(":ItemCode", tempItem);
                  OracleDataAccess.ExecuteNoneQuery(sql, parameters);
                }
            }
            catch (Exception ex)
            {
                // The error is logged through SystemUtil.LogError and then rethrown to the caller;
                // updates that already ran are not undone here.
                SystemUtil.LogError(ex, "");
                throw ex;
            }
        }

        /// <summary>
        /// 更新单分值
        /// </summary>
        /// <param name="inHospitalId">住院号</param>
        /// <param name="itemCode">项目编号</param>
        /// <param name="minusContent">扣分内容</param>
        /// <param name="minusScore">扣分分数</param>
        /// <param name="deptId">科室号</param>
        public void UpdateMinusScore(int inHospitalId, string itemCode, string minusContent, decimal minusScore, int deptId)
        {
            string sql = "";
            System.Data.Common.DbParameter[] parameters = null;
            try
            {
                // Only the one item row is changed here; the parents' DF0000 stays as it was until
                // UpdateEvaluateScore or LogMedicalRecordEvaluateScore recomputes it.
                sql = "update ZS_BLPG00 set KFNR00=:KFNR00,KF0000=:MinusScore,PGRQ00=(select  to_char(sysdate, 'YYYYMMDD' )  FROM  DUAL),PGSJ00=(select  to_char(sysdate, 'hh24:mi:ss' ) FROM DUAL),PGCZY0=" + SystemUtil.LoginUser.UserId
                    + " where ZYID00=:InHospitalId and XMBH00=:ItemCode and BMBH00=:BMBH00";
                parameters = new System.Data.Common.DbParameter[5];
                parameters[0] = new System.Data.OracleClient.OracleParameter(":KFNR00", minusContent);
                parameters[1] = new System.Data.OracleClient.OracleParameter(":MinusScore", minusScore);
                parameters[2] = new System.Data.OracleClient.OracleParameter(":InHospitalId", inHospitalId);
                parameters[3] = new System.Data.OracleClient.OracleParameter(":ItemCode", itemCode);
                parameters[4] = new System.Data.OracleClient.OracleParameter(":BMBH00", deptId);
                OracleDataAccess.ExecuteNoneQuery(sql, parameters);
            }
            catch (Exception ex)
            {
                SystemUtil.LogError(ex, "");
                throw ex;
            }
        }

        /// <summary>
        /// 根据入院ID和科室编号，更新单个病历的评分表，包括根据编码价值长度更新病历评分表，以及根据推荐的公式计算总分
        /// </summary>
        /// <param name="inHospitalId">入院ID</param>
        /// <param name="deptId">科室编号</param>
        public void UpdateEvaluateScore(int inHospitalId, int deptId)
        {
            string sql = "";
            DataSet ds = null;
            System.Data.Common.DbParameter[] parameters = null;
            decimal tempMinusScore = 0;
            try
            {
                // The list is read once, so the deductions used below are those present at this
                // moment; scores written inside the loop are not read back into it.
                List<MedicalRecordEvaluateEntity> evaluateList = GetMedicalRecordEvaluateList(inHospitalId, deptId);
                // The total is computed only after this loop has written every category score,
                // because ComputeTotalScore reads the stored two-character DF0000 values.
                foreach (MedicalRecordEvaluateEntity evaluateItem in evaluateList)
                {
                    //处理中类评分
                    if (evaluateItem.Code.Length == 4)
                    {
                        // The sum is reset for each middle category so that deductions do not
                        // carry over from the previous parent.
                        tempMinusScore = 0;
                        //重算中类评分扣分分数

                        foreach (MedicalRecordEvaluateEntity child in evaluateList)
                        {                            
                            // Only six-character children count, so a seven-character code and the
                            // middle row's own deduction are not included; e.g. "7002" with
                            // "700201" at 2 and "700202" at 3 sums to 5.
                            if (child.Code.Length == 6 && child.Code.StartsWith(evaluateItem.Code))
                            {
                                //将扣分值重新计算加入类中
                                tempMinusScore += child.MinusScore;
                            }
                        }
                        sql = "update ZS_BLPG00 set DF0000=:TotalScore,PGRQ00=(select  to_char(sysdate, 'YYYYMMDD' )  FROM  DUAL),PGSJ00=(select  to_char(sysdate, 'hh24:mi:ss' ) FROM DUAL),PGCZY0=" + SystemUtil.LoginUser.UserId
                   + " where ZYID00=" + inHospitalId + " and XMBH00=:ItemCode and BMBH00=" + deptId;
                        parameters = new System.Data.Common.DbParameter[2];
                        // The score is ItemScore minus the children's deductions, floored at 0:
                        // ItemScore 10 with deductions 5 stores 5, and with deductions 12 stores
                        // 0.
                        if ((evaluateItem.ItemScore - tempMinusScore) >= 0)
                        {
                            parameters[0] = new System.Data.OracleClient.OracleParameter(":TotalScore", evaluateItem.ItemScore - tempMinusScore);
                        }
                        else
                        {
                            parameters[0] = new System.Data.OracleClient.OracleParameter(":TotalScore", Convert.ToDecimal(0));
                        }
                        parameters[1] = new System.Data.OracleClient.OracleParameter(":ItemCode", evaluateItem.Code);
                        OracleDataAccess.ExecuteNoneQuery(sql, parameters);
                    }
                    //处理大类评分
                    if (evaluateItem.Code.Length == 2)
                    {
                        // A top category is summed directly from its six-character leaves rather
                        // than from the middle scores written above, so the order of the list
                        // entries does not change the result.
                        tempMinusScore = 0;
                        //重算大类评分扣分分数

                        foreach (MedicalRecordEvaluateEntity child in evaluateList)
                        {
                            // e.g. "70" collects "700101" and "700201" but not "7001" or "7002".
                            if (child.Code.Length == 6 && child.Code.StartsWith(evaluateItem.Code))
                            {
                                //将扣分值重新计算加入类中
                                tempMinusScore += child.MinusScore;
                            }
                        }
                        sql = "update ZS_BLPG00 set DF0000=:TotalScore,PGRQ00=(select  to_char(sysdate, 'YYYYMMDD' )  FROM  DUAL),PGSJ00=(select  to_char(sysdate, 'hh24:mi:ss' ) FROM DUAL),PGCZY0=" + SystemUtil.LoginUser.UserId
                   + " where ZYID00=" + inHospitalId + " and XMBH00=:ItemCode and BMBH00=" + deptId;
                        parameters = new System.Data.Common.DbParameter[2];
                        if ((evaluateItem.ItemScore - tempMinusScore) >= 0)
                        {
                            parameters[0] = new System.Data.OracleClient.OracleParameter(":TotalScore", evaluateItem.ItemScore - tempMinusScore);
                        }
                        else
                        {
                            parameters[0] = new System.Data.OracleClient.OracleParameter(":TotalScore", Convert.ToDecimal(0));
                        }
                        parameters[1] = new System.Data.OracleClient.OracleParameter(":ItemCode", evaluateItem.Code);
                        OracleDataAccess.ExecuteNoneQuery(sql, parameters);
                    }                   
                }
                //按照不同的病历推荐的方式，更新病历总平分值
                decimal totalScore = ComputeTotalScore(inHospitalId, deptId);
                //最后更新评分表中总分值
                UpdateEvaluateTotalScore(inHospitalId, deptId, totalScore);
            }
            catch(Exception ex)
            {
                SystemUtil.LogError(ex, "");
                throw ex;
            }
        }

        /// <summary>
        /// Writes the remark BZ0000 on the admission's summary row; when no such row exists, the
        /// update changes nothing.
        /// </summary>
        public void UpdateEvaluateMark(int inhospitalId, int deptId, string mark)
        {
            string sql = "";
            System.Data.Common.DbParameter[] parameters = null;
            try
            {
                // A non-zero deptId selects the department summary row PDLX00 '2' and zero selects
                // type '1'; UpdateEvaluateLevel and UpdateEvaluateTotalScore use the same mapping.
                if (deptId != 0)
                    sql = "update ZS_BLPFXX set BZ0000=:BZ0000 where ZYID00=:InHospitalId and PDLX00='2'";
                else
                    sql = "update ZS_BLPFXX set BZ0000=:BZ0000 where ZYID00=:InHospitalId and PDLX00='1'";
                parameters = new System.Data.Common.DbParameter[2];
                parameters[0] = new System.Data.OracleClient.OracleParameter(":BZ0000", mark);
                parameters[1] = new System.Data.OracleClient.OracleParameter(":InHospitalId", inhospitalId);
                OracleDataAccess.ExecuteNoneQuery(sql, parameters);
            }
            catch (Exception ex)
            {
                SystemUtil.LogError(ex, "");
                throw ex;
            }
        }
        
        /// <summary>
        /// 在某科的病历评分表中计算此病历总分值
        /// </summary>
        /// <param name="inHospitalId">入院ID</param>
        /// <param name="deptId">科室编号</param>
        /// <returns></returns>
        public decimal ComputeTotalScore(int inHospitalId, int deptId)
        {
            StringBuilder sql = new StringBuilder();
            DataSet ds = null;
            decimal totalScore = 0;
            try
            {
                // The pattern '__' matches only two-character codes, so only top-category scores
                // are added; e.g. "70" at 18 and "71" at 25 give 43.
                sql.Append("select SUM(DF0000) as DF0000 from ZS_BLPG00 where ZYID00=").Append(inHospitalId).Append(" and XMBH00 like '__' and BMBH00=").Append(deptId);
                ds = OracleDataAccess.ExecuteDataSet(sql.ToString());
                if (ds.Tables[0].Rows.Count > 0)
                {
                    DataRow row = ds.Tables[0].Rows[0];
                    // SUM over no matching rows still returns one row holding NULL, which is
                    // caught here so the method returns 0.
                    if (row["DF0000"] != System.DBNull.Value)
                    {
                        totalScore = Convert.ToDecimal(row["DF0000"]);
                    }
                }
            }
            catch (Exception ex)
            {
                SystemUtil.LogError(ex, "");
                throw ex;
            }
            return totalScore;
        }

        /// <summary>
        /// 删除入院ID的病历评分记录
        /// </summary>
        /// <param name="inHospitalId">入院ID</param>
        public void DeleteMedicalRecordEvaluateByInhospitalId(string inHospitalId)
        {
            StringBuilder sql = new StringBuilder();
            System.Data.Common.DbParameter[] parameters = null;
            try
            {
                // No department filter is applied, so this removes the admission's item rows for
                // every department.
                sql.Append("delete from ZS_BLPG00 where ZYID00=:ZYID00");
                parameters = new System.Data.Common.DbParameter[1];
                parameters[0] = new System.Data.OracleClient.OracleParameter(":ZYID00", inHospitalId);
                OracleDataAccess.ExecuteNoneQuery(sql.ToString(), parameters);
            }
            catch (Exception ex)
            {
                SystemUtil.LogError(ex, "");
                throw ex;
            }
        }

        /// <summary>
        /// 删除入院ID的病历评分记录
        /// </summary>
        /// <param name="inHospitalId">入院ID</param>
        public void DeleteMedicalRecordEvaluateByInhospitalId(string inHospitalId,int deptId)
        {
            StringBuilder sql = new StringBuilder();
            System.Data.Common.DbParameter[] parameters = null;
            try
            {
                // This removes only the given department's rows; deptId is placed directly in the
                // SQL text while the admission id is bound.
                sql.Append("delete from ZS_BLPG00 where ZYID00=:ZYID00").Append(" and BMBH00=").Append(deptId);
                parameters = new System.Data.Common.DbParameter[1];
                parameters[0] = new System.Data.OracleClient.OracleParameter(":ZYID00", inHospitalId);
                OracleDataAccess.ExecuteNoneQuery(sql.ToString(), parameters);
            }
            catch (Exception ex)
            {
                SystemUtil.LogError(ex, "");
                throw ex;
            }
        }
        /// <summary>
        /// 更新等级评定
        /// </summary>
        /// <param name="inHospitalId">入院ID</param>
        /// <param name="level">评定等级</param>
        /// <param name="deptId">科室编号</param>
        public void UpdateEvaluateLevel(int inHospitalId,string level,int deptId)
        {
            string sql = "";
            // An empty level is stored as a single space, the same placeholder
            // UpdateEvaluateTotalScore inserts.
            if (string.IsNullOrEmpty(level))
                level = " ";
            string pdlx = "1";
            System.Data.Common.DbParameter[] parameters = null;
            // deptId 0 selects the whole-hospital summary type '1', and any other value selects
            // the department type '2'.
            if (deptId == 0)
            {
                sql = "select 1 from ZS_BLPFXX where PDLX00='1' and ZYID00=" + Convert.ToString(inHospitalId);
            }
            else
            {
                sql = "select 1 from ZS_BLPFXX where PDLX00='2' and ZYID00=" + Convert.ToString(inHospitalId);
                pdlx = "2";
            }
            DataTable dt = OracleDataAccess.ExecuteDataSet(sql).Tables[0];
            int count = dt.Rows.Count;
            // Grading requires a summary row, which UpdateEvaluateTotalScore creates; this method
            // has no try/catch, so this exception reaches the caller without being logged.
            if (count == 0)
            {
                throw new Exception("该病历还未评分，请先评分再评定等级！");
            }
            // Also records the current login user as the grader and stamps the database date and
            // time.
            sql = "update ZS_BLPFXX set PDDJ00=:PDDJ00,PDRBH0=:PDRBH0,PDRXM0=:PDRXM0,PDRQ00=(select to_char(sysdate, 'YYYYMMDD') from dual),PDSJ00=(select to_char(sysdate, 'hh24:mi:ss') from dual) where ZYID00=:ZYID00 and PDLX00=:PDLX00";
            parameters = new System.Data.Common.DbParameter[5];
            parameters[0] = new System.Data.OracleClient.OracleParameter(":ZYID00", inHospitalId);
            parameters[1] = new System.Data.OracleClient.OracleParameter(":PDLX00", pdlx);
            parameters[2] = new System.Data.OracleClient.OracleParameter(":PDDJ00", level);
            parameters[3] = new System.Data.OracleClient.OracleParameter(":PDRBH0", SystemUtil.LoginUser.UserId);
            parameters[4] = new System.Data.OracleClient.OracleParameter(":PDRXM0", SystemUtil.LoginUser.UserName);
            OracleDataAccess.ExecuteNoneQuery(sql, parameters);
        }

        /// <summary>
        /// 更新评分表中病历总分
        /// </summary>
        /// <param name="inHospitalId">入院ID</param>
        /// <param name="deptId">科室编号</param>
        public void UpdateEvaluateTotalScore(int inHospitalId, int deptId,decimal score)
        {
            string sql = "";
            string pdlx = "1";
            System.Data.Common.DbParameter[] parameters = null;

            if (deptId == 0)
            {
                sql = "select 1 from ZS_BLPFXX where PDLX00='1' and ZYID00=" + Convert.ToString(inHospitalId);
            }
            else
            {
                sql = "select 1 from ZS_BLPFXX where PDLX00='2' and ZYID00=" + Convert.ToString(inHospitalId);
                pdlx = "2";
            }
            DataTable dt = OracleDataAccess.ExecuteDataSet(sql).Tables[0];
            int count = dt.Rows.Count;
            // When no summary row exists, one is inserted with the level set to a single space;
            // only the update branch writes PDRQ00 and PDSJ00.
            if (count == 0)
            { 
                sql = "insert into ZS_BLPFXX(ZYID00,PDLX00,PDFS00,PDDJ00,PDRBH0,PDRXM0) values(:ZYID00,:PDLX00,:PDFS00,:PDDJ00,:PDRBH0,:PDRXM0)";
                parameters = new System.Data.Common.DbParameter[6];
                parameters[0] = new System.Data.OracleClient.OracleParameter(":ZYID00", inHospitalId);
                parameters[1] = new System.Data.OracleClient.OracleParameter(":PDLX00", pdlx);
                parameters[2] = new System.Data.OracleClient.OracleParameter(":PDFS00", score);
                parameters[3] = new System.Data.OracleClient.OracleParameter(":PDDJ00", " ");
                parameters[4] = new System.Data.OracleClient.OracleParameter(":PDRBH0", SystemUtil.LoginUser.UserId);
                parameters[5] = new System.Data.OracleClient.OracleParameter(":PDRXM0", SystemUtil.LoginUser.UserName); 
                OracleDataAccess.ExecuteNoneQuery(sql, parameters);
            }
            else
            { 
                // The existing row keeps its level PDDJ00; only the score, the evaluator and the
                // timestamp change.
                sql = "update ZS_BLPFXX set PDFS00=:PDFS00,PDRBH0=:PDRBH0,PDRXM0=:PDRXM0,PDRQ00=(select to_char(sysdate, 'YYYYMMDD' ) from dual),PDSJ00=(select  to_char(sysdate, 'hh24:mi:ss') from dual) where ZYID00=:ZYID00 and PDLX00=:PDLX00";
                parameters = new System.Data.Common.DbParameter[5];
                parameters[0] = new System.Data.OracleClient.OracleParameter(":ZYID00", inHospitalId);
                parameters[1] = new System.Data.OracleClient.OracleParameter(":PDLX00", pdlx);
                parameters[2] = new System.Data.OracleClient.OracleParameter(":PDFS00", score);
                parameters[3] = new System.Data.OracleClient.OracleParameter(":PDRBH0", SystemUtil.LoginUser.UserId);
                parameters[4] = new System.Data.OracleClient.OracleParameter(":PDRXM0", SystemUtil.LoginUser.UserName); 
                OracleDataAccess.ExecuteNoneQuery(sql, parameters);
            }
            
        }


        /// <summary>
        /// 通过未下病案科检测指标，对所有设定科室或者设定主治医师病历进行检测
        /// </summary>
        /// <param name="deptId">科室ID</param>
        /// <param name="groupId">小组ID</param>
        /// <param name="errList">检测失败的病历列表</param>
        /// <returns>总共检查病历数</returns>
        public int DetectAllInpatient(int deptId,int groupId,List<NameValueEntity> errList)
        {
            int totalCount = 0;
            //获得指定科室和小组的未下病案科出院病人数
            string sql = "select a.ZYID00 from zs_blxx01 a inner join zy_brxxb0 b on a.ZYID00=b.ZYID00 where exists(SELECT 1 FROM ZS_BLWS00 t where t.zyid00=a.ZYID00 and t.WSZT00<>'3')";
            // The system parameter, which defaults to "5.0", decides how a patient still in
            // hospital is recognised: by a null CYDJRQ, or otherwise by a fixed CYDJRQ value.
            // Discharges from the last seven days qualify in both cases; the yyyyMMdd strings
            // compare correctly as text.
            if (SystemUtil.GetSystemParameter("XT_HISXTDBB", "5.0") == "5.0")
                sql += " and a.BLZT00<>'3' and a.BLZT00<>'4' and (b.CYDJRQ is null or b.CYDJRQ>=to_char(sysdate-7,'yyyyMMdd'))";
            else sql += " and a.BLZT00<>'3' and a.BLZT00<>'4' and (b.CYDJRQ='20991231' or b.CYDJRQ>=to_char(sysdate-7,'yyyyMMdd'))";//7天内出院的需要质控 20140621
            // A zero deptId or groupId leaves that filter off; both values are concatenated into
            // the SQL.
            if (deptId != 0) sql += " and DQKSBH=" + deptId;
            if (groupId != 0) sql += " and YSZBH0=" + groupId;
            DataSet ds = OracleDataAccess.ExecuteDataSet(sql);
            //对每个病人进行缺陷扫描
            for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
            {
                try
                {
                    // The count rises before the evaluation runs, so failed admissions are
                    // included in the returned total.
                    totalCount++;
                    DataRow r = ds.Tables[0].Rows[i];
                    int currentZyId = Convert.ToInt32(r[0]);
                    // Runs the evaluation without score calculation, asking only for the flaw list
                    // and without the full check; the returned list is not used here.
                    AutoEvaluate(currentZyId,false,true,false);
                }
                catch (Exception e)
                {
                    // A failure is recorded as the admission id paired with the exception message,
                    // and the loop moves on; errList must be non-null whenever any admission
                    // fails.
                    NameValueEntity nve = new NameValueEntity(Convert.ToString(ds.Tables[0].Rows[i][0]), e.Message);
                    errList.Add(nve);
                }
            }
            return totalCount;
        }

        /// <summary>
        /// 进行某一入院ID病历的自动评分
        /// </summary>
        /// <param name="inHospitalId">入院ID</param>
        /// <param name="blnEvaluate">是否计算评分标志</param>
        /// <param name="blnFlaw">是否返回缺陷标志</param>
        /// <param name="blnCheckAll">是否全部检查</param>
        /// <returns>List<MedicalRecordFlawEntity>系统检测出来的病历缺陷列表</returns>
        public List<MedicalRecordFlawEntity> AutoEvaluate(int inHospitalId,bool blnEvaluate,
            bool blnFlaw,bool blnCheckAll)
        {
            // Passes 0 as the department id.
            return AutoEvaluate(inHospitalId, blnEvaluate, blnFlaw, blnCheckAll, 0);
        }


        /// <summary>
        /// Chooses the evaluation routine from the hospital code and returns its flaw list,
        /// replacing a null result with an empty list.
        /// </summary>
        public List<MedicalRecordFlawEntity> AutoEvaluate(int inHospitalId, bool blnEvaluate,
            bool blnFlaw, bool blnCheckAll, int inpDeptId)
        {
            List<MedicalRecordFlawEntity> retEntity = null;
            string hospitalCode = "0";
            // The hospital code stays "0" unless ZS_YYBH00 is present and not "0"; only the value
            // "2" selects AutoEvaluate2, and every other code selects AutoEvaluate1.
            if (SystemUtil.SystemParameters.ContainsKey("ZS_YYBH00") && SystemUtil.SystemParameters["ZS_YYBH00"] != "0") hospitalCode = SystemUtil.SystemParameters["ZS_YYBH00"];
            if (hospitalCode == "2")
            {
                retEntity = AutoEvaluate2(inHospitalId, blnEvaluate, blnFlaw, blnCheckAll, inpDeptId);
            }
            else
            { 
                retEntity = AutoEvaluate1(inHospitalId, blnEvaluate, blnFlaw, blnCheckAll, inpDeptId);
            }
            // Callers therefore receive an empty list rather than null.
            if (retEntity == null) retEntity = new List<MedicalRecordFlawEntity>();
            return retEntity;
        }

        private void AutoEvaluate0(int inHospitalId)
        { 
        }
    }
}
