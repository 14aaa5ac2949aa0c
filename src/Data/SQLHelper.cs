/*
 * Keeps one process-wide SQL Server connection and one command object in static fields. The
 * connection string is rebuilt from the DBSet section of an INI file next to the executable each
 * time a connection is opened. OpenConnection reads the INI file, closes any open connection,
 * opens a fresh one and replaces the shared command. GetConnection and the single-argument
 * ExecuteDataSet open it lazily when the field is null. That ExecuteDataSet reuses the shared
 * command for every query and logs its text and elapsed time, while the five-argument overload
 * opens its own short-lived connection to another server and leaves the shared state alone.
 */
using System;
using System.Data;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Text;
using Medical.Common.Util;
using System.IO;

namespace Medical.Common.Data
{
    /// <summary>
    /// SQL Server数据库访问类
    /// </summary>
    public class SQLHelper
    {
         /// <summary>
         /// Filled by GetConnectionString from the INI values; OpenConnection throws while it is
         /// still empty.
         /// </summary>
         static string connectionString = "";

        /// <summary>
        /// Shared by every caller. OpenConnection replaces it, and CloseConnection sets it to null
        /// only when it was not already closed.
        /// </summary>
        public static SqlConnection connection;
        /// <summary>
        /// One command reused for every query: ExecuteDataSet overwrites its text and clears its
        /// parameters on each call, and OpenConnection replaces it with one bound to the new
        /// connection.
        /// </summary>
        public static SqlCommand command=null;

        /// <summary>
        /// Win32 INI reader behind ReadValueFromIniFile.
        /// </summary>
        [DllImport("kernel32", EntryPoint = "GetPrivateProfileString")]
        private static extern int GetPrivateProfileString(string section, string key,string def, StringBuilder retVal, int size, string filePath);

        #region 属性

        /// <summary>
        /// Assigning here changes the field, but the next OpenConnection overwrites it with the
        /// string rebuilt from the INI file.
        /// </summary>
        public static string ConnectionString
        {
            get
            {
                return connectionString;
            }
            set
            {
                connectionString = value;
            }
        }

       

        #endregion


        #region 新增方法

        /// <summary>
        /// Creates the command only on first use, bound to whatever the connection field holds at
        /// that moment. The same object is then returned until OpenConnection replaces it.
        /// </summary>
        public static IDbCommand GetDbCommand()
        {
            if (command == null)
            {
                command = new SqlCommand("", connection);
            }
            return command;
        }

