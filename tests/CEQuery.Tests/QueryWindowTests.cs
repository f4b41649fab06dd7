/*
 * Drives the query window end to end through the Ui helper. Each test builds a fresh database from
 * the Shop statements and opens it through the main menu. It then checks the table tree, the
 * tree's right-click menu, query tabs, saving, grid editing and drag and drop. Results are read
 * back from controls, the status bar and the database file. The tests share only the static
 * statements, and each Ui is disposed at the end of its test.
 */
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using CEQuery;
using Xunit;

public class QueryWindowTests
{
    /// <summary>
    /// Two tables, with a two-column primary key on Orders and a foreign key to Customers, plus two
    /// customer rows; the key columns and the count of two rows are what the tree, menu and grid
    /// tests below assert against.
    /// </summary>
    private static readonly string[] Shop =
    {
        "CREATE TABLE [Customers] ([Id] int NOT NULL PRIMARY KEY, [Name] nvarchar(100) NULL, [Note] ntext NULL)",
        "CREATE TABLE [Orders] ([CustomerId] int NOT NULL, [Line] int NOT NULL, [Amount] numeric(18,2) NULL, PRIMARY KEY ([CustomerId], [Line]), FOREIGN KEY ([CustomerId]) REFERENCES [Customers] ([Id]))",
        "INSERT INTO [Customers] VALUES (1, 'Ann', NULL)",
        "INSERT INTO [Customers] VALUES (2, 'Bob', NULL)",
    };

    [Fact]
    public void OpeningAFileShowsItsQueryWindowWithTheTree()
    {
        using (Ui ui = new Ui(Shop))
        {
            Assert.Equal(ui.Database, ui.Query.Text);
            Assert.Same(ui.Main, ui.Query.MdiParent);
            // The root node holds one child per table; the texts are sorted so the check does not
            // depend on the order tables are listed in.
            Assert.Equal(new[] { "Customers", "Orders" }, ui.Tree.Nodes[0].Nodes.Cast<TreeNode>().Select(n => n.Text).OrderBy(n => n));
            Assert.IsType<QueryPaneControl>(ui.Tabs.CurrentPage.Control);

            // A connection string that ends at the file name gives the same title.
            FormQuery other = new FormQuery { ConnectionString = "Data Source=" + ui.Database, MdiParent = ui.Main };
            other.Show();
            Assert.Equal(ui.Database, other.Text);
        }
    }

    [Fact]
    public void TreeLabelsColumnsAndMarksEveryKeyColumn()
    {
        using (Ui ui = new Ui(Shop))
        {
            TreeNode[] customers = ui.Node("Customers").Nodes.Cast<TreeNode>().ToArray();
            // Labels carry the type, with a size in square brackets where one is declared:
            // nvarchar(100) shows as nvarchar[100], while numeric(18,2) shows as plain numeric.
            Assert.Equal(new[] { "Id (int)", "Name (nvarchar[100])", "Note (ntext)" }, customers.Select(n => n.Text));
            // Image index 1 marks a primary key column and 2 any other, so both Orders key columns
            // get 1 while Customers has only Id.
            Assert.Equal(new[] { 1, 2, 2 }, customers.Select(n => n.ImageIndex));
            TreeNode[] orders = ui.Node("Orders").Nodes.Cast<TreeNode>().ToArray();
            Assert.Equal(new[] { "CustomerId (int)", "Line (int)", "Amount (numeric)" }, orders.Select(n => n.Text));
            Assert.Equal(new[] { 1, 1, 2 }, orders.Select(n => n.ImageIndex));
            // The Tag holds the bare column name, without the type suffix shown in the label.
            Assert.Equal("Name", customers[1].Tag);

            // A table made elsewhere shows after Refresh Tree.
            ui.Execute("CREATE TABLE [Later] ([A] int)");
            // Execute writes through its own connection, so the open tree lacks Later until the
            // root's menu item reloads it.
            ui.Click(ui.Tree.Nodes[0], "refreshTreeToolStripMenuItem");
            Assert.Equal("A (int)", ui.Node("Later").Nodes[0].Text);
        }
    }

