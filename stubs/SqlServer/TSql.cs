// Stand-in for Microsoft SQL Server's T-SQL front end: splits a batch into statements (statements need no ';'),
// parses DECLARE / SET @v / SELECT @v = / IF .. ELSE / BEGIN .. END / EXEC / CREATE PROCEDURE, and rewrites the
// server-only constructs (catalog names, DATEPART, PIVOT) before the shared SqlStandIn.SqlDialect translation.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using SqlStandIn;

namespace SqlServerStub
{
    enum TK { Word, Quoted, Var, Number, String, Op }

    sealed class Tok
    {
        public TK Kind;
        public string Text, Pre = " ";
        public int Start, End;
        public string Up { get { return Kind == TK.Word ? Text.ToUpperInvariant() : Text; } }
        public bool Is(string s) { return (Kind == TK.Word || Kind == TK.Op) && string.Equals(Text, s, StringComparison.OrdinalIgnoreCase); }
        public static Tok Op(string s) { return new Tok { Kind = TK.Op, Text = s }; }
        public static Tok Word(string s) { return new Tok { Kind = TK.Word, Text = s }; }
        public static Tok Str(string s) { return new Tok { Kind = TK.String, Text = s }; }
        public string Render() { return Kind == TK.String ? "'" + Text.Replace("'", "''") + "'" : Text; }
    }

    sealed class SqlError : Exception
    {
        public readonly int Number;
        public SqlError(int number, string message) : base(message) { Number = number; }
    }

    abstract class Node { }
    sealed class SqlStmt : Node { public List<Tok> Toks; }
    sealed class Block : Node { public List<Node> Body = new List<Node>(); }
    sealed class IfNode : Node { public List<Tok> Cond; public Node Then, Else; }
    sealed class Declare : Node { public List<Tuple<string, string, List<Tok>>> Vars = new List<Tuple<string, string, List<Tok>>>(); }
    sealed class Assign : Node { public List<string> Names = new List<string>(); public List<Tok> Select; }
    sealed class Exec : Node { public List<Tok> Name; public List<Arg> Args = new List<Arg>(); }
    sealed class Arg { public string Name; public List<Tok> Expr; public bool Output; }
    sealed class CreateProc : Node { public string Name, Params, Body; }
    sealed class NoOp : Node { }
    sealed class Return : Node { }

    static class TSql
    {
        static readonly HashSet<string> Starters = new HashSet<string> { "SELECT", "INSERT", "UPDATE", "DELETE", "DECLARE", "SET",
            "IF", "ELSE", "BEGIN", "END", "EXEC", "EXECUTE", "CREATE", "DROP", "ALTER", "TRUNCATE", "RETURN", "PRINT", "WHILE",
            "OPEN", "CLOSE", "FETCH", "DEALLOCATE", "COMMIT", "ROLLBACK", "GO" };

