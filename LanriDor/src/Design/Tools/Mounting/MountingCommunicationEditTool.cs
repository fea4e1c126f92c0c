/*
 * Gives a mounting communication's points draggable handles for editing. Each point of the
 * target's view model gets one handle, and a break point gets two, one for each half. While the
 * tool is active, it listens for points being added, removed or replaced, and rebuilds the handles
 * to match the current points. Mouse down records where the grabbed handle or the cursor started,
 * and dragging searches for snap points and highlights the snapped object when an end point is
 * dragged. Ending a moved left drag hands the drop position, the moved point and a snap location
 * to OnFinishMove, while cancelling puts the point back where it started.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Vrf;
using Vrf.Actions.Input;
using Vrf.Core;
using Vrf.Design;
using Vrf.Design.Snaps;
using Vrf.Presentation.ViewModels;
using Vrf.Presentation.ViewModels.Mounting;
using LanriDor.Design.Visuals;
using LanriDor.Design.Visuals.Mounting;

namespace LanriDor.Design.Tools.Mounting
{
    /// <summary>
    /// Target, Drawing, the snap lookup and control point bookkeeping are inherited from
    /// CommunicationEditTool; this class adds point handles and the drag logic around them.
    /// </summary>
    abstract class MountingCommunicationEditTool<TVrfCommunication, TCommunicationModel> : CommunicationEditTool<TVrfCommunication>
        where TVrfCommunication: MountingCommunication
        where TCommunicationModel: CommunicationViewModel
    {
        /// <summary>
        /// Контрольная точка трубопровода
        /// </summary>
        class CommunicationControlPoint : ControlPoint
        {
            // Точка трубопровода
            private readonly CommunicationPointViewModel _communicationPoint;

            // Точка трубопровода
            public CommunicationPointViewModel CommunicationPoint
            {
                get { return _communicationPoint; }
            }

            /// <summary>
            /// getLocation and locationChanged go to the base ControlPoint to read and write the
            /// handle position. The stored point is used for hit testing, drawing and matching
            /// handles to points.
            /// </summary>
            public CommunicationControlPoint(
                MountingCommunicationEditTool<TVrfCommunication, TCommunicationModel> tool,
                CommunicationPointViewModel communicationPoint,
                Func<IViewport, Point2D> getLocation,
                Action<Point2D, Point2D, IViewport> locationChanged)
                : base(tool, getLocation, locationChanged)
            {
                _communicationPoint = communicationPoint;
            }

            public override bool HitTest(Point2D point, IViewport viewport)
            {
                // Delegates to the owning communication's point collection instead of measuring a
                // distance here; the break-point handle overrides this with its own distance test.
                return Owner.CommunicationPoints.HitTestCommunicationPoint(point, viewport, _communicationPoint);
            }

            // Владелец (Mounting)
            protected TVrfCommunication Owner
            {
                get
                {
                    // Read through the tool on each access rather than stored, so it always
                    // reflects the tool's current Target.
                    return Tool.Target;
                }
            }

            // Толщина пера для отрисовки контрольной точки
            protected float PenSize
            {
                get
                {
                    // A selected handle is drawn with a pen of width 3, any other with width 1;
                    // only the stroke width depends on selection.
                    return Selected
                               ? 3
                               : 1;
                }
            }

            protected override void DoRender(Graphics g, IViewport viewport)
            {
                // Only the color of the point's own pen is reused, and a new pen is built so its
                // width can follow PenSize.
                var pen = new Pen(Owner.CommunicationPoints.GetPen(_communicationPoint).Color, PenSize);
                // Elevation points are drawn as a circle filled with white, and every other type
                // as an outline only; in both cases the radius comes from the owner's point
                // collection.
                if (_communicationPoint.Type == PointType.Elevation)
                {
                    viewport.DrawFixedCircle(g, pen, Brushes.White, _communicationPoint.Location, Owner.CommunicationPoints.GetRadius(_communicationPoint));
                }
                else
                {
                    viewport.DrawFixedCircle(g, pen, _communicationPoint.Location, Owner.CommunicationPoints.GetRadius(_communicationPoint));
                }
            }
        }

        /// <summary>
        /// Контрольная точка трубопровода "Излом".
        /// </summary>
        class BreakPointControlPoint : CommunicationControlPoint
        {
            // Полный объект частичного отображения точки трубопровода
            private readonly CommunicationPointViewModel _partPoint;

            /// <summary>
            /// Handle for one half of a break point. The inherited CommunicationPoint is the whole
            /// break point, while partPoint is the half this handle draws and hit-tests. Both
            /// halves of one break therefore carry the same CommunicationPoint, which is what
            /// handle removal and the existence check compare.
            /// </summary>
            public BreakPointControlPoint(
                MountingCommunicationEditTool<TVrfCommunication, TCommunicationModel> tool,
                CommunicationPointViewModel communicationPoint,
                CommunicationPointViewModel partPoint,
                Func<IViewport, Point2D> getLocation,
                Action<Point2D, Point2D, IViewport> locationChanged)
                : base(tool, communicationPoint, getLocation, locationChanged)
            {
                _partPoint = partPoint;
            }

            public CommunicationPointViewModel PartPoint
            {
                get { return _partPoint; }
            }

            public override bool HitTest(Point2D point, IViewport viewport)
            {
                var location = GetLocation(viewport);
                // Compares the world distance from the cursor to the handle location with the
                // half's radius converted by viewport.ToWorld, matching the fixed-size circle that
                // DoRender draws.
                return point.Distance(location) <= viewport.ToWorld(Owner.CommunicationPoints.GetRadius(_partPoint));
            }

            protected override void DoRender(Graphics g, IViewport viewport)
            {
                // Draws only the half, with that half's own pen color and radius; unlike elevation
                // points, halves get no white fill.
                var pen = new Pen(Owner.CommunicationPoints.GetPen(_partPoint).Color, PenSize);
                viewport.DrawFixedCircle(g, pen, _partPoint.Location, Owner.CommunicationPoints.GetRadius(_partPoint));

            }
        }

        // Начальное положение передвигаемой точки
        private Point2D _startLocation;

        protected MountingCommunicationEditTool(MountingDrawing drawing, TVrfCommunication target)
            : base(drawing, target)
        { }

        public override void Activate()
        {
            base.Activate();
            // Add is the default value of NotifyCollectionChangedAction, so together with Remove
            // and Replace the handler runs on additions, removals and replacements; the
            // subscription lasts from Activate to Deactivate.
            Target.ViewModel.Points.Subscribe(TargetOnPropertyChanged
                , default(NotifyCollectionChangedAction)
                , NotifyCollectionChangedAction.Remove
                , NotifyCollectionChangedAction.Replace);
        }

        public override void Deactivate()
        {
            base.Deactivate();
            // Passes the same handler and action set as Activate, so the subscription made there
            // is the one removed.
            Target.ViewModel.Points.Unsubscribe(TargetOnPropertyChanged
                , default(NotifyCollectionChangedAction)
                , NotifyCollectionChangedAction.Remove
                , NotifyCollectionChangedAction.Replace);
        }

        public override bool MouseDown(MouseInputData mouseArgs, IViewport viewport)
        {
            // The start location is recorded only when the base handled the press.
            var result = base.MouseDown(mouseArgs, viewport);
            if (result)
            {
                if (SelectedControlPoint != null)
                {
                    var breakPointControlPoint = SelectedControlPoint as BreakPointControlPoint;
                    // For a break half, the half's own location is recorded, because that is what
                    // the handle moves and what a cancel restores.
                    _startLocation = breakPointControlPoint != null
                                         ? breakPointControlPoint.PartPoint.Location
                                         : SelectedControlPoint.CommunicationPoint.Location;
                    return result;
                }
                // With no handle selected, the press position is kept instead and serves as the
                // reference in MouseEndDrag.
                _startLocation = mouseArgs.Location;
            }
            return result;
        }

        public override bool MouseClick(MouseInputData mouseEventArgs, IViewport viewport)
        {
            var mousePosition = mouseEventArgs.Location;
            // On a right click that hits the communication, the snap point near the cursor is
            // stored in CommandParameter before base.MouseClick runs, so it is set when the base
            // handling runs.
            if (mouseEventArgs.Button == MouseButtons.Right && Target.HitTest(mousePosition, viewport))
            {
                var point = Target.GetSnapPoint(mousePosition, null, viewport.SnapDistance);
                CommandParameter = point;
            }
            return base.MouseClick(mouseEventArgs, viewport);
        }

        public override bool MouseEndDrag(MouseDragData mouseEventArgs, IViewport viewport)
        {
            var result = base.MouseEndDrag(mouseEventArgs, viewport);
            if (result)
            {
                var mousePosition = mouseEventArgs.Location;
                // A move is finished only for a left-button drag of a handle whose drop position
                // differs from the recorded start; a drag ending where it began skips
                // OnFinishMove.
                if ((((MouseInputData)mouseEventArgs).Button == MouseButtons.Left) && SelectedControlPoint != null
                    && !MathUtils.Equals(_startLocation, mousePosition))
                {
                    var snapPointLocation = _startLocation;
                    // The snap search runs around the start location, not the drop position, and
                    // endpoints connected to this target are filtered out. If no snap point is
                    // found, the start location itself is passed on.
                    var snapPoint = GetSnapPoint(snapPointLocation, viewport.SnapDistance,
                                                 snapPoints =>
                                                 SnapPointFilters.FilterConnectedEndPoints(snapPoints, Target), false);
                    if (snapPoint != null)
                    {
                        snapPointLocation = snapPoint.Location;
                    }
                    var breakPointControlPoint = SelectedControlPoint as BreakPointControlPoint;
                    var point = breakPointControlPoint != null
                                    ? breakPointControlPoint.PartPoint
                                    : SelectedControlPoint.CommunicationPoint;
                    // The point passed is the half for a break handle and the whole point
                    // otherwise.
                    OnFinishMove(mousePosition, viewport, point, snapPointLocation);
                }
                // Snap points are cleared after any handled drag end, whether or not the point
                // moved.
                Drawing.ClearSnapPoints();
            }
            return result;
        }

        public override bool MouseDrag(MouseDragData mouseEventArgs, IViewport viewport)
        {
            var result = base.MouseDrag(mouseEventArgs, viewport);
            if (result
                && (((MouseInputData)mouseEventArgs).Button == MouseButtons.Left))
            {
                var breakPointControlPoint = SelectedControlPoint as BreakPointControlPoint;
                // On the first drag event, the search starts from the grabbed point's location
                // (the half's for a break handle), or from the initial press when nothing is
                // selected. Later events use the current cursor position.
                var startPosition = mouseEventArgs.InitialDrag
                                        ? SelectedControlPoint != null
                                              ? breakPointControlPoint != null
                                                    ? breakPointControlPoint.PartPoint.Location
                                                    : SelectedControlPoint.CommunicationPoint.Location
                                              : mouseEventArgs.InitialLocation
                                        : ((MouseInputData)mouseEventArgs).Location;
                var point = GetSnapPoint(startPosition, viewport.SnapDistance,
                                         snapPoints => SnapPointFilters.FilterConnectedEndPoints(snapPoints, Target),
                                         mouseEventArgs.InitialDrag);
                if (SelectedControlPoint != null)
                {
                    // Only dragging the run's start or end point highlights the snapped object,
                    // and a result that is not an ObjectSnapPoint is passed as null. Break handles
                    // never match here, because their CommunicationPoint is the break point
                    // itself.
                    if (SelectedControlPoint.CommunicationPoint == Target.ViewModel.StartPoint ||
                        SelectedControlPoint.CommunicationPoint == Target.ViewModel.EndPoint)
                    {
                        HighlightVisual(point as ObjectSnapPoint);
                    }
                }
                if (SelectedControlPoint == null)
                return true;
            }
            return result;
        }

        public override bool MouseDragCanceled(MouseButtons mouseButton)
        {
            if (mouseButton == MouseButtons.Left)
            {
                if (SelectedControlPoint != null)
                {
                    // Restores the dragged handle's start location: the half's own position for a
                    // break-point half, otherwise the point's position.
                    var breakPointControlPoint = SelectedControlPoint as BreakPointControlPoint;
                    var point = breakPointControlPoint != null
                                    ? breakPointControlPoint.PartPoint
                                    : SelectedControlPoint.CommunicationPoint;
                    point.Location = _startLocation;
                }
                // Snap markers and the highlight are cleared before the base cancel runs, and a
                // left-button cancel is always reported as handled, even with no handle selected.
                Drawing.ClearSnapPoints();
                Drawing.HighlightVisual = null;
                base.MouseDragCanceled(mouseButton);
                return true;
            }
            return base.MouseDragCanceled(mouseButton);
        }

        protected override IList<ControlPoint> InitializeControlPoints()
        {
            // Base handles come first, then point handles in the order of the target's points;
            // with no target, only the base list is returned.
            var points = base.InitializeControlPoints();
            if (Target != null)
            {
                foreach (var communicationPoint in Target.ViewModel.Points)
                {
                    foreach (var controlPoint in CreateControlPointsForCommunicationPoint(communicationPoint))
                    {
                        points.Add(controlPoint);
                    }
                }
            }
            return points;
        }

        private void CreateControlPoint(CommunicationPointViewModel communicationPoint)
        {
            foreach (var controlPoint in CreateControlPointsForCommunicationPoint(communicationPoint))
            {
                // Adds the handles one at a time through AddControlPoint; the collection-change
                // handler uses this path.
                AddControlPoint(controlPoint);
            }
        }

        // Текущая выбранная контрольная точка
        private CommunicationControlPoint SelectedControlPoint
        {
            // Narrows the base selection, so a selected handle that is not a
            // CommunicationControlPoint reads as null and the mouse handlers treat it as no
            // selection.
            get { return base.SelectedControlPoint as CommunicationControlPoint; }
        }

        // Событие, вызывающееся при изменении состава трубопровода
        private void TargetOnPropertyChanged(object sender, NotifyCollectionChangedEventArgs notifyCollectionChangedEventArgs)
        {
            // Удаляем контрольные точки для отсутствующих точек
            var toRemove = new List<CommunicationControlPoint>();
            // Handles are collected first and removed afterwards, so ControlPoints is not changed
            // while it is being enumerated. Removing a break point drops both of its half handles,
            // since both carry it as CommunicationPoint.
            foreach (var commControlPoint in ControlPoints.OfType<CommunicationControlPoint>())
            {
                if (!Target.ViewModel.Points.Contains(commControlPoint.CommunicationPoint))
                {
                    toRemove.Add(commControlPoint);
                }
            }
            foreach (var item in toRemove)
            {
                RemoveControlPoint(item);
            }

            // Добавляем контрольные точки для отсутствующих на данный момент
            foreach (var point in Target.ViewModel.Points)
            {
                // New handles are created only for points that have none, so a replaced point
                // loses its old handles above and gets fresh ones here. For a break point, one
                // surviving half counts, so both halves are created together or not at all.
                if (!PointHaveControlPoint(point))
                {
                    CreateControlPoint(point);
                }
            }
        }

        // Проверяет, имеется ли контрольная точка для указаннной точки сечения
        private bool PointHaveControlPoint(CommunicationPointViewModel communicationPoint)
        {
            return ControlPoints.OfType<CommunicationControlPoint>().Any(
                       controlPoint => controlPoint.CommunicationPoint == communicationPoint);
        }

        // Создает контрольные точки для точки сечения
        protected virtual IEnumerable<ControlPoint> CreateControlPointsForCommunicationPoint(CommunicationPointViewModel communicationPoint)
        {
            // Определяем обработчики события изменения координат контрольной точки
            if (communicationPoint.Type == PointType.Break)
            {
                // Если это точка излома - создаем обе части
                var breakPoint = communicationPoint as BreakPointViewModel;
                // A point of type Break that is not a BreakPointViewModel yields no handle. As an
                // iterator, the method creates handles only when its result is enumerated.
                if (breakPoint != null) {
                    // Each half handle reads and writes only its own half's location, and the old
                    // value and viewport passed to the callback are not used.
                    yield return new BreakPointControlPoint(this, breakPoint,
                                                            breakPoint.FirstPoint,
                                                            (viewport) => breakPoint.FirstPoint.Location,
                                                            (oldValue, newValue, viewport) =>
                                                            breakPoint.FirstPoint.Location = newValue);
                    yield return new BreakPointControlPoint(this, breakPoint,
                                                            breakPoint.SecondPoint,
                                                            (viewport) => breakPoint.SecondPoint.Location,
                                                            (oldValue, newValue, viewport) =>
                                                            breakPoint.SecondPoint.Location = newValue);
                }
            }
            else
            {
                // Any non-break point gets a single handle whose callbacks read and write the
                // point's location directly.
                yield return new CommunicationControlPoint(this, communicationPoint,
                                                        (viewport) => communicationPoint.Location,
                                                        (oldValue, newValue, viewport) =>
                                                        communicationPoint.Location = newValue);
            }
        }
    }
}
