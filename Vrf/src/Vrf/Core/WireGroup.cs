using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Vrf.Actions;

namespace Vrf.Core
{
    /// <summary>
    /// Provides a set of indoor units combined into a single controling group.
    /// </summary>
    public sealed class WireGroup : IEnumerable<IndoorModel>
    {
        /// <summary>
        /// Members are recorded through the action manager so undo can restore both membership and
        /// each indoor's WireGroup back-reference.
        /// </summary>
        private readonly List<IndoorModel> _items;
        private readonly SystemModel _system;
        /// <summary>
        /// Changed only through a recorded field action in SetMaster, so undo restores the previous
        /// master.
        /// </summary>
        private IndoorModel _master;

        /// <summary>
        /// Initializes a new instance of the <see cref="WireGroup"/> class.
        /// </summary>
        public WireGroup(SystemModel system)
        {
            _system = system;
            _items = new List<IndoorModel>();
        }

        /// <summary>
        /// Returns an enumerator that iterates through the collection.
        /// </summary>
        /// <returns>
        /// A <see cref="T:System.Collections.Generic.IEnumerator`1"/> that can be used to iterate through the collection.
        /// </returns>
        public IEnumerator<IndoorModel> GetEnumerator()
        {
            return _items.GetEnumerator();
        }

        /// <summary>
        /// Returns an enumerator that iterates through a collection.
        /// </summary>
        /// <returns>
        /// An <see cref="T:System.Collections.IEnumerator"/> object that can be used to iterate through the collection.
        /// </returns>
        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        /// <summary>
        /// Gets or sets the <see cref="Vrf.Core.IndoorModel"/> at the specified index.
        /// </summary>
        /// <value>The indoor at the specified index.</value>
        public IndoorModel this[int index]
        {
            get { return _items[index]; }
            set { _items[index] = value; }
        }

        /// <summary>
        /// Gets the master.
        /// </summary>
        public IndoorModel Master
        {
            get { return _master; }
        }

        /// <summary>
        /// Gets the id.
        /// </summary>
        public int Id
        {
            // The id is one-based and follows the group's position in the system list, so it
            // changes when an earlier group is removed.
            get { return System.WireGroups.IndexOf(this) + 1; }
        }

        /// <summary>
        /// Gets the system.
        /// </summary>
        public SystemModel System
        {
            get { return _system; }
        }

        /// <summary>
        /// Gets the number of indoors in the group.
        /// </summary>
        public int Count
        {
            get { return _items.Count; }
        }

        /// <summary>
        /// Returns a value indicating whether the specified indoor is a master.
        /// </summary>
        public bool IsMaster(IndoorModel indoor)
        {
            // Compares by reference; a null indoor matches when the group has no master.
            return ReferenceEquals(indoor, Master);
        }

        /// <summary>
        /// Determines whether the specified item contains item.
        /// </summary>
        /// <returns>
        /// <c>true</c> if the specified item contains item; otherwise, <c>false</c>.
        /// </returns>
        public bool Contains(IndoorModel item)
        {
            return _items.Contains(item);
        }


        /// <summary>
        /// Clears this instance.
        /// </summary>
        public void Clear()
        {
            // Clears back-references and the list directly, with no undo record and without
            // resetting the master.
            foreach (var indoor in _items)
                indoor.WireGroup = null;
            _items.Clear();
        }


        /// <summary>
        /// Adds the specified item.
        /// </summary>
        public void Add(IndoorModel item)
        {
            // All changes go into one transaction so a single undo reverts the whole add.
            using (System.ActionManager.CreateTransaction())
            {
                // The first indoor added becomes master; later members lose T10, remote sensor and
                // FSM adaptor, which only the master keeps.
                if (_master == null)
                {
                    SetMaster(item);
                }
                else
                {
                    System.ActionManager.RecordSetPropertyAction(item, "T10", false);
                    System.ActionManager.RecordSetPropertyAction(item, "RemoteSensor", false);
                    System.ActionManager.RecordSetPropertyAction(item, "InterfaceAdaptorForFsm", false);
                }
                // The list insertion is recorded with Remove as its inverse so undo takes the
                // indoor back out.
                System.ActionManager.RecordInvokeAction<IndoorModel>(_items.Add, model => _items.Remove(model), item);
                System.ActionManager.RecordSetPropertyAction(item, "WireGroup", this);
            }
        }

        /// <summary>
        /// Removes the specified item.
        /// </summary>
        public void Remove(IndoorModel item)
        {
            // Removing an indoor that is not in the group does nothing and records nothing.
            if (Contains(item))
            {
                using (System.ActionManager.CreateTransaction())
                {
                    // The indoor is removed before the master is reassigned, so the new master is
                    // picked from the remaining members, or null if none remain.
                    System.ActionManager.RecordInvokeAction<IndoorModel>(model => _items.Remove(model),_items.Add, item);
                    System.ActionManager.RecordSetPropertyAction(item, "WireGroup", null);
                    if (ReferenceEquals(_master, item))
                    {
                        SetMaster(_items.FirstOrDefault());
                    }
                }
            }
        }

