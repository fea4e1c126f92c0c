/*
 * Renders a DevExpress printing system's whole document as one picture into a stream. Document
 * bounds are measured from the bands first. The background and every brick are then drawn through
 * a graphics wrapper onto an EMF+ metafile that records into the stream. If nothing got recorded,
 * the same drawing is saved as a PNG instead. Drawing relies on a static drawing page that is set
 * only for the duration of each pass.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Reflection;
using DevExpress.XtraPrinting;
using DevExpress.XtraPrinting.Export.Imaging;
using DevExpress.XtraPrinting.Native;

namespace VrfPrintExtension
{
    public static class PrintingSystemExporter
    {
        public static void ExportToMetafile(this PrintingSystem printingSystem, Stream stream)
        {
            var info = new DocumentInfo(printingSystem.Document);
            // The recording is complete only once the graphics and metafile are disposed, so the
            // stream length is checked after this block, which needs a stream that reports its
            // Length.
            using (Image img = CreateMetafile(stream))
            {
                using (IGraphics gr = CreateGraphics(img, ImageGraphicsFactory.OnePageImageGraphicsFactory))
                {
                    DrawImageContent(gr, printingSystem, info.GetDocumentBounds());
                }
            }
            // libgdiplus (Mono) records no metafile into the stream: the same drawing goes in as
            // a picture, at the bitmap's resolution.
            if (stream.Length == 0)
            {
                RectangleF bounds = info.GetDocumentBounds();
                // Bounds are in document units of 1/300 inch, scaled to 96 pixels per inch and
                // rounded up, so a width of 2550 gives 816 pixels; Math.Max keeps an empty
                // document at 1 by 1, since a zero-size bitmap cannot be created.
                using (var img = new Bitmap(Math.Max(1, (int)Math.Ceiling(bounds.Width * 96f / 300f)), Math.Max(1, (int)Math.Ceiling(bounds.Height * 96f / 300f))))
                {
                    using (IGraphics gr = CreateGraphics(img, ImageGraphicsFactory.OnePageImageGraphicsFactory))
                    {
                        DrawImageContent(gr, printingSystem, bounds);
                    }
                    img.Save(stream, ImageFormat.Png);
                }
            }
        }

        /// <summary>
        /// Measures the document from every band that holds bricks: the right edge is the furthest
        /// brick right, the bottom the lowest brick bottom plus that band's bottom span. Bounds
        /// start at the origin, and a document without bricks measures 0 by 0.
        /// </summary>
        class DocumentInfo
        {
            float leftOfBricks = float.MaxValue;
            float rightOfBricks, bottomOfBricks;
            public DocumentInfo(Document document)
            {
                using (DocumentBandEnumeratorWithMajorOffset enumerator = new DocumentBandEnumeratorWithMajorOffset((document as PSDocument)))
                {
                    while (enumerator.MoveNext())
                    {
                        UpdateContent(enumerator.Current);
                    }
                }
            }
            public SizeF TotalSize
            {
                get { return new SizeF(rightOfBricks, bottomOfBricks); }
            }

            public RectangleF GetDocumentBounds()
            {
                return new RectangleF(PointF.Empty, TotalSize);
            }

            void UpdateContent(DocumentBand band)
            {
                if (band == null || band.Bricks.Count <= 0)
                {
                    return;
                }
                leftOfBricks   = Math.Min(leftOfBricks, band.BrickBounds.Left);
                rightOfBricks  = Math.Max(rightOfBricks, band.BrickBounds.Right);
                bottomOfBricks = Math.Max(bottomOfBricks, band.BrickBounds.Bottom + band.BottomSpan);
            }
        }

        private static void DrawImageContent(IGraphics gr, PrintingSystem printingSystem, RectangleF rect)
        {
            // fill background
            using (var brush = new SolidBrush(printingSystem.Graph.PageBackColor))
            {
                gr.FillRectangle(brush, rect);
            }

            // Emulate the bands drawing process
            PrintingSystem.DrawingPage = new PSPage(printingSystem, null, 1f);

            // The static drawing page set just above stays in place for the whole pass, and the
            // finally clears it even when a brick throws.
            try
            {
                using (DocumentBandEnumeratorWithMajorOffset enumerator = new DocumentBandEnumeratorWithMajorOffset((printingSystem.Document as PSDocument)))
                {
                    while (enumerator.MoveNext())
                    {
                        DrawBrickList(gr, enumerator.Current.Bricks);
                    }
                }
            }
            finally
            {
                PrintingSystem.DrawingPage = null;
            }
        }

        static void DrawBrickList(IGraphics gr, BrickList bricks)
        {
            // DrawInternal is non-public on Brick, so it is found by reflection and invoked with
            // the brick's own rectangle, an empty rectangle and false.
            const BindingFlags flags = BindingFlags.Instance | BindingFlags.NonPublic;
            MethodInfo mi = typeof(Brick).GetMethod("DrawInternal", flags);
            for (int i = 0; i < bricks.Count; i++)
            {
                Brick brick = bricks[i];
                RectangleF r = brick.Rect;
                mi.Invoke(brick, new object[] { gr, r, RectangleF.Empty,false});
            }
        }

        private static IGraphics CreateGraphics(Image img, ImageGraphicsFactory imageGraphicsFactory)
        {
            var graphics = Graphics.FromImage(img);
            // Document units make brick coordinates land as 1/300-inch units on the target image.
            graphics.PageUnit = GraphicsUnit.Document;
            graphics.ResetTransform();
            return imageGraphicsFactory.CreateGraphics(graphics);
        }

        private static Metafile CreateMetafile(Stream stream)
        {
            // A screen device context, from a window handle of zero, is the reference device for
            // the metafile; it is released before the Graphics is disposed.
            using (Graphics gr = Graphics.FromHwnd(IntPtr.Zero))
            {
                IntPtr hdc = gr.GetHdc();
                Metafile metafile = new Metafile(stream, hdc, EmfType.EmfPlusOnly);
                gr.ReleaseHdc(hdc);
                return metafile;
            }
        }
    }
}
