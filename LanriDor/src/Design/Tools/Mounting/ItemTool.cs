/*
 * Moves a mounted item visual by dragging with the left mouse button, snapping it to nearby
 * points, and on release records the move, any room change and any communication connection as one
 * undoable transaction. The first drag event stores the start location and the cursor-to-item
 * offset. Later drag events move the item by that offset and highlight a snap owner it can connect
 * to. Cancelling restores the stored start. Each handler lets the base tool act first and does its
 * own work only when the base did not handle the event.
 */
using System.Linq;
using Vrf.Actions;
using Vrf.Actions.Input;
using Vrf.Design;
using Vrf.Design.Snaps;
using Vrf.Presentation;
using IMovable = Vrf.Presentation.IMovable;
using Vrf.Presentation.ViewModels;
using Vrf.Presentation.ViewModels.Mounting;
using LanriDor.Design.Visuals;
using LanriDor.Design.Visuals.Mounting;
using Point2D = Vrf.Point2D;
using Size2D = Vrf.Size2D;
using IViewport = Vrf.IViewport;
using Rectangle = Vrf.Rectangle;

namespace LanriDor.Design.Tools.Mounting
{
    internal class ItemTool<TItem, TItemModel> : VrfTool<TItem> where TItem : SystemVisual
                                                               where TItemModel : ItemViewModel
    {
        /// <summary>
        /// Location before the drag began. It is restored on cancel and recorded as the origin of
        /// the move.
        /// </summary>
        private Point2D _startLocation;
        /// <summary>
        /// Keeps the item's grip point under the cursor. For example, an item at (10,10) pressed at
        /// (12,15) gives (-2,-5), so a cursor at (20,20) puts the item at (18,15).
        /// </summary>
        private Size2D _offset;

        public ItemTool(VrfDrawing drawing, TItem target) : base(drawing, target)
        {
        }

        internal new MountingDrawing Drawing => (MountingDrawing)base.Drawing;

        public override bool MouseDrag(MouseDragData mouseEventArgs, IViewport viewport)
        {
            var result=base.MouseDrag(mouseEventArgs, viewport);
            if (!result && mouseEventArgs.Button == System.Windows.Forms.MouseButtons.Left)
            {
                if (mouseEventArgs.InitialDrag)
                {
                    _startLocation = ViewModel.Location;
                    _offset=new Size2D(ViewModel.Location.X-mouseEventArgs.InitialLocation.X,ViewModel.Location.Y-mouseEventArgs.InitialLocation.Y);
                    var location=ViewModel.Location;
                    // Runs the snap search on the untouched location with no filter; its result is
                    // not used here.
                    GetSnapPoint(location, viewport.SnapDistance, null, true);
                    return true;
                }
                var snap = GetSnapPoint(ViewModel.Location, viewport.SnapDistance, (snapPoints) =>
                   {
                       snapPoints = SnapPointFilters.FilterConnectedEndPoints(snapPoints, Target);
                       return snapPoints;
                   }, false);
                // The highlight is set only for an object snap the item can connect to; this
                // method never clears it.
                if (snap is ObjectSnapPoint objectSnap && CanConnect(snap))
                {
                    Drawing.HighlightVisual = objectSnap.Owner as SystemVisual;
                }
                // While dragging, the item follows the cursor plus the offset, not the snap
                // location; snapping is applied only on release.
                ViewModel.Location = Vrf.MathExtensions.Add(mouseEventArgs.Location, _offset);
                Drawing.Refresh();
                return true;
            }
            return result;

        }

        public override bool MouseEndDrag(MouseDragData mouseEventArgs, IViewport viewport)
        {
			var result = base.MouseEndDrag(mouseEventArgs, viewport);
			if (!result && mouseEventArgs.Button == System.Windows.Forms.MouseButtons.Left)
			{

                // On release, the target's own snap points are also dropped from the candidates.
                var snap = GetSnapPoint(ViewModel.Location, viewport.SnapDistance, (snapPoints) =>
                {
                    snapPoints = SnapPointFilters.FilterConnectedEndPoints(snapPoints, Target);
                    snapPoints=SnapPointFilters.FilterOwnSnapPoints(snapPoints, Target);
                    return snapPoints;
                }, false);

                using (var t = Drawing.System.ActionManager.CreateTransaction())
				{
                    // Recorded first so that the resume recorded before commit pairs with it
                    // inside the same transaction.
                    Drawing.System.RecordSuspendCalculationsAction();
                    if (Target.ViewModel is IMovable item)
                    {
                        // The destination is the snap location if one was found, otherwise the
                        // cursor plus the offset.
                        Drawing.System.RecordMoveItemAction((ItemViewModel)Target.ViewModel,_startLocation, snap?.Location?? Vrf.MathExtensions.Add(mouseEventArgs.Location, _offset));
                        
                        // Picks the room whose bounding box overlaps the item's box with the
                        // largest area. Overlaps of 20 and 35 pick 35; no overlap gives null.
                        var room = Drawing.RoomsLayer.Visuals.Where(r => r.BoundingBox.IntersectsWith(Target.BoundingBox)).Select(r => new { room = r, square = Rectangle.Intersect(r.BoundingBox, Target.BoundingBox).Width * Rectangle.Intersect(r.BoundingBox, Target.BoundingBox).Height }).OrderByDescending(r => r.square).FirstOrDefault();
                        if (room != null)
                        {
                            if (Target.ViewModel is IndoorViewModel indoor && indoor.Room != ((RoomPlan)room.room).ViewModel.Model)
                            {
                                Drawing.System.RecordSetPropertyAction(indoor, nameof(indoor.Room), ((RoomPlan)room.room).ViewModel.Model);
                            }
                        }
                        else
                        {
                            // The room is cleared only when the current room belongs to a plan on
                            // this layer, so a room held by some other model is kept.
                            if (Target.ViewModel is IndoorViewModel indoor1 && indoor1.Room != null && Drawing.RoomsLayer.Visuals.OfType<RoomPlan>().Any(r=>r.ViewModel.Model==indoor1.Room))
                            {
                                Drawing.System.RecordSetPropertyAction(indoor1, nameof(indoor1.Room), null);
                            }
                        }
                        
                    }

                    if (ViewModel.CanConnectToCommunications)
                    {
                        if (snap is VrfSnapPoint vrfSnap && vrfSnap.CanConnect && ViewModel.CanConnect(vrfSnap.AvailableEndPoint))
                        {
                            
                            // Clears the owner's end point elevations directly; the shown code
                            // does not record this as an action.
                            vrfSnap.Owner.ViewModel.ClearEndPointElevations();
                            Drawing.System.RecordConnectAction(ViewModel, vrfSnap.AvailableEndPoint);
                            Drawing.System.GroupManager.RecordActions();

                        }
                    }
                    
                    // The suspend action alone counts as one, so a release that recorded nothing
                    // else is never committed.
                    if (t.ActionsCount > 1)
                    {
                        Drawing.System.RecordResumeCalculationsAction();
                        Drawing.System.RecordSaveCurrentActiveSystemAction();
                        t.Commit();
                    }
                }
            }
			// Runs for every button, whether or not the release was handled.
			Drawing.ClearSnapPoints();
			return result;
        }

        public override bool MouseDragCanceled(System.Windows.Forms.MouseButtons mouseButton)
        {
            if (mouseButton == System.Windows.Forms.MouseButtons.Left)
            {
                ViewModel.Location = _startLocation;
                Drawing.HighlightVisual = null;
                base.MouseDragCanceled(mouseButton);
                return true;
            }
            return base.MouseDragCanceled(mouseButton);
        }

        /// <summary>
        /// Hides the base property with a typed cast; it throws if the target's view model is not a
        /// TItemModel.
        /// </summary>
        protected new TItemModel ViewModel => (TItemModel)Target.ViewModel;

        /// <summary>
        /// Only the drag highlight calls this. The release path repeats the same test inline, so an
        /// override changes highlighting only.
        /// </summary>
        protected virtual bool CanConnect(SnapPoint snapPoint)
        {
            if (ViewModel.CanConnectToCommunications)
            {
                return snapPoint is VrfSnapPoint vrfSnap && vrfSnap.CanConnect && ViewModel.CanConnect(vrfSnap.AvailableEndPoint);
            }
            return false;
        }
    }
}
