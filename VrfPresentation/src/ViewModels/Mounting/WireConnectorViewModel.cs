/*
 * Wraps a CommunicationConnector model and reports only the end points the base class returns for
 * the ControlWireViewModel type.
 */
using System.Collections.Generic;
using System.Linq;
using Vrf.Core;

namespace Vrf.Presentation.ViewModels.Mounting
{
    /// <summary>
    /// Connector for control wires. Its end points are limited to ControlWireViewModel connections.
    /// </summary>
    public sealed class WireConnectorViewModel : CommunicationConnectorViewModel
    {
        /// <summary>
        /// Builds its own model, fixed to ConnectorType.ControlWire.
        /// </summary>
        public WireConnectorViewModel()
            : this(new CommunicationConnector(ConnectorType.ControlWire))
        {
        }

        public WireConnectorViewModel(CommunicationConnector model)
            : base(model)
        {
        }

        public override IEnumerable<IEndPoint<CommunicationViewModel, ItemViewModel>> GetEndPoints()
        {
            // Cast re-types the base result lazily and throws during enumeration if any item lacks
            // that interface.
            return base.GetEndPoints(typeof(ControlWireViewModel)).Cast<IEndPoint<CommunicationViewModel, ItemViewModel>>();
        }
    }
}
