/*
 * Provides extension methods for range checks and clamping on numbers, angle conversion, and
 * arithmetic on System.Drawing points and on Point2D, Point3D, Size2D and the double-based
 * Rectangle. Most point operations end in a per-component overload that changes the value it
 * received and returns it, while the single-offset and point-offset overloads only forward to that
 * overload. Distance chains Subtract, SumOfSquares and SquareRoot. Polyline helpers first split a
 * point sequence into consecutive pairs with EnumerateSegments, and GetParallelLine and
 * EnumeratePointsOnGrid consume those pairs. The class holds no state, so calls can come in any
 * order.
 */
#pragma warning disable 1591

using System.Collections.Generic;
using System.Drawing;
using System.Linq;

using Point = System.Drawing.Point;
using Size = System.Drawing.Size;

namespace Vrf
{
	public static class MathExtensions
	{
		#region IsInRange

		/// <summary>
		/// Both bounds are inclusive, so IsInRange(5, 5, 5) is true. When from is greater than to,
		/// no value can pass both comparisons and the result is always false.
		/// </summary>
		public static bool IsInRange (this short value, short from, short to)
		{
			return value >= from && value <= to;
		}

		public static bool IsInRange (this int value, int from, int to)
		{
			return value >= from && value <= to;
		}

		public static bool IsInRange (this float value, float from, float to)
		{
			return value >= from && value <= to;
		}

		public static bool IsInRange (this double value, double from, double to)
		{
			return value >= from && value <= to;
		}

		#endregion
		
		#region Coerce

		/// <summary>
		/// Applies the upper bound first and the lower bound second. Coerce(15, 0, 10) gives
		/// Min(15, 10) = 10 and then Max(10, 0) = 10. If min is greater than max, min wins:
		/// Coerce(5, 10, 0) gives Min(5, 0) = 0 and then Max(0, 10) = 10.
		/// </summary>
		public static int Coerce(this int value, int min, int max)
		{
			return System.Math.Max(System.Math.Min(value, max), min);
		}

		public static float Coerce(this float value, float min, float max)
		{
			return System.Math.Max(System.Math.Min(value, max), min);
		}

		public static double Coerce(this double value, double min, double max)
		{
			return System.Math.Max(System.Math.Min(value, max), min);
		}

		#endregion

		#region Rectangle

		/// <summary>
		/// Width / 2 and Height / 2 are integer divisions, so odd sizes round toward zero. A
		/// rectangle at Left 0 with Width 5 gives X = 2.
		/// </summary>
		public static Point Center(this System.Drawing.Rectangle rect)
		{
			return new Point(rect.Left + rect.Width / 2, rect.Top + rect.Height / 2);
		}

		public static Point2D Center(this Rectangle rect)
		{
			return new Point2D(rect.Left + rect.Width / 2, rect.Top + rect.Height / 2);
		}
		#endregion

		#region Squere, Sqrt, toDegrees/Radians
		
		/// <summary>
		/// System.Math.Sign throws ArithmeticException for NaN, so callers must not pass NaN.
		/// </summary>
		public static int Sign(this float value)
		{
			return System.Math.Sign(value);
		}

		public static int Sign(this double value)
		{
			return System.Math.Sign(value);
		}

		public static float Abs(this float value)
		{
			return System.Math.Abs(value);
		}

		public static double Abs(this double value)
		{
			return System.Math.Abs(value);
		}

		/// <summary>
		/// Computes in double and narrows the result back to float. ToDegrees and ToRadians use the
		/// same pattern.
		/// </summary>
		public static float SquareRoot(this float value)
		{
			return (float)SquareRoot((double)value);
		}

		public static double SquareRoot(this double value)
		{
			return System.Math.Sqrt(value);
		}

		public static float ToDegrees(this float radians)
		{
			return (float)ToDegrees((double)radians);
		}

		/// <summary>
		/// Converts pi radians to 180 degrees. ToRadians reverses the conversion.
		/// </summary>
		public static double ToDegrees(this double radians)
		{
			return radians * 180 / System.Math.PI;
		}

		public static float ToRadians(this float degrees)
		{
			return (float)ToRadians((double)degrees);
		}

		public static double ToRadians(this double degrees)
		{
			return degrees * System.Math.PI / 180;
		}

		#endregion

		#region Exists

