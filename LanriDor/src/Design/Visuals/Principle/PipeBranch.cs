/*
 * Draws and hit-tests a pipe branch on a principle drawing as a circle centred on the view model's
 * location, with a radius of half the minor grid step. Its color comes from the outgoing pipe's
 * direction state. Typed branches also get a triangle rotated to the direction that GetDirection
 * returns for that pipe. Activate and Deactivate pair a subscription to Location changes, and each
 * change raises a bounds change so the extent is recomputed after a move. Snapping, warnings and
 * occupied grid points all use the single centre location.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using Vrf;
using Vrf.Core;
using Vrf.Design;
using static Vrf.Design.Drawing;
using Vrf.Design.Snaps;
using Vrf.Presentation;
using Vrf.Presentation.ViewModels;
using Vrf.Presentation.ViewModels.Principle;
using Rectangle = Vrf.Rectangle;

namespace LanriDor.Design.Visuals.Principle
{
	internal class PipeBranch : SystemVisual, IGridObject, IWarningsOwner, IPrincipleCircleVisual
	{
		readonly int _radius;

		public PipeBranch(PrincipleDrawing drawing, Layer layer, Vrf.Presentation.ViewModels.Principle.PipeBranchViewModel viewModel) :
			base(drawing, layer, viewModel)
		{
			// This is integer division, so an odd grid step of 15 gives radius 7.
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

		public override void Activate()
		{
			base.Activate();
			// Deactivate removes this same handler. Without the pair, an inactive visual would
			// keep raising bounds changes on moves.
			ViewModel.Subscribe("Location", ViewModelOnLocationChanged);
		}

		public override void Deactivate()
		{
			base.Deactivate();
			ViewModel.Unsubscribe("Location", ViewModelOnLocationChanged);
		}

		protected override ObjectSnapPoint GetSnapPointCore(Point2D worldPoint, Pair<Point2D>? worldLine, double snapDistance)
		{
			// The centre snap takes precedence over the base class's snap points whenever the
			// cursor is within snapDistance of it.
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
			// A plain circular test with no slack margin, so only points within Radius of the
			// centre hit.
			return Math.Sqrt(Math.Pow(worldPoint.X - ViewModel.Location.X, 2) + Math.Pow(worldPoint.Y - ViewModel.Location.Y, 2)) <= Radius;
		}

		public override IEnumerable<Point2D> GetBoundingPoints()
		{
			return new Point2D[]
				{
					ViewModel.Location.Subtract(Radius),
					ViewModel.Location.Add(Radius),
				};
		}

		internal Color GetColor(PipeViewModel pipe)
		{
			// A null pipe or an undefined direction gives orange and an erroneous one gives red.
			// The else branch returns early, so pipe is never null by the final return.
			if (pipe != null)
			{
				switch (pipe.State)
				{
					case DirectionState.Undefined:
						return Color.Orange;
					case DirectionState.Erroneous:
						return Color.Red;
				}
			}
			else
			{
				return Color.Orange;
			}
			// The extension check runs only for pipes in other states, so it never overrides the
			// orange or red warning colors.
			if (ViewModel.IsExtension())
			{
				return Color.DarkGray;
			}
			return pipe.Is3Way ? Color.DarkOrchid : Color.Blue;
		}

		protected override void RenderVisual(Graphics g, IViewport viewport)
		{
			var outgoingPipe = ViewModel.GetOutgoingPipe();
			var type = ViewModel.BranchType;
			var color = GetColor(outgoingPipe);
			// Highlight replaces the state color, and a selected branch gets a 3-pixel outline
			// instead of 1.
			var pen = new Pen(Highlighted ? HighlightedColor : color, ViewModel.Selected ? 3 : 1);
			// The white fill goes first so the fills below are painted over it.
			viewport.DrawCircle(g, pen, Brushes.White, ViewModel.Location, Radius);
			// An undefined branch type is drawn as the outline circle only. Header branches skip
			// the fill and triangle but can still get the code label.
			if (type != PipeBranchType.Undefined)
			{
				if (!ViewModel.IsHeader)
				{
					// Alpha 200 of 255 keeps the fill slightly translucent.
					var brush = new SolidBrush(Color.FromArgb(200, (Highlighted ? HighlightedColor : color)));
					// The two cases are inverses. OutdoorSide draws a colored triangle on the
					// white circle, while other types fill the circle in color and cut out a white
					// triangle.
					if (type == PipeBranchType.OutdoorSide)
					{
						viewport.FillPolygon(g, brush, GetTriangle(outgoingPipe));
					}
					else
					{
						viewport.FillCircle(g, brush, ViewModel.Location, Radius);
						viewport.FillPolygon(g, Brushes.White, GetTriangle(outgoingPipe));
					}
				}
				var optionId = ViewModel.Code;
				if (Drawing.System.ShowBranchModels)
				{
					// The code is drawn only when it parses as a number above zero. A non-numeric
					// code is not drawn.
					float codeValue;
					if (!String.IsNullOrEmpty(optionId) && Single.TryParse(optionId, out codeValue) && codeValue > 0)
					{
						// A half-transparent white backing is drawn behind the text.
						var shadowBrush = new SolidBrush(Color.FromArgb((int)(0.5 *255), 255,255,255));
						// The label sits down and right of the centre by Radius/1.25 on each axis,
						// for example 8 units when the radius is 10.
						var pos = new Point2D(ViewModel.Location.X + Radius/1.25, ViewModel.Location.Y + Radius/1.25);
						var format = new StringFormat { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center };
						viewport.DrawText(g, pos, optionId, Brushes.Black, 10, format, shadowBrush);
					}
				}
			}

			base.RenderVisual(g, viewport);
		}

		protected override IEnumerable<Point2D> GetSelectionPoints(IViewport viewport)
		{
			// The selection square spans from the centre minus Radius to the centre plus Radius on
			// both axes.
			return new Rectangle(
				ViewModel.Location.X - Radius,
				ViewModel.Location.Y - Radius,
				Radius * 2,
				Radius * 2).Corners;
		}

		#region ViewModel specific

		internal new Vrf.Presentation.ViewModels.Principle.PipeBranchViewModel ViewModel
		{
			get { return (Vrf.Presentation.ViewModels.Principle.PipeBranchViewModel) base.ViewModel; }
		}
		#endregion

		#region Utility

		/// <summary>
		/// The four points form an arrow pointing toward negative Y before rotation: centre,
		/// lower-left, tip, lower-right. With radius 10 the offsets are (-6,6), (0,-8) and (6,6).
		/// They are rotated about the centre.
		/// </summary>
		private IEnumerable<Point2D> GetTriangle(PipeViewModel pipe)
		{
			double rad = Radius;
			var points = new Point2D[]
				{
					ViewModel.Location,
					new Point2D(ViewModel.Location.X - (rad * 0.6), ViewModel.Location.Y + (rad * 0.6)),
					new Point2D(ViewModel.Location.X, ViewModel.Location.Y - (rad * 0.8)),
					new Point2D(ViewModel.Location.X + (rad * 0.6), ViewModel.Location.Y + (rad * 0.6))
				};
			var direction = ViewModel.GetDirection(pipe);
			// A positive-infinity direction is replaced by 0, so the arrow is left in its
			// unrotated orientation.
			if (Double.IsPositiveInfinity(direction))
			{
				direction = 0;
			}
			return MathUtils.RotatePoints(ViewModel.Location, points, direction);
		}

		#endregion

		#region EventHandlers

		private void ViewModelOnLocationChanged(object sender, PropertyChangedEventArgs e)
		{
			OnBoundsChanged();
		}
		#endregion
	}
}
