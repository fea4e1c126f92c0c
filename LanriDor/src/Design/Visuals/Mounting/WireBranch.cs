/*
 * Draws a control wire branch as a circle of fixed screen size at the view model's location. Its
 * colour comes from the direction state of the outgoing wire. Hit testing, snapping, bounding
 * points and selection all derive from that single location. Between Activate and Deactivate, a
 * Location subscription raises bounds changes.
 */
namespace LanriDor.Design.Visuals.Mounting
{
	using System.Collections.Generic;
	using System.ComponentModel;
	using System.Drawing;
	using Vrf;
	using Vrf.Core;
	using Vrf.Design;
	using static Vrf.Design.Drawing;
	using Vrf.Design.Snaps;
	using Vrf.Presentation.ViewModels.Mounting;
	using LanriDor.Design.Tools;
	using Rectangle = Vrf.Rectangle;

	[Tool(typeof(Design.Tools.Mounting.ItemTool<WireBranch, WireBranchViewModel>))]
	[SplitTool(typeof(Design.Tools.Mounting.ItemTool<WireBranch, WireBranchViewModel>))]
	internal sealed class WireBranch : SystemVisual, IWarningsOwner, IMountingCircleVisual
	{
		public WireBranch(
			MountingDrawing drawing,
			Layer layer,
			WireBranchViewModel viewModel)
			: base(drawing, layer, viewModel)
		{
		}

		#region IMountingCircleVisual 

		/// <summary>
		/// A screen size. Hit testing and selection convert it with ToWorld, so the circle keeps
		/// the same on-screen size at every zoom.
		/// </summary>
		public float Radius
		{
			get
			{
				return 9f;
			}
		}

		#endregion

		public override void Activate()
		{
			base.Activate();
			NotifyPropertyChanged.Subscribe(this.ViewModel, "Location", this.ViewModelOnLocationChanged);
		}

		public override void Deactivate()
		{
			base.Deactivate();
			NotifyPropertyChanged.Unsubscribe(this.ViewModel, "Location", this.ViewModelOnLocationChanged);
		}

		#region Implementation of IWarningsOwner members

		public Point2D GetWarningLocation(IViewport viewport)
		{
			return this.ViewModel.Location;
		}

		#endregion

		/// <summary>
		/// A point within snapDistance of the branch snaps to its Location, and the snap point is
		/// bound to this visual's Location property by reflection. Otherwise the base snapping
		/// applies.
		/// </summary>
		protected override ObjectSnapPoint GetSnapPointCore(Point2D worldPoint, Pair<Point2D>? worldLine, double snapDistance)
		{
			if (worldPoint.Distance(this.ViewModel.Location) <= snapDistance)
			{
				return new ObjectSnapPoint(
					this.Drawing,
					this.ViewModel.Location,
					this,
					this.GetType().GetProperty("Location"));
			}

			return base.GetSnapPointCore(worldPoint, worldLine, snapDistance);
		}

		/// <summary>
		/// For example, if ToWorld(9) is 0.45, any point within 0.45 world units of the centre
		/// hits.
		/// </summary>
		public override bool HitTest(Point2D worldPoint, IViewport viewport)
		{
			return this.ViewModel.Location.Distance(worldPoint) <= viewport.ToWorld(this.Radius);
		}

		public override IEnumerable<Point2D> GetBoundingPoints()
		{
			return new[] { this.ViewModel.Location };
		}

		/// <summary>
		/// Without a wire the result is orange, and highlighting is ignored. With a wire, the
		/// mapping matches ControlWire.Color.
		/// </summary>
		internal Color GetColor(ControlWireViewModel wire)
		{
			if (wire != null)
			{
				if (this.Highlighted)
				{
					return this.HighlightedColor;
				}

				if (wire.State == DirectionState.Incoming)
				{
					return Color.Red;
				}

				if (wire.State == DirectionState.Outgoing)
				{
					return Color.Orange;
				}

				return System.Drawing.Color.LimeGreen;
			}

			return Color.Orange;
		}

		#region

		protected override void RenderVisual(Graphics g, IViewport viewport)
		{
			// The outgoing wire is looked up on every render, so its current state sets the
			// colour. Selected branches use a 3-unit pen, others a 1-unit pen.
			var wire = this.ViewModel.GetOutgoingWire();
			var pen = new System.Drawing.Pen(this.GetColor(wire), this.ViewModel.Selected ? 3f : 1);
			viewport.DrawFixedCircle(g, pen, Brushes.White, this.ViewModel.Location, this.Radius);

			base.RenderVisual(g, viewport);
		}

		/// <summary>
		/// A square with half-side equal to the radius in world units, centred on the location.
		/// </summary>
		protected override IEnumerable<Point2D> GetSelectionPoints(IViewport viewport)
		{
			var selectionSize = viewport.ToWorld(this.Radius);
			var diameter = selectionSize * 2;
			var bounds = new Rectangle(this.ViewModel.Location.X - selectionSize, this.ViewModel.Location.Y - selectionSize, diameter, diameter);
			return bounds.Corners;
		}

		#endregion
		internal new WireBranchViewModel ViewModel
		{
			get
			{
				return (WireBranchViewModel)base.ViewModel;
			}
		}

		#region Event Handlers

		/// <summary>
		/// The bounding points are just the location, so every move changes the bounds.
		/// </summary>
		private void ViewModelOnLocationChanged(object sender, PropertyChangedEventArgs e)
		{
			this.OnBoundsChanged();
		}

		#endregion
	}
}
