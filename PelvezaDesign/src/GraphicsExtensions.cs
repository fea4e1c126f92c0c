/*
 * Draws world geometry through an IViewport with GDI+ Graphics calls. Single points and rectangles
 * are mapped one at a time with ToScreen. Paths are copied and mapped through an affine matrix
 * built in ScreenPath. Rotated drawings save the Graphics state, turn the transform about a mapped
 * point, draw, then restore it. Text goes through DrawTextCore, which measures, offsets by
 * alignment, optionally fills a background and returns screen bounds; the world-text overloads map
 * those bounds back with ToWorld. The file also turns HSB values back into colors.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;

namespace Vrf.Design
{
    /// <summary>
    /// Drawing in world coordinates through a viewport. Plain lengths are world units; the Fixed
    /// variants and font sizes are screen pixels, so they keep their size at any zoom. Angles are
    /// degrees, counter-clockwise in the world.
    /// </summary>
    public static class GraphicsExtensions
    {
        #region Lines and polygons

        public static void DrawLine(this IViewport viewport, Graphics g, Pen pen, Point2D point1, Point2D point2)
        {
            // Both ends are mapped to screen pixels before GDI+ sees them, so the pen is applied
            // in screen space and its width does not change with zoom.
            g.DrawLine(pen, (PointF)viewport.ToScreen(point1), (PointF)viewport.ToScreen(point2));
        }

        public static void DrawLine(this IViewport viewport, Graphics g, Pen pen, double x1, double y1, double x2, double y2)
        {
            DrawLine(viewport, g, pen, new Point2D(x1, y1), new Point2D(x2, y2));
        }

        public static void DrawLine(this IViewport viewport, Graphics g, Pen pen, Pair<Point2D> segment)
        {
            DrawLine(viewport, g, pen, segment.First, segment.Second);
        }

        public static void DrawLines(this IViewport viewport, Graphics g, Pen pen, IEnumerable<Point2D> points)
        {
            // The points are read once into an array of screen points for the GDI+ call.
            g.DrawLines(pen, ScreenPoints(viewport, points));
        }

        /// <summary>
        /// Draws the outline of the polygon, the last point joined to the first.
        /// </summary>
        public static void DrawClosedLines(this IViewport viewport, Graphics g, Pen pen, IEnumerable<Point2D> points)
        {
            // GDI+ DrawPolygon closes the figure itself, so the first point need not be repeated
            // at the end.
            g.DrawPolygon(pen, ScreenPoints(viewport, points));
        }

        public static void FillPolygon(this IViewport viewport, Graphics g, Brush brush, IEnumerable<Point2D> points)
        {
            g.FillPolygon(brush, ScreenPoints(viewport, points));
        }

        /// <summary>
        /// Draws from the screen point of location moved by (x, y) pixels to that point moved
        /// further by (width, height) pixels.
        /// </summary>
        public static void DrawFixedLine(this IViewport viewport, Graphics g, Pen pen, Point2D location, double x, double y, double width, double height)
        {
            var screenPoint = viewport.ToScreen(location);
            // The offsets are pixels and are not scaled. For example, location mapped to (100, 50)
            // with x 5, y -3, width 10 and height 0 draws from (105, 47) to (115, 47).
            g.DrawLine(pen, (float)(screenPoint.X + x), (float)(screenPoint.Y + y), (float)(screenPoint.X + x + width), (float)(screenPoint.Y + y + height));
        }

        #endregion

        #region Circles, arcs, ellipses and paths

        public static void DrawCircle(this IViewport viewport, Graphics g, Pen pen, Point2D center, double radius)
        {
            // The world radius is first turned into pixels, and the fixed variant draws with that
            // pixel radius and no fill.
            DrawFixedCircle(viewport, g, pen, null, center, viewport.ToScreen(radius));
        }

        public static void DrawCircle(this IViewport viewport, Graphics g, Pen pen, Brush brush, Point2D center, double radius)
        {
            DrawFixedCircle(viewport, g, pen, brush, center, viewport.ToScreen(radius));
        }

        public static void FillCircle(this IViewport viewport, Graphics g, Brush brush, Point2D center, double radius)
        {
            FillFixedCircle(viewport, g, brush, center, viewport.ToScreen(radius));
        }

        public static void DrawFixedCircle(this IViewport viewport, Graphics g, Pen pen, Point2D center, double radius)
        {
            DrawFixedCircle(viewport, g, pen, null, center, radius);
        }

        /// <summary>
        /// The brush, when given, fills the circle under its outline.
        /// </summary>
        public static void DrawFixedCircle(this IViewport viewport, Graphics g, Pen pen, Brush brush, Point2D center, double radius)
        {
            var bounds = ScreenCircle(viewport, center, radius);
            // The fill comes before the outline so the outline stays visible on top.
            if (brush != null)
                g.FillEllipse(brush, bounds);
            g.DrawEllipse(pen, bounds);
        }

        public static void FillFixedCircle(this IViewport viewport, Graphics g, Brush brush, Point2D center, double radius)
        {
            g.FillEllipse(brush, ScreenCircle(viewport, center, radius));
        }

        public static void DrawArc(this IViewport viewport, Graphics g, Pen pen, Point2D center, double radius, double startAngle, double sweepAngle)
        {
            // A negative radius would give a negative width; Abs keeps the bounding square valid,
            // so -2 gives a square of side 4 around center.
            radius = Math.Abs(radius);
            using (var path = new GraphicsPath())
            {
                // The arc is built in world coordinates, where its points lie at center + r(cos θ,
                // sin θ). The start and sweep angles therefore keep their counter-clockwise world
                // sense once ScreenPath maps the path.
                path.AddArc((float)(center.X - radius), (float)(center.Y - radius), (float)(radius * 2), (float)(radius * 2), (float)startAngle, (float)sweepAngle);
                DrawPath(viewport, g, path, pen);
            }
        }

        /// <summary>
        /// The ellipse has the size of bounds around center and is turned by angle about center.
        /// </summary>
        public static void DrawEllipse(this IViewport viewport, Graphics g, Pen pen, Point2D center, Rectangle bounds,
            double startAngle, double sweepAngle, bool isFullEllipse, double angle)
        {
            // The ellipse is centered on center; only the size of bounds is used, not its
            // location.
            var ellipse = new RectangleF((float)(center.X - bounds.Width / 2), (float)(center.Y - bounds.Height / 2), (float)bounds.Width, (float)bounds.Height);
            using (var path = new GraphicsPath())
            using (var rotation = new Matrix())
            {
                // For a full ellipse, startAngle and sweepAngle are ignored.
                if (isFullEllipse)
                    path.AddEllipse(ellipse);
                else
                    path.AddArc(ellipse, (float)startAngle, (float)sweepAngle);
                // The rotation is applied in world coordinates before the path is mapped. With
                // angle 90, the point center + (1, 0) moves to center + (0, 1), which is
                // counter-clockwise in the world.
                rotation.RotateAt((float)angle, (PointF)center);
                path.Transform(rotation);
                DrawPath(viewport, g, path, pen);
            }
        }

        /// <summary>
        /// The path is in world coordinates and is left unchanged.
        /// </summary>
        public static void DrawPath(this IViewport viewport, Graphics g, GraphicsPath path, Pen pen)
        {
            // ScreenPath returns a transformed clone, which is disposed here; the caller's path
            // keeps its world coordinates.
            using (var screenPath = ScreenPath(viewport, path))
                g.DrawPath(pen, screenPath);
        }

        public static void FillPath(this IViewport viewport, Graphics g, GraphicsPath path, Brush brush)
        {
            using (var screenPath = ScreenPath(viewport, path))
                g.FillPath(brush, screenPath);
        }

        #endregion

        #region Rectangles and images

        public static void DrawRectangle(this IViewport viewport, Graphics g, Pen pen, Rectangle rect)
        {
            // The rectangle is mapped to screen once and drawn as a screen rectangle, so the pen
            // keeps its pixel width.
            DrawFixedRectangle(viewport, g, pen, viewport.ToScreen(rect));
        }

        public static void DrawRectangle(this IViewport viewport, Graphics g, Pen pen, Brush brush, Rectangle rect)
        {
            // The fill is drawn first and the outline second, so the border is not covered.
            FillRectangle(viewport, g, brush, rect);
            DrawRectangle(viewport, g, pen, rect);
        }

        /// <summary>
        /// Draws the rectangle turned by angle about its Location.
        /// </summary>
        public static void DrawRectangle(this IViewport viewport, Graphics g, Pen pen, Rectangle rect, double angle)
        {
            // Each turned corner goes through the viewport separately and is drawn as a closed
            // outline.
            DrawClosedLines(viewport, g, pen, MathUtils.RotateRectangle(rect.Location, rect, angle));
        }

        public static void FillRectangle(this IViewport viewport, Graphics g, Brush brush, Rectangle rect)
        {
            g.FillRectangle(brush, ToRectangleF(viewport.ToScreen(rect)));
        }

        /// <summary>
        /// The rectangle is in screen coordinates.
        /// </summary>
        public static void DrawFixedRectangle(this IViewport viewport, Graphics g, Pen pen, Rectangle screenRect)
        {
            g.DrawRectangle(pen, (float)screenRect.X, (float)screenRect.Y, (float)screenRect.Width, (float)screenRect.Height);
        }

        /// <summary>
        /// Stretches the image over bounds, turned by angle about bounds' Location.
        /// </summary>
        public static void DrawImage(this IViewport viewport, Graphics g, Image image, Rectangle bounds, double angle)
        {
            // The state is saved before the transform changes, and it is restored in finally even
            // if drawing throws, so the caller's Graphics transform is unchanged afterward.
            var state = g.Save();
            try
            {
                // The bounds are mapped to screen unrotated; the Graphics transform set here turns
                // the image about the mapped Location.
                RotateAt(viewport, g, bounds.Location, angle);
                g.DrawImage(image, ToRectangleF(viewport.ToScreen(bounds)));
            }
            finally
            {
                g.Restore(state);
            }
        }

        #endregion

        #region Text

        /// <summary>
        /// Draws the text placed at location by the format's alignments, with the font size in
        /// pixels held between minFontSize and maxFontSize. Returns the world bounds of the text.
        /// </summary>
        public static Rectangle DrawText(this IViewport viewport, Graphics g, Point2D location, string text, Brush brush,
            double fontSize, StringFormat format, Brush background = null, double minFontSize = 0, double maxFontSize = double.MaxValue)
        {
            // The size is held within the limits before the font is made, and the style is always
            // regular here.
            return DrawText(viewport, g, location, text, brush, fontSize.Coerce(minFontSize, maxFontSize), format, background, FontStyle.Regular);
        }

        public static Rectangle DrawText(this IViewport viewport, Graphics g, Point2D location, string text, Brush brush,
            double fontSize, StringFormat format, FontStyle fontStyle)
        {
            return DrawText(viewport, g, location, text, brush, fontSize, format, null, fontStyle);
        }

        public static Rectangle DrawText(this IViewport viewport, Graphics g, Point2D location, string text, Brush brush,
            double fontSize, StringFormat format, Brush background, FontStyle fontStyle)
        {
            // The font is sized in pixels, so the text keeps its screen size at any zoom. It is
            // disposed after drawing, and the screen bounds from DrawTextCore are turned back into
            // world bounds.
            using (var font = new Font(FontFamily.GenericSansSerif, (float)fontSize, fontStyle, GraphicsUnit.Pixel))
                return viewport.ToWorld(DrawTextCore(viewport, g, location, text, brush, format, font, background));
        }

        /// <summary>
        /// Draws with the given font, enlarged to minFontSize when it is smaller.
        /// </summary>
        public static Rectangle DrawText(this IViewport viewport, Graphics g, Point2D location, string text, Brush brush,
            StringFormat format, Font font, double minFontSize)
        {
            // A font that is large enough is used as is and not disposed, because the caller owns
            // it. Otherwise a temporary copy of the same family, style and unit, sized at
            // minFontSize, is made and disposed here.
            if (font.Size >= minFontSize)
                return viewport.ToWorld(DrawTextCore(viewport, g, location, text, brush, format, font, null));

            using (var sizedFont = new Font(font.FontFamily, (float)minFontSize, font.Style, font.Unit))
                return viewport.ToWorld(DrawTextCore(viewport, g, location, text, brush, format, sizedFont, null));
        }

        public static Rectangle DrawTextInScreen(this IViewport viewport, Graphics g, Point2D location, string text, Brush brush,
            double fontSize, StringFormat format, Brush background, double minFontSize = 0, double maxFontSize = double.MaxValue)
        {
            // This forwards unchanged to the overload that holds the size between the limits, so
            // it also returns world bounds.
            return DrawText(viewport, g, location, text, brush, fontSize, format, background, minFontSize, maxFontSize);
        }

        public static Rectangle DrawFixedString(this IViewport viewport, Graphics g, string text, double fontSize, Brush brush,
            double x, double y, StringFormat format)
        {
            return DrawFixedString(viewport, g, text, fontSize, brush, new Point2D(x, y), format);
        }

        public static Rectangle DrawFixedString(this IViewport viewport, Graphics g, string text, double fontSize, Brush brush,
            Point2D location, StringFormat format)
        {
            // This call passes no background and empty owner bounds.
            return DrawFixedString(viewport, g, text, brush, location, fontSize, null, format, Rectangle.Empty);
        }

        public static Rectangle DrawFixedString(this IViewport viewport, Graphics g, string text, Brush brush, Point2D location,
            double fontSize, Brush background, Rectangle ownerScreenBounds)
        {
            return DrawFixedString(viewport, g, text, brush, location, fontSize, background, null, ownerScreenBounds);
        }

        /// <summary>
        /// Returns the screen bounds of the text. The owner's screen bounds are not used to place
        /// it.
        /// </summary>
        public static Rectangle DrawFixedString(this IViewport viewport, Graphics g, string text, Brush brush, Point2D location,
            double fontSize, Brush background, StringFormat format, Rectangle ownerScreenBounds)
        {
            // Unlike DrawText, the bounds are returned in screen coordinates and are not converted
            // to world.
            using (var font = new Font(FontFamily.GenericSansSerif, (float)fontSize, GraphicsUnit.Pixel))
                return DrawTextCore(viewport, g, location, text, brush, format, font, background);
        }

        /// <summary>
        /// Draws the text into bounds turned by angle about bounds' Location.
        /// </summary>
        public static void DrawString(this IViewport viewport, Graphics g, string text, Brush brush, Rectangle bounds, double angle, StringFormat format)
        {
            var state = g.Save();
            try
            {
                RotateAt(viewport, g, bounds.Location, angle);
                // This font uses the default unit of points, not pixels. The text is laid out by
                // format inside the mapped bounds.
                using (var font = new Font(FontFamily.GenericSansSerif, 10))
                    g.DrawString(text, font, brush, ToRectangleF(viewport.ToScreen(bounds)), format);
            }
            finally
            {
                g.Restore(state);
            }
        }

        public static void DrawString(this IViewport viewport, Graphics g, string text, Font font, Brush brush, Point2D location)
        {
            // The text's top-left corner is placed at the mapped location, with the font's own
            // size and unit and no alignment offsets.
            g.DrawString(text, font, brush, (PointF)viewport.ToScreen(location));
        }

        /// <summary>
        /// Draws the text at location turned by angle about rotationCenter.
        /// </summary>
        public static void DrawString(this IViewport viewport, Graphics g, string text, Font font, Brush brush, Point2D location,
            double angle, Point2D rotationCenter)
        {
            var state = g.Save();
            try
            {
                // The rotation is set before the plain overload maps location, so the turn is
                // applied on top of that placement.
                RotateAt(viewport, g, rotationCenter, angle);
                DrawString(viewport, g, text, font, brush, location);
            }
            finally
            {
                g.Restore(state);
            }
        }

        #endregion

        #region Colors

        public static Color ColorFromHsb(float hue, float saturation, float brightness)
        {
            // Alpha 255 makes the color fully opaque.
            return ColorFromAhsb(255, hue, saturation, brightness);
        }

        /// <summary>
        /// The inverse of Color.GetHue, GetSaturation and GetBrightness (hue in degrees, the
        /// others from 0 to 1).
        /// </summary>
        public static Color ColorFromAhsb(int alpha, float hue, float saturation, float brightness)
        {
            // With zero saturation every channel is brightness times 255; for example, 0.5 gives
            // 127.5, which Math.Round takes to the even 128.
            if (saturation == 0)
            {
                var gray = (int)Math.Round(brightness * 255);
                return Color.FromArgb(alpha, gray, gray, gray);
            }

            // q and p bound the channel values. For hue 0, saturation 1 and brightness 0.5: q is
            // 1, p is 0 and h is 0, so red (t = 1/3) is 255, green (t = 0) is 0 and blue (t
            // wrapped to 2/3) is 0, which gives pure red.
            double q = brightness < 0.5 ? brightness * (1 + saturation) : brightness + saturation - brightness * saturation;
            double p = 2 * brightness - q;
            double h = hue / 360.0;
            // Red takes the hue a third ahead and blue a third behind, with green at the hue
            // itself.
            return Color.FromArgb(alpha, HueToChannel(p, q, h + 1 / 3.0), HueToChannel(p, q, h), HueToChannel(p, q, h - 1 / 3.0));
        }

        private static int HueToChannel(double p, double q, double t)
        {
            // For a hue in 0..360, t lies in -1/3..4/3, and one wrap brings it into 0..1.
            if (t < 0) t += 1;
            if (t > 1) t -= 1;
            // The channel rises from p to q over the first sixth, stays at q up to one half, falls
            // back to p by two thirds, and stays at p after that.
            double value = t < 1 / 6.0 ? p + (q - p) * 6 * t
                : t < 0.5 ? q
                : t < 2 / 3.0 ? p + (q - p) * (2 / 3.0 - t) * 6
                : p;
            return (int)Math.Round(value * 255);
        }

        #endregion

        #region Helpers

        private static PointF[] ScreenPoints(IViewport viewport, IEnumerable<Point2D> points)
        {
            // Each point is mapped on its own, and ToArray gives GDI+ the array it needs.
            return points.Select(point => (PointF)viewport.ToScreen(point)).ToArray();
        }

        private static RectangleF ScreenCircle(IViewport viewport, Point2D center, double radius)
        {
            var screenCenter = viewport.ToScreen(center);
            // Abs keeps the bounding square's width and height non-negative for a negative radius.
            radius = Math.Abs(radius);
            return new RectangleF((float)(screenCenter.X - radius), (float)(screenCenter.Y - radius), (float)(radius * 2), (float)(radius * 2));
        }

        private static RectangleF ToRectangleF(Rectangle rect)
        {
            return new RectangleF((float)rect.X, (float)rect.Y, (float)rect.Width, (float)rect.Height);
        }

        /// <summary>
        /// Copy of the world path in screen coordinates, through the affine map that the
        /// coordinate system gives the origin and the two unit points.
        /// </summary>
        private static GraphicsPath ScreenPath(IViewport viewport, GraphicsPath path)
        {
            // The mapped origin gives the translation, and unitX and unitY minus the origin give
            // the images of the world axes. This is exact when ToScreen is affine. For example,
            // with scale 2, y flipped and the origin at (100, 200), the matrix is (2, 0, 0, -2,
            // 100, 200), and world (3, 4) maps to (106, 192).
            var origin = viewport.ToScreen(new Point2D(0, 0));
            var unitX = viewport.ToScreen(new Point2D(1, 0));
            var unitY = viewport.ToScreen(new Point2D(0, 1));
            // The path is cloned so the caller's path is never transformed; the caller must
            // dispose the returned copy.
            var screenPath = (GraphicsPath)path.Clone();
            using (var worldToScreen = new Matrix((float)(unitX.X - origin.X), (float)(unitX.Y - origin.Y),
                (float)(unitY.X - origin.X), (float)(unitY.Y - origin.Y), (float)origin.X, (float)origin.Y))
                screenPath.Transform(worldToScreen);
            return screenPath;
        }

        /// <summary>
        /// Turns the graphics by the world angle (clockwise on the screen, whose y axis points
        /// down) about the world point.
        /// </summary>
        private static void RotateAt(IViewport viewport, Graphics g, Point2D worldCenter, double angle)
        {
            var center = (PointF)viewport.ToScreen(worldCenter);
            // Each call is prepended to the transform, so points are moved by -center, then
            // rotated, then moved back, which gives a rotation about center.
            g.TranslateTransform(center.X, center.Y);
            g.RotateTransform((float)-angle);
            g.TranslateTransform(-center.X, -center.Y);
        }

        /// <summary>
        /// Screen bounds of the text placed at location by the format's alignments; the
        /// background, when given, is filled under it.
        /// </summary>
        private static Rectangle DrawTextCore(IViewport viewport, Graphics g, Point2D location, string text, Brush brush,
            StringFormat format, Font font, Brush background)
        {
            // The drawn text fills the same measured rectangle that is returned, so the bounds
            // match what is painted.
            var size = g.MeasureString(text, font);
            var screenLocation = viewport.ToScreen(location);
            // With Center alignment, a width of 40 and a screen x of 100, the left edge is 80;
            // with Far alignment it is 60. A null format counts as Near for both axes.
            var bounds = new RectangleF(
                (float)screenLocation.X - AlignmentOffset(format == null ? StringAlignment.Near : format.Alignment, size.Width),
                (float)screenLocation.Y - AlignmentOffset(format == null ? StringAlignment.Near : format.LineAlignment, size.Height),
                size.Width, size.Height);
            if (background != null)
                g.FillRectangle(background, bounds);
            g.DrawString(text, font, brush, bounds, format);
            // The result stays in screen coordinates; callers that want world bounds convert it
            // themselves.
            return new Rectangle(bounds.X, bounds.Y, bounds.Width, bounds.Height);
        }

        private static float AlignmentOffset(StringAlignment alignment, float length)
        {
            // Near and any other value give no offset.
            return alignment == StringAlignment.Center ? length / 2 : alignment == StringAlignment.Far ? length : 0;
        }

        #endregion
    }
}
