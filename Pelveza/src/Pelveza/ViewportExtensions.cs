/*
 * Shortcuts on IViewport that convert lengths, sizes, points, pairs, sequences, vectors and
 * rectangles between screen and world space. Each one forwards to viewport.CoordinateSystem:
 * ToWorld goes to its ToWorld and ToScreen to its ToLocal, so screen space here is the coordinate
 * system's local space. MoveToPoint and GetCenterPoint work on the viewport itself.
 */
namespace Vrf
{
    using System.Collections.Generic;
    using System.Drawing;

    public static class ViewportExtensions
    {
        public static void MoveToPoint(this IViewport viewport, Point2D worldPoint, Point2D? screenPoint = default(Point2D?))
        {
            // A null viewport makes this a no-op.
            if (viewport == null) return;
            viewport.MoveToPoint(worldPoint, screenPoint);
        }

        public static Point2D GetCenterPoint(this IViewport viewport)
        {
            var rect = viewport.Bounds;
            // The center is the origin plus half the extents: bounds at (10, 20) sized 100 by 50
            // give (60, 45).
            return new Point2D(rect.X + rect.Width / 2, rect.Y + rect.Height / 2);
        }

        public static double ToWorld(this IViewport viewport, double screenLength)
        {
            // The length is converted as a square size and its width is read back, so the result
            // follows the horizontal scale only.
            return viewport.CoordinateSystem.ToWorld(new Size2D(screenLength, screenLength)).Width;
        }

        public static Size2D ToWorld(this IViewport viewport, Size2D screenSize)
        {
            return viewport.CoordinateSystem.ToWorld(screenSize);
        }

        public static Point2D ToWorld(this IViewport viewport, Point2D screenPoint)
        {
            return viewport.CoordinateSystem.ToWorld(screenPoint);
        }

        public static Pair<Point2D> ToWorld(this IViewport viewport, Pair<Point2D> screenPoints)
        {
            return viewport.CoordinateSystem.ToWorld(screenPoints);
        }

        public static IEnumerable<Point2D> ToWorld(this IViewport viewport, IEnumerable<Point2D> screenPoints)
        {
            return viewport.CoordinateSystem.ToWorld(screenPoints);
        }

        public static Vector2D ToWorld(this IViewport viewport, Vector2D screenVector)
        {
            return viewport.CoordinateSystem.ToWorld(screenVector);
        }

        public static Rectangle ToWorld(this IViewport viewport, Rectangle screenRect)
        {
            return viewport.CoordinateSystem.ToWorld(screenRect);
        }

        public static double ToScreen(this IViewport viewport, double worldLength)
        {
            // Mirrors ToWorld(double): converts a square world size to screen and keeps its width.
            return viewport.CoordinateSystem.ToLocal(new Size2D(worldLength, worldLength)).Width;
        }

        public static Size2D ToScreen(this IViewport viewport, Size2D worldSize)
        {
            return viewport.CoordinateSystem.ToLocal(worldSize);
        }

        public static Point2D ToScreen(this IViewport viewport, Point2D worldPoint)
        {
            return viewport.CoordinateSystem.ToLocal(worldPoint);
        }

        public static Pair<Point2D> ToScreen(this IViewport viewport, Pair<Point2D> worldPoints)
        {
            return viewport.CoordinateSystem.ToLocal(worldPoints);
        }

        public static IEnumerable<PointF> ToScreen(this IViewport viewport, IEnumerable<PointF> worldPoints)
        {
            return viewport.CoordinateSystem.ToLocal(worldPoints);
        }

        public static IEnumerable<Point2D> ToScreen(this IViewport viewport, IEnumerable<Point2D> worldPoints)
        {
            return viewport.CoordinateSystem.ToLocal(worldPoints);
        }

        public static Vector2D ToScreen(this IViewport viewport, Vector2D worldVector)
        {
            return viewport.CoordinateSystem.ToLocal(worldVector);
        }

        public static Rectangle ToScreen(this IViewport viewport, Rectangle worldRect)
        {
            return viewport.CoordinateSystem.ToLocal(worldRect);
        }
    }
}
