// Rewrites the T-SQL forms the suite sends into SQLite: [db].[dbo]. prefixes, TOP n, + between
// strings, N'..', binary literals, GETDATE, ISNULL, LEN, SUSER_SNAME, DATEADD/DATEDIFF/DATEPART, CONVERT, SCOPE_IDENTITY and
// @@IDENTITY, OUTPUT INSERTED, IDENTITY columns, a trigger that does nothing or copies the inserted rows; GO lines and statement splitting.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using Microsoft.Data.Sqlite;

namespace SqlServerStandIn
{
    internal static class TSql
    {
        private const RegexOptions I = RegexOptions.IgnoreCase;

        public static IEnumerable<string> SplitGo(string sql)
        {
            return Regex.Split(sql, @"^\s*GO\s*$", I | RegexOptions.Multiline);
        }

        /// <summary>Index just past the literal, bracket name or comment starting at i, or i when none starts there.</summary>
        private static int Skip(string s, int i)
        {
            char c = s[i];
            if (c == '\'' || c == '"' || c == '[')
            {
                char end = c == '[' ? ']' : c;
                int j = i + 1;
                while (j < s.Length)
                {
                    if (s[j] == end)
                    {
                        if (end != ']' && j + 1 < s.Length && s[j + 1] == end) { j += 2; continue; }
                        return j + 1;
                    }
                    j++;
                }
                return s.Length;
            }
            if (c == '-' && i + 1 < s.Length && s[i + 1] == '-')
            {
                int j = s.IndexOf('\n', i);
                return j < 0 ? s.Length : j;
            }
            if (c == '/' && i + 1 < s.Length && s[i + 1] == '*')
            {
                int j = s.IndexOf("*/", i + 2, StringComparison.Ordinal);
                return j < 0 ? s.Length : j + 2;
            }
            return i;
        }

        /// <summary>Calls visit(index, depth) for every character outside literals and comments.</summary>
        private static void Walk(string s, Func<int, int, bool> visit)
        {
            int depth = 0;
            int i = 0;
            while (i < s.Length)
            {
                int next = Skip(s, i);
                if (next != i) { i = next; continue; }
                if (s[i] == ')') depth--;
                if (!visit(i, depth)) return;
                if (s[i] == '(') depth++;
                i++;
            }
        }

        private static bool WordAt(string s, int i, string word)
        {
            return string.Compare(s, i, word, 0, word.Length, StringComparison.OrdinalIgnoreCase) == 0
                && (i == 0 || !IsWord(s[i - 1])) && (i + word.Length >= s.Length || !IsWord(s[i + word.Length]));
        }

        private static bool IsWord(char c) { return char.IsLetterOrDigit(c) || c == '_' || c == '@'; }

        /// <summary>Splits on top-level semicolons, and before a SELECT that follows INSERT ... VALUES (...).</summary>
        public static List<string> SplitStatements(string batch)
        {
            List<string> list = new List<string>();
            int start = 0;
            bool insertValues = false;
            Walk(batch, (i, depth) =>
            {
                if (depth != 0) return true;
                if (batch[i] == ';')
                {
                    list.Add(batch.Substring(start, i - start));
                    start = i + 1;
                    insertValues = false;
                }
                else if (WordAt(batch, i, "VALUES") && Regex.IsMatch(batch.Substring(start), @"^\s*INSERT\b", I))
                    insertValues = true;
                else if ((insertValues && WordAt(batch, i, "SELECT")) || StartsLineStatement(batch, start, i))
                {
                    list.Add(batch.Substring(start, i - start));
                    start = i;
                    insertValues = false;
                }
                return true;
            });
            list.Add(batch.Substring(start));
            return list;
        }

        private static readonly Regex LineStatement = new Regex(@"\G(INSERT|UPDATE|DELETE|SELECT|CREATE|DROP|ALTER|DECLARE|EXEC|TRUNCATE|IF|USE|BACKUP|RESTORE|GRANT|sp_\w+)\b", I);

