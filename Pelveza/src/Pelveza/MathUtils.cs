/*
 * Static geometry helpers for 2D points, vectors, lines, segments, rectangles, circles, ellipses,
 * arcs and rational B-splines, with all comparisons made against one fixed absolute tolerance.
 * Angles are in degrees unless a method passes them straight to Sin or Cos. Ellipse methods rotate
 * input into the ellipse's own frame and scale X by semiMinor/semiMajor, which turns the ellipse
 * into a circle and hands the work to the circle methods. Circle methods in turn rely on
 * GetProjectionOnLine. Segment and arc variants compute the full line or circle result and then
 * filter it through IsPointOnSegment or IsPointOnArc. A missing result is reported as
 * InfinitePoint (NaN coordinates), and no method keeps state between calls.
 */
namespace Vrf
{
  using System;
  using System.Collections.Generic;
  using System.Drawing;
  using System.Linq;

  public static class MathUtils
  {
    /// <summary>
    /// Absolute tolerance shared by every Equals overload and by IsWithinEpsilon. It is not scaled
    /// by the size of the values, and the float overloads use the same 1e-9 even though float
    /// precision is much coarser.
    /// </summary>
    public const double Epsilon = 1e-9;
    public const double Pi = 3.141592653589793;
    public const double DoublePi = 6.283185307179586;
    public const double HalfOfPi = 1.5707963267948966;
    /// <summary>
    /// Marks "no result" from projection, nearest-point and intersection methods. NaN - NaN is NaN
    /// and Abs(NaN) &lt;= Epsilon is false, so Equals(InfinitePoint, InfinitePoint) returns false.
    /// Test for it with Exists() instead.
    /// </summary>
    public static readonly Point2D InfinitePoint = new Point2D(double.NaN, double.NaN);

    /// <summary>
    /// The float is widened to double before it is compared with Epsilon.
    /// </summary>
    public static bool IsWithinEpsilon(this float value)
    {
      return System.Math.Abs(value) <= Epsilon;
    }

    public static bool IsWithinEpsilon(this double value)
    {
      return System.Math.Abs(value) <= Epsilon;
    }

    public static bool Equals(float value1, float value2)
    {
      float difference = value1 - value2;
      return IsWithinEpsilon(difference);
    }

    public static bool Equals(double value1, double value2)
    {
      double difference = value1 - value2;
      return System.Math.Abs(difference) <= Epsilon;
    }

    public static bool Equals(PointF point1, PointF point2)
    {
      float dx = point1.X - point2.X;
      float dy = point1.Y - point2.Y;
      return IsWithinEpsilon(dx) && IsWithinEpsilon(dy);
    }

    /// <summary>
    /// Compares each axis separately, so both |dx| and |dy| must be within Epsilon. Points whose
    /// Euclidean distance is tiny but whose single-axis gap exceeds Epsilon are still unequal.
    /// </summary>
    public static bool Equals(Point2D point1, Point2D point2)
    {
      double dx = point1.X - point2.X;
      double dy = point1.Y - point2.Y;
      return IsWithinEpsilon(dx) && IsWithinEpsilon(dy);
    }

    public static bool Equals(SizeF size1, SizeF size2)
    {
      float widthDifference = size1.Width - size2.Width;
      float heightDifference = size1.Height - size2.Height;
      return IsWithinEpsilon(widthDifference) && IsWithinEpsilon(heightDifference);
    }

    public static bool Equals(VectorF vector1, VectorF vector2)
    {
      float dx = vector1.X - vector2.X;
      float dy = vector1.Y - vector2.Y;
      return IsWithinEpsilon(dx) && IsWithinEpsilon(dy);
    }

    /// <summary>
    /// Scales width and height by one common factor so that the larger side becomes minSize and the
    /// aspect ratio is kept. Example: minSize 50 with a 200x100 rectangle gives factor min(0.25,
    /// 0.5) = 0.25, which yields 50x25.
    /// </summary>
    public static Size2D ScaleRectProportionally(
      this double minSize,
      double width,
      double height)
    {
      double factor = System.Math.Min(minSize / width, minSize / height);
      double scaledWidth = width * factor;
      double scaledHeight = height * factor;
      return new Size2D(scaledWidth, scaledHeight);
    }

    /// <summary>
    /// Both bounds are inclusive despite the name. When min is greater than max, every value gives
    /// false.
    /// </summary>
    public static bool IsValueInStrictRange(this float value, float min, float max)
    {
      return min <= value && value <= max;
    }

    public static bool IsValueInStrictRange(this double value, double min, double max)
    {
      return min <= value && value <= max;
    }

    /// <summary>
    /// Returns the squared length without taking a square root. Callers can compare distances this
    /// way, or take the root later as GetProjectionOnLine does with its squared terms.
    /// </summary>
    public static float SumOfSquares(float x, float y)
    {
      return x * x + y * y;
    }

    public static float SumOfSquares(float x, float y, float z)
    {
      return x * x + y * y + z * z;
    }

    public static double SumOfSquares(double x, double y)
    {
      return x * x + y * y;
    }

    public static double SumOfSquares(double x, double y, double z)
    {
      return x * x + y * y + z * z;
    }

    public static PointF GetMidpoint(PointF point1, PointF point2)
    {
      return new PointF((point1.X + point2.X) / 2f, (point1.Y + point2.Y) / 2f);
    }

    /// <summary>
    /// Integer division truncates toward zero. (1,0) and (2,0) give X = 1, and (-1,0) and (-2,0)
    /// give X = -1.
    /// </summary>
    public static Point GetMidpoint(Point point1, Point point2)
    {
      return new Point((point1.X + point2.X) / 2, (point1.Y + point2.Y) / 2);
    }

    public static Point2D GetMidpoint(this Point2D point1, Point2D point2)
    {
      return new Point2D((point1.X + point2.X) / 2.0, (point1.Y + point2.Y) / 2.0);
    }

