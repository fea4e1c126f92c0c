/*
 * Draws a control wire in the principle drawing as a polyline through its view model's points,
 * with a filled dot at each end, coloured by the wire's direction state unless it is highlighted.
 * Segment length labels come from the base class only while the system's pipe length setting is
 * on, and splitting the wire creates a wire branch view model.
 */
namespace LanriDor.Design.Visuals.Principle {
    using System;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using Vrf;
    using Vrf.Core;
    using Vrf.Design;
    using Vrf.Presentation;
    using Vrf.Presentation.ViewModels;
    using Vrf.Presentation.ViewModels.Principle;
    using LanriDor.Design.Tools;
    using LanriDor.Design.Tools.Principle;

    [Tool(typeof(ControlWireEditTool))]
    [SplitTool(typeof(ControlWireEditTool))]
    sealed class ControlWire : PrincipleCommunication {

        public ControlWire(PrincipleDrawing drawing, global::Vrf.Design.Drawing.Layer layer, ControlWireViewModel model) :
            base(drawing, layer, model) {

        }

        public new ControlWireViewModel ViewModel => (ControlWireViewModel)base.ViewModel;

        /// <summary>
        /// Highlighting takes precedence over state; otherwise Erroneous is red, Undefined orange,
        /// Main dark green, and every other state lime green.
        /// </summary>
        public override Color Color {
            get {
                if (this.Highlighted) {
                    return this.HighlightedColor;
                }

                switch (this.ViewModel.State) {
                    case DirectionState.Erroneous:
                        return Color.Red;
                    case DirectionState.Undefined:
                        return Color.Orange;
                    case DirectionState.Main:
                        return Color.DarkGreen;
                    default:
                        return Color.LimeGreen;
                }
            }
        }

        /// <summary>
        /// An empty string suppresses the segment label entirely when pipe lengths are not painted.
        /// </summary>
        public override string FormatSegmentInfo(double length) {
            if (this.Drawing.System.PaintPipeLengths) {
                return base.FormatSegmentInfo(length);
            } else {
                return string.Empty;
            }
        }

        /// <summary>
        /// The base visual is drawn first so the wire lies on top of it; the zero-length highlight
        /// colour overrides Color, including the highlighted colour.
        /// </summary>
        protected override void RenderVisual(Graphics g, IViewport viewport) {
            base.RenderVisual(g, viewport);

            Color color = this.HighlightZeroLength ? this.ZeroLengthColor : this.Color;
            RenderSegments(g, viewport, new Pen(color, this.PenSize));
        }

        protected override void RenderSegments(Graphics g, IViewport viewport, Pen pen, bool useSolidStyle = false, double offset = 0) {
            // With fewer than two points nothing is drawn, not even the end dots.
            if (this.ViewModel.Points.Count > 1) {
                // A caller passing useSolidStyle keeps whatever dash style its pen already has.
                if (!useSolidStyle) {
                    pen.DashStyle = this.DashStyle;
                }

                int i = 0;
                int j = 1;
                double r = this.CommunicationPoints.GetRadius(null);

                // i trails j by one, so each consecutive pair becomes one segment: four points
                // give 0-1, 1-2 and 2-3.
                for (; j < this.ViewModel.Points.Count; i++, j++) {//fram 1
                    if (i >= this.ViewModel.Points.Count) {
                        break;
                    }

                    Point2D a = (Point2D)this.ViewModel.Points[i].Location;//bak 0
                    Point2D b = (Point2D)this.ViewModel.Points[j].Location;

                    viewport.DrawLine(g, pen, new Pair<Point2D>(a, b));

                }
                // End dots have radius 3 and are filled with the pen colour, so they follow the
                // state or highlight colour.
                viewport.DrawCircle(g, pen, new SolidBrush(pen.Color), (Point2D)this.ViewModel.StartPoint.Location, 3);
                viewport.DrawCircle(g, pen, new SolidBrush(pen.Color), (Point2D)this.ViewModel.EndPoint.Location, 3);
            }
        }

        internal override ItemViewModelBase CreateBranchViewModelInstance(Point2D location) {
            // The branch is placed at the given world point, converted through the explicit Point
            // cast.
            WireBranchViewModel model = new WireBranchViewModel();
            model.Location = (Point)location;

            return model;
        }

    }
}