        public static List<Tok> Tokenize(string s)
        {
            var list = new List<Tok>();
            int i = 0, n = s.Length, preStart = 0;
            while (true)
            {
                while (i < n)
                {
                    if (char.IsWhiteSpace(s[i])) i++;
                    else if (s[i] == '-' && i + 1 < n && s[i + 1] == '-') { while (i < n && s[i] != '\n') i++; }
                    else if (s[i] == '/' && i + 1 < n && s[i + 1] == '*') { int e = s.IndexOf("*/", i + 2, StringComparison.Ordinal); i = e < 0 ? n : e + 2; }
                    else break;
                }
                if (i >= n) break;
                var t = new Tok { Start = i, Pre = s.Substring(preStart, i - preStart) };
                char c = s[i];
                if (c == '\'' || ((c == 'N' || c == 'n') && i + 1 < n && s[i + 1] == '\''))
                {
                    if (c != '\'') i++;
                    var sb = new StringBuilder();
                    i++;
                    while (i < n) { if (s[i] == '\'') { if (i + 1 < n && s[i + 1] == '\'') { sb.Append('\''); i += 2; continue; } i++; break; } sb.Append(s[i++]); }
                    t.Kind = TK.String; t.Text = sb.ToString();
                }
                else if (c == '[' || c == '"')
                {
                    char close = c == '[' ? ']' : '"';
                    int e = i + 1;
                    while (e < n && !(s[e] == close && !(e + 1 < n && s[e + 1] == close))) e += s[e] == close ? 2 : 1;
                    t.Kind = TK.Quoted; t.Text = "[" + s.Substring(i + 1, Math.Min(e, n) - i - 1).Replace("]]", "]") + "]";
                    i = Math.Min(e + 1, n);
                }
                else if (char.IsLetter(c) || c == '_' || c == '@' || c == '#')
                {
                    int e = i + 1;
                    while (e < n && (char.IsLetterOrDigit(s[e]) || s[e] == '_' || s[e] == '@' || s[e] == '#' || s[e] == '$')) e++;
                    t.Kind = c == '@' ? TK.Var : TK.Word; t.Text = s.Substring(i, e - i); i = e;
                }
                else if (char.IsDigit(c) || (c == '.' && i + 1 < n && char.IsDigit(s[i + 1])))
                {
                    int e = i;
                    while (e < n && (char.IsDigit(s[e]) || s[e] == '.')) e++;
                    if (e < n && (s[e] == 'e' || s[e] == 'E') && e + 1 < n && (char.IsDigit(s[e + 1]) || ((s[e + 1] == '-' || s[e + 1] == '+') && e + 2 < n && char.IsDigit(s[e + 2]))))
                    { e += 2; while (e < n && char.IsDigit(s[e])) e++; }
                    t.Kind = TK.Number; t.Text = s.Substring(i, e - i); i = e;
                }
                else
                {
                    string two = i + 1 < n ? s.Substring(i, 2) : "";
                    bool pair = two == "<=" || two == ">=" || two == "<>" || two == "!=" || two == "||" || two == "==" || two == "!<" || two == "!>";
                    t.Kind = TK.Op; t.Text = pair ? two : c.ToString(); i += t.Text.Length;
                }
                t.End = i;
                preStart = i;
                list.Add(t);
            }
            return list;
        }

        // ---------------------------------------------------------------- parsing

        public static List<Node> Parse(string text)
        {
            var p = new Parser { T = Tokenize(text), Src = text };
            var nodes = new List<Node>();
            while (p.I < p.T.Count) { Node n = p.Statement(); if (n != null) nodes.Add(n); }
            return nodes;
        }

        sealed class Parser
        {
            public List<Tok> T;
            public string Src;
            public int I;

            Tok At(int k) { return k < T.Count ? T[k] : null; }
            bool Is(int k, string s) { return k < T.Count && T[k].Is(s); }

            public Node Statement()
            {
                Tok t = T[I];
                if (t.Is(";") || t.Is("GO")) { I++; return null; }
                if (t.Kind == TK.Word)
                {
                    switch (t.Up)
                    {
                        case "BEGIN":
                            {
                                if (Is(I + 1, "TRAN") || Is(I + 1, "TRANSACTION"))
                                    throw new SqlError(40000, "Transactions are begun by the client (BeginTransaction), not in SQL text.");
                                I++;
                                var b = new Block();
                                while (I < T.Count && !T[I].Is("END")) { Node n = Statement(); if (n != null) b.Body.Add(n); }
                                if (I >= T.Count) throw new SqlError(102, "Incorrect syntax near 'BEGIN': END is missing.");
                                I++;
                                return b;
                            }
                        case "IF":
                            {
                                int e = End(I + 1, true);
                                var node = new IfNode { Cond = T.GetRange(I + 1, e - I - 1) };
                                I = e;
                                node.Then = Next();
                                if (I < T.Count && T[I].Is("ELSE")) { I++; node.Else = Next(); }
                                return node;
                            }
                        case "DECLARE": return ParseDeclare();
                        case "SET":
                            {
                                int e = End(I, false);
                                if (At(I + 1) != null && T[I + 1].Kind == TK.Var && Is(I + 2, "="))
                                {
                                    var a = new Assign();
                                    a.Names.Add(T[I + 1].Text);
                                    a.Select = new List<Tok> { Tok.Word("SELECT") };
                                    a.Select.AddRange(T.GetRange(I + 3, e - I - 3));
                                    I = e;
                                    return a;
                                }
                                I = e;
                                return new NoOp();   // SET STATISTICS / NOCOUNT / LOCK_TIMEOUT / DATEFORMAT ...
                            }
                        case "PRINT": I = End(I, false); return new NoOp();
                        case "RETURN": I = End(I, false); return new Return();
                        case "EXEC": case "EXECUTE": return ParseExec();
                        case "SELECT":
                            if (At(I + 1) != null && T[I + 1].Kind == TK.Var && Is(I + 2, "=")) return ParseAssign();
                            break;
                        case "CREATE":
                            if (Is(I + 1, "PROC") || Is(I + 1, "PROCEDURE")) return ParseProc();
                            break;
                        case "WHILE": case "OPEN": case "FETCH": case "CLOSE": case "DEALLOCATE":
                            throw new SqlError(40000, t.Up + " (cursors and loops) is not supported by this server.");
                    }
                }
                int end = End(I, false);
                var st = new SqlStmt { Toks = T.GetRange(I, end - I) };
                I = Math.Max(end, I + 1);
                return st;
            }

