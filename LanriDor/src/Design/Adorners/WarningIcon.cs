/*
 * Draws a warning or error icon at a fixed on-screen pixel size next to its owner. The icon is
 * offset from the owner's location according to whether the owner is a mounting-circle or
 * principle-circle visual. The image is chosen lazily from IconType, and the same rectangle serves
 * for hit testing and drawing.
 */
using System;
using System.Drawing;
using Vrf.Design;
using Vrf.Design.Adorners;
using Vrf;
using LanriDor.Design.Visuals.Mounting;
using LanriDor.Design.Visuals.Principle;
using Rectangle = Vrf.Rectangle;

namespace LanriDor.Design.Adorners {
    internal sealed class WarningIcon : Adorner{
        private readonly IconType _iconType;
        /// <summary>
        /// This field caches the image chosen from _iconType on first use.
        /// </summary>
        private Image _icon;

        public WarningIcon(Drawing drawing, Func<IViewport, Point2D> getLocation, IconType iconType)
            : base(drawing, AdornerKeys.WarningIcon, getLocation, () => true){
            _iconType = iconType;
        }

        public override bool HitTest(Point2D worldPoint, IViewport viewport){
            Point2D p = worldPoint;
            return GetRect(viewport).Contains(p);
        }

        protected override void RenderCore(Graphics g, IViewport viewport){
            // The whole image is stretched into the screen-space rectangle from GetRect.
            g.DrawImage(Icon, (RectangleF) Vrf.ViewportExtensions.ToScreen(viewport, GetRect(viewport)));
        }

        private Rectangle GetRect(IViewport viewport){
            Point2D location = base.GetLocation(viewport);
            double scale = viewport.ToScreen(1);
            // A mounting-circle owner's radius is treated as screen pixels and converted to world
            // units before it is added to the location.
            var mountingVisual = Owner as IMountingCircleVisual;
            if (mountingVisual != null){
                location = location.Add(viewport.ToWorld(mountingVisual.Radius));
            }
            var principleVisual = Owner as IPrincipleCircleVisual;
            if (principleVisual != null){
                // A principle-circle owner's offset is half its radius plus a third of the icon
                // width in world units, which pushes the icon further out.
                location = location.Add(principleVisual.Radius/2).Add(Icon.Width/3d/scale);
            }
            // The rectangle is centred on the shifted location, and its size is the icon's pixel
            // size divided by the zoom scale, so the icon keeps its screen size.
            return new Rectangle(location.X - Icon.Width/2d/scale, location.Y - Icon.Height/2d/scale,
                Icon.Width/scale, Icon.Height/scale);
        }

        private Image Icon{
            get{
                if (_icon == null){
                    // Only WarningWithResolver gets its own image. Warning and any other value
                    // fall through to the Error image.
                    switch (_iconType){
                        case IconType.WarningWithResolver:
                            _icon = TImages.WarningWithResolver;
                            break;
                        default:
                            _icon = TImages.Error;
                            break;
                    }
                }
                return _icon;
            }
        }

        public enum IconType{
            Warning,
            WarningWithResolver
        }
    }
}
