/*
 * Tests RoleHandler, SystemHandler and ZS_HelpHandle against the signed-in test database. The
 * sign-in data already holds role 0001, user 1, department 101 (普通外科) and hospital 1001, and the
 * assertions build on those rows. Roles are created, granted rights and members, then removed in
 * reverse order; department rights are added and removed. Startup reads cover hospital, system,
 * parameter, module and plan lookups and the version entity. A final test reads the logged SQL to
 * show how the campus lookup is parameterised.
 */
using System;
using System.Linq;
using Medical.Common.Handler;
using Medical.Common.Util;
using Medical.Entity.Common;
using Xunit;

namespace Medical.Common.Tests.Handlers
{
    public class RoleAndSystemHandlerTests
    {
        [Fact]
        public void RolesGetRightsMembersAndDeptRights()
        {
            TestDb.SignIn();
            TestDb.Run("insert into XT_CDBM00 (MKDM00, XTDM00) values ('0102', 'V ')");
            TestDb.Run("insert into XT_XTMK00 (MKDM00, MKNBMC, XTDM00) values ('0102', 'ZS_V_QC', 'V ')");
            RoleHandler roles = new RoleHandler();
            RoleEntity role = roles.AddRole("质控员");
            // Role ids are four-digit strings, so the first new role follows the seeded 0001.
            Assert.Equal("0002", role.RoleId);
            roles.ChangeRole(role.RoleId, "质控医生");
            // The same right is granted twice, and 0999 has no XT_XTMK00 module row.
            roles.AddRoleRight(role.RoleId, "0102", "V ");
            roles.AddRoleRight(role.RoleId, "0102", "V ");
            roles.AddRoleRight(role.RoleId, "0999", "V ");
            RoleEntity listed = roles.GetRoleList().Single(r => r.RoleId == role.RoleId);
            Assert.Equal("质控医生", listed.RoleName);
            Assert.Equal(new[] { "0102" }, listed.RightList.Select(r => r.PlugInId));
            // GetRoleRightList counts two rights, while the role's RightList shows only 0102, the
            // module that has an XT_XTMK00 entry.
            Assert.Equal(2, roles.GetRoleRightList(role.RoleId).Count);

            // Membership carries a begin and end date and time window.
            roles.AddRoleMember(1, new RoleEntity { RoleId = role.RoleId, BeginDate = "20240101", BeginTime = "00:00:00", EndDate = "20991231", EndTime = "23:59:59" });
            Assert.Equal(new[] { "0001", "0002" }, roles.GetUserAndRoleByRole(role.RoleId).Single().RoleList.Select(r => r.RoleId).OrderBy(r => r));
            // Rights resolve by the module's MKNBMC plus department: user 1 qualifies in 101 but
            // not in 102.
            Assert.Equal(1, Assert.Single(roles.GetUserListByRight("ZS_V_QC", 101)).UserId);
            Assert.Empty(roles.GetUserListByRight("ZS_V_QC", 102));
            Assert.Equal(2, roles.GetUserAndRoleByDept(101).Single().RoleList.Count);
            // Member, rights and role are removed in that order before the role list is checked.
            roles.RemoveRoleMember(role.RoleId, 1);
            roles.RemoveRoleRight(role.RoleId);
            roles.RemoveRole(role.RoleId);
            Assert.Equal(new[] { "0001" }, roles.GetRoleList().Select(r => r.RoleId));
            Assert.Empty(roles.GetRoleRightList(role.RoleId));

            TestDb.Run("insert into BM_BMBM00 (BMBH00, BH0000, BMMC00, BMXZ00, CZBZ00) values (102, '02', '内科', '0', '0')");
            DepartmentRightEntity right = new DepartmentRightEntity { UserId = 1, SystemId = "V ", DeptId = 102, BeginDate = "20240101", EndDate = "20991231" };
            roles.AddUserDeptRight(right);
            // Looked up by hospital "1001", both departments are listed; after removal, the lookup
            // by user id keeps only 101.
            Assert.Equal(new[] { "普通外科", "内科" }, roles.GetUserDeptRightList("1001", "V ").Select(d => d.DeptName));
            roles.RemoveUserDeptRight(right);
            Assert.Equal(new[] { 101 }, roles.GetUserDeptRightList(1, "V ").Select(d => d.DeptId));
        }

