using System;
using System.Collections.Generic;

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
		
		public WireGroupModel(SystemModel system)
		{
			this._system = system;
			this._items = new List<IndoorModel>();
		}

		public int Id
		{
			// The id is the 1-based position in the system's list, so it shifts when an earlier
			// group is removed. It is 0 when this group is not in the list, because IndexOf
			// returns -1.
			get { return this._system.WireGroups.IndexOf(this) + 1; }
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

		public bool IsMaster(IndoorModel item)
		{
			// Compares by reference, so an equal but distinct indoor instance is not the master.
			// Passing null returns true when no master is set.
			return ReferenceEquals(this.Master, item);
		}
	}
}
