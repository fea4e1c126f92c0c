/*
 * Lets the user draw a scale line and adjust its length. The first click sets the start, mouse
 * movement stretches the end, and a second click fixes it; a drag instead gives the start and the
 * release point. Once both points exist, _scaleLineHasTwoPoints switches the tool to edit mode.
 * Two control points then move the ends, and every change raises ScaleLengthEntering with screen
 * coordinates and the line length. Escape, or a press that hits nothing while nothing is selected,
 * removes the tool. Deactivation raises EndEntering.
 */
using System;
using System.Windows.Forms;
using Vrf.Presentation.Actions;
using LanriDor.Design.Visuals;
using LanriDor.Design.Visuals.Mounting;
using Vrf;
using Vrf.Actions;
using Vrf.Actions.Input;
using Vrf.Design;
using Vrf.Design.Snaps;
using Vrf.Presentation.ViewModels;
using Vrf.Presentation.ViewModels.Mounting;
using MouseEventArgs = Vrf.Actions.Input.MouseInputData;

namespace LanriDor.Design.Tools.Mounting
{
    internal sealed class ScaleLineEventArgs : EventArgs
    {
        public ScaleLineEventArgs(Point2D startPoint, Point2D endPoint, double length)
        {
            // The casts truncate toward zero, so 12.7 becomes 12 and -3.9 becomes -3. Callers pass
            // points already converted with ToScreen.
            StartPoint = new System.Drawing.Point((int) startPoint.X, (int) startPoint.Y);
            EndPoint = new System.Drawing.Point((int) endPoint.X, (int) endPoint.Y);
            Length = length;
        }

        public System.Drawing.Point StartPoint { get; private set; }
        public System.Drawing.Point EndPoint { get; private set; }
        public double Length { get; private set; }
    }
    
    /// <summary>
    /// Carries a line length, which may be null.
    /// </summary>
    internal sealed class ScaleLineLengthEnteredEventArgs : EventArgs
    {
        public ScaleLineLengthEnteredEventArgs(double? enteredLine)
        {
            EnteredLineLength = enteredLine;
        }

        public double? EnteredLineLength { get; private set; }
    }

    internal sealed class ScaleTool : VrfTool<ScaleLine>
    {
        public event EventHandler<ScaleLineEventArgs> ScaleLengthEntering;
        public event EventHandler<EventArgs> EndEntering;

        /// <summary>
        /// The base gets a null target, and the ScaleLine is built afterwards from the Drawing the
        /// base holds.
        /// </summary>
        public ScaleTool(MountingDrawing drawing) : base(drawing, null)
        {
            Target = new ScaleLine(Drawing, null);
            IsExclusive = true;
        }

        public new MountingDrawing Drawing { get { return (MountingDrawing) base.Drawing; } }

        public override bool HitTest(Point2D worldPoint, IViewport viewport)
        {
            // Returning true for every point makes this tool claim all input over the drawing.
            return true;
        }

        public override void Deactivate()
        {
            if (EndEntering != null)
            {
                EndEntering(this, EventArgs.Empty);
            }
            base.Deactivate();
        }

        public override bool MouseDown(MouseInputData mouseEventArgs, IViewport viewport)
        {
            // While the line is incomplete, presses are swallowed so that clicks can build it.
            // Afterwards the base handles them, for example to grab a control point. An unhandled
            // press with nothing selected leaves the tool.
            if (!_scaleLineHasTwoPoints)
            {
                return true;
            }

            var processed = base.MouseDown(mouseEventArgs, viewport);
            if (!processed && Drawing.ViewModelContainer.SelectedItems.Count == 0)
            {
                Drawing.SetTool(null);
            }
            return processed;
        }

        public override bool MouseClick(MouseInputData mouseEventArgs, IViewport viewport)
        {
            if (mouseEventArgs.Button == MouseButtons.Left
                && mouseEventArgs.Clicks == 1)
            {
                var mouseLocation = mouseEventArgs.Location;

                // Once the line is complete, clicks only refresh. Point2D.Empty marks an unset
                // StartPoint, so the first click sets the start and the second sets the end.
                if (!_scaleLineHasTwoPoints)
                {
                    var snapPoint = GetSnapPoint(mouseLocation, viewport.SnapDistance, snapPoints => SnapPointFilters.FilterOwnSnapPoints(snapPoints, Target));
                    var location = snapPoint != null ? snapPoint.Location : mouseLocation;

                    if (Target.StartPoint == Point2D.Empty)
                    {
                        SetPoints(viewport, location);
                    }
                    else
                    {
                        // Snap markers are cleared before the line is completed, because the
                        // second point ends the placement phase.
                        Drawing.ClearSnapPoints();
                        SetPoints(viewport, Target.StartPoint, location);
                    }
                }
                Drawing.Refresh();
                return true;
            }
            return false;
        }