		/// <summary>
		/// Indicates whether the point has its both coordinates defined (not NaNs).
		/// </summary>
		public static bool Exists(this PointF point)
		{
			return !float.IsNaN(point.X) && !float.IsNaN(point.Y);
		}

		/// <summary>
		/// Indicates whether the point has its both coordinates defined (not NaNs).
		/// </summary>
		public static bool Exists(this Point2D point)
		{
			return !double.IsNaN(point.X) && !double.IsNaN(point.Y);
		}

		/// <summary>
		/// Indicates whether the point has its all coordinates defined (not NaNs).
		/// </summary>
		public static bool Exists(this Point3D point)
		{
			return !double.IsNaN(point.X) && !double.IsNaN(point.Y) && !double.IsNaN(point.Z);
		}

		#endregion

		#region Add

		public static Point Add(this Point point, int offset)
		{
			return Add(point, offset, offset);
		}

		public static Point Add(this Point point, Size offset)
		{
			return Add(point, offset.Width, offset.Height);
		}

		public static Point Add(this Point point, Point offsetPoint)
		{
			return Add(point, offsetPoint.X, offsetPoint.Y);
		}

		/// <summary>
		/// System.Drawing.Point is a struct, so the parameter is a copy. The caller's point is not
		/// changed, and the shifted copy is returned. The PointF overloads behave the same way.
		/// </summary>
		public static Point Add(this Point point, int dx, int dy)
		{
			point.X += dx;
			point.Y += dy;
			return point;
		}

		public static PointF Add(this PointF point, float offset)
		{
			return Add(point, offset, offset);
		}

		public static PointF Add(this PointF point, PointF offsetPoint)
		{
			return Add(point, offsetPoint.X, offsetPoint.Y);
		}

		public static PointF Add(this PointF point, float dx, float dy)
		{
			point.X += dx;
			point.Y += dy;
			return point;
		}

		public static Point2D Add(this Point2D point, double offset)
		{
			return Add(point, offset, offset);
		}

		public static Point2D Add(this Point2D point, Point2D offsetPoint)
		{
			return Add(point, offsetPoint.X, offsetPoint.Y);
		}

		public static Point2D Add(this Point2D point, Size2D offset)
		{
			return Add(point, offset.Width, offset.Height);
		}

		public static Point2D Add(this Point2D point, double dx, double dy)
		{
			point.X += dx;
			point.Y += dy;
			return point;
		}

		public static Point3D Add(this Point3D point, double offset)
		{
			return Add(point, offset, offset, offset);
		}

		public static Point3D Add(this Point3D point, Point3D offsetPoint)
		{
			return Add(point, offsetPoint.X, offsetPoint.Y, offsetPoint.Z);
		}

		public static Point3D Add(this Point3D point, double dx, double dy, double dz)
		{
			point.X += dx;
			point.Y += dy;
			point.Z += dz;
			return point;
		}

		#endregion
		
		#region Subtract

		public static Point Subtract(this Point point, int offset)
		{
			return Subtract(point, offset, offset);
		}

		public static Point Subtract(this Point point, Point offsetPoint)
		{
			return Subtract(point, offsetPoint.X, offsetPoint.Y);
		}

		public static Point Subtract(this Point point, int dx, int dy)
		{
			point.X -= dx;
			point.Y -= dy;
			return point;
		}

		public static PointF Subtract(this PointF point, float offset)
		{
			return Subtract(point, offset, offset);
		}

		public static PointF Subtract(this PointF point, PointF offsetPoint)
		{
			return Subtract(point, offsetPoint.X, offsetPoint.Y);
		}

		public static PointF Subtract(this PointF point, float dx, float dy)
		{
			point.X -= dx;
			point.Y -= dy;
			return point;
		}

		public static Point2D Subtract(this Point2D point, double offset)
		{
			return Subtract(point, offset, offset);
		}

		public static Point2D Subtract(this Point2D point, Point2D offsetPoint)
		{
			return Subtract(point, offsetPoint.X, offsetPoint.Y);
		}

		public static Point2D Subtract(this Point2D point, double dx, double dy)
		{
			point.X -= dx;
			point.Y -= dy;
			return point;
		}

		public static Size2D Subtract(this Size2D size, Size2D offsetSize)
		{
			return Subtract(size, offsetSize.Width, offsetSize.Height);
		}

