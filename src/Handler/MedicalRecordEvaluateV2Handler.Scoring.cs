/*
 * Stores item deductions for one inpatient's medical-record evaluation and rolls them up into
 * parent item scores and a total score, all in Oracle tables. Deductions sit in ZS_BLPG00, one row
 * per ZYID00, XMBH00 and BMBH00. Item codes nest by prefix in two-, four-, six- and
 * eight-character levels, so parents and children are matched by prefix. UpdateMinusScore or
 * LogMedicalRecordEvaluateScore writes KF0000; UpdateEvaluateScore recomputes parent DF0000 and
 * then stores 100 minus all deductions in ZS_BLPFXX, using PDLX00 '1' when deptId is 0 and '2'
 * otherwise, a row UpdateEvaluateLevel requires to exist. DetectAllInpatient runs AutoEvaluate
 * over a filtered patient list and collects per-patient failures instead of stopping.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data;
using System.Data.OracleClient;
using Medical.Common.Data;
using Medical.Common.Util;
using Medical.Entity.Resident;
using System.Data.Common;
using Medical.Entity.Common;

namespace Medical.Common.Handler
{
    public partial class MedicalRecordEvaluateV2Handler
    {
        /// <summary>
        /// Resets the stored score to 0 and the grade to the literal shown in ZS_BLXX01, then
        /// deletes this department's ZS_BLPG00 rows and rebuilds them with
        /// InitMedicalRecordEvaluate. A deptId of 0 resets PDFS00/PDDJ00; any other value resets
        /// KSPDFS/KSPDDJ. The delete comes before the init, so the rebuild starts with no rows for
        /// this patient and department.
        /// </summary>
        public void ReInitMedicalRecordEvaluate(int inHospitalId, int deptId)
        {
            try
            {
                string sql = "";
                if (deptId == 0)
                    sql = "update ZS_BLXX01 set PDFS00=0,PDDJ00='甲' where ZYID00=" + inHospitalId.ToString();
                else
                    sql = "update ZS_BLXX01 set KSPDFS=0,KSPDDJ='甲' where ZYID00=" + inHospitalId.ToString();
                // Each of the three steps is its own call; nothing here groups them, so a throw
                // from a later step leaves the earlier statements already executed.
                OracleDataAccess.ExecuteNoneQuery(sql);
                DeleteMedicalRecordEvaluateByInhospitalId(inHospitalId.ToString(), deptId);
                InitMedicalRecordEvaluate(inHospitalId, deptId);
            }
            catch (Exception ex)
            {
                SystemUtil.LogError(ex, "");
                // The exception is logged and rethrown, so callers still see the failure.
                throw ex;
            }
        }

        /// <summary>
        /// Stores one item's deduction and recomputes DF0000 of its four-character big item and its
        /// two-character part item. For example, item code "010203" gives part item "01" and big
        /// item "0102".
        /// </summary>
        public void LogMedicalRecordEvaluateScore(int inHospitalId, string itemCode, decimal minusScore, int deptId)
        {
            string sql = "";
            DataSet ds = null;
            DbParameter[] sqlParam = null;
            string sPartItemCode = "";
            string sBigItemCode = "";
            string sSmallItemCode = "";
            decimal result = 0;
            decimal bigMinus = 0;
            decimal itemScore = 0;
            decimal bigItemScore = 0;
            decimal partMinus = 0;
            decimal smalMinus = 0;
            try
            {
                // Shorter codes are rejected before any write. A code under four characters would
                // also make Substring(0, 4) throw.
                if (itemCode.Length < 6)
                {
                    throw new Exception("[LogMedicalRecordEvaluateScore]方法取到的ItemCode变量值出现错误！");
                }
                sSmallItemCode = itemCode;
                sPartItemCode = sSmallItemCode.Substring(0, 2);
                sBigItemCode = sSmallItemCode.Substring(0, 4);
                // Overwrites KF0000 of the exact item row and stamps PGRQ00/PGSJ00 from the
                // database sysdate and PGCZY0 from the logged-in user id.
                sql = "update ZS_BLPG00 set KF0000=:MinusScore,PGRQ00=(select  to_char(sysdate, 'YYYYMMDD' )  FROM  DUAL),PGSJ00=(select  to_char(sysdate, 'hh24:mi:ss' ) FROM DUAL)," +
                    "PGCZY0=" + SystemUtil.LoginUser.UserId + " where ZYID00=:InHospitalId and XMBH00=:ItemCode and BMBH00=:BMBH00";
                sqlParam = new DbParameter[4];
                sqlParam[0] = new OracleParameter(":MinusScore", minusScore);
                sqlParam[1] = new OracleParameter(":InHospitalId", inHospitalId);
                sqlParam[2] = new OracleParameter(":ItemCode", sSmallItemCode);
                sqlParam[3] = new OracleParameter(":BMBH00", deptId);
                OracleDataAccess.ExecuteNoneQuery(sql, sqlParam);

                // Reads the current DF0000 and the base XMZF00 for the part and big items, joined
                // to ZS_BLPFXX by code and filtered by hospitalNum. If a parent row is missing,
                // its locals stay 0 and its branch below is skipped.
                sql = "select a.PGXMID,a.XMBH00,a.DF0000,b.XMZF00 from ZS_BLPG00 a inner join ZS_BLPFXM b on a.XMBH00=b.XMBH00 where b.YYBH00=:YYBH00 and a.ZYID00=:InHospitalId and a.BMBH00=:BMBH00 and (a.XMBH00=:ItemCode1 or a.XMBH00=:ItemCode2)";
                sqlParam = new DbParameter[5];
                sqlParam[0] = new OracleParameter(":YYBH00", hospitalNum);
                sqlParam[1] = new OracleParameter(":itemCode1", sPartItemCode);
                sqlParam[2] = new OracleParameter(":itemCode2", sBigItemCode);
                sqlParam[3] = new OracleParameter(":InHospitalId", inHospitalId);
                sqlParam[4] = new OracleParameter(":BMBH00", deptId);
                ds = OracleDataAccess.ExecuteDataSet(sql, sqlParam);
                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    string xmbh00 = Convert.ToString(dr["XMBH00"]);
                    if (xmbh00 == sPartItemCode)
                    {
                        itemScore = Convert.ToDecimal(dr["DF0000"]);
                        result = Convert.ToDecimal(dr["XMZF00"]);
                    }
                    else if (xmbh00 == sBigItemCode)
                    {
                        bigItemScore = Convert.ToDecimal(dr["DF0000"]);
                        bigMinus = Convert.ToDecimal(dr["XMZF00"]);
                    }
                }
                // A big or part item whose DF0000 is not above zero in ZS_BLPG00 keeps its stored
                // score; only positive-scored parents are recomputed.
                if (bigItemScore > 0)
                {
                    // Sums KF0000 over every code that starts with the big item code. For example,
                    // "0102%" matches "0102", "010203" and "01020301" alike.
                    sql = "select sum(KF0000) KF0000 from ZS_BLPG00 where ZYID00=" + inHospitalId + " and XMBH00 like :ItemCode and BMBH00=" + deptId;
                    sqlParam = new DbParameter[1];
                    sqlParam[0] = new OracleParameter(":ItemCode", sBigItemCode + "%");
                    ds = OracleDataAccess.ExecuteDataSet(sql, sqlParam);
                    if (ds.Tables[0].Rows.Count > 0)
                    {
                        smalMinus = Convert.ToDecimal(ds.Tables[0].Rows[0][0]);
                    }
                    sql = "update ZS_BLPG00 set DF0000=:TotalScore,PGRQ00=(select  to_char(sysdate, 'YYYYMMDD' )  FROM  DUAL),PGSJ00=(select  to_char(sysdate, 'hh24:mi:ss' ) FROM DUAL)," +
                                "PGCZY0=" + SystemUtil.LoginUser.UserId + " where ZYID00=" + inHospitalId + " and XMBH00=:ItemCode and BMBH00=" + deptId + "";
                    sqlParam = new DbParameter[2];
                    // The branch is chosen by the current DF0000 minus the sum, but the value
                    // written is the base XMZF00 minus the sum. With DF0000 8, base 10 and sum 4,
                    // it stores 6. With DF0000 3 and sum 4, it stores 0.
                    if ((bigItemScore - smalMinus) >= 0)
                    {
                        sqlParam[0] = new OracleParameter(":TotalScore", (bigMinus - smalMinus));
                    }
                    else
                    {
                        sqlParam[0] = new OracleParameter(":TotalScore", System.Convert.ToDecimal(0));
                    }
                    sqlParam[1] = new OracleParameter(":ItemCode", sBigItemCode);
                    int i = OracleDataAccess.ExecuteNoneQuery(sql, sqlParam);
                }
                if (itemScore > 0)
                {
                    sql = "select sum(KF0000) KF0000 from ZS_BLPG00 where ZYID00=" + inHospitalId + " and XMBH00 like :ItemCode and BMBH00=" + deptId;
                    sqlParam = new DbParameter[1];
                    // Each underscore matches exactly one character, so only six-character codes
                    // under the part item are summed. For example, "01____" matches "010203" but
                    // not "0102" or "01020301".
                    sqlParam[0] = new OracleParameter(":ItemCode", sPartItemCode + "____");
                    ds = OracleDataAccess.ExecuteDataSet(sql, sqlParam);
                    if (ds.Tables[0].Rows.Count > 0)
                    {
                        partMinus = Convert.ToDecimal(ds.Tables[0].Rows[0][0]);
                    }
                    sql = "update ZS_BLPG00 set DF0000=:TotalScore,PGRQ00=(select  to_char(sysdate, 'YYYYMMDD' )  FROM  DUAL),PGSJ00=(select  to_char(sysdate, 'hh24:mi:ss' ) FROM DUAL)," +
                                "PGCZY0=" + SystemUtil.LoginUser.UserId + " where ZYID00=" + inHospitalId + " and XMBH00=:ItemCode and BMBH00=" + deptId + "";
                    sqlParam = new DbParameter[2];
                    // This follows the same rule as the big item: it tests the current DF0000
                    // minus the sum, then writes the base XMZF00 minus the sum, or 0.
                    if ((itemScore - partMinus) >= 0)
                    {
                        sqlParam[0] = new OracleParameter(":TotalScore", (result - partMinus));
                    }
                    else
                    {
                        sqlParam[0] = new OracleParameter(":TotalScore", System.Convert.ToDecimal(0));
                    }
                    sqlParam[1] = new OracleParameter(":ItemCode", sPartItemCode);
                    int i = OracleDataAccess.ExecuteNoneQuery(sql, sqlParam);
                }
            }
            catch (Exception ex)
            {
                SystemUtil.LogError(ex, "");
                throw ex;
            }
        }

        /// <summary>
        /// Overwrites the deduction text, amount, reason KFYY00 and SFDXFJ value of one exact item
        /// row. Parent DF0000 values and the total change only when UpdateEvaluateScore or
        /// LogMedicalRecordEvaluateScore runs afterwards.
        /// </summary>
        public void UpdateMinusScore(int inHospitalId, string itemCode, string minusContent, decimal minusScore, int deptId, string EvaluateReason,string SFDXFJ)
        {
            string sql = "";
            DbParameter[] sqlParam = null;
            try
            {
                sql = "update ZS_BLPG00 set KFNR00=:KFNR00,KF0000=:MinusScore,PGRQ00=(select  to_char(sysdate, 'YYYYMMDD' )  FROM  DUAL),PGSJ00=(select  to_char(sysdate, 'hh24:mi:ss' ) FROM DUAL)," +
                       "PGCZY0=" + SystemUtil.LoginUser.UserId;
                sql += " ,KFYY00=:KFYY00";
                sql += " ,SFDXFJ=:SFDXFJ";
                sql += " where ZYID00=:InHospitalId and XMBH00=:ItemCode and BMBH00=:BMBH00";
                // The seven parameters are filled in order through paramIndex. Adding a column
                // means enlarging the array too, or the index runs past its end.
                sqlParam = new DbParameter[7];
                int paramIndex = 0;
                sqlParam[paramIndex++] = new OracleParameter(":KFNR00", minusContent);
                sqlParam[paramIndex++] = new OracleParameter(":MinusScore", minusScore);
                sqlParam[paramIndex++] = new OracleParameter(":InHospitalId", inHospitalId);
                sqlParam[paramIndex++] = new OracleParameter(":ItemCode", itemCode);
                sqlParam[paramIndex++] = new OracleParameter(":BMBH00", deptId);
                sqlParam[paramIndex++] = new OracleParameter(":KFYY00", EvaluateReason);
                sqlParam[paramIndex++] = new OracleParameter(":SFDXFJ", SFDXFJ);
                OracleDataAccess.ExecuteNoneQuery(sql, sqlParam);
            }
            catch (Exception ex)
            {
                SystemUtil.LogError(ex, "");
                throw ex;
            }
        }

        /// <summary>
        /// Sets only SFCS00 on the one row matched by patient, code and department. Scores,
        /// timestamps and the operator are left unchanged.
        /// </summary>
        public void UpdateMinusScoreOutTime(int inHospitalId, string itemCode, int deptId,string SFCS00,string ysbh00)
        {
            string sql = "";
            DbParameter[] sqlParam = null;
            try
            {
                sql = "update ZS_BLPG00 set SFCS00=:SFCS00 ";
                sql += " where ZYID00=:InHospitalId and XMBH00=:ItemCode and BMBH00=:BMBH00";
                sqlParam = new DbParameter[4];
                int paramIndex = 0;
                sqlParam[paramIndex++] = new OracleParameter(":SFCS00", SFCS00);
                sqlParam[paramIndex++] = new OracleParameter(":InHospitalId", inHospitalId);
                sqlParam[paramIndex++] = new OracleParameter(":ItemCode", itemCode);
                sqlParam[paramIndex++] = new OracleParameter(":BMBH00", deptId);
                OracleDataAccess.ExecuteNoneQuery(sql, sqlParam);
            }
            catch (Exception ex)
            {
                SystemUtil.LogError(ex, "");
                throw ex;
            }
        }

        /// <summary>
        /// Rebuilds every parent score from the current deductions. Six-, four- and two-character
        /// parents sum only their eight-character leaves. For example, big item 0102 with base 10
        /// and leaves deducting 3 and 2 stores 5, floored at 0.
        /// </summary>
        public void UpdateEvaluateScore(int inHospitalId, int deptId)
        {
            string sql = "";
            DataSet ds = null;
            DbParameter[] sqlParam = null;
            decimal minusScore = 0;
            try
            {
                // Code, ItemScore and MinusScore of each entity serve as the item code, its base
                // score and its recorded deduction. The inner loop rescans the whole list for
                // every parent, so the work grows with the square of the item count.
                List<MedicalRecordEvaluateV2Entity> listEvaluate = GetMedicalRecordEvaluateList(inHospitalId, deptId);
                MedicalRecordEvaluateV2Entity evaluateSmaller;
                foreach (MedicalRecordEvaluateV2Entity evaluate in listEvaluate)
                {
                    // Codes of any other length, including the eight-character leaves
                    // themselves, are skipped here; their KF0000 stays as entered.
                    if (evaluate.Code.Length == 4 || evaluate.Code.Length == 6)
                    {
                        minusScore = 0;
                        foreach (MedicalRecordEvaluateV2Entity evaluate1 in listEvaluate)
                        {
                            evaluateSmaller = evaluate1;
                            // Requiring length 8 means deductions stored on four- or six-character
                            // rows do not lower any parent here. LogMedicalRecordEvaluateScore
                            // differs: its LIKE sums include them.
                            if (evaluateSmaller.Code.Length == 8 && evaluateSmaller.Code.StartsWith(evaluate.Code))
                            {
                                minusScore = minusScore + evaluateSmaller.MinusScore;
                            }
                        }
                        sql = "update ZS_BLPG00 set DF0000=:TotalScore,PGRQ00=(select  to_char(sysdate, 'YYYYMMDD' )  FROM  DUAL),PGSJ00=(select  to_char(sysdate, 'hh24:mi:ss' ) FROM DUAL)," +
                                    "PGCZY0=" + SystemUtil.LoginUser.UserId + " where ZYID00=" + inHospitalId + " and XMBH00='" + evaluate.Code + "' and BMBH00=" + deptId;
                        sqlParam = new DbParameter[1];
                        // The result is floored at zero. For example, base 10 with leaf deductions
                        // 7 and 6 stores 0, not -3.
                        if ((evaluate.ItemScore - minusScore) >= 0)
                        {
                            sqlParam[0] = new OracleParameter(":TotalScore", System.Convert.ToDecimal(evaluate.ItemScore - minusScore));
                        }
                        else
                        {
                            sqlParam[0] = new OracleParameter(":TotalScore", System.Convert.ToDecimal(0));
                        }
                        OracleDataAccess.ExecuteNoneQuery(sql, sqlParam);
                    }
                    else if (evaluate.Code.Length == 2)
                    {
                        // Two-character part items use the same eight-character leaf sum and zero
                        // floor as the branch above.
                        minusScore = 0;
                        foreach (MedicalRecordEvaluateV2Entity evaluate1 in listEvaluate)
                        {
                            evaluateSmaller = evaluate1;
                            if (evaluateSmaller.Code.Length == 8 && evaluateSmaller.Code.StartsWith(evaluate.Code))
                            {
                                minusScore = minusScore + evaluateSmaller.MinusScore;
                            }
                        }
                        sql = "update ZS_BLPG00 set DF0000=:TotalScore,PGRQ00=(select  to_char(sysdate, 'YYYYMMDD' )  FROM  DUAL),PGSJ00=(select  to_char(sysdate, 'hh24:mi:ss' ) FROM DUAL)," +
                                    "PGCZY0=" + SystemUtil.LoginUser.UserId + " where ZYID00=" + inHospitalId + " and XMBH00='" + evaluate.Code + "' and BMBH00=" + deptId;
                        sqlParam = new DbParameter[1];
                        if ((evaluate.ItemScore - minusScore) >= 0)
                        {
                            sqlParam[0] = new OracleParameter(":TotalScore", System.Convert.ToDecimal(evaluate.ItemScore - minusScore));
                        }
                        else
                        {
                            sqlParam[0] = new OracleParameter(":TotalScore", System.Convert.ToDecimal(0));
                        }
                        int i = OracleDataAccess.ExecuteNoneQuery(sql, sqlParam);
                    }
                }
                // The total runs only after every parent update, and it is built from KF0000
                // alone, so the DF0000 values just written do not feed into it.
                decimal totalScore = ComputeTotalScore(inHospitalId, deptId);
                UpdateEvaluateTotalScore(inHospitalId, deptId, totalScore);
            }
            catch (Exception ex)
            {
                SystemUtil.LogError(ex, "");
                throw ex;
            }
        }

        /// <summary>
        /// Writes remark BZ0000 on the ZS_BLPFXX row chosen by deptId. When that row does not
        /// exist, the update matches nothing and no error is raised.
        /// </summary>
        public void UpdateEvaluateMark(int inhospitalId, int deptId, string mark)
        {
            string sql = "";
            DbParameter[] sqlParam = null;
            try
            {
                if (deptId == 0)
                    sql = "update ZS_BLPFXX set BZ0000=:BZ0000 where ZYID00=:InHospitalId and PDLX00='1'";
                else
                    sql = "update ZS_BLPFXX set BZ0000=:BZ0000 where ZYID00=:InHospitalId and PDLX00='2'";
                sqlParam = new DbParameter[2];
                sqlParam[0] = new OracleParameter(":BZ0000", mark);
                sqlParam[1] = new OracleParameter(":InHospitalId", inhospitalId);
                OracleDataAccess.ExecuteNoneQuery(sql, sqlParam);
            }
            catch (Exception ex)
            {
                SystemUtil.LogError(ex, "");
                throw ex;
            }
        }

        /// <summary>
        /// Returns 100 minus the sum of KF0000 over every item row of this patient and department,
        /// floored at 0. For example, deductions 3, 2.5 and 1 give 93.5, while deductions totalling
        /// 120 give 0. With no rows, SUM is null and 0 is returned.
        /// </summary>
        public decimal ComputeTotalScore(int inHospitalId, int deptId)
        {
            StringBuilder strbuilder = new StringBuilder();
            DataSet ds = null;
            decimal totalScore = 0;
            try
            {
                strbuilder.Append("select SUM(KF0000) as KF0000 from ZS_BLPG00 where ZYID00=").Append(inHospitalId).Append(" and BMBH00=").Append(deptId);
                ds = OracleDataAccess.ExecuteDataSet(strbuilder.ToString());
                if (ds.Tables[0].Rows.Count > 0)
                {
                    DataRow dr = ds.Tables[0].Rows[0];
                    if (dr["KF0000"] != DBNull.Value)
                    {
                        totalScore = 100 - Convert.ToDecimal(dr["KF0000"]);
                        if (totalScore < 0) totalScore = 0;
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
        /// Removes the patient's evaluation rows for every department. The overload below limits
        /// the delete to one BMBH00.
        /// </summary>
        public void DeleteMedicalRecordEvaluateByInhospitalId(string inHospitalId)
        {
            StringBuilder strBuilder = new StringBuilder();
            try
            {
                strBuilder.Append("delete from ZS_BLPG00 where ZYID00=:ZYID00");
                OracleDataAccess.ExecuteNoneQuery(strBuilder.ToString(), new DbParameter[] { new OracleParameter(":ZYID00", inHospitalId) });
            }
            catch (Exception ex)
            {
                SystemUtil.LogError(ex, "");
                throw ex;
            }
        }

        /// <summary>
        /// ReInitMedicalRecordEvaluate calls this so that only this department's rows are removed
        /// before the rebuild.
        /// </summary>
        public void DeleteMedicalRecordEvaluateByInhospitalId(string inHospitalId,int deptId)
        {
            StringBuilder strBuilder = new StringBuilder();
            try
            {
                strBuilder.Append("delete from ZS_BLPG00 where ZYID00=:ZYID00").Append(" and BMBH00=").Append(deptId);
                OracleDataAccess.ExecuteNoneQuery(strBuilder.ToString(), new DbParameter[] { new OracleParameter(":ZYID00", inHospitalId) });
            }
            catch (Exception ex)
            {
                SystemUtil.LogError(ex, "");
                throw ex;
            }
        }

        /// <summary>
        /// 评定等级
        /// </summary>
        /// <param name="inHospitalId"></param>
        /// <param name="level"></param>
        public void UpdateEvaluateLevel(int inHospitalId, string level, int deptId)
        {
            string sql = "";
            //deptId为0表示医务科，非0代表科室
            if (string.IsNullOrEmpty(level)) level = " ";
            string pdlx= "1";
            DbParameter[] sqlParam = null;

            //检查是否记录了病历分析信息
            if (deptId == 0)
            {
                sql = "select 1 from ZS_BLPFXX where PDLX00='1' and ZYID00=" + System.Convert.ToString(inHospitalId);
            }
            else
            {
                sql = "select 1 from ZS_BLPFXX where PDLX00='2' and ZYID00=" + System.Convert.ToString(inHospitalId);
                pdlx = "2";
            }
            // Unlike UpdateEvaluateTotalScore, a missing row throws here instead of being
            // inserted. A score must therefore be stored first, as UpdateEvaluateScore does
            // through UpdateEvaluateTotalScore.
            DataTable dt = OracleDataAccess.ExecuteDataSet(sql).Tables[0];
            int count = dt.Rows.Count;
            if (count == 0)
            {
                throw new Exception("该病历还未评分，请先评分再评定等级！");
            }
            sql = "update ZS_BLPFXX set PDDJ00=:PDDJ00,PDRBH0=:PDRBH0,PDRXM0=:PDRXM0,PDRQ00=(select to_char(sysdate, 'YYYYMMDD') from dual),PDSJ00=(select to_char(sysdate, 'hh24:mi:ss') from dual) where ZYID00=:ZYID00 and PDLX00=:PDLX00";
            sqlParam = new DbParameter[] { new OracleParameter(":ZYID00", inHospitalId), new OracleParameter(":PDLX00", pdlx),
                                            new OracleParameter(":PDDJ00", level),
                                            new OracleParameter(":PDRBH0", SystemUtil.LoginUser.UserId),
                                            new OracleParameter(":PDRXM0", SystemUtil.LoginUser.UserName) };
            OracleDataAccess.ExecuteNoneQuery(sql, sqlParam);
        }

        /// <summary>
        /// Inserts the ZS_BLPFXX row with grade " " when none exists; otherwise updates score and
        /// evaluator. Only the update path stamps PDRQ00 and PDSJ00 from sysdate.
        /// </summary>
        public void UpdateEvaluateTotalScore(int inHospitalId, int deptId, decimal score)
        {
            string sql = "";
            string pdlx = "1";
            //deptId为0表示医务科，非0代表科室
            DbParameter[] sqlParam = null;

            //检查是否记录了病历分析信息
            if (deptId == 0)
            {
                sql = "select 1 from ZS_BLPFXX where PDLX00='1' and ZYID00=" + System.Convert.ToString(inHospitalId);
            }
            else
            {
                sql = "select 1 from ZS_BLPFXX where PDLX00='2' and ZYID00=" + System.Convert.ToString(inHospitalId);
                pdlx = "2";
            }
            DataTable dt = OracleDataAccess.ExecuteDataSet(sql).Tables[0];
            int count = dt.Rows.Count;
            if (count == 0)
            {
                sql = "insert into ZS_BLPFXX(ZYID00,PDLX00,PDFS00,PDDJ00,PDRBH0,PDRXM0) values(:ZYID00,:PDLX00,:PDFS00,:PDDJ00,:PDRBH0,:PDRXM0)";
                sqlParam = new DbParameter[] { new OracleParameter(":ZYID00", inHospitalId), new OracleParameter(":PDLX00", pdlx),
                                                new OracleParameter(":PDFS00", score),
                                                new OracleParameter(":PDDJ00", " "),
                                                new OracleParameter(":PDRBH0",SystemUtil.LoginUser.UserId),
                                                new OracleParameter(":PDRXM0", SystemUtil.LoginUser.UserName)};
                OracleDataAccess.ExecuteNoneQuery(sql, sqlParam);
            }
            else
            {
                sql = "update ZS_BLPFXX set PDFS00=:PDFS00,PDRBH0=:PDRBH0,PDRXM0=:PDRXM0,PDRQ00=(select to_char(sysdate, 'YYYYMMDD' ) from dual),PDSJ00=(select  to_char(sysdate, 'hh24:mi:ss') from dual) where ZYID00=:ZYID00 and PDLX00=:PDLX00";
                sqlParam = new DbParameter[] { new OracleParameter(":ZYID00", inHospitalId), new OracleParameter(":PDLX00", pdlx),
                                            new OracleParameter(":PDFS00", score),
                                            new OracleParameter(":PDRBH0", SystemUtil.LoginUser.UserId),
                                            new OracleParameter(":PDRXM0", SystemUtil.LoginUser.UserName) };
                OracleDataAccess.ExecuteNoneQuery(sql, sqlParam);
            }
        }

        /// <summary>
        /// 病历分析自动批量评定
        /// </summary>
        /// <param name="deptId">科室编号</param>
        /// <param name="groupId">医疗组编号</param>
        /// <param name="errList">评定错误的病历</param>
        /// <returns>成功评定的病历数</returns>
        public int DetectAllInpatient(int deptId, int groupId, List<NameValueEntity> errList)
        {
            int n = 0;
            // Takes patients with at least one ZS_BLWS00 row whose WSZT00 is not '3' and whose
            // BLZT00 is neither '3' nor '4'. CYDJRQ is compared as yyyyMMdd text, so a date seven
            // days before today or later passes.
            string sql = "select a.ZYID00 from zs_blxx01 a inner join zy_brxxb0 b on a.ZYID00=b.ZYID00 where exists(SELECT 1 FROM ZS_BLWS00 t where t.zyid00=a.ZYID00 and t.WSZT00<>'3')";
            // When XT_HISXTDBB reads "5.0", a null CYDJRQ also passes; otherwise the literal
            // '20991231' takes that role.
            if (SystemUtil.GetSystemParameter("XT_HISXTDBB", "5.0") == "5.0")
                sql += " and a.BLZT00<>'3' and a.BLZT00<>'4' and (b.CYDJRQ is null or b.CYDJRQ>=to_char(sysdate-7,'yyyyMMdd'))";
            else
                sql += " and a.BLZT00<>'3' and a.BLZT00<>'4' and (b.CYDJRQ='20991231' or b.CYDJRQ>=to_char(sysdate-7,'yyyyMMdd'))";

            // A zero deptId or groupId adds no filter, so both at zero select across all
            // departments and groups.
            if (deptId != 0)
                sql += " and DQKSBH=" + deptId;
            if (groupId != 0)
                sql += " and YSZBH0=" + groupId;
            DataSet dsPat = OracleDataAccess.ExecuteDataSet(sql);
            for (int i = 0; i < dsPat.Tables[0].Rows.Count; i++)
            {
                try
                {
                    // n grows before the call, so it counts every patient attempted, including
                    // those added to errList. For example, 10 patients with 2 failures returns 10.
                    n++;
                    DataRow dr = dsPat.Tables[0].Rows[i];
                    int inHospitalId = System.Convert.ToInt32(dr[0]);
                    // This runs flaw detection only: no scoring, and blnCheckAll is false.
                    AutoEvaluate(inHospitalId, false, true, false);
                }
                catch (Exception ex)
                {
                    // Each failure is recorded as the ZYID00 text paired with the exception
                    // message, and the loop moves on to the next patient.
                    NameValueEntity nv = new NameValueEntity(System.Convert.ToString(dsPat.Tables[0].Rows[i][0]), ex.Message);
                    errList.Add(nv);
                }
            }
            return n;
        }

        /// <summary>
        /// 病历自动评定
        /// </summary>
        /// <param name="inHospitalId"></param>
        /// <param name="blnEvaluate">是否评分</param>
        /// <param name="blnFlaw">是否监测缺陷</param>
        /// <param name="blnCheckAll">是否自动检测完（包括死亡病历）</param>
        /// <returns></returns>
        public List<MedicalRecordFlawEntity> AutoEvaluate(int inHospitalId, bool blnEvaluate, bool blnFlaw, bool blnCheckAll)
        {
            // Delegates with inpDeptId 0.
            return AutoEvaluate(inHospitalId, blnEvaluate, blnFlaw, blnCheckAll, 0);
        }

        public List<MedicalRecordFlawEntity> AutoEvaluate(int inHospitalId, bool blnEvaluate, bool blnFlaw, bool blnCheckAll, int inpDeptId)
        {
            List<MedicalRecordFlawEntity> _ret = null;
            string _YYBH00 = "0";
            // _YYBH00 stays "0" unless ZS_YYBH00 is present with a value other than "0". Only "2"
            // selects AutoEvaluate2; every other value uses AutoEvaluate1.
            if (SystemUtil.SystemParameters.ContainsKey("ZS_YYBH00") && (SystemUtil.SystemParameters["ZS_YYBH00"] != "0"))
                _YYBH00 = SystemUtil.SystemParameters["ZS_YYBH00"];
            if (_YYBH00 == "2")
            {
                _ret = AutoEvaluate2(inHospitalId, blnEvaluate, blnFlaw, blnCheckAll, inpDeptId);
            }   
            else
            {
                _ret = AutoEvaluate1(inHospitalId, blnEvaluate, blnFlaw, blnCheckAll, inpDeptId);
            }

            // A null result becomes an empty list, so callers can iterate without a null check.
            if (_ret == null) _ret = new List<MedicalRecordFlawEntity>();
            return _ret;
        }

        private void AutoEvaluate0(int inHospitalId)
        {
        }
    }
}
