/*
 * Draws an adorner whose position and visibility come from delegates given at construction, so
 * both are re-evaluated on every use rather than stored. Rendering is skipped while Visible is
 * false, and hit tests always miss.
 */
using System;
using System.Drawing;

namespace Vrf.Design.Adorners
{
    public abstract class Adorner : Drawing.DrawingObject
    {
        private readonly Func<IViewport, Point2D> _getLocation;
        private readonly Func<Boolean> _getVisibility;

        protected Adorner(Drawing drawing,
            Object key,
            Func<IViewport, Point2D> getLocation,
            Func<Boolean> getVisibility)
            : base(drawing)
        {
            if (drawing == null) { throw new ArgumentNullException("drawing"); }
            if (key == null) { throw new ArgumentNullException("key"); }

            Key = key;
            _getLocation = getLocation;
            _getVisibility = getVisibility;
        }

        /// <summary>
        /// Invokes the visibility delegate on every read; the constructor does not check
        /// getVisibility, so it must be non-null before this is read.
        /// </summary>
        public Boolean Visible { get { return _getVisibility(); } }

        /// <summary>
        /// Set by AdornersManager when the adorner is added to a visual.
        /// </summary>
        public Visual Owner { get; internal set; }

        public Object Key { get; private set; }

        protected Point2D GetLocation(IViewport viewport)
        {
            return _getLocation(viewport);
        }

        public override Boolean HitTest(Point2D worldPoint, IViewport viewport)
        {
            return false;
        }

        protected abstract void RenderCore(Graphics g, IViewport viewport);

        /// <summary>
        /// Sealed so subclasses cannot bypass the Visible check; they draw in RenderCore instead.
        /// </summary>
        protected sealed override void DoRender(Graphics g, IViewport viewport)
        {
            if (Visible) { RenderCore(g, viewport); }
        }
    }
}
