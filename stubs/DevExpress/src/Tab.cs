// Stand-in for DevExpress: XtraTab and XtraTabbedMdi built on the Windows Forms tab control.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraTab;

namespace DevExpress.XtraTab
{
    [Flags]
    public enum TabButtons { None = 0, Prev = 1, Next = 2, Close = 4, Default = 8 }
    public enum TabButtonShowMode { Default, Always, Never }
    public enum TabHeaderLocation { Top, Bottom, Left, Right }

    public delegate void TabPageChangedEventHandler(object sender, TabPageChangedEventArgs e);
    public delegate void TabPageChangingEventHandler(object sender, TabPageChangingEventArgs e);

    public class TabPageChangedEventArgs : EventArgs
    {
        public TabPageChangedEventArgs(XtraTabPage page)
        {
            Page = page;
        }

        public XtraTabPage Page { get; }
    }

    public class TabPageChangingEventArgs : TabPageChangedEventArgs
    {
        public TabPageChangingEventArgs(XtraTabPage page) : base(page) { }
        public bool Cancel { get; set; }
    }

    public class XtraTabPage : TabPage
    {
        bool pageVisible = true;

        public XtraTabPage() { }
        public XtraTabPage(string text) : base(text) { }

        internal XtraTabControl Owner { get; set; }
        internal int Order { get; set; }
        public Image Image { get; set; }
        /// <summary>
        /// Tooltip is kept but never shown on the header in this stub, unlike DevExpress, which
        /// shows it as the header's hint.
        /// </summary>
        public string Tooltip { get; set; }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        /// <summary>
        /// PageEnabled is only stored here: a false value neither greys the header nor stops the
        /// page from being selected, as it does in DevExpress.
        /// </summary>
        public bool PageEnabled { get; set; } = true;

        /// <summary>A hidden page leaves the tab strip and comes back at its place when shown.</summary>
        public bool PageVisible
        {
            get { return pageVisible; }
            set
            {
                if (pageVisible == value) return;
                pageVisible = value;
                Owner?.UpdatePageVisibility(this);
            }
        }
    }

    public class XtraTabPageCollection : IEnumerable<XtraTabPage>
    {
        readonly XtraTabControl owner;
        internal readonly List<XtraTabPage> All = new List<XtraTabPage>();

        internal XtraTabPageCollection(XtraTabControl owner) { this.owner = owner; }

        public int Count { get { return All.Count; } }
        public XtraTabPage this[int index] { get { return All[index]; } }

        public void Add(XtraTabPage page)
        {
            if (All.Contains(page)) return;
            page.Owner = owner;
            All.Add(page);
            if (page.PageVisible && !owner.ShownPages.Contains(page)) owner.ShownPages.Add(page);
        }

        public void AddRange(XtraTabPage[] pages)
        {
            foreach (var page in pages) Add(page);
        }

        public bool Contains(XtraTabPage page) { return All.Contains(page); }
        public int IndexOf(XtraTabPage page) { return All.IndexOf(page); }
        public IEnumerator<XtraTabPage> GetEnumerator() { return All.GetEnumerator(); }
        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() { return All.GetEnumerator(); }
    }

    /// <summary>Switches its pages; SelectedPageChanging may refuse a switch.</summary>
    public class XtraTabControl : TabControl, ISupportInitialize
    {
        public XtraTabControl()
        {
            TabPages = new XtraTabPageCollection(this);
        }

        public new XtraTabPageCollection TabPages { get; }
        internal TabPageCollection ShownPages { get { return base.TabPages; } }
        public LookAndFeel.UserLookAndFeel LookAndFeel { get; } = new LookAndFeel.UserLookAndFeel();
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        /// <summary>
        /// ShowTabHeader and the header button settings are only stored, so the Windows Forms tab
        /// strip always shows its headers and adds no buttons, unlike DevExpress, where False hides
        /// the headers.
        /// </summary>
        public DefaultBoolean ShowTabHeader { get; set; } = DefaultBoolean.Default;
        public TabButtons HeaderButtons { get; set; }
        public TabButtonShowMode HeaderButtonsShowMode { get; set; }

        public TabHeaderLocation HeaderLocation
        {
            get { return Alignment == TabAlignment.Bottom ? TabHeaderLocation.Bottom : Alignment == TabAlignment.Left ? TabHeaderLocation.Left : Alignment == TabAlignment.Right ? TabHeaderLocation.Right : TabHeaderLocation.Top; }
            set { Alignment = value == TabHeaderLocation.Bottom ? TabAlignment.Bottom : value == TabHeaderLocation.Left ? TabAlignment.Left : value == TabHeaderLocation.Right ? TabAlignment.Right : TabAlignment.Top; }
        }

        public event TabPageChangedEventHandler SelectedPageChanged;
        public event TabPageChangingEventHandler SelectedPageChanging;

