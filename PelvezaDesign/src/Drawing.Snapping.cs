/*
 * Resolves a cursor position to a snap point by combining polar snaps, object snaps from the
 * layers and intersections of polar rays, then stores the winner as the active snap point.
 * GetSnapPoint builds base points (the pinned point, then the captured points) and derives at most
 * one polar snap from each. It passes the nearest polar snap's ray to object snapping and falls
 * back to polar intersections and then the polar snap itself. Active and captured points are
 * shared with a one-shot timer thread through _captureLock. The timer copies the active object
 * snap into the captured array one second after the latest call that found one.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using Vrf.Design.Snaps;

namespace Vrf.Design
{
    public partial class Drawing
    {
        /// <summary>
        /// Gets or sets whether snapping to the snap points enabled.
        /// </summary>
        public bool IsObjectSnappingEnabled { get; set; }

        /// <summary>
        /// Gets or sets whether polar snapping enabled.
        /// </summary>
        public bool IsPolarSnappingEnabled { get; set; }

        /// <summary>
        /// Gets or sets whether captured snap points displaying enabled.
        /// </summary>
        public bool IsEnabledCapturedSnapPoints { get; set; }

        /// <summary>
        /// Gets a polar snap angles list.
        /// </summary>
        public IList<double> PolarSnapAngles => _readonlyPolarSnapAngles;

        /// <summary>
        /// Gets snap point from actual point.
        /// </summary>
        /// <param name="worldPoint"> Actual world point. </param>
        /// <param name="snapDistance"> Maximum snap distance. </param>
        /// <param name="snapPointSelector"> Snap point predicate function. </param>
        /// <param name="pin"> Should snap point be pinned. </param>
        public SnapPoint GetSnapPoint(Point2D worldPoint, double snapDistance,
            Func<IEnumerable<ObjectSnapPoint>, IEnumerable<ObjectSnapPoint>> snapPointSelector = null, bool pin = false)
        {
            // When a derived class disables snapping, nothing is computed and the active, pinned
            // and captured state is left as it was.
            if (!IsEnabledSnapPoint())
                return null;

            // A base point is dropped when polar snapping is off, no angles exist or its
            // projection lies too far from the cursor. The array is reused below for
            // intersections.
            var polarSnaps =
                GetPolarSnapBasePoints()
                .Select(baseSnapPoint => GetPolarSnapPoint(worldPoint, baseSnapPoint, snapDistance))
                .Where(polarSnap => polarSnap != null)
                .ToArray();

            PolarSnapPoint polarSnapPoint = SnapPoint.SelectNearestSnapPoint(worldPoint, polarSnaps);
            // The nearest polar snap's ray, from its base to its projected point, is handed to
            // every layer so visuals can offer snaps related to that line; without a polar snap
            // the line is null.
            ObjectSnapPoint objectSnapPoint = GetObjectSnapPoint(worldPoint,
                (polarSnapPoint == null) ? (Pair<Point2D>?)null : new Pair<Point2D>(polarSnapPoint.BaseSnap.Location, polarSnapPoint.Location), snapDistance, snapPointSelector);
            // When an object intersection wins alongside a polar snap, the polar snap is moved
            // onto that location and attached to it, so both describe the same point.
            if (polarSnapPoint != null && objectSnapPoint is ObjectIntersectionSnapPoint)
            {
                polarSnapPoint.Location = objectSnapPoint.Location;
                ((ObjectIntersectionSnapPoint)objectSnapPoint).PolarSnap = polarSnapPoint;
            }

            // Priority is object snap, then the intersection of two polar rays near the cursor,
            // then the nearest single polar snap; the result is null when none exist.
            SnapPoint possibleActiveSnapPoint = objectSnapPoint ??
                (
                    GetIntersectionSnapPoint(worldPoint, polarSnaps, snapDistance) ??
                    (SnapPoint)polarSnapPoint
                );

            ActiveSnapPoint = possibleActiveSnapPoint;
            if (pin)
            {
                // Pin state always has higher priority
                Point2D snapPointLocation = (ActiveSnapPoint != null) ? ActiveSnapPoint.Location : worldPoint;
                // The pinned point is a plain SnapPoint at the active location, or the raw cursor,
                // and becomes the first polar base point on later calls.
                PinnedSnapPoint = new SnapPoint(this, snapPointLocation);
            }
            else
            {
                // Captured state has lower priority
                CaptureObjectSnapPoint(objectSnapPoint);
            }

            // May be null when no snap candidate was found.
            return ActiveSnapPoint;
        }

        /// <summary>
        /// Clears all the snap points.
        /// </summary>
        public void ClearSnapPoints()
        {
            // Clearing the active point last lets its setter raise one refresh if it was set.
            ClearCapturedSnapPoints();
            PinnedSnapPoint = null;
            ActiveSnapPoint = null;
        }

        /// <summary>
        /// Adds the polar snap angle.
        /// </summary>
        public void AddPolarSnapAngle(double angle)
        {
            // The C# remainder keeps the sign, so 370 becomes 10, 720 becomes 0 and -30 stays -30.
            // Duplicates are detected by exact equality, and the list is kept sorted ascending.
            angle %= 360;
            if (!_polarSnapAngles.Contains(angle))
            {
                _polarSnapAngles.Add(angle);
                _polarSnapAngles.Sort();
            }
        }

        /// <summary>
        /// Removes the polar snap angle.
        /// </summary>
        public void RemovePolarSnapAngle(float angle)
        {
            // The value is not reduced modulo 360 here, so it must equal a stored angle exactly to
            // be removed.
            _polarSnapAngles.Remove(angle);
        }

        /// <summary>
        /// Removes the polar snap angle.
        /// </summary>
        public void RemovePolarSnapAngle(int index)
        {
            // Indices follow the sorted order; an index outside 0..Count-1 throws
            // ArgumentOutOfRangeException.
            _polarSnapAngles.RemoveAt(index);
        }

        /// <summary>
        /// Gets the object snap point.
        /// </summary>
        protected virtual ObjectSnapPoint GetObjectSnapPoint(Point2D worldPoint,
            Pair<Point2D>? worldLine, double snapDistance, Func<IEnumerable<ObjectSnapPoint>, IEnumerable<ObjectSnapPoint>> snapPointSelector)
        {
            if (IsObjectSnappingEnabled)
            {
                // Layers are enumerated lazily from last to first, and each visible layer only
                // queries visuals its spatial index finds in the square of side 2 × snapDistance
                // around the cursor.
                IEnumerable<ObjectSnapPoint> snapPoints = Layers.Reverse().SelectMany(layer => layer.GetObjectSnapPoints(worldPoint, worldLine, snapDistance));
                if (snapPointSelector != null)
                {
                    // The selector may filter or reorder candidates before the nearest one is
                    // chosen.
                    snapPoints = snapPointSelector(snapPoints);
                }
                return SnapPoint.SelectNearestSnapPoint(worldPoint, snapPoints);
            }
            return null;
        }

        /// <summary>
        /// Is snapping enabled?
        /// </summary>
        protected internal virtual bool IsEnabledSnapPoint()
        {
            return true;
        }

        /// <summary>
        /// Is super polar snap point enabled.
        /// </summary>
        protected virtual bool IsEnabledSuperPolarSnapPoint()
        {
            // Overriding this to return true keeps every polar projection regardless of its
            // distance from the cursor.
            return false; // By default
        }

        /// <summary>
        /// Gets or sets the active snap point.
        /// </summary>
        private SnapPoint ActiveSnapPoint
        {
            get
            {
                // Reads share the lock with the timer callback so they see a consistent value.
                lock (_captureLock)
                {
                    return _activeSnapPoint;
                }
            }
            set
            {
                lock (_captureLock)
                {
                    // Refresh runs only on a reference change and is raised while the lock is
                    // held, so Changed handlers run under it.
                    if (!ReferenceEquals(_activeSnapPoint, value))
                    {
                        _activeSnapPoint = value;
                        Refresh();
                    }
                }
            }
        }

        /// <summary>
        /// Gets or sets the pinned snap point.
        /// </summary>
        private SnapPoint PinnedSnapPoint { get; set; }

        /// <summary>
        /// Gets a copy of the recent captured snap points.
        /// </summary>
        private SnapPoint[] CapturedSnapPoints
        {
            get
            {
                lock (_captureLock)
                {
                    // The copy is taken under the lock, so callers iterate a snapshot that later
                    // timer shifts cannot alter.
                    int count = _capturedSnapPoints.Length;
                    var copy = new SnapPoint[count];
                    Array.Copy(_capturedSnapPoints, copy, count);
                    return copy;
                }
            }
        }

        /// <summary>
        /// Gets the polar snap base points candidates enumerable.
        /// </summary>
        private IEnumerable<SnapPoint> GetPolarSnapBasePoints()
        {
            // This is a lazy iterator: the pinned and captured points are read when enumeration
            // starts, not when this method is called.
            SnapPoint pinnedSnapPoint = PinnedSnapPoint;
            if (pinnedSnapPoint != null)
            {
                yield return pinnedSnapPoint;
            }

            SnapPoint[] capturedSnapPoints = CapturedSnapPoints;
            // Filled slots are always contiguous from index 0, because captures enter at slot 0
            // and shift right, so the first null ends the list.
            for (int i = 0; i < capturedSnapPoints.Length && capturedSnapPoints[i] != null; i++)
            {
                yield return capturedSnapPoints[i];
            }
        }

        /// <summary>
        /// Captures the snap point.
        /// </summary>
        private void CaptureObjectSnapPoint(ObjectSnapPoint snapPoint)
        {
            if (!IsEnabledCapturedSnapPoints)
                return;

            if (snapPoint == null)
            {
                // No object snap under the cursor cancels any pending capture.
                _captureSnapPointTimer.Change(Timeout.Infinite, Timeout.Infinite);
            }
            else
            {
                // Each call that finds an object snap restarts the one-shot countdown with no
                // period, so a capture needs a second without interruption.
                _captureSnapPointTimer.Change(1000, Timeout.Infinite);
            }
        }

        /// <summary>
        /// Gets the polar snap point.
        /// </summary>
        private PolarSnapPoint GetPolarSnapPoint(Point2D worldPoint, SnapPoint baseSnapPoint, double snapDistance)
        {
            if (IsPolarSnappingEnabled && PolarSnapAngles.Count > 0 && baseSnapPoint != null)
            {
                // The cursor is projected onto the ray from the base at the configured angle
                // nearest to the cursor's own angle.
                double angle = MathUtils.GetAngle(baseSnapPoint.Location, worldPoint);
                double nearestAngle = GetNearestSnapAngle(angle);

                Point2D projection;
                if (MathUtils.GetProjectionOnRay(worldPoint, baseSnapPoint.Location, nearestAngle, out projection))
                {
                    // For example, a projection 3 units from the cursor passes with snapDistance 5
                    // and fails with 2.
                    if (IsEnabledSuperPolarSnapPoint() || MathExtensions.Distance(worldPoint, projection) <= snapDistance)
                    {
                        return new PolarSnapPoint(this, projection, baseSnapPoint, nearestAngle);
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// Gets the intersection snap point.
        /// </summary>
        private PolarIntersectionSnapPoint GetIntersectionSnapPoint(Point2D worldPoint, PolarSnapPoint[] polarSnapPoints, double snapDistance)
        {
            // An intersection needs at least two polar rays.
            if (polarSnapPoints.Length < 2)
                return null;

            var intersectionPolarSnapPoints = new List<PolarIntersectionSnapPoint>();
            // Each unordered pair is tested once, so 3 polar snaps give 3 pairs and 4 give 6.
            for (int i = 0; i < polarSnapPoints.Length - 1; ++i)
            {
                for (int j = i + 1; j < polarSnapPoints.Length; ++j)
                {
                    PolarSnapPoint polarSnapPoint1 = polarSnapPoints[i];
                    PolarSnapPoint polarSnapPoint2 = polarSnapPoints[j];

                    Point2D intersection;
                    if (
                        MathUtils.GetIntersectionOfLines(
                            new Pair<Point2D>(polarSnapPoint1.BaseSnap.Location, polarSnapPoint1.Location),
                            new Pair<Point2D>(polarSnapPoint2.BaseSnap.Location, polarSnapPoint2.Location),
                            out intersection)
                        )
                    {
                        // Only intersections within snapDistance of the cursor are candidates.
                        if (MathExtensions.Distance(worldPoint, intersection) <= snapDistance)
                        {
                            intersectionPolarSnapPoints.Add(
                                new PolarIntersectionSnapPoint(this, intersection, polarSnapPoint1, polarSnapPoint2));
                        }
                    }
                }
            }

            PolarIntersectionSnapPoint snapPoint = SnapPoint.SelectNearestSnapPoint(worldPoint, intersectionPolarSnapPoints);
            if (snapPoint != null)
            {
                // Both contributing polar snaps are moved onto the chosen intersection so their
                // rendered positions agree with it.
                snapPoint.BasePolarSnap1.Location = snapPoint.BasePolarSnap2.Location = snapPoint.Location;
                return snapPoint;
            }

            return null;
        }

        /// <summary>
        /// Gets the polar snap angle.
        /// </summary>
        protected virtual double GetNearestSnapAngle(double angle)
        {
            // PolarSnapAngles must be non-empty; GetPolarSnapPoint checks this before calling.
            // Because the comparison is strict, a tie keeps the earlier, smaller angle.
            double nearestAngle = PolarSnapAngles[0];
            double nearestAngleDifference = Math.Abs(MathUtils.GetShortAngleBetween(angle, nearestAngle));
            for (int i = 1; i < PolarSnapAngles.Count; i++)
            {
                double currentAngleDifference = Math.Abs(MathUtils.GetShortAngleBetween(angle, PolarSnapAngles[i]));
                if (currentAngleDifference < nearestAngleDifference)
                {
                    nearestAngle = PolarSnapAngles[i];
                    nearestAngleDifference = currentAngleDifference;
                }
            }
            return nearestAngle;
        }

        /// <summary>
        /// Timer to copy captured snap point to the captured snap points array.
        /// </summary>
        private void CaptureSnapPointTimerCallback(object state)
        {
            // Runs on a timer thread, and the same reentrant lock lets the nested ActiveSnapPoint
            // read succeed.
            lock (_captureLock)
            {
                var snapPoint = ActiveSnapPoint as ObjectSnapPoint;
                if (snapPoint != null)
                {
                    // Shifting right drops the oldest capture; with two slots, the previous slot 0
                    // moves to slot 1.
                    for (int i = _capturedSnapPoints.Length - 1; i > 0; --i)
                    {
                        _capturedSnapPoints[i] = _capturedSnapPoints[i - 1];
                    }
                    // Only the location is kept, as a plain SnapPoint, so the capture does not
                    // depend on the object snap.
                    _capturedSnapPoints[0] = new SnapPoint(this, snapPoint.Location);
                }
                // Refresh is raised even when no object snap was active.
                Refresh();
            }
        }

        /// <summary>
        /// Clears up captured snap points array.
        /// </summary>
        private void ClearCapturedSnapPoints()
        {
            lock (_captureLock)
            {
                // All slots become null, so GetPolarSnapBasePoints then yields no captured bases.
                Array.Clear(_capturedSnapPoints, 0, _capturedSnapPoints.Length);
            }
        }
    }
}