    public static Point3D GetMidpoint(Point3D point1, Point3D point2)
    {
      return new Point3D((point1.X + point2.X) / 2.0, (point1.Y + point2.Y) / 2.0, (point1.Z + point2.Z) / 2.0);
    }

    public static float GetAngle(PointF center, PointF point)
    {
      return (float) MathUtils.GetAngle((Point2D) center, (Point2D) point);
    }

    /// <summary>
    /// Atan2 returns radians in (-pi, pi]. Negative results get a full turn added, so the degree
    /// result lies in [0, 360). Example: center (0,0) and point (0,-1) give -pi/2, then 3pi/2,
    /// which is 270 degrees. Coincident points give Atan2(0,0) = 0.
    /// </summary>
    public static double GetAngle(this Point2D center, Point2D point)
    {
      double radians = System.Math.Atan2(point.Y - center.Y, point.X - center.X);
      if (radians < 0.0)
        radians += MathUtils.DoublePi;
      return radians.ToDegrees();
    }

    /// <summary>
    /// Gives the sweep from point1's direction to point2's in the direction of increasing angle,
    /// within [0, 360). Example: angle1 300 and angle2 30 become 390 - 300 = 90.
    /// </summary>
    public static float GetOAngle(PointF center, PointF point1, PointF point2)
    {
      float angle1 = MathUtils.GetAngle(center, point1);
      float angle2 = MathUtils.GetAngle(center, point2);
      if (angle2 < angle1)
        angle2 += 360f;
      float degrees = angle2 - angle1;
      if (degrees > 360.0)
        degrees -= 360f;
      return degrees;
    }

    public static double GetShortAngleBetween(Point2D center, Point2D point1, Point2D point2)
    {
      return MathUtils.GetShortAngleBetween(MathUtils.GetAngle(center, point1), MathUtils.GetAngle(center, point2));
    }

    public static double GetShortAngleBetween(double angle1, double angle2)
    {
      // Reduces both angles into (-360, 360) and subtracts, so the raw difference lies in (-720,
      // 720). Only one wrap is applied toward the short side. Example: 350 and 10 give 10 - 350 =
      // -340, which becomes -340 + 360 = 20.
      double shortAngleBetween = angle2 % 360.0 - angle1 % 360.0;
      if (shortAngleBetween > 180.0)
        shortAngleBetween -= 360.0;
      else if (shortAngleBetween < -180.0)
        shortAngleBetween += 360.0;
      return shortAngleBetween;
    }

    /// <summary>
    /// Runs lazily and moves each point along its own direction from center by size, so a positive
    /// size pushes points outward and a negative one pulls them in. A point equal to center has
    /// angle 0 and is moved along that direction.
    /// </summary>
    public static IEnumerable<Point2D> InflatePoints(
      this Point2D center,
      IEnumerable<Point2D> points,
      double size)
    {
      foreach (Point2D point in points)
      {
        yield return Vector2D.Add(point, Vector2D.FromAngle(MathUtils.GetAngle(center, point)) * size);
      }
    }

    /// <summary>
    /// Rotates about the origin with the standard rotation matrix after converting angle from
    /// degrees. Example: (1,0) rotated by 90 gives about (0,1).
    /// </summary>
    public static PointF RotatePoint(PointF point, float angle)
    {
      angle = angle.ToRadians();
      double sin = System.Math.Sin(angle);
      double cos = System.Math.Cos(angle);
      return new PointF((float) (point.X * cos - point.Y * sin), (float) (point.X * sin + point.Y * cos));
    }

    public static PointF[] RotatePoints(PointF[] points, float angle)
    {
      return Array.ConvertAll<PointF, PointF>(points, point => MathUtils.RotatePoint(point, angle));
    }

    /// <summary>
    /// Translates so center becomes the origin, rotates, then translates back, which rotates the
    /// point about center.
    /// </summary>
    public static PointF RotatePoint(PointF center, PointF point, float angle)
    {
      return MathUtils.RotatePoint(point.Subtract(center), angle).Add(center);
    }

    public static PointF[] RotatePoints(PointF center, PointF[] points, float angle)
    {
      return Array.ConvertAll<PointF, PointF>(points, point => MathUtils.RotatePoint(center, point, angle));
    }

    public static Point2D RotatePoint(Point2D point, double angle)
    {
      angle = angle.ToRadians();
      double sin = System.Math.Sin(angle);
      double cos = System.Math.Cos(angle);
      return new Point2D(point.X * cos - point.Y * sin, point.X * sin + point.Y * cos);
    }

    public static Point2D[] RotatePoints(Point2D[] points, double angle)
    {
      return Array.ConvertAll<Point2D, Point2D>(points, point => MathUtils.RotatePoint(point, angle));
    }

    public static Point2D RotatePoint(this Point2D center, Point2D point, double angle)
    {
      return MathExtensions.Add(MathUtils.RotatePoint(MathExtensions.Subtract(point, center), angle), center);
    }

    public static Point2D[] RotatePoints(this Point2D center, Point2D[] points, double angle)
    {
      return Array.ConvertAll<Point2D, Point2D>(points, point => MathUtils.RotatePoint(center, point, angle));
    }

    /// <summary>
    /// Returns the corners in the order GetCorners produces them, each rotated about center by
    /// angle degrees. The rectangle itself is left unchanged.
    /// </summary>
    public static Point2D[] RotateRectangle(
      Point2D center,
      Rectangle rectangle,
      double angle)
    {
      Point2D[] corners = rectangle.GetCorners();
      return MathUtils.RotatePoints(center, corners, angle);
    }

