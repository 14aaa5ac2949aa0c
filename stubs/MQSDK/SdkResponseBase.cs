// Stand-in for MQSDK's response base: outcome of one queue operation. Code is "0" on success, else
// the MQ reason code (2018 not connected, 2033 no message within the wait, 2059 queue manager
// store not reachable, 2085 no queue name).
namespace MQSDK
{
    public class SdkResponseBase
    {
        public bool IsSuccessful { get; set; }
        public string Msg { get; set; }
        public string Code { get; set; }
    }
}
