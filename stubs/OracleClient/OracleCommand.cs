// Stand-in for System.Data.OracleClient.OracleCommand (Oracle client library and server): runs Oracle SQL, anonymous
// PL/SQL blocks and the server's stored procedures on the connection's SQLite database.
using System.Collections.Generic;
using System.Data.Common;
using System.Data.SQLite;
using System.Linq;

namespace System.Data.OracleClient
{
    public sealed class OracleCommand : DbCommand
    {
        readonly OracleParameterCollection parameters = new OracleParameterCollection();

        public OracleCommand() { }

        public OracleCommand(string commandText, OracleConnection connection) { CommandText = commandText; Connection = connection; }

        public override string CommandText { get; set; }
        public override int CommandTimeout { get; set; }
        public override CommandType CommandType { get; set; } = CommandType.Text;
        public override bool DesignTimeVisible { get; set; }
        public override UpdateRowSource UpdatedRowSource { get; set; }
        public new OracleConnection Connection { get; set; }
        public new OracleParameterCollection Parameters { get { return parameters; } }
        protected override DbConnection DbConnection { get { return Connection; } set { Connection = (OracleConnection)value; } }
        protected override DbParameterCollection DbParameterCollection { get { return parameters; } }
        /// <summary>
        /// The transaction set here is stored but never handed to SQLite, while Oracle's client
        /// runs the command in the transaction it is given.
        /// </summary>
        protected override DbTransaction DbTransaction { get; set; }

        /// <summary>
        /// Cancel does nothing here, while Oracle's client tries to stop a command that is running.
        /// </summary>
        public override void Cancel() { }
        public override void Prepare() { }
        protected override DbParameter CreateDbParameter() { return new OracleParameter(); }

        public override int ExecuteNonQuery() { return (int)Execute(false); }

        public override object ExecuteScalar()
        {
            var t = Query();
            return t.Rows.Count > 0 && t.Columns.Count > 0 ? t.Rows[0][0] : null;
        }

        /// <summary>
        /// The behavior is ignored, so CommandBehavior.CloseConnection does not close the
        /// connection when the reader closes, as it does with Oracle's client.
        /// </summary>
        protected override DbDataReader ExecuteDbDataReader(CommandBehavior behavior) { return new OracleDataReader(Query()); }

        internal DataTable Query() { return (DataTable)Execute(true); }

        object Execute(bool query)
        {
            if (Connection == null || Connection.State != ConnectionState.Open) throw new InvalidOperationException("Invalid operation. The connection is closed.");
            lock (Connection)
            {
                if (CommandType == CommandType.StoredProcedure) return OracleProcedures.Call(Connection, CommandText.Trim(), parameters);
                var tokens = OracleSql.Lex(CommandText);
                string first = tokens.Count > 0 ? tokens[0].ToUpperInvariant() : "";
                if (first == "BEGIN" || first == "DECLARE") return Block(tokens, query);
                return Statement(tokens, Param, query, true);
            }
        }

        object Param(string name)
        {
            int i = parameters.IndexOf(name);
            if (i < 0) throw new OracleException(1008, "not all variables bound");
            return parameters[i].Value;
        }

        /// <summary>Runs one SQL statement; a query gives a DataTable, other statements the row count as Oracle's client gives it.</summary>
        object Statement(List<string> tokens, Func<string, object> value, bool query, bool allParametersUsed)
        {
            var sql = new OracleSql();
            string text = sql.Translate(tokens);
            using (var cmd = new SQLiteCommand(text, Connection.Inner))
            {
                foreach (string b in sql.Binds)
                {
                    string name = b.Substring(1);
                    object v = name.StartsWith("ORA_NEXTVAL_") ? Connection.NextVal(name.Substring(12))
                             : name.StartsWith("ORA_CURRVAL_") ? Connection.CurrentVal(name.Substring(12)) : value(name);
                    cmd.Parameters.AddWithValue(b, ToSqlite(v));
                }
                if (allParametersUsed && parameters.Cast<OracleParameter>().Any(p => !sql.Binds.Contains(":" + p.Key)))
                    throw new OracleException(1036, "illegal variable name/number");
                try
                {
                    if (query) using (var r = cmd.ExecuteReader()) return Table(r);
                    int n = cmd.ExecuteNonQuery();
                    string verb = tokens[0].ToUpperInvariant();
                    return verb == "INSERT" || verb == "UPDATE" || verb == "DELETE" ? n : verb == "CREATE" || verb == "DROP" || verb == "ALTER" ? 0 : -1;
                }
                catch (SQLiteException e) { throw Error(e); }
            }
        }

