using System;
using System.Drawing;
using Vrf;
using LanriDor.Design.Visuals;
using Vrf.Core;
using Vrf.Design;
using Vrf.Design.Adorners;

namespace LanriDor.Design.Adorners {
    /// <summary>
    /// Boxed number of the control group a unit belongs to: its wire group, or for an AHU outside
    /// any wire group, its AHU group.
    /// </summary>
    internal sealed class Group : Adorner{
        public Group(Drawing drawing, Func<IViewport, Point2D> getLocation, Func<double> getSize,
            Func<bool> getVisibility, IndoorModel model)
            : base(drawing, AdornerKeys.Group, getLocation, getVisibility){
            _model = model;
            _getSize = getSize;
        }

        public new SystemVisual Owner => (SystemVisual) base.Owner;

        private readonly IndoorModel _model;
        public IndoorModel Model => _model;

        private readonly Func<double> _getSize;
        public double Size => _getSize();

        /// <summary>
        /// Size is the font size in pixels, so the hit radius is that many pixels.
        /// </summary>
        public override bool HitTest(Point2D worldPoint, IViewport viewport){
            return GetLocation(viewport).Distance(worldPoint) <= viewport.ToWorld(Size);
        }

        protected override void RenderCore(Graphics g, IViewport viewport){
            int id = Model.HasGroup ? Model.WireGroup.Id : Model.GetGroupIdForAhuUnit();
            var format = new StringFormat{ Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center};
            var bounds = GraphicsExtensions.DrawText(viewport, g, GetLocation(viewport), id.ToString(), Brushes.Black, Size, format, FontStyle.Regular);
            using (Pen pen = new Pen(Color.Black, Owner.ViewModel.Selected ? 2 : 1)){
                GraphicsExtensions.DrawRectangle(viewport, g, pen, bounds);
            }
        }
    }
}
