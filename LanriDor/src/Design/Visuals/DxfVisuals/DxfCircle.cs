/*
 * Wraps a DXF circle entity as a visual with its center and radius cached at construction.
 * Snapping prefers an in-range intersection with a supplied guide line, then the nearest point on
 * the circle, and returns null otherwise instead of deferring to the base class. Bounds come from
 * sixteen sampled circumference points. Rendering passes the circle and the layer or block pen to
 * the viewport.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using Vrf;
using LanriDor.Components;
using Circle = Vrf.Dxf.Entities.Circle;
using DxfSnaps = Vrf.Design.Snaps;
using Visual = Vrf.Design.Visual;
using Vrf.Design;
using Vrf.Dxf.Tables;

namespace LanriDor.Design.Visuals.DxfVisuals
{
	internal sealed class DxfCircle : DxfVisual<Circle>
	{
		private readonly Point2D _center;
		private readonly double _radius;

		public DxfCircle(MountingDrawing drawing, DxfLayer layer, Circle model)
			: base(drawing, layer, model)
		{
			this._center = (Point2D)model.Center;
			this._radius = model.Radius;
		}

		public Point2D Center
		{
			get { return this._center; }
		}

		public double Radius
		{
			get { return this._radius; }
		}

		protected override DxfSnaps.ObjectSnapPoint GetSnapPointCore(Point2D worldPoint, Pair<Point2D>? worldLine, double snapDistance)
		{
			if (worldLine != null)
			{
				var intersections = MathUtils.GetIntersectionOfCircleAndLine(this.Center, this.Radius, worldLine.Value);
				Point2D? nearestPoint = null;
				// With two intersections, only the nearer one is tested against snapDistance, and
				// a tie picks the second. If the nearer one is out of range, the farther one is
				// not tried.
				if (intersections.First.Exists() && intersections.Second.Exists())
				{
					var distance1 = intersections.First.Distance(worldPoint);
					var distance2 = intersections.Second.Distance(worldPoint);

					if (distance1 < distance2)
					{
						if (distance1 <= snapDistance)
						{
							nearestPoint = intersections.First;
						}
					}
					else
					{
						if (distance2 <= snapDistance)
						{
							nearestPoint = intersections.Second;
						}
					}
				}
				else if (intersections.First.Exists())
				{
					if (intersections.First.Distance(worldPoint) <= snapDistance)
					{
						nearestPoint = intersections.First;
					}
				}
				else if (intersections.Second.Exists())
				{
					if (intersections.Second.Distance(worldPoint) <= snapDistance)
					{
						nearestPoint = intersections.Second;
					}
				}

				if (nearestPoint.HasValue)
				{
					return new DxfSnaps.ObjectIntersectionSnapPoint(this.Drawing, nearestPoint.Value, this);
				}
			}

			// This is reached when no guide line is given or no intersection was close enough.
			var nearestCenterPoint = MathUtils.GetNearestCirclePoint(this.Center, this.Radius, worldPoint);

			if (nearestCenterPoint.Exists() && worldPoint.Distance(nearestCenterPoint) <= snapDistance)
			{
				return new DxfSnaps.ObjectSnapPoint(this.Drawing, nearestCenterPoint, this);
			}

			return null;
		}

		public override IEnumerable<Point2D> GetBoundingPoints()
		{
			// Steps are π/8 (22.5°); for example, i = 4 gives (0, Radius) offset by Center.
			// Because 0°, 90°, 180° and 270° are among the samples, the points' axis-aligned
			// extent equals the circle's.
			for (int i = 0; i < 16; i++)
			{
				var angle = Math.PI/8*i;
				yield return new Point2D(Math.Cos(angle)*this.Radius, Math.Sin(angle)*this.Radius).Add(this.Center);
			}
		}

		protected override void DoRender(Graphics g, IViewport viewport, LayerRecord layer, DxfStyle blockStyle)
		{
			var pen = GetPen(layer, blockStyle, false);
			viewport.DrawCircle(g, pen, this.Center, this.Radius);
		}
	}
}
