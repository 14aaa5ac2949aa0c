// Part of the Oracle stand-in (replaces the Oracle server's SQL parser): rewrites the Oracle SQL the library sends
// into SQLite SQL. Works on tokens; each parenthesised group is rewritten on its own, innermost first.
using System.Collections.Generic;
using System.Linq;

namespace System.Data.OracleClient
{
    internal sealed class OracleSql
    {
        /// <summary>Bind names the statement uses (":NAME", upper case), sequences included as ":ORA_NEXTVAL_SEQ"/":ORA_CURRVAL_SEQ".</summary>
        public readonly List<string> Binds = new List<string>();

        static readonly HashSet<string> Keywords = new HashSet<string>(StringComparer.OrdinalIgnoreCase) {
            "SELECT", "FROM", "WHERE", "AND", "OR", "NOT", "IN", "EXISTS", "ON", "AS", "BY", "CASE", "WHEN", "THEN", "ELSE",
            "END", "IS", "LIKE", "VALUES", "SET", "INTO", "UNION", "ALL", "DISTINCT", "BETWEEN", "JOIN", "HAVING", "GROUP",
            "ORDER", "ASC", "DESC", "NULL", "OVER", "PARTITION", "LEFT", "RIGHT", "INNER", "OUTER", "MINUS", "INTERSECT",
            "EXCEPT", "UPDATE", "DELETE", "INSERT", "LIMIT", "CONNECT", "START", "WITH", "PRIOR", "USING" };

        // ---- tokens ----

        static bool IdChar(char c) { return char.IsLetterOrDigit(c) || c == '_' || c == '$' || c == '#'; }

        /// <summary>Splits SQL into tokens; drops blanks and comments. "1=1and" gives "1", "=", "1", "and".</summary>
        public static List<string> Lex(string s)
        {
            var r = new List<string>();
            int i = 0, n = s.Length;
            while (i < n)
            {
                char c = s[i];
                int j = i + 1;
                if (char.IsWhiteSpace(c)) { i++; continue; }
                if (c == '-' && j < n && s[j] == '-') { while (j < n && s[j] != '\n') j++; i = j; continue; }
                if (c == '/' && j < n && s[j] == '*') { j = s.IndexOf("*/", j + 1, StringComparison.Ordinal); i = j < 0 ? n : j + 2; continue; }
                // Alternative-quoting literals such as q'[it's]' lex here as the name q followed
                // by a string, and numbers with an exponent such as 1E5 as "1" and "E5"; Oracle
                // reads each as one literal.
                if (c == '\'' || c == '"')
                {
                    while (j < n && !(s[j] == c && (j + 1 == n || s[j + 1] != c))) j += s[j] == c ? 2 : 1;
                    j = Math.Min(j + 1, n);
                }
                else if (char.IsDigit(c) || c == '.' && j < n && char.IsDigit(s[j]))
                    while (j < n && (char.IsDigit(s[j]) || s[j] == '.' && j + 1 < n && char.IsDigit(s[j + 1]))) j++;
                else if (IdChar(c) || c == ':' && j < n && IdChar(s[j]))
                    while (j < n && IdChar(s[j])) j++;
                else if (j < n && Array.IndexOf(new[] { "||", "<=", ">=", "<>", "!=", "^=", ":=" }, s.Substring(i, 2)) >= 0)
                    j++;
                r.Add(s.Substring(i, j - i));
                i = j;
            }
            return r;
        }

        static string U(List<string> t, int i) { return i >= 0 && i < t.Count ? t[i].ToUpperInvariant() : ""; }

        static bool IsName(string s) { return s.Length > 0 && (char.IsLetter(s[0]) || s[0] == '_') && !Keywords.Contains(s); }

