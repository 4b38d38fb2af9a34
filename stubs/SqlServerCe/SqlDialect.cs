// Stand-in helper: translates T-SQL / SQL Server Compact text to SQLite, maps SQL Server types and values to SQLite and
// back, and registers the functions the translated text calls. Shared by the SQL CE stand-in and the SQL Server stand-in.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using Microsoft.Data.Sqlite;

namespace SqlStandIn
{
    public static class SqlDialect
    {
        public const string DateFormat = "yyyy-MM-dd HH:mm:ss.fff";
        const string Now = "strftime('%Y-%m-%d %H:%M:%f', 'now'";

        public sealed class Result { public string[] Names; public Type[] Types; public List<object[]> Rows = new List<object[]>(); }
        public sealed class ColumnInfo { public string Name; public string Type; public bool Identity; public string Default; }

        enum K { Space, Word, Quoted, Str, Num, Param, Op }
        sealed class Tok
        {
            public K Kind; public string T;
            public Tok(K kind, string t) { Kind = kind; T = t; }
            public bool Is(string w) { return Kind == K.Word && string.Equals(T, w, StringComparison.OrdinalIgnoreCase); }
            public bool IsOp(string o) { return Kind == K.Op && T == o; }
            public override string ToString() { return T; }
        }

        static readonly ConcurrentDictionary<string, string> cache = new ConcurrentDictionary<string, string>();

        public static string Translate(string tsql) { return Translate(tsql, false); }

        // caseSensitive = false gives text columns of new tables COLLATE NOCASE (SQL CE "Case Sensitive=False").
        public static string Translate(string tsql, bool caseSensitive)
        {
            if (string.IsNullOrEmpty(tsql)) return "";
            if (cache.Count > 5000) cache.Clear();
            return cache.GetOrAdd((caseSensitive ? "1" : "0") + tsql, k =>
            {
                List<Tok> ts = Tokenize(tsql);
                Words(ts);
                Hints(ts);
                SetOptions(ts);
                ts = Functions(ts);
                DateLiterals(ts);
                Concat(ts, 0, ts.Count);
                Top(ts);
                Ddl(ts, caseSensitive);
                return Text(ts);
            });
        }

        // ---------------------------------------------------------------- tokens

        static List<Tok> Tokenize(string s)
        {
            var list = new List<Tok>();
            int i = 0;
            while (i < s.Length)
            {
                char c = s[i];
                int start = i;
                if (char.IsWhiteSpace(c)) { while (i < s.Length && char.IsWhiteSpace(s[i])) i++; list.Add(new Tok(K.Space, s.Substring(start, i - start))); }
                else if (c == '-' && At(s, i + 1) == '-') { while (i < s.Length && s[i] != '\n') i++; list.Add(new Tok(K.Space, " ")); }
                else if (c == '/' && At(s, i + 1) == '*') { int e = s.IndexOf("*/", i + 2, StringComparison.Ordinal); i = e < 0 ? s.Length : e + 2; list.Add(new Tok(K.Space, " ")); }
                else if (c == '\'' || ((c == 'N' || c == 'n') && At(s, i + 1) == '\''))
                {
                    if (c != '\'') i++;
                    var sb = new StringBuilder("'");
                    i++;
                    while (i < s.Length)
                    {
                        if (s[i] == '\'') { if (At(s, i + 1) == '\'') { sb.Append("''"); i += 2; continue; } i++; break; }
                        sb.Append(s[i++]);
                    }
                    list.Add(new Tok(K.Str, sb.Append('\'').ToString()));
                }
                else if (c == '[' || c == '"' || c == '`')
                {
                    char close = c == '[' ? ']' : c;
                    int e = s.IndexOf(close, i + 1);
                    if (e < 0) e = s.Length;
                    list.Add(Quote(s.Substring(i + 1, e - i - 1)));
                    i = Math.Min(e + 1, s.Length);
                }
                else if (char.IsDigit(c) || (c == '.' && char.IsDigit(At(s, i + 1))))
                {
                    while (i < s.Length && (char.IsDigit(s[i]) || s[i] == '.')) i++;
                    if (i < s.Length && (s[i] == 'e' || s[i] == 'E') && (char.IsDigit(At(s, i + 1)) || ((At(s, i + 1) == '-' || At(s, i + 1) == '+') && char.IsDigit(At(s, i + 2))))) { i += 2; while (i < s.Length && char.IsDigit(s[i])) i++; }
                    list.Add(new Tok(K.Num, s.Substring(start, i - start)));
                }
                else if (c == '@' || c == '#' || c == '_' || char.IsLetter(c))
                {
                    i++;
                    while (i < s.Length && (char.IsLetterOrDigit(s[i]) || s[i] == '_' || s[i] == '@' || s[i] == '#' || s[i] == '$')) i++;
                    string w = s.Substring(start, i - start);
                    list.Add(c == '@' ? new Tok(K.Param, w) : c == '#' ? Quote(w) : new Tok(K.Word, w));
                }
                else
                {
                    string two = i + 1 < s.Length ? s.Substring(i, 2) : "";
                    if (two == "<=" || two == ">=" || two == "<>" || two == "!=" || two == "||" || two == "!<" || two == "!>") { list.Add(new Tok(K.Op, two)); i += 2; }
                    else { list.Add(new Tok(K.Op, c.ToString())); i++; }
                }
            }
            return list;
        }

        static char At(string s, int i) { return i < s.Length ? s[i] : '\0'; }
        static Tok Quote(string name) { return new Tok(K.Quoted, "\"" + name.Replace("\"", "\"\"") + "\""); }
        static string Text(List<Tok> ts) { return string.Concat(ts.Select(t => t.T)); }
        static string Text(List<Tok> ts, int from, int to) { return string.Concat(ts.Skip(from).Take(to - from).Select(t => t.T)); }
        static int Next(List<Tok> ts, int i) { for (i++; i < ts.Count; i++) if (ts[i].Kind != K.Space) return i; return -1; }
        static int Prev(List<Tok> ts, int i) { for (i--; i >= 0; i--) if (ts[i].Kind != K.Space) return i; return -1; }
        static Tok At(List<Tok> ts, int i) { return i >= 0 && i < ts.Count ? ts[i] : new Tok(K.Space, ""); }
        static string Name(Tok t) { return t.Kind == K.Quoted ? t.T.Substring(1, t.T.Length - 2).Replace("\"\"", "\"") : t.T; }

        // index of the parenthesis closing the one at open
        static int Close(List<Tok> ts, int open)
        {
            int depth = 0;
            for (int i = open; i < ts.Count; i++)
            {
                if (ts[i].IsOp("(")) depth++;
                else if (ts[i].IsOp(")") && --depth == 0) return i;
            }
            return ts.Count - 1;
        }

        // significant-token ranges [from, to) of the comma-separated items between open+1 and close
        static List<int[]> Items(List<Tok> ts, int from, int to)
        {
            var items = new List<int[]>();
            int depth = 0, start = from;
            for (int i = from; i < to; i++)
            {
                if (ts[i].IsOp("(")) depth++;
                else if (ts[i].IsOp(")")) depth--;
                else if (depth == 0 && ts[i].IsOp(",")) { items.Add(new[] { start, i }); start = i + 1; }
            }
            items.Add(new[] { start, to });
            return items;
        }

