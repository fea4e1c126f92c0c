/*
 * Persists a ball valve as a communication point that adds no fields of its own. The base
 * CommunicationPointData stores everything, and this class only writes and checks its own version
 * marker. The deserialization constructor runs the base reader first, then reads the marker and
 * rejects any value other than 0.
 */
using System;
using System.Runtime.Serialization;

namespace Vrf.Persistence.Data
{
    /// <summary>
    ///     Представляет запорный клапан на проекте
    /// </summary>
    [Serializable]
    public sealed class BallValveData : CommunicationPointData
    {
        #region Private fields

        private const short Version = 0;
        private const string VersionName = "BallValveDataVersion";

        #endregion

        #region Construction

        public BallValveData()
        {
        }

        private BallValveData( SerializationInfo info, StreamingContext context )
            : base( info, context )
        {
            try
            {
                // The key differs from the base class's version key, so both markers sit side by
                // side in the same SerializationInfo.
                var version = info.GetUInt16( VersionName );

                if (version == Version)
                {
                    ReadVersion0( info );
                }
                else
                {
                    // This is not a SerializationException, so it passes the catch below
                    // unchanged; only a missing or unconvertible marker gets wrapped there.
                    throw new System.IO.InvalidDataException("Wrong version of serialized BallValveData");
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

        private void ReadVersion0( SerializationInfo info )
        {
        }

        #endregion
    }
}
