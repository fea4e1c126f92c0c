/*
 * Holds the serializable data for one point of a communication pipe or wire: its 3D location, a
 * second elevation and a point type. GetObjectData writes the base data, then version 1 and all
 * three values. The protected constructor reads the version key first and dispatches on it.
 * Version 0 reads only location and elevation and leaves PointType at its default, version 1 also
 * reads the type, and any other version fails.
 */
using System;
using System.Runtime.Serialization;
using Vrf.Core;

namespace Vrf.Persistence.Data
{
    /// <summary>
    ///     Class represents the point into communication system - communication pipe or wire
    /// </summary>
    [Serializable]
    public class CommunicationPointData : PersistenceData
    {
        #region Private fields

        private const ushort Version = 1;
        /// <summary>
        /// These key names are shared by writing and reading, so renaming one stops files that were
        /// already saved from loading.
        /// </summary>
        private const string VersionName = "CommunicationItemDataVersion";
        private const string LocationName = "Location";
        private const string ElevationName = "Elevation";
        private const string PointTypeName = "PointType";

        #endregion

        #region Public properties

        public Point3D Location { get; set; }

        /// <summary>
        ///     Высота второго трубопровода, данное свойство может не использоваться
        /// </summary>
        public double Elevation { get; set; }

        public PointType PointType { get; set; }

        #endregion

        #region Construction

        public CommunicationPointData()
        {
        }

        protected CommunicationPointData( SerializationInfo info, StreamingContext context )
            : base( info, context )
        {
            try
            {
                // If the key is absent, this throws SerializationException, which the catch below
                // turns into InvalidDataException.
                var version = info.GetUInt16(VersionName);

                if (version == 0)
                {
                    ReadVersion0(info);
                }
                else if (version == Version)
                {
                    ReadVersion1(info);
                }
                else
                {
                    // Thrown inside the try, but it is not a SerializationException, so the catch
                    // leaves it as it is.
                    throw new System.IO.InvalidDataException("Wrong version of serialized CommunicationPointData");
                }
            }
            catch( SerializationException e )
            {
                // The original exception is kept as the inner exception.
                throw new System.IO.InvalidDataException("Invalid data", e);
            }
        }

        #endregion

        #region ISerializable implementation

        /// <summary>
        ///     Serializes this instance.
        /// </summary>
        public override void GetObjectData( SerializationInfo info, StreamingContext context )
        {
            base.GetObjectData( info, context );
            info.AddValue( VersionName, Version );
            info.AddValue( LocationName, Location );
            info.AddValue( ElevationName, Elevation );
            info.AddValue( PointTypeName, PointType );
        }
        #endregion

        #region Private methods

        private void ReadVersion0( SerializationInfo info )
        {
            Location = ( Point3D ) info.GetValue( LocationName, typeof( Point3D ) );
            Elevation = info.GetDouble( ElevationName );
        }

        private void ReadVersion1( SerializationInfo info )
        {
            // Version 1 is version 0 plus PointType, so the shared fields come from the older
            // reader.
            ReadVersion0( info );
            PointType = ( PointType ) info.GetValue( PointTypeName, typeof( PointType ) );
        }

        #endregion
    }
}
