/*
 * Adds flow direction to a two-ended communication. Each end holds a flag set. Pushing indoor or
 * outdoor on one end sets an In flag there and the matching Out flag on the opposite end, and the
 * owner then recomputes its State from the start end's flags alone. If the flag is already present
 * on the pushing end, the push fails with no change. ClearDirections resets both ends and the
 * state together.
 */
namespace Vrf.Core
{
    public abstract class VrfDirectedCommunication : VrfCommunicationModel
    {
        private DirectionState _communicationState;

        /// <summary>
        /// The casts hold because CreateConnection below makes both ends DirectedConnection
        /// instances.
        /// </summary>
        public new IDirectedConnection<VrfDirectedCommunication, VrfItemModel> StartPointConnection
        {
            get { return (DirectedConnection) base.StartPointConnection; }
        }

        public new IDirectedConnection<VrfDirectedCommunication, VrfItemModel> EndPointConnection
        {
            get { return (DirectedConnection) base.EndPointConnection; }
        }

        public DirectionState State
        {
            get{return _communicationState;}
        }

        public bool HasValidDirection
        {
            get
            {
                return State == DirectionState.Main ||
                       State == DirectionState.IndoorSide ||
                       State == DirectionState.OutdoorSide;
            }
        }

        internal void ClearCommunicationDirections()
        {
            // Clearing through one end is enough, since ClearDirections also resets the opposite
            // end.
            StartPointConnection.ClearDirections();
        }

        protected override Connection CreateConnection()
        {
            return new DirectedConnection(this);
        }

        /// <summary>
        /// Checks run in order and the first match wins. Only the start end is read because every
        /// push mirrors onto the other end's flags. Example: PushIndoor on the start end gives it
        /// IndoorIn, then PushOutdoor on the end connection adds OutdoorOut to the start, so the
        /// start holds IndoorIn|OutdoorOut and the state becomes Main.
        /// </summary>
        private void RefreshCommunicationState ()
        {
            CommunicationDirection direction = StartPointConnection.CommunicationDirection;

            if (direction == CommunicationDirection.All)
            {
                _communicationState = DirectionState.Erroneous;
                return;
            }
            if ((direction == (CommunicationDirection.IndoorIn | CommunicationDirection.OutdoorOut)) ||
                (direction == (CommunicationDirection.IndoorOut | CommunicationDirection.OutdoorIn)))
            {
                _communicationState = DirectionState.Main;
                return;
            }
            // IndoorSide needs every bit of IndoorInOut plus at least one other bit, so
            // IndoorInOut alone does not qualify here.
            if (((direction & CommunicationDirection.IndoorInOut) == CommunicationDirection.IndoorInOut) &&
                (direction != CommunicationDirection.IndoorInOut))
            {
                _communicationState = DirectionState.IndoorSide;
                return;
            }
            if (((direction & CommunicationDirection.OutdoorInOut) == CommunicationDirection.OutdoorInOut) &&
                (direction != CommunicationDirection.OutdoorInOut))
            {
                _communicationState = DirectionState.OutdoorSide;
                return;
            }
            _communicationState = DirectionState.Undefined;
        }

        protected VrfDirectedCommunication()
        {
        }

        protected class DirectedConnection : Connection, IDirectedConnection<VrfDirectedCommunication, VrfItemModel>
        {
            public DirectedConnection(VrfDirectedCommunication owner) : base(owner) {}

            public new VrfDirectedCommunication Communication
            {
                get { return (VrfDirectedCommunication) base.Communication; }
            }

            IConnection<VrfDirectedCommunication, VrfItemModel> IConnection<VrfDirectedCommunication, VrfItemModel>.
                OppositeConnection
            {
                get { return OppositeConnection; }
            }

            IDirectedConnection<VrfDirectedCommunication, VrfItemModel> IDirectedConnection
                <VrfDirectedCommunication, VrfItemModel>.OppositeConnection
            {
                get { return OppositeConnection; }
            }

            public CommunicationDirection CommunicationDirection { get; private set; }

            private new DirectedConnection OppositeConnection
            {
                get { return (DirectedConnection) base.OppositeConnection; }
            }

            public bool PushIndoor()
            {
                // The opposite end is written only after this end has accepted the flag, so a
                // rejected push leaves both ends and the state untouched.
                if (SetPipeDirection(Core.CommunicationDirection.IndoorIn))
                {
                    OppositeConnection.SetPipeDirection(Core.CommunicationDirection.IndoorOut);
                    Communication.RefreshCommunicationState();
                    return true;
                }
                return false;
            }

            public bool PushOutdoor()
            {
                if (SetPipeDirection(Core.CommunicationDirection.OutdoorIn))
                {
                    OppositeConnection.SetPipeDirection(Core.CommunicationDirection.OutdoorOut);
                    Communication.RefreshCommunicationState();
                    return true;
                }
                return false;
            }

            public void ClearDirections()
            {
                CommunicationDirection = Core.CommunicationDirection.Undefined;
                OppositeConnection.CommunicationDirection = Core.CommunicationDirection.Undefined;
                Communication.RefreshCommunicationState();
            }

            private bool SetPipeDirection(CommunicationDirection communicationDirection)
            {
                // Accepts the flag only when none of its bits are already set, then ORs it in. A
                // repeated push of the same kind on this end returns false.
                if ((CommunicationDirection & communicationDirection) == CommunicationDirection.Undefined)
                {
                    CommunicationDirection |= communicationDirection;
                    return true;
                }
                return false;
            }
        }
    }
}
