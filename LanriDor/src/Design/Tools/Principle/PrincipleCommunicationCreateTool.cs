/*
 * Builds a communication on the principle drawing point by point, laying each new stretch around
 * occupied grid points with a PathRouter. Mouse moves snap the cursor to the minor grid and, where
 * possible, to a nearby snap point, then compute a preview route from the last created point.
 * Clicks and drag ends run ProcessMouseClick, which appends the routed points and merges collinear
 * ones. A click on the last point finishes, a click on the point before it undoes, and a click
 * that snapped to something ends the drawing. Pressing or releasing Ctrl swaps which axis the
 * route takes first and reroutes at once. Obstacles come from a drawing snapshot refreshed for
 * each new target, plus the target's own points.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;
using Vrf;
using Vrf.Actions.Input;
using Vrf.Core;
using Vrf.Design;
using Vrf.Design.Snaps;
using Vrf.Design.Tools;
using Vrf.Presentation.ViewModels.Principle;
using LanriDor.Design.Visuals.Principle;
using DashStyle = System.Drawing.Drawing2D.DashStyle;

namespace LanriDor.Design.Tools.Principle
{
    internal abstract class PrincipleCommunicationCreateTool<TPelvezaCommunication, TCommunicationModel> : CommunicationCreateTool<TPelvezaCommunication, TCommunicationModel>
        where TPelvezaCommunication : PrincipleCommunication
        where TCommunicationModel : CommunicationViewModel
    {
        #region Поля

        /// <summary>
        /// Created with the system's minor grid step, the step on which routes are laid.
        /// </summary>
        private readonly PathRouter _pipeRouter;

        /// <summary>
        /// Промежуточные точки трубы при автоматической прокладке.
        /// </summary>
        private IEnumerable<Point> _routedPath;

        /// <summary>
        /// Точка для  прокладки последнего сегмента автоматически.
        /// </summary>
        private Point? _lastRoutedPoint;

        #endregion

        #region Конструкторы


        /// <summary>
        ///  Конструктор инструмента.
        /// </summary>
        /// <param name="drawing">Drawing.</param>
        /// <param name="visual">Визуальный элемент проектировщика.</param>
        protected PrincipleCommunicationCreateTool(PrincipleDrawing drawing, TPelvezaCommunication visual)
            : base(drawing, visual)
        {
            _pipeRouter = new PathRouter(drawing.System.MinorGridStep);
            // The occupied-point snapshot is taken here. Later changes in the drawing are picked
            // up only when CreateNewTarget refreshes it.
            _occupiedPoints = new List<Point>(Drawing.GetOccupiedPoints(OccupiedPointsFilter));
        }

        #endregion

        protected PathRouter Router
        {
            get { return _pipeRouter; }
        }

        /// <summary>
        /// Last route computed by RouteCommunication. While it is null, DoRender draws the red
        /// fallback line instead, and a click adds no routed points.
        /// </summary>
        public IEnumerable<Point> RoutedPath
        {
            get { return _routedPath; }
            protected set { _routedPath = value; }
        }


        protected Point? LastRoutedPoint
        {
            get { return _lastRoutedPoint; }
            set { _lastRoutedPoint = value; }
        }

        #region Обработка действий мыши

        public override bool MouseClick(MouseInputData mouseEventArgs, IViewport viewport)
        {
            // Only single clicks of the left or right button are handled here. Double clicks,
            // other buttons and any click that ProcessMouseClick declines go to the base tool.
            if ((int)(mouseEventArgs.Button & (MouseButtons.Left | MouseButtons.Right)) == 0 || mouseEventArgs.Clicks != 1)
            {
                return base.MouseClick(mouseEventArgs, viewport);
            }

            return ProcessMouseClick(mouseEventArgs, viewport) || base.MouseClick(mouseEventArgs, viewport);
        }

        /// <summary>
        /// Moves always report as handled and never reach the base tool.
        /// </summary>
        public override bool MouseMove(Point2D mouseLocation, IViewport viewport)
        {
            MoveLastPoint(mouseLocation, viewport);
            return true;
        }


        public override bool MouseDrag(MouseDragData mouseArgs, IViewport viewport)
        {
            MoveLastPoint(mouseArgs.Location, viewport);

            return true;
        }

        public override bool MouseEndDrag(MouseDragData mouseArgs, IViewport viewport)
        {
            // Ending a drag counts as a click at the drag's location, so releasing on another grid
            // point places a point there; the click count is not checked on this path.
            if ((int)(mouseArgs.Button & (MouseButtons.Left | MouseButtons.Right)) == 0)
            {
                return base.MouseEndDrag(mouseArgs, viewport);
            }

            return ProcessMouseClick(mouseArgs, viewport) || base.MouseEndDrag(mouseArgs, viewport);
        }


        public override bool KeyDown(KeyEventArgs keyEventArgs, IViewport viewport)
        {
            // Both pressing and releasing Ctrl reroute, because GetDirection reads the live
            // modifier state and the preview has to follow it without a mouse move.
            if (keyEventArgs.KeyCode == Keys.ControlKey)
            {
                ReRoute();
                return true;
            }
            return base.KeyDown(keyEventArgs, viewport);
        }

        public override bool KeyUp(KeyEventArgs keyEventArgs, IViewport viewport)
        {
            if (keyEventArgs.KeyCode == Keys.ControlKey)
            {
                ReRoute();
                return true;
            }
            return base.KeyUp(keyEventArgs, viewport);
        }

        #endregion

        /// <summary>
        /// Decides which grid objects count as routing obstacles; the base accepts all of them.
        /// </summary>
        protected virtual bool OccupiedPointsFilter(IGridObject gridObject)
        {
            return true;
        }

        #region Visualisation

        #region Renderring

        protected override void DoRender(Graphics g, IViewport viewport)
        {
            base.DoRender(g, viewport);

            // The target is drawn before the preview route, so the route lies on top.
            Target.Render(g, viewport);

            if (_routedPath != null)
            {
                // The preview uses the inverse of the background colour; each pair of consecutive
                // route points becomes one dashed segment.
                var pen = new Pen(Drawing.System.BackgroundColor.Inverse()) { DashStyle = DashStyle.Dash };
                using (var en = _routedPath.GetEnumerator())
                {
                    if (en.MoveNext())
                    {
                        Point2D pre = en.Current;
                        while (en.MoveNext())
                        {
                            Point2D current = en.Current;
                            viewport.DrawLine(g, pen, pre, current);
                            pre = current;
                        }
                    }
                }
            }
            else if (_lastRoutedPoint.HasValue && LastCreatedPoint != null)
            {
                // Without a route but with a remembered destination, a red dotted line joins the
                // last created point straight to it.
                viewport.DrawLine(g, new Pen(Color.Red, 2) { DashStyle = DashStyle.Dot }, LastCreatedPoint.Location, _lastRoutedPoint.Value);
            }
        }

        #endregion

        #endregion

        /// <summary>
        /// The snapshot is refreshed only when the previous target has points, so the drawing's
        /// occupied points are read again before the next communication starts.
        /// </summary>
        protected override void CreateNewTarget()
        {
            if (Target != null && Target.ViewModel.Points.Any())
            {
                _occupiedPoints.Clear();
                _occupiedPoints.AddRange(Drawing.GetOccupiedPoints(OccupiedPointsFilter));
            }
            base.CreateNewTarget();
        }

        /// <summary>
        /// Repeats the last routing from the target's end point to the remembered destination, so a
        /// direction change shows without moving the mouse. Nothing happens before the first point
        /// or the first route.
        /// </summary>
        private void ReRoute()
        {
            if (Target.ViewModel.Points.Count > 0 && _lastRoutedPoint.HasValue)
            {
                RouteCommunication(Target.ViewModel.EndPoint.Location, _lastRoutedPoint.Value);
                Drawing.Refresh();
            }
        }

        /// <summary>
        /// True when all three points share an X or all share a Y. For (0,0), (0,5), (0,9) it is
        /// true; for (0,0), (0,5), (3,5) it is false.
        /// </summary>
        private bool PointsAreOnOneLine(Point2D point1, Point2D point2, Point2D point3)
        {
            return (MathUtils.Equals(point1.X, point2.X) && MathUtils.Equals(point1.X, point3.X)) ||
                   (MathUtils.Equals(point1.Y, point2.Y) && MathUtils.Equals(point1.Y, point3.Y));
        }

        private bool IsControlDown()
        {
            return (Control.ModifierKeys & Keys.Control) == Keys.Control;
        }

        protected Direction GetDirection()
        {
            // With Ctrl held the route takes its horizontal leg first; otherwise it takes the
            // vertical one first.
            return (IsControlDown()) ? Direction.HorizontalFirst : Direction.VerticalFirst;
        }

        #region Finding points on grid

        #region Points occupied by enother pipes

        /// <summary>
        /// Grid points taken by objects of the drawing that pass OccupiedPointsFilter.
        /// GetOccupiedPoints adds the target's own points on every call, so routes also avoid the
        /// communication being drawn.
        /// </summary>
        private readonly List<Point> _occupiedPoints;

        protected IEnumerable<Point> GetOccupiedPoints()
        {
            return _occupiedPoints.Concat(Target.GetOccupiedPoints());
        }

        #endregion

        #endregion


        #region Routing

        /// <summary>
        /// Stores the destination for ReRoute and DoRender, then asks the router for a path that
        /// avoids occupied points in the current direction.
        /// </summary>
        protected virtual void RouteCommunication(Point fromPoint, Point toPoint)
        {
            _lastRoutedPoint = toPoint;
            _routedPath = _pipeRouter.GetPathPoints(fromPoint, toPoint, GetOccupiedPoints(), GetDirection());
        }

        #endregion

        protected virtual void MoveLastPoint(Point2D mouseLocation, IViewport viewport)
        {
            // The cursor snaps to the minor grid first. A snap point found within the viewport's
            // snap distance, after SnapPointFilters.FilterConnectedEndPoints is applied against
            // the target, overrides that location and is itself snapped to the grid.
            var location = Drawing.SnapToMinorGrid(mouseLocation);
            var snapPoint = GetSnapPoint(location, viewport.SnapDistance, snapPoints => SnapPointFilters.FilterConnectedEndPoints(snapPoints, Target), false);

            if (snapPoint != null)
            {
                location = Drawing.SnapToMinorGrid(snapPoint.Location);
            }

            var objectSnapPoint = snapPoint as ObjectSnapPoint;
            if (objectSnapPoint != null)
            {
                // An object snap point is highlighted unless its owner is the owner of the start
                // snap point.
                if (!(StartSnapPoint is ObjectSnapPoint) ||
                    ((ObjectSnapPoint)StartSnapPoint).Owner != objectSnapPoint.Owner)
                {
                    HighlightVisual(objectSnapPoint);
                }
            }

            //track point in multisegment edit mode

            if (Target.ViewModel.Points.Count > 0)
            {
                // Before the first point there is nothing to route from, so only snapping and
                // highlighting happen.
                RouteCommunication(LastCreatedPoint.Location, location);
                Drawing.Refresh();
            }
        }

        protected virtual bool ProcessMouseClick(MouseInputData mouseEventArgs, IViewport viewport)
        {
            var location = Drawing.SnapToMinorGrid(mouseEventArgs.Location);
            var snapPoint = GetSnapPoint(location, viewport.SnapDistance, snapPoints => SnapPointFilters.FilterConnectedEndPoints(snapPoints, Target), false);

            // The first click fixes StartSnapPoint. Later clicks may fall back to the target's own
            // snap points and store the result in LastSnapPoint, which decides whether drawing
            // ends after this click.
            if (Target.ViewModel.Points.Count == 0)
            {
                StartSnapPoint = snapPoint;
            }
            else
            {
                //чтобы можно было тыкнуть на конец трубы и случайно не сделать её нулевой - если не снэпнулись, то проверяем
                //это может быть важно для начала рисования....
                snapPoint = snapPoint ?? Target.GetSnapPoint(location, null, viewport.SnapDistance);
                LastSnapPoint = snapPoint; //надо, так как мы потом проверяем room_point
            }

            var pipePointLocation = snapPoint != null ? Drawing.SnapToMinorGrid(snapPoint.Location) : location;


            // Clicking the last created point again finishes the communication. A snap onto the
            // target itself is dropped first, so it is not kept as the end connection.
            if (LastCreatedPoint != null && Target.CommunicationPoints.HitTestCommunicationPoint(pipePointLocation, viewport, LastCreatedPoint))
            {
                var lastSnapPoint = LastSnapPoint as ObjectSnapPoint;
                if (lastSnapPoint != null && lastSnapPoint.Owner == Target)
                {
                    LastSnapPoint = null;
                }
                EndDrawing(viewport);
                return true;
            }

            // Clicking the point before last removes the last point instead of adding one.
            if (BeforeLastCreatedPoint != null && Target.CommunicationPoints.HitTestCommunicationPoint(pipePointLocation, viewport, BeforeLastCreatedPoint))
            {
                LastCreatedPoint = BeforeLastCreatedPoint;
                Target.ViewModel.RemoveLastPoint();
                return true;
            }

            CommunicationPointViewModel communicationPointModel = null;

            if (mouseEventArgs.Button == MouseButtons.Left)
            {
                communicationPointModel = new CommunicationPointViewModel(pipePointLocation);
            }
            // A right click asks listeners for the point type through OnNeedPointTypeToInsert,
            // passing the current point count. Simple adds a normal point; any other answer ends
            // drawing with no snap connection.
            if (mouseEventArgs.Button == MouseButtons.Right)
            {
                PointTypeEventArgs args = new PointTypeEventArgs
                                              {
                                                  PointsCount = Target.ViewModel.Points.Count
                                              };

                OnNeedPointTypeToInsert(args);

                PointType selectedPointType = args.SelectedPointType;


                switch (selectedPointType)
                {
                    case PointType.Simple:
                        communicationPointModel = new CommunicationPointViewModel(pipePointLocation);
                        break;
                    default:
                        LastSnapPoint = null;
                        EndDrawing(viewport);
                        return true;
                }
            }

            if (communicationPointModel != null)
            {
                IEnumerable<Point> ppoints = null;
                // The first point is placed exactly as clicked. Later points come from a route
                // starting at the last created point; the first routed point is skipped and the
                // rest are appended in order.
                if (Target.ViewModel.Points.Count == 0)
                {
                    ppoints = new[] { communicationPointModel.Location };
                }
                else if (LastCreatedPoint != null)
                {
                    RouteCommunication(LastCreatedPoint.Location, communicationPointModel.Location);
                    ppoints = _routedPath == null ? null : _routedPath.Skip(1);
                }

                if (ppoints != null)
                {
                    foreach (var point in ppoints)
                    {
                        communicationPointModel = new CommunicationPointViewModel(point);

                        // A routed point in line with the last two points moves the end point
                        // instead of adding a vertex, keeping a straight run as one segment. With
                        // points (0,0), (0,5) and routed point (0,9), the end moves to (0,9).
                        if (Target.ViewModel.Points.Count > 1 && Target.ViewModel.SecondFromEnd != null && PointsAreOnOneLine(point, Target.ViewModel.EndPoint.Location, Target.ViewModel.SecondFromEnd.Location))
                        {
                            Target.ViewModel.EndPoint.Location = communicationPointModel.Location;
                        }
                        else Target.ViewModel.AddPointLast(communicationPointModel);

                        LastCreatedPoint = communicationPointModel;
                    }
                }

                // A click that snapped to something ends the communication there. When no routed
                // points were available, the snap is dropped first.
                if (LastSnapPoint != null)
                {
                    if (ppoints == null) LastSnapPoint = null;
                    EndDrawing(viewport);
                }

                Drawing.Refresh();
                return true;
            }

            return false;
        }
    }
}
