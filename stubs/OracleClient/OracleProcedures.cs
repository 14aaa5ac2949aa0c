// Part of the Oracle stand-in (replaces the hospital database's own stored functions SF_* and procedures SP_*, which live
// in the server, not in this repository): plain implementations of what their names and the library's callers require.
// Where the rule behind a name is not known here (billing, stock, campus, price tier), they answer NULL or "not done".
using System.Data.SQLite;
using System.Linq;
using System.Text;

namespace System.Data.OracleClient
{
    internal static class OracleProcedures
    {
        static readonly int[] PinyinBounds = { 0xB0A1, 0xB0C5, 0xB2C1, 0xB4EE, 0xB6EA, 0xB7A2, 0xB8C1, 0xB9FE, 0xBBF7, 0xBFA6, 0xC0AC, 0xC2E8,
                                               0xC4C3, 0xC5B6, 0xC5BE, 0xC6DA, 0xC8BB, 0xC8F6, 0xCBFA, 0xCDDA, 0xCEF4, 0xD1B9, 0xD4D1, 0xD7FA };
        const string PinyinLetters = "ABCDEFGHJKLMNOPQRSTWXYZ";

        /// <summary>Pinyin initials by GB2312 code ranges (level-1 characters), as the library's OtherTool.GetPYChar reads them.</summary>
        static string Pinyin(string s)
        {
            var sb = new StringBuilder();
            Encoding gb = Encoding.GetEncoding(936);
            foreach (char c in s)
            {
                if (c < 128) { sb.Append(char.ToUpperInvariant(c)); continue; }
                byte[] b = gb.GetBytes(c.ToString());
                int code = b.Length == 2 ? b[0] * 256 + b[1] : 0, k = Array.FindLastIndex(PinyinBounds, x => x <= code);
                if (k >= 0 && k < PinyinLetters.Length) sb.Append(PinyinLetters[k]);
            }
            return sb.ToString();
        }

        /// <summary>Age text as the library writes it (NursingRemindHandler): years; months up to 5 years; days under one year.</summary>
        static string Age(object birth, DateTime at)
        {
            if (OracleFunctions.IsNull(birth)) return null;
            DateTime b = OracleFunctions.Date(birth) ?? OracleFunctions.ParseDate(OracleFunctions.Str(birth), "YYYYMMDD");
            int days = at.Day - b.Day, months, years;
            if (days < 0) { at = at.AddMonths(-1); days += DateTime.DaysInMonth(at.Year, at.Month); }
            months = at.Month - b.Month;
            if (months < 0) { months += 12; at = at.AddYears(-1); }
            years = at.Year - b.Year;
            string age = years >= 1 ? years + "岁" : "";
            if (months > 0 && years <= 5) age += months + "月";
            if (years < 1 && (age.Length == 0 || days > 0)) age += days + "日";
            return age;
        }

        /// <summary>Chinese resident ID check: 0 valid; -1 length, -2 birth date, -3 characters, -4 check digit, -5 region, -6 empty.</summary>
        static long CheckIdCard(string id)
        {
            if (string.IsNullOrEmpty(id)) return -6;
            if (id.Length != 15 && id.Length != 18) return -1;
            id = id.ToUpperInvariant();
            if (!id.Take(17).All(char.IsDigit) || !(char.IsDigit(id[id.Length - 1]) || id.Length == 18 && id[17] == 'X')) return -3;
            if (!new[] { 11, 12, 13, 14, 15, 21, 22, 23, 31, 32, 33, 34, 35, 36, 37, 41, 42, 43, 44, 45, 46, 50, 51, 52, 53, 54, 61, 62, 63, 64, 65, 71, 81, 82, 91 }
                    .Contains(int.Parse(id.Substring(0, 2)))) return -5;
            DateTime birth;
            string date = id.Length == 18 ? id.Substring(6, 8) : "19" + id.Substring(6, 6);
            if (!DateTime.TryParseExact(date, "yyyyMMdd", null, Globalization.DateTimeStyles.None, out birth) || birth.Year < 1900 || birth > DateTime.Today) return -2;
            if (id.Length == 15) return 0;
            int[] weight = { 7, 9, 10, 5, 8, 4, 2, 1, 6, 3, 7, 9, 10, 5, 8, 4, 2 };
            int sum = Enumerable.Range(0, 17).Sum(k => (id[k] - '0') * weight[k]);
            return "10X98765432"[sum % 11] == id[17] ? 0 : -4;
        }

