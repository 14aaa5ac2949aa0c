// Part of the Oracle stand-in (replaces the Oracle server's built-in SQL functions): Oracle's functions, registered on each
// SQLite connection under their Oracle names. Dates travel as text "yyyy-MM-ddTHH:mm:ss"; '' counts as NULL as in Oracle.
using System.Collections.Generic;
using System.Data.SQLite;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Xml;

namespace System.Data.OracleClient
{
    internal static class OracleFunctions
    {
        sealed class Fn : SQLiteFunction
        {
            readonly Func<object[], object> body;
            public Fn(Func<object[], object> body) { this.body = body; }
            public override object Invoke(object[] args)
            {
                try { return body(args) ?? DBNull.Value; }
                catch (Exception e) { return e; }                  // System.Data.SQLite turns a returned exception into an SQL error
            }
        }

        internal static void Bind(SQLiteConnection c, string name, Func<object[], object> body)
        {
            c.BindFunction(new SQLiteFunctionAttribute(name, -1, FunctionType.Scalar), new Fn(body));
        }

        static readonly CultureInfo Inv = CultureInfo.InvariantCulture;
        internal const string DateFormat = "yyyy-MM-ddTHH:mm:ss";

        internal static bool IsNull(object o) { return o == null || o is DBNull || o as string == ""; }

        internal static string Str(object o)
        {
            if (IsNull(o)) return null;
            if (o is long || o is double || o is decimal) { string s = Convert.ToDecimal(o, Inv).ToString(Inv); return s.StartsWith("0.") ? s.Substring(1) : s.StartsWith("-0.") ? "-" + s.Substring(2) : s; }
            return o is DateTime ? ((DateTime)o).ToString(DateFormat, Inv) : Convert.ToString(o, Inv);
        }

        internal static decimal Num(object o)
        {
            if (o is long || o is double || o is decimal || o is int) return Convert.ToDecimal(o, Inv);
            decimal d;
            if (decimal.TryParse(Convert.ToString(o, Inv).Trim(), NumberStyles.Float, Inv, out d)) return d;
            throw new OracleException(1722, "invalid number");
        }

        internal static object Out(decimal d) { return d == decimal.Truncate(d) && Math.Abs(d) < long.MaxValue ? (object)(long)d : (double)d; }

        internal static DateTime? Date(object o)
        {
            DateTime d;
            if (o is DateTime) return (DateTime)o;
            string s = o as string;
            return s != null && s.Length >= 10 && s[4] == '-' && DateTime.TryParseExact(s, new[] { DateFormat, "yyyy-MM-dd HH:mm:ss", "yyyy-MM-dd" }, Inv, DateTimeStyles.None, out d) ? d : (DateTime?)null;
        }

        static int Int(object o) { return (int)decimal.Truncate(Num(o)); }

        static object Arg(object[] a, int i) { return i < a.Length ? a[i] : null; }

        /// <summary>Oracle's comparison for decode: NULL matches NULL; numbers compare as numbers.</summary>
        static bool Eq(object a, object b)
        {
            if (IsNull(a) || IsNull(b)) return IsNull(a) && IsNull(b);
            decimal x, y;
            if ((a is string && b is string) || !decimal.TryParse(Str(a), NumberStyles.Float, Inv, out x) || !decimal.TryParse(Str(b), NumberStyles.Float, Inv, out y))
                return Str(a) == Str(b);
            return x == y;
        }

        static string FormatDate(DateTime d, string fmt)
        {
            var sb = new StringBuilder();
            for (int i = 0; i < fmt.Length; )
            {
                string r = fmt.Substring(i).ToUpperInvariant();
                // Only YYYY, YY, MM, DD, HH24, HH12, HH, MI and SS are formatted here; other
                // Oracle elements such as MON or DAY are copied as plain text, where Oracle's
                // TO_CHAR would spell them out.
                string[] map = { "YYYY", "yyyy", "YY", "yy", "MM", "MM", "DD", "dd", "HH24", "HH", "HH12", "hh", "HH", "hh", "MI", "mm", "SS", "ss" };
                int k = 0;
                while (k < map.Length && !r.StartsWith(map[k], StringComparison.Ordinal)) k += 2;
                if (k < map.Length) { sb.Append(d.ToString(map[k + 1], Inv)); i += map[k].Length; }
                else if (fmt[i] == '"') { int e = fmt.IndexOf('"', i + 1); if (e < 0) e = fmt.Length; sb.Append(fmt, i + 1, e - i - 1); i = e + 1; }
                else sb.Append(fmt[i++]);
            }
            return sb.ToString();
        }

