/*
 * Stores and reads duty time periods in the Oracle table ZS_ZBSJD0, and decides whether the
 * current moment falls inside any active period. Add, Update and Del each send one parameterised
 * statement through OracleDataAccess. GetList runs a SELECT with an optional caller-supplied
 * filter. Exist calls GetList for active rows and then checks each row's date range, weekday range
 * and time window against SystemUtil.Now. Every method logs a failure through SystemUtil.LogError
 * and rethrows it.
 */
using System;
using System.Data;
using System.Data.Common;
using Medical.Common.Data;
using System.Data.OracleClient;
using Medical.Common.Handler;
using Medical.Entity.Common;
namespace Medical.Common
{
    /// <summary>
    /// 值班时间段
    /// </summary>
    public class ZS_ZBSJD0Handler
    {
        /// <summary>
        /// 添加
        /// </summary>
        /// <param name="entity"></param>
        /// <returns></returns>
        public int Add(ZS_ZBSJD0Entity entity)
        {
            int nextId = 0;
            try
            {
                string strSql = "insert into ZS_ZBSJD0(ID0000,RQKS00,RQJZ00,XQKS00,XQJZ00,SJKS00,SJJZ00,SFQTJZ,SFYX00) values (:ID0000,:RQKS00,:RQJZ00,:XQKS00,:XQJZ00,:SJKS00,:SJJZ00,:SFQTJZ,:SFYX00)";
                // The key is drawn from the sequence before the insert runs, so the value returned
                // is the new row's ID0000 rather than a row count.
                nextId = CommonHandler.NextSequenceNumber("SQ_ZS_ZBSJD0_ID0000 ");

                DbParameter[] parameters =
                {
                     new OracleParameter(":ID0000",nextId),
                     new OracleParameter(":RQKS00",entity.RQKS00),
                     new OracleParameter(":RQJZ00",entity.RQJZ00),
                     new OracleParameter(":XQKS00",entity.XQKS00),
                     new OracleParameter(":XQJZ00",entity.XQJZ00),
                     new OracleParameter(":SJKS00",entity.SJKS00),
                     new OracleParameter(":SJJZ00",entity.SJJZ00),
                     new OracleParameter(":SFQTJZ",entity.SFQTJZ),
                     new OracleParameter(":SFYX00",entity.SFYX00),
                 
                };

                // The count ExecuteNoneQuery returns is ignored here; only the sequence value
                // leaves this method.
                OracleDataAccess.ExecuteNoneQuery(strSql, parameters);

            }
            catch (Exception ex)
            {
                // The error is logged and then rethrown, so callers still see the failure and get
                // no id.
                Medical.Common.Util.SystemUtil.LogError(ex, "");
                throw ex;
            }
            return nextId;
        }

        /// <summary>
        /// 修改
        /// </summary>
        /// <param name="entity"></param>
        /// <returns></returns>
        public int Update(ZS_ZBSJD0Entity entity)
        {
            int result = 0;
            try
            {
                string strSql = "UPDATE ZS_ZBSJD0 SET RQKS00=:RQKS00,RQJZ00=:RQJZ00,XQKS00=:XQKS00,XQJZ00=:XQJZ00, SJKS00=:SJKS00,SJJZ00=:SJJZ00,SFQTJZ=:SFQTJZ,SFYX00=:SFYX00  where ID0000=:ID0000";
                DbParameter[] parameters =
                {
                     new OracleParameter(":ID0000",entity.ID0000),
                     new OracleParameter(":RQKS00",entity.RQKS00),
                     new OracleParameter(":RQJZ00",entity.RQJZ00),
                     new OracleParameter(":XQKS00",entity.XQKS00),
                     new OracleParameter(":XQJZ00",entity.XQJZ00),
                     new OracleParameter(":SJKS00",entity.SJKS00),
                     new OracleParameter(":SJJZ00",entity.SJJZ00),
                     new OracleParameter(":SFQTJZ",entity.SFQTJZ),
                     new OracleParameter(":SFYX00",entity.SFYX00),
                 
                };
                // Update hands back whatever ExecuteNoneQuery returns for the statement matched on
                // ID0000.
                result = OracleDataAccess.ExecuteNoneQuery(strSql, parameters);

            }
            catch (Exception ex)
            {
                Medical.Common.Util.SystemUtil.LogError(ex, "");
                throw ex;
            }
            return result;
        }
        /// <summary>
        /// 删除
        /// </summary>
        /// <param name="id"></param>
        public void Del(int id)
        {

            try
            {
                // Only the row whose ID0000 equals id is targeted; any result from
                // ExecuteNoneQuery is discarded.
                string strSql = "DELETE ZS_ZBSJD0  where ID0000=:ID0000";
                DbParameter[] parameters =
                {
                     new OracleParameter(":ID0000",id),
                };
                OracleDataAccess.ExecuteNoneQuery(strSql, parameters);

            }
            catch (Exception ex)
            {
                Medical.Common.Util.SystemUtil.LogError(ex, "");
                throw ex;
            }
        }

