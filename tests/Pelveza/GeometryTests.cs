/*
 * Tests the Vrf geometry helpers: segment intersection, rotation, angles, bounds and conversion
 * through a coordinate system. It also covers offset parallel lines, the Point2D type converter
 * and the right-angled path router. Rectangle is aliased to Vrf.Rectangle so that it does not
 * clash with System.Drawing. FlipY is a minimal coordinate system used only for the conversion
 * test.
 */
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using Vrf;
using Xunit;
using Rectangle = Vrf.Rectangle;

namespace Tests.Pelveza
{
    public class GeometryTests
    {
        [Fact]
        public void SegmentsCrossAtTheirCommonPoint()
        {
            Point2D intersection;
            // The two diagonals of a 10 by 10 square cross at its centre, (5,5).
            bool crossed = MathUtils.GetIntersectionOfSegments(
                new Pair<Point2D>(new Point2D(0, 0), new Point2D(10, 10)),
                new Pair<Point2D>(new Point2D(0, 10), new Point2D(10, 0)),
                out intersection);

            Assert.True(crossed);
            Assert.True(MathUtils.Equals(new Point2D(5, 5), intersection));
        }

        [Fact]
        public void SegmentsOnCrossingLinesButApartDoNotIntersect()
        {
            Point2D intersection;
            // The underlying lines cross at (5,5), but the first segment stops at (1,1), so the
            // segments themselves do not meet.
            Assert.False(MathUtils.GetIntersectionOfSegments(
                new Pair<Point2D>(new Point2D(0, 0), new Point2D(1, 1)),
                new Pair<Point2D>(new Point2D(0, 10), new Point2D(10, 0)),
                out intersection));
        }

        [Fact]
        public void RotatingAboutACenterKeepsTheDistance()
        {
            // The first argument acts as the centre: (20,10) lies 10 to the right of (10,10), and
            // a 90° turn carries it 10 above, to (10,20).
            var rotated = MathUtils.RotatePoint(new Point2D(10, 10), new Point2D(20, 10), 90);

            Assert.True(MathUtils.Equals(new Point2D(10, 20), rotated));
        }

        [Fact]
        public void AngleBetweenPointsIsMeasuredCounterClockwiseInDegrees()
        {
            var center = new PointF(0, 0);

            // From (1,0) to (0,1) is 90° counter-clockwise; the reverse order gives 270 rather
            // than −90, so results stay within 0 to 360.
            Assert.Equal(90f, MathUtils.GetOAngle(center, new PointF(1, 0), new PointF(0, 1)), 3);
            Assert.Equal(270f, MathUtils.GetOAngle(center, new PointF(0, 1), new PointF(1, 0)), 3);
        }

        [Fact]
        public void ShortAngleAcrossZeroKeepsTheRotationDirection()
        {
            // From 350 to 10 the short way is +20 across zero, and the reverse is −20, so the sign
            // keeps the direction.
            Assert.Equal(20.0, MathUtils.GetShortAngleBetween(350.0, 10.0), 6);
            Assert.Equal(-20.0, MathUtils.GetShortAngleBetween(10.0, 350.0), 6);
        }

        [Fact]
        public void BoundsOfPointsSpanTheExtremes()
        {
            // The minimum x and y are −3 and −2, the width is 5 − (−3) = 8 and the height is 4 −
            // (−2) = 6.
            Rectangle bounds = new[] { new Point2D(5, -2), new Point2D(-3, 4), new Point2D(1, 1) }.GetBounds();

            Assert.Equal(new Rectangle(-3, -2, 8, 6), bounds);
            // Corners[2] is the corner holding both maxima, (5,4).
            Assert.Equal(new Point2D(5, 4), bounds.Corners[2]);
        }

        [Fact]
        public void FlippedAxisGivesANormalizedWorldRectangle()
        {
            // FlipY turns y 20 with height 6 into y −20 with height −6; after normalizing, the
            // rectangle starts at −26 with a positive height of 6.
            var world = new FlipY().ToWorld(new Rectangle(10, 20, 4, 6));

            Assert.Equal(new Rectangle(10, -26, 4, 6), world);
        }

        [Fact]
        public void ParallelLineOfACornerIsOffsetFromEachSegment()
        {
            // Two segments meet at a right angle at (10,0).
            var points = new[] { new Point2D(0, 0), new Point2D(10, 0), new Point2D(10, 10) };

            var parallel = points.GetParallelLine(1).ToList();

            // The test expects four pairs from these two segments and checks only the first two.
            Assert.Equal(4, parallel.Count);
            // Every trimmed segment stays parallel to the segment it was offset from.
            Assert.True(MathUtils.Equals(parallel[0].First.Y, parallel[0].Second.Y));
            // The offset side is not fixed, so only the distance of 1 from y = 0 is checked.
            Assert.True(MathUtils.Equals(System.Math.Abs(parallel[0].First.Y), 1));
            Assert.True(MathUtils.Equals(parallel[1].First.X, parallel[1].Second.X));
            Assert.True(MathUtils.Equals(System.Math.Abs(parallel[1].First.X - 10), 1));
        }

        [Fact]
        public void PropertyGridTextConvertsToAPoint()
        {
            var converter = TypeDescriptor.GetConverter(typeof(Point2D));

            // With the invariant culture, "." is the decimal point and "," separates X from Y.
            Assert.Equal(new Point2D(1.5, -2), converter.ConvertFrom(null, System.Globalization.CultureInfo.InvariantCulture, "1.5,-2"));
        }

        [Fact]
        public void RouteGoesAroundAnOccupiedPointWithRightAngles()
        {
            var router = new PathRouter(10);

            // The occupied point (20,0) lies directly on the straight line from start to end, so
            // the route has to detour around it.
            var path = router.GetPathPoints(new Point(0, 0), new Point(40, 0), new[] { new Point(20, 0) }, Direction.HorizontalFirst).ToList();

            Assert.Equal(new Point(0, 0), path.First());
            Assert.Equal(new Point(40, 0), path.Last());
            Assert.True(path.Count > 2);
            foreach (var segment in path.Zip(path.Skip(1), (a, b) => new Pair<Point>(a, b)))
            {
                // Every leg is axis-aligned, and no horizontal leg passes through the occupied
                // point.
                Assert.True(segment.First.X == segment.Second.X || segment.First.Y == segment.Second.Y);
                Assert.False(MathUtils.IsPointOnHorizontalSegment(segment, new Point(20, 0)));
            }
        }

        [Fact]
        public void RouteBetweenEqualPointsIsNull()
        {
            // Identical start and end points give null rather than an empty sequence.
            Assert.Null(new PathRouter(10).GetPathPoints(new Point(5, 5), new Point(5, 5), new Point[0], Direction.VerticalFirst));
        }

        /// <summary>
        /// FlipY negates Y, which is its own inverse, so each ToLocal simply reuses ToWorld.
        /// </summary>
        private sealed class FlipY : ICoordinateSystem
        {
            public Size2D ToWorld(Size2D screenSize) { return new Size2D(screenSize.Width, -screenSize.Height); }
            public Vector2D ToWorld(Vector2D screenVector) { return new Vector2D(screenVector.X, -screenVector.Y); }
            public Point2D ToWorld(Point2D screenPoint) { return new Point2D(screenPoint.X, -screenPoint.Y); }
            public Size2D ToLocal(Size2D worldSize) { return ToWorld(worldSize); }
            public Vector2D ToLocal(Vector2D worldVector) { return ToWorld(worldVector); }
            public Point2D ToLocal(Point2D worldPoint) { return ToWorld(worldPoint); }
        }
    }
}
