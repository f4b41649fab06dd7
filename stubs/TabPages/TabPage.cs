// Stand-in for the TabPages control library's TabPage: a titled page that holds one control.
using System.Windows.Forms;

namespace TabPages
{
    public class TabPage
    {
        internal readonly Label Tab;

        /// <param name="toolTip">Not used by this stand-in; the program always passes an empty string.</param>
        public TabPage(string title, Control control, string toolTip)
        {
            Control = control;
            Tab = new Label { Text = title, AutoSize = true, Padding = new Padding(4) };
        }

        public Control Control { get; private set; }
    }
}