        /// <summary>
        /// 获取列表
        /// </summary>
        /// <param name="strWhere"></param>
        /// <returns></returns>
        public static DataTable GetList(string strWhere)
        {
            DataTable list = new DataTable();
            try
            {
                string strSql = " SELECT ID0000,RQKS00,RQJZ00,XQKS00,XQJZ00,SJKS00,SJJZ00,SFQTJZ,SFYX00 FROM ZS_ZBSJD0   ";
                // An empty or all-blank strWhere gives an unfiltered SELECT; any other text is
                // appended verbatim after "where". A null strWhere throws at Trim inside the try,
                // so it is logged and rethrown.
                if (strWhere.Trim() != "")
                {
                    strSql += " where " + strWhere;
                }

                // Only the first table of the returned data set is used.
                list = OracleDataAccess.ExecuteDataSet(strSql).Tables[0];

            }
            catch (Exception ex)
            {
                Medical.Common.Util.SystemUtil.LogError(ex, "");
                throw ex;
            }
            return list;
        }

        /// <summary>
        /// 判断是否存在值班
        /// </summary>
        /// <returns></returns>
        public static bool Exist()
        {
            bool result = false;
            DateTime now = Medical.Common.Util.SystemUtil.Now;
            // DayOfWeek numbers Sunday as 0, so it is remapped to 7, giving Monday=1 through
            // Sunday=7 to match the XQKS00/XQJZ00 range.
            int day_index = (int)now.DayOfWeek;
            if (day_index == 0) day_index = 7;
            // The fixed-width yyyyMMdd form makes ordinal string comparison follow calendar order,
            // provided RQKS00 and RQJZ00 are stored the same way.
            string date = now.ToString("yyyyMMdd");
            // The 24-hour, zero-padded HH:mm:ss form lets string comparison order times of day.
            string time = now.ToString("HH:mm:ss");
            // Only rows with SFYX00 set to '1' are considered.
            DataTable list = GetList(" SFYX00='1' ");
            foreach (DataRow row in list.Rows)
            {
                // The date must lie between RQKS00 and RQJZ00, with both ends inclusive.
                if (row["RQKS00"].ToString().CompareTo(date) <= 0 && row["RQJZ00"].ToString().CompareTo(date) >= 0)
                {
                    // The weekday range is compared as strings, which works for the one-digit
                    // values 1 to 7. For example, with a range of "1" to "5" on Thursday (4),
                    // "1"<="4" and "5">="4", so the row matches.
                    if (row["XQKS00"].ToString().CompareTo(day_index.ToString()) <= 0 && row["XQJZ00"].ToString().CompareTo(day_index.ToString()) >= 0)
                    {
                        // When SFQTJZ is "0", the time window must be checked; any other value
                        // covers the whole day.
                        if (row["SFQTJZ"].ToString() == "0")
                        {
                            DateTime jsjks;
                            DateTime jssjjz;
                            // Only the time-of-day parts of SJKS00 and SJJZ00 are compared. A row
                            // whose times fail to parse is skipped. A window such as 22:00 to
                            // 06:00 does not match at 23:00, because "06:00:00">="23:00:00" is
                            // false.
                            if (DateTime.TryParse(row["SJKS00"].ToString(), out jsjks) && DateTime.TryParse(row["SJJZ00"].ToString(), out jssjjz))
                            {
                                if (jsjks.ToString("HH:mm:ss").CompareTo(time) <= 0 && jssjjz.ToString("HH:mm:ss").CompareTo(time) >= 0)
                                {
                                    // The first matching row ends the scan.
                                    result = true;
                                    break;
                                }
                            }
                        }
                        else
                        {
                            result = true;
                            break;
                        }
                    }
                    else if (row["XQKS00"].ToString() == "0")
                    {
                        if (row["SFQTJZ"].ToString() == "0")
                        {
                            DateTime jsjks;
                            DateTime jssjjz;
                            if (DateTime.TryParse(row["SJKS00"].ToString(), out jsjks) && DateTime.TryParse(row["SJJZ00"].ToString(), out jssjjz))
                            {
                                if (jsjks.ToString("HH:mm:ss").CompareTo(time) <= 0 && jssjjz.ToString("HH:mm:ss").CompareTo(time) >= 0)
                                {
                                    result = true;
                                    break;
                                }
                            }
                        }
                        else
                        {
                            result = true;
                            break;
                        }
                    }
                }
                else
                {
                    // A row outside the date test still counts if RQKS00 is blank; only its
                    // weekday range and time window then apply. This branch has no special case
                    // for an XQKS00 of "0".
                    if (row["RQKS00"].ToString().Trim() == "")
                    {
                        if (row["XQKS00"].ToString().CompareTo(day_index.ToString()) <= 0 && row["XQJZ00"].ToString().CompareTo(day_index.ToString()) >= 0)
                        {
                            if (row["SFQTJZ"].ToString() == "0")
                            {
                                DateTime jsjks;
                                DateTime jssjjz;
                                if (DateTime.TryParse(row["SJKS00"].ToString(), out jsjks) && DateTime.TryParse(row["SJJZ00"].ToString(), out jssjjz))
                                {
                                    if (jsjks.ToString("HH:mm:ss").CompareTo(time) <= 0 && jssjjz.ToString("HH:mm:ss").CompareTo(time) >= 0)
                                    {
                                        result = true;
                                        break;
                                    }
                                }
                            }
                            else
                            {
                                result = true;
                                break;
                            }
                        }
                    }
                }
            }

            // The result is false when no active row matches, including when the table has no
            // active rows.
            return result;
        }
    }

}
