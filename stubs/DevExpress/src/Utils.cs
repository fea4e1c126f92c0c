// Stand-in for DevExpress: Utils, Data and LookAndFeel.
using System;
using System.ComponentModel;
using System.Drawing;

namespace DevExpress.Utils
{
    public enum DefaultBoolean { True, False, Default }
    public enum FormatType { None, Numeric, DateTime, Custom }
    public enum HorzAlignment { Default, Near, Center, Far }
    public enum Locations { Default, Top, Bottom, Left, Right }
    public enum ToolTipType { Default, Standard, SuperTip }

    public class FormatInfo
    {
        public FormatType FormatType { get; set; }
        public string FormatString { get; set; } = "";

        public string GetDisplayText(object value)
        {
            if (value == null) return "";
            if (FormatType != FormatType.None && !string.IsNullOrEmpty(FormatString) && value is IFormattable f)
                return FormatString.Contains("{") ? string.Format(FormatString, value) : f.ToString(FormatString, null);
            return value.ToString();
        }
    }

    public class TextOptions
    {
        public HorzAlignment HAlignment { get; set; }
    }

    public class AppearanceOptions
    {
        public bool UseFont { get; set; }
        public bool UseForeColor { get; set; }
        public bool UseBackColor { get; set; }
        public bool UseTextOptions { get; set; }
        public bool UseBorderColor { get; set; }
    }

    public class AppearanceObject
    {
        public Font Font { get; set; }
        public Color ForeColor { get; set; }
        public Color BackColor { get; set; }
        public Color BackColor2 { get; set; }
        public Color BorderColor { get; set; }
        public System.Drawing.Drawing2D.LinearGradientMode GradientMode { get; set; }
        public TextOptions TextOptions { get; } = new TextOptions();
        public AppearanceOptions Options { get; } = new AppearanceOptions();
    }

    public class SuperToolTip
    {
    }

    /// <summary>Shows hints through a Windows Forms tool tip.</summary>
    public class ToolTipController : Component
    {
        static readonly ToolTipController defaultController = new ToolTipController();
        readonly System.Windows.Forms.ToolTip toolTip = new System.Windows.Forms.ToolTip();
        System.Windows.Forms.IWin32Window hintWindow;

        public ToolTipController() { }
        public ToolTipController(IContainer container) { container?.Add(this); }

        public static ToolTipController DefaultController { get { return defaultController; } }
        /// <summary>
        /// ToolTipType, ImageList and ImageIndex are stored but not used, so hints are plain
        /// Windows Forms tool tips without images.
        /// </summary>
        public ToolTipType ToolTipType { get; set; }
        public object ImageList { get; set; }
        public int ImageIndex { get; set; } = -1;
        public int InitialDelay { get { return toolTip.InitialDelay; } set { toolTip.InitialDelay = value; } }
        public int AutoPopDelay { get { return toolTip.AutoPopDelay; } set { toolTip.AutoPopDelay = value; } }
        public int ReshowDelay { get { return toolTip.ReshowDelay; } set { toolTip.ReshowDelay = value; } }

        public void SetToolTip(System.Windows.Forms.Control control, string text)
        {
            toolTip.SetToolTip(control, text);
        }

        /// <summary>
        /// SetSuperTip does nothing here, so no super tip appears, unlike DevExpress.
        /// </summary>
        public void SetSuperTip(System.Windows.Forms.Control control, SuperToolTip superTip)
        {
        }

        /// <summary>Shows the text at a screen point over the active window.</summary>
        public void ShowHint(string text, Point screenPoint)
        {
            var form = System.Windows.Forms.Form.ActiveForm;
            if (form == null) return;
            hintWindow = form;
            toolTip.Show(text, form, form.PointToClient(screenPoint), AutoPopDelay > 0 ? Math.Max(AutoPopDelay, 3000) : 5000);
        }

        public void HideHint()
        {
            if (hintWindow != null) toolTip.Hide(hintWindow);
            hintWindow = null;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) toolTip.Dispose();
            base.Dispose(disposing);
        }
    }
}

namespace DevExpress.Data
{
    public enum ColumnSortOrder { None, Ascending, Descending }
    public enum SummaryItemType { Sum, Min, Max, Count, Custom, None }
    public enum UnboundColumnType { Decimal, DateTime }
}

namespace DevExpress.LookAndFeel
{
    public enum LookAndFeelStyle { Flat, UltraFlat, Style3D, Office2003 }

    public class UserLookAndFeel
    {
        static readonly UserLookAndFeel defaultLookAndFeel = new UserLookAndFeel();
        public static UserLookAndFeel Default { get { return defaultLookAndFeel; } }
        /// <summary>
        /// Style, SkinName and the theme flags are only stored; nothing here repaints controls by
        /// them, as the DevExpress look-and-feel does.
        /// </summary>
        public LookAndFeelStyle Style { get; set; } = LookAndFeelStyle.Office2003;
        public bool UseDefaultLookAndFeel { get; set; } = true;
        public bool UseWindowsXPTheme { get; set; }
        public string SkinName { get; set; }
    }

    public class DefaultLookAndFeel : Component
    {
        public DefaultLookAndFeel() { }
        public DefaultLookAndFeel(IContainer container) { container?.Add(this); }
        public UserLookAndFeel LookAndFeel { get { return UserLookAndFeel.Default; } }
    }
}
