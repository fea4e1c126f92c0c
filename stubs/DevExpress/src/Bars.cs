// Stand-in for DevExpress: XtraBars menus and tool bars built on Windows Forms tool strips.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraBars
{
    public enum BarButtonStyle { Default, Check, DropDown, CheckDropDown }
    public enum BarDockStyle { None, Left, Top, Right, Bottom }
    public enum BarItemVisibility { Always, Never }

    public delegate void ItemClickEventHandler(object sender, ItemClickEventArgs e);

    public class ItemClickEventArgs : EventArgs
    {
        public ItemClickEventArgs(BarItem item, BarItemLink link)
        {
            Item = item;
            Link = link;
        }

        public BarItem Item { get; }
        public BarItemLink Link { get; }
    }

    public class HighlightedLinkChangedEventArgs : EventArgs
    {
        public HighlightedLinkChangedEventArgs(BarItemLink link, BarItemLink prevLink)
        {
            Link = link;
            PrevLink = prevLink;
        }

        public BarItemLink Link { get; }
        public BarItemLink PrevLink { get; }
    }

    /// <summary>A command shown in menus and tool bars; each link is a tool strip item kept in step with it.</summary>
    public class BarItem : Component
    {
        internal readonly List<ToolStripItem> Views = new List<ToolStripItem>();
        string caption = "";
        Image glyph;
        bool enabled = true;
        BarItemVisibility visibility;
        string hint;

        public BarItem() { }

        public BarItem(BarManager manager, string caption)
        {
            Manager = manager;
            Caption = caption;
            manager?.Items.Add(this);
        }

        public BarManager Manager { get; set; }
        public int Id { get; set; }
        public string Name { get; set; }
        public object Tag { get; set; }
        public BarShortcut ItemShortcut { get; set; }
        public string Description { get; set; }

        public string Caption
        {
            get { return caption; }
            set { caption = value ?? ""; Update(v => v.Text = caption); }
        }

        public Image Glyph
        {
            get { return glyph; }
            set { glyph = value; Update(v => v.Image = value); }
        }

        public bool Enabled
        {
            get { return enabled; }
            set { enabled = value; Update(v => v.Enabled = value); }
        }

        public BarItemVisibility Visibility
        {
            get { return visibility; }
            set { visibility = value; Update(v => v.Visible = value != BarItemVisibility.Never); }
        }

        public string Hint
        {
            get { return hint; }
            set { hint = value; Update(v => v.ToolTipText = value); }
        }

        public event ItemClickEventHandler ItemClick;

        protected virtual void OnClick(BarItemLink link)
        {
            ItemClick?.Invoke(this, new ItemClickEventArgs(this, link));
            Manager?.RaiseItemClick(this, link);
        }

        protected void Update(Action<ToolStripItem> action)
        {
            foreach (var view in Views) action(view);
        }

        internal virtual BarItemLink CreateLink()
        {
            return new BarItemLink(this);
        }

        internal ToolStripItem CreateView(BarItemLink link, bool inMenu)
        {
            var view = CreateViewCore(inMenu);
            view.Text = caption;
            view.Image = glyph;
            view.Enabled = enabled;
            view.Visible = visibility != BarItemVisibility.Never;
            view.ToolTipText = hint;
            view.Tag = link;
            // The shortcut is only shown as text beside a menu item, and pressing the key does not
            // click the item, unlike DevExpress, where ItemShortcut raises ItemClick.
            if (inMenu && view is ToolStripMenuItem menuItem && ItemShortcut != null && ItemShortcut.Key != Keys.None)
                menuItem.ShortcutKeyDisplayString = ItemShortcut.ToString();
            Views.Add(view);
            return view;
        }

        protected virtual ToolStripItem CreateViewCore(bool inMenu)
        {
            ToolStripItem view = inMenu ? (ToolStripItem)new ToolStripMenuItem() : new ToolStripButton();
            view.Click += (s, e) => OnClick((BarItemLink)((ToolStripItem)s).Tag);
            return view;
        }
    }

    public class BarButtonItem : BarItem
    {
        bool down;

        public BarButtonItem() { }
        public BarButtonItem(BarManager manager, string caption) : base(manager, caption) { }

        public BarButtonStyle ButtonStyle { get; set; }
        public bool CloseSubMenuOnClick { get; set; } = true;
        public bool ActAsDropDown { get; set; }
        public PopupControl DropDownControl { get; set; }
        /// <summary>
        /// GroupIndex is read nowhere in this stub, so checking one button leaves others of the
        /// same group checked. In DevExpress, check buttons that share a GroupIndex act as radio
        /// buttons.
        /// </summary>
        public int GroupIndex { get; set; }

        public bool Down
        {
            get { return down; }
            set
            {
                if (down == value) return;
                down = value;
                foreach (var view in Views)
                {
                    if (view is ToolStripMenuItem menuItem) menuItem.Checked = value;
                    else if (view is ToolStripButton button) button.Checked = value;
                }
            }
        }

        internal override BarItemLink CreateLink()
        {
            return new BarButtonItemLink(this);
        }

        protected override void OnClick(BarItemLink link)
        {
            if (ButtonStyle == BarButtonStyle.Check || ButtonStyle == BarButtonStyle.CheckDropDown) Down = !Down;
            base.OnClick(link);
        }

        protected override ToolStripItem CreateViewCore(bool inMenu)
        {
            if (DropDownControl is PopupMenu popup && (ButtonStyle == BarButtonStyle.DropDown || ActAsDropDown))
            {
                var split = inMenu ? (ToolStripDropDownItem)new ToolStripMenuItem() : new ToolStripSplitButton();
                split.DropDown = popup.GetContextMenu();
                if (inMenu) split.DropDownOpening += (s, e) => popup.Refill();
                if (split is ToolStripSplitButton button) button.ButtonClick += (s, e) => OnClick((BarItemLink)split.Tag);
                else split.Click += (s, e) => OnClick((BarItemLink)split.Tag);
                return split;
            }
            var view = base.CreateViewCore(inMenu);
            if (view is ToolStripMenuItem menuItem) menuItem.Checked = down;
            else if (view is ToolStripButton b) b.Checked = down;
            return view;
        }
    }

    public class BarSubItem : BarItem
    {
        readonly BarItemLinkCollection itemLinks = new BarItemLinkCollection();

        public LinksInfo LinksPersistInfo { get; } = new LinksInfo();
        public BarItemLinkCollection ItemLinks { get { return itemLinks.Take(LinksPersistInfo); } }

        public event EventHandler Popup;

        public BarItemLink AddItem(BarItem item)
        {
            return ItemLinks.Add(item);
        }

        protected override ToolStripItem CreateViewCore(bool inMenu)
        {
            var view = new ToolStripMenuItem();
            view.DropDownOpening += (s, e) =>
            {
                Popup?.Invoke(this, EventArgs.Empty);
                BarItemLinkCollection.Fill(view.DropDownItems, ItemLinks, true);
            };
            BarItemLinkCollection.Fill(view.DropDownItems, ItemLinks, true);
            return view;
        }
    }

    /// <summary>An editor on a bar; what the user changes goes through Edit's EditValueChanging, code sets EditValue silently.</summary>
    public class BarEditItem : BarItem
    {
        object editValue;
        bool updating;

        public RepositoryItem Edit { get; set; }
        public int Width { get; set; } = 100;

        public object EditValue
        {
            get { return editValue; }
            set
            {
                editValue = value;
                updating = true;
                try
                {
                    foreach (var view in Views)
                        if (view is ToolStripControlHost host && host.Control is TrackBar track) SetTrackValue(track, value);
                        else if (view is ToolStripComboBox combo) combo.SelectedItem = value;
                        else if (view is ToolStripTextBox text) text.Text = value?.ToString();
                }
                finally
                {
                    updating = false;
                }
            }
        }

        static void SetTrackValue(TrackBar track, object value)
        {
            if (value == null) return;
            int i;
            try { i = Convert.ToInt32(value); }
            catch (Exception e) when (e is FormatException || e is InvalidCastException || e is OverflowException) { return; }
            track.Value = Math.Max(track.Minimum, Math.Min(track.Maximum, i));
        }

        /// <summary>Raises Edit's EditValueChanging for a value the user entered; keeps it unless a handler cancels.</summary>
        bool UserChange(object newValue)
        {
            if (updating) return true;
            var args = new XtraEditors.Controls.ChangingEventArgs(editValue, newValue);
            Edit?.RaiseEditValueChanging(this, args);
            if (args.Cancel)
            {
                EditValue = editValue;
                return false;
            }
            editValue = args.NewValue;
            Edit?.RaiseEditValueChanged(this);
            return true;
        }

        protected override ToolStripItem CreateViewCore(bool inMenu)
        {
            if (Edit is RepositoryItemTrackBar trackBar)
            {
                var track = new TrackBar { Minimum = trackBar.Minimum, Maximum = trackBar.Maximum, LargeChange = trackBar.LargeChange, Width = Width, AutoSize = false, Height = 24 };
                SetTrackValue(track, editValue);
                track.ValueChanged += (s, e) => UserChange(track.Value);
                return new ToolStripControlHost(track);
            }
            if (Edit is RepositoryItemComboBox comboBox)
            {
                var combo = new ToolStripComboBox { Width = Width };
                foreach (var item in comboBox.Items) combo.Items.Add(item);
                combo.SelectedItem = editValue;
                combo.SelectedIndexChanged += (s, e) => UserChange(combo.SelectedItem);
                return combo;
            }
            var box = new ToolStripTextBox { Width = Width, Text = editValue?.ToString() };
            box.TextChanged += (s, e) => UserChange(box.Text);
            return box;
        }
    }

    public class BarItemLink
    {
        public BarItemLink(BarItem item) { Item = item; }
        public BarItem Item { get; }
        public bool BeginGroup { get; set; }
        public string Caption { get { return Item.Caption; } }
        /// <summary>
        /// Visible is never passed to the tool strip views, so a link set invisible still shows,
        /// unlike DevExpress, which hides it.
        /// </summary>
        public bool Visible { get; set; } = true;
    }

    public class BarButtonItemLink : BarItemLink
    {
        public BarButtonItemLink(BarButtonItem item) : base(item) { }
        public new BarButtonItem Item { get { return (BarButtonItem)base.Item; } }
    }

    public class BarShortcut
    {
        public BarShortcut(Keys key) { Key = key; }
        public Keys Key { get; }
        public override string ToString() { return Key == Keys.None ? "" : new KeysConverter().ConvertToString(Key); }
    }

    public class BarItemLinkCollection : List<BarItemLink>
    {
        public BarItemLink Add(BarItem item)
        {
            var link = item.CreateLink();
            Add(link);
            return link;
        }

        internal BarItemLinkCollection Take(LinksInfo infos)
        {
            if (infos.Count == 0) return this;
            foreach (var info in infos.Where(i => i.Item != null))
            {
                var link = info.Item.CreateLink();
                link.BeginGroup = info.BeginGroup;
                Add(link);
            }
            infos.Clear();
            return this;
        }

        /// <summary>Replaces the tool strip items with views of the links.</summary>
        internal static void Fill(ToolStripItemCollection items, IEnumerable<BarItemLink> links, bool inMenu)
        {
            foreach (ToolStripItem old in items)
                if (old.Tag is BarItemLink oldLink) oldLink.Item.Views.Remove(old);
            items.Clear();
            foreach (var link in links)
            {
                if (link.BeginGroup && items.Count > 0) items.Add(new ToolStripSeparator());
                items.Add(link.Item.CreateView(link, inMenu));
            }
        }
    }

    public class LinkPersistInfo
    {
        public LinkPersistInfo(BarItem item) : this(item, false) { }

        public LinkPersistInfo(BarItem item, bool beginGroup)
        {
            Item = item;
            BeginGroup = beginGroup;
        }

        public BarItem Item { get; set; }
        public bool BeginGroup { get; set; }
    }

    public class LinksInfo : List<LinkPersistInfo>
    {
    }

    /// <summary>
    /// These options are stored but read nowhere in this stub. In DevExpress they change the bar's
    /// layout and customization.
    /// </summary>
    public class BarOptions
    {
        public bool AllowQuickCustomization { get; set; } = true;
        public bool MultiLine { get; set; }
        public bool UseWholeRow { get; set; }
        public bool DisableCustomization { get; set; }
    }

    /// <summary>A tool bar or the main menu; shown as a tool strip on its manager's form.</summary>
    public class Bar
    {
        string text = "";
        bool visible = true;

        public Bar() { }

        public Bar(BarManager manager, string name)
        {
            Manager = manager;
            BarName = name;
            manager?.Bars.Add(this);
        }

        public BarManager Manager { get; set; }
        public string BarName { get; set; }
        public BarDockStyle DockStyle { get; set; } = BarDockStyle.Top;
        /// <summary>
        /// Dock column, row, offset and float location and size are stored but ignored here; Build
        /// places the bar by DockStyle alone.
        /// </summary>
        public int DockCol { get; set; }
        public int DockRow { get; set; }
        public int Offset { get; set; }
        public Point FloatLocation { get; set; }
        public Size FloatSize { get; set; }
        public BarOptions OptionsBar { get; } = new BarOptions();
        public LinksInfo LinksPersistInfo { get; } = new LinksInfo();
        public BarItemLinkCollection ItemLinks { get { return itemLinks.Take(LinksPersistInfo); } }
        internal ToolStrip View { get; set; }
        readonly BarItemLinkCollection itemLinks = new BarItemLinkCollection();

        public string Text
        {
            get { return text; }
            set { text = value ?? ""; if (View != null) View.Text = text; }
        }

        public bool Visible
        {
            get { return visible; }
            set
            {
                if (visible == value) return;
                visible = value;
                if (View != null) View.Visible = value;
            }
        }

        public BarItemLink AddItem(BarItem item)
        {
            var link = ItemLinks.Add(item);
            View?.Items.Add(item.CreateView(link, View is MenuStrip));
            return link;
        }

        public BarItemLink InsertItem(BarItemLink before, BarItem item)
        {
            var link = item.CreateLink();
            int index = before == null ? -1 : ItemLinks.IndexOf(before);
            ItemLinks.Insert(index < 0 ? ItemLinks.Count : index, link);
            if (View != null) View.Items.Insert(Math.Max(0, Math.Min(index, View.Items.Count)), item.CreateView(link, View is MenuStrip));
            return link;
        }

        internal void Build(bool isMenu)
        {
            View = isMenu ? new MenuStrip() : new ToolStrip();
            View.Text = text;
            View.Visible = visible;
            // None falls through to Top here, while DevExpress leaves a bar with DockStyle None
            // floating.
            View.Dock = DockStyle == BarDockStyle.Bottom ? System.Windows.Forms.DockStyle.Bottom : DockStyle == BarDockStyle.Left ? System.Windows.Forms.DockStyle.Left : DockStyle == BarDockStyle.Right ? System.Windows.Forms.DockStyle.Right : System.Windows.Forms.DockStyle.Top;
            BarItemLinkCollection.Fill(View.Items, ItemLinks, isMenu);
        }
    }

    public class Bars : List<Bar>
    {
        public Bar this[string name] { get { return this.FirstOrDefault(b => b.BarName == name); } }
    }

    public class BarItems : List<BarItem>
    {
        readonly BarManager manager;

        public BarItems() { }
        internal BarItems(BarManager manager) { this.manager = manager; }

        /// <summary>Takes the item off the manager's bars too.</summary>
        public new bool Remove(BarItem item)
        {
            if (manager != null)
                foreach (var bar in manager.Bars)
                {
                    bar.ItemLinks.RemoveAll(link => link.Item == item);
                    bar.LinksPersistInfo.RemoveAll(info => info.Item == item);
                }
            foreach (var view in item.Views.ToList())
            {
                view.Owner?.Items.Remove(view);
                item.Views.Remove(view);
            }
            return base.Remove(item);
        }
    }

    /// <summary>The place the designer reserves for docked bars; the bars are tool strips docked on the form instead.</summary>
    public class BarDockControl : Control
    {
        public BarManager Manager { get; set; }
    }

    public class BarAndDockingController : Component, ISupportInitialize
    {
        public BarAndDockingController() { }
        public BarAndDockingController(IContainer container) { container?.Add(this); }
        /// <summary>
        /// PaintStyleName and LookAndFeel are stored only, and BeginInit and EndInit do nothing, so
        /// no paint style reaches the bars, unlike the DevExpress controller.
        /// </summary>
        public string PaintStyleName { get; set; }
        public LookAndFeel.UserLookAndFeel LookAndFeel { get; } = new LookAndFeel.UserLookAndFeel();
        public void BeginInit() { }
        public void EndInit() { }
    }

    /// <summary>Holds the bars and items of a form; EndInit puts the bars on the form as tool strips.</summary>
    public class BarManager : Component, ISupportInitialize
    {
        int initCount;
        bool built;

        public BarManager() { Items = new BarItems(this); }
        public BarManager(IContainer container) : this() { container?.Add(this); }

        public Bars Bars { get; } = new Bars();
        public BarItems Items { get; }
        public List<BarDockControl> DockControls { get; } = new List<BarDockControl>();
        public Control Form { get; set; }
        public Bar MainMenu { get; set; }
        public BarAndDockingController Controller { get; set; }
        public object Images { get; set; }
        public int MaxItemId { get; set; }
        public bool AllowCustomization { get; set; } = true;
        public bool AllowQuickCustomization { get; set; } = true;
        public Docking.DockManager DockManager { get; set; }

        public event ItemClickEventHandler ItemClick;
        /// <summary>
        /// HighlightedLinkChanged is never raised in this stub; DevExpress raises it when the
        /// highlighted link changes.
        /// </summary>
        public event HighlightedLinkChangedEventHandler HighlightedLinkChanged;

        internal void RaiseItemClick(BarItem item, BarItemLink link)
        {
            ItemClick?.Invoke(this, new ItemClickEventArgs(item, link));
        }

        /// <summary>
        /// Both methods are empty here, where DevExpress holds back bar updates until EndUpdate; in
        /// this stub each change shows at once.
        /// </summary>
        public void BeginUpdate() { }
        public void EndUpdate() { }

        public void BeginInit() { initCount++; }

        public void EndInit()
        {
            // Bars are built once, on the outermost EndInit, and only if Form is set. A bar added
            // to Bars after that never gets a tool strip, unlike DevExpress, which shows it.
            if (--initCount > 0 || built || Form == null) return;
            built = true;
            // The dock controls are hidden because the tool strips dock straight on the form,
            // while DevExpress paints docked bars inside them.
            foreach (var dockControl in DockControls) dockControl.Visible = false;
            foreach (var bar in Bars.AsEnumerable().Reverse())
            {
                bar.Build(bar == MainMenu);
                Form.Controls.Add(bar.View);
                if (bar == MainMenu && Form is System.Windows.Forms.Form form) form.MainMenuStrip = (MenuStrip)bar.View;
            }
        }
    }

    public delegate void HighlightedLinkChangedEventHandler(object sender, HighlightedLinkChangedEventArgs e);

    public class PopupControl : Component
    {
    }

    /// <summary>A context menu of bar items.</summary>
    public class PopupMenu : PopupControl, ISupportInitialize
    {
        ContextMenuStrip menu;

        public PopupMenu() { }
        public PopupMenu(IContainer container) { container?.Add(this); }

        readonly BarItemLinkCollection itemLinks = new BarItemLinkCollection();

        public BarManager Manager { get; set; }
        public string Name { get; set; }
        public LinksInfo LinksPersistInfo { get; } = new LinksInfo();
        public BarItemLinkCollection ItemLinks { get { return itemLinks.Take(LinksPersistInfo); } }
        public string MenuCaption { get; set; }

        public event EventHandler Popup;

        public BarItemLink AddItem(BarItem item)
        {
            return ItemLinks.Add(item);
        }

        public void BeginUpdate() { }
        public void EndUpdate() { }

        /// <summary>The menu is filled from ItemLinks each time it opens, after Popup handlers ran.</summary>
        internal ContextMenuStrip GetContextMenu()
        {
            if (menu != null) return menu;
            menu = new ContextMenuStrip();
            menu.Items.Add(new ToolStripSeparator());
            menu.Opening += (s, e) =>
            {
                Popup?.Invoke(this, EventArgs.Empty);
                Refill();
                e.Cancel = menu.Items.Count == 0;
            };
            return menu;
        }

        internal void Refill()
        {
            BarItemLinkCollection.Fill(GetContextMenu().Items, ItemLinks, true);
        }

        public void BeginInit() { }
        public void EndInit() { }
    }
}

namespace DevExpress.XtraBars.ViewInfo
{
    public class BarSelectionInfo
    {
        public Timer ToolTipTimer { get; } = new Timer();
    }
}
