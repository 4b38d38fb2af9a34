// Stand-in for Microsoft SQL Server's query processor: runs T-SQL batches, sp_executesql and stored procedures
// on one SQLite connection per client session, with SQL Server's result types, errors and transactions.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using Microsoft.Data.Sqlite;
using SQLitePCL;
using SqlStandIn;

namespace SqlServerStub
{
    sealed class Engine : IDisposable
    {
        public sealed class Param { public string Name; public SqlType Type; public object Value; public bool Output; }
        sealed class Var { public SqlType Type; public object Value; }
        sealed class Scope : Dictionary<string, Var> { public Scope() : base(StringComparer.OrdinalIgnoreCase) { } }
        sealed class Result { public string[] Names, Decl; public List<object[]> Rows = new List<object[]>(); public int Changes; }
        sealed class ProcParam { public string Name; public SqlType Type; public List<Tok> Default; public bool Output; }

        readonly SqliteConnection conn;
        readonly Catalog catalog;
        TokenWriter w;
        int doneToken = 0xFD;
        bool inTran;
        long tranId;

        public Engine(string dbFile)
        {
            conn = new SqliteConnection(new SqliteConnectionStringBuilder { DataSource = dbFile, Pooling = false }.ToString());
            conn.Open();
            SqlDialect.Register(conn);
            Functions.Register(conn);
            Raw("PRAGMA busy_timeout = 30000");
            catalog = new Catalog(conn);
        }

        public void Dispose() { conn.Dispose(); }

        /// <summary>Creates the database file on first use: schema.sql (beside this assembly), then the data file.</summary>
        public static void Prepare(string dbFile, string dataFile)
        {
            bool fresh = !File.Exists(dbFile) || new FileInfo(dbFile).Length == 0;
            try
            {
                using (var e = new Engine(dbFile))
                {
                    e.Raw("PRAGMA journal_mode = WAL");
                    e.Raw("CREATE TABLE IF NOT EXISTS STUB_PROCEDURES (NAME TEXT PRIMARY KEY COLLATE NOCASE, PARAMS TEXT, BODY TEXT)");
                    e.Raw("CREATE TABLE IF NOT EXISTS STUB_OBJECTS (NAME TEXT PRIMARY KEY COLLATE NOCASE, CRDATE TEXT, MODIFY_DATE TEXT)");
                    if (!fresh) return;
                    e.Script(Beside("schema.sql"));
                    if (dataFile != null) e.Script(File.Exists(dataFile) ? dataFile : Beside(dataFile));
                }
            }
            catch
            {
                if (fresh) foreach (string f in new[] { dbFile, dbFile + "-wal", dbFile + "-shm" }) File.Delete(f);
                throw;
            }
        }

        static string Beside(string name) { return Path.Combine(Path.GetDirectoryName(typeof(Engine).Assembly.Location), name); }

        void Script(string file)
        {
            foreach (string batch in Regex.Split(File.ReadAllText(file), @"^\s*GO\s*$", RegexOptions.Multiline | RegexOptions.IgnoreCase))
            {
                if (batch.Trim().Length == 0) continue;
                w = new TokenWriter();
                Run(TSql.Parse(batch), new Scope());
            }
        }

        public void Reset(bool rollback)
        {
            if (rollback && inTran) { Raw("ROLLBACK"); inTran = false; catalog.Invalidate(); }
        }

        // ---------------------------------------------------------------- requests

        public void Batch(string sql, TokenWriter writer)
        {
            w = writer;
            doneToken = 0xFD;
            try
            {
                Run(TSql.Parse(sql), new Scope());
                w.Finish(0xFD, false);
            }
            catch (Exception ex) { Fail(ex); w.Finish(0xFD, true); }
        }

