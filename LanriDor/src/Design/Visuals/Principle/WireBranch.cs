using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using Vrf;
using Vrf.Design;
using static Vrf.Design.Drawing;
using Vrf.Design.Snaps;
using Vrf.Presentation;
using Vrf.Presentation.ViewModels.Principle;
using Rectangle = Vrf.Rectangle;

namespace LanriDor.Design.Visuals.Principle
{
	/// <summary>
	/// Circular joint where control wires branch, drawn at ViewModel.Location on one grid point,
	/// like the pipe branch of the piping schema.
	/// </summary>
	internal sealed class WireBranch : SystemVisual, IGridObject, IWarningsOwner, IPrincipleCircleVisual
	{
		readonly int _radius;

		public WireBranch(PrincipleDrawing drawing, Layer layer, WireBranchViewModel viewModel) :
			base(drawing, layer, viewModel)
		{
			_radius = Drawing.System.MinorGridStep / 2;
		}

		public new PrincipleDrawing Drawing
		{
			get { return (PrincipleDrawing) base.Drawing; }
		}

		public int Radius
		{
			get { return _radius; }
		}

		internal new WireBranchViewModel ViewModel
		{
			get { return (WireBranchViewModel) base.ViewModel; }
		}

		public override void Activate()
		{
			base.Activate();
			ViewModel.Subscribe("Location", ViewModelOnLocationChanged);
		}

		public override void Deactivate()
		{
			base.Deactivate();
			ViewModel.Unsubscribe("Location", ViewModelOnLocationChanged);
		}

		protected override ObjectSnapPoint GetSnapPointCore(Point2D worldPoint, Pair<Point2D>? worldLine, double snapDistance)
		{
			if (worldPoint.Distance((Point2D) ViewModel.Location) <= snapDistance)
			{
				return new ObjectSnapPoint(Drawing, (Point2D) ViewModel.Location, this,
					GetType().GetProperty("Location"));
			}
			return base.GetSnapPointCore(worldPoint, worldLine, snapDistance);
		}

		public Point2D GetWarningLocation(IViewport viewport)
		{
			return ViewModel.Location;
		}

		public IEnumerable<Point> GetOccupiedPoints()
		{
			yield return ViewModel.Location;
		}

		public override bool HitTest(Point2D worldPoint, IViewport viewport)
		{
			return worldPoint.Distance((Point2D) ViewModel.Location) <= Radius;
		}

		public override IEnumerable<Point2D> GetBoundingPoints()
		{
			return new Point2D[]
				{
					ViewModel.Location.Subtract(Radius),
					ViewModel.Location.Add(Radius),
				};
		}

		/// <summary>
		/// The colour of the branch by the state of its outgoing wire, as the principle control
		/// wire is coloured: red when erroneous, orange when undefined, dark green for a main wire,
		/// lime green otherwise and without a wire.
		/// </summary>
		internal Color GetColor(ControlWireViewModel wire)
		{
			if (wire == null)
				return Color.LimeGreen;

			switch (wire.State)
			{
				case Vrf.Core.DirectionState.Erroneous:
					return Color.Red;
				case Vrf.Core.DirectionState.Undefined:
					return Color.Orange;
				case Vrf.Core.DirectionState.Main:
					return Color.DarkGreen;
				default:
					return Color.LimeGreen;
			}
		}

		protected override void RenderVisual(Graphics g, IViewport viewport)
		{
			// Drawn in the default control wire colour, three times as wide when selected.
			var pen = new Pen(Highlighted ? HighlightedColor : Color.LimeGreen, ViewModel.Selected ? 3 : 1);
			viewport.DrawCircle(g, pen, Brushes.White, ViewModel.Location, Radius);

			base.RenderVisual(g, viewport);
		}

		protected override IEnumerable<Point2D> GetSelectionPoints(IViewport viewport)
		{
			return new Rectangle(
				ViewModel.Location.X - Radius,
				ViewModel.Location.Y - Radius,
				Radius * 2,
				Radius * 2).Corners;
		}

		private void ViewModelOnLocationChanged(object sender, PropertyChangedEventArgs e)
		{
			OnBoundsChanged();
		}
	}
}
