/*
 * Draws a circle crossed by an X as a valve marker. Location, size and visibility come from
 * delegates, and the line weight follows the owning SystemVisual's selection state.
 */
using System;
using System.Drawing;
using Vrf;
using LanriDor.Design.Visuals;
using Vrf.Core;
using Vrf.Design;
using Vrf.Design.Adorners;

namespace LanriDor.Design.Adorners {
    internal sealed class RapValve : Adorner{
        public RapValve(Drawing drawing, Func<IViewport, Point2D> getLocation,
            Func<double> getSize, Func<bool> getVisibility)
            : base(drawing, AdornerKeys.RapValve, getLocation, getVisibility){
            _getSize = getSize;
        }

        /// <summary>
        /// This hides the base Owner with a cast, so the owner must be a SystemVisual.
        /// </summary>
        public new SystemVisual Owner => (SystemVisual) base.Owner;

        private readonly Func<double> _getSize;
        public double Size => _getSize();

        public override bool HitTest(Point2D worldPoint, IViewport viewport){
            // The hit radius is the full Size, measured from the centre.
            return GetLocation(viewport).Distance(worldPoint) <= Size;
        }

        protected override void RenderCore(Graphics g, IViewport viewport){
            Point2D p = GetLocation(viewport);
            // The seed point lies on the drawn circle, Size/2 to the right of the centre.
            Point2D radiusPoint = p.Add(Size/2, 0);

            // The four points use 45° steps from the seed, and the lines below join 45 to 225 and
            // 135 to 315.
            Point2D p1 = MathUtils.RotatePoint(p, radiusPoint, 45);
            Point2D p2 = MathUtils.RotatePoint(p, radiusPoint, 135);
            Point2D p3 = MathUtils.RotatePoint(p, radiusPoint, 225);
            Point2D p4 = MathUtils.RotatePoint(p, radiusPoint, 315);
            // The lines are 2 pixels wide for a selected owner and 1 pixel otherwise.
            using (Pen pen = new Pen(Color.Black, Owner.ViewModel.Selected ? 2 : 1)){
                GraphicsExtensions.DrawCircle(viewport, g, pen, p, Size/2);
                GraphicsExtensions.DrawLine(viewport, g, pen, p1, p3);
                GraphicsExtensions.DrawLine(viewport, g, pen, p2, p4);
            }
        }
    }
}
