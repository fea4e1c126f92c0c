/*
 * Draws and edits a mounting-plan communication as a polyline through its view model's points. A
 * break point contributes two locations, and a segment runs from the second location of one break
 * to the first location of the next point. Activate adds two unconnected-end adorners and
 * subscribes to the point collection and to each point's Location so that bounds changes are
 * raised; Deactivate removes those subscriptions. Hit testing, rendering and snapping all walk
 * consecutive pairs of points and hand per-point geometry to the CommunicationPoint helper.
 * Snapping tries end points first, then single points, then crossings with a given line, then
 * projection onto a segment; CanCreateNewPoint decides whether a ball valve, elevation or break
 * may be placed at a snap point.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using LanriDor.Design.Adorners;
using Vrf;
using Vrf.Core;
using Vrf.Design;
using Vrf.Design.Adorners;
using Vrf.Design.Snaps;
using Vrf.Presentation.ViewModels;
using Vrf.Presentation.ViewModels.Mounting;
using CommunicationViewModel = Vrf.Presentation.ViewModels.Mounting.CommunicationViewModel;
using BreakPointViewModel = Vrf.Presentation.ViewModels.Mounting.BreakPointViewModel;
using PointType = Vrf.Core.PointType;

namespace LanriDor.Design.Visuals.Mounting
{
    internal abstract class MountingCommunication : VrfCommunication
    {
        /// <summary>
        /// Helper built around this visual. Hit tests, radii and drawing for individual points all
        /// go through it.
        /// </summary>
        private readonly CommunicationPoint _communicationPoints;

        protected MountingCommunication(MountingDrawing drawing, Vrf.Design.Drawing.Layer layer, CommunicationViewModel model)
            : base(drawing, layer, model)
        {
            _communicationPoints = new CommunicationPoint(this);
        }

        public CommunicationPoint CommunicationPoints
        {
            get
            {
                return _communicationPoints;
            }
        }
        
        /// <summary>
        /// Casts base.Drawing to MountingDrawing; the constructor accepts only a MountingDrawing.
        /// </summary>
        public MountingDrawing Drawing
        {
            get
            {
                return (MountingDrawing)base.Drawing;
            }
        }

        public new CommunicationViewModel ViewModel 
        { 
            get
            {
                return (CommunicationViewModel) base.ViewModel;
            } 
        }

        public abstract Color TextColor { get; }

        public override void Activate()
        {
            base.Activate();
            // The adorner follows the start point's location and is shown only while EndPoint1 is
            // not connected. The one below follows the end point's location and depends on
            // EndPoint2.
            UnconnectedStartPoint = new UnconnectedPoint(Drawing, AdornerKeys.UnconnectedEndPoint,
                                                         viewport => ViewModel.StartPoint.Location,
                                                         true,
                                                         () => !ViewModel.EndPoint1.IsConnected);
            UnconnectedEndPoint = new UnconnectedPoint(Drawing, AdornerKeys.UnconnectedStartPoint,
                                                       viewport => ViewModel.EndPoint.Location,
                                                       true,
                                                       () => !ViewModel.EndPoint2.IsConnected);

            AdornersManager.AddAdorner(this, UnconnectedEndPoint, true);
            AdornersManager.AddAdorner(this, UnconnectedStartPoint, true);
            // Points already in the collection are subscribed here. Points added later are
            // subscribed by the Add and Replace handlers, so every point's Location change reaches
            // OnBoundsChanged.
            foreach (var communicationPoint in ViewModel.Points)
            {
                communicationPoint.Subscribe("Location", CommunicationPointOnLocationChanged);
            }

            ViewModel.Points.Subscribe(ViewModelOnPointsAdded, NotifyCollectionChangedAction.Add);
            ViewModel.Points.Subscribe(ViewModelOnPointsRemoved, NotifyCollectionChangedAction.Remove);
            ViewModel.Points.Subscribe(ViewModelOnPointsReplaced, NotifyCollectionChangedAction.Replace);
        }

        public override void Deactivate()
        {
            base.Deactivate();
            // Mirrors Activate's subscriptions. Without this, points that outlive the visual would
            // keep calling OnBoundsChanged on it.
            foreach (var communicationPoint in ViewModel.Points)
            {
                communicationPoint.Unsubscribe("Location", CommunicationPointOnLocationChanged);
            }

            ViewModel.Points.Unsubscribe(ViewModelOnPointsAdded, NotifyCollectionChangedAction.Add);
            ViewModel.Points.Unsubscribe(ViewModelOnPointsRemoved, NotifyCollectionChangedAction.Remove);
            ViewModel.Points.Unsubscribe(ViewModelOnPointsReplaced, NotifyCollectionChangedAction.Replace);
        }

        /// <summary>
        /// Only snap points owned by this communication qualify. Types other than BallValve,
        /// Elevation and Break are always allowed on such a point.
        /// </summary>
        public bool CanCreateNewPoint(PointType pointType, ObjectSnapPoint snapPoint, IViewport viewport)
        {
            if (snapPoint == null || snapPoint.Owner != this)
                return false;

            var worldPoint = snapPoint.Location;
            if (pointType == PointType.BallValve)
            {
                // A snap point that is not a VrfSnapPoint, such as a segment projection, has no
                // related point, so a valve may go there. On a VrfSnapPoint the related point must
                // be Simple.
                var vrfSnapPoint = snapPoint as VrfSnapPoint;
                return vrfSnapPoint == null || vrfSnapPoint.RelatedPoint.Type == PointType.Simple;
            }
            if (pointType == PointType.Elevation)
            {
                // On an existing point, an elevation may be placed only on a Simple, Break or
                // Elevation point. Anywhere else on the communication it is allowed.
                foreach (var communicationPoint in ViewModel.Points)
                {
                    if (CommunicationPoints.HitTestCommunicationPoint(worldPoint, viewport, communicationPoint))
                    {
                        return communicationPoint.Type == PointType.Simple ||
                               communicationPoint.Type == PointType.Break ||
                               communicationPoint.Type == PointType.Elevation;
                    }
                }

                return true;
            }
            if (pointType == PointType.Break)
            {
                // A communication with exactly two points cannot take a break.
                if (ViewModel.Points.Count == 2)
                    return false;

                // A break cannot be placed on top of an existing point.
                if (ViewModel.Points.Any(communicationPoint => CommunicationPoints.HitTestCommunicationPoint(worldPoint, viewport, communicationPoint)))
                    return false;

                var indexBefore = ViewModel.IndexOfCommunicationPointBeforePoint(worldPoint);
                // If the returned index is outside the point list, this block is skipped and the
                // method falls through to true.
                if (indexBefore >= 0 && indexBefore < ViewModel.Points.Count)
                {
                    // At index 0 there is no preceding point, so the type is None. The
                    // Simple/Elevation check below then rejects the break.
                    var lastCommunicationPointType = indexBefore - 1 >= 0
                                                         ? ViewModel.Points[indexBefore - 1].Type
                                                         : PointType.None;
                    var currentCommunicationPointType = ViewModel.Points[indexBefore].Type;

                    // Rejected if the preceding point is the first point and the start is
                    // connected, or if the indexed point is the last point and the end is
                    // connected. Example: with points [Simple, Simple, Simple], an index of 1 and
                    // a connected start, the result is false; with an unconnected start it is
                    // true.
                    if ((indexBefore - 1 >= 0 && ViewModel.Points[indexBefore - 1] == ViewModel.Points[0] && ViewModel.IsStartPointConnected)
                            || (ViewModel.Points[indexBefore] == ViewModel.Points.Last() && ViewModel.IsEndPointConnected))
                        return false;
                    if (currentCommunicationPointType == PointType.Simple || currentCommunicationPointType == PointType.Elevation)
                    {
                        if (lastCommunicationPointType == PointType.Simple ||
                            lastCommunicationPointType == PointType.Elevation)
                            return true;
                    }

                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Walks each pair (i, i+1). Each point's own hit area is tested before the segment that
        /// leaves it.
        /// </summary>
        public override bool HitTest(Point2D worldPoint, IViewport viewport)
        {
            var index = 0;
            var nextIndex = 1;
            // PenSize 3 times 1.5 gives 4.5 screen units, which are converted to world units by
            // the viewport.
            var hitTestWidth = GetHitTestWidth(viewport);
            while (nextIndex < ViewModel.Points.Count && index < ViewModel.Points.Count)
            {
                if (CommunicationPoints.HitTestCommunicationPoint(worldPoint, viewport, ViewModel.Points[index]))
                    return true;
                var breakPoint = ViewModel.Points[index] as BreakPointViewModel;
                var nextBreakPoint = ViewModel.Points[nextIndex] as BreakPointViewModel;
                // A break at the start of a segment contributes its second location, and a break
                // at the end contributes its first location. The gap inside a break is therefore
                // not part of the segment.
                var firstPoint = breakPoint == null ? ViewModel.Points[index].Location : breakPoint.SecondPoint.Location;
                var secondPoint = nextBreakPoint == null ? ViewModel.Points[nextIndex].Location : nextBreakPoint.FirstPoint.Location;
                if (breakPoint != null && nextBreakPoint != null && breakPoint.Id != nextBreakPoint.Id)
                {
                    firstPoint = breakPoint.SecondPoint.Location;
                    secondPoint = nextBreakPoint.FirstPoint.Location;
                }
                Point2D projection;
                // The distance is checked only when the projection call returns true. The point
                // must then be within the pen-based width of the segment.
                if (MathUtils.GetProjectionOnSegment(worldPoint, new Pair<Point2D>(firstPoint, secondPoint), out projection))
                {
                    if (worldPoint.Distance(projection) <= hitTestWidth)
                        return true;
                }
                index++;
                nextIndex++;
            }

            // The loop tests points only up to the second to last, so the final point is checked
            // here. With a single point the loop never runs and index 0 is tested; with no points
            // the method returns false.
            if (index < ViewModel.Points.Count && CommunicationPoints.HitTestCommunicationPoint(worldPoint, viewport, ViewModel.Points[index]))
                return true;

            return false;
        }
        
        /// <summary>
        /// The first strategy that succeeds wins, so an end point within snapDistance takes
        /// precedence over a nearer segment projection.
        /// </summary>
        protected override ObjectSnapPoint GetSnapPointCore(Point2D worldPoint, Pair<Point2D>? worldLine, double snapDistance)
        {
            ObjectSnapPoint snapPoint;
            if (TrySnapToEndPoints(worldPoint, snapDistance, out snapPoint))
                return snapPoint;
            if (TrySnapToCommunicationPoints(worldPoint, snapDistance, out snapPoint))
                return snapPoint;
            if (worldLine.HasValue && TryGetSnapPointForSegment(worldPoint, worldLine.Value, snapDistance, out snapPoint))
                return snapPoint;
            if (TryGetSnapPointForSegment(worldPoint, snapDistance, out snapPoint))
                return snapPoint;
            return base.GetSnapPointCore(worldPoint, worldLine, snapDistance);
        }
        /// <summary>
        /// A break yields both of its locations so that the bounds cover the whole break.
        /// </summary>
        public override IEnumerable<Point2D> GetBoundingPoints()
        {
            foreach (var communicationPoint in ViewModel.Points)
            {
                var breakPoint = communicationPoint as BreakPointViewModel;
                if (breakPoint != null)
                {
                    yield return breakPoint.FirstPoint.Location;
                    yield return breakPoint.SecondPoint.Location;
                }
                else
                {
                    yield return communicationPoint.Location;
                }
            }
        }
        protected override float PenSize
        {
            get
            {
                return 3f;
            }
        }
        
        /// <summary>
        /// Updates only the adorner radii from the current end point geometry. The adorners are
        /// null until Activate has run.
        /// </summary>
        protected override void RenderVisual(Graphics g, IViewport viewport)
        {
            if (UnconnectedEndPoint != null)
            {
                UnconnectedEndPoint.Radius = CommunicationPoints.GetRadius(ViewModel.EndPoint);
            }

            if (UnconnectedStartPoint != null)
            {
                UnconnectedStartPoint.Radius = CommunicationPoints.GetRadius(ViewModel.StartPoint);
            }
        }

        /// <summary>
        /// Callers may pass their own point list and pen; otherwise the view model's points and the
        /// main pen are used. With fewer than two points, nothing is drawn, not even a single
        /// point.
        /// </summary>
        internal void RenderSegments(Graphics g, IViewport viewport, IList<CommunicationPointViewModel> points = null, Pen mainPen = null)
        {
            points = points ?? ViewModel.Points;
            if (points.Count > 1)
            {
                mainPen = mainPen ?? GetMainPen();
                var index = 0;
                var nextIndex = 1;
                while (nextIndex < points.Count && index < points.Count)
                {
                    var breakPoint = points[index] as BreakPointViewModel;
                    var nextBreakPoint = points[nextIndex] as BreakPointViewModel;

                    var line = new Pair<Point2D>(
                        breakPoint == null ? points[index].Location : breakPoint.SecondPoint.Location, 
                        nextBreakPoint == null ? points[nextIndex].Location : nextBreakPoint.FirstPoint.Location);
                    // Two consecutive entries that are breaks with the same Id get no line between
                    // them. Any other pair is drawn with the main pen, and then with the secondary
                    // pen on top if one exists.
                    if (breakPoint == null || nextBreakPoint == null || breakPoint.Id != nextBreakPoint.Id)
                    {
                        viewport.DrawLine(g, mainPen, line);
                        var secondaryPen = GetSecondaryPen();
                        if (secondaryPen != null)
                            viewport.DrawLine(g, secondaryPen, line);
                    }

                    // Each point is drawn after its outgoing segment so that it sits above the
                    // line. The last point is drawn after the loop.
                    CommunicationPoints.RenderCommunicationPoint(g, viewport, points[index]);
                    index++;
                    nextIndex++;
                }
                
                if (index < points.Count)
                    CommunicationPoints.RenderCommunicationPoint(g, viewport, points[index]); 
            }
        }
        
        protected override double GetHitTestWidth(IViewport viewport)
        {
            return viewport.ToWorld(PenSize * 1.5);
        }

        private void CommunicationPointOnLocationChanged(object sender, PropertyChangedEventArgs e)
        {
            OnBoundsChanged();
        }

        /// <summary>
        /// New points are subscribed to Location so that later moves also update the bounds.
        /// </summary>
        private void ViewModelOnPointsAdded(object sender, NotifyCollectionChangedEventArgs e)
        {
            foreach (CommunicationPointViewModel communicationPoint in e.NewItems)
            {
                communicationPoint.Subscribe("Location", CommunicationPointOnLocationChanged);  
            }
            OnBoundsChanged();
        }

        private void ViewModelOnPointsRemoved(object sender, NotifyCollectionChangedEventArgs e)
        {
            foreach (CommunicationPointViewModel communicationPoint in e.OldItems)
            {
                communicationPoint.Unsubscribe("Location", CommunicationPointOnLocationChanged);  
            }
            OnBoundsChanged();
        }

        /// <summary>
        /// A replace swaps subscriptions from the old items to the new ones. This keeps exactly the
        /// current points subscribed.
        /// </summary>
        private void ViewModelOnPointsReplaced(object sender, NotifyCollectionChangedEventArgs e)
        {
            foreach (CommunicationPointViewModel communicationPoint in e.OldItems)
            {
                communicationPoint.Unsubscribe("Location", CommunicationPointOnLocationChanged);
            }
            foreach (CommunicationPointViewModel communicationPoint in e.NewItems)
            {
                communicationPoint.Subscribe("Location", CommunicationPointOnLocationChanged);
            }
            OnBoundsChanged();
        }

        /// <summary>
        /// When both ends lie within distance, the start point wins because it is checked first.
        /// The property passed to the snap point is looked up by name on the runtime type.
        /// </summary>
        private bool TrySnapToEndPoints(Point2D point, double distance, out ObjectSnapPoint snapPoint)
        {
            if (point.Distance(ViewModel.StartPoint.Location) <= distance)
            {
                snapPoint = new VrfSnapPoint(Drawing, ViewModel.StartPoint.Location, this, GetType().GetProperty("StartPoint"),
                    ViewModel.StartPoint);
                return true;
            }
            if (point.Distance(ViewModel.EndPoint.Location) <= distance)
            {
                snapPoint = new VrfSnapPoint(Drawing, ViewModel.EndPoint.Location, this, GetType().GetProperty("EndPoint"),
                    ViewModel.EndPoint);
                return true;
            }
            snapPoint = null;
            return false;
        }

        /// <summary>
        /// Scans the flattened locations, with both halves of each break listed separately. The
        /// first enumerated location is skipped, the second sets the initial nearest, and later
        /// ones replace it only when strictly closer. Example: for [A, B, C], A is ignored, B is
        /// taken, and C replaces B only if it is nearer.
        /// </summary>
        private bool TrySnapToCommunicationPoints(Point2D point, double snapDistance, out ObjectSnapPoint snapPoint)
        {
            CommunicationPointViewModel nearestPoint = null;
            var nearestDistance = 0.0;
            var position = 0;
            foreach (var communicationPoint in EnumerateCommunicationPoints())
            {
                position++;
                if (position == 1)
                    continue;
                if (position == 2)
                {
                    nearestPoint = communicationPoint;
                    // If the second entry is null, the scan stops and no snap is produced.
                    if (nearestPoint == null)
                        break;
                    nearestDistance = point.Distance(nearestPoint.Location);
                    continue;
                }
                if (communicationPoint == null)
                    continue;
                var distance = point.Distance(communicationPoint.Location);
                if (distance < nearestDistance)
                {
                    nearestPoint = communicationPoint;
                    nearestDistance = distance;
                }
            }

            // The nearest location still has to lie within snapDistance. Otherwise no snap point
            // is produced.
            if (nearestPoint != null && point.Distance(nearestPoint.Location) <= snapDistance)
            {
                snapPoint = new VrfSnapPoint(Drawing, nearestPoint.Location, this, null, nearestPoint);
                return true;
            }
            snapPoint = null;
            return false;
        }

        /// <summary>
        /// Projects the point onto every segment and keeps the projection nearest to the point. It
        /// snaps with a plain ObjectSnapPoint if that projection is within snapDistance.
        /// </summary>
        private bool TryGetSnapPointForSegment(Point2D point, double snapDistance, out ObjectSnapPoint snapPoint)
        {
            Point2D nearestSnapLocation;
            if (TryGetNearestSnapLocation(point, point, (Point2D pointBase, 
                Pair<Point2D> line, 
                out Point2D nearestPoint) => MathUtils.GetProjectionOnSegment(pointBase, line, out nearestPoint), out nearestSnapLocation) &&
                point.Distance(nearestSnapLocation) <= snapDistance)
            {
                snapPoint = new ObjectSnapPoint(Drawing, nearestSnapLocation, this, null);
                return true;
            }
            snapPoint = null;
            return false;
        }

        /// <summary>
        /// Intersects the given line with every segment and keeps the crossing nearest to the
        /// point. The result is an ObjectIntersectionSnapPoint, so the snap is marked as an
        /// intersection rather than a projection.
        /// </summary>
        private bool TryGetSnapPointForSegment(Point2D point, Pair<Point2D> line, double snapDistance, out ObjectSnapPoint snapPoint)
        {
            Point2D nearestSnapLocation;
            if (TryGetNearestSnapLocation(point, line, (Pair<Point2D> requestLine, 
                Pair<Point2D> segment, 
                out Point2D nearestPoint) => 
                    MathUtils.GetIntersectionOfLineAndSegment(requestLine, segment, out nearestPoint), out nearestSnapLocation) &&
                point.Distance(nearestSnapLocation) <= snapDistance)
            {
                snapPoint = new ObjectIntersectionSnapPoint(Drawing, nearestSnapLocation, this, null);
                return true;
            }
            snapPoint = null;
            return false;
        }

        /// <summary>
        /// Flattens the points so that a break contributes its first and second halves in that
        /// order in place of itself.
        /// </summary>
        private IEnumerable<CommunicationPointViewModel> EnumerateCommunicationPoints()
        {
            foreach (var communicationPoint in ViewModel.Points)
            {
                var breakPoint = communicationPoint as BreakPointViewModel;
                if (breakPoint != null)
                {
                    yield return breakPoint.FirstPoint;
                    yield return breakPoint.SecondPoint;
                }
                else
                {
                    yield return communicationPoint;
                }
            }
        }

        /// <summary>
        /// Runs the getter on each segment from ViewModel.EnumerateSegments and skips segments
        /// where it returns false. It keeps the result nearest to localPoint, with ties going to
        /// the earlier segment.
        /// </summary>
        private bool TryGetNearestSnapLocation<T>(Point2D localPoint, T pointBase, 
            SegmentPointGetter<T> segmentPointGetter, out Point2D nearestSnapLocation)
        {
            var found = false;
            var nearestDistance = 0.0;
            nearestSnapLocation = MathUtils.InfinitePoint;
            foreach (var segment in ViewModel.EnumerateSegments())
            {
                Point2D point;
                if (!segmentPointGetter(pointBase, new Pair<Point2D>(segment.First.Location, segment.Second.Location), out point))
                    continue;
                var distance = localPoint.Distance(point);
                // The found flag lets the first hit win even though nearestDistance starts at
                // zero. When nothing is found, the location stays InfinitePoint and the method
                // returns false.
                if (!found || distance < nearestDistance)
                {
                    found = true;
                    nearestDistance = distance;
                    nearestSnapLocation = point;
                }
            }
            return found;
        }

        /// <summary>
        /// pointBase is the query point for projection snapping and the query line for intersection
        /// snapping.
        /// </summary>
        private delegate bool SegmentPointGetter<in T>(T pointBase, Pair<Point2D> segment, out Point2D point);
    }
}
