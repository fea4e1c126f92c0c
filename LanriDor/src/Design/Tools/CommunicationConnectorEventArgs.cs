using System;
using Vrf.Presentation.ViewModels.Mounting;

namespace LanriDor.Design.Tools
{
    /// <summary>
    /// Event data naming the connector a communication end was joined to.
    /// </summary>
    public sealed class CommunicationConnectorEventArgs : EventArgs
    {
        private readonly CommunicationConnectorViewModel _connector;

        public CommunicationConnectorEventArgs(CommunicationConnectorViewModel connector)
        {
            _connector = connector;
        }

        public CommunicationConnectorViewModel Connector
        {
            get { return _connector; }
        }
    }
}