        /// <summary>A statement keyword at the start of a line begins a new statement, unless the one so far
        /// is an IF (its body follows) or an INSERT whose rows come from this SELECT.</summary>
        private static bool StartsLineStatement(string batch, int start, int i)
        {
            if (!LineStatement.IsMatch(batch, i))
                return false;
            int k = i - 1;
            while (k >= start && (batch[k] == ' ' || batch[k] == '\t'))
                k--;
            if (k < start || (batch[k] != '\n' && batch[k] != '\r'))
                return false;
            string sofar = batch.Substring(start, i - start).Trim();
            if (sofar.Length == 0 || Regex.IsMatch(sofar, @"^(IF|CREATE\s+(TRIGGER|PROCEDURE|PROC|FUNCTION)|ALTER\s+(TRIGGER|PROCEDURE|PROC))\b", I))
                return false;
            if (Regex.IsMatch(sofar, @"(\bUNION(\s+ALL)?|\bEXCEPT|\bINTERSECT|\bAS)$", I))
                return false;
            return !(Regex.IsMatch(sofar, @"^INSERT\b", I) && !Regex.IsMatch(sofar, @"\bVALUES\b", I) && WordAt(batch, i, "SELECT"));
        }

        public static int MatchingParen(string s, int open)
        {
            int found = s.Length;
            int baseDepth = -1;
            Walk(s, (i, depth) =>
            {
                if (i == open) baseDepth = depth;
                else if (i > open && s[i] == ')' && depth == baseDepth) { found = i; return false; }
                return true;
            });
            return found;
        }

        public static int TopLevelKeyword(string s, string word)
        {
            int found = -1;
            Walk(s, (i, depth) =>
            {
                if (depth == 0 && WordAt(s, i, word)) { found = i; return false; }
                return true;
            });
            return found;
        }

        public static string StripBeginEnd(string s)
        {
            Match m = Regex.Match(s, @"^\s*BEGIN\b(.*)\bEND\s*;?\s*$", I | RegexOptions.Singleline);
            return m.Success ? m.Groups[1].Value : s;
        }

        /// <summary>The select-list expressions of a statement starting with SELECT, or null.</summary>
        public static List<string> SelectItems(string sql)
        {
            Match m = Regex.Match(sql, @"^\s*SELECT\s+(DISTINCT\s+)?", I);
            if (!m.Success)
                return null;
            List<string> items = new List<string>();
            int start = m.Length;
            int end = sql.Length;
            Walk(sql, (i, depth) =>
            {
                if (i < m.Length || depth != 0) return true;
                foreach (string stop in new[] { "FROM", "WHERE", "GROUP", "ORDER", "LIMIT", "UNION" })
                    if (WordAt(sql, i, stop)) { end = i; return false; }
                if (sql[i] == ',') { items.Add(sql.Substring(start, i - start)); start = i + 1; }
                return true;
            });
            items.Add(sql.Substring(start, end - start));
            for (int k = 0; k < items.Count; k++)
            {
                Match alias = Regex.Match(items[k].Trim(), @"^(.*?[\)\]\w'])\s+(AS\s+)?(\[[^\]]+\]|'[^']*'|""[^""]*""|\w+)$", I | RegexOptions.Singleline);
                items[k] = alias.Success ? alias.Groups[1].Value : items[k].Trim();
            }
            return items;
        }