        // replaces [from, to) by the tokens of sqlite; returns the index of the last of them
        static int Replace(List<Tok> ts, int from, int to, string sqlite)
        {
            var tokens = Tokenize(sqlite);
            ts.RemoveRange(from, to - from);
            ts.InsertRange(from, tokens);
            return from + tokens.Count - 1;
        }

        // ---------------------------------------------------------------- word-level rewrites

        static readonly string InfoTables = "(SELECT NULL AS TABLE_CATALOG, NULL AS TABLE_SCHEMA, name COLLATE NOCASE AS TABLE_NAME, 'TABLE' AS TABLE_TYPE"
            + " FROM sqlite_master WHERE type = 'table' AND substr(name, 1, 7) <> 'sqlite_')";
        static readonly string InfoColumns = "(SELECT NULL AS TABLE_CATALOG, NULL AS TABLE_SCHEMA, m.name COLLATE NOCASE AS TABLE_NAME,"
            + " p.name COLLATE NOCASE AS COLUMN_NAME, p.cid + 1 AS ORDINAL_POSITION, p.dflt_value AS COLUMN_DEFAULT,"
            + " CASE WHEN p.\"notnull\" THEN 'NO' ELSE 'YES' END AS IS_NULLABLE, sqlce_datatype(p.type) COLLATE NOCASE AS DATA_TYPE,"
            + " sqlce_charlength(p.type) AS CHARACTER_MAXIMUM_LENGTH FROM sqlite_master AS m, pragma_table_info(m.name) AS p"
            + " WHERE m.type = 'table' AND substr(m.name, 1, 7) <> 'sqlite_')";

        static readonly Dictionary<string, string> renames = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase)
        {
            { "ISNULL", "ifnull" }, { "LEN", "sqlce_len" }, { "LEFT", "sqlce_left" }, { "RIGHT", "sqlce_right" },
            { "CHARINDEX", "sqlce_charindex" }, { "SUBSTRING", "substr" }, { "NEWID", "sqlce_newid" },
        };

        static void Words(List<Tok> ts)
        {
            for (int i = 0; i < ts.Count; i++)
            {
                Tok t = ts[i];
                int n = Next(ts, i);
                if (t.Kind == K.Param)
                {
                    if (t.T.StartsWith("@@"))
                    {
                        string v = t.T.ToUpperInvariant();
                        t.T = v == "@@IDENTITY" ? "last_insert_rowid()" : v == "@@ROWCOUNT" ? "changes()" : v == "@@ERROR" ? "0" : t.T;
                        t.Kind = K.Word;
                    }
                    else t.T = ParameterName(t.T);
                }
                else if ((t.Is("dbo") || t.T == "\"dbo\"") && At(ts, n).IsOp("."))
                {
                    ts.RemoveRange(i, n + 1 - i);
                    i--;
                }
                else if (t.Is("INFORMATION_SCHEMA") && At(ts, n).IsOp("."))
                {
                    int w = Next(ts, n);
                    if (At(ts, w).Is("TABLES")) i = Replace(ts, i, w + 1, InfoTables);
                    else if (At(ts, w).Is("COLUMNS")) i = Replace(ts, i, w + 1, InfoColumns);
                }
                else if (t.Kind == K.Word && At(ts, n).IsOp("(") && renames.ContainsKey(t.T) && !At(ts, Prev(ts, i)).IsOp("."))
                    t.T = renames[t.T];
            }
        }

        static readonly HashSet<string> hintWords = new HashSet<string>(StringComparer.OrdinalIgnoreCase)
        {
            "NOLOCK", "INDEX", "ROWLOCK", "UPDLOCK", "HOLDLOCK", "READPAST", "TABLOCK", "TABLOCKX", "PAGLOCK", "NOWAIT",
            "READUNCOMMITTED", "READCOMMITTED", "REPEATABLEREAD", "SERIALIZABLE", "XLOCK", "FORCESEEK",
        };

        // table hints: WITH (NOLOCK), WITH (INDEX(PK_X)), (NOLOCK)
        static void Hints(List<Tok> ts)
        {
            for (int i = 0; i < ts.Count; i++)
            {
                int open = ts[i].Is("WITH") ? Next(ts, i) : ts[i].IsOp("(") ? i : -1;
                if (open < 0 || !At(ts, open).IsOp("(")) continue;
                Tok first = At(ts, Next(ts, open));
                if (first.Kind != K.Word || !hintWords.Contains(first.T)) continue;
                if (open == i && !first.Is("NOLOCK")) continue;
                int close = Close(ts, open);
                ts.RemoveRange(i, close + 1 - i);
                ts.Insert(i, new Tok(K.Space, " "));
            }
        }

        static readonly HashSet<string> statementWords = new HashSet<string>(StringComparer.OrdinalIgnoreCase)
        {
            "SELECT", "INSERT", "UPDATE", "DELETE", "SET", "CREATE", "DROP", "ALTER", "DECLARE", "IF", "EXEC", "EXECUTE",
            "BEGIN", "END", "WITH", "TRUNCATE", "RETURN", "PRINT", "WHILE", "OPEN", "FETCH", "CLOSE", "DEALLOCATE", "ELSE",
        };

        static readonly HashSet<string> setOptions = new HashSet<string>(StringComparer.OrdinalIgnoreCase)
        {
            "LOCK_TIMEOUT", "NOCOUNT", "STATISTICS", "DATEFORMAT", "DATEFIRST", "ANSI_NULLS", "ANSI_WARNINGS", "ANSI_PADDING",
            "QUOTED_IDENTIFIER", "ARITHABORT", "XACT_ABORT", "TRANSACTION", "IDENTITY_INSERT", "LANGUAGE", "DEADLOCK_PRIORITY",
            "CONCAT_NULL_YIELDS_NULL", "TEXTSIZE", "IMPLICIT_TRANSACTIONS", "NUMERIC_ROUNDABORT", "ANSI_NULL_DFLT_ON", "FMTONLY", "NO_BROWSETABLE",
        };

        // SET LOCK_TIMEOUT n, SET NOCOUNT ON, SET STATISTICS IO ON, ...: session options SQLite has no use for
        static void SetOptions(List<Tok> ts)
        {
            for (int i = 0; i < ts.Count; i++)
            {
                int o = Next(ts, i);
                if (!ts[i].Is("SET") || At(ts, o).Kind != K.Word || !setOptions.Contains(ts[o].T) || At(ts, Next(ts, o)).IsOp("=")) continue;
                int end = o;
                for (int j = Next(ts, o); j >= 0 && !ts[j].IsOp(";") && !(ts[j].Kind == K.Word && statementWords.Contains(ts[j].T)); j = Next(ts, j)) end = j;
                ts.RemoveRange(i, end + 1 - i);
                ts.Insert(i, new Tok(K.Space, " "));
            }
        }

        // ---------------------------------------------------------------- functions: GETDATE, CONVERT, CAST

