/*
 * Appends timestamped lines to text log files. The static WriteLog writes to
 * logs\log<yyyyMMdd>.txt under the startup folder, one file per day, and the instance overload
 * writes to a path the caller gives. Every line starts with the time as HH:mm:ss and a space.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace Medical.Common.Util
{
    /// <summary>
    /// 记录日志文件
    /// </summary>
    public class LogFile
    {
        public static void WriteLog(string log)
        {
            try
            {
                DateTime now = DateTime.Now;
                // 生成当前日志文件路径
                string file = Application.StartupPath + "\\logs\\log" + now.ToString("yyyyMMdd") + ".txt";
                // FileMode.Append creates a missing file, but the logs folder must already exist.
                FileStream fs = new FileStream(file, FileMode.Append);
                StreamWriter sw = new StreamWriter(fs);
                sw.WriteLine(now.ToString("HH:mm:ss ") + log);
                sw.Close();
                fs.Close();
            }
            catch (Exception er)
            {
                // Failures are passed to SystemUtil.LogError and thrown again.
                SystemUtil.LogError(er);
                throw er;
            }
        }

        /// <summary>
        /// 以追加的模式写入指定日志文件
        /// </summary>
        /// <param name="log"></param>
        /// <param name="file"></param>
        public void WriteLog(string log, string file)
        {
            try
            {
                DateTime now = DateTime.Now;
                // The caller's path is opened for appending, write-only, and closed after one
                // line.
                FileStream fs = new FileStream(file, FileMode.Append, FileAccess.Write);
                StreamWriter sw = new StreamWriter(fs);
                sw.WriteLine(now.ToString("HH:mm:ss ") + log);
                sw.Close();
                fs.Close();
            }
            catch (Exception er)
            {
                SystemUtil.LogError(er);
                throw er;
            }
        }
    }
}
