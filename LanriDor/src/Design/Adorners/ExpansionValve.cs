/*
 * Draws an expansion-valve symbol: a bowtie of lines in a Size-by-Size box, with an "M" label just
 * past one edge and the model's code inside. Location, size and visibility come from delegates, so
 * every render and hit test uses current values.
 */
using System;
using System.Drawing;
using Vrf;
using LanriDor.Design.Visuals;
using Vrf.Core;
using Vrf.Design;
using Vrf.Design.Adorners;

namespace LanriDor.Design.Adorners {
    internal sealed class ExpansionValve : Adorner{
        public ExpansionValve(
            Drawing drawing, Func<IViewport, Point2D> getLocation, Func<double> getSize, Func<bool> getVisibility,
            ExpansionValveModel model)
            : base(drawing, AdornerKeys.ExpansionValve, getLocation, getVisibility){
            _model = model;
            _getSize = getSize;
        }

        /// <summary>
        /// This hides the base Owner with a cast to SystemVisual, so it assumes the owning visual
        /// is always a SystemVisual.
        /// </summary>
        public new SystemVisual Owner => (SystemVisual) base.Owner;
        private readonly ExpansionValveModel _model;
        public ExpansionValveModel Model => _model;

        private readonly Func<double> _getSize;
        public double Size => _getSize();

        public override bool HitTest(Point2D worldPoint, IViewport viewport){
            return GetLocation(viewport).Distance(worldPoint) <= Size/2;
        }

 
        protected override void RenderCore(Graphics g, IViewport viewport){
            Point2D p1 = GetLocation(viewport);
            // d is the half-width of the box. For example, Size 8 at (0,0) gives x1 = 4, x2 = -4,
            // y1 = 4 and y2 = -4.
            double d = Size / 2;

            double x1 = p1.X + d;
            double x2 = p1.X - d;
            double y1 = p1.Y + d;
            double y2 = p1.Y - d;
            // The two vertical sides at x1 and x2, joined by both diagonals, form the bowtie. The
            // line is 2 pixels wide when the owner is selected.
            using (Pen pen = new Pen(Color.Black, Owner.ViewModel.Selected ? 2 : 1)) {
                GraphicsExtensions.DrawLine(viewport, g, pen, x1, y1, x2, y2);
                GraphicsExtensions.DrawLine(viewport, g, pen, x1, y1, x1, y2);
                GraphicsExtensions.DrawLine(viewport, g, pen, x2, y1, x2, y2);
                GraphicsExtensions.DrawLine(viewport, g, pen, x2, y1, x1, y2);
            }       
            // Text scales with the symbol. With Size 8, d is 4 and the font size is 3.
            double fontSize = d * 0.75;
            StringFormat format = new StringFormat{ Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Near};

            // The "M" is anchored d/5 beyond the y1 edge, away from the box, and centred
            // horizontally.
            var pm = new Point2D(p1.X, y1 + d/5);
            GraphicsExtensions.DrawText(viewport, g, pm, "M", Brushes.Black, fontSize, format, FontStyle.Regular);

            // The code label is anchored d/2 from the centre toward y2, so it sits inside the
            // bowtie.
            p1 = new Point2D(p1.X, p1.Y - d/2);
            GraphicsExtensions.DrawText(viewport, g, p1, Model.Code.ToString(), Brushes.Black, fontSize, format, FontStyle.Regular);
        }
    }
}
