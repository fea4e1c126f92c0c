/*
 * Lays out and draws multi-line text. The constructor splits the text into lines and measures each
 * one with the style's font. It then builds a rectangle from the widest line and from either the
 * reference height or the summed line heights, placed by the attachment point. Rendering fills an
 * optional background box, then steps a baseline down line by line. Each line is placed
 * horizontally by the attachment column, and everything is rotated about the rectangle's corner by
 * the axis angle.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Text;
using Vrf;
using Vrf.Design;
using Vrf.Dxf;
using Vrf.Dxf.Entities;
using Vrf.Dxf.Tables;
using Rectangle = Vrf.Rectangle;

namespace LanriDor.Design.Visuals.DxfVisuals
{
	internal sealed class DxfMText : DxfVisual<MText>
	{
		private readonly List<string> _text = new List<string>();
		private readonly Rectangle _rectangle;
		private readonly double _linesHeight;
		private readonly double _angle;
		private readonly Font _font;

		public DxfMText(MountingDrawing drawing, DxfLayer layer, MText model) : base(drawing, layer, model)
		{
			AddText();
			// Total stacked height of the lines: text height 2.5, three lines and spacing 1 give
			// 7.5. It is used when no positive reference height is set, and to place middle- and
			// bottom-attached lines.
			_linesHeight = model.TextHeight * _text.Count * model.LineSpacingFactor ;
			double height = model.ReferenceRectangleHeight > 0 ? model.ReferenceRectangleHeight.Value : _linesHeight;
			var linesSize = new List<Size2D>(_text.Count);
			_font = GetFont(Model.TextStyleName, Model.TextHeight, Model.Width ?? 1);
			using (var bitmap = new Bitmap(1, 1))
			{
				using (var g = Graphics.FromImage(bitmap))
				{
					// The 1x1 bitmap only supplies a Graphics to measure with; the sizes come out
					// in unscaled font units, matching _font.
					linesSize.AddRange(_text.Select(text => (Size2D)g.MeasureString(text, _font)));
				}
			}
			_rectangle = GetRectangle(linesSize, height);
			// Angle of the text direction vector, used to rotate the bounds, the background and
			// each line about the rectangle's location.
			_angle = new VectorF((float)model.Axis.X, (float)model.Axis.Y).Angle;
		}

		public override bool IsVisible { get { return Model.Text != string.Empty; } }

		public override IEnumerable<Point2D> GetBoundingPoints()
		{
			Rectangle backgroundRect = GetBackgroundRectangle();
			// When a fill colour is set, the background box replaces the text box as the bounds.
			return Model.BackgroundFillColor == null
				? MathUtils.RotateRectangle(_rectangle.Location, _rectangle, _angle)
				: MathUtils.RotateRectangle(backgroundRect.Location, backgroundRect, _angle);
		}

		protected override void DoRender(Graphics g, IViewport viewport, LayerRecord layer, DxfStyle blockStyle)
		{
			if (Model.BackgroundFillColor != null)
			{
				Brush brush = new SolidBrush(DxfColor.FromACI((byte)Model.BackgroundFillColor.Value));
				Rectangle bkgRect = GetBackgroundRectangle();
				viewport.FillPolygon(g, brush, MathUtils.RotateRectangle(bkgRect.Location, bkgRect, _angle));
			}
			Brush fontBrush = GetSolidBrush(layer, blockStyle);
			float lineHeight = (float)Model.TextHeight * (float)Model.LineSpacingFactor;
			double yAxis = _rectangle.Bottom - (float)Model.TextHeight;
			if (IsMiddle)
				yAxis -= (_rectangle.Height/2) - (_linesHeight/2);
			else if(IsBottom)
				yAxis = _rectangle.Y + _linesHeight;
			foreach(var text in _text)
			{
				// The screen size is the same for every line, so either all lines are drawn or,
				// when it is not positive, none are.
				float fontSize = (float)viewport.ToScreen(_font.Size);
				if (fontSize > 0)
				{
					using (Font font = new Font(_font.FontFamily, fontSize, _font.Style))
					viewport.DrawString(g, text, font, fontBrush, GetTextLocation((float) yAxis, g.MeasureString(text, _font)), _angle, _rectangle.Location);
					yAxis -= lineHeight;
				}
			}
		}

		private Rectangle GetBackgroundRectangle()
		{
			// Scales the box about its centre: scale 1.5 on width 10 gives 15 and moves X left by
			// 2.5. Without a scale the box is unchanged.
			double fillScale = Model.FillBoxScale ?? 1;
			double height = _rectangle.Height * fillScale;
			double width = _rectangle.Width * fillScale;
			double deltaHeight = (_rectangle.Height - height) / 2;
			double deltaWidth = (_rectangle.Width - width) / 2;
			return new Rectangle(_rectangle.X + deltaWidth, _rectangle.Y + deltaHeight, width, height);
		}

		private Rectangle GetRectangle(IEnumerable<Size2D> linesSize, double height)
		{
			double xAxis = Model.InsertionPoint.X;
			double yAxis = Model.InsertionPoint.Y;
			// Split always yields at least one line, so Max has input.
			double width = linesSize.Max(size => size.Width);
			// Per attachment, X is reduced by all or half of the width and Y by all or half of the
			// height. Insertion (0,0), width 20, height 6 and MiddleCenter give a box at (-10,-3);
			// left and bottom attachments keep the insertion point.
			if (IsCenter) xAxis -= width / 2;
			else if (IsRight) xAxis -= width;
			if (IsTop) yAxis -= height;
			else if (IsMiddle) yAxis -= height / 2;
			return new Rectangle(xAxis, yAxis, width, height);
		}

		private Point2D GetTextLocation(float yAxis, SizeF fontSize)
		{
			// Any state outside the nine attachments keeps the rectangle's location.
			Point2D result = _rectangle.Location;
			// Centre and right X use each line's own measured width, so every line aligns within
			// the widest one.
			double centerX = _rectangle.X + _rectangle.Width / 2 - (fontSize.Width / 2);
			double rightX = _rectangle.X + _rectangle.Width - fontSize.Width;
			switch(Model.PointState)
			{
				case PointState.TopLeft:
					result = new Point2D(_rectangle.X, yAxis);
					break;
				case PointState.TopCenter:
					result = new Point2D(centerX, yAxis);
					break;
				case PointState.TopRight:
					result = new Point2D(rightX, yAxis);
					break;
				case PointState.MiddleLeft:
					result = new Point2D(_rectangle.X, yAxis);
					break;
				case PointState.MiddleCenter:
					result = new Point2D(centerX, yAxis);
					break;
				case PointState.MiddleRight:
					result = new Point2D(rightX, yAxis);
					break;
				case PointState.BottomLeft:
					result = new Point2D(_rectangle.Location.X, yAxis);
					break;
				case PointState.BottoomCenter:
					result = new Point2D(centerX, yAxis);
					break;
				case PointState.BottomRight:
					result = new Point2D(rightX, yAxis);
					break;
			}
			return result;
		}

		private bool IsCenter
		{
			get
			{
				switch(Model.PointState)
				{
					case PointState.TopCenter:
					case PointState.MiddleCenter:
					case PointState.BottoomCenter:
						return true;
					default:
						return false;
				}
			}
		}

		private bool IsRight
		{
			get
			{
				switch (Model.PointState)
				{
					case PointState.TopRight:
					case PointState.MiddleRight:
					case PointState.BottomRight:
						return true;
					default:
						return false;
				}
			}
		}

		private bool IsTop
		{
			get
			{
				switch (Model.PointState)
				{
					case PointState.TopLeft:
					case PointState.TopCenter:
					case PointState.TopRight:
						return true;
					default:
						return false;
				}
			}
		}

		private bool IsMiddle
		{
			get
			{
				switch (Model.PointState)
				{
					case PointState.MiddleLeft:
					case PointState.MiddleCenter:
					case PointState.MiddleRight:
						return true;
					default:
						return false;
				}
			}
		}

		private bool IsBottom
		{
			get
			{
				switch (Model.PointState)
				{
					case PointState.BottomLeft:
					case PointState.BottoomCenter:
					case PointState.BottomRight:
						return true;
					default:
						return false;
				}
			}
		}

		private void AddText()
		{
			// Any additional text is parsed the same way and appended as further lines.
			_text.AddRange(Parse(Model.Text.ToUnicode()));
			if (Model.AdditionalText != null)
			{
				_text.AddRange(Parse(Model.AdditionalText.ToUnicode()));
			}
		}

		private static IEnumerable<string> Parse(string str)
		{
			// \P becomes a two-character marker that the final Split breaks on, and a doubled
			// backslash becomes one backslash. For any other escape the backslash is dropped and
			// the next character kept, and a trailing backslash stays. "A\PB" yields "A" and "B".
			var sb = new StringBuilder(str.Length);
			for (var i = 0; i < str.Length; i++)
			{
				if (str[i] == '\\' && i < str.Length - 1)
				{
					var next = str[i + 1];
					switch (next)
					{
						case 'P':
							sb.Append("\\n");
							i++;
							break;
						case '\\':
							sb.Append(str[i]);
							i++;
							break;
					}
				}
				else
				{
					sb.Append(str[i]);
				}
			}
			return sb.ToString().Split(new[] { "\\n" }, StringSplitOptions.None);
		}
	}
}