            Node Next()
            {
                while (I < T.Count && T[I].Is(";")) I++;
                if (I >= T.Count) throw new SqlError(102, "Incorrect syntax near the end of the batch.");
                return Statement();
            }

            /// <summary>Index of the first token after the statement (or IF condition) that starts at 'from'.</summary>
            public int End(int from, bool condition)
            {
                string head = condition ? "IF" : T[from].Up;
                int depth = 0, cases = 0;
                bool seenSet = false, seenBody = false;
                for (int j = condition ? from : from + 1; j < T.Count; j++)
                {
                    Tok t = T[j];
                    if (t.Is("(")) depth++;
                    else if (t.Is(")")) depth--;
                    if (depth > 0 || t.Kind != TK.Word && !t.Is(";")) continue;
                    if (t.Is(";")) return j;
                    string u = t.Up;
                    if (u == "CASE") { cases++; continue; }
                    if (u == "END" && cases > 0) { cases--; continue; }
                    if (u == "ELSE" && cases > 0) continue;
                    if (u == "VALUES") seenBody = true;
                    if (!Starters.Contains(u)) continue;
                    string prev = j > 0 ? T[j - 1].Up : "";
                    if (u == "SELECT" && (prev == "UNION" || prev == "ALL" || prev == "EXCEPT" || prev == "INTERSECT" || head == "CREATE" || (head == "INSERT" && !seenBody))) { seenBody = true; continue; }
                    if (u == "SET" && head == "UPDATE" && !seenSet) { seenSet = true; continue; }
                    if (u == "IF" && (prev == "TABLE" || prev == "INDEX" || prev == "VIEW")) continue;
                    if ((u == "DELETE" || u == "UPDATE") && prev == "ON") continue;
                    return j;
                }
                return T.Count;
            }

            Node ParseDeclare()
            {
                int e = End(I, false);
                var d = new Declare();
                if (T.GetRange(I, e - I).Any(x => x.Is("CURSOR"))) throw new SqlError(40000, "Cursors are not supported by this server.");
                foreach (List<Tok> part in Split(T.GetRange(I + 1, e - I - 1)))
                {
                    if (part.Count < 2 || part[0].Kind != TK.Var) throw new SqlError(102, "Incorrect syntax near 'DECLARE'.");
                    int k = part[1].Is("AS") ? 2 : 1;
                    int eq = part.FindIndex(x => x.Is("="));
                    string type = Text(part.GetRange(k, (eq < 0 ? part.Count : eq) - k));
                    d.Vars.Add(Tuple.Create(part[0].Text, type, eq < 0 ? null : part.GetRange(eq + 1, part.Count - eq - 1)));
                }
                I = e;
                return d;
            }

