/*
 * Draws a PDF page thumbnail with a caption strip under it and keeps selection exclusive among
 * PdfPageControl siblings of the same parent. A page becomes selected by a click, by Space or
 * Enter, or by setting IsSelected. Each real change repaints and raises Selected or Deselected.
 * Changes to the image, text, edited flag or focus only invalidate, and OnPaint redraws from the
 * fields.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace LanriDor.Components
{
	/// <summary>
	/// Thumbnail of one PDF page in the page list of the background dialog. One page of a list is
	/// selected at a time: selecting a page first deselects the page selected before it. A page the
	/// user has edited is marked with an asterisk after its caption.
	/// </summary>
	internal sealed class PdfPageControl : Control
	{
		/// <summary>
		/// Pixel height of the caption strip at the bottom; the thumbnail gets the rest, inset by 2
		/// pixels on each side.
		/// </summary>
		private const int CaptionHeight = 18;

		private readonly int _pageIndex;
		private Image _image;
		private bool _isSelected;
		private bool _isEdited;

		public event EventHandler Selected;
		public event EventHandler Deselected;

		public PdfPageControl(int pageIndex)
		{
			_pageIndex = pageIndex;
			SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer |
			         ControlStyles.ResizeRedraw | ControlStyles.Selectable, true);
			Cursor = Cursors.Hand;
		}

		public int PageIndex
		{
			get { return _pageIndex; }
		}

		public Image Image
		{
			get { return _image; }
			set
			{
				_image = value;
				Invalidate();
			}
		}

		public bool IsSelected
		{
			get { return _isSelected; }
			set
			{
				// An unchanged value returns at once, so events fire only on a real change and
				// clearing siblings cannot recurse back here.
				if (_isSelected == value) return;

				if (value && Parent != null)
				{
					// Selected siblings are cleared before this page's flag is set, so their
					// Deselected events fire before this page's Selected event.
					foreach (var other in Parent.Controls.OfType<PdfPageControl>().Where(p => p != this && p.IsSelected))
						other.IsSelected = false;
				}

				_isSelected = value;
				Invalidate();

				var handler = value ? Selected : Deselected;
				if (handler != null)
					handler(this, EventArgs.Empty);
			}
		}

		public bool IsEdited
		{
			get { return _isEdited; }
			set
			{
				if (_isEdited == value) return;
				_isEdited = value;
				Invalidate();
			}
		}

		protected override void OnTextChanged(EventArgs e)
		{
			base.OnTextChanged(e);
			Invalidate();
		}

		protected override void OnClick(EventArgs e)
		{
			base.OnClick(e);
			Focus();
			IsSelected = true;
		}

		protected override void OnKeyDown(KeyEventArgs e)
		{
			base.OnKeyDown(e);
			if (e.KeyCode == Keys.Space || e.KeyCode == Keys.Enter)
				IsSelected = true;
		}

		protected override void OnGotFocus(EventArgs e)
		{
			base.OnGotFocus(e);
			Invalidate();
		}

		protected override void OnLostFocus(EventArgs e)
		{
			base.OnLostFocus(e);
			Invalidate();
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			var g = e.Graphics;
			g.Clear(_isSelected ? SystemColors.Highlight : BackColor);

			var imageArea = new Rectangle(2, 2, Width - 4, Height - CaptionHeight - 4);
			if (_image != null && imageArea.Width > 0 && imageArea.Height > 0)
			{
				// The thumbnail keeps its aspect ratio and is centred in the area above the caption.
				float scale = Math.Min((float) imageArea.Width / _image.Width, (float) imageArea.Height / _image.Height);
				var size = new SizeF(_image.Width * scale, _image.Height * scale);
				var location = new PointF(imageArea.X + (imageArea.Width - size.Width) / 2,
				                          imageArea.Y + (imageArea.Height - size.Height) / 2);
				g.DrawImage(_image, new RectangleF(location, size));
			}

			// The asterisk goes in the caption text, so EndEllipsis may cut it off when the
			// control is narrow.
			string caption = _isEdited ? Text + " *" : Text;
			var captionArea = new Rectangle(0, Height - CaptionHeight, Width, CaptionHeight);
			TextRenderer.DrawText(g, caption, Font, captionArea,
			                      _isSelected ? SystemColors.HighlightText : ForeColor,
			                      TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);

			if (Focused)
				ControlPaint.DrawFocusRectangle(g, ClientRectangle);
		}

		protected override void Dispose(bool disposing)
		{
			// The image held at disposal is disposed along with the control.
			if (disposing && _image != null)
			{
				_image.Dispose();
				_image = null;
			}
			base.Dispose(disposing);
		}
	}
}
