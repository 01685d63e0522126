// Stand-in for SQL Server: a small TDS server on loopback that runs statements on SQLite, for tests and the example. Not SQL Server.
using System;
using System.Collections.Generic;
using System.Text;
using System.Text.RegularExpressions;

namespace SqlServerStandIn
{
    /// <summary>
    /// Turns T-SQL text into statements SQLite can run: splits a batch or script into statements
    /// and applies the small list of rewrite rules below. Extend <see cref="Rules"/> when the
    /// library needs more.
    /// </summary>
    internal static class Translator
    {
        private const RegexOptions Options = RegexOptions.IgnoreCase | RegexOptions.CultureInvariant;

        /// <summary>
        /// The rewrite rules, applied in order to one statement. String literals, quoted names and
        /// comments are hidden from them, so a rule only ever sees code.
        /// </summary>
        private static readonly (Regex Pattern, string Replacement)[] Rules =
        {
            // select @@IDENTITY
            (new Regex(@"@@IDENTITY\b", Options), "last_insert_rowid()"),

            // CREATE TABLE: Id int IDENTITY(1,1) [NOT NULL] PRIMARY KEY [NOT NULL]
            (new Regex(@"\bint\s+identity\s*\(\s*\d+\s*,\s*\d+\s*\)\s*(?:not\s+null\s+)?primary\s+key(?:\s+not\s+null)?", Options),
                "INTEGER PRIMARY KEY AUTOINCREMENT"),

            // CREATE TABLE: varchar(max), nvarchar(max)
            (new Regex(@"\b(n?varchar)\s*\(\s*max\s*\)", Options), "$1"),

            // TRUNCATE TABLE x
            (new Regex(@"^(\s*)truncate\s+table\b", Options), "${1}DELETE FROM"),

            // INSERT INTO x (cols) (SELECT ...): SQLite takes the SELECT without the parentheses
            (new Regex(@"^(\s*insert\s+into\s+[^\s(]+\s*\([^()]*\)\s*)\(\s*(select\b.*)\)\s*$", Options | RegexOptions.Singleline), "${1}${2}"),
        };

        private static readonly Regex Placeholder = new Regex("\u0001(\\d+)\u0002");

        /// <summary>Applies the rewrite rules to one statement.</summary>
        public static string Translate(string statement)
        {
            // Hide literals, quoted names and comments behind placeholders while the rules run.
            var hidden = new List<string>();
            var code = new StringBuilder(statement.Length);
            int i = 0;
            while (i < statement.Length)
            {
                int end = QuotedEnd(statement, i);
                if (end < 0)
                {
                    code.Append(statement[i]);
                    i++;
                    continue;
                }
                code.Append('\u0001').Append(hidden.Count).Append('\u0002');
                hidden.Add(statement.Substring(i, end - i));
                i = end;
            }

            string text = code.ToString();
            foreach (var rule in Rules)
            {
                text = rule.Pattern.Replace(text, rule.Replacement);
            }
            return Placeholder.Replace(text, m => hidden[int.Parse(m.Groups[1].Value)]);
        }

        /// <summary>
        /// Splits T-SQL text into statements at ';' and at lines holding only GO, outside string
        /// literals, quoted names and comments. Statements holding no code are dropped.
        /// </summary>
        public static List<string> SplitStatements(string sql)
        {
            var statements = new List<string>();
            var current = new StringBuilder();
            bool hasCode = false;
            bool atLineStart = true;
            int i = 0;

            void Flush()
            {
                if (hasCode)
                {
                    statements.Add(current.ToString().Trim());
                }
                current.Clear();
                hasCode = false;
            }

            while (i < sql.Length)
            {
                if (atLineStart)
                {
                    atLineStart = false;
                    int lineEnd = sql.IndexOf('\n', i);
                    if (lineEnd < 0)
                    {
                        lineEnd = sql.Length;
                    }
                    if (sql.Substring(i, lineEnd - i).Trim().Equals("GO", StringComparison.OrdinalIgnoreCase))
                    {
                        Flush();
                        i = lineEnd;
                        continue;
                    }
                }

                char c = sql[i];
                int end = QuotedEnd(sql, i);
                if (end >= 0)
                {
                    bool isComment = c == '-' || c == '/';
                    hasCode |= !isComment;
                    current.Append(sql, i, end - i);
                    i = end;
                    continue;
                }
                if (c == ';')
                {
                    Flush();
                }
                else
                {
                    current.Append(c);
                    if (c == '\n')
                    {
                        atLineStart = true;
                    }
                    else if (!char.IsWhiteSpace(c))
                    {
                        hasCode = true;
                    }
                }
                i++;
            }
            Flush();
            return statements;
        }

        /// <summary>
        /// If a string literal, quoted name or comment starts at <paramref name="i"/>, returns the
        /// index just past it (a '--' comment ends before its newline); otherwise -1.
        /// </summary>
        private static int QuotedEnd(string s, int i)
        {
            char c = s[i];
            char next = i + 1 < s.Length ? s[i + 1] : '\0';
            if (c == '\'' || c == '"')
            {
                int j = i + 1;
                while (j < s.Length)
                {
                    if (s[j] == c)
                    {
                        if (j + 1 < s.Length && s[j + 1] == c)
                        {
                            j += 2;
                            continue;
                        }
                        return j + 1;
                    }
                    j++;
                }
                return s.Length;
            }
            if (c == '[')
            {
                int j = s.IndexOf(']', i + 1);
                return j < 0 ? s.Length : j + 1;
            }
            if (c == '-' && next == '-')
            {
                int j = s.IndexOf('\n', i);
                return j < 0 ? s.Length : j;
            }
            if (c == '/' && next == '*')
            {
                int j = s.IndexOf("*/", i + 2, StringComparison.Ordinal);
                return j < 0 ? s.Length : j + 2;
            }
            return -1;
        }
    }
}
