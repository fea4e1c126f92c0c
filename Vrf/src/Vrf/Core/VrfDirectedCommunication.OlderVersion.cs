/*
 * A communication whose two end connections carry direction flags and whose State is derived from
 * those flags. A push on one connection sets an in flag there and the matching out flag on the
 * opposite connection, then recomputes State from the start connection's flags alone. The typed
 * connection properties and the explicit interface members hand out the directed connections,
 * which CreateConnection builds for this class.
 */
using System.Linq;

namespace Vrf.Core
{
    public abstract class VrfDirectedCommunication<TModel> : VrfCommunicationModel<TModel>, IVrfDirectedCommunication<TModel> where TModel : class
    {
        private DirectionState _communicationState = DirectionState.Undefined;

        protected VrfDirectedCommunication(SystemModel systemModel, TModel legacyModel) : base(systemModel, legacyModel)
        {

        }

        public new IDirectedConnection<IVrfDirectedCommunication, IVrfItemModel> StartPointConnection
        {
            // The cast relies on the connections being made by CreateConnection below, which
            // returns a DirectedConnection.
            get { return (DirectedConnection)base.StartPointConnection; }
        }

        IConnection<IVrfCommunicationModel, IVrfItemModel> IVrfCommunicationModel.EndPointConnection
        {
            get { return this.EndPointConnection; }
        }

        /// <summary>
        /// Callers that go through the interface get the directed connections too, not the base
        /// ones.
        /// </summary>
        IConnection<IVrfCommunicationModel, IVrfItemModel> IVrfCommunicationModel.StartPointConnection
        {
            get { return this.StartPointConnection; }
        }

        public new IDirectedConnection<IVrfDirectedCommunication, IVrfItemModel> EndPointConnection
        {
            get { return (DirectedConnection)base.EndPointConnection; }
        }

        public DirectionState State
        {
            get { return _communicationState; }
        }

        public bool HasValidDirection
        {
            get
            {
                // Undefined and Erroneous are the only states this reports as false.
                return this.State == DirectionState.Main ||
                       this.State == DirectionState.IndoorSide ||
                       this.State == DirectionState.OutdoorSide;
            }
        }

        internal void ClearCommunicationDirections()
        {
            // Clearing the start connection also resets the end connection; see ClearDirections.
            this.StartPointConnection.ClearDirections();
        }

        protected override Connection CreateConnection()
        {
            return new DirectedConnection(this);
        }

        private void RefreshCommunicationState()
        {
            // The checks run in order and the first match wins. After PushIndoor on the start
            // connection and PushOutdoor on the end connection, the start holds
            // IndoorIn|OutdoorOut, which matches the Main check. The side states need every bit of
            // IndoorInOut or OutdoorInOut plus some other bit, so exactly IndoorInOut alone falls
            // through to Undefined.
            var communicationDirection = this.StartPointConnection.CommunicationDirection;

            if(communicationDirection == (CommunicationDirection.All))
            {
                _communicationState = DirectionState.Erroneous;
            }
            else if(communicationDirection == (CommunicationDirection.IndoorIn | CommunicationDirection.OutdoorOut) || 
                communicationDirection == (CommunicationDirection.IndoorOut | CommunicationDirection.OutdoorIn))
            {
                _communicationState = DirectionState.Main;
            } 
            else if((((communicationDirection & CommunicationDirection.IndoorInOut) == CommunicationDirection.IndoorInOut)) && communicationDirection != CommunicationDirection.IndoorInOut)
            {
                _communicationState = DirectionState.IndoorSide;
            }
            else if((((communicationDirection & CommunicationDirection.OutdoorInOut) == CommunicationDirection.OutdoorInOut)) && communicationDirection != CommunicationDirection.OutdoorInOut)
            {
                _communicationState = DirectionState.OutdoorSide;
            }
            else
            {
                _communicationState = DirectionState.Undefined;
            }
        }

        /// <summary>
        /// Connection that accumulates direction flags and, when pushed, also writes the opposite
        /// end of the same communication.
        /// </summary>
        protected new class DirectedConnection : Connection, IDirectedConnection<VrfDirectedCommunication<TModel>, IVrfItemModel>
        {
            public DirectedConnection(VrfDirectedCommunication<TModel> owner) : base(owner)
            { }

            public new VrfDirectedCommunication<TModel> Communication
            {
                get { return (VrfDirectedCommunication<TModel>)base.Communication; }
            }

            IConnection<VrfDirectedCommunication<TModel>, IVrfItemModel> IConnection<VrfDirectedCommunication<TModel>, IVrfItemModel>.OppositeConnection
            {
                get { return this.OppositeConnection; }
            }

            IDirectedConnection<VrfDirectedCommunication<TModel>, IVrfItemModel> IDirectedConnection<VrfDirectedCommunication<TModel>, IVrfItemModel>.OppositeConnection
            {
                get { return this.OppositeConnection; }
            }

            private DirectedConnection OppositeConnection
            {
                get { return (DirectedConnection) base.OppositeConnection; }
            }

            public CommunicationDirection CommunicationDirection
            {
                get;
                private set;
            }
            
            public bool PushIndoor()
            {
                // The opposite end is written only when this end accepts the flag, and the
                // opposite end's own result is ignored. A repeated PushIndoor returns false and
                // changes nothing.
                if (this.SetPipeDirection(CommunicationDirection.IndoorIn))
                {
                    this.OppositeConnection.SetPipeDirection(CommunicationDirection.IndoorOut);
                    
                    Communication.RefreshCommunicationState();

                    return true;
                }

                return false;
            }

            public bool PushOutdoor()
            {
                if (this.SetPipeDirection(CommunicationDirection.OutdoorIn))
                {
                    this.OppositeConnection.SetPipeDirection(CommunicationDirection.OutdoorOut);

                    Communication.RefreshCommunicationState();

                    return true;
                }

                return false;
            }

            public void ClearDirections()
            {
                this.CommunicationDirection = CommunicationDirection.Undefined;
                // The opposite connection's setter is private but reachable here because both are
                // DirectedConnection instances.
                this.OppositeConnection.CommunicationDirection = CommunicationDirection.Undefined;

                Communication.RefreshCommunicationState();
            }

            private bool SetPipeDirection(CommunicationDirection communicationDirection)
            {
                // A flag is added only when none of its bits are already present, so each
                // direction can be pushed once per connection until the flags are cleared.
                if ((CommunicationDirection & communicationDirection) == 0)
                {
                    this.CommunicationDirection |= communicationDirection;

                    return true;
                }

                return false;
            }
        }
    }
}