        /// <summary>
        /// Joins the specified group to the current instance.
        /// </summary>
        public void Join(WireGroup group)
        {
            // Joining builds a fresh group holding both sets of members, then drops both old
            // groups, all within one undoable transaction.
            using (var transaction = System.ActionManager.CreateTransaction())
            {
                var newGroup = new WireGroup(System);
                System.ActionManager.RecordInvokeAction(System.AddGroup, System.RemoveGroup, newGroup);
                // Iterates backwards because Remove shrinks the group being walked.
                for (int i = group.Count; i > 0; i--)
                {
                    var item = group[i - 1];
                    group.Remove(item);
                    newGroup.Add(item);
                }
                System.ActionManager.RecordInvokeAction(System.RemoveGroup, System.AddGroup, group);
                // Walks this group's own members backwards while they are moved into the new
                // group.
                for (int i = _items.Count; i > 0; i--)
                {
                    var item = _items[i - 1];
                    Remove(item);
                    newGroup.Add(item);
                }
                System.ActionManager.RecordInvokeAction(System.RemoveGroup, System.AddGroup, this);
            }
        }

        /// <summary>
        /// Splits the group from the specified communication.
        /// </summary>
        public void Split(GroupWireModel communication)
        {
            // The group is split at the given wire into two new groups, one for each side, and
            // this group is dropped from the system.
            using (var transaction = System.ActionManager.CreateTransaction())
            {
                var newGroupStart = new WireGroup(System);
                var newGroupEnd = new WireGroup(System);
                System.RecordInvokeAction(System.RemoveGroup, System.AddGroup, this);
                // Gets the group wires at each end of the cut wire so each side can be walked away
                // from it.
                var startConnections = communication.StartPointConnectedItem.GetConnections<GroupWireModel>();
                var endConnections = communication.EndPointConnectedItem.GetConnections<GroupWireModel>();
                foreach (var indoor in EnumerateItems(communication, startConnections))
                {
                    Remove(indoor);
                    newGroupStart.Add(indoor);
                }
                System.ActionManager.RecordInvokeAction(System.AddGroup, System.RemoveGroup, newGroupStart);
                foreach (var indoor in EnumerateItems(communication, endConnections))
                {
                    Remove(indoor);
                    newGroupEnd.Add(indoor);
                }
                System.ActionManager.RecordInvokeAction(System.AddGroup, System.RemoveGroup, newGroupEnd);
            }
        }

        /// <summary>
        /// Sets the master indoor.
        /// </summary>
        public void SetMaster(IndoorModel indoorModel)
        {
            using (System.ActionManager.CreateTransaction())
            {
                // Settings move only when a master already exists; the first master keeps its own
                // values.
                if (_master != null)
                {
                    if (indoorModel != null)
                    {
                        // The new master takes over the old master's settings before the old
                        // master's are cleared, so the group keeps its configuration.
                        System.ActionManager.RecordSetPropertyAction(indoorModel, "T10", _master.T10);
                        // Units flagged IsWheUnit do not receive the remote sensor setting.
                        if (!indoorModel.IsWheUnit)
                        {
                            System.ActionManager.RecordSetPropertyAction(indoorModel, "RemoteSensor", _master.RemoteSensor);
                        }
                        System.ActionManager.RecordSetPropertyAction(indoorModel, "InterfaceAdaptorForFsm", _master.InterfaceAdaptorForFsm);
                    }
                    System.ActionManager.RecordSetPropertyAction(_master, "T10", false);
                    System.ActionManager.RecordSetPropertyAction(_master, "RemoteSensor", false);
                    System.ActionManager.RecordSetPropertyAction(_master, "InterfaceAdaptorForFsm", false);
                }
                // Recorded as a field action so undo restores the previous master reference.
                System.ActionManager.RecordSetFieldAction(this, "_master", indoorModel);
            }
        }

        /// <summary>
        /// Walks the chain of indoors joined by group wires, starting from the connection that is
        /// not the cut wire, and yields each indoor in chain order.
        /// </summary>
        private IEnumerable<IndoorModel> EnumerateItems(GroupWireModel communication, IEnumerable<IConnection<GroupWireModel, IVrfItemModel>> connections)
        {
            var connection = connections.Where(c => !ReferenceEquals(c.Communication, communication)).FirstOrDefault();
            if (connection != null)
            {
                yield return (IndoorModel)connection.Item;
                do
                {
                    yield return (IndoorModel)connection.OppositeConnection.Item;
                    // Steps to the next wire on the far item, skipping the one just crossed; the
                    // walk ends when no other wire is left.
                    connection = connection.OppositeConnection.Item.GetConnections<GroupWireModel>().Where(c => !ReferenceEquals(c, connection.OppositeConnection)).FirstOrDefault();
                } while (connection != null);
            }
            else
            {
                // With no other wire on that side, the side is only the single item on the cut
                // wire.
                yield return (IndoorModel)connections.First().Item;
            }
        }
    }
}