		public static Size2D Subtract(this Size2D size, double dWidth, double dHeight)
		{
			size.Width -= dWidth;
			size.Height -= dHeight;
			return size;
		}

		public static Point3D Subtract(this Point3D point, double offset)
		{
			return Subtract(point, offset, offset, offset);
		}

		public static Point3D Subtract(this Point3D point, Point3D offsetPoint)
		{
			return Subtract(point, offsetPoint.X, offsetPoint.Y, offsetPoint.Z);
		}

		public static Point3D Subtract(this Point3D point, double dx, double dy, double dz)
		{
			point.X -= dx;
			point.Y -= dy;
			point.Z -= dz;
			return point;
		}

		#endregion

		#region Scale

		public static PointF Scale(this PointF point, float scale)
		{
			return Scale(point, scale, scale);
		}

		public static PointF Scale(this PointF point, float scaleX, float scaleY)
		{
			point.X *= scaleX;
			point.Y *= scaleY;
			return point;
		}

		public static Point2D Scale(this Point2D point, double scale)
		{
			return Scale(point, scale, scale);
		}

		public static Point2D Scale(this Point2D point, double scaleX, double scaleY)
		{
			point.X *= scaleX;
			point.Y *= scaleY;
			return point;
		}

		public static Point3D Scale(this Point3D point, double scale)
		{
			return Scale(point, scale, scale, scale);
		}

		public static Point3D Scale(this Point3D point, double scaleX, double scaleY, double scaleZ)
		{
			point.X *= scaleX;
			point.Y *= scaleY;
			point.Z *= scaleZ;
			return point;
		}

		#endregion

		#region SnapToGrid

		public static PointF SnapToGrid(this PointF point, float gridSize)
		{
			return SnapToGrid(point, gridSize, gridSize);
		}

		/// <summary>
		/// Divides by the grid size, rounds to the nearest whole cell and multiplies back.
		/// System.Math.Round rounds halves to even: with a grid of 10, X = 17 becomes 20, X = 15
		/// becomes 20 and X = 25 becomes 20.
		/// </summary>
		public static PointF SnapToGrid(this PointF point, float gridSizeX, float gridSizeY)
		{
			point.X = (float)(gridSizeX * System.Math.Round(point.X / gridSizeX));
			point.Y = (float)(gridSizeY * System.Math.Round(point.Y / gridSizeY));
			return point;
		}

		public static Point SnapToGrid(this Point point, float gridSize)
		{
			return SnapToGrid(point, gridSize, gridSize);
		}

		/// <summary>
		/// point.X / gridSizeX is a float division because gridSizeX is a float. The (int) cast
		/// then truncates the product of the grid size and the rounded cell index.
		/// </summary>
		public static Point SnapToGrid(this Point point, float gridSizeX, float gridSizeY)
		{
			point.X = (int)(gridSizeX * System.Math.Round(point.X / gridSizeX));
			point.Y = (int)(gridSizeY * System.Math.Round(point.Y / gridSizeY));
			return point;
		}

		public static Point SnapToGrid(this Point2D point, int gridSize)
		{
			return SnapToGrid(point, gridSize, gridSize);
		}

		/// <summary>
		/// Converts a Point2D to an integer Point on the grid. Each coordinate is rounded to a
		/// whole number of cells and multiplied by the integer grid size. For example, X = 23.4
		/// with a grid of 10 gives Round(2.34) = 2, which is 20.
		/// </summary>
		public static Point SnapToGrid(this Point2D point2D, int gridSizeX, int gridSizeY)
		{
			return new Point
			{
				X = gridSizeX * (int)System.Math.Round(point2D.X / gridSizeX),
				Y = gridSizeY * (int)System.Math.Round(point2D.Y / gridSizeY)
			};
		}

		#endregion

		#region SumOfSquares distance etc.

		public static float SumOfSquares(this PointF point)
		{
			return MathUtils.SumOfSquares(point.X, point.Y);
		}

		public static double SumOfSquares(this Point2D point)
		{
			return MathUtils.SumOfSquares(point.X, point.Y);
		}

		public static double SumOfSquares(this Point3D point)
		{
			return MathUtils.SumOfSquares(point.X, point.Y, point.Z);
		}

		/// <summary>
		/// Converts the integer point to PointF, then uses the float overload.
		/// </summary>
		public static float Distance(this Point point1, PointF point2)
		{
			return Distance((PointF)point1, point2);
		}

