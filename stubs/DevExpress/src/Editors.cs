// Stand-in for DevExpress: XtraEditors built on the Windows Forms controls.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    /// <summary>What the editors and labels share; the Windows Forms controls provide the members.</summary>
    public interface BaseControl
    {
        bool IsDisposed { get; }
        Graphics CreateGraphics();
        string Text { get; set; }
        Font Font { get; set; }
        string ToolTip { get; set; }
    }

    internal static class ToolTips
    {
        static ToolTip shared;

        public static void Set(Control control, string text)
        {
            if (shared == null) shared = new ToolTip();
            shared.SetToolTip(control, text);
        }
    }

    public enum LabelAutoSizeMode { Default, None, Horizontal, Vertical }

    public delegate void ListBoxDrawItemEventHandler(object sender, ListBoxDrawItemEventArgs e);

    public class ListBoxDrawItemEventArgs : EventArgs
    {
        public ListBoxDrawItemEventArgs(Graphics graphics, AppearanceObject appearance, Rectangle bounds, object item, int index, DrawItemState state)
        {
            Graphics = graphics;
            Appearance = appearance;
            Bounds = bounds;
            Item = item;
            Index = index;
            State = state;
        }

        public Graphics Graphics { get; }
        public AppearanceObject Appearance { get; }
        public Rectangle Bounds { get; }
        public object Item { get; }
        public int Index { get; }
        public DrawItemState State { get; }
        public bool Handled { get; set; }
    }

    /// <summary>A label; with AutoSizeMode Vertical its width stays and its height follows the wrapped text.</summary>
    public class LabelControl : Label, BaseControl
    {
        string toolTip;
        LabelAutoSizeMode autoSizeMode = LabelAutoSizeMode.Default;

        public LabelControl()
        {
            AutoSize = true;
        }

        public AppearanceObject Appearance { get; } = new AppearanceObject();

        public new LabelAutoSizeMode AutoSizeMode
        {
            get { return autoSizeMode; }
            set
            {
                autoSizeMode = value;
                AutoSize = value == LabelAutoSizeMode.Horizontal || value == LabelAutoSizeMode.Default;
                FitHeight();
            }
        }

        void FitHeight()
        {
            if (autoSizeMode != LabelAutoSizeMode.Vertical || Width <= 0) return;
            var size = TextRenderer.MeasureText(Text ?? "", Font, new Size(Width - Padding.Horizontal, int.MaxValue), TextFormatFlags.WordBreak);
            int height = Math.Max(size.Height, Font.Height) + Padding.Vertical;
            if (Height != height) Height = height;
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            FitHeight();
        }

        protected override void OnFontChanged(EventArgs e)
        {
            base.OnFontChanged(e);
            FitHeight();
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            FitHeight();
        }

        public string ToolTip
        {
            get { return toolTip; }
            set { toolTip = value; ToolTips.Set(this, value); }
        }
    }

    public class SimpleButton : Button, BaseControl
    {
        string toolTip;

        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public LookAndFeel.UserLookAndFeel LookAndFeel { get; } = new LookAndFeel.UserLookAndFeel();

        public string ToolTip
        {
            get { return toolTip; }
            set { toolTip = value; ToolTips.Set(this, value); }
        }
    }

    public class PanelControl : Panel, ISupportInitialize
    {
        /// <summary>
        /// This is only stored, and the panel draws no border for it. A DevExpress PanelControl
        /// draws the chosen border style.
        /// </summary>
        public BorderStyles BorderStyle { get; set; }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public void BeginInit() { }
        public void EndInit() { }
    }

    public class GroupControl : GroupBox, ISupportInitialize
    {
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public LookAndFeel.UserLookAndFeel LookAndFeel { get; } = new LookAndFeel.UserLookAndFeel();
        /// <summary>
        /// This is only stored, and the Windows Forms group box keeps its caption at the top.
        /// DevExpress moves the caption to the chosen side.
        /// </summary>
        public Locations CaptionLocation { get; set; }
        public BorderStyles BorderStyle { get; set; }
        public AppearanceObject AppearanceCaption { get; } = new AppearanceObject();
        public void BeginInit() { }
        public void EndInit() { }

        protected override ControlCollection CreateControlsInstance()
        {
            return new ChildControls(this);
        }

        /// <summary>
        /// Windows parks a removed child's window out of sight; Mono keeps it shown without a
        /// parent, where it still takes paints (some while it is being removed), so a child is
        /// hidden before it leaves.
        /// </summary>
        class ChildControls : ControlCollection
        {
            public ChildControls(Control owner) : base(owner) { }

            public override void Remove(Control value)
            {
                value.Visible = false;
                base.Remove(value);
            }
        }
    }

    /// <summary>The content of a popup; it shows only while its edit's popup is open.</summary>
    public class PopupContainerControl : Panel, ISupportInitialize
    {
        protected override void OnParentChanged(EventArgs e)
        {
            base.OnParentChanged(e);
            Visible = Parent is ToolStrip;
        }
        public void BeginInit() { }
        public void EndInit() { }
    }

    /// <summary>A text box whose value is EditValue; changes raise EditValueChanging and EditValueChanged.</summary>
    public class TextEdit : TextBox, BaseControl, ISupportInitialize
    {
        object editValue;
        string toolTip;
        bool settingText;

        public TextEdit() : this(new RepositoryItemTextEdit()) { }

        internal TextEdit(RepositoryItemTextEdit properties)
        {
            Properties = properties;
            properties.OwnerEdit = this;
        }

        public RepositoryItemTextEdit Properties { get; }

        public event ChangingEventHandler EditValueChanging;
        public event EventHandler EditValueChanged;

        public virtual object EditValue
        {
            get { return editValue; }
            set { SetEditValue(value, true); }
        }

        public string ToolTip
        {
            get { return toolTip; }
            set { toolTip = value; ToolTips.Set(this, value); }
        }

        public AppearanceObject Appearance { get { return Properties.Appearance; } }

        public bool IsModified { get; set; }
        public bool EnterMoveNextControl { get; set; }

        /// <summary>Runs the Validating handlers; false when one of them cancels.</summary>
        public bool DoValidate()
        {
            var args = new CancelEventArgs();
            OnValidating(args);
            if (!args.Cancel) OnValidated(EventArgs.Empty);
            return !args.Cancel;
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (EnterMoveNextControl && e.KeyCode == Keys.Enter && !e.Handled)
            {
                e.SuppressKeyPress = true;
                Parent?.SelectNextControl(this, true, true, true, true);
            }
        }

        public override string Text
        {
            get { return base.Text; }
            set { base.Text = value; }
        }

        public virtual Size CalcBestSize()
        {
            using (var g = CreateGraphics())
            {
                var size = g.MeasureString(Text ?? "", Font);
                return new Size((int)Math.Ceiling(size.Width) + 8, Height);
            }
        }

        protected bool SetEditValue(object value, bool updateText)
        {
            if (Equals(editValue, value)) return true;
            var args = new ChangingEventArgs(editValue, value);
            EditValueChanging?.Invoke(this, args);
            if (args.Cancel) return false;
            editValue = args.NewValue;
            if (updateText)
            {
                settingText = true;
                try { base.Text = Properties.GetDisplayText(editValue); }
                finally { settingText = false; }
            }
            IsModified = true;
            OnEditValueChanged();
            return true;
        }

        protected virtual void OnEditValueChanged()
        {
            EditValueChanged?.Invoke(this, EventArgs.Empty);
        }

        protected override void OnTextChanged(EventArgs e)
        {
            if (!settingText && !SetEditValue(base.Text, false))
            {
                settingText = true;
                try { base.Text = Properties.GetDisplayText(editValue); }
                finally { settingText = false; }
            }
            base.OnTextChanged(e);
        }

        public void BeginInit() { }
        public void EndInit() { }
    }

    public class ButtonEdit : TextEdit
    {
        public ButtonEdit() : this(new RepositoryItemButtonEdit()) { }
        internal ButtonEdit(RepositoryItemButtonEdit properties) : base(properties) { }
        public new RepositoryItemButtonEdit Properties { get { return (RepositoryItemButtonEdit)base.Properties; } }
    }

    /// <summary>A text box that opens its Properties.PopupControl under itself (F4, Alt+Down or a double click).</summary>
    public class PopupContainerEdit : ButtonEdit
    {
        ToolStripDropDown dropDown;

        public PopupContainerEdit() : base(new RepositoryItemPopupContainerEdit()) { }

        public new RepositoryItemPopupContainerEdit Properties { get { return (RepositoryItemPopupContainerEdit)base.Properties; } }

        public event ClosedEventHandler Closed;
        public event QueryResultValueEventHandler QueryResultValue;

        bool IsPopupOpen { get { return dropDown != null && dropDown.Visible; } }

        void ShowPopup()
        {
            var control = Properties.PopupControl;
            if (control == null || IsPopupOpen) return;
            dropDown = new ToolStripDropDown { AutoClose = Properties.CloseOnOuterMouseClick };
            // PopupSizeable is not read, so the popup has no size grip and keeps the control's
            // size. DevExpress lets the user resize a sizeable popup.
            dropDown.Items.Add(new ToolStripControlHost(control) { AutoSize = false, Size = control.Size });
            // Every close is reported as Normal here, including one by Escape, for which
            // DevExpress reports Cancel.
            dropDown.Closed += (s, e) => FinishPopup(PopupCloseMode.Normal);
            control.Visible = true;
            dropDown.Show(this, new Point(0, Height));
        }

        void FinishPopup(PopupCloseMode mode)
        {
            var args = new QueryResultValueEventArgs { Value = EditValue };
            QueryResultValue?.Invoke(this, args);
            EditValue = args.Value;
            Closed?.Invoke(this, new ClosedEventArgs(mode));
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F4 || (e.Alt && e.KeyCode == Keys.Down)) ShowPopup();
            base.OnKeyDown(e);
        }

        protected override void OnDoubleClick(EventArgs e)
        {
            ShowPopup();
            base.OnDoubleClick(e);
        }
    }

    /// <summary>Picks one of Properties.Items; typing is allowed unless TextEditStyle forbids it.</summary>
    public class ComboBoxEdit : ComboBox, BaseControl, ISupportInitialize
    {
        string toolTip;

        public ComboBoxEdit() : this(new RepositoryItemComboBox()) { }

        internal ComboBoxEdit(RepositoryItemComboBox properties)
        {
            Properties = properties;
            properties.Items.Owner = this;
            properties.OwnerCombo = this;
            DropDownStyle = ComboBoxStyle.DropDown;
            SelectedIndexChanged += (s, e) => EditValueChanged?.Invoke(this, EventArgs.Empty);
        }

        public RepositoryItemComboBox Properties { get; }

        public event EventHandler EditValueChanged;
        public event ChangingEventHandler EditValueChanging;

        object keptValue;
        bool restoring;

        /// <summary>The edit value outlives a clear of the items: it is chosen again, unannounced, when its item comes back.</summary>
        internal void KeepValue()
        {
            if (SelectedIndex >= 0) keptValue = SelectedItem;
        }

        internal void Reselect(object item)
        {
            if (SelectedIndex >= 0 || keptValue == null || !Equals(item, keptValue)) return;
            restoring = true;
            SelectedItem = item;
            restoring = false;
            keptValue = null;
        }

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            if (!restoring) base.OnSelectedIndexChanged(e);
        }

        /// <summary>An index past the items selects none, as in the editor (the Windows Forms combo throws).</summary>
        public override int SelectedIndex
        {
            get { return base.SelectedIndex; }
            set { base.SelectedIndex = value < Items.Count ? value : -1; }
        }

        public object EditValue
        {
            get { return SelectedIndex >= 0 ? SelectedItem : (string.IsNullOrEmpty(Text) ? null : Text); }
            set
            {
                var args = new ChangingEventArgs(EditValue, value);
                EditValueChanging?.Invoke(this, args);
                if (args.Cancel) return;
                int index = value == null ? -1 : Items.IndexOf(value);
                if (index >= 0) SelectedIndex = index;
                else
                {
                    SelectedIndex = -1;
                    if (DropDownStyle != ComboBoxStyle.DropDownList) Text = value?.ToString() ?? "";
                    EditValueChanged?.Invoke(this, EventArgs.Empty);
                }
            }
        }

        public string ToolTip
        {
            get { return toolTip; }
            set { toolTip = value; ToolTips.Set(this, value); }
        }

        public bool IsModified { get; set; }

        ListBoxDrawItemEventHandler drawItem;

        /// <summary>Custom drawing of the list items; an item a handler leaves unhandled is drawn as text.</summary>
        public new event ListBoxDrawItemEventHandler DrawItem
        {
            add { drawItem += value; DrawMode = DrawMode.OwnerDrawFixed; }
            remove { drawItem -= value; if (drawItem == null) DrawMode = DrawMode.Normal; }
        }

        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            base.OnDrawItem(e);
            if (drawItem == null || e.Index < 0) return;
            e.DrawBackground();
            var item = Items[e.Index];
            var args = new ListBoxDrawItemEventArgs(e.Graphics, Properties.Appearance, e.Bounds, item, e.Index, e.State);
            drawItem(this, args);
            if (!args.Handled)
                TextRenderer.DrawText(e.Graphics, GetItemText(item), e.Font, e.Bounds, e.ForeColor, TextFormatFlags.Left | TextFormatFlags.VerticalCenter);
            e.DrawFocusRectangle();
        }

        public void DeselectAll()
        {
            SelectionLength = 0;
        }

        protected override void OnDropDownClosed(EventArgs e)
        {
            base.OnDropDownClosed(e);
            Properties.RaiseClosed(this, new ClosedEventArgs(PopupCloseMode.Normal));
        }

        internal void ApplyTextEditStyle(TextEditStyles style)
        {
            DropDownStyle = style == TextEditStyles.Standard ? ComboBoxStyle.DropDown : ComboBoxStyle.DropDownList;
        }

        public void BeginInit() { }
        public void EndInit() { }
    }

    public class CheckEdit : CheckBox, BaseControl, ISupportInitialize
    {
        string toolTip;

        public CheckEdit()
        {
            Properties = new RepositoryItemCheckEdit { OwnerCheck = this };
        }

        public RepositoryItemCheckEdit Properties { get; }

        public event EventHandler EditValueChanged;

        public object EditValue
        {
            get { return Checked; }
            set { Checked = value is bool b && b; }
        }

        public string ToolTip
        {
            get { return toolTip; }
            set { toolTip = value; ToolTips.Set(this, value); }
        }

        protected override void OnCheckedChanged(EventArgs e)
        {
            base.OnCheckedChanged(e);
            EditValueChanged?.Invoke(this, EventArgs.Empty);
        }

        public void BeginInit() { }
        public void EndInit() { }
    }
}

