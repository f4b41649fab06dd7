/*
 * Reads the schema and rows of one SQL CE database. Each public method passes one fixed query to
 * Fill, which opens a connection, fills a DataTable and closes the connection again, so nothing
 * stays open between calls and each returned table is disconnected. Table names reach the schema
 * queries as the @table parameter. Generator reads these results by the column names chosen here.
 */
namespace ScriptGenerator
{
    using System.Data;
    using System.Data.SqlServerCe;

    /// <summary>
    /// Reads one SQL CE database through its INFORMATION_SCHEMA views.
    /// </summary>
    public class DBRepository : IRepository
    {
        /// <summary>
        /// Only the string is kept; each call opens its own connection with it.
        /// </summary>
        private readonly string connectionString;

        public DBRepository(string connectionString)
        {
            this.connectionString = connectionString;
        }

        public DataTable GetColumns(string tableName)
        {
            // AUTOINC_SEED and AUTOINC_INCREMENT carry a column's identity settings, and
            // CHARACTER_MAXIMUM_LENGTH its size; Generator writes them into each column
            // definition.
            return this.Fill("SELECT COLUMN_NAME, DATA_TYPE, CHARACTER_MAXIMUM_LENGTH, NUMERIC_PRECISION, NUMERIC_SCALE, AUTOINC_SEED, AUTOINC_INCREMENT, IS_NULLABLE, COLUMN_DEFAULT " +
                             "FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = @table ORDER BY ORDINAL_POSITION", tableName);
        }

        public DataTable GetTableData(string tableName)
        {
            // A table name cannot be a parameter in FROM, so it is quoted into the text and Fill
            // is given null so that it adds no parameter.
            return this.Fill("SELECT * FROM " + Helper.QuoteName(tableName), null);
        }

        public DataTable GetPrimaryKey(string tableName)
        {
            // One row per key column, in key order; the caller groups the rows by CONSTRAINT_NAME.
            return this.Fill("SELECT c.CONSTRAINT_NAME, u.COLUMN_NAME FROM INFORMATION_SCHEMA.TABLE_CONSTRAINTS AS c " +
                             "INNER JOIN INFORMATION_SCHEMA.KEY_COLUMN_USAGE AS u ON c.CONSTRAINT_NAME = u.CONSTRAINT_NAME AND c.TABLE_NAME = u.TABLE_NAME " +
                             "WHERE c.CONSTRAINT_TYPE = 'PRIMARY KEY' AND c.TABLE_NAME = @table ORDER BY u.ORDINAL_POSITION", tableName);
        }

        public DataTable GetIndexes(string tableName)
        {
            // PRIMARY_KEY = 0 leaves out the index behind the primary key, which GetPrimaryKey
            // already returns; each index gives one row per column.
            return this.Fill("SELECT INDEX_NAME, [UNIQUE], COLUMN_NAME FROM INFORMATION_SCHEMA.INDEXES " +
                             "WHERE PRIMARY_KEY = 0 AND TABLE_NAME = @table ORDER BY INDEX_NAME, ORDINAL_POSITION", tableName);
        }

        public DataTable GetForeignKeys(string tableName)
        {
            // The referred columns are those of the key that the constraint refers to, paired by position.
            return this.Fill("SELECT r.CONSTRAINT_NAME, f.COLUMN_NAME, r.UNIQUE_CONSTRAINT_TABLE_NAME, u.COLUMN_NAME AS UNIQUE_COLUMN_NAME " +
                             "FROM INFORMATION_SCHEMA.REFERENTIAL_CONSTRAINTS AS r " +
                             "INNER JOIN INFORMATION_SCHEMA.KEY_COLUMN_USAGE AS f ON f.CONSTRAINT_NAME = r.CONSTRAINT_NAME AND f.TABLE_NAME = r.CONSTRAINT_TABLE_NAME " +
                             "INNER JOIN INFORMATION_SCHEMA.KEY_COLUMN_USAGE AS u ON u.CONSTRAINT_NAME = r.UNIQUE_CONSTRAINT_NAME AND u.TABLE_NAME = r.UNIQUE_CONSTRAINT_TABLE_NAME AND u.ORDINAL_POSITION = f.ORDINAL_POSITION " +
                             "WHERE r.CONSTRAINT_TABLE_NAME = @table ORDER BY r.CONSTRAINT_NAME, f.ORDINAL_POSITION", tableName);
        }

        private DataTable Fill(string query, string tableName)
        {
            DataTable table = new DataTable();
            using (SqlCeConnection cn = new SqlCeConnection(this.connectionString))
            using (SqlCeCommand command = new SqlCeCommand(query, cn))
            {
                if (tableName != null)
                {
                    command.Parameters.AddWithValue("@table", tableName);
                }
                cn.Open();
                // The adapter fills through the open connection; both usings dispose the command
                // and connection afterwards, and the filled table stays usable.
                new SqlCeDataAdapter(command).Fill(table);
            }
            return table;
        }
    }
}
