/*
 * Checks KtHandler.Sign with the interface's open_zy setting off and then on. KtHandler keeps
 * static state in isInit and objSOF, so each test clears isInit to make it read its settings again
 * from the fresh database.
 */
using System.Text;
using System.Windows.Forms;
using CommonEMR.brasatia.htjk;
using Xunit;

namespace Medical.Common.Tests.Services
{
    public class KaiteTests
    {
        private static void Setting(string key, string value)
        {
            TestDb.Run("insert into BM_TYZD00 (ZDMC00, BH0000, MC0000) values ('凯特CA接口', :k, :v)", ":k", key, ":v", value);
        }

        [Fact]
        public void WithTheInterfaceOffSigningPassesWithoutTheKey()
        {
            TestDb.SignIn();
            Setting("open_zy", "N");
            // Clearing both statics makes the result depend on this test's setting only.
            KtHandler.isInit = false;
            KtHandler.objSOF = null;

            Assert.True(KtHandler.Sign("text", "0", 1));
            // Turned off, signing succeeds without ever creating the key object.
            Assert.Null(KtHandler.objSOF);
        }

        [Fact]
        public void WithTheInterfaceOnAndNoKeySigningIsRefusedButTheSealImageIsFetched()
        {
            // Only the seal image path gets "PNG". Every other request, including the PKI ones,
            // gets "none".
            using (Loopback server = new Loopback(r => r.Path == "/seal/1001.png" ? "PNG" : "none"))
            {
                TestDb.SignIn();
                Setting("open_zy", "Y");
                Setting("pUrl", server.Url + "/pki");
                Setting("pAppName", "emr");
                Setting("imageUrl", server.Url + "/seal");
                KtHandler.isInit = false;

                bool signed = true;
                string box = null;
                // Exactly one box is closed, and Sign reports false.
                int boxes = Dialogs.Closing<Form>(() => signed = KtHandler.Sign("text", "0", 1), f => box = f.Text);

                Assert.False(signed);
                Assert.Equal(1, boxes);
                Assert.Equal("凯特SOF_PKIOpen接口", box);
                // GetPic fetches imageUrl plus "/1001.png", as the Path check in the reply lambda
                // shows, and returns the raw bytes.
                Assert.Equal("PNG", Encoding.UTF8.GetString(KtHandler.GetPic("1001")));
            }
        }
    }
}
