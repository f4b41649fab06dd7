/*
 * The MDI main window. Open turns a chosen .sdf file into a connection string and shows a
 * FormQuery child for it. Run and Save pass the request on to whichever FormQuery is active, and
 * Save reports success in the status bar.
 */
using System;
using System.Windows.Forms;

namespace CEQuery
{
    public partial class MainForm : Form
    {
        public MainForm()
        {
            InitializeComponent();
        }

        private void openToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (this.openFileDialog.ShowDialog() == DialogResult.OK)
            {
                // FormQuery takes its title from the connection string, up to the last ';'.
                FormQuery query = new FormQuery();
                // For example, C:\db\a.sdf gives "Data Source=C:\db\a.sdf;".
                query.ConnectionString = "Data Source=" + this.openFileDialog.FileName + ";";
                query.MdiParent = this;
                query.Show();
            }
        }

        private void runToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // When there is no active child, or it is not a FormQuery, the command does nothing.
            FormQuery query = this.ActiveMdiChild as FormQuery;
            if (query != null)
            {
                query.RunActiveQuery();
            }
        }

        private void saveToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FormQuery query = this.ActiveMdiChild as FormQuery;
            // The status text changes only when SaveActiveQuery returns true.
            if (query != null && query.SaveActiveQuery())
            {
                this.toolStripStatusLabel.Text = "Query has been saved successfully.";
            }
        }

        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