        public void Rpc(string proc, List<Param> ps, TokenWriter writer, bool last)
        {
            w = writer;
            doneToken = 0xFF;
            int status = last ? 0 : TokenWriter.DoneMore;
            try
            {
                var scope = new Scope();
                if (proc.Equals("sp_executesql", StringComparison.OrdinalIgnoreCase))
                {
                    if (ps.Count == 0 || !(ps[0].Value is string)) throw new SqlError(214, "Procedure expects parameter '@statement' of type 'ntext/nchar/nvarchar'.");
                    foreach (Param p in ps.Skip(2)) scope[p.Name] = new Var { Type = p.Type, Value = p.Type.Store(p.Value) };
                    Run(TSql.Parse((string)ps[0].Value), scope);
                }
                else
                {
                    var args = ps.Select(p => Tuple.Create(p.Name.Length == 0 ? null : p.Name, p.Type.Store(p.Value))).ToList();
                    string[] body = Proc(proc.Substring(proc.LastIndexOf('.') + 1).Trim('[', ']'));
                    scope = Bind(Params(body[0]), args, proc);
                    Run(TSql.Parse(body[1]), scope);
                }
                w.ReturnStatus(0);
                for (int i = 0; i < ps.Count; i++)
                {
                    if (!ps[i].Output) continue;
                    Var v;
                    object value = scope.TryGetValue(ps[i].Name, out v) ? v.Value : null;
                    SqlType t = ps[i].Type;
                    if (t.Kind == SqlKind.NVarChar && value != null) t = new SqlType(SqlKind.NVarChar) { Length = Math.Max(t.Length, SqlType.Text(value).Length) };
                    w.ReturnValue(i, ps[i].Name, t, value);
                }
                w.Done(0xFE, status, 0, 0);
            }
            catch (Exception ex) { Fail(ex); w.Done(0xFE, status | TokenWriter.DoneError, 0, 0); }
        }

        public void Transaction(int request, TokenWriter writer)
        {
            w = writer;
            try
            {
                byte[] desc = BitConverter.GetBytes(tranId);
                switch (request)
                {
                    case 5:
                        if (inTran) throw new SqlError(3902, "A transaction is already open on this connection.");
                        Raw("BEGIN IMMEDIATE");
                        inTran = true;
                        desc = BitConverter.GetBytes(++tranId);
                        w.EnvChangeBytes(8, desc, new byte[0]);
                        break;
                    case 7: case 8:
                        if (!inTran) throw new SqlError(3902, "The " + (request == 7 ? "COMMIT" : "ROLLBACK") + " TRANSACTION request has no corresponding BEGIN TRANSACTION.");
                        inTran = false;
                        if (request == 8) catalog.Invalidate();
                        if (raw.sqlite3_get_autocommit(conn.Handle) == 0) Raw(request == 7 ? "COMMIT" : "ROLLBACK");
                        else if (request == 7) throw new SqlError(3902, "The transaction was ended by an earlier error.");
                        w.EnvChangeBytes(request == 7 ? 9 : 10, new byte[0], desc);
                        break;
                    case 9: break;
                    default: throw new SqlError(40000, "Transaction manager request " + request + " is not supported.");
                }
                w.Done(0xFD, 0, 0, 0);
            }
            catch (Exception ex) { Fail(ex); w.Done(0xFD, TokenWriter.DoneError, 0, 0); }
        }

        void Fail(Exception ex)
        {
            var se = ex as SqlError;
            if (se == null && ex is SqliteException) se = Map(ex.Message);
            if (se == null && (ex is FormatException || ex is InvalidCastException || ex is OverflowException)) se = new SqlError(245, "Conversion failed: " + ex.Message);
            if (se == null) se = new SqlError(50000, ex.Message);
            w.Error(se.Number, 16, se.Message, "");
        }

