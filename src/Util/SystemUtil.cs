/*
 * Holds process-wide static state for the client: the signed-in session, lazily loaded parameter
 * dictionaries, database-server time, logging helpers, FTP settings, local SQLite paths and shared
 * caches. There is no locking anywhere. IPAddress, SystemParameters and SystemUserParameters each
 * load on first read and keep the result, so assigning null to any of them forces a reload on its
 * next read. Time values come from a fresh Oracle query on every read, not from the local clock.
 * Parameter reads go either through the cached dictionaries or, for the RealTime and Remark
 * methods, straight to XT_XTCS00 through one shared query helper.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Data.OracleClient;
using System.Text;
using System.Windows.Forms;
using com.obvivio.emr.model.emr.ext;
using com.obvivio.his.model.dto;
using Medical.Common.Data;
using Medical.Common.Handler;
using Medical.Entity.Common;
using Medical.Entity.Resident;

namespace Medical.Common.Util
{
    /// <summary>
    /// 系统全局信息：登录会话、系统参数、服务器时间、日志、FTP设置与进程内缓存。
    /// The host program fills the session fields after signing in.
    /// </summary>
    public static class SystemUtil
    {
        #region 登录会话
        /// <summary>
        /// Null until the host signs in; while it is null, SystemUserParameters hands back an empty
        /// dictionary that is not cached.
        /// </summary>
        public static UserEntity LoginUser;
        public static HospitalEntity HospitalInfo;
        public static DepartmentRightEntity CurrentDeptRight;
        /// <summary>登录用户类型（由登录服务按引用返回）</summary>
        public static string loginUserType = "";
        /// <summary>数据源，OracleDataAccess 打开的连接串中的 Data Source</summary>
        public static string dataSource;
        /// <summary>当前系统代码（XT_YYXT00.XTDM00）</summary>
        public static string SystemCode = MedicalSystemCode.SYS_RESIDENT;
        public static string SubDoctorName;
        /// <summary>在院病人住院号列表（逗号分隔，用于 IN 条件）</summary>
        public static string zyh000s;
        public static bool isZrzyHz;
        public static bool BlnDigitalCertificate;
        /// <summary>CA 登录状态与登录时间</summary>
        public static bool calogn;
        public static DateTime calosj;

        /// <summary>
        /// Backing field for IPAddress; a null or empty value means the address has not been
        /// resolved yet.
        /// </summary>
        private static string ipAddress;
        /// <summary>本机IP</summary>
        public static string IPAddress
        {
            get
            {
                // The lookup runs on first read and again on any read that finds the field empty,
                // so a lookup that returns empty is retried every time.
                if (string.IsNullOrEmpty(ipAddress)) ipAddress = getIp();
                return ipAddress;
            }
            set { ipAddress = value; }
        }

        public static string getIp()
        {
            return OtherTool.GetIPAddress();
        }
        #endregion

        #region 日期时间
        /// <summary>无效日期（未出院、未提交）</summary>
        public static string EndDate = "20991231";

        /// <summary>数据库服务器当前时间</summary>
        public static DateTime Now
        {
            // Each read runs a query. Reading Now, BeginDate and BeginTime separately makes three
            // round trips, and the clock can tick over between them, so read Now once and format
            // it when date and time must match. Convert.ToDateTime returns a DateTime value
            // unchanged; InvariantCulture only matters if the driver returns a string.
            get { return Convert.ToDateTime(OracleDataAccess.ExecuteDataSet("select sysdate from dual").Tables[0].Rows[0][0], System.Globalization.CultureInfo.InvariantCulture); }
        }

        /// <summary>服务器当前日期 yyyyMMdd</summary>
        public static string BeginDate
        {
            // The result has the same eight-digit yyyyMMdd shape as EndDate, so an ordinal string
            // comparison against EndDate orders the two the same way the dates do.
            get { return Now.ToString("yyyyMMdd"); }
        }

        /// <summary>服务器当前时间 HH:mm:ss</summary>
        public static string BeginTime
        {
            get { return Now.ToString("HH:mm:ss"); }
        }
        #endregion

        #region 系统参数
        private static Dictionary<string, string> systemParameters;
        private static Dictionary<string, string> systemUserParameters;

        /// <summary>系统参数（XT_XTCS00），首次使用时读取</summary>
        public static Dictionary<string, string> SystemParameters
        {
            get
            {
                if (systemParameters == null)
                {
                    // The key is the SystemCode in effect at the first read. Changing SystemCode
                    // later has no effect until SystemParameters is set to null.
                    systemParameters = new SystemHandler().GetSystemPatameters(SystemCode);
                }
                return systemParameters;
            }
            set { systemParameters = value; }
        }

        /// <summary>登录用户的局部参数（XT_YHCS00），首次使用时读取</summary>
        public static Dictionary<string, string> SystemUserParameters
        {
            get
            {
                if (systemUserParameters == null)
                {
                    // The empty dictionary is not stored, so the real parameters load once a user
                    // signs in; anything added to this returned dictionary is lost.
                    if (LoginUser == null) return new Dictionary<string, string>();
                    systemUserParameters = new SystemHandler().GetSystemUserPatameters(LoginUser.UserId.ToString());
                }
                return systemUserParameters;
            }
            set { systemUserParameters = value; }
        }

        /// <summary>取系统参数，不存在时返回 null</summary>
        public static string GetSystemParameter(string name)
        {
            string value;
            // The null check is needed because Dictionary.TryGetValue throws ArgumentNullException
            // on a null key.
            if (name != null && SystemParameters.TryGetValue(name, out value)) return value;
            return null;
        }

        /// <summary>取系统参数，不存在或为空时返回默认值</summary>
        public static string GetSystemParameter(string name, string defaultValue)
        {
            string value = GetSystemParameter(name);
            // A stored empty string counts as absent here, whereas the one-argument overload
            // returns it as it is.
            return string.IsNullOrEmpty(value) ? defaultValue : value;
        }

        /// <summary>直接从数据库读取系统参数，不存在或为空时返回默认值</summary>
        public static string GetSystemParameterRealTime(string name, string defaultValue)
        {
            // Skips the cached dictionary, so a value changed in the database is seen at once.
            string value = ReadSystemParameterColumn("VALUE0", name);
            return string.IsNullOrEmpty(value) ? defaultValue : value;
        }

        /// <summary>取系统参数的备注（XT_XTCS00.BZ0000），不存在时返回 null</summary>
        public static string GetSystemParamRemark(string name)
        {
            return ReadSystemParameterColumn("BZ0000", name);
        }

        private static string ReadSystemParameterColumn(string column, string name)
        {
            DbParameter[] os = new OracleParameter[] { new OracleParameter(":Name", name) };
            // The column name is spliced into the SQL text and only the parameter name is bound;
            // the two callers pass the literal columns VALUE0 and BZ0000.
            DataTable dt = OracleDataAccess.ExecuteDataSet("select " + column + " from XT_XTCS00 where NAME00=:Name", os).Tables[0];
            // No matching row and a database NULL both give null. If NAME00 matches several rows,
            // only the first row returned is read.
            if (dt.Rows.Count == 0 || dt.Rows[0][0] == DBNull.Value) return null;
            return Convert.ToString(dt.Rows[0][0]).Trim();
        }

        /// <summary>取用户局部参数，不存在时返回 null</summary>
        public static string GetSystemUserParameter(string name)
        {
            string value;
            // Uses the same null-key guard as GetSystemParameter. While no user is signed in, the
            // dictionary is empty and every lookup returns null.
            if (name != null && SystemUserParameters.TryGetValue(name, out value)) return value;
            return null;
        }

        /// <summary>系统参数 YS_SFXMKQYY</summary>
        public static string YS_SFXMKQYY
        {
            get { return GetSystemParameter("YS_SFXMKQYY"); }
        }
        #endregion

        #region 日志
        public static void LogError(Exception ex)
        {
            LogError(ex, "");
        }

        public static void LogError(Exception ex, string remark)
        {
            // Uses SystemUtil as the logging type when the exception was never thrown (TargetSite
            // is null) or its method has no declaring type.
            Type type = ex.TargetSite != null && ex.TargetSite.DeclaringType != null ? ex.TargetSite.DeclaringType : typeof(SystemUtil);
            // A non-empty remark goes on its own line ahead of the full exception text, including
            // the stack trace.
            LogHelper.Error(type, (string.IsNullOrEmpty(remark) ? "" : remark + "\r\n") + ex.ToString());
        }

        public static void LogSql(string sql, int milliseconds, string tag)
        {
            LogSql(sql, null, milliseconds, tag);
        }

        public static void LogSql(string sql, DbParameter[] parameters, int milliseconds, string tag)
        {
            StringBuilder sb = new StringBuilder();
            // Example: tag "Q", 15 ms and sql "select 1" give "Q 15ms select 1", and then "
            // name=value" is appended for each parameter.
            sb.Append(tag).Append(" ").Append(milliseconds).Append("ms ").Append(sql);
            if (parameters != null)
            {
                foreach (DbParameter p in parameters)
                {
                    // StringBuilder appends nothing for a null value, so such a parameter appears
                    // as "name=".
                    sb.Append(" ").Append(p.ParameterName).Append("=").Append(p.Value);
                }
            }
            LogHelper.Info(typeof(SystemUtil), sb.ToString());
        }
        #endregion

        #region FTP
        /// <summary>病历文件 FTP（zs_emrftp 的一行）</summary>
        public static Zs_emrftpDTO emrFtpInfo = new Zs_emrftpDTO();
        /// <summary>本地库下载用 FTP，GetMzFtpInfo 读取</summary>
        public static Zs_emrftpDTO mzftp;

        /// <summary>读取第一条有效的 FTP 设置到 mzftp</summary>
        public static void GetMzFtpInfo()
        {
            // Rows are read in no specified order, so when several rows have sfyx00='1', the
            // database decides which one comes first.
            ArrayList list = DataSetUtil.DataSetToList<Zs_emrftpDTO>(OracleDataAccess.ExecuteDataSet("select * from zs_emrftp where sfyx00='1'"));
            // When no row qualifies, mzftp keeps its previous value, which stays null until some
            // read succeeds.
            if (list != null && list.Count > 0) mzftp = (Zs_emrftpDTO)list[0];
        }
        #endregion

        #region 本地 SQLite 库
        public static bool localdb;
        public static bool sqliteflag;
        /// <summary>本地库目录（以分隔符结尾）</summary>
        public static string sqlitepath = AppDomain.CurrentDomain.BaseDirectory;
        /// <summary>
        /// SqliteDriverManage joins sqlitepath and sqlitename with no separator between them, so
        /// sqlitepath must keep its trailing separator.
        /// </summary>
        public static string sqlitename = "sqliteDB.db";
        public static string sqliteTemp = "sqliteDB.tmp";
        public static string sqliteVersion = "";
        #endregion

        #region 缓存
        /// <summary>
        /// This list starts empty while MedicalRecordList starts null, so only MedicalRecordList
        /// needs a null check before use.
        /// </summary>
        public static List<MedicalRecordItemEntity> medicalRecordItemList = new List<MedicalRecordItemEntity>();
        public static List<MedicalRecordItemEntity> MedicalRecordList;
        /// <summary>精准扶贫病人（brsfzh, MZLY00, FPBS00, BRFPLB）</summary>
        public static DataTable tableJZFP;
        public static List<NameValueEntity> listDepart;
        public static Dictionary<string, Jc_fwjhgnExtDTO> fwjhgns;
        public static Xt_yqipd0ExtDTO yqxx;
        /// <summary>主窗体状态栏消息控件</summary>
        public static Control MessageStatu;
        #endregion
    }
}
