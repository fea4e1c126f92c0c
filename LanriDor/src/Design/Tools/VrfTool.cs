/*
 * Defines the tool base classes a drawing hands its input to. VrfTool gives each mouse and key
 * handler a default that returns false, meaning not handled, so derived tools override only the
 * events they consume; it also offers the lifecycle hooks Activate, Activated and Deactivate and
 * snap lookup through the drawing. ToolCommand and DelegateToolCommand pair an integer key with an
 * action run against an ActionManager. VrfTool<TTarget> adds a lazily built list of control
 * points: a left press picks the first one hit, a drag moves it through its callback, and
 * rendering draws each point.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Vrf;
using Vrf.Actions;
using Vrf.Actions.Input;
using Vrf.Design;
using Vrf.Design.Snaps;

namespace LanriDor.Design.Tools
{
    /// <summary>
    /// Base of the tools a VrfDrawing passes its input to.
    /// </summary>
    public abstract class VrfTool : Drawing.DrawingObject, ITool
    {
        protected VrfTool(Drawing drawing)
            : base(drawing)
        {
        }

        public new VrfDrawing Drawing
        {
            // Hides the base Drawing with a cast; a tool built over a drawing that is not a
            // VrfDrawing throws InvalidCastException on access.
            get { return (VrfDrawing)base.Drawing; }
        }

        /// <summary>
        /// Settable only from derived tools.
        /// </summary>
        public bool IsExclusive { get; protected set; }

        /// <summary>
        /// Set while the grab tool pans over this tool; a paused tool is neither activated nor
        /// deactivated when it is swapped.
        /// </summary>
        public bool IsPaused { get; set; }

        public override bool HitTest(Point2D worldPoint, IViewport viewport)
        {
            // By default a tool claims no point; tools that must receive presses everywhere or on
            // their handles override this.
            return false;
        }

        protected override void DoRender(Graphics g, IViewport viewport)
        {
        }

        public virtual bool MouseMove(Point2D mouseLocation, IViewport viewport)
        {
            return false;
        }

        public virtual bool MouseDown(MouseInputData mouseArgs, IViewport viewport)
        {
            return false;
        }

        public virtual bool MouseClick(MouseInputData mouseArgs, IViewport viewport)
        {
            return false;
        }

        public virtual bool MouseDrag(MouseDragData mouseArgs, IViewport viewport)
        {
            return false;
        }

        public virtual bool MouseEndDrag(MouseDragData mouseArgs, IViewport viewport)
        {
            return false;
        }

        public virtual bool MouseDragCanceled(MouseButtons mouseButton)
        {
            return false;
        }

        public virtual bool KeyDown(KeyEventArgs keyEventArgs, IViewport viewport)
        {
            return false;
        }

        public virtual bool KeyUp(KeyEventArgs keyEventArgs, IViewport viewport)
        {
            return false;
        }

        public virtual void Activate()
        {
        }

        /// <summary>
        /// Called after the drawing has told its subscribers about the new tool.
        /// </summary>
        public virtual void Activated()
        {
        }

        public virtual void Deactivate()
        {
        }

        public SnapPoint GetSnapPoint(Point2D worldPoint, double snapDistance,
            Func<IEnumerable<ObjectSnapPoint>, IEnumerable<ObjectSnapPoint>> snapPointSelector = null, bool pin = false)
        {
            // Forwards every argument unchanged to the drawing's snap search; snapPointSelector
            // can filter the candidate object snap points and defaults to null.
            return base.Drawing.GetSnapPoint(worldPoint, snapDistance, snapPointSelector, pin);
        }

        /// <summary>
        /// A command bound to a text id, run against the action manager.
        /// </summary>
        public abstract class ToolCommand : IToolCommand
        {
            private readonly int _key;

            protected ToolCommand(int key)
            {
                _key = key;
            }

            public int Key { get { return _key; } }

            public abstract void Execute(ActionManager actionManager);
        }

        protected sealed class DelegateToolCommand : ToolCommand
        {
            private readonly Action<ActionManager> _action;

            public DelegateToolCommand(int key, Action<ActionManager> action)
                : base(key)
            {
                // Checked at construction, so a command without an action fails when built rather
                // than when executed.
                if (action == null)
                {
                    throw new ArgumentNullException("action");
                }

                _action = action;
            }

            public override void Execute(ActionManager actionManager)
            {
                // Runs the delegate with whichever ActionManager the caller passes; the manager
                // itself is not checked here.
                _action(actionManager);
            }
        }
    }

    /// <summary>
    /// Tool that edits one target through control points the user drags with the left button.
    /// </summary>
    public abstract class VrfTool<TTarget> : VrfTool
        where TTarget : Drawing.DrawingObject
    {
        /// <summary>
        /// Null until ControlPoints is first read, which fills it through InitializeControlPoints.
        /// </summary>
        private IList<ControlPoint> _controlPoints;
        /// <summary>
        /// Backing field for SelectedControlPoint; assign through the property so the points'
        /// Selected flags stay in step.
        /// </summary>
        private ControlPoint _selectedControlPoint;

        protected VrfTool(Drawing drawing, TTarget target)
            : base(drawing)
        {
            Target = target;
        }

        public TTarget Target { get; protected set; }

        protected IList<ControlPoint> ControlPoints
        {
            // The list is built on first read rather than in the constructor, so an override of
            // InitializeControlPoints runs only when the list is first needed.
            get { return _controlPoints ?? (_controlPoints = InitializeControlPoints()); }
        }

        /// <summary>
        /// The point picked by the last press; it stays set after the drag ends so that
        /// MouseEndDrag overrides can still read it.
        /// </summary>
        protected ControlPoint SelectedControlPoint
        {
            get { return _selectedControlPoint; }
            set
            {
                // Clearing the old point's flag first keeps at most one point marked through this
                // property; assigning the same point clears it and then sets it again.
                if (_selectedControlPoint != null)
                {
                    _selectedControlPoint.Selected = false;
                }

                _selectedControlPoint = value;

                if (_selectedControlPoint != null)
                {
                    _selectedControlPoint.Selected = true;
                }
            }
        }

        protected virtual IList<ControlPoint> InitializeControlPoints()
        {
            // Starts empty with room for four; overrides may return a pre-filled list, and
            // AddControlPoint grows it.
            return new List<ControlPoint>(4);
        }

        protected void AddControlPoint(ControlPoint controlPoint)
        {
            ControlPoints.Add(controlPoint);
        }

        protected void RemoveControlPoint(ControlPoint controlPoint)
        {
            ControlPoints.Remove(controlPoint);
        }

        protected ControlPoint GetControlPoint(Point2D worldPoint, IViewport viewport)
        {
            // Points are tested in list order, so where handles overlap the one added first wins.
            return ControlPoints.FirstOrDefault(controlPoint => controlPoint.HitTest(worldPoint, viewport));
        }

        public override bool HitTest(Point2D worldPoint, IViewport viewport)
        {
            // && binds tighter than ||, so this reads: a control point is hit, or the target
            // exists and is hit.
            return GetControlPoint(worldPoint, viewport) != null || Target != null && Target.HitTest(worldPoint, viewport);
        }

        protected override void DoRender(Graphics g, IViewport viewport)
        {
            foreach (var controlPoint in ControlPoints)
            {
                controlPoint.Render(g, viewport);
            }
        }

        /// <summary>
        /// Claims the press when it is on a control point or on the target.
        /// </summary>
        public override bool MouseDown(MouseInputData mouseArgs, IViewport viewport)
        {
            if (mouseArgs.Button == MouseButtons.Left)
            {
                // A press away from every control point sets the selection to null, which clears
                // the previous point's flag.
                SelectedControlPoint = GetControlPoint(mouseArgs.Location, viewport);
                Drawing.Refresh();

                // A press on the target body is claimed too, even though no control point is then
                // selected.
                return SelectedControlPoint != null || Target != null && Target.HitTest(mouseArgs.Location, viewport);
            }

            return false;
        }

        /// <summary>
        /// Moves the selected control point to the cursor; the target itself is moved by the
        /// derived tools.
        /// </summary>
        public override bool MouseDrag(MouseDragData mouseArgs, IViewport viewport)
        {
            if (mouseArgs.Button == MouseButtons.Left && SelectedControlPoint != null)
            {
                // SetLocation hands the old and new locations to the point's callback, which makes
                // the actual change.
                SelectedControlPoint.SetLocation(mouseArgs.Location, viewport);
                Drawing.Refresh();

                return true;
            }

            return false;
        }

        public override bool MouseEndDrag(MouseDragData mouseArgs, IViewport viewport)
        {
            // Neither ending nor cancelling a drag clears SelectedControlPoint; they only report
            // whether a point was being dragged.
            return mouseArgs.Button == MouseButtons.Left && SelectedControlPoint != null;
        }

        public override bool MouseDragCanceled(MouseButtons mouseButton)
        {
            return mouseButton == MouseButtons.Left && SelectedControlPoint != null;
        }

        /// <summary>
        /// A handle that reads its location through a callback and reports moves through another.
        /// </summary>
        protected class ControlPoint : Drawing.DrawingObject
        {
            /// <summary>
            /// Radius in screen pixels; HitTest converts it to world units, so the grab area keeps
            /// its size on screen at any zoom.
            /// </summary>
            protected const double ControlPointRadius = 4;

            private readonly VrfTool<TTarget> _tool;
            private readonly Func<IViewport, Point2D> _getLocation;
            private readonly Action<Point2D, Point2D, IViewport> _locationChanged;

            public ControlPoint(VrfTool<TTarget> tool, Func<IViewport, Point2D> getLocation, Action<Point2D, Point2D, IViewport> locationChanged)
                : base(tool.Drawing)
            {
                if (getLocation == null)
                {
                    throw new ArgumentNullException("getLocation");
                }

                if (locationChanged == null)
                {
                    throw new ArgumentNullException("locationChanged");
                }

                _tool = tool;
                _getLocation = getLocation;
                _locationChanged = locationChanged;
            }

            public VrfTool<TTarget> Tool
            {
                get { return _tool; }
            }

            public bool Selected { get; internal set; }

            public Point2D GetLocation(IViewport viewport)
            {
                return _getLocation(viewport);
            }

            public void SetLocation(Point2D location, IViewport viewport)
            {
                // The old location is read through the getter before the callback runs, so the
                // callback receives both positions.
                var oldValue = GetLocation(viewport);
                _locationChanged(oldValue, location, viewport);
            }

            public override bool HitTest(Point2D worldPoint, IViewport viewport)
            {
                // Hit when the world distance is within the converted radius: if 4 pixels equal 2
                // world units, a press 1.5 units away hits.
                return MathExtensions.Distance(worldPoint, GetLocation(viewport)) <= viewport.ToWorld(ControlPointRadius);
            }

            protected override void DoRender(Graphics g, IViewport viewport)
            {
                Point2D point = GetLocation(viewport);

                using (Pen drawingPen = new Pen(Color.Black, 3f))
                {
                    // Drawn twice at the same spot, a 3-pixel black ring and then a 1-pixel white
                    // ring over it, giving a white ring with a black outline.
                    viewport.DrawFixedCircle(g, drawingPen, point, ControlPointRadius);
                    drawingPen.Color = Color.White;
                    drawingPen.Width = 1f;
                    viewport.DrawFixedCircle(g, drawingPen, point, ControlPointRadius);
                }
            }
        }
    }
}
