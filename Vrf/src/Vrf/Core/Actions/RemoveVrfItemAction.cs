/*
 * Removes an item model from a system model as an undoable action, saving its communication
 * connections before disconnecting so that undo can restore the model and then reconnect them.
 */
using System.Collections.Generic;

namespace Vrf.Core.Actions {
	internal sealed class RemoveVrfItemAction : RemoveModelAction {
		private List<IConnection<IVrfCommunicationModel, IVrfItemModel>> _connections;

		public RemoveVrfItemAction(SystemModel systemModel, IVrfItemModel vrfItemModel)
			: base(systemModel, vrfItemModel) { }

		protected override void DoCore() {
			var connections = Model.GetConnections<IVrfCommunicationModel>();
			// Captured before DisconnectAll so undo still has the connections.
			_connections = new List<IConnection<IVrfCommunicationModel, IVrfItemModel>>(connections);
			Model.DisconnectAll();
		    base.DoCore();
		}

		protected override void UndoCore() {
            base.UndoCore();
			// Reconnects after base.UndoCore, reversing DoCore's order.
			Model.ConnectAll(_connections);
		} 

		private IVrfItemModel Model{
			get { return (IVrfItemModel) base.Model;}
		}
	}
}