        static SqlError Map(string m)
        {
            Match x;
            if ((x = Regex.Match(m, "no such table: (?:\\w+\\.)?([\\w$#]+)")).Success) return new SqlError(208, "Invalid object name '" + x.Groups[1].Value + "'.");
            if ((x = Regex.Match(m, "no such column: ([\\w.$#]+)")).Success) return new SqlError(207, "Invalid column name '" + x.Groups[1].Value + "'.");
            if ((x = Regex.Match(m, "(UNIQUE|PRIMARY KEY) constraint failed: ([\\w., $#]+)")).Success) return new SqlError(2627, "Violation of PRIMARY KEY constraint. Cannot insert duplicate key (" + x.Groups[2].Value + ").");
            if ((x = Regex.Match(m, "NOT NULL constraint failed: ([\\w.$#]+)")).Success) return new SqlError(515, "Cannot insert the value NULL into column '" + x.Groups[1].Value + "'; column does not allow nulls.");
            if (m.Contains("syntax error")) return new SqlError(102, "Incorrect syntax: " + m);
            return new SqlError(50000, m);
        }

        // ---------------------------------------------------------------- statements

        /// <summary>Runs statements; false when RETURN was met.</summary>
        bool Run(List<Node> nodes, Scope s)
        {
            foreach (Node n in nodes) if (!Step(n, s)) return false;
            return true;
        }

        bool Step(Node n, Scope s)
        {
            if (n is SqlStmt) { Statement(((SqlStmt)n).Toks, s); return true; }
            if (n is Block) return Run(((Block)n).Body, s);
            if (n is Return) return false;
            var iff = n as IfNode;
            if (iff != null)
            {
                var cond = new List<Tok> { Tok.Word("CASE"), Tok.Word("WHEN"), Tok.Op("(") };
                cond.AddRange(iff.Cond);
                cond.AddRange(new[] { Tok.Op(")"), Tok.Word("THEN"), new Tok { Kind = TK.Number, Text = "1" }, Tok.Word("ELSE"), new Tok { Kind = TK.Number, Text = "0" }, Tok.Word("END") });
                if (Equals(Eval(cond, s), 1L)) return Step(iff.Then, s);
                return iff.Else == null || Step(iff.Else, s);
            }
            var d = n as Declare;
            if (d != null)
            {
                foreach (var v in d.Vars)
                {
                    SqlType t = SqlType.Parse(v.Item2);
                    if (t == null) throw new SqlError(2715, "Column, parameter, or variable " + v.Item1 + ": Cannot find data type " + v.Item2 + ".");
                    s[v.Item1] = new Var { Type = t, Value = v.Item3 == null ? null : t.Store(Eval(v.Item3, s)) };
                }
                return true;
            }
            var a = n as Assign;
            if (a != null)
            {
                List<object[]> rows = Query(a.Select, s).Rows;
                if (rows.Count == 0) return true;
                object[] last = rows[rows.Count - 1];
                for (int i = 0; i < a.Names.Count; i++) Variable(s, a.Names[i]).Value = Variable(s, a.Names[i]).Type.Store(last[i]);
                return true;
            }
            var x = n as Exec;
            if (x != null) { Call(x, s); return true; }
            var cp = n as CreateProc;
            if (cp != null)
            {
                Raw("INSERT OR REPLACE INTO STUB_PROCEDURES (NAME, PARAMS, BODY) VALUES (@n, @p, @b)", cp.Name, cp.Params, cp.Body);
                Catalog.Changed();
            }
            return true;
        }

        static Var Variable(Scope s, string name)
        {
            Var v;
            if (!s.TryGetValue(name, out v)) throw new SqlError(137, "Must declare the scalar variable \"" + name + "\".");
            return v;
        }

        object Eval(List<Tok> expr, Scope s)
        {
            var q = new List<Tok> { Tok.Word("SELECT") };
            q.AddRange(expr);
            List<object[]> rows = Query(q, s).Rows;
            return rows.Count == 0 ? null : rows[0][0];
        }

        Result Query(List<Tok> toks, Scope s)
        {
            List<Result> rs = Sqlite(Translate(toks, s), s);
            return rs.Count == 0 ? new Result { Names = new string[0] } : rs[rs.Count - 1];
        }

