/*
 * Tests the local SQLite dictionary cache by pointing the static SystemUtil paths and flags at a
 * new temporary directory for each test instance, building small SQLite files there or under a
 * loopback FTP root, and checking what the query and download managers return. The constructor has
 * to run before any cache file is made, because the tests build file paths from dir and
 * SystemUtil.sqlitename. Dispose resets every static flag the tests touch and clears the SQLite
 * connection pools before it deletes the directory. The flags are static, so each test depends on
 * that reset to start from the default state.
 */
using System;
using System.Data;
using System.Data.SQLite;
using System.IO;
using System.Linq;
using Medical.Common.sqlite;
using Medical.Common.Util;
using Xunit;

namespace Medical.Common.Tests.Infra
{
    /// <summary>The local SQLite dictionary cache: queries routed to it, and its download over FTP.</summary>
    public class SqliteCacheTests : IDisposable
    {
        /// <summary>
        /// dir ends with a directory separator, so plain concatenation such as dir +
        /// SystemUtil.sqlitename yields a path inside the directory.
        /// </summary>
        private readonly string dir = Path.Combine(Path.GetTempPath(), "sqlite-cache-" + Guid.NewGuid().ToString("N")) + Path.DirectorySeparatorChar;

        public SqliteCacheTests()
        {
            Directory.CreateDirectory(dir);
            // Sends cache lookups to this instance's directory; Dispose restores the application
            // base directory.
            SystemUtil.sqlitepath = dir;
        }

        public void Dispose()
        {
            SystemUtil.localdb = false;
            SystemUtil.sqliteflag = false;
            SystemUtil.sqlitepath = AppDomain.CurrentDomain.BaseDirectory;
            SystemUtil.sqliteVersion = "";
            SystemUtil.mzftp = null;
            SystemUtil.emrFtpInfo = new com.obvivio.his.model.dto.Zs_emrftpDTO();
            // Releases pooled connections that may still hold the cache files, so the recursive
            // delete that follows can remove them.
            SQLiteConnection.ClearAllPools();
            Directory.Delete(dir, true);
        }

        /// <summary>
        /// Creates a SQLite file with the two cache tables and adds one diagnosis row per argument,
        /// with code and name both equal to the argument; ZS_LSZDB0 stays empty. The connection is
        /// disposed at the end of the using block, before the code under test opens the file.
        /// </summary>
        private static void MakeCache(string file, params string[] diagnoses)
        {
            using (var c = new SQLiteConnection("Data Source=" + file))
            {
                c.Open();
                new SQLiteCommand("create table VW_ZS_JBZDZD_DZBL (ICD900 text, JBMC00 text, PYSM00 text)", c).ExecuteNonQuery();
                new SQLiteCommand("create table ZS_LSZDB0 (YGBH00 integer, ICD900 text, CS0000 integer)", c).ExecuteNonQuery();
                foreach (string d in diagnoses)
                {
                    // Every row gets the same spelling code 'JX', so a "JX" search matches all
                    // rows and the row limit alone decides how many come back.
                    new SQLiteCommand("insert into VW_ZS_JBZDZD_DZBL values ('" + d + "', '" + d + "', 'JX')", c).ExecuteNonQuery();
                }
            }
        }

