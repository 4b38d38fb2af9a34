// Stand-in for Microsoft SQL Server's system catalog: sysobjects, syscolumns, systypes, sysindexes, sysindexkeys,
// sys.tables and sys.objects, computed per connection (temp tables) from the
// SQLite schema, with SQL Server's type codes and lengths; a primary key is index 1, "PK_<table>", status 2066.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using Microsoft.Data.Sqlite;
using SqlStandIn;

namespace SqlServerStub
{
    sealed class Catalog
    {
        static int generation;
        public static void Changed() { Interlocked.Increment(ref generation); }

        readonly SqliteConnection conn;
        long builtVersion = -1;
        int builtGeneration = -1;

        public Catalog(SqliteConnection conn) { this.conn = conn; }

        public void Invalidate() { builtVersion = -1; }

        static readonly string[] Ddl =
        {
            "STUB_SYSOBJECTS (name TEXT COLLATE NOCASE, id INT, xtype TEXT COLLATE NOCASE, type TEXT COLLATE NOCASE, uid SMALLINT, parent_obj INT, crdate DATETIME, refdate DATETIME)",
            "STUB_SYSCOLUMNS (name TEXT COLLATE NOCASE, id INT, xtype TINYINT, xusertype SMALLINT, length SMALLINT, xprec TINYINT, xscale TINYINT, colid SMALLINT, colstat SMALLINT, isnullable INT, prec SMALLINT, scale INT)",
            "STUB_SYSTYPES (name TEXT COLLATE NOCASE, xtype TINYINT, xusertype SMALLINT, length SMALLINT, xprec TINYINT, xscale TINYINT, prec SMALLINT, scale TINYINT)",
            "STUB_SYSINDEXES (id INT, indid SMALLINT, name TEXT COLLATE NOCASE, status INT, groupid SMALLINT, keycnt SMALLINT)",
            "STUB_SYSINDEXKEYS (id INT, indid SMALLINT, colid SMALLINT, keyno SMALLINT)",
            "STUB_SYS_TABLES (name TEXT COLLATE NOCASE, object_id INT, schema_id INT, type TEXT COLLATE NOCASE, type_desc TEXT, create_date DATETIME, modify_date DATETIME)",
            "STUB_SYS_OBJECTS (name TEXT COLLATE NOCASE, object_id INT, schema_id INT, type TEXT COLLATE NOCASE, type_desc TEXT, create_date DATETIME, modify_date DATETIME)"
        };

        // name, xtype, length, precision, scale
        static readonly object[][] Types =
        {
            new object[] { "image", 34, 16, 0, 0 }, new object[] { "text", 35, 16, 0, 0 }, new object[] { "uniqueidentifier", 36, 16, 0, 0 },
            new object[] { "date", 40, 3, 10, 0 }, new object[] { "datetime2", 42, 8, 27, 7 }, new object[] { "tinyint", 48, 1, 3, 0 },
            new object[] { "smallint", 52, 2, 5, 0 }, new object[] { "int", 56, 4, 10, 0 }, new object[] { "smalldatetime", 58, 4, 16, 0 },
            new object[] { "real", 59, 4, 24, 0 }, new object[] { "money", 60, 8, 19, 4 }, new object[] { "datetime", 61, 8, 23, 3 },
            new object[] { "float", 62, 8, 53, 0 }, new object[] { "ntext", 99, 16, 0, 0 }, new object[] { "bit", 104, 1, 1, 0 },
            new object[] { "decimal", 106, 17, 38, 38 }, new object[] { "numeric", 108, 17, 38, 38 }, new object[] { "smallmoney", 122, 4, 10, 4 },
            new object[] { "bigint", 127, 8, 19, 0 }, new object[] { "varbinary", 165, 8000, 0, 0 }, new object[] { "varchar", 167, 8000, 0, 0 },
            new object[] { "binary", 173, 8000, 0, 0 }, new object[] { "char", 175, 8000, 0, 0 }, new object[] { "nvarchar", 231, 8000, 0, 0 },
            new object[] { "nchar", 239, 8000, 0, 0 }
        };