        static List<Tok> Functions(List<Tok> ts)
        {
            for (int i = 0; i < ts.Count; i++)
            {
                Tok t = ts[i];
                int open = Next(ts, i);
                if (t.Kind != K.Word || !At(ts, open).IsOp("(") || At(ts, Prev(ts, i)).IsOp(".")) continue;
                int close = Close(ts, open);
                if (t.Is("GETDATE") || t.Is("GETUTCDATE") || t.Is("SYSDATETIME"))
                {
                    string local = t.Is("GETUTCDATE") ? "" : ", 'localtime'";
                    int op = Next(ts, close), num = Next(ts, op);
                    if ((At(ts, op).IsOp("-") || At(ts, op).IsOp("+")) && At(ts, num).Kind == K.Num)
                    {
                        i = Replace(ts, i, num + 1, Now + local + ", '" + ts[op].T + ts[num].T + " days')");
                    }
                    else i = Replace(ts, i, close + 1, Now + local + ")");
                }
                else if (t.Is("CONVERT") || t.Is("CAST"))
                {
                    var inner = Functions(ts.GetRange(open + 1, close - open - 1));
                    string sql;
                    if (t.Is("CAST"))
                    {
                        int asAt = inner.FindLastIndex(x => x.Is("AS"));
                        sql = asAt < 0 ? null : Convert(Text(inner, asAt + 1, inner.Count), inner.GetRange(0, asAt), null);
                    }
                    else
                    {
                        var items = Items(inner, 0, inner.Count);
                        sql = items.Count < 2 ? null : Convert(Text(inner, items[0][0], items[0][1]),
                            inner.GetRange(items[1][0], items[1][1] - items[1][0]),
                            items.Count > 2 ? Text(inner, items[2][0], items[2][1]).Trim() : null);
                    }
                    if (sql != null) i = Replace(ts, i, close + 1, sql);
                }
            }
            return ts;
        }

        static string Convert(string type, List<Tok> expr, string style)
        {
            string e = Text(expr).Trim();
            string baseType = BaseType(type);
            switch (baseType)
            {
                case "DATETIME": case "SMALLDATETIME": case "DATE": case "DATETIME2":
                    var sig = expr.Where(x => x.Kind != K.Space).ToList();
                    if (sig.Count == 1 && sig[0].Kind == K.Str)
                    {
                        object d = ToDate(sig[0].T.Substring(1, sig[0].T.Length - 2).Replace("''", "'"), style);
                        if (d is DateTime) return "'" + ((DateTime)d).ToString(DateFormat, CultureInfo.InvariantCulture) + "'";
                    }
                    return "sqlce_date(" + e + ", " + (style ?? "0") + ")";
                default:
                    return "CAST(" + e + " AS " + StorageType(baseType) + ")";
            }
        }

        static string BaseType(string type)
        {
            string t = type.Trim().ToUpperInvariant();
            int p = t.IndexOf('(');
            return (p < 0 ? t : t.Substring(0, p)).Trim().Trim('"');
        }

        static string StorageType(string baseType)
        {
            switch (baseType)
            {
                case "INT": case "INTEGER": case "BIGINT": case "SMALLINT": case "TINYINT": case "BIT": return "INTEGER";
                case "FLOAT": case "REAL": case "DECIMAL": case "NUMERIC": case "MONEY": case "SMALLMONEY": return "REAL";
                case "IMAGE": case "VARBINARY": case "BINARY": case "BLOB": return "BLOB";
                default: return "TEXT";
            }
        }

        // ---------------------------------------------------------------- 'dd.MM.yyyy' literals compared with dates

        static readonly Regex dateLiteral = new Regex(@"^'\d{1,2}\.\d{1,2}\.\d{4}( \d{1,2}:\d{2}(:\d{2}(\.\d+)?)?)?'$");
        static readonly HashSet<string> comparisons = new HashSet<string> { "=", "<", ">", "<=", ">=", "<>", "!=" };

        static void DateLiterals(List<Tok> ts)
        {
            for (int i = 0; i < ts.Count; i++)
            {
                if (ts[i].Kind != K.Str || !dateLiteral.IsMatch(ts[i].T)) continue;
                int p = Prev(ts, i), n = Next(ts, i);
                Tok prev = At(ts, p), next = At(ts, n);
                bool compared = (prev.Kind == K.Op && comparisons.Contains(prev.T) && !Assignment(ts, p))
                    || (next.Kind == K.Op && comparisons.Contains(next.T)) || prev.Is("BETWEEN") || prev.Is("AND") && Between(ts, p)
                    || prev.IsOp(",") && next.IsOp(")") && IfNull(ts, p);
                if (!compared) continue;
                object d = ToDate(ts[i].T.Trim('\''), "104");
                if (d is DateTime) ts[i].T = "'" + ((DateTime)d).ToString(DateFormat, CultureInfo.InvariantCulture) + "'";
            }
        }

        // '=' of "SET col = " or ", col = " in an UPDATE's SET list
        static bool Assignment(List<Tok> ts, int eq)
        {
            int col = Prev(ts, eq);
            if (At(ts, Prev(ts, col)).IsOp(".")) col = Prev(ts, Prev(ts, col));
            int before = Prev(ts, col);
            if (At(ts, before).Is("SET")) return true;
            if (!At(ts, before).IsOp(",")) return false;
            int depth = 0;
            for (int j = before; j >= 0; j--)
            {
                if (ts[j].IsOp(")")) depth++;
                else if (ts[j].IsOp("(") && --depth < 0) return false;
                else if (depth == 0 && ts[j].Kind == K.Word && (ts[j].Is("SET") || ts[j].Is("SELECT") || ts[j].Is("WHERE") || ts[j].Is("VALUES"))) return ts[j].Is("SET");
            }
            return false;
        }

        static bool Between(List<Tok> ts, int and)
        {
            int p = Prev(ts, and);
            for (int k = 0; k < 6 && p >= 0; k++, p = Prev(ts, p)) if (ts[p].Is("BETWEEN")) return true; else if (ts[p].Is("AND") || ts[p].Is("WHERE")) return false;
            return false;
        }

        static bool IfNull(List<Tok> ts, int comma)
        {
            int depth = 0;
            for (int j = comma - 1; j >= 0; j--)
            {
                if (ts[j].IsOp(")")) depth++;
                else if (ts[j].IsOp("(") && depth-- == 0) return At(ts, Prev(ts, j)).Is("ifnull") || At(ts, Prev(ts, j)).Is("coalesce");
            }
            return false;
        }

        // ---------------------------------------------------------------- '+' between strings -> '||'

        static readonly HashSet<string> stringFunctions = new HashSet<string>(StringComparer.OrdinalIgnoreCase)
        {
            "sqlce_left", "sqlce_right", "substr", "upper", "lower", "ltrim", "rtrim", "trim", "replace", "char", "nchar",
            "space", "replicate", "str", "sqlce_date",
        };

