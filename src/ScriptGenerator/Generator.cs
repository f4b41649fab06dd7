/*
 * Builds an SQL script for a fixed list of tables read through an IRepository. Each public
 * Generate method loops over all tables and appends its statements to one shared buffer through
 * AddStatement, so the order of calls is the order of the script; GeneratedScript returns the text
 * built so far. GenerateTables also sets the sqlServer flag that AddStatement reads, so statements
 * added before it end with ';'. Calling GenerateTables before the data and key methods puts each
 * CREATE TABLE ahead of the statements that use its table.
 */
namespace ScriptGenerator
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Globalization;
    using System.Linq;
    using System.Text;

    /// <summary>
    /// Builds a script of the chosen tables: each Generate call adds its statements in turn.
    /// </summary>
    public class Generator
    {
        private readonly IRepository repository;
        private readonly List<string> tableNames;
        /// <summary>
        /// Shared by all Generate calls; nothing clears it, so repeated calls add repeated
        /// statements.
        /// </summary>
        private readonly StringBuilder script = new StringBuilder();
        /// <summary>
        /// Set only by GenerateTables and false until then.
        /// </summary>
        private bool sqlServer;

        public Generator(IRepository repository, List<string> tableNames)
        {
            this.repository = repository;
            this.tableNames = tableNames;
        }

        public string GeneratedScript
        {
            get { return this.script.ToString(); }
        }

        /// <summary>
        /// Also chooses the target: SQL Server's tools split a script on GO lines, SQL CE's on ';'.
        /// </summary>
        public void GenerateTables(bool sqlServer)
        {
            this.sqlServer = sqlServer;
            foreach (string table in this.tableNames)
            {
                // One definition string per column, in the repository's column order.
                List<string> columns = new List<string>();
                foreach (DataRow column in this.repository.GetColumns(table).Rows)
                {
                    string type = column["DATA_TYPE"].ToString();
                    StringBuilder definition = new StringBuilder(Helper.QuoteName(column["COLUMN_NAME"].ToString()) + " " + type);
                    if (type == "numeric")
                    {
                        // Only numeric gets precision and scale: precision 18 and scale 2 give
                        // numeric(18,2).
                        definition.AppendFormat("({0},{1})", column["NUMERIC_PRECISION"], column["NUMERIC_SCALE"]);
                    }
                    else if (column["CHARACTER_MAXIMUM_LENGTH"] != DBNull.Value && type != "ntext" && type != "image")
                    {
                        // A length of 100 on nvarchar gives nvarchar(100); ntext and image get no
                        // length even when one is reported.
                        definition.AppendFormat("({0})", column["CHARACTER_MAXIMUM_LENGTH"]);
                    }

                    if (column["AUTOINC_SEED"] != DBNull.Value)
                    {
                        // A seed of 1 and an increment of 1 give IDENTITY(1,1).
                        definition.AppendFormat(" IDENTITY({0},{1})", column["AUTOINC_SEED"], column["AUTOINC_INCREMENT"]);
                    }

                    // Any IS_NULLABLE value other than YES gives NOT NULL.
                    definition.Append(column["IS_NULLABLE"].ToString() == "YES" ? " NULL" : " NOT NULL");
                    if (column["COLUMN_DEFAULT"] != DBNull.Value)
                    {
                        // The stored default text is written as it is, inside parentheses.
                        definition.AppendFormat(" DEFAULT ({0})", column["COLUMN_DEFAULT"]);
                    }
                    columns.Add(definition.ToString());
                }

                string separator = "," + Environment.NewLine + "    ";
                // Gives CREATE TABLE name (, then each definition on its own line indented four
                // spaces and separated by commas, then ) on a line of its own.
                this.AddStatement(string.Format("CREATE TABLE {0} ({1}    {2}{1})", Helper.QuoteName(table), Environment.NewLine, string.Join(separator, columns)));
            }
        }

        public void GenerateTableContent()
        {
            foreach (string table in this.tableNames)
            {
                DataTable data = this.repository.GetTableData(table);
                // Names are taken from the result's columns, so each INSERT lists them in the
                // order returned.
                string columns = string.Join(", ", data.Columns.Cast<DataColumn>().Select(column => Helper.QuoteName(column.ColumnName)));
                foreach (DataRow row in data.Rows)
                {
                    // One INSERT per row; an empty table adds no statement.
                    this.AddStatement(string.Format("INSERT INTO {0} ({1}) VALUES ({2})", Helper.QuoteName(table), columns, string.Join(", ", row.ItemArray.Select(Literal))));
                }
            }
        }

        public void GeneratePrimaryKeys()
        {
            foreach (string table in this.tableNames)
            {
                // A key over two columns gives two rows with one name, which become one statement
                // listing both columns.
                foreach (IGrouping<string, DataRow> key in Group(this.repository.GetPrimaryKey(table), "CONSTRAINT_NAME"))
                {
                    this.AddStatement(string.Format("ALTER TABLE {0} ADD CONSTRAINT {1} PRIMARY KEY ({2})", Helper.QuoteName(table), Helper.QuoteName(key.Key), Names(key, "COLUMN_NAME")));
                }
            }
        }

        public void GenerateIndex()
        {
            foreach (string table in this.tableNames)
            {
                foreach (IGrouping<string, DataRow> index in Group(this.repository.GetIndexes(table), "INDEX_NAME"))
                {
                    // UNIQUE is the same on every row of an index, so the first row decides.
                    this.AddStatement(string.Format("CREATE {0}INDEX {1} ON {2} ({3})", Convert.ToBoolean(index.First()["UNIQUE"]) ? "UNIQUE " : string.Empty, Helper.QuoteName(index.Key), Helper.QuoteName(table), Names(index, "COLUMN_NAME")));
                }
            }
        }

        public void GenerateForeignKeys()
        {
            foreach (string table in this.tableNames)
            {
                foreach (IGrouping<string, DataRow> key in Group(this.repository.GetForeignKeys(table), "CONSTRAINT_NAME"))
                {
                    // The referred table comes from the first row, and the referred columns keep
                    // the order in which the query paired them.
                    this.AddStatement(string.Format("ALTER TABLE {0} ADD CONSTRAINT {1} FOREIGN KEY ({2}) REFERENCES {3} ({4})", Helper.QuoteName(table), Helper.QuoteName(key.Key), Names(key, "COLUMN_NAME"),
                        Helper.QuoteName(key.First()["UNIQUE_CONSTRAINT_TABLE_NAME"].ToString()), Names(key, "UNIQUE_COLUMN_NAME")));
                }
            }
        }

        private void AddStatement(string statement)
        {
            // With sqlServer each statement is followed by a line holding GO; otherwise it ends
            // with ';'.
            this.script.AppendLine(this.sqlServer ? statement + Environment.NewLine + "GO" : statement + ";");
        }

        private static IEnumerable<IGrouping<string, DataRow>> Group(DataTable table, string column)
        {
            // GroupBy keeps groups in first-seen order and rows in their original order, so the
            // ORDER BY of each query survives.
            return table.Rows.Cast<DataRow>().GroupBy(row => row[column].ToString());
        }

        private static string Names(IEnumerable<DataRow> rows, string column)
        {
            // Rows for columns a and b give their quoted names joined as "a, b".
            return string.Join(", ", rows.Select(row => Helper.QuoteName(row[column].ToString())));
        }

        /// <summary>
        /// A value as an SQL literal: text quoted with quotes doubled, numbers and dates in invariant
        /// form, binary as 0x....
        /// </summary>
        private static string Literal(object value)
        {
            // DBNull is checked first, so a missing value never reaches the type tests below.
            if (value == DBNull.Value)
            {
                return "NULL";
            }
            if (value is bool)
            {
                // Booleans become 1 or 0.
                return (bool)value ? "1" : "0";
            }
            if (value is DateTime)
            {
                // Milliseconds are kept, and the invariant culture makes the text independent of
                // the machine's settings.
                return "'" + ((DateTime)value).ToString("yyyy-MM-dd HH:mm:ss.fff", CultureInfo.InvariantCulture) + "'";
            }
            if (value is byte[])
            {
                // Bytes 0A and FF give 0x0AFF; an empty array gives just 0x.
                return "0x" + BitConverter.ToString((byte[])value).Replace("-", string.Empty);
            }
            if (value is string || value is Guid)
            {
                return "'" + value.ToString().Replace("'", "''") + "'";
            }
            // Remaining values, such as numbers, are written unquoted in invariant form, so 1.5
            // never turns into 1,5.
            return Convert.ToString(value, CultureInfo.InvariantCulture);
        }
    }
}