        string Translate(List<Tok> toks, Scope s)
        {
            bool usesCatalog;
            List<Tok> t = TSql.Rewrite(toks, sub => Columns(Translate(sub, s)), out usesCatalog);
            if (usesCatalog) catalog.Ensure();
            return SqlDialect.Translate(TSql.Text(t), false);
        }

        void Statement(List<Tok> toks, Scope s)
        {
            string head = toks[0].Up;
            SqlType[] literal = null;
            foreach (Result r in Sqlite(Translate(toks, s), s))
            {
                if (r.Names.Length > 0)
                {
                    if (literal == null) literal = TSql.LiteralTypes(toks) ?? new SqlType[0];
                    var types = new SqlType[r.Names.Length];
                    for (int i = 0; i < types.Length; i++) types[i] = ColumnType(r, i, literal.Length == types.Length ? literal[i] : null);
                    w.Result(r.Names.Select(Name).ToArray(), types, r.Rows);
                    w.Done(doneToken, TokenWriter.DoneMore | TokenWriter.DoneCount, 0xC1, r.Rows.Count);
                }
                else if (head == "INSERT" || head == "UPDATE" || head == "DELETE")
                    w.Done(doneToken, TokenWriter.DoneMore | TokenWriter.DoneCount, head == "INSERT" ? 0xC3 : head == "UPDATE" ? 0xC5 : 0xC4, r.Changes);
                else w.Done(doneToken, TokenWriter.DoneMore, 0, 0);
            }
            if (head == "CREATE" || head == "ALTER" || head == "DROP") Touched(toks, head == "DROP");
        }

        // SQL Server names an expression column without alias "" (SQLite: its text).
        static string Name(string n)
        {
            double d;
            return n.Contains("(") || n.StartsWith("'") || double.TryParse(n, out d) ? "" : n;
        }

        static SqlType ColumnType(Result r, int i, SqlType literal)
        {
            if (literal != null && r.Decl[i] == null && r.Rows.All(x => x[i] == null)) return literal;
            SqlType t = SqlType.Parse(r.Decl[i]);
            if (t != null)
            {
                try
                {
                    foreach (object[] row in r.Rows)
                    {
                        t.ToClr(row[i]);
                        if (row[i] != null && t.Kind == SqlKind.NVarChar && t.Length > 0) t.Length = Math.Max(t.Length, SqlType.Text(row[i]).Length);
                    }
                    return t;
                }
                catch (Exception ex) when (ex is FormatException || ex is InvalidCastException || ex is OverflowException) { }
            }
            return SqlType.Infer(r.Rows, i);
        }

        void Touched(List<Tok> toks, bool dropped)
        {
            int k = toks.FindIndex(x => x.Is("TABLE") || x.Is("VIEW") || x.Is("ON"));
            while (k >= 0 && k + 1 < toks.Count && (toks[k + 1].Is("IF") || toks[k + 1].Is("NOT") || toks[k + 1].Is("EXISTS"))) k++;
            if (k < 0 || k + 1 >= toks.Count) return;
            string name = TSql.Unquote(toks[k + 1].Text);
            if (k + 3 < toks.Count && toks[k + 2].Is(".")) name = TSql.Unquote(toks[k + 3].Text);
            if (dropped && !toks[k].Is("ON")) Raw("DELETE FROM STUB_OBJECTS WHERE NAME = @n", name);
            else Raw("INSERT INTO STUB_OBJECTS (NAME, CRDATE, MODIFY_DATE) VALUES (@n, @d, @d) ON CONFLICT(NAME) DO UPDATE SET MODIFY_DATE = @d", name, Functions.Now());
            Catalog.Changed();
        }

        // ---------------------------------------------------------------- procedures