    /// <summary>
    /// Projects onto the infinite line through the pair. t is not clamped, so the result can lie
    /// beyond either endpoint. Coincident endpoints return First, and exactly vertical or
    /// horizontal lines take shortcuts that avoid the general formula.
    /// </summary>
    public static Point2D GetProjectionOnLine(Point2D point, Pair<Point2D> line)
    {
      if (MathUtils.Equals(line.First, line.Second))
        return line.First;
      if (MathUtils.Equals(line.First.X, line.Second.X))
      {
        return new Point2D(line.First.X, point.Y);
      }
      if (MathUtils.Equals(line.First.Y, line.Second.Y))
        return new Point2D(point.X, line.First.Y);
      double d1 = point.Subtract(line.First).SumOfSquares();
      double d2 = point.Subtract(line.Second).SumOfSquares();
      double squaredLength = line.First.Subtract(line.Second).SumOfSquares();
      // Since |P-B|^2 = |P-A|^2 + L^2 - 2(P-A)·(B-A), the dot product (P-A)·(B-A) equals (d1 + L^2
      // - d2)/2, and dividing by L^2 gives the line parameter t. Example: A (0,0), B (2,2), P
      // (2,0) give d1 = 4, d2 = 4, L^2 = 8, so t = 8/16 = 0.5 and the projection is (1,1).
      double t = (d1 + squaredLength - d2) / (2.0 * squaredLength);
      double x = line.First.X + (line.Second.X - line.First.X) * t;
      double y = line.First.Y + (line.Second.Y - line.First.Y) * t;
      return new Point2D(x, y);
    }

    /// <summary>
    /// The ray starts at startPoint and passes through startPoint plus Vector2D.FromAngle(angle).
    /// projection is always assigned. The return value is true when the projection is not behind
    /// the start, meaning its position parameter is at least 0.
    /// </summary>
    public static bool GetProjectionOnRay(
      Point2D point,
      Point2D startPoint,
      double angle,
      out Point2D projection)
    {
      Pair<Point2D> line = new Pair<Point2D>(startPoint, Vector2D.Add(startPoint, Vector2D.FromAngle(angle)));
      projection = MathUtils.GetProjectionOnLine(point, line);
      return MathUtils.GetPositionOnLine(line, projection) >= 0.0;
    }

    /// <summary>
    /// Works in Point2D and converts the result back to the integer Point type, so the returned
    /// projection cannot keep fractional coordinates.
    /// </summary>
    public static bool GetProjectionOnSegment(
      Point point,
      Pair<Point> segment,
      out Point projection)
    {
      Point2D projection1;
      bool projectionOnSegment = MathUtils.GetProjectionOnSegment((Point2D) point, new Pair<Point2D>((Point2D) segment.First, (Point2D) segment.Second), out projection1);
      projection = (Point) projection1;
      return projectionOnSegment;
    }

    /// <summary>
    /// The projection is assigned even when the method returns false. False means the foot of the
    /// perpendicular lies outside the segment.
    /// </summary>
    public static bool GetProjectionOnSegment(
      Point2D point,
      Pair<Point2D> segment,
      out Point2D projection)
    {
      projection = MathUtils.GetProjectionOnLine(point, segment);
      return MathUtils.IsPointOnSegment(segment, projection);
    }

    public static bool GetIntersectionOfLines(
      Pair<Point2D> line1,
      Pair<Point2D> line2,
      out Point2D intersection)
    {
      // Each line is written as a*x + b*y + c = 0. For endpoints (x1,y1) and (x2,y2), a = y2 - y1,
      // b = x1 - x2 and c = x2*y1 - x1*y2, and both endpoints satisfy the equation.
      double a1 = line1.Second.Y - line1.First.Y;
      double b1 = line1.First.X - line1.Second.X;
      double c1 = line1.Second.X * line1.First.Y - line1.First.X * line1.Second.Y;
      double a2 = line2.Second.Y - line2.First.Y;
      double b2 = line2.First.X - line2.Second.X;
      double c2 = line2.Second.X * line2.First.Y - line2.First.X * line2.Second.Y;
      return MathUtils.SolveLinearSystem(a1, b1, c1, a2, b2, c2, out intersection);
    }

    /// <summary>
    /// Only the segment bounds the result. The first pair is treated as an infinite line.
    /// </summary>
    public static bool GetIntersectionOfLineAndSegment(
      Pair<Point2D> line,
      Pair<Point2D> segment,
      out Point2D intersection)
    {
      return MathUtils.GetIntersectionOfLines(line, segment, out intersection) && MathUtils.IsPointOnSegment(segment, intersection);
    }

    /// <summary>
    /// intersection may hold a point even when the method returns false. That happens when the
    /// lines cross outside one of the segments.
    /// </summary>
    public static bool GetIntersectionOfSegments(
      Pair<Point2D> segment1,
      Pair<Point2D> segment2,
      out Point2D intersection)
    {
      return MathUtils.GetIntersectionOfLines(segment1, segment2, out intersection) && MathUtils.IsPointOnSegment(segment1, intersection) && MathUtils.IsPointOnSegment(segment2, intersection);
    }

    public static bool LineIntersectRectangle(Pair<Point> segment, Rectangle rectangle)
    {
      return MathUtils.LineIntersectRectangle(new Pair<Point2D>((Point2D) segment.First, (Point2D) segment.Second), rectangle);
    }

    /// <summary>
    /// A segment with an endpoint inside the rectangle counts immediately. Otherwise the segment is
    /// tested against the edges formed by consecutive entries of GetCorners.
    /// </summary>
    public static bool LineIntersectRectangle(Pair<Point2D> segment, Rectangle rectangle)
    {
      if (rectangle.Contains(segment.First) || rectangle.Contains(segment.Second))
        return true;
      List<Point2D> list = rectangle.GetCorners().ToList<Point2D>();
      for (int index = 0; index < list.Count - 1; ++index)
      {
        Point2D intersection;
        if (MathUtils.GetIntersectionOfSegments(segment, new Pair<Point2D>(list[index], list[index + 1]), out intersection))
          return true;
      }
      return false;
    }

