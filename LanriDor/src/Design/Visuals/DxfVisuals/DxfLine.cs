/*
 * Turns a DXF line entity into a drawing visual. The constructor converts the model's start and
 * end into 2D points held in readonly fields. Rendering, bounding points and snapping all read
 * those fields.
 */
using System.Collections.Generic;
using System.Drawing;
using Vrf;
using Vrf.Design;
using LayerRecord = Vrf.Dxf.Tables.LayerRecord;
using Line = Vrf.Dxf.Entities.Line;
using System.Reflection;

namespace LanriDor.Design.Visuals.DxfVisuals
{
    /// <summary>
    /// A DXF line visual whose end points are fixed when it is built, then used for rendering,
    /// bounds and snapping.
    /// </summary>
    internal sealed class DxfLine : DxfVisual<Line>
    {
        private readonly Point2D _startPoint;
        private readonly Point2D _endPoint;

        public DxfLine(MountingDrawing drawing, DxfLayer layer, Line model)
            : base(drawing, layer, model)
        {
            _startPoint = (Point2D)Model.Start;
            _endPoint = (Point2D)Model.End;
        }

        /// <summary>
        /// These end points are public properties because the snap points look them up by name
        /// through reflection. If they are renamed, GetProperty returns null for them.
        /// </summary>
        public Point2D StartPoint
        {
            get { return _startPoint; }
        }

        public Point2D EndPoint
        {
            get { return _endPoint; }
        }

        /// <summary>
        /// Snap priority is: crossing with the guide line, then start point, then end point, then
        /// the nearest point on the segment. Each must lie within snapDistance of the cursor.
        /// </summary>
        protected override Vrf.Design.Snaps.ObjectSnapPoint GetSnapPointCore (
            Point2D worldPoint,
            Pair<Point2D>? worldLine,
            double snapDistance)
        {
            var line = new Pair<Point2D> (StartPoint, EndPoint);

            Point2D intersectionPoint, projectionPoint;

            // The crossing is found with the whole guide line, but it only counts if it lies
            // within snapDistance of the cursor. Without a guide line this step is skipped.
            if (worldLine.HasValue && MathUtils.GetIntersectionOfLineAndSegment (worldLine.Value, line, out intersectionPoint)
                && intersectionPoint.Distance (worldPoint) <= snapDistance)
            {
                return new Vrf.Design.Snaps.ObjectIntersectionSnapPoint (Drawing, intersectionPoint, this, null);
            }

            // Start is tested before end, so when both qualify the start wins. For example, start
            // (0,0), end (1,0), cursor (0.6,0) and snapDistance 1 snap to the start.
            if (_startPoint.Distance (worldPoint) <= snapDistance)
                return new Vrf.Design.Snaps.ObjectSnapPoint (Drawing, _startPoint, this, GetType ().GetProperty ("StartPoint"));

            if (_endPoint.Distance (worldPoint) <= snapDistance)
                return new Vrf.Design.Snaps.ObjectSnapPoint (Drawing, _endPoint, this, GetType ().GetProperty ("EndPoint"));

            // Used only when the projection helper reports success. Otherwise the base class
            // decides.
            if (MathUtils.GetProjectionOnSegment (worldPoint, line, out projectionPoint) && projectionPoint.Distance (worldPoint) <= snapDistance)
                return new Vrf.Design.Snaps.ObjectSnapPoint (Drawing, projectionPoint, this, null);

            return base.GetSnapPointCore (worldPoint, worldLine, snapDistance);
        }

        public override IEnumerable<Point2D> GetBoundingPoints ()
        {
            yield return StartPoint;
            yield return EndPoint;
        }

        protected override void DoRender (Graphics g, IViewport viewport, LayerRecord layer, DxfStyle blockStyle)
        {
            // The render mode flag goes to the base pen lookup.
            var pen = GetPen (layer, blockStyle, viewport.IsSlowRenderMode);

            GraphicsExtensions.DrawLine (viewport, g, pen, _startPoint, _endPoint);
        }
    }
}
