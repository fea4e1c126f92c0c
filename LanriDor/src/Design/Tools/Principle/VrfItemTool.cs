/*
 * Drag handling for placing a system item on the principle drawing. While dragging, it highlights
 * a communication end point the item could attach to. On release, inside one transaction, it moves
 * the item onto the snap point and tries to connect it to that point's free end point.
 * Calculations are suspended first, and they are resumed and the system saved only when the
 * transaction is committed.
 */
using System;
using System.Windows.Forms;
using LanriDor.Design.Visuals;
using LanriDor.Design.Visuals.Principle;
using Vrf;
using Vrf.Actions;
using Vrf.Actions.Input;
using Vrf.Design.Snaps;
using Vrf.Presentation;
using Vrf.Presentation.Actions;
using Vrf.Presentation.ViewModels.Principle;

namespace LanriDor.Design.Tools.Principle
{
    internal class VrfItemTool<TVrfItem, TVrfItemModel> : VrfTool<TVrfItem>
        where TVrfItem: SystemVisual 
        where TVrfItemModel: ItemViewModel
    {
        public VrfItemTool(VrfDrawing drawing, TVrfItem target) : base(drawing, target)
        {
        }

        /// <summary>
        /// When the item itself, not a control point, is grabbed with the left button, a snap
        /// lookup runs at its current location and the press counts as handled.
        /// </summary>
        public override bool MouseDown(MouseInputData mouseEventArgs, IViewport viewport)
        {
            bool handled = base.MouseDown(mouseEventArgs, viewport);
            if (handled && SelectedControlPoint == null && mouseEventArgs.Button == MouseButtons.Left)
            {
                Point2D controlPoint = ViewModel.Location;

                this.GetSnapPoint(controlPoint, viewport.SnapDistance);
                return true;
            }

            return handled;
        }

        public override bool MouseEndDrag(MouseDragData mouseEventArgs, IViewport viewport)
        {
            var location = this.GetLocation(viewport, ViewModel);
            // The item's own snap points and end points that are already connected are filtered
            // out, so the item cannot snap to itself or to a taken end.
            SnapPoint snapPoint = this.GetSnapPoint(location, viewport.SnapDistance,
                                                    snapPoints =>
                                                    SnapPointFilters.FilterOwnSnapPoints(
                                                        SnapPointFilters.FilterConnectedEndPoints(snapPoints, Target),
                                                        Target));

            if (mouseEventArgs.Button == MouseButtons.Left)
            {
                using (var transaction = Drawing.System.ActionManager.CreateTransaction())
                {
                    // The suspend action is recorded first, so it becomes the transaction's first
                    // action.
                    Drawing.System.RecordSuspendCalculationsAction();

                    //snapping
                    var movable = Target.ViewModel as IMovable;
                    if (movable != null)
                    {
                        // Snaps by moving the difference. For example, a location of (10,5) with a
                        // snap at (12,5) gives a delta of (2,0). No move is recorded when the two
                        // locations already match.
                        if (snapPoint != null && !MathUtils.Equals(snapPoint.Location, location))
                        {
                            //new system location
                            var newSystemLocation = (Point2D)snapPoint.Location;

                            //move by delta
                            var delta = new Size2D(newSystemLocation.X - location.X, newSystemLocation.Y - location.Y);
                            var moveAction = new MoveAction(movable, delta) { Mergeable = true };

                            Drawing.System.ActionManager.RecordAction(moveAction);
                        }
                    }

                    if (ViewModel.CanConnectToCommunications)
                    {
                        TryConnectViewModel(snapPoint, viewport.SnapDistance);
                    }

                    // The suspend action alone makes one action. Commit is called only if a move
                    // or a connect was also recorded, and the resume and save actions are added
                    // just before it.
                    if (transaction.ActionsCount > 1)
                    {
                        Drawing.System.RecordResumeCalculationsAction();
                        Drawing.System.RecordSaveCurrentActiveSystemAction();
                        transaction.Commit();
                    }
                }
            }

            // Snap points are cleared for every button, including when no transaction ran.
            Drawing.ClearSnapPoints();
            return base.MouseEndDrag(mouseEventArgs, viewport);
        }

        /// <summary>
        /// Clears the elevations on the end points of the snap point's owner before recording the
        /// connection. Connecting requires a free end point that both the snap point and this item
        /// accept.
        /// </summary>
        protected virtual void TryConnectViewModel(SnapPoint snapPoint, double snapDistance)
        {
            var vrfSnapPoint = snapPoint as VrfSnapPoint;

            if (vrfSnapPoint != null && vrfSnapPoint.CanConnect && vrfSnapPoint.AvailableEndPoint != null &&
                ViewModel.CanConnect(vrfSnapPoint.AvailableEndPoint))
            {
                vrfSnapPoint.Owner.ViewModel.ClearEndPointElevations();
                Drawing.System.RecordConnectAction(ViewModel, vrfSnapPoint.AvailableEndPoint);
            }
        }

        public override bool MouseDrag(MouseDragData mouseEventArgs, IViewport viewport)
        {
            if (base.MouseDrag(mouseEventArgs, viewport))
            {
                Point2D controlPoint = ViewModel.Location;
                // Unlike the end of a drag, the item's own snap points are not filtered out here.
                // Only end points that are already connected are removed.
                SnapPoint snapPoint = this.GetSnapPoint(controlPoint, viewport.SnapDistance,
                                                        snapPoints =>
                                                        SnapPointFilters.FilterConnectedEndPoints(snapPoints,
                                                                                                  Target));

                var pointHighlight = snapPoint as ObjectSnapPoint;

                if (pointHighlight != null)
                {
                    if (CanConnect(snapPoint))
                    {
                        //highlight point
                        Drawing.HighlightVisual = pointHighlight.Owner as SystemVisual;
                    }
                }

                return true;
            }

            return false;
        }


        protected TVrfItemModel ViewModel
        {
            get { return (TVrfItemModel)Target.ViewModel; }
        }

        /// <summary>
        /// Items that cannot connect to communications never accept a snap point, whatever the snap
        /// point offers.
        /// </summary>
        protected virtual bool CanConnect(SnapPoint snapPoint)
        {
            if (ViewModel.CanConnectToCommunications)
            {
                var vrfSnapPoint = snapPoint as VrfSnapPoint;
                return (vrfSnapPoint != null && vrfSnapPoint.CanConnect &&
                        ViewModel.CanConnect(vrfSnapPoint.AvailableEndPoint));
            }
            return false;
        }

        /// <summary>
        /// Provides the location that is snapped at the end of a drag. By default this is the view
        /// model's Location, and subclasses may supply another point.
        /// </summary>
        protected virtual Point2D GetLocation(IViewport viewport, TVrfItemModel viewModel)
        {
            return viewModel.Location;
        }
    }
}
