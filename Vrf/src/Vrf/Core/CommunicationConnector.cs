/*
 * Models a connector that carries a single kind of link, fixed at construction: pipe, control wire
 * or group wire. Each maximum-connection override returns 0 for the other kinds, so the base
 * CanConnect refuses them. For its own kind it defers to GetAvailableConnectionsCount.
 */
namespace Vrf.Core
{
    using System;
    using System.Linq;

    /// <summary>Represents communication connector on all airconditioners.</summary>
    public class CommunicationConnector : VrfItemModel
    {
        private readonly ConnectorType _connectorType;

        public CommunicationConnector(ConnectorType connectorType)
        {
            _connectorType = connectorType;
        }

        /// <summary>Gets type of the connector.</summary>
        public ConnectorType ConnectorType
        {
            get { return _connectorType; }
        }

        /// <summary>Gets or sets elevation of this connector.</summary>
        public double Elevation { get; set; }

        /// <summary>Whether the pointer is over the circle that shows what this connector is connected to.</summary>
        public bool ShowConnectedToToolTip { get; set; }

        protected override int MaxPipeConnections
        {
            get
            {
                if (ConnectorType != ConnectorType.Pipe) { return 0; }
                return GetAvailableConnectionsCount(typeof(PipeModel));
            }
        }

        protected override int MaxControlWireConnections
        {
            get
            {
                if (ConnectorType != ConnectorType.ControlWire) { return 0; }
                return GetAvailableConnectionsCount(typeof(ControlWireModel));
            }
        }

        protected override int MaxGroupWireConnections
        {
            get
            {
                if (ConnectorType != ConnectorType.GroupWire) { return 0; }
                return GetAvailableConnectionsCount(typeof(GroupWireModel));
            }
        }

        /// <summary>
        /// Gives 2 if nothing is attached yet or a link of the given type already is, else 0.
        /// Example: a pipe connector holding one pipe gives 2, and CanConnect checks 1 &lt; 2, so a
        /// second pipe fits; holding two gives 2 again, and 2 &lt; 2 refuses a third.
        /// </summary>
        private int GetAvailableConnectionsCount(Type communicationType)
        {
            if (ConnectionsCount == 0)
            {
                return 2;
            }

            var anyConnection = GetConnections(communicationType).Any();
            if (anyConnection == true) { return 2; }
            else { return 0; }
        }
    }
}
