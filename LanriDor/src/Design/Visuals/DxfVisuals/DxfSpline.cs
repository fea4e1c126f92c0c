/*
 * Samples a DXF spline into a list of points once, in the constructor, and draws the list as
 * connected short lines. The same sample list also serves as the bounding points.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using Vrf;
using Vrf.Dxf;
using Vrf.Dxf.Entities;
using Vrf.Dxf.Tables;

namespace LanriDor.Design.Visuals.DxfVisuals
{
    internal sealed class DxfSpline : DxfVisual<Spline>
    {
        #region Fields
        private readonly List<Point2D> _points;
        #endregion

        #region c'tor
        public DxfSpline(MountingDrawing drawing, DxfLayer layer, Spline model)
            : base(drawing, layer, model)
        {
            // Sets the parameter step: the last knot divided by 50 per control point. For example,
            // a last knot of 1 with 4 control points gives 1/200 = 0.005.
            var precision = Model.Knots.Last() / (Model.ControlPoints.Count * 50);
            _points = MathUtils.Spline.ComputePoints(precision, Model.Knots, Model.GetControlPoints(), Model.Degree).ToList();
        }
        #endregion

        #region Properties
        public IEnumerable<Point2D> Points
        {
            get
            {
                return _points;
            }
        }
        #endregion

        #region Overrides
        public override IEnumerable<Point2D> GetBoundingPoints()
        {
            return _points;
        }

        protected override void DoRender(Graphics g, IViewport viewport, LayerRecord layer, DxfStyle blockStyle)
        {
            var pen = GetPen(layer, blockStyle);

            // previousPoint is kept in screen coordinates, and First() needs at least one sample.
            Point2D previousPoint = viewport.ToScreen(_points.First());
            foreach (var currentPoint in _points)
            {
                if (previousPoint == currentPoint) continue;

                var s = viewport.ToScreen(currentPoint);
                // Steps shorter than 0.01 screen units draw nothing, yet previousPoint still
                // advances to s.
                if (Math.Abs(previousPoint.Distance(s)) > 0.01)
                {
                    g.DrawLine(pen, (PointF)previousPoint, (PointF)s);
                }
                previousPoint = s;
            }
        }
        #endregion
    }
}
