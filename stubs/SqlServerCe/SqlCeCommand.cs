// Stand-in for System.Data.SqlServerCe (SQL Server Compact 3.5): command, parameters, data reader and data adapter.
// The SQL CE text is translated to SQLite by SqlStandIn.SqlDialect; values come back in the columns' declared types.
using System.Collections;
using System.Collections.Generic;
using System.Data.Common;
using System.Linq;
using Microsoft.Data.Sqlite;
using SqlStandIn;

namespace System.Data.SqlServerCe
{
    public enum ResultSetOptions { None = 0, Updatable = 1, Scrollable = 2, Sensitive = 4, Insensitive = 8 }

    public sealed class SqlCeCommand : DbCommand
    {
        SqlCeConnection connection;
        SqlCeTransaction transaction;
        SqliteCommand inner;
        readonly SqlCeParameterCollection parameters = new SqlCeParameterCollection();

        public SqlCeCommand() { }
        public SqlCeCommand(string commandText) { CommandText = commandText; }
        public SqlCeCommand(string commandText, SqlCeConnection connection) { CommandText = commandText; this.connection = connection; }

        public override string CommandText { get; set; }
        public override int CommandTimeout { get; set; }
        public override CommandType CommandType { get; set; } = CommandType.Text;
        public override bool DesignTimeVisible { get; set; }
        public override UpdateRowSource UpdatedRowSource { get; set; }
        public new SqlCeConnection Connection { get { return connection; } set { connection = value; } }
        public new SqlCeTransaction Transaction { get { return transaction; } set { transaction = value; } }
        public new SqlCeParameterCollection Parameters { get { return parameters; } }
        protected override DbConnection DbConnection { get { return connection; } set { connection = (SqlCeConnection)value; } }
        protected override DbTransaction DbTransaction { get { return transaction; } set { transaction = (SqlCeTransaction)value; } }
        protected override DbParameterCollection DbParameterCollection { get { return parameters; } }

        public override void Cancel() { }
        public override void Prepare() { }
        protected override DbParameter CreateDbParameter() { return new SqlCeParameter(); }
        protected override void Dispose(bool disposing) { if (disposing && inner != null) { inner.Dispose(); inner = null; } base.Dispose(disposing); }

        // rows changed, -1 for statements that change no rows (DDL, SET)
        public override int ExecuteNonQuery()
        {
            int affected = 0;
            Run(r => { do { } while (r.NextResult()); affected = r.RecordsAffected; });
            string first = (CommandText ?? "").TrimStart().Split(' ', '\t', '\r', '\n')[0].ToUpperInvariant();
            return first == "INSERT" || first == "UPDATE" || first == "DELETE" ? affected : -1;
        }

        public override object ExecuteScalar()
        {
            using (var r = (SqlCeDataReader)ExecuteDbDataReader(CommandBehavior.Default))
                return r.Read() ? r.GetValue(0) : null;
        }

        public new SqlCeDataReader ExecuteReader() { return (SqlCeDataReader)ExecuteDbDataReader(CommandBehavior.Default); }

        protected override DbDataReader ExecuteDbDataReader(CommandBehavior behavior)
        {
            SqlCeDataReader result = null;
            Run(r => result = new SqlCeDataReader(r));
            return result;
        }

        public SqlCeResultSet ExecuteResultSet(ResultSetOptions options)
        {
            SqlCeResultSet result = null;
            Run(r => result = new SqlCeResultSet(r, this, CommandText.Trim()));
            return result;
        }

        string SqliteText()
        {
            if (CommandType == CommandType.TableDirect) return "SELECT * FROM \"" + CommandText.Trim() + "\"";
            return SqlDialect.Translate(CommandText, connection.CaseSensitive);
        }

        void Run(Action<SqliteDataReader> use)
        {
            if (connection == null || connection.Inner == null) throw new InvalidOperationException("ExecuteReader requires an open and available Connection. The connection's current state is Closed.");
            try
            {
                string sql = SqliteText();
                SqliteTransaction tx = connection.Current == null ? null : connection.Current.Inner;
                if (CommandType == CommandType.Text && SqlDialect.AlterTable(connection.Inner, tx, CommandText, connection.CaseSensitive)) sql = "";
                if (sql.Trim().Length == 0) sql = "SELECT 1 WHERE 0";
                if (inner == null || inner.Connection != connection.Inner || inner.CommandText != sql)
                {
                    if (inner != null) inner.Dispose();
                    inner = connection.Inner.CreateCommand();
                    inner.CommandText = sql;
                }
                inner.Transaction = tx;
                inner.Parameters.Clear();
                foreach (SqlCeParameter p in parameters)
                    inner.Parameters.AddWithValue(SqlDialect.ParameterName(p.ParameterName), p.SqliteValue());
                using (var r = inner.ExecuteReader()) use(r);
            }
            catch (SqliteException ex) { throw new SqlCeException(SqlDialect.Message(ex.Message), ex); }
            catch (InvalidOperationException ex) when (ex.Message.StartsWith("Must add values")) { throw new SqlCeException(ex.Message, ex); }
        }
    }

