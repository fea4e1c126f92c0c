/*
 * Base view model for an item that communications attach to. It maps each attached end point to
 * its communication, and Connect and Disconnect keep that map, the end point's Item and the
 * model's connection in step before raising this item's Connected or Disconnected event. Setting
 * the end point's Item also makes the communication raise its own event. Validate removes the item
 * when its model connections or its validity check fail.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using Vrf.Core;

namespace Vrf.Presentation.ViewModels {
	public abstract class ItemViewModelBase : SystemElementViewModel, IItemViewModel, INotifyPropertyChanged {
		private readonly Dictionary<IEndPoint<ICommunicationViewModel, IItemViewModel>, ICommunicationViewModel> _endPoints;

		protected ItemViewModelBase(VrfItemModel model)
			: base(model) {
			_endPoints = new Dictionary<IEndPoint<ICommunicationViewModel, IItemViewModel>, ICommunicationViewModel>();
		}

		public event EventHandler Connected;
		public event EventHandler Disconnected;

		/// <summary>
		/// False when the owning System reports SplitSystem.
		/// </summary>
		public virtual bool CanBeRemovedByUser {
			get {
				return !this.System.SplitSystem;
			}
		}

		public override void Validate() {
			if (!Model.ConnectionsAreValid() || !IsValid()) {
				Remove();
			}
		}

		public abstract bool CanConnect(ICommunicationViewModel communicationViewModel);

		public virtual bool CanConnectToCommunications {
			get {
				return true;
			}
		}
		
		public virtual void Connect(IEndPoint<ICommunicationViewModel, IItemViewModel> endPoint) {
			if (endPoint == null) {
				throw new ArgumentNullException("endPoint");
			}

			// Dictionary.Add throws ArgumentException for an end point already attached, so a
			// second connect fails before the Item or the model is touched.
			EndPoints.Add(endPoint, endPoint.Communication);
			((ISetEndPoint) endPoint).Item = this;
			
			Model.Connect(endPoint.Connection);

			OnConnected();
		}

		public void ConnectAll(IEnumerable<IEndPoint<CommunicationViewModelBase, ItemViewModelBase>> endPoints) {
			foreach (var endPoint in endPoints) {
				Connect(endPoint);
			}
		}

		public virtual void Disconnect(IEndPoint<ICommunicationViewModel, IItemViewModel> endPoint) {
			if (endPoint == null) {
				throw new ArgumentNullException("endPoint");
			}

			// Only an attached end point is detached; an unknown one is ignored without touching
			// the model or raising events.
			if (EndPoints.Remove(endPoint)) {
				Model.Disconnect(endPoint.Connection);
				((ISetEndPoint) endPoint).Item = null;

				OnDisconnected();
			}
		}

		public void DisconnectAll() {
			// ToList snapshots the keys because Disconnect removes entries from the dictionary
			// during the loop.
			foreach (var endPoint in EndPoints.Keys.ToList()) {
				Disconnect(endPoint);
			}
		}

		public virtual IEnumerable<IEndPoint<ICommunicationViewModel, IItemViewModel>> GetEndPoints(Type communicationViewModelType) {
			return EndPoints.Keys.Where(endPoint => communicationViewModelType.IsInstanceOfType(endPoint.Communication));
		}

		public VrfItemModel Model {
			get {
				return (VrfItemModel) base.Model;
			}
		}

		protected Dictionary<IEndPoint<ICommunicationViewModel, IItemViewModel>, ICommunicationViewModel> EndPoints {
			get {
				return _endPoints;
			}
		}

		protected void OnConnected() {
			EventHandler handler = Connected;
			if (handler != null) {
				handler(this, EventArgs.Empty);
			}
		}

		private void OnDisconnected() {
			EventHandler handler = Disconnected;
			if (handler != null) {
				handler(this, EventArgs.Empty);
			}
		}
	}
}