namespace DevExpress.XtraEditors.Controls
{
    public enum ButtonPredefines { Glyph, Combo, DropDown, OK, Close, Delete, Down, Left, Right }
    public enum TextEditStyles { Standard, DisableTextEditor, HideTextEditor }
    public enum BorderStyles { Default, Simple, Flat, UltraFlat, Style3D, Office2003 }
    public enum PopupCloseMode { Normal, Cancel, ButtonClick }

    public delegate void ChangingEventHandler(object sender, ChangingEventArgs e);
    public delegate void ClosedEventHandler(object sender, ClosedEventArgs e);
    public delegate void ConvertEditValueEventHandler(object sender, ConvertEditValueEventArgs e);
    public delegate void InvalidValueExceptionEventHandler(object sender, InvalidValueExceptionEventArgs e);
    public delegate void QueryResultValueEventHandler(object sender, QueryResultValueEventArgs e);
    public delegate void BaseContainerValidateEditorEventHandler(object sender, BaseContainerValidateEditorEventArgs e);

    public class ChangingEventArgs : CancelEventArgs
    {
        public ChangingEventArgs(object oldValue, object newValue)
        {
            OldValue = oldValue;
            NewValue = newValue;
        }

        public object OldValue { get; }
        public object NewValue { get; set; }
    }

