/*
 * Connects an item view model to a communication end point as an undoable action. The constructor
 * checks that both are given, that the item already belongs to a system and that it accepts the
 * end point's communication, so a bad connection fails before anything changes.
 */
namespace Vrf.Presentation.Actions
{
    using System;

    using Vrf.Actions;
    using Vrf.Presentation.ViewModels;
    using Vrf.Presentation.ViewModels.Mounting;

    internal sealed class ConnectAction : ActionBase
    {

        public ConnectAction(ItemViewModelBase vrfItem, IEndPoint<ICommunicationViewModel, IItemViewModel> endPoint)
        {
            if (vrfItem == null)
            {
                throw new ArgumentNullException("vrfItem");
            }

            if (endPoint == null)
            {
                throw new ArgumentNullException("endPoint");
            }

            if (vrfItem.System == null)
            {
                throw new InvalidOperationException("Item must be added to system before connecting");
            }

            if (!vrfItem.CanConnect(endPoint.Communication))
            {
                throw new InvalidOperationException("Can not connect to communication");
            }

            VrfItem = vrfItem;
            EndPoint = endPoint;
        }

        private ItemViewModelBase VrfItem { get; set; }

        private IEndPoint<ICommunicationViewModel, IItemViewModel> EndPoint { get; set; }

        protected override void DoCore()
        {
            // Only a CommunicationPointViewModel has its elevation reset to zero before
            // connecting; other point types are connected as they are.
            if (EndPoint.CommunicationPoint is CommunicationPointViewModel)
            {
                (EndPoint.CommunicationPoint as CommunicationPointViewModel).Elevation = 0;
            }

            VrfItem.Connect(EndPoint);
        }

        protected override void UndoCore()
        {
            // Undo disconnects first and then resets the elevation to zero again, not to the value
            // it had before the connect.
            VrfItem.Disconnect(EndPoint);

            if (EndPoint.CommunicationPoint is CommunicationPointViewModel)
            {
                (EndPoint.CommunicationPoint as CommunicationPointViewModel).Elevation = 0;
            }
        }
    }
}