        // Scans the expression list in [from, to): chains of operands joined by + become || when an operand is a string.
        static void Concat(List<Tok> ts, int from, int to)
        {
            var plus = new List<int>();
            bool text = false;
            int s = ts.Count > from && from < to && ts[from].Kind != K.Space ? from : NextIn(ts, from, to);
            while (s >= 0)
            {
                Tok t = ts[s];
                bool isString = t.Kind == K.Str;
                int end = s, open = NextIn(ts, s, to);
                if (t.IsOp("(")) { end = Close(ts, s); isString = Concat(ts, s + 1, end, true); }
                else if (t.Kind == K.Word && open >= 0 && ts[open].IsOp("("))
                {
                    end = Close(ts, open);
                    bool anyString = false;
                    foreach (var item in Items(ts, open + 1, end)) anyString |= Concat(ts, item[0], item[1], true);
                    isString = stringFunctions.Contains(t.T) || (t.Is("CAST") && At(ts, Prev(ts, end)).Is("TEXT"))
                        || ((t.Is("ifnull") || t.Is("coalesce")) && anyString);
                }
                else if (t.Is("CASE"))
                {
                    int depth = 0;
                    for (end = s + 1; end < to - 1; end++)
                    {
                        if (ts[end].Is("CASE")) depth++;
                        else if (ts[end].Is("END") && depth-- == 0) break;
                        else if ((ts[end].Is("THEN") || ts[end].Is("ELSE")) && At(ts, Next(ts, end)).Kind == K.Str) isString = true;
                    }
                    ConcatCase(ts, s + 1, end);
                }
                text |= isString;
                int op = NextIn(ts, end, to);
                if (op >= 0 && ts[op].Kind == K.Op && "+-*/%".Contains(ts[op].T) && ts[op].T.Length == 1)
                {
                    if (ts[op].T == "+") plus.Add(op);
                    s = NextIn(ts, op, to);
                    continue;
                }
                if (text) foreach (int p in plus) ts[p].T = "||";
                plus.Clear();
                text = false;
                s = op;
            }
            if (text) foreach (int p in plus) ts[p].T = "||";
        }

        // same, and tells whether the list is a single string expression
        static bool Concat(List<Tok> ts, int from, int to, bool probe)
        {
            Concat(ts, from, to);
            var sig = Enumerable.Range(from, Math.Max(0, to - from)).Where(k => ts[k].Kind != K.Space).ToList();
            if (sig.Count == 1) return ts[sig[0]].Kind == K.Str;
            return sig.Any(k => ts[k].IsOp("||")) && !sig.Any(k => ts[k].Kind == K.Word && (ts[k].Is("SELECT") || ts[k].Is("AND") || ts[k].Is("OR")));
        }

        static void ConcatCase(List<Tok> ts, int from, int to)
        {
            int start = from;
            for (int k = from; k <= to; k++)
            {
                if (k == to || ts[k].Is("WHEN") || ts[k].Is("THEN") || ts[k].Is("ELSE"))
                {
                    if (k > start) Concat(ts, start, k);
                    start = k + 1;
                }
            }
        }

        static int NextIn(List<Tok> ts, int i, int to) { int n = Next(ts, i); return n >= 0 && n < to ? n : -1; }

        // ---------------------------------------------------------------- TOP n -> LIMIT n

        static void Top(List<Tok> ts)
        {
            for (int i = 0; i < ts.Count; i++)
            {
                if (!ts[i].Is("SELECT")) continue;
                int top = Next(ts, i);
                if (At(ts, top).Is("DISTINCT") || At(ts, top).Is("ALL")) top = Next(ts, top);
                if (!At(ts, top).Is("TOP")) continue;
                int n = Next(ts, top), last = n;
                string count;
                if (At(ts, n).IsOp("(")) { last = Close(ts, n); count = Text(ts, n, last + 1); }
                else count = At(ts, n).T;
                int end = SelectEnd(ts, last);
                bool compound = end < ts.Count && (ts[end].Is("UNION") || ts[end].Is("EXCEPT") || ts[end].Is("INTERSECT"))
                    || (Prev(ts, i) >= 0 && (At(ts, Prev(ts, i)).Is("UNION") || At(ts, Prev(ts, i)).Is("ALL") || At(ts, Prev(ts, i)).Is("EXCEPT") || At(ts, Prev(ts, i)).Is("INTERSECT")));
                ts.Insert(end, new Tok(K.Space, " LIMIT " + count + (compound ? ") " : " ")));
                ts.RemoveRange(top, last + 1 - top);
                if (compound) ts.Insert(i, new Tok(K.Space, "SELECT * FROM ("));
            }
        }

        static int SelectEnd(List<Tok> ts, int from)
        {
            int depth = 0;
            for (int j = from + 1; j < ts.Count; j++)
            {
                Tok t = ts[j];
                if (t.IsOp("(")) depth++;
                else if (t.IsOp(")")) { if (depth-- == 0) return j; }
                else if (depth == 0 && (t.IsOp(";") || t.Is("UNION") || t.Is("EXCEPT") || t.Is("INTERSECT")
                    || (t.Kind == K.Word && statementWords.Contains(t.T) && !t.Is("SELECT") && !t.Is("SET") && !t.Is("END") && !t.Is("WITH") && !t.Is("ELSE"))))
                    return j;
            }
            return ts.Count;
        }

        // ---------------------------------------------------------------- statements: DELETE, CREATE, ALTER, DROP INDEX

        static void Ddl(List<Tok> ts, bool caseSensitive)
        {
            for (int i = 0; i < ts.Count; i++)
            {
                Tok t = ts[i];
                int n = Next(ts, i);
                if (t.Is("DELETE") && n >= 0 && !At(ts, n).Is("FROM") && !At(ts, Prev(ts, i)).Is("ON") && !At(ts, Prev(ts, i)).Is("FOR"))
                    ts.Insert(n, new Tok(K.Word, "FROM "));
                else if (t.Is("CREATE") && At(ts, n).Is("TABLE")) CreateTable(ts, n, caseSensitive);
                else if (t.Is("CREATE") && (At(ts, n).Is("INDEX") || At(ts, n).Is("UNIQUE") || At(ts, n).Is("CLUSTERED") || At(ts, n).Is("NONCLUSTERED"))) CreateIndex(ts, n);
                else if (t.Is("DROP") && At(ts, n).Is("INDEX")) DropIndex(ts, n);
                else if (t.Is("ALTER") && At(ts, n).Is("TABLE")) AlterAdd(ts, i, n, caseSensitive);
            }
        }

        static void CreateTable(List<Tok> ts, int table, bool caseSensitive)
        {
            int name = Next(ts, table), open = Next(ts, name);
            if (At(ts, name).T.StartsWith("\"#")) ts[table].T = "TEMP TABLE";
            if (!At(ts, open).IsOp("(")) return;
            int close = Close(ts, open);
            var defs = Items(ts, open + 1, close).Select(r => ts.GetRange(r[0], r[1] - r[0]).Where(x => x.Kind != K.Space).ToList()).Where(d => d.Count > 0).ToList();
            string tableName = Name(ts[name]);
            var identity = defs.FirstOrDefault(d => !IsConstraint(d) && d.Any(x => x.Is("IDENTITY")));
            var keys = defs.Where(d => !IsConstraint(d) && d.Any(x => x.Is("PRIMARY"))).Select(d => Name(d[0]))
                .Concat(defs.Where(d => IsConstraint(d) && d.Any(x => x.Is("PRIMARY"))).SelectMany(KeyColumns)).ToList();
            bool identityKey = identity != null && keys.All(k => k.Equals(Name(identity[0]), StringComparison.OrdinalIgnoreCase));
            var sqlDefs = new List<string>();
            var after = new List<string>();
            foreach (var d in defs)
            {
                if (!IsConstraint(d)) sqlDefs.Add(ColumnDefinition(d, caseSensitive, identityKey, tableName, after));
                else if (!(identityKey && d.Any(x => x.Is("PRIMARY"))))
                    sqlDefs.Add(string.Join(" ", d.Where(x => !x.Is("CLUSTERED") && !x.Is("NONCLUSTERED")).Select(x => x.T)).Replace("( ", "(").Replace(" )", ")"));
            }
            int end = close, stop = Next(ts, close);
            while (stop >= 0 && (ts[stop].Is("ON") || ts[stop].Is("TEXTIMAGE_ON") || ts[stop].Is("PRIMARY") || Name(ts[stop]) == "PRIMARY")) { end = stop; stop = Next(ts, stop); }
            Replace(ts, open, end + 1, "(" + string.Join(", ", sqlDefs) + ")" + string.Concat(after.Select(a => "; " + a)));
        }

