/*
 * Authenticates users and reads or updates their records in BM_YGBM00 and related tables. Login
 * finds the employee by card number and encrypted password, loads the user through GetUserById,
 * and attaches roles, each role's rights and the department rights through RoleHandler. Only then
 * does it store the result in SystemUtil.LoginUser, which Logout clears. ReLogin goes through
 * Start.Common.SysLogin instead, passing the shared OracleDataAccess connection and command by
 * reference. Three password schemes appear: OtherTool.Encrypt for the login password,
 * SysLogin.EnPassWord keyed on the user id for the sub-password, and CreateMD5's Base64 digest for
 * BM_GFHGL0. Each change matches the old password in its WHERE clause and reports success by the
 * affected row count.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Medical.Entity.Common;
using System.Data;
using Medical.Common.Data;
using Medical.Common.Util;
using System.Data.OracleClient;
using System.Data.Common;
using System.Security.Cryptography;
using Microsoft.Win32;

namespace Medical.Common.Handler
{
    #region 用户相关的Handler类
    public class UserHandler
    {
        #region 登录系统
        /// <summary>
        /// 登录系统
        /// </summary>
        /// <param name="cardNumber">IC卡号</param>
        /// <param name="password">密码</param>
        public void Login(string cardNumber, string password) {
            string sql = "";
            DataSet ds = null;
            DbParameter[] os = null;
            Exception ex = null;
            UserEntity user = null;
            RoleHandler rhdl = new RoleHandler();
            int userId = 0;
            try
            {
                // The plain password is encrypted with OtherTool.Encrypt before binding, so the
                // match is against the stored encrypted value.
                sql = "select YGBH00 from BM_YGBM00 where XKH000=:CardNumber and DLMM00=:Password";

                os = new OracleParameter[] { new OracleParameter(":CardNumber", cardNumber),
                                              new OracleParameter(":Password", OtherTool.Encrypt(password))
                                           };
                ds = OracleDataAccess.ExecuteDataSet(sql, os);
                // When no row matches, a CustomedException with the message is thrown. The catch
                // below rethrows it without logging.
                if (ds.Tables[0].Rows.Count == 0)
                {
                    ex = new CustomedException("用户名或者密码错误！");
                    throw ex;
                }
                
                // If several employees share the card number and password, the first row returned
                // is used.
                userId = Convert.ToInt32(ds.Tables[0].Rows[0]["YGBH00"]);
                // GetUserById returns an empty entity rather than null when no row exists, so the
                // assignments below always have an object to work on.
                user = this.GetUserById(userId);
                user.RoleList = rhdl.GetRoleListByUser(userId);
                // Rights are loaded after the role list, with one query per role, so a user with
                // three roles costs one role-list query plus three rights queries.
                foreach (RoleEntity role in user.RoleList)
                {
                    role.RightList = rhdl.GetRoleRightList(role.RoleId);
                }
                // Department rights are loaded only for the SYS_RESIDENT system code.
                user.DeptRightList = rhdl.GetUserDeptRightList(userId, MedicalSystemCode.SYS_RESIDENT);
                // LoginUser is assigned last, so any failure above leaves the previous LoginUser
                // unchanged.
                SystemUtil.LoginUser = user;
            }
            catch (Exception e)
            {
                throw e;
            }
        }
        public bool ReLogin(string cardNumber, string password)
        {
            DoctorHandler doctorHandler = new DoctorHandler();

            try
            {
                // The connection and command are passed by ref, so any reassignment LoginSys makes
                // is seen by later OracleDataAccess calls, and SystemUtil.loginUserType is passed
                // the same way. The returned value is used as the employee id.
                int employeeId = Start.Common.SysLogin.SysLogin.LoginSys(ref OracleDataAccess.connection, ref OracleDataAccess.command, cardNumber.ToString(), password, MedicalSystemCode.SYS_RESIDENT, MedicalSystemCode.SYS_RESIDENTCaption, ref SystemUtil.loginUserType, SystemUtil.dataSource);

                // Success requires a doctor record for that id; a null result gives false.
                // SystemUtil.LoginUser is not changed by this method.
                DoctorEntity newDoctorEntity = doctorHandler.GetDoctorById(employeeId);

                if (newDoctorEntity == null)
                {
                    return false;
                }
                return true;
            }
            catch (Exception ex)
            {
                SystemUtil.LogError(ex, "");
                throw ex;
            }

        }
        #endregion

        #region 修改用户密码
        public bool ChangePassword(int userId, string oldPwd, string newPwd)
        {
            string sql = "";
            DbParameter[] os = null;

            try
            {
                // Because the WHERE clause includes the old password, a wrong old password updates
                // zero rows and yields false instead of an exception. MMQRRQ is set to the current
                // date as eight-digit yyyyMMdd text.
                sql = "update BM_YGBM00 set DLMM00=:NewPwd,MMQRRQ=:Mmxgrq where YGBH00=:UserId and DLMM00=:OldPwd";
                // System.Data.OracleClient binds parameters by name, so the array order need not
                // follow the SQL. :OldPwd is declared as a fixed-length Char of size 40 holding
                // the encrypted old password, while the others take their type from the value.
                os = new OracleParameter[]{ 
                new OracleParameter(":NewPwd",OtherTool.Encrypt(newPwd)),
                new OracleParameter(":UserId",userId), 
                new OracleParameter(":OldPwd",OracleType.Char,40,ParameterDirection.Input,"",DataRowVersion.Default,false,OtherTool.Encrypt(oldPwd)), 
                new OracleParameter(":Mmxgrq",DateTime.Now.ToString("yyyyMMdd"))
        };
                int result = OracleDataAccess.ExecuteNoneQuery(sql, os);
                // Any affected row count above zero counts as success.
                if (result > 0)
                    return true;
                else
                    return false;
            }
            catch (Exception ex)
            {
                SystemUtil.LogError(ex, "");
                throw ex;
            }
        }

        /// <summary>
        /// 修改医生子密码
        /// </summary>
        public bool ChangeSubPassword(int userId, string oldPwd, string newPwd)
        {
            string sql = "";
            DbParameter[] os = null;

            try
            {
                // The new password is encrypted with the login-password scheme only so it can be
                // used in the check below.
                string newPassWord = OtherTool.Encrypt(newPwd);
                // If the new sub-password, encrypted like a login password, equals the user's
                // current DLMM00, the method returns false before any update. This keeps the
                // sub-password from repeating the login password.
                sql = "select 1 from BM_YGBM00 where DLMM00=:NewPwd and YGBH00=:UserId";
                DbParameter[] checkParams = new OracleParameter[]{
                new OracleParameter(":NewPwd",newPassWord),
                new OracleParameter(":UserId",userId)
        };
                DataTable dt = OracleDataAccess.ExecuteDataSet(sql, checkParams).Tables[0];
                if (dt.Rows.Count > 0)
                {
                    return false;
                }
                // The update applies when no sub-password is set yet, in which case oldPwd is
                // ignored, or when the stored YHZMM0 equals EnPassWord(userId, oldPwd). A
                // mismatched old value or an unknown user updates nothing and returns false.
                sql = "update BM_YGBM00 set YHZMM0=:NewPwd,MMQRRQ=:Mmxgrq where YGBH00=:UserId and (YHZMM0 is null or YHZMM0=:OldPwd)";
                os = new OracleParameter[]{ 
                new OracleParameter(":NewPwd",Start.Common.SysLogin.SysLogin.EnPassWord(userId,newPwd)),
                new OracleParameter(":UserId",userId), 
                new OracleParameter(":OldPwd",OracleType.Char,40,ParameterDirection.Input,"",DataRowVersion.Default,false,Start.Common.SysLogin.SysLogin.EnPassWord(userId,oldPwd)), 
                new OracleParameter(":Mmxgrq",DateTime.Now.ToString("yyyyMMdd"))
        };
                int result = OracleDataAccess.ExecuteNoneQuery(sql, os);
                if (result > 0)
                    return true;
                else
                    return false;
            }
            catch (Exception ex)
            {
                SystemUtil.LogError(ex, "");
                throw ex;
            }
        }
        #endregion

        #region 退出系统
        /// <summary>
        /// 退出系统。
        /// </summary>
        public void Logout()
        {
            // This only clears the in-memory login; no database call is made.
            SystemUtil.LoginUser = null;
        }
        #endregion

        #region 通过科室查询相关人员
        /// <summary>
        /// 查询某个科室的相关人员
        /// </summary>
        /// <param name="deptId">科室Id</param>
        public List<UserEntity> GetUserListByDept(int deptId)
        {
            string sql = "";
            DataSet ds = null;
            List<UserEntity> ls = new List<UserEntity>();
            UserEntity user;

            try
            {
                // Employees whose CZBZ00 is '2' are excluded; rows with any other flag are
                // returned.
                sql = "select YGBH00,ZWXM00,XB0000,XKH000,BMBH00 from BM_YGBM00 where BMBH00=:DeptId and CZBZ00<>'2'";
                DbParameter[] os = new OracleParameter[] { new OracleParameter(":DeptId", deptId) };
                ds = OracleDataAccess.ExecuteDataSet(sql, os);
                foreach (DataRow row in ds.Tables[0].Rows)
                {
                    user = new UserEntity();
                    // Only DeptId is filled in the attached department; its other fields stay
                    // unset.
                    user.Department = new DepartmentEntity();
                    user.UserId = Convert.ToInt32(row["YGBH00"]);
                    user.UserName = Convert.ToString(row["ZWXM00"]).Trim();
                    user.Gender = Convert.ToString(row["XB0000"]).Trim();
                    user.CardNumber = Convert.ToString(row["XKH000"]).Trim();
                    user.Department.DeptId = Convert.ToInt32(row["BMBH00"]);
                    ls.Add(user);
                }

            }
            catch (Exception ex)
            {
                SystemUtil.LogError(ex, "");
                throw ex;
            }
            return ls;
        }
        #endregion

        #region 通过ID查询用户信息
        /// <summary>
        /// 通过ID查询用户信息
        /// </summary>
        public UserEntity GetUserById(int userId)
        {
            StringBuilder sql = new StringBuilder();
            DataSet ds = null;
            // This initial instance is returned unchanged when no row matches, and its DoctorType,
            // Department and Duty are not assigned here.
            UserEntity user = new UserEntity();
            try
            {
                // Columns that exist in more than one joined table are qualified with BM_YGBM00 so
                // they are not ambiguous. The left joins keep the employee row even when no type,
                // duty or department matches, and leave those columns null.
                sql.Append("select YGBH00,ZWXM00,XB0000,XKH000,BM_YGBM00.PYSM00,BM_YGBM00.WBSM00,BM_YGBM00.BMBH00,BMMC00,YGXZ00,CFJB00,GZDJ00,MZDJ00,DPDJ00,SJDJ00,BM_YGBM00.MRGHLB,BM_YGBM00.CZBZ00,BM_YGBM00.YSLB00,YSLBMC,YSDJ00,BM_YGBM00.ZWID00,ZWMC00,ZWDJ00");
                sql.Append(" from BM_YGBM00 left join BM_YSLB00 on BM_YGBM00.YSLB00=BM_YSLB00.YSLB00");
                sql.Append(" left join BM_YGZW00 on BM_YGBM00.ZWID00=BM_YGZW00.ZWID00");
                sql.Append(" left join BM_BMBM00 on BM_YGBM00.BMBH00=BM_BMBM00.BMBH00");
                // The integer is appended directly, so userId 1024 produces "where YGBH00=1024".
                sql.Append(" where YGBH00=").Append(userId);

                ds = OracleDataAccess.ExecuteDataSet(sql.ToString());
                if (ds.Tables[0].Rows.Count > 0)
                {
                    DataRow row = ds.Tables[0].Rows[0];
                    user = new UserEntity();
                    user.DoctorType = new DoctorTypeEntity();
                    user.Department = new DepartmentEntity();
                    user.Duty = new DutyEntity();
                    user.UserId = Convert.ToInt32(row["YGBH00"]);
                    user.UserName = Convert.ToString(row["ZWXM00"]).Trim();
                    user.Gender = Convert.ToString(row["XB0000"]).Trim();
                    user.CardNumber = Convert.ToString(row["XKH000"]).Trim();
                    user.PinyinCode = Convert.ToString(row["PYSM00"]).Trim();
                    user.WubiCode = Convert.ToString(row["WBSM00"]).Trim();
                    // BMBH00, CFJB00 and MRGHLB are converted without a DBNull check, so a null in
                    // any of them throws InvalidCastException and ends in the catch. DeptName is
                    // the only text field that is not trimmed.
                    user.Department.DeptId = Convert.ToInt32(row["BMBH00"]);
                    user.Department.DeptName = Convert.ToString(row["BMMC00"]);
                    user.UserAttribute = Convert.ToString(row["YGXZ00"]).Trim();
                    user.RecipeLevel = Convert.ToInt32(row["CFJB00"]);
                    user.CostlyLevel = Convert.ToString(row["GZDJ00"]).Trim();
                    user.AnaesthesiaLevel = Convert.ToString(row["MZDJ00"]).Trim();
                    user.PoisonLevel = Convert.ToString(row["DPDJ00"]).Trim();
                    user.NerveLevel = Convert.ToString(row["SJDJ00"]).Trim();
                    user.RegisterSort = Convert.ToInt32(row["MRGHLB"]);
                    user.State = Convert.ToString(row["CZBZ00"]).Trim();
                    user.DoctorType.TypeId = Convert.ToString(row["YSLB00"]).Trim();
                    user.DoctorType.TypeName = Convert.ToString(row["YSLBMC"]).Trim();
                    // These three columns come from left-joined tables and are null when there is
                    // no match, so DBNull is mapped to 0 instead of throwing.
                    user.DoctorType.TypeLevel = row["YSDJ00"] == DBNull.Value ? 0 : Convert.ToInt32(row["YSDJ00"]);
                    user.Duty.DutyId = row["ZWID00"] == DBNull.Value ? 0 : Convert.ToInt32(row["ZWID00"]);
                    user.Duty.DutyName = Convert.ToString(row["ZWMC00"]).Trim();
                    user.Duty.DutyLevel = row["ZWDJ00"] == DBNull.Value ? 0 : Convert.ToInt32(row["ZWDJ00"]);
                }
            }
            catch (Exception ex)
            {
                SystemUtil.LogError(ex, "");
                throw ex;
            }
            return user;
        }
        #endregion

        #region 通过职称级别获取医师
        /// <param name="deptId">科室ID</param>
        /// <param name="level">职称级别</param>
        public List<UserEntity> GetUserListByPositionLevel(int deptId, string level)
        {
            string sql = "";
            DataSet ds = null;
            List<UserEntity> ls = new List<UserEntity>();

            try
            {
                // The group member table is joined to its group on YSZID0, filtered by the group's
                // department and the member's XZJB00 level, and members with YSZT00 = '3' are
                // excluded.
                sql = "select a.YSBH00,a.YSXM00 from ZS_YSZMX0 a inner join ZS_YSZ000 b on a.YSZID0=b.YSZID0 where b.SSKSBH=:DeptId and a.XZJB00=:Level and YSZT00<>'3'";
                DbParameter[] os = new OracleParameter[] { new OracleParameter(":DeptId", deptId), new OracleParameter(":Level", level) };
                ds = OracleDataAccess.ExecuteDataSet(sql, os);
                if (ds.Tables[0].Rows.Count > 0)
                {
                    UserEntity user;
                    foreach (DataRow r in ds.Tables[0].Rows)
                    {
                        user = new UserEntity();
                        // Only the id and name are filled, and the name is not trimmed.
                        user.UserId = Convert.ToInt32(r["YSBH00"]);
                        user.UserName = Convert.ToString(r["YSXM00"]);
                        ls.Add(user);
                    }
                }
            }
            catch (Exception ex)
            {
                SystemUtil.LogError(ex, "");
                throw ex;
            }
            return ls;
        }
        #endregion

        #region 密码加密
        public string EnPassWord(int userId, string pass)
        {
            // This delegates to the same function ChangeSubPassword uses, so its output is in the
            // form stored in YHZMM0.
            return Start.Common.SysLogin.SysLogin.EnPassWord(userId, pass);
        }
        #endregion

        #region MD5加密
        public string CreateMD5(string password)
        {
            try
            {

                // Encoding.Default uses the system ANSI code page on .NET Framework, so non-ASCII
                // text can produce different bytes, and so a different hash, on machines with
                // different code pages. The 16-byte digest becomes a 24-character Base64 string
                // ending in "==".
                MD5 md5 = new MD5CryptoServiceProvider();
                byte[] bytesToHash = Encoding.Default.GetBytes(password);
                byte[] result = md5.ComputeHash(bytesToHash);
                string str = Convert.ToBase64String(result);
                return str;
            }
            catch (Exception)
            {
                
                // Any failure returns the input unchanged. For example, a null password makes
                // GetBytes throw ArgumentNullException, so null comes back and the error never
                // surfaces.
                return password;
            }
        }
        #endregion

        #region 修改子帐号密码
        public bool SubDocChangePassword(int userId, string oldPwd, string newPwd)
        {
            string sql = "";
            DbParameter[] os = null;

            try
            {
                string newPassWord = this.CreateMD5(newPwd);
                // The old password is matched through its MD5 Base64 form in MM0000. A wrong old
                // password or an unknown YSID00 updates nothing, and the method returns false.
                sql = "update BM_GFHGL0 set MM0000=:NewPwd where YSID00=:UserId and MM0000=:OldPwd";
                os = new OracleParameter[]{ 
                new OracleParameter(":NewPwd",this.CreateMD5(newPwd)),
                new OracleParameter(":UserId",userId), 
                new OracleParameter(":OldPwd",this.CreateMD5(oldPwd))
                
        };
                int result = OracleDataAccess.ExecuteNoneQuery(sql, os);
                if (result > 0)
                    return true;
                else
                    return false;
            }
            catch (Exception ex)
            {
                SystemUtil.LogError(ex, "");
                throw ex;
            }
        }
        #endregion 
    }
    #endregion
}
