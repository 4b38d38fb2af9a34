// Stand-in for ErikEJ.SqlCe.SqlCeBulkCopy (bulk insert into a SQL Server Compact table), over the SqlServerCe stand-in.
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlServerCe;
using System.Linq;
using SqlStandIn;

namespace ErikEJ.SqlCe
{
    [Flags]
    public enum SqlCeBulkCopyOptions { Default = 0, KeepNulls = 2 }

    public sealed class SqlCeBulkCopy : IDisposable
    {
        readonly SqlCeConnection connection;
        readonly SqlCeBulkCopyOptions options;

        public SqlCeBulkCopy(SqlCeConnection connection, SqlCeBulkCopyOptions options) { this.connection = connection; this.options = options; }

        public string DestinationTableName { get; set; }

        // Columns are matched by name; identity columns get their values from the table. Without KeepNulls a null
        // takes the column's default value, if it has one.
        public void WriteToServer(DataTable table)
        {
            bool keepNulls = (options & SqlCeBulkCopyOptions.KeepNulls) != 0;
            var columns = new List<KeyValuePair<DataColumn, SqlDialect.ColumnInfo>>();
            foreach (var c in SqlDialect.Columns(connection.Inner, DestinationTableName, connection.Current == null ? null : connection.Current.Inner))
            {
                DataColumn source = table.Columns.Cast<DataColumn>().FirstOrDefault(s => string.Equals(s.ColumnName, c.Name, StringComparison.OrdinalIgnoreCase));
                if (source != null && !c.Identity) columns.Add(new KeyValuePair<DataColumn, SqlDialect.ColumnInfo>(source, c));
            }
            if (columns.Count == 0) return;
            string sql = "INSERT INTO \"" + DestinationTableName + "\" (" + string.Join(", ", columns.Select(c => "\"" + c.Value.Name + "\""))
                + ") VALUES (" + string.Join(", ", columns.Select((c, i) => keepNulls || c.Value.Default == null ? "@P" + i : "IFNULL(@P" + i + ", " + c.Value.Default + ")")) + ")";

            bool own = connection.Current == null;
            SqlCeTransaction tx = own ? connection.BeginTransaction() : connection.Current;
            try
            {
                using (var cmd = new SqlCeCommand(sql, connection))
                {
                    cmd.Transaction = tx;
                    for (int i = 0; i < columns.Count; i++) cmd.Parameters.Add("@P" + i, null);
                    foreach (DataRow row in table.Rows)
                    {
                        if (row.RowState == DataRowState.Deleted) continue;
                        for (int i = 0; i < columns.Count; i++) cmd.Parameters[i].Value = row[columns[i].Key];
                        cmd.ExecuteNonQuery();
                    }
                }
                if (own) tx.Commit();
            }
            catch
            {
                if (own && connection.Current == tx) tx.Rollback();
                throw;
            }
        }

        public void Dispose() { }
    }
}