        void Call(Exec x, Scope s)
        {
            int saved = doneToken;
            doneToken = 0xFF;
            try
            {
                if (x.Name == null) { Run(TSql.Parse(SqlType.Text(Eval(x.Args[0].Expr, s))), new Scope()); return; }
                string name = TSql.Unquote(x.Name[x.Name.Count - 1].Text);
                List<Arg> given = x.Args;
                List<object> values = given.Select(a => Eval(a.Expr, s)).ToList();
                List<ProcParam> decl;
                string body;
                if (name.Equals("sp_executesql", StringComparison.OrdinalIgnoreCase))
                {
                    if (given.Count == 0) throw new SqlError(201, "Procedure or function 'sp_executesql' expects parameter '@statement'.");
                    body = SqlType.Text(values[0]);
                    decl = Params(given.Count > 1 ? SqlType.Text(values[1]) : "");
                    given = given.Skip(2).ToList();
                    values = values.Skip(2).ToList();
                }
                else
                {
                    string[] proc = Proc(name);
                    decl = Params(proc[0]);
                    body = proc[1];
                }
                Scope inner = Bind(decl, given.Select((a, i) => Tuple.Create(a.Name, values[i])).ToList(), name);
                Run(TSql.Parse(body), inner);
                for (int i = 0; i < given.Count; i++)
                {
                    Arg a = given[i];
                    string pname = a.Name ?? (i < decl.Count ? decl[i].Name : null);
                    Var source;
                    if (a.Output && a.Expr.Count == 1 && a.Expr[0].Kind == TK.Var && pname != null && inner.TryGetValue(pname, out source))
                        Variable(s, a.Expr[0].Text).Value = Variable(s, a.Expr[0].Text).Type.Store(source.Value);
                }
            }
            finally { doneToken = saved; }
        }

        string[] Proc(string name)
        {
            List<Result> r = Sqlite("SELECT PARAMS, BODY FROM STUB_PROCEDURES WHERE NAME = @N", new Scope { { "@N", new Var { Value = name } } });
            if (r[0].Rows.Count == 0) throw new SqlError(2812, "Could not find stored procedure '" + name + "'.");
            return new[] { (string)r[0].Rows[0][0], (string)r[0].Rows[0][1] };
        }

        List<ProcParam> Params(string text)
        {
            List<Tok> t = TSql.Tokenize(text ?? "");
            if (t.Count > 1 && t[0].Is("(") && t[t.Count - 1].Is(")")) t = t.GetRange(1, t.Count - 2);
            var list = new List<ProcParam>();
            foreach (List<Tok> part in TSql.Split(t))
            {
                var p = new ProcParam { Name = part[0].Text };
                int end = part.Count;
                if (part[end - 1].Is("OUTPUT") || part[end - 1].Is("OUT")) { p.Output = true; end--; }
                int eq = part.FindIndex(x => x.Is("="));
                if (eq > 0) { p.Default = part.GetRange(eq + 1, end - eq - 1); end = eq; }
                int k = part.Count > 1 && part[1].Is("AS") ? 2 : 1;
                p.Type = SqlType.Parse(TSql.Text(part.GetRange(k, end - k)));
                if (p.Type == null) throw new SqlError(2715, "Cannot find data type of parameter " + p.Name + ".");
                list.Add(p);
            }
            return list;
        }

        Scope Bind(List<ProcParam> decl, List<Tuple<string, object>> args, string proc)
        {
            var inner = new Scope();
            for (int i = 0; i < decl.Count; i++)
            {
                ProcParam p = decl[i];
                var named = args.FirstOrDefault(a => a.Item1 != null && a.Item1.Equals(p.Name, StringComparison.OrdinalIgnoreCase));
                object value;
                if (named != null) value = named.Item2;
                else if (i < args.Count && args[i].Item1 == null) value = args[i].Item2;
                else if (p.Default != null) value = Eval(p.Default, inner);
                else if (p.Output) value = null;
                else throw new SqlError(201, "Procedure or function '" + proc + "' expects parameter '" + p.Name + "', which was not supplied.");
                inner[p.Name] = new Var { Type = p.Type, Value = p.Type.Store(value) };
            }
            return inner;
        }

        // ---------------------------------------------------------------- SQLite

