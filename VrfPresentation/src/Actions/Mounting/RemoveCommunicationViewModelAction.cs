/*
 * Removes a communication view model so that its connections and break point ids can be restored.
 * The constructor collects the ids of the element's break points. Doing the action records the
 * items on both end points, disconnects them and releases those ids before the base removal runs.
 * Undoing runs the base undo first, then reconnects the recorded items and locks the ids again.
 */
using System.Collections.Generic;
using System.Linq;
using Vrf.Presentation.ViewModels;
using Vrf.Presentation.ViewModels.Mounting;

namespace Vrf.Presentation.Actions.Mounting
{
	internal sealed class RemoveCommunicationViewModelAction : RemoveViewModelAction
	{
		private ItemViewModel _startPointConnectedItem;
		private ItemViewModel _endPointConnectedItem;
		private readonly List<string> _usedBreakIds = new List<string>();

		public RemoveCommunicationViewModelAction(SystemViewModel system, IViewModelContainer viewModelContainer,
			                                      CommunicationViewModel vrfCommunicationElementViewModel) : base(system, viewModelContainer, vrfCommunicationElementViewModel)
		{
			foreach (var breakPoint in ElementViewModel.Points.OfType<BreakPointViewModel>())
				_usedBreakIds.Add(breakPoint.Id);
		}

		private CommunicationViewModel ElementViewModel => (CommunicationViewModel) base.ElementViewModel;
		private SystemViewModel SystemViewModel => (SystemViewModel) base.SystemViewModel;

		protected override void InternalDo()
		{
			// The items are read at do time, not at construction; a null item means that end is
			// free, and it is skipped by the conditional calls below.
			_startPointConnectedItem = ElementViewModel.EndPoint1.Item;
			_endPointConnectedItem = ElementViewModel.EndPoint2.Item;

			_startPointConnectedItem?.Disconnect(ElementViewModel.EndPoint1);
			_endPointConnectedItem?.Disconnect(ElementViewModel.EndPoint2);

			foreach (var breakId in _usedBreakIds)
				SystemViewModel.ReleaseId(typeof(BreakPointViewModel), breakId);
			base.InternalDo();
		}

		protected override void InternalUndo()
		{
			// This mirrors InternalDo in reverse: there, disconnection happens before the base
			// call, so here the base call comes before reconnection.
			base.InternalUndo();
			_startPointConnectedItem?.Connect(ElementViewModel.EndPoint1);
			_endPointConnectedItem?.Connect(ElementViewModel.EndPoint2);

			foreach (var breakId in _usedBreakIds)
				SystemViewModel.LockId(typeof(BreakPointViewModel), breakId);
		}
	}
}
