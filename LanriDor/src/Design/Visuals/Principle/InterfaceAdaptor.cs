/*
 * Draws an interface adaptor as a box labelled with its model name, and in the wires schema adds
 * an adapter image inside the box and lets wires snap to its connection. Outside that schema the
 * box is drawn in a faint grey, and no snap point is offered.
 */
namespace LanriDor.Design.Visuals.Principle {
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using Vrf;
    using Vrf.Core;
    using Vrf.Design;
    using Vrf.Design.Snaps;
    using Vrf.Presentation;
    using Vrf.Presentation.ViewModels;
    using Vrf.Presentation.ViewModels.Principle;
    using LanriDor.Design.Tools;
    using LanriDor.Design.Tools.Principle;

    [Tool(typeof(PrincipleItemTool<InterfaceAdaptor, InterfaceAdaptorViewModel>))]
    [SplitTool(typeof(PrincipleItemTool<InterfaceAdaptor, InterfaceAdaptorViewModel>))]
    sealed class InterfaceAdaptor : PrincipleItem {
        public InterfaceAdaptor(VrfDrawing drawing, global::Vrf.Design.Drawing.Layer layer, InterfaceAdaptorViewModel viewModel) :
            base(drawing, layer, viewModel) {
        }

        internal new InterfaceAdaptorViewModel ViewModel => (InterfaceAdaptorViewModel)base.ViewModel;

        protected override void RenderVisual(Graphics g, IViewport viewport) {
            // The semi-transparent grey pen is the default, and it also colours the label, so the
            // whole item looks muted outside the wires schema.
            Pen pen = new Pen(Color.FromArgb(128, 187, 187, 187));
            if (this.Drawing.System.ActiveSchema == ActiveSchema.Wires) {
                // A selected adaptor gets a 3-pixel border; Inset keeps the thicker line inside
                // Bounds.
                pen = new Pen(this.Color, this.ViewModel.Selected ? 3 : 1);
                pen.Alignment = PenAlignment.Inset;
            }

            // The label is anchored at the horizontal centre of the item and at the Y of Bounds,
            // with the text centred on X and aligned by its far edge.
            Point2D location = new Point2D(this.ViewModel.Location.X, this.Bounds.Y);
            StringFormat sf = new StringFormat();
            sf.Alignment = StringAlignment.Center;
            sf.LineAlignment = StringAlignment.Far;
            viewport.FillRectangle(g, new SolidBrush(Color.FromArgb(100, 255, 255, 255)), this.Bounds);
            viewport.DrawRectangle(g, pen, this.Bounds);

            var textBounds = viewport.DrawText(g, location, this.ViewModel.ModelName, new SolidBrush(pen.Color), 11, sf);
            if (this.Drawing.System.ActiveSchema == ActiveSchema.Wires) {
                var bounds = this.Bounds;
                // The image gives up the label's height at the top and half of it on each side: 40
                // by 40 bounds with 10-high text leave 30 by 30, offset by 5 and 10.
                bounds.Y += textBounds.Height;
                bounds.X += textBounds.Height / 2;
                bounds.Height -= textBounds.Height;
                bounds.Width -= textBounds.Height;

                viewport.DrawImage(g, TImages.local_adapter, bounds, 0);
            }
            // The base visual is drawn last, on top of the box, label and image.
            base.RenderVisual(g, viewport);
        }

        protected override ObjectSnapPoint GetSnapPointCore(Point2D worldPoint, Pair<Point2D>? worldLine, double snapDistance) {
            if (this.Drawing.System.ActiveSchema == ActiveSchema.Wires) {
                var bounds = this.BoundsWithConnections;
                // The test is inclusive, and it uses the bounds with connections grown by the snap
                // distance on every side.
                bounds.Inflate(snapDistance, snapDistance);
                if (bounds.X <= worldPoint.X && worldPoint.X <= bounds.Right &&
                    bounds.Y <= worldPoint.Y && worldPoint.Y <= bounds.Bottom) {

                    WireConnection connection = this.ViewModel.WireConnection;
                    if (connection != null) {
                        // The snap lands on the connection's outdoor side point and is tied to the
                        // Location property; no connection means no snap.
                        return new ObjectSnapPoint(this.Drawing, connection.OutdoorSidePoint, this, this.GetType().GetProperty("Location"));
                    }
                }
            }

            return null;
        }
    }
}
