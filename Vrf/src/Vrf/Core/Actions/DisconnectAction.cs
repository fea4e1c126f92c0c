/*
 * Undoable action that detaches a connection from an item; both Do and Undo set the elevation of
 * the connection's end of the communication to 0.
 */
using Vrf.Actions;

namespace Vrf.Core.Actions
{
    internal sealed class DisconnectAction : ActionBase
    {
        public DisconnectAction(IVrfItemModel vrfItem, IConnection<IVrfCommunicationModel,IVrfItemModel> connection)
        {
            VrfItem = vrfItem;
            Connection = connection;
        }

        /// <summary>
        /// Unlike ConnectAction, any connection that is not the end connection is treated as the
        /// start. StartPoint is therefore reset even when this is not StartPointConnection.
        /// </summary>
        protected override void DoCore()
        {
            if (ReferenceEquals(Connection.Communication.EndPointConnection, Connection))
            {
                Connection.Communication.EndPoint.Elevation = 0;
            }
            else
            {
                Connection.Communication.StartPoint.Elevation = 0;
            }
            VrfItem.Disconnect(Connection);
        }

        /// <summary>
        /// Reconnects before resetting the elevation, reversing DoCore's order.
        /// </summary>
        protected override void UndoCore()
        {
            VrfItem.Connect(Connection);
            if (ReferenceEquals(Connection.Communication.EndPointConnection, Connection))
            {
                Connection.Communication.EndPoint.Elevation = 0;
            }
            else
            {
                Connection.Communication.StartPoint.Elevation = 0;
            }
        }


        private IVrfItemModel VrfItem { get; set; }
        private IConnection<IVrfCommunicationModel, IVrfItemModel> Connection { get; set; }
    }
}
