/*
 * Tests the Drawing design surface: layers of visuals found through an index, the bounding box,
 * and snapping to objects and polar angles. It also covers tool drags recorded as undoable
 * actions, coordinate conversion, locking and ordering of layers, suspended refresh, rendering,
 * and adorners. Box is a minimal movable and rotatable visual with a 2 by 2 extent that paints
 * itself red. Marker is an adorner that draws nothing, and BoxTool is a Tool for a Box with no
 * added behaviour. TestDrawing gives each drawing its own ActionManager and turns off captured
 * snap points. One test uses a plain Drawing because it needs capture.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Vrf;
using Vrf.Actions;
using Vrf.Design;
using Vrf.Design.Actions;
using Vrf.Design.Adorners;
using Vrf.Design.Snaps;
using Xunit;
using Rectangle = Vrf.Rectangle;

namespace Tests.PelvezaDesign
{
    public class DrawingTests
    {
        private sealed class TestDrawing : Drawing
        {
            public TestDrawing()
            {
                // A fresh manager per drawing means HistoryLength counts only the actions of the
                // current test.
                ActionManager = new ActionManager();
                // Disabled so that a snap query cannot be influenced by a point captured earlier
                // in the same test.
                IsEnabledCapturedSnapPoints = false;
            }
        }

        /// <summary>
        /// A 2 by 2 square centred on Location; its snap point is its centre.
        /// </summary>
        private sealed class Box : Visual, IMovable, IRotatable
        {
            public Box(Drawing drawing, Drawing.Layer layer, double x, double y)
                : base(drawing, layer)
            {
                Location = new Point2D(x, y);
            }

            public Point2D Location { get; private set; }
            public double Rotation { get; private set; }
            public Point2D RotationPointLocation => Location;

            /// <summary>
            /// The corners (x - 1, y - 1) and (x + 1, y + 1) yield a 2 by 2 BoundingBox, so a Box
            /// at (0, 0) gives (-1, -1, 2, 2).
            /// </summary>
            public override IEnumerable<Point2D> GetBoundingPoints()
            {
                yield return Location.Add(-1, -1);
                yield return Location.Add(1, 1);
            }

            protected override void RenderVisual(Graphics g, IViewport viewport) => viewport.FillRectangle(g, Brushes.Red, BoundingBox);

            /// <summary>
            /// A hit is any point within distance 1 of the centre, a circle inside the square.
            /// </summary>
            public override bool HitTest(Point2D worldPoint, IViewport viewport) => Location.Distance(worldPoint) <= 1;

            /// <summary>
            /// Whatever point is asked about, the snap is the centre, so any filtering the tests
            /// see comes from the caller's lookup.
            /// </summary>
            protected override ObjectSnapPoint GetSnapPointCore(Point2D worldPoint, Pair<Point2D>? worldLine, double snapDistance)
                => new ObjectSnapPoint(Drawing, Location, this);

            /// <summary>
            /// Location is updated before OnMove is called, so anything the base class does in
            /// response sees the new position.
            /// </summary>
            public void Move(Size2D offset)
            {
                Location = Location.Add(offset);
                OnMove(offset);
            }

            public void Rotate(double angle)
            {
                Rotation += angle;
                OnRotate(angle);
            }
        }

        private sealed class Marker : Adorner
        {
            /// <summary>
            /// The position and the boolean delegate are fixed, so only the key tells markers
            /// apart.
            /// </summary>
            public Marker(Drawing drawing, object key) : base(drawing, key, viewport => new Point2D(0, 0), () => true) { }

            protected override void RenderCore(Graphics g, IViewport viewport) { }
        }

        private sealed class BoxTool : Tool<Box>
        {
            public BoxTool(Drawing drawing, Box target) : base(drawing, target) { }
        }

        /// <summary>
        /// Left-button single click at a world point, built for calling tool mouse methods
        /// directly.
        /// </summary>
        private static MouseArgs Mouse(double x, double y) => new MouseArgs(MouseButtons.Left, 1, new Point2D(x, y), 0);

        [Fact]
        public void VisualsOnLayersAreFoundThroughTheSpatialIndex()
        {
            using (var drawing = new TestDrawing())
            {
                var bottom = drawing.CreateLayer();
                var top = drawing.CreateLayer(1);
                var near = new Box(drawing, bottom, 0, 0);
                var far = new Box(drawing, top, 20, 0);
                bottom.AddVisual(near);
                top.AddVisual(far);

                // The boxes span x -1 to 1 and 19 to 21, both with y -1 to 1, so their union
                // starts at (-1, -1) with width 22 and height 2.
                Assert.Equal(new Rectangle(-1, -1, 22, 2), drawing.BoundingBox);
                // Every box offers a snap point, so only the index keeps the far one out.
                Assert.Same(near, bottom.GetObjectSnapPoints(new Point2D(0.5, 0), null, 1).Single().Owner);
                Assert.Empty(top.GetObjectSnapPoints(new Point2D(0.5, 0), null, 1));

                // Removing the far box shrinks the bounding box back to the near box alone.
                top.RemoveVisual(far);
                Assert.Equal(new Rectangle(-1, -1, 2, 2), drawing.BoundingBox);
            }
        }

        [Fact]
        public void VisualMovedAfterItsLayerIsClearedStaysOutOfTheIndex()
        {
            using (var drawing = new TestDrawing())
            {
                var layer = drawing.CreateLayer();
                var box = new Box(drawing, layer, 0, 0);
                layer.AddVisual(box);

                // After Clear the box has left the index, and moving it must not put it back. The
                // drawing then has a null bounding box, and no snap is found at the box's new
                // centre (5, 0).
                layer.Clear();
                box.Move(new Size2D(5, 0));

                Assert.Null(drawing.BoundingBox);
                Assert.Empty(layer.GetObjectSnapPoints(new Point2D(5, 0), null, 1));
            }
        }

        [Fact]
        public void PointSnapsToTheNearestObjectThenAlongAPolarAngle()
        {
            using (var drawing = new TestDrawing())
            {
                var layer = drawing.CreateLayer();
                layer.AddVisual(new Box(drawing, layer, 0, 0));
                layer.AddVisual(new Box(drawing, layer, 3, 0));
                drawing.AddPolarSnapAngle(90);

                // Query (2.2, 0.3) is about 0.85 from the centre (3, 0) and about 2.22 from (0,
                // 0), so the nearer box wins within snap distance 1. Passing pin: true keeps (3,
                // 0) as the base for the polar snap that follows.
                var objectSnap = drawing.GetSnapPoint(new Point2D(2.2, 0.3), 1, pin: true);
                Assert.IsType<ObjectSnapPoint>(objectSnap);
                Assert.Equal(new Point2D(3, 0), objectSnap.Location);

                // Nothing near (3.4, 10): the pinned point gives a polar snap straight above it.
                var polarSnap = Assert.IsType<PolarSnapPoint>(drawing.GetSnapPoint(new Point2D(3.4, 10), 1));
                // The 90 degree line from (3, 0) is x = 3, and the nearest point on it to (3.4,
                // 10) is (3, 10), 0.4 away. Coordinates are compared to 9 decimal places since the
                // result is a computed floating-point value.
                Assert.Equal(3, polarSnap.Location.X, 9);
                Assert.Equal(10, polarSnap.Location.Y, 9);
                Assert.Equal(90, polarSnap.Angle);
            }
        }

        [Fact]
        public void MoveAndRotateAreUndoneThroughTheActionManager()
        {
            using (var drawing = new TestDrawing())
            {
                var layer = drawing.CreateLayer();
                var box = new Box(drawing, layer, 0, 0);
                layer.AddVisual(box);
                var tool = new BoxTool(drawing, box);
                var viewport = new SimpleViewport();

                // The press lands on the box's centre, and the two moves carry it along with the
                // mouse, ending 5 right and 1 up at (5, 1).
                Assert.True(tool.MouseDown(Mouse(0, 0), viewport));
                Assert.True(tool.MouseMove(Mouse(3, 0), viewport));
                Assert.True(tool.MouseMove(Mouse(5, 1), viewport));
                tool.MouseUp(Mouse(5, 1), viewport);
                Assert.Equal(new Point2D(5, 1), box.Location);
                // Centre (5, 1) gives corners (4, 0) and (6, 2), showing the bounding box followed
                // the move.
                Assert.Equal(new Rectangle(4, 0, 2, 2), drawing.BoundingBox);

                drawing.ActionManager.RecordAction(new RotateAction(drawing, box, 10));
                // Mergeable lets the 5 degree turn join the 10 degree one, so the history holds
                // two steps: the drag and a combined rotation of 15.
                drawing.ActionManager.RecordAction(new RotateAction(drawing, box, 5) { Mergeable = true });
                Assert.Equal(15, box.Rotation);
                Assert.Equal(2, drawing.ActionManager.HistoryLength);

                drawing.ActionManager.Undo();
                Assert.Equal(0, box.Rotation);
                // The whole drag is one step.
                drawing.ActionManager.Undo();
                Assert.Equal(new Point2D(0, 0), box.Location);
                // With the drag undone the box and the bounding box are back at their starting
                // values.
                Assert.Equal(new Rectangle(-1, -1, 2, 2), drawing.BoundingBox);
            }
        }

        [Fact]
        public void CoordinateSystemMapsScreenToWorldAndBack()
        {
            var viewport = new SimpleViewport();
            viewport.CoordinateSystem.Origin = new Point2D(100, 100);
            viewport.CoordinateSystem.Zoom = 2;

            // With origin (100, 100) and zoom 2, screen (110, 90) lies 10 right of and 10 above
            // the origin, which is world (5, 5), with y flipped. Sizes scale the same way, so a
            // screen size of (10, 10) becomes (5, -5).
            Assert.Equal(new Point2D(5, 5), viewport.ToWorld(new Point2D(110, 90)));
            Assert.Equal(new Point2D(110, 90), viewport.ToScreen(new Point2D(5, 5)));
            Assert.Equal(new Size2D(5, -5), viewport.ToWorld(new Size2D(10, 10)));
        }

        [Fact]
        public void LockedLayerRefusesChangesAndPicksNothingButStillSnaps()
        {
            using (var drawing = new TestDrawing())
            {
                var layer = drawing.CreateLayer();
                layer.AddVisual(new Box(drawing, layer, 0, 0));
                layer.Locked = true;

                // Locking refuses a new visual and hides the existing box from picking, yet
                // GetObjectSnapPoints still returns the box's centre.
                Assert.Throws<InvalidOperationException>(() => layer.AddVisual(new Box(drawing, layer, 5, 5)));
                Assert.Null(layer.VisualFromPoint(new Point2D(0, 0), new SimpleViewport()));
                Assert.Single(layer.GetObjectSnapPoints(new Point2D(0, 0), null, 1));
            }
        }

        [Fact]
        public void NewestVisualIsPickedFirstUntilSentToBack()
        {
            using (var drawing = new TestDrawing())
            {
                var layer = drawing.CreateLayer();
                var older = new Box(drawing, layer, 0, 0);
                var newer = new Box(drawing, layer, 0.5, 0);
                layer.AddVisual(older);
                layer.AddVisual(newer);
                var viewport = new SimpleViewport();

                // Both boxes contain (0.2, 0), at distances 0.2 and 0.3. The later-added box is
                // picked first, and after SendToBack the older one is.
                Assert.Same(newer, layer.VisualFromPoint(new Point2D(0.2, 0), viewport));
                layer.SendToBack(newer);
                Assert.Same(older, layer.VisualFromPoint(new Point2D(0.2, 0), viewport));
            }
        }

        [Fact]
        public void NestedSuspendedRefreshRaisesChangedOnceAtTheLastResume()
        {
            using (var drawing = new TestDrawing())
            {
                int changes = 0;
                drawing.Changed += (sender, e) => changes++;

                // Suspensions nest: Refresh while suspended raises nothing, Changed fires once
                // when the last Resume balances the first Suspend, and one Resume too many throws.
                drawing.SuspendRefresh();
                drawing.SuspendRefresh();
                drawing.Refresh();
                drawing.ResumeRefresh();
                Assert.Equal(0, changes);
                drawing.ResumeRefresh();
                Assert.Equal(1, changes);
                Assert.Throws<InvalidOperationException>(() => drawing.ResumeRefresh());
            }
        }

        [Fact]
        public void MergedZoomsUndoToTheViewBeforeTheFirst()
        {
            using (var drawing = new TestDrawing())
            {
                var coordinateSystem = new CoordinateSystem();
                // The first action sets origin (10, 10) and zoom 2, and the second gives only zoom
                // 4 and keeps the origin. They form one history step, so Undo returns to the view
                // before the first: origin (0, 0) and zoom 1.
                drawing.ActionManager.RecordAction(new OriginZoomAction(drawing, coordinateSystem, new Point2D(10, 10), 2));
                drawing.ActionManager.RecordAction(new OriginZoomAction(drawing, coordinateSystem, 4));
                Assert.Equal(4, coordinateSystem.Zoom);
                Assert.Equal(new Point2D(10, 10), coordinateSystem.Origin);
                Assert.Equal(1, drawing.ActionManager.HistoryLength);

                drawing.ActionManager.Undo();
                Assert.Equal(1, coordinateSystem.Zoom);
                Assert.Equal(new Point2D(0, 0), coordinateSystem.Origin);
            }
        }

        [Fact]
        public void PolarSnapAnglesAreReducedAndKeptSortedOnce()
        {
            using (var drawing = new TestDrawing())
            {
                // 450 reduces to 90 modulo 360, so the later explicit 90 is a duplicate and is
                // kept only once, and the list stays in ascending order.
                drawing.AddPolarSnapAngle(450);
                drawing.AddPolarSnapAngle(45);
                drawing.AddPolarSnapAngle(90);
                Assert.Equal(new[] { 45d, 90d }, drawing.PolarSnapAngles);
            }
        }

        [Fact]
        public void RenderPaintsVisibleLayersAtTheScreenPlaceOfTheirVisuals()
        {
            using (var drawing = new TestDrawing())
            using (var bitmap = new Bitmap(100, 100))
            using (var g = Graphics.FromImage(bitmap))
            {
                var shown = drawing.CreateLayer();
                var hidden = drawing.CreateLayer();
                shown.AddVisual(new Box(drawing, shown, 2, 2));
                hidden.AddVisual(new Box(drawing, hidden, -2, -2));
                hidden.Visible = false;
                var viewport = new SimpleViewport();
                viewport.CoordinateSystem.Origin = new Point2D(50, 50);
                viewport.CoordinateSystem.Zoom = 10;

                // The hidden box covers world -3 to -1 on both axes, which would be screen x 20 to
                // 40 and y 60 to 80, so pixel (30, 70) must stay unpainted.
                drawing.Render(g, viewport);

                // World (1..3, 1..3) is screen x 60..80, y 20..40.
                Assert.Equal(Color.Red.ToArgb(), bitmap.GetPixel(70, 30).ToArgb());
                Assert.NotEqual(Color.Red.ToArgb(), bitmap.GetPixel(30, 70).ToArgb());
            }
        }

        [Fact]
        public void CrossingOfPolarLinesFromPinnedAndCapturedPointsIsSnapped()
        {
            // A plain Drawing is used because this test depends on captured snap points, which
            // TestDrawing turns off.
            using (var drawing = new Drawing())
            {
                var layer = drawing.CreateLayer();
                layer.AddVisual(new Box(drawing, layer, 0, 0));
                layer.AddVisual(new Box(drawing, layer, 10, 10));
                foreach (var angle in new[] { 0, 90, 180, 270 })
                    drawing.AddPolarSnapAngle(angle);

                // Resting a second on an object snap captures it.
                drawing.GetSnapPoint(new Point2D(0.2, 0.1), 1);
                // The 1.5 second pause is longer than the resting time named above, and the next
                // call pins the centre of the box at (10, 10).
                System.Threading.Thread.Sleep(1500);
                drawing.GetSnapPoint(new Point2D(10.2, 10.1), 1, pin: true);

                // From captured (0, 0) the 90 degree line is x = 0, and from pinned (10, 10) the
                // 180 degree line is y = 10. They cross at (0, 10), about 0.36 from the query
                // (0.3, 9.8), and the crossing's first base polar snap sits on that same point.
                var crossing = Assert.IsType<PolarIntersectionSnapPoint>(drawing.GetSnapPoint(new Point2D(0.3, 9.8), 1));
                Assert.Equal(0, crossing.Location.X, 9);
                Assert.Equal(10, crossing.Location.Y, 9);
                Assert.Equal(crossing.Location, crossing.BasePolarSnap1.Location);
            }
        }

        [Fact]
        public void TopmostAdornersKeepTheFirstOfAKeyAndHideWithTheirLayer()
        {
            using (var drawing = new TestDrawing())
            {
                var layer = drawing.CreateLayer();
                var box = new Box(drawing, layer, 0, 0);
                layer.AddVisual(box);
                var first = new Marker(drawing, "key");
                // Both markers share the key "key", and only the first one added is expected among
                // the topmost adorners.
                box.AddAdorner(first);
                box.AddAdorner(new Marker(drawing, "key"));

                Assert.Same(first, drawing.EnumerateTopmostAdorners().Single());
                // Hiding the box's layer also hides the adorners attached to it.
                layer.Visible = false;
                Assert.Empty(drawing.EnumerateTopmostAdorners());
            }
        }
    }
}
