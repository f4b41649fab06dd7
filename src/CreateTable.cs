/*
 * Builds a CREATE TABLE script from a grid in which the user defines each column's name, type,
 * length, nullability, uniqueness and primary-key flag. When a row is added, dgTbl_RowsAdded fills
 * its type list, sets its defaults and attaches a ColumnProp as the row's Tag. Selecting a row
 * shows that object in the property grid, so identity, precision, scale and default are edited
 * there. dgTbl_RowValidated keeps isValid current, and btnTbl_Click refuses to build while it is
 * false. After a successful build, the click stores the text in TableScript and clicks the
 * zero-size button whose DialogResult is OK, which closes the form when it is shown as a dialog.
 */
namespace CEQuery
{
    using System;
    using System.ComponentModel;
    using System.Linq;
    using System.Text;
    using System.Windows.Forms;

    public partial class CreateTable : Form
    {
        /// <summary>
        /// False from Load until a row validates with no editable cell left empty in any row;
        /// btnTbl_Click refuses to build while it is false.
        /// </summary>
        private bool isValid;

        /// <summary>
        /// Set only by a successful btnTbl_Click, so the caller should read it only after the
        /// dialog returns OK.
        /// </summary>
        public string TableScript { get; private set; }

        public CreateTable()
        {
            this.InitializeComponent();
            // Mono's grid adds the row for the next column without raising RowsAdded, so there a
            // row gets its settings when it is first entered. Nor does it let a cell's ReadOnly
            // override its column's, so the Length column is left editable and each cell decides.
            // Nor does it raise RowValidated, so a row is validated when it, or the grid, is left.
            if (Type.GetType("Mono.Runtime") != null)
            {
                this.colLength.ReadOnly = false;
                this.dgTbl.RowEnter += (sender, e) =>
                {
                    if (this.dgTbl.Rows[e.RowIndex].Tag == null)
                    {
                        // dgTbl_RowsAdded configures the row at RowIndex - 1, so passing
                        // e.RowIndex + 1 makes it configure the entered row; entering row 2 passes
                        // 3, and the handler sets up row 2. The null Tag check means each row is
                        // configured only once.
                        this.dgTbl_RowsAdded(sender, new DataGridViewRowsAddedEventArgs(e.RowIndex + 1, 1));
                    }
                };
                this.dgTbl.RowLeave += this.dgTbl_RowValidated;
                this.dgTbl.Validated += (sender, e) =>
                {
                    if (this.dgTbl.CurrentRow != null)
                    {
                        // Column 0 is arbitrary, because dgTbl_RowValidated reads only RowIndex.
                        this.dgTbl_RowValidated(sender, new DataGridViewCellEventArgs(0, this.dgTbl.CurrentRow.Index));
                    }
                };
            }
        }

        private void CreateTable_Load(object sender, EventArgs e)
        {
            this.isValid = false;
        }

        /// <summary>
        /// Configures the row before e.RowIndex, the row the user has been filling, not the row
        /// just reported.
        /// </summary>
        private void dgTbl_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            ((DataGridViewComboBoxCell)this.dgTbl.Rows[e.RowIndex - 1].Cells[1]).Items.Add("bigint");
            ((DataGridViewComboBoxCell)this.dgTbl.Rows[e.RowIndex - 1].Cells[1]).Items.Add("binary");
            ((DataGridViewComboBoxCell)this.dgTbl.Rows[e.RowIndex - 1].Cells[1]).Items.Add("bit");
            ((DataGridViewComboBoxCell)this.dgTbl.Rows[e.RowIndex - 1].Cells[1]).Items.Add("datetime");
            ((DataGridViewComboBoxCell)this.dgTbl.Rows[e.RowIndex - 1].Cells[1]).Items.Add("float");
            ((DataGridViewComboBoxCell)this.dgTbl.Rows[e.RowIndex - 1].Cells[1]).Items.Add("image");
            ((DataGridViewComboBoxCell)this.dgTbl.Rows[e.RowIndex - 1].Cells[1]).Items.Add("int");
            ((DataGridViewComboBoxCell)this.dgTbl.Rows[e.RowIndex - 1].Cells[1]).Items.Add("money");
            ((DataGridViewComboBoxCell)this.dgTbl.Rows[e.RowIndex - 1].Cells[1]).Items.Add("nchar");
            ((DataGridViewComboBoxCell)this.dgTbl.Rows[e.RowIndex - 1].Cells[1]).Items.Add("numeric");
            ((DataGridViewComboBoxCell)this.dgTbl.Rows[e.RowIndex - 1].Cells[1]).Items.Add("nvarchar");
            ((DataGridViewComboBoxCell)this.dgTbl.Rows[e.RowIndex - 1].Cells[1]).Items.Add("real");
            ((DataGridViewComboBoxCell)this.dgTbl.Rows[e.RowIndex - 1].Cells[1]).Items.Add("smallint");
            ((DataGridViewComboBoxCell)this.dgTbl.Rows[e.RowIndex - 1].Cells[1]).Items.Add("tinyint");
            ((DataGridViewComboBoxCell)this.dgTbl.Rows[e.RowIndex - 1].Cells[1]).Items.Add("uniqueidentifier");
            ((DataGridViewComboBoxCell)this.dgTbl.Rows[e.RowIndex - 1].Cells[1]).Items.Add("varbinary");
            ((DataGridViewComboBoxCell)this.dgTbl.Rows[e.RowIndex - 1].Cells[1]).Items.Add("rowversion");