        static bool IsConstraint(List<Tok> d)
        {
            return d.Count > 0 && (d[0].Is("CONSTRAINT") || d[0].Is("PRIMARY") || d[0].Is("UNIQUE") || d[0].Is("FOREIGN") || d[0].Is("CHECK"));
        }

        static List<string> KeyColumns(List<Tok> d)
        {
            int open = d.FindIndex(x => x.IsOp("("));
            if (open < 0) return new List<string>();
            return d.Skip(open + 1).TakeWhile(x => !x.IsOp(")")).Where(x => x.Kind == K.Word || x.Kind == K.Quoted).Where(x => !x.Is("ASC") && !x.Is("DESC")).Select(Name).ToList();
        }

        // one column: "NAME TYPE [IDENTITY(s,i)] [NULL|NOT NULL] [DEFAULT x] [PRIMARY KEY] [COLLATE c]"
        static string ColumnDefinition(List<Tok> d, bool caseSensitive, bool identityKey, string table, List<string> after)
        {
            string name = d[0].Kind == K.Quoted ? d[0].T : "\"" + d[0].T + "\"";
            int k = 1;
            var type = new StringBuilder();
            if (k < d.Count && (d[k].Kind == K.Word || d[k].Kind == K.Quoted) && !IsColumnConstraint(d[k]))
            {
                type.Append(Name(d[k++]).ToUpperInvariant());
                if (k < d.Count && d[k].IsOp("("))
                {
                    var size = new StringBuilder();
                    for (k++; k < d.Count && !d[k].IsOp(")"); k++) size.Append(d[k].T);
                    k++;
                    if (!size.ToString().Equals("MAX", StringComparison.OrdinalIgnoreCase)) type.Append("(").Append(size).Append(")");
                }
            }
            bool identity = false, collate = false;
            var rest = new List<string>();
            for (; k < d.Count; k++)
            {
                Tok t = d[k];
                if (t.Is("IDENTITY"))
                {
                    identity = true;
                    if (k + 1 < d.Count && d[k + 1].IsOp("(")) while (k < d.Count && !d[k].IsOp(")")) k++;
                }
                else if (t.Is("ROWGUIDCOL") || t.Is("CLUSTERED") || t.Is("NONCLUSTERED")) { }
                else if (t.Is("COLLATE") && k + 1 < d.Count)
                {
                    collate = true;
                    rest.Add("COLLATE " + (d[++k].T.IndexOf("_CS", StringComparison.OrdinalIgnoreCase) >= 0 ? "BINARY" : "NOCASE"));
                }
                else if (t.Is("DEFAULT") && k + 1 < d.Count)
                {
                    int e = k + 1;
                    if (d[e].IsOp("-") || d[e].IsOp("+")) e++;
                    if (d[e].IsOp("(")) e = Close(d, e);
                    else if (d[e].Kind == K.Word && e + 1 < d.Count && d[e + 1].IsOp("(")) e = Close(d, e + 1);
                    string value = string.Concat(d.Skip(k + 1).Take(e - k).Select(x => x.T));
                    rest.Add("DEFAULT " + (value.StartsWith("(") ? value : "(" + value + ")"));
                    k = e;
                }
                else if (identity && identityKey && (t.Is("PRIMARY") || t.Is("KEY"))) { }
                else rest.Add(t.T);
            }
            string baseType = BaseType(type.ToString());
            if (identity)
            {
                if (identityKey) return name + " INTEGER PRIMARY KEY AUTOINCREMENT" + Join(rest);
                after.Add(IdentityTrigger(table, Name(d[0])));
                return name + " INTEGER" + Join(rest);
            }
            bool isText = baseType.Contains("CHAR") || baseType.Contains("TEXT") || baseType == "SYSNAME" || baseType == "XML";
            if (isText && !collate && !caseSensitive) rest.Add("COLLATE NOCASE");
            return name + " " + type + Join(rest);
        }

        static bool IsColumnConstraint(Tok t)
        {
            return t.Is("NOT") || t.Is("NULL") || t.Is("DEFAULT") || t.Is("PRIMARY") || t.Is("UNIQUE") || t.Is("IDENTITY") || t.Is("COLLATE") || t.Is("CONSTRAINT") || t.Is("CHECK") || t.Is("REFERENCES");
        }

        static string Join(List<string> parts) { return parts.Count == 0 ? "" : " " + string.Join(" ", parts).Replace("( ", "(").Replace(" )", ")"); }

        // an identity column that is not the table's key: numbered after the insert
        static string IdentityTrigger(string table, string column)
        {
            string t = "\"" + table.Replace("\"", "\"\"") + "\"", c = "\"" + column.Replace("\"", "\"\"") + "\"";
            return "CREATE TRIGGER \"sqlce_identity:" + table + ":" + column + "\" AFTER INSERT ON " + t + " WHEN NEW." + c + " IS NULL BEGIN UPDATE "
                + t + " SET " + c + " = (SELECT IFNULL(MAX(" + c + "), 0) + 1 FROM " + t + ") WHERE rowid = NEW.rowid; END";
        }

        // CREATE [UNIQUE] [NONCLUSTERED] INDEX name ON table (cols): SQL Server index names are per table, SQLite's per file
        static void CreateIndex(List<Tok> ts, int from)
        {
            int i = from;
            for (; i >= 0 && !At(ts, i).Is("INDEX"); i = Next(ts, i))
                if (ts[i].Is("CLUSTERED") || ts[i].Is("NONCLUSTERED")) { ts[i].Kind = K.Space; ts[i].T = ""; }
            int name = Next(ts, i), on = Next(ts, name), table = Next(ts, on);
            if (!At(ts, on).Is("ON") || table < 0) return;
            ts[name] = Quote(Name(ts[table]) + "." + Name(ts[name]));
            int open = Next(ts, table);
            if (!At(ts, open).IsOp("(")) return;
            int close = Close(ts, open);
            int end = SelectEnd(ts, close);
            if (end > close + 1) ts.RemoveRange(close + 1, end - close - 1);
            ts.Insert(close + 1, new Tok(K.Space, " "));
        }

        static void DropIndex(List<Tok> ts, int index)
        {
            int table = Next(ts, index), dot = Next(ts, table), name = Next(ts, dot);
            if (!At(ts, dot).IsOp(".") || name < 0) return;
            string quoted = Quote(Name(ts[table]) + "." + Name(ts[name])).T;
            ts.RemoveRange(table, name + 1 - table);
            ts.Insert(table, new Tok(K.Quoted, quoted));
        }