    public sealed class SqlCeParameter : DbParameter
    {
        SqlDbType sqlDbType = SqlDbType.NVarChar;
        bool typed;

        public SqlCeParameter() { }
        public SqlCeParameter(string name, object value) { ParameterName = name; Value = value; }
        public SqlCeParameter(string name, SqlDbType dbType) { ParameterName = name; SqlDbType = dbType; }

        public override string ParameterName { get; set; }
        public override object Value { get; set; }
        public override int Size { get; set; }
        public override ParameterDirection Direction { get; set; } = ParameterDirection.Input;
        public override bool IsNullable { get; set; }
        public override string SourceColumn { get; set; }
        public override bool SourceColumnNullMapping { get; set; }
        public override DataRowVersion SourceVersion { get; set; } = DataRowVersion.Current;

        public SqlDbType SqlDbType { get { return sqlDbType; } set { sqlDbType = value; typed = true; } }
        public override DbType DbType
        {
            get { return new System.Data.SqlClient.SqlParameter { SqlDbType = sqlDbType }.DbType; }
            set { SqlDbType = new System.Data.SqlClient.SqlParameter { DbType = value }.SqlDbType; }
        }
        public override void ResetDbType() { sqlDbType = SqlDbType.NVarChar; typed = false; }

        internal object SqliteValue() { return SqlDialect.ToSqlite(Value, typed ? sqlDbType : (SqlDbType?)null); }
    }

    public sealed class SqlCeParameterCollection : DbParameterCollection
    {
        readonly List<SqlCeParameter> list = new List<SqlCeParameter>();

        public SqlCeParameter Add(SqlCeParameter value) { list.Add(value); return value; }
        public SqlCeParameter Add(string parameterName, object value) { return Add(new SqlCeParameter(parameterName, value)); }
        public SqlCeParameter Add(string parameterName, SqlDbType type) { return Add(new SqlCeParameter(parameterName, type)); }
        public SqlCeParameter AddWithValue(string parameterName, object value) { return Add(parameterName, value); }
        public new SqlCeParameter this[int index] { get { return list[index]; } set { list[index] = value; } }
        public new SqlCeParameter this[string name] { get { return list[IndexOf(name)]; } set { list[IndexOf(name)] = value; } }

        public override int Add(object value) { list.Add((SqlCeParameter)value); return list.Count - 1; }
        public override void AddRange(Array values) { foreach (object v in values) Add(v); }
        public override void Clear() { list.Clear(); }
        public override bool Contains(object value) { return list.Contains(value as SqlCeParameter); }
        public override bool Contains(string value) { return IndexOf(value) >= 0; }
        public override void CopyTo(Array array, int index) { ((ICollection)list).CopyTo(array, index); }
        public override int Count { get { return list.Count; } }
        public override IEnumerator GetEnumerator() { return list.GetEnumerator(); }
        protected override DbParameter GetParameter(int index) { return list[index]; }
        protected override DbParameter GetParameter(string parameterName) { return list[IndexOf(parameterName)]; }
        public override int IndexOf(object value) { return list.IndexOf(value as SqlCeParameter); }
        public override int IndexOf(string parameterName)
        {
            string n = SqlDialect.ParameterName(parameterName);
            return list.FindIndex(p => SqlDialect.ParameterName(p.ParameterName) == n);
        }
        public override void Insert(int index, object value) { list.Insert(index, (SqlCeParameter)value); }
        public override void Remove(object value) { list.Remove(value as SqlCeParameter); }
        public override void RemoveAt(int index) { list.RemoveAt(index); }
        public override void RemoveAt(string parameterName) { list.RemoveAt(IndexOf(parameterName)); }
        protected override void SetParameter(int index, DbParameter value) { list[index] = (SqlCeParameter)value; }
        protected override void SetParameter(string parameterName, DbParameter value) { list[IndexOf(parameterName)] = (SqlCeParameter)value; }
        public override object SyncRoot { get { return list; } }
        public override bool IsFixedSize { get { return false; } }
        public override bool IsReadOnly { get { return false; } }
        public override bool IsSynchronized { get { return false; } }
    }

    // Reads every result of the statement at once, so each column's type is known before the first row is read:
    // the declared SQL CE type of the column, or, for expressions, the type of the values.
    public class SqlCeDataReader : DbDataReader
    {
        readonly List<SqlDialect.Result> results = new List<SqlDialect.Result>();
        int current, row = -1;
        readonly int recordsAffected;
        bool closed;