        public static string Translate(string sql)
        {
            // Literals out of the way first, so the rewrites only see code.
            List<string> literals = new List<string>();
            StringBuilder code = new StringBuilder();
            int i = 0;
            while (i < sql.Length)
            {
                int next = Skip(sql, i);
                if (next != i && sql[i] == '\'')
                {
                    code.Append('\u0001').Append(literals.Count).Append('\u0001');
                    literals.Add(sql.Substring(i, next - i));
                    i = next;
                }
                else if (next != i && sql[i] != '[' && sql[i] != '"')
                {
                    code.Append(' ');
                    i = next;
                }
                else if (next != i)
                {
                    code.Append(sql, i, next - i);
                    i = next;
                }
                else
                    code.Append(sql[i++]);
            }
            string s = code.ToString();

            s = Regex.Replace(s, @"(?<![\w\]])N(?=\u0001)", "");
            s = Regex.Replace(s, @"(\u0001\d+\u0001)\s*\+", "$1 ||");
            s = Regex.Replace(s, @"\+(\s*\u0001\d+\u0001)", "||$1");
            s = Regex.Replace(s, @"(\[?\w+\]?\s*\.\s*)?\[?(dbo|dravivia)\]?\s*\.\s*(?=[\[\w])", "", I);
            s = Regex.Replace(s, @"\bsys\s*\.\s*server_principals\b", "master." + Database.ServerPrincipals, I);
            s = Regex.Replace(s, @"\bsys\s*\.\s*database_principals\b", Database.DatabasePrincipals, I);
            s = Regex.Replace(s, @"\bGETDATE\s*\(\s*\)", "strftime('%Y-%m-%d %H:%M:%f','now','localtime')", I);
            // fn_listextendedproperty(name, level0type, level0name, ... level2name): the rows sp_addextendedproperty keeps
            // at the level the types name (a NULL type: no deeper level; a NULL name: every object of that type).
            s = Regex.Replace(s, @"\bfn_listextendedproperty\s*\(\s*" + string.Join(@"\s*,\s*", Enumerable.Repeat(@"(NULL|@\w+|\u0001\d+\u0001)", 7)) + @"\s*\)",
                m => "(SELECT COALESCE(level2type, level1type, level0type) AS objtype, COALESCE(level2name, level1name, level0name) AS objname, name, value FROM "
                    + Database.PropertyTable + " WHERE (" + m.Groups[1].Value + " IS NULL OR name = " + m.Groups[1].Value + ")"
                    + string.Concat(Enumerable.Range(0, 3).Select(l => " AND level" + l + "type IS " + m.Groups[2 + 2 * l].Value
                        + " AND (" + m.Groups[3 + 2 * l].Value + " IS NULL OR level" + l + "name = " + m.Groups[3 + 2 * l].Value + ")")) + ")", I);
            // A binary literal longer than an integer (a SID): SQLite's blob literal.
            s = Regex.Replace(s, @"\b0x([0-9A-F]{17,})\b", "X'$1'", I);
            // Both become last_insert_rowid(). It gives 0, not SQL Server's NULL, when nothing was
            // inserted. After a trigger ends, it goes back to the outer insert's row, so
            // @@IDENTITY does not see rows a trigger inserted, as it does in SQL Server.
            s = Regex.Replace(s, @"\bSCOPE_IDENTITY\s*\(\s*\)|@@IDENTITY\b", "last_insert_rowid()", I);
            // changes() counts only the rows changed by the latest INSERT, UPDATE or DELETE, while
            // SQL Server's @@ROWCOUNT also gives the rows a SELECT returned.
            s = Regex.Replace(s, @"@@ROWCOUNT\b", "changes()", I);
            s = Regex.Replace(s, @"\bISNULL\s*\(", "IFNULL(", I);
            // SQLite's length counts trailing spaces, which SQL Server's LEN leaves out: LEN('ab
            // ') is 2 there and 4 here.
            s = Regex.Replace(s, @"\bLEN\s*\(", "length(", I);
            s = Regex.Replace(s, @"\b(DATEADD|DATEDIFF|DATEPART|DATENAME)\s*\(\s*(\w+)\s*,", "$1('$2',", I);
            s = Regex.Replace(s, @"\bCONVERT\s*\(\s*(\w+(\s*\(\s*(\d+|max)\s*(,\s*\d+\s*)?\))?)\s*,", "CONVERT('$1',", I);
            s = CastToDate(s);
            s = Regex.Replace(s, @"^\s*DELETE\s+(?!FROM\b)", "DELETE FROM ", I);
            s = Regex.Replace(s, @"^\s*INSERT\s+(?!INTO\b)", "INSERT INTO ", I);
            s = Regex.Replace(s, @"^\s*TRUNCATE\s+TABLE\b", "DELETE FROM", I);
            // INSERT INTO t (columns) (SELECT ...): SQLite takes the SELECT without its parentheses.
            s = Regex.Replace(s, @"^(\s*INSERT\s+INTO\s+[^(]+\([^)]*\)\s*)\((\s*SELECT\b.*)\)\s*$", "$1$2", I | RegexOptions.Singleline);
            s = Regex.Replace(s, @"\(\s*max\s*\)", "", I);
            // A trigger that does nothing (CREATE TRIGGER t ON table AFTER UPDATE AS SET NOCOUNT ON): SQLite's with an empty effect.
            s = Regex.Replace(s, @"^\s*CREATE\s+TRIGGER\s+(\[\w+\]|\w+)\s+ON\s+(\[\w+\]|\w+)\s+(?:AFTER|FOR)\s+(INSERT|UPDATE|DELETE)\s+AS\s+SET\s+NOCOUNT\s+ON\s*$",
                "CREATE TRIGGER $1 AFTER $3 ON $2 BEGIN SELECT 1; END", I);
            // A trigger that copies each inserted row into another table (... AFTER INSERT AS SET NOCOUNT ON [SET IDENTITY_INSERT t ON]
            // INSERT INTO t (columns) SELECT columns FROM inserted [SET IDENTITY_INSERT t OFF]): SQLite's, reading the row from NEW.
            s = Regex.Replace(s, @"^\s*CREATE\s+TRIGGER\s+(\[\w+\]|\w+)\s+ON\s+(\[\w+\]|\w+)\s+(?:WITH\s+EXECUTE\s+AS\s+OWNER\s+)?(?:AFTER|FOR)\s+INSERT\s+AS\s+SET\s+NOCOUNT\s+ON\s+"
                + @"(?:SET\s+IDENTITY_INSERT\s+\S+\s+ON\s+)?(INSERT\s+INTO\s+(?:\[\w+\]|\w+)\s*\([^)]*\)\s*)SELECT\s+(.*?)\s+FROM\s+inserted(?:\s+SET\s+IDENTITY_INSERT\s+\S+\s+OFF)?\s*$",
                m => "CREATE TRIGGER " + m.Groups[1].Value + " AFTER INSERT ON " + m.Groups[2].Value + " BEGIN " + m.Groups[3].Value
                    + "SELECT " + Regex.Replace(m.Groups[4].Value, @"\[\w+\]|\w+", "NEW.$0") + "; END", I | RegexOptions.Singleline);

            if (Regex.IsMatch(s, @"^\s*CREATE\s+TABLE\b", I))
            {
                s = Regex.Replace(s, @"(\[[^\]]+\]|\w+)\s+(int|bigint)\s+IDENTITY\s*(\(\s*\d+\s*,\s*\d+\s*\))?(\s+NOT\s+NULL)?(\s+PRIMARY\s+KEY)?(\s+(NON)?CLUSTERED)?",
                    "$1 INTEGER PRIMARY KEY AUTOINCREMENT", I);
                s = Regex.Replace(s, @"\b(NON)?CLUSTERED\b", "", I);
                // NOCASE folds only ASCII letters, so accented letters still differ by case here,
                // unlike in a case-insensitive SQL Server collation.
                s = Regex.Replace(s, @"(?<![\[\w])(n?varchar|n?char|n?text)\b(\s*\(\s*\d+\s*\))?(?!\])", "$0 COLLATE NOCASE", I);
            }

            Match output = Regex.Match(s, @"\bOUTPUT\s+(INSERTED\.[\[\w][^\s,]*(\s+AS\s+[\[\w][^\s,]*)?(\s*,\s*INSERTED\.[\[\w][^\s,]*(\s+AS\s+[\[\w][^\s,]*)?)*)", I);
            if (output.Success)
                s = s.Remove(output.Index, output.Length).TrimEnd() + "\nRETURNING " + Regex.Replace(output.Groups[1].Value, @"INSERTED\.", "", I);

            // TOP n becomes LIMIT n at the end of its own SELECT (the statement or its parentheses).
            Regex top = new Regex(@"\bSELECT(\s+DISTINCT)?\s+TOP\s*\(?\s*(\d+|@\w+)\s*\)?(\s+PERCENT)?", I);
            for (Match m = top.Match(s); m.Success; m = top.Match(s))
            {
                string text = s;
                int close = text.Length;
                int startDepth = int.MinValue;
                Walk(text, (k, depth) =>
                {
                    if (k == m.Index) startDepth = depth;
                    else if (k > m.Index && text[k] == ')' && depth < startDepth) { close = k; return false; }
                    return true;
                });
                // PERCENT is matched but dropped: TOP 10 PERCENT keeps 10 rows here, where SQL
                // Server keeps a tenth of the rows.
                string limit = "\nLIMIT " + m.Groups[2].Value + " ";
                s = text.Substring(0, close) + limit + text.Substring(close);
                s = s.Remove(m.Index, m.Length).Insert(m.Index, "SELECT" + m.Groups[1].Value + " ");
            }

            return Regex.Replace(s, @"\u0001(\d+)\u0001", lit => DateLiteral(literals[int.Parse(lit.Groups[1].Value)]));
        }