        // ALTER TABLE t ADD c1 type, c2 type -> one ALTER TABLE .. ADD COLUMN per column
        static void AlterAdd(List<Tok> ts, int alter, int table, bool caseSensitive)
        {
            int name = Next(ts, table), add = Next(ts, name);
            if (!At(ts, add).Is("ADD")) return;
            int from = Next(ts, add);
            if (At(ts, from).Is("COLUMN")) from = Next(ts, from);
            if (from < 0 || At(ts, from).Is("CONSTRAINT") || At(ts, from).Is("PRIMARY")) return;
            int end = SelectEnd(ts, from);
            var after = new List<string>();
            var parts = Items(ts, from, end).Select(r => ts.GetRange(r[0], r[1] - r[0]).Where(x => x.Kind != K.Space).ToList())
                .Select(d => "ALTER TABLE " + ts[name].T + " ADD COLUMN " + ColumnDefinition(d, caseSensitive, false, Name(ts[name]), after)).ToList();
            Replace(ts, alter, end, string.Join("; ", parts.Concat(after)) + " ");
        }

        // ---------------------------------------------------------------- ALTER TABLE that SQLite can only do by rebuilding the table

        // ALTER TABLE t ALTER COLUMN c type, and ALTER TABLE t ADD c type IDENTITY: rebuilds the table; false if tsql is neither.
        public static bool AlterTable(SqliteConnection c, SqliteTransaction tx, string tsql, bool caseSensitive)
        {
            if (tsql == null || tsql.IndexOf("ALTER", StringComparison.OrdinalIgnoreCase) < 0) return false;
            var ts = Tokenize(tsql).Where(x => x.Kind != K.Space).ToList();
            if (ts.Count < 6 || !ts[0].Is("ALTER") || !ts[1].Is("TABLE")) return false;
            string table = Name(ts[2]);
            int k = 4;
            bool alterColumn = ts[3].Is("ALTER") && ts[4].Is("COLUMN");
            if (!alterColumn && !(ts[3].Is("ADD") && ts.Any(x => x.Is("IDENTITY")))) return false;
            if (ts[k].Is("COLUMN")) k++;
            var def = ts.Skip(alterColumn ? 5 : k).TakeWhile(x => !x.IsOp(";")).ToList();
            string column = Name(def[0]);

            string createSql = Scalar(c, tx, "SELECT sql FROM sqlite_master WHERE type = 'table' AND name = @T COLLATE NOCASE", table) as string;
            if (createSql == null) throw new SqliteException("SQLite Error 1: 'no such table: " + table + "'.", 1);
            var cts = Tokenize(createSql);
            int open = cts.FindIndex(x => x.IsOp("("));
            var defs = Items(cts, open + 1, Close(cts, open)).Select(r => Text(cts, r[0], r[1]).Trim()).ToList();
            var oldColumns = Columns(c, table, tx).Select(x => "\"" + x.Name + "\"").ToList();
            var after = new List<string>();
            bool hasKey = defs.Any(d => d.IndexOf("PRIMARY KEY", StringComparison.OrdinalIgnoreCase) >= 0);
            string newDef = ColumnDefinition(def, caseSensitive, !hasKey, table, after);
            if (alterColumn)
            {
                int at = defs.FindIndex(d => Name(Tokenize(d)[0]).Equals(column, StringComparison.OrdinalIgnoreCase));
                if (at < 0) throw new SqliteException("SQLite Error 1: 'no such column: " + column + "'.", 1);
                if (defs[at].IndexOf("AUTOINCREMENT", StringComparison.OrdinalIgnoreCase) >= 0) return true;
                defs[at] = newDef;
            }
            else defs.Add(newDef);

            var statements = new List<string>();
            using (var cmd = c.CreateCommand())
            {
                cmd.Transaction = tx;
                cmd.CommandText = "SELECT sql FROM sqlite_master WHERE tbl_name = @T COLLATE NOCASE AND type IN ('index', 'trigger') AND sql IS NOT NULL";
                cmd.Parameters.AddWithValue("@T", table);
                using (var r = cmd.ExecuteReader()) while (r.Read()) statements.Add(r.GetString(0));
            }
            string q = "\"" + table.Replace("\"", "\"\"") + "\"";
            var script = new List<string>
            {
                "CREATE TABLE \"sqlce_rebuild\" (" + string.Join(", ", defs) + ")",
                "INSERT INTO \"sqlce_rebuild\" (" + string.Join(", ", oldColumns) + ") SELECT " + string.Join(", ", oldColumns) + " FROM " + q,
                "DROP TABLE " + q,
                "ALTER TABLE \"sqlce_rebuild\" RENAME TO " + q,
            };
            script.AddRange(statements);
            script.AddRange(after);
            SqliteTransaction own = tx == null ? c.BeginTransaction() : null;
            try
            {
                foreach (string s in script)
                    using (var cmd = c.CreateCommand()) { cmd.Transaction = tx ?? own; cmd.CommandText = s; cmd.ExecuteNonQuery(); }
                if (own != null) own.Commit();
            }
            finally { if (own != null) own.Dispose(); }
            return true;
        }

        static object Scalar(SqliteConnection c, SqliteTransaction tx, string sql, string t)
        {
            using (var cmd = c.CreateCommand())
            {
                cmd.Transaction = tx;
                cmd.CommandText = sql;
                cmd.Parameters.AddWithValue("@T", t);
                return cmd.ExecuteScalar();
            }
        }

        // The columns of a table: declared type, identity, default expression.
        public static List<ColumnInfo> Columns(SqliteConnection c, string table, SqliteTransaction tx = null)
        {
            var list = new List<ColumnInfo>();
            string sql;
            var triggers = new List<string>();
            using (var cmd = c.CreateCommand())
            {
                cmd.Transaction = tx;
                cmd.CommandText = "SELECT sql FROM sqlite_master WHERE type = 'table' AND name = @T COLLATE NOCASE";
                cmd.Parameters.AddWithValue("@T", table);
                sql = cmd.ExecuteScalar() as string;
                if (sql == null) throw new SqliteException("SQLite Error 1: 'no such table: " + table + "'.", 1);
                cmd.CommandText = "SELECT name FROM sqlite_master WHERE type = 'trigger' AND tbl_name = @T COLLATE NOCASE";
                using (var r = cmd.ExecuteReader()) while (r.Read()) triggers.Add(r.GetString(0));
                cmd.CommandText = "SELECT name, type, pk, dflt_value FROM pragma_table_info(@T)";
                using (var r = cmd.ExecuteReader())
                    while (r.Read())
                    {
                        string name = r.GetString(0), type = r.GetString(1);
                        bool identity = (r.GetInt64(2) == 1 && type.Equals("INTEGER", StringComparison.OrdinalIgnoreCase) && sql.IndexOf("AUTOINCREMENT", StringComparison.OrdinalIgnoreCase) >= 0)
                            || triggers.Any(x => x.Equals("sqlce_identity:" + table + ":" + name, StringComparison.OrdinalIgnoreCase));
                        list.Add(new ColumnInfo { Name = name, Type = type, Identity = identity, Default = r.IsDBNull(3) ? null : "(" + r.GetString(3) + ")" });
                    }
            }
            return list;
        }

        // ---------------------------------------------------------------- types and values

