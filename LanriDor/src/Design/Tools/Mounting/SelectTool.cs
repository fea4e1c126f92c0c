/*
 * Selects mounting items and drags the whole selection, moving it live and then recording the net
 * move in one transaction. MouseDown stores the cursor and the grab offset from the selected item,
 * and each drag step moves the selection so that item stays at that offset from the cursor. At
 * drag end the selection is recorded as moving from its place before the drag to the snap point or
 * cursor. A cancelled drag moves it back by the cursor travel. Selected communications move whole,
 * their end items follow once each, and communication connectors convert between the system part's
 * local coordinates and world coordinates.
 */
using System.Collections.Generic;
using System.Linq;
using Vrf;
using Vrf.Actions;
using Vrf.Actions.Input;
using Vrf.Design;
using Vrf.Design.Snaps;
using Vrf.Presentation;
using IMovable = Vrf.Presentation.IMovable;
using Vrf.Presentation.ViewModels;
using Vrf.Presentation.ViewModels.Mounting;

namespace LanriDor.Design.Tools.Mounting
{
    public sealed class SelectTool : SelectToolBase
    {
        /// <summary>
        /// Cursor at press and at the last drag step; their difference is how far the selection has
        /// been moved live.
        /// </summary>
        private Point2D _startLocation;
        private Point2D _endLocation;
        /// <summary>
        /// Grab offset from the cursor at press to the selected item's world location: item at
        /// (100,50) and press at (90,40) give (10,10).
        /// </summary>
        private Size2D _offset;

        /// <summary>
        /// Items already handled in the current pass, so an item that ends several communications,
        /// or is also selected itself, is moved or recorded only once.
        /// </summary>
        private readonly IList<ItemViewModel> _movedItems = new List<ItemViewModel>();

        public SelectTool(Drawing drawing)
            : base(drawing)
        {
        }

        internal MountingDrawing Drawing => (MountingDrawing) base.Drawing;

        public override bool MouseDown(MouseInputData mouseArgs, IViewport viewport)
        {
            var result = base.MouseDown(mouseArgs, viewport);
            _startLocation = mouseArgs.Location;
            _endLocation = mouseArgs.Location;

            if (SelectedVisual != null)
            {
                var movable = SelectedVisual.ViewModel as IMovable;
                if (movable != null)
                {
                    _startLocation = mouseArgs.Location;
                    // Communication connectors keep Location in the system part's local
                    // coordinates, so it is converted to world to match the cursor.
                    var p1 = movable is CommunicationConnectorViewModel
                        ? Drawing.SystemPart.ToWorld(movable.Location)
                        : movable.Location;
                    _offset = new Size2D(p1.X - mouseArgs.Location.X, p1.Y - mouseArgs.Location.Y);
                }

                // Any selected visual claims the press, movable or not.
                result = true;
            }

            return result;
        }

        public override bool MouseDrag(MouseDragData mouseArgs, IViewport viewport)
        {
            if (!base.MouseDrag(mouseArgs, viewport)) return false;

            if (SelectedVisual != null)
            {
                var movable = SelectedVisual.ViewModel as IMovable;
                if (movable != null)
                {
                    _endLocation = mouseArgs.Location;
                    var p = movable is CommunicationConnectorViewModel
                        ? Drawing.SystemPart.ToWorld(movable.Location)
                        : movable.Location;
                    // Step that puts the selected item at cursor plus grab offset: item at
                    // (100,50), grab offset (10,10) and cursor (95,42) give (5,2), taking the item
                    // to (105,52).
                    var offset = new Size2D(_endLocation.X - p.X + _offset.Width,
                        _endLocation.Y - p.Y + _offset.Height);
                    Move(offset);
                    Drawing.Refresh();
                }

                return true;
            }

            return false;
        }

        public override bool MouseEndDrag(MouseDragData mouseArgs, IViewport viewport)
        {
            if (!base.MouseEndDrag(mouseArgs, viewport) || SelectedVisual == null) return false;

            using (var transaction = Drawing.System.ActionManager.CreateTransaction())
            {
                // Calculations stay suspended for the whole recorded move and are resumed before
                // saving, even when the selection is not movable.
                Drawing.System.RecordSuspendCalculationsAction();

                var movable = SelectedVisual.ViewModel as IMovable;
                if (movable != null)
                {
                    _endLocation = mouseArgs.Location;

                    // snap logic

                    SnapPoint snapPoint = null;
                    // Communications do not snap; other items look for a snap point within the
                    // viewport's snap distance, filtered by
                    // SnapPointFilters.FilterConnectedEndPoints for the selected visual.
                    if (!(SelectedVisual.ViewModel is ICommunicationViewModel))
                    {
                        snapPoint = GetSnapPoint(_endLocation, viewport.SnapDistance,
                            snapPoints =>
                                SnapPointFilters.FilterConnectedEndPoints(snapPoints, SelectedVisual));
                    }


                    var p = movable is CommunicationConnectorViewModel
                        ? Drawing.SystemPart.ToWorld(movable.Location)
                        : movable.Location;
                    // A snap point places the item exactly on it; otherwise the same grab-offset
                    // step as the drag is used. Either way this is the remaining step from the
                    // live position.
                    var offset = snapPoint != null
                        ? new Size2D(snapPoint.Location.X - p.X, snapPoint.Location.Y - p.Y)
                        : new Size2D(_endLocation.X - p.X + _offset.Width, _endLocation.Y - p.Y + _offset.Height);

                    RecordMove(offset);
                    Drawing.Refresh();
                }

                Drawing.System.RecordResumeCalculationsAction();
                Drawing.System.RecordSaveCurrentActiveSystemAction();
                transaction.Commit();
            }

            return true;
        }

