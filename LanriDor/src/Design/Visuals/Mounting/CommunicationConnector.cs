/*
 * Draws a communication connector as two overlapping circles of fixed screen size. The front
 * circle is filled with ForeColor at the view model's world location. A second circle is filled
 * with BackColor and offset 5 by 3 screen units, and the view model's Id, an optional elevation
 * arrow and the one-letter Identifier are drawn over them. Subclasses supply the colors and
 * recompute them in RefreshColors whenever the view model raises Connected or Disconnected. Hit
 * testing records whether the pointer is over the offset circle alone and repaints so that circle
 * takes HoverColor; location changes count as bounds changes only between Activate and Deactivate.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using Vrf;
using Vrf.Presentation.ViewModels.Mounting;

namespace LanriDor.Design.Visuals.Mounting
{
	internal abstract class CommunicationConnector : SystemVisual, IMountingCircleVisual
	{
		/// <summary>
		/// Fill used for the offset circle while only that circle is under the pointer.
		/// </summary>
		public Color HoverColor = Color.Green;

		public abstract Color ForeColor { get; }
		public abstract Color BackColor { get; }
		public abstract string Identifier { get; }
		private bool _secondCircleHovered;

		protected CommunicationConnector(MountingDrawing drawing, Vrf.Design.Drawing.Layer layer, CommunicationConnectorViewModel viewModel)
			: base(drawing, layer, viewModel)
		{
			viewModel.Connected += CommunicationConnectorOnConnected;
			viewModel.Disconnected += CommunicationConnectorOnDisconnected;
		}

		public new MountingDrawing Drawing { get { return (MountingDrawing) base.Drawing; } }
		public new CommunicationConnectorViewModel ViewModel { get { return (CommunicationConnectorViewModel) base.ViewModel; } }
		/// <summary>
		/// Given in screen units; callers convert with viewport.ToWorld so the circles keep the
		/// same on-screen size at any zoom.
		/// </summary>
		public float Radius { get { return 12f; } }

		protected virtual Color ElevationColor
		{
			get { return ForeColor; }
		}

	    public event EventHandler HoveredCircleChanged;

	    public bool SecondCircleHovered
	    {
	        // Raises HoveredCircleChanged on every assignment, even when the value is unchanged,
	        // so HitTest assigns only on a transition.
	        private set
	        {
	            _secondCircleHovered = value;
	            if (HoveredCircleChanged != null)
	                HoveredCircleChanged(this, null);
	        }
            get { return _secondCircleHovered; }
	    }

        public override bool HitTest(Point2D worldPoint, IViewport viewport)
		{
			var location = GetWorldLocation();

		    bool overFirstCircle = location.Distance(worldPoint) <= viewport.ToWorld(Radius);
		    // This offset must match the one used in RenderVisual so the hit area lines up with
		    // the drawn second circle.
		    bool overSecondCircle = location.Add(viewport.ToWorld(5), viewport.ToWorld(3)).Distance(worldPoint) <= viewport.ToWorld(Radius);

            // A point over both circles counts as the first circle, which is drawn on top.
            // Comparing with the stored state limits the tooltip flag update and the Refresh to
            // actual transitions.
            if ((!overFirstCircle && overSecondCircle) != _secondCircleHovered)
		    {
                // store state and refresh if needed
		        SecondCircleHovered = ViewModel.Model.ShowConnectedToToolTip = !overFirstCircle && overSecondCircle;
		        Drawing.Refresh();
            }
            
		    // The connector is hit when the point is over either circle.
		    return overFirstCircle || overSecondCircle;
		}

		public override System.Collections.Generic.IEnumerable<Point2D> GetBoundingPoints()
		{
			// Bounds are reduced to the single centre point.
			return new[] {GetWorldLocation()};
		}

		public override void Activate()
		{
			base.Activate();
			// Location changes are followed only while active; Deactivate unsubscribes before
			// calling the base.
			ViewModel.Subscribe("Location", OnLocationChanged);
		}

		public override void Deactivate()
		{
			ViewModel.Unsubscribe("Location", OnLocationChanged);
			base.Deactivate();
		}

		protected Point2D GetWorldLocation()
		{
			return ViewModel.GetWorldLocation(Drawing.SystemPart);
		}

		protected override Vrf.Design.Snaps.ObjectSnapPoint GetSnapPointCore(Point2D worldPoint, Pair<Point2D>? worldLine, double snapDistance)
		{
			var loc = GetWorldLocation();
			// Snaps to the exact centre when the point is within snapDistance; otherwise the base
			// class decides.
			return loc.Distance(worldPoint) <= snapDistance
				? new Vrf.Design.Snaps.ObjectSnapPoint(Drawing, loc, this, null)
				: base.GetSnapPointCore(worldPoint, worldLine, snapDistance);
		}

		protected override void RenderVisual(Graphics g, IViewport viewport)
		{
			var radius = Radius;
			var location = GetWorldLocation();

            // The offset circle is drawn first so the front circle overlaps it.
            using (var backBrush = new SolidBrush(_secondCircleHovered ? HoverColor : BackColor))
		        Vrf.Design.GraphicsExtensions.DrawFixedCircle(viewport, g, System.Drawing.Pens.White, backBrush, location.Add(viewport.ToWorld(5), viewport.ToWorld(3)), radius);
            
            using (var foreBrush = new SolidBrush(ForeColor))
			{
				Vrf.Design.GraphicsExtensions.DrawFixedCircle(viewport, g, System.Drawing.Pens.White, foreBrush, location, radius);
				// The Id label gets a mostly opaque white backing so it stays readable over other
				// geometry.
				using (var bgBrush = new SolidBrush(Color.FromArgb(200, 255, 255, 255)))
					Vrf.Design.GraphicsExtensions.DrawText(viewport, g, location.Add(viewport.ToWorld(radius - 1)), ViewModel.Id, foreBrush, 0,
						new StringFormat { Alignment = StringAlignment.Near, LineAlignment = StringAlignment.Far }, bgBrush, 10, 10);
				// scale is screen pixels per world unit, so dividing turns a 20-pixel box into
				// world units; at scale 2 the box is 10 units wide, starting 5 units left of and 6
				// units off the centre.
				var scale = viewport.ToScreen(1);
				var rect = new Vrf.Rectangle(location.X - 10/scale, location.Y - 12/scale, 20/scale, 20/scale);
				// The arrow is drawn only when the elevation is not zero within epsilon.
				if (!MathUtils.IsWithinEpsilon(ViewModel.Elevation))
					CommunicationPoint.DrawElevationArrow(g, viewport, ViewModel.Elevation, ElevationColor, rect, 10, Drawing.SystemPart.Scale);
			}
			// The identifier letter is drawn last, centred in white on the front circle.
			Vrf.Design.GraphicsExtensions.DrawText(viewport, g, location, Identifier, Brushes.White, 1, new StringFormat
			{
				Alignment = StringAlignment.Center,
				LineAlignment = StringAlignment.Center
			}, Brushes.Transparent, 11, 11);
			base.RenderVisual(g, viewport);
		}

		protected override System.Collections.Generic.IEnumerable<Point2D> GetSelectionPoints(IViewport viewport)
		{
			var wl = GetWorldLocation();
			var radius = viewport.ToWorld(Radius);
			// Selection uses the square around the front circle, with side equal to twice the
			// world radius.
			var size = radius * 2;
			return new Vrf.Rectangle(wl.X - radius, wl.Y - radius, size, size).Corners;
		}

		private void CommunicationConnectorOnDisconnected(object sender, EventArgs args)
		{
			RefreshColors();
		}

		private void CommunicationConnectorOnConnected(object sender, EventArgs args)
		{
			RefreshColors();
		}

		/// <summary>
		/// Called on Connected and Disconnected; implementations must update ForeColor and
		/// BackColor, which RenderVisual reads on the next paint.
		/// </summary>
		protected abstract void RefreshColors();

		private void OnLocationChanged(object sender, System.ComponentModel.PropertyChangedEventArgs propertyChangedEventArgs)
		{
			OnBoundsChanged();
		}
	}
}
