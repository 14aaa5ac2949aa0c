/*
 * Checks the SOAP proxy Service against an in-process Loopback server that answers every request
 * with a fixed ServiceApplyResponse. The test then reads both the parsed reply and the one request
 * the server captured.
 */
using System.Linq;
using Medical.Common.PtService;
using Xunit;

namespace Medical.Common.Tests.Services
{
    /// <summary>Needs the test project to reference System.Web.Services (the proxy's base class).</summary>
    public class EsbTests
    {
        [Fact]
        public void TheEsbClientPostsTheMessageAndReadsTheReply()
        {
            const string ns = "http://esb.ibm.jallalia.com/";
            using (Loopback server = new Loopback(r => "<?xml version=\"1.0\" encoding=\"utf-8\"?><soap:Envelope xmlns:soap=\"http://schemas.xmlsoap.org/soap/envelope/\"><soap:Body>"
                + "<ServiceApplyResponse xmlns=\"" + ns + "\"><ServiceApplyResult><Code>0</Code><Message>已接收</Message></ServiceApplyResult></ServiceApplyResponse></soap:Body></soap:Envelope>"))
            {
                // The proxy is aimed at the loopback server's own address, so no outside endpoint
                // is used.
                Service esb = new Service { Url = server.Url + "/Service.asmx" };

                ReturnData reply = esb.ServiceApply("PatientAdmit", "<zyid00>5</zyid00>", "XML", "HIS", "EMR");

                Assert.Equal("0", reply.Code);
                Assert.Equal("已接收", reply.Message);
                Loopback.Request sent = server.Requests.Single();
                // The SOAPAction header is the service namespace plus the method name, in quotes.
                Assert.Equal("\"" + ns + "ServiceApply\"", sent.Action);
                // The first argument is sent inside a messageName element.
                Assert.Contains("<messageName>PatientAdmit</messageName>", sent.Body);
            }
        }
    }
}