        public XtraTabPage SelectedTabPage
        {
            get { return SelectedTab as XtraTabPage; }
            set { if (value != null && base.TabPages.Contains(value)) SelectedTab = value; }
        }

        public int SelectedTabPageIndex
        {
            get { return SelectedTabPage == null ? -1 : TabPages.IndexOf(SelectedTabPage); }
            set { if (value >= 0 && value < TabPages.Count) SelectedTabPage = TabPages[value]; }
        }

        internal void UpdatePageVisibility(XtraTabPage page)
        {
            if (!page.PageVisible)
            {
                base.TabPages.Remove(page);
                return;
            }
            if (base.TabPages.Contains(page) || !TabPages.Contains(page)) return;
            int index = 0;
            foreach (var other in TabPages.All)
            {
                if (other == page) break;
                if (base.TabPages.Contains(other)) index++;
            }
            base.TabPages.Insert(index, page);
        }

        protected override void OnSelecting(TabControlCancelEventArgs e)
        {
            base.OnSelecting(e);
            if (e.Cancel) return;
            var args = new TabPageChangingEventArgs(e.TabPage as XtraTabPage);
            SelectedPageChanging?.Invoke(this, args);
            e.Cancel = args.Cancel;
        }

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            base.OnSelectedIndexChanged(e);
            SelectedPageChanged?.Invoke(this, new TabPageChangedEventArgs(SelectedTabPage));
        }

        /// <summary>
        /// BeginInit and EndInit do nothing in this stub, whereas DevExpress holds back layout
        /// updates between them.
        /// </summary>
        public void BeginInit() { }
        public void EndInit() { }
    }
}

namespace DevExpress.XtraTabbedMdi
{
    public delegate void MdiTabPageEventHandler(object sender, MdiTabPageEventArgs e);

    public class MdiTabPageEventArgs : EventArgs
    {
        public MdiTabPageEventArgs(XtraMdiTabPage page) { Page = page; }
        public XtraMdiTabPage Page { get; }
    }

    public class XtraMdiTabPage
    {
        internal XtraMdiTabPage(Form mdiChild) { MdiChild = mdiChild; }
        public Form MdiChild { get; }
        public string Text { get { return MdiChild.Text; } set { MdiChild.Text = value; } }
        public Image Image { get; set; }
        public string Tooltip { get; set; }
    }

    /// <summary>Follows the MDI children of MdiParent as pages; the active child is the selected page.</summary>
    public class XtraTabbedMdiManager : Component, ISupportInitialize
    {
        readonly List<XtraMdiTabPage> pages = new List<XtraMdiTabPage>();
        Form mdiParent;
        XtraMdiTabPage selected;

        public XtraTabbedMdiManager() { }
        public XtraTabbedMdiManager(IContainer container) { container?.Add(this); }

        /// <summary>
        /// AllowDragDrop and Controller are stored and never read in this stub.
        /// </summary>
        public DefaultBoolean AllowDragDrop { get; set; }
        public XtraBars.BarAndDockingController Controller { get; set; }
        public TabButtons HeaderButtons { get; set; }
        public TabButtonShowMode HeaderButtonsShowMode { get; set; }
        /// <summary>
        /// No tabs are drawn: the manager only keeps this list, filled when the parent raises
        /// MdiChildActivate, while the DevExpress manager shows a tab header for each child in the
        /// parent's client area.
        /// </summary>
        public IList<XtraMdiTabPage> Pages { get { return pages; } }

        public event EventHandler SelectedPageChanged;
        public event MdiTabPageEventHandler PageAdded;
        public event MdiTabPageEventHandler PageRemoved;

        public Form MdiParent
        {
            get { return mdiParent; }
            set
            {
                if (mdiParent != null) mdiParent.MdiChildActivate -= OnMdiChildActivate;
                mdiParent = value;
                if (mdiParent != null) mdiParent.MdiChildActivate += OnMdiChildActivate;
            }
        }

        public XtraMdiTabPage SelectedPage
        {
            get { return selected; }
            set
            {
                if (value != null && value.MdiChild != null) value.MdiChild.Activate();
            }
        }

        void OnMdiChildActivate(object sender, EventArgs e)
        {
            foreach (var child in mdiParent.MdiChildren)
            {
                if (pages.Any(p => p.MdiChild == child)) continue;
                var page = new XtraMdiTabPage(child);
                pages.Add(page);
                child.FormClosed += (s, a) =>
                {
                    pages.Remove(page);
                    PageRemoved?.Invoke(this, new MdiTabPageEventArgs(page));
                    if (selected == page)
                    {
                        selected = null;
                        SelectedPageChanged?.Invoke(this, EventArgs.Empty);
                    }
                };
                PageAdded?.Invoke(this, new MdiTabPageEventArgs(page));
            }
            var active = pages.FirstOrDefault(p => p.MdiChild == mdiParent.ActiveMdiChild);
            if (active != selected)
            {
                selected = active;
                SelectedPageChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        public void BeginInit() { }
        public void EndInit() { }
    }
}
