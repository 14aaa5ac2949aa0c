/*
 * Runs read-only queries against either Oracle or a local SQLite store and returns a DataTable
 * that is never null, either directly or as the only table of a new DataSet under a given name.
 * queryDataService is the routing point: it adds a row limit in each engine's syntax. It then
 * chooses Oracle or SQLite from the keepconn argument and the SystemUtil flags, falling back from
 * SQLite to Oracle on error. One shared instance is handed out through getInstance.
 */
using System;
using System.Data;
using System.Collections;
using System.Text;

namespace Medical.Common.sqlite
{
    /// <summary>
    /// 根据查询条件和参数，执行查询操作
    /// </summary>
    public class SqliteQueryMgr
    {
        /// <summary>
        /// Created on the first getInstance call and reused afterwards.
        /// </summary>
        private static SqliteQueryMgr instance;
        
        private SqliteQueryMgr(){}

        public static SqliteQueryMgr getInstance()
        {
            if (instance == null) instance = new SqliteQueryMgr();
            return instance;
        }

        /// <summary>
        /// Query function for query in sqlite.
        /// </summary>
        /// <param name="sql">Query sql statment.</param>
        /// <param name="globalDataSet">Global DataSet.</param>
        /// <param name="dsTableName">Global DataSet table name.</param>
        /// <returns>Return a dataset.</returns>
        public DataSet queryDataSqlite(string sql, DataSet globalDataSet, string dsTableName)
        {
            // Each call returns a fresh DataSet holding only this one table, renamed to
            // dsTableName.
            DataSet tempGlobalDataSet = new DataSet();
            DataTable dt = null;
            dt = SqliteDriverManage.GetDataTable(sql);
            // A null result from the SQLite driver becomes an empty table, so callers never get
            // null.
            if (dt == null)
            {
                dt = new DataTable();
            }
            dt.TableName = dsTableName;
            tempGlobalDataSet.Tables.Add(dt);
            return tempGlobalDataSet;
        }
        /// <summary>
        /// Query function for query in sqlite.
        /// </summary>
        /// <param name="sql">Query sql statment.</param>
        /// <returns>Return a dataTable.</returns>
        public DataTable queryDataSqlite(string sql)
        {
            DataTable dt = null;
            dt = SqliteDriverManage.GetDataTable(sql);
            if (dt == null)
            {
                dt = new DataTable();
            }
            return dt;
        }

        /// <summary>
        /// Query function for query in local Oracle.
        /// </summary>
        /// <param name="sql">Query sql statment.</param>
        /// <param name="globalDataSet">Global DataSet.</param>
        /// <param name="dsTableName">Global DataSet table name.</param>
        /// <returns>Return a dataset.</returns>
        public DataSet queryDataServiceOracle(string sql, DataSet globalDataSet, string dsTableName)
        {
            DataSet tempGlobalDataSet = new DataSet();
            
            DataTable dt = null;
            Hashtable _parameters = new Hashtable();
            // Only the first table of the Oracle result is taken.
            dt = Common.Data.OracleDataAccess.ExecuteDataSet(sql).Tables[0];
            if (dt == null)
            {
                dt = new DataTable();
            }
            dt.TableName = dsTableName;
            tempGlobalDataSet.Tables.Add(dt);
            return tempGlobalDataSet;
        }
        /// <summary>
        /// 只分页查询某一页数据库
        /// </summary>
        /// <param name="sql"></param>
        /// <param name="globalDataSet"></param>
        /// <param name="dsTableName">表名</param>
        /// <param name="keepConn">是否长连接</param>
        /// <returns></returns>
        public DataSet queryDataService(string sql, int pageNum, DataSet globalDataSet, string dsTableName, bool keepConn)
        {
            DataSet tempGlobalDataSet = new DataSet();

            DataTable dt = null;
            //查询数据库
            dt = queryDataService(sql, pageNum, keepConn);
            if (dt == null) dt = new DataTable();
            dt.TableName = dsTableName;
            tempGlobalDataSet.Tables.Add(dt);

            return tempGlobalDataSet;
        }
        /// <summary>
        /// Query function for query in local Oracle.
        /// </summary>
        /// <param name="sql">Query sql statment.</param>
        /// <returns>Return a dataset.</returns>
        public DataTable queryDataServiceOracle(string sql)
        {
            DataTable dt = null;
            Hashtable _parameters = new Hashtable();
            dt = Common.Data.OracleDataAccess.ExecuteDataSet(sql).Tables[0];
            if (dt == null)
            {
                dt = new DataTable();
            }
            return dt;
        }
        /// <summary>
        /// 只分页查询某一页数据库
        /// </summary>
        /// <param name="sql"></param>
        /// <param name="keepconn"></param>
        /// <returns></returns>
        public DataTable queryDataService(string sql, int pagenum, bool keepconn)
        {
            StringBuilder sb_oralce = new StringBuilder();
            StringBuilder sb_sqlite = new StringBuilder();
            DataTable dt = null;
            // pagenum 0 runs the query as given; a positive pagenum caps the row count. For 50,
            // Oracle gets SELECT *FROM ( sql) WHERE ROWNUM<=50 and SQLite gets sql followed by
            // limit 50. The result is the first rows, not a later page.
            if (pagenum == 0)
            {
                sb_oralce.Append(sql);
                sb_sqlite.Append(sql);
            }
            else
            {
                sb_oralce.Append("SELECT *FROM ( ").Append(sql).Append(") WHERE ROWNUM<=").Append(pagenum);
                sb_sqlite.Append(sql).Append("  limit ").Append(pagenum);
            }
            //查询数据库
            if (keepconn)
            {
                // A kept connection goes to Oracle whatever the local database flags say.
                dt = queryDataServiceOracle(sb_oralce.ToString());
            }
            else
            {
                // SQLite is used only when both SystemUtil.localdb and SystemUtil.sqliteflag are
                // true. Any other combination queries Oracle, and errors there reach the caller.
                if (!Util.SystemUtil.localdb)
                {
                    dt = queryDataServiceOracle(sb_oralce.ToString());
                }
                else
                {
                    if (!Util.SystemUtil.sqliteflag)
                    {
                        dt = queryDataServiceOracle(sb_oralce.ToString());
                    }
                    else
                    {
                        try
                        {
                            dt = queryDataSqlite(sb_sqlite.ToString());
                        }
                        catch (Exception)
                        {
                            // A failed SQLite query is retried on Oracle. If that fails too, the
                            // error is shown in a message box and an empty table is returned.
                            try
                            {
                                dt = queryDataServiceOracle(sb_oralce.ToString());
                            }
                            catch (Exception ex)
                            {
                                MessageShow.CustomerMessageBox.Show(ex.Message, "电子病历", ex, "SqliteQueryMgr#queryDataService");
                            }
                        }
                    }
                }
            }
            if (dt == null)
            {
                dt = new DataTable();
            }
            return dt;
        }

        /// <summary>
        /// Same as the three-argument overload without a kept connection, so the local database
        /// flags decide the engine.
        /// </summary>
        public DataTable queryDataService(string sql, int pagenum)
        {
            return queryDataService(sql, pagenum, false);
        }
    }
}
