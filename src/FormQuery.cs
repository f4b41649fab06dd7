/*
 * Shows a SQL Server Compact database as a tree of tables and columns on the left, with a set of
 * query tabs on the right. On load, the window title is taken from the connection string, a first
 * blank query tab is opened and the tree is built from three INFORMATION_SCHEMA queries. The
 * tree's context menu opens dialogs or new tabs filled with SQL text. Every tab hosts a
 * QueryPaneControl whose status and refresh events feed back into this form. Status text is
 * written through MdiParent cast to MainForm, so the form expects to be an MDI child of MainForm.
 */
using System;
using System.Data;
using System.Data.SqlServerCe;
using System.Linq;
using System.Windows.Forms;
using TabPages;

namespace CEQuery
{
    public partial class FormQuery : Form
    {
        /// <summary>
        /// Must be set before Load; when it is null or empty, no tree is built and the user is told
        /// to select a database.
        /// </summary>
        public string ConnectionString{get;set;}
        /// <summary>
        /// Numbers tab captions; every tab-creating method increments it and nothing decrements it,
        /// so numbers are not reused after a tab closes.
        /// </summary>
        int tabCount = 1;
        

        public FormQuery()
        {
            InitializeComponent();
        }

        private void FormQuery_Load(object sender, EventArgs e)
        {
            tvTables.ItemDrag += new ItemDragEventHandler(tvTables_ItemDrag);
            if (!string.IsNullOrEmpty(ConnectionString))
            {
                // Takes the segment between the first and second '=' and trims it at its last ';',
                // e.g. "Data Source=C:\db\a.sdf;Password=x" gives "C:\db\a.sdf;Password" and then
                // "C:\db\a.sdf".
                string dbname = (ConnectionString.Split('=').Length > 1) ? ConnectionString.Split('=')[1] : string.Empty;
                this.Text = string.IsNullOrEmpty(dbname) ? string.Empty : (dbname.LastIndexOf(';') < 0 ? dbname : dbname.Substring(0, dbname.LastIndexOf(';')));
            }
            // The title must be set first because BuildDBTree names the root node from this.Text.
            AddQueryTab();
            BuildDBTree();
        }

        void tvTables_ItemDrag(object sender, ItemDragEventArgs e)
        {
            // The dragged TreeNode itself is the drag data, so drop targets receive a TreeNode,
            // not text.
            DoDragDrop(e.Item, DragDropEffects.All);
        }

        private void tvTables_MouseUp(object sender, MouseEventArgs e)
        {
            // Right-click first selects the node under the pointer so menu handlers act on it.
            // Level 0 is the database root, which allows only script generation. Nodes with
            // children are tables. Columns, empty space and tables without columns disable all
            // four items. Create Table and Refresh Tree always stay enabled.
            if (e.Button == MouseButtons.Right)
            {
                tvTables.SelectedNode = tvTables.GetNodeAt(e.X, e.Y);
                if (tvTables.SelectedNode != null && tvTables.SelectedNode.Level == 0)
                {
                    insertToolStripMenuItem.Enabled = false;
                    generateScriptToolStripMenuItem.Enabled = true;
                    selectToolStripMenuItem.Enabled = false;
                    deleteTableToolStripMenuItem.Enabled = false;
                }
                else if (tvTables.SelectedNode != null && tvTables.SelectedNode.Nodes.Count > 0)
                {
                    insertToolStripMenuItem.Enabled = true;
                    generateScriptToolStripMenuItem.Enabled = true;
                    selectToolStripMenuItem.Enabled = true;
                    deleteTableToolStripMenuItem.Enabled = true;
                }
                else
                {
                    insertToolStripMenuItem.Enabled = false;
                    generateScriptToolStripMenuItem.Enabled = false;
                    selectToolStripMenuItem.Enabled = false;
                    deleteTableToolStripMenuItem.Enabled = false;
                }
            }
        }

        private void selectToolStripMenuItem_Click(object sender, EventArgs e)
        {
           // For table nodes the Text is the bare table name, which AddDataManipulationTab quotes.
           this.AddDataManipulationTab(tvTables.SelectedNode.Text);
        }

        private void insertToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DataManipulation dataManipulation = new DataManipulation();
            dataManipulation.TableName = tvTables.SelectedNode.Text;
            dataManipulation.Operation = DataOperation.INSERT;
            dataManipulation.ConnectionString = ConnectionString;
            // The statement built by the dialog is only placed in a new tab; it runs when the user
            // runs that tab.
            if (dataManipulation.ShowDialog() == DialogResult.OK)
            {
                this.AddInsertQueryTab(dataManipulation.Query);
               
            }
        }

        private void FormQuery_KeyDown(object sender, KeyEventArgs e)
        {
            // The form sees F6 even when a child control has focus because KeyPreview is set on
            // the form.
            if (e.KeyCode == Keys.F6)
            {
                AddQueryTab();
            }
        }

