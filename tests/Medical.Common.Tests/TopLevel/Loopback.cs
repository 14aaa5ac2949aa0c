using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace Medical.Common.Tests.TopLevel
{
    /// <summary>
    /// A loopback HTTP server for one test: plays the remote service the code calls. Each request is
    /// recorded (method, path and query, body) and answered with what reply returns for it.
    /// </summary>
    internal sealed class Loopback : IDisposable
    {
        private readonly HttpListener listener = new HttpListener();
        private readonly Func<string, string, string> reply;
        public readonly List<string> Requests = new List<string>();
        public readonly List<string> Bodies = new List<string>();
        public readonly string Url;

        public Loopback(Func<string, string, string> reply)
        {
            this.reply = reply;
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            Url = "http://127.0.0.1:" + port + "/";
            listener.Prefixes.Add(Url);
            listener.Start();
            new Thread(Serve) { IsBackground = true }.Start();
        }

        private void Serve()
        {
            while (listener.IsListening)
            {
                HttpListenerContext c;
                try { c = listener.GetContext(); } catch { return; }
                string body = new StreamReader(c.Request.InputStream, Encoding.UTF8).ReadToEnd();
                string target = c.Request.HttpMethod + " " + c.Request.Url.PathAndQuery;
                lock (Requests) { Requests.Add(target); Bodies.Add(body); }
                byte[] bytes = Encoding.UTF8.GetBytes(reply(target, body) ?? "");
                c.Response.ContentType = "text/xml; charset=utf-8";
                c.Response.OutputStream.Write(bytes, 0, bytes.Length);
                c.Response.Close();
            }
        }

        public void Dispose()
        {
            listener.Stop();
            listener.Close();
        }
    }
}
