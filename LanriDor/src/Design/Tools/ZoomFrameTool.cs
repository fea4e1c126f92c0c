/*
 * Zooms the view to a rectangle dragged with the left button. MouseDrag stores the world corners
 * on each event, and DoRender draws the dashed rectangle in screen space. MouseEndDrag converts
 * the frame to screen coordinates, scales the current zoom by how often the frame fits into the
 * viewport, clamps the result to the limits given at construction and centres the frame. A
 * non-null _frameStart marks a drag in progress; ending or cancelling the drag clears it.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using Vrf;
using Vrf.Actions.Input;
using Vrf.Design;

namespace LanriDor.Design.Tools
{
    /// <summary>
    /// Zooms the view onto the frame dragged with the left button, within the panel's zoom limits.
    /// </summary>
    public sealed class ZoomFrameTool : VrfTool
    {
        private readonly double _minZoom;
        private readonly double _maxZoom;
        private Point2D? _frameStart;
        private Point2D _frameEnd;

        public ZoomFrameTool(VrfDrawing drawing, double minZoom, double maxZoom)
            : base(drawing)
        {
            _minZoom = minZoom;
            _maxZoom = maxZoom;
        }

        public override bool HitTest(Point2D worldPoint, IViewport viewport)
        {
            return true;
        }

        public override bool MouseDown(MouseInputData mouseArgs, IViewport viewport)
        {
            // Only left presses are claimed; nothing is stored until the first drag event.
            return mouseArgs.Button == MouseButtons.Left;
        }

        public override bool MouseDrag(MouseDragData mouseArgs, IViewport viewport)
        {
            if (mouseArgs.Button != MouseButtons.Left)
            {
                return false;
            }

            // Taken from InitialLocation on every drag event, so the start corner stays where the
            // press began.
            _frameStart = mouseArgs.InitialLocation;
            _frameEnd = mouseArgs.Location;
            Drawing.Refresh();
            return true;
        }

        public override bool MouseEndDrag(MouseDragData mouseArgs, IViewport viewport)
        {
            if (mouseArgs.Button != MouseButtons.Left || !_frameStart.HasValue)
            {
                return false;
            }

            var start = viewport.ToScreen(_frameStart.Value);
            var end = viewport.ToScreen(mouseArgs.Location);
            _frameStart = null;

            var coordinateSystem = viewport.CoordinateSystem as CoordinateSystem;
            double width = Math.Abs(end.X - start.X);
            double height = Math.Abs(end.Y - start.Y);
            // A frame with no width or height, or a coordinate system of another type, skips the
            // zoom but still refreshes.
            if (coordinateSystem != null && width > 0 && height > 0)
            {
                var bounds = viewport.Bounds;
                // Example: zoom 2, view 800x600, frame 200x100 pixels: ratios 4 and 6; the
                // smaller, 4, keeps the whole frame visible, giving zoom 8 before clamping.
                double zoom = coordinateSystem.Zoom * Math.Min(bounds.Width / width, bounds.Height / height);
                zoom = Math.Max(_minZoom, Math.Min(_maxZoom, zoom));

                // The world centre of the frame is put at the centre of the view.
                var center = viewport.ToWorld(new Point2D((start.X + end.X) / 2, (start.Y + end.Y) / 2));
                // Solves screenX = originX + worldX·zoom and screenY = originY − worldY·zoom for
                // the origin, with the view centre as the screen point; Y takes the opposite sign
                // because world Y grows upward.
                var origin = new Point2D(bounds.Left + bounds.Width / 2 - center.X * zoom, bounds.Top + bounds.Height / 2 + center.Y * zoom);
                Drawing.OriginZoom(coordinateSystem, origin, zoom);
            }

            Drawing.Refresh();
            return true;
        }

        public override bool MouseDragCanceled(MouseButtons mouseButton)
        {
            // Cleared for any button, but only a left-button cancel is reported as handled.
            _frameStart = null;
            Drawing.Refresh();
            return mouseButton == MouseButtons.Left;
        }

        protected override void DoRender(Graphics g, IViewport viewport)
        {
            if (!_frameStart.HasValue)
            {
                return;
            }

            var start = viewport.ToScreen(_frameStart.Value);
            var end = viewport.ToScreen(_frameEnd);
            using (var pen = new Pen(Color.Black) { DashStyle = DashStyle.Dash })
            {
                g.DrawRectangle(pen, (float)Math.Min(start.X, end.X), (float)Math.Min(start.Y, end.Y),
                                (float)Math.Abs(end.X - start.X), (float)Math.Abs(end.Y - start.Y));
            }
        }
    }
}