        private static readonly Regex IsoDate = new Regex(@"^'\d{4}-\d{2}-\d{2}([T ]\d{2}:\d{2}(:\d{2}(\.\d{1,7})?)?)?'$");

        /// <summary>ISO date literals ('2024-03-04', '2024-03-04T10:30:00') take the stored form, so they compare as dates.</summary>
        private static string DateLiteral(string literal)
        {
            if (!IsoDate.IsMatch(literal))
                return literal;
            DateTime d = DateTime.Parse(literal.Trim('\''), CultureInfo.InvariantCulture);
            return "'" + d.ToString(Values.DateFormat, CultureInfo.InvariantCulture) + "'";
        }

        /// <summary>CAST(x AS date/datetime) would give a number in SQLite: it becomes CONVERT('date', x).</summary>
        private static string CastToDate(string s)
        {
            Regex cast = new Regex(@"\bCAST\s*\(", I);
            int from = 0;
            for (Match m = cast.Match(s, from); m.Success; m = cast.Match(s, from))
            {
                int open = m.Index + m.Length - 1;
                int close = MatchingParen(s, open);
                if (close >= s.Length)
                    break;
                string inner = s.Substring(open + 1, close - open - 1);
                Match type = Regex.Match(inner, @"^(.*)\sAS\s+(date|datetime|smalldatetime|datetime2)\s*$", I | RegexOptions.Singleline);
                if (type.Success)
                    s = s.Substring(0, m.Index) + "CONVERT('" + type.Groups[2].Value + "', " + type.Groups[1].Value + ")" + s.Substring(close + 1);
                from = m.Index + 1;
            }
            return s;
        }

