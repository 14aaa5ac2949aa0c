/*
 * Answers Hessian 1.0 calls over the Loopback HTTP server so tests can script the application
 * server's replies. The constructor gives Loopback a handler that parses the call bytes with Chars
 * and Read and records the method name. The handler then asks the test's answer function for a
 * result and serialises it with Write, or writes a fault when the function throws Fault. Read and
 * Write share the big-endian helpers Big and WriteBig, and Calls returns a locked snapshot of the
 * recorded names.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace Medical.Common.Tests
{
    /// <summary>
    /// A Hessian 1.0 service on the loopback server, standing in for the application server: each call is read
    /// (method name, arguments; a typed map comes as a Map that keeps its type name) and answered with the value
    /// the test's function returns for it, or with a fault when the function throws Fault.
    /// </summary>
    internal sealed class HessianServer : IDisposable
    {
        /// <summary>
        /// Typed maps read from a call keep their type name here. A Map returned by the answer
        /// function is written back with that type.
        /// </summary>
        internal sealed class Map : Hashtable
        {
            public readonly string Type;

            public Map(string type = null)
            {
                Type = type;
            }
        }

        /// <summary>
        /// The answer function throws this to make the reply a fault carrying this message. Other
        /// exceptions are not caught by the handler.
        /// </summary>
        internal sealed class Fault : Exception
        {
            public Fault(string message) : base(message)
            {
            }
        }

        private readonly Loopback http;
        private readonly List<string> calls = new List<string>();

        public string Url { get { return http.Url; } }

        /// <summary>The methods called so far, in order.</summary>
        public List<string> Calls
        {
            // Copied under the same lock the request handler takes when it records a call, so
            // callers get a list that does not change under them.
            get { lock (calls) { return new List<string>(calls); } }
        }

        public HessianServer(Func<string, ArrayList, object> answer)
        {
            http = new Loopback(r =>
            {
                byte[] b = r.Bytes;
                // A call begins with 'c', major 1, minor 0 and 'm'. These four bytes are skipped,
                // leaving at on the method name's length.
                int at = 4; // c 1 0 m
                string method = Chars(b, ref at);
                ArrayList args = new ArrayList();
                while (b[at] != 'z') args.Add(Read(b, ref at));
                lock (calls) { calls.Add(method); }
                MemoryStream o = new MemoryStream();
                o.Write(new byte[] { (byte)'r', 1, 0 }, 0, 3);
                // answer is evaluated before any value byte is written, so a Fault leaves only the
                // reply header in the stream.
                try { Write(o, answer(method, args)); }
                catch (Fault f)
                {
                    o.WriteByte((byte)'f');
                    // The fault body is alternating keys and values: code ServiceException, then
                    // message with the Fault's text.
                    foreach (string s in new[] { "code", "ServiceException", "message", f.Message }) Write(o, s);
                }
                o.WriteByte((byte)'z');
                return o.ToArray();
            });
        }

        /// <summary>
        /// Reads n bytes as a big-endian number and advances at. For example, bytes 0x01 0x02 with
        /// n 2 give 258.
        /// </summary>
        private static long Big(byte[] b, ref int at, int n)
        {
            long v = 0;
            for (int i = 0; i < n; i++) v = v << 8 | b[at++];
            return v;
        }

        private static string Chars(byte[] b, ref int at)
        {
            // The 2-byte length counts characters, not bytes. The loop steps over each UTF-8
            // sequence by its lead byte: 3 bytes from 0xE0, 2 from 0xC0, otherwise 1. Two Chinese
            // characters with length 2 therefore span six bytes.
            int n = (int)Big(b, ref at, 2), start = at;
            for (int i = 0; i < n; i++) at += b[at] >= 0xe0 ? 3 : b[at] >= 0xc0 ? 2 : 1;
            return Encoding.UTF8.GetString(b, start, at - start);
        }

        private static object Read(byte[] b, ref int at)
        {
            char tag = (char)b[at++];
            switch (tag)
            {
                case 'N': return null;
                case 'T': return true;
                case 'F': return false;
                case 'I': return (int)Big(b, ref at, 4);
                case 'L': return Big(b, ref at, 8);
                case 'D': return BitConverter.Int64BitsToDouble(Big(b, ref at, 8));
                // The value is milliseconds since the Unix epoch, in UTC.
                case 'd': return new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc).AddMilliseconds(Big(b, ref at, 8));
                case 'S': return Chars(b, ref at);
                // A non-final chunk: its text is joined to the following chunk, read recursively
                // until a final 'S' chunk ends the string.
                case 's': return Chars(b, ref at) + (string)Read(b, ref at);
                case 'V':
                case 'M':
                    string type = null;
                    // An optional type name follows the list or map tag. For maps it is kept on
                    // the returned Map; for lists it is dropped.
                    if (b[at] == 't') { at++; type = Chars(b, ref at); }
                    // A list's 'l' marker and its 4-byte count are skipped, and items are read
                    // until 'z' instead.
                    if (tag == 'V' && b[at] == 'l') at += 5;
                    ArrayList list = new ArrayList();
                    Map map = new Map(type);
                    while (b[at] != 'z')
                    {
                        if (tag == 'V') list.Add(Read(b, ref at));
                        else { object key = Read(b, ref at); map[key] = Read(b, ref at); }
                    }
                    // Consumes the closing 'z' so the caller continues after this value.
                    at++;
                    return tag == 'V' ? (object)list : map;
                // Any other tag stops parsing with InvalidDataException naming the tag.
                default: throw new InvalidDataException("Hessian tag " + tag);
            }
        }

        /// <summary>
        /// Writes values with tags Read understands. Anything that is not null, int, long, double,
        /// string or IList is written as a map and must be an IDictionary for the cast to succeed.
        /// </summary>
        private static void Write(Stream o, object v)
        {
            if (v == null) o.WriteByte((byte)'N');
            else if (v is int) { o.WriteByte((byte)'I'); WriteBig(o, (int)v, 4); }
            else if (v is long) { o.WriteByte((byte)'L'); WriteBig(o, (long)v, 8); }
            else if (v is double) { o.WriteByte((byte)'D'); WriteBig(o, BitConverter.DoubleToInt64Bits((double)v), 8); }
            else if (v is string)
            {
                byte[] utf8 = Encoding.UTF8.GetBytes((string)v);
                o.WriteByte((byte)'S');
                // The length is the string's UTF-16 char count, matching how Chars reads it, and
                // is followed by the UTF-8 bytes.
                WriteBig(o, ((string)v).Length, 2);
                o.Write(utf8, 0, utf8.Length);
            }
            else if (v is IList)
            {
                o.WriteByte((byte)'V');
                foreach (object item in (IList)v) Write(o, item);
                o.WriteByte((byte)'z');
            }
            else
            {
                o.WriteByte((byte)'M');
                string type = v is Map ? ((Map)v).Type : null;
                // A Map with a type name carries it after 't'. Plain dictionaries and untyped Maps
                // go out as untyped maps.
                if (type != null) { o.WriteByte((byte)'t'); WriteBig(o, type.Length, 2); o.Write(Encoding.UTF8.GetBytes(type), 0, type.Length); }
                foreach (DictionaryEntry e in (IDictionary)v) { Write(o, e.Key); Write(o, e.Value); }
                o.WriteByte((byte)'z');
            }
        }

        private static void WriteBig(Stream o, long v, int n)
        {
            // Emits the low n bytes, most significant first. For example, 258 with n 2 writes 0x01
            // then 0x02.
            for (int i = n - 1; i >= 0; i--) o.WriteByte((byte)(v >> (8 * i)));
        }

        public void Dispose()
        {
            http.Dispose();
        }
    }
}
