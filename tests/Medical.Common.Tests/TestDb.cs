using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Data.OracleClient;
using System.IO;
using Medical.Common.Data;
using Medical.Common.Util;
using Medical.Entity.Resident;

namespace Medical.Common.Tests
{
    /// <summary>
    /// Sets the library up the way its callers do: a fresh database (created by the Oracle stand-in from
    /// db/schema.sql), the library's session and caches cleared, and sign-in through the example's start.
    /// </summary>
    internal static class TestDb
    {
        public static string Fresh()
        {
            if (OracleDataAccess.connection != null)
            {
                OracleDataAccess.connection.Close();
            }
            OracleDataAccess.connection = null;
            OracleDataAccess.command = null;
            string file = Path.Combine(Path.GetTempPath(), "medical-common-" + Guid.NewGuid().ToString("N") + ".db");
            SystemUtil.dataSource = file;
            SystemUtil.SystemParameters = null;
            SystemUtil.SystemUserParameters = null;
            SystemUtil.LoginUser = null;
            SystemUtil.CurrentDeptRight = null;
            SystemUtil.HospitalInfo = null;
            SystemUtil.medicalRecordItemList = new List<MedicalRecordItemEntity>();
            SystemUtil.MedicalRecordList = null;
            return file;
        }

        /// <summary>A fresh database with the example's data, signed in as its user (card 1001).</summary>
        public static void SignIn()
        {
            Example.Program.SignIn(Fresh(), "1001", "123456");
        }

        /// <summary>Runs one statement with parameters given as name, value, name, value, …</summary>
        public static int Run(string sql, params object[] nameValues)
        {
            List<DbParameter> ps = new List<DbParameter>();
            for (int i = 0; i + 1 < nameValues.Length; i += 2)
            {
                ps.Add(new OracleParameter((string)nameValues[i], nameValues[i + 1] ?? DBNull.Value));
            }
            return OracleDataAccess.ExecuteNoneQuery(sql, ps.ToArray());
        }

        /// <summary>The rows a query returns.</summary>
        public static DataTable Query(string sql)
        {
            return OracleDataAccess.ExecuteDataSet(sql).Tables[0];
        }

        /// <summary>Sets one system parameter in the database and in the loaded dictionary.</summary>
        public static void Parameter(string name, string value)
        {
            Run("insert into XT_XTCS00 (NAME00, VALUE0) values (:n, :v)", ":n", name, ":v", value);
            SystemUtil.SystemParameters[name] = value;
        }
    }
}