		/// <summary>
		/// Takes the component difference, sums its squares and takes the root. For (3, 4) and (0,
		/// 0), the difference is (3, 4), the sum of squares is 25 and the result is 5.
		/// </summary>
		public static float Distance(this PointF point1, PointF point2)
		{
			return Subtract(point1, point2).SumOfSquares().SquareRoot();
		}

		public static double Distance(this Point2D point1, Point2D point2)
		{
			return Subtract(point1, point2).SumOfSquares().SquareRoot();
		}

		public static double Distance(this Point3D point1, Point3D point2)
		{
			return Subtract(point1, point2).SumOfSquares().SquareRoot();
		}

		/// <summary>
		/// Treats the pair as a segment from First to Second and returns the Euclidean distance
		/// between the two points.
		/// </summary>
		public static double Length(this Pair<Point2D> segment)
		{
			return Distance(segment.First, segment.Second);
		}

		public static double Length(this Pair<Point3D> segment)
		{
			return Distance(segment.First, segment.Second);
		}

		public static Point2D Midpoint(this Pair<Point2D> segment)
		{
			return MathUtils.GetMidpoint(segment.First, segment.Second);
		}

		public static Point3D Midpoint(this Pair<Point3D> segment)
		{
			return MathUtils.GetMidpoint(segment.First, segment.Second);
		}

		#endregion

		#region GetBounds

		/// <summary>
		/// The null check runs before the lazy Select, so a null argument fails here and not during
		/// enumeration. Each point is converted to Point2D, and the sequence is enumerated once by
		/// the Point2D overload.
		/// </summary>
		public static Rectangle GetBounds(this IEnumerable<Point> points)
		{
			if (points == null) {
				throw new System.ArgumentNullException("points");
			}
			
			return GetBounds(points.Select(point => (Point2D)point));
		}

		public static Rectangle GetBounds(this IEnumerable<PointF> points)
		{
			if (points == null) {
				throw new System.ArgumentNullException("points");
			}

			return GetBounds(points.Select(point => (Point2D)point));
		}
		
		/// <summary>
		/// Finds the bounds in one pass without buffering the sequence. The first point initialises
		/// all four extremes. An empty sequence returns Rectangle.Empty, and a single point gives a
		/// zero-size rectangle at that point.
		/// </summary>
		public static Rectangle GetBounds(this IEnumerable<Point2D> points)
		{
			if (points == null) {
				throw new System.ArgumentNullException("points");
			}

			using (var pointsEnumerator = points.GetEnumerator()) {
				if (pointsEnumerator.MoveNext()) {
					var point = pointsEnumerator.Current;
					double minX = point.X, maxX = point.X, minY = point.Y, maxY = point.Y;
					while (pointsEnumerator.MoveNext()) {
						point = pointsEnumerator.Current;
						var x = point.X;
						// The else branch is enough. Because minX is never greater than maxX, a
						// value that lowers minX cannot also raise maxX. The Y test relies on the
						// same rule.
						if (x < minX) {
							minX = x;
						} else if (x > maxX) {
							maxX = x;
						}
						var y = point.Y;
						if (y < minY) {
							minY = y;
						} else if (y > maxY) {
							maxY = y;
						}
					}
					// For the points (1, 5) and (4, 2), X spans 1 to 4 and Y spans 2 to 5, so the
					// result is the rectangle (1, 2, 3, 3).
					return new Rectangle(minX, minY, maxX - minX, maxY - minY);
				}

				return Rectangle.Empty;
			}
		}

		#endregion

		#region Rect utilities

		/// <summary>
		/// Returns the corners in this order: (Left, Top), (Right, Top), (Right, Bottom), (Left,
		/// Bottom). Callers that draw or walk the outline depend on this order.
		/// </summary>
		public static Point2D[] GetCorners(this Rectangle rect)
		{
			return new[] {
				new Point2D(rect.Left, rect.Top),
				new Point2D(rect.Right, rect.Top),
				new Point2D(rect.Right, rect.Bottom),
				new Point2D(rect.Left, rect.Bottom)
			};
		}

		#endregion
		#region GetCornerPointsAroundPoint

