/*
 * Builds Oracle SELECT statements by joining a table or view name, a fixed "where 1=1" and a
 * caller-written condition fragment, then runs them through OracleDataAccess.ExecuteDataSet and
 * returns the first result table. Both GetDataTable overloads return null when the result has no
 * rows, while GetData returns an empty table in that case. The second overload can also wrap the
 * query for rownum paging and run a separate count query that fills the ref count argument. Any
 * exception is logged with SystemUtil.LogError and then thrown again to the caller.
 */
using System;
using System.Text;
using System.Data;
using Medical.Common.Data;
using Medical.Common.Util;

namespace Medical.Common
{
    public class DataTableHandler
    {
        /// <summary>
        /// 此方法查询无分页
        /// </summary>
        /// <param name="tables"></param>
        /// <param name="sqlWhere"></param>
        /// <returns></returns>
        public DataTable GetDataTable(string tables, string sqlWhere)
        {
            StringBuilder sb;
            DataSet ds = null;
            try
            {
                sb = new StringBuilder();
                if (!string.IsNullOrEmpty(tables))
                {
                    // "where 1=1" lets sqlWhere be appended as-is, so callers must begin it with a
                    // connector such as " and ...". If tables is empty, the statement consists
                    // only of sqlWhere.
                    sb.Append("select LBBH00,LBMC00,YXBZ00,BZ0000,SFXS00 from ").Append(tables).Append(" where 1=1 ");
                }


                if (!string.IsNullOrEmpty(sqlWhere))
                {
                    sb.Append(sqlWhere);
                }

                ds = OracleDataAccess.ExecuteDataSet(sb.ToString());
            }
            catch (Exception ex)
            {
                SystemUtil.LogError(ex, "");
                throw ex;
            }
            // A null DataSet and a zero-row result both give null rather than an empty table, so
            // callers must check for null.
            if (ds != null && ds.Tables[0].Rows.Count > 0)
            {
                //检验项目类别表名
                return ds.Tables[0];
            }
            else
            {
                return null;
            }

        }

        /// <summary>
        /// 此方法可以将表格带分页 也可以不带分页，不分页传0，分页传页码
        /// </summary>
        /// <param name="Columns"></param>
        /// <param name="tables"></param>
        /// <param name="sqlWhere"></param>
        /// <returns></returns>
        public DataTable GetDataTable(string Columns, string tables, string sqlWhere, bool Ispage, long startnum, long endnum, bool isCount, ref long count)
        {
            StringBuilder sb;
            string sql = "";

            DataSet ds = null;
            try
            {
                sb = new StringBuilder();
                if (!string.IsNullOrEmpty(tables) && !string.IsNullOrEmpty(Columns))
                {
                    sb.Append("select ").Append(Columns).Append(" from ").Append(tables).Append(" where 1=1 ");
                }

                if (!string.IsNullOrEmpty(sqlWhere))
                {
                    sb.Append(sqlWhere);
                }
                if (Ispage)
                {
                    // Both bounds are exclusive. For example, startnum=0 and endnum=21 keep inner
                    // rownum 1..20, and then rn>0 keeps all 20 rows. The inner rownum filter runs
                    // on the unwrapped query's row order, so rn follows that order.
                    sql = "select * from (select t.*, rownum rn from (" + sb + ") t where rownum < " + endnum + ") where rn > " + startnum + "";
                }
                else
                {
                    // The unpaged form still adds the rn column, so both branches return the same
                    // column set.
                    sql = "select a.* ,rownum rn  from  (" + sb + ")a ";
                }
                ds = OracleDataAccess.ExecuteDataSet(sql);

                if (isCount)
                {
                    // Only the first occurrence of the Columns text is replaced, and only in the
                    // unwrapped query without paging. For example, "select A,B from T where 1=1
                    // and X" becomes "select count(1) from T where 1=1 and X". If the Columns text
                    // is not found, the query runs unchanged.
                    int columnsIndex = sb.ToString().IndexOf(Columns);
                    sb = columnsIndex >= 0 ? sb.Replace(Columns, "count(1)", columnsIndex, Columns.Length) : sb;
                    DataSet tempds = OracleDataAccess.ExecuteDataSet(sb.ToString());
                    if (tempds != null && tempds.Tables[0].Rows.Count > 0)
                    {
                        // count is written only when the first cell is non-empty; otherwise it
                        // keeps the value the caller passed in.
                        if (!string.IsNullOrEmpty(tempds.Tables[0].Rows[0][0].ToString()))
                        {
                            count = Convert.ToInt64(tempds.Tables[0].Rows[0][0].ToString());
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                SystemUtil.LogError(ex, "");
                throw ex;
            }
            if (ds != null && ds.Tables[0].Rows.Count > 0)
            {
                //检验项目类别表名
                return ds.Tables[0];
            }
            else
            {
                return null;
            }

        }
        /// <summary>
        /// 此方法返回一个表或者试图中给定条件下的数据
        /// </summary>
        /// <param name="tableName">数据源名称</param>
        /// <param name="whereCondition">查询条件</param>
        /// <returns></returns>
        public DataTable GetData(string tableName, string whereCondition)
        {
            DataSet ds = null;
            try
            {
                StringBuilder sb = new StringBuilder();
                if (!string.IsNullOrEmpty(tableName))
                {
                    sb.Append("select * from ").Append(tableName).Append(" where 1=1 ");
                }
                if (!string.IsNullOrEmpty(whereCondition))
                {
                    sb.Append(whereCondition);
                }
                ds = OracleDataAccess.ExecuteDataSet(sb.ToString());
                // Unlike the GetDataTable overloads, a zero-row table is returned as is. Null
                // comes back only when the DataSet is null or has no tables.
                if (ds!=null && ds.Tables.Count>0)
                {
                    return ds.Tables[0];
                }
                return null;
            }
            catch (Exception ex)
            {
                SystemUtil.LogError(ex, "");
                throw ex;
            }
        }
    }
}
