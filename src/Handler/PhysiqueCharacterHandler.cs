/*
 * Reads and writes nursing sign data in Oracle through OracleDataAccess. It covers a patient's
 * admission, transfer, discharge, death, birth and operation times; the sign categories in
 * BQ_TZLB00; the recorded readings in BQ_BRTZXX; and newborn details from BQ_JSXX00. The class
 * keeps no state, so each method stands alone: it builds SQL, runs it, maps the rows to
 * dictionaries, entities or ArrayLists, and on any exception logs through SystemUtil.LogError and
 * rethrows. Most single-pair time lookups return one ("","") entry when nothing matches. GetBRTZXX
 * fills the Id that UpdateBRTZXX keys on.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Medical.Entity.Nurse;
using Medical.Common.Util;
using System.Data;
using System.Data.Common;
using Medical.Common.Data;
using System.Collections;
using Medical.Entity.Common;
using Medical.Common.Handler;

namespace Medical.Common.Handler
{
    /// <summary>
    /// Has no fields, so calls do not affect one another and the order of calls does not matter,
    /// apart from GetBRTZXX filling an Id before UpdateBRTZXX uses it.
    /// </summary>
    public class PhysiqueCharacterHandler
    {
        /// <summary>
        /// Wraps OracleParameter creation so that a null argument is bound as DBNull.Value and
        /// reaches the database as NULL. The query methods use it. The entity-based insert, update
        /// and delete methods build OracleParameter objects directly, so their values are passed
        /// without this replacement.
        /// </summary>
        private static DbParameter CreateParameter(string name, object value)
        {
            return new System.Data.OracleClient.OracleParameter(name, value ?? DBNull.Value);
        }

        #region 根据住院号获取创建历史页面需要的认定数据
        /// <summary>
        ///  根据住院号获取入院日期时间case 入院，转入，换入
        /// </summary>
        /// <param name="zyID"></param>
        /// <returns></returns>
        public Dictionary<string, string> GetPatientInTime(string zyID)
        {
            // The result holds one entry. The key is QSRQ00 and the value is QSSJ00 from the first
            // '新入' row in BQ_BRLDXX for this admission, both trimmed. With no such row the entry
            // is ("",""). The query has no ORDER BY, so when several rows match, the database
            // decides which one comes first.
            Dictionary<string, string> list = new Dictionary<string, string>();
            try
            {
                string sql = "select QSRQ00,QSSJ00 from BQ_BRLDXX where ZYID00=:ZYID00 and QSZT00='新入'";
                DbParameter[] paras = { CreateParameter(":ZYID00", zyID) };
                DataSet dataSet = OracleDataAccess.ExecuteDataSet(sql, paras);
                if (dataSet.Tables[0].Rows.Count > 0)
                {
                    list.Add(dataSet.Tables[0].Rows[0][0].ToString().Trim(), dataSet.Tables[0].Rows[0][1].ToString().Trim());
                }
                else
                {
                    list.Add("", "");
                }
            }
            catch (Exception ex)
            {
                // Logging happens before the rethrow, so the caller still gets the exception and
                // never gets a partly filled dictionary. Every method in this class repeats this
                // catch pattern.
                SystemUtil.LogError(ex, "");
                throw (ex);
            }
            return list;

        }
        /// <summary>
        /// Reads the columns SJCYRQ and SJCYSJ from ZY_BRXXB0. A blank date and the literal
        /// "20991231" are handled alike and both give ("",""). Otherwise the single entry maps the
        /// trimmed date to the trimmed time.
        /// </summary>
        public Dictionary<string, string> GetPatientOutTime(string zyID)
        {
            Dictionary<string, string> list = new Dictionary<string, string>();
            try
            {
                string sql = "select SJCYRQ,SJCYSJ from ZY_BRXXB0 where ZYID00=:ZYID00";
                DbParameter[] paras = { CreateParameter(":ZYID00", zyID) };
                DataSet dataSet = OracleDataAccess.ExecuteDataSet(sql, paras);

                // The admission must have a row in ZY_BRXXB0, because Rows[0] is read directly;
                // with no row the indexer throws and the catch logs and rethrows. A NULL date
                // becomes "" through Convert.ToString and takes the first branch.
                if (Convert.ToString(dataSet.Tables[0].Rows[0][0]).Trim() == "" || Convert.ToString(dataSet.Tables[0].Rows[0][0]).Trim() == "20991231")
                    list.Add("", "");
                else
                    list.Add(dataSet.Tables[0].Rows[0][0].ToString().Trim(), dataSet.Tables[0].Rows[0][1].ToString().Trim());

            }
            catch (Exception ex)
            {
                SystemUtil.LogError(ex, "");
                throw (ex);
            }
            return list;
        }
        /// <summary>
        /// Takes the '入院' rows of BQ_BRLDXX in start order and returns the end date and end time
        /// (JSRQ00, JSSJ00) of the last one, which is the latest-starting row. With no matching row
        /// the result is ("","").
        /// </summary>
        public Dictionary<string, string> GetPatientReInTime(string zyID)
        {
            Dictionary<string, string> list = new Dictionary<string, string>();
            try
            {
                // qsrq00||qssj00 joins the start date and start time as text. The sort follows
                // time only while both columns use fixed-width formats, and rows with an equal
                // start come back in an order the database chooses.
                string sql = "select JSRQ00,JSSJ00 from BQ_BRLDXX where ZYID00=:ZYID00 and QSZT00='入院' order by qsrq00||qssj00";
                DbParameter[] paras = { CreateParameter(":ZYID00", zyID) };
                DataSet dataSet = OracleDataAccess.ExecuteDataSet(sql, paras);
                if (dataSet.Tables[0].Rows.Count > 0)
                {
                    // i becomes the index of the last row. For example, with 3 rows Count is 3 and
                    // i is 2.
                    int i = dataSet.Tables[0].Rows.Count;
                    i = i - 1;
                    // Only when both the end date and the end time are blank is the pair
                    // ("20991231","23:59:59") returned in place of the row. That date literal is
                    // the same one GetPatientOutTime turns back into blank. A blank date with a
                    // non-blank time goes to the else branch and is returned as it is.
                    if (Convert.ToString(dataSet.Tables[0].Rows[i][0]).Trim() == "" && Convert.ToString(dataSet.Tables[0].Rows[i][1]).Trim() == "")
                        list.Add("20991231", "23:59:59");
                    else
                        list.Add(dataSet.Tables[0].Rows[i][0].ToString().Trim(), dataSet.Tables[0].Rows[i][1].ToString().Trim());

                }
                else
                {
                    list.Add("", "");
                }
            }
            catch (Exception ex)
            {
                SystemUtil.LogError(ex, "");
                throw (ex);
            }
            return list;
        }
        /// <summary>
        /// Unlike the lookups around it, this one searches BA_BRZYXX by ZYH000 instead of ZYID00
        /// and maps SWRQ00 to SWSJ00 from the first row. With no row the result is ("",""). A row
        /// with NULL columns also gives ("",""), because ToString on DBNull yields an empty string.
        /// </summary>
        public Dictionary<string, string> GetPatientDieTime(string zyh)
        {
            Dictionary<string, string> list = new Dictionary<string, string>();
            try
            {
                string sql = "select SWRQ00,SWSJ00 from BA_BRZYXX where ZYH000=:ZYH000";
                DbParameter[] paras = { CreateParameter(":ZYH000", zyh) };
                DataSet dataSet = OracleDataAccess.ExecuteDataSet(sql, paras);
                if (dataSet.Tables[0].Rows.Count > 0)
                {
                    list.Add(dataSet.Tables[0].Rows[0][0].ToString().Trim(), dataSet.Tables[0].Rows[0][1].ToString().Trim());
                }
                else
                {
                    list.Add("", "");
                }
            }
            catch (Exception ex)
            {
                SystemUtil.LogError(ex, "");
                throw (ex);
            }
            return list;
        }
        /// <summary>
        /// Maps each newborn row of BQ_JSXX00 for the admission from its trimmed time YECSSJ to its
        /// date YECSRQ, which is the reverse of the date-to-time pairs above. Two newborns with the
        /// same trimmed time make Dictionary.Add throw, and that exception is logged and rethrown.
        /// With no rows the result is ("","").
        /// </summary>
        public Dictionary<string, string> GetChildBirthTime(string zyid)
        {
            Dictionary<string, string> list = new Dictionary<string, string>();
            try
            {
                string sql = "select YECSRQ,YECSSJ from BQ_JSXX00 where ZYID00=:ZYID00";
                DbParameter[] paras = { CreateParameter(":ZYID00", zyid) };
                DataSet dataSet = OracleDataAccess.ExecuteDataSet(sql, paras);

                if (dataSet.Tables[0].Rows.Count > 0)
                {
                    for (int i = 0; i < dataSet.Tables[0].Rows.Count; i++)
                        list.Add(dataSet.Tables[0].Rows[i][1].ToString().Trim(), dataSet.Tables[0].Rows[i][0].ToString().Trim());
                }
                else
                {
                    list.Add("", "");
                }
            }
            catch (Exception ex)
            {
                SystemUtil.LogError(ex, "");
                throw (ex);
            }
            return list;
        }
        /// <summary>
        /// Collects every '转入' row of the admission, keyed by the start time QSSJ00 with the start
        /// date QSRQ00 as the value. A patient moved in several times therefore yields several
        /// entries, as long as their times differ; an equal time makes Add throw.
        /// </summary>
        public Dictionary<string, string> GetPatientTurnIn(string zyID)
        {
            Dictionary<string, string> list = new Dictionary<string, string>();
            try
            {
                string sql = "select QSRQ00,QSSJ00 from BQ_BRLDXX where ZYID00=:ZYID00 and QSZT00='转入'";
                DbParameter[] paras = { CreateParameter(":ZYID00", zyID) };
                DataSet dataSet = OracleDataAccess.ExecuteDataSet(sql, paras);
                if (dataSet.Tables[0].Rows.Count > 0)
                {
                    foreach (System.Data.DataRow dr in dataSet.Tables[0].Rows)
                    {
                        list.Add(dr[1].ToString().Trim(), dr[0].ToString().Trim());
                    }

                }
                else
                {
                    list.Add("", "");
                }

            }
            catch (Exception ex)
            {
                SystemUtil.LogError(ex, "");
                throw (ex);
            }
            return list;
        }
        /// <summary>
        /// This method and GetPatientChangeIn filter on JSZT00, the end-state column, rather than
        /// QSZT00. They return the end date mapped to the end time of the first matching row only.
        /// With no match the result is ("","").
        /// </summary>
        public Dictionary<string, string> GetPatientTurnOut(string zyID)
        {
            Dictionary<string, string> list = new Dictionary<string, string>();
            try
            {
                string sql = "select JSRQ00,JSSJ00 from BQ_BRLDXX where ZYID00=:ZYID00 and JSZT00='转出'";
                DbParameter[] paras = { CreateParameter(":ZYID00", zyID) };
                DataSet dataSet = OracleDataAccess.ExecuteDataSet(sql, paras);
                if (dataSet.Tables[0].Rows.Count > 0)
                {
                    list.Add(dataSet.Tables[0].Rows[0][0].ToString().Trim(), dataSet.Tables[0].Rows[0][1].ToString().Trim());
                }
                else
                {
                    list.Add("", "");
                }

            }
            catch (Exception ex)
            {
                SystemUtil.LogError(ex, "");
                throw (ex);
            }
            return list;
        }
        /// <summary>
        /// Same shape as GetPatientTurnOut but with JSZT00='换入'. Matching rows after the first are
        /// ignored.
        /// </summary>
        public Dictionary<string, string> GetPatientChangeIn(string zyID)
        {
            Dictionary<string, string> list = new Dictionary<string, string>();
            try
            {
                string sql = "select JSRQ00,JSSJ00 from BQ_BRLDXX where ZYID00=:ZYID00 and JSZT00='换入'";
                DbParameter[] paras = { CreateParameter(":ZYID00", zyID) };
                DataSet dataSet = OracleDataAccess.ExecuteDataSet(sql, paras);
                if (dataSet.Tables[0].Rows.Count > 0)
                {
                    list.Add(dataSet.Tables[0].Rows[0][0].ToString().Trim(), dataSet.Tables[0].Rows[0][1].ToString().Trim());
                }
                else
                {
                    list.Add("", "");
                }
            }
            catch (Exception ex)
            {
                SystemUtil.LogError(ex, "");
                throw (ex);
            }
            return list;
        }
        /// <summary>
        /// Lists operations from SS_YW0000 linked through ZYGHID, with MZZYBZ='1', SSZT00 of '2' or
        /// '4', and ssjcsj either NULL or not '0', sorted by YYSSRQ. For each row the key is a date
        /// joined directly to a time, and the value is the date alone.
        /// </summary>
        public Dictionary<string, string> GetPatientOperation(string zyID)
        {
            Dictionary<string, string> list = new Dictionary<string, string>();
            try
            {
                string sql = "select YYSSRQ,YYSSSJ,SSJSRQ,SSJSSJ from SS_YW0000 where ZYGHID=:ZYGHID and MZZYBZ='1' and (SSZT00='2' or SSZT00='4')";
                sql += " and (ssjcsj is null or ssjcsj!='0')  order by YYSSRQ";
                DbParameter[] paras = { CreateParameter(":ZYGHID", zyID) };
                DataSet dataSet = OracleDataAccess.ExecuteDataSet(sql, paras);
                // The ("","") entry is added only when no row comes back at all. If rows exist but
                // none has a complete date-and-time pair, the dictionary stays empty.
                if (dataSet.Tables[0].Rows.Count > 0)
                {
                    for (int i = 0; i < dataSet.Tables[0].Rows.Count; i++)
                    {
                        // The four locals take columns 0 to 3 in order: kssj holds YYSSRQ, ksrq
                        // holds YYSSSJ, jssj holds SSJSRQ and jsrq holds SSJSSJ.
                        string kssj = Convert.ToString(dataSet.Tables[0].Rows[i][0]).Trim();
                        string ksrq = Convert.ToString(dataSet.Tables[0].Rows[i][1]).Trim();
                        string jssj = Convert.ToString(dataSet.Tables[0].Rows[i][2]).Trim();
                        string jsrq = Convert.ToString(dataSet.Tables[0].Rows[i][3]).Trim();
                        // The end pair is used when both parts are non-empty; otherwise the start
                        // pair is used; a row with neither complete pair adds nothing. For
                        // example, end date D and end time T give key D+T and value D. Two
                        // operations with the same resulting key make Add throw.
                        if (jssj != null && jssj != "" && jsrq != null && jsrq != "")
                            list.Add(jssj + jsrq, jssj);
                        else if (kssj != null && kssj != "" && ksrq != null && ksrq != "")
                            list.Add(kssj + ksrq, kssj);
                    }
                }
                else
                {
                    list.Add("", "");
                }
            }
            catch (Exception ex)
            {
                SystemUtil.LogError(ex, "");
                throw (ex);
            }
            return list;
        }

        #endregion


        /// <summary>
        /// Returns sign category names as one comma-separated string, each followed by its unit in
        /// parentheses when DW0000 is not NULL. A category qualifies when pxxsxh &gt; 0 and HLDLB0
        /// = '0', and also either sfmrtz = '1', or sfmrtz = '0' with at least one BQ_BRTZXX record
        /// for the admission inside the date range. Names follow pxxsxh order.
        /// </summary>
        public string GetSignLableConfig(string zyID, string dateStart, string dateEnd, string yexm00)
        {
            string result = "";
            string yexmsql = "";
            List<DbParameter> paras = new List<DbParameter>();
            paras.Add(CreateParameter(":ZYID00", zyID));
            paras.Add(CreateParameter(":DATESTART", dateStart));
            paras.Add(CreateParameter(":DATEEND", dateEnd));
            // A non-blank yexm00 limits the in-range record test to that name; a null or blank one
            // limits it to records with no YEXM00. This only affects sfmrtz = '0' categories,
            // because sfmrtz = '1' categories are included regardless.
            if (yexm00 != null && yexm00.Trim() != "")
            {
                yexmsql = " and YEXM00=:YEXM00";
                paras.Add(CreateParameter(":YEXM00", yexm00));
            }
            else
            {
                yexmsql = " and YEXM00 is null";
            }
            // Both bounds are converted with to_date using 'yyyy-MM-dd' and compared with >= and
            // <=, so both end days are included. Building this string happens outside the try;
            // only the execution and mapping below are logged on failure.
            string sql = "select tzlbmc||decode(dw0000,null,'','('||dw0000||')'),pxxsxh from BQ_TZLB00 where pxxsxh>0 and (sfmrtz = '0' and tzlbid in (select distinct tzlbid from bq_brtzxx where zyid00=:ZYID00 and to_date(jlrq00,'yyyy-MM-dd')>=to_date(:DATESTART,'yyyy-MM-dd') and to_date(jlrq00,'yyyy-MM-dd')<=to_date(:DATEEND,'yyyy-MM-dd')" + yexmsql + ") or sfmrtz='1')   AND HLDLB0 = '0' order by pxxsxh";
            try
            {
                DataSet ds = OracleDataAccess.ExecuteDataSet(sql, paras.ToArray());
                foreach (System.Data.DataRow dr in ds.Tables[0].Rows)
                {
                    // Each name is followed by a comma, and TrimEnd then removes the trailing
                    // commas. For example, rows "A(u)" and "B" build "A(u),B," and the result is
                    // "A(u),B". No rows leave "". TrimEnd strips every trailing comma, including
                    // any that end the last name itself.
                    result = result + dr[0].ToString() + ",";
                }
                result = result.TrimEnd(new char[] { ',' });
            }
            catch (Exception ex)
            {
                SystemUtil.LogError(ex, "");
                throw ex;
            }
            return result;
        }

        /// <summary>
        /// 通过护理等级获取体征类别
        /// </summary>
        /// <param name="hldlb"></param>
        /// <returns></returns>
        public List<PhysiqueCharacterSortEntity> GetSortList(String hldlb, string zyID, string dateStart, string dateEnd)
        {
            // Builds the list in two passes over BQ_TZLB00 for the given HLDLB0, both limited to
            // pxxsxh > 0 and sorted by it. The first pass takes categories with sfmrtz='1'. The
            // second takes those with sfmrtz='0' that have at least one BQ_BRTZXX record for the
            // admission between dateStart and dateEnd. The second result is appended after the
            // first, so all sfmrtz='1' categories come before the recorded ones.
            DataSet ds = null;
            StringBuilder sb = new StringBuilder();
            List<PhysiqueCharacterSortEntity> list = null;
            try
            {
                sb.Append("select TZLBID,TZLBMC,DW0000,SFJBXM,HLDLB0,HLDSZL from BQ_TZLB00 where HLDLB0=:HLDLB0 and pxxsxh>0  and sfmrtz='1' order by pxxsxh ");
                // This select list must match the first query column for column, because rows are
                // copied by ItemArray position into the first table. Unlike GetSignLableConfig,
                // there is no YEXM00 condition here, so records under any name count.
                string sql = "select TZLBID,TZLBMC,DW0000,SFJBXM,HLDLB0,HLDSZL from BQ_TZLB00 where HLDLB0=:HLDLB0 and pxxsxh>0  and tzlbid in (select tzlbid from bq_brtzxx where zyid00=:ZYID00 and to_date(jlrq00,'yyyy-MM-dd')>=to_date(:DATESTART,'yyyy-MM-dd') and to_date(jlrq00,'yyyy-MM-dd')<=to_date(:DATEEND,'yyyy-MM-dd'))  and sfmrtz='0'  order by pxxsxh ";
                DbParameter[] paras = { CreateParameter(":HLDLB0", hldlb) };
                DbParameter[] paras2 = {
                                      CreateParameter(":HLDLB0", hldlb),
                                      CreateParameter(":ZYID00", zyID),
                                      CreateParameter(":DATESTART", dateStart),
                                      CreateParameter(":DATEEND", dateEnd)
                                  };
                // Both queries run before either result is used. ds keeps the sfmrtz='1' rows and
                // becomes the merged table that the mapping loop reads.
                ds = OracleDataAccess.ExecuteDataSet(sb.ToString(), paras);
                DataSet ds2 = OracleDataAccess.ExecuteDataSet(sql, paras2);
                foreach (System.Data.DataRow dr in ds2.Tables[0].Rows)
                {
                    // NewRow takes the first table's schema, ItemArray copies values by position,
                    // and Rows.Add appends the row. This keeps pxxsxh order within each of the two
                    // groups.
                    DataRow newRow = ds.Tables[0].NewRow();
                    newRow.ItemArray = dr.ItemArray;
                    ds.Tables[0].Rows.Add(newRow);
                }

                DataRowCollection drc = ds.Tables[0].Rows;
                list = new List<PhysiqueCharacterSortEntity>();
                foreach (DataRow dr in drc)
                {
                    PhysiqueCharacterSortEntity entity = new PhysiqueCharacterSortEntity();
                    // Convert.ToInt32 needs a non-NULL TZLBID, since DBNull cannot be converted
                    // and would throw.
                    entity.SortId = Convert.ToInt32(dr["TZLBID"]);
                    entity.SortName = Convert.ToString(dr["TZLBMC"]).Trim();
                    entity.Unit = Convert.ToString(dr["DW0000"]).Trim();

                    // Only "y" in either letter case marks the item as important. NULL becomes ""
                    // through Convert.ToString and counts as false, like any other value.
                    if (Convert.ToString(dr["SFJBXM"]).ToLower() == "y")
                    {
                        entity.IsImportant = true;
                    }
                    else
                    {
                        entity.IsImportant = false;
                    }
                    entity.HLDLB0 = dr["HLDLB0"].ToString();
                    entity.HLDSZL = dr["HLDSZL"].ToString();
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
        /// 通过护理等级+住院ID获取体征类别
        /// </summary>
        /// <param name="hldlb"></param>
        /// <returns></returns>
        public List<PhysiqueCharacterSortEntity> GetSortList(String hldlb, string zyID)
        {
            // Same two-pass merge as the overload above, except that an sfmrtz='0' category
            // qualifies once the admission has any record of it, on any date.
            DataSet ds = null;
            StringBuilder sb = new StringBuilder();
            List<PhysiqueCharacterSortEntity> list = null;
            try
            {
                sb.Append("select TZLBID,TZLBMC,DW0000,SFJBXM,HLDLB0,HLDSZL from BQ_TZLB00 where HLDLB0=:HLDLB0 and pxxsxh>0  and sfmrtz='1' order by pxxsxh ");
                // The column order must match the first query for the ItemArray copy below to
                // place values correctly.
                string sql = "select TZLBID,TZLBMC,DW0000,SFJBXM,HLDLB0,HLDSZL from BQ_TZLB00 where HLDLB0=:HLDLB0 and pxxsxh>0  and tzlbid in (select tzlbid from bq_brtzxx where zyid00=:ZYID00)  and sfmrtz='0'  order by pxxsxh";
                DbParameter[] paras = { CreateParameter(":HLDLB0", hldlb) };
                DbParameter[] paras2 = {
                                      CreateParameter(":HLDLB0", hldlb),
                                      CreateParameter(":ZYID00", zyID)
                                  };

                ds = OracleDataAccess.ExecuteDataSet(sb.ToString(), paras);
                DataSet ds2 = OracleDataAccess.ExecuteDataSet(sql, paras2);
                foreach (System.Data.DataRow dr in ds2.Tables[0].Rows)
                {
                    DataRow newRow = ds.Tables[0].NewRow();
                    newRow.ItemArray = dr.ItemArray;
                    ds.Tables[0].Rows.Add(newRow);
                }

                DataRowCollection drc = ds.Tables[0].Rows;
                list = new List<PhysiqueCharacterSortEntity>();
                foreach (DataRow dr in drc)
                {
                    PhysiqueCharacterSortEntity entity = new PhysiqueCharacterSortEntity();
                    entity.SortId = Convert.ToInt32(dr["TZLBID"]);
                    entity.SortName = Convert.ToString(dr["TZLBMC"]).Trim();
                    entity.Unit = Convert.ToString(dr["DW0000"]).Trim();

                    if (Convert.ToString(dr["SFJBXM"]).ToLower() == "y")
                    {
                        entity.IsImportant = true;
                    }
                    else
                    {
                        entity.IsImportant = false;
                    }
                    entity.HLDLB0 = dr["HLDLB0"].ToString();
                    entity.HLDSZL = dr["HLDSZL"].ToString();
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
        /// 新护理等级
        /// </summary>
        /// <param name="hldlb"></param>
        /// <returns></returns>
        public List<PhysiqueCharacterSortEntity> NewGetSortList(String hldlb)
        {
            // Returns every BQ_TZLB00 category of the given HLDLB0, with no pxxsxh or sfmrtz
            // filter, plus two fixed rows, all sorted together by PLXH00.
            DataSet ds = null;
            StringBuilder sb = new StringBuilder();
            List<PhysiqueCharacterSortEntity> list = null;
            try
            {
                sb.Append("select * from (select TZLBID,TZLBMC,DW0000,SFJBXM,HLDLB0,HLDSZL,PLXH00 from BQ_TZLB00 where HLDLB0=:HLDLB0) ");
                // Each extra branch selects constants from BQ_TZLB00 with DISTINCT. That collapses
                // it to exactly one row when the table has any rows, and to none when the table is
                // empty. The rows carry TZLBID 1000 and 1001, unit 'ml', SFJBXM 'N', HLDLB0 '0'
                // whatever hldlb is, and PLXH00 6 and 7. After the final ORDER BY they sit among
                // the real categories by PLXH00, and ties with real rows of equal PLXH00 have no
                // fixed order.
                sb.Append("union all (select distinct 1000 TZLBID,'入量' TZLBMC,'ml' DW0000,'N' SFJBXM,'0'HLDLB0,''HLDSZL,6 PLXH00 from BQ_TZLB00) ");
                sb.Append("union all (select distinct 1001 TZLBID,'出量' TZLBMC,'ml' DW0000,'N' SFJBXM,'0'HLDLB0,''HLDSZL,7 PLXH00 from BQ_TZLB00) order by PLXH00");
                DbParameter[] paras = { CreateParameter(":HLDLB0", hldlb) };
                // hldlb binds only in the first branch; the two fixed rows do not depend on it.
                ds = OracleDataAccess.ExecuteDataSet(sb.ToString(), paras);
                DataRowCollection drc = ds.Tables[0].Rows;
                list = new List<PhysiqueCharacterSortEntity>();
                foreach (DataRow dr in drc)
                {
                    PhysiqueCharacterSortEntity entity = new PhysiqueCharacterSortEntity();
                    entity.SortId = Convert.ToInt32(dr["TZLBID"]);
                    entity.SortName = Convert.ToString(dr["TZLBMC"]).Trim();
                    entity.Unit = Convert.ToString(dr["DW0000"]).Trim();

                    if (Convert.ToString(dr["SFJBXM"]).ToLower() == "y")
                    {
                        entity.IsImportant = true;
                    }
                    else
                    {
                        entity.IsImportant = false;
                    }
                    entity.HLDLB0 = dr["HLDLB0"].ToString();
                    entity.HLDSZL = dr["HLDSZL"].ToString();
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
        /// 获取排序情况
        /// </summary>
        /// <param name="hldlb"></param>
        /// <returns></returns>
        public List<PhysiqueCharacterSortEntity> GetSortListOrderbyTZLX(String hldlb)
        {
            // Returns every category of the given HLDLB0 with no other filter, grouped by TZLX00,
            // then ordered by PLXH00, with TZLBID breaking ties. It is the only method here that
            // sets TZLX00 on the entity.
            DataSet ds = null;
            StringBuilder sb = new StringBuilder();
            List<PhysiqueCharacterSortEntity> list = null;
            try
            {
                sb.Append("select TZLBID,TZLBMC,DW0000,SFJBXM,HLDLB0,TZLX00,HLDSZL,PLXH00 from BQ_TZLB00 where HLDLB0=:HLDLB0 order by TZLX00,PLXH00,TZLBID");
                DbParameter[] paras = { CreateParameter(":HLDLB0", hldlb) };
                ds = OracleDataAccess.ExecuteDataSet(sb.ToString(), paras);
                DataRowCollection drc = ds.Tables[0].Rows;
                list = new List<PhysiqueCharacterSortEntity>();
                foreach (DataRow dr in drc)
                {
                    PhysiqueCharacterSortEntity entity = new PhysiqueCharacterSortEntity();
                    entity.SortId = Convert.ToInt32(dr["TZLBID"]);
                    entity.SortName = Convert.ToString(dr["TZLBMC"]).Trim();
                    entity.Unit = Convert.ToString(dr["DW0000"]).Trim();
                    // PLXH00 is stored as an untrimmed string, and NULL becomes "".
                    entity.PLXH00 = Convert.ToString(dr["PLXH00"]);
                    entity.TZLX00 = Convert.ToString(dr["TZLX00"]).Trim();
                    if (Convert.ToString(dr["SFJBXM"]).ToLower() == "y")
                    {
                        entity.IsImportant = true;
                    }
                    else
                    {
                        entity.IsImportant = false;
                    }
                    entity.HLDLB0 = dr["HLDLB0"].ToString();
                    entity.HLDSZL = dr["HLDSZL"].ToString();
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
        /// 已知住院ID和开始日期按周获取病人的体征列表
        /// 开始日期格式yyyy-MM-dd
        /// </summary>
        /// <param name="inHospitalId">住院Id</param>
        /// <param name="firstDate">开始日期</param>
        /// <param name="weekNumber">任意非0值</param>
        /// <returns></returns>
        public List<PhysiqueCharacterEntity> GetPhysiqueCharacterInfoByWeek(int inHospitalId, string firstDate, int weekNumber, string hldlb, string yexm00)
        {
            // Loads a patient's recorded signs for one seven-day window, joined to their category
            // for name, unit and key-item flag. It is limited to categories of the given HLDLB0
            // and to the yexm00 condition, and sorted by JLRQ00, JLSJ00, ID0000.
            DataSet ds = null;
            StringBuilder sb = new StringBuilder();
            List<PhysiqueCharacterEntity> list = new List<PhysiqueCharacterEntity>();
            try
            {
                // firstDate is parsed before the zero check, so an exception from
                // CommonHandler.GetDateTime surfaces whatever weekNumber is.
                DateTime dt = CommonHandler.GetDateTime(firstDate, "");
                if (weekNumber == 0)
                {
                    return list;
                }
                // The window for week n runs from day 7(n-1) to day 7n-1 after firstDate, both
                // days included. For example, n = 1 covers days 0 to 6 and n = 3 covers days 14 to
                // 20. Both bounds are formatted as yyyyMMdd text.
                string sDate = dt.AddDays((weekNumber - 1) * 7).ToString("yyyyMMdd");
                string eDate = dt.AddDays(weekNumber * 7 - 1).ToString("yyyyMMdd");
                List<DbParameter> paras = new List<DbParameter>();
                paras.Add(CreateParameter(":HLDLB0", hldlb));
                sb = new StringBuilder();
                sb.Append("select ID0000,ZYID00,BQ_BRTZXX.TZLBID,JLRQ00,JLSJ00,SZ0000,LRR000,LRRQ00,LRSJ00,BQ_TZLB00.TZLBMC,BQ_TZLB00.DW0000,BQ_TZLB00.SFJBXM,BQ_BRTZXX.TZNR00 from BQ_BRTZXX");
                sb.Append(" inner join BQ_TZLB00 on BQ_BRTZXX.TZLBID=BQ_TZLB00.TZLBID");
                // inHospitalId is an int written into the SQL text. The date bounds are quoted
                // literals compared with JLRQ00 as text, which orders correctly for fixed-width
                // yyyyMMdd values.
                sb.Append(" where ZYID00=").Append(inHospitalId).Append(" and HLDLB0=:HLDLB0 and JLRQ00>='").Append(sDate).Append("' and JLRQ00<='").Append(eDate).Append("'");
                // A non-blank yexm00 returns only that name's rows; otherwise only rows whose
                // YEXM00 is NULL are returned.
                if (yexm00 != null && yexm00.Trim() != "")
                {
                    sb.Append(" and YEXM00=:YEXM00");
                    paras.Add(CreateParameter(":YEXM00", yexm00));
                }
                else
                {
                    sb.Append(" and YEXM00 is null");
                }
                sb.Append(" order by JLRQ00,JLSJ00,ID0000");
                ds = OracleDataAccess.ExecuteDataSet(sb.ToString(), paras.ToArray());
                DataRowCollection drc = ds.Tables[0].Rows;
                foreach (DataRow dr in drc)
                {
                    PhysiqueCharacterEntity entity = new PhysiqueCharacterEntity();
                    entity.Sort = new PhysiqueCharacterSortEntity();
                    // ID0000, ZYID00, LRR000 and TZLBID all go through Convert.ToInt32, so a NULL
                    // in any of them throws and aborts the whole list.
                    entity.Id = Convert.ToInt32(dr["ID0000"]);
                    entity.InHospitalId = Convert.ToInt32(dr["ZYID00"]);
                    entity.LogDate = Convert.ToString(dr["JLRQ00"]);
                    entity.LogHour = Convert.ToString(dr["JLSJ00"]).Trim();
                    entity.CreatorId = Convert.ToInt32(dr["LRR000"]);
                    entity.CreateDate = Convert.ToString(dr["LRRQ00"]).Trim();
                    entity.CreateTime = Convert.ToString(dr["LRSJ00"]).Trim();

                    entity.Sort.SortId = Convert.ToInt32(dr["TZLBID"]);
                    entity.Sort.SortName = Convert.ToString(dr["TZLBMC"]);
                    entity.Sort.Unit = Convert.ToString(dr["DW0000"]);
                    entity.TZNR00 = dr["TZNR00"].ToString();
                    if (Convert.ToString(dr["SFJBXM"]).ToLower() == "y")
                    {
                        entity.Sort.IsImportant = true;
                    }
                    else
                    {
                        entity.Sort.IsImportant = false;
                    }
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
        /// 已知住院ID和开始日期按周获取病人的体征列表
        /// 开始日期格式yyyy-MM-dd
        /// </summary>
        /// <param name="inHospitalId">住院Id</param>
        /// <param name="firstDate">开始日期</param>
        /// <param name="weekNumber">任意非0值</param>
        /// <returns></returns>
        public List<PhysiqueCharacterEntity> GetPhysiqueCharacterInfoByWeek(int inHospitalId, string firstDate, int weekNumber, string hldlb)
        {
            // Same window and mapping as the overload above, but with no YEXM00 condition, so rows
            // of every name, NULL included, come back.
            DataSet ds = null;
            StringBuilder sb = new StringBuilder();
            List<PhysiqueCharacterEntity> list = new List<PhysiqueCharacterEntity>();
            try
            {
                DateTime dt = CommonHandler.GetDateTime(firstDate, "");
                if (weekNumber == 0)
                {
                    return list;
                }
                // For example, with weekNumber 2, sDate is firstDate plus 7 days and eDate is
                // firstDate plus 13 days.
                string sDate = dt.AddDays((weekNumber - 1) * 7).ToString("yyyyMMdd");
                string eDate = dt.AddDays(weekNumber * 7 - 1).ToString("yyyyMMdd");
                sb = new StringBuilder();
                sb.Append("select ID0000,ZYID00,BQ_BRTZXX.TZLBID,JLRQ00,JLSJ00,SZ0000,LRR000,LRRQ00,LRSJ00,BQ_TZLB00.TZLBMC,BQ_TZLB00.DW0000,BQ_TZLB00.SFJBXM,BQ_BRTZXX.TZNR00 from BQ_BRTZXX");
                sb.Append(" inner join BQ_TZLB00 on BQ_BRTZXX.TZLBID=BQ_TZLB00.TZLBID");
                sb.Append(" where ZYID00=").Append(inHospitalId).Append(" and HLDLB0=:HLDLB0 and JLRQ00>='").Append(sDate).Append("' and JLRQ00<='").Append(eDate).Append("'");
                sb.Append(" order by JLRQ00,JLSJ00,ID0000");
                DbParameter[] paras = { CreateParameter(":HLDLB0", hldlb) };
                ds = OracleDataAccess.ExecuteDataSet(sb.ToString(), paras);
                DataRowCollection drc = ds.Tables[0].Rows;
                foreach (DataRow dr in drc)
                {
                    PhysiqueCharacterEntity entity = new PhysiqueCharacterEntity();
                    entity.Sort = new PhysiqueCharacterSortEntity();
                    entity.Id = Convert.ToInt32(dr["ID0000"]);
                    entity.InHospitalId = Convert.ToInt32(dr["ZYID00"]);
                    entity.LogDate = Convert.ToString(dr["JLRQ00"]);
                    entity.LogHour = Convert.ToString(dr["JLSJ00"]).Trim();
                    entity.CreatorId = Convert.ToInt32(dr["LRR000"]);
                    entity.CreateDate = Convert.ToString(dr["LRRQ00"]).Trim();
                    entity.CreateTime = Convert.ToString(dr["LRSJ00"]).Trim();

                    entity.Sort.SortId = Convert.ToInt32(dr["TZLBID"]);
                    entity.Sort.SortName = Convert.ToString(dr["TZLBMC"]);
                    entity.Sort.Unit = Convert.ToString(dr["DW0000"]);
                    entity.TZNR00 = dr["TZNR00"].ToString();
                    if (Convert.ToString(dr["SFJBXM"]).ToLower() == "y")
                    {
                        entity.Sort.IsImportant = true;
                    }
                    else
                    {
                        entity.Sort.IsImportant = false;
                    }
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
        /// Returns the latest JLRQ00 recorded for the admission, parsed to a DateTime, or the
        /// current time when the admission has no records.
        /// </summary>
        public DateTime GetMaxDateTimeByInpatient(int inHospitalId)
        {
            DataSet ds = null;
            StringBuilder sb = new StringBuilder();
            DateTime dt;
            try
            {
                string strDate = "";
                // max() with no GROUP BY always returns one row. When nothing matches, its value
                // is NULL, Convert.ToString turns it into "", and the DateTime.Now branch is
                // taken.
                sb.Append("select max(JLRQ00) as JLRQ00 from BQ_BRTZXX where ZYID00=").Append(inHospitalId);
                ds = OracleDataAccess.ExecuteDataSet(sb.ToString());
                if (ds.Tables[0].Rows.Count > 0)
                {
                    strDate = Convert.ToString(ds.Tables[0].Rows[0]["JLRQ00"]);
                }
                if (strDate == "")
                {
                    dt = DateTime.Now;
                }
                else
                {
                    dt = CommonHandler.GetDateTime(strDate, "");
                }
            }
            catch (Exception ex)
            {
                SystemUtil.LogError(ex, "");
                throw ex;
            }
            return dt;
        }
        /// <summary>
        /// Inserts one sign row with an id taken from CommonHandler.NextSequenceNumber for
        /// sq_bq_brtzxx_id0000. YEXM00 is always written as an empty string, which Oracle stores as
        /// NULL, so rows added here match the 'YEXM00 is null' filters used by the readers.
        /// </summary>
        public void AddBRTZXX(PhysiqueCharacterEntity pcEntity)
        {
            int nextId = 0;
            try
            {
                nextId = CommonHandler.NextSequenceNumber("sq_bq_brtzxx_id0000");
                string sql = @"insert into BQ_BRTZXX(
            ID0000 ,ZYID00 ,TZLBID,JLRQ00,JLSJ00,SZ0000,LRR000 ,LRRQ00,LRSJ00, YEXM00,TZNR00)
             VALUES (
            :ID0000,:ZYID00,:TZLBID,:JLRQ00,:JLSJ00,:SZ0000,:LRR000,:LRRQ00,:LRSJ00,:YEXM00,:TZNR00)";
                // These parameters are built directly rather than through CreateParameter, so null
                // property values are not replaced with DBNull.Value.
                DbParameter[] paras = {
                                      new System.Data.OracleClient.OracleParameter(":ID0000",nextId),
                                      new System.Data.OracleClient.OracleParameter(":ZYID00",pcEntity.InHospitalId),
                                      new System.Data.OracleClient.OracleParameter(":TZLBID",pcEntity.Sort.SortId),
                                      new System.Data.OracleClient.OracleParameter(":JLRQ00",pcEntity.LogDate),
                                      new System.Data.OracleClient.OracleParameter(":JLSJ00",pcEntity.LogHour),
                                      new System.Data.OracleClient.OracleParameter(":SZ0000",pcEntity.LogValue),
                                      new System.Data.OracleClient.OracleParameter(":LRR000",pcEntity.CreatorId),
                                      new System.Data.OracleClient.OracleParameter(":LRRQ00",pcEntity.CreateDate),
                                      new System.Data.OracleClient.OracleParameter(":LRSJ00",pcEntity.CreateTime),
                                      new System.Data.OracleClient.OracleParameter(":YEXM00",""),
                                      new System.Data.OracleClient.OracleParameter(":TZNR00",pcEntity.TZNR00)

                                  };

                // No check for an existing reading is made first. Two calls for the same date,
                // hour and category create two rows; GetBRTZXX then sees the first, and the
                // slot-keyed update and delete act on both.
                OracleDataAccess.ExecuteNoneQuery(sql, paras);
            }
            catch (Exception ex)
            {
                SystemUtil.LogError(ex, "");
                throw ex;
            }
        }

        /// <summary>
        /// 查整个表的体征信息
        /// </summary>
        /// <param name="pcEntity"></param>
        /// <returns></returns>
        public PhysiqueCharacterEntity GetBRTZXX(PhysiqueCharacterEntity pcEntity)
        {
            // Looks for a row at the entity's date, hour, category and admission. When one is
            // found, the first row's ID0000 is copied into the entity and the same instance is
            // returned, so a following UpdateBRTZXX targets that row. When nothing matches, Id
            // keeps whatever value the caller set.
            try
            {
                string sql = @"select * from BQ_BRTZXX where JLRQ00=:JLRQ00 AND JLSJ00=:JLSJ00 AND TZLBID=:TZLBID AND ZYID00=:ZYID00";
                System.Data.OracleClient.OracleParameter[] paras = {
                                      new System.Data.OracleClient.OracleParameter(":JLRQ00",pcEntity.LogDate),
                                      new System.Data.OracleClient.OracleParameter(":JLSJ00",pcEntity.LogHour),
                                      new System.Data.OracleClient.OracleParameter(":TZLBID",pcEntity.Sort.SortId),
                                      new System.Data.OracleClient.OracleParameter(":ZYID00",pcEntity.InHospitalId)
                                      };
                DataTable dt = OracleDataAccess.ExecuteDataSet(sql, paras).Tables[0];
                if (dt.Rows.Count > 0)
                {
                    pcEntity.Id = Convert.ToInt32(dt.Rows[0]["ID0000"]);
                }
                return pcEntity;
            }
            catch (Exception ex)
            {
                SystemUtil.LogError(ex, "");
                throw ex;
            }
        }

        public void UpdateBRTZXX(PhysiqueCharacterEntity pcEntity)
        {
            try
            {
                // The WHERE clause uses both ID0000 and ZYID00, so an Id belonging to another
                // admission updates nothing. Every other column is overwritten, and YEXM00 is set
                // to an empty string, so any name stored on the row is cleared.
                string sql = @"Update BQ_BRTZXX SET
            TZLBID=:TZLBID,JLRQ00=:JLRQ00,JLSJ00=:JLSJ00,SZ0000=:SZ0000,LRR000=:LRR000,LRRQ00=:LRRQ00,LRSJ00=:LRSJ00,
            YEXM00=:YEXM00,TZNR00=:TZNR00 WHERE ID0000=:ID0000 AND ZYID00=:ZYID00";
                DbParameter[] paras = {
                                      new System.Data.OracleClient.OracleParameter(":ID0000",pcEntity.Id),
                                      new System.Data.OracleClient.OracleParameter(":ZYID00",pcEntity.InHospitalId),
                                      new System.Data.OracleClient.OracleParameter(":TZLBID",pcEntity.Sort.SortId),
                                      new System.Data.OracleClient.OracleParameter(":JLRQ00",pcEntity.LogDate),
                                      new System.Data.OracleClient.OracleParameter(":JLSJ00",pcEntity.LogHour),
                                      new System.Data.OracleClient.OracleParameter(":SZ0000",pcEntity.LogValue),
                                      new System.Data.OracleClient.OracleParameter(":LRR000",pcEntity.CreatorId),
                                      new System.Data.OracleClient.OracleParameter(":LRRQ00",pcEntity.CreateDate),
                                      new System.Data.OracleClient.OracleParameter(":LRSJ00",pcEntity.CreateTime),
                                      new System.Data.OracleClient.OracleParameter(":YEXM00",""),
                                      new System.Data.OracleClient.OracleParameter(":TZNR00",pcEntity.TZNR00)
                                  };
                OracleDataAccess.ExecuteNoneQuery(sql, paras);
            }
            catch (Exception ex)
            {
                SystemUtil.LogError(ex, "");
                throw ex;
            }
        }

        public void UpdateBRTZXX2(PhysiqueCharacterEntity entity)
        {
            try
            {
                // Matched by date, hour, category and admission id. Only this admission's
                // reading at that slot gets the new TZNR00.
                string sql = @"Update BQ_BRTZXX set TZNR00=:TZNR00 where JLRQ00=:JLRQ00 AND JLSJ00=:JLSJ00 AND TZLBID=:TZLBID AND ZYID00=:ZYID00";
                // Only TZNR00 changes; SZ0000, the creator columns and YEXM00 keep their values.
                System.Data.OracleClient.OracleParameter[] paras = {
                                      new System.Data.OracleClient.OracleParameter(":TZNR00",entity.TZNR00),
                                      new System.Data.OracleClient.OracleParameter(":JLRQ00",entity.LogDate),
                                      new System.Data.OracleClient.OracleParameter(":JLSJ00",entity.LogHour),
                                      new System.Data.OracleClient.OracleParameter(":TZLBID",entity.Sort.SortId),
                                      new System.Data.OracleClient.OracleParameter(":ZYID00",entity.InHospitalId)
                                  };
                OracleDataAccess.ExecuteNoneQuery(sql, paras);
            }
            catch (Exception ex)
            {
                SystemUtil.LogError(ex, "");
                throw ex;
            }
        }

        public void DeleteBRTZXX(int zyid)
        {
            try
            {
                // Removes every sign row of the admission in one statement; zyid is an int
                // appended to the SQL text.
                string sql = "Delete BQ_BRTZXX where ZYID00=" + zyid;
                OracleDataAccess.ExecuteNoneQuery(sql);
            }
            catch (Exception ex)
            {
                SystemUtil.LogError(ex, "");
                throw ex;
            }
        }

        public void DeleteBRTZXXbyID(int ID0000)
        {
            try
            {
                // Removes the single row with this ID0000, whichever admission it belongs to.
                string sql = "Delete BQ_BRTZXX where ID0000=" + ID0000;
                OracleDataAccess.ExecuteNoneQuery(sql);
            }
            catch (Exception ex)
            {
                SystemUtil.LogError(ex, "");
                throw ex;
            }
        }

        public void DeleteBRTZXX(PhysiqueCharacterEntity entity)
        {
            try
            {
                // Matched by date, hour, category and admission id. Only this admission's
                // row at that slot is removed.
                string sql = "Delete BQ_BRTZXX where JLRQ00=:JLRQ00 AND JLSJ00=:JLSJ00 AND TZLBID=:TZLBID AND ZYID00=:ZYID00";
                System.Data.OracleClient.OracleParameter[] paras = {
                                      new System.Data.OracleClient.OracleParameter(":JLRQ00",entity.LogDate),
                                      new System.Data.OracleClient.OracleParameter(":JLSJ00",entity.LogHour),
                                      new System.Data.OracleClient.OracleParameter(":TZLBID",entity.Sort.SortId),
                                      new System.Data.OracleClient.OracleParameter(":ZYID00",entity.InHospitalId)
                                  };
                OracleDataAccess.ExecuteNoneQuery(sql, paras);
            }
            catch (Exception ex)
            {
                SystemUtil.LogError(ex, "");
                throw ex;
            }
        }

        /// <summary>
        /// 通过住院号获取体征录入页面的数据
        /// </summary>
        /// <param name="zyid"></param>
        /// <returns></returns>
        public List<PhysiqueCharacterEntity> GetPhysiqueCharacterInfoByZyid(int zyid)
        {
            // Returns all sign rows of the admission whose category HLDLB0 contains '1' anywhere,
            // sorted by date and then time. Although the join is written as LEFT JOIN, the LIKE
            // test on b.HLDLB0 rejects the NULL produced for a reading with no matching category,
            // so such readings are not returned.
            DataSet ds = null;
            List<PhysiqueCharacterEntity> list = new List<PhysiqueCharacterEntity>();
            try
            {
                string sql = "select ID0000,ZYID00,a.TZLBID,JLRQ00,JLSJ00,SZ0000,LRR000,LRRQ00,LRSJ00,TZNR00,HLDLB0,PLXH00,HLDSZL from BQ_BRTZXX a left join BQ_TZLB00 b on a.tzlbid = b.tzlbid where ZYID00=" + zyid + " and b.HLDLB0 like '%1%'  ORDER BY JLRQ00,JLSJ00 ASC";
                ds = OracleDataAccess.ExecuteDataSet(sql);
                DataRowCollection drc = ds.Tables[0].Rows;
                foreach (DataRow dr in drc)
                {
                    PhysiqueCharacterEntity entity = new PhysiqueCharacterEntity();
                    entity.Sort = new PhysiqueCharacterSortEntity();
                    // Each column is copied only when it is not NULL, so a NULL field leaves the
                    // entity's default value in place instead of making Convert throw.
                    if (dr["ID0000"] != System.DBNull.Value)
                    {
                        entity.Id = Convert.ToInt32(dr["ID0000"]);
                    }
                    if (dr["ZYID00"] != System.DBNull.Value)
                    {
                        entity.InHospitalId = Convert.ToInt32(dr["ZYID00"]);
                    }
                    if (dr["JLRQ00"] != System.DBNull.Value)
                    {
                        entity.LogDate = Convert.ToString(dr["JLRQ00"]);
                    }
                    if (dr["JLSJ00"] != System.DBNull.Value)
                    {
                        entity.LogHour = Convert.ToString(dr["JLSJ00"]).Trim();
                    }
                    if (dr["SZ0000"] != System.DBNull.Value)
                    {
                        // SZ0000 is read as a double into LogValue. The weekly queries above do
                        // not set LogValue.
                        entity.LogValue = Convert.ToDouble(dr["SZ0000"]);
                    }
                    if (dr["LRR000"] != System.DBNull.Value)
                    {
                        entity.CreatorId = Convert.ToInt32(dr["LRR000"]);
                    }
                    if (dr["LRRQ00"] != System.DBNull.Value)
                    {
                        entity.CreateDate = Convert.ToString(dr["LRRQ00"]).Trim();
                    }
                    if (dr["LRSJ00"] != System.DBNull.Value)
                    {
                        entity.CreateTime = Convert.ToString(dr["LRSJ00"]).Trim();
                    }
                    if (dr["TZLBID"] != System.DBNull.Value)
                    {
                        entity.Sort.SortId = Convert.ToInt32(dr["TZLBID"]);
                    }
                    if (dr["TZNR00"] != System.DBNull.Value)
                    {
                        entity.TZNR00 = dr["TZNR00"].ToString();
                    }
                    // Sort receives SortId and HLDSZL only; its name, unit and PLXH00 stay at
                    // their defaults.
                    if (dr["HLDSZL"] != System.DBNull.Value)
                    {
                        entity.Sort.HLDSZL = dr["HLDSZL"].ToString();
                    }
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
        /// 通过住院号获取常规护理页面的数据
        /// </summary>
        /// <param name="zyid"></param>
        /// <returns></returns>
        public List<PhysiqueCharacterEntity> GetCriticalCareNurseingByZyid(int zyid)
        {
            // Same mapping as GetPhysiqueCharacterInfoByZyid, but for categories whose HLDLB0
            // contains '2', and it also copies PLXH00 onto Sort. A category whose HLDLB0 contains
            // both digits appears in both results.
            DataSet ds = null;
            List<PhysiqueCharacterEntity> list = new List<PhysiqueCharacterEntity>();
            try
            {
                string sql = "select ID0000,ZYID00,a.TZLBID,JLRQ00,JLSJ00,SZ0000,LRR000,LRRQ00,LRSJ00,TZNR00,HLDLB0,PLXH00,HLDSZL from BQ_BRTZXX a left join BQ_TZLB00 b on a.tzlbid = b.tzlbid where ZYID00=" + zyid + " and b.HLDLB0 like '%2%'  ORDER BY JLRQ00,JLSJ00 ASC";
                ds = OracleDataAccess.ExecuteDataSet(sql);
                DataRowCollection drc = ds.Tables[0].Rows;
                foreach (DataRow dr in drc)
                {
                    PhysiqueCharacterEntity entity = new PhysiqueCharacterEntity();
                    entity.Sort = new PhysiqueCharacterSortEntity();
                    if (dr["ID0000"] != System.DBNull.Value)
                    {
                        entity.Id = Convert.ToInt32(dr["ID0000"]);
                    }
                    if (dr["ZYID00"] != System.DBNull.Value)
                    {
                        entity.InHospitalId = Convert.ToInt32(dr["ZYID00"]);
                    }
                    if (dr["JLRQ00"] != System.DBNull.Value)
                    {
                        entity.LogDate = Convert.ToString(dr["JLRQ00"]);
                    }
                    if (dr["JLSJ00"] != System.DBNull.Value)
                    {
                        entity.LogHour = Convert.ToString(dr["JLSJ00"]).Trim();
                    }
                    if (dr["SZ0000"] != System.DBNull.Value)
                    {
                        entity.LogValue = Convert.ToDouble(dr["SZ0000"]);
                    }
                    if (dr["LRR000"] != System.DBNull.Value)
                    {
                        entity.CreatorId = Convert.ToInt32(dr["LRR000"]);
                    }
                    if (dr["LRRQ00"] != System.DBNull.Value)
                    {
                        entity.CreateDate = Convert.ToString(dr["LRRQ00"]).Trim();
                    }
                    if (dr["LRSJ00"] != System.DBNull.Value)
                    {
                        entity.CreateTime = Convert.ToString(dr["LRSJ00"]).Trim();
                    }
                    if (dr["TZLBID"] != System.DBNull.Value)
                    {
                        entity.Sort.SortId = Convert.ToInt32(dr["TZLBID"]);
                    }
                    if (dr["TZNR00"] != System.DBNull.Value)
                    {
                        entity.TZNR00 = dr["TZNR00"].ToString();
                    }
                    if (dr["PLXH00"] != System.DBNull.Value)
                    {
                        entity.Sort.PLXH00 = dr["PLXH00"].ToString();
                    }
                    if (dr["HLDSZL"] != System.DBNull.Value)
                    {
                        entity.Sort.HLDSZL = dr["HLDSZL"].ToString();
                    }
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
        /// Returns every category whose HLDLB0 contains '2', ordered by TZLBID, with PLXH00 and
        /// HLDSZL trimmed. HLDLB0 itself is not copied onto the entity.
        /// </summary>
        public List<PhysiqueCharacterSortEntity> GetSortListbyCriticalCare()
        {
            DataSet ds = null;
            StringBuilder sb = new StringBuilder();
            List<PhysiqueCharacterSortEntity> list = null;
            try
            {
                sb.Append("select TZLBID,TZLBMC,DW0000,SFJBXM,PLXH00,TZLX00,HLDSZL from BQ_TZLB00 where HLDLB0 like '%2%' order by TZLBID");
                ds = OracleDataAccess.ExecuteDataSet(sb.ToString());
                DataRowCollection drc = ds.Tables[0].Rows;
                list = new List<PhysiqueCharacterSortEntity>();
                foreach (DataRow dr in drc)
                {
                    PhysiqueCharacterSortEntity entity = new PhysiqueCharacterSortEntity();
                    entity.SortId = Convert.ToInt32(dr["TZLBID"]);
                    entity.SortName = Convert.ToString(dr["TZLBMC"]).Trim();
                    entity.Unit = Convert.ToString(dr["DW0000"]).Trim();
                    entity.PLXH00 = Convert.ToString(dr["PLXH00"]).Trim();

                    if (Convert.ToString(dr["SFJBXM"]).ToLower() == "y")
                    {
                        entity.IsImportant = true;
                    }
                    else
                    {
                        entity.IsImportant = false;
                    }

                    entity.HLDSZL = Convert.ToString(dr["HLDSZL"]).Trim();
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
        /// Counterpart of GetSortListbyCriticalCare for categories whose HLDLB0 contains '1', with
        /// the same mapping and TZLBID order.
        /// </summary>
        public List<PhysiqueCharacterSortEntity> GetSortListbyCommonlyNurse()
        {
            DataSet ds = null;
            StringBuilder sb = new StringBuilder();
            List<PhysiqueCharacterSortEntity> list = null;
            try
            {
                sb.Append("select TZLBID,TZLBMC,DW0000,SFJBXM,PLXH00,TZLX00,HLDSZL from BQ_TZLB00 where HLDLB0 like '%1%' order by TZLBID");
                ds = OracleDataAccess.ExecuteDataSet(sb.ToString());
                DataRowCollection drc = ds.Tables[0].Rows;
                list = new List<PhysiqueCharacterSortEntity>();
                foreach (DataRow dr in drc)
                {
                    PhysiqueCharacterSortEntity entity = new PhysiqueCharacterSortEntity();
                    entity.SortId = Convert.ToInt32(dr["TZLBID"]);
                    entity.SortName = Convert.ToString(dr["TZLBMC"]).Trim();
                    entity.Unit = Convert.ToString(dr["DW0000"]).Trim();
                    entity.PLXH00 = Convert.ToString(dr["PLXH00"]).Trim();

                    if (Convert.ToString(dr["SFJBXM"]).ToLower() == "y")
                    {
                        entity.IsImportant = true;
                    }
                    else
                    {
                        entity.IsImportant = false;
                    }

                    entity.HLDSZL = Convert.ToString(dr["HLDSZL"]).Trim();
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
        /// Builds the subject list for the sign pages: first an entry with Bz0000 "母亲" and an empty
        /// Tznr00, then one entry per newborn row in BQ_JSXX00. When time is not -1, it also
        /// records each newborn's height and weight through InsertYeSgtz.
        /// </summary>
        public ArrayList GetPatientChildList(string zyid, int time)
        {
            try
            {
                ArrayList list = new ArrayList();
                // The first column is not BQ_JSXX00's own YEXM00. It is xm0000 from the first
                // zy_brxxb0 row with the same brid00, aliased as YEXM00. The remaining columns are
                // YECSRQ, YECSSJ, YEXB00, YETZ00 and YESG00.
                string sql = "select (select xm0000 from zy_brxxb0 where brid00=a.brid00 and rownum=1) YEXM00,YECSRQ,YECSSJ,YEXB00,YETZ00,YESG00 from BQ_JSXX00 a where ZYID00=:ZYID00";
                DbParameter[] paras = { CreateParameter(":ZYID00", zyid) };
                DataSet ds = OracleDataAccess.ExecuteDataSet(sql, paras);
                Bq_brtzxxDTO tz;
                if (ds.Tables[0].Rows.Count > 0)
                {
                    tz = new Bq_brtzxxDTO();
                    tz.Bz0000 = "母亲";
                    tz.Tznr00 = "";
                    list.Add(tz);
                    for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
                    {
                        // The label is the name plus "之子", numbered from 1 only when there are
                        // several rows. For example, one row for name N gives "N之子", and two rows
                        // give "N之子1" and "N之子2". Yexm00 holds YECSRQ, YECSSJ and YEXB00 joined by
                        // semicolons.
                        if (ds.Tables[0].Rows.Count == 1)
                        {
                            tz = new Bq_brtzxxDTO();
                            tz.Bz0000 = ds.Tables[0].Rows[i][0].ToString().Trim() + "之子";
                            tz.Tznr00 = ds.Tables[0].Rows[i][0].ToString().Trim() + "之子";
                            tz.Yexm00 = ds.Tables[0].Rows[i][1].ToString().Trim() + ";" + ds.Tables[0].Rows[i][2].ToString().Trim() + ";" + ds.Tables[0].Rows[i][3].ToString().Trim();

                            list.Add(tz);
                        }
                        else
                        {
                            tz = new Bq_brtzxxDTO();
                            tz.Bz0000 = ds.Tables[0].Rows[i][0].ToString().Trim() + "之子" + (i + 1).ToString();
                            tz.Tznr00 = ds.Tables[0].Rows[i][0].ToString().Trim() + "之子" + (i + 1).ToString();
                            tz.Yexm00 = ds.Tables[0].Rows[i][1].ToString().Trim() + ";" + ds.Tables[0].Rows[i][2].ToString().Trim() + ";" + ds.Tables[0].Rows[i][3].ToString().Trim();
                            list.Add(tz);
                        }
                        string tzz, sgg;
                        tzz = Convert.ToString(ds.Tables[0].Rows[i]["YETZ00"]);
                        sgg = Convert.ToString(ds.Tables[0].Rows[i]["YESG00"]);
                        // The label just built in tz.Bz0000 is stored as YEXM00, and the untrimmed
                        // YECSRQ is used as JLRQ00. A blank or NULL value skips its own insert,
                        // and time == -1 skips both, so the call only reads. The entry is already
                        // in the list, but an exception from an insert still discards the whole
                        // result.
                        if (!string.IsNullOrEmpty(sgg) && time != -1)
                            InsertYeSgtz(zyid, tz.Bz0000, ds.Tables[0].Rows[i]["YECSRQ"].ToString(), "身高", sgg, time);
                        if (!string.IsNullOrEmpty(tzz) && time != -1)
                            InsertYeSgtz(zyid, tz.Bz0000, ds.Tables[0].Rows[i]["YECSRQ"].ToString(), "体重", tzz, time);
                    }
                }
                else
                {
                    // With no newborn rows, the list holds only the "母亲" entry.
                    tz = new Bq_brtzxxDTO();
                    tz.Bz0000 = "母亲";
                    tz.Tznr00 = "";
                    list.Add(tz);
                }
                return list;
            }
            catch (Exception ex)
            {
                SystemUtil.LogError(ex, "");
                throw (ex);
            }
        }
        /// <summary>
        /// 婴儿特殊体征录入用
        /// </summary>
        /// <param name="zyid"></param>
        /// <returns></returns>
        public ArrayList GetPatientChildListForYexm(string zyid)
        {
            // Same list shape as GetPatientChildList, but labels come straight from
            // BQ_JSXX00.YEXM00 without suffix or numbering, and nothing is written to the
            // database.
            try
            {
                ArrayList list = new ArrayList();
                string sql = "select YEXM00,YECSRQ,YECSSJ,YEXB00,YETZ00,YESG00 from BQ_JSXX00 a where ZYID00=:ZYID00";
                DbParameter[] paras = { CreateParameter(":ZYID00", zyid) };
                DataSet ds = OracleDataAccess.ExecuteDataSet(sql, paras);
                Bq_brtzxxDTO tz;
                if (ds.Tables[0].Rows.Count > 0)
                {
                    tz = new Bq_brtzxxDTO();
                    tz.Bz0000 = "母亲";
                    tz.Tznr00 = "";
                    list.Add(tz);
                    for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
                    {
                        tz = new Bq_brtzxxDTO();
                        tz.Bz0000 = ds.Tables[0].Rows[i][0].ToString().Trim();
                        tz.Tznr00 = ds.Tables[0].Rows[i][0].ToString().Trim();
                        tz.Yexm00 = ds.Tables[0].Rows[i][1].ToString().Trim() + ";" + ds.Tables[0].Rows[i][2].ToString().Trim() + ";" + ds.Tables[0].Rows[i][3].ToString().Trim();
                        list.Add(tz);

                    }
                }
                else
                {
                    tz = new Bq_brtzxxDTO();
                    tz.Bz0000 = "母亲";
                    tz.Tznr00 = "";
                    list.Add(tz);
                }
                return list;
            }
            catch (Exception ex)
            {
                SystemUtil.LogError(ex, "");
                throw (ex);
            }
        }

        /// <summary>
        /// Adds a newborn height or weight reading unless one already exists for the same
        /// admission, YEXM00, JLRQ00 and category. The category is found by name among BQ_TZLB00
        /// rows with hldlb0 = '0'; if none is found, nothing is inserted.
        /// </summary>
        private void InsertYeSgtz(string zyid00, string yexm00, string jlrq00, string tzlbmc, string value0, int time)
        {
            try
            {
                // The category subquery is compared with '=', so it must yield a single tzlbid; a
                // name shared by several hldlb0 = '0' categories makes Oracle raise an error.
                string sql = " select *From bq_brtzxx where zyid00=:ZYID00 and yexm00=:YEXM00"
                    + " and jlrq00=:JLRQ00 and tzlbid =(select tzlbid from bq_tzlb00 where hldlb0='0' and tzlbmc=:TZLBMC)";
                DbParameter[] paras = {
                                      CreateParameter(":ZYID00", zyid00),
                                      CreateParameter(":YEXM00", yexm00),
                                      CreateParameter(":JLRQ00", jlrq00),
                                      CreateParameter(":TZLBMC", tzlbmc)
                                  };
                DataTable dt = OracleDataAccess.ExecuteDataSet(sql, paras).Tables[0];
                // Any existing row for this key blocks the insert, whatever its value. A later
                // change to the height or weight in BQ_JSXX00 is therefore not written again once
                // a reading exists.
                if (dt.Rows.Count <= 0)
                {
                    sql = "select tzlbid from bq_tzlb00 where hldlb0='0' and tzlbmc=:TZLBMC";
                    DbParameter[] paras2 = { CreateParameter(":TZLBMC", tzlbmc) };
                    DataTable dtt = OracleDataAccess.ExecuteDataSet(sql, paras2).Tables[0];
                    if (dtt.Rows.Count > 0)
                    {
                        string tzlbid = Convert.ToString(dtt.Rows[0]["tzlbid"]);
                        double i;
                        // Weight is stored only when value0 parses as a number; it is divided by
                        // 1000 and formatted with Convert.ToString, so "3250" becomes 3.25 written
                        // with the current culture's decimal separator. A non-numeric weight is
                        // skipped. Height is stored as given without any parse. Any other tzlbmc
                        // inserts nothing.
                        if (Double.TryParse(value0, out i)
                            && tzlbmc == "体重")
                        {
                            // The id comes inline from sq_bq_brtzxx_id0000.nextval, and LRR000 is
                            // fixed at 0. JLSJ00 is time left-padded to two characters, so 8
                            // becomes "08" and 14 stays "14".
                            sql = " insert into bq_brtzxx (id0000,zyid00,tzlbid,jlrq00,jlsj00,lrr000,yexm00,tznr00) values(sq_bq_brtzxx_id0000.nextval,:ZYID00,:TZLBID,:JLRQ00,:JLSJ00,0,:YEXM00,:TZNR00)";
                            DbParameter[] insertParas = {
                                      CreateParameter(":ZYID00", zyid00),
                                      CreateParameter(":TZLBID", tzlbid),
                                      CreateParameter(":JLRQ00", jlrq00),
                                      CreateParameter(":JLSJ00", time.ToString().PadLeft(2, '0')),
                                      CreateParameter(":YEXM00", yexm00),
                                      CreateParameter(":TZNR00", Convert.ToString(i / 1000.0))
                                  };
                            OracleDataAccess.ExecuteNoneQuery(sql, insertParas);
                        }
                        else if (tzlbmc == "身高")
                        {
                            sql = " insert into bq_brtzxx (id0000,zyid00,tzlbid,jlrq00,jlsj00,lrr000,yexm00,tznr00) values(sq_bq_brtzxx_id0000.nextval,:ZYID00,:TZLBID,:JLRQ00,:JLSJ00,0,:YEXM00,:TZNR00)";
                            DbParameter[] insertParas = {
                                      CreateParameter(":ZYID00", zyid00),
                                      CreateParameter(":TZLBID", tzlbid),
                                      CreateParameter(":JLRQ00", jlrq00),
                                      CreateParameter(":JLSJ00", time.ToString().PadLeft(2, '0')),
                                      CreateParameter(":YEXM00", yexm00),
                                      CreateParameter(":TZNR00", value0)
                                  };
                            OracleDataAccess.ExecuteNoneQuery(sql, insertParas);
                        }

                    }

                }
            }
            catch (Exception ex)
            {
                SystemUtil.LogError(ex, "");
                throw (ex);
            }
        }

        /// <summary>
        /// Returns NameValueEntity items whose Name and Value are both the YEXM00 of each BQ_JSXX00
        /// row. When there is more than one row, the 1-based row number is appended, as N1 and N2.
        /// Unlike the other child lists, no rows give an empty list with no "母亲" entry.
        /// </summary>
        public ArrayList GetPatientChildList2(string zyid)
        {
            try
            {
                ArrayList list = new ArrayList();
                string sql = "select YEXM00,YECSRQ from BQ_JSXX00 a where ZYID00=:ZYID00";
                DbParameter[] paras = { CreateParameter(":ZYID00", zyid) };
                DataSet ds = OracleDataAccess.ExecuteDataSet(sql, paras);
                NameValueEntity tz = new NameValueEntity();
                for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
                {
                    if (ds.Tables[0].Rows.Count == 1)
                    {
                        tz = new NameValueEntity();
                        tz.Name = ds.Tables[0].Rows[i][0].ToString().Trim();
                        tz.Value = ds.Tables[0].Rows[i][0].ToString().Trim();
                        list.Add(tz);
                    }
                    else
                    {
                        tz = new NameValueEntity();
                        tz.Name = ds.Tables[0].Rows[i][0].ToString().Trim() + (i + 1).ToString();
                        tz.Value = ds.Tables[0].Rows[i][0].ToString().Trim() + (i + 1).ToString();
                        list.Add(tz);
                    }
                }
                return list;
            }
            catch (Exception ex)
            {
                SystemUtil.LogError(ex, "");
                throw (ex);
            }
        }

        /// <summary>
        /// Finds the recorded date and time of a newborn's transfer entries in BQ_BRTZXX. type "1"
        /// selects the category name '婴儿转院', and any other value selects '婴儿转入'. The name is placed
        /// into the SQL text, but it can only be one of those two constants.
        /// </summary>
        public Dictionary<string, string> GetChildTurnInOut(string zyid00, string yexm00, string type)
        {
            Dictionary<string, string> list = new Dictionary<string, string>();
            string sqltp = type == "1" ? "婴儿转院" : "婴儿转入";
            try
            {
                string sql = "select jlrq00,jlsj00 From bq_brtzxx where tzlbid in(select tzlbid from bq_tzlb00 where  tzlbmc='" + sqltp + "') and zyid00=:ZYID00 and yexm00=:YEXM00";
                DbParameter[] paras = {
                                      CreateParameter(":ZYID00", zyid00),
                                      CreateParameter(":YEXM00", yexm00)
                                  };
                DataSet dataSet = OracleDataAccess.ExecuteDataSet(sql, paras);
                if (dataSet.Tables[0].Rows.Count > 0)
                {

                    // The key is JLSJ00 and the value JLRQ00, both trimmed, as in
                    // GetPatientTurnIn. Two records with the same time make Add throw, and no
                    // record gives ("","").
                    foreach (System.Data.DataRow dr in dataSet.Tables[0].Rows)
                        list.Add(dr[1].ToString().Trim(), dr[0].ToString().Trim());
                }

                else
                {
                    list.Add("", "");
                }

            }
            catch (Exception ex)
            {
                SystemUtil.LogError(ex, "");
                throw (ex);
            }
            return list;
        }
    }
}
