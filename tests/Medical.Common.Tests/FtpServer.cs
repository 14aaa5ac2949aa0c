using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace Medical.Common.Tests
{
    /// <summary>
    /// A loopback FTP server over a temporary folder (Debian's python3-pyftpdlib), for the jobs that
    /// upload and download record files; the tests point the library's FTP settings at it.
    /// </summary>
    internal sealed class FtpServer : IDisposable
    {
        public readonly string Root = Path.Combine(Path.GetTempPath(), "ftp-" + Guid.NewGuid().ToString("N"));
        public readonly int Port;
        private readonly Process process;

        // pyftpdlib's own server, but with sessions starting in binary mode: Mono's FtpWebRequest sends
        // SIZE without a TYPE I first, which pyftpdlib refuses in its default ASCII mode.
        private const string Script = "import sys;"
            + "from pyftpdlib.authorizers import DummyAuthorizer;"
            + "from pyftpdlib.handlers import FTPHandler;"
            + "from pyftpdlib.servers import FTPServer\n"
            + "class H(FTPHandler):\n"
            + " def on_connect(self): self._current_type = 'i'\n"
            + "a = DummyAuthorizer(); a.add_user(sys.argv[3], sys.argv[4], sys.argv[2], perm='elradfmwMT'); H.authorizer = a\n"
            + "FTPServer(('127.0.0.1', int(sys.argv[1])), H).serve_forever()";

        public FtpServer(string user, string password)
        {
            Directory.CreateDirectory(Root);
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            Port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            process = Process.Start(new ProcessStartInfo("/usr/bin/python3", "-c \"" + Script + "\" "
                + string.Join(" ", Port, Root, user, password))
            { UseShellExecute = false, RedirectStandardError = true, RedirectStandardOutput = true });
            process.BeginErrorReadLine();
            process.BeginOutputReadLine();
            for (int i = 0; i < 100; i++)
            {
                try
                {
                    using (new TcpClient("127.0.0.1", Port)) return;
                }
                catch (SocketException)
                {
                    Thread.Sleep(100);
                }
            }
            throw new InvalidOperationException("FTP server did not start");
        }

        public void Dispose()
        {
            if (!process.HasExited) process.Kill();
            process.WaitForExit();
            Directory.Delete(Root, true);
        }
    }
}