    public class ClosedEventArgs : EventArgs
    {
        public ClosedEventArgs(PopupCloseMode closeMode) { CloseMode = closeMode; }
        public PopupCloseMode CloseMode { get; }
    }

    public class ConvertEditValueEventArgs : EventArgs
    {
        public ConvertEditValueEventArgs(object value) { Value = value; }
        public object Value { get; set; }
        public bool Handled { get; set; }
    }

    public class InvalidValueExceptionEventArgs : EventArgs
    {
        public InvalidValueExceptionEventArgs(string errorText, object value)
        {
            ErrorText = errorText;
            Value = value;
        }

        public string ErrorText { get; set; }
        public object Value { get; }
        public ExceptionMode ExceptionMode { get; set; } = ExceptionMode.DisplayError;
        public string WindowCaption { get; set; }
    }

    public enum ExceptionMode { Default, DisplayError, Ignore, ThrowException }

    public class QueryResultValueEventArgs : EventArgs
    {
        public object Value { get; set; }
    }

    public class BaseContainerValidateEditorEventArgs : EventArgs
    {
        public BaseContainerValidateEditorEventArgs(object value) { Value = value; }
        public object Value { get; set; }
        public bool Valid { get; set; } = true;
        public string ErrorText { get; set; }
    }

    public class EditorButton
    {
        public EditorButton() : this(ButtonPredefines.Combo) { }
        public EditorButton(ButtonPredefines kind) { Kind = kind; }

