/*
 * Keeps a local SQLite database file in step with the highest version listed for sqliteDB.db in
 * the Oracle table pt_bdkwjb. The download methods compare the local file's presence and
 * SystemUtil.sqliteVersion with that version, and skip the work when the local file is held open.
 * Otherwise they fetch the file over FTP into a temp file, copy it over the main file, and record
 * the new version in an ini file and in SystemUtil.sqliteVersion. The two overloads differ only in
 * which ini file receives the version. Callers reach the class through the single instance that
 * getInstance creates on first use.
 */
using Medical.Common.Data;
using Medical.Common.Util;
using System;
using System.Data;
using System.IO;

namespace Medical.Common.sqlite
{
    /// <summary>
    /// 本地Sqlite数据库下载管理类
    /// </summary>
    public class SqliteDownLoadManage
    {
        private static SqliteDownLoadManage manage;
        /// <summary>
        /// 创建一个Sqlit管理类
        /// </summary>
        private SqliteDownLoadManage()
        {
        }
        /// <summary>
        /// The first call creates the instance and every later call returns that same object.
        /// </summary>
        public static SqliteDownLoadManage getInstance()
        {
            if (manage == null)
            {
                manage = new SqliteDownLoadManage();
            }
            return manage;
        }

        /// <summary>
        /// Returns the server's highest BBH000 for sqliteDB.db as text. MAX over no rows still
        /// yields one row holding DBNull, and DBNull.ToString() gives an empty string, so the
        /// result is "" when no version exists.
        /// </summary>
        public string getMaxBbh000()
        {
            //数据库中最大版本
            string sql = "SELECT MAX(BBH000) maxbhh FROM pt_bdkwjb WHERE wjm000='sqliteDB.db'";
            string maxbbh = "";
            DataTable sdt = OracleDataAccess.ExecuteDataSet(sql).Tables[0];
            if (sdt.Rows.Count > 0)
            {
                var sRow = sdt.Rows[0];
                // Oracle upper-cases the unquoted alias maxbhh, which is why the column is read as
                // MAXBHH.
                maxbbh = sRow["MAXBHH"]==null?"":sRow["MAXBHH"].ToString();
            }
            return maxbbh;
        }


        public bool sqliteDownLoadAll()
        {
            //数据库中最大版本
            string maxbbh = getMaxBbh000();
            //本地数据库版本校验
            bool isdown = false;
            // A download is needed when the main file is missing or the stored version differs
            // from the server's. For example, a local "3" against a server "4" sets isdown, and so
            // does a local value against an empty server result.
            if (!System.IO.File.Exists(SystemUtil.sqlitepath + SystemUtil.sqlitename))
            {
                isdown = true;
            }
            else if (!SystemUtil.sqliteVersion.Equals(maxbbh))
            {
                isdown = true;
            }


            /*
             * 如果本地临时文件存在 并且临时文件存在也是表示已经下载了新版本
             * 但是这个时候 数据已经加载 程序需要重新启动后才可以使用
             * 在替换文件的时候异常情况有2 sqlite文件被占用 sqlite不存在
             * 此前已经处理了 sqlite不存在 的情况
             * 现在文件存在的单纯的文件被占用
             * 这个时候 不再拷贝临时文件
             * 当重新启动的时候版本会一致 文件也会存在 也就不会在下载了
            */
            string path = SystemUtil.sqlitepath + SystemUtil.sqliteTemp;
            // A locked main file cancels the download even when the versions differ, so the
            // version stays unchanged and the check repeats on the next call.
            if (File.Exists(SystemUtil.sqlitepath + SystemUtil.sqlitename) && _checkFileIsUse(SystemUtil.sqlitepath + SystemUtil.sqlitename))
            {
                isdown = false;
            }


            if (isdown)
            {
                FTPClient ftpc = new FTPClient();
                // FTP settings are loaded only on first need.
                if (SystemUtil.mzftp == null)
                {
                    SystemUtil.GetMzFtpInfo();
                }
                // Builds the URL from the mzftp host and port, then the sqlite folder, then the
                // directory name from emrFtpInfo, then the database file name.
                string ftpurl = "ftp://" + SystemUtil.mzftp.Ftpdz0 + ":" + SystemUtil.mzftp.Ftpdkh + "/sqlite/" + SystemUtil.emrFtpInfo.Ftpgml + "/" + SystemUtil.sqlitename;
                string localurl = SystemUtil.sqlitepath + "/" + SystemUtil.sqliteTemp;
                // Creates the folder so the download can write the temp file.
                if (!System.IO.Directory.Exists(SystemUtil.sqlitepath))
                {
                    System.IO.Directory.CreateDirectory(SystemUtil.sqlitepath);
                }
                bool down = ftpc.FtpDownload(ftpurl, localurl, SystemUtil.mzftp.Zdyhm0, SystemUtil.mzftp.Zdmm00);
                if (down)
                {
                    // Overwrites the main file with the temp copy. The version is recorded only
                    // after this copy succeeds, so a failed copy throws before the ini file and
                    // SystemUtil.sqliteVersion change.
                    System.IO.File.Copy(SystemUtil.sqlitepath + SystemUtil.sqliteTemp, SystemUtil.sqlitepath + SystemUtil.sqlitename, true);

                    // Saves the version under section sqlite, key sqliteVersion, in resident.ini
                    // in the application's startup folder, so the next run compares against it.
                    OtherTool.WriteValueIntoIniFile("sqlite", "sqliteVersion", maxbbh, System.Windows.Forms.Application.StartupPath + "\\resident.ini");
                    SystemUtil.sqliteVersion = maxbbh;
                }

                // True means a new file was fetched and installed. False covers both a failed
                // download and no download being needed, so callers cannot tell the two apart.
                return down;



            }
            else
            {
                return false;
            }
        }


