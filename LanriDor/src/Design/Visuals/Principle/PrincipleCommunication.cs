/*
 * Renders and interacts with a communication line on a principle drawing: a polyline made from the
 * view model's ordered points, with rounded corners, ball-valve symbols and a length label.
 * Activate subscribes to changes in the point collection, to each point's Location and to connect
 * and disconnect events, and Deactivate removes the same subscriptions, so the two calls must be
 * paired. Every one of those handlers clears the cached label position, and all but the connect
 * ones also raise OnBoundsChanged. RenderVisual then recomputes the label lazily on the next
 * paint. Hit testing, snapping and drawing all walk consecutive pairs of points.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using Vrf;
using Vrf.Core;
using Vrf.Design;
using Vrf.Design.Adorners;
using Vrf.Design.Snaps;
using Vrf.Presentation.ViewModels;
using Vrf.Presentation.ViewModels.Principle;
using LanriDor.Design.Adorners;

namespace LanriDor.Design.Visuals.Principle
{
    internal abstract class PrincipleCommunication : VrfCommunication, IGridObject
    {
        #region Fields
        /// <summary>
        /// Helper bound to this communication that tests hits on individual points and supplies the
        /// radii used for corners, valves and end adorners.
        /// </summary>
        private readonly CommunicationPoint _communicationPoints;
        /// <summary>
        /// Cached label anchor in world coordinates. Null means it must be recomputed on the next
        /// RenderVisual. Point and connection handlers reset it, but nothing in this class resets
        /// it when the viewport changes.
        /// </summary>
        private Point2D? _textLocation;
        /// <summary>
        /// Chooses the label alignment in RenderVisual. It is set together with _textLocation by
        /// CalculateTextLocation.
        /// </summary>
        private bool _textIsOnVerticalSegment;
        #endregion

        #region Constructor
        protected PrincipleCommunication(PrincipleDrawing drawing, Vrf.Design.Drawing.Layer layer, CommunicationViewModel viewModel)
            : base(drawing, layer, viewModel)
        {
            _communicationPoints = new CommunicationPoint(this);
        }
        #endregion

        #region Public properties
        public CommunicationPoint CommunicationPoints
        {
            get { return _communicationPoints; }
        }

        public new PrincipleDrawing Drawing
        {
            get { return (PrincipleDrawing)base.Drawing; }
        }

        public new CommunicationViewModel ViewModel
        {
            get { return (CommunicationViewModel)base.ViewModel; }
        }
        #endregion

        #region Public methods

        /// <summary>
        /// Creates the two end adorners. Each follows a view-model end location, and each gets a
        /// predicate that is true while EndPoint1 (for the start) or EndPoint2 (for the end) is
        /// unconnected. It then subscribes to every change that can move the polyline or its label.
        /// Deactivate undoes each subscription, so any subscription added here needs a matching
        /// removal there.
        /// </summary>
        public override void Activate()
        {
            base.Activate();
            UnconnectedStartPoint =
                new UnconnectedPoint(Drawing, AdornerKeys.UnconnectedEndPoint,
                                     (viewport) => ViewModel.StartPoint.Location, false,
                                     () => !ViewModel.EndPoint1.IsConnected);
            UnconnectedEndPoint =
                new UnconnectedPoint(Drawing, AdornerKeys.UnconnectedStartPoint, (viewport) => ViewModel.EndPoint.Location,
                                     false, () => !ViewModel.EndPoint2.IsConnected);
            AdornersManager.AddAdorner(this, UnconnectedEndPoint);
            AdornersManager.AddAdorner(this, UnconnectedStartPoint);

            // Points that exist before activation are subscribed here. Points added later are
            // subscribed in ViewModelOnPointsAdded and ViewModelOnPointsReplaced.
            foreach (CommunicationPointViewModel pointModel in ViewModel.Points) 
            {
                NotifyPropertyChanged.Subscribe(pointModel, "Location", CommunicationPointOnLocationChanged);
            }
            NotifyCollectionChanged.Subscribe(ViewModel.Points, ViewModelOnPointsAdded, NotifyCollectionChangedAction.Add);
            NotifyCollectionChanged.Subscribe(ViewModel.Points, ViewModelOnPointsRemoved, NotifyCollectionChangedAction.Remove);
            NotifyCollectionChanged.Subscribe(ViewModel.Points, ViewModelOnPointsReplaced, NotifyCollectionChangedAction.Replace);


            ViewModel.Connected += ViewModelOnConnected;
            ViewModel.Disconnected += ViewModelOnDisconnected;
        }

        public override void Deactivate()
        {
            // Unsubscribes the same handler and property name used in Activate, so pending point
            // changes stop reaching this visual. The base call comes last, mirroring Activate.
            foreach (CommunicationPointViewModel pointModel in ViewModel.Points)
            {
                NotifyPropertyChanged.Unsubscribe(pointModel, "Location", CommunicationPointOnLocationChanged);
            }
            NotifyCollectionChanged.Unsubscribe(ViewModel.Points, ViewModelOnPointsAdded, NotifyCollectionChangedAction.Add);
            NotifyCollectionChanged.Unsubscribe(ViewModel.Points, ViewModelOnPointsRemoved, NotifyCollectionChangedAction.Remove);
            NotifyCollectionChanged.Unsubscribe(ViewModel.Points, ViewModelOnPointsReplaced, NotifyCollectionChangedAction.Replace);

            ViewModel.Connected -= ViewModelOnConnected;
            ViewModel.Disconnected -= ViewModelOnDisconnected;

            base.Deactivate();
        }

        /// <summary>
        /// Walks the consecutive pairs (i, j = i + 1). For each pair it first tests point i itself,
        /// then the perpendicular projection onto segment i–j within GetHitTestWidth. After the
        /// loop only the last point remains untested. With 3 points it checks point 0 and segment
        /// 0–1, point 1 and segment 1–2, then point 2. With no points it returns false. With one
        /// point only that point is tested.
        /// </summary>
        public override bool HitTest(Point2D worldPoint, IViewport viewport)
        {
            var i = 0;
            var j = 1;
            double hitTestWidth = GetHitTestWidth(viewport);

            while (j < ViewModel.Points.Count && i < ViewModel.Points.Count)
            {
                if (CommunicationPoints.HitTestCommunicationPoint(worldPoint, viewport, ViewModel.Points[i]))
                {
                    return true;
                }

                Point2D last = ViewModel.Points[i].Location;
                Point2D current = ViewModel.Points[j].Location;

                Point2D point;
                // The projection counts only when it falls on the segment, so a cursor beyond a
                // segment's ends is caught by the point tests instead.
                if (MathUtils.GetProjectionOnSegment(worldPoint, new Pair<Point2D>(last, current), out point) 
                    && worldPoint.Distance(point) <= hitTestWidth)
                {
                    return true;
                }


                ++i;
                ++j;
            }

            // After the loop i equals Count - 1 whenever there is at least one point, so this
            // covers the final point. The inequality only guards the empty list.
            if (i != ViewModel.Points.Count && CommunicationPoints.HitTestCommunicationPoint(worldPoint, viewport, ViewModel.Points[i]))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// A break point contributes its two inner points instead of its own location, so the
        /// bounds enclose both sides of the break.
        /// </summary>
        public override IEnumerable<Point2D> GetBoundingPoints()
        {
            foreach (CommunicationPointViewModel point in ViewModel.Points)
            {
                var breakPoint = point as BreakPointViewModel;

                if (breakPoint != null)
                {
                    yield return breakPoint.FirstPoint.Location;
                    yield return breakPoint.SecondPoint.Location;
                    continue;
                }

                yield return point.Location;
            }
        }

        /// <summary>
        /// Tries the snap kinds in a fixed priority order: end points, then intermediate points,
        /// then intersection with the supplied line, then projection onto the nearest segment. The
        /// first success wins. Only when all fail does the base class decide.
        /// </summary>
        protected override ObjectSnapPoint GetSnapPointCore(Point2D worldPoint, Pair<Point2D>? worldLine, double snapDistance)
        {
            ObjectSnapPoint snapPoint;
            if (TrySnapToEndPoints(worldPoint, snapDistance, out snapPoint))
            {
                return snapPoint;
            }

            if (TrySnapToCommunicationPoints(worldPoint, snapDistance, out snapPoint))
            {
                return snapPoint;
            }

            if (worldLine.HasValue && TryGetSnapPointForSegment(worldPoint, worldLine.Value, snapDistance, out snapPoint))
            {
                return snapPoint;
            }

            if (TryGetSnapPointForSegment(worldPoint, snapDistance, out snapPoint))
            {
                return snapPoint;
            }

            return base.GetSnapPointCore(worldPoint, worldLine, snapDistance);
        }

        /// <summary>
        /// Feeds the point locations, converted to Point2D, to EnumeratePointsOnGrid with the
        /// drawing's minor grid step.
        /// </summary>
        public virtual IEnumerable<Point> GetOccupiedPoints()
        {
            return ViewModel.Points.Select(point => (Point2D)point.Location).
                EnumeratePointsOnGrid(Drawing.System.MinorGridStep);
        }
        #endregion

        /// <summary>
        /// Two decimals with group separators from the current culture, e.g. 1234.5 gives
        /// "1,234.50" under an en-US culture.
        /// </summary>
        public override string FormatSegmentInfo(double length)
        {
            return String.Format("{0:N2}", length);
        }

        /// <summary>
        /// Only ball valves can be inserted, and only on a snap point owned by this communication.
        /// A plain segment snap (not a VrfSnapPoint) allows it. A snap on an existing point allows
        /// it only when that point is Simple. Every other point type is refused.
        /// </summary>
        public bool CanCreateNewPoint(PointType pointType, ObjectSnapPoint snapPoint, IViewport viewport)
        {
            if (snapPoint == null || snapPoint.Owner != this) return false;

            if (pointType == PointType.BallValve)
            {
                var vrfSnapPoint = snapPoint as VrfSnapPoint;

                return vrfSnapPoint == null || vrfSnapPoint.RelatedPoint.Type == PointType.Simple;
            }
            return false;
        }

        /// <summary>
        /// Selected lines are drawn with a pen twice as thick.
        /// </summary>
        protected override float PenSize
        {
            get { return ViewModel.Selected ? 2 : 1; }
        }

        protected Color ZeroLengthColor
        {
            get { return Color.Magenta; }
        }

        /// <summary>
        /// True only when a system is assigned, its zero-length highlighting is switched on and the
        /// length compares equal to 0 through MathUtils.Equals.
        /// </summary>
        protected bool HighlightZeroLength
        {
            get
            {
                return Drawing.System != null 
                    && Drawing.System.HighlightZeroLengthCommunication 
                    && MathUtils.Equals(ViewModel.Length, 0);
            }
        }

        /// <summary>
        /// End-adorner radii are refreshed on every paint so they track the current point radii.
        /// The label is drawn only for two or more points. Its position is computed on the first
        /// paint after the cache was cleared, then reused.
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

            string text = FormatSegmentInfo(ViewModel.Length);
            if (ViewModel.Points.Count > 1)
            {
                if (!_textLocation.HasValue)
                {
                    CalculateTextLocation(viewport);
                }
                // Stays null only if CalculateTextLocation found fewer than two points. That
                // cannot happen inside this branch, but the check avoids dereferencing an empty
                // value.
                if (_textLocation != null)
                {
                    // On a horizontal segment the text is centred and its bottom sits on the
                    // anchor, so it appears above the line. On a vertical segment the text ends at
                    // the anchor, so it appears to the left.
                    var style = !_textIsOnVerticalSegment
                                    ? new StringFormat { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Far }
                                    : new StringFormat { Alignment = StringAlignment.Far, LineAlignment = StringAlignment.Center };
                    if (ViewModel.Selected)
                    {
                        // Both branches shift the anchor 7 units left. The selected branch differs
                        // by passing an extra white brush and a bold style.
                        viewport.DrawText(g, _textLocation.Value.Add(-7, 0), text, Brushes.Black, 10,
                                    style, Brushes.White, FontStyle.Bold);
                    }
                    else
                    {
                        viewport.DrawText(g, _textLocation.Value.Add(-7, 0), text, Brushes.Black, 10,
                                    style, FontStyle.Regular);
                    }
                }
            }
        }

        /// <summary>
        /// Only vertical and horizontal segments get a line; a segment that is neither still gets
        /// its corner rendered. Both ends of each segment are moved by offset on both axes, which
        /// shifts the whole polyline diagonally. At interior points each line is pulled back by
        /// pointOutline so it meets the rounded corner that RenderCommunicationPoint draws there.
        /// Start and end points are never pulled back.
        /// </summary>
        protected virtual void RenderSegments(Graphics g, IViewport viewport, Pen pen, bool useSolidStyle = false, double offset = 0)
        {
            if (ViewModel.Points.Count > 1)
            {
                if (!useSolidStyle)
                {
                    pen.DashStyle = DashStyle;
                }
                int i = 0, j = 1;
                // Twice the default point radius. It is the same length RenderCommunicationPoint
                // uses as the corner radius, so lines and arcs join.
                double pointOutline = CommunicationPoints.GetRadius(null) * 2;
                while (j < ViewModel.Points.Count && i < ViewModel.Points.Count)
                {
                    Point2D last = ViewModel.Points[i].Location, current = ViewModel.Points[j].Location;
                    last.X += offset;
                    last.Y += offset;
                    current.X += offset;
                    current.Y += offset;
                    // Example: last is an interior point at (0,0), current is the end point at
                    // (0,20), pointOutline is 6. last.Y becomes 6, current stays at 20, and the
                    // line runs 6–20. If the two points coincide, neither Y branch fires and a
                    // zero-length line is drawn.
                    if (MathUtils.Equals(last.X, current.X))
                    {
                        if (last.Y < current.Y)
                        {
                            if (ViewModel.Points[i] != ViewModel.StartPoint)
                            {
                                last.Y += pointOutline;
                            }
                            if (ViewModel.Points[j] != ViewModel.EndPoint)
                            {
                                current.Y -= pointOutline;
                            }
                        }
                        else if (last.Y > current.Y)
                        {
                            if (ViewModel.Points[i] != ViewModel.StartPoint)
                            {
                                last.Y -= pointOutline;
                            }
                            if (ViewModel.Points[j] != ViewModel.EndPoint)
                            {
                                current.Y += pointOutline;
                            }
                        }
                        viewport.DrawLine(g, pen, new Pair<Point2D>(last, current));
                    }
                    else if (MathUtils.Equals(last.Y, current.Y))
                    {
                        if (last.X < current.X)
                        {
                            if (ViewModel.Points[i] != ViewModel.StartPoint)
                            {
                                last.X += pointOutline;
                            }
                            if (ViewModel.Points[j] != ViewModel.EndPoint)
                            {
                                current.X -= pointOutline;
                            }
                        }
                        else if (last.X > current.X)
                        {
                            if (ViewModel.Points[i] != ViewModel.StartPoint)
                            {
                                last.X -= pointOutline;
                            }
                            if (ViewModel.Points[j] != ViewModel.EndPoint)
                            {
                                current.X += pointOutline;
                            }
                        }
                        viewport.DrawLine(g, pen, new Pair<Point2D>(last, current));
                    }
                    // Each corner is drawn with the same offset as its segments, so a shifted
                    // polyline keeps its corners aligned.
                    RenderCommunicationPoint(g, viewport, ViewModel.Points[i], pen, offset);
                    ++i;
                    ++j;
                }
                if (i < ViewModel.Points.Count)
                {
                    // The final point is drawn with no offset. It is the end point, which the
                    // Simple branch skips anyway because it has no right neighbour.
                    RenderCommunicationPoint(g, viewport, ViewModel.Points[i], pen, 0);
                }
                // Filled end markers of radius 3 sit on the unshifted start and end locations,
                // whatever offset was used for the segments.
                viewport.DrawCircle(g, pen, new SolidBrush(pen.Color), ViewModel.StartPoint.Location, 3);
                viewport.DrawCircle(g, pen, new SolidBrush(pen.Color), ViewModel.EndPoint.Location, 3);
            }
        }

        /// <summary>
        /// A quarter of the minor grid step. HitTest uses it as the maximum distance from a
        /// segment.
        /// </summary>
        protected override double GetHitTestWidth(IViewport viewport)
        {
            return Drawing.System.MinorGridStep / 4;
        }

        #region Private methods

        /// <summary>
        /// For a Simple point with neighbours on both sides, draws the rounded joint between its
        /// incoming and outgoing segments. IndexOf finds its first occurrence, so the first and
        /// last points get no corner. A ball valve always uses a black pen, whatever pen is passed
        /// in.
        /// </summary>
        private void RenderCommunicationPoint(Graphics g, IViewport viewport, CommunicationPointViewModel model, 
            Pen pen, double offset = 0)
        {
            if (model.Type == PointType.Simple)
            {
                int index = ViewModel.Points.IndexOf(model), left = index - 1, right = index + 1;
                if (left != -1 && right < ViewModel.Points.Count)
                {
                    var radius = CommunicationPoints.GetRadius(null) * 2;

                    viewport.RenderRoundSegment(g, pen,
                            new Point2D(ViewModel.Points[index].Location.X + offset, ViewModel.Points[index].Location.Y + offset),
                            new Point2D(ViewModel.Points[left].Location.X + offset, ViewModel.Points[left].Location.Y + offset),
                            new Point2D(ViewModel.Points[right].Location.X + offset, ViewModel.Points[right].Location.Y + offset),
                            radius);
                }
            }
            else if(model.Type == PointType.BallValve)
            {
                var radius = CommunicationPoints.GetRadius(model);

                pen = Pens.Black;
                // The valve circle uses the point's own radius and its unshifted location. The
                // bow-tie inside is then sized from twice that radius.
                viewport.DrawCircle(g, pen, Brushes.White, model.Location, radius);
                radius *= 2;
                // With radius 3, doubled to 6, the rectangle spans X-2 to X+2 and Y-1 to Y+1
                // (width 4, height 2). Offset is applied only to Y.
                var point = new Vrf.Rectangle(model.Location.X - radius / 3, model.Location.Y + offset - radius / 6, radius/1.5, radius/3);

                // The two diagonals plus the right and left edges form a horizontal bow-tie inside
                // the circle.
                viewport.DrawLine(g, pen, new Point2D(point.Left, point.Top), new Point2D(point.Right, point.Bottom));
                viewport.DrawLine(g, pen, new Point2D(point.Right, point.Bottom), new Point2D(point.Right, point.Top));
                viewport.DrawLine(g, pen, new Point2D(point.Right, point.Top), new Point2D(point.Left, point.Bottom));
                viewport.DrawLine(g, pen, new Point2D(point.Left, point.Bottom), new Point2D(point.Left, point.Top));
            }
        }

        /// <summary>
        /// The start point is checked first, so it wins when both ends lie within the distance. The
        /// snap records the PropertyInfo named StartPoint or EndPoint on the runtime type, together
        /// with the end-point view model.
        /// </summary>
        private bool TrySnapToEndPoints(Point2D point, double distance, out ObjectSnapPoint snapPoint)
        {
            if (point.Distance(ViewModel.StartPoint.Location) <= distance)
            {
                snapPoint = new VrfSnapPoint(Drawing, ViewModel.StartPoint.Location, this,
                        GetType().GetProperty("StartPoint"), ViewModel.StartPoint);
                return true;
            }
            if (point.Distance(ViewModel.EndPoint.Location) <= distance)
            {
                snapPoint = new VrfSnapPoint(Drawing, ViewModel.EndPoint.Location, this,
                        GetType().GetProperty("EndPoint"), ViewModel.EndPoint);
                return true;
            }
            snapPoint = null;
            return false;
        }

        /// <summary>
        /// Calls MoveNext twice, so the first element is never a candidate. The search covers the
        /// second element through the last. Fewer than two points gives no snap. A strict
        /// comparison keeps the earlier point on ties. If the second element is null, the scan is
        /// skipped and nothing snaps.
        /// </summary>
        private bool TrySnapToCommunicationPoints(Point2D point, double snapDistance, out ObjectSnapPoint snapPoint)
        {
            using (var enumerator = ViewModel.Points.GetEnumerator())
            {
                if (enumerator.MoveNext() && enumerator.MoveNext())
                {
                    var nearestPoint = enumerator.Current;
                    if (nearestPoint != null)
                    {
                        // Example: points 1 to 3 lie 4, 2 and 2 units from the cursor. Point 2 is
                        // kept, and it snaps if snapDistance is at least 2.
                        double minDistance = point.Distance(nearestPoint.Location);
                        while (enumerator.MoveNext())
                        {
                            CommunicationPointViewModel current = enumerator.Current;
                            if (current != null)
                            {
                                var distance = point.Distance(current.Location);
                                if (distance < minDistance)
                                {
                                    nearestPoint = current;
                                    minDistance = distance;
                                }
                            }
                        }
                    }

                    if (nearestPoint != null && point.Distance(nearestPoint.Location) <= snapDistance)
                    {
                        snapPoint = new VrfSnapPoint(Drawing, nearestPoint.Location, this, null, nearestPoint);
                        return true;
                    }
                }
            }
            snapPoint = null;
            return false;
        }

        /// <summary>
        /// Projects the cursor onto every segment and keeps the closest foot point. It snaps to it
        /// as a plain object snap only within snapDistance of the cursor.
        /// </summary>
        private bool TryGetSnapPointForSegment(Point2D point, double snapDistance, out ObjectSnapPoint snapPoint)
        {
            Point2D snapLocation;
            if (TryGetNearestSnapLocation(point, point, MathUtils.GetProjectionOnSegment, out snapLocation) && point.Distance(snapLocation) <= snapDistance)
            {
                snapPoint = new ObjectSnapPoint(Drawing, snapLocation, this);
                return true;
            }
            snapPoint = null;
            return false;
        }

        /// <summary>
        /// Intersects the given line with every segment and keeps the crossing nearest the cursor.
        /// The result is an intersection snap, still limited to snapDistance from the cursor.
        /// </summary>
        private bool TryGetSnapPointForSegment(Point2D point, Pair<Point2D> line, double snapDistance, out ObjectSnapPoint snapPoint)
        {
            Point2D snapLocation;
            if (TryGetNearestSnapLocation(point, line, MathUtils.GetIntersectionOfLineAndSegment, out snapLocation) 
                && point.Distance(snapLocation) <= snapDistance)
            {
                snapPoint = new ObjectIntersectionSnapPoint(Drawing, snapLocation, this);
                return true;
            }
            snapPoint = null;
            return false;
        }

        /// <summary>
        /// Shape shared by MathUtils.GetProjectionOnSegment and GetIntersectionOfLineAndSegment. T
        /// is the reference object, a point or a line, and the result reports whether a point was
        /// produced for the segment.
        /// </summary>
        private delegate bool SegmentPointGetter<in T>(T pointBase, Pair<Point2D> segment, out Point2D point);

        /// <summary>
        /// Skips segments until the getter first succeeds and uses that result as the initial
        /// nearest. It then scans the remaining segments, replacing it only when strictly closer to
        /// localPoint. If no segment yields a point, it returns false with MathUtils.InfinitePoint.
        /// </summary>
        private bool TryGetNearestSnapLocation<T>(Point2D localPoint, T pointBase, SegmentPointGetter<T> segmentPointGetter, out Point2D nearestSnapLocation)
        {
            using (var enumerator = ViewModel.EnumerateSegments().GetEnumerator())
            {
                while (enumerator.MoveNext())
                {
                    Point2D nearestPoint;
                    if (segmentPointGetter(pointBase, new Pair<Point2D>(enumerator.Current.First.Location,
                                                          enumerator.Current.Second.Location), out nearestPoint))
                    {
                        double minDistance = localPoint.Distance(nearestPoint);
                        while (enumerator.MoveNext())
                        {
                            Point2D snapPoint;

                            if (
                                segmentPointGetter(pointBase, new Pair<Point2D>(enumerator.Current.First.Location,
                                                                              enumerator.Current.Second.Location),
                                                 out snapPoint))
                            {
                                var distance = localPoint.Distance(snapPoint);
                                if (distance < minDistance)
                                {
                                    minDistance = distance;
                                    nearestPoint = snapPoint;
                                }
                            }
                        }
                        nearestSnapLocation = nearestPoint;
                        return true;
                    }
                }
            }
            nearestSnapLocation = MathUtils.InfinitePoint;
            return false;
        }
        #endregion

        #region Private handlers

        /// <summary>
        /// Order matters only in that every path ends with OnBoundsChanged after the label cache is
        /// cleared. New points are subscribed so that later moves also clear the cache.
        /// </summary>
        private void ViewModelOnPointsAdded(object sender, NotifyCollectionChangedEventArgs e)
        {
            ReCalculateTextLocation();
            foreach (CommunicationPointViewModel item in e.NewItems)           
            {
                NotifyPropertyChanged.Subscribe(item, "Location", CommunicationPointOnLocationChanged);
            }
            OnBoundsChanged();
        }

        /// <summary>
        /// Removed points are unsubscribed so they no longer reach this visual.
        /// </summary>
        private void ViewModelOnPointsRemoved(object sender, NotifyCollectionChangedEventArgs e)
        {
            ReCalculateTextLocation();
            foreach (CommunicationPointViewModel item in e.OldItems)
            {
                NotifyPropertyChanged.Unsubscribe(item, "Location", CommunicationPointOnLocationChanged);
            }
            OnBoundsChanged();
        }

        /// <summary>
        /// A replace carries both old and new items, so subscriptions are moved from the outgoing
        /// points to the incoming ones.
        /// </summary>
        private void ViewModelOnPointsReplaced(object sender, NotifyCollectionChangedEventArgs e)
        {
            ReCalculateTextLocation();
            foreach (CommunicationPointViewModel item in e.OldItems)
            {
                NotifyPropertyChanged.Unsubscribe(item, "Location", CommunicationPointOnLocationChanged);
            }
            foreach (CommunicationPointViewModel item in e.NewItems)
            {
                NotifyPropertyChanged.Subscribe(item, "Location", CommunicationPointOnLocationChanged);
            }
            OnBoundsChanged();
        }

        /// <summary>
        /// Connecting or disconnecting an end can add or remove an attached unit.
        /// CalculateTextLocation places the label by that unit, so the cache is cleared.
        /// </summary>
        private void ViewModelOnConnected(object sender, EndPointItemChangedEventArgs endPointItemChangedEventArgs)
        {
            ReCalculateTextLocation();
        }

        private void ViewModelOnDisconnected(object sender, EndPointItemChangedEventArgs endPointItemChangedEventArgs)
        {
            ReCalculateTextLocation();
        }

        /// <summary>
        /// Any point move can change both the label position and the bounds.
        /// </summary>
        private void CommunicationPointOnLocationChanged(object sender, PropertyChangedEventArgs propertyChangedEventArgs)
        {
            ReCalculateTextLocation();
            OnBoundsChanged();
        }
        #endregion

        /// <summary>
        /// Places the label at the midpoint of the middle segment, at index Count / 2 - 1: 2 points
        /// use segment 0–1, 4 use 1–2, and 5 also use 1–2. If an end is attached to a unit
        /// (EndPoint1 checked first) and that unit offers a snap point within the viewport snap
        /// distance of the label, the label is moved off the unit instead. It then sits along the
        /// first or last segment, past half the unit's size.
        /// </summary>
        private void CalculateTextLocation(IViewport viewport)
        {
            if (ViewModel.Points.Count > 1)
            {
                int middleIndex = ViewModel.Points.Count / 2 - 1;
                var first = ViewModel.Points.ElementAt(middleIndex).Location;
                var second = ViewModel.Points.ElementAt(middleIndex + 1).Location;
                _textLocation = ((Point2D)first).GetMidpoint(second);
                _textIsOnVerticalSegment = MathUtils.Equals(first.X, second.X);

                var unitModel = (ViewModel.EndPoint1.Item as UnitViewModel) ??
                                (ViewModel.EndPoint2.Item as UnitViewModel);
                if (unitModel != null)
                {
                    var unitView = Drawing.GetViewFromViewModel(unitModel);

                    // A null line asks the unit only for point snaps at the tentative label
                    // position.
                    ObjectSnapPoint masterSnapPoint = unitView.GetSnapPoint(_textLocation.Value, null, viewport.SnapDistance);
                    if (masterSnapPoint != null)
                    {
                        first = (Point)masterSnapPoint.Location;
                        // If the snap coincides with the start point, the direction comes from the
                        // second point from the start. Otherwise it comes from the second point
                        // from the end.
                        second = MathUtils.Equals(first, ViewModel.StartPoint.Location) 
                            ? ViewModel.SecondFromBegin.Location 
                            : ViewModel.SecondFromEnd.Location;
                        _textIsOnVerticalSegment = MathUtils.Equals(first.X, second.X);
                        var offset = Drawing.System.MinorGridStep;
                        // Example: a vertical segment, unit height 40, minor step 10. The label
                        // moves (40 + 10) / 2 = 25 units from the snap point toward the next
                        // point. Horizontally, twice the step is added to the width before
                        // halving.
                        _textLocation = _textIsOnVerticalSegment
                            ? masterSnapPoint.Location.Add(0, (unitView.BoundingBox.Height + offset) / 2 * Math.Sign(second.Y - first.Y))
                            : masterSnapPoint.Location.Add((unitView.BoundingBox.Width + offset * 2) / 2 * Math.Sign(second.X - first.X), 0);
                    }
                }
            }
        }

        /// <summary>
        /// Only marks the cache invalid. The actual recomputation needs a viewport and happens in
        /// the next RenderVisual.
        /// </summary>
        private void ReCalculateTextLocation()
        {
            _textLocation = null;
        }
    }
}
