/*
 * Turns any DXF entity implementing IPolyline into one ordered list of 2D points used for bounds,
 * snapping and drawing. For closed polylines the constructor appends the first point again, so the
 * closing edge is part of the chain. Snapping scans every segment between consecutive distinct
 * points, then picks, in fixed priority, an intersection with the given line, the nearest vertex,
 * or the nearest point on a segment, each only within snapDistance.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using Vrf;
using Vrf.Design;
using Vrf.Design.Snaps;
using Vrf.Dxf.Entities;
using Vrf.Dxf.Tables;

namespace LanriDor.Design.Visuals.DxfVisuals
{
    internal sealed class DxfPolyline<TPolyline> : DxfVisual<TPolyline> where TPolyline : Entity, IPolyline
    {
        #region Fields

        private readonly List<Point2D> _vertices;

        #endregion

        #region Constructors

        public DxfPolyline(MountingDrawing drawing, DxfLayer layer, TPolyline model) : base(drawing, layer, model)
        {
            var list = new List<IVertex>();
            // For curve-fit polylines only the spline frame control points are kept, when there are
            // any (otherwise all vertices are used), so the frame
            // is drawn rather than the fitted curve.
            list.AddRange((IEnumerable<IVertex>)
                          (Model.Type.HasFlag(PolylineType.Curve)
                               ? Model.Where(vertex => vertex.Flag.HasFlag(VertexFlag.SplineFrame))
                               : Model));
            if (list.Count == 0) list.AddRange((IEnumerable<IVertex>)Model);
            if (Model.Type.HasFlag(PolylineType.Closed)) list.Add(list[0]);
            _vertices = list.ConvertAll(vertex => (Point2D)vertex.Location);
        }
        #endregion

        #region Properties

        public IEnumerable<Point2D> Vertices
        {
            get { return _vertices; }
        }

        #endregion

        #region Methods

        public override IEnumerable<Point2D> GetBoundingPoints()
        {
            return Vertices;
        }

        protected override ObjectSnapPoint GetSnapPointCore(Point2D worldPoint, Pair<Point2D>? worldLine, double snapDistance)
        {
            double minDistance = double.MaxValue;
            double minIntersectDistance = double.MaxValue;
            Point2D minPoint = Point2D.Empty;
            Point2D intersectPoint = Point2D.Empty;
            // Starting previousVertex at the first vertex makes the first loop pass compare that
            // vertex with itself, so it is skipped; repeated points are skipped the same way, and
            // previousVertex only moves on to a new point.
            Point2D previousVertex = Vertices.First();

            foreach (var vertex in Vertices)
            {
                if (!MathUtils.Equals(previousVertex, vertex))
                {
                    var segment = new Pair<Point2D>(vertex, previousVertex);
                    Point2D projectionPoint, intersection;

                    // The intersection is kept only when the optional worldLine is given and meets
                    // this segment closer to worldPoint than any earlier one.
                    if (worldLine != null && MathUtils.GetIntersectionOfLineAndSegment(worldLine.Value, segment, out intersection) && intersection.Distance(worldPoint) < minIntersectDistance)
                    {
                        minIntersectDistance = intersection.Distance(worldPoint);
                        intersectPoint = intersection;
                    }

                    // Tracks the nearest projection of worldPoint that GetProjectionOnSegment
                    // reports as found.
                    if (MathUtils.GetProjectionOnSegment(worldPoint, segment, out projectionPoint) && projectionPoint.Distance(worldPoint) < minDistance)
                    {
                        minDistance = projectionPoint.Distance(worldPoint);
                        minPoint = projectionPoint;
                    }

                    previousVertex = vertex;
                }
            }

            // Intersections win over vertices and vertices over segment points: with snapDistance
            // 5, a vertex 4 away beats a segment point 1 away. Unset distances stay at
            // double.MaxValue and so never pass.
            if (minIntersectDistance <= snapDistance) return new ObjectIntersectionSnapPoint(Drawing, intersectPoint, this);

            var nearestVertex = Vertices.Select(vertex => new { Distance = vertex.Distance(worldPoint), Location = vertex })
                .OrderBy(vertex => vertex.Distance).First();

            if (nearestVertex.Distance <= snapDistance)
            {
                return new ObjectSnapPoint(Drawing, nearestVertex.Location, this);
            }

            if (minDistance <= snapDistance)
            {
                return new ObjectSnapPoint(Drawing, minPoint, this);
            }

            return base.GetSnapPointCore(worldPoint, worldLine, snapDistance);
        }

        protected override void DoRender(Graphics g, IViewport viewport, LayerRecord layer, DxfStyle blockStyle)
        {
            Pen pen = GetPen(layer, blockStyle, false);

            // Aggregate draws each consecutive pair, so n points give n-1 lines; for a closed
            // polyline the last line returns to the start.
            _vertices.Aggregate((vertex1, vertex2) =>
                                    {
                                        viewport.DrawLine(g, pen, vertex1, vertex2);
                                        return vertex2;
                                    });
        }

        #endregion
    }
}
