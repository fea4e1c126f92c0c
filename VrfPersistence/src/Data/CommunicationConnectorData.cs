/*
 * Persists an outdoor connector: its id, connector type and elevation, stored after the fields of
 * SystemItemData. Two stored layouts are understood: version 0 without elevation and version 1
 * with it. Writing always produces version 1, so data loaded from version 0 is saved back in the
 * newer layout. The class is not sealed, so its deserialization constructor is protected for
 * derived data classes.
 */
using System;
using System.IO;
using System.Runtime.Serialization;
using Vrf.Core;

namespace Vrf.Persistence.Data
{
    /// <summary>
    /// Base class for classes which represent Outdoor connector
    /// </summary>
    [Serializable]
    public class CommunicationConnectorData : SystemItemData
    {
        #region Private fields

        private const short Version = 1;
        /// <summary>
        /// The key is matched exactly against existing data, including its leading space, so it
        /// must stay as written.
        /// </summary>
        private const string VersionName = " CommunicationConnectorVersion";
        private const string ConnectorTypeName = "ConnectorType";
        private const string IsProjectConnectorName = "IsProjectConnector";
        private const string IdName = "ConnectorId";
        private const string ElevationName = "Elevation";

        #endregion

        #region Public properties

        public string Id { get; set; }
        public ConnectorType ConnectorType { get; set; }
        public Double Elevation { get; set; }

        #endregion

        #region Construction

        public CommunicationConnectorData()
        {
        }

        protected CommunicationConnectorData( SerializationInfo info, StreamingContext context )
            : base( info, context )
        {
            try
            {
                var version = info.GetUInt16( VersionName );

                // Unknown versions, for example 2, fall to default and raise InvalidDataException,
                // which the handler below does not catch.
                switch( version )
                {
                    case 0:
                        ReadVersion0( info );
                        break;
                    case 1:
                        ReadVersion1( info );
                        break;
                    default:
						throw new System.IO.InvalidDataException("Wrong version of serialized CommunicationConnectorData");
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
            info.AddValue( ConnectorTypeName, ConnectorType );
            info.AddValue( IdName, Id );
            info.AddValue( ElevationName, Elevation );
        }

        #endregion

        #region Private methods

        private void ReadVersion0( SerializationInfo info )
        {
            Id = info.GetString( IdName );
            ConnectorType = ( ConnectorType ) info.GetValue( ConnectorTypeName, typeof( ConnectorType ) );
            // Version-0 data had no elevation, so it is set to 0.0.
            Elevation = default( double );
        }

        private void ReadVersion1( SerializationInfo info )
        {
            // Version 1 is a superset of version 0: it reuses that reader and then overwrites the
            // zero elevation with the stored value.
            ReadVersion0( info );
            Elevation = info.GetDouble( ElevationName );
            ConnectorType = ( ConnectorType ) info.GetValue( ConnectorTypeName, typeof( ConnectorType ) );
        }

        #endregion
    }
}
