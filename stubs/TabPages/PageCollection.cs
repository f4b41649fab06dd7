// Stand-in for the TabPages control library's PageCollection: a strip of tabs above the current
// page's control. Clicking a tab shows its page; a middle click on a tab closes its page.
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace TabPages
{
    public class PageCollection : Control
    {
        private readonly FlowLayoutPanel strip = new FlowLayoutPanel { Dock = DockStyle.Top, AutoSize = true };
        private readonly Panel body = new Panel { Dock = DockStyle.Fill };
        private readonly List<TabPage> pages = new List<TabPage>();
        private TabPage currentPage;

        public PageCollection()
        {
            Controls.Add(body);
            Controls.Add(strip);
        }

        public Color TabColor { get; set; }

        /// <summary>
        /// The space above the tabs.
        /// </summary>
        public int TopMargin
        {
            get { return strip.Padding.Top; }
            set { strip.Padding = new Padding(0, value, 0, 0); }
        }

        public int Count => pages.Count;

        public TabPage CurrentPage
        {
            get { return currentPage; }
            set
            {
                currentPage = value;
                body.Controls.Clear();
                foreach (TabPage page in pages)
                {
                    page.Tab.BackColor = page == value ? SystemColors.Window : TabColor;
                }
                if (value != null)
                {
                    body.Controls.Add(value.Control);
                }
            }
        }

        public void Add(TabPage page)
        {
            page.Tab.MouseUp += (sender, e) =>
            {
                if (e.Button == MouseButtons.Middle)
                {
                    Remove(page);
                }
                else
                {
                    CurrentPage = page;
                }
            };
            pages.Add(page);
            strip.Controls.Add(page.Tab);
        }

        private void Remove(TabPage page)
        {
            pages.Remove(page);
            strip.Controls.Remove(page.Tab);
            page.Control.Dispose();
            if (page == currentPage)
            {
                CurrentPage = pages.LastOrDefault();
            }
        }
    }
}
