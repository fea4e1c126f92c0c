/*
 * Interpolates a Point on each axis separately with Int32Cubic, using neighbouring points from
 * head and tail to shape the curve.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using Pelveza.Collections;

namespace Vrf.Design.Animations.Interpolation
{
    public sealed class PointCubic : IInterpolation<Point>
    {
        Point IInterpolation<Point>.GetValue(Double t, Point a, Point b, IEnumerable<Point> head, IEnumerable<Point> tail)
        {
            var aHead = head.LastOrDefault(a);
            var bTail = tail.FirstOrDefault(b);
            return GetValue(aHead, a, b, bTail, t);
        }

        public static Point GetValue(Point head, Point a, Point b, Point tail, Double t)
        {
            var ax = a.X;
            var ay = a.Y;
            var bx = b.X;
            var by = b.Y;

            // An axis whose value is equal at a and b is returned unchanged, even when the
            // neighbours differ on that axis.
            var resultX = (ax == bx) ? ax : Int32Cubic.GetValue(head.X, ax, bx, tail.X, t);
            var resultY = (ay == by) ? ay : Int32Cubic.GetValue(head.Y, ay, by, tail.Y, t);

            return new Point(resultX, resultY);
        }
    }
}
