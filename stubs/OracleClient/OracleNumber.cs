// Stand-in for System.Data.OracleClient.OracleNumber (Oracle client library): a NUMBER value that may be NULL.
using System.Globalization;

namespace System.Data.OracleClient
{
    public struct OracleNumber
    {
        public static readonly OracleNumber Null = new OracleNumber();
        /// <summary>
        /// Kept as a decimal: at most 28-29 digits, not Oracle's 38.
        /// </summary>
        readonly decimal? value;

        public OracleNumber(decimal value) { this.value = value; }

        public bool IsNull { get { return value == null; } }

        public decimal Value { get { if (value == null) throw new InvalidOperationException("Data is Null."); return value.Value; } }

        public override string ToString() { return value == null ? "Null" : value.Value.ToString(CultureInfo.InvariantCulture); }
    }
}
