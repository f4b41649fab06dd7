// Stand-in for SQL Server Compact's INFORMATION_SCHEMA views: tables of an in-memory schema named
// information_schema, filled from the SQLite file's own schema each time a connection opens.
// Constraint names that SQLite does not keep are made up as PK_<table> and FK_<table>_<n>.
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace System.Data.SqlServerCe
{
    internal static class InformationSchema
    {
        /// <summary>
        /// The views hold only the columns the project reads. SQL CE's own INFORMATION_SCHEMA views
        /// have more, such as TABLE_CATALOG and TABLE_SCHEMA in COLUMNS.
        /// </summary>
        private const string Views =
            "ATTACH DATABASE ':memory:' AS information_schema;" +
            "CREATE TABLE information_schema.TABLES (TABLE_NAME nvarchar);" +
            "CREATE TABLE information_schema.COLUMNS (TABLE_NAME nvarchar, COLUMN_NAME nvarchar, ORDINAL_POSITION int, COLUMN_DEFAULT nvarchar, IS_NULLABLE nvarchar, DATA_TYPE nvarchar, CHARACTER_MAXIMUM_LENGTH int, NUMERIC_PRECISION smallint, NUMERIC_SCALE smallint, AUTOINC_SEED bigint, AUTOINC_INCREMENT bigint);" +
            "CREATE TABLE information_schema.TABLE_CONSTRAINTS (CONSTRAINT_NAME nvarchar, TABLE_NAME nvarchar, CONSTRAINT_TYPE nvarchar);" +
            "CREATE TABLE information_schema.KEY_COLUMN_USAGE (CONSTRAINT_NAME nvarchar, TABLE_NAME nvarchar, COLUMN_NAME nvarchar, ORDINAL_POSITION int);" +
            "CREATE TABLE information_schema.INDEXES (TABLE_NAME nvarchar, INDEX_NAME nvarchar, PRIMARY_KEY bit, [UNIQUE] bit, COLUMN_NAME nvarchar, ORDINAL_POSITION int);" +
            "CREATE TABLE information_schema.REFERENTIAL_CONSTRAINTS (CONSTRAINT_NAME nvarchar, CONSTRAINT_TABLE_NAME nvarchar, UNIQUE_CONSTRAINT_NAME nvarchar, UNIQUE_CONSTRAINT_TABLE_NAME nvarchar)";

        private class Key
        {
            public string Table, Name, Type;
            public string[] Columns;
        }

        internal static void Build(SqliteConnection cn)
        {
            Execute(cn, Views);
            List<string> tables = Read(cn, "SELECT name FROM main.sqlite_master WHERE type = 'table' AND name NOT LIKE 'sqlite!_%' ESCAPE '!'").Select(r => (string)r[0]).ToList();
            // The PRIMARY KEY and UNIQUE constraints that the foreign keys refer to.
            List<Key> keys = new List<Key>();
            foreach (string table in tables)
            {
                Execute(cn, "INSERT INTO information_schema.TABLES VALUES (@p0)", table);
                List<object[]> columns = Read(cn, "SELECT cid, name, type, [notnull], dflt_value, pk FROM pragma_table_info(@p0, 'main')", table);
                foreach (object[] column in columns)
                {
                    // SQL CE's type as declared: nvarchar(100), numeric(18,2), int IDENTITY(1,1).
                    string declared = Convert.ToString(column[2]);
                    Match type = Regex.Match(declared, @"^\s*(\w*)\s*(?:\(\s*(\d+)\s*(?:,\s*(\d+)\s*)?\))?");
                    Match identity = Regex.Match(declared, @"IDENTITY\s*\(\s*(-?\d+)\s*,\s*(-?\d+)\s*\)", RegexOptions.IgnoreCase);
                    bool scaled = type.Groups[3].Success;
                    // A primary key column counts as NO even without NOT NULL, because SQLite lets
                    // such a column hold NULL in an ordinary table while SQL CE does not.
                    // Precision and scale are filled only when a scale is written, so numeric(10)
                    // lands in CHARACTER_MAXIMUM_LENGTH with no precision, where SQL CE reports a
                    // NUMERIC_PRECISION of 10.
                    Execute(cn, "INSERT INTO information_schema.COLUMNS VALUES (@p0, @p1, @p2, @p3, @p4, @p5, @p6, @p7, @p8, @p9, @p10)",
                        table, column[1], Convert.ToInt32(column[0]) + 1, column[4],
                        Convert.ToInt32(column[3]) == 1 || Convert.ToInt32(column[5]) > 0 ? "NO" : "YES",
                        type.Groups[1].Value.ToLowerInvariant(),
                        type.Groups[2].Success && !scaled ? type.Groups[2].Value : null,
                        scaled ? type.Groups[2].Value : null,
                        scaled ? type.Groups[3].Value : null,
                        identity.Success ? identity.Groups[1].Value : null,
                        identity.Success ? identity.Groups[2].Value : null);
                }

                string[] primary = columns.Where(c => Convert.ToInt32(c[5]) > 0).OrderBy(c => Convert.ToInt32(c[5])).Select(c => (string)c[1]).ToArray();
                if (primary.Length > 0)
                {
                    keys.Add(AddConstraint(cn, table, "PK_" + table, "PRIMARY KEY", primary));
                }

                foreach (object[] index in Read(cn, "SELECT name, [unique], origin FROM pragma_index_list(@p0, 'main')", table))
                {
                    string[] indexColumns = Read(cn, "SELECT name FROM pragma_index_info(@p0, 'main') ORDER BY seqno", index[0]).Select(r => Convert.ToString(r[0])).ToArray();
                    bool isPrimary = (string)index[2] == "pk";
                    string name = isPrimary ? "PK_" + table : (string)index[0];
                    for (int i = 0; i < indexColumns.Length; i++)
                    {
                        Execute(cn, "INSERT INTO information_schema.INDEXES VALUES (@p0, @p1, @p2, @p3, @p4, @p5)", table, name, isPrimary, Convert.ToInt32(index[1]) == 1, indexColumns[i], i + 1);
                    }

                    if ((string)index[2] == "u")
                    {
                        keys.Add(AddConstraint(cn, table, name, "UNIQUE", indexColumns));
                    }
                }
            }

            foreach (string table in tables)
            {
                foreach (IGrouping<object, object[]> foreignKey in Read(cn, "SELECT id, [table], [from], [to] FROM pragma_foreign_key_list(@p0, 'main') ORDER BY id, seq", table).GroupBy(r => r[0]))
                {
                    string name = "FK_" + table + "_" + foreignKey.Key;
                    string referenced = (string)foreignKey.First()[1];
                    // Without its own columns a foreign key refers to the primary key.
                    string[] to = foreignKey.Select(r => r[3] as string).ToArray();
                    Key unique = keys.FirstOrDefault(k => string.Equals(k.Table, referenced, StringComparison.OrdinalIgnoreCase) &&
                        (to.Contains(null) ? k.Type == "PRIMARY KEY" : k.Columns.SequenceEqual(to, StringComparer.OrdinalIgnoreCase)));
                    AddConstraint(cn, table, name, "FOREIGN KEY", foreignKey.Select(r => (string)r[2]).ToArray());
                    Execute(cn, "INSERT INTO information_schema.REFERENTIAL_CONSTRAINTS VALUES (@p0, @p1, @p2, @p3)", name, table, unique?.Name, unique?.Table ?? referenced);
                }
            }

            // A statement that changes no rows, such as CREATE TABLE, reports SQLite's count of the
            // last INSERT, so the filling ends with one that changes none.
            Execute(cn, "DELETE FROM information_schema.TABLES WHERE 0");
        }

        private static Key AddConstraint(SqliteConnection cn, string table, string name, string type, string[] columns)
        {
            Execute(cn, "INSERT INTO information_schema.TABLE_CONSTRAINTS VALUES (@p0, @p1, @p2)", name, table, type);
            for (int i = 0; i < columns.Length; i++)
            {
                Execute(cn, "INSERT INTO information_schema.KEY_COLUMN_USAGE VALUES (@p0, @p1, @p2, @p3)", name, table, columns[i], i + 1);
            }
            return new Key { Table = table, Name = name, Type = type, Columns = columns };
        }

        private static void Execute(SqliteConnection cn, string sql, params object[] values)
        {
            using (SqliteCommand command = Command(cn, sql, values))
            {
                command.ExecuteNonQuery();
            }
        }

        private static List<object[]> Read(SqliteConnection cn, string sql, params object[] values)
        {
            List<object[]> rows = new List<object[]>();
            using (SqliteCommand command = Command(cn, sql, values))
            using (SqliteDataReader reader = command.ExecuteReader())
            {
                while (reader.Read())
                {
                    object[] row = new object[reader.FieldCount];
                    reader.GetValues(row);
                    rows.Add(row);
                }
            }
            return rows;
        }

        private static SqliteCommand Command(SqliteConnection cn, string sql, object[] values)
        {
            SqliteCommand command = new SqliteCommand(sql, cn);
            for (int i = 0; i < values.Length; i++)
            {
                command.Parameters.AddWithValue("@p" + i, values[i] ?? DBNull.Value);
            }
            return command;
        }
    }
}