        /// <summary>Index of the ')' closing the '(' at i (or of the END closing the CASE at i).</summary>
        static int Close(List<string> t, int i)
        {
            string open = U(t, i), close = open == "CASE" ? "END" : ")";
            for (int d = 0; i < t.Count; i++)
            {
                if (U(t, i) == open) d++;
                else if (U(t, i) == close && --d == 0) return i;
            }
            throw new OracleException(907, "missing right parenthesis");
        }

        static int Open(List<string> t, int i)
        {
            string close = U(t, i), open = close == "END" ? "CASE" : "(";
            for (int d = 0; i >= 0; i--)
            {
                if (U(t, i) == close) d++;
                else if (U(t, i) == open && --d == 0) return i;
            }
            throw new OracleException(936, "missing expression");
        }

        /// <summary>Indexes of the tokens outside any parentheses, from..to-1.</summary>
        static IEnumerable<int> Top(List<string> t, int from = 0, int to = -1)
        {
            for (int i = from; i < (to < 0 ? t.Count : to); i++)
            {
                yield return i;
                if (t[i] == "(") i = Close(t, i);
            }
        }

        static int Find(List<string> t, int from, int to, params string[] words)
        {
            foreach (int i in Top(t, from, to)) if (words.Contains(U(t, i))) return i;
            return -1;
        }

        static List<List<string>> Split(List<string> t, string sep)
        {
            var r = new List<List<string>> { new List<string>() };
            bool between = false;
            foreach (int i in Top(t))
            {
                if (U(t, i) == "BETWEEN") between = true;
                if (U(t, i) == sep && !(sep == "AND" && between)) { r.Add(new List<string>()); continue; }
                if (U(t, i) == "AND") between = false;
                int end = t[i] == "(" ? Close(t, i) : i;
                r[r.Count - 1].AddRange(t.GetRange(i, end - i + 1));
            }
            return r;
        }

        static List<string> Join(IEnumerable<List<string>> parts, params string[] sep)
        {
            var r = new List<string>();
            foreach (var p in parts) { if (r.Count > 0) r.AddRange(sep); r.AddRange(p); }
            return r;
        }

        public static string Emit(IEnumerable<string> t)
        {
            var sb = new Text.StringBuilder();
            string prev = "(";
            foreach (string s in t)
            {
                if (s == "(+)") continue;
                if (!(prev == "(" || prev == "." || s == ")" || s == "," || s == "." || s == "(" && IsName(prev))) sb.Append(' ');
                sb.Append(s);
                prev = s;
            }
            return sb.ToString();
        }

        // ---- statements ----

        /// <summary>Oracle statement (tokens from Lex) to SQLite text.</summary>
        public string Translate(List<string> tokens)
        {
            var t = Words(tokens);
            if (t.Count > 0 && t[0] == "(")                       // a parenthesised top-level query
                t = Close(t, 0) == t.Count - 1 ? t.GetRange(1, t.Count - 2) : new[] { "SELECT", "*", "FROM" }.Concat(t).ToList();
            return Emit(Expr(t));
        }

