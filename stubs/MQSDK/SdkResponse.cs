// Stand-in for MQSDK's typed response: Result holds the operation's result; Data is its payload as
// text (the message id for a put, the message for a get).
namespace MQSDK
{
    public class SdkResponse<T> : SdkResponseBase
    {
        public T Result { get; set; }
        public string Data { get; set; }
    }
}