            Node ParseAssign()
            {
                int e = End(I, false);
                var list = T.GetRange(I + 1, e - I - 1);
                int depth = 0, stop = list.Count;
                for (int j = 0; j < list.Count; j++)
                {
                    if (list[j].Is("(")) depth++;
                    else if (list[j].Is(")")) depth--;
                    else if (depth == 0 && (list[j].Is("FROM") || list[j].Is("WHERE") || list[j].Is("GROUP") || list[j].Is("ORDER") || list[j].Is("HAVING") || list[j].Is("UNION"))) { stop = j; break; }
                }
                var a = new Assign { Select = new List<Tok> { Tok.Word("SELECT") } };
                bool first = true;
                foreach (List<Tok> item in Split(list.GetRange(0, stop)))
                {
                    if (item.Count < 3 || item[0].Kind != TK.Var || !item[1].Is("=")) throw new SqlError(141, "A SELECT statement that assigns a value to a variable must not be combined with data-retrieval operations.");
                    a.Names.Add(item[0].Text);
                    if (!first) a.Select.Add(Tok.Op(","));
                    a.Select.AddRange(item.GetRange(2, item.Count - 2));
                    first = false;
                }
                a.Select.AddRange(list.GetRange(stop, list.Count - stop));
                I = e;
                return a;
            }

            Node ParseExec()
            {
                int e = End(I, false);
                var x = new Exec();
                int k = I + 1;
                if (Is(k, "("))
                {
                    x.Name = null;
                    x.Args.Add(new Arg { Expr = T.GetRange(k, e - k) });
                    I = e;
                    return x;
                }
                int nameEnd = k + 1;
                while (nameEnd + 1 < e && T[nameEnd].Is(".")) nameEnd += 2;
                x.Name = T.GetRange(k, nameEnd - k);
                if (nameEnd < e)
                    foreach (List<Tok> part in Split(T.GetRange(nameEnd, e - nameEnd)))
                    {
                        var a = new Arg();
                        var p = part;
                        if (p.Count > 0 && (p[p.Count - 1].Is("OUTPUT") || p[p.Count - 1].Is("OUT"))) { a.Output = true; p = p.GetRange(0, p.Count - 1); }
                        if (p.Count > 2 && p[0].Kind == TK.Var && p[1].Is("=")) { a.Name = p[0].Text; p = p.GetRange(2, p.Count - 2); }
                        a.Expr = p;
                        x.Args.Add(a);
                    }
                I = e;
                return x;
            }

            Node ParseProc()
            {
                int nameEnd = I + 3;
                while (nameEnd + 1 < T.Count && T[nameEnd].Is(".")) nameEnd += 2;
                int asAt = nameEnd;
                while (asAt < T.Count && !T[asAt].Is("AS")) asAt++;
                if (asAt >= T.Count) throw new SqlError(102, "Incorrect syntax near 'PROCEDURE': AS is missing.");
                var p = new CreateProc
                {
                    Name = Unquote(T[nameEnd - 1].Text),
                    Params = Src.Substring(T[nameEnd - 1].End, T[asAt].Start - T[nameEnd - 1].End),
                    Body = Src.Substring(T[asAt].End)
                };
                I = T.Count;
                return p;
            }
        }

        /// <summary>Types of the literal items of a statement's select list (null where an item is no literal);
        /// null when the list holds a *. Gives an empty result's computed columns their types.</summary>
        public static SqlType[] LiteralTypes(List<Tok> t)
        {
            int k = t.FindIndex(x => x.Is("SELECT"));
            if (k < 0) return null;
            k++;
            if (k < t.Count && (t[k].Is("DISTINCT") || t[k].Is("ALL"))) k++;
            if (k + 1 < t.Count && t[k].Is("TOP")) k += t[k + 1].Is("(") ? 4 : 2;
            int end = k, depth = 0;
            for (; end < t.Count; end++)
            {
                if (t[end].Is("(")) depth++;
                else if (t[end].Is(")")) depth--;
                else if (depth == 0 && (t[end].Is("FROM") || t[end].Is("INTO") || t[end].Is("WHERE") || t[end].Is("UNION") || t[end].Is("ORDER") || t[end].Is("GROUP"))) break;
            }
            var types = new List<SqlType>();
            foreach (List<Tok> item in Split(t.GetRange(k, end - k)))
            {
                if (item.Count == 0 || item[item.Count - 1].Is("*")) return null;
                var e = item;
                if (e.Count > 1 && (e[e.Count - 1].Kind == TK.Word || e[e.Count - 1].Kind == TK.Quoted || e[e.Count - 1].Kind == TK.String) && e[e.Count - 2].Kind != TK.Op)
                    e = e.GetRange(0, e.Count - (e[e.Count - 2].Is("AS") ? 2 : 1));
                if (e.Count == 2 && e[0].Is("-")) e = e.GetRange(1, 1);
                types.Add(e.Count != 1 ? null : e[0].Kind == TK.String ? new SqlType(SqlKind.NVarChar) { Length = 4000 }
                    : e[0].Kind == TK.Number ? new SqlType(e[0].Text.Contains(".") ? SqlKind.Float : SqlKind.Int) : null);
            }
            return types.ToArray();
        }

