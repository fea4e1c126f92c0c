/*
 * Base visual for a communication drawn as a chain of nodes in the model's linked list
 * Model.Points. A break node carries two points: the segment arriving at it ends at its FirstPoint
 * and the segment leaving it starts at its SecondPoint. On that layout the class builds hit
 * testing, snapping, bounding points, segment enumeration and the rules for where new points of
 * each type may go. Subclasses supply the point edits, the marker renderer CommunicationPoints,
 * the pen size and the hit width. A Points change on the model refreshes the bounds and is raised
 * again on this visual.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using LanriDor.Design.Adorners;
using Vrf;
using Vrf.Core;
using Vrf.Design;
using Vrf.Design.Adorners;
using Vrf.Design.Snaps;
using Layer = Vrf.Design.Drawing.Layer;

namespace LanriDor.Design.Visuals {
    internal abstract class VrfCommunication<TModel> : VrfVisual<TModel>, IVrfCommunication<TModel>
        where TModel : IVrfCommunicationModel {
        /// <summary>
        /// Markers for unconnected ends; subclasses create them, so they stay null until then and
        /// RenderVisual checks for that.
        /// </summary>
        protected UnconnectedPoint UnconnectedStartPoint;
        protected UnconnectedPoint UnconnectedEndPoint;

        public abstract void AddPointFirst(CommunicationPointModel communicationPoint);

        public abstract void AddPointLast(CommunicationPointModel communicationPoint);

        public abstract void InsertPointBefore(CommunicationPointModel communicationPoint, CommunicationPointModel beforePoint);

        public abstract ICommunicationPoint CommunicationPoints {
            get;
        }

        public virtual Color Color {
            get {
                return Color.Black;
            }
        }

        protected abstract float PenSize {
            get;
        }

        protected VrfCommunication(VrfDrawing drawing, Layer layer, TModel model)
            : base(drawing, layer, model) {
        }

        public override void Activate() {
            // Subscribes only to the model's change notification; Deactivate removes it, so calls
            // must be paired to avoid a second subscription.
            Model.PropertyChanged += ModelOnPropertyChanged;
        }

        public override void Deactivate() {
            base.Deactivate();

            Model.PropertyChanged -= ModelOnPropertyChanged;

            // Clearing the adorners here also removes markers added by subclasses, such as the
            // unconnected-end markers.
            AdornersManager.ClearAdorners(this);
        }

        /// <summary>
        /// Decides whether a point of the given type may be added at worldPoint. For the drain
        /// collector and Entering types, only a click on an existing marker can refuse, judged by
        /// the first marker hit. A separation manifold needs a run of more than two points and a
        /// click that misses every marker. Both ends of the segment it falls on must be Exiting or
        /// Entering nodes, and a segment touching a connected start or end is refused.
        /// </summary>
        public bool CanCreateNewPoint(PointType pointType, Vrf.Point2D worldPoint, IViewport viewport) {

            // A drain collector placed on an existing marker is accepted only on an Exiting point.
            if (pointType == PointType.IndividualDrainManifoldCollector) {
                foreach (var communicationPoint in Model.Points) {
                    if (CommunicationPoints.HitTestCommunicationPoint(worldPoint, viewport, communicationPoint)) {
                        return communicationPoint.Type == PointType.Exiting;
                    }
                }

                return true;
            }

            if (pointType == PointType.Entering) {
                foreach (var communicationPoint in Model.Points) {
                    if (CommunicationPoints.HitTestCommunicationPoint(worldPoint, viewport, communicationPoint)) {
                        // Entering may be placed on an Exiting, Entering or SeparationManifold
                        // marker.
                        return (communicationPoint.Type == PointType.Exiting || communicationPoint.Type == PointType.Entering || communicationPoint.Type == PointType.SeparationManifold);
                    }
                }

                return true;
            }

            if (pointType == PointType.SeparationManifold) {
                // A run of exactly two points never takes a separation manifold.
                if (Model.Points.Count == 2) {
                    return false;
                }

                if (Model.Points.Any(communicationPoint => CommunicationPoints.HitTestCommunicationPoint(worldPoint, viewport, communicationPoint))) {
                    return false;
                }

                // The returned node and its Previous are treated as the two ends of the clicked
                // segment. A missing Previous counts as PointType.None and fails the final test.
                // If no node is found, the method falls through to true.
                var node = Model.FindCommunicationPointBeforePoint(worldPoint);
                if (node != null) {
                    var prev = node.Previous == null ? PointType.None : node.Previous.Value.Type;
                    var next = node.Value.Type;

                    // Refuses a segment whose first end is the run's first point while the start
                    // is connected, or whose second end is the last point while the end is
                    // connected.
                    if (((node.Previous != null && ReferenceEquals(node.Previous.Value, Model.Points.First.Value)) && Model.IsStartPointConnected) ||
                        (ReferenceEquals(node.Value, Model.Points.Last.Value) && Model.IsEndPointConnected)) {
                        return false;
                    }

                    return (next == PointType.Exiting || next == PointType.Entering)
                           && (prev == PointType.Exiting || prev == PointType.Entering);
                }
            }

            // Для всех остальных типов точек можно добавлять в любую позицию
            return true;
        }

        /// <summary>
        /// Tests each node's marker first, then the segment leaving that node, within
        /// GetHitTestWidth of the point's projection onto it; the last node's marker is tested
        /// after the loop. Model.Points must hold at least one node, since First.Next is read
        /// without a check. A single-node run is tested only by its marker.
        /// </summary>
        public override bool HitTest(Vrf.Point2D worldPoint, IViewport viewport) {
            var firstPoint = Model.Points.First;
            var secondPoint = Model.Points.First.Next;
            var lineWidth = GetHitTestWidth(viewport);

            while (secondPoint != null && firstPoint != null) {
                if (CommunicationPoints.HitTestCommunicationPoint(worldPoint, viewport, firstPoint.Value)) {
                    return true;
                }

                var firstBreak = firstPoint.Value as BreakPointModel;
                var secondBreak = secondPoint.Value as BreakPointModel;

                var p1 = firstBreak == null ? firstPoint.Value.Location : firstBreak.SecondPoint.Location;
                var p2 = secondBreak == null ? secondPoint.Value.Location : secondBreak.FirstPoint.Location;
                if (firstBreak != null && secondBreak != null && firstBreak.Id != secondBreak.Id) {
                    p1 = firstBreak.SecondPoint.Location;
                    p2 = secondBreak.FirstPoint.Location;
                }
                var projection = new Vrf.Point2D();
                // The distance is compared with the width only when a projection is returned for
                // this segment.
                if (MathUtils.GetProjectionOnSegment(worldPoint, new Pair<Vrf.Point2D>(p1, p2), out projection)) {
                    var distance = MathExtensions.Distance(worldPoint, projection);
                    if (distance <= lineWidth) {
                        return true;
                    }
                }

                firstPoint = firstPoint.Next;
                secondPoint = secondPoint.Next;
            }

            return firstPoint != null && CommunicationPoints.HitTestCommunicationPoint(worldPoint, viewport, firstPoint.Value);
        }

        protected abstract double GetHitTestWidth(IViewport viewport);

        internal abstract IVrfItemModel CreateBranchModelInstance(Vrf.Point2D location);

        /// <summary>
        /// Snap candidates are tried in a fixed priority: the start or end point, then the nearest
        /// node point, then where the supplied line crosses a segment, then the nearest projection
        /// onto a segment, and finally the base class. The first candidate that lies within
        /// snapDistance wins.
        /// </summary>
        protected override ObjectSnapPoint GetSnapPointCore(Vrf.Point2D worldPoint, Pair<Vrf.Point2D>? worldLine, double snapDistance) {
            ObjectSnapPoint snapPoint;

            if (TrySnapToEndPoints(worldPoint, snapDistance, out snapPoint)) {
                return snapPoint;
            }

            if (TrySnapToCommunicationPoints(worldPoint, snapDistance, out snapPoint)) {
                return snapPoint;
            }

            if (worldLine != null && TryGetSnapPointForSegment(worldPoint, worldLine.Value, snapDistance, out snapPoint)) {
                return snapPoint;
            }

            if (TryGetSnapPointForSegment(worldPoint, snapDistance, out snapPoint)) {
                return snapPoint;
            }

            return base.GetSnapPointCore(worldPoint, worldLine, snapDistance);
        }

        public override IEnumerable<Vrf.Point2D> GetBoundingPoints() {
            foreach (var communicationPoint in Model.Points) {
                // Break nodes contribute both of their points, so the bounds cover the whole
                // break.
                if (communicationPoint is BreakPointModel) {
                    yield return ((BreakPointModel)communicationPoint).FirstPoint.Location;
                    yield return ((BreakPointModel)communicationPoint).SecondPoint.Location;
                }
                else {
                    yield return communicationPoint.Location;
                }
            }
        }

        public virtual Pen GetPen() {
            return null;
        }

        protected override void RenderVisual(Graphics g, IViewport viewport) {
            // При загрузке из xml эти точки не соответвуют количеству коммуникаций
            if (UnconnectedEndPoint != null) {
                UnconnectedEndPoint.Radius = CommunicationPoints.GetRadius(Model.EndPoint);
            }
            if (UnconnectedStartPoint != null) {
                UnconnectedStartPoint.Radius = CommunicationPoints.GetRadius(Model.StartPoint);
            }
        }

        /// <summary>
        /// Yields each consecutive pair, with break nodes replaced by their leaving or arriving
        /// point as in HitTest; an empty or single-node list yields nothing. Two nodes of the same
        /// break still form a pair here.
        /// </summary>
        public IEnumerable<Pair<CommunicationPointModel>> EnumerateSegments() {
            var firstPoint = Model.Points.First;
            if (firstPoint != null) {
                var secondPoint = firstPoint.Next;
                while (secondPoint != null) {
                    var firstItem = firstPoint.Value is BreakPointModel
                                        ? ((BreakPointModel)firstPoint.Value).SecondPoint
                                        : firstPoint.Value;
                    var secondItem = secondPoint.Value is BreakPointModel
                                         ? ((BreakPointModel)secondPoint.Value).FirstPoint
                                         : secondPoint.Value;
                    var segment = new Pair<CommunicationPointModel>(firstItem, secondItem);
                    yield return segment;
                    firstPoint = secondPoint;
                    secondPoint = firstPoint.Next;
                }
            }
        }

        public virtual string FormatSegmentInfo(double lenght) {
            // Uses the current culture's N2 format, so 1234.5 becomes "1,234.50 m" under an
            // English culture.
            return String.Format("{0:N2} m", lenght);
        }

        #region Private

        /// <summary>
        /// The start point is checked first, so when both ends lie within distance the start wins.
        /// The property info is looked up by name on the runtime type and passed with the matching
        /// end point.
        /// </summary>
        private bool TrySnapToEndPoints(Vrf.Point2D point, double distance, out ObjectSnapPoint snapPoint) {
            if (MathExtensions.Distance(point, Model.StartPoint.Location) <= distance) {
                snapPoint = new VrfSnapPoint(Drawing, Model.StartPoint.Location, (IVrfCommunication<IVrfCommunicationModel>)this, GetType().GetProperty("StartPoint"), Model.StartPoint);
                return true;
            }
            if (MathExtensions.Distance(point, Model.EndPoint.Location) <= distance) {
                snapPoint = new VrfSnapPoint(Drawing, Model.EndPoint.Location, (IVrfCommunication<IVrfCommunicationModel>)this, GetType().GetProperty("EndPoint"), Model.EndPoint);
                return true;
            }
            snapPoint = null;
            return false;
        }

        private bool TrySnapToCommunicationPoints(Vrf.Point2D point, double snapDistance, out ObjectSnapPoint snapPoint) {
            // Requires at least two enumerated points. After the two MoveNext calls the scan
            // starts from the current point and keeps the strictly nearest, so on a tie the
            // earlier point stays. The result is accepted only within snapDistance.
            using (var iter = EnumerateCommunicationPoints().GetEnumerator()) {
                if (iter.MoveNext() && iter.MoveNext()) // если коммуникация - единственная точка на чертеже - не нужно её привязывать
                {
                    var nearestCommunicationPoint = iter.Current;
                    if (nearestCommunicationPoint != null) {
                        var nearestDistance = MathExtensions.Distance(point, nearestCommunicationPoint.Location);
                        while (iter.MoveNext()) {
                            var communicationPoint = iter.Current;
                            if (communicationPoint != null) {
                                var distance = MathExtensions.Distance(point, communicationPoint.Location);
                                if (distance < nearestDistance) {
                                    nearestCommunicationPoint = communicationPoint;
                                    nearestDistance = distance;
                                }
                            }
                        }
                    }

                    if (nearestCommunicationPoint != null && MathExtensions.Distance(point, nearestCommunicationPoint.Location) <= snapDistance) {
                        snapPoint = new VrfSnapPoint(Drawing, nearestCommunicationPoint.Location, (IVrfCommunication<IVrfCommunicationModel>)this, null, nearestCommunicationPoint);
                        return true;
                    }
                }
            }

            snapPoint = null;
            return false;
        }

        private bool TryGetSnapPointForSegment(Vrf.Point2D point, double snapDistance, out ObjectSnapPoint snapPoint) {
            Vrf.Point2D snapLocation;
            // The point itself is the base here, so each segment offers the point's projection
            // onto it.
            if (TryGetNearestSnapLocation(point, point, MathUtils.GetProjectionOnSegment, out snapLocation) && 
                MathExtensions.Distance(point, snapLocation) <= snapDistance
            ) {
                snapPoint = new ObjectSnapPoint(Drawing, snapLocation, this);
                return true;
            }
            snapPoint = null;
            return false;
        }

        private bool TryGetSnapPointForSegment(Vrf.Point2D point, Pair<Vrf.Point2D> line, double snapDistance, out ObjectSnapPoint snapPoint) {
            Vrf.Point2D snapLocation;
            // Here the base is the supplied line, so each segment offers its crossing with that
            // line, and the crossing nearest to point is kept.
            if (TryGetNearestSnapLocation(point, line, MathUtils.GetIntersectionOfLineAndSegment, out snapLocation) &&
                MathExtensions.Distance(point, snapLocation) <= snapDistance
            ) {
                snapPoint = new ObjectIntersectionSnapPoint(Drawing, snapLocation, this);
                return true;
            }
            snapPoint = null;
            return false;
        }

        /// <summary>
        /// Finds the segment result nearest to localPoint. The outer loop only skips segments that
        /// give no result; once one does, the inner loop scans the rest with the same enumerator
        /// and the method returns from inside. Ties keep the earlier segment; for example, results
        /// at distances 5, none and 2 give the one at 2. With no result it returns false and
        /// MathUtils.InfinitePoint.
        /// </summary>
        private bool TryGetNearestSnapLocation<T>(
            Vrf.Point2D localPoint, T pointBase, 
            SegmentPointGetter<T> segmentPointGetter, 
            out Vrf.Point2D nearestSnapLocation
        ) {
            using (var iter = EnumerateSegments().GetEnumerator()) {
                while (iter.MoveNext()) {
                    Pair<CommunicationPointModel> segment = iter.Current;
                    Vrf.Point2D firstSnapLocation;
                    if (segmentPointGetter(
                            pointBase,
                            new Pair<Vrf.Point2D>(segment.First.Location, segment.Second.Location),
                            out firstSnapLocation)
                        ) {
                        var nearestDistance = MathExtensions.Distance(localPoint, firstSnapLocation);
                        while (iter.MoveNext()) {
                            segment = iter.Current;
                            Vrf.Point2D snapLocation;
                            if (segmentPointGetter(
                                    pointBase, 
                                    new Pair<Vrf.Point2D>(segment.First.Location, segment.Second.Location),
                                    out snapLocation)
                                ) {
                                var distance = MathExtensions.Distance(localPoint, snapLocation);
                                if (distance < nearestDistance) {
                                    nearestDistance = distance;
                                    firstSnapLocation = snapLocation;
                                }
                            }
                        }

                        nearestSnapLocation = firstSnapLocation;
                        return true;
                    }
                }
            }

            nearestSnapLocation = MathUtils.InfinitePoint;
            return false;
        }

        /// <summary>
        /// Flattens the model points, giving both points of each break node in order.
        /// </summary>
        private IEnumerable<CommunicationPointModel> EnumerateCommunicationPoints() {
            foreach (var communicationPoint in Model.Points) {
                var breakPoint = communicationPoint as BreakPointModel;
                if (breakPoint != null) {
                    yield return breakPoint.FirstPoint;
                    yield return breakPoint.SecondPoint;
                }
                else {
                    yield return communicationPoint;
                }
            }
        }

        private void ModelOnPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e) {
            if (e.PropertyName == "Points") {
                // Bounds are refreshed before the change is raised again on this visual.
                OnBoundsChanged();
                NotifyPropertyChanged(e.PropertyName);
            }
        }

        /// <summary>
        /// Common shape of MathUtils.GetProjectionOnSegment and GetIntersectionOfLineAndSegment,
        /// with T being the point or the line they work from; false means that segment gives no
        /// location.
        /// </summary>
        private delegate bool SegmentPointGetter<in T>(T pointBase, Pair<Vrf.Point2D> segment, out Vrf.Point2D point);

        #endregion

        #region Interfaces impl

        bool IVrfCommunication.Highlighted {
            get {
                return Highlighted;
            }
        }

        Layer IVrfVisual<TModel>.Layer {
            get {
                return base.Layer;
            }
        }
        #endregion
    }
}