        /// <summary>An anonymous block: [DECLARE v type; ...] BEGIN stmt; ... [EXCEPTION WHEN .. THEN ..;] END;
        /// Statements run in order ("SELECT .. INTO v" fills v); an error undoes the block and is raised unless the
        /// handler swallows it. Oracle's client counts a block as one row processed.</summary>
        object Block(List<string> t, bool query)
        {
            var vars = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
            int i = 0;
            if (t[0].ToUpperInvariant() == "DECLARE")
                for (i = 1; t[i].ToUpperInvariant() != "BEGIN"; i = t.IndexOf(";", i) + 1) vars[t[i]] = null;
            int end = t.FindLastIndex(s => s.ToUpperInvariant() == "END");
            int handler = t.FindIndex(i, s => s.ToUpperInvariant() == "EXCEPTION");
            if (handler < 0) handler = end;
            Func<string, object> value = name => vars.ContainsKey(name) ? vars[name] : Param(name);
            Connection.Run("SAVEPOINT ORA_BLOCK");
            try
            {
                // Only a flat list of statements is run; IF, LOOP and nested blocks, which
                // Oracle's PL/SQL runs, go to SQLite as plain SQL.
                for (int s = i + 1, e; s < handler; s = e + 1)
                {
                    e = t.IndexOf(";", s);
                    if (e < 0 || e > handler) e = handler;
                    var st = t.GetRange(s, e - s);
                    for (int k = 0; k < st.Count; k++)                        // variables become binds
                        if (vars.ContainsKey(st[k]) && (k == 0 || st[k - 1] != ".") && (k + 1 == st.Count || st[k + 1] != "." && st[k + 1] != "("))
                            st[k] = ":" + st[k];
                    int into = st.FindIndex(x => x.ToUpperInvariant() == "INTO");
                    if (st.Count == 0 || st[0].ToUpperInvariant() == "NULL") continue;
                    if (st[0].ToUpperInvariant() != "SELECT" || into < 0) { Statement(st, value, false, false); continue; }
                    int from = st.FindIndex(into, x => x.ToUpperInvariant() == "FROM");
                    var targets = st.GetRange(into + 1, from - into - 1).Where(x => x != ",").Select(x => x.TrimStart(':')).ToList();
                    var rows = (DataTable)Statement(st.Take(into).Concat(st.Skip(from)).ToList(), value, true, false);
                    if (rows.Rows.Count == 0) throw new OracleException(1403, "no data found");
                    if (rows.Rows.Count > 1) throw new OracleException(1422, "exact fetch returns more than requested number of rows");
                    for (int k = 0; k < targets.Count; k++) vars[targets[k]] = rows.Rows[0][k];
                }
                Connection.Run("RELEASE ORA_BLOCK");
            }
            catch
            {
                // The handler's own statements are never run, and its WHEN conditions are not
                // matched against the error: the stub only looks for RAISE, while Oracle runs the
                // body of the matching handler.
                bool raise = handler == end || t.Skip(handler).Any(s => s.ToUpperInvariant().StartsWith("RAISE"));
                if (raise) Connection.Run("ROLLBACK TO ORA_BLOCK");
                Connection.Run("RELEASE ORA_BLOCK");
                if (raise) throw;
            }
            return query ? (object)new DataTable() : 1;
        }

