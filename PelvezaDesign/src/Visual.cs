/*
 * Provides the abstract base for drawable objects that belong to a layer and take part in spatial
 * indexing. Subclasses supply bounding points and their own rendering. The base derives the
 * bounding box from those points, draws adorners after the visual, and gates snap-point lookup on
 * the drawing's snap setting. Its move and rotate hooks raise BoundingBoxChanged so that indexes
 * can react.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using Vrf.Design.Adorners;
using static Vrf.Design.Drawing;
using Vrf.Design.Indexing;
using Vrf.Design.Snaps;

namespace Vrf.Design
{
    public abstract class Visual : DrawingObject, ISpatialObject
    {
        private readonly Layer _layer;

        public abstract IEnumerable<Point2D> GetBoundingPoints();

        protected abstract void RenderVisual(Graphics g, IViewport viewport);

        protected Visual(Drawing drawing, Layer layer)
            : base(drawing)
        {
            _layer = layer;
        }

        public Layer Layer => _layer;

        public Rectangle BoundingBox
        {
            get
            {
                // Recomputed from the subclass points on every access; nothing is cached.
                var points = GetBoundingPoints();
                Point2D[] array;
                // A null or empty point set falls back to the single point Point2D.Empty, so
                // GetBounds never receives an empty array.
                if (points == null || (array = points.ToArray()).Length == 0)
                    array = new[] { Point2D.Empty };
                return array.GetBounds();
            }
        }

        public event EventHandler<EventArgs> BoundingBoxChanged;

        /// <summary>
        /// By default a visual is never hit; subclasses override this to make themselves
        /// selectable.
        /// </summary>
        public override bool HitTest(Point2D worldPoint, IViewport viewport)
        {
            return false;
        }

        public virtual void Activate()
        {

        }

        public virtual void Deactivate()
        {

        }

        public ObjectSnapPoint GetSnapPoint(Point2D worldPoint, Pair<Point2D>? worldLine, double snapDistance)
        {
            // Returns null while the drawing has snapping disabled;
            // GetSnapPointAvoidingRestrictions skips this check.
            return !Drawing.IsEnabledSnapPoint() ? null : GetSnapPointCore(worldPoint, worldLine, snapDistance);
        }

        public ObjectSnapPoint GetSnapPointAvoidingRestrictions(Point2D worldPoint, Pair<Point2D>? worldLine, double snapDistance)
        {
            return GetSnapPointCore(worldPoint, worldLine, snapDistance);
        }

        /// <summary>
        /// The default offers no snap point.
        /// </summary>
        protected virtual ObjectSnapPoint GetSnapPointCore(Point2D worldPoint, Pair<Point2D>? worldLine, double snapDistance)
        {
            return null;
        }

        /// <summary>
        /// Sealed so that every subclass renders itself first and its adorners are drawn
        /// afterwards, over it.
        /// </summary>
        protected sealed override void DoRender(Graphics g, IViewport viewport)
        {
            RenderVisual(g, viewport);
            foreach (var adorner in AdornersManager.GetAdorners(this, false))
                adorner.Render(g, viewport);
        }

        /// <summary>
        /// Overrides should call the base so BoundingBoxChanged subscribers learn the new bounds.
        /// </summary>
        protected virtual void OnMove(Size2D offset)
        {
            OnBoundsChanged();
        }

        protected virtual void OnRotate(double angle)
        {
            OnBoundsChanged();
        }

        protected void OnBoundsChanged()
        {
            BoundingBoxChanged?.Invoke(this, EventArgs.Empty);
        }
    }
}