		/// <summary>
		/// Gets the corners of a square of the given size centered on the point
		/// </summary>
		public static IEnumerable<Point> GetCornerPointsAroundPoint(Point point, int distance)
		{
			// distance / 2 is an integer division. For point (10, 10) and distance 4, the square
			// starts at (8, 8) with size 4. For an odd distance such as 5, the start moves back by
			// only 2.
			var rectSize = new Size2D(distance, distance);
			var excludedZone = new Rectangle((Point2D)point.Subtract(distance/2, distance/2), rectSize);
			// The corners are cast back to integer Point values.
			return excludedZone.GetCorners().Select(p => (Point)p);
		}

		#endregion

		#region Location and Size conversions

		public static Point2D ToPoint2D(this Point point)
		{
			return new Point2D(point.X, point.Y);
		}

		public static Rectangle FitToRect(this Rectangle srcRect, Rectangle dstRect, out double scale)
		{
			// An axis whose source size MathUtils.Equals treats as 0 uses the destination size
			// itself as its factor. This avoids dividing by zero.
			var factorX = MathUtils.Equals(srcRect.Width, 0) ? dstRect.Width : dstRect.Width / srcRect.Width;
			var factorY = MathUtils.Equals(srcRect.Height, 0) ? dstRect.Height : dstRect.Height / srcRect.Height;
			// The smaller factor keeps the aspect ratio and fits both axes. For a 100x50 source
			// and a 200x200 destination, the factors are 2 and 4, so the scale is 2 and the source
			// becomes 200x100.
			scale = System.Math.Min(factorX, factorY);
			srcRect.Width *= scale;
			srcRect.Height *= scale;
			// Centres the scaled rectangle in the destination. In the 200x100 example, X equals
			// dstRect.X and Y is dstRect.Y + 50.
			srcRect.X = dstRect.X + (dstRect.Width - srcRect.Width) / 2;
			srcRect.Y = dstRect.Y + (dstRect.Height - srcRect.Height) / 2;
			
			return srcRect;
		}

		/// <summary>
		/// A null input acts as an identity. If both inputs are null, the result is null. If only
		/// one has a value, that value is returned unchanged.
		/// </summary>
		public static Rectangle? Union(this Rectangle? rect1, Rectangle? rect2)
		{
			return rect1.HasValue
				? (rect2.HasValue ? Rectangle.Union(rect1.Value, rect2.Value) : rect1)
				: rect2;
		}

		#endregion

		#region PointLine offsetting

		public static IEnumerable<Pair<Point2D>> GetParallelLine(this IEnumerable<Point2D> points, double offset)
		{
			// The segments are materialised into a list so they can be counted and indexed by
			// position. No points, or a single point, produce no segments and therefore no output.
			var parallelSegments = EnumerateSegments(points).Select(segment => new LineSeg(segment.First, segment.Second)).ToList();
			if (parallelSegments.Count == 0) {
				yield break;
			}
			if (parallelSegments.Count == 1) {
				yield return new Pair<Point2D>(parallelSegments[0].StartPoint.Add(offset), parallelSegments[0].EndPoint.Add(offset));
				yield break;
			}

			// add terminating segments (on both sides)
			parallelSegments.Add(new LineSeg(parallelSegments[0].StartPoint, parallelSegments[parallelSegments.Count - 1].EndPoint));
			parallelSegments.Add(new LineSeg(parallelSegments[parallelSegments.Count - 1].EndPoint.Subtract(offset * 2), parallelSegments[0].StartPoint.Subtract(offset * 2)));

			// translate segments by offset 
			var translatedLines  = new List<Line2D>();
			// The count is taken after the two extra segments are added, so the offsetting and
			// trimming loops include them.
			var pathSegmentCount  = parallelSegments.Count;
			for (var i = 0; i < pathSegmentCount ; i++)
			{
				var translatedLine = parallelSegments[i].Line.Offset((float) offset);
				translatedLines.Add(translatedLine);
			}

			// trim translated segments
			var parallelPathSegments = new List<LineSeg>();
			for (int i = 0; i < pathSegmentCount ; i++)
			{
				var currLine = translatedLines[i];
				// The indices wrap around. The first line is trimmed against the last line as its
				// neighbour, and the last line against the first, so the set is handled as a
				// closed loop.
				var prevLineIndex = i > 0 ? i - 1 : pathSegmentCount - 1;
				var nextLineIndex = i < pathSegmentCount - 1 ? i + 1 : 0;
				var prevLine = translatedLines[prevLineIndex];
				var nextLine = translatedLines[nextLineIndex];
				// Each offset line is trimmed against both of its neighbours to produce one output
				// segment. One pair is yielded per entry in the list, including the two added
				// segments.
				var trimmedPathSegment = currLine.TrimTo(prevLine, nextLine);
				parallelPathSegments.Add(trimmedPathSegment);
			}

			foreach (var segment in parallelPathSegments) {
				yield return new Pair<Point2D>(segment.StartPoint, segment.EndPoint);
			}
		}

