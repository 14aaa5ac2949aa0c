// Stand-in for MQSDK's client interface: the calls JcptMQJDKHandler makes.
using MQSDK.Models;

namespace MQSDK
{
    public interface IMQSdk
    {
        SdkResponseBase Connect(string queueManager);
        SdkResponseBase Disconnect();
        SdkResponse<PutMsgResult> PutMsgWithId(string msgId, string message, string queueName);
        SdkResponse<GetMsgResult> GetMsgById(string msgId, int waitMillis, string queueName);
        SdkResponse<GetMsgResult> GetMsg(int waitMillis, string queueName);
    }
}
