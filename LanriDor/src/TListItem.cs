using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace LanriDor {
    /// <summary>
    /// Summary description for ListItem.
    /// </summary>
    public class TListItem : Label {
        private readonly int _unitType;
        private readonly TImageObject _imageObject;
        private readonly string _text;
        private readonly ToolTip _toolTip;
        private bool _isActive;
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// InitializeComponent has to run first, because the tooltip is created inside the
        /// components container that Dispose later releases.
        /// </summary>
        public TListItem(string text, TImageObject imageObject, int type) {
            _text = text;
            _imageObject = imageObject;
            _unitType = type;

            InitializeComponent();
            _toolTip = new ToolTip(components);
            Height = 24;
            Left = 1;
        }

        /// <summary>
        /// Returns the string given to the constructor, not the Label's own text. OnPaint draws
        /// this value itself.
        /// </summary>
        public string Text { get { return _text; } }

        public TImageObject ImageObject { get { return _imageObject; } }

        public int Type { get { return _unitType; } }

        protected override void OnMouseEnter(EventArgs args) {
            // This flag is read by OnPaint to decide whether to draw the hover highlight.
            _isActive = true;

            BackColor = Color.AliceBlue;
            var size = CreateGraphics().MeasureString(Text, Font);
            // Text is drawn starting at x=26, so the tooltip is set only when the text would not
            // fit. Example: with a parent 150 wide and text measuring 130, 130+26=156 is at least
            // 150, so the tooltip appears.
            if (Parent.Width <= size.Width + 26)
                _toolTip.SetToolTip(this, Text);
            base.OnMouseEnter(args);
        }

        protected override void OnMouseLeave(EventArgs args) {
            _isActive = false;
            // Clears the tooltip set on entry so it does not stay attached after the pointer
            // leaves.
            _toolTip.RemoveAll();

            BackColor = Color.Transparent;
            base.OnMouseLeave(args);
        }

        protected override void OnMouseDown(MouseEventArgs args) {
            // Starts a copy drag that carries this item as its data. The base OnMouseDown is not
            // called.
            DoDragDrop(this, DragDropEffects.Copy);
        }

        protected override void OnPaint(PaintEventArgs args) {
            var g = args.Graphics;
            g.SmoothingMode = SmoothingMode.HighSpeed;

            var linGrBrush = new LinearGradientBrush(
                new Point(Left, Top),
                new Point(Right, Top),
                Color.FromArgb(239, 248, 253),
                Color.FromArgb(213, 239, 252));

            // The gradient fill and dotted gray border are drawn only while the item is hovered.
            // The border is inset by one pixel so it stays inside the client area.
            if (_isActive) {
                g.FillRectangle(linGrBrush, ClientRectangle);
                var p = new Pen(Color.Gray);
                p.DashStyle = DashStyle.Dot;
                g.DrawRectangle(p, 0, 0, Width - 1, Height - 1);
            }
            if (ImageObject.objectImage != null) {
                // Magenta is made transparent directly on the shared image object's bitmap, every
                // time the item paints.
                ImageObject.objectImage.MakeTransparent(Color.Magenta);
                g.DrawImage(ImageObject.objectImage, 1, 0, 24, 24);
            }

            // The text is placed just right of the 24-pixel icon at x=1. It is drawn light gray
            // when the item is disabled.
            g.DrawString(Text, Font, Enabled ? Brushes.Navy : Brushes.LightGray, new PointF(26, 4));
            // The width follows the parent's width minus 2. Together with Left=1, this leaves a
            // one-pixel margin on each side.
            Width = Parent.Width - 2;
            base.OnPaint(args);
        }

        protected override void Dispose(bool disposing) {
            if (disposing) {
                // Disposing components also disposes the tooltip created in it.
                if (components != null) {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent() {
            components = new System.ComponentModel.Container();
        }
        #endregion
    }
}
