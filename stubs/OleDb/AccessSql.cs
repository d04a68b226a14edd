// Stand-in for System.Data.OleDb under Mono: Mono's own OLE DB classes throw
// NotImplementedException, and the Access (Jet) engine can't be had there. These classes
// hand the program's Access SQL on to SQLite through Mono.Data.Sqlite; the database file
// is SQLite under the Access name. Only the members that the program calls are here.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;

namespace System.Data.OleDb
{
    /// <summary>
    /// Turns the Access SQL that the program uses into SQLite's: "text" literals into 'text';
    /// each @name into its own positional parameter @p0, @p1, ...; @@Identity into
    /// last_insert_rowid(); a ^ b into pow(a, b); and the right operand of / into a REAL, since
    /// Access's / never truncates (180/100 is 1.8). FORMAT and DATEVALUE are SQLite functions
    /// (AccessFunctions); IIF and ROUND are SQLite's own.
    /// </summary>
    internal static class AccessSql
    {
        private enum Kind { Space, Word, Value, Open, Close, Group, Symbol }

        private sealed class Token
        {
            public Token(Kind kind, string text)
            {
                Kind = kind;
                Text = text;
            }

            public readonly Kind Kind;
            public readonly string Text;
        }

        /// <summary>Words that may stand before "(" without being a function name.</summary>
        private static readonly HashSet<string> keywords = new HashSet<string>(StringComparer.OrdinalIgnoreCase)
        {
            "AND", "OR", "NOT", "IN", "IS", "LIKE", "BETWEEN", "EXISTS", "SELECT", "FROM", "WHERE", "ON",
            "BY", "AS", "SET", "VALUES", "HAVING", "CASE", "WHEN", "THEN", "ELSE"
        };

        private static readonly string[] dateFormats =
        {
            "yyyy-MM-dd HH:mm:ss", "yyyy-MM-dd HH:mm:ss.FFFFFFF", "yyyy-MM-ddTHH:mm:ss", "yyyy-MM-ddTHH:mm:ss.FFFFFFF", "yyyy-MM-dd"
        };

        public static string Translate(string sql, out int parameterCount)
        {
            List<Token> tokens = Tokenize(sql, out parameterCount);
            int position = 0;
            bool closed;
            return Rewrite(Level(tokens, ref position, false, out closed));
        }

        /// <summary>The text in which dates are stored: 'yyyy-MM-dd HH:mm:ss'.</summary>
        public static string DateText(DateTime date)
        {
            return date.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture);
        }

        /// <summary>A date from a stored date text (or, failing that, a date text of the locale).</summary>
        public static bool TryParseDate(object value, out DateTime date)
        {
            string text = value as string;
            date = DateTime.MinValue;
            if (text == null) return false;
            return DateTime.TryParseExact(text, dateFormats, CultureInfo.InvariantCulture, DateTimeStyles.None, out date)
                || DateTime.TryParse(text, CultureInfo.CurrentCulture, DateTimeStyles.None, out date);
        }

        /// <summary>
        /// An Access date format as a .NET one: d and y stay, h is the 24-hour hour, n the
        /// minute, s the second, and m the month, or the minute right after an hour.
        /// </summary>
        public static string NetFormat(string accessFormat)
        {
            StringBuilder format = new StringBuilder();
            bool afterHour = false;
            int i = 0;
            while (i < accessFormat.Length)
            {
                char c = char.ToLowerInvariant(accessFormat[i]);
                int count = 1;
                while (i + count < accessFormat.Length && char.ToLowerInvariant(accessFormat[i + count]) == c) count++;
                switch (c)
                {
                    case 'd': format.Append('d', count); afterHour = false; break;
                    case 'y': format.Append('y', count); afterHour = false; break;
                    case 'h': format.Append('H', count); afterHour = true; break;
                    case 'n': format.Append('m', count); afterHour = false; break;
                    case 'm': format.Append(afterHour ? 'm' : 'M', count); afterHour = false; break;
                    case 's': format.Append('s', count); afterHour = false; break;
                    case ':':
                    case '/': format.Append(c, count); break;
                    default:
                        for (int k = 0; k < count; k++) format.Append('\\').Append(accessFormat[i]);
                        break;
                }
                i += count;
            }
            return format.Length == 1 ? "%" + format : format.ToString();
        }