    /// <summary>
    /// Tests the edges 0-1, 1-2, 2-3 and 3-0 in that order and stops at the first hit, so
    /// intersection is the crossing on the earliest edge in that order. On false, intersection
    /// holds whatever the last edge test wrote, so rely only on the return value.
    /// </summary>
    public static bool GetIntersectionOfSegmentAndRectangle(
      Pair<Point2D> segment,
      Rectangle rectangle,
      out Point2D intersection)
    {
      Point2D[] corners = rectangle.Corners;
      return MathUtils.GetIntersectionOfSegments(new Pair<Point2D>(corners[0], corners[1]), segment, out intersection) || MathUtils.GetIntersectionOfSegments(new Pair<Point2D>(corners[1], corners[2]), segment, out intersection) || MathUtils.GetIntersectionOfSegments(new Pair<Point2D>(corners[2], corners[3]), segment, out intersection) || MathUtils.GetIntersectionOfSegments(new Pair<Point2D>(corners[3], corners[0]), segment, out intersection);
    }

    /// <summary>
    /// Segments that are identical in either direction overlap. Otherwise, overlap is detected only
    /// when both segments are horizontal or both are vertical, so every other pair returns false.
    /// </summary>
    public static bool IsSegmentsOverlapped(Pair<Point> segment1, Pair<Point> segment2)
    {
      if (MathUtils.Equals((PointF) segment1.First, (PointF) segment2.First) && MathUtils.Equals((PointF) segment1.Second, (PointF) segment2.Second) || MathUtils.Equals((PointF) segment1.First, (PointF) segment2.Second) && MathUtils.Equals((PointF) segment1.Second, (PointF) segment2.First))
        return true;
      // Requires an endpoint of one segment to lie strictly inside the other. Collinear segments
      // that only touch, such as (0,0)-(5,0) and (5,0)-(9,0), return false. The helper also checks
      // the Y value, so parallel horizontal segments at different heights do not count.
      if (MathUtils.IsSegmentHorizontal(segment1) && MathUtils.IsSegmentHorizontal(segment2))
        return MathUtils.IsPointOnHorizontalSegmentExcludingEndPoints(segment1, segment2.First) || MathUtils.IsPointOnHorizontalSegmentExcludingEndPoints(segment1, segment2.Second) || MathUtils.IsPointOnHorizontalSegmentExcludingEndPoints(segment2, segment1.First) || MathUtils.IsPointOnHorizontalSegmentExcludingEndPoints(segment2, segment1.Second);
      return MathUtils.IsSegmentVertical(segment1) && MathUtils.IsSegmentVertical(segment2) && (MathUtils.IsPointOnVerticalSegmentExcludingEndPoints(segment1, segment2.First) || MathUtils.IsPointOnVerticalSegmentExcludingEndPoints(segment1, segment2.Second) || MathUtils.IsPointOnVerticalSegmentExcludingEndPoints(segment2, segment1.First) || MathUtils.IsPointOnVerticalSegmentExcludingEndPoints(segment2, segment1.Second));
    }

    /// <summary>
    /// segments2 is enumerated again for each element of segments1, so it must be re-enumerable.
    /// The scan stops at the first crossing, and an empty input gives false.
    /// </summary>
    public static bool IsSegmentsIntersected(
      IEnumerable<Pair<Point2D>> segments1,
      IEnumerable<Pair<Point2D>> segments2)
    {
      foreach (Pair<Point2D> segment1 in segments1)
      {
        foreach (Pair<Point2D> segment2 in segments2)
        {
          Point2D intersection;
          if (MathUtils.GetIntersectionOfSegments(segment1, segment2, out intersection))
            return true;
        }
      }
      return false;
    }

    /// <summary>
    /// Integer coordinates are compared as floats, which in practice means exact equality.
    /// </summary>
    public static bool IsSegmentHorizontal(Pair<Point> segment)
    {
      return MathUtils.Equals((float) segment.First.Y, (float) segment.Second.Y);
    }

    public static bool IsSegmentVertical(Pair<Point> segment)
    {
      return MathUtils.Equals((float) segment.First.X, (float) segment.Second.X);
    }

    /// <summary>
    /// Returns the point where the ray from center through point meets the circle. Example: center
    /// (0,0), radius 5 and point (6,8) give (3,4). When point equals center the direction is
    /// undefined, so InfinitePoint is returned.
    /// </summary>
    public static Point2D GetNearestCirclePoint(Point2D center, double radius, Point2D point)
    {
      if (MathUtils.Equals(center, point))
        return MathUtils.InfinitePoint;
      double radians = MathUtils.GetAngle(center, point).ToRadians();
      return new Point2D(System.Math.Cos(radians) * radius, System.Math.Sin(radians) * radius).Add(center);
    }

    /// <summary>
    /// Points whose direction from center falls outside the arc's angular range return
    /// InfinitePoint. The arc endpoints are never substituted.
    /// </summary>
    public static Point2D GetNearestCircularArcPoint(
      Point2D center,
      double radius,
      double startAngle,
      double sweepAngle,
      Point2D point)
    {
      return MathUtils.IsPointOnArc(center, startAngle, sweepAngle, point) ? MathUtils.GetNearestCirclePoint(center, radius, point) : MathUtils.InfinitePoint;
    }

