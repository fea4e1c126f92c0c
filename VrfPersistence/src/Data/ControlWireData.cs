/*
 * Persists a control wire, which adds no fields to CommunicationData. The base constructor reads
 * the route, end items, slots, length and system part; this class then checks its own version
 * marker and accepts only 0. GetObjectData appends that marker after the base data, under a key
 * distinct from the base's version key.
 */
using System;
using System.Runtime.Serialization;

namespace Vrf.Persistence.Data
{
    [Serializable]
    public sealed class ControlWireData : CommunicationData
    {
        #region Private fields

        private const short Version = 0;
        private const string VersionName = "ControlWireDataVersion";

        #endregion

        #region Construction

        public ControlWireData()
        {
        }

        private ControlWireData( SerializationInfo info, StreamingContext context )
            : base( info, context )
        {
            try
            {
                var version = info.GetUInt16(VersionName);

                if (version == Version)
                {
                    ReadVersion0(info);
                }
                else
                {
					throw new System.IO.InvalidDataException("Wrong version of serialized ControlWireData");
                }
            }
            catch( SerializationException e )
            {
                throw new System.IO.InvalidDataException("Invalid data", e);
            }
        }

        #endregion

        #region ISerializable implementation

        public override void GetObjectData( SerializationInfo info, StreamingContext context )
        {
            base.GetObjectData( info, context );
            info.AddValue( VersionName, Version );
        }

        #endregion

        #region Private methods

        /// <summary>
        /// Version 0 of this class stores nothing beyond the marker, so there is nothing to read.
        /// </summary>
        private void ReadVersion0( SerializationInfo info )
        {
        }

        #endregion
    }
}
