/*
 * Checks the sign-in that the other tests rely on. A good sign-in on a fresh database fills
 * SystemUtil's user, department, hospital and ZS_YYBH00 parameter. A wrong password throws the
 * library's message and leaves LoginUser null.
 */
using Medical.Common.Util;
using Xunit;

namespace Medical.Common.Tests
{
    public class ExampleTests
    {
        [Fact]
        public void SignInOnAFreshDatabaseFillsTheSession()
        {
            TestDb.SignIn();
            Assert.Equal(1, SystemUtil.LoginUser.UserId);
            Assert.Equal("张医生", SystemUtil.LoginUser.UserName);
            Assert.Equal("普通外科", SystemUtil.CurrentDeptRight.DeptName);
            Assert.Equal("1001", SystemUtil.HospitalInfo.Id);
            Assert.Equal("1", SystemUtil.GetSystemParameter("ZS_YYBH00"));
        }

        [Fact]
        public void AWrongPasswordIsRefusedWithTheLibrarysMessage()
        {
            var ex = Assert.ThrowsAny<System.Exception>(() => Example.Program.SignIn(TestDb.Fresh(), "1001", "654321"));
            Assert.Equal("用户名或者密码错误！", ex.Message);
            Assert.Null(SystemUtil.LoginUser);
        }
    }
}
