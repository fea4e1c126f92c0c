/*
 * Base snap point: a drawing object with a location, ignored by hit testing and drawn as a
 * yellow-outlined, dark-orange circle. The static helper picks the candidate nearest to a world
 * point.
 */
using static Vrf.Design.Drawing;


using System.Collections.Generic;
using System.Drawing;


namespace Vrf.Design.Snaps
{
	public class SnapPoint : DrawingObject
	{
		public static TSnapPoint SelectNearestSnapPoint<TSnapPoint>(Point2D worldPoint, IEnumerable<TSnapPoint> snapPoints) where TSnapPoint : SnapPoint
		{
			TSnapPoint nearestSnapPoint;
			nearestSnapPoint = default(TSnapPoint);

			// The outer loop skips leading nulls. The first non-null candidate seeds the nearest;
			// the inner loop consumes the rest, and break ends once it is done. Strict < keeps the
			// earliest of equal distances, so distances 3, 1, 1 pick the second. An empty or
			// all-null sequence returns default.
			using (var enumerator = snapPoints.GetEnumerator())
				while (enumerator.MoveNext())
				{
					if (enumerator.Current != null)
					{
						var currentSnapPoint = enumerator.Current;

						var distance = worldPoint.Distance(currentSnapPoint.Location);

						nearestSnapPoint = currentSnapPoint;

						while (enumerator.MoveNext())
						{
							if (enumerator.Current != null)
							{
								currentSnapPoint = enumerator.Current;

								var currentDistance = worldPoint.Distance(currentSnapPoint.Location);

								if (currentDistance < distance)
								{
									distance = currentDistance;

									nearestSnapPoint = currentSnapPoint;
								}
							}
						}
						break;
					}
				}

			return nearestSnapPoint;
		}


		public SnapPoint(Drawing drawing, Point2D location)
			: base(drawing)
		{
			Location = location;
		}



		public Point2D Location { get; set; }

		public override bool HitTest(Point2D worldPoint, IViewport viewport)
		{
			// Always false, so snap points never capture hit tests.
			return false;
		}


		protected override void DoRender(Graphics g, IViewport viewport)
		{
			GraphicsExtensions.DrawFixedCircle(viewport, g, Pens.Yellow, Brushes.DarkOrange, Location, 5);
		}
	}
}
