// Stand-in for System.Data.OracleClient.OracleConnection (Oracle client library and server): "Data Source=<file>" names a
// SQLite database. A file that does not exist yet is created from db/schema.sql (Oracle DDL), found by walking up from
// the program's folder, the current folder or this assembly's folder to the first one holding db/schema.sql.
using System.Collections.Generic;
using System.Data.Common;
using System.Data.SQLite;
using System.IO;
using System.Linq;

namespace System.Data.OracleClient
{
    public sealed class OracleConnection : DbConnection
    {
        internal SQLiteConnection Inner;
        internal readonly Dictionary<string, long> CurrVal = new Dictionary<string, long>();   // sequence -> last NEXTVAL in this session

        public OracleConnection() { }

        public OracleConnection(string connectionString) { ConnectionString = connectionString; }

        public override string ConnectionString { get; set; }
        public override string Database { get { return ""; } }
        public override string DataSource { get { return new DbConnectionStringBuilder { ConnectionString = ConnectionString }["Data Source"] as string; } }
        /// <summary>
        /// Gives SQLite's version string rather than an Oracle server version.
        /// </summary>
        public override string ServerVersion { get { return Inner == null ? "" : Inner.ServerVersion; } }
        public override ConnectionState State { get { return Inner == null ? ConnectionState.Closed : Inner.State; } }

        public override void ChangeDatabase(string databaseName) { throw new NotSupportedException(); }

        /// <summary>
        /// Only Data Source is read; the user and password in the connection string are ignored,
        /// while Oracle's client logs in with them. Opening again replaces Inner without a check,
        /// while the real client throws if the connection is already open.
        /// </summary>
        public override void Open()
        {
            string file = DataSource;
            bool create = !File.Exists(file);
            Inner = new SQLiteConnection(new SQLiteConnectionStringBuilder { DataSource = file }.ConnectionString);
            Inner.Open();
            OracleFunctions.Register(Inner);
            OracleProcedures.Register(this);
            Run("PRAGMA case_sensitive_like = ON");           // Oracle's LIKE tells case apart
            if (!create) return;
            try
            {
                using (var tx = Inner.BeginTransaction()) { CreateSchema(); tx.Commit(); }
            }
            catch
            {
                Close();
                File.Delete(file);
                throw;
            }
        }

        public override void Close()
        {
            if (Inner != null) Inner.Dispose();
            Inner = null;
        }

        /// <summary>
        /// The isolation level is ignored, so any level is accepted; the real client accepts only
        /// ReadCommitted and Serializable.
        /// </summary>
        protected override DbTransaction BeginDbTransaction(IsolationLevel isolationLevel) { return Inner.BeginTransaction(); }

        protected override DbCommand CreateDbCommand() { return new OracleCommand { Connection = this }; }

        internal int Run(string sql, params object[] args)
        {
            using (var cmd = new SQLiteCommand(sql, Inner))
            {
                for (int i = 0; i < args.Length; i++) cmd.Parameters.AddWithValue("@p" + i, args[i]);
                return cmd.ExecuteNonQuery();
            }
        }

        internal long NextVal(string sequence)
        {
            if (Run("UPDATE ORA_SEQUENCES SET VAL = VAL + INC WHERE NAME = @p0", sequence) == 0) throw new OracleException(2289, "sequence does not exist");
            using (var cmd = new SQLiteCommand("SELECT VAL FROM ORA_SEQUENCES WHERE NAME = @p0", Inner))
            {
                cmd.Parameters.AddWithValue("@p0", sequence);
                return CurrVal[sequence] = (long)cmd.ExecuteScalar();
            }
        }

        internal long CurrentVal(string sequence)
        {
            long v;
            if (!CurrVal.TryGetValue(sequence, out v)) throw new OracleException(8002, "sequence " + sequence + ".CURRVAL is not yet defined in this session");
            return v;
        }

