/*
 * Checks that Ybjgjk sends both review calls for a listed department to the supervision service at
 * the url setting. Each request goes to /RequestService as a json= form body. The posts arrive
 * after the calls return, so the test polls the loopback before asserting.
 */
using System.Linq;
using System.Threading;
using Medical.Common.brasatia;
using Xunit;

namespace Medical.Common.Tests.Services
{
    public class YbjgjkTests
    {
        [Fact]
        public void ForTheListedDepartmentBothReviewsPostToTheSupervisionService()
        {
            // The reply wraps a JSON result with Code "1" in an XML string element.
            using (Loopback server = new Loopback(r => "<?xml version=\"1.0\" encoding=\"utf-8\"?><string>{\"Code\":\"1\",\"Msg\":\"\",\"Url\":\"\"}</string>"))
            {
                TestDb.SignIn();
                // open_zy is a comma list of departments. The signed-in department 101, sent as
                // bmbh00 below, is one of them.
                TestDb.Run("insert into BM_TYZD00 (ZDMC00, BH0000, MC0000) values ('医保智能监管', 'open_zy', '1010,101')");
                TestDb.Run("insert into BM_TYZD00 (ZDMC00, BH0000, MC0000) values ('医保智能监管', 'url', :u)", ":u", server.Url);
                TestDb.Run("insert into ZY_BRXXB0 (ZYID00, YBKH00) values (5, 'YB0005')");

                Assert.True(Ybjgjk.Init());
                // Both calls return true before their requests reach the server.
                Assert.True(Ybjgjk.ZNJGJK_3104(5));
                Assert.True(Ybjgjk.ZNJGJK_3101(5, "88", "1"));
                // The loop waits at most 100 × 50 ms = 5 s for both posts to arrive.
                for (int i = 0; i < 100 && server.Requests.Count < 2; i++) Thread.Sleep(50);

                // Each body is json= followed by JSON with every value as a string. The 3101 call
                // adds the order id and scenario arguments.
                Assert.Equal(new[]
                {
                    "json={\"jkbh00\":\"3104\",\"ygbh00\":\"1\",\"bmbh00\":\"101\",\"zyid00\":\"5\"}",
                    "json={\"jkbh00\":\"3101\",\"ygbh00\":\"1\",\"bmbh00\":\"101\",\"zyid00\":\"5\",\"yzid00\":\"88\",\"trign_scen\":\"1\"}"
                }, server.Requests.Select(r => r.Body));
                Assert.All(server.Requests, r => Assert.Equal("/RequestService", r.Path));
            }
        }
    }
}