        /// <summary>Word-level rewrites: sysdate, sequences, binds, '' as NULL, schema prefixes, XMLTYPE calls, "(+)".</summary>
        List<string> Words(List<string> t)
        {
            var r = new List<string>();
            for (int i = 0; i < t.Count; i++)
            {
                string s = t[i], u = s.ToUpperInvariant();
                if (s == "(" && U(t, i + 1) == "+" && U(t, i + 2) == ")") { r.Add("(+)"); i += 2; }
                else if (U(t, i + 1) == "." && (u == "SD_ZS" || u == "SD_ZY" || u == "DBO" || u == "SYS" && U(t, i + 2) == "XMLTYPE")) i++;
                else if (u == "XMLTYPE") i += U(t, i + 1) == "." ? 2 : 0;                 // XMLTYPE.CREATEXML(x) / XMLTYPE(x) -> (x)
                else if (s == "." && (U(t, i + 1) == "GETCLOBVAL" || U(t, i + 1) == "GETSTRINGVAL") && U(t, i + 2) == "(") i += 3;
                else if (U(t, i + 1) == "." && (U(t, i + 2) == "NEXTVAL" || U(t, i + 2) == "CURRVAL"))
                {
                    r.Add(Bind(":ORA_" + U(t, i + 2) + "_" + u));
                    i += 2;
                }
                else if (u == "SYSDATE") r.AddRange(new[] { "ORA_SYSDATE", "(", ")" });
                else if (s == "''") r.Add("NULL");
                else if (s.Length > 2 && s[0] == '\'' && s.Substring(1, s.Length - 2).All(char.IsDigit) && r.Count > 2 && r[r.Count - 2] == ")"
                         && new[] { "=", "<>", "!=", "<", ">", "<=", ">=" }.Contains(r[r.Count - 1]) && U(r, Open(r, r.Count - 2) - 1) == "LENGTH")
                    r.Add(s.Substring(1, s.Length - 2));                                  // length(x) = '5': Oracle compares as numbers
                else if (s == "^=") r.Add("<>");
                else if (s == "/") r.AddRange(new[] { "*", "1.0", "/" });    // Oracle divides exactly, SQLite integers as integers
                else if (s.Length > 1 && s[0] == ':') r.Add(Bind(u));
                else r.Add(s);
            }
            return r;
        }

        string Bind(string name) { if (!Binds.Contains(name)) Binds.Add(name); return name; }

        /// <summary>Rewrites one token list (a statement, a subquery or an expression) after its groups.</summary>
        List<string> Expr(List<string> t)
        {
            var r = new List<string>();
            for (int i = 0; i < t.Count; i++)
            {
                if (t[i] != "(") { r.Add(t[i]); continue; }
                int j = Close(t, i);
                var inner = Expr(t.GetRange(i + 1, j - i - 1));
                if (U(r, r.Count - 1) == "DECODE") { r.RemoveAt(r.Count - 1); r.AddRange(Decode(inner)); }
                else if (U(r, r.Count - 1) == "TO_NUMBER")          // a number compared with text turns the text into a number, as in Oracle
                {
                    r.RemoveAt(r.Count - 1);
                    r.AddRange(new[] { "CAST", "(", "TO_NUMBER", "(" }.Concat(inner).Concat(new[] { ")", "AS", "NUMERIC", ")" }));
                }
                else { r.Add("("); r.AddRange(inner); r.Add(")"); }
                i = j;
            }
            r = Concat(r);
            r = DateArithmetic(r);
            switch (U(r, 0))
            {
                case "SELECT": return Select(r);
                case "INSERT": int s = Find(r, 0, -1, "SELECT"); return s < 0 ? r : r.Take(s).Concat(Select(r.Skip(s).ToList())).ToList();
                case "UPDATE": return Update(r);
                case "DELETE": return Delete(r);
                default: return r;
            }
        }

        /// <summary>decode(x, s1, r1, ..., default) compares NULL equal to NULL and evaluates lazily: a CASE.</summary>
        static List<string> Decode(List<string> args)
        {
            var a = Split(args, ",");
            var r = new List<string> { "CASE" };
            for (int k = 1; k + 1 < a.Count; k += 2)
                r.AddRange(new[] { "WHEN", "ORA_EQ", "(" }.Concat(a[0]).Concat(new[] { "," }).Concat(a[k])
                    .Concat(new[] { ")", "THEN" }).Concat(a[k + 1]));
            if (a.Count % 2 == 0) { r.Add("ELSE"); r.AddRange(a[a.Count - 1]); }
            r.Add("END");
            return r;
        }

        // ---- operands (Oracle precedence: || + - below * /) ----

        static int PrimaryStart(List<string> t, int i)
        {
            if (t[i] == ")" || U(t, i) == "END") { i = Open(t, i); if (t[i] == "(" && i > 0 && IsName(t[i - 1])) i--; }
            while (i >= 2 && t[i - 1] == ".") i -= 2;
            return i;
        }

