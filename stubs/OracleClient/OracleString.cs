// Stand-in for System.Data.OracleClient.OracleString (Oracle client library): a string that may be NULL.
namespace System.Data.OracleClient
{
    public struct OracleString
    {
        public static readonly OracleString Null = new OracleString();
        readonly string value;

        public OracleString(string value) { this.value = value; }

        public bool IsNull { get { return value == null; } }

        public string Value { get { if (value == null) throw new InvalidOperationException("Data is Null."); return value; } }

        public override string ToString() { return value ?? "Null"; }
    }
}