            // Setting the dependencies for the columns 
            this.dgTbl.Rows[e.RowIndex - 1].Cells[2].ReadOnly = true;
            // Allow Nulls, Unique and Primary Key start filled, so validation never flags them and
            // btnTbl_Click can call ToString on them without a null check.
            this.dgTbl.Rows[e.RowIndex - 1].Cells[3].Value = "Yes";
            this.dgTbl.Rows[e.RowIndex - 1].Cells[4].Value = "No";
            this.dgTbl.Rows[e.RowIndex - 1].Cells[5].Value = "No";
            
            // Setting the properties for the column 
            ColumnProp cp = new ColumnProp();
            // The Tag is read back by dgTbl_SelectionChanged and btnTbl_Click, and a non-null Tag
            // marks the row as configured on Mono.
            this.dgTbl.Rows[e.RowIndex - 1].Tag = cp;
            this.pgTbl.SelectedObject = cp;
        }

        private void dgTbl_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // Only a change in the Data Type column matters. Length becomes editable for nchar,
            // nvarchar, binary and varbinary, and is cleared and locked for every other type.
            if (e.RowIndex >= 0 && e.ColumnIndex == 1)
            {
                if (this.dgTbl.Rows[e.RowIndex].Cells[1].Value.ToString() == "nchar" ||
                    this.dgTbl.Rows[e.RowIndex].Cells[1].Value.ToString() == "nvarchar" ||
                    this.dgTbl.Rows[e.RowIndex].Cells[1].Value.ToString() == "binary" ||
                    this.dgTbl.Rows[e.RowIndex].Cells[1].Value.ToString() == "varbinary")
                {
                    this.dgTbl.Rows[e.RowIndex].Cells[2].ReadOnly = false;
                }
                else
                {
                    // The value is cleared before locking so that a length typed for nvarchar is
                    // not kept after switching to int. A read-only cell is also skipped by
                    // validation and left out of the script.
                    this.dgTbl.Rows[e.RowIndex].Cells[2].Value = null;
                    this.dgTbl.Rows[e.RowIndex].Cells[2].ReadOnly = true;
                }
            }
        }

        private void dgTbl_RowValidated(object sender, DataGridViewCellEventArgs e)
        {
            // A cell counts as missing when it is editable and its value is null, so Length is
            // required exactly when the chosen type unlocks it. Cells left empty in other rows
            // keep isValid false but get no error text here.
            if (!this.dgTbl.Rows[e.RowIndex].IsNewRow)
            {
                // isValid is recomputed from this row and the required cells of every other row.
                this.isValid = !this.dgTbl.Rows.Cast<DataGridViewRow>().Any(r => r.Index != e.RowIndex && !r.IsNewRow && r.Cells.Cast<DataGridViewCell>().Any(c => c.ReadOnly == false && c.Value == null));
                for (int i = 0; i < this.dgTbl.Rows[e.RowIndex].Cells.Count; i++)
                {
                    if (this.dgTbl.Rows[e.RowIndex].Cells[i].ReadOnly == false && this.dgTbl.Rows[e.RowIndex].Cells[i].Value == null)
                    {
                        this.dgTbl.Rows[e.RowIndex].Cells[i].ErrorText = "Please enter value";
                        this.isValid = false;
                    }
                    else
                    {
                        this.dgTbl.Rows[e.RowIndex].Cells[i].ErrorText = string.Empty;
                    }
                }
            }
        }

        private void dgTbl_SelectionChanged(object sender, System.EventArgs e)
        {
            // Edits made in the property grid change the ColumnProp stored in the row's Tag
            // directly. The placeholder new row has no properties to show, so it is skipped.
            if (this.dgTbl.SelectedRows.Count > 0 && !this.dgTbl.SelectedRows[0].IsNewRow)
            {
                this.pgTbl.SelectedObject = this.dgTbl.SelectedRows[0].Tag;
            }
        }

        private void dgTbl_RowEnter(object sender, DataGridViewCellEventArgs e)
        {
            // Selecting the entered row raises SelectionChanged, which makes the property grid
            // follow the current row.
            this.dgTbl.Rows[e.RowIndex].Selected = true;
        }

        private void btnTbl_Click(object sender, EventArgs e)
        {
            // Stops when the table name is blank, when only the empty placeholder row exists, or
            // when the last validation found a missing cell.
            if (this.txtTbl.Text.Trim() == string.Empty || (this.dgTbl.Rows.Count == 1 && this.dgTbl.Rows[0].IsNewRow) || this.isValid == false)
            {
                MessageBox.Show("Please define the columns & tablename properly");
                return;
            }

            // The number of primary-key rows picks the form of the key: with one, it is written
            // inline, and with more, a separate ALTER TABLE statement lists them.
            int count = 0;
            foreach (DataGridViewRow dr in this.dgTbl.Rows)
            {
                if (!dr.IsNewRow && dr.Cells[5].Value.ToString() == "Yes")
                {
                    count++;
                }
            }

            StringBuilder create = new StringBuilder();
            create.AppendFormat("CREATE TABLE [{0}] (", this.txtTbl.Text.Trim());
            ColumnProp cp;
            foreach (DataGridViewRow dr in this.dgTbl.Rows)
            {
                if (!dr.IsNewRow)
                {
                    cp = (ColumnProp)dr.Tag;
                    create.AppendFormat("[{0}] {1}", dr.Cells[0].Value.ToString(), dr.Cells[1].Value.ToString());
                    if (dr.Cells[2].ReadOnly == false)
                    {
                        // Length is written only when the type unlocked it; nvarchar with 50 gives
                        // "(50)".
                        create.AppendFormat("({0})", dr.Cells[2].Value.ToString());
                    }
                    else if (dr.Cells[1].Value.ToString() == "numeric")
                    {
                        // Precision falls back to 18 when not positive; Precision 0 and Scale 2
                        // give "(18,2)".
                        create.AppendFormat("({0},{1})", cp.Precision > 0 ? cp.Precision.ToString() : "18", cp.Scale.ToString());
                    }

                    // IDENTITY applies only to int with the flag set and a positive seed and
                    // increment; seed 1 and increment 1 give " IDENTITY(1,1) NOT NULL". In that
                    // branch, the Allow Nulls choice and the default value are not written.
                    if (dr.Cells[1].Value.ToString() == "int" && cp.Identity && cp.IdentitySeed > 0 && cp.IdentityIncrement > 0)
                    {
                        create.AppendFormat(" IDENTITY({0},{1}) NOT NULL", cp.IdentitySeed.ToString(), cp.IdentityIncrement.ToString());
                    }
                    else
                    {
                        // NULL is written only when nulls are allowed and the column is not a
                        // primary key; every other row gets NOT NULL.
                        create.AppendFormat(" {0}", dr.Cells[3].Value.ToString() == "Yes" && dr.Cells[5].Value.ToString() == "No" ? "NULL" : " NOT NULL");

                        if (!string.IsNullOrEmpty(cp.DefaultValue))
                        {
                            // The default value is inserted as typed, inside parentheses.
                            create.AppendFormat(" DEFAULT ({0})", cp.DefaultValue);
                        }
                    }

                    if (dr.Cells[5].Value.ToString() == "Yes" && count == 1)
                    {
                        create.AppendFormat(" {0}", "PRIMARY KEY");
                    }

                    if (dr.Cells[4].Value.ToString() == "Yes")
                    {
                        create.AppendFormat(" {0}", "UNIQUE");
                    }

                    // Every column ends with a comma, and the last one is removed when the
                    // statement is closed.
                    create.Append(",");
                }
            }

            // "CREATE TABLE [T] ([Id] int IDENTITY(1,1) NOT NULL PRIMARY KEY," becomes "CREATE
            // TABLE [T] ([Id] int IDENTITY(1,1) NOT NULL PRIMARY KEY)".
            this.TableScript = create.ToString().Substring(0, create.ToString().Length - 1) + ")";
            create = new StringBuilder();
            if (count > 1)
            {
                // With key columns A and B, this appends "\nALTER TABLE [T] ADD PRIMARY KEY
                // ([A],[B])" after the CREATE statement.
                create.AppendFormat("\nALTER TABLE [{0}] ADD PRIMARY KEY (", this.txtTbl.Text.Trim());

                foreach (DataGridViewRow dr in this.dgTbl.Rows)
                {
                    if (!dr.IsNewRow && dr.Cells[5].Value.ToString() == "Yes")
                    {
                        create.AppendFormat("[{0}],", dr.Cells[0].Value.ToString());
                    }
                }

                this.TableScript += create.ToString().Substring(0, create.ToString().Length - 1) + ")";
            }

            // Calling event after adding script 
            this.btnHdnTbl.PerformClick();
        }
    }
}
