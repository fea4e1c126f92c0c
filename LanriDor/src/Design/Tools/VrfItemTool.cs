/*
 * Drives mouse and keyboard editing of one VRF item on a drawing. A press queries snap points near
 * the target. Each move finds the nearest snap point and highlights its owner when the target
 * could connect there. A release snaps the item, connects it and records the result as one
 * undoable transaction. Delete removes the item's model when the item allows it, and every handler
 * runs the base Tool handler first.
 */
namespace LanriDor.Design.Tools
{
    using System;
    using System.Collections.Generic;
    using System.Windows.Forms;
    using Vrf;
    using Vrf.Actions;
    using Vrf.Core;
    using Vrf.Design;
    using Vrf.Design.Actions;
    using static Vrf.Design.Drawing;
    using Vrf.Design.Snaps;
    using LanriDor.Design.Visuals;

    /// <summary>
    /// Generic over the item and its model so Target.Model is typed as TVrfItemModel, letting
    /// KeyDown call Remove and the connection checks call CanConnect without casts.
    /// </summary>
    internal class VrfItemTool<TVrfItem, TVrfItemModel> : Tool<TVrfItem>
        where TVrfItem : VrfItem<TVrfItemModel>, IVrfItem<TVrfItemModel>
        where TVrfItemModel : IVrfItemModel
    {
        public VrfItemTool(VrfDrawing drawing, Layer layer)
            : base(drawing, layer)
        {
        }

        /// <summary>
        /// Narrows the base drawing to VrfDrawing, the type the constructor accepts, for access to
        /// ActionManager, System, snap points and highlighting.
        /// </summary>
        protected VrfDrawing Drawing
        {
            get
            {
                return (VrfDrawing)base.Drawing;
            }
        }

        #region Public methods

        public override bool MouseDown(MouseArgs mouseEventArgs, IViewport viewport)
        {
            bool ret = base.MouseDown(mouseEventArgs, viewport);

            // The snap lookup runs only when the base handled the press, no control point was
            // picked and the right button is not down; excludeSelected leaves selected items out
            // of the query, and the returned point is not used here.
            if (ret)
            {
                if (object.ReferenceEquals(null, this.SelectedControlPoint))
                {
                    if ((mouseEventArgs.Button & MouseButtons.Right) == 0)
                    {
                        Point2D location = this.Target.Location;
                        bool excludeSelected = true;

                        this.GetSnapPoint(location, viewport.SnapDistance, null, excludeSelected);
                    }
                }
            }

            return ret;
        }

        public override bool MouseUp(MouseArgs mouseEventArgs, IViewport viewport)
        {
            // Captures the target position before any snap move, because it is both the search
            // origin and the base for the move offset.
            Point2D oldLocation = this.Target.Location;

            // On release, the candidates leave out end points already connected to the target and
            // also the target's own snap points, which is a stricter filter than the one MouseMove
            // uses.
            SnapPoint snapPoint = this.GetSnapPoint(
                oldLocation,
                viewport.SnapDistance,
                delegate(IEnumerable<ObjectSnapPoint> snapPoints)
                {
                    var ret = SnapPointFilters.FilterConnectedEndPoints(snapPoints, this.Target);

                    return SnapPointFilters.FilterOwnSnapPoints(ret, this.Target);
                });

            // A right-button release skips snapping and connecting, but it still clears snap
            // points and reaches the base handler.
            if ((mouseEventArgs.Button & MouseButtons.Right) == 0)
            {
                /* Need to split this action in multiple actions so that it can be undone correctly
                * in the case when it is connected to something.
                */
                using (ActionManager.Transaction transaction = this.Target.System.ActionManager.CreateTransaction())
                {
                    // Suspend is recorded first so the move and connect below run without
                    // recalculation; the matching resume is recorded only when something else was
                    // added.
                    this.Target.System.RecordSuspendCalculationsAction();

                    IMovable movable = this.Target as IMovable;

                    if (movable != null)
                    {
                        if (snapPoint != null)
                        {
                            // Moves by the offset from the old location to the snap point: old
                            // (10, 5) and snap (12, 8) give a move of (2, 3), and an equal
                            // location records no move.
                            if (!MathUtils.Equals(snapPoint.Location, oldLocation))
                            {
                                Point2D newLocation = snapPoint.Location;
                                Size2D moveDiff = new Size2D(
                                    newLocation.X - oldLocation.X,
                                    newLocation.Y - oldLocation.Y);

                                MoveAction moveAction = new MoveAction(this.Drawing, movable, moveDiff);
                                moveAction.Mergeable = true;

                                this.Drawing.ActionManager.RecordAction(moveAction);
                            }
                        }
                    }

                    // Repeats the CanConnect checks inline because the concrete VrfSnapPoint is
                    // needed for its Owner and AvailableConnection.
                    if (this.Target.CanConnectToCommunications)
                    {
                        VrfSnapPoint vrfSnapPoint = snapPoint as VrfSnapPoint;

                        if (vrfSnapPoint != null && vrfSnapPoint.CanConnect)
                        {
                            if (this.Target.Model.CanConnect(vrfSnapPoint.AvailableConnection))
                            {
                                // When item is either connected or disconnected endPoints Elevations are cleared
                                vrfSnapPoint.Owner.Model.ClearEndPointElevations();

                                this.Drawing.System.RecordConnectAction(this.Target.Model, vrfSnapPoint.AvailableConnection);
                            }
                        }
                    }

                    // A count of one means only the suspend action from above is in the
                    // transaction, so neither a move nor a connect happened and rolling back
                    // leaves no empty undo step; otherwise resume is recorded before commit, so
                    // suspend and resume stay paired in one transaction.
                    if (this.Target.System.ActionManager.ActiveTransaction != null)
                    {
                        if (this.Target.System.ActionManager.ActiveTransaction.ActionsCount == 1)
                        {
                            //nothing changed, remove
                            this.Target.System.ActionManager.ActiveTransaction.Rollback();
                        }
                        else
                        {
                            this.Drawing.System.RecordResumeCalculationsAction();
                            this.Target.System.ActionManager.ActiveTransaction.Commit();
                        }
                    }
                }
            }

            // Snap markers are cleared after every release, including right-button releases and
            // releases that changed nothing.
            this.Drawing.ClearSnapPoints();

            return base.MouseUp(mouseEventArgs, viewport);
        }

        public override bool MouseMove(MouseArgs mouseEventArgs, IViewport viewport)
        {
            bool ret = base.MouseMove(mouseEventArgs, viewport);

            if (ret)
            {
                Point2D location = this.Target.Location;

                SnapPoint snapPoint = this.GetSnapPoint(
                    location,
                    viewport.SnapDistance,
                    this.FilterSnapPoints);

                ObjectSnapPoint objSnapPoint = snapPoint as ObjectSnapPoint;

                // Only a snap point that is an ObjectSnapPoint and also passes CanConnect gets its
                // owner highlighted.
                if (objSnapPoint != null && this.CanConnect(
                        snapPoint))
                {
                    this.Drawing.HighlightVisual = objSnapPoint.Owner;
                }
            }

            return ret;
        }

        public override bool KeyDown(KeyEventArgs keyEventArgs, IViewport viewport)
        {
            base.KeyDown(keyEventArgs, viewport);

            // The base result is ignored, and true is returned only after a removable, selected
            // item's model removes itself on Delete; every other key returns false.
            if (this.Target.CanBeRomovedByUser)
            {
                if (this.Target.Selected && keyEventArgs.KeyCode == Keys.Delete)
                {
                    TVrfItemModel model = this.Target.Model;

                    model.Remove();

                    return true;
                }
            }

            return false;
        }
        #endregion

        #region Protected methods

        /// <summary>
        /// Returns true only when the target may connect to communications, the snap point is a
        /// VrfSnapPoint offering a connection, and the model accepts that connection; an override
        /// changes only MouseMove highlighting, since MouseUp repeats these checks itself.
        /// </summary>
        protected virtual bool CanConnect(SnapPoint snapPoint)
        {
            if (this.Target.CanConnectToCommunications)
            {
                VrfSnapPoint vrfSnapPoint = snapPoint as VrfSnapPoint;

                if (vrfSnapPoint != null && vrfSnapPoint.CanConnect)
                {
                    return this.Target.Model.CanConnect(vrfSnapPoint.AvailableConnection);
                }
                else
                {
                    return false;
                }

            }
            else
            {
                return false;
            }
        }
        #endregion

        /// <summary>
        /// Used by MouseMove; unlike the release filter, it keeps the target's own snap points.
        /// </summary>
        private IEnumerable<ObjectSnapPoint> FilterSnapPoints(IEnumerable<ObjectSnapPoint> snapPoints)
        {
            return SnapPointFilters.FilterConnectedEndPoints(snapPoints, this.Target);
        }
    }
}
