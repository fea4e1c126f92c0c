using System;
using System.Runtime.Serialization;
using System.IO;

namespace Vrf.Persistence.Data
{
    /// <summary>
    /// This is another persistence class with no serialized data. It has no specific data
    /// defined for the <see cref="GroupWire"/> object. Therefore the empty object is 
    /// sufficient to re-create element with proper parameters and location.
    /// </summary>
    [Serializable]
    public sealed class GroupWireData : CommunicationData
    {
        /// <summary>
        /// Stamped although nothing of its own is stored, so fields can be added under a new
        /// version later.
        /// </summary>
        private const short Version = 0;

        /// <summary>
        /// The stored key text differs from the class name. It is kept because existing files use
        /// it.
        /// </summary>
        private const string VersionName = "ControlWireDataVersion";

        #region constructors

        public GroupWireData()
        {
        }

        /// <summary>
        /// The base class restores the wire's shared data first; this only validates the version.
        /// </summary>
        private GroupWireData(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
            try
            {
                var version = info.GetUInt16(VersionName);

                // Only version 0 is accepted; anything else stops the load.
                if (version == Version) ReadVersion0(info);
                else throw new InvalidDataException("Wrong version of serialized GroupWireData");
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
        /// Empty because version 0 has no group-wire-specific fields.
        /// </summary>
        private void ReadVersion0(SerializationInfo info)
        {

        }

        #endregion
    }
}
