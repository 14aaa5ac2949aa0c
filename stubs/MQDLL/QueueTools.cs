// Stand-in for MQDLL's QueueTools (the integration platform's message-queue client), over the same
// folder-backed queue store as the MQSDK stand-in (MQSDK/FolderQueueClient.cs), which does the work:
//   <root>/<queue manager, "_" when empty>/<queue>.<direction>/<message id>.msg  (UTF-8 text)
// The second argument picks the queue of a pair (JcptMQDLLHandler puts requests on "0" and reads
// the reply on "1"), so the platform side - another program or a test - answers a request by
// writing <message id>.msg into the "1" folder (written under another name and then renamed, as
// putMsg does, so that no half-written file is read). Return codes: 1 success; else the MQ reason
// code (2018 not connected, 2033 no message within the wait, 2059 queue manager store not
// reachable, 2085 no queue name).
using MQSDK;

namespace MQDLL
{
    public class QueueTools
    {
        private readonly IMQSdk client = SdkClient.Create();

        public int connect(string queueManager)
        {
            return Code(client.Connect(queueManager));
        }

        public int putMsg(string queueName, string direction, string message, ref string msgId)
        {
            var response = client.PutMsgWithId(null, message, Queue(queueName, direction));
            if (response.IsSuccessful) msgId = response.Result.MessageId;
            return Code(response);
        }

        public int getMsgById(string queueName, string direction, int waitMillis, string msgId, ref string message)
        {
            var response = client.GetMsgById(msgId, waitMillis, Queue(queueName, direction));
            if (response.IsSuccessful) message = response.Result.Message;
            return Code(response);
        }

        public int disconnect()
        {
            return Code(client.Disconnect());
        }

        private static string Queue(string queueName, string direction)
        {
            return string.IsNullOrEmpty(queueName) ? queueName : queueName + "." + direction;
        }

        private static int Code(SdkResponseBase response)
        {
            return response.IsSuccessful ? 1 : int.Parse(response.Code);
        }
    }
}
