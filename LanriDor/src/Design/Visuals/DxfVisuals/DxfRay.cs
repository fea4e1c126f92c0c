/*
 * Draws a DXF ray as a segment from its start point along a fixed direction, long enough to cross
 * the visible area. Only the start point is reported for bounds.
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
    internal sealed class DxfRay : DxfVisual<Ray>
    {
        #region Fields

        private readonly Point2D _startPoint;
        private readonly Vector2D _endVector;

        #endregion

        #region Constructors

        public DxfRay(MountingDrawing drawing, DxfLayer layer, Ray model) : base(drawing, layer, model)
        {
            _startPoint = (Point2D)Model.Start;
            // End is added to Start before taking the angle, so End is read as a direction offset
            // from the start; the vector is then built from that angle alone.
            double angle = MathUtils.GetAngle(_startPoint, (Point2D)Model.Start.Add(Model.End));
            _endVector = Vector2D.FromAngle(angle);
        }
        #endregion

        #region Methods

        public override IEnumerable<Point2D> GetBoundingPoints()
        {
            // The unbounded side adds no bounding point.
            yield return _startPoint;
        }

        protected override void DoRender(Graphics g, IViewport viewport, LayerRecord layer, DxfStyle blockStyle)
        {
            Pen pen = GetPen(layer, blockStyle, false);
            // The length is twice the larger side of the visible clip bounds, taken to world units,
            // so on screen the line acts as unbounded.
            double length = viewport.ToWorld(Math.Max(g.VisibleClipBounds.Width * 2, g.VisibleClipBounds.Height * 2));
            viewport.DrawLine(g, pen, _startPoint, _startPoint + _endVector * length);
        }
        #endregion
    }
}