        public static string Unquote(string s) { return s.StartsWith("[") ? s.Substring(1, s.Length - 2) : s; }

        public static string Text(List<Tok> toks)
        {
            var sb = new StringBuilder();
            for (int i = 0; i < toks.Count; i++) sb.Append(i == 0 ? "" : toks[i].Pre.Length > 0 ? toks[i].Pre : "").Append(toks[i].Render());
            return sb.ToString();
        }

        /// <summary>Splits at commas outside parentheses.</summary>
        public static List<List<Tok>> Split(List<Tok> toks)
        {
            var parts = new List<List<Tok>>();
            var cur = new List<Tok>();
            int depth = 0;
            foreach (Tok t in toks)
            {
                if (t.Is("(")) depth++;
                if (t.Is(")")) depth--;
                if (depth == 0 && t.Is(",")) { parts.Add(cur); cur = new List<Tok>(); continue; }
                cur.Add(t);
            }
            if (cur.Count > 0) parts.Add(cur);
            return parts;
        }

        static int Close(List<Tok> t, int open)
        {
            int depth = 0;
            for (int j = open; j < t.Count; j++)
            {
                if (t[j].Is("(")) depth++;
                else if (t[j].Is(")") && --depth == 0) return j;
            }
            throw new SqlError(102, "Incorrect syntax: a parenthesis is not closed.");
        }

        // ---------------------------------------------------------------- server-only rewrites

        public static readonly string[] Catalog = { "SYSOBJECTS", "SYSCOLUMNS", "SYSTYPES", "SYSINDEXES", "SYSINDEXKEYS", "SYS_TABLES", "SYS_OBJECTS" };

        static readonly Regex MdyDate = new Regex(@"^\d{1,2}/\d{1,2}/\d{4}( \d{1,2}:\d{2}(:\d{2})?( ?[AP]M)?)?$", RegexOptions.IgnoreCase);
        static readonly HashSet<string> Comparisons = new HashSet<string> { "=", "<", ">", "<=", ">=", "<>", "!=" };

        /// <summary>Rewrites what only the server is sent (catalog names, DATEPART, PIVOT, a date written as
        /// DateTime.ToString() gives it in the invariant culture); SqlDialect.Translate does the rest.</summary>
        public static List<Tok> Rewrite(List<Tok> src, Func<List<Tok>, string[]> pivotColumns, out bool catalog)
        {
            var t = new List<Tok>(src.Count);
            foreach (Tok x in src) t.Add(new Tok { Kind = x.Kind, Text = x.Text, Pre = x.Pre.Length == 0 ? "" : " " });
            catalog = false;
            for (int i = 0; i < t.Count; i++)
            {
                Tok x = t[i];
                bool call = i + 1 < t.Count && t[i + 1].Is("(");
                if (x.Kind == TK.String && MdyDate.IsMatch(x.Text) && i > 0 && t[i - 1].Kind == TK.Op && Comparisons.Contains(t[i - 1].Text))
                {
                    object d = SqlDialect.ToDate(x.Text, "101");
                    if (d is DateTime) x.Text = ((DateTime)d).ToString(SqlType.DateFormat, CultureInfo.InvariantCulture);
                    continue;
                }
                if (x.Kind != TK.Word) continue;
                string u = x.Up;
                if (u == "SYS" && i + 2 < t.Count && t[i + 1].Is(".") && Array.IndexOf(Catalog, "SYS_" + t[i + 2].Text.ToUpperInvariant()) >= 0)
                {
                    x.Text = "temp.STUB_SYS_" + t[i + 2].Text.ToUpperInvariant();
                    t.RemoveRange(i + 1, 2);
                    catalog = true;
                }
                else if (Array.IndexOf(Catalog, u) >= 0 && !(i > 0 && t[i - 1].Is("."))) { x.Text = "temp.STUB_" + u; catalog = true; }
                else if (call && u == "DATEPART" && i + 2 < t.Count && t[i + 2].Kind == TK.Word) t[i + 2] = Tok.Str(t[i + 2].Text.ToUpperInvariant());
                else if (call && u == "PIVOT") { Pivot(t, i, pivotColumns); i = -1; }
            }
            return t;
        }