        void Raw(string sql, params object[] values)
        {
            var s = new Scope();
            int k = 0;
            foreach (Match m in Regex.Matches(sql, "@[a-z]\\b"))
                if (!s.ContainsKey(m.Value)) s[m.Value] = new Var { Value = values[k++] };
            Sqlite(sql, s);
        }

        string[] Columns(string sql)
        {
            sqlite3_stmt st;
            string tail;
            if (raw.sqlite3_prepare_v2(conn.Handle, "SELECT * FROM (" + sql + ") LIMIT 0", out st, out tail) != raw.SQLITE_OK)
                throw new SqliteException(raw.sqlite3_errmsg(conn.Handle).utf8_to_string(), 1);
            using (st)
            {
                var names = new string[raw.sqlite3_column_count(st)];
                for (int i = 0; i < names.Length; i++) names[i] = raw.sqlite3_column_name(st, i).utf8_to_string();
                return names;
            }
        }

        List<Result> Sqlite(string sql, Scope s)
        {
            var results = new List<Result>();
            sqlite3 db = conn.Handle;
            string rest = sql;
            while (rest != null && rest.Trim().Length > 0)
            {
                sqlite3_stmt st;
                string tail;
                if (raw.sqlite3_prepare_v2(db, rest, out st, out tail) != raw.SQLITE_OK)
                    throw new SqliteException(raw.sqlite3_errmsg(db).utf8_to_string(), 1);
                rest = tail;
                using (st)
                {
                    if (st.IsInvalid) continue;
                    for (int i = 1, n = raw.sqlite3_bind_parameter_count(st); i <= n; i++)
                    {
                        string name = raw.sqlite3_bind_parameter_name(st, i).utf8_to_string();
                        Var v;
                        if (name == null || !s.TryGetValue(name.Length > 0 && name[0] != '@' ? "@" + name.Substring(1) : name, out v))
                            throw new SqlError(137, "Must declare the scalar variable \"" + name + "\".");
                        Bind(st, i, v.Value);
                    }
                    int cols = raw.sqlite3_column_count(st);
                    var r = new Result { Names = new string[cols], Decl = new string[cols] };
                    for (int i = 0; i < cols; i++)
                    {
                        r.Names[i] = raw.sqlite3_column_name(st, i).utf8_to_string();
                        r.Decl[i] = raw.sqlite3_column_decltype(st, i).utf8_to_string();
                    }
                    int rc;
                    while ((rc = raw.sqlite3_step(st)) == raw.SQLITE_ROW)
                    {
                        var row = new object[cols];
                        for (int i = 0; i < cols; i++)
                        {
                            switch (raw.sqlite3_column_type(st, i))
                            {
                                case raw.SQLITE_INTEGER: row[i] = raw.sqlite3_column_int64(st, i); break;
                                case raw.SQLITE_FLOAT: row[i] = raw.sqlite3_column_double(st, i); break;
                                case raw.SQLITE_TEXT: row[i] = raw.sqlite3_column_text(st, i).utf8_to_string(); break;
                                case raw.SQLITE_BLOB: row[i] = raw.sqlite3_column_blob(st, i).ToArray(); break;
                            }
                        }
                        r.Rows.Add(row);
                    }
                    if (rc != raw.SQLITE_DONE) throw new SqliteException(raw.sqlite3_errmsg(db).utf8_to_string(), rc);
                    r.Changes = raw.sqlite3_changes(db);
                    results.Add(r);
                }
            }
            return results;
        }

        static void Bind(sqlite3_stmt st, int i, object v)
        {
            if (v == null || v is DBNull) raw.sqlite3_bind_null(st, i);
            else if (v is long) raw.sqlite3_bind_int64(st, i, (long)v);
            else if (v is double) raw.sqlite3_bind_double(st, i, (double)v);
            else if (v is byte[]) raw.sqlite3_bind_blob(st, i, (byte[])v);
            else raw.sqlite3_bind_text(st, i, SqlType.Text(v));
        }
    }
}
