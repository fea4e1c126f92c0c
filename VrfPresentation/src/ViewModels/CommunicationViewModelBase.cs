/*
 * Base view model for a communication link between two items. The constructor builds two end
 * points from the model's start and end connections and links each to the other as its opposite.
 * An item attaches by setting an end point's Item, and that setter raises this view model's
 * Connected or Disconnected event with the end point and the item involved. Validate removes the
 * link when its model connections or its own validity check fail.
 */
using System;
using Vrf.Core;

namespace Vrf.Presentation.ViewModels {
	public abstract class CommunicationViewModelBase : SystemElementViewModel, ICommunicationViewModel {
		#region Nested Classes

		protected class CommunicationEndPoint : IEndPoint<ICommunicationViewModel, IItemViewModel>, ISetEndPoint {
			private readonly ICommunicationViewModel _owner;
			private readonly IConnection<VrfCommunicationModel, VrfItemModel> _connection;
			private readonly Func<CommunicationPointViewModelBase> _getCommunicationPointViewModel;
			private IItemViewModel _item;

			public CommunicationEndPoint(
					ICommunicationViewModel owner,
					IConnection<VrfCommunicationModel, VrfItemModel> connection,
					Func<CommunicationPointViewModelBase> getCommunicationPointViewModel) {
				if (owner == null) {
					throw new ArgumentNullException("owner");
				}
				if (connection == null) {
					throw new ArgumentNullException("connection");
				}
				if (getCommunicationPointViewModel == null) {
					throw new ArgumentNullException("getCommunicationPointViewModel");
				}

				_owner = owner;
				_connection = connection;
				_getCommunicationPointViewModel = getCommunicationPointViewModel;
			}
			

			public ICommunicationViewModel Communication {
				get {
					return _owner;
				}
			}
			
			public IConnection<VrfCommunicationModel, VrfItemModel> Connection {
				get {
					return _connection;
				}
			}
			
			/// <summary>
			/// Calls the delegate on each read, so the result is whatever GetEndPoint1 or
			/// GetEndPoint2 returns at that moment, not a value fixed at construction.
			/// </summary>
			public CommunicationPointViewModelBase CommunicationPoint {
				get {
					return _getCommunicationPointViewModel();
				}
			}

			public bool IsConnected {
				get {
					return _connection.IsConnected;
				}
			}

			public IItemViewModel Item {
				get {
					return _item;
				}

				// A null value clears the item and raises Disconnected; any other value replaces
				// the item and raises Connected, even when the same item was already set.
				set {
					if (value == null) {
						// Built before the field is cleared so Disconnected handlers receive the
						// item being detached rather than null.
						var args = new EndPointItemChangedEventArgs(this, _item);
						_item = null;
						
						Owner.OnDisconnected(args);
					} else {
						var args = new EndPointItemChangedEventArgs(this, value);
						_item = value;

						Owner.OnConnected(args);
					}
				}
			}

			public double Elevation {
				get;
				set;
			}

			public bool IsRootSide {
				get;
				set;
			}

			/// <summary>
			/// Assigned by the owning constructor to the other end of the same link; the explicit
			/// interface property below exposes it read-only.
			/// </summary>
			internal IEndPoint<ICommunicationViewModel, IItemViewModel> OppositeEndPoint {
				get; 
				set;
			}

			IEndPoint<ICommunicationViewModel, IItemViewModel> IEndPoint<ICommunicationViewModel, IItemViewModel>.OppositeEndPoint {
				get {
					return OppositeEndPoint;
				}
			}

			/// <summary>
			/// Assumes the owner given at construction is a CommunicationViewModelBase, as
			/// CreateEndPoint passes this; any other owner makes this cast throw
			/// InvalidCastException when Item is set.
			/// </summary>
			private CommunicationViewModelBase Owner {
				get {
					return (CommunicationViewModelBase) Communication;
				}
			}
		}

		#endregion

		private readonly CommunicationEndPoint _endPoint1;
		private readonly CommunicationEndPoint _endPoint2;

		protected CommunicationViewModelBase(VrfCommunicationModel model)
			: base(model) {
			_endPoint1 = CreateEndPoint(Model.StartPointConnection, GetEndPoint1);
			_endPoint2 = CreateEndPoint(Model.EndPointConnection, GetEndPoint2);

			// Assigned only after both end points exist, since each needs a reference to the
			// other.
			_endPoint1.OppositeEndPoint = _endPoint2;
			_endPoint2.OppositeEndPoint = _endPoint1;
		}

		public virtual bool CanBeRemovedByUser {
			get {
				return true;
			}
		}

		public event EventHandler<EndPointItemChangedEventArgs> Connected;
		public event EventHandler<EndPointItemChangedEventArgs> Disconnected;
		
		public double Length {
			get {
				return Model.Length;
			}

			set {
				Model.Length = value;
			}
		}
		
		/// <summary>
		/// Removes this communication when the model reports invalid connections or IsValid returns
		/// false.
		/// </summary>
		public override void Validate() {
			if (!Model.ConnectionsAreValid() || !IsValid()) {
				Remove();
			}
		}

		public abstract void DeleteCommmunicationPoint(CommunicationPointViewModelBase communicationPoint);
		
		public virtual void ClearEndPointElevations() {
		}
	
		protected abstract CommunicationPointViewModelBase GetEndPoint1();
		protected abstract CommunicationPointViewModelBase GetEndPoint2();

		public VrfCommunicationModel Model {
			get {
				return (VrfCommunicationModel) base.Model;
			}
		}

		/// <summary>
		/// Invoked from the base constructor, so an override runs before the derived constructor
		/// body and cannot rely on fields that body sets.
		/// </summary>
		protected virtual CommunicationEndPoint CreateEndPoint(
				IConnection<VrfCommunicationModel, VrfItemModel> connection, 
				Func<CommunicationPointViewModelBase> getCommunicationPointViewModel) {
			return new CommunicationEndPoint(this, connection, getCommunicationPointViewModel);
		}

		/// <summary>
		/// Copies the event to a local before the null check so a handler removed between the check
		/// and the call cannot cause a null invocation.
		/// </summary>
		private void OnConnected(EndPointItemChangedEventArgs args) {
			EventHandler<EndPointItemChangedEventArgs> handler = Connected;
			if (handler != null) {
				handler(this, args);
			}
		}

		private void OnDisconnected(EndPointItemChangedEventArgs args) {
			EventHandler<EndPointItemChangedEventArgs> handler = Disconnected;
			if (handler != null) {
				handler(this, args);
			}
		}

		public IEndPoint<ICommunicationViewModel, IItemViewModel> EndPoint1 {
			get {
				return _endPoint1;
			}
		}

		public IEndPoint<ICommunicationViewModel, IItemViewModel> EndPoint2 {
			get {
				return _endPoint2;
			}
		}
	}
}
