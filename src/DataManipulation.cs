/*
 * A form that builds INSERT statements for one table from rows typed into a grid. The caller sets
 * TableName, ConnectionString and Operation before showing it, because the Load handler reads them
 * to make one grid column per table column, in the schema's column order. OK turns every row
 * holding a value into one INSERT statement, stores the text in Query and sets DialogResult to OK.
 * Cancel leaves Query unset.
 */
namespace CEQuery
{
    using System;
    using System.Data;
    using System.Linq;
    using System.Text;
    using System.Windows.Forms;

    /// <summary>
    /// INSERT is the only operation, so the title always begins with it.
    /// </summary>
    public enum DataOperation
    {
        INSERT
    }

    public partial class DataManipulation : Form
    {
        public DataManipulation()
        {
            this.InitializeComponent();
        }

        public string TableName { get; set; }

        public DataOperation Operation { get; set; }

        public string ConnectionString { get; set; }

        public string Query { get; private set; }

        private void DataManipulation_Load(object sender, EventArgs e)
        {
            // The enum value prints as its name, so a table named Orders gives the title "INSERT
            // Orders".
            this.Text = this.Operation + " " + this.TableName;
            // GetColumns opens and closes its own connection and returns rows in ORDINAL_POSITION
            // order, so the grid's columns follow the table's.
            DataTable columns = new global::ScriptGenerator.DBRepository(this.ConnectionString).GetColumns(this.TableName);

            // The column's Tag keeps its type, which decides how its values are written.
            foreach (DataRow row in columns.Rows)
            {
                // The column name is used as both the grid column's name and its header; Add
                // returns the new column's index, which the next line uses.
                int index = this.dgData.Columns.Add(row["COLUMN_NAME"].ToString(), row["COLUMN_NAME"].ToString());
                this.dgData.Columns[index].Tag = row["DATA_TYPE"].ToString();
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // A row counts once a value is typed in it; Mono's grid keeps rows that were only entered.
            DataGridViewRow[] rows = this.dgData.Rows.Cast<DataGridViewRow>().Where(row => !row.IsNewRow && row.Cells.Cast<DataGridViewCell>().Any(cell => Convert.ToString(cell.Value) != string.Empty)).ToArray();
            // With no filled row, DialogResult stays unset and the form stays open for more input.
            if (rows.Length == 0)
            {
                MessageBox.Show("Please enter at least one row");
                return;
            }

            StringBuilder names = new StringBuilder();
            foreach (DataGridViewColumn column in this.dgData.Columns)
            {
                // The list is built once and shared by every statement; the first name gets no
                // leading comma.
                names.AppendFormat("{0}{1}", names.Length == 0 ? string.Empty : ", ", global::ScriptGenerator.Helper.QuoteName(column.Name));
            }

            // One statement per row; the values are SQL literals, since the text goes to a query tab.
            StringBuilder query = new StringBuilder();
            foreach (DataGridViewRow row in rows)
            {
                query.AppendFormat("INSERT INTO {0} ({1}) VALUES (", global::ScriptGenerator.Helper.QuoteName(this.TableName), names);
                foreach (DataGridViewCell cell in row.Cells)
                {
                    string value = Convert.ToString(cell.Value);
                    // The first cell is written without a separator, so values line up with the
                    // names listed above.
                    query.Append(cell.ColumnIndex == 0 ? string.Empty : ", ");
                    // An empty cell becomes NULL, so this form cannot insert an empty string.
                    if (value == string.Empty)
                    {
                        query.Append("NULL");
                    }
                    else if (IsNumber((string)this.dgData.Columns[cell.ColumnIndex].Tag))
                    {
                        // Values in number columns are written as typed, so 42 stays 42.
                        query.Append(value);
                    }
                    else
                    {
                        // Other types, dates among them, are quoted with quotes doubled: O'Brien
                        // becomes 'O''Brien'.
                        query.AppendFormat("'{0}'", value.Replace("'", "''"));
                    }
                }
                query.AppendLine(");");
            }

            this.Query = query.ToString();
            // Setting DialogResult closes the modal form; the caller reads Query after that.
            this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Matches the DATA_TYPE text exactly; any type not listed is treated as text and quoted.
        /// </summary>
        private static bool IsNumber(string dataType)
        {
            switch (dataType)
            {
                case "bigint":
                case "bit":
                case "float":
                case "int":
                case "money":
                case "numeric":
                case "real":
                case "smallint":
                case "tinyint":
                    return true;
                default:
                    return false;
            }
        }
    }
}
