/*
 * Drives the drawing of a control wire in the principle drawing, deciding for each segment whether
 * routing starts or ends at a unit so the router can shape the path. StartDrawingFromPoint creates
 * the tool and records the first segment start. As the mouse moves, MoveLastPoint notes whether
 * the cursor snaps to a unit, and RouteCommunication passes both flags to the router. A click sets
 * the next segment start only when the previous start was valid: the first point, a wire-following
 * point, or a unit point that the router can bypass.
 */
using System.Linq;
using Vrf.Actions.Input;
using Vrf.Design;
using Vrf.Presentation.ViewModels.Principle;
using LanriDor.Design.Visuals.Principle;
using Vrf.Design.Snaps;

namespace LanriDor.Design.Tools.Principle
{
    internal sealed class ControlWireCreateTool : PrincipleCommunicationCreateTool<ControlWire, ControlWireViewModel>
    {
        /// <summary>
        /// Snap point under the cursor during the last move, kept only when it belongs to a unit;
        /// null otherwise, which makes RoutingToUnit false.
        /// </summary>
        private SnapPoint _moveLastPointSnapPoint;

        /// <summary>
        /// Start of the segment being routed; static, so it is shared by every instance of this
        /// tool and outlives a single tool.
        /// </summary>
        private static SnapPoint _segmentStartSnapPoint;

        public ControlWireCreateTool(PrincipleDrawing drawing, Vrf.Design.Drawing.Layer layer) : base(drawing, new ControlWire(drawing, layer, new ControlWireViewModel()))          
        {
            IsExclusive = true;
        }

        /// <summary>
        /// Builds a tool on the drawing's wires layer, starts it at the given point and only then
        /// stores that point as the segment start.
        /// </summary>
        public static void StartDrawingFromPoint(PrincipleDrawing drawing, SnapPoint snapPoint, Vrf.IViewport viewport)
        {
            ControlWireCreateTool tool = new ControlWireCreateTool(drawing, drawing.WiresLayer);
   
            tool.StartDrawingFromPoint(snapPoint, viewport);

            _segmentStartSnapPoint = snapPoint;
        }

        private bool RoutingFromUnit
        {
            // True when the start is a unit's own snap point or a point on a control wire that
            // sits on a connected unit's outdoor-side point.
            get { return (IsUnitsSnapPoint(_segmentStartSnapPoint) || IsSnapPointOnUnit(_segmentStartSnapPoint)); }
        }

        private bool RoutingToUnit
        {
            get { return _moveLastPointSnapPoint != null; }
        }

        protected override void RouteCommunication(System.Drawing.Point fromPoint, System.Drawing.Point toPoint)
        {
            // LastRoutedPoint is stored before the path is computed.
            LastRoutedPoint = toPoint;
            RoutedPath = Router.GetWirePathPoints(fromPoint, toPoint, RoutingFromUnit, RoutingToUnit, GetOccupiedPoints(), GetDirection());
        }

        protected override void MoveLastPoint(Vrf.Point2D mouseLocation, Vrf.IViewport viewport)
        {
            System.Drawing.Point snappedPoint = Drawing.SnapToMinorGrid(mouseLocation);

            // Snaps the cursor to the minor grid, then looks for a snap point within the
            // viewport's snap distance, with the target wire's own connected end points filtered
            // out.
            SnapPoint snapPoint = GetSnapPoint(snappedPoint, viewport.SnapDistance, snapPoints => SnapPointFilters.FilterConnectedEndPoints(snapPoints, Target), false);

            // Reset on every move so a stale unit snap never leaks into the next routing call.
            _moveLastPointSnapPoint = null;

            if (snapPoint != null && IsUnitsSnapPoint(snapPoint))
            {
                _moveLastPointSnapPoint = snapPoint;
            }

            base.MoveLastPoint(mouseLocation, viewport);
        }

        protected override bool ProcessMouseClick(MouseInputData mouseEventArgs, Vrf.IViewport viewport)
        {
            System.Drawing.Point snappedPoint = Drawing.SnapToMinorGrid(mouseEventArgs.Location);

            SnapPoint snapPoint = GetSnapPoint(snappedPoint, viewport.SnapDistance, snapPoints => SnapPointFilters.FilterConnectedEndPoints(snapPoints, Target), false);

            // Decides whether the clicked point may become the next segment start; the check uses
            // the previous start, not the new click.
            bool hasValidStartPoint = false;

            // No points yet means this click is the first point, which is always accepted.
            if (Target.ViewModel.Points.Count == 0)
            {
                hasValidStartPoint = true;
            }
            else if (IsUnitsSnapPoint(_segmentStartSnapPoint) || IsSnapPointOnUnit(_segmentStartSnapPoint)) // Control wire should not branch units itself.
            {
                // From a unit, the start is accepted only when the router finds intermediate
                // points around the occupied cells.
                if (Router.FindIntermediatePoints((System.Drawing.Point)_segmentStartSnapPoint.Location, GetOccupiedPoints()).Any())
                {
                    hasValidStartPoint = true; // Control wire is bypassing.
                }
            }
            else // Control wire is following another wire.
            {
                hasValidStartPoint = true;
            }

            // The base click runs before the start is replaced, so any routing it does still sees
            // the previous segment start.
            bool result = base.ProcessMouseClick(mouseEventArgs, viewport);

            if (hasValidStartPoint)
            {
                // May store null when the click snapped to nothing.
                _segmentStartSnapPoint = snapPoint;
            }

            return result;
        }

        private bool IsUnitsSnapPoint(SnapPoint snapPoint)
        {
            ObjectSnapPoint objectSnapPoint = snapPoint as ObjectSnapPoint;
            // A unit snap point is an object snap point whose owner is a principle item.
            return objectSnapPoint != null && objectSnapPoint.Owner is PrincipleItem;
        }

        /// <summary>
        /// True when the snap point is owned by a control wire and lies exactly on the outdoor-side
        /// point of the unit connected at either end of that wire.
        /// </summary>
        private bool IsSnapPointOnUnit(SnapPoint snapPoint)
        {
            VrfSnapPoint vrfSnapPoint = snapPoint as VrfSnapPoint;

            if (vrfSnapPoint != null)
            {
                ControlWire controlWire = vrfSnapPoint.Owner as ControlWire;
 
                if (controlWire != null)
                {
                    if (controlWire.ViewModel.EndPoint1.IsConnected)
                    {
                        PrincipleItemViewModel item = controlWire.ViewModel.EndPoint1.Item as PrincipleItemViewModel;

                        if (item != null && Vrf.MathUtils.Equals(item.WireConnection.OutdoorSidePoint, snapPoint.Location))
                        {
                            return true;
                        }
                    }

                    if (controlWire.ViewModel.EndPoint2.IsConnected)
                    {
                        PrincipleItemViewModel item = controlWire.ViewModel.EndPoint2.Item as PrincipleItemViewModel;

                        if (item != null && Vrf.MathUtils.Equals(item.WireConnection.OutdoorSidePoint, snapPoint.Location))
                        {
                            return true;
                        }
                    }
                }
            }

            return false;
        }
    }
}
