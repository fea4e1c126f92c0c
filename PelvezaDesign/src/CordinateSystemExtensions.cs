/*
 * Extends the single-value ICoordinateSystem conversions to point pairs, point sequences, PointF
 * sequences and rectangles. Pairs and sequences are converted point by point. Sequence results
 * come from Select and are lazy, so the coordinate system is read when the result is enumerated,
 * not when the method is called. Rectangle conversions convert location and size separately and
 * then normalize any negative extent, so the result always has non-negative width and height.
 */
using System.Collections.Generic;
using System.Linq;

namespace Vrf.Design
{
    public static class CordinateSystemExtensions
    {
        public static Pair<Point2D> ToWorld(this ICoordinateSystem coordinateSystem, Pair<Point2D> screenPoints)
        {
            return new Pair<Point2D>(
                coordinateSystem.ToWorld(screenPoints.First),
                coordinateSystem.ToWorld(screenPoints.Second));
        }

        public static IEnumerable<Point2D> ToWorld(this ICoordinateSystem coordinateSystem, IEnumerable<Point2D> screenPoints)
        {
            return screenPoints.Select(coordinateSystem.ToWorld);
        }
        
        public static Rectangle ToWorld(this ICoordinateSystem coordinateSystem, Rectangle screenRect)
        {
            // The location and size are converted independently, and the converted size can come
            // back with a negative extent.
            var rect = new Rectangle(coordinateSystem.ToWorld(screenRect.Location), coordinateSystem.ToWorld(screenRect.Size));

            if (rect.Width < 0)
            {
                // For X=10 and Width=-4, Width becomes 4 and X becomes 6, so the rectangle still
                // spans 6..10.
                rect.Width *= -1;
                rect.X -= rect.Width;
            }

            if (rect.Height < 0)
            {
                rect.Height *= -1;
                rect.Y -= rect.Height;
            }
            
            return rect;
        }

        public static Pair<Point2D> ToScreen(this ICoordinateSystem coordinateSystem, Pair<Point2D> worldPoints)
        {
            return new Pair<Point2D>(
                coordinateSystem.ToScreen(worldPoints.First),
                coordinateSystem.ToScreen(worldPoints.Second));
        }

        public static IEnumerable<System.Drawing.PointF> ToScreen(
            this ICoordinateSystem coordinateSystem, IEnumerable<System.Drawing.PointF> worldPoints)
        {
            // Each PointF is cast to Point2D for conversion and then cast back.
            return worldPoints.Select(point => (System.Drawing.PointF)coordinateSystem.ToScreen((Point2D)point));
        }

        public static IEnumerable<Point2D> ToScreen(
            this ICoordinateSystem coordinateSystem, IEnumerable<Point2D> worldPoints)
        {
            return worldPoints.Select(coordinateSystem.ToScreen);
        }

        public static Rectangle ToScreen(this ICoordinateSystem coordinateSystem, Rectangle worldRect)
        {
            var rect = new Rectangle(coordinateSystem.ToScreen(worldRect.Location), coordinateSystem.ToScreen(worldRect.Size));

            if (rect.Width < 0)
            {
                // The same normalization applies as in ToWorld: the edges keep their place while
                // the extent becomes positive.
                rect.Width *= -1;
                rect.X -= rect.Width;
            }

            if (rect.Height < 0)
            {
                rect.Height *= -1;
                rect.Y -= rect.Height;
            }

            return rect;
        }
    }
}