        static int PrimaryEnd(List<string> t, int i)
        {
            while (i < t.Count - 1 && (t[i] == "-" || t[i] == "+")) i++;
            if (t[i] == "(" || U(t, i) == "CASE") return Close(t, i);
            while (i + 2 < t.Count && t[i + 1] == ".") i += 2;
            return i + 1 < t.Count && t[i + 1] == "(" && IsName(t[i]) ? Close(t, i + 1) : i;
        }

        static int TermStart(List<string> t, int i)
        {
            for (i = PrimaryStart(t, i); i >= 2 && (t[i - 1] == "*" || t[i - 1] == "/"); ) i = PrimaryStart(t, i - 2);
            return i;
        }

        static int TermEnd(List<string> t, int i)
        {
            for (i = PrimaryEnd(t, i); i + 2 < t.Count && (t[i + 1] == "*" || t[i + 1] == "/"); ) i = PrimaryEnd(t, i + 2);
            return i;
        }

        static bool OperandEnds(string s) { return s == ")" || s.ToUpperInvariant() == "END" || !Keywords.Contains(s) && (char.IsLetterOrDigit(s[0]) || "'\":_".IndexOf(s[0]) >= 0); }

        /// <summary>a || b || c -> ORA_CONCAT(a, b, c): Oracle skips NULLs where SQLite's || gives NULL.</summary>
        static List<string> Concat(List<string> t)
        {
            foreach (int i in Top(t))
            {
                if (t[i] != "||") continue;
                int start = TermStart(t, i - 1), end = i;
                var r = new List<string> { "ORA_CONCAT", "(" };
                r.AddRange(t.GetRange(start, i - start));
                while (end < t.Count && t[end] == "||")
                {
                    int e = TermEnd(t, end + 1);
                    r.Add(",");
                    r.AddRange(t.GetRange(end + 1, e - end));
                    end = e + 1;
                }
                r.Add(")");
                t.RemoveRange(start, end - start);
                t.InsertRange(start, r);
                return Concat(t);
            }
            return t;
        }

        /// <summary>x + y and x - y where a side holds a date (sysdate, to_date, ...) -> ORA_DATEARITH(x, '+', y).</summary>
        static List<string> DateArithmetic(List<string> t)
        {
            foreach (int i in Top(t))
            {
                if (i == 0 || (t[i] != "+" && t[i] != "-") || !OperandEnds(t[i - 1])) continue;
                int start = TermStart(t, i - 1), end = TermEnd(t, i + 1);
                var range = t.GetRange(start, end - start + 1);
                // Only operands that hold SYSDATE, TO_DATE or an earlier rewrite count as dates,
                // so a date column plus a number stays SQLite's numeric +, where Oracle adds days
                // to the date.
                if (!range.Any(s => s.Equals("ORA_SYSDATE", StringComparison.OrdinalIgnoreCase) || s.Equals("TO_DATE", StringComparison.OrdinalIgnoreCase)
                                    || s == "ORA_DATEARITH")) continue;
                var r = new List<string> { "ORA_DATEARITH", "(" };
                r.AddRange(t.GetRange(start, i - start));
                r.AddRange(new[] { ",", "'" + t[i] + "'", "," });
                r.AddRange(t.GetRange(i + 1, end - i));
                r.Add(")");
                t.RemoveRange(start, end - start + 1);
                t.InsertRange(start, r);
                return DateArithmetic(t);
            }
            return t;
        }

        // ---- queries ----

