/*
 * Gives the pipe form of a communication connector. The parameterless constructor builds a
 * connector model of the pipe type. GetEndPoints narrows the base lookup to end points of
 * PipeViewModel routes.
 */
using System.Collections.Generic;
using System.Linq;
using Vrf.Core;

namespace Vrf.Presentation.ViewModels.Mounting
{
    /// <summary>
    /// Connector for pipes. Its end points are limited to PipeViewModel connections.
    /// </summary>
    public sealed class PipeConnectorViewModel : CommunicationConnectorViewModel
    {
        public PipeConnectorViewModel()
            : this(new CommunicationConnector(ConnectorType.Pipe))
        {
        }

        public PipeConnectorViewModel(CommunicationConnector model)
            : base(model)
        {
        }

        public override IEnumerable<IEndPoint<CommunicationViewModel, ItemViewModel>> GetEndPoints()
        {
            // The base lookup filters by route type. Each result is then cast to the common end
            // point type, so callers get the same shape as from other connectors.
            return base.GetEndPoints(typeof(PipeViewModel)).Cast<IEndPoint<CommunicationViewModel, ItemViewModel>>();
        }
    }
}
