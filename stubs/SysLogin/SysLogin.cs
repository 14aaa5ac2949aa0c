// Stand-in for Start.Common.SysLogin.SysLogin, the host system's sign-in service (not to be had here): a plain
// sign-in against BM_YGBM00 on the connection it is handed. EnPassWord is a plain reversible stand-in for the
// service's password encoding: the upper-case hex of the password's UTF-8 bytes (the employee id is not used).
using System;
using System.Data;
using System.Data.OracleClient;
using System.Text;

namespace Start.Common.SysLogin
{
    public class SysLogin
    {
        /// <summary>
        /// Opens the connection on dataSource when it is not open, points the command at it, and returns the
        /// employee id (YGBH00) of the card number whose login password (DLMM00, as UserHandler.Login reads it) matches.
        /// Throws when none does. The system code and caption, and loginUserType, are left as they are.
        /// </summary>
        public static int LoginSys(ref OracleConnection connection, ref OracleCommand command, string cardNumber, string password,
            string systemCode, string systemCaption, ref string loginUserType, string dataSource)
        {
            if (connection == null)
                connection = new OracleConnection();
            if (connection.State != ConnectionState.Open)
            {
                if (string.IsNullOrEmpty(connection.ConnectionString))
                    connection.ConnectionString = "Data Source=" + dataSource;
                connection.Open();
            }
            if (command == null)
                command = new OracleCommand();
            command.Connection = connection;

            using (OracleCommand query = new OracleCommand("select YGBH00 from BM_YGBM00 where XKH000=:CardNumber and DLMM00=:Password", connection))
            {
                query.Parameters.Add(new OracleParameter(":CardNumber", cardNumber));
                query.Parameters.Add(new OracleParameter(":Password", EnPassWord(0, password)));
                object id = query.ExecuteScalar();
                if (id == null || id == DBNull.Value)
                    throw new Exception("用户名或者密码错误！");
                return Convert.ToInt32(id);
            }
        }

        public static string EnPassWord(int userId, string password)
        {
            StringBuilder hex = new StringBuilder();
            foreach (byte b in Encoding.UTF8.GetBytes(password ?? ""))
                hex.Append(b.ToString("X2"));
            return hex.ToString();
        }
    }
}
