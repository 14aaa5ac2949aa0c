// Stand-in for MQDLL's QueueTools (the integration platform's message-queue client), working over
// a folder-backed queue store instead of a queue manager:
//   <root>/<queue manager, "_" when empty>/<queue>.<direction>/<message id>.msg  (UTF-8 text)
// <root> is the environment variable MQ_STANDIN_DIR, else <temp>/mq-standin. putMsg writes a new
// message and returns its id; getMsgById waits for the file of that id, reads it and removes it.
// The second argument picks the queue of a pair (JcptMQDLLHandler puts requests on "0" and reads
// the reply on "1"), so the platform side - another program or a test - answers a request by
// writing <message id>.msg into the "1" folder (written under another name and then renamed, as
// putMsg does, so that no half-written file is read). Return codes: 1 success; the MQ reason codes 2018
// (not connected), 2033 (no message within the wait), 2059 (queue manager store not reachable),
// 2085 (no queue name).
using System;
using System.IO;
using System.Text;
using System.Threading;

namespace MQDLL
{
    public class QueueTools
    {
        private string _managerDir;

        public int connect(string queueManager)
        {
            try
            {
                string root = Environment.GetEnvironmentVariable("MQ_STANDIN_DIR");
                if (string.IsNullOrEmpty(root)) root = Path.Combine(Path.GetTempPath(), "mq-standin");
                _managerDir = Path.Combine(root, string.IsNullOrEmpty(queueManager) ? "_" : Uri.EscapeDataString(queueManager));
                Directory.CreateDirectory(_managerDir);
                return 1;
            }
            catch (Exception)
            {
                _managerDir = null;
                return 2059;
            }
        }

        public int putMsg(string queueName, string direction, string message, ref string msgId)
        {
            string dir;
            int rc = QueueDir(queueName, direction, out dir);
            if (rc != 1) return rc;
            string id = Guid.NewGuid().ToString("N").ToUpperInvariant();
            string tmp = Path.Combine(dir, id + ".tmp");
            File.WriteAllText(tmp, message ?? "", Encoding.UTF8);
            File.Move(tmp, Path.Combine(dir, id + ".msg"));
            msgId = id;
            return 1;
        }

        public int getMsgById(string queueName, string direction, int waitMillis, string msgId, ref string message)
        {
            string dir;
            int rc = QueueDir(queueName, direction, out dir);
            if (rc != 1) return rc;
            string file = Path.Combine(dir, Uri.EscapeDataString(msgId ?? "") + ".msg");
            DateTime until = DateTime.UtcNow.AddMilliseconds(Math.Max(0, waitMillis));
            while (true)
            {
                if (File.Exists(file))
                {
                    try
                    {
                        message = File.ReadAllText(file, Encoding.UTF8);
                        File.Delete(file);
                        return 1;
                    }
                    catch (IOException)
                    {
                        // the writer has not finished yet: try again below
                    }
                }
                if (DateTime.UtcNow >= until) return 2033;
                Thread.Sleep(50);
            }
        }

        public int disconnect()
        {
            if (_managerDir == null) return 2018;
            _managerDir = null;
            return 1;
        }

        private int QueueDir(string queueName, string direction, out string dir)
        {
            dir = null;
            if (_managerDir == null) return 2018;
            if (string.IsNullOrEmpty(queueName)) return 2085;
            dir = Path.Combine(_managerDir, Uri.EscapeDataString(queueName) + "." + Uri.EscapeDataString(direction ?? ""));
            Directory.CreateDirectory(dir);
            return 1;
        }
    }
}