        internal static object ToSqlite(object v)
        {
            if (OracleFunctions.IsNull(v)) return DBNull.Value;                  // Oracle stores '' as NULL
            if (v is DateTime) return ((DateTime)v).ToString(OracleFunctions.DateFormat);
            if (v is decimal || v is double || v is float) return OracleFunctions.Out(Convert.ToDecimal(v));
            if (v is bool) return (bool)v ? 1L : 0L;
            if (v is Enum) return Convert.ToInt64(v);
            return v is char ? v.ToString() : v;
        }

        static Type ColumnType(string declared)
        {
            declared = declared.ToUpperInvariant();
            if (declared.StartsWith("NUMBER") || declared.StartsWith("INTEGER") || declared.StartsWith("FLOAT") || declared.StartsWith("DECIMAL")) return typeof(decimal);
            if (declared.StartsWith("DATE")) return typeof(DateTime);
            if (declared.StartsWith("BLOB") || declared.StartsWith("RAW")) return typeof(byte[]);
            return declared.Length > 0 ? typeof(string) : null;
        }

        /// <summary>Reads all rows into a table the way Oracle's client types them: numbers as decimal, dates as DateTime,
        /// column names upper case.</summary>
        static DataTable Table(SQLiteDataReader r)
        {
            var table = new DataTable();
            var rows = new List<object[]>();
            while (r.Read())
            {
                var row = new object[r.FieldCount];
                for (int i = 0; i < row.Length; i++)
                {
                    object v = r.GetValue(i);
                    if (v is long || v is double) v = Convert.ToDecimal(v);
                    else if (OracleFunctions.IsNull(v)) v = DBNull.Value;
                    else if (v is string && ((string)v).Length == 19 && ((string)v)[10] == 'T' && r.GetDataTypeName(i) == "") v = (object)OracleFunctions.Date(v) ?? v;  // a date expression
                    row[i] = v;
                }
                rows.Add(row);
            }
            for (int i = 0; i < r.FieldCount; i++)
            {
                string name = r.GetName(i).ToUpperInvariant(), unique = name;
                for (int k = 1; table.Columns.Contains(unique); k++) unique = name + k;
                var types = rows.Select(x => x[i]).Where(x => !(x is DBNull)).Select(x => x.GetType()).Distinct().ToList();
                Type type = ColumnType(r.GetDataTypeName(i)) ?? (types.Count == 1 ? types[0] : typeof(string));
                if (type == typeof(string)) foreach (var row in rows) if (!(row[i] is DBNull)) row[i] = OracleFunctions.Str(row[i]);
                table.Columns.Add(unique, type);
            }
            foreach (var row in rows) table.Rows.Add(row);
            table.AcceptChanges();
            return table;
        }

        static Exception Error(SQLiteException e)
        {
            string m = e.Message, detail = m.Substring(m.LastIndexOf('\n') + 1);
            int at = m.IndexOf("ORA-", StringComparison.Ordinal);
            if (at >= 0) return new OracleException(int.Parse(m.Substring(at + 4, 5)), m.Substring(at + 11).Trim(), e);
            var known = new[] {
                Tuple.Create("no such table", 942, "table or view does not exist"), Tuple.Create("no such column", 904, "invalid identifier"),
                Tuple.Create("no such function", 904, "invalid identifier"), Tuple.Create("UNIQUE constraint", 1, "unique constraint violated"),
                Tuple.Create("NOT NULL constraint", 1400, "cannot insert NULL"), Tuple.Create("syntax error", 900, "invalid SQL statement"),
                Tuple.Create("incomplete input", 900, "invalid SQL statement"), Tuple.Create("locked", 54, "resource busy") };
            // SQLite errors get ORA numbers by their message text; one not in the list becomes
            // 600, where Oracle would report its own specific code.
            var k = known.FirstOrDefault(x => m.Contains(x.Item1)) ?? Tuple.Create("", 600, "internal error code");
            return new OracleException(k.Item2, k.Item3 + " (" + detail + ")", e);
        }
    }
}
