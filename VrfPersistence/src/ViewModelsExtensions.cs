/*
 * Reroutes control wires around principle units, converts legacy ball valve points into separate
 * valve items, and copies or converts whole systems. Each control wire that runs straight into a
 * unit is cut at a box around that unit. It is then routed along the box edges to the unit's wire
 * connection point. A list of occupied grid points lives for one whole call, so later wires skip
 * points that earlier wires claimed. Ball valve points in principle and mounting pipes are
 * replaced through a work queue that splits pipes where needed. Systems are cloned or turned into
 * mounting systems by writing them to persistence data and reading that data back inside an action
 * manager transaction.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Vrf.Actions;
using Vrf.Core;
using Vrf.Persistence.Data;
using Vrf.Presentation;
using Vrf.Presentation.Actions.Principle;
using Vrf.Presentation.ViewModels;
using Vrf.Presentation.ViewModels.Principle;

using Point = System.Drawing.Point;
using MountingAction = Vrf.Presentation.Actions.Mounting;
using PrincipleAction = Vrf.Presentation.Actions.Principle;
using MountingViewModel = Vrf.Presentation.ViewModels.Mounting;

namespace Vrf.Persistence
{
    public static class ViewModelsExtensions
    {
        #region Straght wires visual logic

        /// <summary>
        /// Per principle item, the steps are: cut each control wire where it crosses the unit box,
        /// pick a connection point and a free intermediate grid point, choose a route around the
        /// box, then splice the route into the wire. occupiedPoints is shared by all items in the
        /// loop, so points claimed at an earlier unit are excluded for later units.
        /// </summary>
        public static void ConvertStraghtWiresToVShaped(this Vrf.Presentation.ViewModels.Principle.SystemViewModel principleSystem)
        {
            // FillIntermediatePoints removes these points from its candidates and adds the points
            // it picks, for the whole call.
            List<Point> occupiedPoints = new List<Point>();
            foreach (PrincipleItemViewModel unit in principleSystem.ViewModels.OfType<PrincipleItemViewModel>()) {
                IEnumerable<IEndPoint<ControlWireViewModel, ItemViewModelBase>> endPoints = unit.GetEndPoints<ControlWireViewModel>();
                // Items that expose no control wire end points are left untouched.
                if (endPoints.Any()) {
                    // FillPathPoints only routes lists holding exactly one or two entries.
                    List<ConvertStaraightWireInfo> communicationConvertInfos = new List<ConvertStaraightWireInfo>(2);
                    Rectangle unitBounds = GetUnitBounds(principleSystem, unit);
                    // The order of the Fill calls matters: each reads what the one before stored
                    // on the info objects, in this order: intersection point, connection point,
                    // intermediate point, route.
                    FillIntersectionPointsAndCommunications(communicationConvertInfos, endPoints, unitBounds);
                    FillConnectionPoints(communicationConvertInfos, unit.WireConnection);
                    FillIntermediatePoints(communicationConvertInfos, occupiedPoints, unit.WireConnection.IsPositionTop,
                        principleSystem.MinorGridStep);
                    FillPathPoints(communicationConvertInfos, principleSystem, unitBounds);

                    foreach (ConvertStaraightWireInfo communicationConvertInfo in communicationConvertInfos) {
                        // A route of exactly two points is added whole. Longer routes skip their
                        // first point, which is the intersection point that
                        // CutCommunicationUntilIntersection already inserted into the wire.
                        FillCommunicationWithPoints(communicationConvertInfo, communicationConvertInfo.PathPoints.Count != 2
                            ? communicationConvertInfo.PathPoints.Skip(1)
                            : communicationConvertInfo.PathPoints);
                    }
                }
            }
        }

        /// <summary>
        /// For two wires it tries four route pairs in order and keeps the first pair whose grid
        /// points do not meet. The pairs are: wire 1 clockwise and wire 2 counter-clockwise to
        /// their own intermediate points; the same with directions swapped; targets exchanged with
        /// wire 1 clockwise; targets exchanged with wire 1 counter-clockwise. Each kept route ends
        /// at its own wire's connection point. For one wire it takes the shortest route over all
        /// free intermediate points.
        /// </summary>
        private static void FillPathPoints(IList<ConvertStaraightWireInfo> communicationConvertInfos,
            SystemViewModel principleSystem, Rectangle unitBounds)
        {
            if (communicationConvertInfos.Count == 2) {
                ConvertStaraightWireInfo convertInfo1 = communicationConvertInfos[0];
                ConvertStaraightWireInfo convertInfo2 = communicationConvertInfos[1];

                IList<Point> segment1 = EnumerateBoundsCornersFromPointToPoint(unitBounds, convertInfo1.IntersectionPoint,
                    convertInfo1.IntermidiatePoint, true);
                IList<Point> segment2 = EnumerateBoundsCornersFromPointToPoint(unitBounds, convertInfo2.IntersectionPoint,
                    convertInfo2.IntermidiatePoint, false);

                // PreparePoints pads only one-point routes with the connection point, so longer
                // routes are compared without it.
                if (!IsSegmentsIntersectedOrOverlapped(principleSystem, PreparePoints(segment1, convertInfo1.ConnectionPoint),
                    PreparePoints(segment2, convertInfo2.ConnectionPoint))) {
                    segment1.Add(convertInfo1.ConnectionPoint);
                    segment2.Add(convertInfo2.ConnectionPoint);
                    convertInfo1.PathPoints = segment1;
                    convertInfo2.PathPoints = segment2;
                    return;
                }

                // Second try: the same targets with both walking directions reversed.
                segment1 = EnumerateBoundsCornersFromPointToPoint(unitBounds, convertInfo1.IntersectionPoint,
                    convertInfo1.IntermidiatePoint, false);
                segment2 = EnumerateBoundsCornersFromPointToPoint(unitBounds, convertInfo2.IntersectionPoint,
                    convertInfo2.IntermidiatePoint, true);
                if (!IsSegmentsIntersectedOrOverlapped(principleSystem, PreparePoints(segment1, convertInfo1.ConnectionPoint),
                    PreparePoints(segment2, convertInfo2.ConnectionPoint))) {
                    segment1.Add(convertInfo1.ConnectionPoint);
                    segment2.Add(convertInfo2.ConnectionPoint);
                    convertInfo1.PathPoints = segment1;
                    convertInfo2.PathPoints = segment2;
                    return;
                }

                // Third try: each wire is routed to the other wire's intermediate point, while the
                // connection point appended later stays with its own wire.
                segment1 = EnumerateBoundsCornersFromPointToPoint(unitBounds, convertInfo1.IntersectionPoint,
                    convertInfo2.IntermidiatePoint, true);
                segment2 = EnumerateBoundsCornersFromPointToPoint(unitBounds, convertInfo2.IntersectionPoint,
                    convertInfo1.IntermidiatePoint, false);
                if (!IsSegmentsIntersectedOrOverlapped(principleSystem, PreparePoints(segment1, convertInfo1.ConnectionPoint),
                    PreparePoints(segment2, convertInfo2.ConnectionPoint))) {
                    segment1.Add(convertInfo1.ConnectionPoint);
                    segment2.Add(convertInfo2.ConnectionPoint);
                    convertInfo1.PathPoints = segment1;
                    convertInfo2.PathPoints = segment2;
                    return;
                }

                // Fourth try: the exchanged targets again, with the directions of the third try
                // reversed.
                segment1 = EnumerateBoundsCornersFromPointToPoint(unitBounds, convertInfo1.IntersectionPoint,
                    convertInfo2.IntermidiatePoint, false);
                segment2 = EnumerateBoundsCornersFromPointToPoint(unitBounds, convertInfo2.IntersectionPoint,
                    convertInfo1.IntermidiatePoint, true);
                if (!IsSegmentsIntersectedOrOverlapped(principleSystem, PreparePoints(segment1, convertInfo1.ConnectionPoint),
                    PreparePoints(segment2, convertInfo2.ConnectionPoint))) {
                    segment1.Add(convertInfo1.ConnectionPoint);
                    segment2.Add(convertInfo2.ConnectionPoint);
                    convertInfo1.PathPoints = segment1;
                    convertInfo2.PathPoints = segment2;
                    return;
                }

                // Reached when all four pairs meet on the grid. The segments of the fourth try are
                // kept, but only while neither info already holds a route.
                if ((convertInfo1.PathPoints == null) && (convertInfo2.PathPoints == null)) {
                    segment1.Add(convertInfo1.ConnectionPoint);
                    segment2.Add(convertInfo2.ConnectionPoint);
                    // In this case we have to choose any path
                    convertInfo1.PathPoints = segment1;
                    convertInfo2.PathPoints = segment2;
                }
            }

            // A single wire may use any of its free intermediate points. The route picked by grid
            // point count then gets the connection point appended.
            if (communicationConvertInfos.Count == 1) {
                communicationConvertInfos[0].PathPoints = SelectShortestPathPoints(principleSystem, unitBounds,
                    communicationConvertInfos[0].IntersectionPoint, communicationConvertInfos[0].AllAvailableIntermidiatePoints);
                communicationConvertInfos[0].PathPoints.Add(communicationConvertInfos[0].ConnectionPoint);
            }
        }

        /// <summary>
        /// A one-point route gives no segment to walk on the grid, so the connection point is
        /// appended to form one. Routes with zero or several points come back as the same list
        /// instance.
        /// </summary>
        private static IList<Point> PreparePoints(IList<Point> points, Point connectionPoint)
        {
            if (points.Count != 1)
                return points;

            return points.Concat(new[] {connectionPoint}).ToList();
        }

        /// <summary>
        /// Builds both the clockwise and the counter-clockwise route to every candidate point. Each
        /// route is scored by how many points EnumeratePointsOnGrid yields along it at the minor
        /// grid step. With no candidate points the dictionary stays empty, and First throws
        /// InvalidOperationException.
        /// </summary>
        private static IList<Point> SelectShortestPathPoints(SystemViewModel principleSystem, Rectangle unitBounds,
            CommunicationPointViewModel intersectionPointViewModel, IEnumerable<Point> intermidiatePoints)
        {
            // Keys are List instances compared by reference, so two routes with identical points
            // still get separate entries.
            Dictionary<IList<Point>, IEnumerable<Point>> paths = new Dictionary<IList<Point>, IEnumerable<Point>>(4);
            foreach (Point intermidiatePoint in intermidiatePoints) {
                IList<Point> path1 = EnumerateBoundsCornersFromPointToPoint(unitBounds, intersectionPointViewModel,
                    intermidiatePoint, true);
                IList<Point> path2 = EnumerateBoundsCornersFromPointToPoint(unitBounds, intersectionPointViewModel,
                    intermidiatePoint, false);
                paths.Add(path1,
                    path1.Select(p => (Point2D)p).EnumeratePointsOnGrid(principleSystem.MinorGridStep));
                paths.Add(path2,
                    path2.Select(p => (Point2D)p).EnumeratePointsOnGrid(principleSystem.MinorGridStep));
            }

            // Min is recomputed for each entry tested. The winner is the first entry whose grid
            // point count equals the overall minimum.
            KeyValuePair<IList<Point>, IEnumerable<Point>> path = paths.First(
                p => p.Value.Count() == paths.Min(p2 => p2.Value.Count()));

            return path.Key;
        }

        /// <summary>
        /// Two routes count as meeting when their polylines, expanded to grid points at the minor
        /// step, share at least one point. This covers crossing, touching and overlapping runs
        /// alike.
        /// </summary>
        private static bool IsSegmentsIntersectedOrOverlapped(SystemViewModel principleSystem,
            IEnumerable<Point> pointsOfSegment1, IEnumerable<Point> pointsOfSegment2)
        {
            var normalizedPointsOfSegment1 = pointsOfSegment1.Select(p => (Point2D)p)
                .EnumeratePointsOnGrid(principleSystem.MinorGridStep);
            var normalizedPointsOfSegment2 = pointsOfSegment2.Select(p => (Point2D)p)
                .EnumeratePointsOnGrid(principleSystem.MinorGridStep);
            if (normalizedPointsOfSegment1.Intersect(normalizedPointsOfSegment2).Any())
                return true;

            return false;
        }

        /// <summary>
        /// When the intersection point is the wire's start point, points are prepended one at a
        /// time, which reverses them. For example, a wire starting at X given points A, B ends up
        /// starting B, A, X. Otherwise they are appended in the given order.
        /// </summary>
        private static void FillCommunicationWithPoints(ConvertStaraightWireInfo convertStaraightWireInfo, IEnumerable<Point> points)
        {
            bool isIntersectionPointAtStart = (convertStaraightWireInfo.IntersectionPoint ==
                convertStaraightWireInfo.Communication.StartPoint);

            foreach (Point point in points) {
                if (isIntersectionPointAtStart)
                    convertStaraightWireInfo.Communication.AddPointFirst(new CommunicationPointViewModel(point));
                else
                    convertStaraightWireInfo.Communication.AddPointLast(new CommunicationPointViewModel(point));
            }
        }

        /// <summary>
        /// Only wires whose segments meet the unit box get an info entry and are rerouted. The cast
        /// to the ItemViewModel-typed end point throws InvalidCastException for end points of any
        /// other type.
        /// </summary>
        private static void FillIntersectionPointsAndCommunications(IList<ConvertStaraightWireInfo> communicationConvertInfos,
            IEnumerable<IEndPoint<ControlWireViewModel, ItemViewModelBase>> endPoints, Rectangle unitBounds)
        {
            foreach (IEndPoint<ControlWireViewModel, ItemViewModelBase> genericEndPoint in endPoints) {
                IEndPoint<ControlWireViewModel, ItemViewModel> endPoint =
                    (IEndPoint<ControlWireViewModel, ItemViewModel>)genericEndPoint;

                CommunicationPointViewModel intersectionPoint = CutCommunicationUntilIntersection(endPoint, unitBounds);
                if (intersectionPoint != null) {
                    ConvertStaraightWireInfo convertInfo = new ConvertStaraightWireInfo {
                        Communication = endPoint.Communication,
                        IntersectionPoint = intersectionPoint,
                        Item = endPoint.Item
                    };
                    communicationConvertInfos.Add(convertInfo);
                }
            }
        }

        /// <summary>
        /// Wires with a valid direction whose State is IndoorSide get the indoor side point. Every
        /// other wire, including one without a valid direction, gets the outdoor side point.
        /// </summary>
        private static void FillConnectionPoints(IEnumerable<ConvertStaraightWireInfo> communicationConvertInfos, WireConnection wireConnection)
        {
            foreach (ConvertStaraightWireInfo convertInfo in communicationConvertInfos) {
                if ((convertInfo.Communication.HasValidDirection) && (convertInfo.Communication.State == DirectionState.IndoorSide))
                    convertInfo.ConnectionPoint = (Point)wireConnection.IndoorSidePoint;
                else
                    convertInfo.ConnectionPoint = (Point)wireConnection.OutdoorSidePoint;
            }
        }

        /// <summary>
        /// Finds the first place where the wire meets the unit box, scanning points in the order
        /// EnumeratePointsFromConnection gives from the opposite end point. It inserts a new point
        /// there and deletes the points between this unit's end and that point, so the wire stops
        /// at the box edge. Returns the new point, or null when no crossing is found.
        /// </summary>
        private static CommunicationPointViewModel CutCommunicationUntilIntersection(
            IEndPoint<ControlWireViewModel, ItemViewModel> endPoint, Rectangle unitBounds)
        {
            ControlWireViewModel communication = endPoint.Communication;
            // The point list is taken from the opposite end, so its direction relative to the
            // wire's stored order depends on which end this is. This flag chooses between
            // InsertPointAfter and InsertPointBefore.
            bool isOriginNearStart = endPoint.CommunicationPoint == communication.StartPoint;

            IList<CommunicationPointViewModel> communicationPoints = communication.EnumeratePointsFromConnection(endPoint.OppositeEndPoint)
                .ToList();
            Point2D startIntersectionPoint = GetIntersectionOfUnitAndCommunicationPoints(unitBounds, communicationPoints);
            int indexOfPointBeforeIntersection = communication.IndexOfCommunicationPointBeforePoint(communicationPoints,
                (Point)startIntersectionPoint);
            // Both checks are needed: Empty means no segment met the box, and -1 means the
            // crossing could not be placed on any segment of the list.
            if ((startIntersectionPoint != Point2D.Empty) && (indexOfPointBeforeIntersection != -1)) {
                CommunicationPointViewModel intersectionPoint = new CommunicationPointViewModel((Point)startIntersectionPoint);
                if (isOriginNearStart)
                    communication.InsertPointAfter(intersectionPoint, communicationPoints[indexOfPointBeforeIntersection]);
                else
                    communication.InsertPointBefore(intersectionPoint, communicationPoints[indexOfPointBeforeIntersection]);

                // This must run after the insertion, because RemoveExcessPoints deletes points
                // until it reaches this new point.
                RemoveExcessPoints(endPoint, intersectionPoint);

                return intersectionPoint;
            }

            return null;
        }

        /// <summary>
        /// Walks the box outline from the edge holding the from point to the edge holding toPoint
        /// and returns from point, corners, toPoint. clockwise reverses Rectangle.Corners;
        /// otherwise the corners are used in their stored order. Equal edge indexes yield only the
        /// two end points.
        /// </summary>
        private static IList<Point> EnumerateBoundsCornersFromPointToPoint(Rectangle rectangle,
            CommunicationPointViewModel fromPointViewModel, Point toPoint, bool clockwise)
        {
            List<Point2D> allCorners = clockwise ? rectangle.Corners.Reverse().ToList() : rectangle.Corners.ToList();
            allCorners.Add(allCorners[0]); // Because point border needs at least 5 points

            IList<Point> boundPoints = new List<Point>();
            CommunicationViewModel communication = fromPointViewModel.Owner;
            List<CommunicationPointViewModel> boundCommunicationPoints = allCorners
                .Select(p => new CommunicationPointViewModel((Point)p)).ToList();
            // The wire's IndexOfCommunicationPointBeforePoint is reused on the closed outline to
            // find the edge each point lies on. The outline points are temporary view models that
            // are never added to a wire.
            int fromIndex = communication.IndexOfCommunicationPointBeforePoint(boundCommunicationPoints,
                fromPointViewModel.Location);
            int toIndex = communication.IndexOfCommunicationPointBeforePoint(boundCommunicationPoints,
                toPoint);

            for (int index = fromIndex; index != toIndex; ) {
                boundPoints.Add(boundCommunicationPoints[index].Location);
                // With five outline points the last index is 4. For example, fromIndex 3 and
                // toIndex 1 visit 3, then 4, then 1 and stop, so corners 3 and 0 are added.
                if (index == boundCommunicationPoints.Count - 1)
                    index = 1; // Skip the first access point in closed enumeration
                else
                    index++;
            }

            boundPoints.Insert(0, fromPointViewModel.Location);
            boundPoints.Add(toPoint);

            // Distinct drops repeats, such as an end point lying exactly on a corner, and keeps
            // first occurrences in order.
            return boundPoints.Distinct().ToList();
        }

        /// <summary>
        /// Picks one intermediate grid point per wire near its connection point. Candidates come
        /// from GetCornerPointsAroundPoint at distance 2 × step and are kept only if their Y equals
        /// the connection Y plus step (connection on top) or minus step, and if they are not
        /// occupied. For example, step 10 with a top connection at (100, 50) keeps only candidates
        /// with Y = 60. Wires run in descending State order, so a higher State picks first.
        /// </summary>
        private static void FillIntermediatePoints(IEnumerable<ConvertStaraightWireInfo> communicationConvertInfos,
            List<Point> occupiedPoints, bool isPositionTop, int step)
        {
            foreach (ConvertStaraightWireInfo convertInfo in communicationConvertInfos.OrderByDescending(c => c.Communication.State)) {
                List<Point> pointsAroundPoint = MathExtensions.GetCornerPointsAroundPoint(convertInfo.ConnectionPoint, step * 2).ToList();
                int appropriatePointsY = (isPositionTop) ? convertInfo.ConnectionPoint.Y + step :
                    convertInfo.ConnectionPoint.Y - step;

                List<Point> appropriatePoints = pointsAroundPoint.Where(point => MathUtils.Equals(point.Y, appropriatePointsY))
                    .Except(occupiedPoints).ToList();
                if (appropriatePoints.Any()) {
                    // An indoor side wire prefers the candidate at its own intersection point and
                    // reserves every candidate, not only the chosen one. FirstOrDefault gives
                    // Point.Empty when nothing matches, and the next line treats that as no match.
                    if (convertInfo.IsIndoorSideConnection) {
                        Point intersectionPoint = appropriatePoints.Intersect(new[] { convertInfo.IntersectionPoint.Location })
                            .FirstOrDefault();
                        convertInfo.IntermidiatePoint = (intersectionPoint != Point.Empty) ? intersectionPoint :
                            appropriatePoints.FirstOrDefault();
                        occupiedPoints.AddRange(appropriatePoints);
                    } else {
                        // Other wires reserve only the point they take.
                        convertInfo.IntermidiatePoint = appropriatePoints.FirstOrDefault();
                        occupiedPoints.Add(convertInfo.IntermidiatePoint);
                    }

                    // This copy feeds SelectShortestPathPoints. When there are no candidates,
                    // neither property is set for this wire.
                    convertInfo.AllAvailableIntermidiatePoints = appropriatePoints.ToList();
                }
            }
        }

        /// <summary>
        /// Deletes wire points, in the order listed from this unit's end, until it reaches the
        /// intersection point, which stays. The list is a snapshot, so removing points from the
        /// wire does not shift the indexes being read. The intersection point must be in that list
        /// for the loop to stop.
        /// </summary>
        private static void RemoveExcessPoints(IEndPoint<ControlWireViewModel, ItemViewModel> endPoint,
            CommunicationPointViewModel intersectionCommunicationPoint)
        {
            int index = 0;
            List<CommunicationPointViewModel> communicationPoints = endPoint.Communication
                .EnumeratePointsFromConnection(endPoint).ToList();
            CommunicationPointViewModel pointViewModel = communicationPoints[index];
            while (pointViewModel != intersectionCommunicationPoint) {
                index++;
                endPoint.Communication.RemovePoint(pointViewModel);
                pointViewModel = communicationPoints[index];
            }
        }

        /// <summary>
        /// Returns the first box crossing found while walking consecutive point pairs, so the point
        /// order decides which crossing is used when a wire passes the box more than once.
        /// Point2D.Empty means none was found.
        /// </summary>
        private static Point2D GetIntersectionOfUnitAndCommunicationPoints(Rectangle unitBounds,
            IEnumerable<CommunicationPointViewModel> communicationPoints)
        {
            foreach (Pair<Point> segment in MathExtensions.EnumerateSegments(communicationPoints.Select(point => point.Location))) {
                Point2D intersectionPoint;
                if (MathUtils.GetIntersectionOfSegmentAndRectangle(new Pair<Point2D>(segment.First, segment.Second), unitBounds, out intersectionPoint))
                    return intersectionPoint;
            }

            return Point2D.Empty;
        }

        /// <summary>
        /// Builds the box used to cut and route wires. It starts as a square four minor steps per
        /// side, placed by subtracting half the side from the unit location; step 10 gives side 40
        /// and subtracts 20. This square is united with the connection text box and, for indoor
        /// units, with the group connection box inflated by (0, step). The result is then inflated
        /// by one step.
        /// </summary>
        private static Rectangle GetUnitBounds(SystemViewModel principleSystem, PrincipleItemViewModel unit)
        {
            double height = principleSystem.MinorGridStep * 4;
            Rectangle bounds = new Rectangle(((Point2D)unit.Location).Subtract(height / 2.0), new Size2D(height, height));
            Rectangle connectionBounds = GetConnectionBounds(principleSystem, unit.WireConnection);
            Rectangle unitBounds = Rectangle.Union(bounds, connectionBounds);

            if (unit is IndoorViewModel) {
                Rectangle groupConnectionBounds = GetConnectionBounds(principleSystem,
                    ((IndoorViewModel)unit).GroupWireConnection);
                groupConnectionBounds.Inflate(0, principleSystem.MinorGridStep);

                unitBounds = Rectangle.Union(unitBounds, groupConnectionBounds);
            }

            unitBounds.Inflate(principleSystem.MinorGridStep, principleSystem.MinorGridStep);

            return unitBounds;
        }

        /// <summary>
        /// The text box is one minor step wide per ConnectionText element and one step high,
        /// centred horizontally on the connection location. Its corner also moves by the height in
        /// Y only for a top position. For example, step 10 with three elements gives 30 × 10 at the
        /// location minus (15, 10) on top, or minus (15, 0) otherwise.
        /// </summary>
        private static Rectangle GetConnectionBounds(SystemViewModel principleSystem, WireConnection connection)
        {
            Size2D size = new Size2D(principleSystem.MinorGridStep * connection.ConnectionText.Count(),
                principleSystem.MinorGridStep);

            double height = size.Height;
            if (!connection.IsPositionTop)
                height = 0;

            Rectangle bounds = new Rectangle(connection.Location.Subtract(size.Width / 2, height), size);

            return bounds;
        }

        #endregion

        #region Ball valves logic

        /// <summary>
        /// Replaces each legacy ball valve point in principle pipes with a plain point and, where a
        /// usable pipe end meets it, a connected SimpleBallValveViewModel. Each pass handles one
        /// valve point. A pipe, or each half of a split pipe, goes back on the queue while it still
        /// reports ball valves, so the loop ends when no enqueued pipe has any.
        /// </summary>
        public static void ConvertLegacyBallValves(this Vrf.Presentation.ViewModels.Principle.SystemViewModel systemViewModel)
        {
            IEnumerable<PipeViewModel> pipesViewModels = systemViewModel.ViewModels.OfType<PipeViewModel>()
                .Where(p => p.HasAnyBallValve);
            Queue<PipeViewModel> pipeViewModelsQueue = new Queue<PipeViewModel>(pipesViewModels);

            while (pipeViewModelsQueue.Count > 0) {
                PipeViewModel pipeViewModel = pipeViewModelsQueue.Dequeue();
                // Takes the first ball valve point in point order; later ones are handled when the
                // pipe is dequeued again.
                CommunicationPointViewModel locationPoint = pipeViewModel.Points.First(p => p is BallValveViewModel);
                IEndPoint<ICommunicationViewModel, IItemViewModel> endPoint1 = null;
                IEndPoint<ICommunicationViewModel, IItemViewModel> endPoint2 = null;
                // The new plain point takes the valve point's place, and the valve point itself is
                // dropped from the pipe.
                CommunicationPointViewModel newPoint = new CommunicationPointViewModel(locationPoint.Location);

                // Valve at the pipe start: only this pipe's start end can take the valve. If that
                // end is attached to a unit, no valve item is created.
                if (locationPoint == pipeViewModel.StartPoint) {
                    pipeViewModel.RemoveFirstPoint();
                    pipeViewModel.AddPointFirst(newPoint);
                    TryAddPipeWithBallValves(pipeViewModelsQueue, pipeViewModel);

                    // The lookup comes after the swap, because GetRelatedEndPoint compares against
                    // the new start point.
                    endPoint2 = GetRelatedEndPoint(pipeViewModel, pipeViewModel.StartPoint);
                    if (!IsValidEndPoint(endPoint2))
                        endPoint2 = null;
                } else if (locationPoint == pipeViewModel.EndPoint) {
                    pipeViewModel.RemoveLastPoint();
                    pipeViewModel.AddPointLast(newPoint);
                    TryAddPipeWithBallValves(pipeViewModelsQueue, pipeViewModel);

                    endPoint1 = GetRelatedEndPoint(pipeViewModel, pipeViewModel.EndPoint);
                    if (!IsValidEndPoint(endPoint1))
                        endPoint1 = null;
                } else {
                    // Valve in the middle: the insertion comes first because the old point is the
                    // anchor for InsertPointBefore. SplitCommunicationAction then cuts the pipe at
                    // the new point. Both ends meeting at the cut, the first half's EndPoint2 and
                    // the second half's EndPoint1, connect to the new valve.
                    pipeViewModel.InsertPointBefore(newPoint, locationPoint);
                    pipeViewModel.RemovePoint(locationPoint);
                    var action = new SplitCommunicationAction(systemViewModel, pipeViewModel, newPoint);
                    action.Do();

                    // The casts expect both halves of the split to be principle pipe view models.
                    TryAddPipeWithBallValves(pipeViewModelsQueue, (PipeViewModel)action.FirstVisual);
                    TryAddPipeWithBallValves(pipeViewModelsQueue, (PipeViewModel)action.SecondVisual);

                    endPoint1 = action.FirstVisual.EndPoint2;
                    endPoint2 = action.SecondVisual.EndPoint1;
                }

                // No valve item is created when every candidate end is null, for example a valve
                // at a pipe end attached to a unit. When an item is created, it is placed at the
                // old valve point's location.
                if ((endPoint1 != null) || (endPoint2 != null)) {
                    SimpleBallValveViewModel ballValve = new SimpleBallValveViewModel { Location = locationPoint.Location };
                    systemViewModel.AddViewModel(ballValve);
                    ConnectAll(ballValve, endPoint1, endPoint2);
                }
            }
        }

        /// <summary>
        /// Mounting variant of the same conversion. It builds new points with the system view
        /// model, splits within the pipe's SystemPart, and adds the new valve to that part rather
        /// than to the system.
        /// </summary>
        public static void ConvertLegacyBallValves(this Vrf.Presentation.ViewModels.Mounting.SystemViewModel systemViewModel)
        {
            IEnumerable<MountingViewModel.PipeViewModel> pipesViewModels = systemViewModel.ViewModels.OfType<MountingViewModel.PipeViewModel>()
                .Where(p => p.HasAnyBallValve);
            Queue<MountingViewModel.PipeViewModel> pipeViewModelsQueue = new Queue<MountingViewModel.PipeViewModel>(pipesViewModels);

            while (pipeViewModelsQueue.Count > 0) {
                MountingViewModel.PipeViewModel pipeViewModel = pipeViewModelsQueue.Dequeue();
                MountingViewModel.CommunicationPointViewModel locationPoint = pipeViewModel.Points.First(p => (p is MountingViewModel.BallValveViewModel));
                IViewModelContainer systemPart = pipeViewModel.SystemPart;
                IEndPoint<ICommunicationViewModel, IItemViewModel> endPoint1 = null;
                IEndPoint<ICommunicationViewModel, IItemViewModel> endPoint2 = null;
                MountingViewModel.CommunicationPointViewModel newPoint = new MountingViewModel.CommunicationPointViewModel(systemViewModel, locationPoint.Location);

                if (locationPoint == pipeViewModel.StartPoint) {
                    pipeViewModel.RemoveFirstPoint();
                    pipeViewModel.AddPointFirst(newPoint);
                    TryAddPipeWithBallValves(pipeViewModelsQueue, pipeViewModel);

                    endPoint2 = GetRelatedEndPoint(pipeViewModel, pipeViewModel.StartPoint);
                    if (!IsValidEndPoint(endPoint2))
                        endPoint2 = null;
                } else if (locationPoint == pipeViewModel.EndPoint) {
                    pipeViewModel.RemoveLastPoint();
                    pipeViewModel.AddPointLast(newPoint);
                    TryAddPipeWithBallValves(pipeViewModelsQueue, pipeViewModel);

                    endPoint1 = GetRelatedEndPoint(pipeViewModel, pipeViewModel.EndPoint);
                    if (!IsValidEndPoint(endPoint1))
                        endPoint1 = null;
                } else {
                    pipeViewModel.InsertPointBefore(newPoint, locationPoint);
                    pipeViewModel.RemovePoint(locationPoint);
                    var action = new MountingAction.SplitCommunicationAction(systemViewModel, systemPart, pipeViewModel,
                        newPoint);
                    action.Do();

                    TryAddPipeWithBallValves(pipeViewModelsQueue, (MountingViewModel.PipeViewModel)action.FirstVisual);
                    TryAddPipeWithBallValves(pipeViewModelsQueue, (MountingViewModel.PipeViewModel)action.SecondVisual);

                    endPoint1 = action.FirstVisual.EndPoint2;
                    endPoint2 = action.SecondVisual.EndPoint1;
                }

                if ((endPoint1 != null) || (endPoint2 != null)) {
                    MountingViewModel.SimpleBallValveViewModel ballValve = new MountingViewModel.SimpleBallValveViewModel {Location = locationPoint.Location};
                    systemPart.AddViewModel(ballValve);
                    ConnectAll(ballValve, endPoint1, endPoint2);
                }
            }
        }

        /// <summary>
        /// An end point is usable unless its item is a unit; an end point with no item passes.
        /// </summary>
        private static bool IsValidEndPoint(IEndPoint<ICommunicationViewModel, IItemViewModel> endPoint)
        {
            return ((endPoint.Item as IUnitViewModel) == null);
        }

        /// <summary>
        /// Enqueues the pipe only while it still holds ball valve points, which lets the conversion
        /// loop finish.
        /// </summary>
        private static void TryAddPipeWithBallValves(Queue<MountingViewModel.PipeViewModel> queue,
            MountingViewModel.PipeViewModel pipeViewModel)
        {
            if (pipeViewModel.HasAnyBallValve) {
                queue.Enqueue(pipeViewModel);
            }
        }

        private static void TryAddPipeWithBallValves(Queue<PipeViewModel> queue, PipeViewModel pipeViewModel)
        {
            if (pipeViewModel.HasAnyBallValve)
                queue.Enqueue(pipeViewModel);
        }

        /// <summary>
        /// Returns EndPoint1 when its communication point is the given point; otherwise returns
        /// EndPoint2 without checking it.
        /// </summary>
        private static IEndPoint<ICommunicationViewModel, IItemViewModel> GetRelatedEndPoint(
            ICommunicationViewModel communication, CommunicationPointViewModelBase point)
        {
            if (communication.EndPoint1.CommunicationPoint == point)
                return communication.EndPoint1;

            return communication.EndPoint2;
        }

        /// <summary>
        /// Null entries stand for ends that were unusable or not involved, and are skipped.
        /// </summary>
        private static void ConnectAll(ItemViewModelBase item,
            params IEndPoint<ICommunicationViewModel, IItemViewModel>[] endPoints)
        {
            foreach (IEndPoint<ICommunicationViewModel, IItemViewModel> endPoint in endPoints) {
                if (endPoint != null)
                    item.Connect(endPoint);
            }
        }
        
        #endregion

        /// <summary>
        /// Duplicates a system in one action manager transaction. The clone gets a new Id, number
        /// and copy name, its group routes are updated and calculations resumed, and its addition
        /// is recorded before wire groups and remote sensors are checked. Commit is reached only
        /// when none of these steps throws.
        /// </summary>
        public static void Copy(this Vrf.Presentation.ViewModels.SystemViewModelBase originalSystem)
        {
            ProjectViewModel projectViewModel = originalSystem.Project;

            using (var transaction = projectViewModel.ActionManager.CreateTransaction()) {
                // Cloning goes through persistence data, so the copy is built from new view model
                // objects.
                SystemViewModelBase clone = originalSystem.CloneSystemViewModel();
                clone.Id = projectViewModel.GetNextSystemId();
                clone.SystemNo = projectViewModel.GetNextSystemNo();
                clone.SystemName = projectViewModel.GetNameForSystemCopy(originalSystem);

                projectViewModel.UpdateAllGroupRoutes(clone);
                clone.Model.ResumeCalculations();
                projectViewModel.RecordAddNewSystemAction(clone);
                FixIfWireGroupsHaveNoMaster(clone);
                projectViewModel.GroupManager.ValidateRemoteSensorsInProject();

                transaction.Commit();
            }
        }

        /// <summary>
        /// Round-trips the system through a writer and reader pair: mounting systems use the
        /// mounting pair, and every other system is handed to the principle pair.
        /// </summary>
        public static SystemViewModelBase CloneSystemViewModel(this SystemViewModelBase originalSystem)
        {
            ProjectViewModel projectViewModel = originalSystem.Project;
            var mountingSystem = originalSystem as MountingViewModel.SystemViewModel;
            var principleSystem = originalSystem as Presentation.ViewModels.Principle.SystemViewModel;
            if (mountingSystem != null) {
                var systemWriter = new MountingSystemWriter();
                SystemData systemData = systemWriter.GetSystemData(mountingSystem);
                var systemReader = new MountingSystemReader(projectViewModel);
                return systemReader.GetSystemViewModel(systemData, projectViewModel);
            } else {
                var systemWriter = new PrincipleSystemWriter();
                // ReSharper disable once PossibleNullReferenceException
                SystemData systemData = systemWriter.GetSystemData(principleSystem);
                var systemReader = new PrincipleSystemReader(projectViewModel);
                return systemReader.GetSystemViewModel(systemData, projectViewModel);
            }
        }

        /// <summary>
        /// Builds a new mounting system from a principle one inside a transaction. The principle
        /// data are written, headers are turned into pipe branches, and the data are read into a
        /// new mounting system while calculations are suspended. Group wires are then cut down to
        /// their end points, wire ends are snapped to rotatable items, items are validated and
        /// texts removed before calculations resume and the addition is recorded.
        /// </summary>
        public static MountingViewModel.SystemViewModel ToMounting(this Presentation.ViewModels.Principle.SystemViewModel principleSystem)
        {
            ProjectViewModel projectViewModel = principleSystem.Project;

            using (var transaction = projectViewModel.ActionManager.CreateTransaction()) {                
                var systemWriter = new PrincipleSystemWriter();
                SystemPrincipleData systemData = new SystemPrincipleData();
                systemWriter.InitializeSystemData(systemData, principleSystem);
                ResolvePrincipleHeaders(systemData);

                MountingViewModel.SystemViewModel system = new MountingViewModel.SystemViewModel(true);
                // The scale comes from the principle major grid step; for example, a step of 30
                // gives 0.1.
                system.SystemParts.First().Scale = 3.0 / principleSystem.MajorGridStep;
                system.Model.SuspendCalculations();
                MountingSystemReader systemReader = new MountingSystemReader(projectViewModel);
                SystemViewModelBase mountingSystem = systemReader.InitializeSystemViewModel(system, systemData, principleSystem.Project);
                // Group wires keep only their start and end points.
                foreach (MountingViewModel.GroupWireViewModel wireViewModel in mountingSystem.ViewModels.OfType<MountingViewModel.GroupWireViewModel>()) {
                    RemoveMiddlePoints(wireViewModel);
                }
                foreach (MountingViewModel.CommunicationViewModel wireViewModel in mountingSystem.ViewModels
                    .Where(viewModel => viewModel is MountingViewModel.ControlWireViewModel || viewModel is MountingViewModel.GroupWireViewModel)
                    .Cast<MountingViewModel.CommunicationViewModel>()) {
                    // Both ends of every control wire and group wire are checked.
                    FixEndPointLocation(wireViewModel.EndPoint1);
                    FixEndPointLocation(wireViewModel.EndPoint2);
                }
                mountingSystem.Id = projectViewModel.GetNextSystemId();
                mountingSystem.SystemNo = projectViewModel.GetNextSystemNo();
                mountingSystem.SystemName = projectViewModel.GetNameForSystemCopy(principleSystem);
                projectViewModel.ProjectChanged = true;
                // Both loops iterate ToList snapshots, so any changes Validate or Remove make to
                // these collections do not disturb the enumeration.
                foreach (IItemViewModel itemViewModel in system.AllViewModels.OfType<IItemViewModel>().ToList()) {
                    itemViewModel.Validate();
                }
                foreach (TextViewModel textViewModel in system.DrawingElements.OfType<TextViewModel>().ToList()) {
                    textViewModel.Remove();
                }

                mountingSystem.Model.ResumeCalculations();
                projectViewModel.RecordAddNewSystemAction(mountingSystem);
                FixIfWireGroupsHaveNoMaster(mountingSystem);

                transaction.Commit();

                // Returns the system view model that was passed to InitializeSystemViewModel.
                return system;
            }
        }

        /// <summary>
        /// Moves a connected wire end onto its item's location when the item is rotatable; all
        /// other ends stay where they are.
        /// </summary>
        private static void FixEndPointLocation(IEndPoint<MountingViewModel.CommunicationViewModel, MountingViewModel.ItemViewModel> endPoint)
        {
            if (endPoint.IsConnected) {
                var unit = endPoint.Item as MountingViewModel.RotatableItemViewModel;
                if (unit != null) {
                    ((MountingViewModel.CommunicationPointViewModel)endPoint.CommunicationPoint).Location = unit.Location;
                }
            }
        }

        /// <summary>
        /// Removes every point except the start and end. The ToList snapshot lets points be removed
        /// while iterating.
        /// </summary>
        private static void RemoveMiddlePoints(MountingViewModel.CommunicationViewModel communicationViewModel)
        {
            foreach (
                var point in
                    communicationViewModel.Points.Where(point => point != communicationViewModel.StartPoint && point != communicationViewModel.EndPoint).ToList()) {
                communicationViewModel.RemovePoint(point);
            }
        }

        /// <summary>
        /// Replaces every HeaderData in the item array, in place, with a PipeBranchData at the same
        /// location with IsHeaderFromStart set. Every communication connected to that header is
        /// re-pointed to the branch, and its first or last point moves to the branch location.
        /// Array length and item order stay the same.
        /// </summary>
        private static void ResolvePrincipleHeaders(SystemPrincipleData principleData)
        {
            for (int i = 0; i < principleData.Items.Length; i++) {
                var header = principleData.Items[i] as HeaderData;
                if (header != null) {
                    var pipeBranch = new PipeBranchData {
                        Location = header.Location,
                        IsHeaderFromStart = true
                    };
                    principleData.Items[i] = pipeBranch;
                    // Scans the whole array for each header, including the slot just replaced.
                    foreach (var dataItem in principleData.Items) {
                        CommunicationData communication;
                        communication = dataItem as CommunicationData;
                        if (communication != null) {
                            if (communication.FirstConnectedItem == header) {
                                communication.FirstConnectedItem = pipeBranch;
                                communication.Points[0].Location = pipeBranch.Location;
                            }
                            if (communication.SecondConnectedItem == header) {
                                communication.SecondConnectedItem = pipeBranch;
                                communication.Points[communication.Points.Length - 1].Location =
                                    pipeBranch.Location;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Установка IsMaster индоорам, для которых не установлен мастер.
        /// Сделана для ситуации, когда такое случается.
        /// </summary>
        public static void FixIfWireGroupsHaveNoMaster(this SystemViewModelBase system)
        {
            // Only groups with no master and at least one item in this system are touched. The
            // first such item becomes master through RecordSetPropertyAction on "Master", not by
            // direct assignment.
            foreach (var wireGroup in system.Project.WireGroups.Where(g => g.Master == null && g.Items.Any(i => i.System == system))) {
                system.Project.RecordSetPropertyAction(wireGroup, "Master", wireGroup.Items.First(i => i.System == system), null);
            }
        }
    }
}
