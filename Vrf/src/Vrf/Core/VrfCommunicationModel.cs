/*
 * Base for an element that joins two items. It owns exactly two end objects, linked to each other
 * as opposites, and reports which item each end is attached to. Subclasses change the end type by
 * overriding CreateConnection. Start and end are fixed at construction and cannot be reassigned
 * from outside.
 */
using System;

namespace Vrf.Core
{
    public abstract class VrfCommunicationModel : SystemElementModel
    {
        private readonly Connection _connectionA;
        private readonly Connection _connectionB;

        private Connection _startPointConnection;
        private Connection _endPointConnection;

        /// <summary>
        /// Overrides run from the base constructor before any derived constructor body, so they
        /// should use only the owner passed in.
        /// </summary>
        protected virtual Connection CreateConnection()
        {
            return new Connection(this);
        }

        protected VrfCommunicationModel ()
        {
            // Both ends are created first and then cross-linked, so OppositeConnection is set on
            // each end once construction finishes.
            _connectionA = CreateConnection();
            _connectionB = CreateConnection();

            StartPointConnection = _connectionA;
            EndPointConnection = _connectionB;
            _connectionA.OppositeConnection = _connectionB;
            _connectionB.OppositeConnection = _connectionA;
        }

        public double Elevation { get; set; }

        public virtual Double Length { get; set; }

        public bool IsStartPointConnected
        {
            get { return StartPointConnectedItem != null;}
        }
        
        public bool IsEndPointConnected
        {
            get { return EndPointConnectedItem != null; }
        }
        
        public VrfItemModel StartPointConnectedItem
        {
            get { return StartPointConnection.Item; }
        }

        public VrfItemModel EndPointConnectedItem
        {
            get { return EndPointConnection.Item; }
        }

        public IConnection<VrfCommunicationModel, VrfItemModel> StartPointConnection
        {
            get { return _startPointConnection; }
            private set
            {
                // The cast requires a Connection. The only caller passes the ends built in the
                // constructor.
                _startPointConnection = (Connection) value;
            }
        }
        
        public IConnection<VrfCommunicationModel, VrfItemModel> EndPointConnection
        {
            get { return _endPointConnection; }
            private set
            {
                _endPointConnection = (Connection) value;
            }
        }

        /// <summary>
        /// One end of the communication. It knows its owner, the item attached there (null when
        /// free) and the other end of the same owner.
        /// </summary>
        protected class Connection : IConnection<VrfCommunicationModel, VrfItemModel>, ISetConnection <VrfItemModel>
        {
            private readonly VrfCommunicationModel _owner;

            public Connection(VrfCommunicationModel owner)
            {
                _owner = owner;
            }

            public VrfCommunicationModel Communication
            {
                get{return _owner;}
            }

            public VrfItemModel Item { get; set; }

            public bool IsConnected
            {
                get{return Item != null;}
            }

            IConnection<VrfCommunicationModel, VrfItemModel> IConnection<VrfCommunicationModel, VrfItemModel>.OppositeConnection
            {
               get {return OppositeConnection;}
            }

            internal Connection OppositeConnection { get; set; }
        }
    }
}
