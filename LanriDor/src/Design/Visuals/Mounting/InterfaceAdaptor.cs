/*
 * Draws an interface adaptor as a rotated rectangle with a broken circle at its centre and its
 * model name beneath. It is green when it has control-wire connections and red otherwise. The view
 * model's width and height are divided by the system-part scale into a box centred on the origin.
 * RefreshBounds computes that box at construction and again on each scale change, which the
 * adaptor only hears about between Activate and Deactivate. GetWorldPoints moves the box to the
 * item's location and may enlarge it to a minimum on-screen size, and RenderVisual rotates the
 * screen points about the location before filling and outlining them.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;
using LanriDor.Design.Tools;
using LanriDor.Design.Tools.Mounting;
using Vrf;
using Vrf.Core;
using Vrf.Design;
using Vrf.Design.Snaps;
using Vrf.Persistence;
using Vrf.Presentation.ViewModels;
using Vrf.Presentation.ViewModels.Mounting;
using Rectangle = Vrf.Rectangle;

namespace LanriDor.Design.Visuals.Mounting
{
    [Tool(typeof(RotatableItemTool<InterfaceAdaptor, InterfaceAdaptorViewModel>))]
    [SplitTool(typeof(RotatableItemTool<InterfaceAdaptor, InterfaceAdaptorViewModel>))]
    internal sealed class InterfaceAdaptor : RotatableItem, IWarningsOwner
    {
        private Size2D _size;
        private Rectangle _bounds;

        public InterfaceAdaptor(MountingDrawing drawing, Drawing.Layer layer, InterfaceAdaptorViewModel viewModel)
            : base(drawing, layer, viewModel)
        {
            RefreshBounds();
        }

        private MountingDrawing Drawing
        {
            get { return (MountingDrawing)base.Drawing; }
        }

        #region Visual Overrides

        /// <summary>
        /// The box is relative to the item's location, centred on the origin, not placed in world
        /// coordinates.
        /// </summary>
        public override Rectangle Bounds
        {
            get { return _bounds; }
        }

        protected internal override Color Color
        {
            get
            {
                if (Highlighted)
                {
                    return HighlightedColor;
                }

                return ViewModel.HasControlWiresConnections ? Color.Green : Color.Red;
            }
        }

        public override void Activate()
        {
            base.Activate();
            
            // The subscription here is paired with the unsubscription in Deactivate, so the
            // handler stays attached only while the adaptor is active.
            Drawing.SystemPart.ScaleChanged += ScaleChanged;
        }

        public override void Deactivate()
        {
            base.Deactivate();

            Drawing.SystemPart.ScaleChanged -= ScaleChanged;
        }

        internal InterfaceAdaptorViewModel ViewModel
        {
            get { return (InterfaceAdaptorViewModel) base.ViewModel; }
        }
        #endregion

        protected override void RenderVisual(Graphics g, IViewport viewport)
        {
            var pos = viewport.ToScreen(ViewModel.Location);
            var sp = GetScreenPoints(viewport);
            // Rotates the shape's screen points about the item's screen position by the view
            // model's rotation.
            var p = MathUtils.RotatePoints(pos, sp, ViewModel.Rotation);

            // draws IAdaptor shape
            using (Pen pen = new Pen(Color, 2))
            {
                // inner disc
                RectangleF innerRect = new RectangleF((PointF)MathExtensions.Add(pos, -2.5, -2.5), new SizeF(5, 5));
                // A mostly opaque white fill (alpha 200) masks what lies beneath before the symbol
                // and outline are drawn. innerRect, the 5×5 px square centred on the location,
                // bounds the arcs below.
                using (var bgBrush = new SolidBrush(Color.FromArgb(200, Color.White)))
                {
                    g.FillPolygon(bgBrush, p.Select(point => (PointF) point).ToArray());
                }
                // outer arcs
                var angle = 70;
                // Four 70° arcs start 90° apart (10, 100, 190 and 280), which leaves 20° gaps and
                // forms a broken circle.
                g.DrawArc(pen, innerRect, 10, angle);
                g.DrawArc(pen, innerRect, 100, angle);
                g.DrawArc(pen, innerRect, 190, angle);
                g.DrawArc(pen, innerRect, 280, angle);
            }

            // Inset alignment keeps the outline inside the polygon, and a selected adaptor gets a
            // 2 px line instead of 1.5 px.
            using (var pen = new Pen(Color, ViewModel.Selected ? 2 : 1.5f) { Alignment = PenAlignment.Inset })
            {
                DrawClosedLines(g, pen, p);
            }

            base.RenderVisual(g, viewport);

            var screenBounds = GetScreenBounds(viewport);
            double fieldDistance = viewport.ToScreen(0.1/Drawing.SystemPart.Scale);
            // The anchor is the bottom centre of the screen bounds; with Near line alignment, the
            // model name hangs below the shape.
            Point2D textLoc = new Vrf.Point2D(screenBounds.X + (screenBounds.Width / 2), screenBounds.Y + screenBounds.Height);
            var format = new StringFormat
                             {
                                 Alignment = StringAlignment.Center,
                                 LineAlignment = StringAlignment.Near,
                             };

            using (var backgroundBrush = new SolidBrush(Color.FromArgb(127, 255, 255, 255)))
            {
                GraphicsExtensions.DrawTextInScreen(viewport, g, textLoc, ViewModel.ModelName,
                    new SolidBrush(Color),
                    fieldDistance, format, backgroundBrush, 9, 36);
            }
        }

        /// <summary>
        /// With location (100,50) and bounds (-2,-1,4,2), this gives (98,49,4,2). If the minimum
        /// size is on and the proportional size is 6×3, the width grows to 6 and X becomes 97, so
        /// the box stays centred. Each axis is checked on its own.
        /// </summary>
        protected override Point2D[] GetWorldPoints(IViewport viewport)
        {
            var bounds = Bounds;
            bounds.Location = MathExtensions.Add(ViewModel.Location, bounds.Location);

            if (Drawing.System.UnitsMinSizeEnabled)
            {
                var size = MathUtils.ScaleRectProportionally(viewport.ToWorld(25d), bounds.Width, bounds.Height);

                if (bounds.Width < size.Width)
                {
                    bounds.Width = size.Width;
                    bounds.X = ViewModel.Location.X - size.Width*0.5;
                }
                if (bounds.Height < size.Height)
                {
                    bounds.Height = size.Height;
                    bounds.Y = ViewModel.Location.Y - size.Height*0.5;
                }
            }

            return bounds.Corners;
        }

        /// <summary>
        /// For example, a width of 400 at scale 100 gives a size of 4 and a left edge of -2, so the
        /// box is centred on the item's location.
        /// </summary>
        private void RefreshBounds()
        {
            var scale = Drawing.SystemPart.Scale;
            _size = new Size2D(ViewModel.Width/scale, ViewModel.Height/scale);
            
            var location = new Point2D(-ViewModel.Width/2/scale, -ViewModel.Height/2/scale);
            _bounds = new Rectangle(location, _size);
        }

        private void ScaleChanged(object s, ValueChangedEventArgs<double> e)
        {
            // The bounds are recomputed before the change is announced, so listeners read the new
            // size.
            RefreshBounds();
            OnBoundsChanged();
        }
    }
}
