// Stand-in for System.Data.OracleClient.OracleException (Oracle client library): a server error, Message "ORA-nnnnn: ...".
using System.Data.Common;

namespace System.Data.OracleClient
{
    public sealed class OracleException : DbException
    {
        public OracleException(int code, string text, Exception inner = null)
            : base("ORA-" + code.ToString("00000") + ": " + text, inner) { Code = code; }

        public int Code { get; private set; }
    }
}