        List<string> Select(List<string> t)
        {
            var parts = new List<List<string>> { new List<string>() };
            var seps = new List<List<string>>();
            foreach (int i in Top(t))
            {
                string u = U(t, i);
                if (u == "UNION" || u == "INTERSECT" || u == "MINUS" || u == "EXCEPT")
                {
                    seps.Add(u == "MINUS" ? new List<string> { "EXCEPT" } : U(t, i + 1) == "ALL" ? new List<string> { u, "ALL" } : new List<string> { u });
                    parts.Add(new List<string>());
                    continue;
                }
                if (u == "ALL" && parts[parts.Count - 1].Count == 0) continue;
                int end = t[i] == "(" ? Close(t, i) : i;
                parts[parts.Count - 1].AddRange(t.GetRange(i, end - i + 1));
            }
            var r = new List<string>();
            for (int k = 0; k < parts.Count; k++)
            {
                if (k > 0) r.AddRange(seps[k - 1]);
                if (U(parts[k], 0) == "(" && U(parts[k], 1) == "SELECT") r.AddRange(new[] { "SELECT", "*", "FROM" });   // "union all (select …)"
                r.AddRange(Rownum(OuterJoins(parts[k]), parts.Count > 1));
            }
            return r;
        }

        /// <summary>
        /// CONNECT and START only mark where a WHERE ends; a CONNECT BY / START WITH clause passes
        /// to SQLite as written, and SQLite has no hierarchical query syntax.
        /// </summary>
        static readonly string[] AfterWhere = { "GROUP", "ORDER", "HAVING", "CONNECT", "START", "UNION", "LIMIT" };

        /// <summary>Replaces t[w+1..end) (a WHERE's conditions) with conds; drops WHERE when none are left.</summary>
        static List<string> WithWhere(List<string> t, int w, int end, List<List<string>> conds)
        {
            var r = t.Take(w).ToList();
            if (conds.Count > 0) { r.Add("WHERE"); r.AddRange(Join(conds, "AND")); }
            r.AddRange(t.Skip(end));
            return r;
        }

        /// <summary>FROM a, b WHERE a.x = b.x(+) -> FROM a LEFT JOIN b ON a.x = b.x.</summary>
        static List<string> OuterJoins(List<string> t)
        {
            int f = Find(t, 0, -1, "FROM"), w = Find(t, 0, -1, "WHERE");
            if (w < 0 || !t.Contains("(+)")) return t;
            int end = Find(t, w, -1, AfterWhere);
            if (end < 0) end = t.Count;
            // When FROM already uses JOIN, no table qualifies for "(+)", so its conditions stay as
            // plain WHERE conditions; Oracle rejects that mix with ORA-25156.
            var items = f < 0 || Find(t, f, w, "JOIN") >= 0 ? new List<List<string>>() : Split(t.GetRange(f + 1, w - f - 1), ",");
            Func<List<string>, string> alias = it => U(it, it.Count - 1);
            var joins = new Dictionary<string, List<List<string>>>();
            var conds = new List<List<string>>();
            var marked = new List<KeyValuePair<string, List<string>>>();   // optional table's alias, condition
            foreach (var c in Split(t.GetRange(w + 1, end - w - 1), "AND"))
            {
                int p = c.IndexOf("(+)");
                var plain = c.Where(s => s != "(+)").ToList();
                string a = p >= 3 && c[p - 2] == "." && items.Any(it => alias(it) == U(c, p - 3)) ? U(c, p - 3) : null;
                if (a == null) { conds.Add(plain); continue; }
                marked.Add(new KeyValuePair<string, List<string>>(a, plain));
                // joined when the condition also names another table of this FROM (else it refers to an outer query: a filter)
                if (Enumerable.Range(0, c.Count - 1).Any(k => c[k + 1] == "." && U(c, k) != a && items.Any(it => alias(it) == U(c, k))))
                    joins[a] = new List<List<string>>();
            }
            foreach (var m in marked) (joins.ContainsKey(m.Key) ? joins[m.Key] : conds).Add(m.Value);
            var inner = items.Where(it => !joins.ContainsKey(alias(it))).ToList();
            if (joins.Count == 0 || inner.Count == 0) return WithWhere(t, w, end, conds.Concat(joins.Values.SelectMany(x => x)).ToList());
            var from = Join(inner, ",");
            foreach (var it in items.Where(it => joins.ContainsKey(alias(it))))
                from.AddRange(new[] { "LEFT", "JOIN" }.Concat(it).Concat(new[] { "ON" }).Concat(Join(joins[alias(it)], "AND")));
            var r = t.Take(f + 1).Concat(from).ToList();
            return WithWhere(r.Concat(t.Skip(w)).ToList(), r.Count, r.Count + end - w, conds);
        }

