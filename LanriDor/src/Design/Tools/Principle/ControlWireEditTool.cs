/*
 * Lets the user drag either end of a control wire on a principle drawing and recomputes the wire's
 * routed path as the pointer moves. Both move handlers snap the pointer to the minor grid and look
 * up a nearby snap point. They then ask the router for a path from an opposite anchor to the new
 * end. The new end, the original points being replaced and the route are stored in state held by
 * the base tool. Holding Shift reroutes the whole wire from its far end, whose location may be
 * swapped for an outdoor unit's wire connection point.
 */
namespace LanriDor.Design.Tools.Principle
{
    using System;
    using System.Drawing;
    using System.Linq;
    using Vrf;
    using Vrf.Actions.Input;
    using Vrf.Core;
    using Vrf.Design.Snaps;
    using Vrf.Presentation.ViewModels.Principle;
    using LanriDor.Design.Visuals.Principle;

    internal sealed class ControlWireEditTool : PrincipleCommunicationEditTool<ControlWire, ControlWireViewModel>
    {
        public ControlWireEditTool(PrincipleDrawing drawing, ControlWire target): base(drawing, target)
        {

        }

        public override bool MouseEndDrag(MouseDragData mouseArgs, IViewport viewport)
        {
            return base.MouseEndDrag(mouseArgs, viewport);
        }

        protected override void MoveStartPoint(IViewport viewport, Point2D location, bool forceMove = false)
        {
            Point newSnappedLocation = this.Drawing.SnapToMinorGrid(location);

            // Candidate snap points are passed through FilterConnectedEndPoints for this wire
            // before the nearest one within the viewport's snap distance is chosen.
            SnapPoint snappedClosestPoint = this.Drawing.GetSnapPoint(newSnappedLocation.ToPoint2D(), viewport.SnapDistance, snapPoints => SnapPointFilters.FilterConnectedEndPoints(snapPoints, Target));

            // Work is done only when the snapped location falls in a different grid cell than the
            // current new start, or a move is forced, and only if the wire has a point after its
            // start; otherwise all state is left unchanged.
            if ((!MathUtils.Equals(newSnappedLocation, this.Drawing.SnapToMinorGrid((Point2D)NewStartPoint)) || forceMove) && this.Target.ViewModel.SecondFromBegin != null)
            {
                this.NewStartPoint = newSnappedLocation;

                // By default RealPoints holds just the segment being replaced, from the
                // neighbouring point to the start, and the route anchors at that neighbour, so the
                // rest of the wire keeps its shape.
                this.RealPoints = new Point[] { this.Target.ViewModel.SecondFromBegin.Location, this.Target.ViewModel.StartPoint.Location };
                var oppositePointLocation = this.Target.ViewModel.SecondFromBegin.Location;
                var reverseConnected = this.Target.ViewModel.SecondFromBegin.IsConnectedToUnit;

                if (IsShiftDown())
                {
                    // With Shift, every point of the wire counts as replaced and the route anchors
                    // at the far end point, so the whole wire is routed again between its two
                    // ends.
                    RealPoints = this.Target.ViewModel.Points.Select(communicationPoint => communicationPoint.Location);
                    oppositePointLocation = GetPointLocation(this.Target.ViewModel.EndPoint);
                    reverseConnected = this.Target.ViewModel.EndPoint.IsConnectedToUnit;
                }
                // Control selects horizontal-first routing, otherwise vertical-first; the unit
                // flag tells the router whether the dragged end lands on a unit's snap point.
                this.RoutedPath = this.Router.GetWirePathPoints(oppositePointLocation,
                    newSnappedLocation,
                    reverseConnected,
                    IsUnitsSnapPoint(snappedClosestPoint),
                    this.GetOccupiedPoints(),
                    IsControlDown() ? Direction.HorizontalFirst : Direction.VerticalFirst);
                
            }
        }