        [Fact]
        public void StartupReadsHospitalSystemsParametersAndModules()
        {
            TestDb.SignIn();
            TestDb.Run("insert into XT_YYXT00 (XTDM00, XTMC00, XTBB00, BBXH00, DLFS00, BMXZ00) values ('V ', '住院医生工作站', '5.0.1', 1, '1', '0')");
            TestDb.Run("insert into XT_YYXT00 (XTDM00, XTMC00, XTBB00, BBXH00, DLFS00, BMXZ00) values ('N ', '护士工作站', '5.0.2', 2, '1', '1')");
            TestDb.Run("insert into XT_XTCS00 (NAME00, VALUE0) values ('YS_OTHER', 'x')");
            TestDb.Run("insert into XT_YHCS00 (YGBH00, NAME00, VALUE0) values (1, 'HZSRF0', '1')");
            TestDb.Run("insert into XT_YHCS00 (YGBH00, NAME00, VALUE0) values (1, 'OTHER0', '2')");
            TestDb.Run("insert into XT_XTMK00 (MKDM00, MKNBMC, MKWBMC, XTDM00) values ('0101', 'ZS_V_WRITE', '病历书写', 'V ')");
            TestDb.Run("insert into JC_FWJHGN (JHID00, ZT0000) values ('J1', '1')");
            TestDb.Run("insert into JC_FWJHGN (JHID00, ZT0000) values ('J2', '0')");
            TestDb.Run("insert into ZS_DZBLBB (DBBB00) values ('05.00')");
            SystemHandler system = new SystemHandler();

            Assert.Equal("示例人民医院", system.GetHospitalInfo("101").FullName);
            // An unknown hospital code raises this message instead of returning null.
            Assert.Equal("没有当前医院的信息！", Assert.ThrowsAny<Exception>(() => system.GetHospitalInfo("999")).Message);
            Assert.Equal(2, system.GetMedicalSystemInfo().Count);
            Assert.Equal("5.0.1", Assert.Single(system.GetMedicalSystemInfo("V ")).Version);
            // YS_OTHER is left out for system "V " but included for an empty code and for "B ".
            Assert.False(system.GetSystemPatameters("V ").ContainsKey("YS_OTHER"));
            Assert.True(system.GetSystemPatameters("").ContainsKey("YS_OTHER"));
            Assert.True(system.GetSystemPatameters("B ").ContainsKey("YS_OTHER"));
            // The system-user lookup returns only HZSRF0, while GetUserPatameters returns both of
            // user 1's rows.
            Assert.Equal(new[] { "HZSRF0" }, system.GetSystemUserPatameters("1").Keys);
            Assert.Equal(2, system.GetUserPatameters(1).Count);
            Assert.Equal("2", system.GetSystemUserDoctorType()["2"]);
            Assert.Equal("病历书写", system.GetSystemUserModule(1)["ZS_V_WRITE"]);
            Assert.True(system.IsMainHospital());
            // Only J1, with ZT0000 '1', is returned, and the call also fills SystemUtil.fwjhgns
            // with it.
            Assert.Equal("J1", ((Jc_fwjhgnExtDTO)Assert.Single(system.GetJc_fwjhgnList())).Jhid00);
            Assert.True(SystemUtil.fwjhgns.ContainsKey("J1"));

            // The version entity combines system "V "'s name and version, the ZS_DZBLBB database
            // version and the session's hospital.
            ZS_BBEntity about = new ZS_HelpHandle().GetBBEntityByNull();
            Assert.Equal("5.0.1", about.ProgramVersion);
            Assert.Equal("住院医生工作站", about.ProgramName);
            Assert.Equal("05.00", about.DatabaseVersion);
            Assert.Equal("1001", about.YYID00);
        }

        [Fact]
        public void CampusLookupIsAskedWithThisMachinesAddress()
        {
            TestDb.SignIn();
            var log = Log.During(() => new SystemHandler().GetYqxx());
            string ip = SystemUtil.getIp();
            string sql = log.Select(e => e.RenderedMessage).Single(m => m.Contains("SF_XT_GETYQSJ"));
            // All three address parameters of the SF_XT_GETYQSJ call carry this machine's IP, and
            // the result is kept in SystemUtil.yqxx.
            Assert.EndsWith(":LocalIp=" + ip + " :Ip1=" + ip + " :Ip2=" + ip, sql);
            Assert.NotNull(SystemUtil.yqxx);
        }
    }
}