        /// <summary>
        /// 打开连接
        /// </summary>
        /// <returns></returns>
        public static IDbConnection OpenConnection()
        {
            // Rereads the INI file on every open, so changes to the file take effect at the next
            // connection.
            GetConnectionString();
            if (connectionString == "")
            {
                Exception ex = new Exception("连接字符串未初始化");
                SystemUtil.LogError(ex,"");
                throw ex;
            }
            try
            {
                // An open connection is closed and disposed before the field is overwritten; a
                // connection in any other state is simply replaced.
                if (connection != null && connection.State == ConnectionState.Open)
                {
                    CloseConnection();
                }
                connection = new SqlConnection(connectionString);
                connection.Open();
                // The command is rebuilt so it points at the new connection instead of the
                // disposed one.
                command = new SqlCommand("", connection);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return connection;
        }

        /// <summary>
        /// 得到连接对象
        /// </summary>
        /// <returns>连接对象</returns>
        public static IDbConnection GetConnection()
        {
            // Only a null field triggers an open; a non-null but closed connection is returned as
            // it is.
            if (connection == null)
            {
                OpenConnection();
            }
            return connection;
        }

        /// <summary>
        /// 关闭连接
        /// </summary>
        public static void CloseConnection()
        {
            try
            {
                // Because of this guard, a connection that is already Closed is neither disposed
                // nor cleared. The field keeps it, and ExecuteDataSet can reopen it later.
                if (connection != null && connection.State != ConnectionState.Closed)
                {
                    connection.Close();
                    connection.Dispose();
                    connection = null;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 看INI文件是否存在
        /// </summary>
        /// <param name="filePath">INI配置文件绝对路径</param>
        /// <returns></returns>
        public static bool ExistIniFile(string filePath)
        {
            return File.Exists(filePath);
        }

        /// <summary>
        /// 从配置文件中读连接字符串
        /// </summary>
        /// <returns></returns>
        private static void GetConnectionString()
        {
            string server = "";
            string database = "";
            string username = "";
            string password = "";

            //检查是否使用内蒙不同的配置文件
            string zsCtrlexams = SystemUtil.GetSystemParameter("ZS_CtrlExams");

            string iniPath = "";
            // The INI path is set only when the ZS_CtrlExams system parameter equals "nl" in any
            // letter case; otherwise it stays empty.
            if (zsCtrlexams != null && zsCtrlexams.ToLower() == "nl")
            {
                iniPath = Application.StartupPath + "/NLjcSQL.ini";
            }
            try
            {
                //看配置文件是否存在
                if (!ExistIniFile(iniPath))
                {
                    throw new Exception("找不到配置文件！配置文件的正确路径为【" + Path.GetFullPath(iniPath) + "】！");
                }
                //从配置文件中读取登录信息
                server = ReadValueFromIniFile("DBSet", "SqlServerIP", iniPath);
                database = ReadValueFromIniFile("DBSet", "SqlServerDB", iniPath);
                username = ReadValueFromIniFile("DBSet", "SqlLoginuser", iniPath);
                password = ReadValueFromIniFile("DBSet", "SqlServerPwd", iniPath);

                //检查读到的信息是否正确
                if (database == null || database == "")
                {
                    // When no database name was read, the user chooses: Yes substitutes "." and
                    // continues, No aborts with an exception.
                    if (MessageBox.Show("配置信息读取错误，是否启用默认设置？", "辅助输入法", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.Yes)
                    {
                        database = ".";
                    }
                    else
                    {
                        throw new Exception("配置信息读取错误！");
                    }
                }

                //拼接连接字符串
                connectionString　 = "server=" + server + ";database=" + database + ";uid=" + username + ";pwd=" + password ;
            }
            catch (Exception e)
            {
                // Any failure is rewrapped in a plain Exception that carries only the message, so
                // callers see one exception type without the original stack.
                throw new Exception(e.Message);
            }
        }

        public static string ReadValueFromIniFile(string Section, string Key, string filePath)
        {
            // GetPrivateProfileString copies at most 254 characters plus a terminator into this
            // 255-character buffer. It writes the empty default when the key or file is missing,
            // so a missing key yields an empty string.
            StringBuilder temp = new StringBuilder(255);
            int i = GetPrivateProfileString(Section, Key, "", temp, 255, filePath);
            return temp.ToString();
        }
        /// <summary>
        /// 执行SQL，主要用于查询语句
        /// </summary>
        /// <param name="SQLString">SQL</param>
        /// <returns>DataSet 对象</returns>
        public static DataSet ExecuteDataSet(string queryString)
        {
            if (connection == null)
            {
                OpenConnection();
            }
            // Text and parameters are reset on the shared command so that nothing from a previous
            // call carries over.
            command.CommandText = queryString;
            command.CommandType = CommandType.Text;
            command.Parameters.Clear();
            SqlDataAdapter adapter = new SqlDataAdapter();
            DataSet ds = new DataSet();
            try
            {
                // Reopens the shared connection if it was closed; a released one is rebuilt above.
                if (connection.State == ConnectionState.Closed)
                {
                    connection.Open();
                }
                adapter.SelectCommand = command;
                DateTime start = System.DateTime.Now;
                adapter.Fill(ds);
                // Elapsed wall-clock time, truncated to whole milliseconds: 12.7 ms is logged as
                // 12.
                int sqlExecTime = (int)DateTime.Now.Subtract(start).TotalMilliseconds;

                //日志
                SystemUtil.LogSql(queryString, sqlExecTime, "ExecuteDataSet");
            }
            catch (Exception e)
            {
                //日志
                SystemUtil.LogSql(queryString, 0, "ExecuteDataSet");
                // A failed query is still logged, with a time of 0, before the exception
                // propagates.
                throw e;
            }
            return ds;
        }

        /// <summary>
        /// 远程执行SQL语句
        /// </summary>
        /// <param name="Server"></param>
        /// <param name="dataSource"></param>
        /// <param name="userName"></param>
        /// <param name="password"></param>
        /// <param name="SQLString"></param>
        /// <returns></returns>
        public static DataTable ExecuteDataSet(string Server,string dataSource, string userName,
                                                string password, string SQLString)
        {
            // This local string shadows the static field, so the shared connection settings are
            // not touched.
            string connectionString = "server=" + Server + ";database=" + dataSource + ";uid=" + userName + ";pwd=" + password;
            // The using block closes and disposes this connection whether Fill succeeds or throws.
            using (SqlConnection cmdConn = new SqlConnection(connectionString))
            {
                DataSet ds = new DataSet();
                try
                {
                    cmdConn.Open();
                    SqlDataAdapter adapter = new SqlDataAdapter(SQLString, cmdConn);
                    adapter.Fill(ds, "ds");
                }
                catch (System.Data.SqlClient.SqlException ex)
                {
                    // Only SqlException is rewrapped, keeping just its message; other exceptions
                    // pass through unchanged.
                    throw new Exception(ex.Message);
                }
                // Fill names its result table "ds", and the first table, holding the first result
                // set, is returned.
                return ds.Tables[0];
            }
        }

        #endregion


  

    }
}