        public void Ensure()
        {
            long version = Convert.ToInt64(Scalar("PRAGMA main.schema_version"));
            int gen = generation;
            if (version == builtVersion && gen == builtGeneration) return;
            bool own = SQLitePCL.raw.sqlite3_get_autocommit(conn.Handle) != 0;
            if (own) Exec("BEGIN IMMEDIATE");
            try { Build(); if (own) Exec("COMMIT"); }
            catch { if (own) Exec("ROLLBACK"); throw; }
            builtVersion = version;
            builtGeneration = gen;
        }

        void Build()
        {
            foreach (string d in Ddl)
            {
                Exec("DROP TABLE IF EXISTS temp." + d.Substring(0, d.IndexOf(' ')));
                Exec("CREATE TEMP TABLE " + d);
            }
            foreach (object[] t in Types) Exec("INSERT INTO temp.STUB_SYSTYPES VALUES ($1, $2, $2, $3, $4, $5, $4, $5)", t);
            Exec("INSERT INTO temp.STUB_SYSTYPES VALUES ('sysname', 231, 256, 256, 0, 0, 0, 0)");

            string now = Functions.Now();
            var objects = Rows("SELECT rowid, name, type FROM main.sqlite_master WHERE type IN ('table', 'view') AND name NOT LIKE 'sqlite!_%' ESCAPE '!' AND name NOT LIKE 'STUB!_%' ESCAPE '!' ORDER BY rowid");
            foreach (object[] o in objects) Exec("INSERT OR IGNORE INTO main.STUB_OBJECTS (NAME, CRDATE, MODIFY_DATE) VALUES ($1, $2, $2)", o[1], now);
            var dates = Rows("SELECT NAME, CRDATE, MODIFY_DATE FROM main.STUB_OBJECTS").ToDictionary(r => (string)r[0], r => r, StringComparer.OrdinalIgnoreCase);
            foreach (object[] o in objects)
            {
                long id = (long)o[0];
                string name = (string)o[1];
                bool table = (string)o[2] == "table";
                object[] dt = dates[name];
                string x = table ? "U" : "V";
                Exec("INSERT INTO temp.STUB_SYSOBJECTS VALUES ($1, $2, $3, $3, 1, 0, $4, $4)", name, id, x, dt[1]);
                Exec("INSERT INTO temp.STUB_SYS_OBJECTS VALUES ($1, $2, 1, $3, $4, $5, $6)", name, id, x, table ? "USER_TABLE" : "VIEW", dt[1], dt[2]);
                if (table) Exec("INSERT INTO temp.STUB_SYS_TABLES VALUES ($1, $2, 1, 'U', 'USER_TABLE', $3, $4)", name, id, dt[1], dt[2]);
                Columns(id, name, table);
            }
            foreach (object[] p in Rows("SELECT rowid, NAME FROM main.STUB_PROCEDURES"))
            {
                Exec("INSERT INTO temp.STUB_SYSOBJECTS VALUES ($1, $2, 'P', 'P', 1, 0, $3, $3)", p[1], 1000000 + (long)p[0], now);
                Exec("INSERT INTO temp.STUB_SYS_OBJECTS VALUES ($1, $2, 1, 'P', 'SQL_STORED_PROCEDURE', $3, $3)", p[1], 1000000 + (long)p[0], now);
            }
        }