        // ---- functions SQLite lacks ----

        public static void RegisterFunctions(SqliteConnection c)
        {
            c.CreateFunction("DATEADD", (string part, object n, object d) => Format(Add(part, Convert.ToDouble(n, CultureInfo.InvariantCulture), Date(d))), false);
            c.CreateFunction("DATEDIFF", (string part, object a, object b) => Diff(part, Date(a), Date(b)), false);
            c.CreateFunction("DATEPART", (string part, object d) => Part(part, Date(d)), false);
            c.CreateFunction("YEAR", (object d) => Part("year", Date(d)), true);
            c.CreateFunction("MONTH", (object d) => Part("month", Date(d)), true);
            c.CreateFunction("DAY", (object d) => Part("day", Date(d)), true);
            // The name is fixed whatever database the connection uses, where SQL Server gives the
            // current database's name.
            c.CreateFunction("DB_NAME", () => "MedicalCabinet", true);
            // Real servers give NULL for a property name DATABASEPROPERTYEX does not know.
            c.CreateFunction("DATABASEPROPERTYEX", (object database, object property) => (string)null, true);
            // The login name of a SID: the stand-in's logins are SQL logins; of the Windows ones, the well-known BUILTIN\Administrators (S-1-5-32-544).
            c.CreateFunction("SUSER_SNAME", (byte[] sid) => sid != null && Convert.ToHexString(sid) == "01020000000000052000000020020000" ? @"BUILTIN\Administrators" : null, true);
            c.CreateFunction("NEWID", () => Guid.NewGuid().ToString("D").ToUpperInvariant(), false);
            c.CreateFunction("CHARINDEX", (string find, string text) => text == null || find == null ? (long?)null : text.IndexOf(find, StringComparison.OrdinalIgnoreCase) + 1, true);
            c.CreateFunction("CONVERT", (string type, object v) => ConvertTo(type, v, null), true);
            c.CreateFunction("CONVERT", (string type, object v, object style) => ConvertTo(type, v, style), true);
        }

        private static DateTime? Date(object v)
        {
            if (v == null || v is DBNull) return null;
            return Values.ToDateTime(v);
        }

        private static string Format(DateTime? d)
        {
            return d?.ToString(Values.DateFormat, CultureInfo.InvariantCulture);
        }

