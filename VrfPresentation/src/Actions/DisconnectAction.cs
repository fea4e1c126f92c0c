/*
 * Undoable action that detaches one communication endpoint from an item and reattaches the same
 * endpoint on undo.
 */
using Vrf.Presentation.ViewModels;
using Vrf.Presentation.ViewModels.Mounting;

namespace Vrf.Presentation.Actions
{
    using Vrf.Actions;

    internal sealed class DisconnectAction : ActionBase
    {
        public DisconnectAction(ItemViewModelBase vrfItem, IEndPoint<ICommunicationViewModel, IItemViewModel> endPoint)
        {
            VrfItem = vrfItem;
            EndPoint = endPoint;
        }

        protected override void DoCore()
        {
            // Only a CommunicationPointViewModel carries an elevation; any other kind of
            // communication point is disconnected without that change.
            if (EndPoint.CommunicationPoint is CommunicationPointViewModel)
            {
                ((CommunicationPointViewModel)EndPoint.CommunicationPoint).Elevation = 0;
            }
            VrfItem.Disconnect(EndPoint);
        }

        protected override void UndoCore()
        {
            VrfItem.Connect(EndPoint);
            if (EndPoint.CommunicationPoint is CommunicationPointViewModel)
            {
                ((CommunicationPointViewModel)EndPoint.CommunicationPoint).Elevation = 0;
            }
        }

        /// <summary>
        /// The item and endpoint are held for the action's lifetime, so undo reconnects the same
        /// endpoint instance to the same item.
        /// </summary>
        private ItemViewModelBase VrfItem { get; set; }
        private IEndPoint<ICommunicationViewModel, IItemViewModel> EndPoint { get; set; }
    }

}
