// Stand-in for System.Data.SqlServerCe (SQL Server Compact 3.5): connection, transaction, engine and exception,
// over a SQLite file (the .sdf path of "Data Source").
using System.Data.Common;
using System.IO;
using Microsoft.Data.Sqlite;
using SqlStandIn;

namespace System.Data.SqlServerCe
{
    public sealed class SqlCeConnection : DbConnection
    {
        string connectionString = "";
        internal SqliteConnection Inner;
        internal SqlCeTransaction Current;
        internal bool CaseSensitive;

        public SqlCeConnection() { }
        public SqlCeConnection(string connectionString) { ConnectionString = connectionString; }

        public override string ConnectionString
        {
            get { return connectionString; }
            set { connectionString = value ?? ""; }
        }
        public override string Database { get { return FilePath(connectionString); } }
        public override string DataSource { get { return Database; } }
        public override string ServerVersion { get { return "3.5.8080.0"; } }
        public override ConnectionState State { get { return Inner == null ? ConnectionState.Closed : ConnectionState.Open; } }

        public override void Open()
        {
            if (Inner != null) return;
            string path = Database;
            if (!File.Exists(path)) throw new SqlCeException("The database file cannot be found. Check the path to the database. [ Data Source = " + path + " ]");
            CaseSensitive = Setting(connectionString, "Case Sensitive") == "true";
            Inner = OpenFile(path, SqliteOpenMode.ReadWrite);
        }

        public override void Close()
        {
            if (Current != null) Current.Rollback();
            if (Inner != null) Inner.Dispose();
            Inner = null;
        }

        public new SqlCeTransaction BeginTransaction() { return (SqlCeTransaction)BeginDbTransaction(IsolationLevel.ReadCommitted); }

        protected override DbTransaction BeginDbTransaction(IsolationLevel isolationLevel)
        {
            if (Inner == null) throw new InvalidOperationException("The connection is not open.");
            if (Current != null) throw new SqlCeException("Parallel transactions are not supported.");
            Current = new SqlCeTransaction(this, Inner.BeginTransaction());
            return Current;
        }

        public override void ChangeDatabase(string databaseName) { throw new NotSupportedException(); }
        protected override DbCommand CreateDbCommand() { return new SqlCeCommand(null, this); }
        protected override void Dispose(bool disposing) { if (disposing) Close(); base.Dispose(disposing); }

        internal static SqliteConnection OpenFile(string path, SqliteOpenMode mode)
        {
            var c = new SqliteConnection(new SqliteConnectionStringBuilder { DataSource = path, Mode = mode, Pooling = false }.ToString());
            try
            {
                c.Open();
                c.DefaultTimeout = 30;
                SqlDialect.Register(c);
                using (var cmd = c.CreateCommand()) { cmd.CommandText = "PRAGMA busy_timeout = 30000"; cmd.ExecuteNonQuery(); }
            }
            catch (SqliteException ex) { c.Dispose(); throw new SqlCeException(ex.Message, ex); }
            return c;
        }

        internal static string Setting(string connectionString, string key)
        {
            var b = new DbConnectionStringBuilder();
            b.ConnectionString = connectionString ?? "";
            object v;
            return b.TryGetValue(key, out v) ? Convert.ToString(v).Trim().ToLowerInvariant() : null;
        }

        // "Data Source" with backslashes mapped; existing folders and file are found regardless of letter case.
        internal static string FilePath(string connectionString)
        {
            var b = new DbConnectionStringBuilder();
            b.ConnectionString = connectionString ?? "";
            object v;
            if (!b.TryGetValue("Data Source", out v)) return "";
            string path = Convert.ToString(v).Replace('\\', '/');
            string[] parts = path.Split('/');
            string done = path.StartsWith("/") ? "/" : "";
            for (int i = 0; i < parts.Length; i++)
            {
                string part = parts[i];
                if (part.Length == 0) continue;
                string exact = Path.Combine(done.Length == 0 ? "." : done, part);
                if (done.Length > 0 && Directory.Exists(done) && !File.Exists(exact) && !Directory.Exists(exact))
                {
                    foreach (string e in Directory.GetFileSystemEntries(done))
                        if (string.Equals(Path.GetFileName(e), part, StringComparison.OrdinalIgnoreCase)) { part = Path.GetFileName(e); break; }
                }
                done = done.Length == 0 ? part : Path.Combine(done, part);
            }
            return done;
        }
    }

    public sealed class SqlCeTransaction : DbTransaction
    {
        readonly SqlCeConnection connection;
        internal SqliteTransaction Inner;

        internal SqlCeTransaction(SqlCeConnection connection, SqliteTransaction inner) { this.connection = connection; Inner = inner; }

        public override IsolationLevel IsolationLevel { get { return IsolationLevel.ReadCommitted; } }
        protected override DbConnection DbConnection { get { return connection; } }
        public override void Commit() { End(true); }
        public override void Rollback() { End(false); }
        protected override void Dispose(bool disposing) { if (disposing && Inner != null) End(false); base.Dispose(disposing); }

        void End(bool commit)
        {
            if (Inner == null) throw new InvalidOperationException("This transaction has already been committed or rolled back.");
            try { if (commit) Inner.Commit(); else Inner.Rollback(); }
            catch (SqliteException ex) { throw new SqlCeException(ex.Message, ex); }
            finally { Inner.Dispose(); Inner = null; connection.Current = null; }
        }
    }

    public sealed class SqlCeException : DbException
    {
        public SqlCeException(string message) : base(message) { }
        public SqlCeException(string message, Exception inner) : base(message, inner) { }
    }

    public enum RepairOption { DeleteCorruptedRows, RecoverCorruptedRows }

    public sealed class SqlCeEngine : IDisposable
    {
        public SqlCeEngine() { }
        public SqlCeEngine(string connectionString) { LocalConnectionString = connectionString; }

        public string LocalConnectionString { get; set; }

        public void CreateDatabase()
        {
            string path = SqlCeConnection.FilePath(LocalConnectionString);
            if (File.Exists(path)) throw new SqlCeException("The database file already exists. [ File name = " + path + " ]");
            using (var c = SqlCeConnection.OpenFile(path, SqliteOpenMode.ReadWriteCreate))
            using (var cmd = c.CreateCommand())
            {
                cmd.CommandText = "PRAGMA user_version = 35";
                cmd.ExecuteNonQuery();
            }
        }

        public bool Verify()
        {
            using (var c = Open())
            using (var cmd = c.CreateCommand())
            {
                cmd.CommandText = "PRAGMA integrity_check";
                return "ok".Equals(cmd.ExecuteScalar() as string);
            }
        }

        // SQLite rewrites the whole file: readable rows are kept, what can't be read is dropped.
        public void Repair(string connectionString, RepairOption options) { Vacuum(); }
        public void Shrink() { Vacuum(); }

        void Vacuum()
        {
            using (var c = Open())
            using (var cmd = c.CreateCommand())
            {
                cmd.CommandText = "VACUUM";
                try { cmd.ExecuteNonQuery(); }
                catch (SqliteException ex) { throw new SqlCeException(ex.Message, ex); }
            }
        }

        SqliteConnection Open()
        {
            string path = SqlCeConnection.FilePath(LocalConnectionString);
            if (!File.Exists(path)) throw new SqlCeException("The database file cannot be found. [ Data Source = " + path + " ]");
            return SqlCeConnection.OpenFile(path, SqliteOpenMode.ReadWrite);
        }

        public void Dispose() { }
    }
}
