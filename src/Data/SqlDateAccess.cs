/*
 * Forwards both calls unchanged to SQLHelper, so the SQL Server connection and queries follow
 * SQLHelper's settings rather than OracleDataAccess's.
 */
using System.Data;

namespace Medical.Common.Data
{
    /// <summary>
    /// SQL Server 数据库访问（检验系统），使用 SQLHelper 的连接（NLjcSQL.ini [DBSet]）
    /// </summary>
    public class SqlDateAccess
    {
        public static IDbConnection GetConnection()
        {
            return SQLHelper.GetConnection();
        }

        public static DataSet ExecuteDataSet(string queryString)
        {
            return SQLHelper.ExecuteDataSet(queryString);
        }
    }
}
