/*
 * Draws an unbounded construction line from an XLine entity. The constructor reduces the entity's
 * direction to a vector rebuilt from its angle alone. Rendering draws two segments from the start
 * point in opposite directions, long enough to cross the visible area. Only the start point is
 * reported for bounds.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using Vrf;
using Vrf.Design;
using Vrf.Dxf.Entities;
using Vrf.Dxf.Tables;

namespace LanriDor.Design.Visuals.DxfVisuals
{
    internal sealed class DxfXline : DxfVisual<XLine>
    {
        private readonly PointF _startPoint;
        private readonly VectorF _endVector;

        public DxfXline(MountingDrawing drawing, DxfLayer layer, XLine model)
            : base(drawing, layer, model)
        {
            _startPoint = Model.StartPoint;
            var endPoint = _startPoint.Add(Model.DirectionVerctor);
            var angle = MathUtils.GetAngle(_startPoint, endPoint);
            // Going through the angle drops the magnitude of DirectionVerctor, so directions (3,4)
            // and (30,40) give the same _endVector.
            _endVector = VectorF.FromAngle(angle);              
        }

        public override IEnumerable<Point2D> GetBoundingPoints()
        {
            // Only the anchor point is reported, so the endless line never stretches the drawing's
            // extents.
            yield return _startPoint;
        }

        protected override void DoRender(Graphics g, IViewport viewport, LayerRecord layer, DxfStyle blockStyle)
        {

            var pen = GetPen(layer, blockStyle);
            // Twice the larger side of the visible clip area, taken to world units, gives each half
            // a length meant to reach past the visible area, so it looks unbounded.
            var length = (float)viewport.ToWorld(Math.Max(g.VisibleClipBounds.Width, g.VisibleClipBounds.Height) * 2);
            var forward = (PointF)(_endVector * length);
            // The backward segment uses the same vector negated, so the two halves meet at the
            // start point and form one continuous line.
            var backward = (PointF)(_endVector * -length);
            viewport.DrawLine(g, pen, _startPoint, new PointF(_startPoint.X + forward.X, _startPoint.Y + forward.Y));
            viewport.DrawLine(g, pen, _startPoint, new PointF(_startPoint.X + backward.X, _startPoint.Y + backward.Y));
        }
    }
}