        void Columns(long id, string table, bool isTable)
        {
            var info = Rows("SELECT cid, name, type, \"notnull\", dflt_value, pk FROM pragma_table_info($1)", table);
            var identity = new HashSet<string>(isTable ? SqlDialect.Columns(conn, table).Where(c => c.Identity).Select(c => c.Name) : new string[0], StringComparer.OrdinalIgnoreCase);
            foreach (object[] c in info)
            {
                int colid = (int)(long)c[0] + 1;
                string col = (string)c[1];
                bool ident = identity.Contains(col);
                object[] t = Code((string)c[2]);
                int xtype = (int)t[1], length = (int)t[2], prec = (int)t[3], scale = (int)t[4];
                Exec("INSERT INTO temp.STUB_SYSCOLUMNS VALUES ($1, $2, $3, $3, $4, $5, $6, $7, $8, $9, $5, $6)",
                    col, id, xtype, length, prec, scale, colid, ident ? 1 : 0, (long)c[3] == 0 ? 1 : 0);
            }
            if (!isTable) return;
            var pk = info.Where(c => (long)c[5] > 0).OrderBy(c => (long)c[5]).ToList();
            int indid = 1;
            if (pk.Count > 0)
            {
                Exec("INSERT INTO temp.STUB_SYSINDEXES VALUES ($1, 1, $2, 2066, 1, $3)", id, "PK_" + table, pk.Count);
                for (int k = 0; k < pk.Count; k++) Exec("INSERT INTO temp.STUB_SYSINDEXKEYS VALUES ($1, 1, $2, $3)", id, (long)pk[k][0] + 1, k + 1);
            }
            foreach (object[] ix in Rows("SELECT name, \"unique\", origin FROM pragma_index_list($1) ORDER BY seq DESC", table))
            {
                if ((string)ix[2] == "pk") continue;
                indid++;
                string name = (string)ix[2] == "u" ? "UQ_" + table + "_" + indid : ((string)ix[0]).Substring(((string)ix[0]).IndexOf('.') + 1);
                var keys = Rows("SELECT seqno, cid FROM pragma_index_info($1) ORDER BY seqno", ix[0]);
                Exec("INSERT INTO temp.STUB_SYSINDEXES VALUES ($1, $2, $3, $4, 1, $5)", id, indid, name, (long)ix[1] == 1 ? 2 : 0, keys.Count);
                foreach (object[] k in keys) Exec("INSERT INTO temp.STUB_SYSINDEXKEYS VALUES ($1, $2, $3, $4)", id, indid, (long)k[1] + 1, (long)k[0] + 1);
            }
        }

        /// <summary>SQL Server type name, code, length (bytes), precision and scale of a declared column type.</summary>
        static object[] Code(string decl)
        {
            string d = (decl ?? "").Trim().ToUpperInvariant();
            int p = d.IndexOf('(');
            string name = (p < 0 ? d : d.Substring(0, p)).Trim();
            string[] args = p < 0 ? new string[0] : d.Substring(p + 1).TrimEnd(')', ' ').Split(',');
            int a0, a1 = 0;
            if (args.Length == 0 || !int.TryParse(args[0].Trim(), out a0)) a0 = -1;
            if (args.Length > 1) int.TryParse(args[1].Trim(), out a1);
            if (name == "INTEGER") name = "INT";
            if (name == "DOUBLE") name = "FLOAT";
            object[] t = Types.FirstOrDefault(x => ((string)x[0]).ToUpperInvariant() == name);
            if (t == null) return new object[] { "nvarchar", 231, 8000, 0, 0 };
            int xtype = (int)t[1];
            switch (xtype)
            {
                case 231: case 239: return new object[] { t[0], xtype, a0 > 0 ? 2 * a0 : a0 == -1 && args.Length > 0 ? -1 : 2, 0, 0 };
                case 167: case 175: case 165: case 173: return new object[] { t[0], xtype, a0 > 0 ? a0 : args.Length > 0 ? -1 : 1, 0, 0 };
                case 106: case 108:
                    {
                        int prec = a0 > 0 ? a0 : 18;
                        return new object[] { t[0], xtype, prec <= 9 ? 5 : prec <= 19 ? 9 : prec <= 28 ? 13 : 17, prec, a1 };
                    }
            }
            return t;
        }

        object Scalar(string sql)
        {
            using (var cmd = conn.CreateCommand()) { cmd.CommandText = sql; return cmd.ExecuteScalar(); }
        }

        void Exec(string sql, params object[] values)
        {
            using (var cmd = conn.CreateCommand())
            {
                cmd.CommandText = sql;
                for (int i = 0; i < values.Length; i++) cmd.Parameters.AddWithValue("$" + (i + 1), values[i] ?? DBNull.Value);
                cmd.ExecuteNonQuery();
            }
        }

        List<object[]> Rows(string sql, params object[] values)
        {
            var list = new List<object[]>();
            using (var cmd = conn.CreateCommand())
            {
                cmd.CommandText = sql;
                for (int i = 0; i < values.Length; i++) cmd.Parameters.AddWithValue("$" + (i + 1), values[i]);
                using (SqliteDataReader r = cmd.ExecuteReader())
                    while (r.Read())
                    {
                        var row = new object[r.FieldCount];
                        for (int i = 0; i < row.Length; i++) row[i] = r.IsDBNull(i) ? null : r.GetValue(i);
                        list.Add(row);
                    }
            }
            return list;
        }
    }
}
