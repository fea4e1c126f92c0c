/*
 * Exercises drawing behaviour through small scenarios: a paste viewport layered over a base
 * viewport, the scale a scale line derives from an entered length, the graphics quality manager
 * stepping down and up over timed frames, and DXF layers built from hand-written DXF text.
 * RenderFrames drives the quality manager by pairing BeginRender and EndRender around an optional
 * sleep. DxfDrawing wraps a list of entities in a minimal document and loads it into a layer.
 * Every test builds its own objects, so no state passes between them.
 */
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using LanriDor.Design;
using LanriDor.Design.Visuals.DxfVisuals;
using LanriDor.Design.Visuals.Mounting;
using Vrf;
using Vrf.Design;
using Xunit;
using PixelOffsetMode = System.Drawing.Drawing2D.PixelOffsetMode;
using SmoothingMode = System.Drawing.Drawing2D.SmoothingMode;

namespace Tests.LanriDor.Design
{
    public class DesignTests
    {
        [Fact]
        public void PasteViewportShiftsTheBaseViewByItsOrigin()
        {
            // The base view is 400 by 300 with origin (100, 100) and zoom 2, and the paste view
            // adds its own origin of (10, 5) on top.
            var baseViewport = new SimpleViewport { Bounds = new Rectangle(0, 0, 400, 300) };
            baseViewport.CoordinateSystem.Origin = new Point2D(100, 100);
            baseViewport.CoordinateSystem.Zoom = 2;
            var paste = new PasteViewport { Origin = new Point2D(10, 5), BaseViewport = baseViewport };

            // The base view maps screen (110, 90) to world (5, 5); the paste origin is then taken off.
            Assert.Equal(new Point2D(-5, 0), paste.ToWorld(new Point2D(110, 90)));
            // The reverse mapping is expected to give back the same screen point, so ToWorld and
            // ToScreen stay inverses through both offsets.
            Assert.Equal(new Point2D(110, 90), paste.ToScreen(new Point2D(-5, 0)));
            // The paste view has no bounds of its own and reports the base view's.
            Assert.Equal(baseViewport.Bounds, paste.Bounds);
        }

        [Fact]
        public void PasteViewportCannotBeMoved()
        {
            var paste = new PasteViewport { BaseViewport = new SimpleViewport() };
            // MoveToPoint is expected to throw rather than shift the view.
            Assert.Throws<System.InvalidOperationException>(() => paste.MoveToPoint(new Point2D(1, 1)));
        }

        [Fact]
        public void ScaleLineGivesTheScaleOfTheEnteredLength()
        {
            var drawing = new Drawing();
            // A drawn line from (0, 0) to (3, 4) is 5 units long.
            var line = new ScaleLine(drawing, drawing.CreateLayer()) { StartPoint = new Point2D(0, 0), EndPoint = new Point2D(3, 4) };

            // Until a length is entered the drawn length counts, so the scale is one.
            Assert.Equal(1, line.Scale);
            line.ActualLength = 10;
            // An entered length of 10 over the drawn 5 gives a scale of 10 / 5 = 2.
            Assert.Equal(2, line.Scale);
        }

        [Fact]
        public void SlowFramesLowerQualityUntilTheLowestStepReportsSlowness()
        {
            var manager = new GraphicsQualityManager();
            // An 80 ms sleep caps each frame at about 1000 / 80 = 12.5 fps.
            bool slow = RenderFrames(manager, 6, 80);

            // Five frames below 15 fps take pixel offset and smoothing one step down each.
            Assert.False(slow);
            Assert.Equal(PixelOffsetMode.None, manager.PixelOffsetMode);
            Assert.Equal(SmoothingMode.None, manager.SmoothingMode);

            // Five more slow frames at the lowest step make EndRender report slowness.
            slow = RenderFrames(manager, 5, 80);
            Assert.True(slow);
        }

        [Fact]
        public void FastFramesRaiseQualityOneStepPerEvaluation()
        {
            var manager = new GraphicsQualityManager();
            // Frames without a sleep count as fast, and six of them are expected to raise each
            // setting by a single step, not one step per frame.
            RenderFrames(manager, 6, 0);

            Assert.Equal(PixelOffsetMode.Half, manager.PixelOffsetMode);
            Assert.Equal(SmoothingMode.Default, manager.SmoothingMode);
        }

