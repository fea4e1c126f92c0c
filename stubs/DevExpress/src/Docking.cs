// Stand-in for DevExpress: XtraBars docking panels built on Windows Forms panels.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.XtraBars.Docking
{
    public enum DockingStyle { Float, Top, Left, Bottom, Right, Fill }
    public enum DockVisibility { Visible, Hidden }

    public delegate void DockPanelCancelEventHandler(object sender, DockPanelCancelEventArgs e);
    public delegate void DockPanelEventHandler(object sender, DockPanelEventArgs e);

    public class DockPanelEventArgs : EventArgs
    {
        public DockPanelEventArgs(DockPanel panel) { Panel = panel; }
        public DockPanel Panel { get; }
    }

    public class DockPanelCancelEventArgs : DockPanelEventArgs
    {
        public DockPanelCancelEventArgs(DockPanel panel) : base(panel) { }
        public bool Cancel { get; set; }
    }

    public class DockPanelOptions
    {
        public bool ShowMaximizeButton { get; set; } = true;
        public bool ShowCloseButton { get; set; } = true;
    }

    /// <summary>The area inside a dock panel that holds its content.</summary>
    public class ControlContainer : Panel
    {
        public ControlContainer()
        {
            Dock = DockStyle.Fill;
        }
    }

    /// <summary>A captioned panel docked to a side of its form; ClosingPanel may cancel hiding it.</summary>
    public class DockPanel : Panel
    {
        const int CaptionHeight = 18;
        DockingStyle dock = DockingStyle.Left;
        DockVisibility visibility;

        public DockPanel()
        {
            Padding = new Padding(0, CaptionHeight, 0, 0);
            SetStyle(ControlStyles.ResizeRedraw, true);
        }

        public DockManager DockManager { get; internal set; }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public DockPanelOptions Options { get; } = new DockPanelOptions();
        public Size FloatSize { get; set; }
        public bool FloatVertical { get; set; }
        public Point FloatLocation { get; set; }
        public Guid ID { get; set; }
        public int ImageIndex { get; set; } = -1;
        public string Hint { get; set; }
        public bool IsTab { get { return Parent is DockPanel; } }
        public bool Tabbed { get; set; }
        public bool TabsScroll { get; set; }

        public DockPanel ActiveChild
        {
            get
            {
                foreach (Control c in Controls)
                    if (c is DockPanel panel && panel.Visible) return panel;
                return null;
            }
            set
            {
                if (value == null || value.Parent != this) return;
                value.Visibility = DockVisibility.Visible;
                value.BringToFront();
            }
        }

        public event DockPanelCancelEventHandler ClosingPanel;

        public new DockingStyle Dock
        {
            get { return dock; }
            set
            {
                dock = value;
                base.Dock = ToDockStyle(value);
            }
        }

        public DockVisibility Visibility
        {
            get { return visibility; }
            set
            {
                visibility = value;
                base.Visible = value != DockVisibility.Hidden;
            }
        }

        internal static DockStyle ToDockStyle(DockingStyle style)
        {
            switch (style)
            {
                case DockingStyle.Top: return DockStyle.Top;
                case DockingStyle.Bottom: return DockStyle.Bottom;
                case DockingStyle.Left: return DockStyle.Left;
                case DockingStyle.Right: return DockStyle.Right;
                case DockingStyle.Fill: return DockStyle.Fill;
                // Float gives DockStyle.None, so the panel stays inside its parent at its own
                // bounds, and FloatLocation and FloatSize are not applied. In DevExpress, a
                // floating panel gets a window of its own.
                default: return DockStyle.None;
            }
        }

        public new void Show()
        {
            Visibility = DockVisibility.Visible;
        }

        public new void Hide()
        {
            Visibility = DockVisibility.Hidden;
        }

        public void HideImmediately()
        {
            Hide();
        }

        /// <summary>Asks ClosingPanel first; hides the panel unless a handler cancels.</summary>
        public void Close()
        {
            var args = new DockPanelCancelEventArgs(this);
            ClosingPanel?.Invoke(this, args);
            if (args.Cancel) return;
            Hide();
        }

        public DockPanel DockAsTab(DockPanel panel)
        {
            return DockAsTab(panel, -1);
        }

        /// <summary>
        /// Tabs are children stacked to fill this panel, and no tab headers are drawn, so only the
        /// front one can be seen. DevExpress shows a tab header for each panel docked as a tab.
        /// </summary>
        public DockPanel DockAsTab(DockPanel panel, int index)
        {
            panel.Dock = DockingStyle.Fill;
            Controls.Add(panel);
            if (index >= 0) Controls.SetChildIndex(panel, Math.Min(index, Controls.Count - 1));
            panel.BringToFront();
            return this;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            var caption = new Rectangle(0, 0, Width, CaptionHeight);
            e.Graphics.FillRectangle(SystemBrushes.ActiveCaption, caption);
            TextRenderer.DrawText(e.Graphics, Text, Font, caption, SystemColors.ActiveCaptionText, TextFormatFlags.Left | TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
            if (Options.ShowCloseButton)
                TextRenderer.DrawText(e.Graphics, "x", Font, new Rectangle(Width - CaptionHeight, 0, CaptionHeight, CaptionHeight), SystemColors.ActiveCaptionText, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            if (Options.ShowCloseButton && e.Y < CaptionHeight && e.X >= Width - CaptionHeight) Close();
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            Invalidate();
        }
    }

    public class DockPanelCollection : List<DockPanel>
    {
    }

    /// <summary>Keeps the dock panels of a form; EndInit puts the root panels on the form.</summary>
    public class DockManager : Component, ISupportInitialize
    {
        int initCount;
        bool built;

        public DockManager() { }
        public DockManager(IContainer container) { container?.Add(this); }

        public ContainerControl Form { get; set; }
        public BarAndDockingController Controller { get; set; }
        public object Images { get; set; }
        public DockPanelCollection RootPanels { get; } = new DockPanelCollection();
        public DockPanelCollection Panels { get; } = new DockPanelCollection();
        /// <summary>
        /// EndInit does not read this list, and AddToForm keeps only tool strips outside the
        /// panels. DevExpress keeps the named controls above its dock panels in the z-order.
        /// </summary>
        public List<string> TopZIndexControls { get; } = new List<string>();

        /// <summary>Raised for each panel the manager takes in, and when such a panel is disposed.</summary>
        public event DockPanelEventHandler RegisterDockPanel;
        public event DockPanelEventHandler UnregisterDockPanel;

        void Register(DockPanel panel)
        {
            if (Panels.Contains(panel)) return;
            Panels.Add(panel);
            panel.DockManager = this;
            panel.Disposed += (s, e) => Unregister(panel);
            RegisterDockPanel?.Invoke(this, new DockPanelEventArgs(panel));
        }

        void Unregister(DockPanel panel)
        {
            Panels.Remove(panel);
            RootPanels.Remove(panel);
            if (panel.DockManager == this) panel.DockManager = null;
            UnregisterDockPanel?.Invoke(this, new DockPanelEventArgs(panel));
        }

        public void BeginInit() { initCount++; }

        public void EndInit()
        {
            if (--initCount > 0 || built || Form == null) return;
            built = true;
            foreach (var panel in RootPanels)
            {
                RegisterAll(panel);
                if (panel.Parent == null) AddToForm(panel);
            }
        }

        /// <summary>Docks the panel inside the form's tool bars, which stay outermost.</summary>
        void AddToForm(DockPanel panel)
        {
            Form.Controls.Add(panel);
            for (int i = 0; i < Form.Controls.Count; i++)
                if (Form.Controls[i] is ToolStrip)
                {
                    Form.Controls.SetChildIndex(panel, i);
                    break;
                }
        }

        void RegisterAll(DockPanel panel)
        {
            Register(panel);
            foreach (Control child in panel.Controls)
                if (child is DockPanel nested) RegisterAll(nested);
        }
    }
}

namespace DevExpress.XtraBars.Ribbon
{
    public enum ShowPageHeadersMode { Default, Show, Hide }
    public enum RibbonQuickAccessToolbarLocation { Default, Hidden }

    public class RibbonPageGroup : Component
    {
        public string Name { get; set; }
        public string Text { get; set; }
        public string KeyTip { get; set; }
        public bool AllowMinimize { get; set; } = true;
        public LinksInfo ItemLinks { get; } = new LinksInfo();
    }

    public class RibbonPage : Component
    {
        public string Name { get; set; }
        public string Text { get; set; }
    }

    public class ApplicationMenu : PopupMenu
    {
        public ApplicationMenu() { }
        public ApplicationMenu(IContainer container) : base(container) { }
        public RibbonControl Ribbon { get; set; }
    }

    /// <summary>A ribbon reduced to a tool strip with its items.</summary>
    public class RibbonControl : ToolStrip, ISupportInitialize
    {
        public RibbonControl()
        {
            Dock = DockStyle.Top;
        }

        public string ApplicationButtonKeyTip { get; set; }
        public string ApplicationCaption { get; set; }
        public Image ApplicationIcon { get; set; }
        public ShowPageHeadersMode ShowPageHeadersMode { get; set; }
        public RibbonQuickAccessToolbarLocation ToolbarLocation { get; set; }
        /// <summary>
        /// Pages are only listed, so this tool strip shows no page tabs. The DevExpress ribbon
        /// shows a tab for each page.
        /// </summary>
        public List<RibbonPage> Pages { get; } = new List<RibbonPage>();
        public new BarItems Items { get; } = new BarItems();
        public object Images { get; set; }

        public void BeginInit() { }
        public void EndInit() { }
    }

    public class RibbonForm : Form
    {
        /// <summary>
        /// This is only stored, and the form does not draw the ribbon into its title bar as a
        /// DevExpress RibbonForm does.
        /// </summary>
        public RibbonControl Ribbon { get; set; }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
    }
}

namespace DevExpress.XtraBars.Alerter
{
}
