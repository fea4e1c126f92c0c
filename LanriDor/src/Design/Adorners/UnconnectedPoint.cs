/*
 * Marks a point with four red arcs that are 70° long and separated by 20° gaps. The radius is read
 * in world units, or in screen pixels when the point belongs to a mounting drawing.
 */
using System;
using System.Drawing;
using Vrf.Design;
using Vrf.Design.Adorners;
using Vrf;

namespace LanriDor.Design.Adorners {
    sealed class UnconnectedPoint : Adorner{
        public UnconnectedPoint(Drawing drawing, AdornerKeys key, Func<IViewport, Point2D> getLocation, bool isMounting, Func<bool> getVisibility)
            : base(drawing, key, getLocation, getVisibility){
            // IsMounting decides how Radius is read when drawing.
            IsMounting = isMounting;
        }

        protected override void RenderCore(Graphics g, IViewport viewport){
            using (Pen pen = new Pen(Color.Red, 3)){
                double scale = viewport.ToScreen(1);
                // In mounting mode Radius is taken as pixels. For example, Radius 6 at scale 3
                // becomes 2 world units, which draw 6 pixels wide.
                double radius = IsMounting ? Radius/scale : Radius;
                Point2D location = GetLocation(viewport);
                // The arcs start at 10, 100, 190 and 280 degrees and each spans 70, which leaves
                // four 20° gaps.
                GraphicsExtensions.DrawArc(viewport, g, pen, location, radius, 10, 70);
                GraphicsExtensions.DrawArc(viewport, g, pen, location, radius, 100, 70);
                GraphicsExtensions.DrawArc(viewport, g, pen, location, radius, 190, 70);
                GraphicsExtensions.DrawArc(viewport, g, pen, location, radius, 280, 70);
            }
        }

        /// <summary>
        /// Radius starts at 0 and must be set by the creator, or the arcs have no size.
        /// </summary>
        internal double Radius { get; set; }
        internal bool IsMounting { get; set; }
    }
}
