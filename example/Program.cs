using System;
using System.Configuration;
using System.IO;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Medical.Common;
using Medical.Common.Data;
using Medical.Common.Handler;
using Medical.Common.Util;
using Medical.Entity.Common;

namespace Example
{
    /// <summary>
    /// The host program's part, and no more: signs a user in through the library, reads the system
    /// parameters, then opens the library's operation-code picker and prints what was picked.
    /// Usage: Example.exe [data source] card-number password
    /// </summary>
    public static class Program
    {
        [STAThread]
        public static int Main(string[] args)
        {
            if (args.Length < 2)
            {
                Console.Error.WriteLine("usage: Example.exe [data source] card-number password");
                return 2;
            }
            string dataSource = args.Length > 2 ? args[0] : ConfigurationManager.AppSettings["DataSource"];
            UserEntity user;
            try
            {
                user = SignIn(dataSource, args[args.Length - 2], args[args.Length - 1]);
            }
            catch (Exception ex)
            {
                Console.Error.WriteLine(ex.Message);
                return 1;
            }
            Console.WriteLine("{0} signed in: {1}, {2}", user.UserId, user.UserName, SystemUtil.CurrentDeptRight.DeptName);

            using (FrmOperation_Category picker = new FrmOperation_Category())
            {
                if (picker.ShowDialog() == DialogResult.OK && picker.returnInfo != null)
                {
                    Console.WriteLine("picked: {0} {1}", picker.returnInfo.Ssm000, picker.returnInfo.Ssmc00);
                }
                else
                {
                    Console.WriteLine("nothing picked");
                }
            }
            return 0;
        }

        /// <summary>
        /// Points the library at the data source (loading the example data into a new database), signs
        /// in with the card number and password, and sets the session the dialogs read.
        /// </summary>
        public static UserEntity SignIn(string dataSource, string cardNumber, string password)
        {
            bool isNew = !File.Exists(dataSource);
            SystemUtil.dataSource = dataSource;
            if (isNew)
            {
                string data = File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "example-data.sql"));
                foreach (string statement in Regex.Split(data, @";\s*(?:\r?\n|$)"))
                {
                    string sql = Regex.Replace(statement, @"^\s*--.*$", "", RegexOptions.Multiline).Trim();
                    if (sql.Length > 0)
                    {
                        OracleDataAccess.ExecuteNoneQuery(sql);
                    }
                }
            }
            new UserHandler().Login(cardNumber, password);
            SystemUtil.CurrentDeptRight = SystemUtil.LoginUser.DeptRightList[0];
            SystemUtil.HospitalInfo = new SystemHandler().GetHospitalInfo(SystemUtil.CurrentDeptRight.DeptId.ToString());
            SystemUtil.SystemParameters = new SystemHandler().GetSystemPatameters(SystemUtil.SystemCode);
            return SystemUtil.LoginUser;
        }
    }
}