        [Fact]
        public void DisabledManagerKeepsItsSettings()
        {
            // With IsEnabled false, slow frames are expected to leave PixelOffsetMode at Default
            // and never report slowness.
            var manager = new GraphicsQualityManager { IsEnabled = false };
            bool slow = RenderFrames(manager, 6, 80);

            Assert.False(slow);
            Assert.Equal(PixelOffsetMode.Default, manager.PixelOffsetMode);
        }

        /// <summary>A layer showing a DXF drawing of the given entities, as the program makes one for a unit's picture.</summary>
        private static DxfLayer DxfDrawing(string entities)
        {
            // Group codes and values alternate line by line: a minimal HEADER section, then the
            // given entities inside ENTITIES, then EOF.
            string dxf = "0\nSECTION\n2\nHEADER\n9\n$ACADVER\n1\nAC1018\n0\nENDSEC\n0\nSECTION\n2\nENTITIES\n" + entities + "0\nENDSEC\n0\nEOF\n";
            // The document is loaded from ASCII bytes in memory, so no file is written.
            var document = Vrf.Dxf.DxfDocument.Load(new MemoryStream(Encoding.ASCII.GetBytes(dxf)), null, null);
            return new DxfLayer(null) { DxfDocument = document, IgnoreSpatialIndex = true };
        }

        [Fact]
        public void AClosedCurveFitPolylineIsDrawnOverItsVertices()
        {
            // Flags 3: closed and curve-fit; the middle vertex is one the fitting added (flag 1), none is a spline frame point.
            var layer = DxfDrawing("0\nPOLYLINE\n5\n2B\n330\n1F\n100\nAcDbEntity\n8\n0\n100\nAcDb2dPolyline\n66\n1\n10\n0\n20\n0\n30\n0\n70\n3\n" +
                "0\nVERTEX\n5\n2C\n330\n2B\n100\nAcDbEntity\n8\n0\n100\nAcDbVertex\n100\nAcDb2dVertex\n10\n100\n20\n100\n30\n0\n70\n0\n" +
                "0\nVERTEX\n5\n2D\n330\n2B\n100\nAcDbEntity\n8\n0\n100\nAcDbVertex\n100\nAcDb2dVertex\n10\n300\n20\n150\n30\n0\n70\n1\n" +
                "0\nVERTEX\n5\n2E\n330\n2B\n100\nAcDbEntity\n8\n0\n100\nAcDbVertex\n100\nAcDb2dVertex\n10\n500\n20\n100\n30\n0\n70\n0\n" +
                "0\nSEQEND\n5\n2F\n330\n2B\n100\nAcDbEntity\n8\n0\n");

            // The vertices span x from 100 to 500 (width 400) and y from 100 to 150 (height 50),
            // so the expected box is exactly the vertices' box.
            Assert.Equal(new Rectangle(100, 100, 400, 50), layer.BoundingBox);
        }

        [Fact]
        public void AHalfEllipseSnapsAsAnArc()
        {
            // Centre (1000, 500), major axis 200 along X, minor 100, from π/2 to 3π/2: the half left of the centre.
            var ellipse = DxfDrawing("0\nELLIPSE\n5\n30\n330\n1F\n100\nAcDbEntity\n8\n0\n100\nAcDbEllipse\n10\n1000\n20\n500\n30\n0\n11\n200\n21\n0\n31\n0\n40\n0.5\n41\n1.5707963267949\n42\n4.71238898038469\n").Visuals.Single();

            // (800, 500) is the left end of the major axis (1000 − 200) and lies on the kept half,
            // so it snaps. (1200, 500) is the right end (1000 + 200) on the missing half, so it
            // gets no snap point.
            Assert.NotNull(ellipse.GetSnapPointAvoidingRestrictions(new Point2D(800, 500), null, 1));
            Assert.Null(ellipse.GetSnapPointAvoidingRestrictions(new Point2D(1200, 500), null, 1));
        }

        /// <summary>
        /// Only the slowness flag from the last EndRender is returned, because each frame
        /// overwrites it.
        /// </summary>
        private static bool RenderFrames(GraphicsQualityManager manager, int frames, int milliseconds)
        {
            bool slow = false;
            for (int i = 0; i < frames; i++)
            {
                manager.BeginRender();
                // With zero milliseconds the frame takes only the call overhead, which counts as a
                // fast frame.
                if (milliseconds > 0) Thread.Sleep(milliseconds);
                manager.EndRender(out slow);
            }
            return slow;
        }
    }
}
