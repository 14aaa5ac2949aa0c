/*
 * Checks UserHandler against the database that TestDb.SignIn prepares. Login fills the static
 * SystemUtil.LoginUser with its name, duty, roles with their rights, and department rights, and
 * Logout clears it. Password changes decide which password later logins accept. Every test starts
 * from SignIn and relies on the fixture user 1001 with password 123456.
 */
using System;
using Medical.Common.Handler;
using Medical.Common.Util;
using Xunit;

namespace Medical.Common.Tests.Handlers
{
    public class UserHandlerTests
    {
        [Fact]
        public void LoginFillsTheUserWithRolesRightsAndDeptRights()
        {
            TestDb.SignIn();
            new UserHandler().Login("1001", "123456");
            Assert.Equal("张医生", SystemUtil.LoginUser.UserName);
            Assert.Equal("住院医师", SystemUtil.LoginUser.Duty.DutyName);
            Assert.Equal("0001", SystemUtil.LoginUser.RoleList[0].RoleId);
            Assert.Equal("0101", SystemUtil.LoginUser.RoleList[0].RightList[0].PlugInId);
            Assert.Equal(101, SystemUtil.LoginUser.DeptRightList[0].DeptId);
            // Logout must set the static user to null, so the second login below starts from
            // nothing.
            new UserHandler().Logout();
            Assert.Null(SystemUtil.LoginUser);

            // A second user is inserted without a duty. Login must still succeed and give a Duty
            // whose id is 0, rather than a null Duty.
            TestDb.Run("insert into BM_YGBM00 (YGBH00, ZWXM00, XB0000, XKH000, DLMM00, BMBH00, CZBZ00, CFJB00, MRGHLB) values (2, '李护士', '2', '1002', '313233343536', 101, '0', '1', '1')");
            new UserHandler().Login("1002", "123456");
            Assert.Equal("李护士", SystemUtil.LoginUser.UserName);
            Assert.Equal(0, SystemUtil.LoginUser.Duty.DutyId);
        }

        [Fact]
        public void AChangedPasswordIsTheOneLoginAndReLoginAccept()
        {
            TestDb.SignIn();
            UserHandler users = new UserHandler();
            // A wrong old password returns false and leaves the stored password as it was, which
            // is why the next call with 123456 succeeds.
            Assert.False(users.ChangePassword(1, "wrong", "654321"));
            Assert.True(users.ChangePassword(1, "123456", "654321"));
            users.Login("1001", "654321");
            Assert.Equal(1, SystemUtil.LoginUser.UserId);
            Assert.True(users.ReLogin("1001", "654321"));
            // The replaced password now fails. Login throws with the handler's wrong-credentials
            // message instead of returning a status.
            Exception ex = Assert.ThrowsAny<Exception>(() => users.Login("1001", "123456"));
            Assert.Equal("用户名或者密码错误！", ex.Message);
        }

        [Fact]
        public void ASubPasswordEqualToTheLoginPasswordIsRefused()
        {
            TestDb.SignIn();
            UserHandler users = new UserHandler();
            // Per the test name, the sub-password may not equal the login password 123456. An
            // empty old value is accepted while no sub-password has been set yet.
            Assert.False(users.ChangeSubPassword(1, "", "123456"));
            Assert.True(users.ChangeSubPassword(1, "", "112233"));
            // Once a sub-password is set, the old value must match it: a wrong one fails and the
            // stored 112233 succeeds.
            Assert.False(users.ChangeSubPassword(1, "wrong", "445566"));
            Assert.True(users.ChangeSubPassword(1, "112233", "445566"));
        }

        [Fact]
        public void SubDocChangePasswordNeedsTheOldMd5Password()
        {
            TestDb.SignIn();
            UserHandler users = new UserHandler();
            // The stored value is the handler's own CreateMD5 of "old", so SubDocChangePassword
            // must compare that hash with the hash of its old argument.
            TestDb.Run("insert into BM_GFHGL0 (YSID00, MM0000) values (:id, :mm)", ":id", 1, ":mm", users.CreateMD5("old"));
            Assert.False(users.SubDocChangePassword(1, "bad", "new"));
            Assert.True(users.SubDocChangePassword(1, "old", "new"));
            // After the change, "old" no longer matches, so a second change made with it fails.
            Assert.False(users.SubDocChangePassword(1, "old", "other"));
        }

        [Fact]
        public void StaffListsByDeptAndByPositionLevel()
        {
            TestDb.SignIn();
            // A user with CZBZ00 '2' in the same department must not appear in the department
            // list, which is expected to hold only user 1.
            TestDb.Run("insert into BM_YGBM00 (YGBH00, ZWXM00, XB0000, XKH000, BMBH00, CZBZ00) values (2, '离职医生', '1', '1002', 101, '2')");
            // A doctor group for department 101 with one member at position level 2, so querying
            // level 3 finds nobody.
            TestDb.Run("insert into ZS_YSZ000 (YSZID0, SSKSBH, YSZZT0) values (1, 101, '1')");
            TestDb.Run("insert into ZS_YSZMX0 (YSZID0, YSBH00, YSXM00, XZJB00, YSZT00) values (1, '1', '张医生', '2', '1')");
            UserHandler users = new UserHandler();
            Assert.Equal(new[] { 1 }, users.GetUserListByDept(101).ConvertAll(u => u.UserId));
            Assert.Equal("张医生", Assert.Single(users.GetUserListByPositionLevel(101, "2")).UserName);
            Assert.Empty(users.GetUserListByPositionLevel(101, "3"));
        }
    }
}
