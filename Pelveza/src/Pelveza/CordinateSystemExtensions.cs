/*
 * Maps pairs, point sequences and rectangles between screen and world space by passing each part
 * through ICoordinateSystem. A rectangle is mapped as its location plus its size. A mapping can
 * flip an axis, so a negative width or height is then negated and the origin moved, which keeps
 * the same area covered with non-negative extents.
 */
namespace Vrf
{
    using System.Collections.Generic;
    using System.Linq;

    public static class CordinateSystemExtensions
    {
        public static Pair<Point2D> ToWorld(this ICoordinateSystem coordinateSystem, Pair<Point2D> screenPoints)
        {
            return
                new Pair<Point2D>(
                    coordinateSystem.ToWorld(screenPoints.First), 
                    coordinateSystem.ToWorld(screenPoints.Second)
                );
        }

        public static IEnumerable<Point2D> ToWorld(this ICoordinateSystem coordinateSystem, IEnumerable<Point2D> screenPoints)
        {
            // Select is lazy, so points are mapped only when the result is enumerated.
            return screenPoints.Select(coordinateSystem.ToWorld);
        }

        public static Rectangle ToWorld(this ICoordinateSystem coordinateSystem, Rectangle screenRect)
        {
            var worldRect = 
                new Rectangle(
                    coordinateSystem.ToWorld(screenRect.Location), 
                    coordinateSystem.ToWorld(screenRect.Size)
                );
            // Example: mapping Y=100, height 50 through a flipped Y axis might give Y=400, height
            // -50. Negating the height and moving Y to 350 keeps the span 350 to 400.
            if (worldRect.Width < 0)
            {
                worldRect.Width *= -1;
                worldRect.X    -= worldRect.Width;
            }
            if (worldRect.Height < 0)
            {
                worldRect.Height *= -1;
                worldRect.Y      -= worldRect.Height;
            }
            return worldRect;
        }

        public static Pair<Point2D> ToLocal(this ICoordinateSystem coordinateSystem, Pair<Point2D> worldPoints)
        {
            return
                new Pair<Point2D>(
                    coordinateSystem.ToLocal(worldPoints.First), 
                    coordinateSystem.ToLocal(worldPoints.Second)
                );
        }

        public static IEnumerable<System.Drawing.PointF> ToLocal(this ICoordinateSystem coordinateSystem, IEnumerable<System.Drawing.PointF> worldPoints)
        {
            // Each System.Drawing point is cast to Point2D, mapped, and cast back.
            return worldPoints.Select(point => (System.Drawing.PointF) coordinateSystem.ToLocal((Point2D) point));
        }

        public static IEnumerable<Point2D> ToLocal(this ICoordinateSystem coordinateSystem, IEnumerable<Point2D> worldPoints)
        {
            return worldPoints.Select(coordinateSystem.ToLocal);
        }

        public static Rectangle ToLocal(this ICoordinateSystem coordinateSystem, Rectangle worldRect)
        {
            var screenRect =
                new Rectangle(
                    coordinateSystem.ToLocal(worldRect.Location), 
                    coordinateSystem.ToLocal(worldRect.Size)
                );
            // Applies the same normalisation as ToWorld(Rectangle), this time to the screen
            // result.
            if (screenRect.Width < 0)
            {
                screenRect.Width *= -1;
                screenRect.X     -= screenRect.Width;
            }
            if (screenRect.Height < 0)
            {
                screenRect.Height *= -1;
                screenRect.Y -= screenRect.Height;
            }
            return screenRect;
        }
    }
}
