/*
 * Drives InputManager with synthetic key messages and mouse events. It checks how keyboard
 * shortcuts reach ICommand objects and how mouse input reaches an IInputHandler. Command records
 * how often it ran and with what parameter, and lets a test disable it. Handler appends every
 * callback it receives to a text log, so one string comparison checks the whole sequence.
 * HalfScaleViewport maps screen to world by halving each coordinate, so each logged location shows
 * that the conversion took place.
 */
using System;
using System.Windows.Forms;
using System.Windows.Input;
using Vrf;
using Vrf.Actions.Input;
using Xunit;
using Shortcut = Vrf.Actions.Input.Shortcut;

namespace Tests.PelvezaActions
{
    public class InputManagerTests
    {
        private sealed class Command : ICommand
        {
            public bool Enabled = true;
            public int Executed;
            public object Parameter;
            public event EventHandler CanExecuteChanged { add { } remove { } }
            public bool CanExecute(object parameter) { return Enabled; }
            public void Execute(object parameter) { Executed++; Parameter = parameter; }
        }

        /// <summary>
        /// Shared key-down message with a zero LParam, so it is not marked as a repeat; the actual
        /// keys go to ProcessCmdKey as a separate argument.
        /// </summary>
        private static readonly Message KeyDown = Message.Create(IntPtr.Zero, 0x100, IntPtr.Zero, IntPtr.Zero);

        [Fact]
        public void ShortcutReachesItsCommandWithTheProvidedParameter()
        {
            var command = new Command();
            var manager = new InputManager();
            // The second argument supplies the command parameter when the command runs, and the
            // test expects Execute to receive "project".
            manager.AddShortcut(new KeyboardShortcut(command, () => "project", new Shortcut(Keys.S | Keys.Control)));

            Assert.True(manager.ProcessCmdKey(KeyDown, Keys.S | Keys.Control));

            Assert.Equal(1, command.Executed);
            Assert.Equal("project", command.Parameter);
            // GetShortcut and GetShortcutKeys are asked of the command itself, after registration,
            // and are expected to report the registered key in text and as Keys.
            Assert.Equal("Control+S", command.GetShortcut());
            Assert.Equal(Keys.S | Keys.Control, command.GetShortcutKeys());
        }

        [Fact]
        public void KeySequenceRunsOnlyAfterItsLastKey()
        {
            var command = new Command();
            var manager = new InputManager();
            // The space separates two key chords, Control+E and then Shift+Control+T, which
            // together form one sequence.
            manager.AddShortcut(new KeyboardShortcut(command, null, Shortcut.Parse("Control+E Shift+Control+T")));

            // The first chord only advances the sequence, so ProcessCmdKey returns false and
            // nothing runs. The second chord completes it and executes the command once.
            Assert.False(manager.ProcessCmdKey(KeyDown, Keys.E | Keys.Control));
            Assert.Equal(0, command.Executed);
            Assert.True(manager.ProcessCmdKey(KeyDown, Keys.T | Keys.Shift | Keys.Control));
            Assert.Equal(1, command.Executed);
        }

        [Fact]
        public void DisabledCommandIsNotExecuted()
        {
            var command = new Command { Enabled = false };
            var manager = new InputManager();
            manager.AddShortcut(new KeyboardShortcut(command, null, new Shortcut(Keys.G | Keys.Control)));

            // CanExecute returns false, so the key is reported as not handled and Execute is never
            // called.
            Assert.False(manager.ProcessCmdKey(KeyDown, Keys.G | Keys.Control));
            Assert.Equal(0, command.Executed);
        }

        [Fact]
        public void AutoRepeatedKeyIsIgnored()
        {
            var command = new Command();
            var manager = new InputManager();
            manager.AddShortcut(new KeyboardShortcut(command, null, new Shortcut(Keys.Delete)));
            // Same as KeyDown except that bit 30 of LParam is set, which marks the key as already
            // held down and repeating.
            var repeated = Message.Create(IntPtr.Zero, 0x100, IntPtr.Zero, new IntPtr(1 << 30));

            Assert.False(manager.ProcessCmdKey(repeated, Keys.Delete));
            Assert.Equal(0, command.Executed);
        }

        [Fact]
        public void SecondShortcutForTheSameCommandIsRefused()
        {
            var command = new Command();
            var manager = new InputManager();
            manager.AddShortcut(new KeyboardShortcut(command, null, new Shortcut(Keys.Z | Keys.Control)));

            // A command may own only one shortcut, even when the second one uses a different key.
            Assert.Throws<ArgumentException>(() => manager.AddShortcut(new KeyboardShortcut(command, null, new Shortcut(Keys.Y | Keys.Control))));
        }

