/*
 * A pipe edit tool whose disconnect removes an increasing pipe together with the item at its
 * second end, instead of only detaching it.
 */
using System.Collections.Generic;
using Vrf.Actions;
using Vrf.Presentation;
using Vrf.Presentation.ViewModels;
using Vrf.Presentation.ViewModels.Mounting;
using LanriDor.Design.Visuals.Mounting;

namespace LanriDor.Design.Tools.Mounting
{
    internal sealed class PipeEditTool : MountingCommunicationEditTool<Pipe, PipeViewModel>
    {
        public PipeEditTool(MountingDrawing drawing, Pipe target)
            : base(drawing, target) { }

        protected override void Disconnect(IEndPoint<CommunicationViewModel, ItemViewModel> connection)
        {
            // Both ends of an increasing pipe are disconnected, the removal of its view model is
            // recorded, and the item at EndPoint2 is removed. Every other connection uses the base
            // disconnect.
            if (connection.Communication is PipeViewModel && ((PipeViewModel) connection.Communication).Model.IsIncreasingPipe)
            {
                // The item is read before the disconnect actions are recorded for these same
                // endpoints.
                var owner = connection.Communication.EndPoint2.Item;

                //Disconnect
                Drawing.System.RecordDisconnectAction(connection.Item, connection);
                Drawing.System.RecordDisconnectAction(connection.OppositeEndPoint.Item, connection.OppositeEndPoint);

                //Remove only the incresing pipe
                Drawing.System.RecordRemoveViewModelAction(Drawing.SystemPart, connection.Communication);
                owner.Remove();
            }
            else
            {
                base.Disconnect(connection);
            }
        }
    }
}