        public EditorButton(ButtonPredefines kind, string caption, int width, bool enabled, bool visible, bool isLeft, HorzAlignment imageAlignment, Image image)
        {
            Kind = kind;
            Caption = caption;
            Width = width;
            Enabled = enabled;
            Visible = visible;
            IsLeft = isLeft;
            ImageAlignment = imageAlignment;
            Image = image;
        }

        public int Width { get; set; } = -1;
        public bool IsLeft { get; set; }
        public HorzAlignment ImageAlignment { get; set; }
        public string ToolTip { get; set; }

        public ButtonPredefines Kind { get; set; }
        public bool Visible { get; set; } = true;
        public bool Enabled { get; set; } = true;
        public string Caption { get; set; }
        public Image Image { get; set; }
        public object Tag { get; set; }
    }

    public class EditorButtonCollection : List<EditorButton>
    {
    }

    /// <summary>Items of a combo box; kept in step with the combo box that owns them.</summary>
    public class ComboBoxItemCollection : IEnumerable
    {
        readonly ArrayList items = new ArrayList();
        internal ComboBox Owner { get; set; }

        public int Count { get { return items.Count; } }

        public object this[int index]
        {
            get { return items[index]; }
            set { items[index] = value; if (Owner != null) Owner.Items[index] = value; }
        }