        /// <summary>
        /// Opens an empty pane; each pane gets the connection string as it is when the tab is
        /// created.
        /// </summary>
        public void AddQueryTab()
        {
            string tabname = "Query " + tabCount.ToString();
            tabCount++;
            QueryPaneControl ctrl = new QueryPaneControl();
            ctrl.StatusEvent += new StatusEventHandler(ctrl_StatusEvent);
            ctrl.RefreshRequestEvent += new RefreshRequestEventHandler(ctrl_RefreshRequestEvent);
            ctrl.ConnectionString = ConnectionString;
            ctrl.Dock = DockStyle.Fill;
            TabPages.TabPage page = new TabPages.TabPage(tabname, ctrl, string.Empty);

            tabQuery.Add(page);
            tabQuery.CurrentPage = page;
        }

        /// <summary>
        /// Any pane can ask for a refresh, for example after schema changes, and the whole tree is
        /// rebuilt.
        /// </summary>
        void ctrl_RefreshRequestEvent(object sender, EventArgs e)
        {
            BuildDBTree();
        }

        /// <summary>
        /// Shared by Insert, Create Table and Delete Table, all of which pass SQL text that is
        /// placed in the pane without being run.
        /// </summary>
        public void AddInsertQueryTab(string insertQuery)
        {
            string tabname = "Query " + tabCount.ToString();
            tabCount++;
            QueryPaneControl ctrl = new QueryPaneControl();
            ctrl.StatusEvent += new StatusEventHandler(ctrl_StatusEvent);
            ctrl.RefreshRequestEvent += new RefreshRequestEventHandler(ctrl_RefreshRequestEvent);
            ctrl.ConnectionString = ConnectionString;
            ctrl.TableInsertQuery = insertQuery;
            ctrl.Dock = DockStyle.Fill;
            TabPages.TabPage page = new TabPages.TabPage(tabname, ctrl, string.Empty);
            tabQuery.Add(page);
            tabQuery.CurrentPage = page;
        }

        private void AddDataManipulationTab(string tableName)
        {
            string tabname = "Query " + tabCount.ToString();
            tabCount++;
            QueryPaneControl ctrl = new QueryPaneControl();
            ctrl.StatusEvent += new StatusEventHandler(ctrl_StatusEvent);
            ctrl.RefreshRequestEvent += new RefreshRequestEventHandler(ctrl_RefreshRequestEvent);
            ctrl.ConnectionString = ConnectionString;
            // Brackets quote the name and any ']' is doubled, e.g. "a]b" becomes SELECT * FROM
            // [a]]b]; a null name yields "[]".
            ctrl.TableSelectQuery = "SELECT * FROM [" + (tableName ?? string.Empty).Replace("]", "]]") + "]";
            // Marks the pane as editable so the table's rows can be changed, not just viewed.
            ctrl.UpdatablePane = true;
            ctrl.Dock = DockStyle.Fill;
            TabPages.TabPage page = new TabPages.TabPage(tabname, ctrl, string.Empty);
            tabQuery.Add(page);
            tabQuery.CurrentPage = page;
        }

        public void RunActiveQuery()
        {
            // Does nothing when no tab exists; otherwise assumes the current page hosts a
            // QueryPaneControl.
            if (tabQuery.Count > 0)
            {
                ((QueryPaneControl)tabQuery.CurrentPage.Control).RunQuery();
            }
        }

        public bool SaveActiveQuery()
        {
            if (tabQuery.Count > 0)
            {
                return ((QueryPaneControl)tabQuery.CurrentPage.Control).SaveQuery();
            }
            // False means there was no tab to save; otherwise the pane's own result is returned.
            return false;
        }

