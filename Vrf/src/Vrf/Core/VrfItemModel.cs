namespace Vrf.Core
{
    using System;
    using System.Collections.Generic;
    using System.Linq;

    /// <summary>Base class for all VRF item models.</summary>
    public abstract class VrfItemModel : SystemElementModel
    {
        /// <summary>
        /// Maps each connection to the communication it carried when it was added. A connection can
        /// appear only once.
        /// </summary>
        private readonly Dictionary<IConnection<VrfCommunicationModel, VrfItemModel>, VrfCommunicationModel>
            _connections;

        protected VrfItemModel()
        {
            _connections = new Dictionary<IConnection<VrfCommunicationModel, VrfItemModel>, VrfCommunicationModel>();
        }

        /// <summary>Gets count of connections.</summary>
        public int ConnectionsCount
        {
            get { return Connections.Count; }
        }

        /// <summary>Gets the maximum possible connections of <see cref="PipeModel"/>.</summary>
        protected virtual int MaxPipeConnections
        {
            get { return 0; }
        }

        /// <summary>Gets the maximum possible connections of <see cref="ControlWireModel"/>.</summary>
        protected virtual int MaxControlWireConnections
        {
            get { return 0; }
        }

        /// <summary>Gets the maximum possible connections of <see cref="GroupWireModel"/>.</summary>
        protected virtual int MaxGroupWireConnections
        {
            get { return 0; }
        }

        private Dictionary<IConnection<VrfCommunicationModel, VrfItemModel>, VrfCommunicationModel> Connections
        {
            get { return _connections; }
        }

        /// <summary>Determines whether the current item can connect to the specified communication type model.</summary>
        /// <param name="communicationType">The type of the communication model.</param>
        /// <returns><see langword="true"/> if connection of the communication type is available; otherwise, <see langword="false"/>.</returns>
        public bool CanConnect(Type communicationType)
        {
            int maxConnections;

            // Only pipes, control wires and group wires have limits. Any other communication type
            // can never connect.
            if (typeof (PipeModel).IsAssignableFrom(communicationType))
            {
                maxConnections = MaxPipeConnections;
            }
            else if (typeof (ControlWireModel).IsAssignableFrom(communicationType))
            {
                maxConnections = MaxControlWireConnections;
            }
            else if (typeof (GroupWireModel).IsAssignableFrom(communicationType))
            {
                maxConnections = MaxGroupWireConnections;
            }
            else
            {
                return false;
            }

            // Counts only connections of the same communication family against that family's
            // limit. Example: with a pipe limit of 2 and two pipes attached, 2 < 2 gives false. A
            // limit of 0 always gives false.
            return GetConnections(communicationType).Count() < maxConnections;
        }

        /// <summary>Gets all connections of the specified communication.</summary>
        /// <param name="communicationType">The type of the communication model.</param>
        /// <returns>All available connections of the specified communication type.</returns>
        public IEnumerable<IConnection<VrfCommunicationModel, VrfItemModel>> GetConnections(Type communicationType)
        {
            return Connections.Keys.Where(connection => communicationType.IsInstanceOfType(connection.Communication));
        }

        /// <summary>Adds new connection.</summary>
        /// <param name="connection">The connection.</param>
        public virtual void Connect(IConnection<VrfCommunicationModel, VrfItemModel> connection)
        {
            // Dictionary.Add throws for a connection that is already held. The back-reference is
            // set before SystemModel is notified so that the handler sees the item. SystemModel
            // must be set.
            Connections.Add(connection, connection.Communication);
            ((ISetConnection<VrfItemModel>)connection).Item = this;

            SystemModel.HandleConnection(connection);
        }

        /// <summary>Removes the connection.</summary>
        /// <param name="connection">The connection.</param>
        public virtual void Disconnect(IConnection<VrfCommunicationModel, VrfItemModel> connection)
        {
            // Only a connection that is actually held is cleared and reported. Unknown connections
            // are ignored.
            if (Connections.Remove(connection))
            {
                ((ISetConnection<VrfItemModel>)connection).Item = null;

                SystemModel.HandleConnection(connection);
            }
        }

        /// <summary>Adds new connections.</summary>
        /// <param name="connections">The connections.</param>
        public void ConnectAll(IEnumerable<IConnection<VrfCommunicationModel, VrfItemModel>> connections)
        {
            // Calculations are suspended for the whole batch, and finally resumes them even if a
            // Connect throws, for example on a duplicate.
            SystemModel.SuspendCalculations();

            try
            {
                foreach(var connection in connections)
                {
                    Connect(connection);
                }
            }
            finally
            {
                SystemModel.ResumeCalculations();
            }
        }

        /// <summary>Removes all connections.</summary>
        public void DisconnectAll()
        {
            SystemModel.SuspendCalculations();

            try
            {
                // Each back-reference is cleared before the dictionary is emptied.
                // HandleConnection is not called for these removals.
                foreach(ISetConnection<VrfItemModel> connection in Connections.Keys)
                {
                    connection.Item = null;
                }

                Connections.Clear();
            }
            finally
            {
                SystemModel.ResumeCalculations();
            }
        }

        /// <summary>Removes all connections of the specified type.</summary>
        /// <typeparam name="TModel">Type of the communication.</typeparam>
        public void Disconnect<TModel>() where TModel : VrfCommunicationModel
        {
            SystemModel.SuspendCalculations();

            try
            {
                // ToList takes a snapshot of the keys, because removing from the dictionary while
                // enumerating its keys would throw.
                foreach(var connection in Connections.Keys.OfType<IConnection<TModel, VrfItemModel>>().ToList())
                {
                    ((ISetConnection<VrfItemModel>)connection).Item = null;
                    _connections.Remove((IConnection<VrfCommunicationModel, VrfItemModel>)connection);
                }
            }
            finally
            {
                SystemModel.ResumeCalculations();
            }
        }
    }
}
