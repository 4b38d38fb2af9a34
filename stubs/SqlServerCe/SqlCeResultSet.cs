// Stand-in for System.Data.SqlServerCe (SQL Server Compact 3.5): updatable result set over a table (TableDirect).
using System.Collections.Generic;
using System.Linq;
using Microsoft.Data.Sqlite;

namespace System.Data.SqlServerCe
{
    public enum DbInsertOptions { KeepCurrentPosition = 0, PositionOnInsertedRow = 1 }

    public sealed class ResultSetView
    {
        internal ResultSetView(string[] columns) { Columns = columns; }
        public string[] Columns { get; set; }
    }

    public sealed class SqlCeResultSet : SqlCeDataReader
    {
        readonly SqlCeCommand command;
        readonly string table;

        internal SqlCeResultSet(SqliteDataReader r, SqlCeCommand command, string table) : base(r)
        {
            this.command = command;
            this.table = table;
            ResultSetView = new ResultSetView(Enumerable.Range(0, FieldCount).Select(GetName).ToArray());
        }

        public ResultSetView ResultSetView { get; private set; }

        public SqlCeUpdatableRecord CreateRecord() { return new SqlCeUpdatableRecord(ResultSetView.Columns); }

        public void Insert(SqlCeUpdatableRecord record, DbInsertOptions options)
        {
            var names = new List<string>();
            using (var cmd = new SqlCeCommand(null, command.Connection))
            {
                for (int i = 0; i < record.FieldCount; i++)
                {
                    if (!record.IsSet(i)) continue;
                    names.Add(record.GetName(i));
                    cmd.Parameters.Add("@P" + i, record.GetValue(i));
                }
                cmd.CommandText = "INSERT INTO " + table + " (" + string.Join(", ", names) + ") VALUES ("
                    + string.Join(", ", Enumerable.Range(0, record.FieldCount).Where(record.IsSet).Select(i => "@P" + i)) + ")";
                cmd.ExecuteNonQuery();
            }
        }
    }

    public sealed class SqlCeUpdatableRecord
    {
        readonly string[] names;
        readonly object[] values;
        readonly bool[] set;

        internal SqlCeUpdatableRecord(string[] names) { this.names = names; values = new object[names.Length]; set = new bool[names.Length]; }

        public int FieldCount { get { return names.Length; } }
        public string GetName(int ordinal) { return names[ordinal]; }
        public object GetValue(int ordinal) { return values[ordinal]; }
        public void SetValue(int ordinal, object value) { values[ordinal] = value; set[ordinal] = true; }
        internal bool IsSet(int ordinal) { return set[ordinal]; }
    }
}
