/*
 * Tests binding certificates to users, looking them up and unbinding them, plus event logging,
 * signature images, signed-record lookups and the signing paths when no USB key is present. Tests
 * that turn on the static SystemUtil.BlnDigitalCertificate flag or write CertificateDept.ini undo
 * both in finally blocks. Message boxes and the password dialog are handled through
 * Dialogs.MessageBoxes and Dialogs.Closing, which return how many boxes or forms appeared. Two
 * tests drop BM_SZZSXX partway through to check that a failed binding query is treated as a
 * failure, not as "no binding".
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.IO;
using System.Windows.Forms;
using Medical.Common.Data;
using Medical.Common.Handler;
using Medical.Common.Util;
using Xunit;

namespace Medical.Common.Tests.Handlers
{
    public class CertificateTests
    {
        /// <summary>
        /// Used as the end of a binding's validity so the certificate counts as current; it is
        /// worked out once when the class loads, in yyyyMMdd form.
        /// </summary>
        private static readonly string Tomorrow = DateTime.Now.AddDays(1).ToString("yyyyMMdd");

        [Fact]
        public void CertificatesAreBoundLookedUpAndUnbound()
        {
            TestDb.SignIn();
            CertificateUserHandler certs = new CertificateUserHandler();
            // With no certificate bound yet, the CA check passes without asking for anything.
            Assert.True(certs.ChkCaAuth());
            Assert.True(certs.Bind("S1", "H1", "张医生", "1", "BJCA", "张医生", "20240101", Tomorrow, "0", "13800000000"));
            Assert.Equal("1001", certs.GetUserInfo("S1").XKH000);
            Assert.Equal("1001", certs.GetXKH("S1"));
            Assert.Equal(1, certs.GetUserId("S1"));
            // The hash must match the one stored for user 1: H1 does, H2 does not.
            Assert.True(certs.GetUserIdByCA("H1", 1));
            Assert.False(certs.GetUserIdByCA("H2", 1));
            Assert.Equal(1, new CertificateHandler().GetUserId("S1"));

            // UnBind takes the user id. After it, every lookup by serial returns null or 0.
            Assert.True(certs.UnBind("1"));
            Assert.Null(certs.GetUserInfo("S1"));
            Assert.Null(certs.GetXKH("S1"));
            Assert.Equal(0, certs.GetUserId("S1"));
            // SerialExist is given user id 1 and tells whether that user has a binding now.
            Assert.False(certs.SerialExist(1));

            Assert.True(certs.Bind("S2", "H2", "张医生", "1", "BJCA", "张医生", "20240101", Tomorrow, "0", ""));
            Assert.True(certs.SerialExist(1));
            // UnBindCert returns 1 here, and the serial lookup afterwards gives 0.
            Assert.Equal(1, new CertificateHandler().UnBindCert(1));
            Assert.Equal(0, new CertificateHandler().GetUserId("S2"));
        }

        [Fact]
        public void AnExpiredCertificateMapsToNoUser()
        {
            TestDb.SignIn();
            CertificateUserHandler certs = new CertificateUserHandler();
            // Both validity dates are in the past.
            Assert.True(certs.Bind("S3", "H3", "张医生", "1", "BJCA", "张医生", "20200101", "20201231"));
            // An expired binding yields no user id, yet GetUserInfo below still returns the bound
            // record, so only the id lookup applies the validity check.
            Assert.Equal(0, certs.GetUserId("S3"));
            Assert.False(certs.GetUserIdByCA("", 1));
            Assert.Equal("1001", certs.GetUserInfo("S3").XKH000);
        }

        [Fact]
        public void EventsSignatureImagesAndSignedRecordsAreStored()
        {
            TestDb.SignIn();
            CertificateUserHandler certs = new CertificateUserHandler();
            // The event is stored in BM_ZSSJXX with today's date in yyyyMMdd form.
            certs.LogEvent("S1", "V ", "1", "张医生", EventTypeCA.Event_Sign, null);
            DataRow logged = OracleDataAccess.ExecuteDataSet("select SJMC00, RQ0000, YGBH00 from BM_ZSSJXX").Tables[0].Rows[0];
            Assert.Equal("数字签名", logged["SJMC00"]);
            Assert.Equal(DateTime.Now.ToString("yyyyMMdd"), logged["RQ0000"]);
            // The display text from CertificateEventTypeToString differs from the event name
            // stored in the table.
            Assert.Equal("证书签名", certs.CertificateEventTypeToString(EventTypeCA.Event_Sign));

            certs.BindImage(Convert.ToBase64String(new byte[] { 1, 2 }), "1");
            // A second image for the same user replaces the first, so exactly one row holding the
            // latest bytes remains.
            certs.BindImage(Convert.ToBase64String(new byte[] { 3 }), "1");
            DataTable images = OracleDataAccess.ExecuteDataSet("select IMG000 from ZS_YSTPQM").Tables[0];
            Assert.Equal(new byte[] { 3 }, (byte[])Assert.Single(images.Rows.Cast<DataRow>())[0]);

            TestDb.Run("insert into ZS_BLWS00 (WSID00, JMHSJ0) values (5, 'SIG')");
            TestDb.Run("insert into ZS_BLWS00 (WSID00) values (6)");
            // A record counts as signed only when JMHSJ0 holds a value, and GetSignedData returns
            // that value.
            Assert.True(certs.IsSigned(5));
            Assert.False(certs.IsSigned(6));
            Assert.Equal("SIG", certs.GetSignedData("5"));
        }

        [Fact]
        public void SigningAsksForTheKeyOnlyWhenCertificatesAreInUse()
        {
            TestDb.SignIn();
            CertificateUserHandler certs = new CertificateUserHandler();
            string qm, yw, zs, sj, cqm, msg;
            SystemUtil.BlnDigitalCertificate = false;
            // With certificates off, SignData succeeds and leaves the signature and message empty.
            Assert.True(certs.SignData("record.xml", out qm, out yw, out zs, out sj, out cqm, out msg));
            Assert.Equal("", qm + msg);

            // The INI enables certificates for the department; both it and the static flag are
            // reset in the finally block.
            File.WriteAllText(Path.Combine(Application.StartupPath, "CertificateDept.ini"), "[IsEnable]\nIsEnable=Y\n");
            SystemUtil.BlnDigitalCertificate = true;
            try
            {
                // An unbound user still succeeds; only a bound user is sent to the key and fails
                // when none is plugged in.
                Assert.True(certs.SignData("record.xml", out qm, out yw, out zs, out sj, out cqm, out msg));
                certs.Bind("S1", "H1", "张医生", "1", "BJCA", "张医生", "20240101", Tomorrow, "0", "");
                Assert.False(certs.SignData("record.xml", out qm, out yw, out zs, out sj, out cqm, out msg));
                Assert.Equal("没有检测到UKEY,签名失败，请手动签名", msg);
                Assert.Equal("", qm);

                // A failing binding query must not pass for an unbound user who needs no signature.
                TestDb.Run("drop table BM_SZZSXX");
                Assert.False(certs.SignData("record.xml", out qm, out yw, out zs, out sj, out cqm, out msg));
                Assert.Equal("文件签名失败，请手动签名", msg);
            }
            finally
            {
                SystemUtil.BlnDigitalCertificate = false;
                File.Delete(Path.Combine(Application.StartupPath, "CertificateDept.ini"));
            }
        }

        /// <summary>
        /// A bound user is asked for a password once; the OK button, a private designer field, is
        /// clicked, and the check fails with one box saying no certificate was found.
        /// </summary>
        [Fact]
        public void CaReauthenticationOfABoundUserFindsNoKey()
        {
            TestDb.SignIn();
            CertificateUserHandler certs = new CertificateUserHandler();
            certs.Bind("S1", "H1", "张医生", "1", "BJCA", "张医生", "20240101", Tomorrow, "0", "");
            List<string> boxes = new List<string>();
            bool passed = true;
            int asked = 0;
            Dialogs.MessageBoxes(() => asked = Dialogs.Closing<FrmInputPassword>(() => passed = certs.ChkCaAuth(),
                f => Forms.Ui.Field<Button>(f, "btn_OK").PerformClick()), boxes.Add);
            Assert.False(passed);
            Assert.Equal(1, asked);
            Assert.Contains("没有检测到证书，请检查您是否插入。", Assert.Single(boxes));

            // A failing binding query must not let the user skip the CA check.
            TestDb.Run("drop table BM_SZZSXX");
            Dialogs.MessageBoxes(() => Dialogs.Closing<FrmInputPassword>(() => passed = certs.ChkCaAuth(),
                f => Forms.Ui.Field<Button>(f, "btn_OK").PerformClick()), m => { });
            Assert.False(passed);
        }

        [Fact]
        public void SigningThroughTheCaClientFindsNoKey()
        {
            TestDb.SignIn();
            CertificateUserHandler certs = new CertificateUserHandler();
            string id = "";
            // No message box appears, so the count is 0, and the id is null.
            Assert.Equal(0, Dialogs.MessageBoxes(() => id = certs.GetUniqueIDByCA(), m => { }));
            Assert.Null(id);
            Assert.Equal("", certs.GetSign("", "record"));
        }

        [Fact]
        public void WithNoKeyPluggedInNothingIsSignedTimestampedOrFoundComplete()
        {
            TestDb.SignIn();
            string file = Path.GetTempFileName();
            File.WriteAllText(file, "<record/>");
            CertificateUserHandler certs = new CertificateUserHandler();
            // signed starts as "x" so the test can see SignDataOnUsbKey reset it to "" when there
            // is no key.
            string signed = "x", serial = "", tsSign = "", tsCert = "", tsTime = "";
            try
            {
                Assert.False(certs.SignDataOnUsbKey(file, ref signed));
                Assert.Equal("", signed);
                Assert.False(certs.IsComplete(file, ""));
                Assert.False(CALibrary.GetCertSerialNumber(ref serial));
                Assert.False(CALibrary.TimeStampWithEncryptTimeOnMultiServer(DateTime.Now.ToString("yyyyMMdd HH:mm:ss"), ref tsSign, ref tsCert, ref tsTime));
                Assert.False(CALibrary.IsKeyOpen);
            }
            finally
            {
                File.Delete(file);
            }
        }
    }
}
