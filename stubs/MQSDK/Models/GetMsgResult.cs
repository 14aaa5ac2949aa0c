// Stand-in for MQSDK.Models.GetMsgResult: a message taken from a queue.
namespace MQSDK.Models
{
    public class GetMsgResult
    {
        public string MessageId { get; set; }
        public string Message { get; set; }
    }
}