        [Fact]
        public void DictionaryQueriesReadTheLocalCacheUpToTheRowLimit()
        {
            TestDb.SignIn();
            // Four diagnoses are written, so a limit of 2, a limit of 10 and the full count of 4
            // can each be told apart.
            MakeCache(dir + SystemUtil.sqlitename, "K35.900", "K35.901", "K35.902", "X59.9");
            SystemUtil.localdb = true;
            SystemUtil.sqliteflag = true;

            // With the fourth argument "2", only the first two codes come back, K35.900 and
            // K35.901, in insertion order.
            DataTable dt = new DiagnosesCategoryHandler().GetJbzdList("JX", 2, 0, "2", "", null);

            Assert.Equal(new[] { "K35.900", "K35.901" }, dt.Rows.Cast<DataRow>().Select(r => (string)r["ICD900"]));
            Assert.Equal(2, new DiagnosesCategoryHandler().GetJbzdListByZdb("JX", 2, 0, "2", "", null).Rows.Count);
            // With ZS_XYZDTCXZ set to "Y" and a limit of "10", both queries below are expected to
            // return 3 rows, which is fewer than the limit and fewer than the four rows in the
            // file.
            TestDb.Parameter("ZS_XYZDTCXZ", "Y");
            Assert.Equal(3, new DiagnosesCategoryHandler().GetJbzdList("JX", 2, 0, "10", "", null).Rows.Count);
            Assert.Equal(3, new DiagnosesCategoryHandler().GetJbzdListByZdb("JX", 2, 0, "10", "", null).Rows.Count);
        }

        [Fact]
        public void WithoutTheCacheFileQueriesFallBackToOracle()
        {
            TestDb.SignIn();
            // No cache file exists in dir here, so this Oracle row must come back even though both
            // cache switches are on.
            TestDb.Run("insert into XT_ICD900 (ICD900, JBMC00, PYSM00) values ('K35.900', '急性阑尾炎', 'JXLWY')");
            SystemUtil.localdb = true;
            SystemUtil.sqliteflag = true;

            // The query names the cache view, yet the expected result is the row seeded through
            // TestDb.
            DataTable dt = SqliteQueryMgr.getInstance().queryDataService("select ICD900 from VW_ZS_JBZDZD_DZBL", 10);

            Assert.Equal(new[] { "K35.900" }, dt.Rows.Cast<DataRow>().Select(r => (string)r["ICD900"]));
        }

        [Fact]
        public void NewerCacheVersionIsDownloadedOnceAndRecorded()
        {
            TestDb.SignIn();
            // The same user name and password are stored in ZS_EMRFTP below, so the download logs
            // in with them.
            using (var ftp = new FtpServer("emr", "emr123"))
            {
                Directory.CreateDirectory(Path.Combine(ftp.Root, "sqlite", "hosp"));
                // The server-side file sits under sqlite/hosp, which matches the Ftpgml value set
                // below.
                MakeCache(Path.Combine(ftp.Root, "sqlite", "hosp", SystemUtil.sqlitename), "K35.900");
                // PT_BDKWJB holds version 20240101 for sqliteDB.db, and the download is expected
                // to record that value.
                TestDb.Run("insert into PT_BDKWJB (WJM000, BBH000) values ('sqliteDB.db', '20240101')");
                TestDb.Run("insert into ZS_EMRFTP (FTPDZ0, FTPDKH, ZDYHM0, ZDMM00, SFYX00) values ('127.0.0.1', :port, 'emr', 'emr123', '1')", ":port", ftp.Port.ToString());
                SystemUtil.emrFtpInfo.Ftpgml = "hosp";
                // The INI that receives the version lies inside dir, so Dispose removes it.
                string ini = dir + "resident.ini";

                // The first call reports that a download took place.
                Assert.True(SqliteDownLoadManage.getInstance().sqliteDownLoadAll(ini));

                Assert.Equal("20240101", OtherTool.ReadValueFromIniFile("sqlite", "sqliteVersion", ini));
                Assert.Equal("20240101", SystemUtil.sqliteVersion);
                SystemUtil.localdb = SystemUtil.sqliteflag = true;
                // The downloaded file holds the single row K35.900 that MakeCache wrote on the
                // server side.
                Assert.Equal(1, SqliteQueryMgr.getInstance().queryDataSqlite("select * from VW_ZS_JBZDZD_DZBL").Rows.Count);
                // With 20240101 now recorded in both the INI and SystemUtil.sqliteVersion, a
                // second call returns false, so an unchanged version is not fetched again.
                Assert.False(SqliteDownLoadManage.getInstance().sqliteDownLoadAll(ini));
            }
        }
    }
}
