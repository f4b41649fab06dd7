/*
 * A dialog that builds a database script from the tables the user picks and writes it to a chosen
 * file, with options for schema only or schema with data and for a SQL CE or SQL Server target.
 * ConnectionString and TableName must be set before the form loads, because the load handler uses
 * them to fill the table list. Clicking Ok validates the input, runs the generator steps against a
 * repository built on ConnectionString, writes GeneratedScript to the file, then sets the dialog
 * result to OK through the hidden zero-size button.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlServerCe;
using System.Windows.Forms;

namespace CEQuery
{
    public partial class ScriptGenerator : Form
    {
        public ScriptGenerator()
        {
            InitializeComponent();
        }

        public String ConnectionString { get; set; }

        /// <summary>
        /// Null, empty or "ALL TABLE" lists every table in the database, and "ALL TABLE" also
        /// pre-checks them all; any other value shows only that table, checked and locked.
        /// </summary>
        public String TableName { get; set; }

        private void btnSelect_Click(object sender, EventArgs e)
        {
            this.saveFileDialog.Title = "Create the SQL CE / SQL Schema File";
            this.saveFileDialog.Filter = "SQL CE Schema Files (*.sqlce)|*.sqlce|SQL Schema Files (*.sql)|*.sql";
            this.saveFileDialog.RestoreDirectory = true;
            if (this.saveFileDialog.ShowDialog() == DialogResult.OK)
            {
                this.txtFile.Text = this.saveFileDialog.FileName;
            } 
        }

        /// <summary>
        /// Returns false when no file is chosen or no table is checked. A wrong suffix is corrected
        /// silently and does not fail validation: "out.sql" with SQL CE becomes "out.sqlce", and
        /// "out.sqlce" with SQL Server becomes "out.sql".
        /// </summary>
        private Boolean ValidateInput()
        {
            Boolean result = true;

            if (this.txtFile.Text.Trim() == String.Empty)
            {
                result = false;
                this.errValidation.SetError(this.btnSelect, "Select a file.");
            }
            else if (this.rdbSQLCE.Checked == true && !this.txtFile.Text.ToLower().EndsWith("ce"))
            {
                // The suffix check lowercases the name first, so "OUT.SQLCE" counts as already
                // ending in "ce".
                this.txtFile.Text += "ce";   
                this.errValidation.SetError(this.btnSelect, String.Empty);
            }
            else if (this.rdbSQLServer.Checked == true && this.txtFile.Text.ToLower().EndsWith("ce"))
            {
                // Drops the last two characters, which the test above showed to be "ce".
                this.txtFile.Text = this.txtFile.Text.Substring(0, this.txtFile.Text.Length - 2);
                this.errValidation.SetError(this.btnSelect, String.Empty);
            }
            else
            {
                this.errValidation.SetError(this.btnSelect, String.Empty);
            }

            // Runs even when the file check failed, so both error icons can show at once.
            if (this.chkTables.CheckedItems.Count == 0)
            {
                result = false;
                this.errValidation.SetError(this.grpTable, "Select at least one table.");
            }
            else
            {
                this.errValidation.SetError(this.grpTable, String.Empty);
            }

            return result;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (!this.ValidateInput())
            {
                return;
            }

            try
            {
                Cursor.Current = Cursors.WaitCursor;

                List<String> tableNames = new List<String>();
                // CheckedIndices and CheckedItems hold the same number of entries, so either count
                // bounds the loop.
                for (int i = 0; i < this.chkTables.CheckedIndices.Count; i++)
                {
                    tableNames.Add(this.chkTables.CheckedItems[i].ToString());
                }

                global::ScriptGenerator.IRepository repo = new global::ScriptGenerator.DBRepository(this.ConnectionString);
                global::ScriptGenerator.Generator generator = new global::ScriptGenerator.Generator(repo, tableNames);

                // Passes true when SQL Server is the target. The steps run in this order: tables,
                // rows only when "Schema with data" is chosen, primary keys, indexes, foreign
                // keys.
                generator.GenerateTables(this.rdbSQLServer.Checked);

                if (this.rbWithData.Checked)
                    generator.GenerateTableContent();

                generator.GeneratePrimaryKeys();
                generator.GenerateIndex();
                generator.GenerateForeignKeys();

                // write into file
                global::ScriptGenerator.Helper.WriteIntoFile(generator.GeneratedScript, this.txtFile.Text);

                Cursor.Current = Cursors.Default;
                // Any exception above skips this line, shows its message and leaves the dialog
                // open.
                this.btnHiddenOK.PerformClick();

                
                
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void rdbSQLCE_CheckedChanged(object sender, EventArgs e)
        {
            // The non-empty test keeps an empty box from becoming just "ce".
            if (this.rdbSQLCE.Checked == true && this.txtFile.Text.Trim() != String.Empty && !this.txtFile.Text.ToLower().EndsWith("ce"))
            {
                this.txtFile.Text += "ce";
            }
        }

        private void rdbSQLServer_CheckedChanged(object sender, EventArgs e)
        {
            // No empty check is needed, since an empty string does not end with "ce".
            if (this.rdbSQLServer.Checked == true && this.txtFile.Text.ToLower().EndsWith("ce"))
            {
                this.txtFile.Text = this.txtFile.Text.Substring(0, this.txtFile.Text.Length - 2);
            }
        }

        private void ScriptGenerator_Load(object sender, EventArgs e)
        {
            if (!String.IsNullOrEmpty(this.TableName) && this.TableName != "ALL TABLE")
            {
                this.chkTables.Enabled = false; 
                this.chkSelectAll.Visible = false;
                this.chkTables.Items.Add(this.TableName, true);
            }
            else
            {
                this.chkTables.Enabled = true;
                this.chkSelectAll.Visible = true;

                
                DataSet ds = new DataSet();

                // retrieve the Table List
                using (SqlCeConnection cnn = new SqlCeConnection(this.ConnectionString))
                {
                    using (SqlCeCommand cmd = new SqlCeCommand())
                    {
                        cmd.Connection = cnn;
                        cnn.Open();
                        // Each row's first column becomes one unchecked list item.
                        cmd.CommandText = "SELECT table_name FROM information_schema.tables";

                        SqlCeDataAdapter da = new SqlCeDataAdapter(cmd);
                        da.Fill(ds);
                        
                        cnn.Close();
                    }
                }


                foreach (DataRow row in ds.Tables[0].Rows)
                {
                    this.chkTables.Items.Add(row[0].ToString(), false);
                }

                if (!String.IsNullOrEmpty(this.TableName) && this.TableName == "ALL TABLE")
                {
                    // Setting Checked raises chkSelectAll_CheckedChanged, which checks every
                    // listed table.
                    this.chkSelectAll.Checked = true;
                }
            }
        }

        private void chkSelectAll_CheckedChanged(object sender, EventArgs e)
        {
            for (int i = 0; i < chkTables.Items.Count; i++)
            {
                this.chkTables.SetItemChecked(i, this.chkSelectAll.Checked);
            }
        }

        /// <summary>
        /// Keeps Select All in step with the list: any unchecked item clears it, and all items
        /// checked sets it.
        /// </summary>
        private void chkTables_SelectedValueChanged(object sender, EventArgs e)
        {
            Boolean chkAll = true;
            for( int i=0; i<chkTables.Items.Count; i++)
            {
                if( !chkTables.GetItemChecked(i) )
                {
                    chkAll = false;
                    // The handler is detached while clearing Select All, because it would
                    // otherwise uncheck every table in the list.
                    this.chkSelectAll.CheckedChanged -= new EventHandler(this.chkSelectAll_CheckedChanged);
                    this.chkSelectAll.Checked = false;
                    this.chkSelectAll.CheckedChanged += new EventHandler(this.chkSelectAll_CheckedChanged);
                    break;
                }
            }

            if (chkAll)
            {
                // Raises the handler, which re-checks items that are already all checked, so the
                // list does not change.
                this.chkSelectAll.Checked = true;
            }
        }
    }
}
