/*
 * Part of the Access database engine stand-in: turns the Access SQL the program sends into SQLite
 * SQL, and gives SQLite the Access date functions year(), month() and day(). Quoted text is never
 * changed.
 *   SELECT TOP n ...        ->  select * from (select ... limit n), also inside union all members
 *   DELETE * FROM           ->  DELETE FROM
 *   a & b                   ->  a || b
 *   @name and ?             ->  @p0, @p1, ... in the order they appear (OleDb binds by position)
 *   YESNO (ALTER TABLE)     ->  BOOLEAN NOT NULL DEFAULT 0
 */
using System.Globalization;
using System.Text;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    internal static class AccessSql
    {
        public static string Translate(string sql, out int placeholders)
        {
            var sb = new StringBuilder();
            placeholders = 0;
            bool quoted = false;
            for (int i = 0; i < sql.Length; i++)
            {
                char c = sql[i];
                if (c == '\'')
                    quoted = !quoted;
                if (quoted)
                    sb.Append(c);
                else if (c == '&')
                    sb.Append("||");
                else if (c == '?' || c == '@')
                {
                    if (c == '@')
                        while (i + 1 < sql.Length && (char.IsLetterOrDigit(sql[i + 1]) || sql[i + 1] == '_'))
                            i++;
                    sb.Append("@p").Append(placeholders++);
                }
                else
                    sb.Append(c);
            }
            string result = Regex.Replace(sb.ToString(), @"\bdelete\s+\*\s+from\b", "DELETE FROM", RegexOptions.IgnoreCase);
            if (Regex.IsMatch(result, @"^\s*alter\s+table\b", RegexOptions.IgnoreCase))
                result = Regex.Replace(result, @"\byesno\b", "BOOLEAN NOT NULL DEFAULT 0", RegexOptions.IgnoreCase);
            return TranslateTop(result);
        }

        /// <summary>
        /// Works from the last TOP back to the first, so each rewrite leaves the earlier positions
        /// as they were. A SELECT ends at the ")" that closes its bracket, at a UNION on its own
        /// level, at ";" or at the end.
        /// </summary>
        private static string TranslateTop(string sql)
        {
            var tops = Regex.Matches(sql, @"\bselect\s+top\s+(\d+)\s+", RegexOptions.IgnoreCase);
            for (int m = tops.Count - 1; m >= 0; m--)
            {
                Match top = tops[m];
                if (IsQuoted(sql, top.Index))
                    continue;
                int start = top.Index + top.Length, end = start, depth = 0;
                bool quoted = false;
                for (; end < sql.Length; end++)
                {
                    char c = sql[end];
                    if (c == '\'')
                        quoted = !quoted;
                    if (quoted)
                        continue;
                    if (c == '(')
                        depth++;
                    else if (c == ')' && depth-- == 0)
                        break;
                    else if (depth == 0 && (c == ';' || Regex.IsMatch(sql.Substring(end), @"^\bunion\b", RegexOptions.IgnoreCase)))
                        break;
                }
                string body = sql.Substring(start, end - start).TrimEnd();
                sql = sql.Substring(0, top.Index) + "select * from (select " + body + " limit " + top.Groups[1].Value + ") " + sql.Substring(end);
            }
            return sql;
        }

        private static bool IsQuoted(string sql, int index)
        {
            int quotes = 0;
            for (int i = 0; i < index; i++)
                if (sql[i] == '\'')
                    quotes++;
            return quotes % 2 == 1;
        }

        public static void RegisterFunctions()
        {
            SqliteFunction.RegisterFunction(typeof(YearFunction));
            SqliteFunction.RegisterFunction(typeof(MonthFunction));
            SqliteFunction.RegisterFunction(typeof(DayFunction));
        }

        /// <summary>
        /// Dates are stored as text such as "2026-12-18 10:30:00"; null stays null.
        /// </summary>
        private static object DatePart(object value, Func<DateTime, int> part)
        {
            if (value == null || value is DBNull)
                return DBNull.Value;
            return part(DateTime.Parse(Convert.ToString(value, CultureInfo.InvariantCulture), CultureInfo.InvariantCulture));
        }

        [SqliteFunction(Name = "year", Arguments = 1, FuncType = FunctionType.Scalar)]
        private class YearFunction : SqliteFunction
        {
            public override object Invoke(object[] args) => DatePart(args[0], d => d.Year);
        }

        [SqliteFunction(Name = "month", Arguments = 1, FuncType = FunctionType.Scalar)]
        private class MonthFunction : SqliteFunction
        {
            public override object Invoke(object[] args) => DatePart(args[0], d => d.Month);
        }

        [SqliteFunction(Name = "day", Arguments = 1, FuncType = FunctionType.Scalar)]
        private class DayFunction : SqliteFunction
        {
            public override object Invoke(object[] args) => DatePart(args[0], d => d.Day);
        }
    }
}
