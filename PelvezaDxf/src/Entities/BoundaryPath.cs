using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

namespace Vrf.Dxf.Entities {
    /// <summary>
    /// One polyline boundary vertex. Bulge defaults to 0, which means a straight segment to the
    /// next vertex.
    /// </summary>
    public sealed class PolylineBoundaryVertex {
        /// <summary>
        /// 2D (X,Y) vertex location values. (multiple entries; one entry per vertex)
        /// </summary>
        [DxfMember(10, 20)]
        public Point2D Location { get; set; }

        /// <summary>
        /// Bulge (multiple entries; one entry for each vertex) (optional; default = 0)
        /// </summary>
        [DefaultValue(0d), DxfMember(42)]
        public double Bulge { get; set; }
    }

    /// <summary>
    /// Polyline form of a hatch boundary. Code 93 carries the vertex count, followed by each
    /// vertex's 10/20 and an optional 42.
    /// </summary>
    public sealed class PolylineBoundary {
        /// <summary>
        /// Has Bulgey flag for polyline boundary
        /// </summary>
        [DxfMember(72)]
        public short HasBulgeFlag { get; set; }
        /// <summary>
        /// "Closed" flag for polyline boundary
        /// </summary>
        [DxfMember(73)]
        public short IsClosedFlag { get; set; }
        /// <summary>
        /// Number of polyline vertices
        /// </summary>
        [DxfList(93)]
        public DxfList<PolylineBoundaryVertex> Vertices { get; set; }
    }

    /// <summary>
    /// Base type for the edges of a hatch boundary. Which subclass is read is chosen by code 72
    /// through DxfChoice on BoundaryPath.Edges.
    /// </summary>
    public abstract class Edge {
    }

    /// <summary>
    /// Straight edge given by its start and end points.
    /// </summary>
    public sealed class LineEdge : Edge {
        /// <summary>
        /// Start point (in OCS)
        /// </summary>
        [DxfMember(10, 20)]
        public Point2D Start { get; set; }

        /// <summary>
        /// End point (in OCS)
        /// </summary>
        [DxfMember(11, 21)]
        public Point2D End { get; set; }
    }

    /// <summary>
    /// Circular arc edge. Code 73 is a short 0/1 flag, not a bool; 1 means counterclockwise.
    /// </summary>
    public sealed class CircularArcEdge : Edge {
        [DxfMember(10, 20)]
        public Point2D Center { get; set; }

        /// <summary>
        /// Radius of the arc, in the same units as Center.
        /// </summary>
        [DxfMember(40)]
        public double Radius { get; set; }

        /// <summary>
        /// Start angle
        /// </summary>
        [DxfMember(50)]
        public double StartAngle { get; set; }

        /// <summary>
        /// End angle, paired with StartAngle at code 50.
        /// </summary>
        [DxfMember(51)]
        public double EndAngle { get; set; }

        /// <summary>
        /// Stored as 0 or 1 to match the short value written under code 73.
        /// </summary>
        [DxfMember(73)]
        public short IsCounterclockwise { get; set; }
    }

    /// <summary>
    /// Elliptic arc edge. The major axis endpoint is relative to Center, so (2,0) with center (5,5)
    /// puts the endpoint at (7,5).
    /// </summary>
    public sealed class EllipticArcEdge : Edge {
        /// <summary>
        /// Center point (in OCS)
        /// </summary>
        [DxfMember(10, 20)]
        public Point2D Center { get; set; }

        /// <summary>
        /// Endpoint of major axis (relative to center)(in OCS)
        /// </summary>
        [DxfMember(11, 21)]
        public Point2D EndpointOfMajorAxis { get; set; }

        /// <summary>
        /// Length of minor axis (percentage of major axis length)
        /// </summary>
        [DxfMember(40)]
        public double MinorAxisLength { get; set; }

        /// <summary>
        /// Start angle
        /// </summary>
        [DxfMember(50)]
        public double StartAngle { get; set; }

        /// <summary>
        /// End angle, paired with StartAngle at code 50.
        /// </summary>
        [DxfMember(51)]
        public double EndAngle { get; set; }

        /// <summary>
        /// Stored as 0 or 1, the same as on CircularArcEdge.
        /// </summary>
        [DxfMember(73)]
        public short IsCounterclockwise { get; set; }
    }

