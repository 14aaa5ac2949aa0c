// Stand-in for System.Data.OracleClient.OracleDataReader (Oracle client library): reads a result that has been fetched whole.
using System.Collections;
using System.Data.Common;
using System.Globalization;

namespace System.Data.OracleClient
{
    public sealed class OracleDataReader : DbDataReader
    {
        readonly DataTable table;
        int row = -1;
        bool closed;

        internal OracleDataReader(DataTable table) { this.table = table; }

        public OracleString GetOracleString(int i) { return IsDBNull(i) ? OracleString.Null : new OracleString(Convert.ToString(GetValue(i), CultureInfo.InvariantCulture)); }
        public OracleNumber GetOracleNumber(int i) { return IsDBNull(i) ? OracleNumber.Null : new OracleNumber(Convert.ToDecimal(GetValue(i))); }
        public object GetOracleValue(int i)
        {
            if (GetFieldType(i) == typeof(decimal)) return GetOracleNumber(i);
            return GetFieldType(i) == typeof(string) ? (object)GetOracleString(i) : GetValue(i);
        }

        public override int Depth { get { return 0; } }
        public override int FieldCount { get { return table.Columns.Count; } }
        public override bool HasRows { get { return table.Rows.Count > 0; } }
        public override bool IsClosed { get { return closed; } }
        public override int RecordsAffected { get { return -1; } }
        public override object this[int i] { get { return GetValue(i); } }
        public override object this[string name] { get { return GetValue(GetOrdinal(name)); } }

        /// <summary>
        /// Closing only sets a flag; Read and GetValue keep working afterwards, while the real
        /// reader throws once it is closed.
        /// </summary>
        public override void Close() { closed = true; }
        public override bool NextResult() { return false; }
        public override bool Read() { return ++row < table.Rows.Count; }
        public override IEnumerator GetEnumerator() { return new DbEnumerator(this); }
        /// <summary>
        /// Throws here, while the real reader returns a table describing each column.
        /// </summary>
        public override DataTable GetSchemaTable() { throw new NotSupportedException(); }

        public override string GetName(int i) { return table.Columns[i].ColumnName; }
        /// <summary>
        /// An unknown name gives -1 here, while the real reader throws IndexOutOfRangeException.
        /// </summary>
        public override int GetOrdinal(string name) { return table.Columns.IndexOf(name.ToUpperInvariant()); }
        public override Type GetFieldType(int i) { return table.Columns[i].DataType; }
        /// <summary>
        /// The name comes only from the .NET type, so CHAR, CLOB or RAW columns all report
        /// VARCHAR2.
        /// </summary>
        public override string GetDataTypeName(int i) { return GetFieldType(i) == typeof(decimal) ? "NUMBER" : GetFieldType(i) == typeof(DateTime) ? "DATE" : "VARCHAR2"; }
        public override object GetValue(int i) { return table.Rows[row][i]; }
        public override int GetValues(object[] values)
        {
            int n = Math.Min(values.Length, FieldCount);
            for (int i = 0; i < n; i++) values[i] = GetValue(i);
            return n;
        }
        public override bool IsDBNull(int i) { return GetValue(i) is DBNull; }

        public override bool GetBoolean(int i) { return Convert.ToBoolean(GetValue(i)); }
        public override byte GetByte(int i) { return Convert.ToByte(GetValue(i)); }
        public override char GetChar(int i) { return Convert.ToChar(GetValue(i)); }
        public override DateTime GetDateTime(int i) { return (DateTime)GetValue(i); }
        public override decimal GetDecimal(int i) { return Convert.ToDecimal(GetValue(i)); }
        public override double GetDouble(int i) { return Convert.ToDouble(GetValue(i)); }
        public override float GetFloat(int i) { return Convert.ToSingle(GetValue(i)); }
        public override Guid GetGuid(int i) { return (Guid)GetValue(i); }
        public override short GetInt16(int i) { return Convert.ToInt16(GetValue(i)); }
        public override int GetInt32(int i) { return Convert.ToInt32(GetValue(i)); }
        public override long GetInt64(int i) { return Convert.ToInt64(GetValue(i)); }
        public override string GetString(int i) { return (string)GetValue(i); }

        public override long GetBytes(int i, long offset, byte[] buffer, int bufferOffset, int length)
        {
            var b = (byte[])GetValue(i);
            if (buffer == null) return b.Length;
            int n = (int)Math.Max(0, Math.Min(length, b.Length - offset));
            Array.Copy(b, offset, buffer, bufferOffset, n);
            return n;
        }

        public override long GetChars(int i, long offset, char[] buffer, int bufferOffset, int length)
        {
            var s = GetString(i);
            if (buffer == null) return s.Length;
            int n = (int)Math.Max(0, Math.Min(length, s.Length - offset));
            s.CopyTo((int)offset, buffer, bufferOffset, n);
            return n;
        }
    }
}
