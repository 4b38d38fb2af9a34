// Stand-in for System.Data.SqlServerCe.SqlCeRemoteDataAccess (RDA): Pull runs the select on the SQL Server named in the
// OLE DB connection string (through System.Data.SqlClient instead of the IIS agent) and copies the result into a new
// local table.
using System.Collections.Generic;
using System.Data.Common;
using System.Data.SqlClient;
using System.Linq;

namespace System.Data.SqlServerCe
{
    public enum RdaTrackOption { TrackingOff = 0, TrackingOn = 1, TrackingOnWithIndexes = 2, TrackingOffWithIndexes = 3 }

    public sealed class SqlCeRemoteDataAccess : IDisposable
    {
        public string InternetUrl { get; set; }
        public string LocalConnectionString { get; set; }

        public void Pull(string localTableName, string sqlSelectString, string oleDBConnectionString, RdaTrackOption trackOption)
        {
            var ole = new DbConnectionStringBuilder { ConnectionString = oleDBConnectionString };
            var sql = new SqlConnectionStringBuilder();
            foreach (string key in new[] { "Data Source", "Initial Catalog", "User Id", "Password" })
            {
                object v;
                if (ole.TryGetValue(key, out v)) sql[key] = v;
            }
            if (!ole.ContainsKey("User Id")) sql.IntegratedSecurity = true;

            using (var server = new SqlConnection(sql.ConnectionString))
            using (var local = new SqlCeConnection(LocalConnectionString))
            {
                server.Open();
                local.Open();
                using (var select = new SqlCommand(sqlSelectString, server))
                using (var reader = select.ExecuteReader())
                {
                    var schema = reader.GetSchemaTable();
                    var columns = schema.Rows.Cast<DataRow>().ToList();
                    var defs = columns.Select(c => "\"" + c["ColumnName"] + "\" " + CeType(c)).ToList();
                    using (var create = new SqlCeCommand("CREATE TABLE \"" + localTableName + "\" (" + string.Join(", ", defs) + ")", local))
                        create.ExecuteNonQuery();

                    var tx = local.BeginTransaction();
                    try
                    {
                        using (var insert = new SqlCeCommand("INSERT INTO \"" + localTableName + "\" ("
                            + string.Join(", ", columns.Select(c => "\"" + c["ColumnName"] + "\"")) + ") VALUES ("
                            + string.Join(", ", columns.Select((c, i) => "@P" + i)) + ")", local))
                        {
                            insert.Transaction = tx;
                            for (int i = 0; i < columns.Count; i++) insert.Parameters.Add("@P" + i, null);
                            while (reader.Read())
                            {
                                for (int i = 0; i < columns.Count; i++) insert.Parameters[i].Value = reader.GetValue((int)columns[i]["ColumnOrdinal"]);
                                insert.ExecuteNonQuery();
                            }
                        }
                        tx.Commit();
                    }
                    catch { if (tx.Connection != null) tx.Rollback(); throw; }
                }
            }
        }

        // The SQL CE type RDA gives a server column (CE has only the national character types).
        static string CeType(DataRow c)
        {
            string type = Convert.ToString(c["DataTypeName"]).ToLowerInvariant();
            int size = Convert.ToInt32(c["ColumnSize"]);
            string identity = c["IsIdentity"] is bool && (bool)c["IsIdentity"] ? " IDENTITY(1,1)" : "";
            switch (type)
            {
                case "varchar": case "nvarchar": return size > 4000 || size <= 0 ? "ntext" : "nvarchar(" + size + ")";
                case "char": case "nchar": return size > 4000 ? "ntext" : "nchar(" + size + ")";
                case "text": case "ntext": case "xml": return "ntext";
                case "smalldatetime": case "date": case "datetime2": return "datetime";
                case "decimal": case "numeric": return "numeric(" + c["NumericPrecision"] + "," + c["NumericScale"] + ")" + identity;
                case "varbinary": case "binary": return size > 8000 || size <= 0 ? "image" : type + "(" + size + ")";
                case "timestamp": return "rowversion";
                case "sql_variant": return "ntext";
                default: return type + identity;
            }
        }

        public void Dispose() { }
    }
}
