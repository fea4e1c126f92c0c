using System.Threading;
using LanriDor.Design;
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
            var baseViewport = new SimpleViewport { Bounds = new Rectangle(0, 0, 400, 300) };
            baseViewport.CoordinateSystem.Origin = new Point2D(100, 100);
            baseViewport.CoordinateSystem.Zoom = 2;
            var paste = new PasteViewport { Origin = new Point2D(10, 5), BaseViewport = baseViewport };

            // The base view maps screen (110, 90) to world (5, 5); the paste origin is then taken off.
            Assert.Equal(new Point2D(-5, 0), paste.ToWorld(new Point2D(110, 90)));
            Assert.Equal(new Point2D(110, 90), paste.ToScreen(new Point2D(-5, 0)));
            Assert.Equal(baseViewport.Bounds, paste.Bounds);
        }

        [Fact]
        public void PasteViewportCannotBeMoved()
        {
            var paste = new PasteViewport { BaseViewport = new SimpleViewport() };
            Assert.Throws<System.InvalidOperationException>(() => paste.MoveToPoint(new Point2D(1, 1)));
        }

        [Fact]
        public void ScaleLineGivesTheScaleOfTheEnteredLength()
        {
            var drawing = new Drawing();
            var line = new ScaleLine(drawing, drawing.CreateLayer()) { StartPoint = new Point2D(0, 0), EndPoint = new Point2D(3, 4) };

            // Until a length is entered the drawn length counts, so the scale is one.
            Assert.Equal(1, line.Scale);
            line.ActualLength = 10;
            Assert.Equal(2, line.Scale);
        }

        [Fact]
        public void SlowFramesLowerQualityUntilTheLowestStepReportsSlowness()
        {
            var manager = new GraphicsQualityManager();
            bool slow = RenderFrames(manager, 6, 80);

            // Five frames below 15 fps take pixel offset and smoothing one step down each.
            Assert.False(slow);
            Assert.Equal(PixelOffsetMode.None, manager.PixelOffsetMode);
            Assert.Equal(SmoothingMode.None, manager.SmoothingMode);

            slow = RenderFrames(manager, 5, 80);
            Assert.True(slow);
        }

        [Fact]
        public void FastFramesRaiseQualityOneStepPerEvaluation()
        {
            var manager = new GraphicsQualityManager();
            RenderFrames(manager, 6, 0);

            Assert.Equal(PixelOffsetMode.Half, manager.PixelOffsetMode);
            Assert.Equal(SmoothingMode.Default, manager.SmoothingMode);
        }

        [Fact]
        public void DisabledManagerKeepsItsSettings()
        {
            var manager = new GraphicsQualityManager { IsEnabled = false };
            bool slow = RenderFrames(manager, 6, 80);

            Assert.False(slow);
            Assert.Equal(PixelOffsetMode.Default, manager.PixelOffsetMode);
        }

        private static bool RenderFrames(GraphicsQualityManager manager, int frames, int milliseconds)
        {
            bool slow = false;
            for (int i = 0; i < frames; i++)
            {
                manager.BeginRender();
                if (milliseconds > 0) Thread.Sleep(milliseconds);
                manager.EndRender(out slow);
            }
            return slow;
        }
    }
}