    [Fact]
    public void RightClickMenuIsEnabledPerNode()
    {
        using (Ui ui = new Ui(Shop))
        {
            string[] items = { "insertToolStripMenuItem", "selectToolStripMenuItem", "generateScriptToolStripMenuItem", "deleteTableToolStripMenuItem" };
            ContextMenuStrip menu = ui.RightClick(ui.Tree.Nodes[0]);
            // On the root only Generate Script is enabled; on a table all four are; on a column
            // none is.
            Assert.Equal(new[] { false, false, true, false }, items.Select(i => menu.Items[i].Enabled));
            menu = ui.RightClick(ui.Node("Orders"));
            Assert.Equal(new[] { true, true, true, true }, items.Select(i => menu.Items[i].Enabled));
            // Right-clicking also selects the node, so the menu's actions apply to the clicked
            // node.
            Assert.Same(ui.Node("Orders"), ui.Tree.SelectedNode);
            // Expanding makes the column nodes visible, so their Bounds give a point that the
            // right-click can hit.
            ui.Node("Orders").Expand();
            menu = ui.RightClick(ui.Node("Orders").Nodes[0]);
            Assert.Equal(new[] { false, false, false, false }, items.Select(i => menu.Items[i].Enabled));
        }
    }

    [Fact]
    public void QueryTabsRunTheCurrentTabAndReportInTheStatusBar()
    {
        using (Ui ui = new Ui(Shop))
        {
            ui.QueryText.Text = "CREATE TABLE [Notes] ([Text] nvarchar(20))";
            ui.MainMenu("runToolStripMenuItem");
            // A CREATE reports 0 rows affected, and Notes appears in the tree without a Refresh
            // Tree click.
            Assert.Equal("0 row(s) affected.", ui.Status);
            Assert.Equal("Text (nvarchar[20])", ui.Node("Notes").Nodes[0].Text);

            // F6 adds a tab, so after two presses there are three and the newest, Query 3, is
            // current.
            Ui.Raise(ui.Query, "OnKeyDown", new KeyEventArgs(Keys.F6));
            Ui.Raise(ui.Query, "OnKeyDown", new KeyEventArgs(Keys.F6));
            Assert.Equal(3, ui.Tabs.Count);
            var insertTab = ui.Tabs.CurrentPage;
            ui.QueryText.Text = "INSERT INTO [Notes] VALUES ('a')";
            // AddQueryTab does in code what F6 does; Query 4 becomes current while the INSERT
            // stays in Query 3.
            ui.Query.AddQueryTab();
            ui.QueryText.Text = "SELECT * FROM [Customers]";
            ui.Query.RunActiveQuery();
            Assert.Equal("2 row(s) returned.", ui.Status);
            Assert.Equal(2, ((DataTable)ui.Grid.DataSource).Rows.Count);
            // Results of a typed query are read-only, unlike the grid opened from a table's Select
            // item.
            Assert.True(ui.Grid.ReadOnly);

            ui.Tabs.CurrentPage = insertTab;
            // Only the current tab's text runs, so switching back runs the INSERT even though the
            // SELECT tab is newer.
            ui.Query.RunActiveQuery();
            Assert.Equal("1 row(s) affected.", ui.Status);

            ui.QueryText.Text = "SELEC * FROM [Customers]";
            ui.Query.RunActiveQuery();
            Assert.Contains("syntax error", ui.Status);
            // The failed statement leaves Notes with just the one row inserted above.
            Assert.Equal(1L, ui.Scalar("SELECT COUNT(*) FROM [Notes]"));

            // A middle click closes the current tab; Run then acts on the tab left current.
            Label tab = Ui.Descendants(ui.Tabs).OfType<Label>().Single(l => l.Text == "Query 3");
            // Query 3 held the INSERT and then the failing text; closing it leaves Query 4 current
            // with its SELECT.
            Ui.Raise(tab, "OnMouseUp", new MouseEventArgs(MouseButtons.Middle, 1, 1, 1, 0));
            Assert.Equal(3, ui.Tabs.Count);
            Assert.Equal("SELECT * FROM [Customers]", ui.QueryText.Text);
            ui.Query.RunActiveQuery();
            Assert.Equal("2 row(s) returned.", ui.Status);
        }
    }

