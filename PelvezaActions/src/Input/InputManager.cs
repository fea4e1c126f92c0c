/*
 * Turns Windows Forms keyboard and mouse events into keyboard shortcut executions and
 * IInputHandler calls. Key presses feed a multi-key matcher: each non-repeated key narrows the
 * registered shortcuts by position until exactly one complete sequence remains, and that shortcut
 * then runs. Mouse input goes through a three-state machine: None to Down on a press, Down to Drag
 * once the pointer leaves the system drag rectangle, and back to None on release or on Escape
 * during a drag. Locations are converted to world coordinates by the viewport. Multi-click counts
 * come from the system double-click time and area, measured with a tick counter that has a managed
 * fallback.
 */
namespace Vrf.Actions.Input
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Linq;
    using System.Runtime.InteropServices;
    using System.Windows.Forms;

    /// <summary>
    /// Provies keyboard and mouse handling.
    /// </summary>
    public sealed class InputManager
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="InputManager"/> class.
        /// </summary>
        /// <param name="inputHandler">The interface implementation that handles actions for processed inputs.</param>
        public InputManager(IInputHandler inputHandler = null)
        {
            _inputHandler = inputHandler;
            // Resetting here gives _matchedKeyboardShortcuts its first value before any key is
            // processed.
            ResetKeyboardShortcutMatches();
        }

        /// <summary>
        /// Adds a new keyboard shortcut to the current input manager.
        /// </summary>
        /// <param name="keyboardShortcut">The keyboard shortcut.</param>
        public void AddShortcut(KeyboardShortcut keyboardShortcut)
        {
            // Registration comes first. The static storage throws for a command that already has a
            // shortcut, and in that case this manager's list stays unchanged.
            ShortcutStorage.RegisterCommand(keyboardShortcut);
            _keyboardShortcuts.Add(keyboardShortcut);
        }

        /// <summary>
        /// Retrieves the current state of the given key.
        /// </summary>
        /// <param name="key">The key.</param>
        /// <returns>Value indicates whether the key is pressed.</returns>
        public static bool IsKeyDown(Keys key)
        {
            // GetKeyState sets the high bit when the key is down, which makes the returned short
            // negative.
            return GetKeyState((int)key) < 0;
        }

        /// <summary>
        /// Processes a command key.
        /// </summary>
        /// <returns>
        /// true if the character was processed by the control; otherwise, false.
        /// </returns>
        public bool ProcessCmdKey(Message msg, Keys keyData)
        {
            // Bit 30 of a key message's LParam is set when the key was already down. Auto-repeated
            // key messages therefore do not advance the shortcut matcher.
            bool notRepeated = (msg.LParam.ToInt32() & (1 << 30)) == 0;
            if (notRepeated)
            {
                Keys keyCode = keyData & ~Keys.Modifiers;
                // Escape first cancels a running drag. Returning false then leaves the key to
                // normal processing instead of feeding it to the shortcut matcher.
                if (keyCode == Keys.Escape && CancelMouseDrag())
                {
                    return false;
                }

                var currentShortcut = new Shortcut(keyData);
                KeyboardShortcut shortcut = GetKeyboardShortcut(currentShortcut);
                // A matched but disabled shortcut has already reset the matcher, yet it is not
                // executed and the key is reported as unprocessed.
                if (shortcut != null && shortcut.IsEnabled)
                {
                    // Any running drag is cancelled before the command runs.
                    CancelMouseDrag();
                    shortcut.Execute();
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Gets a value indicating whether the mouse is being dragged.
        /// </summary>
        public bool IsDrag
        {
            get { return _mouseState == MouseState.Drag; }
        }

        /// <summary>
        /// Processes a mouse button press.
        /// </summary>
        /// <param name="args">The mouse event data.</param>
        /// <param name="viewport">The viewport the event occurred in.</param>
        /// <returns>true if the input was handled; otherwise, false.</returns>
        public bool ProcessMouseDown(MouseEventArgs args, IViewport viewport)
        {
            // A second button pressed while one is held or dragging is ignored until the first is
            // released.
            if (_mouseState != MouseState.None)
            {
                return false;
            }

            uint elapsedTime = GetElapsedTime();
            _mouseState = MouseState.Down;
            _activeMouseButton = args.Button;
            Point location = args.Location;
            // Example with a 500 ms double-click time: after a click released at tick 1000, a
            // press at tick 1300 inside the double-click rectangle raises the count to 2. A press
            // at tick 1600, or one outside the rectangle, starts over at 1. Elapsed time is
            // measured from the last click release.
            if (elapsedTime > GetDoubleClickTime() || !IsPointWithinSize(location, _mouseDownPoint, GetDoubleClickSize()))
            {
                _clicksCount = 0;
            }
            _mouseDownPoint = location;
            // The world location of the press is kept as the start point for every later drag
            // event of this press.
            _mouseDownLocation = viewport.ToWorld((Point2D)location);
            _clicksCount++;
            // Without a handler, the press is still tracked but reported as unhandled.
            return InputHandler != null && InputHandler.MouseDown(new MouseInputData(_activeMouseButton, _mouseDownLocation, _clicksCount), viewport);
        }

        /// <summary>
        /// Processes a mouse button release.
        /// </summary>
        /// <param name="args">The mouse event data.</param>
        /// <param name="viewport">The viewport the event occurred in.</param>
        /// <returns>true if the input was handled; otherwise, false.</returns>
        public bool ProcessMouseUp(MouseEventArgs args, IViewport viewport)
        {
            if (_mouseState == MouseState.None)
            {
                return false;
            }
            // Releasing any other button does not end the current press or drag.
            if (args.Button != _activeMouseButton)
            {
                return false;
            }

            Point point = args.Location;
            Point2D location = viewport.ToWorld((Point2D)point);
            bool handled = false;
            switch (_mouseState)
            {
                case MouseState.Down:
                    // Storing the release time of a click lets the next press count as a
                    // multi-click.
                    _lastActionTime = GetTickCount();
                    handled = InputHandler != null && InputHandler.MouseClick(new MouseInputData(_activeMouseButton, location, _clicksCount), viewport);
                    break;
                case MouseState.Drag:
                    // Zero drops the reference time after a drag, so the next press measures
                    // elapsed time from tick zero rather than from this release.
                    _lastActionTime = 0;
                    handled = InputHandler != null && InputHandler.MouseEndDrag(new MouseDragData(_activeMouseButton, location, _mouseDownLocation), viewport);
                    break;
            }
            // State is reset even when no handler handled the event.
            _mouseState = MouseState.None;
            _activeMouseButton = MouseButtons.None;
            return handled;
        }

        /// <summary>
        /// Processes a mouse move.
        /// </summary>
        /// <param name="args">The mouse event data.</param>
        /// <param name="viewport">The viewport the event occurred in.</param>
        /// <returns>true if the input was handled; otherwise, false.</returns>
        public bool ProcessMouseMove(MouseEventArgs args, IViewport viewport)
        {
            Point point = args.Location;
            Point2D location = viewport.ToWorld((Point2D)point);
            switch (_mouseState)
            {
                case MouseState.None:
                    // Hover moves are reported only with no button down. Moves with a button down
                    // but no press recorded here are ignored.
                    if (args.Button == MouseButtons.None)
                    {
                        return InputHandler != null && InputHandler.MouseMove(location, viewport);
                    }
                    break;
                case MouseState.Down:
                    // The mask test only requires the active button to still be held, so other
                    // buttons may be down as well.
                    if ((args.Button & _activeMouseButton) == _activeMouseButton)
                    {
                        // The drag begins only after the pointer leaves the system drag rectangle
                        // around the press point. The first drag event carries initialDrag set to
                        // true, and this press then ends in MouseEndDrag instead of MouseClick.
                        if (!IsPointWithinSize(point, _mouseDownPoint, GetDragSize()))
                        {
                            _mouseState = MouseState.Drag;
                            return InputHandler != null && InputHandler.MouseDrag(new MouseDragData(_activeMouseButton, location, _mouseDownLocation, true), viewport);
                        }
                        return false;
                    }
                    break;
                case MouseState.Drag:
                    if ((args.Button & _activeMouseButton) == _activeMouseButton)
                    {
                        return InputHandler != null && InputHandler.MouseDrag(new MouseDragData(_activeMouseButton, location, _mouseDownLocation), viewport);
                    }
                    break;
            }
            return false;
        }

        private IInputHandler InputHandler
        {
            get { return _inputHandler; }
        }

        /// <summary>
        /// Each call adds one key to the processed sequence and keeps only candidates whose key at
        /// that position equals it; the captured count fixes the position for each added filter.
        /// Example: with Ctrl+K, Ctrl+C and Ctrl+K, Ctrl+U registered, Ctrl+K leaves two candidates
        /// and returns null. Ctrl+C then leaves one candidate of length 2, which is returned, and
        /// matching restarts. A key that matches nothing resets the sequence and is not tried as a
        /// new first key.
        /// </summary>
        private KeyboardShortcut GetKeyboardShortcut(Shortcut shortcut)
        {
            _processedShortcuts.Add(shortcut);
            int processedShortcutsCount = _processedShortcuts.Count;
            _matchedKeyboardShortcuts = _matchedKeyboardShortcuts.Where(keyboardShortcut => keyboardShortcut.Shortcuts[processedShortcutsCount - 1] == shortcut);
            using (IEnumerator<KeyboardShortcut> enumerator = _matchedKeyboardShortcuts.GetEnumerator())
            {
                if (enumerator.MoveNext())
                {
                    KeyboardShortcut matchedKeyboardShortcut = enumerator.Current;
                    // A candidate is returned only when it is the sole one left and complete.
                    // While a longer sequence still matches, a shorter shortcut that is its prefix
                    // is not returned.
                    if (matchedKeyboardShortcut != null
                        && matchedKeyboardShortcut.Shortcuts.Length == processedShortcutsCount
                        && !enumerator.MoveNext())
                    {
                        ResetKeyboardShortcutMatches();
                        return matchedKeyboardShortcut;
                    }
                }
                else
                {
                    ResetKeyboardShortcutMatches();
                }
            }
            return null;
        }

        private void ResetKeyboardShortcutMatches()
        {
            _processedShortcuts.Clear();
            // The filter reads _processedShortcuts at enumeration time, so it drops shortcuts
            // shorter than the keys pressed so far. Being innermost in the chain, it runs before
            // the positional filters and keeps their index in range. Shortcuts added later also
            // appear, because the list is enumerated anew.
            _matchedKeyboardShortcuts = _keyboardShortcuts.Where(keyboardShortcut => keyboardShortcut.Shortcuts.Length >= _processedShortcuts.Count);
        }

        private bool CancelMouseDrag()
        {
            // Only a drag is cancelled; a press that has not yet moved past the drag rectangle
            // stays down.
            if (_mouseState == MouseState.Drag)
            {
                _lastActionTime = 0;
                _mouseState = MouseState.None;
                MouseButtons button = _activeMouseButton;
                _activeMouseButton = MouseButtons.None;
                if (InputHandler != null)
                {
                    InputHandler.MouseDragCanceled(button);
                }
                return true;
            }
            return false;
        }

        private uint GetElapsedTime()
        {
            uint tickCount = GetTickCount();
            if (tickCount < _lastActionTime)
            {
                // Handles wraparound of the tick counter. Example: a last time of uint.MaxValue -
                // 10 and a tick of 5 give uint.MaxValue - (uint.MaxValue - 10) + 5 = 15.
                return uint.MaxValue - _lastActionTime + tickCount;
            }
            return tickCount - _lastActionTime;
        }

        private static uint GetDoubleClickTime()
        {
            return (uint)SystemInformation.DoubleClickTime;
        }

        private static Size GetDoubleClickSize()
        {
            return SystemInformation.DoubleClickSize;
        }

        private static Size GetDragSize()
        {
            return SystemInformation.DragSize;
        }

        private static bool IsPointWithinSize(Point point, Point center, Size size)
        {
            // Size is a struct passed by value, so halving it here does not change the caller's
            // value. The test is inclusive: a 4 by 4 size accepts points up to 2 pixels from the
            // center on each axis.
            size.Width /= 2;
            size.Height /= 2;
            return point.X <= center.X + size.Width
                && point.X >= center.X - size.Width
                && point.Y <= center.Y + size.Height
                && point.Y >= center.Y - size.Height;
        }

        [DllImport("user32.dll", EntryPoint = "GetKeyState", ExactSpelling = true, CharSet = CharSet.Auto)]
        private static extern short NativeGetKeyState(int keyCode);

        [DllImport("kernel32.dll", EntryPoint = "GetTickCount", ExactSpelling = true, CharSet = CharSet.Auto)]
        private static extern uint NativeGetTickCount();

        private static short GetKeyState(int keyCode)
        {
            try
            {
                return NativeGetKeyState(keyCode);
            }
            catch (Exception e) when (e is DllNotFoundException || e is EntryPointNotFoundException)
            {
                // Without user32 (Mono on Linux) only modifier keys and mouse buttons are known.
                Keys modifier = Keys.None;
                MouseButtons button = MouseButtons.None;
                switch ((Keys)keyCode)
                {
                    case Keys.ShiftKey: case Keys.LShiftKey: case Keys.RShiftKey: modifier = Keys.Shift; break;
                    case Keys.ControlKey: case Keys.LControlKey: case Keys.RControlKey: modifier = Keys.Control; break;
                    case Keys.Menu: case Keys.LMenu: case Keys.RMenu: modifier = Keys.Alt; break;
                    case Keys.LButton: button = MouseButtons.Left; break;
                    case Keys.RButton: button = MouseButtons.Right; break;
                    case Keys.MButton: button = MouseButtons.Middle; break;
                }
                bool isDown = (modifier != Keys.None && (Control.ModifierKeys & modifier) == modifier)
                    || (button != MouseButtons.None && (Control.MouseButtons & button) == button);
                // Negative for a pressed key and zero otherwise, which is all that IsKeyDown
                // tests.
                return isDown ? (short)-128 : (short)0;
            }
        }

        private static uint GetTickCount()
        {
            try
            {
                return NativeGetTickCount();
            }
            catch (Exception e) when (e is DllNotFoundException || e is EntryPointNotFoundException)
            {
                // Without kernel32 (Mono on Linux): the same millisecond counter, wrapping alike.
                return unchecked((uint)Environment.TickCount);
            }
        }

        private readonly IInputHandler _inputHandler;
        private readonly List<KeyboardShortcut> _keyboardShortcuts = new List<KeyboardShortcut>();
        /// <summary>
        /// Keys of the shortcut sequence typed so far; cleared whenever a shortcut is returned or
        /// nothing matches.
        /// </summary>
        private readonly List<Shortcut> _processedShortcuts = new List<Shortcut>();
        /// <summary>
        /// A lazily evaluated filter chain over _keyboardShortcuts, extended by one filter per
        /// processed key.
        /// </summary>
        private IEnumerable<KeyboardShortcut> _matchedKeyboardShortcuts;
        private MouseState _mouseState;
        private MouseButtons _activeMouseButton;
        /// <summary>
        /// Press point in the event's own coordinates, the center for the double-click and drag
        /// rectangles.
        /// </summary>
        private Point _mouseDownPoint;
        private Point2D _mouseDownLocation;
        /// <summary>
        /// Tick count of the last click release; zero initially and after a drag ends or is
        /// cancelled.
        /// </summary>
        private uint _lastActionTime;
        private int _clicksCount;

        private enum MouseState
        {
            None,
            Down,
            Drag
        }
    }
}