        // .NET type of a declared SQL Server type; null where the values decide (no declared type, or SQLite's own names).
        public static Type ClrType(string declaredType)
        {
            switch (BaseType(declaredType ?? ""))
            {
                case "INT": return typeof(int);
                case "SMALLINT": return typeof(short);
                case "TINYINT": return typeof(byte);
                case "BIGINT": return typeof(long);
                case "BIT": return typeof(bool);
                case "FLOAT": case "DOUBLE": return typeof(double);
                case "NUMERIC": case "DECIMAL": case "MONEY": case "SMALLMONEY": return typeof(decimal);
                case "NVARCHAR": case "VARCHAR": case "NCHAR": case "CHAR": case "NTEXT": case "SYSNAME": case "XML": return typeof(string);
                case "DATETIME": case "SMALLDATETIME": case "DATE": case "DATETIME2": return typeof(DateTime);
                case "UNIQUEIDENTIFIER": return typeof(Guid);
                case "IMAGE": case "VARBINARY": case "BINARY": case "ROWVERSION": case "TIMESTAMP": return typeof(byte[]);
                default: return null;
            }
        }

        // SQL CE's INFORMATION_SCHEMA.COLUMNS.DATA_TYPE of a declared type
        public static string DataTypeName(string declaredType)
        {
            string b = BaseType(declaredType ?? "");
            return b == "INTEGER" ? "int" : b.Length == 0 ? "ntext" : b.ToLowerInvariant();
        }

        public static object CharacterLength(string declaredType)
        {
            string b = BaseType(declaredType ?? "");
            if (b == "NTEXT" || b == "TEXT" || b == "IMAGE") return 536870911L;
            if (!(b.Contains("CHAR") || b.Contains("BINARY"))) return null;
            Match m = Regex.Match(declaredType, @"\(\s*(\d+)");
            return m.Success ? (object)long.Parse(m.Groups[1].Value) : null;
        }

        public static string ParameterName(string name)
        {
            return "@" + (name ?? "").TrimStart('@', ':', '$').ToUpperInvariant();
        }

        // A .NET value as SQLite stores it: dates as sortable text, bool as 0/1, decimal as double; a string given for a
        // typed parameter is converted to that type first.
        public static object ToSqlite(object value, SqlDbType? type)
        {
            if (value == null || value == DBNull.Value) return DBNull.Value;
            string s = value as string;
            if (s != null && type.HasValue)
            {
                switch (type.Value)
                {
                    case SqlDbType.DateTime: case SqlDbType.SmallDateTime: case SqlDbType.Date: case SqlDbType.DateTime2:
                        if (s.Trim().Length == 0) return DBNull.Value;
                        value = ToDate(s, null) ?? value; break;
                    case SqlDbType.Int: case SqlDbType.BigInt: case SqlDbType.SmallInt: case SqlDbType.TinyInt:
                    case SqlDbType.Float: case SqlDbType.Real: case SqlDbType.Decimal: case SqlDbType.Money: case SqlDbType.SmallMoney:
                        double d;
                        if (double.TryParse(s, NumberStyles.Float, CultureInfo.CurrentCulture, out d) || double.TryParse(s, NumberStyles.Float, CultureInfo.InvariantCulture, out d))
                            value = type == SqlDbType.Int || type == SqlDbType.BigInt || type == SqlDbType.SmallInt || type == SqlDbType.TinyInt ? (object)(long)Math.Round(d) : d;
                        break;
                    case SqlDbType.Bit:
                        value = s == "1" || s.Equals("true", StringComparison.OrdinalIgnoreCase); break;
                }
            }
            if (value is DateTime) return ((DateTime)value).ToString(DateFormat, CultureInfo.InvariantCulture);
            if (value is bool) return (bool)value ? 1L : 0L;
            if (value is decimal || value is float) return System.Convert.ToDouble(value, CultureInfo.InvariantCulture);
            if (value is Enum || value is byte || value is sbyte || value is short || value is ushort || value is int || value is uint || value is ulong) return System.Convert.ToInt64(value, CultureInfo.InvariantCulture);
            if (value is Guid || value is char || value is TimeSpan) return value.ToString();
            return value;
        }

        static readonly string[] isoFormats = { "yyyy-MM-dd HH:mm:ss.FFFFFFF", "yyyy-MM-dd HH:mm:ss", "yyyy-MM-dd HH:mm", "yyyy-MM-dd", "yyyy-MM-ddTHH:mm:ss.FFFFFFF", "yyyyMMdd" };
        static readonly string[] dmyFormats = { "d.M.yyyy", "d.M.yyyy H:mm", "d.M.yyyy H:mm:ss", "d.M.yyyy H:mm:ss.FFFFFFF", "d/M/yyyy", "d/M/yyyy H:mm:ss", "d-M-yyyy" };

        // text (ISO, then by CONVERT style: 103/104/105 day first, 101 month first, else the current culture) to DateTime
        public static object ToDate(string s, string style)
        {
            DateTime d;
            s = (s ?? "").Trim();
            if (DateTime.TryParseExact(s, isoFormats, CultureInfo.InvariantCulture, DateTimeStyles.AllowWhiteSpaces, out d)) return d;
            if ((style == "103" || style == "104" || style == "105") && DateTime.TryParseExact(s, dmyFormats, CultureInfo.InvariantCulture, DateTimeStyles.AllowWhiteSpaces, out d)) return d;
            if (style == "101" && DateTime.TryParseExact(s, new[] { "M/d/yyyy", "M/d/yyyy H:mm:ss" }, CultureInfo.InvariantCulture, DateTimeStyles.AllowWhiteSpaces, out d)) return d;
            if (DateTime.TryParse(s, CultureInfo.CurrentCulture, DateTimeStyles.AllowWhiteSpaces, out d)) return d;
            if (DateTime.TryParseExact(s, dmyFormats, CultureInfo.InvariantCulture, DateTimeStyles.AllowWhiteSpaces, out d)) return d;
            return null;
        }

        static readonly Regex storedDate = new Regex(@"^\d{4}-\d{2}-\d{2} \d{2}:\d{2}:\d{2}(\.\d+)?$");

        // A SQLite value as a value of the column's .NET type.
        public static object FromSqlite(object value, Type type)
        {
            if (value == null || value == DBNull.Value) return DBNull.Value;
            if (type == null || type == value.GetType()) return value;
            var inv = CultureInfo.InvariantCulture;
            string s = value as string;
            try
            {
                if (type == typeof(string)) return value is double ? ((double)value).ToString("R", inv) : value is byte[] ? Encoding.UTF8.GetString((byte[])value) : System.Convert.ToString(value, inv);
                if (type == typeof(DateTime))
                {
                    if (s != null) return ToDate(s, null) ?? (object)DBNull.Value;
                    return DateTime.FromOADate(System.Convert.ToDouble(value, inv));
                }
                if (type == typeof(bool)) return s != null ? s == "1" || s.Equals("true", StringComparison.OrdinalIgnoreCase) : System.Convert.ToDouble(value, inv) != 0;
                if (type == typeof(Guid)) return value is byte[] ? new Guid((byte[])value) : new Guid(s);
                if (type == typeof(byte[])) return s != null ? Encoding.UTF8.GetBytes(s) : value;
                if (s != null)
                {
                    double d;
                    if (!double.TryParse(s, NumberStyles.Float, inv, out d) && !double.TryParse(s, NumberStyles.Float, CultureInfo.CurrentCulture, out d)) return DBNull.Value;
                    value = d;
                }
                if (type == typeof(decimal)) return value is double ? (decimal)(double)value : System.Convert.ToDecimal(value, inv);
                if (value is double && (type == typeof(int) || type == typeof(long) || type == typeof(short) || type == typeof(byte))) value = Math.Round((double)value);
                return System.Convert.ChangeType(value, type, inv);
            }
            catch (Exception e) when (e is FormatException || e is OverflowException || e is InvalidCastException) { return DBNull.Value; }
        }