		#endregion
		#region Enumerate pairs

		/// <summary>
		/// Yields each pair of consecutive points, so n points give n - 1 segments, each sharing
		/// its end point with the next segment's start. An empty input or a single point yields
		/// nothing. The input is enumerated lazily and only once.
		/// </summary>
		public static IEnumerable<Pair<Point2D>> EnumerateSegments(this IEnumerable<Point2D> points)
		{
			using (var enumerator = points.GetEnumerator()) {
				if (enumerator.MoveNext()) {
					var startPoint = enumerator.Current;
					while (enumerator.MoveNext()) {
						var endPoint = enumerator.Current;
						yield return new Pair<Point2D>(startPoint, endPoint);
						startPoint = endPoint;
					}
				}
			}
		}

		/// <summary>
		/// Works like EnumerateSegments for any item type. The items (a, b, c) yield (a, b) and
		/// then (b, c).
		/// </summary>
		public static IEnumerable<Pair<T>> EnumerateItemPairs<T>(this IEnumerable<T> items)
		{
			using (var enumerator = items.GetEnumerator()) {
				if (enumerator.MoveNext()) {
					var firstItem = enumerator.Current;
					while (enumerator.MoveNext()) {
						var secondItem = enumerator.Current;
						yield return new Pair<T>(firstItem, secondItem);
						firstItem = secondItem;
					}
				}
			}
		}

		public static IEnumerable<Pair<Point>> EnumerateSegments(this IEnumerable<Point> points)
		{
			using (var enumerator = points.GetEnumerator()) {
				if (enumerator.MoveNext()) {
					var startPoint = enumerator.Current;
					while (enumerator.MoveNext()) {
						var endPoint = enumerator.Current;
						yield return new Pair<Point>(startPoint, endPoint);
						startPoint = endPoint;
					}
				}
			}
		}

		#endregion

		#region Get points on grid line

		public static IEnumerable<Point> EnumeratePointsOnGrid(this IEnumerable<Point2D> points, int gridStep)
		{
			// Expands each segment separately. Adjacent segments share a vertex, so that point can
			// be produced by both segments.
			return EnumerateSegments(points).SelectMany(segment => segment.First.EnumeratePointsOnGrid(segment.Second, gridStep));
		}

		public static IEnumerable<Point> EnumeratePointsOnGrid(this Point2D startPoint, Point2D endPoint, int gridStep)
		{
			// A vertical segment is walked from the smaller Y upward in steps of gridStep. The end
			// is included only if the steps land on it exactly: from 3 to 23 with a step of 10
			// gives 3, 13, 23, but from 3 to 20 gives 3, 13.
			if (MathUtils.Equals(startPoint.X, endPoint.X)) {
				var minPoint = new Point2D(startPoint.X, System.Math.Min(startPoint.Y, endPoint.Y));
				var maxPoint	= new Point2D(startPoint.X, System.Math.Max(startPoint.Y, endPoint.Y));
				for (double indent = minPoint.Y; indent <= maxPoint.Y; indent += gridStep) {
					// The (int) casts truncate fractional coordinates toward zero.
					yield return new Point((int)minPoint.X, (int)indent);
				}
			} else if (MathUtils.Equals(startPoint.Y, endPoint.Y)) {
				var minPoint = new Point2D(System.Math.Min(startPoint.X, endPoint.X), startPoint.Y);
				var maxPoint	= new Point2D(System.Math.Max(startPoint.X, endPoint.X), startPoint.Y);
				for (double indent = minPoint.X; indent <= maxPoint.X; indent += gridStep) {
					yield return new Point((int)indent, (int)minPoint.Y);
				}
			} else { // angled line
				yield return (Point)startPoint;
				yield return (Point)endPoint;
			}
		}

		#endregion

	}
}
