/*
 * Lets the user drag four side handles of a Header in a principle drawing and then join the
 * stretched side to free pipe end points it passes over. The constructor creates one
 * MoveControlPoint per side and takes a one-time snapshot of occupied grid points on the header's
 * row and column. MouseDown stores the handle's starting position, and MouseDrag rewrites that
 * handle's view-model coordinate on each move, clamped by the Min/Max limits and by the nearest
 * occupied point. MouseEndDrag then records the change as one undoable property action and walks
 * the stretched side, connecting to each suitable snap point it meets. InitializeControlPoints
 * offers handles only on sides that no pipe already uses.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using Vrf;
using Vrf.Actions;
using Vrf.Actions.Input;
using Vrf.Core;
using Vrf.Design;
using Vrf.Design.Snaps;
using Vrf.Presentation;
using Vrf.Presentation.ViewModels;
using Vrf.Presentation.ViewModels.Principle;
using LanriDor.Design.Visuals.Principle;

namespace LanriDor.Design.Tools.Principle
{
    internal sealed class HeaderTool : VrfItemTool<Header, HeaderViewModel>
    {
        #region Constructors and Destructors

        public HeaderTool(PrincipleDrawing drawing, Header target)
            : base(drawing, target)
        {
            // The handle angles 90, 0, 270 and 180 are the values GetConnectedDirection yields,
            // which is how InitializeControlPoints hides a handle on a side that already has a
            // pipe. They also set the direction the handle's marker points.
            TopControlPoint = new MoveControlPoint(
                this, viewport => Target.ViewModel.TopControlPoint, 90);

            RightControlPoint = new MoveControlPoint(
                this, viewport => Target.ViewModel.RightControlPoint, 0);

            BottomControlPoint = new MoveControlPoint(
                this, viewport => Target.ViewModel.BottomControlPoint, 270);

            LeftControlPoint = new MoveControlPoint(
                this, viewport => Target.ViewModel.LeftControlPoint, 180);


            // This is a snapshot taken once, when the tool is created. Points that other objects
            // occupy later are not seen while the tool is alive. Interface adaptors and the header
            // itself are left out, and only points sharing the header's X or Y survive, because
            // handles move along that row and column only.
            _occupiedPoints = new List<Point>(
                Drawing.GetOccupiedPoints(
                    gridObject =>
                    !(gridObject is InterfaceAdaptor) && !ReferenceEquals(gridObject, Target)).
                    Where(
                        point =>
                        MathUtils.Equals((float)ViewModel.Location.X, (float)point.X) || MathUtils.Equals((float)ViewModel.Location.Y, (float)point.Y)));
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// This hides the base Drawing with a typed cast, so it assumes the tool was built with a
        /// PrincipleDrawing, as the constructor requires.
        /// </summary>
        public new PrincipleDrawing Drawing
        {
            get { return (PrincipleDrawing)base.Drawing; }
        }

        #endregion

        #region Public Methods and Operators

        public override bool MouseDown(MouseInputData mouseEventArgs, IViewport viewport)
        {
            // SelectedControlPoint is read before base.MouseDown runs, so this uses the selection
            // as it stood at the press. Only a single left click records a start position.
            if (SelectedControlPoint != null && mouseEventArgs.Button == System.Windows.Forms.MouseButtons.Left &&
                mouseEventArgs.Clicks == 1)
            {
                // The tests run top, right, bottom, left, so when two handles overlap within the
                // hit radius, the earlier one wins.
                if (TopControlPoint.HitTest(mouseEventArgs.Location, viewport))
                {
                    _startLocation = Target.ViewModel.TopControlPoint;
                }

                else if (RightControlPoint.HitTest(mouseEventArgs.Location, viewport))
                {
                    _startLocation = Target.ViewModel.RightControlPoint;
                }

                else if (BottomControlPoint.HitTest(mouseEventArgs.Location, viewport))
                {
                    _startLocation = Target.ViewModel.BottomControlPoint;
                }

                else if (LeftControlPoint.HitTest(mouseEventArgs.Location, viewport))
                {
                    _startLocation = Target.ViewModel.LeftControlPoint;
                }

                else
                {
                    // A press that hits no handle clears the start value, so MouseEndDrag records
                    // no property change for it.
                    _startLocation = null;
                }
            }
            return base.MouseDown(mouseEventArgs, viewport);
        }

        public override bool MouseEndDrag(MouseDragData mouseArgs, IViewport viewport)
        {
            // Both ends are snapped to the minor grid before comparing. A drag that stays inside
            // one grid cell records nothing and makes no connections.
            if (SelectedControlPoint != null &&
                !MathUtils.Equals(
                    Drawing.SnapToMinorGrid(mouseArgs.InitialLocation), Drawing.SnapToMinorGrid(mouseArgs.Location)))
                
            {
                // This outer transaction groups the property change, every connection made by
                // ConnectToCommunications and the final save into one undoable step.
                using (ActionManager.Transaction transaction = Drawing.System.ActionManager.CreateTransaction())
                {
                    if (_startLocation.HasValue)
                    {
                        // The view model already holds the new value, because MouseDrag wrote it
                        // on every move. The recorded action therefore pairs the saved start value
                        // with the current value, so undo can restore the start.
                        if (ReferenceEquals(SelectedControlPoint, TopControlPoint))
                        {
                            Drawing.System.RecordChangePropertyAction(
                                Target.ViewModel, "TopControlPoint", _startLocation.Value,
                                Target.ViewModel.TopControlPoint);
                        }

                        if (ReferenceEquals(SelectedControlPoint, RightControlPoint))
                        {
                            Drawing.System.RecordChangePropertyAction(
                                Target.ViewModel, "RightControlPoint", _startLocation.Value,
                                Target.ViewModel.RightControlPoint);
                        }

                        if (ReferenceEquals(SelectedControlPoint, BottomControlPoint))
                        {
                            Drawing.System.RecordChangePropertyAction(
                                Target.ViewModel, "BottomControlPoint", _startLocation.Value,
                                Target.ViewModel.BottomControlPoint);
                        }

                        if (ReferenceEquals(SelectedControlPoint, LeftControlPoint))
                        {
                            Drawing.System.RecordChangePropertyAction(
                                Target.ViewModel, "LeftControlPoint", _startLocation.Value,
                                Target.ViewModel.LeftControlPoint);
                        }
                        // Clearing here means a later drag without a fresh MouseDown does not
                        // reuse a stale start value.
                        _startLocation = null;
                    }

                    // Connection still runs when no start value was recorded, so a drag can
                    // connect without adding a property action.
                    ConnectToCommunications(viewport);

                    Drawing.System.RecordSaveCurrentActiveSystemAction();
                    transaction.Commit();
                }
            }
            return base.MouseEndDrag(mouseArgs, viewport);
        }

        public override bool MouseDrag(MouseDragData mouseArgs, IViewport viewport)
        {
            // While a handle is dragged, the event is fully handled here and returns true, so the
            // base drag behaviour does not run for it.
            if (mouseArgs.Button == System.Windows.Forms.MouseButtons.Left && SelectedControlPoint != null)
            {
                if (ReferenceEquals(SelectedControlPoint, TopControlPoint))
                {
                    MoveTopControlPoint(mouseArgs.Location, viewport);
                }

                if (ReferenceEquals(SelectedControlPoint, RightControlPoint))
                {
                    MoveRightControlPoint(mouseArgs.Location, viewport);
                }

                if (ReferenceEquals(SelectedControlPoint, BottomControlPoint))
                {
                    MoveBottomControlPoint(mouseArgs.Location, viewport);
                }

                if (ReferenceEquals(SelectedControlPoint, LeftControlPoint))
                {
                    MoveLeftControlPoint(mouseArgs.Location, viewport);
                }

                // Snap indicators are cleared on every move because the handle movers find their
                // targets themselves rather than showing snap feedback.
                Drawing.ClearSnapPoints();
                Drawing.Refresh();
                return true;
            }
            return base.MouseDrag(mouseArgs, viewport);
        }

        protected override IList<ControlPoint> InitializeControlPoints()
        {
            var result = base.InitializeControlPoints();
            // A handle is added only for a side with no pipe. The angle match uses exact double
            // equality, so only directions that map exactly to 90, 0, 270 or 180 hide a handle.
            if (Target != null)
            {
                var direction = new List<double>(GetConnectedDirection());
                if (!direction.Contains(90)) { result.Add(TopControlPoint); }
                if (!direction.Contains(0)) { result.Add(RightControlPoint); }
                if (!direction.Contains(270)) { result.Add(BottomControlPoint); }
                if (!direction.Contains(180)) { result.Add(LeftControlPoint); }
            }
            return result;
        }

        #endregion

        #region Properties

        private MoveControlPoint TopControlPoint { get; set; }

        private MoveControlPoint RightControlPoint { get; set; }

        private MoveControlPoint BottomControlPoint { get; set; }

        private MoveControlPoint LeftControlPoint { get; set; }

        #endregion

        #region Methods

        /// <summary>
        /// The transaction commits only when the side's connect function reports at least one new
        /// connection. Otherwise it is disposed without Commit, together with its recorded suspend
        /// action.
        /// </summary>
        private void ConnectToCommunications(IViewport viewport)
        {
            Func<IViewport, bool> connectionFunc = GetConnectionFunc();
            if (connectionFunc != null)
            {
                using (ActionManager.Transaction transaction = Drawing.System.ActionManager.CreateTransaction())
                {
                    Drawing.System.RecordSuspendCalculationsAction();
                    if (connectionFunc(viewport))
                    {
                        Drawing.System.RecordResumeCalculationsAction();

                        Drawing.System.RecordSaveCurrentActiveSystemAction();
                        transaction.Commit();
                    }
                }
            }
        }

        /// <summary>
        /// This yields one angle per pipe end point on the header. Infinite directions are skipped
        /// so they match no handle.
        /// </summary>
        private IEnumerable<double> GetConnectedDirection()
        {
            foreach (var connection in Target.ViewModel.GetEndPoints<PipeViewModel>())
            {
                double direction = Target.ViewModel.GetDirection(connection.Communication);
                if (double.IsPositiveInfinity(direction) || double.IsNegativeInfinity(direction))
                {
                    continue;
                }
                // The 270 is added and the sum wrapped to 0..360, so it matches a handle angle.
                yield return (direction + 270) % 360;
            }
        }

        /// <summary>
        /// The top handle keeps the header's X and moves toward larger Y, never below
        /// Target.MinTop. The obstacle is the lowest occupied point above MinTop on the same
        /// column. Example with MinTop 10, step 5, an obstacle at Y 30 and a snapped drag to 40:
        /// control.Y is 40. Since 30 is not greater than 40, the handle tries 30. If CanMoveHere
        /// rejects 30, it uses max(10, 25) = 25.
        /// </summary>
        private void MoveTopControlPoint(Point2D newValue, IViewport viewport)
        {
            var point = (Point2D)Drawing.SnapToMinorGrid(newValue);
            var control = new Point2D(ViewModel.Location.X, Math.Max(point.Y, Target.MinTop));

            var list = new List<Point>(GetOccupiedPoints().Where(point1 => MathUtils.Equals((float)ViewModel.Location.X, (float)point1.X) && point1.Y > Target.MinTop));
            if (list.Count > 0)
            {
                int min = list.Min(point1 => point1.Y);
                // Equality falls into the else branch, so a handle dropped exactly on an obstacle
                // is still checked for a free end point there.
                if (min > control.Y)
                {
                    Target.ViewModel.TopControlPoint = (Point)control;
                }
                else
                {
                    var point2 = new Point2D(control.X, Math.Max(Target.MinTop, min));
                    Target.ViewModel.TopControlPoint = (Point)(CanMoveHere(point2, viewport) ? point2 : new Point2D(control.X, Math.Max(Target.MinTop, min - Drawing.System.MinorGridStep)));
                }
            }
            else
            {
                Target.ViewModel.TopControlPoint = (Point)control;
            }
        }

        /// <summary>
        /// This mirrors MoveTopControlPoint along X. The handle keeps the header's Y, stays at or
        /// beyond Target.MinRight, and stops at the nearest occupied point with larger X. It lands
        /// on that point only if a free end point sits there, and otherwise lands one minor grid
        /// step short of it.
        /// </summary>
        private void MoveRightControlPoint(Point2D newValue, IViewport viewport)
        {
            var point = (Point2D)Drawing.SnapToMinorGrid(newValue);
            var control = new Point2D(Math.Max(point.X, Target.MinRight), ViewModel.Location.Y);

            var list = new List<Point>(GetOccupiedPoints().Where(point1 => MathUtils.Equals((float)ViewModel.Location.Y, (float)point1.Y) && point1.X > Target.MinRight));
            if (list.Count > 0)
            {
                int min = list.Min(point1 => point1.X);
                if (min > control.X)
                {
                    Target.ViewModel.RightControlPoint = (Point)control;
                }
                else
                {
                    var point2 = new Point2D(Math.Max(Target.MinRight, min), control.Y);
                    Target.ViewModel.RightControlPoint = (Point)(CanMoveHere(point2, viewport) ? point2 : new Point2D(Math.Max(Target.MinRight, min - Drawing.System.MinorGridStep), control.Y));
                }
            }
            else
            {
                Target.ViewModel.RightControlPoint = (Point)control;
            }
        }

        /// <summary>
        /// The bottom handle moves toward smaller Y and is capped at Target.MaxBottom. The obstacle
        /// is the highest occupied point below MaxBottom on the same column. The fallback adds one
        /// grid step, so with MaxBottom -10, step 5 and an obstacle at -30, a rejected drag to -40
        /// lands at -25.
        /// </summary>
        private void MoveBottomControlPoint(Point2D newValue, IViewport viewport)
        {
            var point = (Point2D)Drawing.SnapToMinorGrid(newValue);
            var control = new Point2D(ViewModel.Location.X, Math.Min(point.Y, Target.MaxBottom));

            var list = new List<Point>(GetOccupiedPoints().Where(point1 => MathUtils.Equals((float)ViewModel.Location.X, (float)point1.X) && point1.Y < Target.MaxBottom));
            if (list.Count > 0)
            {
                int max = list.Max(point1 => point1.Y);
                if (max < control.Y)
                {
                    Target.ViewModel.BottomControlPoint = (Point)control;
                }
                else
                {
                    var point2 = new Point2D(control.X, Math.Min(Target.MaxBottom, max));
                    Target.ViewModel.BottomControlPoint = (Point)(CanMoveHere(point2, viewport) ? point2 : new Point2D(control.X, Math.Min(Target.MaxBottom, max + Drawing.System.MinorGridStep)));
                }
            }
            else
            {
                Target.ViewModel.BottomControlPoint = (Point)control;
            }
        }

        /// <summary>
        /// This mirrors MoveBottomControlPoint along X. The handle keeps the header's Y, is capped
        /// at Target.MaxLeft, and stops at the largest occupied X below that cap, or one step to
        /// the right of it when no free end point is there.
        /// </summary>
        private void MoveLeftControlPoint(Point2D newValue, IViewport viewport)
        {
            var point = (Point2D)Drawing.SnapToMinorGrid(newValue);
            var control = new Point2D(Math.Min(point.X, Target.MaxLeft), ViewModel.Location.Y);

            var list = new List<Point>(GetOccupiedPoints().Where(point1 => MathUtils.Equals((float)ViewModel.Location.Y, (float)point1.Y) && point1.X < Target.MaxLeft));
            if (list.Count > 0)
            {
                int max = list.Max(point1 => point1.X);
                if (max < control.X)
                {
                    Target.ViewModel.LeftControlPoint = (Point)control;
                }
                else
                {
                    var point2 = new Point2D(Math.Min(Target.MaxLeft, max), control.Y);
                    Target.ViewModel.LeftControlPoint = (Point)(CanMoveHere(point2, viewport) ? point2 : new Point2D(Math.Min(Target.MaxLeft, max + Drawing.System.MinorGridStep), control.Y));
                }
            }
            else
            {
                Target.ViewModel.LeftControlPoint = (Point)control;
            }
        }

        /// <summary>
        /// Null means no handle is selected, or the selection is not one of the four handles, so
        /// ConnectToCommunications does nothing.
        /// </summary>
        private Func<IViewport, bool> GetConnectionFunc()
        {
            if (SelectedControlPoint == null)
            {
                return null;
            }
            if (ReferenceEquals(SelectedControlPoint, TopControlPoint))
            {
                return ConnectToCommunicationOnTop;
            }
            if (ReferenceEquals(SelectedControlPoint, RightControlPoint))
            {
                return ConnectToCommunicationOnRight;
            }
            if (ReferenceEquals(SelectedControlPoint, BottomControlPoint))
            {
                return ConnectToCommunicationOnBottom;
            }
            if (ReferenceEquals(SelectedControlPoint, LeftControlPoint))
            {
                return ConnectToCommunicationOnLeft;
            }

            return null;
        }

        /// <summary>
        /// This walks the column from the header's location up to the top handle in minor grid
        /// steps, both ends included. With Y 0, handle 15 and step 5, it tries 0, 5, 10 and 15. The
        /// |= operator, unlike ||, keeps trying every point after the first success.
        /// </summary>
        private bool ConnectToCommunicationOnTop(IViewport viewport)
        {
            bool action = false;
            double minorGridStep = Drawing.System.MinorGridStep;
            for (double y = ViewModel.Location.Y; y <= ViewModel.TopControlPoint.Y; y += minorGridStep)
            {
               action |= ConnectToCommunication(new Point2D(ViewModel.Location.X, y), viewport);
            }
            return action;
        }

        /// <summary>
        /// This is the same walk along the row toward larger X, ending at the right handle.
        /// </summary>
        private bool ConnectToCommunicationOnRight(IViewport viewport)
        {
            bool action = false;
            double minorGridStep = Drawing.System.MinorGridStep;
            for (double x = ViewModel.Location.X; x <= ViewModel.RightControlPoint.X; x += minorGridStep)
            {
                action |= ConnectToCommunication(new Point2D(x, ViewModel.Location.Y), viewport);
            }
            return action;
        }

        /// <summary>
        /// This walks downward from the header's location to the bottom handle, both ends included.
        /// </summary>
        private bool ConnectToCommunicationOnBottom(IViewport viewport)
        {
            bool action = false;
            double minorGridStep = Drawing.System.MinorGridStep;
            for (double y = ViewModel.Location.Y; y >= ViewModel.BottomControlPoint.Y; y -= minorGridStep)
            {
                action |= ConnectToCommunication(new Point2D(ViewModel.Location.X, y), viewport);
            }
            return action;
        }

        /// <summary>
        /// This walks from the header's location toward smaller X, ending at the left handle.
        /// </summary>
        private bool ConnectToCommunicationOnLeft(IViewport viewport)
        {
            bool action = false;
            double minorGridStep = Drawing.System.MinorGridStep;
            for (double x = ViewModel.Location.X; x >= ViewModel.LeftControlPoint.X; x -= minorGridStep)
            {
                action |= ConnectToCommunication(new Point2D(x, ViewModel.Location.Y), viewport);
            }
            return action;
        }

        /// <summary>
        /// The snap point must accept the header, must offer an end point that is not yet
        /// connected, and must have a Simple related point. If any check fails, nothing is recorded
        /// and the method returns false.
        /// </summary>
        private bool ConnectToCommunication(Point2D point, IViewport viewport)
        {
            var snapPoint = GetSnapPoint(point, viewport.SnapDistance, snapPoints => SnapPointFilters.FilterConnectedEndPoints(snapPoints, Target), false) as VrfSnapPoint;
            if (snapPoint != null && Target.ViewModel.CanConnect(snapPoint.Owner.ViewModel) && snapPoint.AvailableEndPoint != null && !snapPoint.AvailableEndPoint.IsConnected && snapPoint.RelatedPoint != null && snapPoint.RelatedPoint.Type == PointType.Simple)
            {
                using (ActionManager.Transaction transaction = Drawing.System.ActionManager.CreateTransaction())
                {
                    Drawing.System.RecordSuspendCalculationsAction();
                    Drawing.System.RecordConnectAction(this.ViewModel, snapPoint.AvailableEndPoint);
                    // The highlight is set directly on the drawing, not recorded as an action.
                    Drawing.HighlightVisual = snapPoint.Owner;

                    Drawing.System.RecordResumeCalculationsAction();
                    Drawing.System.RecordSaveCurrentActiveSystemAction();
                    transaction.Commit();
                    return true;
                }
            }
            return false;
        }


        /// <summary>
        /// This decides whether a handle may sit exactly on an obstacle. It needs a free,
        /// unconnected end point whose snap point reports CanConnect. It skips the header-side
        /// CanConnect and the PointType checks that ConnectToCommunication applies.
        /// </summary>
        private bool CanMoveHere(Point2D point, IViewport viewport)
        {
            var snapPoint = GetSnapPoint(point, viewport.SnapDistance, snapPoints => SnapPointFilters.FilterConnectedEndPoints(snapPoints, Target), false) as VrfSnapPoint;
            return snapPoint != null && snapPoint.AvailableEndPoint != null && !snapPoint.AvailableEndPoint.IsConnected && snapPoint.CanConnect;
        }

        /// <summary>
        /// This returns the constructor's snapshot, not a fresh query of the drawing.
        /// </summary>
        private IEnumerable<Point> GetOccupiedPoints()
        {
            return _occupiedPoints;
        }

        #endregion

        #region Fields

        private readonly List<Point> _occupiedPoints;
        /// <summary>
        /// This holds the handle's position from MouseDown until MouseEndDrag records it. Null
        /// means there is no pending property change.
        /// </summary>
        private Point2D? _startLocation;

        #endregion

        /// <summary>
        /// This is a handle whose base move callback is empty. Its position comes only from the
        /// getter passed in, and the tool's MouseDrag does the moving.
        /// </summary>
        private sealed class MoveControlPoint : ControlPoint
        {
            #region Fields

            private readonly double _angle;

            private const double Radius = 4;

            #endregion

            #region Constructors and Destructors

            /// <summary>
            /// The getter is read each time the handle is hit-tested or drawn, so the handle
            /// follows the view model as it changes.
            /// </summary>
            public MoveControlPoint(HeaderTool tool, Func<IViewport, Point2D> getLocation, double angle)
                : base(
                    tool, getLocation,
                    (oldValue, newValue, viewport) => { })
            {
                _angle = angle;
            }

            #endregion

            #region Public Methods and Operators

            public override bool HitTest(Point2D worldPoint, IViewport viewport)
            {
                // The hit area is a circle of Radius * 2 = 8 around the handle's location,
                // measured in the same units as worldPoint.
                return worldPoint.Distance(GetLocation(viewport)) <= Radius * 2;
            }

            #endregion

            #region Methods

            protected override void DoRender(Graphics graphics, IViewport viewport)
            {
                Point2D[] points = GetPoints(viewport);
                GraphicsExtensions.FillPolygon(viewport, graphics, Brushes.White, points);
                GraphicsExtensions.DrawLines(viewport, graphics, Pens.Black, points);
            }

            /// <summary>
            /// The outline is built unrotated, with the Add(Radius, 0) vertex along the X axis, and
            /// is then rotated about the location by _angle. A 90 handle therefore points along the
            /// Y axis. The last vertex repeats the first, so DrawLines closes the outline.
            /// </summary>
            private Point2D[] GetPoints(IViewport viewport)
            {
                Point2D location = GetLocation(viewport);
                var points = new[]
                    {
                        location.Add(-1, Radius), location.Subtract(1, Radius), location.Subtract(-1, Radius),
                        location.Add(Radius, 0),
                        location.Add(1, Radius), location.Add(-1, Radius),
                    };
                return MathUtils.RotatePoints(location, points, _angle);
            }

            #endregion
        }
    }
}