        /// <summary>WHERE rownum = 1 / rownum &lt;= n / rownum &lt; n -> LIMIT; rownum in the select list -> ROW_NUMBER() OVER ().</summary>
        static List<string> Rownum(List<string> t, bool compound)
        {
            List<string> limit = null;
            int w = Find(t, 0, -1, "WHERE");
            if (w >= 0)
            {
                int end = Find(t, w, -1, AfterWhere);
                if (end < 0) end = t.Count;
                var conds = Split(t.GetRange(w + 1, end - w - 1), "AND");
                var rn = conds.FirstOrDefault(c => c.Count > 2 && U(c, 0) == "ROWNUM" && (c[1] == "=" || c[1] == "<" || c[1] == "<="));
                if (rn != null)
                {
                    var n = rn.Skip(2).ToList();
                    limit = rn[1] == "<=" ? n : rn[1] == "<" ? new[] { "(" }.Concat(n).Concat(new[] { ")", "-", "1" }).ToList()
                        : new[] { "CASE", "WHEN", "(" }.Concat(n).Concat(new[] { ")", "=", "1", "THEN", "1", "ELSE", "0", "END" }).ToList();
                    conds.Remove(rn);
                    t = WithWhere(t, w, end, conds);
                }
            }
            // Only the first top-level condition of the form ROWNUM =, < or <= n becomes LIMIT;
            // any other ROWNUM, including one left in WHERE such as rownum > 0 or 5 >= rownum,
            // also becomes ROW_NUMBER() OVER (), which SQLite does not allow in WHERE, while
            // Oracle accepts ROWNUM there.
            foreach (int i in Top(t).ToList())
                if (U(t, i) == "ROWNUM") { t[i] = "ROW_NUMBER"; t.InsertRange(i + 1, new[] { "(", ")", "OVER", "(", ")" }); }
            if (limit == null) return t;
            // SQLite applies LIMIT after ORDER BY, so rownum <= n together with ORDER BY keeps the
            // first n sorted rows; Oracle numbers the rows before sorting them.
            t.Add("LIMIT");
            t.AddRange(limit);
            return compound ? new[] { "SELECT", "*", "FROM", "(" }.Concat(t).Concat(new[] { ")" }).ToList() : t;
        }

        /// <summary>UPDATE t a SET a.c = .. -> UPDATE t AS a SET c = ..</summary>
        static List<string> Update(List<string> t)
        {
            if (t.Count > 3 && U(t, 2) != "SET" && IsName(t[2])) t.Insert(2, "AS");
            int set = Find(t, 0, -1, "SET"), w = Find(t, 0, -1, "WHERE");
            for (int i = set; i >= 0 && i < (w < 0 ? t.Count : w); i++)
            {
                if (i + 4 < t.Count && (i == set || t[i] == ",") && t[i + 2] == "." && t[i + 4] == "=") t.RemoveRange(i + 1, 2);
                if (t[i] == "(") i = Close(t, i);
            }
            return t;
        }

        /// <summary>DELETE t WHERE .. -> DELETE FROM t WHERE ..; an alias gets AS.</summary>
        static List<string> Delete(List<string> t)
        {
            if (U(t, 1) != "FROM") t.Insert(1, "FROM");
            if (t.Count > 3 && U(t, 3) != "WHERE" && IsName(t[3])) t.Insert(3, "AS");
            return t;
        }
    }
}
