/*
 * Draws a circle crossed by an X as a marker at a location that the owner supplies through
 * delegates, and holds the indoor model it belongs to. Position, size and visibility are read
 * through the delegates each time, so the marker follows its owner without being rebuilt.
 */
using System;
using System.Drawing;
using Vrf;
using LanriDor.Design.Visuals;
using Vrf.Core;
using Vrf.Design;
using Vrf.Design.Adorners;

namespace LanriDor.Design.Adorners {
    internal sealed class AhuKitsInternalBranches : Adorner{
        public AhuKitsInternalBranches(Drawing drawing, Func<IViewport, Point2D> getLocation,
            Func<double> getSize, Func<bool> getVisibility, IndoorModel model)
            : base(drawing, AdornerKeys.AhuKitsInternalBranches, getLocation, getVisibility){
            _model = model;
            _getSize = getSize;
        }

        private readonly IndoorModel _model;
        public IndoorModel Model => _model;

        private readonly Func<double> _getSize;
        public double Size => _getSize();

        public override bool HitTest(Point2D worldPoint, IViewport viewport){
            // A point counts as a hit when its distance from the marker centre is at most Size.
            return GetLocation(viewport).Distance(worldPoint) <= Size;
        }

        protected override void RenderCore(Graphics g, IViewport viewport){
            Point2D p = GetLocation(viewport);
            // The point Size/2 to the right of the centre is the seed for the four diagonal points
            // below.
            Point2D radiusPoint = p.Add(Size/2, 0);

            // p1 to p4 are derived from that seed at 45, 135, 225 and 315 degrees, and each line
            // joins opposite angles (45 to 225, 135 to 315).
            Point2D p1 = MathUtils.RotatePoint(p, radiusPoint, 45);
            Point2D p2 = MathUtils.RotatePoint(p, radiusPoint, 135);
            Point2D p3 = MathUtils.RotatePoint(p, radiusPoint, 225);
            Point2D p4 = MathUtils.RotatePoint(p, radiusPoint, 315);
            // The owner is cast to VrfVisual to read its selection state, and a selected owner
            // gets a 2-pixel pen instead of 1.
            using (Pen pen = new Pen(Color.Black, ((VrfVisual) Owner).ViewModel.Selected ? 2 : 1)){
                GraphicsExtensions.DrawCircle(viewport, g, pen, p, Size/2);
                GraphicsExtensions.DrawLine(viewport, g, pen, p1, p3);
                GraphicsExtensions.DrawLine(viewport, g, pen, p2, p4);
            }
        }
    }
}
