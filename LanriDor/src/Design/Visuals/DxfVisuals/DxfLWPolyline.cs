/*
 * Turns a DXF lightweight polyline into a list of straight and arc segments once, in the
 * constructor, and then draws, bounds and snaps from that list. Each segment comes from a pair of
 * consecutive vertices, and the start vertex's bulge decides whether it is a line or an arc. A
 * closed polyline gets one extra segment back to its first vertex. Bounding points are computed
 * from the finished list and cached, and one pen draws every segment. Snapping asks every segment
 * for a candidate and keeps the nearest. The nested segment classes can also add themselves to a
 * GraphicsPath and can be built from boundary vertices.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using Vrf;
using Vrf.Design;
using Vrf.Design.Snaps;
using Vrf.Dxf;
using Vrf.Dxf.Entities;
using Vrf.Dxf.Tables;

namespace LanriDor.Design.Visuals.DxfVisuals
{
    /// <summary>
    /// The geometry lives entirely in _segments; the model's vertices and flags are read only in
    /// the constructor.
    /// </summary>
    internal sealed class DxfLWPolyline : DxfVisual<LwPolyline>
    {
        #region Fields
        /// <summary>
        /// Holds segments in vertex order, with the closing segment, if any, last.
        /// </summary>
        private readonly List<Segment> _segments;
        /// <summary>
        /// Cached once _segments is complete, so later changes made through Segments do not update
        /// it.
        /// </summary>
        private readonly IEnumerable<Point2D> _boundingPoints;
        #endregion

        #region c'tor
        public DxfLWPolyline(MountingDrawing drawing, DxfLayer layer, LwPolyline model)
            : base(drawing, layer, model)
        {
            _segments = new List<Segment>();
            // Aggregate walks the vertices pairwise: the lambda returns vertex2, so it becomes
            // vertex1 of the next call. Vertices A, B, C give the segments A-B and B-C, and the
            // final result is discarded. A single vertex yields no segment, and an empty vertex
            // list makes Aggregate throw InvalidOperationException.
            model.Vertices.Aggregate((vertex1, vertex2) =>
            {
                _segments.Add(Segment.Create(vertex1, vertex2));
                return vertex2;
            });
            // The closing segment runs from the last vertex back to the first and takes its bulge
            // from the last vertex. It is skipped when both vertices already coincide, which would
            // give a zero-length segment.
            if ((Model.PolylineFlag & PolylineFlag.Closed) == PolylineFlag.Closed)
            {
                LwPolyline.Vertex firstVertex = model.Vertices.First();
                LwPolyline.Vertex lastVertex = model.Vertices.Last();
                if (!MathUtils.Equals(firstVertex.Location, lastVertex.Location))
                {
                    _segments.Add(Segment.Create(lastVertex, firstVertex));
                }
            }
            // Must run after every segment, including the closing one, has been added.
            _boundingPoints = CalculateBoundingPoints();
        }
        #endregion

        #region Properties
        public IList<Segment> Segments
        {
            get
            {
                return _segments;
            }
        }
        #endregion

        #region Overrides
        public override IEnumerable<Point2D> GetBoundingPoints()
        {
            return _boundingPoints;
        }

        /// <summary>
        /// Intersection snapping takes priority. When worldLine is given and some segment yields an
        /// intersection within reach, the nearest one is returned as an intersection snap, and
        /// ordinary snap points are never looked at. Otherwise the nearest ordinary snap point over
        /// all segments wins, and failing that the base implementation decides.
        /// </summary>
        protected override ObjectSnapPoint GetSnapPointCore(Point2D worldPoint, Pair<Point2D>? worldLine, double snapDistance)
        {
            Point2D snapPoint = MathUtils.InfinitePoint;
            var lastSnapDistance = snapDistance;

            if (worldLine != null)
            {
                foreach (var segment in Segments)
                {
                    var p = segment.GetIntersectionSnapPoint(worldPoint, worldLine.Value, snapDistance);
                    // The comparison is strict, so a candidate exactly at snapDistance is rejected
                    // here, and of two equally near candidates the earlier segment wins.
                    if (p.Exists() && p.Distance(worldPoint) < lastSnapDistance)
                    {
                        snapPoint = p;
                        lastSnapDistance = p.Distance(worldPoint);
                    }
                }

                if (snapPoint.Exists())
                {
                    return new ObjectIntersectionSnapPoint(Drawing, snapPoint, this, null);
                }
            }

            // lastSnapDistance still equals snapDistance here, because it only changes when the
            // first pass finds a point, and then that pass returns.
            foreach (var segment in Segments)
            {
                var p = segment.GetSnapPoint(worldPoint, snapDistance);
                if (p.Exists() && p.Distance(worldPoint) < lastSnapDistance)
                {
                    snapPoint = p;
                    lastSnapDistance = p.Distance(worldPoint);
                }
            }

            if (snapPoint.Exists())
            {
                return new ObjectSnapPoint(Drawing, snapPoint, this, null);
            }

            // No segment produced a point within snapDistance.
            return base.GetSnapPointCore(worldPoint, worldLine, snapDistance);
        }

        protected override void DoRender(Graphics g, IViewport viewport, LayerRecord layer, DxfStyle blockStyle)
        {
            // All segments share one pen, so the whole polyline gets one colour, alpha and line
            // type.
            var pen = GetPen(layer, blockStyle);
            foreach (var segment in Segments)
            {
                segment.Render(g, viewport, pen);
            }
        }
        #endregion

        #region Methods
        /// <summary>
        /// Lines contribute both end points, while arcs contribute their end points plus every
        /// axis-extreme point they pass through, so curved parts are enclosed too. Shared vertices
        /// appear once per adjoining segment.
        /// </summary>
        private IEnumerable<Point2D> CalculateBoundingPoints()
        {
            List<Point2D> points = new List<Point2D>();
            foreach (var segment in Segments)
            {
                if (segment is LineSegment)
                {
                    points.AddRange(new[] { ((LineSegment)segment).StartPoint, ((LineSegment)segment).EndPoint });
                }
                else if (segment is ArcSegment)
                {
                    var arcSegment = ((ArcSegment)segment);
                    points.AddRange(GetBoundsOfArc(arcSegment.StartAngle, arcSegment.SweepAngle, arcSegment.Center, arcSegment.Radius));
                }
            }
            return points;
        }
        #endregion

        #region Segment
        /// <summary>
        /// The default snap methods return MathUtils.InfinitePoint, which callers treat as no point
        /// through Exists().
        /// </summary>
        internal abstract class Segment
        {
            #region Methods
            public abstract void Render(Graphics g, IViewport viewport, Pen pen);

            internal abstract void AddToPath(GraphicsPath path);

            public static Segment Create(LwPolyline.Vertex startVertex, LwPolyline.Vertex endVertex)
            {
                if (startVertex == null) throw new ArgumentNullException("startVertex");
                if (endVertex == null) throw new ArgumentNullException("endVertex");
                // Only the start vertex's bulge shapes the segment, and a bulge within epsilon of
                // zero gives a straight line. ArcSegment divides by a bulge-derived height, so
                // this test also keeps zero bulges out of it.
                if (!MathUtils.IsWithinEpsilon(startVertex.Bulge))
                {
                    return new ArcSegment(startVertex, endVertex);
                }
                return new LineSegment(startVertex, endVertex);
            }

            public static Segment Create(PolylineBoundaryVertex startVertex, PolylineBoundaryVertex endVertex)
            {
                if (startVertex == null) throw new ArgumentNullException("startVertex");
                if (endVertex == null) throw new ArgumentNullException("endVertex");
                // Copies only Location and Bulge into new LwPolyline vertices, so the same segment
                // constructors serve both vertex types.
                LwPolyline.Vertex v1 = new LwPolyline.Vertex()
                {
                    Location = startVertex.Location,
                    Bulge = startVertex.Bulge
                };

                LwPolyline.Vertex v2 = new LwPolyline.Vertex()
                {
                    Location = endVertex.Location,
                    Bulge = endVertex.Bulge
                };

                if (!MathUtils.IsWithinEpsilon(startVertex.Bulge))
                {
                    return new ArcSegment(v1, v2);
                }
                return new LineSegment(v1, v2);
            }
            #endregion

            #region Methods
            public virtual Point2D GetSnapPoint(Point2D worldPoint, double snapDistance)
            {
                return MathUtils.InfinitePoint;
            }

            public virtual Point2D GetIntersectionSnapPoint(Point2D worldPoint, Pair<Point2D> worldLine, double snapDistance)
            {
                return MathUtils.InfinitePoint;
            }
            #endregion
        }

        internal sealed class LineSegment : Segment
        {
            private readonly Point2D _startPoint;
            private readonly Point2D _endPoint;
            #region c'tor
            internal LineSegment(LwPolyline.Vertex startVertex, LwPolyline.Vertex endVertex)
            {
                _startPoint = startVertex.Location;
                _endPoint = endVertex.Location;
            }
            #endregion

            #region Properties
            public Point2D StartPoint
            {
                get
                {
                    return _startPoint;
                }
            }

            public Point2D EndPoint
            {
                get
                {
                    return _endPoint;
                }
            }

            public Pair<Point2D> Segment
            {
                get
                {
                    return new Pair<Point2D>(_startPoint, _endPoint);
                }
            }
            #endregion

            #region Overrides
            public override void Render(Graphics g, IViewport viewport, Pen pen)
            {
                GraphicsExtensions.DrawLine(viewport, g, pen, _startPoint, _endPoint);
            }

            /// <summary>
            /// Vertices win over interior points: first the start point, then the end point, then
            /// the projection onto the segment, each only within snapDistance. For example, with
            /// segment (0,0)-(10,0), cursor (5,1) and snapDistance 2, the result is (5,0).
            /// </summary>
            public override Point2D GetSnapPoint(Point2D worldPoint, double snapDistance)
            {
                if (_startPoint.Distance(worldPoint) <= snapDistance)
                {
                    return _startPoint;
                }

                if (_endPoint.Distance(worldPoint) <= snapDistance)
                {
                    return _endPoint;
                }

                Point2D p;
                if (MathUtils.GetProjectionOnSegment(worldPoint, this.Segment, out p) && p.Distance(worldPoint) <= snapDistance)
                {
                    return p;
                }

                return base.GetSnapPoint(worldPoint, snapDistance);
            }

            public override Point2D GetIntersectionSnapPoint(Point2D worldPoint, Pair<Point2D> worldLine, double snapDistance)
            {
                Point2D p;
                // worldLine is intersected as a line with this bounded segment, and the crossing
                // counts only when it lies within snapDistance of the cursor.
                if (MathUtils.GetIntersectionOfLineAndSegment(worldLine, this.Segment, out p) && p.Distance(worldPoint) <= snapDistance)
                {
                    return p;
                }

                return base.GetIntersectionSnapPoint(worldPoint, worldLine, snapDistance);
            }

            internal override void AddToPath(GraphicsPath path)
            {
                // Adds world coordinates narrowed to float, with no viewport transform applied.
                path.AddLine((PointF)_startPoint, (PointF)_endPoint);
            }
            #endregion
        }

        internal sealed class ArcSegment : Segment
        {
            private readonly double _startAngle;
            private readonly double _sweepAngle;
            private readonly Point2D _startPoint;
            private readonly Point2D _endPoint;
            private readonly Vrf.Rectangle _boundingBox;
            #region c'tor
            internal ArcSegment(LwPolyline.Vertex startVertex, LwPolyline.Vertex endVertex)
            {
                _startPoint = startVertex.Location;
                _endPoint = endVertex.Location;
                double bulge = startVertex.Bulge;

                // dist is the chord length and pad is the sagitta, the arc's height over the chord
                // midpoint, since a DXF bulge equals twice the sagitta divided by the chord.
                double dist = _startPoint.Distance(_endPoint);
                double pad = Math.Abs(bulge * (dist / 2.0));
                // The radius comes from chord c and sagitta h as (h + c²/(4h))/2. For (0,0) to
                // (2,0) with bulge 1: c = 2, h = 1, Radius = (1 + 1)/2 = 1.
                Radius = (pad + dist * dist / (pad * 4)) / 2;

                Point2D mid = MathUtils.GetMidpoint(_startPoint, _endPoint);
                // The centre lies on the chord's perpendicular bisector, turned +90 degrees for a
                // positive bulge and −90 for a negative one, at a distance of Radius − pad from
                // the midpoint. For |bulge| above 1 that distance is negative, and the centre
                // lands across the chord. In the example a is 90 degrees and Radius − pad is 0, so
                // Center = (1,0).
                double a = (MathUtils.GetAngle(_startPoint, _endPoint) + 90 * bulge.Sign()).ToRadians();
                Center = new Point2D(mid.X + (Radius - pad) * Math.Cos(a),
                     mid.Y + (Radius - pad) * Math.Sin(a));

                // The start angle is the direction from the centre to the start point; in the
                // example that is from (1,0) toward (0,0).
                _startAngle = MathUtils.GetAngle(Center, _startPoint);

                // The included angle is four times the arctangent of the bulge and has the bulge's
                // sign: bulge 1 gives 180 degrees, and bulge −0.5 gives about −106.26.
                _sweepAngle = (float)MathExtensions.ToDegrees(4 * Math.Atan(bulge));

                // This is the full circle's square of side 2·Radius, the ellipse box that
                // GraphicsPath.AddArc expects.
                _boundingBox = new Vrf.Rectangle(Center.Subtract(Radius), new Size2D(Radius * 2, Radius * 2));
            }
            #endregion

            #region Properties
            public double Radius
            {
                get;
                private set;
            }

            public Point2D Center
            {
                get;
                private set;
            }

            public double StartAngle
            {
                get
                {
                    return _startAngle;
                }
            }

            public double SweepAngle
            {
                get
                {
                    return _sweepAngle;
                }
            }

            public Vrf.Rectangle BoundingBox
            {
                get
                {
                    return _boundingBox;
                }
            }
            #endregion

            #region Overrides
            public override void Render(Graphics g, IViewport viewport, Pen pen)
            {
                GraphicsExtensions.DrawArc(viewport, g, pen, Center, Radius, StartAngle, SweepAngle);
            }

            /// <summary>
            /// Uses the same priority as lines: end points first, then the nearest point on the
            /// swept part of the arc.
            /// </summary>
            public override Point2D GetSnapPoint(Point2D worldPoint, double snapDistance)
            {
                if (_startPoint.Distance(worldPoint) <= snapDistance)
                {
                    return _startPoint;
                }

                if (_endPoint.Distance(worldPoint) <= snapDistance)
                {
                    return _endPoint;
                }

                Point2D point = MathUtils.GetNearestCircularArcPoint(Center,
                                                                     Radius,
                                                                     StartAngle,
                                                                     SweepAngle,
                                                                     worldPoint);

                if (point.Exists() && worldPoint.Distance(point) <= snapDistance)
                {
                    return point;
                }

                return base.GetSnapPoint(worldPoint, snapDistance);
            }

            public override Point2D GetIntersectionSnapPoint(Point2D worldPoint, Pair<Point2D> worldLine, double snapDistance)
            {
                // The line can cross the arc at up to two points; the one nearest the cursor is
                // kept if it lies within snapDistance.
                Pair<Point2D> points = MathUtils.GetIntersectionOfCircularArcAndLine(Center,
                                                                                       Radius,
                                                                                       StartAngle,
                                                                                       SweepAngle,
                                                                                       worldLine);
                Point2D point = MathUtils.GetNearestPoint(points.ToArray(), worldPoint);
                if (point.Exists() && point.Distance(worldPoint) <= snapDistance)
                {
                    return point;
                }

                return base.GetIntersectionSnapPoint(worldPoint, worldLine, snapDistance);
            }

            internal override void AddToPath(GraphicsPath path)
            {
                // AddArc takes the bounding rectangle plus start and sweep angles in degrees, so
                // the stored values pass straight through.
                path.AddArc((RectangleF)BoundingBox, (float)StartAngle, (float)SweepAngle);
            }
            #endregion
        }
        #endregion
    }
}