        public override bool MouseEndDrag(MouseDragData mouseEventArgs, IViewport viewport)
        {
            var mouse = mouseEventArgs.Location;
            var controlPoint = SelectedControlPoint;
            var mousePoint = GetSnapPoint(mouse, viewport.SnapDistance, snapPoints => SnapPointFilters.FilterOwnSnapPoints(snapPoints, Target), false);

            // Releasing a drag on a selected control point moves that end to the snapped location.
            // Otherwise the drag's start and release points, each snapped where possible, become
            // the whole line.
            if (controlPoint != null)
            {
                controlPoint.SetLocation(mousePoint != null ? mousePoint.Location : mouse, viewport);
                Drawing.Refresh();
            }
            else
            {
                var startMousePoint = GetSnapPoint(mouseEventArgs.InitialLocation, viewport.SnapDistance, snapPoints => SnapPointFilters.FilterOwnSnapPoints(snapPoints, Target));
                Drawing.ClearSnapPoints();
                SetPoints(viewport, startMousePoint != null ? startMousePoint.Location : mouseEventArgs.InitialLocation, mousePoint != null ? mousePoint.Location : mouse);
            }

            Drawing.ClearSnapPoints();
            Drawing.Refresh();
            return base.MouseEndDrag(mouseEventArgs, viewport);
        }

        public override bool MouseMove(Point2D mouseLocation, IViewport viewport)
        {
            var mouse = mouseLocation;

            // Snap markers are shown only while placing points or moving a handle. After the start
            // is set, the end follows the raw cursor.
            if (!_scaleLineHasTwoPoints || SelectedControlPoint != null)
            {
                GetSnapPoint(mouse, viewport.SnapDistance, snapPoints => SnapPointFilters.FilterOwnSnapPoints(snapPoints, Target), false);
            }
            if (!_scaleLineHasTwoPoints && Target.StartPoint != Point2D.Empty)
            {
                Target.EndPoint = mouse;
                Drawing.Refresh();
            }
            return true;
        }

        public override bool MouseDrag(MouseDragData mouseEventArgs, IViewport viewport)
        {
            var mouse = mouseEventArgs.Location;
            // Before the line is complete, a drag previews the line from its unsnapped start to
            // the cursor, and MouseEndDrag applies snapping on release.
            if (!_scaleLineHasTwoPoints)
            {
                Target.StartPoint = mouseEventArgs.InitialLocation;
                Target.EndPoint = mouse;
                Drawing.Refresh();
                return true;
            }
            return base.MouseDrag(mouseEventArgs, viewport);
        }

        public override bool KeyDown(KeyEventArgs keyEventArgs, IViewport viewport)
        {
            if (keyEventArgs.KeyCode == Keys.Escape)
            {
                // Escape clears the selection and removes the tool, and the key is still passed to
                // the base.
                Drawing.ViewModelContainer.ClearSelectedItems();
                Drawing.SetTool(null);
            }
            return base.KeyDown(keyEventArgs, viewport);
        }


        protected override void DoRender(System.Drawing.Graphics g, IViewport viewport)
        {
            base.DoRender(g, viewport);
            // Both ends must be set before the line is drawn, so a lone start point renders
            // nothing.
            if (Target.StartPoint != Point2D.Empty && Target.EndPoint != Point2D.Empty)
            {
                Target.Render(g, viewport);
            }
        }

        /// <summary>
        /// Set to true only by SetPoints once an end point is given. It separates the placement
        /// phase from the edit phase.
        /// </summary>
        private bool _scaleLineHasTwoPoints;

        private void OnScaleLineLengthEntered(ScaleLineEventArgs eventArgs)
        {
            if (ScaleLengthEntering != null)
            {
                ScaleLengthEntering(this, eventArgs);
            }
        }

        private void SetPoints(IViewport viewport, Point2D startPoint, Point2D? endPoint = null)
        {
            Target.StartPoint = startPoint;
            if (endPoint != null)
            {
                Target.EndPoint = endPoint.Value;
                _scaleLineHasTwoPoints = true;

                // Each handle reads and writes the Target end directly, then raises the event with
                // the new length. It uses the viewport captured when the line was completed for
                // the screen conversion.
                AddControlPoint(new ControlPoint(this, unused => Target.StartPoint, (oldValue, newValue, unused) =>
                    {
                        Target.StartPoint = newValue;
                        OnScaleLineLengthEntered(new ScaleLineEventArgs(viewport.ToScreen(Target.StartPoint), viewport.ToScreen(Target.EndPoint), Target.Length));
                    }));
                AddControlPoint(new ControlPoint(this, unused => Target.EndPoint, (oldValue, newValue, unused) =>
                {
                    Target.EndPoint = newValue;
                    OnScaleLineLengthEntered(new ScaleLineEventArgs(viewport.ToScreen(Target.StartPoint), viewport.ToScreen(Target.EndPoint), Target.Length));
                }));
                // Raised once as soon as both ends exist, so a listener can ask for the real
                // length of the line just drawn.
                var eventArgs = new ScaleLineEventArgs(viewport.ToScreen(Target.StartPoint), viewport.ToScreen(Target.EndPoint), Target.Length);
                OnScaleLineLengthEntered(eventArgs);
            }
        }
    }
}