    /// <summary>
    /// Starts as a NaN pair, which is returned unchanged when the line misses the circle (distance
    /// &gt; radius). A tangent line gives the projection twice.
    /// </summary>
    public static Pair<Point2D> GetIntersectionOfCircleAndLine(
      Point2D center,
      double radius,
      Pair<Point2D> line)
    {
      Pair<Point2D> pair = new Pair<Point2D>(MathUtils.InfinitePoint, MathUtils.InfinitePoint);
      Point2D projectionOnLine = MathUtils.GetProjectionOnLine(center, line);
      double distance = MathExtensions.Distance(center, projectionOnLine);
      if (MathUtils.Equals(distance, radius))
      {
        pair = new Pair<Point2D>(projectionOnLine, projectionOnLine);
      }
      else
      {
        double lineLength;
        // Secant case: the half chord is sqrt(r^2 - d^2), and dividing by the line length turns it
        // into a multiple of the direction vector (Second - First). Example: center (0,0), r 5,
        // line (-10,3)-(10,3) gives d 3, scale 4/20 = 0.2, and the points (-4,3) and (4,3). The
        // mirror step reflects first through the projection.
        if (!distance.IsWithinEpsilon() && distance < radius)
        {
          double scale = MathExtensions.SquareRoot((radius - distance) * (radius + distance)) / MathExtensions.Length(line);
          Point2D first = new Point2D(projectionOnLine.X - (line.Second.X - line.First.X) * scale, projectionOnLine.Y - (line.Second.Y - line.First.Y) * scale);
          Point2D second = new Point2D(2.0 * projectionOnLine.X - first.X, 2.0 * projectionOnLine.Y - first.Y);
          pair = new Pair<Point2D>(first, second);
        }
        else if (distance.IsWithinEpsilon() && !(lineLength = MathExtensions.Length(line)).IsWithinEpsilon())
        {
          double scale = radius / lineLength;
          Point2D first = new Point2D(center.X + (line.Second.X - line.First.X) * scale, center.Y + (line.Second.Y - line.First.Y) * scale);
          Point2D second = new Point2D(2.0 * center.X - first.X, 2.0 * center.Y - first.Y);
          pair = new Pair<Point2D>(second, first);
        }
      }
      return pair;
    }

    /// <summary>
    /// A NaN result gives a NaN position on a non-degenerate segment, which fails both range
    /// comparisons, so a missing hit stays InfinitePoint. Each point is kept or dropped
    /// independently.
    /// </summary>
    public static Pair<Point2D> GetIntersectionOfCircleAndSegment(
      PointF center,
      float radius,
      Pair<Point2D> segment)
    {
      Pair<Point2D> pair = new Pair<Point2D>(MathUtils.InfinitePoint, MathUtils.InfinitePoint);
      Pair<Point2D> circleAndLine = MathUtils.GetIntersectionOfCircleAndLine((Point2D) center, radius, segment);
      if (MathUtils.IsPointOnSegment(segment, circleAndLine.First))
        pair.First = circleAndLine.First;
      if (MathUtils.IsPointOnSegment(segment, circleAndLine.Second))
        pair.Second = circleAndLine.Second;
      return pair;
    }

    /// <summary>
    /// Despite the parameter name, the second argument is treated as an infinite line. Only the arc
    /// range filters the hits.
    /// </summary>
    public static Pair<Point2D> GetIntersectionOfCircularArcAndLine(
      Point2D center,
      double radius,
      double startAngle,
      double sweepAngle,
      Pair<Point2D> segment)
    {
      Pair<Point2D> pair = new Pair<Point2D>(MathUtils.InfinitePoint, MathUtils.InfinitePoint);
      Pair<Point2D> circleAndLine = MathUtils.GetIntersectionOfCircleAndLine(center, radius, segment);
      if (circleAndLine.First.Exists() && MathUtils.IsPointOnArc(center, startAngle, sweepAngle, circleAndLine.First))
        pair.First = circleAndLine.First;
      if (circleAndLine.Second.Exists() && MathUtils.IsPointOnArc(center, startAngle, sweepAngle, circleAndLine.Second))
        pair.Second = circleAndLine.Second;
      return pair;
    }

    /// <summary>
    /// Rotating by -angle and scaling X by semiMinor/semiMajor maps the ellipse onto a circle of
    /// radius semiMinor at the origin. The circle result is then scaled back and rotated. Because
    /// this transform keeps rays from the center, the result is where the ray from center through
    /// point meets the ellipse. Example: axes 4 and 2, angle 0, point (8,0): the scaled point (4,0)
    /// maps to circle point (2,0), which becomes (4,0).
    /// </summary>
    public static Point2D GetNearestEllipsePoint(
      Point2D center,
      double semiMajor,
      double semiMinor,
      double angle,
      Point2D point)
    {
      if (MathUtils.Equals(center, point))
        return MathUtils.InfinitePoint;
      double majorToMinor = semiMajor / semiMinor;
      double minorToMajor = semiMinor / semiMajor;
      Point2D point1 = MathUtils.RotatePoint(center, point, -angle).Subtract(center);
      point1.X *= minorToMajor;
      Point2D nearestCirclePoint = MathUtils.GetNearestCirclePoint(Point2D.Empty, semiMinor, point1);
      if (nearestCirclePoint.Exists())
      {
        nearestCirclePoint.X *= majorToMinor;
        nearestCirclePoint = MathUtils.RotatePoint(nearestCirclePoint, angle).Add(center);
      }
      return nearestCirclePoint;
    }

    /// <summary>
    /// The arc test uses the point rotated into the ellipse's unrotated frame, so startAngle and
    /// sweepAngle are measured from the ellipse's major axis as plain polar angles.
    /// </summary>
    public static Point2D GetNearestEllipticalArcPoint(
      Point2D center,
      double semiMajor,
      double semiMinor,
      double angle,
      double startAngle,
      double sweepAngle,
      Point2D point)
    {
      return !MathUtils.IsPointOnArc(center, startAngle, sweepAngle, MathUtils.RotatePoint(center, point, -angle)) ? MathUtils.InfinitePoint : MathUtils.GetNearestEllipsePoint(center, semiMajor, semiMinor, angle, point);
    }

