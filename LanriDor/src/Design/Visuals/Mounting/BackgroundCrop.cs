/*
 * Represents a rectangular crop region stored as two opposite corners. It is drawn as a dashed
 * light-gray outline, and everything in the viewport outside the region gets a translucent white
 * wash. The other two corners are derived from the stored pair, and setting them rewrites one
 * coordinate of each stored corner, so dragging any of the four corners resizes the rectangle.
 * CropRect orders the corners so the rectangle stays valid whichever way they were placed, and hit
 * testing and rendering both work from it.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using LanriDor.Design.Tools;
using LanriDor.Design.Tools.Mounting;
using Vrf;
using Vrf.Design;
using Vrf.Design.Snaps;
using Rectangle = Vrf.Rectangle;

namespace LanriDor.Design.Visuals.Mounting
{
    [Tool(typeof(BackgroundCropTool))]
    public sealed class BackgroundCrop : Visual
    {
        private Point2D _corner1;
        private Point2D _corner2;

        public BackgroundCrop(Drawing drawing, Drawing.Layer layer)
            : base(drawing, layer)
        {
        }

        public Point2D Corner1
        {
            get { return _corner1; }
            set { _corner1 = value; }
        }

        public Point2D Corner2
        {
            get { return _corner2; }
            set { _corner2 = value; }
        }

        /// <summary>
        /// Takes X from the second corner and Y from the first. For example, with corners (0,0) and
        /// (10,5) this yields (10,0); setting it to (12,-1) leaves the corners at (0,-1) and
        /// (12,5).
        /// </summary>
        public Point2D Corner3
        {
            get { return new Point2D(_corner2.X, _corner1.Y); }
            set
            {
                _corner2.X = value.X;
                _corner1.Y = value.Y;
            }
        }

        /// <summary>
        /// Mirrors Corner3 by taking X from the first corner and Y from the second.
        /// </summary>
        public Point2D Corner4
        {
            get { return new Point2D(Corner1.X, Corner2.Y); }
            set
            {
                _corner1.X = value.X;
                _corner2.Y = value.Y;
            }
        }

        /// <summary>
        /// Corners (10,5) and (0,0) give Rectangle(0,0,10,5), so the width and height are never
        /// negative.
        /// </summary>
        public Rectangle CropRect
        {
            get
            {
                var minX = Math.Min(Corner1.X, Corner2.X);
                var minY = Math.Min(Corner1.Y, Corner2.Y);
                var maxX = Math.Max(Corner1.X, Corner2.X);
                var maxY = Math.Max(Corner1.Y, Corner2.Y);
                return new Rectangle(minX, minY, maxX - minX, maxY - minY);
            }
        }

        public override IEnumerable<Point2D> GetBoundingPoints()
        {
            return new[] {Corner1, Corner2, Corner3, Corner4};
        }

        /// <summary>
        /// Works in screen pixels. A point counts as a hit within 2 px of a corner or of its
        /// projection onto an edge, and the interior does not count. The index (i+1)%4 closes the
        /// last edge back to the first corner.
        /// </summary>
        public override bool HitTest(Point2D worldPoint, IViewport viewport)
        {
            var point = viewport.ToScreen(worldPoint);
            var corners = viewport.ToScreen(CropRect.GetCorners()).ToArray();

            for (int i = 0; i < 4; i++)
            {
                Point2D p;
                if ((point - corners[i]).Length <= 2
                    || MathUtils.GetProjectionOnSegment(point, new Pair<Point2D>(corners[i], corners[(i + 1)%4]), out p)
                    && (point - p).Length <= 2)
                {
                    return true;
                }
            }
            
            return false;
        }

        protected override void RenderVisual(Graphics g, IViewport viewport)
        {
            var cropRect = CropRect;
            // The saved state is restored in finally so that the clip exclusion does not carry
            // over to later drawing on the same Graphics.
            var graphicsState = g.Save();
            try
            {
                using (var pen = new Pen(Color.LightGray) { DashStyle = DashStyle.Dash })
                {
                    GraphicsExtensions.DrawRectangle(viewport, g, pen, cropRect);    
                }

                using (var brush = new SolidBrush(Color.FromArgb(64, 255, 255, 255)))
                {
                    // Excluding the crop area and then filling the whole viewport washes over only
                    // what lies outside the crop.
                    g.ExcludeClip((System.Drawing.Rectangle)viewport.ToScreen(cropRect));
                    g.FillRectangle(brush, (System.Drawing.Rectangle)viewport.Bounds);
                }
            }
            finally
            {
                g.Restore(graphicsState);
            }
        }
    }
}
