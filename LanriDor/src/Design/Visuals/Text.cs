/*
 * Visual for a text view model that measures and draws its string centered on the view model's
 * location. In a mounting drawing the font height is 0.05 divided by the system part's scale.
 * Otherwise the view model's font is used. Rendering to a DrawingPanel stores the rectangle
 * DrawText returns in Size, and HitTest uses that rectangle, so hit testing follows the last panel
 * render rather than the measured bounds. Changes to Location or Text both report a bounds change.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using Vrf;
using Vrf.Design;
using Vrf.Presentation.ViewModels;
using LanriDor.Components;
using LanriDor.Design.Tools;

namespace LanriDor.Design.Visuals
{
	[Tool(typeof (TextTool))]
	[SplitTool(typeof (TextTool))]
	internal sealed class Text : VrfVisual
	{
		public const double MinTextSize = 8.0;
		public const double MaxTextSize = 16.0;

		public Text(VrfDrawing drawing, Drawing.Layer layer, TextViewModel viewModel)
			: base(drawing, layer, viewModel)
		{
		}

		public TextViewModel ViewModel
		{
			get { return (TextViewModel) base.ViewModel; }
		}

		public Vrf.Rectangle Size
		{
			get;
			set;
		}

		public override void Activate()
		{
			base.Activate();
			// Text edits change the measured size, so they go to the same bounds handler as moves.
			NotifyPropertyChanged.Subscribe(this.ViewModel, "Location", ViewModelOnLocationChanged);
			NotifyPropertyChanged.Subscribe(this.ViewModel, "Text", ViewModelOnLocationChanged);
		}

		public override void Deactivate()
		{
			base.Deactivate();
			NotifyPropertyChanged.Unsubscribe(this.ViewModel, "Location", ViewModelOnLocationChanged);
			NotifyPropertyChanged.Unsubscribe(this.ViewModel, "Text", ViewModelOnLocationChanged);
		}

		public override IEnumerable<Point2D> GetBoundingPoints()
		{
			// The 1×1 bitmap only supplies a Graphics for MeasureString, and nothing is drawn on
			// it. For example, with a scale of 0.01 the font is 0.05 / 0.01 = 5 points.
			using(var bitmap = new Bitmap(1, 1))
			{
				using(var g = System.Drawing.Graphics.FromImage(bitmap))
				{
					SizeF size;

					var mountingDrawing = Drawing as MountingDrawing;
					if (mountingDrawing != null)
					{
						var t = new Font("Arial", (float)(0.05 / mountingDrawing.SystemPart.Scale));
						size = g.MeasureString(this.ViewModel.Text, t);
					}
					else
					{
						size = g.MeasureString(this.ViewModel.Text, this.ViewModel.Font);
					}

					// The four corners lie half the measured width and height on each side of
					// Location.
					return new Point2D[]
					{
						new Point2D(this.ViewModel.Location.X - size.Width/2, this.ViewModel.Location.Y - size.Height/2),
						new Point2D(this.ViewModel.Location.X - size.Width/2, this.ViewModel.Location.Y + size.Height/2),
						new Point2D(this.ViewModel.Location.X + size.Width/2, this.ViewModel.Location.Y + size.Height/2),
						new Point2D(this.ViewModel.Location.X + size.Width/2, this.ViewModel.Location.Y - size.Height/2)
					};
				}
			}
		}

		public override bool HitTest(Point2D worldPoint, IViewport viewport)
		{
			// An inclusive box test around Location, using the extent from the last DrawingPanel
			// render.
			if (Math.Abs(worldPoint.X - ViewModel.Location.X) <= Size.Width/2
				&& Math.Abs(worldPoint.Y - ViewModel.Location.Y) <= Size.Height/2)
			{
				return true;
			}

			return false;
		}

		protected override void RenderVisual(Graphics g, IViewport viewport)
		{
			var brush = new SolidBrush(Drawing.BackgroundColor.Inverse());
			var format = new StringFormat()
			{
				Alignment = StringAlignment.Center,
				LineAlignment = StringAlignment.Center
			};

			var mountingDrawing = Drawing as MountingDrawing;
			if (mountingDrawing != null)
			{
				// The world font height is converted to screen units and passed with MinTextSize
				// and MaxTextSize.
				var fontSize = viewport.ToScreen(0.05 / mountingDrawing.SystemPart.Scale);
				var backgroundBrush = new SolidBrush(Drawing.BackgroundColor);
				// Only DrawingPanel renders update Size; other viewports draw without affecting
				// hit testing.
				if (viewport is DrawingPanel)
				{
					this.Size = viewport.DrawText(g, this.ViewModel.Location, this.ViewModel.Text, brush, fontSize, format, backgroundBrush, MinTextSize, MaxTextSize);		
				}
				else
				{
					viewport.DrawText(g, this.ViewModel.Location, this.ViewModel.Text, brush, fontSize, format, backgroundBrush, MinTextSize, MaxTextSize);		
				}
			}
			else
			{
				if (viewport is DrawingPanel)
				{
					this.Size = viewport.DrawText(g, this.ViewModel.Location, this.ViewModel.Text, brush, format, this.ViewModel.Font, MinTextSize);
				}
				else
				{
					viewport.DrawText(g, this.ViewModel.Location, this.ViewModel.Text, brush, format, this.ViewModel.Font, MinTextSize);
				}
			}
		}

		/// <summary>
		/// Also subscribed for Text changes, despite the name.
		/// </summary>
		private void ViewModelOnLocationChanged(object sender, PropertyChangedEventArgs e)
		{
			this.OnBoundsChanged();
		}
	}
}
