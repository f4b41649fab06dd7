/*
 * Test harness for a temporary SQL Server Compact database file. It runs statements against the
 * file and opens it in MainForm by answering the Open file dialog, keeping the query window that
 * appears in Query. Its properties look controls up by name on each access, so they follow
 * whichever tab is current. Tests in the assembly run one at a time.
 */
using System;
using System.Data.SqlServerCe;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using CEQuery;
using TabPages;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Drives the program as a person would: MainForm opens a database file made from the given
/// statements, and the test works in the FormQuery window that it shows.
/// </summary>
public sealed class Ui : IDisposable
{
    public readonly MainForm Main = new MainForm();
    public readonly FormQuery Query;
    /// <summary>
    /// A fresh temporary path for each instance, deleted in Dispose.
    /// </summary>
    public readonly string Database = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".sdf");

    public Ui(params string[] statements)
    {
        // Statements run before the window opens, so the tree is built from the finished schema.
        Execute(statements);
        Main.Show();
        // The answer is queued before the menu click, as the Open dialog is modal and the click
        // does not return until it closes.
        AnswerFileDialog(Database);
        MainMenu("openToolStripMenuItem");
        // Opening the file must leave exactly one MDI child; Single fails otherwise.
        Query = (FormQuery)Main.MdiChildren.Single();
        Application.DoEvents();
    }

    public void Execute(params string[] statements)
    {
        using (SqlCeConnection cn = new SqlCeConnection("Data Source=" + Database + ";"))
        {
            cn.Open();
            foreach (string statement in statements)
            {
                // Statements run in order on one connection; a failing one throws and stops the
                // rest.
                new SqlCeCommand(statement, cn).ExecuteNonQuery();
            }
        }
    }

    public object Scalar(string query)
    {
        using (SqlCeConnection cn = new SqlCeConnection("Data Source=" + Database + ";"))
        {
            cn.Open();
            return new SqlCeCommand(query, cn).ExecuteScalar();
        }
    }

    public static T Find<T>(Control root, string name) where T : Control
    {
        // Find searches all nested controls, and Single requires exactly one match, so a missing
        // or duplicated name throws.
        return (T)root.Controls.Find(name, true).Single();
    }

    public TreeView Tree => Find<TreeView>(Query, "tvTables");

    public TreeNode Node(string table) => Tree.Nodes[0].Nodes.Cast<TreeNode>().Single(n => n.Text == table);

    public PageCollection Tabs => Find<PageCollection>(Query, "tabQuery");

    /// <summary>
    /// The pane is the current tab's control, so QueryText and Grid refer to whichever tab is
    /// current when read.
    /// </summary>
    public Control Pane => Tabs.CurrentPage.Control;

    public TextBox QueryText => Find<TextBox>(Pane, "txtQuery");

    public DataGridView Grid => Find<DataGridView>(Pane, "dgResult");

    public string Status => Main.toolStripStatusLabel.Text;

    /// <summary>Right-clicks the node, as FormQuery's MouseUp handler sees it.</summary>
    public ContextMenuStrip RightClick(TreeNode node)
    {
        // The point is two pixels inside the node's bounds so that it lands on the node.
        Raise(Tree, "OnMouseUp", new MouseEventArgs(MouseButtons.Right, 1, node.Bounds.X + 2, node.Bounds.Y + 2, 0));
        return Tree.ContextMenuStrip;
    }

    public void Click(TreeNode node, string item)
    {
        RightClick(node).Items[item].PerformClick();
        Application.DoEvents();
    }

    public void MainMenu(string item)
    {
        ((ToolStripMenuItem)Main.MainMenuStrip.Items[0]).DropDownItems[item].PerformClick();
        Application.DoEvents();
    }

    public static void Raise(Control control, string method, EventArgs e)
    {
        // The On methods are protected, so they are called through reflection to raise events
        // without real input.
        typeof(Control).GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, new object[] { e });
    }

    /// <summary>Acts on the newest shown form of type T, such as a modal dialog, once it is up.</summary>
    public static void OnDialog<T>(Action<T> act) where T : Form
    {
        // Polls every 50 ms because the dialog appears only after the caller's blocking call
        // starts its own message loop.
        Timer timer = new Timer { Interval = 50 };
        timer.Tick += (sender, e) =>
        {
            T form = Application.OpenForms.OfType<T>().LastOrDefault(f => f.Visible);
            if (form != null)
            {
                // Disposing the timer first stops further ticks, so the action runs once.
                timer.Dispose();
                act(form);
            }
        };
        timer.Start();
    }

    /// <summary>Types the path into the next file dialog and presses its Save or Open button.</summary>
    public static void AnswerFileDialog(string path)
    {
        OnDialog<Form>(dialog =>
        {
            Control[] controls = Descendants(dialog).ToArray();
            // The first combo box with the DropDown style is taken as the file name field.
            controls.OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = path;
            // Matching Save or Open lets one helper answer both kinds of dialog.
            controls.OfType<Button>().First(b => b.Text.Contains("Save") || b.Text.Contains("Open")).PerformClick();
        });
    }

    public static System.Collections.Generic.IEnumerable<Control> Descendants(Control control)
    {
        return control.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(Descendants(c)));
    }

    public void Dispose()
    {
        // The form is closed and disposed before the file is deleted.
        Main.Close();
        Main.Dispose();
        File.Delete(Database);
    }
}
