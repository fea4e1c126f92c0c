/*
 * Base visual for an interface adaptor model that can be moved. Subclasses supply only Bounds, in
 * world units. Hit testing and the bounding points are both worked out from Bounds, so they always
 * agree with it.
 */
using System;
using System.Collections.Generic;

using Vrf;
using Vrf.Core;
using Vrf.Design;

namespace LanriDor.Design.Visuals
{
    internal abstract class InterfaceAdapter : VrfItem<InterfaceAdaptorModel>, IMovable
    {
        protected InterfaceAdapter(VrfDrawing drawing, Vrf.Design.Drawing.Layer layer, InterfaceAdaptorModel model)
            : base(drawing, layer, model)
        {
        }

        public abstract Rectangle Bounds
        {
            get;
        }

        public override bool HitTest(Point2D worldPoint, IViewport viewport)
        {
            // The viewport is not used here, so the clickable area is exactly the rectangle.
            // Unlike screen-sized hit radii, it shrinks on screen when zoomed out.
            return Bounds.Contains(worldPoint);
        }

        public override IEnumerable<Point2D> GetBoundingPoints()
        {
            // Bounds is read again on each call, so the corners follow any change to it.
            return Bounds.GetCorners();
        }

        /// <summary>
        /// Highlighting overrides the status colours; otherwise red means no control wire is
        /// connected and green means at least one is.
        /// </summary>
        protected internal System.Drawing.Color Color
        {
            get
            {
                if (Highlighted)
                    return HighlightedColor;

                if (!Model.HasControlWiresConnections())
                    return System.Drawing.Color.Red;

                return System.Drawing.Color.Green;
            }
        }
    }
}
