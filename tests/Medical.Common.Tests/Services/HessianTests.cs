/*
 * Checks that the nurse factory's ward-list call reaches a local Hessian server once that server
 * has granted the connection. Each test starts HessianServer instances whose handler answers by
 * method name. It grants through ServiceHessianMethodCallForTestConnect and then calls
 * GetZybrlbList. It checks the decoded rows, each server's recorded Calls and
 * ServiceGetMethodInfo.effectiveServerAddress. The fields copy the process-wide state, the
 * constructor switches to BS mode and Dispose writes every copy back, so the order is always
 * capture, override, run, restore.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using com.obvivio.his.model.dto;
using framservice;
using hessiancsharp.client;
using hessiancsharp.io;
using Medical.Common.Controls.Factory;
using Medical.Common.Util;
using Xunit;

namespace Medical.Common.Tests.Services
{
    /// <summary>
    /// BS mode: the host program grants the connection through ServiceHessianMethodCallForTestConnect, then the
    /// jobs reach the application server through Hessian. The BS/CS flags and the granted server are process-wide;
    /// each test puts them back as found (the runner runs tests one at a time, xunit.runner.json), the private
    /// address included, which GatewayTests relies on being unset.
    /// </summary>
    public class HessianTests : IDisposable
    {
        /// <summary>
        /// The url field is private and static, so only reflection reaches it. If it is renamed,
        /// GetField returns null and every test fails while building its instance at the GetValue
        /// call below.
        /// </summary>
        private static readonly FieldInfo Url = typeof(ServiceGetMethodInfo).GetField("url", BindingFlags.NonPublic | BindingFlags.Static);
        /// <summary>
        /// Field initializers run before the constructor body, so these snapshots hold the values
        /// from before BS mode is forced below.
        /// </summary>
        private readonly bool bs = SystemBSCS.isBS, cs = SystemBSCS.isCS;
        private readonly object url = Url.GetValue(null);
        private readonly MethodInfo method = ServiceGetMethodInfo.methodInfo;
        private readonly CHessianMethodCaller caller = ServiceGetMethodInfo.methodCaller;
        private readonly string address = ServiceGetMethodInfo.effectiveServerAddress;

        public HessianTests()
        {
            SystemBSCS.isBS = true;
            SystemBSCS.isCS = false;
        }

        public void Dispose()
        {
            SystemBSCS.isBS = bs;
            SystemBSCS.isCS = cs;
            Url.SetValue(null, url);
            ServiceGetMethodInfo.methodInfo = method;
            ServiceGetMethodInfo.methodCaller = caller;
            ServiceGetMethodInfo.effectiveServerAddress = address;
        }

        /// <summary>
        /// Grants the connection and answers doHessianService with one ward-list row per bed number given in the
        /// query's Rycwh0, for the ward (Dqbq00) and name (Xm0000) asked, under the query's type name in BeanMap.
        /// </summary>
        private static HessianServer WardServer(string testAnswer)
        {
            // The handler gets the called method's name and its decoded arguments. Whatever it
            // returns is sent back as the Hessian reply, and each call is appended to
            // server.Calls.
            return new HessianServer((method, args) =>
            {
                // The tests pass "1" for a server that grants the connection and "0" for one that
                // refuses it.
                if (method == "testConnectIterface") return testAnswer;
                // The request's first argument is a map holding functionId and inputData. Inside
                // inputData, dynamicHM keeps the query DTO under its class's short name. If that
                // shape changes, one of these casts throws inside the handler.
                HessianServer.Map pf = (HessianServer.Map)args[0];
                string function = (string)pf["functionId"];
                Hashtable input = (Hashtable)((Hashtable)pf["inputData"])["dynamicHM"];
                HessianServer.Map query = (HessianServer.Map)input["Vw_bq_zybrlb_ydhlDTO"];
                ArrayList rows = new ArrayList();
                // "3,12" splits into beds "3" and "12", so two rows come back. A bed that is not a
                // whole number makes int.Parse below throw.
                foreach (string bed in ((string)query["Rycwh0"]).Split(','))
                {
                    HessianServer.Map row = new HessianServer.Map(query.Type);
                    row["Rycwh0"] = bed;
                    row["Dqbq00"] = query["Dqbq00"];
                    // The name is suffixed with the bed, for example the asked name plus "3". That
                    // lets the test tell the two rows apart.
                    row["Xm0000"] = query["Xm0000"] + bed;
                    // The function id is echoed into a row field, so the test can see which
                    // service function the factory called.
                    row["Zdmc00"] = function;
                    // The long literal keeps the sum out of int range. Bed 12 gives 10000000000 +
                    // 12 = 10000000012, the value asserted for the second row.
                    row["Zyid00"] = 10000000000L + int.Parse(bed);
                    // Sent as a double. The test expects 12.5m on the DTO, so the client side
                    // converts it to decimal.
                    row["Kyje00"] = 12.5;
                    // A null field checks that nulls survive the round trip into the DTO.
                    row["Dqks00"] = null;
                    rows.Add(row);
                }
                // The rows are keyed by the last dot-separated segment of the query's Hessian type
                // name.
                HessianServer.Map beans = new HessianServer.Map { { query.Type.Split('.').Last(), rows } };
                // The reply echoes the function id, reports result 1 and carries the rows in
                // beanMap.
                return new HessianServer.Map("com.obvivio.emr.model.common.OutPutData") { { "functionID", function }, { "result", 1 }, { "beanMap", beans } };
            });
        }

        private static ArrayList WardList()
        {
            // Ward 7 with beds "3,12" asks for two rows.
            return NurseFactory.getIns().GetZybrlbList(new Vw_bq_zybrlb_ydhlDTO { Dqbq00 = 7, Xm0000 = "张三", Rycwh0 = "3,12" });
        }

        [Fact]
        public void TheWardListComesFromTheHessianServer()
        {
            using (HessianServer server = WardServer("1"))
            {
                // The grant must come before WardList. Without it, no server address is in effect
                // for the data call.
                ServiceGetMethodInfo.ServiceHessianMethodCallForTestConnect(server.Url);

                List<Vw_bq_zybrlb_ydhlDTO> rows = WardList().Cast<Vw_bq_zybrlb_ydhlDTO>().ToList();

                Assert.Equal(server.Url, ServiceGetMethodInfo.effectiveServerAddress);
                // Exactly two calls arrive, in this order: the connection test, then one data
                // call.
                Assert.Equal(new[] { "testConnectIterface", "doHessianService" }, server.Calls);
                Assert.Equal(new[] { "3", "12" }, rows.Select(r => r.Rycwh0));
                Assert.Equal(new[] { "张三3", "张三12" }, rows.Select(r => r.Xm0000));
                // Zdmc00 carries the functionId the server saw, so this pins the service function
                // the factory uses.
                Assert.All(rows, r => Assert.Equal("HS_BACK_PATIENT_0001", r.Zdmc00));
                Assert.All(rows, r => Assert.Equal(7, r.Dqbq00));
                Assert.All(rows, r => Assert.Equal(12.5m, r.Kyje00));
                Assert.All(rows, r => Assert.Null(r.Dqks00));
                // 10000000000 + 12, traced from the handler's Zyid00 line.
                Assert.Equal(10000000012L, rows[1].Zyid00);
            }
        }

        [Fact]
        public void ARefusedTestConnectionLeavesCallsOnTheLastGrantedServer()
        {
            using (HessianServer granted = WardServer("1"))
            using (HessianServer refusing = WardServer("0"))
            {
                ServiceGetMethodInfo.ServiceHessianMethodCallForTestConnect(granted.Url);
                string message = null;

                // Dialogs.MessageBoxes runs the grant attempt and hands each message-box text to
                // the callback instead of showing it.
                Dialogs.MessageBoxes(() => ServiceGetMethodInfo.ServiceHessianMethodCallForTestConnect(refusing.Url), m => message = m);
                ArrayList rows = WardList();

                Assert.Contains("没有获得服务器 " + refusing.Url + " 的连接许可！", message);
                // The refusing server is asked only the connection test. The later data call does
                // not go to it.
                Assert.Equal(new[] { "testConnectIterface" }, refusing.Calls);
                Assert.Equal(new[] { "testConnectIterface", "doHessianService" }, granted.Calls);
                // Both rows come from the server granted earlier.
                Assert.Equal(2, rows.Count);
            }
        }

        [Fact]
        public void AFaultGivesNoRowsAndClearsTheAddressAndADeadServerFailsTheTestConnection()
        {
            // This server grants the connection but answers every other call with a Hessian fault.
            using (HessianServer server = new HessianServer((method, args) =>
            {
                if (method == "testConnectIterface") return "1";
                throw new HessianServer.Fault("ORA-00942: table or view does not exist");
            }))
            {
                ServiceGetMethodInfo.ServiceHessianMethodCallForTestConnect(server.Url);

                ArrayList rows = WardList();

                // A fault yields an empty list rather than an exception, and the effective address
                // is reset to null.
                Assert.Empty(rows);
                Assert.Null(ServiceGetMethodInfo.effectiveServerAddress);
                Assert.Equal(new[] { "testConnectIterface", "doHessianService" }, server.Calls);
            }
            string dead;
            // Once the server is disposed, its URL no longer answers.
            using (HessianServer gone = new HessianServer((method, args) => "1"))
            {
                dead = gone.Url;
            }
            // An unreachable server surfaces as a CHessianException from the grant call, not as a
            // refusal message box.
            Assert.Throws<CHessianException>(() => ServiceGetMethodInfo.ServiceHessianMethodCallForTestConnect(dead));
        }
    }
}
