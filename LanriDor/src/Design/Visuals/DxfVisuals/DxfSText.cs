using System.Collections.Generic;
using System.Drawing;
using Vrf;
using Vrf.Design;
using Vrf.Dxf;
using Vrf.Dxf.Entities;
using Vrf.Dxf.Tables;
using Rectangle = Vrf.Rectangle;

namespace LanriDor.Design.Visuals.DxfVisuals
{
	/// <summary>
	/// Visual for a single-line TEXT entity, drawn from its baseline and turned by its rotation.
	/// </summary>
	internal sealed class DxfSText : DxfVisual<SText>
	{
		private readonly string _text;
		private readonly Rectangle _rectangle;
		private readonly Font _font;

		public DxfSText(MountingDrawing drawing, DxfLayer layer, SText model) : base(drawing, layer, model)
		{
			_text = (model.DefaultValue ?? string.Empty).ToUnicode();
			_font = GetFont(model.StyleName, model.Height, model.Width);
			SizeF size;
			using (var bitmap = new Bitmap(1, 1))
			{
				using (var g = Graphics.FromImage(bitmap))
				{
					size = g.MeasureString(_text, _font);
				}
			}

			// Left aligned text starts at the first alignment point; centred and right aligned
			// text is placed against the second one.
			var location = (Point2D)model.FirstAligmentPoint;
			var alignment = model.SecondAligmentPoint.HasValue ? (Point2D)model.SecondAligmentPoint.Value : location;
			switch (model.HorizontalJustification)
			{
				case HorizontalAlignment.Center:
				case HorizontalAlignment.Middle:
					location = new Point2D(alignment.X - size.Width / 2, alignment.Y);
					break;
				case HorizontalAlignment.Right:
					location = new Point2D(alignment.X - size.Width, alignment.Y);
					break;
			}

			_rectangle = new Rectangle(location.X, location.Y, size.Width, model.Height);
		}

		public override bool IsVisible { get { return _text != string.Empty; } }

		public override IEnumerable<Point2D> GetBoundingPoints()
		{
			return MathUtils.RotateRectangle(_rectangle.Location, _rectangle, Model.Rotation);
		}

		protected override void DoRender(Graphics g, IViewport viewport, LayerRecord layer, DxfStyle blockStyle)
		{
			float fontSize = (float)viewport.ToScreen(_font.Size);
			if (fontSize > 0)
			{
				using (var font = new Font(_font.FontFamily, fontSize, _font.Style))
				{
					// World Y grows upward, so the top left corner of the text is one text height
					// above the baseline.
					var topLeft = new Point2D(_rectangle.X, _rectangle.Y + _rectangle.Height);
					viewport.DrawString(g, _text, font, GetSolidBrush(layer, blockStyle), topLeft, Model.Rotation, _rectangle.Location);
				}
			}
		}
	}
}
