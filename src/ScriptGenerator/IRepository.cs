namespace ScriptGenerator
{
    using System.Data;

    /// <summary>
    /// The reads of one database that the script generator makes, one table at a time.
    /// </summary>
    public interface IRepository
    {
        /// <summary>The columns in their order, with SQL CE's INFORMATION_SCHEMA.COLUMNS names.</summary>
        DataTable GetColumns(string tableName);

        DataTable GetTableData(string tableName);

        /// <summary>CONSTRAINT_NAME and COLUMN_NAME, the key's columns in order.</summary>
        DataTable GetPrimaryKey(string tableName);

        /// <summary>INDEX_NAME, UNIQUE and COLUMN_NAME of the indexes other than the primary key.</summary>
        DataTable GetIndexes(string tableName);

        /// <summary>CONSTRAINT_NAME, COLUMN_NAME, and the UNIQUE_CONSTRAINT_TABLE_NAME and UNIQUE_COLUMN_NAME referred to.</summary>
        DataTable GetForeignKeys(string tableName);
    }
}
