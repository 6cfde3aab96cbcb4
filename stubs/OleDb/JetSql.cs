// Part of the System.Data.OleDb stand-in: turns the Jet SQL the product sends, as it is, into
// SQLite's: "?" markers become @p0, @p1 ... (bound by position), #date# literals (read month first,
// as Jet reads them whatever the machine's culture) and text that is exactly a DateTime.ToString()
// become sortable date text, "Delete * from" loses its "*",
// "UPDATE T SET T.[c]" loses the "T.", and CREATE TABLE types (Text(n), Memo, varchar(n), int,
// IDENTITY(1,1), Counter, DateTime, YesNo ...) become SQLite types, text compared ignoring case.
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using System.Text.RegularExpressions;

namespace System.Data.OleDb
{
    internal static class JetSql
    {
        private const string DateFormat = "yyyy-MM-dd HH:mm:ss";

        public static string DateText(DateTime value)
        {
            return value.ToString(DateFormat, CultureInfo.InvariantCulture);
        }

        public static object ParseDate(string text)
        {
            DateTime d;
            if (DateTime.TryParseExact(text, DateFormat, CultureInfo.InvariantCulture, DateTimeStyles.None, out d)
                || DateTime.TryParse(text, CultureInfo.CurrentCulture, DateTimeStyles.None, out d)
                || DateTime.TryParse(text, CultureInfo.InvariantCulture, DateTimeStyles.None, out d))
                return d;
            return DBNull.Value;
        }

        /// <summary>A #date# literal as Jet reads it: U.S. (month first) or year first, never the machine's culture.</summary>
        public static object LiteralDate(string text)
        {
            DateTime d;
            if (DateTime.TryParse(text, CultureInfo.InvariantCulture, DateTimeStyles.None, out d))
                return d;
            return DBNull.Value;
        }

        /// <summary>Rewrites one statement; the names given to the "?" markers are added to markers in order.</summary>
        public static string Translate(string sql, List<string> markers)
        {
            StringBuilder sb = new StringBuilder();
            int i = 0;
            while (i < sql.Length)
            {
                char c = sql[i];
                if (c == '\'')
                {
                    int end = i + 1;
                    StringBuilder text = new StringBuilder();
                    while (end < sql.Length)
                    {
                        if (sql[end] == '\'' && end + 1 < sql.Length && sql[end + 1] == '\'') { text.Append('\''); end += 2; continue; }
                        if (sql[end] == '\'') break;
                        text.Append(sql[end++]);
                    }
                    DateTime d;
                    string s = text.ToString();
                    // A quoted text equal to DateTime.ToString() of its own value becomes sortable
                    // date text even where it goes into a text column; Jet keeps a quoted string
                    // as written.
                    if (DateTime.TryParse(s, out d) && d.ToString() == s)
                        sb.Append('\'').Append(DateText(d)).Append('\'');
                    else
                        sb.Append(sql, i, Math.Min(end + 1, sql.Length) - i);
                    i = end + 1;
                }
                else if (c == '[' || c == '`' || c == '"')
                {
                    int end = sql.IndexOf(c == '[' ? ']' : c, i + 1);
                    if (end < 0) end = sql.Length - 1;
                    sb.Append(sql, i, end - i + 1);
                    i = end + 1;
                }
                else if (c == '#')
                {
                    int end = sql.IndexOf('#', i + 1);
                    object d = end < 0 ? DBNull.Value : LiteralDate(sql.Substring(i + 1, end - i - 1));
                    if (d is DBNull)
                        throw new OleDbException("Syntax error in date in query expression '" + sql + "'.", null);
                    sb.Append('\'').Append(DateText((DateTime)d)).Append('\'');
                    i = end + 1;
                }
                else if (c == '?')
                {
                    string name = "@p" + markers.Count;
                    markers.Add(name);
                    sb.Append(name);
                    i++;
                }
                else
                {
                    sb.Append(c);
                    i++;
                }
            }
            string result = sb.ToString();
            result = Regex.Replace(result, @"^(\s*delete)\s+\*\s+(from\b)", "$1 $2", RegexOptions.IgnoreCase);
            Match update = Regex.Match(result, @"^\s*update\s+(\[[^\]]+\]|\w+)\s+set\b", RegexOptions.IgnoreCase);
            if (update.Success)
            {
                string table = update.Groups[1].Value.Trim('[', ']');
                result = Regex.Replace(result, @"(\[" + Regex.Escape(table) + @"\]|\b" + Regex.Escape(table) + @")\.(?=[\[\w])", "", RegexOptions.IgnoreCase);
            }
            Match create = Regex.Match(result, @"^\s*create\s+table\s+(\[[^\]]+\]|`[^`]+`|[^\s(]+)\s*\((.*)\)\s*$", RegexOptions.IgnoreCase | RegexOptions.Singleline);
            if (create.Success)
                result = "create table " + create.Groups[1].Value + " (" + Columns(create.Groups[2].Value) + ")";
            return result;
        }

        /// <summary>Column definitions split at top-level commas, each type turned into SQLite's.</summary>
        private static string Columns(string body)
        {
            List<string> defs = new List<string>();
            int depth = 0, start = 0;
            for (int i = 0; i <= body.Length; i++)
            {
                if (i == body.Length || (body[i] == ',' && depth == 0))
                {
                    defs.Add(Column(body.Substring(start, i - start).Trim()));
                    start = i + 1;
                }
                else if (body[i] == '(') depth++;
                else if (body[i] == ')') depth--;
            }
            return string.Join(", ", defs.ToArray());
        }

        private static string Column(string def)
        {
            Match m = Regex.Match(def, @"^(\[[^\]]+\]|`[^`]+`|""[^""]+""|\w+)\s*(.*)$", RegexOptions.Singleline);
            if (!m.Success || Regex.IsMatch(def, @"^(constraint|primary|unique|foreign|check)\b", RegexOptions.IgnoreCase))
                return def;
            string rest = m.Groups[2].Value;
            string lower = rest.ToLowerInvariant();
            string type = Regex.Match(lower, @"^\w*").Value;
            string tail = Regex.Replace(rest, @"^\w*\s*(\([^)]*\))?", "");
            string sqliteType;
            if (lower.Contains("identity") || type == "counter" || type == "autoincrement")
            {
                // Jet's Counter is not by itself a key; here it always becomes the table's primary
                // key.
                sqliteType = "INTEGER PRIMARY KEY AUTOINCREMENT";
                tail = Regex.Replace(tail, @"identity\s*(\([^)]*\))?|primary\s+key", "", RegexOptions.IgnoreCase);
            }
            else if (Regex.IsMatch(type, "^(text|memo|varchar|nvarchar|char|nchar|string|longtext|longchar|note|ntext)$"))
                sqliteType = "TEXT COLLATE NOCASE";
            else if (Regex.IsMatch(type, "^(int|integer|long|short|smallint|byte|tinyint|bigint)$"))
                sqliteType = "INTEGER";
            else if (Regex.IsMatch(type, "^(datetime|date|time|timestamp)$"))
                sqliteType = "JETDATE";
            else if (Regex.IsMatch(type, "^(yesno|bit|logical|boolean|bool)$"))
                sqliteType = "JETBIT";
            else if (Regex.IsMatch(type, "^(double|float|single|real|currency|money|decimal|numeric)$"))
                sqliteType = "REAL";
            else
                return def;
            return m.Groups[1].Value + " " + sqliteType + " " + tail.Trim();
        }
    }
}
