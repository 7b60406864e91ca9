// Stand-in for the DevExpress WinForms suite (not served): tab control and pages. A hidden page
// (PageVisible false) leaves the tab strip and comes back at its own place.
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.XtraTab
{
    public class PageAppearance
    {
        public AppearanceObject Header { get; } = new AppearanceObject();
    }

    public class XtraTabPage : TabPage
    {
        bool _pageVisible = true;

        public PageAppearance Appearance { get; } = new PageAppearance();

        internal XtraTabControl Owner { get; set; }

        public bool PageVisible
        {
            get { return _pageVisible; }
            set
            {
                _pageVisible = value;
                Owner?.ShowPages();
            }
        }
    }

    public class XtraTabControl : TabControl, ISupportInitialize
    {
        // Every page ever added, in order, hidden ones included.
        readonly List<XtraTabPage> _pages = new List<XtraTabPage>();
        bool _showingPages;

        public XtraTabPage SelectedTabPage
        {
            get { return SelectedTab as XtraTabPage; }
            set
            {
                if (TabPages.Contains(value))
                {
                    SelectedTab = value;
                }
            }
        }

        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            if (e.Control is XtraTabPage page && !_pages.Contains(page))
            {
                _pages.Add(page);
                page.Owner = this;
                if (!_showingPages && !page.PageVisible)
                {
                    ShowPages();
                }
            }
        }

        internal void ShowPages()
        {
            _showingPages = true;
            XtraTabPage selected = SelectedTabPage;
            int index = 0;
            foreach (XtraTabPage page in _pages)
            {
                bool shown = TabPages.Contains(page);
                if (page.PageVisible && !shown)
                {
                    TabPages.Insert(index, page);
                }
                else if (!page.PageVisible && shown)
                {
                    TabPages.Remove(page);
                }
                if (page.PageVisible)
                {
                    index++;
                }
            }
            if (selected != null && TabPages.Contains(selected))
            {
                SelectedTab = selected;
            }
            // The page now at the selected index is shown, even when the index itself did not change.
            foreach (TabPage page in TabPages)
            {
                ((Control)page).Visible = page == SelectedTab;
            }
            _showingPages = false;
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }
}