        /// <summary>
        /// Runs all three schema queries on one open connection, reusing one command, then builds
        /// the tree in memory by filtering the loaded DataTables per table and per column.
        /// </summary>
        void BuildDBTree()
        {
            tvTables.Nodes.Clear();
            if (!string.IsNullOrEmpty(ConnectionString))
            {
                using (SqlCeConnection cn = new SqlCeConnection(ConnectionString))
                {
                    SqlCeCommand command = new SqlCeCommand();
                    command.Connection = cn;
                    cn.Open();

                    command.CommandText = "SELECT table_name FROM information_schema.tables";
                    SqlCeDataAdapter adapter = new SqlCeDataAdapter(command);
                    DataSet ds_tables = new DataSet();
                    adapter.Fill(ds_tables);

                    command.CommandText = "SELECT Table_name, Column_name, Data_type,Character_maximum_length FROM information_schema.columns";
                    adapter = new SqlCeDataAdapter(command);
                    DataSet ds_columns = new DataSet();
                    adapter.Fill(ds_columns);

                    command.CommandText = "SELECT u.TABLE_NAME,u.COLUMN_NAME FROM " +
                                            "INFORMATION_SCHEMA.TABLE_CONSTRAINTS AS c " +
                                            "INNER JOIN INFORMATION_SCHEMA.KEY_COLUMN_USAGE AS u ON c.CONSTRAINT_NAME = u.CONSTRAINT_NAME " +
                                            "WHERE c.CONSTRAINT_TYPE = 'PRIMARY KEY'";
                    adapter = new SqlCeDataAdapter(command);
                    DataSet ds_primary = new DataSet();
                    adapter.Fill(ds_primary);

                    tvTables.Nodes.Clear();
                    // The root shows the title after its last backslash, e.g. "C:\db\a.sdf"
                    // becomes "a.sdf", or "[Unknown]" when the title is empty.
                    TreeNode dbname = new TreeNode(string.IsNullOrEmpty(this.Text) ? "[Unknown]" : this.Text.Substring(this.Text.LastIndexOf("\\") + 1));
                    dbname.ImageIndex = 3; dbname.SelectedImageIndex = 3;
                    tvTables.Nodes.Add(dbname);
                    foreach (DataRow table_row in ds_tables.Tables[0].Rows)
                    {
                        TreeNode table = new TreeNode(table_row["table_name"].ToString());
                        table.Tag = table_row["table_name"].ToString();
                        table.ImageIndex = 0; table.SelectedImageIndex = 0;
                        // Single quotes are doubled because the value is embedded in a
                        // DataTable.Select filter string.
                        DataRow[] cols = ds_columns.Tables[0].Select("Table_name = '" + table_row["table_name"].ToString().Replace("'", "''") + "'");
                        foreach (DataRow row in cols)
                        {
                            // Builds labels such as "Name (nvarchar[100])" or "Id (int)"; the
                            // length is left out when it is null or the type is ntext or image.
                            TreeNode column = new TreeNode(row["Column_name"].ToString() + " (" + row["Data_type"].ToString() + ((row["Character_maximum_length"] != DBNull.Value && row["Data_type"].ToString() != "ntext" && row["Data_type"].ToString() != "image") ? "[" + row["Character_maximum_length"].ToString() + "]" : string.Empty) + ")");
                            column.Tag = row["Column_name"].ToString();
                            // A match in the primary-key set gives the column image 1; other
                            // columns get image 2.
                            DataRow[] primary = ds_primary.Tables[0].Select("Table_name = '" + table_row["table_name"].ToString().Replace("'", "''") + "' AND COLUMN_NAME = '" + row["Column_name"].ToString().Replace("'", "''") + "'");
                            if (primary.Length > 0)
                            {
                                column.ImageIndex = 1; column.SelectedImageIndex = 1;
                            }
                            else
                            {
                                column.ImageIndex = 2; column.SelectedImageIndex = 2;  
                            }
                            table.Nodes.Add(column);

                        }

                        dbname.Nodes.Add(table);
                    }
                    // Only the root is expanded, so tables show collapsed with their columns
                    // hidden.
                    dbname.Expand();
                }
            }
            else
            {
                MessageBox.Show("Select a DB first");
               
            }
        }

        private void generateScriptToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ScriptGenerator scriptGenerator = new ScriptGenerator();
            // The root passes the literal "ALL TABLE" as the table name; otherwise the selected
            // table's name is passed.
            scriptGenerator.TableName = (tvTables.SelectedNode.Level == 0) ? "ALL TABLE" : tvTables.SelectedNode.Text;
            scriptGenerator.ConnectionString = ConnectionString;
            if (scriptGenerator.ShowDialog() == DialogResult.OK)
            {
                ((MainForm)MdiParent).toolStripStatusLabel.Text = "Script has been generated successfully." ;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            ((MainForm)MdiParent).toolStripStatusLabel.Text = string.Empty;
            base.Dispose(disposing);
        }

        void ctrl_StatusEvent(object sender, StatusEventArgs e)
        {
            ((MainForm)MdiParent).toolStripStatusLabel.Text = string.IsNullOrEmpty(e.Message)?string.Empty:e.Message;
        }

        private void refreshTreeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            BuildDBTree();
        }

        private void createTableToolStripMenuItem_Click(object sender, EventArgs e)
        {
            CreateTable frmTable = new CreateTable();
            // The generated CREATE script opens in a new tab and runs only when the user runs it.
            if (frmTable.ShowDialog() == DialogResult.OK)
            {
                AddInsertQueryTab(frmTable.TableScript);
                
            }
        }

        private void deleteTableToolStripMenuItem_Click(object sender, EventArgs e)
        {
           // The DROP statement is only placed in a tab, with ']' doubled inside the brackets;
           // nothing is dropped until the user runs it.
           AddInsertQueryTab(string.Format("DROP TABLE [{0}]", tvTables.SelectedNode.Text.Replace("]", "]]")));
        }


    }
}
