/*
 * Control-wire variant of a directed communication. It swaps in its own end type so that both ends
 * of each wire expose typed access to their opposite end, and it supports cloning.
 */
using System;

namespace Vrf.Core
{
    public class ControlWireModel : VrfDirectedCommunication, ICloneable<ControlWireModel>, ICloneable
    {
        /// <summary>
        /// The base constructor calls this twice, so both ends of every control wire are
        /// ControlWireConnection instances. The interface casts in the nested class rely on that.
        /// </summary>
        protected override Connection CreateConnection()
        {
            return new ControlWireConnection(this);
        }

        public ControlWireModel Clone()
        {
            // Only Length carries over. The constructor gives the copy its own fresh pair of
            // unconnected ends.
            return new ControlWireModel {Length = Length};
        }

        object ICloneable.Clone()
        {
            return Clone();
        }

        private sealed class ControlWireConnection : DirectedConnection,
            IDirectedConnection<ControlWireModel, VrfItemModel>, IConnection<ControlWireModel, VrfItemModel>
        {
            public ControlWireConnection(ControlWireModel owner) : base(owner) {}

            public new ControlWireModel Communication
            {
                get { return (ControlWireModel)base.Communication; }
            }

            IConnection<ControlWireModel, VrfItemModel> IConnection<ControlWireModel, VrfItemModel>.OppositeConnection
            {
                get { return (IConnection<ControlWireModel, VrfItemModel>) OppositeConnection; }
            }

            IDirectedConnection<ControlWireModel, VrfItemModel> 
                IDirectedConnection<ControlWireModel, VrfItemModel>.OppositeConnection
            {
                get { return (IDirectedConnection<ControlWireModel, VrfItemModel>) OppositeConnection; }
            }
        }
    }
}