    /// <summary>
    /// Focal distance is sqrt(|a^2 - b^2|). Example: 5 and 3 give 4, placing the foci at center ± 4
    /// on X before rotation by angle. The Abs keeps the root real when semiMinor exceeds semiMajor,
    /// and the foci still go on the rotated X axis.
    /// </summary>
    public static Pair<Point2D> GetEllipseFoci(
      PointF center,
      float semiMajor,
      float semiMinor,
      float angle)
    {
      float focalDistance = (float) System.Math.Sqrt((double) System.Math.Abs((float) ((double) semiMajor * (double) semiMajor - (double) semiMinor * (double) semiMinor)));
      PointF point1 = MathUtils.RotatePoint(center, new PointF(center.X - focalDistance, center.Y), angle);
      PointF point2 = MathUtils.RotatePoint(center, new PointF(center.X + focalDistance, center.Y), angle);
      return new Pair<Point2D>((Point2D) point1, (Point2D) point2);
    }

    /// <summary>
    /// A zero axis would make one of the ratios divide by zero, so it returns the NaN pair at once.
    /// Otherwise both line points are moved into the circle space used by GetNearestEllipsePoint,
    /// intersected with a circle of radius semiMinor, and mapped back. Only results that Exists()
    /// accepts are transformed, so missing hits stay as returned.
    /// </summary>
    public static Pair<Point2D> GetIntersectionOfEllipseAndLine(
      Point2D center,
      double semiMajor,
      double semiMinor,
      double angle,
      Pair<Point2D> line)
    {
      if (MathUtils.IsWithinEpsilon(semiMajor) || MathUtils.IsWithinEpsilon(semiMinor))
        return new Pair<Point2D>(MathUtils.InfinitePoint, MathUtils.InfinitePoint);
      double majorToMinor = semiMajor / semiMinor;
      double minorToMajor = semiMinor / semiMajor;
      Point2D point1 = MathUtils.RotatePoint(center, line.First, -angle).Subtract(center);
      Point2D point2 = MathUtils.RotatePoint(center, line.Second, -angle).Subtract(center);
      point1.X *= minorToMajor;
      point2.X *= minorToMajor;
      Pair<Point2D> circleAndLine = MathUtils.GetIntersectionOfCircleAndLine(Point2D.Empty, semiMinor, new Pair<Point2D>(point1, point2));
      if (circleAndLine.First.Exists())
      {
        Point2D first = circleAndLine.First;
        first.X *= majorToMinor;
        circleAndLine.First = MathUtils.RotatePoint(first, angle).Add(center);
      }
      if (circleAndLine.Second.Exists())
      {
        Point2D second = circleAndLine.Second;
        second.X *= majorToMinor;
        circleAndLine.Second = MathUtils.RotatePoint(second, angle).Add(center);
      }
      return circleAndLine;
    }

    /// <summary>
    /// Filters the full line result through the segment's parameter range, one point at a time.
    /// </summary>
    public static Pair<Point2D> GetIntersectionOfEllipseAndSegment(
      Point2D center,
      double semiMajor,
      double semiMinor,
      double angle,
      Pair<Point2D> segment)
    {
      Pair<Point2D> pair = new Pair<Point2D>(MathUtils.InfinitePoint, MathUtils.InfinitePoint);
      Pair<Point2D> lineAndLine = MathUtils.GetIntersectionOfEllipseAndLine(center, semiMajor, semiMinor, angle, segment);
      if (MathUtils.IsPointOnSegment(segment, lineAndLine.First))
        pair.First = lineAndLine.First;
      if (MathUtils.IsPointOnSegment(segment, lineAndLine.Second))
        pair.Second = lineAndLine.Second;
      return pair;
    }

    /// <summary>
    /// As in GetNearestEllipticalArcPoint, each hit is rotated back by -angle before the polar arc
    /// test, but the hit itself is stored unrotated.
    /// </summary>
    public static Pair<Point2D> GetIntersectionOfEllipticalArcAndLine(
      Point2D center,
      double semiMajor,
      double semiMinor,
      double angle,
      double startAngle,
      double sweepAngle,
      Pair<Point2D> line)
    {
      Pair<Point2D> pair = new Pair<Point2D>(MathUtils.InfinitePoint, MathUtils.InfinitePoint);
      Pair<Point2D> lineAndLine = MathUtils.GetIntersectionOfEllipseAndLine(center, semiMajor, semiMinor, angle, line);
      if (lineAndLine.First.Exists() && MathUtils.IsPointOnArc(center, startAngle, sweepAngle, MathUtils.RotatePoint(center, lineAndLine.First, -angle)))
        pair.First = lineAndLine.First;
      if (lineAndLine.Second.Exists() && MathUtils.IsPointOnArc(center, startAngle, sweepAngle, MathUtils.RotatePoint(center, lineAndLine.Second, -angle)))
        pair.Second = lineAndLine.Second;
      return pair;
    }

    /// <summary>
    /// Converts an ellipse parameter in radians to the polar angle of that point, using tan(theta)
    /// = axesRatio * tan(param). The sin = ±1 cases are handled first because cos is zero there.
    /// </summary>
    public static double EllipseParamToAngle(double param, double axesRatio)
    {
      double sin = System.Math.Sin(param);
      if (MathUtils.Equals(sin, 1.0))
        return MathUtils.HalfOfPi;
      if (MathUtils.Equals(sin, -1.0))
        return 4.71238898038469;
      double cos = System.Math.Cos(param);
      // Atan yields (-pi/2, pi/2), and adding pi when cos < 0 moves the result to the correct half
      // plane. The result is not normalized, so it can be negative. Example: param pi gives
      // atan(0) + pi = pi.
      double angle = System.Math.Atan(axesRatio * (sin / cos));
      if (cos < 0.0)
        angle += MathUtils.Pi;
      return angle;
    }

    /// <summary>
    /// Linear scan that skips candidates failing Exists(). The strict &lt; keeps the first of
    /// equally distant candidates. An empty input, or one with no existing candidates, returns
    /// InfinitePoint.
    /// </summary>
    public static Point2D GetNearestPoint(this IEnumerable<Point2D> points, Point2D point)
    {
      Point2D nearestPoint = MathUtils.InfinitePoint;
      double nearestDistance = double.MaxValue;
      foreach (Point2D candidate in points)
      {
        if (candidate.Exists())
        {
          double distance = candidate.Distance(point);
          if (distance < nearestDistance)
          {
            nearestPoint = candidate;
            nearestDistance = distance;
          }
        }
      }
      return nearestPoint;
    }

