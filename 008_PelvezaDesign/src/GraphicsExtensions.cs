using System;
using System.Drawing;

namespace Vrf.Design
{
    /// <summary>
    /// Drawing helpers that take world coordinates and paint them in the viewport's screen
    /// coordinates. The Fixed variants keep their sizes in screen pixels at any zoom.
    /// </summary>
    public static class GraphicsExtensions
    {
        public static void DrawLine(this IViewport viewport, Graphics g, Pen pen, Point2D point1, Point2D point2)
        {
            var screenPoint1 = viewport.ToScreen(point1);
            var screenPoint2 = viewport.ToScreen(point2);
            g.DrawLine(pen, (float)screenPoint1.X, (float)screenPoint1.Y, (float)screenPoint2.X, (float)screenPoint2.Y);
        }

        public static void DrawFixedCircle(this IViewport viewport, Graphics g, Pen pen, Point2D center, double radius)
        {
            DrawFixedCircle(viewport, g, pen, null, center, radius);
        }

        public static void DrawFixedCircle(this IViewport viewport, Graphics g, Pen pen, Brush brush, Point2D center, double radius)
        {
            var screenCenter = viewport.ToScreen(center);
            var bounds = new RectangleF((float)(screenCenter.X - radius), (float)(screenCenter.Y - radius), (float)(radius * 2), (float)(radius * 2));
            if (brush != null)
                g.FillEllipse(brush, bounds);
            g.DrawEllipse(pen, bounds);
        }

        /// <summary>
        /// The inverse of Color.GetHue, GetSaturation and GetBrightness (hue in degrees, the
        /// others from 0 to 1).
        /// </summary>
        public static Color ColorFromAhsb(int alpha, float hue, float saturation, float brightness)
        {
            if (saturation == 0)
            {
                var gray = (int)Math.Round(brightness * 255);
                return Color.FromArgb(alpha, gray, gray, gray);
            }

            double q = brightness < 0.5 ? brightness * (1 + saturation) : brightness + saturation - brightness * saturation;
            double p = 2 * brightness - q;
            double h = hue / 360.0;
            return Color.FromArgb(alpha, HueToChannel(p, q, h + 1 / 3.0), HueToChannel(p, q, h), HueToChannel(p, q, h - 1 / 3.0));
        }

        private static int HueToChannel(double p, double q, double t)
        {
            if (t < 0) t += 1;
            if (t > 1) t -= 1;
            double value = t < 1 / 6.0 ? p + (q - p) * 6 * t
                : t < 0.5 ? q
                : t < 2 / 3.0 ? p + (q - p) * (2 / 3.0 - t) * 6
                : p;
            return (int)Math.Round(value * 255);
        }
    }
}
