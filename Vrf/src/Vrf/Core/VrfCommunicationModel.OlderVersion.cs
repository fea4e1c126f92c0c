/*
 * Models a connection line as an ordered list of points plus two Connection ends that items attach
 * to. Each end has a location handler, so moving an attached item moves the matching StartPoint or
 * EndPoint. A break point at either end of the list is resolved to its inner first or second
 * point. Points are added or removed with an ownership check, and each change raises
 * PropertyChanged for Points. Reverse flips both the point order and which Connection counts as
 * the start, so items stay bound to the same physical end.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using Vrf.Core.Actions;
using Vrf.Actions;

namespace Vrf.Core {
	public abstract class VrfCommunicationModel<TLegacyModel> : VrfEntityModel<TLegacyModel>, IVrfCommunicationModel<TLegacyModel>
		where TLegacyModel : class
	{
		/// <summary>
		/// For Disconnected, the carried item is the one that was attached before the connection
		/// was cleared.
		/// </summary>
		public sealed class ConnectionItemChangedEventArgs : EventArgs {
			readonly IVrfItemModel _changedConnectionItem;

			internal ConnectionItemChangedEventArgs(IVrfItemModel changedConnectionItem) {
				this._changedConnectionItem = changedConnectionItem;
			}
			
			public IVrfItemModel ChangedConnectionItem {
				get { return this._changedConnectionItem; }
			}
		}

		/// <summary>
		/// One end of a communication. Ends are created in pairs and linked through
		/// OppositeConnection, so code holding one end can reach the other.
		/// </summary>
		protected class Connection : IConnection<VrfCommunicationModel<TLegacyModel>, IVrfItemModel>, ISetConnection
		{
			readonly VrfCommunicationModel<TLegacyModel> _owner;
			IVrfItemModel _item;

			public Connection(VrfCommunicationModel<TLegacyModel> owner) {
				this._owner = owner;
			}

			#region Implementation of IConnection<VrfCommunicationModel<TLegacyModel>,IVrfItemModel<TImageObject>>

			public VrfCommunicationModel<TLegacyModel> Communication {
				get { return this._owner; }
			}

			public IVrfItemModel Item {
				get { return _item; }
				// The event is raised before _item changes, so handlers still see the old item
				// here. Replacing an attached item with another one raises only Connected.
				set {
					if(value == null) {
						Communication.OnDisconnected(new ConnectionItemChangedEventArgs(this._item));
					} else {
						Communication.OnConnected(new ConnectionItemChangedEventArgs(value));
					}

					this._item = value;
				}
			}

			public bool IsConnected {
				get { return Item != null; }
			}

			IConnection<VrfCommunicationModel<TLegacyModel>, IVrfItemModel> IConnection<VrfCommunicationModel<TLegacyModel>, IVrfItemModel>.OppositeConnection {
				get { return this.OppositeConnection; }
			}

			#endregion

			#region Implementation of IConnection

			/// <summary>
			/// The constructor sets this handler through the StartPointConnection and
			/// EndPointConnection setters, and Reverse resets it, so an item's location always goes
			/// to the end this connection currently stands for.
			/// </summary>
			public void UpdateLocation(Point2D location) {
				this.UpdateLocationHandler(location);
			}

			#endregion

			internal Connection OppositeConnection { get; set; }

			internal Action<Point2D> UpdateLocationHandler { get; set; }
		}

		LinkedList<CommunicationPointModel> _points;

		public event EventHandler<ConnectionItemChangedEventArgs> Connected;
		public event EventHandler<ConnectionItemChangedEventArgs> Disconnected;
		
		Connection _startPointConnection;
		Connection _endPointConnection;

		readonly Connection _connectionA;
		readonly Connection _connectionB;

		protected VrfCommunicationModel(SystemModel systemModel) : this(systemModel, default(TLegacyModel)) {}

		/// <summary>
		/// Connection A starts as the start end and B as the end. The setters attach the matching
		/// location handlers before the two connections are linked as opposites.
		/// </summary>
		protected VrfCommunicationModel(SystemModel systemModel, TLegacyModel legacyModel) : base(systemModel, legacyModel) {
			this._connectionA = CreateConnection();
			this._connectionB = CreateConnection();

			StartPointConnection = this._connectionA;
			EndPointConnection = this._connectionB;

			this._connectionA.OppositeConnection = this._connectionB;
			this._connectionB.OppositeConnection = this._connectionA;
		}

		/// <summary>
		/// The list is created on first access, so Points never returns null.
		/// </summary>
		public LinkedList<CommunicationPointModel> Points {
			get { return this._points ?? (this._points = new LinkedList<CommunicationPointModel>()); }
		}

		/// <summary>
		/// This needs at least one point, because Points.First is read without a check. A leading
		/// break point yields its FirstPoint rather than the break model itself.
		/// </summary>
		public CommunicationPointModel StartPoint {
			get {
				BreakPointModel startBreakPoint = Points.First.Value as BreakPointModel;
				if(startBreakPoint != null)
					return startBreakPoint.FirstPoint;
				return Points.First.Value;
			}
		}

		/// <summary>
		/// This mirrors StartPoint: a trailing break point yields its SecondPoint, which is the
		/// outer end after any Reverse on the break point.
		/// </summary>
		public CommunicationPointModel EndPoint {
			get {
				BreakPointModel endBreakPoint = Points.Last.Value as BreakPointModel;
				if(endBreakPoint != null)
					return endBreakPoint.SecondPoint;
				return Points.Last.Value;
			}
		}

		public virtual double Length { get; set; }

		public virtual Color Color {
			get { return Color.Black; }
		}

		/// <summary>
		/// A point may belong to only one communication. Its Owner must be cleared, as the Remove
		/// methods do, before it is added here.
		/// </summary>
		public void AddPointFirst(CommunicationPointModel communicationPoint) {
			if(!ReferenceEquals(communicationPoint.Owner, null))
				throw new ArgumentException("Owner must be null", "communicationPoint");

			Points.AddFirst(communicationPoint);
			communicationPoint.Owner = this;

			NotifyPropertyChanged("Points");

			CommunicationPointChanged();
		}

		public void AddPointLast(CommunicationPointModel communicationPoint) {
			if(!ReferenceEquals(communicationPoint.Owner, null))
				throw new ArgumentException("Owner must be null", "communicationPoint");

			Points.AddLast(communicationPoint);
			communicationPoint.Owner = this;

			NotifyPropertyChanged("Points");

			CommunicationPointChanged();
		}

		/// <summary>
		/// A two-point line whose ends share a location collapses to nothing, so it is invalid
		/// unless either end is a break point. Validate then removes it.
		/// </summary>
		public override bool IsValid() {
			if(Points.Count == 2 && MathUtils.Equals(StartPoint.Location, EndPoint.Location) &&
			   !(StartPoint.Type == PointType.Break || EndPoint.Type == PointType.Break))
				return false;

			return base.IsValid();
		}

		/// <summary>
		/// beforePoint must already be in Points. Find returns the first node holding an equal
		/// value.
		/// </summary>
		public void InsertPointBefore(CommunicationPointModel communicationPoint, CommunicationPointModel beforePoint) {
			if(!ReferenceEquals(communicationPoint.Owner, null))
				throw new ArgumentException("Owner must be null", "communicationPoint");

			var node = Points.Find(beforePoint);
			Points.AddBefore(node, communicationPoint);
			communicationPoint.Owner = this;

			NotifyPropertyChanged("Points");

			CommunicationPointChanged();
		}

		public void RemoveFirstPoint() {
			Points.First.Value.Owner = null;
			Points.RemoveFirst();

			NotifyPropertyChanged("Points");

			CommunicationPointChanged();
		}

		public void RemoveLastPoint() {
			Points.Last.Value.Owner = null;
			Points.RemoveLast();

			NotifyPropertyChanged("Points");

			CommunicationPointChanged();
		}

		public void RemovePoint(CommunicationPointModel communicationPoint) {
			communicationPoint.Owner = null;
			this.Points.Remove(communicationPoint);

			NotifyPropertyChanged("Points");

			CommunicationPointChanged();
		}

		/// <summary>
		/// Each node from the tail is moved to the end, in turn. For A,B,C: C gives A,B,C, then B
		/// gives A,C,B, then A gives C,B,A. Break points also reverse their own pair of points.
		/// </summary>
		public void Reverse() {
			if(Points == null || Points.Count == 0)
				return;

			for(var p = Points.Last; p != null;) {
				var next = p.Previous;
				Points.Remove(p);

				var bp = p.Value as BreakPointModel;
				if(bp != null)
					bp.Reverse();

				Points.AddLast(p);
				p = next;
			}

			// The setters rebind the location handlers, so an item attached to the old end point
			// now moves what has become the start point.
			var temp = this.StartPointConnection;
			StartPointConnection = this.EndPointConnection;
			EndPointConnection = temp;
		}


		public override void Remove() {
			using(var transaction = SystemModel.ActionManager.CreateTransaction()) {
				SystemModel.RecordSuspendCalculationsAction();
				
				// The attached items are read before the removal action is recorded, so they can
				// still be validated once the line is gone.
				var startPointConnectedItem = StartPointConnectedItem;
				var endPointConnectedItem = EndPointConnectedItem;

				SystemModel.ActionManager.RecordAction(new RemoveVrfCommunicationAction(SystemModel, this));

				if(startPointConnectedItem != null)
					startPointConnectedItem.Validate();

				// When both ends sit on one item, that item is validated only once.
				if(endPointConnectedItem != null && startPointConnectedItem != endPointConnectedItem)
					endPointConnectedItem.Validate();

				SystemModel.RecordResumeCalculationsAction();
			}
		}

		/// <summary>
		/// This finds the segment nearest to pointToFind and returns the node that ends it, for use
		/// as beforePoint in InsertPointBefore. With points (0,0),(10,0),(10,10) and target (5,1),
		/// the projections are (5,0) at distance 1 and (10,1) at distance 5, so the node for (10,0)
		/// is returned. Segments with no reported projection are skipped, and it throws if none
		/// qualifies.
		/// </summary>
		public LinkedListNode<CommunicationPointModel> FindCommunicationPointBeforePoint(Point2D pointToFind) {
			var current = Points.First;
			var next = Points.First.Next;
			LinkedListNode<CommunicationPointModel> foundPointNode = null;
			var distance = Double.MaxValue;

			Point2D from;
			Point2D to = Point2D.Empty;

			while(next != null && current != null) {
				var currentBreakPoint = current.Value as BreakPointModel;
				var nextBreakPoint = next.Value as BreakPointModel;

				// A segment runs from the outgoing point of a break point to the incoming point of
				// the next one, not between the break models' own locations.
				from = currentBreakPoint == null ? current.Value.Location : currentBreakPoint.SecondPoint.Location;
				to = nextBreakPoint == null ? next.Value.Location : nextBreakPoint.FirstPoint.Location;

				if(current.Value is BreakPointModel && next.Value is BreakPointModel
				   && currentBreakPoint.Id != nextBreakPoint.Id) {
					from = currentBreakPoint.SecondPoint.Location;
					to = nextBreakPoint.FirstPoint.Location;
				}

				Point2D projection;
				if(MathUtils.GetProjectionOnSegment(pointToFind, new Pair<Point2D>(from, to), out projection)) {
					var currentDistance = MathExtensions.Distance(pointToFind, projection);
					if(currentDistance < distance) {
						distance = currentDistance;
						foundPointNode = next;
					}
				}

				current = current.Next;
				next = next.Next;
			}

			if(foundPointNode == null)
				throw new System.IO.InvalidDataException();

			return foundPointNode;
		}
    
		/// <summary>
		/// This is a lazy iterator of cloned points, ordered outward from the given connection. An
		/// unrelated connection yields nothing.
		/// </summary>
		public IEnumerable<CommunicationPointModel> CloneCommunicationsFromConnection(IConnection<IVrfCommunicationModel, IVrfItemModel> connection) {
			if(ReferenceEquals(StartPointConnection, connection)) {
				var currentNode = Points.First;
				while(currentNode != null) {
					yield return currentNode.Value.Clone();
					currentNode = currentNode.Next;
				}
			} else if(ReferenceEquals(EndPointConnection, connection)) {
				var currentNode = Points.Last;
				while(currentNode != null) {
					// Walking from the end reverses the order, so each cloned break point is
					// reversed too, keeping its first and second points in the new direction.
					if(currentNode.Value is BreakPointModel) {
						var breakPoint = (BreakPointModel) currentNode.Value.Clone();
						breakPoint.Reverse();
						yield return breakPoint;
					} else {
						yield return currentNode.Value.Clone();
					}
					currentNode = currentNode.Previous;
				}
			}
		}

		/// <summary>
		/// Only ends attached to unit models are reset to zero elevation.
		/// </summary>
		public void ClearEndPointElevations() {
			if(StartPointConnectedItem is IVrfUnitModel<LanriDor.TImageObject>)
				StartPoint.Elevation = 0;

			if(EndPointConnectedItem is IVrfUnitModel<LanriDor.TImageObject>)
				EndPoint.Elevation = 0;
		}

		public void CommunicationPointChanged() {
			NotifyPropertyChanged("Points");
		}

		#region Implementation of IVrfCommunicationModel

		public bool IsStartPointConnected {
			get { return !ReferenceEquals(StartPointConnectedItem, null); }
		}

		public bool IsEndPointConnected {
			get { return !ReferenceEquals(EndPointConnectedItem, null); }
		}

		public IVrfItemModel StartPointConnectedItem {
			get { return ((Connection) StartPointConnection).Item; }
		}

		public IVrfItemModel EndPointConnectedItem {
			get { return ((Connection) EndPointConnection).Item; }
		}

		public IConnection<IVrfCommunicationModel, IVrfItemModel> StartPointConnection {
			get { return this._startPointConnection; }
			// The cast means only Connection instances can be ends. Assigning an end also points
			// its location handler at StartPoint.
			private set {
				this._startPointConnection = (Connection) value;
				this._startPointConnection.UpdateLocationHandler = UpdateStartPointLocation;
			}
		}

		public IConnection<IVrfCommunicationModel, IVrfItemModel> EndPointConnection {
			get { return this._endPointConnection; }
			private set {
				this._endPointConnection = (Connection) value;
				this._endPointConnection.UpdateLocationHandler = UpdateEndPointLocation;
			}
		}

		/// <summary>
		/// Subclasses can override this to supply their own Connection subtype. It is called from
		/// the base constructor, before the subclass constructor body runs.
		/// </summary>
		protected virtual Connection CreateConnection() {
			return new Connection(this);
		}

		void UpdateStartPointLocation(Point2D location) {
			StartPoint.Location = location;
		}

		void UpdateEndPointLocation(Point2D location) {
			EndPoint.Location = location;
		}

		/// <summary>
		/// This is called by Connection.Item, so it reports attach and detach events made through
		/// either end.
		/// </summary>
		void OnConnected(ConnectionItemChangedEventArgs e) {
			var handler = this.Connected;
			if(handler != null)
				handler(this, e);
		}

		void OnDisconnected(ConnectionItemChangedEventArgs e) {
			var handler = this.Disconnected;
			if(handler != null)
				handler(this, e);
		}

		#endregion
	}
}
