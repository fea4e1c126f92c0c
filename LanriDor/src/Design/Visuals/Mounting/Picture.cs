/*
 * Shows an image as a visual that can never be hit. Its bounds are the image's pixel bounds,
 * optionally intersected with a clip rectangle, and only that region is drawn. Opacity is clamped
 * to the 0–1 range. At zero nothing is drawn, at one the image is drawn directly, and in between
 * it goes through a colour matrix that scales alpha.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Linq;
using Vrf;
using Vrf.Design;
using Rectangle = Vrf.Rectangle;

namespace LanriDor.Design.Visuals.Mounting
{
    public sealed class Picture : Visual
    {
        private readonly Image _content;
        private readonly Rectangle _contentBounds;
        private double _opacity;
        private readonly Rectangle? _clipBounds;

        public Picture(Drawing drawing, Drawing.Layer layer, Image content, Rectangle? clipBounds = null)
            : base(drawing, layer)
        {
            if (content == null)
            {
                throw new ArgumentNullException("content");
            }
            _content = content;
            var unit = GraphicsUnit.Pixel;
            // Reading the bounds in pixel units makes the content bounds image pixels, and Bounds
            // uses them directly as the visual's extent.
            _contentBounds = (Rectangle)content.GetBounds(ref unit);
            _opacity = 1;
            _clipBounds = clipBounds;
        }

        public Image Content
        {
            get { return _content; }
        }

        /// <summary>
        /// For example, content (0,0,800,600) clipped by (100,100,1000,200) gives
        /// (100,100,700,200).
        /// </summary>
        public Rectangle Bounds
        {
            get
            {
                if (!ClipBounds.HasValue)
                {
                    return ContentBounds;
                }
                return Rectangle.Intersect(ContentBounds, ClipBounds.Value);
            }
        }

        public Rectangle ContentBounds
        {
            get { return _contentBounds; }
        }

        public Rectangle? ClipBounds
        {
            get { return _clipBounds; }
        }

        /// <summary>
        /// Out-of-range values are clamped rather than rejected: -0.5 becomes 0 and 1.7 becomes 1.
        /// </summary>
        public double Opacity
        {
            get { return _opacity; }
            set
            {
                if (value < 0)
                {
                    _opacity = 0;
                }
                else if (value > 1)
                {
                    _opacity = 1;
                }
                else
                {
                    _opacity = value;
                }
            }
        }

        /// <summary>
        /// Always returns false, so clicks are never taken by the picture.
        /// </summary>
        public override bool HitTest(Point2D worldPoint, IViewport viewport)
        {
            return false;
        }

        public override System.Collections.Generic.IEnumerable<Point2D> GetBoundingPoints()
        {
            return Bounds.GetCorners();
        }

        protected override void RenderVisual(Graphics g, IViewport viewport)
        {
            if (MathUtils.IsWithinEpsilon(Opacity))
            {
                return;
            }
            // DrawImage with three destination points maps the source rectangle's upper-left,
            // upper-right and lower-left corners onto them, and the fourth corner is implied.
            var sp = Bounds.GetCorners().Select(p => viewport.ToScreen(p)).Select(p => (PointF)p).ToArray();
            var dstPoints = new [] {sp[3], sp[2], sp[0]};
            var srcRect = (RectangleF) Bounds;

            // Mirrors the source region vertically inside the content. With content Y 0 and bottom
            // 600, and bounds Y 100 and bottom 300, srcRect.Y becomes 0+600-300 = 300.
            srcRect.Y = (float)(ContentBounds.Y + ContentBounds.Bottom - srcRect.Bottom);

            if (!MathUtils.Equals(Opacity, 1))
            {
                using (var ia = new ImageAttributes())
                {
                    var colorArray = new[]
                                      {
                                          new[] {1f, 0, 0, 0, 0},
                                          new[] {0, 1f, 0, 0, 0},
                                          new[] {0, 0, 1f, 0, 0},
                                          new[] {0, 0, 0, 1f, 0},
                                          new[] {0, 0, 0, 0, 1f}
                                      };
                    // The diagonal entry for alpha scales each pixel's alpha; for example, 0.4
                    // leaves 40% of the original opacity.
                    colorArray[3][3] = ((float) Opacity);

                    var colorMatrix = new ColorMatrix(colorArray);
                    ia.SetColorMatrix(colorMatrix);
                    g.DrawImage(Content, dstPoints, srcRect, GraphicsUnit.Pixel, ia);
                }
            }
            else
            {
                g.DrawImage(Content, dstPoints, srcRect, GraphicsUnit.Pixel);
            }
        }
    }
}