        /// <summary>
        /// Follows the same steps as the parameterless overload, but writes the version to the ini
        /// file at filePath.
        /// </summary>
        public bool sqliteDownLoadAll(string filePath)
        {
            //数据库中最大版本
            string maxbbh = getMaxBbh000();
            //本地数据库版本校验
            bool isdown = false;
            if (!System.IO.File.Exists(SystemUtil.sqlitepath + SystemUtil.sqlitename))
            {
                isdown = true;
            }
            else if (!SystemUtil.sqliteVersion.Equals(maxbbh))
            {
                isdown = true;
            }


            /*
             * 如果本地临时文件存在 并且临时文件存在也是表示已经下载了新版本
             * 但是这个时候 数据已经加载 程序需要重新启动后才可以使用
             * 在替换文件的时候异常情况有2 sqlite文件被占用 sqlite不存在
             * 此前已经处理了 sqlite不存在 的情况
             * 现在文件存在的单纯的文件被占用
             * 这个时候 不再拷贝临时文件
             * 当重新启动的时候版本会一致 文件也会存在 也就不会在下载了
            */
            string path = SystemUtil.sqlitepath + SystemUtil.sqliteTemp;
            if (File.Exists(SystemUtil.sqlitepath + SystemUtil.sqlitename) && _checkFileIsUse(SystemUtil.sqlitepath + SystemUtil.sqlitename))
            {
                isdown = false;
            }


            if (isdown)
            {
                FTPClient ftpc = new FTPClient();
                if (SystemUtil.mzftp == null)
                {
                    SystemUtil.GetMzFtpInfo();
                }
                string ftpurl = "ftp://" + SystemUtil.mzftp.Ftpdz0 + ":" + SystemUtil.mzftp.Ftpdkh + "/sqlite/" + SystemUtil.emrFtpInfo.Ftpgml + "/" + SystemUtil.sqlitename;
                string localurl = SystemUtil.sqlitepath + "/" + SystemUtil.sqliteTemp;
                if (!System.IO.Directory.Exists(SystemUtil.sqlitepath))
                {
                    System.IO.Directory.CreateDirectory(SystemUtil.sqlitepath);
                }
                bool down = ftpc.FtpDownload(ftpurl, localurl, SystemUtil.mzftp.Zdyhm0, SystemUtil.mzftp.Zdmm00);
                if (down)
                {
                    System.IO.File.Copy(SystemUtil.sqlitepath + SystemUtil.sqliteTemp, SystemUtil.sqlitepath + SystemUtil.sqlitename, true);

                    OtherTool.WriteValueIntoIniFile("sqlite", "sqliteVersion", maxbbh, filePath);
                    SystemUtil.sqliteVersion = maxbbh;
                }
                return down;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// 判断文件是否被占用
        /// </summary>
        /// <param name="filepath"></param>
        /// <returns></returns>
        private bool _checkFileIsUse(string filepath)
        {
            bool islock = false;
            try
            {
                // Moves the file onto its own path and treats any exception as "in use", so
                // failures such as denied access also count as locked.
                File.Move(filepath, filepath);
            }
            catch(Exception)
            {
                islock = true;
            }
            return islock;
        }

        /// <summary>
        /// Always returns true and does no other work.
        /// </summary>
        public bool sqliteServer()
        {
            return true;
        }



    }
}
