/*
 * Drives JcjyhrjkHandler against a Loopback HTTP server. Its settings are inserted into BM_TYZD00
 * under the handler's dictionary name. Each test signs in on a fresh database, points one URL
 * setting at the loopback and calls the handler. It then checks the return value, any FrmHRBrowser
 * that opened, and the exact query string or body the loopback recorded.
 */
using System.Collections;
using System.Linq;
using System.Windows.Forms;
using com.obvivio.his.model.dto;
using Medical.Common.Jcjyhrjk;
using Xunit;

namespace Medical.Common.Tests.Services
{
    public class JcjyhrjkTests
    {
        private static void Setting(string key, string value)
        {
            // Rows are marked valid with YXBZ00 '1'. The key goes in MC0000 and the value in
            // BZ0000.
            TestDb.Run("insert into BM_TYZD00 (ZDMC00, YXBZ00, MC0000, BZ0000) values ('检查检验互认', '1', :k, :v)", ":k", key, ":v", value);
        }

        [Fact]
        public void RecentResultsAreLookedUpByIdNumberAndShownInTheBrowserWindow()
        {
            string exists = "0";
            // The reply lambda reads exists at each request, so changing the local between calls
            // changes the answer without restarting the server.
            using (Loopback server = new Loopback(r => "{\"payload\":{\"existsJqjcjy\":\"" + exists + "\",\"jqjcjyPageUrl\":\"http://127.0.0.1:1/page\"}}"))
            {
                TestDb.SignIn();
                Setting("existjqjcjyPageUrl", server.Url + "/exists");
                Setting("sfqynqllq", "1");

                // With existsJqjcjy "0" the call returns false.
                Assert.False(JcjyhrjkHandler.GetJyJcXm("1", false, "330102199001011234", "01"));
                exists = "1";
                Assert.True(JcjyhrjkHandler.GetJyJcXm("1", false, "330102199001011234", "01"));

                // Single requires exactly one open FrmHRBrowser. It is closed so it does not stay
                // open as an application form into later tests.
                FrmHRBrowser shown = Application.OpenForms.OfType<FrmHRBrowser>().Single();
                Assert.Equal("近期检查项目", shown.Text);
                shown.Close();
                Assert.Equal("/exists", server.Requests[0].Path);
                // This is compared as a whole string, so any change in parameter order or naming
                // breaks it. The id number and document type are the call's third and fourth
                // arguments.
                Assert.Equal("?sfzjh0=330102199001011234&sfzjlx=01&jcjybz=1&yyid00=1001&mzzybz=1", server.Requests[0].Query);
            }
        }

        [Fact]
        public void TheRecognitionIdComesBackWhenTheBrowserWindowShowsTheItems()
        {
            using (Loopback server = new Loopback(r => "{\"payload\":{\"existsHrjcjy\":\"1\",\"hrjcjyPageUrl\":\"http://127.0.0.1:1/hr\",\"bchrid\":\"HR9\"}}"))
            {
                TestDb.SignIn();
                Setting("jqjcjyhrPageUrl", server.Url + "/hr");
                Setting("sfqynqllq", "1");

                string bchrid = null;
                bool asked = false;
                string title = null;
                // Dialogs.Closing counts and closes each FrmHRBrowser opened while the action
                // runs, reading its title first. bchrid comes back through the out parameter from
                // the reply's payload.
                int shown = Dialogs.Closing<FrmHRBrowser>(() => asked = JcjyhrjkHandler.GetJyJcHrXm(5, "31,32", "2", "330102199001011234", "01", 1, 101, out bchrid), f => title = f.Text);

                Assert.True(asked);
                Assert.Equal(1, shown);
                Assert.Equal("近期互认检验项目", title);
                Assert.Equal("HR9", bchrid);
                // The item ids "31,32" are sent with the comma as is, at the end of the query.
                Assert.Equal("?mzzybz=1&sfzjh0=330102199001011234&sfzjlx=01&zyghid=5&jzys00=1&jzks00=101&jcjybz=2&xmid00=31,32", server.Requests.Single().Query);
            }
        }

        [Fact]
        public void SavingTheCitedResultsPostsThemAsJson()
        {
            using (Loopback server = new Loopback(r => "{\"status\":\"200\",\"payload\":{}}"))
            {
                TestDb.SignIn();
                Setting("savehrjgyyPageUrl", server.Url + "/save");
                ArrayList cited = new ArrayList
                {
                    new Wlpt_hryy00DTO { Sfzh00 = "330102199001011234", Brzjlx = "01", Zyghid = 5, Mzzybz = "1", Jgbh00 = "J1", Bgdh00 = "R7", Lx0000 = "1", Bzxmbh = "X3", Yyks00 = 101, Yyys00 = 1, Yyrq00 = "20240506", Yysj00 = "08:00:00" }
                };

                // The call returns true when the server answers with status "200".
                Assert.True(JcjyhrjkHandler.SaveHryy(cited));

                Loopback.Request sent = server.Requests.Single();
                Assert.Equal("application/json", sent.ContentType);
                // Every value, numbers included, is written as a JSON string, for example Zyghid 5
                // becomes "5". The keys differ in case from the DTO properties, and the list is
                // wrapped in a payload array.
                Assert.Equal("{\"payload\":[{\"sfzjh0\":\"330102199001011234\",\"sfzjlx\":\"01\",\"zyghid\":\"5\",\"mzzybz\":\"1\",\"jgbh00\":\"J1\",\"bgdh00\":\"R7\","
                    + "\"lx0000\":\"1\",\"bzxmbh\":\"X3\",\"yyks00\":\"101\",\"yyys00\":\"1\",\"yyrq00\":\"20240506\",\"yysj00\":\"08:00:00\"}]}", sent.Body);
            }
        }
    }
}