        private static DateTime? Add(string part, double n, DateTime? d)
        {
            if (d == null) return null;
            DateTime v = d.Value;
            switch (part.ToLowerInvariant())
            {
                case "year": case "yy": case "yyyy": return v.AddYears((int)n);
                case "month": case "mm": case "m": return v.AddMonths((int)n);
                case "week": case "wk": case "ww": return v.AddDays(7 * n);
                case "hour": case "hh": return v.AddHours(n);
                case "minute": case "mi": case "n": return v.AddMinutes(n);
                case "second": case "ss": case "s": return v.AddSeconds(n);
                // Quarter, millisecond and other unlisted parts fall here and add days:
                // DATEADD(quarter, 1, d) is d plus one day, where SQL Server adds three months.
                default: return v.AddDays(n);
            }
        }

        private static long? Diff(string part, DateTime? a, DateTime? b)
        {
            if (a == null || b == null) return null;
            DateTime x = a.Value, y = b.Value;
            switch (part.ToLowerInvariant())
            {
                case "year": case "yy": case "yyyy": return y.Year - x.Year;
                case "month": case "mm": case "m": return (y.Year - x.Year) * 12 + y.Month - x.Month;
                case "hour": case "hh": return (long)(y.Date.AddHours(y.Hour) - x.Date.AddHours(x.Hour)).TotalHours;
                // Minutes and seconds are whole elapsed units, floored, where SQL Server counts
                // the boundaries crossed: from 10:00:59 to 10:01:00 is 0 minutes here and 1 in SQL
                // Server.
                case "minute": case "mi": case "n": return (long)Math.Floor((y - x).TotalMinutes);
                case "second": case "ss": case "s": return (long)Math.Floor((y - x).TotalSeconds);
                // Week, quarter and other unlisted parts also count days here, where SQL Server
                // counts weeks or quarters.
                default: return (long)(y.Date - x.Date).TotalDays;
            }
        }

        private static long? Part(string part, DateTime? d)
        {
            if (d == null) return null;
            DateTime v = d.Value;
            switch (part.ToLowerInvariant())
            {
                case "year": case "yy": case "yyyy": return v.Year;
                case "month": case "mm": case "m": return v.Month;
                case "weekday": case "dw": return (long)v.DayOfWeek + 1;
                case "hour": case "hh": return v.Hour;
                case "minute": case "mi": case "n": return v.Minute;
                case "dayofyear": case "dy": case "y": return v.DayOfYear;
                // Every part not listed above, second and week included, gives the day of the
                // month, unlike SQL Server.
                default: return v.Day;
            }
        }

        private static object ConvertTo(string type, object v, object style)
        {
            if (v == null || v is DBNull) return null;
            string t = Regex.Match(type, @"^\w+").Value.ToLowerInvariant();
            switch (t)
            {
                case "date": return Format(Values.ToDateTime(v).Date);
                case "datetime": case "smalldatetime": case "datetime2":
                    // Only style 103 changes how a string is read into a date; any other style is
                    // ignored here.
                    return Format(v is string s && style != null && Convert.ToInt32(style) == 103
                        ? DateTime.ParseExact(s.Trim(), new[] { "dd/MM/yyyy", "dd/MM/yyyy HH:mm:ss" }, CultureInfo.InvariantCulture, DateTimeStyles.None)
                        : Values.ToDateTime(v));
                case "int": case "bigint": case "smallint": case "tinyint": case "bit": return Values.ToLong(v);
                case "float": case "real": case "decimal": case "numeric": case "money": return Values.ToDouble(v);
                default:
                    if (style != null && v is string text && DateTime.TryParseExact(text, Values.DateFormat, CultureInfo.InvariantCulture, DateTimeStyles.None, out DateTime d))
                    {
                        switch (Convert.ToInt32(style))
                        {
                            case 103: return d.ToString("dd/MM/yyyy", CultureInfo.InvariantCulture);
                            case 104: return d.ToString("dd.MM.yyyy", CultureInfo.InvariantCulture);
                            case 108: return d.ToString("HH:mm:ss", CultureInfo.InvariantCulture);
                            case 112: return d.ToString("yyyyMMdd", CultureInfo.InvariantCulture);
                            // Any style other than 103, 104, 108 and 112 gives year-month-day with
                            // time. Style 101, for one, is month/day/year in SQL Server.
                            default: return d.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture);
                        }
                    }
                    return Values.ToText(v);
            }
        }
    }
}
