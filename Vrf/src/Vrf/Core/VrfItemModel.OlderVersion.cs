/*
 * Base class for placeable items that communications attach to. Each attached connection is stored
 * with its communication, and each one's UpdateLocation is added to a multicast handler, so a move
 * pushes the new location to every connected end. Per-type limits, zero by default, decide which
 * communications may attach. Remove merges pairs of communications running through the item inside
 * one transaction, then validates what remains.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Vrf.Actions;
using Vrf.Core.Actions;

namespace Vrf.Core {
	public abstract class VrfItemModel<TLegacyModel> : VrfEntityModel<TLegacyModel>, IVrfItemModel<TLegacyModel>
		where TLegacyModel : LanriDor.TImageObject
	{
		/// <summary>
		/// The keys are the connection ends attached here, and the values are the communications
		/// that own them.
		/// </summary>
		readonly Dictionary<IConnection<IVrfCommunicationModel, IVrfItemModel>, IVrfCommunicationModel> _connections;
		Action<Point2D> _updateLocationHandler;

		Point2D _location = Point2D.Empty;

		protected VrfItemModel(SystemModel systemModel, TLegacyModel legacyModel) : base(systemModel, legacyModel) {
			this._connections = new Dictionary<IConnection<IVrfCommunicationModel, IVrfItemModel>, IVrfCommunicationModel>();
		}


		public int ConnectionsCount {
			get { return Connections.Count; }
		}

		public Point2D Location {
			get { return this._location; }
			// An absolute location is turned into an offset: moving from (2,3) to (5,1) calls Move
			// with (3,-2).
			set {
				var oldLocation = this._location;
				if(!MathUtils.Equals(oldLocation, value)) {
					var offset = new Size2D(value.X - oldLocation.X, value.Y - oldLocation.Y);
					Move(offset);
				}
			}
		}

		public void Move(Size2D offset) {
			this._location = this._location.Add(offset);
			OnMove(offset);
			NotifyPropertyChanged("Location");
		}


		/// <summary>
		/// Only pipes, control wires and group wires are recognised, and other types are refused.
		/// With MaxPipeConnections of 1 and one pipe already attached, 1 &lt; 1 fails. The base
		/// limits are 0, so nothing connects unless a subclass raises them.
		/// </summary>
		public bool CanConnect(Type vrfCommunicationType) {
			int maxConnections;

			if(typeof(PipeModel).IsAssignableFrom(vrfCommunicationType)) {
				maxConnections = MaxPipeConnections;
			} else if(typeof(ControlWireModel).IsAssignableFrom(vrfCommunicationType)) {
				maxConnections = MaxControlWireConnections;
			} else if(typeof(GroupWireModel).IsAssignableFrom(vrfCommunicationType)) {
				maxConnections = MaxGroupWireConnections;
			} else {
				return false;
			}

			return GetConnections(vrfCommunicationType).Count() < maxConnections;
		}

		public IEnumerable<IConnection<IVrfCommunicationModel, IVrfItemModel>> GetConnections(Type vrfCommunicationType) {
			return from connection in Connections.Keys
			       where vrfCommunicationType.IsInstanceOfType(connection.Communication)
			       select connection;
		}

		public virtual void Connect(IConnection<IVrfCommunicationModel, IVrfItemModel> connection) {
			// Dictionary.Add throws for an end that is already attached. Setting Item raises
			// Connected on the communication.
			this.Connections.Add(connection, connection.Communication);
			((ISetConnection) connection).Item = this;
			this._updateLocationHandler += connection.UpdateLocation;

			// If enabled, the communication's end snaps to this item's current location.
			if(UpdateLocationOnConnect)
				connection.UpdateLocation(this.Location);
			
			SystemModel.HandleConnection(connection);

			NotifyPropertyChanged("Connections");
		}

		public void ConnectAll(IEnumerable<IConnection<IVrfCommunicationModel, IVrfItemModel>> connections) {
			SystemModel.SuspendCalculations();
			// try/finally resumes calculations even if a Connect call throws part way through.
			try {
				foreach(var connection in connections)
					Connect(connection);
			}
			finally {
				NotifyPropertyChanged("Connections");
				SystemModel.ResumeCalculations();
			}
		}

		public virtual void Disconnect(IConnection<IVrfCommunicationModel, IVrfItemModel> connection) {
			// Detaching an end that is not attached does nothing, and no events are raised.
			if(!this.Connections.Remove(connection))
				return;

			((ISetConnection) connection).Item = null;
			this._updateLocationHandler -= connection.UpdateLocation;
			
			SystemModel.HandleConnection(connection);
			
			NotifyPropertyChanged("Connections");
		}

		public void DisconnectAll() {
			SystemModel.SuspendCalculations();
			try {
				// Each cleared Item raises Disconnected. Unlike Disconnect,
				// SystemModel.HandleConnection is not called for each end.
				foreach(ISetConnection connection in Connections.Keys)
					connection.Item = null;
				
				this._updateLocationHandler = null;
				this.Connections.Clear();
			}
			finally {
				NotifyPropertyChanged("Connections");
				SystemModel.ResumeCalculations();
			}
		}

		public void DisconnectPipesAndControlWires() {
			SystemModel.SuspendCalculations();
			try {
				// ToList takes a snapshot, because removing from the dictionary while walking its
				// keys would throw.
				foreach(var connection in Connections.Keys.ToList()) {
					if(!(connection is IConnection<GroupWireModel, IndoorModel>)) {
						((ISetConnection) connection).Item = null;
						this._connections.Remove(connection);
					}
				}

				// Every location handler is dropped, then rebuilt for the group wires still in the
				// dictionary, so those ends keep following moves.
				this._updateLocationHandler = null;
				foreach(var connection in Connections.Keys)
					this._updateLocationHandler += connection.UpdateLocation;
			}
			finally {
				NotifyPropertyChanged("Connections");
				SystemModel.ResumeCalculations();
			}
		}


		public override void Remove() {
			using(var transaction = SystemModel.ActionManager.CreateTransaction()) {
				SystemModel.RecordSuspendCalculationsAction();

				var mergeActionList = new List<MergeVrfCommunicationAction>();
				MergeVrfCommunicationAction mergeAction;

				// Merge actions are built before the removal is recorded, since they are based on
				// the item's current connections.
				if((mergeAction = CreateMergeCommunicationsActionIfPossible<PipeModel>()) != null) {
					mergeActionList.Add(mergeAction);
				}

				if((mergeAction = CreateMergeCommunicationsActionIfPossible<ControlWireModel>()) != null) {
					mergeActionList.Add(mergeAction);
				}

				MergeVrfCommunicationAction wireMergeAction;
				if((wireMergeAction = CreateMergeCommunicationsActionIfPossible<GroupWireModel>()) != null) {
					mergeActionList.Add(wireMergeAction);
				}
				
				SystemModel.RecordRemoveVrfItemAction(this);

				foreach(var action in mergeActionList) {
					SystemModel.ActionManager.RecordAction(action);
					// The merged communication is validated at once, so one that collapses is
					// removed within the same transaction.
					action.Result.Validate();
				}

				var communicationsToValidate = new List<IVrfCommunicationModel>(this.GetCommunications<IVrfCommunicationModel>());
				foreach(var communication in communicationsToValidate) {
					communication.Validate();
				}

				SystemModel.RecordResumeCalculationsAction();
			}
		}
    
		protected virtual bool UpdateLocationOnConnect {
			get { return true; }
		}

		protected virtual int MaxPipeConnections {
			get { return 0; }
		}

		protected virtual int MaxControlWireConnections {
			get { return 0; }
		}

		protected virtual int MaxGroupWireConnections {
			get { return 0; }
		}

		public MergeVrfCommunicationAction CreateMergeCommunicationsActionIfPossible<TCommunicationModel>()
			where TCommunicationModel : IVrfCommunicationModel
		{
			var connections = this.GetConnections<TCommunicationModel>();
			var connectionList = new List<IConnection<TCommunicationModel, IVrfItemModel>>(connections);
			// A merge needs exactly two ends of the given type on separate communications. A
			// single line with both ends on this item is not merged.
			if(connectionList.Count == 2) {
				IConnection<IVrfCommunicationModel, IVrfItemModel> leftConnection = (IConnection<IVrfCommunicationModel, IVrfItemModel>) connectionList[0];
				IConnection<IVrfCommunicationModel, IVrfItemModel> rightConnection = (IConnection<IVrfCommunicationModel, IVrfItemModel>) connectionList[1];
				if(!ReferenceEquals(leftConnection.Communication, rightConnection.Communication))
					return new MergeVrfCommunicationAction(SystemModel, leftConnection, rightConnection);
			}
			return null;
		}

		protected void OnMove(Size2D offset) {
			// The handler gets the new absolute Location, not the offset.
			if(!ReferenceEquals(this._updateLocationHandler, null))
				this._updateLocationHandler(Location);

			NotifyPropertyChanged("Location");
		}


		Dictionary<IConnection<IVrfCommunicationModel, IVrfItemModel>, IVrfCommunicationModel> Connections {
			get { return this._connections; }
		}
	}
}