        /// <summary>Reads s by an Oracle date mask; like Oracle, any punctuation matches and a short string leaves the rest 0.</summary>
        internal static DateTime ParseDate(string s, string fmt)
        {
            int[] v = { DateTime.Now.Year, DateTime.Now.Month, 1, 0, 0, 0 };      // year month day hour minute second
            string[] els = { "YYYY", "HH24", "HH12", "HH", "MM", "MI", "DD", "SS", "YY" };
            int[] slot = { 0, 3, 3, 3, 1, 4, 2, 5, 0 };
            int pos = 0;
            for (int i = 0; i < fmt.Length && pos < s.Length; )
            {
                string r = fmt.Substring(i).ToUpperInvariant();
                int k = Array.FindIndex(els, e => r.StartsWith(e, StringComparison.Ordinal));
                if (k < 0) { if (!char.IsLetterOrDigit(s[pos])) pos++; i++; continue; }
                i += els[k].Length;
                int st = pos;
                while (pos < s.Length && pos - st < (k == 0 ? 4 : 2) && char.IsDigit(s[pos])) pos++;
                if (pos == st) throw new OracleException(1858, "a non-numeric character was found where a numeric was expected");
                int n = int.Parse(s.Substring(st, pos - st), Inv);
                // YY turns years under 50 into 20nn and the rest into 19nn, as Oracle's RR does;
                // Oracle's YY keeps the current century instead.
                v[slot[k]] = k == 8 ? (n < 50 ? 2000 : 1900) + n : n;
            }
            if (s.Substring(pos).Trim().Length > 0) throw new OracleException(1830, "date format picture ends before converting entire input string");
            if (v[1] < 1 || v[1] > 12) throw new OracleException(1843, "not a valid month");
            if (v[2] < 1 || v[2] > DateTime.DaysInMonth(v[0], v[1])) throw new OracleException(1847, "day of month must be between 1 and last day of month");
            // A bad hour, minute or second all give 1850 here, where Oracle reports ORA-01851 for
            // minutes and ORA-01852 for seconds.
            if (v[3] > 23 || v[4] > 59 || v[5] > 59) throw new OracleException(1850, "hour must be between 0 and 23");
            return new DateTime(v[0], v[1], v[2], v[3], v[4], v[5]);
        }

        static object Substr(string s, object start, object len, bool lenGiven)
        {
            if (s == null || IsNull(start) || lenGiven && IsNull(len)) return null;
            int p = Int(start), l = lenGiven ? Int(len) : int.MaxValue;
            if (p == 0) p = 1;
            if (p < 0) p += s.Length + 1;
            if (p < 1 || p > s.Length || l < 1) return null;
            return s.Substring(p - 1, Math.Min(l, s.Length - p + 1));
        }

        static object Trim(object[] a, bool left, bool right)
        {
            string s = Str(a[0]);
            if (s == null) return null;
            char[] set = a.Length > 1 ? (Str(a[1]) ?? "").ToCharArray() : new[] { ' ' };
            s = left && right ? s.Trim(set) : left ? s.TrimStart(set) : s.TrimEnd(set);
            return s.Length == 0 ? null : s;
        }

        static object Pad(object[] a, bool left)
        {
            string s = Str(a[0]), pad = a.Length > 2 ? Str(a[2]) : " ";
            if (s == null || IsNull(a[1]) || pad == null || Int(a[1]) < 1) return null;
            int n = Int(a[1]);
            if (s.Length >= n) return s.Substring(0, n);
            var fill = new StringBuilder();
            while (fill.Length < n - s.Length) fill.Append(pad);
            string f = fill.ToString(0, n - s.Length);
            return left ? f + s : s + f;
        }

