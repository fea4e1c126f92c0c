using System;
using System.Collections.Generic;
using System.Linq;
using LanriDor;

namespace Vrf.Core
{
	/// <summary>
	/// Represents a group of indoors which are connected by wires.
	/// </summary>
	public sealed class WireGroupModel
	{
		/// <summary>
		/// The owning system is kept so the group can work out its own position in that system's
		/// WireGroups list.
		/// </summary>
		private readonly SystemModel _system;
		private readonly List<IndoorModel> _items;
		private int _id;
		
		public WireGroupModel(SystemModel system)
		{
			this._system = system;
			this._items = new List<IndoorModel>();
		}

		/// <summary>
		/// A group of the whole project, which may span its systems; its owner gives it its Id.
		/// </summary>
		public WireGroupModel(TProject project) : this((SystemModel)null)
		{
		}

		public int Id
		{
			// The id is the 1-based position in the system's list, so it shifts when an earlier
			// group is removed. It is 0 when this group is not in the list, because IndexOf
			// returns -1.
			// A project group has no system list and keeps the id it was given; a system group
			// ignores a given id.
			get { return this._system == null ? this._id : this._system.WireGroups.IndexOf(this) + 1; }
			set { this._id = value; }
		}

		public List<IndoorModel> Items
		{
			get { return this._items; }
		}

		public int Count
		{
			get { return this._items.Count; }
		}

		/// <summary>
		/// An indoor which controlls the others, null if none defined.
		/// </summary>
		public IndoorModel Master
		{
			get;
			set;
		}

		/// <summary>
		/// The indoor holding the group's remote sensor, null if none; a group keeps at most one.
		/// </summary>
		public IndoorModel ItemWithRemoteSensor
		{
			get { return this._items.FirstOrDefault(item => item.RemoteSensor); }
		}

		public bool IsMaster(IndoorModel item)
		{
			// Compares by reference, so an equal but distinct indoor instance is not the master.
			// Passing null returns true when no master is set.
			return ReferenceEquals(this.Master, item);
		}
	}
}