        public override bool MouseDragCanceled(System.Windows.Forms.MouseButtons mouseButton)
        {
            base.MouseDragCanceled(mouseButton);

            // The live steps add up to end minus start, so moving by its negation restores the
            // selection: start (90,40) and end (95,42) move it by (-5,-2).
            var distance = (_endLocation - _startLocation);
            var offset = new Size2D(-distance.X, -distance.Y);
            Move(offset);
            Drawing.Refresh();

            return true;
        }

        private void Move(Size2D offset)
        {
            // Cleared on every call, since each drag step moves every selected item again.
            _movedItems.Clear();

            foreach (var communication in ViewModels.OfType<CommunicationViewModel>())
            {
                communication.Move(offset);

                MoveEndPointItem(communication.EndPoint1, offset);
                MoveEndPointItem(communication.EndPoint2, offset);
            }

            foreach (var item in ViewModels.OfType<ItemViewModel>().Where(item => !_movedItems.Contains(item)))
            {
                if (item is CommunicationConnectorViewModel)
                {
                    // The offset is in world units, so a connector is moved in world space and
                    // stored back in local coordinates.
                    var p = Drawing.SystemPart.ToWorld(item.Location) + offset;
                    item.Location = Drawing.SystemPart.ToLocal(p);
                }
                else
                {
                    item.Move(offset);
                }

                // Also drags the ends of attached communications that are outside the selection.
                item.MoveConnections(offset, GetPointsForMove(item));
            }
        }

        private void MoveEndPointItem(IEndPoint<CommunicationViewModel, ItemViewModel> endPoint, Size2D offset)
        {
            if (endPoint.Item == null) return;

            var item = endPoint.Item;
            if (!_movedItems.Contains(item))
            {
                if (item is CommunicationConnectorViewModel)
                {
                    // A connector is put on its communication point, which has already moved with
                    // the communication, instead of being shifted by the offset.
                    item.Location = Drawing.SystemPart.ToLocal(((CommunicationPointViewModel)endPoint.CommunicationPoint).Location);
                }
                else
                {
                    item.Move(offset);
                }

                item.MoveConnections(offset, GetPointsForMove(item));
                _movedItems.Add(item);
            }
        }

        private void RecordMove(Size2D offset)
        {
            _movedItems.Clear();

            // Net live displacement, used to rebuild each location before the drag from the
            // current one.
            var distance = (_endLocation - _startLocation);

            foreach (var communication in ViewModels.OfType<CommunicationViewModel>())
            {
                var distance0 = communication.Location - distance;
                // From is the location before the drag, to is the current location plus the final
                // step: live at (105,52) after (5,2) with snap step (5,-2) records (100,50) to
                // (110,50).
                Drawing.System.RecordMoveAction(communication, distance0, communication.Location + offset);

                RecordMoveEndPointItem(communication.EndPoint1, offset, distance);
                RecordMoveEndPointItem(communication.EndPoint2, offset, distance);
            }

            foreach (var item in ViewModels.OfType<ItemViewModel>().Where(item => !_movedItems.Contains(item)))
            {
                var points = GetPointsForMove(item);

                if (item is CommunicationConnectorViewModel)
                {
                    var p1 = Drawing.SystemPart.ToWorld(item.Location);
                    var p2 = (p1 - distance);
                    var p3 = p1 + offset;

                    Drawing.System.RecordMoveItemAction(item, Drawing.SystemPart.ToLocal(p2),
                        Drawing.SystemPart.ToLocal(p3), points);
                }
                else
                {
                    var p = item.Location - distance;
                    Drawing.System.RecordMoveItemAction(item, p, item.Location + offset, points);
                }
            }
        }

        private void RecordMoveEndPointItem(IEndPoint<CommunicationViewModel, ItemViewModel> endPoint, Size2D offset,
            Vector2D distance)
        {
            if (endPoint.Item == null) return;

            var item = endPoint.Item;
            if (!_movedItems.Contains(item))
            {
                var points = GetPointsForMove(item);
                if (item is CommunicationConnectorViewModel)
                {
                    var p1 = Drawing.SystemPart.ToWorld(item.Location) - distance;
                    // A connector's recorded target is its communication point's current location,
                    // converted to local coordinates.
                    var p2 = ((CommunicationPointViewModel)endPoint.CommunicationPoint).Location;
                    Drawing.System.RecordMoveItemAction(item, Drawing.SystemPart.ToLocal(p1),
                        Drawing.SystemPart.ToLocal(p2), points);
                }
                else
                {
                    var p1 = item.Location - distance;
                    Drawing.System.RecordMoveItemAction(item, p1, item.Location + offset, points);
                }

                _movedItems.Add(item);
            }
        }

        private IEnumerable<CommunicationPointViewModel> GetPointsForMove(ItemViewModel item)
        {
            var viewModels = ViewModels.ToList();
            // Passes only ends whose communication is not itself selected, since selected
            // communications move whole; the query is deferred and checks the list taken above.
            return (from endPoint in item.GetEndPoints<CommunicationViewModel>()
                where !viewModels.Contains(endPoint.Communication)
                select endPoint.CommunicationPoint).OfType<CommunicationPointViewModel>();
        }
    }
}
