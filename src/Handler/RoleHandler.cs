/*
 * Reads and writes role data in an Oracle database: roles, the modules each role may use, which
 * users hold which roles, and which departments a user may act on in each subsystem. Every method
 * builds its SQL, binds values as OracleParameter objects and runs it through OracleDataAccess,
 * using ExecuteDataSet for reads and ExecuteNoneQuery for writes, then copies rows of the first
 * result table onto entity objects. No state is kept between calls, and several readers issue one
 * extra query for every row they read. Most methods log a failure through SystemUtil.LogError and
 * then throw it again, so callers still see it.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OracleClient;
using System.Data.Common;

namespace Medical.Common.Handler
{
    /// <summary>
    /// Has no fields, so every method depends only on its arguments and on what is in the database
    /// at the time of the call.
    /// </summary>
    public class RoleHandler
    {
        /// <summary>
        /// 获取角色列表（含角色功能权限）
        /// </summary>
        public List<Medical.Entity.Common.RoleEntity> GetRoleList()
        {
            string strSql = "";
            DataSet ds = null;
            DataSet dsOther = null;
            List<Medical.Entity.Common.RoleEntity> roleList = null;
            try
            {
                // Reads every role with no filter, so an empty table gives an empty list rather
                // than null.
                strSql = "select ZBDM00,ZBMC00,ZBJB00 from XT_XTZB00";
                ds = Medical.Common.Data.OracleDataAccess.ExecuteDataSet(strSql);
                roleList = new List<Entity.Common.RoleEntity>();
                Medical.Entity.Common.RoleEntity role;
                DbParameter[] oraParaO;
                Medical.Entity.Common.RoleRightEntity roleRight;
                // Each role costs one extra query for its rights, so a table of 50 roles means 51
                // round trips.
                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    role = new Entity.Common.RoleEntity();
                    role.RoleId = Convert.ToString(dr["ZBDM00"]);
                    role.RoleName = Convert.ToString(dr["ZBMC00"]).Trim();
                    role.LevelCode = Convert.ToString(dr["ZBJB00"]).Trim();
                    roleList.Add(role);
                    // Only rights whose module appears in XT_CDBM00 under the SYS_RESIDENT system
                    // code are loaded. Because this is a plain join, a module listed more than
                    // once there for that code yields the same right more than once.
                    strSql = "select a.ZBDM00,a.MKDM00,a.XTDM00 from XT_ZBQX00 a,XT_CDBM00 b where a.ZBDM00=:RoleId and a.MKDM00=b.MKDM00 and b.XTDM00='" + Entity.Common.MedicalSystemCode.SYS_RESIDENT + "'";
                    oraParaO = new OracleParameter[1];
                    // The role id is bound as a fixed-length four-character value, matching the
                    // zero-padded four-digit ids that AddRole creates.
                    oraParaO[0] = new OracleParameter(":RoleId",OracleType.Char,4);
                    oraParaO[0].Value = role.RoleId;
                    dsOther = Medical.Common.Data.OracleDataAccess.ExecuteDataSet(strSql,oraParaO);
                    // RightList is always set, even when the role has no matching rights, so
                    // callers can loop over it without a null check.
                    role.RightList = new List<Medical.Entity.Common.RoleRightEntity>();
                    foreach (DataRow drOther in dsOther.Tables[0].Rows)
                    {
                        roleRight = new Entity.Common.RoleRightEntity();
                        roleRight.RoleId = Convert.ToString(drOther["ZBDM00"]);
                        roleRight.PlugInId = Convert.ToString(drOther["MKDM00"]);
                        roleRight.SubSystemId = Convert.ToString(drOther["XTDM00"]);
                        role.RightList.Add(roleRight);
                    }
                }
            }
            catch (Exception ex)
            {
                // Logs and rethrows, so a failure on any role discards the whole list and nothing
                // partial is returned.
                Util.SystemUtil.LogError(ex,"");
                throw ex;
            }
            return roleList;
        }
        /// <summary>
        /// 增加角色
        /// </summary>
        public Entity.Common.RoleEntity AddRole(string roleName) 
        {
            string strSql = "";
            int ZBDM00 = 0;
            string roleId = "";
            int ZBJB00 = 0;
            string levelCode = "";
            Entity.Common.RoleEntity role = new Entity.Common.RoleEntity();
            try
            {
                // The id and the level code come from two separate sequences, so they advance on
                // their own and need not be equal for a given role.
                ZBDM00 = CommonHandler.NextSequenceNumber("SQ_XT_XTZB00_ZBDM00");
                ZBJB00 = CommonHandler.NextSequenceNumber("SQ_XT_XTZB00_ZBJB00");
                roleId = Convert.ToString(ZBDM00);
                levelCode = Convert.ToString(ZBJB00);
                // Left-pads to four digits. For example, a sequence value of 37 gives "37",
                // Substring(0, 2) gives "00", and the result is "0037". This works for values up
                // to 9999; a five-digit value makes the length negative and Substring throws
                // before the insert runs.
                roleId = "0000".Substring(0,4-roleId.Length)+roleId;
                levelCode = "0000".Substring(0,4-levelCode.Length)+levelCode;
                strSql = "insert into XT_XTZB00(ZBDM00,ZBMC00,ZBJB00) values(:RoleId,:RoleName,:RoleLevel)";
                DbParameter[] oraPara = 
                {
                    new OracleParameter(":RoleId",roleId),
                    new OracleParameter(":RoleName",roleName),
                    new OracleParameter(":RoleLevel",levelCode)
                };
                // The role has no rights yet after this insert; rights are added separately
                // through AddRoleRight.
                Medical.Common.Data.OracleDataAccess.ExecuteNoneQuery(strSql,oraPara);
            }
            catch (Exception ex)
            {
                Util.SystemUtil.LogError(ex,"");
                throw ex;
            }
            // The entity is filled only after the insert has succeeded, because any failure is
            // rethrown above. The caller therefore receives the padded id and level code exactly
            // as they were stored.
            role.RoleId = roleId;
            role.RoleName = roleName;
            role.LevelCode = levelCode;
            return role;
        }
        /// <summary>
        /// 修改角色
        /// </summary>
        public void ChangeRole(string roleId, string roleName)
        {
            string strSql = "";
            try
            {
                // Only the name changes; the id and the level code keep the values that AddRole
                // gave them.
                strSql = "update XT_XTZB00 set ZBMC00=:RoleName where ZBDM00=:RoleId";
                DbParameter[] oraPara = 
                {
                    new OracleParameter(":RoleId",OracleType.Char,4),
                    new OracleParameter(":RoleName",roleName)
                };
                // The value is assigned after construction because this parameter is declared with
                // a type and a size (Char, 4) rather than built from a value.
                oraPara[0].Value = roleId;
                Medical.Common.Data.OracleDataAccess.ExecuteNoneQuery(strSql,oraPara);
            }
            catch (Exception ex)
            {
                Util.SystemUtil.LogError(ex,"");
                throw ex;
            }
        }
        /// <summary>
        /// 删除角色
        /// </summary>
        public void RemoveRole(string roleId) 
        {
            string strSql = "";
            try
            {
                // Deletes only the row in XT_XTZB00. Rows in XT_ZBQX00 and XT_YHZB00 that use this
                // id are not touched by this statement.
                strSql = "delete from XT_XTZB00 where ZBDM00=:RoleId";
                DbParameter[] oraPara = 
                {
                    new OracleParameter(":RoleId",roleId)
                };
                Medical.Common.Data.OracleDataAccess.ExecuteNoneQuery(strSql,oraPara);
            }
            catch (Exception ex)
            {
                Util.SystemUtil.LogError(ex,"");
                throw ex;
            }
        }
        /// <summary>
        /// 增加角色权限
        /// </summary>
        public void AddRoleRight(string roleId, string pluginId, string subSystemId)
        {
            string strSql = "";
            DataSet ds = null;
            try
            {
                // The existence check uses the role and the module only, so a second call for the
                // same pair with a different subSystemId inserts nothing and leaves the stored
                // subsystem as it was.
                strSql = "select * from XT_ZBQX00 where ZBDM00=:RoleId and MKDM00=:PluginId";
                DbParameter[] oraPara = 
                {
                    new OracleParameter(":RoleId",roleId),
                    new OracleParameter(":PluginId",pluginId)
                };
                ds = Medical.Common.Data.OracleDataAccess.ExecuteDataSet(strSql,oraPara);
                // Inserting only when no row matches makes a repeated call for the same role and
                // module do nothing. The check and the insert are two separate calls with nothing
                // joining them.
                if (ds.Tables[0].Rows.Count == 0)
                {
                    strSql = "insert into XT_ZBQX00(ZBDM00,MKDM00,XTDM00) values(:RoleId,:PluginId,:SubSystemId)";
                    // A new array is needed because the insert binds three values, while the
                    // select used two.
                    oraPara = new OracleParameter[3];
                    oraPara[0] = new OracleParameter(":RoleId",roleId);
                    oraPara[1] = new OracleParameter(":PluginId",pluginId);
                    oraPara[2] = new OracleParameter(":SubSystemId",subSystemId);
                    Medical.Common.Data.OracleDataAccess.ExecuteNoneQuery(strSql,oraPara);
                }
            }
            catch (Exception ex)
            {
                Util.SystemUtil.LogError(ex,"");
                throw ex;
            }
        }
        /// <summary>
        /// 删除角色权限
        /// </summary>
        public void RemoveRoleRight(string roleId)
        {
            string strSql = "";
            try
            {
                // Removes every right of the role that is tagged with SYS_RESIDENT and keeps
                // rights tagged with other subsystems. This is the same subset that GetRoleList
                // loads.
                strSql = "delete from XT_ZBQX00 where ZBDM00=:RoleId and XTDM00='"+Entity.Common.MedicalSystemCode.SYS_RESIDENT+"'";
                DbParameter[] oraPara = 
                {
                    new OracleParameter(":RoleId",roleId)
                };
                Medical.Common.Data.OracleDataAccess.ExecuteNoneQuery(strSql,oraPara);
            }
            catch (Exception ex)
            {
                Util.SystemUtil.LogError(ex,"");
                throw ex;
            }
        }
        /// <summary>
        /// 获取角色功能权限
        /// </summary>
        public List<Medical.Entity.Common.RoleRightEntity> GetRoleRightList(string roleId)
        {
            string strSql = "";
            DataSet ds = null;
            List<Medical.Entity.Common.RoleRightEntity> roleRightList = new List<Medical.Entity.Common.RoleRightEntity>();
            try
            {
                // Unlike GetRoleList, no subsystem filter is applied here, so rights from every
                // subsystem are returned.
                strSql = "select ZBDM00,MKDM00,XTDM00 from XT_ZBQX00 where ZBDM00=:RoleId";
                DbParameter[] oraPara = 
                {
                    new OracleParameter(":RoleId",roleId)
                };
                ds = Medical.Common.Data.OracleDataAccess.ExecuteDataSet(strSql,oraPara);
                Medical.Entity.Common.RoleRightEntity roleRight;
                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    roleRight = new Entity.Common.RoleRightEntity();
                    roleRight.RoleId = Convert.ToString(dr["ZBDM00"]);
                    roleRight.PlugInId = Convert.ToString(dr["MKDM00"]);
                    roleRight.SubSystemId = Convert.ToString(dr["XTDM00"]);
                    roleRightList.Add(roleRight);
                }
            }
            catch (Exception ex)
            {
                Util.SystemUtil.LogError(ex,"");
                throw ex;
            }
            return roleRightList;
        }
        /// <summary>
        /// 通过用户获取角色列表
        /// </summary>
        public List<Medical.Entity.Common.RoleEntity> GetRoleListByUser(int userId)
        {
            string strSql = "";
            DataSet ds = null;
            List<Medical.Entity.Common.RoleEntity> roleList = new List<Medical.Entity.Common.RoleEntity>() ;
            try
            {
                // Joins membership rows to role rows, so a membership that points at a role no
                // longer in XT_XTZB00 is left out. A user with no roles gets an empty list.
                strSql = "select YGBH00,XT_YHZB00.ZBDM00,ZBMC00,KSRQ00,KSSJ00,JSRQ00,JSSJ00 from XT_YHZB00,XT_XTZB00 where YGBH00=:UserId and XT_YHZB00.ZBDM00=XT_XTZB00.ZBDM00";
                DbParameter[] oraPara = 
                {
                    new OracleParameter(":UserId",userId)
                };
                ds = Medical.Common.Data.OracleDataAccess.ExecuteDataSet(strSql,oraPara);
                Medical.Entity.Common.RoleEntity role;
                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    // LevelCode is not selected and so is not set. The validity dates and times
                    // are kept as trimmed strings, exactly as stored.
                    role = new Entity.Common.RoleEntity();
                    role.RoleId = Convert.ToString(dr["ZBDM00"]);
                    role.RoleName = Convert.ToString(dr["ZBMC00"]).Trim();
                    role.BeginDate = Convert.ToString(dr["KSRQ00"]).Trim();
                    role.BeginTime = Convert.ToString(dr["KSSJ00"]).Trim();
                    role.EndDate = Convert.ToString(dr["JSRQ00"]).Trim();
                    role.EndTime = Convert.ToString(dr["JSSJ00"]).Trim();
                    roleList.Add(role);
                }
            }
            catch (Exception ex)
            {
                Util.SystemUtil.LogError(ex,"");
                throw ex;
            }
            return roleList;
        }
        /// <summary>
        /// 指定科室人员及角色的搜索
        /// </summary>
        public List<Medical.Entity.Common.UserEntity> GetUserAndRoleByDept(int deptId)
        {
            // Has no try/catch of its own; failures are logged inside GetRoleListByUser or by
            // whatever UserHandler does, and then propagate.
            UserHandler ha = new UserHandler();
            List<Medical.Entity.Common.UserEntity> userList = ha.GetUserListByDept(deptId);
            // One role query is run per user in the department, and each role list is written onto
            // the user objects that UserHandler returned.
            foreach (Medical.Entity.Common.UserEntity user in userList)
            {
                user.RoleList = GetRoleListByUser(user.UserId);
            }
            return userList;
        }
        /// <summary>
        /// 指定角色人员及角色的搜索
        /// </summary>
        public List<Medical.Entity.Common.UserEntity> GetUserAndRoleByRole(string roleId)
        {
            string strSql = "";
            DataSet ds = null;
            List<Medical.Entity.Common.UserEntity> userList = new List<Medical.Entity.Common.UserEntity>();
            try
            {
                // Inner joins mean a member is returned only when both the user row and the
                // department row exist.
                strSql = "select a.YGBH00,ZWXM00,XB0000,XKH000,c.BMBH00,BH0000,BMMC00 from " +
                    "BM_YGBM00 a inner join XT_YHZB00 b on a.YGBH00=b.YGBH00 " +
                    "inner join BM_BMBM00 c on a.BMBH00=c.BMBH00 where b.ZBDM00=:RoleId";
                DbParameter[] oraPara = 
                {
                    new OracleParameter(":RoleId",roleId)
                };
                ds = Medical.Common.Data.OracleDataAccess.ExecuteDataSet(strSql,oraPara);
                Medical.Entity.Common.UserEntity user;
                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    user = new Entity.Common.UserEntity();
                    // Department is created before its fields are set, because the entity is built
                    // here from scratch.
                    user.Department = new Entity.Common.DepartmentEntity();
                    user.UserId = Convert.ToInt32(dr["YGBH00"]);
                    user.UserName = Convert.ToString(dr["ZWXM00"]).Trim();
                    user.Gender = Convert.ToString(dr["XB0000"]).Trim();
                    user.CardNumber = Convert.ToString(dr["XKH000"]).Trim();
                    user.Department.DeptId = Convert.ToInt32(dr["BMBH00"]);
                    user.Department.DeptCode = Convert.ToString(dr["BH0000"]).Trim();
                    user.Department.DeptName = Convert.ToString(dr["BMMC00"]).Trim();
                    // Each user gets all of their roles, not only the role that was searched for,
                    // and this costs one more query per member.
                    user.RoleList = GetRoleListByUser(user.UserId);
                    userList.Add(user);
                }
            }
            catch (Exception ex)
            {
                Util.SystemUtil.LogError(ex,"");
                throw ex;
            }
            return userList;
        }
        /// <summary>
        /// 获取与指定权限匹配的符合条件的人员列表
        /// </summary>
        public List<Medical.Entity.Common.UserEntity> GetUserListByRight(string rightName,int deptId)
        {
            string strSql = "";
            DataSet ds = null;
            List<Medical.Entity.Common.UserEntity> userList = new List<Medical.Entity.Common.UserEntity>();
            try
            {
                // The chain goes from the module (by MKNBMC), through the role rights and the role
                // memberships, to the users. A user who holds the right through two roles
                // therefore appears twice, because there is no DISTINCT.
                strSql = "select d.YGBH00,d.ZWXM00,d.XB0000,d.XKH000,d.BMBH00 from " +
                    "XT_XTMK00 a inner join XT_ZBQX00 b on a.MKDM00=b.MKDM00 " +
                    "inner join XT_YHZB00 c on b.ZBDM00=c.ZBDM00 " +
                    "inner join BM_YGBM00 d on c.YGBH00=d.YGBH00 where a.MKNBMC=:RightName";
                // A deptId of 0 means no department filter. Any other value limits the result to
                // that department. For example, 12 appends " and d.BMBH00=12", written as integer
                // text.
                if (deptId != 0)
                    strSql += " and d.BMBH00=" + deptId.ToString();
                DbParameter[] oraPara = 
                {
                    new OracleParameter(":RightName",(object)rightName ?? DBNull.Value)
                };
                ds = Medical.Common.Data.OracleDataAccess.ExecuteDataSet(strSql,oraPara);
                Medical.Entity.Common.UserEntity user;
                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    user = new Entity.Common.UserEntity();
                    // Only DeptId is filled on the department, and RoleList is left unset, unlike
                    // in GetUserAndRoleByRole.
                    user.Department = new Entity.Common.DepartmentEntity();
                    user.UserId = Convert.ToInt32(dr["YGBH00"]);
                    user.UserName = Convert.ToString(dr["ZWXM00"]).Trim();
                    user.Gender = Convert.ToString(dr["XB0000"]).Trim();
                    user.CardNumber = Convert.ToString(dr["XKH000"]).Trim();
                    user.Department.DeptId = Convert.ToInt32(dr["BMBH00"]);
                    userList.Add(user);
                }
            }
            catch (Exception ex)
            {
                Util.SystemUtil.LogError(ex,"");
                throw ex;
            }
            return userList;
        }
        /// <summary>
        /// 增加角色成员
        /// </summary>
        public void AddRoleMember(int userId, Medical.Entity.Common.RoleEntity role)
        {
            string strSql = "";
            try
            {
                // The role supplies only its id and the membership's begin and end date and time
                // strings; its name and level are not stored here.
                strSql = "insert into XT_YHZB00(YGBH00,ZBDM00,KSRQ00,KSSJ00,JSRQ00,JSSJ00) values(:UserId,:RoleId,:BeginDate,:BeginTime,:EndDate,:EndTime)";
                DbParameter[] oraPara = 
                {
                    new OracleParameter(":UserId",userId),
                    new OracleParameter(":RoleId",role.RoleId),
                    new OracleParameter(":BeginDate",role.BeginDate),
                    new OracleParameter(":BeginTime",role.BeginTime),
                    new OracleParameter(":EndDate",role.EndDate),
                    new OracleParameter(":EndTime",role.EndTime)
                };
                Medical.Common.Data.OracleDataAccess.ExecuteNoneQuery(strSql,oraPara);
            }
            catch (Exception ex)
            {
                Util.SystemUtil.LogError(ex,"");
                throw ex;
            }
        }
        /// <summary>
        /// 删除角色成员
        /// </summary>
        public void RemoveRoleMember(string roleId, int userId)
        {
            string strSql = "";

            try
            {
                // Both keys are required, so only this user's membership in this one role is
                // removed; the user's other roles are kept.
                strSql = "delete from XT_YHZB00 where ZBDM00=:RoleId and YGBH00=:UserId";
                DbParameter[] oraPara = 
                {
                    new OracleParameter(":RoleId",roleId),
                    new OracleParameter(":UserId",userId)
                };
                Medical.Common.Data.OracleDataAccess.ExecuteNoneQuery(strSql,oraPara);
            }
            catch (Exception ex)
            {
                Util.SystemUtil.LogError(ex,"");
                throw ex;
            }
        }
        /// <summary>
        /// 获取某个用户指定子系统的部门权限
        /// </summary>
        public List<Medical.Entity.Common.DepartmentRightEntity> GetUserDeptRightList(int userId, string systemId)
        {
            DataSet ds = null;
            string strSql = "";
            List<Medical.Entity.Common.DepartmentRightEntity> retList = new List<Medical.Entity.Common.DepartmentRightEntity>();
            try
            {
                // Results are ordered by the department's BH0000 code, so callers receive the
                // departments in that code order rather than in insertion order.
                strSql = "select YGBH00,XTDM00,XT_YHBMQX.BMBH00,KSRQ00,KSSJ00,JSRQ00,JSSJ00,BMMC00,BM_BMBM00.BMXZ00 " +
                    "from XT_YHBMQX,BM_BMBM00 where YGBH00=:UserId and XTDM00=:SystemId " +
                    "and XT_YHBMQX.BMBH00=BM_BMBM00.BMBH00 order by BM_BMBM00.BH0000";
                DbParameter[] oraPara = 
                {
                    new OracleParameter(":UserId",userId),
                    new OracleParameter(":SystemId",systemId)
                };
                ds = Medical.Common.Data.OracleDataAccess.ExecuteDataSet(strSql,oraPara);
                Medical.Entity.Common.DepartmentRightEntity retDeptRight;
                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    // Each row becomes one DepartmentRightEntity, carrying the department name and
                    // BMXZ00 from BM_BMBM00 alongside the validity strings from XT_YHBMQX.
                    retDeptRight = new Entity.Common.DepartmentRightEntity();
                    retDeptRight.UserId = Convert.ToInt32(dr["YGBH00"]);
                    retDeptRight.SystemId = Convert.ToString(dr["XTDM00"]);
                    retDeptRight.DeptId = Convert.ToInt32(dr["BMBH00"]);
                    retDeptRight.DeptName = Convert.ToString(dr["BMMC00"]).Trim();
                    retDeptRight.BeginDate = Convert.ToString(dr["KSRQ00"]).Trim();
                    retDeptRight.BeginTime = Convert.ToString(dr["KSSJ00"]).Trim();
                    retDeptRight.EndDate = Convert.ToString(dr["JSRQ00"]).Trim();
                    retDeptRight.EndTime = Convert.ToString(dr["JSSJ00"]).Trim();
                    retDeptRight.Bmxz00 = Convert.ToString(dr["BMXZ00"]).Trim();
                    retList.Add(retDeptRight);
                }
            }
            catch (Exception ex)
            {
                Util.SystemUtil.LogError(ex,"");
                throw ex;
            }
            return retList;
        }
        /// <summary>
        /// 获取某个用户指定子系统的部门权限
        /// </summary>
        public List<Medical.Entity.Common.DepartmentRightEntity> GetUserDeptRightList(string userCardNumber, string systemId)
        {
            DataSet ds = null;
            string strSql = "";
            List<Medical.Entity.Common.DepartmentRightEntity> retList = new List<Medical.Entity.Common.DepartmentRightEntity>();
            try
            {
                // The user is found by card number instead of id. Both sides are uppercased, so
                // the match ignores case. Unlike the id overload, rows are limited to departments
                // whose CZBZ00 is '0' or '1', and they are ordered by PLXH00 first and then by
                // BH0000.
                strSql = "select XT_YHBMQX.YGBH00,XTDM00,XT_YHBMQX.BMBH00,KSRQ00,KSSJ00,JSRQ00,JSSJ00,BMMC00,BM_BMBM00.BMXZ00 " +
                "from XT_YHBMQX,BM_BMBM00,BM_YGBM00 where UPPER(BM_YGBM00.XKH000)=:UserCardNumber and XTDM00=:SystemId " +
                "and XT_YHBMQX.BMBH00=BM_BMBM00.BMBH00 and XT_YHBMQX.YGBH00=BM_YGBM00.YGBH00 and BM_BMBM00.CZBZ00 in('0','1') order by XT_YHBMQX.PLXH00,BM_BMBM00.BH0000 ";
                DbParameter[] oraPara = 
                {
                    new OracleParameter(":UserCardNumber",userCardNumber.ToUpper()),
                    new OracleParameter(":SystemId",systemId)
                };
                ds = Medical.Common.Data.OracleDataAccess.ExecuteDataSet(strSql, oraPara);
                Medical.Entity.Common.DepartmentRightEntity retDeptRight;
                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    retDeptRight = new Entity.Common.DepartmentRightEntity();
                    // YGBH00 is taken from XT_YHBMQX, so the entity gets the user id even though
                    // the caller supplied only a card number.
                    retDeptRight.UserId = Convert.ToInt32(dr["YGBH00"]);
                    retDeptRight.SystemId = Convert.ToString(dr["XTDM00"]);
                    retDeptRight.DeptId = Convert.ToInt32(dr["BMBH00"]);
                    retDeptRight.DeptName = Convert.ToString(dr["BMMC00"]).Trim();
                    retDeptRight.BeginDate = Convert.ToString(dr["KSRQ00"]).Trim();
                    retDeptRight.BeginTime = Convert.ToString(dr["KSSJ00"]).Trim();
                    retDeptRight.EndDate = Convert.ToString(dr["JSRQ00"]).Trim();
                    retDeptRight.EndTime = Convert.ToString(dr["JSSJ00"]).Trim();
                    retDeptRight.Bmxz00 = Convert.ToString(dr["BMXZ00"]).Trim();
                    retList.Add(retDeptRight);
                }
            }
            catch (Exception ex)
            {
                Util.SystemUtil.LogError(ex, "");
                throw ex;
            }
            return retList;
        }
        /// <summary>
        /// 增加用户的部门权限
        /// </summary>
        public void AddUserDeptRight(Medical.Entity.Common.DepartmentRightEntity deptRight)
        {
            string strSql = "";
            try
            {
                // Every field of the entity is written as given, with nothing checked first.
                // Whether a duplicate user, system and department row is refused depends on the
                // table itself.
                strSql = "insert into XT_YHBMQX(YGBH00,XTDM00,BMBH00,KSRQ00,KSSJ00,JSRQ00,JSSJ00) " +
                    "values(:UserId,:SystemId,:DeptId,:BeginDate,:BeginTime,:EndDate,:EndTime)";
                DbParameter[] oraPara = 
                {
                    new OracleParameter(":UserId",deptRight.UserId),
                    new OracleParameter(":SystemId",deptRight.SystemId),
                    new OracleParameter(":DeptId",deptRight.DeptId),
                    new OracleParameter(":BeginDate",deptRight.BeginDate),
                    new OracleParameter(":BeginTime",deptRight.BeginTime),
                    new OracleParameter(":EndDate",deptRight.EndDate),
                    new OracleParameter(":EndTime",deptRight.EndTime)
                };
                Medical.Common.Data.OracleDataAccess.ExecuteNoneQuery(strSql,oraPara);
            }
            catch (Exception ex)
            {
                Util.SystemUtil.LogError(ex,"");
                throw ex;
            }
        }
        /// <summary>
        /// 删除用户的部门权限
        /// </summary>
        public void RemoveUserDeptRight(Medical.Entity.Common.DepartmentRightEntity deptRight)
        {
            string strSql = "";
            try
            {
                // Rows are matched on user, system and department only, so every right for that
                // triple is deleted whatever its begin or end date and time.
                strSql = "delete from XT_YHBMQX where YGBH00=:UserId and XTDM00=:SystemId " +
                    "and BMBH00=:DeptId";
                DbParameter[] oraPara = 
                {
                    new OracleParameter(":UserId",deptRight.UserId),
                    new OracleParameter(":SystemId",deptRight.SystemId),
                    new OracleParameter(":DeptId",deptRight.DeptId)
                };
                Medical.Common.Data.OracleDataAccess.ExecuteNoneQuery(strSql,oraPara);
            }
            catch (Exception ex)
            {
                Util.SystemUtil.LogError(ex,"");
                throw ex;
            }
        }
    }
}