        protected override void MoveEndPoint(IViewport viewport, Point2D location, bool forceMove = false)
        {
            Point newSnappedLocation = this.Drawing.SnapToMinorGrid(location);

            SnapPoint snappedClosestPoint = this.Drawing.GetSnapPoint(newSnappedLocation.ToPoint2D(),
                viewport.SnapDistance, snapPoints => SnapPointFilters.FilterConnectedEndPoints(snapPoints, Target));

            // Mirrors the start-point case at the other end: it needs a grid-cell change or a
            // forced move, and a point before the end must exist.
            if ((!MathUtils.Equals(newSnappedLocation, this.Drawing.SnapToMinorGrid((Point2D)NewEndPoint)) || forceMove) && this.Target.ViewModel.SecondFromEnd != null)
            {
                this.NewEndPoint = newSnappedLocation;

                this.RealPoints = new Point[] { this.Target.ViewModel.SecondFromEnd.Location, this.Target.ViewModel.EndPoint.Location };
                var oppositePointLocation = this.Target.ViewModel.SecondFromEnd.Location;
                var reverseConnected = this.Target.ViewModel.SecondFromEnd.IsConnectedToUnit;
                if (IsShiftDown())
                {
                    RealPoints = this.Target.ViewModel.Points.Select(communicationPoint => communicationPoint.Location);
                    oppositePointLocation = GetPointLocation(this.Target.ViewModel.StartPoint);
                    reverseConnected = this.Target.ViewModel.StartPoint.IsConnectedToUnit;
                }
                this.RoutedPath = Router.GetWirePathPoints(
                    oppositePointLocation,
                    newSnappedLocation,
                    reverseConnected,
                    IsUnitsSnapPoint(snappedClosestPoint),
                    GetOccupiedPoints(),
                    IsControlDown() ? Direction.HorizontalFirst : Direction.VerticalFirst);
            }
        }
        /// <summary>
        /// True only for an object snap point owned by a principle item; a null or non-object snap
        /// point gives false.
        /// </summary>
        private bool IsUnitsSnapPoint(SnapPoint snapPoint)
        {
            ObjectSnapPoint objectSnapPoint = snapPoint as ObjectSnapPoint;
            return objectSnapPoint != null && objectSnapPoint.Owner is PrincipleItem;
        }

        /// <summary>
        /// Returns the point's own location unless its owning wire has a valid direction in the
        /// outdoor-side state and the point sits on an endpoint connected to an outdoor unit, in
        /// which case the unit's outdoor-side connection point is used. The cast throws if the
        /// owner is not a control wire view model.
        /// </summary>
        public Point GetPointLocation(CommunicationPointViewModel communicationPointViewModel)
        {
            if (communicationPointViewModel.Owner != null)
            {
                var owner = (ControlWireViewModel)communicationPointViewModel.Owner;
                if (IsIndoorSideConnection(communicationPointViewModel, out OutdoorViewModel connectionUnit) && owner.HasValidDirection && owner.State == DirectionState.OutdoorSide)
                {
                    return (Point)connectionUnit.WireConnection.OutdoorSidePoint;
                }
            }
            return communicationPointViewModel.Location;

        }

        /// <summary>
        /// Compares the point against each endpoint's communication point in turn. A match whose
        /// endpoint is connected to an outdoor unit returns true with that unit; otherwise the out
        /// value stays null and false is returned.
        /// </summary>
        private bool IsIndoorSideConnection(CommunicationPointViewModel communicationPointViewModel, out OutdoorViewModel connectionUnitViewModel)
        {
            connectionUnitViewModel = null;
            if (communicationPointViewModel == communicationPointViewModel.Owner.EndPoint1.CommunicationPoint)
            {
                if (communicationPointViewModel.Owner.EndPoint1.IsConnected)
                {
                    var principleItem = communicationPointViewModel.Owner.EndPoint1.Item as OutdoorViewModel;
                    if (principleItem != null)
                    {
                        connectionUnitViewModel = principleItem;
                        return true;
                    }
                }
            }
            if (communicationPointViewModel == communicationPointViewModel.Owner.EndPoint2.CommunicationPoint)
            {
                if (communicationPointViewModel.Owner.EndPoint2.IsConnected)
                {
                    var principleItem = communicationPointViewModel.Owner.EndPoint2.Item as OutdoorViewModel;
                    if (principleItem != null)
                    {
                        connectionUnitViewModel = principleItem;
                        return true;
                    }
                }
            }
            return false;
        }

    }
}
