using System;
using System.Data;
using System.Data.SqlServerCe;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace CEQuery
{
    public delegate void StatusEventHandler(object sender, StatusEventArgs e);

    public delegate void RefreshRequestEventHandler(object sender, EventArgs e);

    public class StatusEventArgs : EventArgs
    {
        public StatusEventArgs(string message)
        {
            this.Message = message;
        }

        public string Message { get; private set; }
    }

    public partial class QueryPaneControl : UserControl
    {
        // Only the Open-table tab has an adapter; it writes the grid's changes back to the table.
        private SqlCeDataAdapter adapter;

        public QueryPaneControl()
        {
            InitializeComponent();
            // Mono's grid writes each cell to its row at once: there a row's edits are held until
            // the row is left, as on .NET, so that a typed row is inserted whole.
            if (Type.GetType("Mono.Runtime") != null)
            {
                this.dgResult.RowEnter += (sender, e) => (this.dgResult.Rows[e.RowIndex].DataBoundItem as DataRowView)?.BeginEdit();
            }
        }

        public event StatusEventHandler StatusEvent;

        /// <summary>
        /// Raised after a CREATE, ALTER or DROP has run, so that the tree shows the change.
        /// </summary>
        public event RefreshRequestEventHandler RefreshRequestEvent;

        public string ConnectionString { get; set; }

        public string TableInsertQuery
        {
            get { return this.txtQuery.Text; }
            set { this.txtQuery.Text = value; }
        }

        public string TableSelectQuery { get; set; }

        public bool UpdatablePane { get; set; }

        private void QueryPaneControl_Load(object sender, EventArgs e)
        {
            // The Open-table tab shows its rows as soon as it opens.
            if (this.UpdatablePane)
            {
                this.txtQuery.Text = this.TableSelectQuery;
                this.RunQuery();
            }
        }

        public void RunQuery()
        {
            try
            {
                SqlCeCommand command = new SqlCeCommand(this.txtQuery.Text, new SqlCeConnection(this.ConnectionString));
                DataTable table = new DataTable();
                if (this.UpdatablePane)
                {
                    this.adapter = new SqlCeDataAdapter(command);
                    new SqlCeCommandBuilder(this.adapter);
                    this.adapter.Fill(table);
                    table.RowChanged += this.table_RowChanged;
                    table.RowDeleted += this.table_RowChanged;
                }
                else
                {
                    using (command.Connection)
                    {
                        command.Connection.Open();
                        using (IDataReader reader = command.ExecuteReader())
                        {
                            if (reader.FieldCount == 0)
                            {
                                this.OnStatus(reader.RecordsAffected + " row(s) affected.");
                                if (Regex.IsMatch(command.CommandText, @"^\s*(CREATE|ALTER|DROP)\b", RegexOptions.IgnoreCase | RegexOptions.Multiline) && this.RefreshRequestEvent != null)
                                {
                                    this.RefreshRequestEvent(this, EventArgs.Empty);
                                }
                                return;
                            }
                            table.Load(reader);
                        }
                    }
                }

                this.dgResult.ReadOnly = !this.UpdatablePane;
                this.dgResult.AllowUserToAddRows = this.UpdatablePane;
                this.dgResult.AllowUserToDeleteRows = this.UpdatablePane;
                this.dgResult.DataSource = table;
                this.OnStatus(table.Rows.Count + " row(s) returned.");
                if (this.UpdatablePane && Type.GetType("Mono.Runtime") != null)
                {
                    // Mono's grid, bound to a table, ends the program when a row is typed into its
                    // new row. There the table keeps a blank last row to type into instead, and
                    // gets another once that one holds a value.
                    this.dgResult.AllowUserToAddRows = false;
                    table.Rows.Add(table.NewRow());
                    table.ColumnChanged += (sender, e) =>
                    {
                        if (e.Row == table.Rows[table.Rows.Count - 1])
                        {
                            table.Rows.Add(table.NewRow());
                        }
                    };
                }
            }
            catch (Exception ex)
            {
                this.OnStatus(ex.Message);
            }
        }

        public bool SaveQuery()
        {
            if (this.saveFileDialog.ShowDialog() != DialogResult.OK)
            {
                return false;
            }
            File.WriteAllText(this.saveFileDialog.FileName, this.txtQuery.Text);
            return true;
        }

        /// <summary>
        /// In the Open-table tab each edited, added or deleted row is written to the table once
        /// the grid commits it. The blank row that the tab keeps under Mono is written once it
        /// holds a value.
        /// </summary>
        private void table_RowChanged(object sender, DataRowChangeEventArgs e)
        {
            if (e.Action == DataRowAction.Change || e.Action == DataRowAction.Delete ||
                (e.Action == DataRowAction.Add && e.Row.ItemArray.Any(value => value != DBNull.Value)))
            {
                try
                {
                    this.adapter.Update(new[] { e.Row });
                }
                catch (Exception ex)
                {
                    this.OnStatus(ex.Message);
                }
            }
        }

        private void txtQuery_DragEnter(object sender, DragEventArgs e)
        {
            e.Effect = e.Data.GetDataPresent(typeof(TreeNode)) ? DragDropEffects.Copy : DragDropEffects.None;
        }

        /// <summary>
        /// A node dragged from the tree drops its table's or column's name at the caret.
        /// </summary>
        private void txtQuery_DragDrop(object sender, DragEventArgs e)
        {
            TreeNode node = (TreeNode)e.Data.GetData(typeof(TreeNode));
            this.txtQuery.SelectedText = Convert.ToString(node.Tag);
        }

        private void OnStatus(string message)
        {
            if (this.StatusEvent != null)
            {
                this.StatusEvent(this, new StatusEventArgs(message));
            }
        }
    }
}
