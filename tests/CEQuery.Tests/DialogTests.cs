/*
 * Drives the CEQuery main window through the Ui helper over the Shop database, opening dialogs
 * from tree-node menu items and checking the script each produces, where it lands (a new tab or a
 * file), the status text, and the database after the script runs. A dialog is answered by a
 * callback passed to Ui.OnDialog before the click that opens it. The callback fills controls,
 * presses a button and copies what it saw into locals, which the asserts after the click then
 * read. Type enters grid values as typing would, and Generate runs the script generator into a
 * temporary file and returns the file's text.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using CEQuery;
using Xunit;

public class DialogTests
{
    /// <summary>
    /// Customers has an identity key, a default, a blob, a date and a numeric(10,2), and its first
    /// row has a quote in the name, so generated INSERTs must double quotes and write blobs and
    /// dates as literals. Orders has a two-column key and a foreign key to Customers.Id, and
    /// IX_Name is a unique index rather than a constraint.
    /// </summary>
    private static readonly string[] Shop =
    {
        "CREATE TABLE [Customers] ([Id] int IDENTITY(1,1) NOT NULL PRIMARY KEY, [Name] nvarchar(100) NOT NULL DEFAULT ('x'), [Photo] image NULL, [Joined] datetime NULL, [Balance] numeric(10,2) NULL)",
        "CREATE TABLE [Orders] ([CustomerId] int NOT NULL, [Line] int NOT NULL, PRIMARY KEY ([CustomerId], [Line]), FOREIGN KEY ([CustomerId]) REFERENCES [Customers] ([Id]))",
        "CREATE UNIQUE INDEX [IX_Name] ON [Customers] ([Name])",
        "INSERT INTO [Customers] VALUES (1, 'O''Hare', X'0A0B', '2024-01-02 03:04:05', 1.5)",
        "INSERT INTO [Customers] VALUES (2, 'Bob', NULL, NULL, NULL)",
        "INSERT INTO [Orders] VALUES (1, 1)",
    };

    /// <summary>Types into a grid cell as a person would, in the placeholder row too.</summary>
    private static void Type(DataGridView grid, int row, int column, string value)
    {
        grid.CurrentCell = grid.Rows[row].Cells[column];
        grid.BeginEdit(true);
        // A combo box cell takes the value only through SelectedItem, so the value must be one of
        // its items, such as a type name or Yes; other cells take it as text.
        ComboBox combo = grid.EditingControl as ComboBox;
        if (combo != null)
        {
            combo.SelectedItem = value;
        }
        else
        {
            grid.EditingControl.Text = value;
        }
        // Committing an edit in the placeholder row turns it into a real row with a fresh
        // placeholder below, which is why callers go on to row 1.
        grid.EndEdit();
    }

    [Fact]
    public void InsertDialogPutsOneInsertPerRowIntoANewTab()
    {
        using (Ui ui = new Ui(Shop))
        {
            string[] columns = null;
            // Cell indexes follow the column order checked below: 0 is Id, 1 Name and 4 Balance.
            // Photo and Joined are left blank and come out as NULL, as does Balance in the first
            // row.
            Ui.OnDialog<DataManipulation>(dialog =>
            {
                DataGridView grid = Ui.Find<DataGridView>(dialog, "dgData");
                columns = grid.Columns.Cast<DataGridViewColumn>().Select(c => c.Name).ToArray();
                Type(grid, 0, 0, "3");
                Type(grid, 0, 1, "Mc'Coy");
                Type(grid, 1, 0, "4");
                Type(grid, 1, 1, "Dee");
                Type(grid, 1, 4, "2.5");
                Ui.Find<Button>(dialog, "btnOK").PerformClick();
            });
            ui.Click(ui.Node("Customers"), "insertToolStripMenuItem");

            Assert.Equal(new[] { "Id", "Name", "Photo", "Joined", "Balance" }, columns);
            // Two tabs: the one the window starts with and a new one holding the INSERTs, which
            // have not run yet.
            Assert.Equal(2, ui.Tabs.Count);
            Assert.Equal(
                "INSERT INTO [Customers] ([Id], [Name], [Photo], [Joined], [Balance]) VALUES (3, 'Mc''Coy', NULL, NULL, NULL);" + Environment.NewLine +
                "INSERT INTO [Customers] ([Id], [Name], [Photo], [Joined], [Balance]) VALUES (4, 'Dee', NULL, NULL, 2.5);" + Environment.NewLine,
                ui.QueryText.Text);
            ui.MainMenu("runToolStripMenuItem");
            Assert.Equal("2 row(s) affected.", ui.Status);
            // Reading Mc'Coy back with a single quote shows the doubled quote in the script was
            // only SQL escaping.
            Assert.Equal("Mc'Coy", ui.Scalar("SELECT [Name] FROM [Customers] WHERE [Id] = 3"));
        }
    }

    [Fact]
    public void InsertDialogWithNoRowSaysSoAndStaysOpen()
    {
        using (Ui ui = new Ui(Shop))
        {
            bool openAfterOk = false;
            Ui.OnDialog<DataManipulation>(dialog =>
            {
                DataGridView grid = Ui.Find<DataGridView>(dialog, "dgData");
                // An empty Name in the placeholder row leaves the grid with no row to insert.
                Type(grid, 0, 1, string.Empty);
                // OK answers with a message; this callback closes it so PerformClick returns and
                // the dialog's state can be checked.
                Ui.OnDialog<Form>(message => message.Close());
                Ui.Find<Button>(dialog, "btnOK").PerformClick();
                openAfterOk = dialog.Visible && dialog.DialogResult == DialogResult.None;
                Ui.Find<Button>(dialog, "btnCancel").PerformClick();
            });
            ui.Click(ui.Node("Customers"), "insertToolStripMenuItem");
            Assert.True(openAfterOk);
            // Still one tab: cancelling adds no script.
            Assert.Equal(1, ui.Tabs.Count);
        }
    }

    [Fact]
    public void CreateTableScriptLandsInANewTabAndRuns()
    {
        using (Ui ui = new Ui(Shop))
        {
            Ui.OnDialog<CreateTable>(dialog =>
            {
                Ui.Find<TextBox>(dialog, "txtTbl").Text = "Items";
                DataGridView grid = Ui.Find<DataGridView>(dialog, "dgTbl");
                // The property grid shows the ColumnProp of the row just typed into, so identity,
                // precision, scale and default are set right after that row's cells.
                PropertyGrid properties = Ui.Find<PropertyGrid>(dialog, "pgTbl");
                // Cell 2 is the length, 4 unique and 5 primary key, as the script below shows for
                // Code and Id.
                Type(grid, 0, 0, "Id");
                Type(grid, 0, 1, "int");
                Type(grid, 0, 5, "Yes");
                ((ColumnProp)properties.SelectedObject).Identity = true;
                Type(grid, 1, 0, "Code");
                Type(grid, 1, 1, "nvarchar");
                Type(grid, 1, 2, "50");
                Type(grid, 1, 4, "Yes");
                Type(grid, 2, 0, "Price");
                Type(grid, 2, 1, "numeric");
                ColumnProp price = (ColumnProp)properties.SelectedObject;
                price.Precision = 10;
                price.Scale = 2;
                price.DefaultValue = "0";
                Button getScript = Ui.Find<Button>(dialog, "btnTbl");
                getScript.Focus();
                getScript.PerformClick();
            });
            ui.Click(ui.Tree.Nodes[0], "createTableToolStripMenuItem");

            // Id's Yes in cell 5 becomes NOT NULL PRIMARY KEY and the Identity property gives
            // IDENTITY(1,1); Code's cell 4 gives UNIQUE while it stays NULL; Price's default 0 is
            // written in brackets.
            Assert.Equal("CREATE TABLE [Items] ([Id] int IDENTITY(1,1) NOT NULL PRIMARY KEY,[Code] nvarchar(50) NULL UNIQUE,[Price] numeric(10,2) NULL DEFAULT (0))", ui.QueryText.Text);
            ui.Query.RunActiveQuery();
            // After the script runs, the tree lists the new table with one node per column reading
            // name and type; Price is the third.
            Assert.Equal("Price (numeric)", ui.Node("Items").Nodes[2].Text);
            ui.Execute("INSERT INTO [Items] VALUES (1, 'a', 1)");
            // The repeated code 'a' breaks the UNIQUE constraint, so the second insert throws.
            Assert.ThrowsAny<System.Data.Common.DbException>(() => ui.Execute("INSERT INTO [Items] VALUES (2, 'a', 1)"));
        }
    }

    [Fact]
    public void CreateTableRefusesAColumnWithoutAType()
    {
        using (Ui ui = new Ui(Shop))
        {
            string error = null;
            bool refused = false;
            Ui.OnDialog<CreateTable>(dialog =>
            {
                Ui.Find<TextBox>(dialog, "txtTbl").Text = "Items";
                DataGridView grid = Ui.Find<DataGridView>(dialog, "dgTbl");
                Type(grid, 0, 0, "Id");
                // Moving off row 0 while it has no type marks the type cell with the error read
                // next.
                grid.CurrentCell = grid.Rows[1].Cells[0];
                error = grid.Rows[0].Cells[1].ErrorText;
                // A complete row after it, left for the button, leaves the first one invalid.
                Type(grid, 1, 0, "Code");
                Type(grid, 1, 1, "int");
                Button getScript = Ui.Find<Button>(dialog, "btnTbl");
                getScript.Focus();
                // The refusal comes as a message; closing it lets PerformClick return so the
                // still-open dialog can be checked.
                Ui.OnDialog<Form>(message => message.Close());
                getScript.PerformClick();
                refused = dialog.Visible && dialog.DialogResult == DialogResult.None;
                dialog.Close();
            });
            ui.Click(ui.Tree.Nodes[0], "createTableToolStripMenuItem");
            Assert.Equal("Please enter value", error);
            Assert.True(refused);
            Assert.Equal(1, ui.Tabs.Count);
        }
    }

    [Fact]
    public void DeleteTablePutsItsDropIntoANewTab()
    {
        using (Ui ui = new Ui(Shop))
        {
            // The menu item only writes the DROP into a new tab; Orders keeps its row until the
            // script runs.
            ui.Click(ui.Node("Orders"), "deleteTableToolStripMenuItem");
            Assert.Equal("DROP TABLE [Orders]", ui.QueryText.Text);
            Assert.Equal(2, ui.Tabs.Count);
            // SQLite gives COUNT(*) back as a long, hence 1L.
            Assert.Equal(1L, ui.Scalar("SELECT COUNT(*) FROM [Orders]"));
            ui.Query.RunActiveQuery();
            // Once the DROP has run, the database node lists only Customers.
            Assert.Equal(new[] { "Customers" }, ui.Tree.Nodes[0].Nodes.Cast<TreeNode>().Select(n => n.Text));
        }
    }

    /// <summary>
    /// The node picks what is scripted: the database node for all tables, a table node for that
    /// table alone.
    /// </summary>
    private static string Generate(Ui ui, TreeNode node, string file, bool withData, bool sqlServer)
    {
        Ui.OnDialog<CEQuery.ScriptGenerator>(dialog =>
        {
            Ui.Find<RadioButton>(dialog, "rbWithData").Checked = withData;
            Ui.Find<RadioButton>(dialog, "rdbSQLServer").Checked = sqlServer;
            Ui.Find<TextBox>(dialog, "txtFile").Text = file;
            Ui.Find<Button>(dialog, "btnOK").PerformClick();
        });
        ui.Click(node, "generateScriptToolStripMenuItem");
        // Line ends become \n so the expected scripts hold on every platform; the file is deleted
        // once read.
        string script = File.ReadAllText(file).Replace(Environment.NewLine, "\n");
        File.Delete(file);
        return script;
    }

    [Fact]
    public void GenerateScriptOfAllTablesWithDataForSqlCe()
    {
        using (Ui ui = new Ui(Shop))
        {
            // The .sqlce extension is appended to a fresh temporary name, and the dialog receives
            // that path through its text box.
            string script = Generate(ui, ui.Tree.Nodes[0], Path.GetTempFileName() + ".sqlce", true, false);
            Assert.Equal("Script has been generated successfully.", ui.Status);
            // Tables are created without keys, then filled, then given their primary keys, indexes
            // and foreign keys, so the INSERTs run before any key is checked. PK_Customers and
            // FK_Orders_0 are the names the information schema made up. The date gains
            // milliseconds, and the blob is written as 0x0A0B.
            Assert.Equal(
                "CREATE TABLE [Customers] (\n    [Id] int IDENTITY(1,1) NOT NULL,\n    [Name] nvarchar(100) NOT NULL DEFAULT ('x'),\n    [Photo] image NULL,\n    [Joined] datetime NULL,\n    [Balance] numeric(10,2) NULL\n);\n" +
                "CREATE TABLE [Orders] (\n    [CustomerId] int NOT NULL,\n    [Line] int NOT NULL\n);\n" +
                "INSERT INTO [Customers] ([Id], [Name], [Photo], [Joined], [Balance]) VALUES (1, 'O''Hare', 0x0A0B, '2024-01-02 03:04:05.000', 1.5);\n" +
                "INSERT INTO [Customers] ([Id], [Name], [Photo], [Joined], [Balance]) VALUES (2, 'Bob', NULL, NULL, NULL);\n" +
                "INSERT INTO [Orders] ([CustomerId], [Line]) VALUES (1, 1);\n" +
                "ALTER TABLE [Customers] ADD CONSTRAINT [PK_Customers] PRIMARY KEY ([Id]);\n" +
                "ALTER TABLE [Orders] ADD CONSTRAINT [PK_Orders] PRIMARY KEY ([CustomerId], [Line]);\n" +
                "CREATE UNIQUE INDEX [IX_Name] ON [Customers] ([Name]);\n" +
                "ALTER TABLE [Orders] ADD CONSTRAINT [FK_Orders_0] FOREIGN KEY ([CustomerId]) REFERENCES [Customers] ([Id]);\n",
                script);
        }
    }

    [Fact]
    public void GenerateScriptOfOneTableForSqlServerHasGoLines()
    {
        using (Ui ui = new Ui(Shop))
        {
            // SQL Server scripts end each statement with a GO line and no semicolon. Without data
            // there are no INSERTs, and only Orders' own objects appear, its foreign key still
            // naming Customers.
            string script = Generate(ui, ui.Node("Orders"), Path.GetTempFileName() + ".sql", false, true);
            Assert.Equal(
                "CREATE TABLE [Orders] (\n    [CustomerId] int NOT NULL,\n    [Line] int NOT NULL\n)\nGO\n" +
                "ALTER TABLE [Orders] ADD CONSTRAINT [PK_Orders] PRIMARY KEY ([CustomerId], [Line])\nGO\n" +
                "ALTER TABLE [Orders] ADD CONSTRAINT [FK_Orders_0] FOREIGN KEY ([CustomerId]) REFERENCES [Customers] ([Id])\nGO\n",
                script);
        }
    }

    [Fact]
    public void GenerateScriptWithoutAFileMarksTheFileButtonAndStaysOpen()
    {
        using (Ui ui = new Ui(Shop))
        {
            string error = null;
            Ui.OnDialog<CEQuery.ScriptGenerator>(dialog =>
            {
                // Switching to SQL Server and back before a file is chosen leaves the file empty.
                Ui.Find<RadioButton>(dialog, "rdbSQLServer").Checked = true;
                Ui.Find<RadioButton>(dialog, "rdbSQLCE").Checked = true;
                Ui.Find<Button>(dialog, "btnOK").PerformClick();
                // The error provider is private, so it is read by reflection to get the mark on
                // the file button.
                ErrorProvider provider = (ErrorProvider)typeof(CEQuery.ScriptGenerator).GetField("errValidation", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(dialog);
                error = dialog.Visible ? provider.GetError(Ui.Find<Button>(dialog, "btnSelect")) : null;
                dialog.Close();
            });
            ui.Click(ui.Tree.Nodes[0], "generateScriptToolStripMenuItem");
            Assert.Equal("Select a file.", error);
            // An empty status shows no script was generated.
            Assert.Equal(string.Empty, ui.Status);
        }
    }
}
