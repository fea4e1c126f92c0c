/*
 * Draws a report diagram, turned a quarter turn, inside a DevExpress picture box. DrawContent
 * first lets the base picture box draw, then takes the DiagramInfo from the view data's Tag. It
 * renders straight onto the GDI+ Graphics when the target provides one; for other targets it
 * renders into a bitmap sized by DocumentToDevice and hands that bitmap to the target.
 * RenderDiagram draws either the stored image or, if there is none, the DiagramDrower, under a
 * transform that lays the image's width along the box's height.
 */
using System.Drawing;
using System.Drawing.Drawing2D;

using DevExpress.XtraReports.UI;
using DevExpress.XtraPrinting;
using Vrf.Report.Dto;

namespace Vrf.Report.Subreports
{
    public class VrfDiagram : XRPictureBox
    {
        protected override void DrawContent(IGraphics gr, RectangleF clientBounds, ControlViewData data)
        {
            base.DrawContent(gr, clientBounds, data);

            // The as cast yields null when Tag holds something else, and RenderDiagram then draws
            // nothing.
            DiagramInfo diagramInfo = (data.Tag as DiagramInfo);

            GdiGraphics gdiGraphics = gr as GdiGraphics;
            if (gdiGraphics != null)
            {
                Graphics graphics = gdiGraphics.Graphics;
                RenderDiagram(diagramInfo, graphics, clientBounds);
            }
            else
            {
                RectangleF deviceRect = DocumentToDevice(clientBounds);
                Size size = Size.Round(deviceRect.Size);
                using (Bitmap bitmap = new Bitmap(size.Width, size.Height))
                {
                    using (Graphics graphics = Graphics.FromImage(bitmap))
                    {
                        // Document units make the rectangle at the origin below use the same units
                        // as clientBounds.
                        graphics.PageUnit = GraphicsUnit.Document;
                        RenderDiagram(diagramInfo, graphics, new RectangleF(0, 0, clientBounds.Width, clientBounds.Height));
                        gr.DrawImage(bitmap, clientBounds);
                    }
                }
            }
        }

        private void RenderDiagram(DiagramInfo diagramInfo, Graphics graphics, RectangleF rect)
        {
            if (diagramInfo != null)
            {
                GraphicsUnit unit = graphics.PageUnit;

                // The container keeps the rotation inside this call; EndContainer in the finally
                // block restores the caller's transform even if drawing throws.
                GraphicsContainer container = graphics.BeginContainer();
                try
                {
                    // Reapplies the page unit read before BeginContainer, so drawing inside the
                    // container keeps the caller's units.
                    graphics.PageUnit = unit;
                    using (Matrix m = new Matrix())
                    {
                        // With this matrix a local point (x, y) lands at (rect.X + y, rect.Bottom
                        // - x); for a rect 200 wide and 100 tall, the 100 by 200 box drawn below
                        // covers it exactly, with the image's top edge running up the left side.
                        m.Translate(rect.X, rect.Bottom);
                        m.Rotate(270);
                        graphics.Transform = m;
                    }

                    Image image = diagramInfo.Diagram;
                    if (image != null)
                    {
                        GraphicsUnit unitImage = graphics.PageUnit;
                        // GetBounds reports the image bounds and sets unitImage to their unit,
                        // which DrawImage then uses for srcRect.
                        RectangleF srcRect = image.GetBounds(ref unitImage);                       
                        graphics.DrawImage(image, new RectangleF(0, 0, rect.Height, rect.Width), srcRect, unitImage);
                    }
                    else if (diagramInfo.DiagramDrower != null)
                        diagramInfo.DiagramDrower.Draw(graphics, rect);
                }
                finally
                {
                    graphics.EndContainer(container);
                }
            }
        }

        RectangleF DocumentToDevice(RectangleF rect)
        {
            float horzDpi = 0.32f;
            float vertDpi = 0.32f;
            // Scales both axes by 0.32; a 300 by 600 rectangle becomes 96 by 192, which
            // DrawContent rounds to the bitmap size.
            return new RectangleF(rect.X * horzDpi, rect.Y * vertDpi, rect.Width * horzDpi, rect.Height * vertDpi);
        }
    }
}