        public int Add(object item)
        {
            Owner?.Items.Add(item);
            (Owner as ComboBoxEdit)?.Reselect(item);
            return items.Add(item);
        }

        public void AddRange(object[] values)
        {
            foreach (var value in values) Add(value);
        }

        public void Insert(int index, object item)
        {
            items.Insert(index, item);
            Owner?.Items.Insert(index, item);
        }

        public void Remove(object item)
        {
            items.Remove(item);
            Owner?.Items.Remove(item);
        }

        public void RemoveAt(int index)
        {
            items.RemoveAt(index);
            Owner?.Items.RemoveAt(index);
        }

        public void Clear()
        {
            (Owner as ComboBoxEdit)?.KeepValue();
            items.Clear();
            Owner?.Items.Clear();
        }

        public bool Contains(object item) { return items.Contains(item); }
        public int IndexOf(object item) { return items.IndexOf(item); }
        public IEnumerator GetEnumerator() { return items.GetEnumerator(); }
        public void BeginUpdate() { Owner?.BeginUpdate(); }
        public void EndUpdate() { Owner?.EndUpdate(); }
    }
}

namespace DevExpress.XtraEditors.Mask
{
    public enum MaskType { None, DateTime, Numeric, Simple }

    public class MaskProperties
    {
        public MaskType MaskType { get; set; }
        public string EditMask { get; set; }
    }
}

namespace DevExpress.XtraEditors.Repository
{
    using DevExpress.XtraEditors.Mask;

    public class RepositoryItem : Component, ISupportInitialize
    {
        public string Name { get; set; }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        /// <summary>
        /// This is only stored, and TextEdit and ComboBoxEdit do not read it. In DevExpress it
        /// makes the editor read-only.
        /// </summary>
        public bool ReadOnly { get; set; }
        public bool AutoHeight { get; set; } = true;
        public BorderStyles BorderStyle { get; set; }
        public FormatInfo DisplayFormat { get; } = new FormatInfo();
        public FormatInfo EditFormat { get; } = new FormatInfo();
        public DefaultBoolean AllowNullInput { get; set; }
        public AccessibleRole AccessibleRole { get; set; }

        public event EventHandler EditValueChanged;
        public event ChangingEventHandler EditValueChanging;
        public event CancelEventHandler Validating;
        public event ConvertEditValueEventHandler ParseEditValue;

        public virtual string GetDisplayText(object value)
        {
            return DisplayFormat.GetDisplayText(value);
        }

