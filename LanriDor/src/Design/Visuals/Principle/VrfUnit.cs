/*
 * Base for unit items in the principle drawing. RenderVisual fills a translucent white background,
 * then passes one image rectangle by ref to RenderText and then to RenderUnit, and each may shrink
 * it. It then draws the border, dashed for extension units, and fits the unit image into whatever
 * area is left. Subclasses override RenderText or RenderUnit to add content, and each step
 * receives the rectangle already reduced by the one before.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using Vrf;
using Vrf.Core;
using Vrf.Design;
using Vrf.Presentation;
using Vrf.Presentation.ViewModels.Principle;
using LanriDor.Design.Tools.Principle;
using Rectangle = Vrf.Rectangle;

namespace LanriDor.Design.Visuals.Principle {
    abstract class VrfUnit : PrincipleItem {

        protected VrfUnit(VrfDrawing drawing, global::Vrf.Design.Drawing.Layer layer, UnitViewModel viewModel) :
            base(drawing, layer, viewModel) {

        }

        internal new UnitViewModel ViewModel => (UnitViewModel)base.ViewModel;

        protected virtual Point2D TextLocation { get; set; }

        /// <summary>
        /// Rendera textinformation i bilden, kommer returnera bounds kvar av bilden som kan täckas av en bild
        /// </summary>
        protected virtual void RenderText(Graphics g, IViewport viewport, ref Rectangle imageBounds) {
            StringFormat sf = new StringFormat();
            sf.Alignment = StringAlignment.Center;
            sf.LineAlignment = StringAlignment.Far;

            // The model name is anchored at the unit's X and at its location Y minus half the
            // width of Bounds.
            Point2D location = new Point2D(this.ViewModel.Location.X, this.ViewModel.Location.Y - this.Bounds.Width / 2);
            Rectangle textBounds = viewport.DrawText(g, location, this.ViewModel.ModelName, Brushes.Black, 10, sf);


            // Each text line takes its height from the top of the image area and half its height
            // from each side.
            imageBounds.Y += textBounds.Height;
            imageBounds.X += textBounds.Height / 2;
            imageBounds.Height -= textBounds.Height;
            imageBounds.Width -= textBounds.Height;

            // Skriv ut kapaciteter
            if (this.Drawing.System.ActiveSchema == ActiveSchema.Pipes && this.Drawing.System.ShowCapacities) {
                // Capacities are blue when corrected or distributed cooling values are shown, and
                // red otherwise.
                Brush color = this.Drawing.System.ShowCorrectedCoolingValues ||
                              this.Drawing.System.ShowDistributedCoolingValues
                            ? Brushes.Blue : Brushes.Red;

                // The capacity has two decimals followed by a translated text, so 12.5 becomes
                // "12.50" and that text.
                string value = string.Format("{0:0.00} {1}", this.ViewModel.Capacity, TSApplication.Instance.translateString(929));
                // The line is placed at the image area's current top, which is just below the
                // name.
                textBounds = viewport.DrawText(g, new Point2D((float)this.ViewModel.Location.X, imageBounds.Y), value, color, 10, sf);

                imageBounds.Y += textBounds.Height;
                imageBounds.X += textBounds.Height / 2;
                imageBounds.Height -= textBounds.Height;
                imageBounds.Width -= textBounds.Height;
            }
        }

        /// <summary>
        /// The default draws nothing and leaves the image area as RenderText left it.
        /// </summary>
        protected virtual void RenderUnit(Graphics g, IViewport viewport, ref Rectangle imageBounds) {
        }

        protected override void RenderVisual(Graphics g, IViewport viewport) {
            viewport.FillRectangle(g, new SolidBrush(Color.FromArgb(128, 255, 255, 255)), this.Bounds);
            Rectangle imageBounds = this.Bounds;

            RenderText(g, viewport, ref imageBounds);
            RenderUnit(g, viewport, ref imageBounds);

            var pen = new Pen(this.Color, this.ViewModel.Selected ? 3 : 1);
            // Outset puts the border outside Bounds, so a 3-pixel selection border does not cover
            // the image.
            pen.Alignment = PenAlignment.Outset;
            if (this.ViewModel.IsExtension()) {
                // Extension units get a dashed border of 4 units drawn and 2 skipped.
                pen.DashPattern = new float[] { 4, 2 };
            }

            viewport.DrawRectangle(g, pen, this.Bounds);
            viewport.DrawImage(g, this.ViewModel.Image, imageBounds, 0);

            base.RenderVisual(g, viewport);
        }
    }
}