        [Fact]
        public void UnknownKeyNameCannotBeParsed()
        {
            // NoSuchKey is not a key name, and Parse is expected to reject it with
            // ArgumentException.
            Assert.Throws<ArgumentException>(() => Shortcut.Parse("Control+NoSuchKey"));
        }

        [Fact]
        public void ClickReachesTheHandlerInWorldCoordinates()
        {
            var handler = new Handler();
            var manager = new InputManager(handler);
            var viewport = new HalfScaleViewport();

            // Screen (10, 20) through HalfScaleViewport becomes world (5, 10). A press and a
            // release at the same spot with no move in between yield a down and then a click, each
            // with a click count of 1.
            manager.ProcessMouseDown(new MouseEventArgs(MouseButtons.Left, 1, 10, 20, 0), viewport);
            manager.ProcessMouseUp(new MouseEventArgs(MouseButtons.Left, 1, 10, 20, 0), viewport);

            Assert.Equal("down (5, 10) 1; click (5, 10) 1; ", handler.Log);
        }

        [Fact]
        public void MovingPastTheDragBoxStartsADragThatEscapeCancels()
        {
            var handler = new Handler();
            var manager = new InputManager(handler);
            var viewport = new HalfScaleViewport();

            manager.ProcessMouseDown(new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0), viewport);
            // The move to screen (100, 0) is world (50, 0), far enough to start a drag. The first
            // drag event is flagged as initial and carries the press location (0, 0).
            manager.ProcessMouseMove(new MouseEventArgs(MouseButtons.Left, 0, 100, 0, 0), viewport);
            Assert.True(manager.IsDrag);

            // Escape during the drag cancels it and reports the held Left button to the handler,
            // yet ProcessCmdKey still returns false.
            Assert.False(manager.ProcessCmdKey(KeyDown, Keys.Escape));
            Assert.False(manager.IsDrag);
            Assert.Equal("down (0, 0) 1; drag (50, 0) from (0, 0) initial; canceled Left; ", handler.Log);
        }

        [Fact]
        public void KeyStateIsReadWithoutTheWindowsLibraries()
        {
            // IsKeyDown is called statically, and with no key held during the test Space reads as
            // up.
            Assert.False(InputManager.IsKeyDown(Keys.Space));
        }

        /// <summary>
        /// Each callback appends one entry ending in "; " to Log and returns true.
        /// </summary>
        private sealed class Handler : IInputHandler
        {
            public string Log = "";
            public bool MouseMove(Point2D mouseLocation, IViewport viewport) { Log += "move " + mouseLocation + "; "; return true; }
            public bool MouseDown(MouseInputData mouseArgs, IViewport viewport) { Log += "down (" + mouseArgs.Location + ") " + mouseArgs.Clicks + "; "; return true; }
            public bool MouseClick(MouseInputData mouseArgs, IViewport viewport) { Log += "click (" + mouseArgs.Location + ") " + mouseArgs.Clicks + "; "; return true; }
            public bool MouseDrag(MouseDragData mouseArgs, IViewport viewport) { Log += "drag (" + mouseArgs.Location + ") from (" + mouseArgs.InitialLocation + ")" + (mouseArgs.InitialDrag ? " initial" : "") + "; "; return true; }
            public bool MouseEndDrag(MouseDragData mouseArgs, IViewport viewport) { Log += "end (" + mouseArgs.Location + "); "; return true; }
            public bool MouseDragCanceled(MouseButtons mouseButton) { Log += "canceled " + mouseButton + "; "; return true; }
        }

        /// <summary>
        /// World coordinates are half the screen ones, and the ToLocal overloads double them back.
        /// The other members return fixed values.
        /// </summary>
        private sealed class HalfScaleViewport : IViewport, ICoordinateSystem
        {
            public ICoordinateSystem CoordinateSystem { get { return this; } }
            public Vrf.Rectangle Bounds { get { return new Vrf.Rectangle(0, 0, 200, 200); } }
            public double SnapDistance { get { return 5; } }
            public bool IsRunningSlowly { get { return false; } }
            public bool IsSlowRenderMode { get; set; }
            public void MoveToPoint(Point2D worldPoint, Point2D? screenPoint = null) { }
            public Size2D ToWorld(Size2D screenSize) { return new Size2D(screenSize.Width / 2, screenSize.Height / 2); }
            public Vector2D ToWorld(Vector2D screenVector) { return screenVector * 0.5; }
            public Point2D ToWorld(Point2D screenPoint) { return new Point2D(screenPoint.X / 2, screenPoint.Y / 2); }
            public Size2D ToLocal(Size2D worldSize) { return new Size2D(worldSize.Width * 2, worldSize.Height * 2); }
            public Vector2D ToLocal(Vector2D worldVector) { return worldVector * 2; }
            public Point2D ToLocal(Point2D worldPoint) { return new Point2D(worldPoint.X * 2, worldPoint.Y * 2); }
        }
    }
}