        public static void Register(SQLiteConnection c)
        {
            Bind(c, "ORA_SYSDATE", a => DateTime.Now.ToString(DateFormat, Inv));
            Bind(c, "ORA_EQ", a => Eq(a[0], a[1]) ? 1L : 0L);
            foreach (string name in new[] { "ORA_CONCAT", "CONCAT" })
                Bind(c, name, a => { string s = string.Concat(a.Select(Str)); return s.Length == 0 ? null : s; });
            Bind(c, "ORA_DATEARITH", a =>
            {
                if (IsNull(a[0]) || IsNull(a[2])) return null;
                DateTime? x = Date(a[0]), y = Date(a[2]);
                int sign = (string)a[1] == "-" ? -1 : 1;
                if (x != null && y != null) return Out((decimal)(x.Value - y.Value).Ticks / TimeSpan.TicksPerDay);
                if (x != null || y != null && sign > 0)
                    return (x ?? y).Value.AddSeconds(Math.Round((double)Num(x != null ? a[2] : a[0]) * 86400) * sign).ToString(DateFormat, Inv);
                return Out(Num(a[0]) + sign * Num(a[2]));
            });
            Bind(c, "NVL", a => IsNull(a[0]) ? a[1] : a[0]);
            Bind(c, "NVL2", a => IsNull(a[0]) ? a[2] : a[1]);
            Bind(c, "TO_CHAR", a =>
            {
                DateTime? d = Date(a[0]);
                // A number with a format mask comes back as plain text and the mask goes unused,
                // unlike Oracle's TO_CHAR, which applies it.
                return d != null && a.Length > 1 && !IsNull(a[1]) ? FormatDate(d.Value, Str(a[1])) : Str(a[0]);
            });
            Bind(c, "TO_DATE", a => IsNull(a[0]) ? null : (Date(a[0]) ?? ParseDate(Str(a[0]), Str(Arg(a, 1)) ?? "YYYY-MM-DD HH24:MI:SS")).ToString(DateFormat, Inv));
            // Any format mask argument is not read here; Oracle's TO_NUMBER reads the text by that
            // mask.
            Bind(c, "TO_NUMBER", a => IsNull(a[0]) ? null : Out(Num(a[0])));
            Bind(c, "SUBSTR", a => Substr(Str(a[0]), a[1], Arg(a, 2), a.Length > 2));
            Bind(c, "SUBSTRB", a =>
            {
                string s = Str(a[0]);
                if (s == null) return null;
                Encoding gbk = Encoding.GetEncoding(936);
                var bytes = new string(gbk.GetBytes(s).Select(b => (char)b).ToArray());   // one char per byte
                var part = Substr(bytes, a[1], Arg(a, 2), a.Length > 2) as string;
                return part == null ? null : gbk.GetString(part.Select(ch => (byte)ch).ToArray());
            });
            Bind(c, "INSTR", a =>
            {
                string s = Str(a[0]), sub = Str(a[1]);
                if (s == null || sub == null) return null;
                int pos = a.Length > 2 ? Int(a[2]) : 1, occ = a.Length > 3 ? Int(a[3]) : 1, at = -1;
                for (int k = 0; k < occ; k++)
                {
                    at = pos > 0 ? s.IndexOf(sub, k == 0 ? pos - 1 : at + 1, StringComparison.Ordinal)
                                 : (k == 0 ? s.Length + pos : at - 1) < 0 ? -1 : s.LastIndexOf(sub, k == 0 ? s.Length + pos : at - 1, StringComparison.Ordinal);
                    if (at < 0) break;
                }
                return (long)(at + 1);
            });
            Bind(c, "LPAD", a => Pad(a, true));
            Bind(c, "RPAD", a => Pad(a, false));
            Bind(c, "TRIM", a => Trim(a, true, true));
            Bind(c, "LTRIM", a => Trim(a, true, false));
            Bind(c, "RTRIM", a => Trim(a, false, true));
            Bind(c, "LENGTH", a => IsNull(a[0]) ? null : (object)(long)Str(a[0]).Length);
            Bind(c, "REPLACE", a =>
            {
                string s = Str(a[0]), from = Str(a[1]);
                if (s == null || from == null) return s;
                s = s.Replace(from, Str(Arg(a, 2)) ?? "");
                return s.Length == 0 ? null : s;
            });
            Bind(c, "TRUNC", a =>
            {
                if (IsNull(a[0])) return null;
                DateTime? d = Date(a[0]);
                string f = (Str(Arg(a, 1)) ?? "DD").ToUpperInvariant();
                // Masks starting with Y truncate to the year, and MM or MON to the month; every
                // other mask, such as Q, IW or HH, truncates to the day here, where Oracle honours
                // it.
                if (d != null)
                    return (f.StartsWith("Y") ? new DateTime(d.Value.Year, 1, 1) : f.StartsWith("MM") || f.StartsWith("MON") ? new DateTime(d.Value.Year, d.Value.Month, 1) : d.Value.Date).ToString(DateFormat, Inv);
                decimal scale = (decimal)Math.Pow(10, a.Length > 1 ? Int(a[1]) : 0);
                return Out(decimal.Truncate(Num(a[0]) * scale) / scale);
            });
            Bind(c, "ROUND", a =>
            {
                if (IsNull(a[0]) || a.Length > 1 && IsNull(a[1])) return null;
                // A date argument fails here with ORA-01722, since Num reads only numbers;
                // Oracle's ROUND also rounds dates.
                decimal scale = (decimal)Math.Pow(10, a.Length > 1 ? Int(a[1]) : 0);
                return Out(Math.Round(Num(a[0]) * scale, MidpointRounding.AwayFromZero) / scale);
            });
            Bind(c, "MOD", a => IsNull(a[0]) || IsNull(a[1]) ? null : Num(a[1]) == 0 ? a[0] : Out(Num(a[0]) - Num(a[1]) * decimal.Truncate(Num(a[0]) / Num(a[1]))));
            Bind(c, "GREATEST", a =>
            {
                if (a.Any(IsNull)) return null;
                bool numeric = !(a[0] is string);
                return a.Aggregate((x, y) => (numeric ? Num(y).CompareTo(Num(x)) : string.CompareOrdinal(Str(y), Str(x))) > 0 ? y : x);
            });
            Bind(c, "EXTRACTVALUE", a =>
            {
                if (IsNull(a[0])) return null;
                var doc = new XmlDocument();
                doc.LoadXml(Str(a[0]));
                XmlNode n = doc.SelectSingleNode(Str(a[1]));
                return n == null || n.InnerText.Length == 0 ? null : n.InnerText;
            });
        }
    }
}
