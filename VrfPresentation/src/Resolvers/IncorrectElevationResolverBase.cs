/*
 * Fixes a unit whose connected communication lacks elevation by adding the missing height along
 * that communication, and records every change through the system's action manager. Resolve asks
 * the subclass for the end point to fix and, inside one transaction, calls
 * AddElevationToCommunication. That method first tries TryEditExistingElevation, which raises an
 * already elevated point, or a connector reached through items that have only one other
 * communication. Only if neither is found does it insert a new point, placed where the
 * communication crosses the unit's bounds or else halfway along the end segment. Each added amount
 * comes from GetInsufficientLength.
 */
using System.Linq;
using Vrf.Presentation.Actions.Mounting;
using Vrf.Presentation.ViewModels.Mounting;
using Vrf.Actions;

namespace Vrf.Presentation.Resolvers
{
    using ViewModels;
    using Mounting = Vrf.Presentation.ViewModels.Mounting;

    /// <summary>
    /// Subclasses choose which end point and which communication type T are checked; the base class
    /// only performs the edit.
    /// </summary>
    abstract class IncorrectElevationResolverBase<T> : Resolver where T : Mounting.CommunicationViewModel
    {
        /// <summary>
        /// May return null, in which case Resolve records nothing.
        /// </summary>
        protected abstract IEndPoint<T, Mounting.ItemViewModel> GetEndPointForResolve(UnitViewModel unitViewModel);
        /// <summary>
        /// Each edit path reads this value itself rather than receiving it as a parameter.
        /// </summary>
        protected abstract double GetInsufficientLength(UnitViewModel unitViewModel);

        public override ResolverType ResolverType
        {
            get { return ResolverType.Mounting; }
        }

        public override void Resolve(ViewModel viewModel)
        {
            // The cast throws if the view model is not a UnitViewModel, so this resolver must only
            // be given units.
            var unitViewModel = (UnitViewModel)viewModel;
            var endPointForResolve = GetEndPointForResolve(unitViewModel);

            if (endPointForResolve != null)
            {
                var system = unitViewModel.System;
                // Suspend, edit, resume and save are recorded in this order in one transaction,
                // and Commit is reached only if nothing before it throws.
                using (var transaction = system.ActionManager.CreateTransaction())
                {
                    system.RecordSuspendCalculationsAction();
                    AddElevationToCommunication(unitViewModel, endPointForResolve);
                    system.RecordResumeCalculationsAction();
                    system.RecordSaveCurrentActiveSystemAction();
                    transaction.Commit();
                }
            }
        }

        private void AddElevationToCommunication(UnitViewModel unitViewModel, IEndPoint<T, Mounting.ItemViewModel> endPoint)
        {
            // Existing elevation is preferred, so a new point is inserted only when no elevated
            // point or connector can be adjusted.
            if (!TryEditExistingElevation(endPoint, unitViewModel))
            {
                var insufficientLength = GetInsufficientLength(unitViewModel);
                var pointLocation = GetPointLocation(unitViewModel, endPoint);
                var communication = endPoint.Communication;
                // The new point starts with the whole insufficient length as its elevation, not an
                // increment.
                var communicationPoint = new Mounting.CommunicationPointViewModel(unitViewModel.System, pointLocation)
                {
                    Elevation = insufficientLength
                };
                // The neighbour passed for insertion is Points[1] when the end point sits on the
                // start point, otherwise the final entry of Points; this needs at least two
                // points.
                var lastPoint = endPoint.CommunicationPoint == communication.StartPoint ? communication.Points[1] : communication.Points[communication.Points.Count - 1];
                var action = new InsertPointAction(endPoint.Communication, communicationPoint, lastPoint);
                unitViewModel.System.ActionManager.RecordAction(action);
            }
        }

        private Point2D GetPointLocation(UnitViewModel unitViewModel, IEndPoint<Mounting.CommunicationViewModel, Mounting.ItemViewModel> endPoint)
        {
            var communication = endPoint.Communication;
            var unitBounds = GetUnitsBounds(unitViewModel);
            // Point locations are ordered from the connected end, so the first intersecting
            // segment found is the one nearest that end.
            var points = communication.EnumeratePointsFromConnection(endPoint).Select(point => point.Location);

            foreach (var segment in points.EnumerateSegments())
            {
                Point2D intersectionPoint;
                if (MathUtils.GetIntersectionOfSegmentAndRectangle(
                    new Pair<Point2D>(segment.First, segment.Second), unitBounds, out intersectionPoint))
                {
                    return intersectionPoint;
                }
            }

            // Fallback when no segment crosses the unit's rectangle: the midpoint of the connected
            // point and the next point in from the same end.
            var connectedPointLocation = ((Mounting.CommunicationPointViewModel)endPoint.CommunicationPoint).Location;
            var secondPointLocation = endPoint.CommunicationPoint == communication.StartPoint ? communication.SecondFromBegin.Location : communication.SecondFromEnd.Location;
            return MathUtils.GetMidpoint(connectedPointLocation, secondPointLocation);
        }

