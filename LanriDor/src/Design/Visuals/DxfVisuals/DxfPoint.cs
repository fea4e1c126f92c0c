/*
 * Renders a DXF point as a marker whose look comes from the document's PointDrawMode, captured
 * once in the constructor. The shape bits, isolated by masking with WithShape, choose the base
 * marker, and the WithCircle and WithSquare flags add outlines on top of it. A 10×10 rectangle
 * centred on the location sizes both the bounding corners and the marker offsets.
 */
using System.Collections.Generic;
using System.Drawing;
using Vrf;
using Vrf.Design;
using Vrf.Design.Snaps;
using Vrf.Dxf;
using Vrf.Dxf.Entities;
using Vrf.Dxf.Header;
using Vrf.Dxf.Tables;
using Point = Vrf.Dxf.Entities.Point;
using Rectangle = Vrf.Rectangle;

namespace LanriDor.Design.Visuals.DxfVisuals
{
    internal sealed class DxfPoint : DxfVisual<Point>
    {
        #region Fields

        private readonly Point2D _location;
        /// <summary>
        /// Copied from the document at construction, so a later change to the document's mode is
        /// not seen by this visual.
        /// </summary>
        private readonly PointDrawMode _drawingMode;

        #endregion

        #region  Constructors

        public DxfPoint(MountingDrawing drawing, DxfLayer layer, Point model) : base(drawing, layer, model)
        {
            this._location = (Point2D)Model.Location;
            this._drawingMode = Layer.DxfDocument.PointDrawMode;
        }

        #endregion

        #region Methods

        public override IEnumerable<Point2D> GetBoundingPoints()
        {
            // A Default shape reports only the location; every other shape reports the corners of
            // CreateRect, 5 units either side of the point.
            switch (_drawingMode & PointDrawMode.WithShape)
            {
                case PointDrawMode.Default:
                    return new[] { _location };
                default:
                    return CreateRect().GetCorners();
            }
        }

        protected override ObjectSnapPoint GetSnapPointCore(Point2D worldPoint, Pair<Point2D>? worldLine, double snapDistance)
        {
            // Within snapDistance (inclusive) the location is the snap target; otherwise the base
            // class decides.
            return _location.Distance(worldPoint) <= snapDistance
                       ? new ObjectSnapPoint(Drawing, _location, this)
                       : base.GetSnapPointCore(worldPoint, worldLine, snapDistance);
        }

        protected override void DoRender(Graphics g, IViewport viewport, LayerRecord layer, DxfStyle blockStyle)
        {
            Pen pen = GetPen(layer, blockStyle, false);
            Rectangle rect = CreateRect();

            switch (_drawingMode & PointDrawMode.WithShape)
            {
                case PointDrawMode.Default:
                    viewport.FillFixedCircle(g, new SolidBrush(pen.Color), _location, 1);
                    break;
                case PointDrawMode.Cross:
                    // Cross arms extend Width + 4 = 14 each way, so each line spans 28.
                    viewport.DrawFixedLine(g, pen, _location, -(rect.Width + 4), 0, (rect.Width + 4) * 2, 0);
                    viewport.DrawFixedLine(g, pen, _location, 0, -(rect.Height + 4), 0, (rect.Height + 4) * 2);
                    break;
                case PointDrawMode.Diagonal:
                    viewport.DrawFixedLine(g, pen, _location, -rect.Width, -rect.Height, rect.Width * 2, rect.Height * 2);
                    viewport.DrawFixedLine(g, pen, _location, -rect.Width, rect.Height, rect.Width * 2, -rect.Height * 2);
                    break;
                case PointDrawMode.Dot:
                    viewport.DrawFixedLine(g, pen, _location, 0, 0, 0, -rect.Height);    
                    break;
            }

            // Circle and square are tested outside the switch, so they combine with any shape,
            // even one the switch does not match.
            if ((_drawingMode & PointDrawMode.WithCircle) == PointDrawMode.WithCircle)
            {
                viewport.DrawFixedCircle(g, pen, _location, rect.Width);
            }

            if ((_drawingMode & PointDrawMode.WithSquare) == PointDrawMode.WithSquare)
            {
                // The square is built in screen coordinates: 20×20, centred on the projected
                // location.
                Point2D screenPoint = viewport.ToScreen(_location);
                viewport.DrawFixedRectangle(g, pen,
                    new Rectangle(screenPoint.X - rect.Width, screenPoint.Y - rect.Height, rect.Width * 2, rect.Height * 2));
            }

        }

        private Rectangle CreateRect()
        {
            // The origin is offset by 5 so that the location is the centre.
            return new Rectangle(_location.X - 5, _location.Y - 5, 10, 10);
        }

        #endregion
    }
}
