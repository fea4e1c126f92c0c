using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using Vrf;
using Vrf.Design;
using Rectangle = Vrf.Rectangle;

namespace LanriDor.Design
{
    /// <summary>
    /// Drawing helpers the principle and mounting visuals and tools use beside the drawing part's
    /// own graphics extensions.
    /// </summary>
    internal static class DesignGraphicsExtensions
    {
        /// <summary>
        /// The colour with each of red, green and blue flipped, so that it shows on a background of
        /// the given colour.
        /// </summary>
        public static Color Inverse(this Color color)
        {
            return Color.FromArgb(color.A, 255 - color.R, 255 - color.G, 255 - color.B);
        }

        /// <summary>
        /// A matrix that paints every opaque pixel in the colour and keeps the pixel's alpha, as
        /// the root unit pin is tinted.
        /// </summary>
        public static ColorMatrix GetColorMatrix(this Color color)
        {
            return new ColorMatrix(new[]
            {
                new float[] {0, 0, 0, 0, 0},
                new float[] {0, 0, 0, 0, 0},
                new float[] {0, 0, 0, 0, 0},
                new float[] {0, 0, 0, color.A / 255f, 0},
                new float[] {color.R / 255f, color.G / 255f, color.B / 255f, 0, 1},
            });
        }

        /// <summary>
        /// Bounds the text would take when drawn at location with the format's alignments.
        /// </summary>
        public static Rectangle GetTextBounds(this Graphics g, Point2D location, Font font, string text, StringFormat format)
        {
            var size = g.MeasureString(text, font, PointF.Empty, format);
            double x = location.X;
            double y = location.Y;
            if (format != null)
            {
                if (format.Alignment == StringAlignment.Center) x -= size.Width / 2;
                else if (format.Alignment == StringAlignment.Far) x -= size.Width;
                if (format.LineAlignment == StringAlignment.Center) y -= size.Height / 2;
                else if (format.LineAlignment == StringAlignment.Far) y -= size.Height;
            }

            return new Rectangle(x, y, size.Width, size.Height);
        }

        /// <summary>
        /// Outlines one cell per text, in a row that starts at location and moves by step.Width.
        /// </summary>
        public static void DrawConnectionsFrames(this IViewport viewport, Graphics g, Point2D location, IEnumerable<string> texts, Brush brush, Size2D step)
        {
            using (var pen = new Pen(brush))
            {
                var index = 0;
                foreach (var text in texts)
                {
                    viewport.DrawRectangle(g, pen, new Rectangle(location.X + index * step.Width, location.Y, step.Width, step.Height));
                    index++;
                }
            }
        }

        /// <summary>
        /// Writes the texts one per cell, the first centred on firstCenter; fontSize is in world
        /// units, so the texts scale with the drawing.
        /// </summary>
        public static void DrawConnectionsTexts(this IViewport viewport, Graphics g, Point2D firstCenter, IEnumerable<string> texts, double fontSize, StringFormat format, double step)
        {
            var index = 0;
            foreach (var text in texts)
            {
                viewport.DrawText(g, new Point2D(firstCenter.X + index * step, firstCenter.Y), text, Brushes.Black, viewport.ToScreen(fontSize), format);
                index++;
            }
        }

        /// <summary>
        /// Rounds the corner between the segments from corner to previous and from corner to next,
        /// joining the points at radius from the corner on each segment.
        /// </summary>
        public static void RenderRoundSegment(this IViewport viewport, Graphics g, Pen pen, Point2D corner, Point2D previous, Point2D next, double radius)
        {
            double previousLength = corner.Distance(previous);
            double nextLength = corner.Distance(next);
            if (previousLength <= 0 || nextLength <= 0)
            {
                return;
            }

            var start = new Point2D(corner.X + (previous.X - corner.X) * radius / previousLength, corner.Y + (previous.Y - corner.Y) * radius / previousLength);
            var end = new Point2D(corner.X + (next.X - corner.X) * radius / nextLength, corner.Y + (next.Y - corner.Y) * radius / nextLength);
            var screenCorner = (PointF)viewport.ToScreen(corner);
            g.DrawBezier(pen, (PointF)viewport.ToScreen(start), screenCorner, screenCorner, (PointF)viewport.ToScreen(end));
        }
    }
}
