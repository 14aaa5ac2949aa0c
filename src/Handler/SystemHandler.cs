/*
 * Reads hospital, system, parameter, user-module and campus settings from Oracle tables through
 * OracleDataAccess and turns each result into an entity, a list or a string dictionary. The
 * methods with a try block share one pattern: build the SQL, bind any values as named
 * OracleParameters, read Tables[0], trim each text column, and log any failure through
 * SystemUtil.LogError before rethrowing it. GetJc_fwjhgnList and GetYqxx instead write their
 * results into shared SystemUtil state (fwjhgns and yqxx) and do no logging. IsMainHospital reads
 * SystemUtil.HospitalInfo, so that value must be set before it is called.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data;
using Medical.Common.Data;
using Medical.Common.Util;
using Medical.Entity.Common;
using System.Data.Common;
using System.Data.OracleClient;

namespace Medical.Common.Handler
{
    #region 系统信息相关的Handler类
    public class SystemHandler
    {
        #region 读取医院信息
        /// <summary>
        /// 读取医院信息
        /// </summary>
        public HospitalEntity GetHospitalInfo(string deptId)
        {
            string sql = "";
            DataSet ds = null;
            Exception ex = null;
            // The entity is created before the query, but callers only get it back when a row was
            // found, because an empty result throws below.
            HospitalEntity hospital = new HospitalEntity();

            try
            {
                // The subquery maps the department code to its hospital id. An unknown department
                // makes the subquery yield null, no row matches, and the empty-result branch
                // throws. If several department rows shared the code, Oracle would raise an error
                // for the single-row subquery, and that error also reaches the catch.
                sql = "select YYID00,YYQC00,YYJC00,XKZH00,FLAG00,YYDJ00,GJBZBM from XT_YYXX00 where YYID00 = (select YYID00 from bm_bmbm00 where bmbh00 = :DeptId)";
                DbParameter[] os = new OracleParameter[] { new OracleParameter(":DeptId", deptId) };

                ds = OracleDataAccess.ExecuteDataSet(sql, os);

                // An empty result is turned into an exception carrying the message text, so a
                // caller never receives a blank entity; the catch logs it before rethrowing.
                if (ds.Tables[0].Rows.Count == 0)
                {
                    ex = new Exception("没有当前医院的信息！");
                    throw ex;
                }
                DataRow row = ds.Tables[0].Rows[0];

                // Convert.ToString turns a DBNull column into an empty string, so null columns
                // yield "" instead of failing, and Trim strips the padding of fixed-width columns.
                hospital.Id = Convert.ToString(row["YYID00"]).Trim();
                hospital.FullName = Convert.ToString(row["YYQC00"]).Trim();
                hospital.ShortName = Convert.ToString(row["YYJC00"]).Trim();
                hospital.LicenseNumber = Convert.ToString(row["XKZH00"]).Trim();
                hospital.Type = Convert.ToString(row["FLAG00"]).Trim();
                hospital.Level = Convert.ToString(row["YYDJ00"]).Trim();
                hospital.Gjbzbm = Convert.ToString(row["GJBZBM"]).Trim();
            }
            catch (Exception e)
            {
                // Every failure, including the no-row case, is logged here and then rethrown, so
                // callers still have to handle the exception.
                SystemUtil.LogError(e, "");
                throw e;
            }

            return hospital;
        }
        #endregion

        #region 读取系统信息
        /// <summary>
        /// 读取医疗系统信息。
        /// </summary>
        public List<MedicalSystemEntity> GetMedicalSystemInfo()
        {
            string sql = "";
            DataSet ds = null;
            List<MedicalSystemEntity> ls = new List<MedicalSystemEntity>();

            try
            {
                // There is no filter and no ORDER BY, so every row of XT_YYXT00 is returned, in
                // whatever order the database delivers them.
                sql = "select XTDM00,XTMC00,XTBB00,BBXH00,DLFS00,BMXZ00 from XT_YYXT00 ";

                ds = OracleDataAccess.ExecuteDataSet(sql);
                MedicalSystemEntity medicalSystem;
                foreach (DataRow row in ds.Tables[0].Rows)
                {
                    medicalSystem = new MedicalSystemEntity();
                    // SystemId is the only text field that is not trimmed, so any padding in
                    // XTDM00 stays in the value.
                    medicalSystem.SystemId = Convert.ToString(row["XTDM00"]);
                    medicalSystem.SystemName = Convert.ToString(row["XTMC00"]).Trim();
                    medicalSystem.Version = Convert.ToString(row["XTBB00"]).Trim();
                    // Convert.ToInt32 throws on a DBNull BBXH00, so a single row with an empty
                    // sequence number fails the whole call through the catch.
                    medicalSystem.SequenceNumber = Convert.ToInt32(row["BBXH00"]);
                    medicalSystem.LoginType = Convert.ToString(row["DLFS00"]).Trim();
                    medicalSystem.DeptType = Convert.ToString(row["BMXZ00"]).Trim();
                    ls.Add(medicalSystem);
                }
            }
            catch (Exception e)
            {
                SystemUtil.LogError(e, "");
                throw e;
            }
            return ls;
        }

        /// <summary>
        /// 读取医疗系统信息。按指定类型获取医疗系统信息
        /// </summary>
        public List<MedicalSystemEntity> GetMedicalSystemInfo(string sysCode)
        {
            string sql = "";
            DataSet ds = null;
            List<MedicalSystemEntity> ls = new List<MedicalSystemEntity>();

            try
            {
                // This uses the same column mapping as the parameterless overload but keeps only
                // rows whose XTDM00 equals sysCode. If nothing matches, the result is an empty
                // list, not an exception.
                sql = "select XTDM00,XTMC00,XTBB00,BBXH00,DLFS00,BMXZ00 from XT_YYXT00 where XTDM00=:SysCode";
                DbParameter[] os = new OracleParameter[] { new OracleParameter(":SysCode", sysCode) };

                ds = OracleDataAccess.ExecuteDataSet(sql, os);
                MedicalSystemEntity medicalSystem;
                foreach (DataRow row in ds.Tables[0].Rows)
                {
                    medicalSystem = new MedicalSystemEntity();
                    medicalSystem.SystemId = Convert.ToString(row["XTDM00"]);
                    medicalSystem.SystemName = Convert.ToString(row["XTMC00"]).Trim();
                    medicalSystem.Version = Convert.ToString(row["XTBB00"]).Trim();
                    medicalSystem.SequenceNumber = Convert.ToInt32(row["BBXH00"]);
                    medicalSystem.LoginType = Convert.ToString(row["DLFS00"]).Trim();
                    medicalSystem.DeptType = Convert.ToString(row["BMXZ00"]).Trim();
                    ls.Add(medicalSystem);
                }
            }
            catch (Exception e)
            {
                SystemUtil.LogError(e, "");
                throw e;
            }
            return ls;
        }
        #endregion

        #region 读取系统全局参数
        /// <summary>
        /// 读取全局参数。
        /// </summary>
        public Dictionary<string, string> GetSystemPatameters(string medicalSystemCode)
        {
            string sql = "";
            DataSet ds = null;
            Dictionary<string, string> dic = new Dictionary<string, string>();

            try
            {
                // The code picks one of three cases. A null or "" code reads every parameter. A
                // code equal to SYS_RESIDENT, ignoring case and surrounding spaces, reads the
                // restricted set. Any other code also gets the full table.
                if (medicalSystemCode == null || medicalSystemCode == "")
                {
                    sql = "select NAME00,VALUE0 from XT_XTCS00";
                }
                else if (medicalSystemCode.Trim().ToLower() == MedicalSystemCode.SYS_RESIDENT.Trim().ToLower())
                {
                    // In LIKE, the underscore matches any single character, so 'ZS_%' accepts any
                    // name that starts with ZS and has at least one more character, not only names
                    // with a literal underscore. The IN list adds the named entries whatever their
                    // prefix.
                    sql = "select NAME00,VALUE0 from XT_XTCS00 where (NAME00 like 'ZS_%') or (NAME00 like 'HT_%') or (NAME00 like 'XT_%') "
                        + "or (NAME00 in ('YS_PACSTWBGWZ','BQ_YPMCLB','XT_YHDLMMYXTS','XT_YHMMZDCSCS','DLXTMMXQ','YS_FYJKURL','YS_SFDYAMJK','YS_SFXMKQYY','BQ_LSCFSFBZ','YS_DKTSBRTS','ZS_HISJK','ZS_HISJKSERVICEURL','BQ_SFQYYCYDJ','WZ_SFKSKCWZTYWZYKSXH'))";
                }
                else
                {
                    sql = "select NAME00,VALUE0 from XT_XTCS00";
                }

                ds = OracleDataAccess.ExecuteDataSet(sql);
                // Keys are the trimmed NAME00 values. Dictionary.Add throws ArgumentException when
                // two rows trim to the same name, and that fails the whole read through the catch.
                foreach (DataRow row in ds.Tables[0].Rows)
                {
                    dic.Add(Convert.ToString(row["NAME00"]).Trim(), Convert.ToString(row["VALUE0"]).Trim());
                }
            }
            catch (Exception e)
            {
                SystemUtil.LogError(e, "");
                throw e;
            }
            return dic;
        }

        /// <summary>
        /// 读取用户局部参数。
        /// </summary>
        public Dictionary<string, string> GetSystemUserPatameters(string userId)
        {
            Dictionary<string, string> dic = new Dictionary<string, string>();
            try
            {
                // Only these four names are fetched. A name with no row for this user is simply
                // absent from the result, so callers must check for the key before reading it.
                string sql = "select YGBH00,NAME00,VALUE0,BZ0000 from XT_YHCS00 where YGBH00= :UserId and NAME00 in ('HZSRF0','FZSRF0','RTNRUM','IPTDRT')";
                DbParameter[] os = new OracleParameter[] { new OracleParameter(":UserId", userId) };
                DataSet ds = OracleDataAccess.ExecuteDataSet(sql, os);
                foreach (DataRow row in ds.Tables[0].Rows)
                {
                    // A user holding the same parameter name twice makes Add throw, and the
                    // exception is logged and rethrown.
                    dic.Add(Convert.ToString(row["NAME00"]).Trim(), Convert.ToString(row["VALUE0"]).Trim());
                }
            }
            catch (Exception e)
            {
                SystemUtil.LogError(e, "");
                throw e;
            }
            return dic;
        }

        /// <summary>
        /// 读取用户参数。
        /// </summary>
        public Dictionary<string, string> GetUserPatameters(int userId)
        {
            string sql = "";
            DataSet ds = null;
            Dictionary<string, string> dic = new Dictionary<string, string>();

            try
            {
                // The integer is appended as text, so userId 1024 gives "...where YGBH00=1024".
                // Unlike GetSystemUserPatameters, this returns every parameter the user has, not
                // just four.
                sql = "select NAME00,VALUE0 from XT_YHCS00 where YGBH00=" + userId;

                ds = OracleDataAccess.ExecuteDataSet(sql);
                foreach (DataRow row in ds.Tables[0].Rows)
                {
                    // As in the other readers, a duplicate trimmed name makes Add throw and ends
                    // the call in the catch.
                    dic.Add(Convert.ToString(row["NAME00"]).Trim(), Convert.ToString(row["VALUE0"]).Trim());
                }
            }
            catch (Exception e)
            {
                SystemUtil.LogError(e, "");
                throw e;
            }
            return dic;
        }
/// <summary>
        /// 读取用户职称和结算等级信息。
        /// </summary>
        public Dictionary<string, string> GetSystemUserDoctorType()
        {
            Dictionary<string, string> dic = new Dictionary<string, string>();
            try
            {
                // Each doctor-type code YSLB00 is mapped to its YSDJ00 value. Rows are read in
                // YSDJ00 order, and a repeated YSLB00 makes Add throw.
                string sql = "select YSLB00,YSDJ00 from BM_YSLB00 order by YSDJ00";
                DataSet ds = OracleDataAccess.ExecuteDataSet(sql);
                foreach (DataRow row in ds.Tables[0].Rows)
                {
                    dic.Add(Convert.ToString(row["YSLB00"]).Trim(), Convert.ToString(row["YSDJ00"]).Trim());
                }
            }
            catch (Exception e)
            {
                SystemUtil.LogError(e, "");
                throw e;
            }
            return dic;
        }
        #endregion
        /// <summary>
        /// 读取用户拥有模块。
        /// </summary>
        public Dictionary<string, string> GetSystemUserModule(int userId)
        {
        string sql = "";
            DataSet ds = null;
            Dictionary<string, string> dic = new Dictionary<string, string>();

            try
            {
                // The join links a user's groups to group rights and then to modules. It keeps
                // only modules whose internal name contains ZS, any one character and then V (the
                // underscore is a wildcard), and whose trimmed system code is 'V'. GROUP BY
                // collapses a module reached through several groups into one row, so Add fails
                // only when one internal name has two different display names.
                sql = " select MKNBMC,MKWBMC from XT_YHZB00 a,XT_ZBQX00 b,xt_xtmk00 c "
                        + " where a.zbdm00=b.zbdm00 and b.mkdm00=c.mkdm00 and mknbmc like '%ZS_V%' and trim(c.XTDM00)='V' and  a.YGBH00="+userId+"  " 
                        + " group by MKNBMC,MKWBMC ";

                ds = OracleDataAccess.ExecuteDataSet(sql);
                foreach (DataRow row in ds.Tables[0].Rows)
                {
                    dic.Add(Convert.ToString(row["MKNBMC"]).Trim(), Convert.ToString(row["MKWBMC"]).Trim());
                }
            }
            catch (Exception e)
            {
                SystemUtil.LogError(e, "");
                throw e;
            }
            return dic;
        }
        /// <summary>
        /// 是否为主院区
        /// </summary>
        public bool IsMainHospital()
        {
            // Any Type other than "2" counts as main; with Type "2", only Id "A" in any case does.
            // For example, Type "1" with Id "B" gives true, Type "2" with Id "a" gives true, and
            // Type "2" with Id "B" gives false. SystemUtil.HospitalInfo must be non-null, and its
            // Id must be non-null when Type is "2".
            bool isMain = false;

            if (SystemUtil.HospitalInfo.Type != "2")
                isMain = true;
            else if (SystemUtil.HospitalInfo.Id.ToUpper() == "A")
                isMain = true;
            return isMain;
        }
        #region 获取计划功能模块基础表信息
        /// <summary>
        /// 获取计划功能模块基础表信息
        /// </summary>
        public System.Collections.ArrayList GetJc_fwjhgnList()
        {
            // The cache is replaced with an empty dictionary before the query runs, so if the
            // query or the mapping throws, fwjhgns stays empty instead of keeping old entries.
            // There is no try block, so exceptions reach the caller without being logged.
            SystemUtil.fwjhgns = new Dictionary<string, Medical.Entity.Common.Jc_fwjhgnExtDTO>();
            List<DbParameter> list_Parameters = new List<DbParameter>();
            System.Text.StringBuilder strSql = new System.Text.StringBuilder();
            // Only rows with zt0000 = '1' are read, and the parameter list passed along stays
            // empty.
            strSql.Append("select * from jc_fwjhgn where zt0000='1'");
            DataSet ds = OracleDataAccess.ExecuteDataSet(strSql.ToString(), list_Parameters.ToArray());
            System.Collections.ArrayList fwjhgnList = DataSetUtil.DataSetToList<Medical.Entity.Common.Jc_fwjhgnExtDTO>(ds);
            // A null or empty list skips filling the cache, which then stays empty, and that same
            // list, possibly null, is returned.
            if (fwjhgnList != null && fwjhgnList.Count>0)
            {
                foreach (Medical.Entity.Common.Jc_fwjhgnExtDTO itemData in fwjhgnList)
                {
                    // Entries are keyed by Jhid00. A duplicate id makes Add throw partway through,
                    // leaving the cache partly filled. The cache values and the returned list hold
                    // the same object references.
                    SystemUtil.fwjhgns.Add(itemData.Jhid00, itemData);
                }
            }
            return fwjhgnList;
        }
        #endregion
        #region 获取院区信息
        /// <summary>
        /// 获取院区信息
        /// </summary>
        public void GetYqxx()
        {

            // The address is read once here and bound to :Ip1 and :Ip2, while :LocalIp calls getIp
            // again.
            string ip = SystemUtil.getIp();
            List<DbParameter> list_Parameters = new List<DbParameter>();
            System.Text.StringBuilder strSql = new System.Text.StringBuilder();
            // SF_XT_GETYQSJ is called with selectors '0', '1' and '2', and the aliases yyid00,
            // yqmc00 and wdwbh0 are the column names DataSetToList receives for the DTO. Selecting
            // from dual produces exactly one row.
            strSql.Append("select SF_XT_GETYQSJ(:LocalIp,'0') yyid00,SF_XT_GETYQSJ(:Ip1,'1') yqmc00,");
            strSql.Append("SF_XT_GETYQSJ(:Ip2,'2') wdwbh0");
            strSql.Append(" from dual");
            list_Parameters.Add(new OracleParameter(":LocalIp", SystemUtil.getIp()));
            list_Parameters.Add(new OracleParameter(":Ip1", ip));
            list_Parameters.Add(new OracleParameter(":Ip2", ip));

            DataSet ds = OracleDataAccess.ExecuteDataSet(strSql.ToString(), list_Parameters.ToArray());
            System.Collections.ArrayList fwjhgnList = DataSetUtil.DataSetToList<com.obvivio.emr.model.emr.ext.Xt_yqipd0ExtDTO>(ds);
            // Only the first row is stored. With a null or empty result, SystemUtil.yqxx keeps
            // whatever it held before. Nothing is returned, so callers read SystemUtil.yqxx
            // afterwards.
            if (fwjhgnList != null && fwjhgnList.Count > 0)
            {
                SystemUtil.yqxx = fwjhgnList[0] as com.obvivio.emr.model.emr.ext.Xt_yqipd0ExtDTO;
                
            }
        }
        #endregion
    }
    #endregion
}