        /// <summary>(sub) P PIVOT (AGG(v) FOR c IN ([a],[b])) AS pvt  becomes  (SELECT others, AGG(CASE WHEN c = 'a' THEN v END) [a], ... FROM (sub) P GROUP BY others) pvt</summary>
        static void Pivot(List<Tok> t, int at, Func<List<Tok>, string[]> columnsOf)
        {
            int aliasAt = at - 1, subClose = aliasAt - 1;
            if (aliasAt < 1 || !t[subClose].Is(")")) throw new SqlError(102, "Incorrect syntax near 'PIVOT'.");
            int subOpen = subClose, depth = 0;
            for (; subOpen >= 0; subOpen--) { if (t[subOpen].Is(")")) depth++; else if (t[subOpen].Is("(") && --depth == 0) break; }
            int close = Close(t, at + 1);
            List<Tok> spec = t.GetRange(at + 2, close - at - 2);
            int forAt = spec.FindIndex(x => x.Is("FOR")), inAt = spec.FindIndex(x => x.Is("IN"));
            if (forAt < 4 || inAt != forAt + 2) throw new SqlError(102, "Incorrect syntax near 'PIVOT'.");
            string agg = spec[0].Text, value = spec[2].Text.Trim('[', ']'), col = spec[forAt + 1].Text.Trim('[', ']');
            List<Tok> list = spec.GetRange(inAt + 2, spec.Count - inAt - 3);
            int end = close + 1;
            if (end < t.Count && t[end].Is("AS")) end++;
            string alias = end < t.Count && (t[end].Kind == TK.Word || t[end].Kind == TK.Quoted) ? t[end++].Text : "pvt";
            List<Tok> sub = t.GetRange(subOpen, subClose - subOpen + 1);
            var others = columnsOf(sub.GetRange(1, sub.Count - 2)).Where(c => !c.Equals(value, StringComparison.OrdinalIgnoreCase) && !c.Equals(col, StringComparison.OrdinalIgnoreCase)).Select(c => "[" + c + "]").ToList();
            var sql = new StringBuilder("SELECT ");
            foreach (string o in others) sql.Append(o).Append(", ");
            bool first = true;
            foreach (List<Tok> item in Split(list))
            {
                string v = TSql.Unquote(item[0].Text);
                if (!first) sql.Append(", ");
                sql.Append(agg).Append("(CASE WHEN [").Append(col).Append("] = '").Append(v.Replace("'", "''")).Append("' THEN [").Append(value).Append("] END) AS [").Append(v).Append("]");
                first = false;
            }
            sql.Append(" FROM ").Append(Text(sub)).Append(" ").Append(t[aliasAt].Text);
            if (others.Count > 0) sql.Append(" GROUP BY ").Append(string.Join(", ", others));
            var repl = new List<Tok> { Tok.Op("(") };
            repl.AddRange(Tokenize(sql.ToString()));
            repl.Add(Tok.Op(")"));
            repl.Add(Tok.Word(alias));
            t.RemoveRange(subOpen, end - subOpen);
            t.InsertRange(subOpen, repl);
        }
    }
}
