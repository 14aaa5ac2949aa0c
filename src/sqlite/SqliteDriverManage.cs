/*
 * Runs a SQL text against the local SQLite file and returns the rows as a DataTable. Each call
 * opens a new connection and disposes of it.
 */
using System.Data;
using System.Data.SQLite;
using Medical.Common.Util;

namespace Medical.Common.sqlite
{
    /// <summary>
    /// 本地 SQLite 库（SystemUtil.sqlitepath + SystemUtil.sqlitename）的查询
    /// </summary>
    public class SqliteDriverManage
    {
        public static DataTable GetDataTable(string sql)
        {
            string file = SystemUtil.sqlitepath + SystemUtil.sqlitename;
            // FailIfMissing=True makes opening fail when the file is absent, instead of creating
            // an empty database.
            using (SQLiteConnection conn = new SQLiteConnection("Data Source=" + file + ";FailIfMissing=True"))
            using (SQLiteDataAdapter adapter = new SQLiteDataAdapter(sql, conn))
            {
                DataTable dt = new DataTable();
                // Fill opens and closes the connection by itself, so no explicit Open call is
                // needed.
                adapter.Fill(dt);
                return dt;
            }
        }
    }
}
