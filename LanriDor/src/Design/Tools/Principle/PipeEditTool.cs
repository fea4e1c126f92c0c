/*
 * Edits an existing pipe. Occupancy checks ignore the pipe itself and interface adaptors.
 * Disconnecting an increasing pipe removes the pipe together with the item on its far end.
 */
using System.Collections.Generic;
using Vrf.Presentation;
using Vrf.Presentation.ViewModels;
using Vrf.Presentation.ViewModels.Principle;
using LanriDor.Design.Visuals.Principle;

namespace LanriDor.Design.Tools.Principle
{
    internal sealed class PipeEditTool : PrincipleCommunicationEditTool<Pipe, PipeViewModel>
    {
        public PipeEditTool(PrincipleDrawing drawing, Pipe target) 
			: base(drawing, target)
        {
        }

	    protected override bool OccupiedPointsFilter(IGridObject gridObject)
	    {
		    // Excluding Target keeps the pipe from blocking its own path.
		    return gridObject != Target && !(gridObject is InterfaceAdaptor);
	    }

	    protected override void Disconnect(IEndPoint<CommunicationViewModel, ItemViewModel> connection)
	    {
			// Only an increasing pipe gets this handling; every other connection uses the base
			// disconnect.
			if (connection.Communication is PipeViewModel && ((PipeViewModel)connection.Communication).Model.IsIncreasingPipe)
			{
				// The item is captured before the disconnect actions are recorded.
				var oppositeItem = connection.Communication.EndPoint2.Item;
				Drawing.System.RecordDisconnectAction(connection.Item, connection);
				Drawing.System.RecordDisconnectAction(connection.OppositeEndPoint.Item, connection.OppositeEndPoint);
				Drawing.System.RecordRemoveViewModelAction(connection.Communication);
				// The pipe's removal is recorded, while the end item is removed through its own
				// Remove call.
				oppositeItem.Remove();
			}
			else
			{
				base.Disconnect(connection);
			}
	    }
    }
}
