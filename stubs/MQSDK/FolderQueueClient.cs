// Stand-in for MQSDK's client, working over a folder-backed queue store instead of a queue manager:
//   <root>/<queue manager>/<queue>/<message id>.msg  (UTF-8 text)
// <root> is the environment variable MQ_STANDIN_DIR, else <temp>/mq-standin. A put writes the file
// (under another name first, then renamed); a get waits for a file, reads it and removes it.
// Another program or a test plays the platform by writing or reading files there the same way.
using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using MQSDK.Models;

namespace MQSDK
{
    internal class FolderQueueClient : IMQSdk
    {
        private string _managerDir;

        public SdkResponseBase Connect(string queueManager)
        {
            try
            {
                string root = Environment.GetEnvironmentVariable("MQ_STANDIN_DIR");
                if (string.IsNullOrEmpty(root)) root = Path.Combine(Path.GetTempPath(), "mq-standin");
                _managerDir = Path.Combine(root, string.IsNullOrEmpty(queueManager) ? "_" : Uri.EscapeDataString(queueManager));
                Directory.CreateDirectory(_managerDir);
                return Ok<object>(null, null);
            }
            catch (Exception ex)
            {
                _managerDir = null;
                return Fail<object>("2059", ex.Message);
            }
        }

        public SdkResponseBase Disconnect()
        {
            if (_managerDir == null) return Fail<object>("2018", "not connected");
            _managerDir = null;
            return Ok<object>(null, null);
        }

        public SdkResponse<PutMsgResult> PutMsgWithId(string msgId, string message, string queueName)
        {
            string dir, error = QueueDir(queueName, out dir);
            if (error != null) return Fail<PutMsgResult>(error, "cannot put");
            string id = string.IsNullOrEmpty(msgId) ? Guid.NewGuid().ToString("N").ToUpperInvariant() : msgId;
            string tmp = Path.Combine(dir, Guid.NewGuid().ToString("N") + ".tmp");
            File.WriteAllText(tmp, message ?? "", Encoding.UTF8);
            string file = Path.Combine(dir, Uri.EscapeDataString(id) + ".msg");
            if (File.Exists(file)) File.Delete(file);
            File.Move(tmp, file);
            return Ok(new PutMsgResult { MessageId = id }, id);
        }

        public SdkResponse<GetMsgResult> GetMsgById(string msgId, int waitMillis, string queueName)
        {
            return Take(queueName, waitMillis, d => Path.Combine(d, Uri.EscapeDataString(msgId ?? "") + ".msg"));
        }

        /// <summary>Takes the oldest message of the queue.</summary>
        public SdkResponse<GetMsgResult> GetMsg(int waitMillis, string queueName)
        {
            return Take(queueName, waitMillis, d => new DirectoryInfo(d).GetFiles("*.msg")
                .OrderBy(f => f.LastWriteTimeUtc).ThenBy(f => f.Name).Select(f => f.FullName).FirstOrDefault());
        }

        private SdkResponse<GetMsgResult> Take(string queueName, int waitMillis, Func<string, string> pick)
        {
            string dir, error = QueueDir(queueName, out dir);
            if (error != null) return Fail<GetMsgResult>(error, "cannot get");
            DateTime until = DateTime.UtcNow.AddMilliseconds(Math.Max(0, waitMillis));
            while (true)
            {
                string file = pick(dir);
                if (file != null && File.Exists(file))
                {
                    try
                    {
                        string message = File.ReadAllText(file, Encoding.UTF8);
                        File.Delete(file);
                        string id = Uri.UnescapeDataString(Path.GetFileNameWithoutExtension(file));
                        return Ok(new GetMsgResult { MessageId = id, Message = message }, message);
                    }
                    catch (IOException)
                    {
                        // taken by another reader meanwhile: look again below
                    }
                }
                if (DateTime.UtcNow >= until) return Fail<GetMsgResult>("2033", "no message available");
                Thread.Sleep(50);
            }
        }

        private string QueueDir(string queueName, out string dir)
        {
            dir = null;
            if (_managerDir == null) return "2018";
            if (string.IsNullOrEmpty(queueName)) return "2085";
            dir = Path.Combine(_managerDir, Uri.EscapeDataString(queueName));
            Directory.CreateDirectory(dir);
            return null;
        }

        private static SdkResponse<T> Ok<T>(T result, string data)
        {
            return new SdkResponse<T> { IsSuccessful = true, Code = "0", Msg = "success", Result = result, Data = data };
        }

        private static SdkResponse<T> Fail<T>(string code, string msg)
        {
            return new SdkResponse<T> { IsSuccessful = false, Code = code, Msg = msg };
        }
    }
}
