// Stand-in for MQSDK.Models.PutMsgResult: the id the message was put under.
namespace MQSDK.Models
{
    public class PutMsgResult
    {
        public string MessageId { get; set; }
    }
}
