/*
 * Persists a simple ball valve by writing and checking only a version number on top of the base
 * SystemItemData values. GetObjectData adds the version after the base call, and the private
 * constructor rejects any version but 0.
 */
using System;
using System.Runtime.Serialization;
using System.IO;

namespace Vrf.Persistence.Data
{
    /// <summary>
    /// Persistence data class with no serialized data. It is sufficient
    /// to re-create element with proper parameters and location.
    /// <see cref="Vrf.Core.SystemItem"/>
    /// <see cref="Vrf.Presentation.SimpleBallValve"/>
    /// <see cref="Vrf.Persistence.SystemItemSerializer"/>
    /// </summary>
    [Serializable]
    public sealed class SimpleBallValveData : SystemItemData
    {
        private const short Version = 0;

        private const string VersionName = "SimpleBallValveDataVersion";

        #region constructors

        public SimpleBallValveData()
        {
        }

        /// <summary>
        /// Version 0 is the only one accepted; anything else throws InvalidDataException before
        /// ReadVersion0 is reached.
        /// </summary>
        private SimpleBallValveData(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
            try
            {
                var version = info.GetUInt16(VersionName);

                if (version == Version) ReadVersion0(info);
                else throw new InvalidDataException("Wrong version of serialized BallValveData");
            }
            catch (SerializationException ex)
            {
                throw new InvalidDataException("Invalid data", ex);
            }
        }

        #endregion

        #region implementation of ISerializable

        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            base.GetObjectData(info, context);

            info.AddValue(VersionName, Version);
        }

        /// <summary>
        /// Empty because version 0 carries no values beyond the version itself.
        /// </summary>
        private void ReadVersion0(SerializationInfo info)
        {

        }
        #endregion
    }
}