        private Rectangle GetUnitsBounds(UnitViewModel unitViewModel)
        {
            var scale = unitViewModel.SystemPart.Scale;
            // Model sizes are divided by the part's scale; for example, scale 2, width 100, depth
            // 60, ConnectionX 20, ConnectionY 10 and location (50,50) give origin (40,45) and size
            // 50×30.
            var unitSize = new Size2D(unitViewModel.Width / scale, unitViewModel.Depth / scale);
            return new Rectangle(unitViewModel.Location.Add(-unitViewModel.ConnectionX / scale, -unitViewModel.ConnectionY / scale), unitSize);
        }

        private bool TryEditExistingElevation(IEndPoint<T, ItemViewModelBase> endPoint, UnitViewModel unitViewModel)
        {
            // Finds the first point from the connected end whose elevation is not within epsilon
            // of zero; the insufficient length is added to that point's elevation.
            var pointWithElevation = endPoint.Communication.EnumeratePointsFromConnection((IEndPoint<Mounting.CommunicationViewModel, Mounting.ItemViewModel>)endPoint).FirstOrDefault(point => !point.Elevation.IsWithinEpsilon());
            if (pointWithElevation != null)
            {
                // Opens its own transaction, which here runs inside the one opened by Resolve.
                UpdateCommunicationPoint(pointWithElevation, unitViewModel);
                return true;
            }

            // No elevated point is on this communication, so the search moves to the item at the
            // other end.
            var otherEndPoint = endPoint.OppositeEndPoint.Item;

            if (otherEndPoint != null)
            {
                var communicationConnector = otherEndPoint as CommunicationConnectorViewModel;
                if (communicationConnector != null)
                {
                    UpdateCommunicationConnector(communicationConnector, unitViewModel);
                    return true;
                }

                // Collects that item's other T communications; the search recurses only when there
                // is exactly one and its Item is not a UnitViewModel, so branching items and units
                // end the search with false.
                var itemEndPoints = otherEndPoint.GetEndPoints<T>().Where(nextEndPoint => nextEndPoint.Communication != endPoint.Communication).ToList();
                if (itemEndPoints.Count == 1 && !(itemEndPoints[0].Item is UnitViewModel))
                {
                    return TryEditExistingElevation(itemEndPoints[0], unitViewModel);
                }
            }

            return false;
        }

        private void UpdateCommunicationPoint(Mounting.CommunicationPointViewModel communicationPointView, UnitViewModel unitViewModel)
        {
            var insufficientLength = GetInsufficientLength(unitViewModel);
            var system = communicationPointView.System;
            using (var transaction = system.ActionManager.CreateTransaction())
            {
                system.RecordSuspendCalculationsAction();
                // The update is additive: an existing elevation of 0.5 with an insufficient length
                // of 0.3 becomes 0.8.
                system.RecordSetPropertyAction(communicationPointView, "Elevation", insufficientLength + communicationPointView.Elevation);
                system.RecordResumeCalculationsAction();
                system.RecordSaveCurrentActiveSystemAction();
                transaction.Commit();
            }
        }

        private void UpdateCommunicationConnector(Mounting.CommunicationConnectorViewModel communicationConnector, UnitViewModel unitViewModel)
        {
            var insufficientLength = GetInsufficientLength(unitViewModel);
            var system = communicationConnector.System;
            using (var transaction = system.ActionManager.CreateTransaction())
            {
                system.RecordSuspendCalculationsAction();
                // Applies the same additive update as for a point, to the connector's own
                // elevation.
                system.RecordSetPropertyAction(communicationConnector, "Elevation", insufficientLength + communicationConnector.Elevation);
                system.RecordResumeCalculationsAction();
                system.RecordSaveCurrentActiveSystemAction();
                transaction.Commit();
            }
        }
    }
}
