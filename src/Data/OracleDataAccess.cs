/*
 * Every public call funnels into Run, which gets a new OracleCommand from GetCommand on the one
 * shared connection (opened lazily by Open), runs a delegate on it, logs the statement through
 * SystemUtil.LogSql and detaches the parameters. The static transaction field ties calls together:
 * while BeginTransaction has set it, GetCommand enlists each new command in it until Commit or
 * Rollback clears it. ExecuteTransaction either joins an open transaction or opens, commits or
 * rolls back its own. All state is static, so every caller in the process shares the connection
 * and any open transaction.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Data.OracleClient;
using Medical.Common.Util;

namespace Medical.Common.Data
{
    /// <summary>
    /// Oracle数据库访问类
    /// </summary>
    public static class OracleDataAccess
    {
        /// <summary>
        /// One connection and one command shared process-wide; the sign-in may set both (they are passed by ref),
        /// otherwise the connection is opened on first use from SystemUtil.dataSource.
        /// </summary>
        public static OracleConnection connection;
        public static OracleCommand command;

        /// <summary>
        /// The transaction opened by BeginTransaction; every call until Commit or Rollback runs inside it.
        /// </summary>
        private static DbTransaction transaction;

        /// <summary>
        /// Builds the connection on first use. A data source containing '=' is taken as a full
        /// connection string; otherwise it is treated as a name, so "ORCL" becomes "Data
        /// Source=ORCL". A connection that exists but is not open is reopened here on the next
        /// call.
        /// </summary>
        private static void Open()
        {
            if (connection == null)
            {
                string source = SystemUtil.dataSource ?? "";
                connection = new OracleConnection(source.Contains("=") ? source : "Data Source=" + source);
            }
            if (connection.State != ConnectionState.Open)
            {
                connection.Open();
            }
            if (command == null)
            {
                command = connection.CreateCommand() as OracleCommand;
            }
        }

        /// <summary>
        /// Each call gets a new command with an empty parameter list. The caller's parameter
        /// objects are added to it, not copied, which is why Run removes them afterwards so the
        /// same objects can be passed again.
        /// </summary>
        private static OracleCommand GetCommand(string sql, CommandType type, DbParameter[] parameters)
        {
            Open();
            OracleCommand cmd = new OracleCommand(sql, connection);
            cmd.CommandType = type;
            cmd.Transaction = transaction;
            if (parameters != null)
            {
                cmd.Parameters.AddRange(parameters);
            }
            return cmd;
        }

        /// <summary>
        /// 执行SQL，主要用于查询语句
        /// </summary>
        /// <param name="sql">SQL</param>
        /// <returns>DataSet 对象</returns>
        public static DataSet ExecuteDataSet(string sql)
        {
            return ExecuteDataSet(sql, new DataSet(), "Table", null, "ExecuteDataSet");
        }

        public static DataSet ExecuteDataSet(string sql, params DbParameter[] parameters)
        {
            return ExecuteDataSet(sql, new DataSet(), "Table", parameters, "ExecuteDataSet_Parameter");
        }

        /// <summary>
        /// 执行SQL，结果填入给定的DataSet中名为tableName的表
        /// </summary>
        public static DataSet ExecuteDataSet(string sql, DataSet ds, string tableName)
        {
            // Fill adds rows to a table of that name if the DataSet already has one, or merges
            // them when the table has a primary key. Calling twice with the same DataSet and name
            // therefore accumulates rows.
            return ExecuteDataSet(sql, ds, tableName, null, "ExecuteDataSet");
        }

        private static DataSet ExecuteDataSet(string sql, DataSet ds, string tableName, DbParameter[] parameters, string tag)
        {
            return Run(sql, CommandType.Text, parameters, tag, cmd =>
            {
                new OracleDataAdapter(cmd).Fill(ds, tableName);
                return ds;
            });
        }

        /// <summary>
        /// 执行SQL(insert/update/delete或PL/SQL块)，返回影响行数
        /// </summary>
        public static int ExecuteNoneQuery(string sql)
        {
            return ExecuteNoneQuery(sql, CommandType.Text, null, "ExecuteNoneQuery");
        }

        public static int ExecuteNoneQuery(string sql, params DbParameter[] parameters)
        {
            return ExecuteNoneQuery(sql, CommandType.Text, parameters, "ExecuteNoneQuery_Parameter");
        }

        /// <summary>
        /// 执行存储过程，输出参数的Value由过程填写
        /// </summary>
        public static int ExecuteNoneQueryByProcedure(string procedureName, DbParameter[] parameters)
        {
            // The procedure name becomes the command text under CommandType.StoredProcedure.
            // Output values stay readable after the call because the caller still holds the
            // parameter objects that Run detached.
            return ExecuteNoneQuery(procedureName, CommandType.StoredProcedure, parameters, "ExecuteNoneQueryByProcedure");
        }

        private static int ExecuteNoneQuery(string sql, CommandType type, DbParameter[] parameters, string tag)
        {
            return Run(sql, type, parameters, tag, cmd => cmd.ExecuteNonQuery());
        }

        /// <summary>
        /// 执行查询，返回OracleDataReader
        /// </summary>
        public static IDataReader ExecuteReader(string sql)
        {
            return ExecuteReader(sql, null);
        }

        public static IDataReader ExecuteReader(string sql, params DbParameter[] parameters)
        {
            // The reader is returned still open and the caller owns it. The logged time covers
            // only ExecuteReader, not the reading of rows.
            return Run(sql, CommandType.Text, parameters, "ExecuteReader", cmd => (IDataReader)cmd.ExecuteReader());
        }

        /// <summary>
        /// 在一个事务中依次执行SQL，全部成功返回true；出错时回滚并抛出异常
        /// </summary>
        public static bool ExecuteTransaction(ArrayList sqlList)
        {
            List<KeyValuePair<string, DbParameter[]>> list = new List<KeyValuePair<string, DbParameter[]>>();
            foreach (object sql in sqlList)
            {
                list.Add(new KeyValuePair<string, DbParameter[]>(Convert.ToString(sql), null));
            }
            return ExecuteTransaction(list);
        }

        /// <summary>
        /// 同上；sqlList的键是SQL(值只是标记)，parameterList按同样的顺序给出每条SQL的参数
        /// </summary>
        public static bool ExecuteTransaction(Dictionary<string, object> sqlList, List<OracleParameter[]> parameterList)
        {
            List<KeyValuePair<string, DbParameter[]>> list = new List<KeyValuePair<string, DbParameter[]>>();
            int i = 0;
            // The i-th key in the dictionary's enumeration order is paired with parameterList[i].
            // Keys beyond the list get no parameters, and the dictionary's values are never read.
            // Because keys are unique, one call cannot run the same SQL text twice.
            foreach (string sql in sqlList.Keys)
            {
                list.Add(new KeyValuePair<string, DbParameter[]>(sql, i < parameterList.Count ? parameterList[i] : null));
                i++;
            }
            return ExecuteTransaction(list);
        }

        private static bool ExecuteTransaction(List<KeyValuePair<string, DbParameter[]>> list)
        {
            // own is true only when no transaction is open yet. If a caller already began one,
            // these statements join it, and committing or rolling back is left to that caller.
            bool own = transaction == null;
            if (own)
            {
                BeginTransaction();
            }
            try
            {
                foreach (KeyValuePair<string, DbParameter[]> item in list)
                {
                    ExecuteNoneQuery(item.Key, CommandType.Text, item.Value, "ExecuteTransaction");
                }
                if (own)
                {
                    Commit();
                }
                return true;
            }
            catch (Exception)
            {
                // Example: of three statements, the second fails. With own set, the first is
                // rolled back and the exception is rethrown; without it, the caller's transaction
                // stays open. Success is reported only as true, and failure always surfaces as the
                // exception.
                if (own)
                {
                    Rollback();
                }
                throw;
            }
        }

        /// <summary>
        /// 查询并返回可更新的DataSet：adapter的Update把新增、修改、删除的行写回表中
        /// </summary>
        public static void ExecuteUpdatableDataSet(string sql, string tableName, ref DataSet ds, ref DataAdapter adapter)
        {
            // ds is copied to a local because a ref parameter cannot be used inside a lambda. Fill
            // loads into the caller's DataSet, so ds is never replaced and only adapter is
            // assigned.
            DataSet target = ds;
            adapter = Run(sql, CommandType.Text, null, "ExecuteUpdatableDataSet", cmd =>
            {
                OracleDataAdapter oracleAdapter = new OracleDataAdapter(cmd);
                oracleAdapter.Fill(target, tableName);
                return oracleAdapter;
            });
        }

        public static void BeginTransaction()
        {
            Open();
            // A second BeginTransaction while one is open does nothing, so there is no nesting:
            // the first Commit or Rollback ends all of it.
            if (transaction == null)
            {
                transaction = connection.BeginTransaction();
            }
        }

        public static void Commit()
        {
            if (transaction != null)
            {
                // The field is cleared only after Commit succeeds. If Commit throws, the field
                // stays set and later commands still enlist in that transaction.
                transaction.Commit();
                transaction = null;
            }
        }

        public static void Rollback()
        {
            if (transaction != null)
            {
                // Unlike Commit, the field is cleared before Rollback runs, so later calls start
                // outside a transaction even if Rollback throws.
                DbTransaction t = transaction;
                transaction = null;
                t.Rollback();
            }
        }

        /// <summary>
        /// Runs work on a command for sql and logs the statement with its time (0 when it fails). Callers reuse
        /// OracleParameter objects in later calls, so they are taken out of the command afterwards.
        /// </summary>
        private static T Run<T>(string sql, CommandType type, DbParameter[] parameters, string tag, Func<OracleCommand, T> work)
        {
            // Elapsed time is logged in whole milliseconds measured with DateTime.Now, so 1234.5
            // ms logs as 1234. A failed call logs 0 and rethrows the original exception.
            DateTime start = DateTime.Now;
            OracleCommand cmd = null;
            try
            {
                cmd = GetCommand(sql, type, parameters);
                T result = work(cmd);
                SystemUtil.LogSql(sql, parameters, (int)DateTime.Now.Subtract(start).TotalMilliseconds, tag);
                return result;
            }
            catch (Exception)
            {
                SystemUtil.LogSql(sql, parameters, 0, tag);
                throw;
            }
            finally
            {
                if (cmd != null)
                {
                    // If GetCommand itself failed, for example because the connection would not
                    // open, cmd is still null and there is nothing to clear.
                    cmd.Parameters.Clear();
                }
            }
        }
    }
}