        internal void RaiseEditValueChanged(object sender)
        {
            EditValueChanged?.Invoke(sender, EventArgs.Empty);
        }

        internal void RaiseEditValueChanging(object sender, ChangingEventArgs e)
        {
            EditValueChanging?.Invoke(sender, e);
        }

        internal void RaiseValidating(object sender, CancelEventArgs e)
        {
            Validating?.Invoke(sender, e);
        }

        internal bool HasParseEditValue { get { return ParseEditValue != null; } }

        internal void RaiseParseEditValue(object sender, ConvertEditValueEventArgs e)
        {
            ParseEditValue?.Invoke(sender, e);
        }

        public void BeginInit() { }
        public void EndInit() { }
    }

    public class RepositoryItemTextEdit : RepositoryItem
    {
        internal TextEdit OwnerEdit { get; set; }
        /// <summary>
        /// The mask is only stored, and TextEdit takes any text. DevExpress restricts input to the
        /// mask.
        /// </summary>
        public MaskProperties Mask { get; } = new MaskProperties();
    }

    public class RepositoryItemButtonEdit : RepositoryItemTextEdit
    {
        TextEditStyles textEditStyle;

        /// <summary>
        /// The buttons are only listed and never drawn, so a ButtonEdit here looks like a plain
        /// text box. DevExpress shows its editor buttons beside the text.
        /// </summary>
        public EditorButtonCollection Buttons { get; } = new EditorButtonCollection();

        public virtual TextEditStyles TextEditStyle
        {
            get { return textEditStyle; }
            set
            {
                textEditStyle = value;
                // Any style but Standard only makes the text read-only, whereas DevExpress hides
                // the text box altogether for HideTextEditor.
                if (OwnerEdit != null) OwnerEdit.ReadOnly = value != TextEditStyles.Standard;
            }
        }
    }

    public class RepositoryItemPopupContainerEdit : RepositoryItemButtonEdit
    {
        public PopupContainerControl PopupControl { get; set; }
        public bool PopupSizeable { get; set; } = true;
        public bool CloseOnOuterMouseClick { get; set; } = true;
    }

    public class RepositoryItemComboBox : RepositoryItemButtonEdit
    {
        internal ComboBoxEdit OwnerCombo { get; set; }

        public int DropDownRows
        {
            // Without an owning combo box, the getter gives 7 and the setter drops the value. With
            // one, the value is the combo box's MaxDropDownItems, held at least 1. DevExpress
            // keeps the value on the repository item itself.
            get { return OwnerCombo?.MaxDropDownItems ?? 7; }
            set { if (OwnerCombo != null) OwnerCombo.MaxDropDownItems = Math.Max(1, value); }
        }

        public event ClosedEventHandler Closed;

        internal void RaiseClosed(object sender, ClosedEventArgs e)
        {
            Closed?.Invoke(sender, e);
        }

        public ComboBoxItemCollection Items { get; } = new ComboBoxItemCollection();
        /// <summary>
        /// This is only stored, and the combo box does not complete typed text. DevExpress
        /// completes it from the items when this is true.
        /// </summary>
        public bool AutoComplete { get; set; } = true;

        public override TextEditStyles TextEditStyle
        {
            get { return base.TextEditStyle; }
            set
            {
                base.TextEditStyle = value;
                OwnerCombo?.ApplyTextEditStyle(value);
            }
        }
    }

    public class RepositoryItemCheckEdit : RepositoryItem
    {
        internal CheckEdit OwnerCheck { get; set; }

        public string Caption
        {
            get { return OwnerCheck?.Text; }
            // With no owning CheckEdit, the caption is dropped and reads as null, whereas a
            // DevExpress repository item keeps its own caption.
            set { if (OwnerCheck != null) OwnerCheck.Text = value; }
        }
    }

    public class RepositoryItemTimeEdit : RepositoryItemButtonEdit
    {
    }

    public class RepositoryItemTrackBar : RepositoryItem
    {
        public int Minimum { get; set; }
        public int Maximum { get; set; } = 10;
        public int LargeChange { get; set; } = 5;
    }

    public class RepositoryItemGridLookUpEdit : RepositoryItemButtonEdit
    {
        public XtraGrid.Views.Grid.GridView View { get; set; }
        public object DataSource { get; set; }
        public string DisplayMember { get; set; }
        public string ValueMember { get; set; }
    }
}
