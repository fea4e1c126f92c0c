/*
 * Lets the user drag the start or end point of a principle communication and reroute it on the
 * minor grid around occupied grid points. Dragging an endpoint control point calls MoveStartPoint
 * or MoveEndPoint, which fill _realPoints with the stretch being replaced and _routedPath with the
 * router's proposed path. DoRender draws both as a preview, and a left-button drag end commits the
 * route in one transaction. While the tool is active, any change to the point collection or to a
 * point's Location rebuilds the control points. Holding Ctrl routes horizontal-first, and holding
 * Shift reroutes the whole communication instead of the last segment.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;
using Vrf;
using Vrf.Actions.Input;
using Vrf.Design;
using Vrf.Design.Snaps;
using Vrf.Presentation.ViewModels;
using Vrf.Presentation.ViewModels.Principle;
using Vrf.Presentation.Actions.Principle;
using LanriDor.Design.Visuals.Principle;
using KeyEventArgs = System.Windows.Forms.KeyEventArgs;

namespace LanriDor.Design.Tools.Principle
{
    internal abstract class PrincipleCommunicationEditTool<TVrfCommunication, TCommunicationModel> : CommunicationEditTool<TVrfCommunication, TCommunicationModel>, IPrincipleVrfCommunicationEditTool 
        where TVrfCommunication: PrincipleCommunication
        where TCommunicationModel: CommunicationViewModel
    {
        /// <summary>
        /// Preview locations of the endpoint handles, returned by the control points' location
        /// getters; they are reset to the real locations on Escape, on a cancelled move and
        /// whenever the control points are rebuilt.
        /// </summary>
        private System.Drawing.Point _newStartPoint;
        private System.Drawing.Point _newEndPoint;
        /// <summary>
        /// The router works in steps of the system's minor grid, the same step used for snapping.
        /// </summary>
        private readonly PathRouter _pipeRouter;

        /// <summary>
        /// _routedPath holds the router's last result, and _realPoints holds the existing points it
        /// would replace; both are null when no move is pending, and rendering and commit both
        /// branch on them.
        /// </summary>
        private IEnumerable<System.Drawing.Point> _routedPath,
            _realPoints;

        /// <summary>
        /// Points occupied by other grid objects, gathered once in the constructor; they are not
        /// refreshed while the tool lives.
        /// </summary>
        private readonly List<System.Drawing.Point> _occupiedPoints = new List<System.Drawing.Point>();
        /// <summary>
        /// Raised on every mouse down, before the base handling.
        /// </summary>
        public event EventHandler<EventArgs> DiscardEnteredLength;

        protected PrincipleCommunicationEditTool(PrincipleDrawing drawing, TVrfCommunication target)
            : base(drawing, target)
        {
            _pipeRouter = new PathRouter(drawing.System.MinorGridStep);
            // OccupiedPointsFilter is virtual and runs here, during base construction, so an
            // override must not rely on fields that a derived constructor sets.
            _occupiedPoints.AddRange(Drawing.GetOccupiedPoints(OccupiedPointsFilter));
        }

        public override void Activate()
        {
            base.Activate();
            // The add, remove and replace handlers keep Location subscriptions and control points
            // in step with the point collection; Deactivate removes them before calling the base.
            NotifyCollectionChanged.Subscribe(Target.ViewModel.Points, ViewModelOnPointsAdded, NotifyCollectionChangedAction.Add);
            NotifyCollectionChanged.Subscribe(Target.ViewModel.Points, ViewModelOnPointsRemoved, NotifyCollectionChangedAction.Remove);
            NotifyCollectionChanged.Subscribe(Target.ViewModel.Points, ViewModelOnPointsReplaced, NotifyCollectionChangedAction.Replace);
        }

        public override void Deactivate()
        {
            NotifyCollectionChanged.Unsubscribe(Target.ViewModel.Points, ViewModelOnPointsAdded, NotifyCollectionChangedAction.Add);
            NotifyCollectionChanged.Unsubscribe(Target.ViewModel.Points, ViewModelOnPointsRemoved, NotifyCollectionChangedAction.Remove);
            NotifyCollectionChanged.Unsubscribe(Target.ViewModel.Points, ViewModelOnPointsReplaced, NotifyCollectionChangedAction.Replace);

            base.Deactivate();
        }

        public override bool MouseDown(MouseInputData mouseEventArgs, IViewport viewport)
        {
            OnDiscardEnteredLength();
            return base.MouseDown(mouseEventArgs, viewport);
        }

        public override bool MouseClick(MouseInputData mouseArgs, IViewport viewport)
        {
            // Snapped to the minor grid before hit testing, so the test and the snap point use
            // grid coordinates.
            Point2D worldLocation = Drawing.SnapToMinorGrid(mouseArgs.Location);
            // A right click on the communication stores the nearest snap point as CommandParameter
            // for the base click handling.
            if (mouseArgs.Button == MouseButtons.Right)
            {
                if (Target.HitTest(worldLocation, viewport))
                {
                    if (mouseArgs.Button == MouseButtons.Right)
                    {
                        var snapPoint = Target.GetSnapPoint(worldLocation, null, viewport.SnapDistance);
                        CommandParameter = snapPoint;
                        SelectedControlPoint = null;
                    }
                }
            }
            // Every click, whatever the button, drops any pending preview, highlight, snap marks
            // and selection.
            _realPoints = null;
            _routedPath = null;
            Drawing.HighlightVisual = null;
            Drawing.ClearSnapPoints();
            SelectedControlPoint = null;

            return base.MouseClick(mouseArgs, viewport);
        }

        public override bool MouseEndDrag(MouseDragData mouseArgs, IViewport viewport)
        {
            if (mouseArgs.Button == MouseButtons.Left)
            {
                // The snapped location where the drag began, passed on to OnFinishMove.
                var snapPoint = Drawing.SnapToMinorGrid(mouseArgs.InitialLocation);
                if (_realPoints != null)
                {
                    // A move started but the router gave no path, so the preview is discarded and
                    // the handles return to the real endpoints.
                    if (_routedPath == null)
                    {
                        _realPoints = null;
                        Drawing.HighlightVisual = null;
                        _newStartPoint = StartPointLocation;
                        _newEndPoint = EndPointLocation;
                    }
                    else if (_routedPath != null && SelectedControlPoint != null)
                    {
                        // Suspend and resume calculations are recorded around the point edits, so
                        // every change is committed together in one transaction.
                        using (var transaction = Drawing.System.ActionManager.CreateTransaction())
                        {
                            Drawing.System.RecordSuspendCalculationsAction();
                            // The first routed point is the existing point the route started from,
                            // which stays in the communication, so it is not inserted again.
                            var skippedPoints = _routedPath.Skip(1);
                            // Example: for points A,B,C,D with D dragged and no Shift, the route
                            // starts at C; D is deleted and the routed points after C are
                            // appended.
                            if (SelectedControlPoint.RelatedPoint == Target.ViewModel.EndPoint)
                            {
                                if (IsShiftDown())
                                {
                                    // With Shift, every point except the start is deleted. The
                                    // route began at the first point, so the result is the start
                                    // plus the new path. Deleting from the highest index down
                                    // keeps lower indices valid if each delete takes effect at
                                    // once.
                                    for (int i = Target.ViewModel.Points.Count - 1; i >= 0; i--)
                                    {
                                        var communicationPoint = Target.ViewModel.Points.ElementAt(i);
                                        if (communicationPoint != Target.ViewModel.StartPoint)
                                        {
                                            Drawing.System.ActionManager.RecordAction(new DeletePointAction(Target.ViewModel, communicationPoint));
                                        }
                                    }
                                    
                                }
                                else
                                {
                                    Drawing.System.ActionManager.RecordAction(new DeletePointAction(Target.ViewModel, Target.ViewModel.EndPoint));    
                                }

                                foreach (var skippedPoint in skippedPoints)
                                {
                                    Drawing.System.ActionManager.RecordAction(new InsertPointAction(Target.ViewModel, new CommunicationPointViewModel(skippedPoint), null));
                                }
                                // FilterPoints runs after the inserts, so it sees the complete new
                                // point list.
                                ViewModel.FilterPoints();
                                OnFinishMove(EndPointLocation, viewport, Target.ViewModel.EndPoint, snapPoint);
                            }
                            else if (SelectedControlPoint.RelatedPoint == Target.ViewModel.StartPoint)
                            {
                                if (IsShiftDown())
                                {
                                    for (int i = Target.ViewModel.Points.Count - 1; i >= 0; i--)
                                    {
                                        var communicationPoint = Target.ViewModel.Points.ElementAt(i); 
                                        // With Shift, only the end point is kept; the route ran
                                        // from it to the new start.
                                        if (communicationPoint != Target.ViewModel.EndPoint)
                                        {
                                            Drawing.System.ActionManager.RecordAction(new DeletePointAction(Target.ViewModel, communicationPoint));
                                        }
                                    }
                                }
                                else
                                {
                                    Drawing.System.ActionManager.RecordAction(new DeletePointAction(Target.ViewModel, Target.ViewModel.StartPoint));
                                }

                                foreach (var skippedPoint in skippedPoints)
                                {
                                    // The current StartPoint is passed as the anchor while points
                                    // remain, and null when the collection is empty.
                                    if (Target.ViewModel.Points.Count != 0)
                                    {
                                        Drawing.System.ActionManager.RecordAction(new InsertPointAction(Target.ViewModel, new CommunicationPointViewModel(skippedPoint), Target.ViewModel.StartPoint));
                                    }
                                    else
                                    {
                                        Drawing.System.ActionManager.RecordAction(new InsertPointAction(Target.ViewModel, new CommunicationPointViewModel(skippedPoint), null));
                                    }
                                }
                                ViewModel.FilterPoints();
                                OnFinishMove( StartPointLocation, viewport, Target.ViewModel.StartPoint, snapPoint);
                            }
                            // The preview is cleared before the resume and save actions are
                            // recorded and the transaction is committed.
                            _realPoints = null;
                            _routedPath = null;
                            Drawing.System.RecordResumeCalculationsAction();
                            Drawing.System.RecordSaveCurrentActiveSystemAction();
                            transaction.Commit();
                        }
                    }
                }
                // Runs after every left-button drag end, whether or not anything was committed.
                Drawing.HighlightVisual = null;
                Drawing.ClearSnapPoints();
                SelectedControlPoint = null;
            }
            return base.MouseEndDrag(mouseArgs, viewport);
        }

        public override bool MouseDrag(MouseDragData mouseArgs, IViewport viewport)
        {
            // Only a drag of a selected endpoint handle is handled here; other drags go to the
            // base.
            if (mouseArgs.Button == MouseButtons.Left && SelectedControlPoint != null)
            {
                // Snap candidates are filtered through SnapPointFilters.FilterConnectedEndPoints
                // with Target, so the communication's own connected endpoints are not offered.
                var snapPoint = GetSnapPoint(Drawing.SnapToMinorGrid(mouseArgs.Location), viewport.SnapDistance, 
                    snapPoints=> SnapPointFilters.FilterConnectedEndPoints(snapPoints, Target));
                if (snapPoint != null)
                {
                    // The handle moves to the snap location when one is found, and otherwise to
                    // the raw mouse location.
                    SelectedControlPoint.SetLocation(snapPoint.Location, viewport);
                }
                else
                {
                    SelectedControlPoint.SetLocation(mouseArgs.Location, viewport);     
                }
                // Highlights the object snapped to; passing null when there is no object snap
                // clears the highlight.
                HighlightVisual(snapPoint as ObjectSnapPoint);
                Drawing.Refresh();
                return true;
            }
            return base.MouseDrag(mouseArgs, viewport);
        }

        /// <summary>
        /// Endpoint handles are only added when the communication has more than one point. Their
        /// location getters return the preview fields, so a dragged handle is drawn where the user
        /// moved it.
        /// </summary>
        protected override IList<ControlPoint> InitializeControlPoints()
        {
            IList<ControlPoint> controlPoints = base.InitializeControlPoints();

            if (Target != null)
            {
                if (Target.ViewModel.Points.Count > 1)
                {
                    _newStartPoint = StartPointLocation;
                    // Moving either handle is forwarded to MoveStartPoint or MoveEndPoint with the
                    // new location; the old value is ignored.
                    controlPoints.Add(new CommunicationControlPoint(this, Target.ViewModel.StartPoint,
                        viewport => _newStartPoint, (oldValue, newValue, viewport) => MoveStartPoint(viewport, newValue)));

                    _newEndPoint = EndPointLocation;
                    controlPoints.Add(new CommunicationControlPoint(this, Target.ViewModel.EndPoint, 
                        viewport => _newEndPoint, (oldValue, newValue, viewport) =>
                                                      {
                                                          MoveEndPoint(viewport, newValue);
                                                      }));
                }
            }
            return controlPoints;
        }

        /// <summary>
        /// Leaves out the edited communication itself, so its own points never block its routing;
        /// derived tools may exclude more.
        /// </summary>
        protected virtual bool OccupiedPointsFilter(IGridObject gridObject)
        {
            return gridObject != Target;
        }

        /// <summary>
        /// Drawing order: the base, then the communication, then the replaced stretch as a wide
        /// translucent yellow line, then the proposed route dashed in the inverse of the background
        /// color.
        /// </summary>
        protected override void DoRender(Graphics g, IViewport viewport)
        {
            base.DoRender(g, viewport);
            Target.Render(g, viewport);
            if (_realPoints != null)
            {
                // Alpha 150 of 255 lets the existing communication show through the highlight.
                var pen = new Pen(Color.FromArgb(150, 255, 255, 0), 5f);
                // Each consecutive pair of points is drawn as one segment; a single point draws
                // nothing.
                using(var enumerator = _realPoints.GetEnumerator())
                    if (enumerator.MoveNext())
                    {
                        Point2D startPoint = enumerator.Current;

                        while (enumerator.MoveNext())
                        {
                            Point2D endPoint = enumerator.Current;
                            viewport.DrawLine(g, pen, startPoint, endPoint);
                            startPoint = endPoint;
                        }
                    }
            }
            if (_routedPath != null)
            {
                var pen = new Pen(Drawing.System.BackgroundColor.Inverse()){DashStyle = DashStyle.Dash};
                using(var enumerator = _routedPath.GetEnumerator())
                    if (enumerator.MoveNext())
                    {
                        Point2D startPoint = enumerator.Current;

                        while (enumerator.MoveNext())
                        {
                            Point2D endPoint = enumerator.Current;
                            viewport.DrawLine(g, pen, startPoint, endPoint);
                            startPoint = endPoint;
                        }
                    }
            }
            else if (_realPoints != null && _routedPath == null)
            {
                // The end point is checked first, so at most one dotted line is drawn.
                if (!MathUtils.Equals(EndPointLocation, _newEndPoint))
                {
                    viewport.DrawLine(g, 
                        new Pen(Color.Red, 2f) { DashStyle = DashStyle.Dot }, 
                        EndPointLocation, _newEndPoint);
                }
                else if(!MathUtils.Equals(StartPointLocation, _newStartPoint))
                {
                    viewport.DrawLine(g, 
                        new Pen(Color.Red, 2f) { DashStyle = DashStyle.Dot }, 
                        StartPointLocation, _newStartPoint);
                }
            }
        }

        public override bool KeyDown(KeyEventArgs keyEventArgs, IViewport viewport)
        {
            // Escape drops the yellow preview and resets the handles, clears the selection and
            // removes the current tool from the drawing.
            if (keyEventArgs.KeyCode == Keys.Escape)
            {
                _realPoints = null;
                _newStartPoint = StartPointLocation;
                _newEndPoint = EndPointLocation;
                Drawing.ViewModelContainer.ClearSelectedItems();
                Drawing.SetTool(null);
                Drawing.HighlightVisual = null;
                Drawing.Refresh();
                return true;
            }
            // Any key pressed while Ctrl or Shift is held reroutes the dragged handle at once, so
            // the preview follows the routing direction and the Shift mode.
            if(IsControlDown() || IsShiftDown())
            {
                if (SelectedControlPoint != null)
                {
                    ForceReRoute(viewport);
                    return true;
                }
            }
            return base.KeyDown(keyEventArgs, viewport);
        }

        public override bool KeyUp(KeyEventArgs keyEventArgs, IViewport viewport)
        {
            // Releasing Ctrl or Shift reroutes as well, so the preview returns to vertical-first
            // or single-segment mode.
            if (keyEventArgs.KeyCode == Keys.ControlKey ||
                keyEventArgs.KeyCode == Keys.ShiftKey)
            {
                if (SelectedControlPoint != null)
                {
                    ForceReRoute(viewport);
                    return true;
                }
            }
            return base.KeyUp(keyEventArgs, viewport);
        }

        private System.Drawing.Point EndPointLocation
        {
            get { return Target.ViewModel.EndPoint.Location; }
        }

        private System.Drawing.Point StartPointLocation
        {
            get { return Target.ViewModel.StartPoint.Location; }
        }

        /// <summary>
        /// Hides the base property with a typed view; reads null if the base selection is not a
        /// CommunicationControlPoint.
        /// </summary>
        private CommunicationControlPoint SelectedControlPoint
        {
            get { return base.SelectedControlPoint as CommunicationControlPoint; }
            set { base.SelectedControlPoint = value; }
        }

        /// <summary>
        /// These accessors expose the preview state and the router to derived tools, which can
        /// override MoveStartPoint and MoveEndPoint.
        /// </summary>
        protected IEnumerable<System.Drawing.Point> RealPoints
        {
            get { return _realPoints; }
            set { _realPoints = value; }
        }

        public IEnumerable<System.Drawing.Point> RoutedPath
        {
            get { return _routedPath; }
            protected set { _routedPath = value; }
        }
        protected System.Drawing.Point NewStartPoint
        {
            get { return _newStartPoint; }
            set { _newStartPoint = value; }
        }

        protected System.Drawing.Point NewEndPoint
        {
            get { return _newEndPoint; }
            set { _newEndPoint = value; }
        }

        protected PathRouter Router
        {
            get { return _pipeRouter; }
        }

        /// <summary>
        /// Endpoint handle tied to one communication point view model, which MouseEndDrag and
        /// ForceReRoute compare against StartPoint and EndPoint.
        /// </summary>
        private class CommunicationControlPoint : ControlPoint
        {
            private readonly CommunicationPointViewModel _communicationPoint;

            public CommunicationControlPoint(PrincipleCommunicationEditTool<TVrfCommunication, TCommunicationModel> tool, CommunicationPointViewModel communicationPoint, Func<IViewport, Point2D> getLocation, Action<Point2D, Point2D, IViewport> locationChanged) : base(tool, getLocation, locationChanged)
            {
                _communicationPoint = communicationPoint;
            }

            public override bool HitTest(Point2D worldPoint, IViewport viewport)
            {
                // A hit is any point within WorldRadius (5) of the handle's current location,
                // inclusive.
                return MathExtensions.Distance(worldPoint, GetLocation(viewport)) <= WorldRadius;
            }
            public CommunicationPointViewModel RelatedPoint
            {
                get { return _communicationPoint; }
            }

            private TVrfCommunication Owner
            {
                get { return Tool.Target; }
            }
            private double WorldRadius
            {
                get { return 5; }
            }

            /// <summary>
            /// Drawn as a circle filled and outlined in the communication's pen color for this
            /// point, then outlined again with a thin white line.
            /// </summary>
            protected override void DoRender(Graphics g, IViewport viewport)
            {
                Point2D location = GetLocation(viewport);
                using (var pen = new Pen(Owner.CommunicationPoints.GetPen(_communicationPoint).Color, 3f))
                {
                    viewport.FillCircle(g, new SolidBrush(pen.Color), location, WorldRadius);
                    viewport.DrawCircle(g, pen, location, WorldRadius);

                    pen.Color = Color.White;
                    pen.Width = 1f;
                    viewport.DrawCircle(g, pen, location, WorldRadius);
                }
            }
        }

        /// <summary>
        /// Passes forceMove so the route is rebuilt even when the snapped location has not changed,
        /// which is what lets a modifier change alone update it.
        /// </summary>
        private void ForceReRoute(IViewport viewport)
        {
            var communicationPoint = SelectedControlPoint.RelatedPoint;
            if (communicationPoint == Target.ViewModel.StartPoint)
            {
                MoveStartPoint(viewport, SelectedControlPoint.GetLocation(viewport), true);
            }
            else if (communicationPoint == Target.ViewModel.EndPoint)
            {
                MoveEndPoint(viewport, SelectedControlPoint.GetLocation(viewport), true);
            }
        }


        /// <summary>
        /// Each new point gets a Location subscription, so moving any point later also rebuilds the
        /// control points.
        /// </summary>
        private void ViewModelOnPointsAdded(object sender, NotifyCollectionChangedEventArgs e)
        {
            foreach (CommunicationPointViewModel communicationPoint in e.NewItems)
            {
                NotifyPropertyChanged.Subscribe(communicationPoint, "Location", CommunicationPointOnLocationChanged);
            }
            UpdateControlPoints();
        }
        
        private void ViewModelOnPointsRemoved(object sender, NotifyCollectionChangedEventArgs e)
        {
            foreach (CommunicationPointViewModel communicationPoint in e.OldItems)
            {
                NotifyPropertyChanged.Unsubscribe(communicationPoint, "Location", CommunicationPointOnLocationChanged);
            }
            UpdateControlPoints();
        }
        
        /// <summary>
        /// Replaced items are handled like a removal followed by an add.
        /// </summary>
        private void ViewModelOnPointsReplaced(object sender, NotifyCollectionChangedEventArgs e)
        {
            foreach (CommunicationPointViewModel communicationPoint in e.OldItems)
            {
                NotifyPropertyChanged.Unsubscribe(communicationPoint, "Location", CommunicationPointOnLocationChanged);
            }
            foreach (CommunicationPointViewModel communicationPoint in e.NewItems)
            {
                NotifyPropertyChanged.Subscribe(communicationPoint, "Location", CommunicationPointOnLocationChanged);
            }
            UpdateControlPoints();
        }

        private void CommunicationPointOnLocationChanged(object sender, PropertyChangedEventArgs propertyChangedEventArgs)
        {
            UpdateControlPoints(); 
        }

        /// <summary>
        /// Removes every handle, iterating from the end so the indices stay valid, then builds a
        /// fresh set. Rebuilding also resets the preview endpoint fields to the real locations.
        /// </summary>
        void UpdateControlPoints()
        {
            for (int i = ControlPoints.Count - 1; i >= 0; i--)
            {
                RemoveControlPoint(ControlPoints[i]);
            }

            foreach (ControlPoint controlPoint in InitializeControlPoints())
            {
                AddControlPoint(controlPoint);
            }

            Drawing.Refresh();
        }

        private void OnDiscardEnteredLength()
        {
            EventHandler<EventArgs> handler = DiscardEnteredLength;
            if(handler != null)
                handler(this, EventArgs.Empty);
        }

        /// <summary>
        /// Entered length is applied only when MathUtils.Equals finds it different from the current
        /// length. The property set is recorded between suspend and resume calculation actions in
        /// one transaction.
        /// </summary>
        void IPrincipleVrfCommunicationEditTool.SetLength(double enteredData)
        {
            if (!MathUtils.Equals(enteredData, Target.ViewModel.Length))
            {
                using (var transaction = Drawing.System.ActionManager.CreateTransaction())
                {
                    Drawing.System.RecordSuspendCalculationsAction();
                    Drawing.System.RecordSetPropertyAction(Target.ViewModel, "Length", enteredData);
                    Drawing.System.RecordResumeCalculationsAction();
                    Drawing.System.RecordSaveCurrentActiveSystemAction();
                    transaction.Commit();
                }
            }
        }

        /// <summary>
        /// The snapped target is compared with the snapped preview, so movements within one grid
        /// cell are ignored unless forced. Nothing happens when SecondFromBegin is null.
        /// </summary>
        protected virtual void MoveStartPoint(IViewport viewport, Point2D location, bool forceMove = false)
        {
            var newLocation = Drawing.SnapToMinorGrid(location);
            if (!MathUtils.Equals(newLocation, Drawing.SnapToMinorGrid(_newStartPoint)) || forceMove)
            {
                if (Target.ViewModel.SecondFromBegin != null)
                {
                    _newStartPoint = newLocation;
				
                    // With Shift, every point is marked as replaced and the route runs from the
                    // end point to the new start. Otherwise only the first segment is replaced and
                    // the route runs from the second point.
                    if (IsShiftDown())
                    {
                        _realPoints = Target.ViewModel.Points.Select(communicationPoint => communicationPoint.Location);
                        MovePoint(Target.ViewModel.EndPoint.Location, newLocation);
                    }
                    else
                    {
                        _realPoints = new[] { Target.ViewModel.SecondFromBegin.Location, Target.ViewModel.StartPoint.Location };
                        MovePoint(Target.ViewModel.SecondFromBegin.Location, newLocation);
                    }
                }
            }
        }

        /// <summary>
        /// Mirror of MoveStartPoint for the end point, guarded by SecondFromEnd.
        /// </summary>
        protected virtual void MoveEndPoint(IViewport viewport, Point2D location, bool forceMove = false)
        {
            var newLocation = Drawing.SnapToMinorGrid(location);
            if (!MathUtils.Equals(newLocation, Drawing.SnapToMinorGrid(_newEndPoint)) || forceMove)
            {
                if (Target.ViewModel.SecondFromEnd != null)
                {
                    _newEndPoint = newLocation;
                    // With Shift, the route runs from the first point to the new end and every
                    // point is marked as replaced. Otherwise only the last segment, from the
                    // second-from-end point, is replaced.
                    if (IsShiftDown())
                    {
                        _realPoints = Target.ViewModel.Points.Select(communicationPoint => communicationPoint.Location);
                        MovePoint(Target.ViewModel.Points[0].Location, newLocation);
                    }
                    else
                    {
                        _realPoints = new[] { Target.ViewModel.SecondFromEnd.Location, Target.ViewModel.EndPoint.Location };
                        MovePoint(Target.ViewModel.SecondFromEnd.Location, newLocation);
                    }
                }
            }
        }

        private void MovePoint(System.Drawing.Point location, System.Drawing.Point to)
        {
            RouteCommunication(location, to);
        }

        /// <summary>
        /// Ctrl held selects horizontal-first routing, and otherwise vertical-first; the router is
        /// given the current obstacle set.
        /// </summary>
        private void RouteCommunication(System.Drawing.Point fromPoint, System.Drawing.Point toPoint)
        {
            _routedPath =
                _pipeRouter.GetPathPoints(fromPoint, toPoint, GetOccupiedPoints(),
                                          IsControlDown() ? Direction.HorizontalFirst : Direction.VerticalFirst);
        }

        protected bool IsControlDown()
        {
            // Bitmask test, so Ctrl still counts when other modifiers such as Shift are held too.
            const int controlKey = (int)Keys.Control;
            return (((int)Control.ModifierKeys) & controlKey) == controlKey;
        }

        protected bool IsShiftDown()
        {
            const int shiftKey = (int)Keys.Shift;
            return (((int)Control.ModifierKeys) & shiftKey) == shiftKey;
        }

        /// <summary>
        /// During a move, obstacles are the other objects' points plus the communication's own
        /// occupied points, minus the grid points along the stretch being replaced, so the route
        /// may reuse that stretch.
        /// </summary>
        protected IEnumerable<System.Drawing.Point> GetOccupiedPoints()
        {
            if (_realPoints != null)
            {
                var activePoints = new List<System.Drawing.Point>(_realPoints.Select(p => (Point2D)p).EnumeratePointsOnGrid(Drawing.System.MinorGridStep));
                var restOfObject = new List<System.Drawing.Point>(Target.GetOccupiedPoints());
                var occupiedPoints = _occupiedPoints.Concat(restOfObject.Where(point => !activePoints.Contains(point)));
                // The last replaced point is added as an obstacle unless the communication's own
                // points already contain it exactly once. Example: moving D of A,B,C,D without
                // Shift makes D the last point.
                System.Drawing.Point lastPoint = _realPoints.Last();
                if (restOfObject.Count(point => (point == lastPoint)) != 1)
                    return occupiedPoints.Concat(new[] {lastPoint});
                return occupiedPoints;
            }
            // With no move pending, only the other objects' points, gathered in the constructor,
            // are obstacles.
            return _occupiedPoints;
        }
    }
}
