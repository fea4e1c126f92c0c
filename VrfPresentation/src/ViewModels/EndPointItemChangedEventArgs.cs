/*
 * Event data naming the end point whose item changed and the item involved: the newly set item on
 * connect, or the previous item on disconnect.
 */
using System;

namespace Vrf.Presentation.ViewModels {
	public sealed class EndPointItemChangedEventArgs : EventArgs {
		private readonly IEndPoint<ICommunicationViewModel, IItemViewModel> _endPoint;
		private readonly IItemViewModel _item;

		public EndPointItemChangedEventArgs(IEndPoint<ICommunicationViewModel, IItemViewModel> endPoint, IItemViewModel item) {
			_endPoint = endPoint;
			_item = item;
		}
		
		public IEndPoint<ICommunicationViewModel, IItemViewModel> EndPoint {
			get {
				return _endPoint;
			}
		}
		
		public IItemViewModel Item {
			get {
				return _item;
			}
		}
	}
}
