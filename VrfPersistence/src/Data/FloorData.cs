/*
 * Persists a floor's name and elevation. GetObjectData writes the base values, version 0, the name
 * and the elevation. The private constructor rejects any other version and reads the two values
 * back by key.
 */
using System;
using System.Runtime.Serialization;
using System.IO;

namespace Vrf.Persistence.Data
{
    [Serializable]
    public sealed class FloorData : PersistenceData
    {
        private const short Version = 0;

        private const string VersionName = "FloorVersion";
        private const string FloorName = "FloorName";
        private const string ElevationName = "Elevation";

        #region constructors

        public FloorData()
        {
        }

        /// <summary>
        /// Invoked by the formatter through reflection. The base constructor runs first. A version
        /// other than 0 throws InvalidDataException, and a missing key or mistyped value raises
        /// SerializationException, which is rewrapped.
        /// </summary>
        private FloorData(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
            try
            {
                var version = info.GetUInt16(VersionName);

                if (version == Version) ReadVersion0(info);
                else throw new InvalidDataException("Wrong version of serialized RoomData");
            }
            catch (SerializationException ex)
            {
                throw new InvalidDataException("Invalid data", ex);
            }
        }

        #endregion

        #region Implementation of ISerializable

        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            base.GetObjectData(info, context);

            info.AddValue(VersionName, Version);
            info.AddValue(FloorName, Name);
            info.AddValue(ElevationName, Elevation);
        }

        #endregion

        #region implementation

        public string Name { get; set; }

        public double Elevation { get; set; }

        /// <summary>
        /// A null Name written by GetObjectData comes back as null from GetString.
        /// </summary>
        private void ReadVersion0(SerializationInfo info)
        {
            Name = info.GetString(FloorName);
            Elevation = info.GetDouble(ElevationName);
        }

        #endregion
    }
}
