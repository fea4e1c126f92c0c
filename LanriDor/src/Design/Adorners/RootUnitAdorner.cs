/*
 * Draws a pin icon at a fixed on-screen pixel size over a location inside a mounting drawing,
 * recoloured as a solid silhouette in the inverse of the drawing's background colour. GetRect
 * turns the icon's pixel size into world units for the current zoom, and both hit testing and
 * drawing use that rectangle.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using Vrf;
using LanriDor.Design.Visuals;
using Vrf.Design;
using Vrf.Design.Adorners;
using Rectangle = Vrf.Rectangle;

namespace LanriDor.Design.Adorners{
    internal sealed class RootUnitAdorner : Adorner{
        public RootUnitAdorner(
            MountingDrawing drawing, Func<IViewport, Point2D> getLocation) :
            base(drawing, AdornerKeys.RootUnit, getLocation, () => true){
        }

        /// <summary>
        /// The base drawing is narrowed to MountingDrawing to reach SystemPart's background colour.
        /// </summary>
        private MountingDrawing Drawing => (MountingDrawing) base.Drawing;

        public override bool HitTest(Point2D worldPoint, IViewport viewport){
            Point2D p = worldPoint;
            return GetRect(viewport).Contains(p);
        }

        public static Size IconSize => _icon.Size;

        /// <summary>
        /// One icon image is shared by all instances and by IconSize.
        /// </summary>
        private static readonly Image _icon = TImages.PinIcon;

        protected override void RenderCore(Graphics g, IViewport viewport){
            if (_icon == null) return;
            Color bkColor = Drawing.SystemPart.BackgroundColor.Inverse();
            // The colour components are scaled to the 0–1 range that ColorMatrix works in.
            float r = bkColor.R/255f;
            float gg = bkColor.G/255f;
            float b = bkColor.B/255f;
            using (var attrs = new ImageAttributes()){
                // The zeroed colour rows drop the icon's own colours. The alpha row keeps its
                // transparency, and the last row adds r, gg and b, so every pixel becomes bkColor
                // with its original alpha.
                var colorMatrix = new ColorMatrix(new[]{
                    new float[]{0, 0, 0, 0, 0},
                    new float[]{0, 0, 0, 0, 0},
                    new float[]{0, 0, 0, 0, 0},
                    new float[]{0, 0, 0, 1, 0},
                    new float[]{r, gg, b, 0, 1},
                });
                attrs.SetColorMatrix(colorMatrix);
                GraphicsUnit unit = GraphicsUnit.Pixel;
                // The whole icon in pixel units is the source area that is mapped onto the
                // destination rectangle.
                var bounds = _icon.GetBounds(ref unit);
                g.DrawImage(_icon, (System.Drawing.Rectangle) Vrf.ViewportExtensions.ToScreen(viewport, GetRect(viewport)),
                    bounds.X, bounds.Y, bounds.Width, bounds.Height, unit, attrs);
            }
        }


        /// <summary>
        /// The icon's pixel size is divided by the screen-per-world scale so that it stays the same
        /// size on screen at any zoom. For example, a 16-pixel icon at scale 2 spans 8 world units
        /// and is centred on the location.
        /// </summary>
        private Rectangle GetRect(IViewport viewport){
            Point2D location = base.GetLocation(viewport);
            double scale = viewport.ToScreen(1d);
            return new Rectangle(location.X - _icon.Width/2d/scale, location.Y - _icon.Height/2d/scale,
                _icon.Width/scale, _icon.Height/scale);
        }
    }
}