        // Reads one result; a column's type is its declared type, else what its values are (integers that fit: int).
        public static Result ReadResult(SqliteDataReader r)
        {
            int n = r.FieldCount;
            var result = new Result { Names = new string[n], Types = new Type[n] };
            var declared = new Type[n];
            var hint = new string[n];
            for (int i = 0; i < n; i++)
            {
                result.Names[i] = r.GetName(i);
                try { hint[i] = r.GetDataTypeName(i); declared[i] = ClrType(hint[i]); } catch (InvalidOperationException) { }
            }
            while (r.Read())
            {
                var row = new object[n];
                for (int i = 0; i < n; i++)
                {
                    object v = r.GetValue(i);
                    row[i] = declared[i] == null ? v : FromSqlite(v, declared[i]);
                }
                result.Rows.Add(row);
            }
            for (int i = 0; i < n; i++)
            {
                Type t = declared[i];
                if (t == null)
                {
                    var values = result.Rows.Select(x => x[i]).Where(v => v != DBNull.Value).ToList();
                    if (values.Count == 0) t = hint[i] == "INTEGER" ? typeof(int) : hint[i] == "REAL" ? typeof(double) : typeof(string);
                    else if (values.All(v => v is long)) t = values.All(v => (long)v >= int.MinValue && (long)v <= int.MaxValue) ? typeof(int) : typeof(long);
                    else if (values.All(v => v is long || v is double)) t = typeof(double);
                    else if (values.All(v => v is string && storedDate.IsMatch((string)v))) t = typeof(DateTime);
                    else if (values.All(v => v is byte[])) t = typeof(byte[]);
                    else t = typeof(string);
                    foreach (var row in result.Rows) row[i] = FromSqlite(row[i], t);
                }
                result.Types[i] = t;
            }
            return result;
        }

        // SQLite's error text in the words of SQL CE where the program looks for them
        public static string Message(string sqlite)
        {
            Match m = Regex.Match(sqlite ?? "", @"no such column: ([^'""]+)");
            if (m.Success) return "The column name is not valid. [ Node name (if any) = ,Column name = " + m.Groups[1].Value.Trim() + " ]";
            m = Regex.Match(sqlite ?? "", @"no such table: ([^'""]+)");
            if (m.Success) return "The specified table does not exist. [ " + m.Groups[1].Value.Trim() + " ]";
            return sqlite;
        }

        // ---------------------------------------------------------------- functions the translated text calls

        static readonly ConcurrentDictionary<string, Regex> likes = new ConcurrentDictionary<string, Regex>();

        // Registers on an open connection: case-insensitive NOCASE for all letters, T-SQL LIKE, and the sqlce_* functions.
        public static void Register(SqliteConnection c)
        {
            c.CreateCollation("NOCASE", (a, b) => string.Compare(a, b, StringComparison.OrdinalIgnoreCase));
            c.CreateFunction<string, object, bool?>("like", (p, v) => Like(p, v, null), true);
            c.CreateFunction<string, object, string, bool?>("like", (p, v, e) => Like(p, v, e), true);
            c.CreateFunction<object, string>("upper", v => Str(v) == null ? null : Str(v).ToUpperInvariant(), true);
            c.CreateFunction<object, string>("lower", v => Str(v) == null ? null : Str(v).ToLowerInvariant(), true);
            c.CreateFunction<object, long?>("sqlce_len", v => Str(v) == null ? (long?)null : Str(v).TrimEnd(' ').Length, true);
            c.CreateFunction<object, long?, string>("sqlce_left", (v, n) => Str(v) == null || n == null ? null : Str(v).Substring(0, (int)Math.Max(0, Math.Min(n.Value, Str(v).Length))), true);
            c.CreateFunction<object, long?, string>("sqlce_right", (v, n) => Str(v) == null || n == null ? null : Str(v).Substring(Str(v).Length - (int)Math.Max(0, Math.Min(n.Value, Str(v).Length))), true);
            c.CreateFunction<object, object, long?>("sqlce_charindex", (f, v) => CharIndex(f, v, 1), true);
            c.CreateFunction<object, object, long?, long?>("sqlce_charindex", (f, v, start) => CharIndex(f, v, start ?? 1), true);
            c.CreateFunction<object, object, string>("sqlce_date", (v, style) =>
            {
                if (v == null || v == DBNull.Value) return null;
                object d = v is string ? ToDate((string)v, System.Convert.ToString(style, CultureInfo.InvariantCulture)) : null;
                return d is DateTime ? ((DateTime)d).ToString(DateFormat, CultureInfo.InvariantCulture) : null;
            }, true);
            c.CreateFunction<string, string>("sqlce_datatype", DataTypeName, true);
            c.CreateFunction<string, object>("sqlce_charlength", CharacterLength, true);
            c.CreateFunction("sqlce_newid", () => Guid.NewGuid().ToString().ToUpperInvariant());
        }

        static string Str(object v)
        {
            if (v == null || v == DBNull.Value) return null;
            return v is double ? ((double)v).ToString("R", CultureInfo.InvariantCulture) : System.Convert.ToString(v, CultureInfo.InvariantCulture);
        }

        static long? CharIndex(object find, object value, long start)
        {
            if (Str(find) == null || Str(value) == null) return null;
            int from = (int)Math.Max(0, Math.Min(start - 1, Str(value).Length));
            return Str(value).IndexOf(Str(find), from, StringComparison.OrdinalIgnoreCase) + 1;
        }

        // T-SQL LIKE: % _ [set] [^set], without regard to case
        static bool? Like(string pattern, object value, string escape)
        {
            if (pattern == null || Str(value) == null) return null;
            Regex re = likes.GetOrAdd(escape + "\u0001" + pattern, k =>
            {
                var sb = new StringBuilder("^");
                for (int i = 0; i < pattern.Length; i++)
                {
                    char ch = pattern[i];
                    if (escape != null && escape.Length > 0 && ch == escape[0] && i + 1 < pattern.Length) sb.Append(Regex.Escape(pattern[++i].ToString()));
                    else if (ch == '%') sb.Append(".*");
                    else if (ch == '_') sb.Append('.');
                    else if (ch == '[' && pattern.IndexOf(']', i + 1) > i + 1)
                    {
                        int e = pattern.IndexOf(']', i + 1);
                        string set = pattern.Substring(i + 1, e - i - 1);
                        bool not = set.StartsWith("^");
                        if (not) set = set.Substring(1);
                        sb.Append(not ? "[^" : "[").Append(set.Replace("\\", "\\\\").Replace("[", "\\[")).Append(']');
                        i = e;
                    }
                    else sb.Append(Regex.Escape(ch.ToString()));
                }
                return new Regex(sb.Append('$').ToString(), RegexOptions.IgnoreCase | RegexOptions.Singleline | RegexOptions.CultureInvariant);
            });
            return re.IsMatch(Str(value));
        }
    }
}
