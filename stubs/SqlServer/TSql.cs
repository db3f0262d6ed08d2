// Part of the stand-in for Microsoft SQL Server: splits T-SQL batches and scripts into statements and
// rewrites the T-SQL that SQLite lacks, only the constructs the program's statements and its schema
// scripts use. Rewrites apply outside string literals only.
using System.Collections.Generic;
using System.Text;
using System.Text.RegularExpressions;

namespace SqlServerStandIn
{
    static class TSql
    {
        static Regex R(string pattern) => new Regex(pattern, RegexOptions.IgnoreCase | RegexOptions.CultureInvariant);

        // SQL Server's current local time, as the ISO text datetime values are stored as.
        const string Now = "(strftime('%Y-%m-%d %H:%M:%f','now','localtime'))";

        static readonly (Regex, string)[] Everywhere =
        {
            (R(@"\bgetdate\s*\(\s*\)|\bCURRENT_TIMESTAMP\b"), Now),
            // Convert(char(10), X, 120): the first 10 characters of X (an ISO date stays yyyy-MM-dd).
            (R(@"\bconvert\s*\(\s*n?(?:var)?char\s*\(\s*(\d+)\s*\)\s*,\s*([^,()]+?)\s*,\s*\d+\s*\)"), "substr($2,1,$1)"),
            (R(@"(?:\[dbo\]|\bdbo)\s*\."), ""),
        };

        static readonly (Regex, string)[] InCreateTable =
        {
            (R(@"\b(?:big)?int\s+IDENTITY\s*\(\s*\d+\s*,\s*\d+\s*\)(?:\s+NOT\s+NULL)?(?:\s+PRIMARY\s+KEY)?"), "INTEGER PRIMARY KEY AUTOINCREMENT"),
            (R(@"\(\s*max\s*\)"), ""),
            // Text columns compare case-insensitively, as under SQL Server's default collation.
            (R(@"(?<=[\w\]]\s+)(?:n?(?:var)?char|n?text)\b(?:\s*\(\s*\d+\s*\))?"), "$0 COLLATE NOCASE"),
        };

        static readonly Regex CreateTable = R(@"^\s*CREATE\s+TABLE\b");
        static readonly Regex GoLine = R(@"\G[ \t]*GO[ \t]*(?:\r?\n|$)");
        static readonly Regex NPrefix = R(@"(?:^|[^\w@#$])N$");

        // Statements separated by ';' or by lines holding only GO; comments dropped, empty statements skipped.
        public static List<string> Split(string sql)
        {
            var list = new List<string>();
            var cur = new StringBuilder();
            void End() { string s = cur.ToString().Trim(); if (s.Length > 0) list.Add(s); cur.Clear(); }
            int i = 0;
            while (i < sql.Length)
            {
                char c = sql[i], next = i + 1 < sql.Length ? sql[i + 1] : '\0';
                if ((i == 0 || sql[i - 1] == '\n') && GoLine.Match(sql, i) is Match go && go.Success)
                {
                    End();
                    i += go.Length;
                }
                else if (c == '\'' || c == '"' || c == '[')
                {
                    int j = Close(sql, i);
                    cur.Append(sql, i, j - i);
                    i = j;
                }
                else if (c == '-' && next == '-')
                {
                    while (i < sql.Length && sql[i] != '\n') i++;
                }
                else if (c == '/' && next == '*')
                {
                    int j = sql.IndexOf("*/", i + 2);
                    i = j < 0 ? sql.Length : j + 2;
                    cur.Append(' ');
                }
                else if (c == ';')
                {
                    End();
                    i++;
                }
                else
                {
                    cur.Append(c);
                    i++;
                }
            }
            End();
            return list;
        }

        // Index just past the literal or quoted name opening at i ('..', "..", [..]; doubled closer escapes).
        static int Close(string sql, int i)
        {
            char end = sql[i] == '[' ? ']' : sql[i];
            int j = i + 1;
            while (j < sql.Length)
            {
                if (sql[j] == end)
                {
                    if (j + 1 < sql.Length && sql[j + 1] == end) { j += 2; continue; }
                    return j + 1;
                }
                j++;
            }
            return sql.Length;
        }

        public static string Translate(string stmt)
        {
            var rules = new List<(Regex, string)>(Everywhere);
            if (CreateTable.IsMatch(stmt)) rules.AddRange(InCreateTable);
            var sb = new StringBuilder();
            int i = 0;
            while (i < stmt.Length)
            {
                int q = stmt.IndexOf('\'', i);
                if (q < 0) q = stmt.Length;
                string code = stmt.Substring(i, q - i);
                if (q < stmt.Length && NPrefix.IsMatch(code)) code = code.Substring(0, code.Length - 1); // N'..'
                foreach (var (re, to) in rules) code = re.Replace(code, to);
                sb.Append(code);
                if (q == stmt.Length) break;
                i = Close(stmt, q);
                sb.Append(stmt, q, i - q);
            }
            return sb.ToString();
        }

        // SET NOCOUNT, SET IDENTITY_INSERT and the like: session options with nothing to set here.
        public static bool IsSessionOption(string sql) => Verb(sql) == "set";

        public static string Verb(string sql) => Regex.Match(sql, @"^\s*(\w+)").Groups[1].Value.ToLowerInvariant();
    }
}
