// Stand-in for System.Data.OracleClient.OracleParameter (Oracle client library). Bound by name: ":NAME" and "name" are the same.
using System.Data.Common;

namespace System.Data.OracleClient
{
    public sealed class OracleParameter : DbParameter
    {
        public OracleParameter() { }

        public OracleParameter(string name, object value) { ParameterName = name; Value = value; }

        public OracleParameter(string name, OracleType oracleType) { ParameterName = name; OracleType = oracleType; }

        public OracleParameter(string name, OracleType oracleType, int size) : this(name, oracleType) { Size = size; }

        public OracleParameter(string name, OracleType oracleType, int size, ParameterDirection direction, string sourceColumn,
            DataRowVersion sourceVersion, bool sourceColumnNullMapping, object value) : this(name, oracleType, size)
        {
            Direction = direction; SourceColumn = sourceColumn; SourceVersion = sourceVersion;
            SourceColumnNullMapping = sourceColumnNullMapping; Value = value;
        }

        /// <summary>
        /// OracleType and DbType are stored separately here, while the library's parameter sets
        /// each from the other.
        /// </summary>
        public OracleType OracleType { get; set; }

        public override DbType DbType { get; set; }
        public override ParameterDirection Direction { get; set; } = ParameterDirection.Input;
        public override bool IsNullable { get; set; }
        public override string ParameterName { get; set; }
        public override int Size { get; set; }
        public override string SourceColumn { get; set; }
        public override bool SourceColumnNullMapping { get; set; }
        public override DataRowVersion SourceVersion { get; set; } = DataRowVersion.Current;
        public override object Value { get; set; }
        public override void ResetDbType() { }

        /// <summary>The name as the SQL text uses it: upper case, without the leading ':'.</summary>
        internal string Key { get { return (ParameterName ?? "").TrimStart(':').ToUpperInvariant(); } }
    }
}