    /// <summary>
    /// angle is an ellipse parameter in radians passed straight to Sin and Cos. ellipseAngle goes
    /// through RotatePoint, so it is in degrees. Example: angle 0 gives (semiMajor, 0) before
    /// rotation and translation.
    /// </summary>
    public static Point2D GetEllipsePoint(
      Point2D center,
      double semiMajor,
      double semiMinor,
      double angle,
      double ellipseAngle)
    {
      double sin = System.Math.Sin(angle);
      double cos = System.Math.Cos(angle);
      Point2D axisAlignedPoint = new Point2D(semiMajor * cos, semiMinor * sin);
      Point2D point = MathUtils.RotatePoint(Point2D.Empty, axisAlignedPoint, ellipseAngle);
      return point.Add(center);
    }

    /// <summary>
    /// Orders the two corners so the rectangle always has its minimum corner first and a
    /// non-negative width and height, whichever corners are passed.
    /// </summary>
    public static Rectangle GetRectangle(Point2D corner1, Point2D corner2)
    {
      double minX = System.Math.Min(corner1.X, corner2.X);
      double minY = System.Math.Min(corner1.Y, corner2.Y);
      double maxX = System.Math.Max(corner1.X, corner2.X);
      double maxY = System.Math.Max(corner1.Y, corner2.Y);
      return new Rectangle(minX, minY, maxX - minX, maxY - minY);
    }

    /// <summary>
    /// Cramer's rule for a1x + b1y = -c1 and a2x + b2y = -c2. A near-zero determinant means
    /// parallel or coincident lines, reported as false with InfinitePoint. Example: lines
    /// (0,0)-(2,2) and (0,2)-(2,0) give d = -8 and the point (1,1).
    /// </summary>
    private static bool SolveLinearSystem(
      double a1,
      double b1,
      double c1,
      double a2,
      double b2,
      double c2,
      out Point2D point)
    {
      double d = a1 * b2 - a2 * b1;
      if (d.IsWithinEpsilon())
      {
        point = MathUtils.InfinitePoint;
        return false;
      }
      double xNumerator = b1 * c2 - b2 * c1;
      double yNumerator = a2 * c1 - a1 * c2;
      point = new Point2D(xNumerator / d, yNumerator / d);
      return true;
    }

    /// <summary>
    /// Returns the line parameter of a point assumed to lie on the line, measured along X, or along
    /// Y when the line is vertical. Example: line (0,0)-(10,5) and point (4,2) give 0.4. When both
    /// endpoints coincide it returns 0.
    /// </summary>
    private static double GetPositionOnLine(Pair<Point2D> line, Point2D point)
    {
      double positionOnLine = 0.0;
      if (!(line.First.X - line.Second.X).IsWithinEpsilon())
      {
        positionOnLine = (point.X - line.First.X) / (line.Second.X - line.First.X);
      }
      else
      {
        if (!(line.First.Y - line.Second.Y).IsWithinEpsilon())
          positionOnLine = (point.Y - line.First.Y) / (line.Second.Y - line.First.Y);
      }
      return positionOnLine;
    }

    /// <summary>
    /// Because GetPositionOnLine returns 0 for coincident endpoints, a degenerate segment accepts
    /// every point.
    /// </summary>
    private static bool IsPointOnSegment(Pair<Point2D> segment, Point2D point)
    {
      double positionOnLine = MathUtils.GetPositionOnLine(segment, point);
      return positionOnLine >= 0.0 && positionOnLine <= 1.0;
    }

    /// <summary>
    /// Endpoints count here, unlike in the ExcludingEndPoints variant. A segment that is not
    /// vertical always gives false.
    /// </summary>
    public static bool IsPointOnVerticalSegment(this Pair<Point> segment, Point point)
    {
      if (!MathUtils.Equals((float) segment.First.X, (float) segment.Second.X))
        return false;
      return MathUtils.Equals((PointF) segment.First, (PointF) point) || MathUtils.Equals((PointF) segment.Second, (PointF) point) || MathUtils.IsPointOnVerticalSegmentExcludingEndPoints(segment, point);
    }

    public static bool IsPointOnVerticalSegmentExcludingEndPoints(
      Pair<Point> segment,
      Point point)
    {
      if (MathUtils.Equals((float) segment.First.X, (float) segment.Second.X))
      {
        Point point1;
        Point point2;
        // Ordering by Y lets the segment be given in either direction. Example: segment
        // (2,5)-(2,1) with point (2,3) is true, and point (2,1) is false.
        if (segment.First.Y < segment.Second.Y)
        {
          point1 = segment.First;
          point2 = segment.Second;
        }
        else
        {
          point1 = segment.Second;
          point2 = segment.First;
        }
        return point.Y > point1.Y && point.Y < point2.Y && MathUtils.Equals((float) point.X, (float) point1.X);
      }
      return false;
    }

    public static bool IsPointOnHorizontalSegment(this Pair<Point> segment, Point point)
    {
      if (!MathUtils.Equals((float) segment.First.Y, (float) segment.Second.Y))
        return false;
      return MathUtils.Equals((PointF) segment.First, (PointF) point) || MathUtils.Equals((PointF) segment.Second, (PointF) point) || MathUtils.IsPointOnHorizontalSegmentExcludingEndPoints(segment, point);
    }

