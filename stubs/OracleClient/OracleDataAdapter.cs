// Stand-in for System.Data.OracleClient.OracleDataAdapter (Oracle client library): fills from SelectCommand; Update writes
// added, changed and deleted rows back to the table the SelectCommand reads (its first FROM table), touching only that
// table's columns. A changed or deleted row is found by its original values, one row each.
using System.Collections.Generic;
using System.Data.Common;
using System.Data.SQLite;
using System.Linq;

namespace System.Data.OracleClient
{
    public sealed class OracleDataAdapter : DbDataAdapter
    {
        public OracleDataAdapter() { }

        public OracleDataAdapter(OracleCommand selectCommand) { SelectCommand = selectCommand; }

        public new OracleCommand SelectCommand { get { return (OracleCommand)base.SelectCommand; } set { base.SelectCommand = value; } }

        /// <summary>
        /// startRecord and maxRecords are ignored, so every row is loaded, while the real adapter
        /// honours them.
        /// </summary>
        protected override int Fill(DataSet dataSet, int startRecord, int maxRecords, string srcTable, IDbCommand command, CommandBehavior behavior)
        {
            DataTable t = ((OracleCommand)command).Query();
            t.TableName = srcTable;
            if (dataSet.Tables.Contains(srcTable)) dataSet.Tables[srcTable].Merge(t);
            else dataSet.Tables.Add(t);
            return t.Rows.Count;
        }

        /// <summary>
        /// The SQL is built here from the SELECT's table, and InsertCommand, UpdateCommand and
        /// DeleteCommand are ignored; the real adapter needs those commands, or a command builder,
        /// to write rows back.
        /// </summary>
        protected override int Update(DataRow[] dataRows, DataTableMapping tableMapping)
        {
            OracleConnection conn = SelectCommand.Connection;
            var tokens = OracleSql.Lex(SelectCommand.CommandText);
            string table = tokens[tokens.FindIndex(s => s.ToUpperInvariant() == "FROM") + 1];
            var columns = new List<string>();
            lock (conn)
            {
                using (var info = new SQLiteCommand("PRAGMA table_info(\"" + table.Replace("\"", "") + "\")", conn.Inner))
                using (var r = info.ExecuteReader())
                    while (r.Read()) columns.Add(r.GetString(1).ToUpperInvariant());
                int count = 0;
                foreach (DataRow row in dataRows)
                {
                    var cols = columns.Where(c => row.Table.Columns.Contains(c)).ToList();
                    var cmd = new SQLiteCommand(conn.Inner);
                    Func<DataRowVersion, string, string> param = (version, c) =>
                    {
                        string name = "@" + (version == DataRowVersion.Original ? "O" : "N") + cols.IndexOf(c);
                        cmd.Parameters.AddWithValue(name, OracleCommand.ToSqlite(row[c, version]));
                        return name;
                    };
                    Func<string> match = () => "rowid = (SELECT rowid FROM " + table + " WHERE "
                        + string.Join(" AND ", cols.Select(c => c + " IS " + param(DataRowVersion.Original, c))) + " LIMIT 1)";
                    if (row.RowState == DataRowState.Added)
                        cmd.CommandText = "INSERT INTO " + table + " (" + string.Join(", ", cols) + ") VALUES ("
                            + string.Join(", ", cols.Select(c => param(DataRowVersion.Current, c))) + ")";
                    else if (row.RowState == DataRowState.Modified)
                        cmd.CommandText = "UPDATE " + table + " SET " + string.Join(", ", cols.Select(c => c + " = " + param(DataRowVersion.Current, c))) + " WHERE " + match();
                    else if (row.RowState == DataRowState.Deleted)
                        cmd.CommandText = "DELETE FROM " + table + " WHERE " + match();
                    else continue;
                    using (cmd)
                        if (cmd.ExecuteNonQuery() == 0)
                            throw new DBConcurrencyException("Concurrency violation: the " + row.RowState + " command affected 0 of the expected 1 records.", null, new[] { row });
                    row.AcceptChanges();
                    count++;
                }
                return count;
            }
        }
    }
}
