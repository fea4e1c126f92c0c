/*
 * Removes a communication from a principle-scheme system as an undoable step, first detaching it
 * from the items at both of its ends. The items found at each end are stored at Do time. Undo
 * re-adds the communication through the base action and then reconnects those same items.
 */
using Vrf.Presentation.ViewModels.Principle;
namespace Vrf.Presentation.Actions.Principle
{
    internal sealed class RemoveCommunicationViewModelAction : RemoveViewModelAction
	{
		private ItemViewModel _startPointConnectedItem;
		private ItemViewModel _endPointConnectedItem;
        public RemoveCommunicationViewModelAction(SystemViewModel system, CommunicationViewModel vrfCommunicationElementViewModel)
            : base(system, system, vrfCommunicationElementViewModel)
		{
		}
        protected override void InternalDo()
		{
			// These are read before disconnecting. Either may be null when that end is free, and a
			// null end is skipped in both directions.
			_startPointConnectedItem = ElementViewModel.EndPoint1.Item;
            _endPointConnectedItem = ElementViewModel.EndPoint2.Item;
			if (_startPointConnectedItem != null)
			{
				_startPointConnectedItem.Disconnect(ElementViewModel.EndPoint1);
			}
			if (_endPointConnectedItem != null)
			{
				_endPointConnectedItem.Disconnect(ElementViewModel.EndPoint2);
			}
			base.InternalDo();
        }

        protected override void InternalUndo()
        {
            // The communication is added back before the items reconnect to its endpoints, the
            // reverse of Do's order.
            base.InternalUndo();

            if (_startPointConnectedItem != null)
            {
                _startPointConnectedItem.Connect(ElementViewModel.EndPoint1);
            }
            if (_endPointConnectedItem != null)
            {
                _endPointConnectedItem.Connect(ElementViewModel.EndPoint2);
            }
        }

		CommunicationViewModel ElementViewModel
		{
            get { return (CommunicationViewModel)base.ElementViewModel; }
		}
	}
}