    /// <summary>
    /// Mirrors the vertical check with X and Y swapped. Endpoints are ordered by X, and both bounds
    /// are strict.
    /// </summary>
    public static bool IsPointOnHorizontalSegmentExcludingEndPoints(
      Pair<Point> segment,
      Point point)
    {
      if (MathUtils.Equals((float) segment.First.Y, (float) segment.Second.Y))
      {
        Point point1;
        Point point2;
        if (segment.First.X < segment.Second.X)
        {
          point1 = segment.First;
          point2 = segment.Second;
        }
        else
        {
          point1 = segment.Second;
          point2 = segment.First;
        }
        return point.X > point1.X && point.X < point2.X && MathUtils.Equals((float) point.Y, (float) point1.Y);
      }
      return false;
    }

    /// <summary>
    /// Angles are in degrees. A positive sweep runs toward increasing angle, and a zero or negative
    /// sweep runs toward decreasing angle. A range that crosses 0/360 is split in two. Example:
    /// start 300 with sweep 90 gives end 30 and the test [300,360] or [0,30]. Start 30 with sweep
    /// -90 gives end -60 % 360 + 360 = 300 and the same two ranges.
    /// </summary>
    private static bool IsPointOnArc(
      Point2D center,
      double startAngle,
      double sweepAngle,
      Point2D point)
    {
      double angle = MathUtils.GetAngle(center, point);
      double endAngle = startAngle + sweepAngle;
      if (sweepAngle > 0.0)
      {
        if (endAngle > 360.0)
        {
          endAngle %= 360.0;
          return angle.IsInRange(startAngle, 360.0) || angle.IsInRange(0.0, endAngle);
        }
        return angle.IsInRange(startAngle, endAngle);
      }
      if (endAngle < 0.0)
      {
        endAngle = endAngle % 360.0 + 360.0;
        return angle.IsInRange(endAngle, 360.0) || angle.IsInRange(0.0, startAngle);
      }
      return angle.IsInRange(endAngle, startAngle);
    }

    /// <summary>
    /// Evaluates rational B-splines from knots, weighted control points and a degree, using the
    /// Cox-de Boor recursion.
    /// </summary>
    public static class Spline
    {
      /// <summary>
      /// Runs lazily, so the lists are built on the first MoveNext, and empty knots make First()
      /// throw there. interval must be positive, because zero or negative steps never reach the
      /// last knot and the sequence never ends. The last knot itself is not sampled.
      /// </summary>
      public static IEnumerable<Point2D> ComputePoints(
        double interval,
        IEnumerable<double> knots,
        IEnumerable<MathUtils.Spline.ControlPoint> controlPoints,
        short degree)
      {
        List<double> knotList = knots.ToList<double>();
        List<MathUtils.Spline.ControlPoint> controlPointList = controlPoints.ToList<MathUtils.Spline.ControlPoint>();
        for (double knot = knotList.First<double>(); knot < knotList.Last<double>(); knot += interval)
        {
          yield return MathUtils.Spline.ComputePoint(knot, knotList, controlPointList, degree);
        }
      }

      private static Point2D ComputePoint(
        double knot,
        List<double> knots,
        List<MathUtils.Spline.ControlPoint> controlPoints,
        short degree)
      {
        // Each rational weight is N(i,degree)(knot) * w_i. The curve point is the weighted average
        // of the control locations, and Z is ignored. The knot list needs at least
        // controlPoints.Count + degree + 1 entries, or the indexing in Basis throws.
        List<double> list = controlPoints.Select<MathUtils.Spline.ControlPoint, double>((point, index) => MathUtils.Spline.Basis(knot, knots, index, degree) * point.Weight).ToList<double>();
        double weightedX = controlPoints.Zip<MathUtils.Spline.ControlPoint, double, double>(list, (point, basis) => point.Location.X * basis).Sum();
        double weightedY = controlPoints.Zip<MathUtils.Spline.ControlPoint, double, double>(list, (point, basis) => point.Location.Y * basis).Sum();
        double weightSum = list.Sum();
        // When every weight is zero, the raw weighted sums are returned instead of dividing by
        // zero.
        double x = MathUtils.Equals(weightSum, 0.0) ? weightedX : weightedX / weightSum;
        double y = MathUtils.Equals(weightSum, 0.0) ? weightedY : weightedY / weightSum;
        return new Point2D(x, y);
      }

      /// <summary>
      /// Cox-de Boor recursion: each call spawns two calls of one lower degree, so the cost grows
      /// as 2^degree per basis. A zero-length span contributes 0 in place of 0/0. Example: knots
      /// [0,1,2], index 0, degree 1 and knot 0.5 give 0.5*1 + 1.5*0 = 0.5.
      /// </summary>
      private static double Basis(double knot, List<double> knots, int index, int degree)
      {
        if (!MathUtils.Equals((double) degree, 0.0))
        {
          double leftSpan = knots[index + degree] - knots[index];
          double leftTerm = MathUtils.Equals(leftSpan, 0.0) ? 0.0 : (knot - knots[index]) / leftSpan * MathUtils.Spline.Basis(knot, knots, index, degree - 1);
          double rightSpan = knots[index + degree + 1] - knots[index + 1];
          double rightTerm = MathUtils.Equals(rightSpan, 0.0) ? 0.0 : (knots[index + degree + 1] - knot) / rightSpan * MathUtils.Spline.Basis(knot, knots, index + 1, degree - 1);
          return leftTerm + rightTerm;
        }
        // Degree-0 bases use the half-open interval [knots[index], knots[index+1]), so a knot
        // value shared by two spans belongs only to the later one.
        return knot >= knots[index] && knot < knots[index + 1] ? 1.0 : 0.0;
      }

      /// <summary>
      /// Immutable control point. Location is 3D, but only X and Y feed ComputePoint, and Weight
      /// scales the point's pull on the curve.
      /// </summary>
      public struct ControlPoint
      {
        private readonly Point3D _location;
        private readonly double _weight;

        public ControlPoint(Point3D location, double weight)
        {
          this._location = location;
          this._weight = weight;
        }

        public Point3D Location
        {
          get
          {
            return this._location;
          }
        }

        public double Weight
        {
          get
          {
            return this._weight;
          }
        }
      }
    }
  }
}
