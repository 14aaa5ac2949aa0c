/*
 * Runs an HttpListener on a free loopback port, with a background thread that serves one request
 * at a time. Each request is read whole, recorded under a lock, and answered with either a string,
 * whose content type is picked from its first characters, or raw bytes. Tests read Requests after
 * the call under test. Dispose closes the listener, which ends the serving thread.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace Medical.Common.Tests
{
    /// <summary>
    /// A loopback HTTP server on 127.0.0.1 standing in for a remote service: each request is kept
    /// and answered with what the test's function returns for it.
    /// </summary>
    internal sealed class Loopback : IDisposable
    {
        /// <summary>
        /// One recorded request. Query keeps its leading "?" and is URL-unescaped, Action holds the
        /// SOAPAction header, and Body is the same bytes decoded as UTF-8.
        /// </summary>
        internal sealed class Request
        {
            public string Method, Path, Query, Action, ContentType, Body;
            /// <summary>The body's bytes as sent (for binary bodies).</summary>
            public byte[] Bytes;

            /// <summary>"METHOD /path?query".</summary>
            public override string ToString()
            {
                return Method + " " + Path + Query;
            }
        }

        private readonly HttpListener listener = new HttpListener();
        private readonly Func<Request, string> answer;
        private readonly Func<Request, byte[]> binary;
        private readonly List<Request> requests = new List<Request>();

        /// <summary>"http://127.0.0.1:port", no trailing slash.</summary>
        public readonly string Url;

        /// <summary>
        /// Answers each request with the text answer returns; a null result is sent as an empty
        /// body.
        /// </summary>
        public Loopback(Func<Request, string> answer) : this(answer, null)
        {
        }

        /// <summary>Answers each request with the bytes binary returns for it (application/octet-stream).</summary>
        public Loopback(Func<Request, byte[]> binary) : this(null, binary)
        {
        }

        /// <summary>
        /// Each public constructor passes null for the other function. A TcpListener on port 0 gets
        /// a free port from the OS, which is released and then bound by the HttpListener.
        /// </summary>
        private Loopback(Func<Request, string> answer, Func<Request, byte[]> binary)
        {
            this.answer = answer;
            this.binary = binary;
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            Url = "http://127.0.0.1:" + port;
            listener.Prefixes.Add(Url + "/");
            listener.Start();
            new Thread(Serve) { IsBackground = true }.Start();
        }

        /// <summary>The requests so far, in order.</summary>
        public List<Request> Requests
        {
            // Returns a copy taken under the same lock Serve adds with, so a caller can enumerate
            // it while requests still arrive.
            get { lock (requests) { return new List<Request>(requests); } }
        }

        private void Serve()
        {
            while (listener.IsListening)
            {
                HttpListenerContext ctx;
                // GetContext throws once Dispose closes the listener, which ends the loop and the
                // thread.
                try { ctx = listener.GetContext(); }
                catch (Exception) { return; }
                MemoryStream raw = new MemoryStream();
                // The body is copied once so it can be kept both as bytes and as text.
                ctx.Request.InputStream.CopyTo(raw);
                Request r = new Request
                {
                    Method = ctx.Request.HttpMethod,
                    Path = ctx.Request.Url.AbsolutePath,
                    Query = Uri.UnescapeDataString(ctx.Request.Url.Query),
                    Action = ctx.Request.Headers["SOAPAction"],
                    ContentType = ctx.Request.ContentType,
                    Bytes = raw.ToArray(),
                    Body = new StreamReader(new MemoryStream(raw.ToArray()), Encoding.UTF8).ReadToEnd()
                };
                // The request is recorded before the answer is built, so it is already in Requests
                // while the answer function runs.
                lock (requests) { requests.Add(r); }
                byte[] bytes;
                if (binary != null)
                {
                    bytes = binary(r);
                    ctx.Response.ContentType = "application/octet-stream";
                }
                else
                {
                    string text = answer(r) ?? "";
                    bytes = Encoding.UTF8.GetBytes(text);
                    // A text starting with "{" goes out as JSON and one starting with "<html" as
                    // HTML. Anything else, including an empty answer, goes out as XML.
                    ctx.Response.ContentType = text.StartsWith("<html") ? "text/html; charset=utf-8"
                        : text.StartsWith("{") ? "application/json; charset=utf-8" : "text/xml; charset=utf-8";
                }
                // The length is set before writing so the client knows where the body ends; Close
                // sends the response.
                ctx.Response.ContentLength64 = bytes.Length;
                ctx.Response.OutputStream.Write(bytes, 0, bytes.Length);
                ctx.Response.Close();
            }
        }

        public void Dispose()
        {
            listener.Close();
        }
    }
}