        public static void Register(OracleConnection conn)
        {
            SQLiteConnection c = conn.Inner;
            Func<object, string> str = OracleFunctions.Str;
            OracleFunctions.Bind(c, "SF_XT_ISNUMBER", a => { decimal d; return decimal.TryParse(str(a[0]), Globalization.NumberStyles.Float, Globalization.CultureInfo.InvariantCulture, out d) ? "1" : "0"; });
            OracleFunctions.Bind(c, "SF_XT_GETPYSM", a => str(a[0]) == null ? null : Pinyin(str(a[0])));
            OracleFunctions.Bind(c, "SF_XT_GETWBSM", a => null);                    // no Wubi code table here
            OracleFunctions.Bind(c, "SF_GET_GETPYWB", a => str(a[0]) != null && str(a[1]) == "1" ? Pinyin(str(a[0])) : null);
            OracleFunctions.Bind(c, "SP_SF_CHECKSFZH", a => CheckIdCard(str(a[0])));
            OracleFunctions.Bind(c, "SF_BQ_CSRQTONL", a => Age(a[0], DateTime.Now));
            OracleFunctions.Bind(c, "SF_ZS_CSRQSJTONL", a => Age(a[0], OracleFunctions.IsNull(a[2]) ? DateTime.Now : OracleFunctions.Date(a[2]) ?? OracleFunctions.ParseDate(str(a[2]), "YYYYMMDD")));
            OracleFunctions.Bind(c, "SF_ZS_GETCYJLCYDY", a =>
            {
                using (var cmd = new SQLiteCommand("SELECT b.YPMC00 FROM BQ_YPYZ00 a, BQ_YPYZMX b WHERE a.YZID00 = b.YZID00 AND b.YZCLLB = '出院带药' AND a.ZYID00 = @p0", c))
                {
                    cmd.Parameters.AddWithValue("@p0", a[0]);
                    var names = new Collections.Generic.List<string>();
                    using (var r = cmd.ExecuteReader()) while (r.Read()) if (!r.IsDBNull(0)) names.Add(r.GetString(0));
                    return names.Count == 0 ? null : string.Join("、", names);
                }
            });
            foreach (string name in new[] { "SF_XT_GETSFDJBYBMBH", "SF_BQ_KYJE00", "SF_XT_GETYQSJ", "SF_KS_GETWZKC", "SF_YS_GHXZ00", "SF_ZY_SFQYDBZJK" })
                OracleFunctions.Bind(c, name, a => null);                          // their data (billing, stock, campus) is not in this schema
        }

        /// <summary>CommandType.StoredProcedure: runs the named procedure, filling its Output parameters.</summary>
        public static int Call(OracleConnection conn, string name, OracleParameterCollection p)
        {
            Func<string, object> arg = n => p[p.IndexOf(n)].Value;
            Action<string, object> set = (n, v) => { if (p.IndexOf(n) >= 0) p[p.IndexOf(n)].Value = v ?? DBNull.Value; };
            switch (name.ToUpperInvariant())
            {
                case "SP_ZS_BALJGZXZ_ZYDZBL":                      // first-page limit check: no limit rule is configured here
                    set("V_RETURN", 0m);
                    set("V_ERROR0", null);
                    break;
                case "SP_ZS_DZBLGD_ZYDZBL":                        // archive the stay's records, as AutomaticArchivingHandler does
                    conn.Run("UPDATE ZS_BLXX01 SET BLZT00 = '3', GDRQ00 = @p1, GDSJ00 = @p2 WHERE ZYID00 = @p0", OracleCommand.ToSqlite(arg("Pzyid00")),
                        DateTime.Now.ToString("yyyyMMdd"), DateTime.Now.ToString("HH:mm:ss"));
                    break;
                case "SP_ZY_FFDBZ0_ADDUPD":                        // billing procedures: billing is not part of this stand-in
                case "SP_ZY_WPHBRFYZHCL":
                    set("Pzxcgbz", 0m);
                    set("Ptsxx00", "收费过程不可用");
                    set("Pxxxx00", "收费过程 " + name + " 在此数据库中不可用");
                    set("Poutxml", null);
                    break;
                case "SP_XT_SEQ000_ZYDZBL":                        // named counters (record number MRN000, admission number ZYH000)
                    string counter = "XT_SEQ000:" + OracleFunctions.Str(arg("P_NAME00"));
                    conn.Run("INSERT OR IGNORE INTO ORA_SEQUENCES VALUES (@p0, 0, 1)", counter);
                    set("P_VALUE0", conn.NextVal(counter).ToString());
                    break;
                default:
                    throw new OracleException(6550, "PLS-00201: identifier '" + name + "' must be declared");
            }
            return 1;
        }
    }
}
