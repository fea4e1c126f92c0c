/*
 * Draws a diagram, given as a DiagramInfo in the view data's Tag, into a report picture box,
 * turned a quarter turn. DrawContent draws the base content first. On a GDI+ surface it draws the
 * diagram directly; on any other surface it renders into a temporary bitmap sized by
 * DocumentToDevice and draws that bitmap into the client bounds.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using DevExpress.XtraPrinting;
using DevExpress.XtraReports.UI;
using Vrf.Report.Dto;

namespace Vrf.Report.Subreports
{
    public class VrfDiagram : XRPictureBox
    {
        protected override void DrawContent(IGraphics gr,
            RectangleF clientBounds, ControlViewData data) {
            base.DrawContent(gr, clientBounds, data);

            DiagramInfo diagramInfo = data.Tag as DiagramInfo;

            var gdiGraphics = gr as GdiGraphics;

            if (gdiGraphics != null) {
                Graphics graphics = gdiGraphics.Graphics;
                RenderDiagram(diagramInfo, graphics, clientBounds);
            } else {
                // Document units are scaled by 0.32 to get pixels, so a 500-unit-wide control
                // becomes a bitmap 160 pixels wide.
                RectangleF rect = DocumentToDevice(clientBounds);
                Size s = Size.Round(rect.Size);
                using (Bitmap bmp = new Bitmap(s.Width, s.Height))
                using (Graphics graphics = Graphics.FromImage(bmp)) {
                    graphics.PageUnit = GraphicsUnit.Pixel;
                    RenderDiagram(diagramInfo, graphics,
                        new RectangleF(0, 0, rect.Width, rect.Height));
                    gr.DrawImage(bmp, clientBounds);
                }
            }

        }

        private void RenderDiagram(DiagramInfo diagramInfo,
            Graphics graphics, RectangleF rect) {
            if (diagramInfo != null) {
                GraphicsUnit pageUnit = graphics.PageUnit;
                // The container keeps the rotation local, and EndContainer in the finally block
                // restores the caller's graphics state even if drawing throws.
                GraphicsContainer container = graphics.BeginContainer();
                try {
                    graphics.PageUnit = pageUnit;
                    using (Matrix matrix = new Matrix()) {
                        // Translating to the bottom-left corner and rotating 270 degrees makes x
                        // point up and y point right, so the destination below swaps width and
                        // height to fill rect.
                        matrix.Translate(rect.X, rect.Bottom);
                        matrix.Rotate(270.0f);
                        graphics.Transform = matrix;
                    }

                    Image image = diagramInfo.Diagram;
                    if (image != null) {
                        GraphicsUnit unit = graphics.PageUnit;
                        // GetBounds reports its unit back through ref, and DrawImage gets that
                        // same unit so the whole image maps onto the destination.
                        RectangleF src = image.GetBounds(ref unit);
                        graphics.DrawImage(image, 
                            new RectangleF(0,0,rect.Height,rect.Width),
                            src, unit);
                    } else if (diagramInfo.DiagramDrower != null) {
                        diagramInfo.DiagramDrower.Draw(graphics, rect);
                    }
                } finally {
                    graphics.EndContainer(container);
                }
            }
        }

        private RectangleF DocumentToDevice(RectangleF rect) {
            float unit = 0.32F;
            float unitY = 0.32F;
            return new RectangleF(rect.X * unit, rect.Y * unitY,
                rect.Width * unit, rect.Height * unitY);
        }
    }
}