    [Fact]
    public void SaveWritesTheCurrentQueryToTheChosenFile()
    {
        using (Ui ui = new Ui(Shop))
        {
            // A unique temporary name keeps runs from colliding; the file is deleted at the end.
            string file = Path.Combine(Path.GetTempPath(), System.Guid.NewGuid() + ".sql");
            ui.QueryText.Text = "SELECT * FROM [Orders]";
            // The answer is queued before the click because the save dialog is modal and the click
            // does not return until it closes.
            Ui.AnswerFileDialog(file);
            ui.MainMenu("saveToolStripMenuItem");
            Assert.Equal("SELECT * FROM [Orders]", File.ReadAllText(file));
            Assert.Equal("Query has been saved successfully.", ui.Status);
            File.Delete(file);
        }
    }

    [Fact]
    public void OpenTableWritesEditsBackToTheTable()
    {
        using (Ui ui = new Ui(Shop))
        {
            // Select on a table node writes a SELECT for it into the current tab, runs it and
            // binds an editable grid.
            ui.Click(ui.Node("Customers"), "selectToolStripMenuItem");
            Assert.Equal("SELECT * FROM [Customers]", ui.QueryText.Text);
            Assert.Equal("2 row(s) returned.", ui.Status);
            Assert.False(ui.Grid.ReadOnly);

            // Each cell is typed, then another cell is entered as Tab or a click does.
            void Type(int row, int column, string text, int nextRow, int nextColumn)
            {
                ui.Grid.CurrentCell = ui.Grid.Rows[row].Cells[column];
                ui.Grid.BeginEdit(true);
                ui.Grid.EditingControl.Text = text;
                // Moving to another cell ends the edit, and DoEvents lets pending messages be
                // handled before the database is checked.
                ui.Grid.CurrentCell = ui.Grid.Rows[nextRow].Cells[nextColumn];
                Application.DoEvents();
            }

            // Two edits in turn, of a number and then of a text, in different rows.
            Type(1, 0, "5", 0, 0);
            // After both edits the file reads 1 Anna and 5 Bob, so each change was written with
            // the row's other cells kept.
            Type(0, 1, "Anna", 1, 1);
            Assert.Equal("1 Anna, 5 Bob", ui.Scalar("SELECT group_concat([Id] || ' ' || [Name], ', ') FROM [Customers]"));

            // Passing through the new row writes nothing.
            ui.Grid.CurrentCell = ui.Grid.Rows[ui.Grid.Rows.Count - 1].Cells[1];
            // Entering and leaving the blank new row without typing must not add an empty row, so
            // the count stays 2.
            ui.Grid.CurrentCell = ui.Grid.Rows[0].Cells[1];
            Assert.Equal(2L, ui.Scalar("SELECT COUNT(*) FROM [Customers]"));

            // A row typed into the new row, and a deleted one.
            int last = ui.Grid.Rows.Count - 1;
            // Id 3 is typed first, then the name, and the move to row 0 leaves the new row.
            Type(last, 0, "3", last, 1);
            Type(last, 1, "Cid", 0, 0);
            ((DataTable)ui.Grid.DataSource).Rows[1].Delete();
            // Row 1 is Bob with Id 5; deleting it from the bound table removes it from the file,
            // leaving Anna and Cid.
            Assert.Equal("1 Anna, 3 Cid", ui.Scalar("SELECT group_concat([Id] || ' ' || [Name], ', ') FROM [Customers]"));
        }
    }

    [Fact]
    public void DraggingANodeInsertsItsNameAtTheCaret()
    {
        using (Ui ui = new Ui(Shop))
        {
            ui.QueryText.Text = "SELECT  FROM [Orders]";
            // The caret sits at 7, between the two spaces after SELECT, where the dragged name
            // goes.
            ui.QueryText.SelectionStart = 7;
            // The third Orders column; its bare name Amount is inserted, not its label "Amount
            // (numeric)".
            TreeNode column = ui.Node("Orders").Nodes[2];
            DataObject data = new DataObject(column);
            // DragEnter comes before DragDrop, as in a real drag, and the drop then inserts the
            // name at the caret.
            Ui.Raise(ui.QueryText, "OnDragEnter", new DragEventArgs(data, 0, 0, 0, DragDropEffects.All, DragDropEffects.None));
            Ui.Raise(ui.QueryText, "OnDragDrop", new DragEventArgs(data, 0, 0, 0, DragDropEffects.All, DragDropEffects.Copy));
            Assert.Equal("SELECT Amount FROM [Orders]", ui.QueryText.Text);
        }
    }
}
