/*
 * Draws the snowflake image as a square marker centred on a location that the owner supplies, with
 * its size and visibility read through delegates on every call.
 */
using System;
using System.Drawing;
using Vrf;
using LanriDor.Design.Visuals;
using Vrf.Design;
using Vrf.Design.Adorners;
using Rectangle = Vrf.Rectangle;

namespace LanriDor.Design.Adorners {
    internal sealed class CoolingOnly : Adorner{
        public CoolingOnly(Drawing drawing, Func<IViewport, Point2D> getLocation, Func<double> getSize,
            Func<bool> getVisibility)
            : base(drawing, AdornerKeys.CoolingOnly, getLocation, getVisibility){
            _getSize = getSize;
        }

        private readonly Func<double> _getSize;
        public double Size => _getSize();

        public override bool HitTest(Point2D worldPoint, IViewport viewport){
            // The hit area is the circle inscribed in the drawn square. For example, with Size 8 a
            // point counts as a hit only within 4 units of the centre.
            return GetLocation(viewport).Distance(worldPoint) <= Size/2;
        }

        protected override void RenderCore(Graphics g, IViewport viewport){
            // Shifting the centre by Size/2 gives the top-left corner of the square. For example,
            // a centre at (10,10) with Size 8 gives a square from (6,6) that is 8 by 8.
            Rectangle r = new Rectangle(GetLocation(viewport).Subtract(Size/2), new Size2D(Size, Size));
            GraphicsExtensions.DrawImage(viewport, g, TImages.Snowflake, r, 0);
        }
    }
}