        private static List<Token> Tokenize(string sql, out int parameterCount)
        {
            List<Token> tokens = new List<Token>();
            parameterCount = 0;
            int i = 0;
            while (i < sql.Length)
            {
                char c = sql[i];
                int start = i;
                if (char.IsWhiteSpace(c))
                {
                    while (i < sql.Length && char.IsWhiteSpace(sql[i])) i++;
                    tokens.Add(new Token(Kind.Space, sql.Substring(start, i - start)));
                }
                else if (c == '\'' || c == '"')
                {
                    StringBuilder text = new StringBuilder();
                    for (i++; i < sql.Length; i++)
                    {
                        if (sql[i] == c && (i + 1 >= sql.Length || sql[i + 1] != c)) { i++; break; }
                        if (sql[i] == c) i++;
                        text.Append(sql[i]);
                    }
                    tokens.Add(new Token(Kind.Value, "'" + text.Replace("'", "''") + "'"));
                }
                else if (c == '[')
                {
                    i = sql.IndexOf(']', i);
                    i = i < 0 ? sql.Length : i + 1;
                    tokens.Add(new Token(Kind.Word, sql.Substring(start, i - start)));
                }
                else if (c == '@')
                {
                    for (i++; i < sql.Length && (IsNameChar(sql[i]) || sql[i] == '@'); i++) { }
                    string name = sql.Substring(start, i - start);
                    if (name.Equals("@@Identity", StringComparison.OrdinalIgnoreCase)) tokens.Add(new Token(Kind.Value, "last_insert_rowid()"));
                    else tokens.Add(new Token(Kind.Value, "@p" + parameterCount++));
                }
                else if (IsNameChar(c))
                {
                    while (i < sql.Length && (IsNameChar(sql[i]) || sql[i] == '.')) i++;
                    tokens.Add(new Token(char.IsDigit(c) ? Kind.Value : Kind.Word, sql.Substring(start, i - start)));
                }
                else
                {
                    i++;
                    tokens.Add(new Token(c == '(' ? Kind.Open : c == ')' ? Kind.Close : Kind.Symbol, c.ToString()));
                }
            }
            return tokens;
        }

        private static bool IsNameChar(char c)
        {
            return char.IsLetterOrDigit(c) || c == '_';
        }

        /// <summary>
        /// The tokens up to the closing bracket (or the end), each bracket inside already
        /// rewritten into one Group token, so that an operand is always one token or a function
        /// name with its Group.
        /// </summary>
        private static List<Token> Level(List<Token> tokens, ref int position, bool inner, out bool closed)
        {
            List<Token> level = new List<Token>();
            while (position < tokens.Count)
            {
                Token token = tokens[position++];
                if (token.Kind == Kind.Close && inner)
                {
                    closed = true;
                    return level;
                }
                if (token.Kind == Kind.Open)
                {
                    bool groupClosed;
                    string group = Rewrite(Level(tokens, ref position, true, out groupClosed));
                    level.Add(new Token(Kind.Group, "(" + group + (groupClosed ? ")" : "")));
                }
                else level.Add(token);
            }
            closed = false;
            return level;
        }

        /// <summary>a ^ b into pow(a, b), left to right; then the divisor of / into a REAL.</summary>
        private static string Rewrite(List<Token> tokens)
        {
            for (int i = 0; i < tokens.Count; i++)
            {
                if (tokens[i].Kind != Kind.Symbol || tokens[i].Text != "^") continue;
                int left = LeftOperand(tokens, i), right = RightOperand(tokens, i);
                if (left < 0 || right < 0) continue;
                string power = "pow(" + Join(tokens, left, i - 1) + ", " + Join(tokens, i + 1, right) + ")";
                tokens.RemoveRange(left, right - left + 1);
                tokens.Insert(left, new Token(Kind.Value, power));
                i = left;
            }

            for (int i = 0; i < tokens.Count; i++)
            {
                if (tokens[i].Kind != Kind.Symbol || tokens[i].Text != "/") continue;
                int right = RightOperand(tokens, i);
                if (right < 0) continue;
                string divisor = "CAST(" + Join(tokens, i + 1, right) + " AS REAL)";
                tokens.RemoveRange(i + 1, right - i);
                tokens.Insert(i + 1, new Token(Kind.Value, divisor));
            }

            return Join(tokens, 0, tokens.Count - 1);
        }

        /// <summary>The first token of the operand left of an operator: a value, a word, a
        /// bracket, or a function call.</summary>
        private static int LeftOperand(List<Token> tokens, int op)
        {
            int i = Skip(tokens, op - 1, -1);
            if (i < 0 || tokens[i].Kind == Kind.Value || tokens[i].Kind == Kind.Word) return i;
            if (tokens[i].Kind != Kind.Group) return -1;
            int name = Skip(tokens, i - 1, -1);
            return name >= 0 && tokens[name].Kind == Kind.Word && !keywords.Contains(tokens[name].Text) ? name : i;
        }

        /// <summary>The last token of the operand right of an operator: an optional sign, then a
        /// value, a word, a bracket, or a function call.</summary>
        private static int RightOperand(List<Token> tokens, int op)
        {
            int i = Skip(tokens, op + 1, 1);
            if (i >= 0 && tokens[i].Kind == Kind.Symbol && (tokens[i].Text == "-" || tokens[i].Text == "+")) i = Skip(tokens, i + 1, 1);
            if (i < 0 || tokens[i].Kind == Kind.Value || tokens[i].Kind == Kind.Group) return i;
            if (tokens[i].Kind != Kind.Word) return -1;
            int group = Skip(tokens, i + 1, 1);
            return group >= 0 && tokens[group].Kind == Kind.Group ? group : i;
        }

        private static int Skip(List<Token> tokens, int i, int step)
        {
            while (i >= 0 && i < tokens.Count && tokens[i].Kind == Kind.Space) i += step;
            return i >= 0 && i < tokens.Count ? i : -1;
        }

        private static string Join(List<Token> tokens, int first, int last)
        {
            StringBuilder text = new StringBuilder();
            for (int i = first; i <= last; i++) text.Append(tokens[i].Text);
            return text.ToString().Trim();
        }
    }
}
