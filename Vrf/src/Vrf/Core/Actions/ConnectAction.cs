/*
 * Undoable action that attaches a connection to an item and sets to 0 the elevation of whichever
 * end of the communication this connection belongs to.
 */
using Vrf.Actions;

namespace Vrf.Core.Actions
{
    internal sealed class ConnectAction : ActionBase
    {
        public ConnectAction(IVrfItemModel vrfItem, IConnection<IVrfCommunicationModel, IVrfItemModel> connection)
        {
            VrfItem = vrfItem;
            Connection = connection;
        }

        /// <summary>
        /// The end is matched by reference; a connection that is neither the start nor the end
        /// connection leaves both elevations untouched. The elevation is reset before Connect is
        /// called.
        /// </summary>
        protected override void DoCore()
        {
            if (ReferenceEquals(Connection.Communication.EndPointConnection, Connection))
            {
                Connection.Communication.EndPoint.Elevation = 0;
            }
            else if (ReferenceEquals(Connection.Communication.StartPointConnection, Connection))
            {
                Connection.Communication.StartPoint.Elevation = 0;
            }
            VrfItem.Connect(Connection);
        }

        /// <summary>
        /// Runs in the reverse order of DoCore: it disconnects first, then sets the same end's
        /// elevation to 0.
        /// </summary>
        protected override void UndoCore()
        {
            VrfItem.Disconnect(Connection);
            if (ReferenceEquals(Connection.Communication.EndPointConnection, Connection))
            {
                Connection.Communication.EndPoint.Elevation = 0;
            }
            else if (ReferenceEquals(Connection.Communication.StartPointConnection, Connection))
            {
                Connection.Communication.StartPoint.Elevation = 0;
            }
        }


        private IVrfItemModel VrfItem { get; set; }
        private IConnection<IVrfCommunicationModel, IVrfItemModel> Connection { get; set; }
    }
}
