/*
 * Wraps a DXF arc entity as a visual, caching its center, radius and start angle at construction,
 * along with a sweep derived from its start and end angles. Snapping tries, in order, an
 * intersection with a guide line, the start point, the end point and then the nearest point on the
 * arc, and otherwise falls back to the base class. Rendering flips the sweep direction to match
 * the viewport's axis signs. AddToPath adds an arc to a GDI+ path from explicit angles and a
 * direction.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using Vrf;
using LanriDor.Components;
using Arc = Vrf.Dxf.Entities.Arc;
using DxfSnaps = Vrf.Design.Snaps;
using Visual = Vrf.Design.Visual;
using Vrf.Design;
using Vrf.Dxf.Tables;

namespace LanriDor.Design.Visuals.DxfVisuals
{
	internal sealed class DxfArc : DxfVisual<Arc>
	{
		private readonly Point2D _center;
		private readonly double _radius;
		private readonly double _startAngle;
		private readonly double _sweepAngle;

		public DxfArc(MountingDrawing drawing, DxfLayer layer, Arc model)
			: base(drawing, layer, model)
		{
			this._center = (Point2D)model.Center;
			this._radius = model.Radius;
			this._startAngle = model.StartAngle;
			// The sweep comes from the inherited GetSweepAngle and is fixed for the life of the
			// visual.
			this._sweepAngle = GetSweepAngle(model.StartAngle, model.EndAngle);
		}

		public Point2D Center
		{
			get { return this._center; }
		}

		public double Radius
		{
			get { return this._radius; }
		}

		public double StartAngle
		{
			get { return this._startAngle; }
		}

		public double SweepAngle
		{
			get { return this._sweepAngle; }
		}

		public override IEnumerable<Point2D> GetBoundingPoints()
		{
			return DxfVisual<Arc>.GetBoundsOfArc(this.StartAngle, this.SweepAngle, this.Center, this.Radius);
		}

		protected override DxfSnaps.ObjectSnapPoint GetSnapPointCore(Point2D worldPoint, Pair<Point2D>? worldLine, double snapDistance)
		{
			if (worldLine != null)
			{
				// The intersection nearest the cursor is kept, but it becomes an intersection snap
				// only within snapDistance.
				var intersections = MathUtils.GetIntersectionOfCircularArcAndLine(this.Center, this.Radius, this.StartAngle, this.SweepAngle, worldLine.Value);
				var nearestPoint = intersections.ToArray().GetNearestPoint(worldPoint);
				if (nearestPoint.Exists() && nearestPoint.Distance(worldPoint) <= snapDistance)
				{
					return new DxfSnaps.ObjectIntersectionSnapPoint(this.Drawing, nearestPoint, this);
				}
			}

			// The point at Radius along the positive X axis is rotated about the center. For the
			// end point below, the model's EndAngle is used rather than start plus sweep.
			var startPoint = MathUtils.RotatePoint(this.Center, this.Center.Add(this.Radius, 0.0), this.StartAngle);
			if (startPoint.Exists() && startPoint.Distance(worldPoint) <= snapDistance)
			{
				return new DxfSnaps.ObjectSnapPoint(this.Drawing, startPoint, this);
			}

			var endPoint = MathUtils.RotatePoint(this.Center, this.Center.Add(this.Radius, 0.0), this.Model.EndAngle);
			if (endPoint.Exists() && endPoint.Distance(worldPoint) <= snapDistance)
			{
				return new DxfSnaps.ObjectSnapPoint(this.Drawing, endPoint, this);
			}

			var nearestArcPoint = MathUtils.GetNearestCircularArcPoint(this.Center, this.Radius, this.StartAngle, this.SweepAngle, worldPoint);
			// This check is strict (<), unlike the inclusive checks above.
			if (nearestArcPoint.Exists() && worldPoint.Distance(nearestArcPoint) < snapDistance)
			{
				return new DxfSnaps.ObjectSnapPoint(this.Drawing, nearestArcPoint, this);
			}

			return base.GetSnapPointCore(worldPoint, worldLine, snapDistance);
		}

		protected override void DoRender(Graphics g, IViewport viewport, LayerRecord layer, DxfStyle blockStyle)
		{
			// An arc with zero or negative radius draws nothing.
			if (this.Model.Radius > 0.0)
			{
				var pen = GetPen(layer, blockStyle, false);
				// A unit size mapped to screen gives each axis's sign. With a Y-flipping viewport,
				// (+,-) gives scaleSign -1, so the sweep passes unchanged. With (+,+) it is
				// negated.
				var screenScaleSign = viewport.ToScreen(new Size2D(1, 1));

				double scaleSign = screenScaleSign.Width.Sign()*screenScaleSign.Height.Sign();
				viewport.DrawArc(g, pen, this.Center, this.Radius*screenScaleSign.Width.Sign(), this.StartAngle, -(this.SweepAngle*scaleSign));
			}
		}

		internal static void AddToPath(GraphicsPath path, Point2D center, double radius, double startAngle, double endAngle, bool isCounterclockwise)
		{
			if (path == null)
			{
				throw new ArgumentNullException("path");
			}

			// Bounds are the square around the full circle, as GraphicsPath.AddArc expects. Angles
			// are converted for direction before being narrowed to float.
			var length = radius*2;
			var bounds = new Vrf.Rectangle(center.X - radius, center.Y - radius, length, length);

			var sweepAngle = GetSweepAngle(startAngle, endAngle, isCounterclockwise);
			startAngle = GetAngle(startAngle, isCounterclockwise);

			path.AddArc((RectangleF)bounds, (float)startAngle, (float)sweepAngle);
		}
	}
}