        static string FindSchema()
        {
            var starts = new[] { AppDomain.CurrentDomain.BaseDirectory, Environment.CurrentDirectory, Path.GetDirectoryName(typeof(OracleConnection).Assembly.Location) };
            foreach (string start in starts)
                for (var d = new DirectoryInfo(start); d != null; d = d.Parent)
                    if (File.Exists(Path.Combine(d.FullName, "db", "schema.sql"))) return Path.Combine(d.FullName, "db", "schema.sql");
            throw new FileNotFoundException("db/schema.sql not found above " + string.Join(", ", starts));
        }

        /// <summary>The tables Oracle itself has (DUAL, V$INSTANCE, the sequences), then db/schema.sql translated to SQLite.</summary>
        void CreateSchema()
        {
            Run("CREATE TABLE DUAL (DUMMY VARCHAR2(1)); INSERT INTO DUAL VALUES ('X');" +
                "CREATE TABLE ORA_SEQUENCES (NAME TEXT PRIMARY KEY, VAL INTEGER, INC INTEGER);" +
                "CREATE TABLE \"V$INSTANCE\" (INSTANCE_NAME VARCHAR2(16), HOST_NAME VARCHAR2(64), STARTUP_TIME DATE)");
            Run("INSERT INTO \"V$INSTANCE\" VALUES (@p0, @p1, @p2)", Path.GetFileNameWithoutExtension(DataSource), Environment.MachineName,
                DateTime.Now.ToString(OracleFunctions.DateFormat));
            var tokens = OracleSql.Lex(File.ReadAllText(FindSchema()));
            for (int i = 0, end; i < tokens.Count; i = end + 1)
            {
                end = tokens.IndexOf(";", i);
                if (end < 0) end = tokens.Count;
                var t = tokens.GetRange(i, end - i);
                if (t.Count > 0) Ddl(t);
            }
        }

        void Ddl(List<string> t)
        {
            Func<int, string> u = k => k < t.Count ? t[k].ToUpperInvariant() : "";
            if (u(1) == "OR") t.RemoveRange(1, 2);                              // CREATE OR REPLACE
            if (u(0) == "CREATE" && u(1) == "SEQUENCE")
            {
                string name = (u(3) == "." ? u(4) : u(2));
                // Only START WITH and INCREMENT BY are read; options such as MINVALUE, MAXVALUE
                // and CYCLE have no effect here.
                int start = t.FindIndex(s => s.ToUpperInvariant() == "START"), inc = t.FindIndex(s => s.ToUpperInvariant() == "INCREMENT");
                long by = inc > 0 ? long.Parse(t[inc + 2]) : 1;
                Run("INSERT INTO ORA_SEQUENCES VALUES (@p0, @p1, @p2)", name, (start > 0 ? long.Parse(t[start + 2]) : 1) - by, by);
            }
            else if (u(0) == "CREATE" && u(1) == "VIEW")
            {
                int at = t.FindIndex(s => s.ToUpperInvariant() == "AS");
                Run(OracleSql.Emit(t.Take(at + 1)) + " " + new OracleSql().Translate(t.Skip(at + 1).ToList()));
            }
            else if (u(0) == "CREATE" && u(1) == "TABLE")
            {
                for (int k = 0; k < t.Count; k++)
                {
                    if (t[k].ToUpperInvariant() == "INTEGER") t[k] = "NUMBER";          // Oracle's INTEGER is NUMBER(38)
                    if (t[k].ToUpperInvariant() != "DEFAULT") continue;
                    int e = k + 1, depth = 0;                                            // the default runs to the next ',' or ')'
                    for (; e < t.Count && !(depth == 0 && (t[e] == "," || t[e] == ")" || t[e].ToUpperInvariant() == "NOT")); e++)
                        depth += t[e] == "(" ? 1 : t[e] == ")" ? -1 : 0;
                    var expr = new OracleSql().Translate(t.GetRange(k + 1, e - k - 1));
                    t.RemoveRange(k + 1, e - k - 1);
                    t.Insert(k + 1, "(" + expr + ")");
                }
                Run(OracleSql.Emit(t));
            }
            else if (u(0) != "COMMENT" && u(0) != "ALTER")
                new OracleCommand { Connection = this, CommandText = OracleSql.Emit(t) }.ExecuteNonQuery();
        }
    }
}