        internal SqlCeDataReader(SqliteDataReader r)
        {
            do results.Add(SqlDialect.ReadResult(r)); while (r.NextResult());
            recordsAffected = r.RecordsAffected;
            while (results.Count > 1 && results[current].Names.Length == 0) current++;
        }

        SqlDialect.Result R { get { return results[current]; } }
        public override bool Read() { return ++row < R.Rows.Count; }
        public override bool NextResult()
        {
            while (++current < results.Count) if (results[current].Names.Length > 0) { row = -1; return true; }
            current = results.Count - 1; row = R.Rows.Count;
            return false;
        }
        public override void Close() { closed = true; }
        public override bool IsClosed { get { return closed; } }
        public override int Depth { get { return 0; } }
        public override int RecordsAffected { get { return recordsAffected; } }
        public override bool HasRows { get { return R.Rows.Count > 0; } }
        public override int FieldCount { get { return R.Names.Length; } }
        public override string GetName(int ordinal) { return R.Names[ordinal]; }
        public override int GetOrdinal(string name)
        {
            int i = Array.FindIndex(R.Names, n => string.Equals(n, name, StringComparison.OrdinalIgnoreCase));
            if (i < 0) throw new IndexOutOfRangeException(name);
            return i;
        }
        public override Type GetFieldType(int ordinal) { return R.Types[ordinal]; }
        public override string GetDataTypeName(int ordinal) { return R.Types[ordinal].Name; }
        public override object GetValue(int ordinal) { return R.Rows[row][ordinal]; }
        public override int GetValues(object[] values)
        {
            int n = Math.Min(values.Length, FieldCount);
            Array.Copy(R.Rows[row], values, n);
            return n;
        }
        public override bool IsDBNull(int ordinal) { return GetValue(ordinal) == DBNull.Value; }
        public override object this[int ordinal] { get { return GetValue(ordinal); } }
        public override object this[string name] { get { return GetValue(GetOrdinal(name)); } }
        public override bool GetBoolean(int ordinal) { return Convert.ToBoolean(GetValue(ordinal)); }
        public override byte GetByte(int ordinal) { return Convert.ToByte(GetValue(ordinal)); }
        public override char GetChar(int ordinal) { return Convert.ToChar(GetValue(ordinal)); }
        public override DateTime GetDateTime(int ordinal) { return Convert.ToDateTime(GetValue(ordinal)); }
        public override decimal GetDecimal(int ordinal) { return Convert.ToDecimal(GetValue(ordinal)); }
        public override double GetDouble(int ordinal) { return Convert.ToDouble(GetValue(ordinal)); }
        public override float GetFloat(int ordinal) { return Convert.ToSingle(GetValue(ordinal)); }
        public override Guid GetGuid(int ordinal) { object v = GetValue(ordinal); return v is Guid ? (Guid)v : new Guid(v.ToString()); }
        public override short GetInt16(int ordinal) { return Convert.ToInt16(GetValue(ordinal)); }
        public override int GetInt32(int ordinal) { return Convert.ToInt32(GetValue(ordinal)); }
        public override long GetInt64(int ordinal) { return Convert.ToInt64(GetValue(ordinal)); }
        public override string GetString(int ordinal) { return Convert.ToString(GetValue(ordinal)); }
        public override long GetBytes(int ordinal, long dataOffset, byte[] buffer, int bufferOffset, int length)
        {
            var b = (byte[])GetValue(ordinal);
            if (buffer == null) return b.Length;
            int n = (int)Math.Max(0, Math.Min(length, b.Length - dataOffset));
            Array.Copy(b, dataOffset, buffer, bufferOffset, n);
            return n;
        }
        public override long GetChars(int ordinal, long dataOffset, char[] buffer, int bufferOffset, int length)
        {
            string s = GetString(ordinal);
            if (buffer == null) return s.Length;
            int n = (int)Math.Max(0, Math.Min(length, s.Length - dataOffset));
            s.CopyTo((int)dataOffset, buffer, bufferOffset, n);
            return n;
        }
        public override IEnumerator GetEnumerator() { return new DbEnumerator(this); }
        public override DataTable GetSchemaTable()
        {
            var t = new DataTable("SchemaTable");
            t.Columns.Add("ColumnName", typeof(string));
            t.Columns.Add("ColumnOrdinal", typeof(int));
            t.Columns.Add("DataType", typeof(Type));
            t.Columns.Add("AllowDBNull", typeof(bool));
            for (int i = 0; i < FieldCount; i++) t.Rows.Add(GetName(i), i, GetFieldType(i), true);
            return t;
        }
    }

    public sealed class SqlCeDataAdapter : DbDataAdapter
    {
        public SqlCeDataAdapter() { }
        public SqlCeDataAdapter(SqlCeCommand selectCommand) { SelectCommand = selectCommand; }
        public new SqlCeCommand SelectCommand { get { return (SqlCeCommand)base.SelectCommand; } set { base.SelectCommand = value; } }
    }
}