    public sealed class SplineEdge : Edge {
        // This object has the following special rules when handled as a hatch boundary path:
        //    Start and end tangent values are used only for closed B - splines to ensure a smooth transition from the endpoint to the start point.
        //    For nonclosed splines, the start and end tangent information is stored as dxf codes 12 and 13, but it is ignored during processing.
        //    Knot parameterization force is used when there are no knot values(optional; default = 0):
        //          0 = Chord
        //          1 = Square Root
        //          2 = Uniform
        //    Reserved for future use(73) may or may not be present

        public sealed class ControlPoint {
            /// <summary>
            /// Matches the DefaultValue of 1, so a point that is never weighted counts as
            /// non-rational.
            /// </summary>
            public ControlPoint() {
                Weight = 1;
            }
            /// <summary>
            ///  Control point (in OCS) (multiple entries; one entry for each control point)
            /// </summary>
            [DxfMember(10, 20)]
            public Point2D Location { get; set; }

            /// <summary>
            /// Weight (multiple entries; one entry for each control point) (optional; default = 1)
            /// </summary>
            [DxfMember(42), DefaultValue(1d)]
            public double Weight { get; set; }
        }

        /// <summary>
        /// Degree of the spline curve
        /// </summary>
        [DxfMember(94)]
        public int Degree { get; set; }

        /// <summary>
        /// Rational [0/1]
        /// </summary>
        [DxfMember(73)]
        public short Rational { get; set; }

        /// <summary>
        /// Periodic [0/1]
        /// </summary>
        [DxfMember(74)]
        public short Periodic { get; set; }

        /// <summary>
        /// Number of knots
        /// </summary>
        [DxfMember(95)]
        public int KnotsCount { get; set; }

        /// <summary>
        /// Number of control points
        /// </summary>
        [DxfMember(96)]
        public int ControlPointsCount { get; set; }

        /// <summary>
        /// Knot values (multiple entries; one entry for each knot)
        /// </summary>
        [DxfMember(40)]
        public List<double> Knots { get; set; }

        /// <summary>
        /// No group code here, so each ControlPoint is written inline as its 10/20 and 42 codes.
        /// KnotsCount and ControlPointsCount are separate fields that must be kept equal to the
        /// list lengths by hand.
        /// </summary>
        [DxfMember()]
        public List<ControlPoint> ControlPoints { get; set; }
        /// <summary>
        /// X and Y coordinates of fit data of the spline entity
        /// </summary>
        [DxfMember(11, 21), DxfList(97), DefaultValue(null)]
        public DxfList<Point2D> FitData { get; set; }
        /// <summary>
        /// Start tangent(optional) must be normalized
        /// </summary>
        [DxfMember(12, 22), DefaultValue(null)]
        public Point2D? StartTangent { get; set; }
        /// <summary>
        /// End tangent(optional) must be normalized
        /// </summary>
        [DxfMember(13, 23), DefaultValue(null)]
        public Point2D? EndTangent { get; set; }

        // spline Related routines

        public IEnumerable<MathUtils.Spline.ControlPoint> GetControlPoints() {
            // Evaluated lazily, so a null ControlPoints list only throws once the result is
            // enumerated.
            return ControlPoints.Select(point => new MathUtils.Spline.ControlPoint((Point3D)point.Location, point.Weight));
        }
    }

    /// <summary>
    /// One hatch loop. Type code 92 decides whether PolylineBoundaryData or Edges holds the
    /// geometry; the other stays null and is not written.
    /// </summary>
    public sealed class BoundaryPath {
        /// <summary>
        /// Code 92 selects which geometry member, PolylineBoundaryData or Edges, carries this loop.
        /// </summary>
        [DxfMember(92)]
        public BoundaryPathType Type { get; set; }
        /// <summary>
        /// Boundary path data. Contains an unknown number of edges.
        /// </summary>
        [DxfMember, DefaultValue(null)]
        public PolylineBoundary PolylineBoundaryData { get; set; }
        /// <summary>
        /// Edge data. Contains an unknown number of edges.
        /// </summary>
        [DxfList(93)]
        [DefaultValue(null), DxfChoice(72, typeof(EdgeType))]
        public DxfList<Edge> Edges { get; set; }
        /// <summary>
        /// Source boundary objects (multiple entries; one per object)(optional);
        /// </summary>
        [DxfMember(330), DxfList(97), DefaultValue(null)]
        public DxfList<string> SourceBoundaryObjects { get; set; }
    }
}
