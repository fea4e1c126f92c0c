using System;
using System.Runtime.Serialization; 
using System.IO;

namespace Vrf.Persistence.Data
{
    /// <summary>
    /// The snow protection hood set id was added in version 1. Version 0 files load with an id of
    /// 0.
    /// </summary>
    [Serializable]
    public sealed class OutdoorData : UnitData
    {

		#region Constructors

		/// <summary>
		/// Standard constructor using default values for items in OutdoorDataModel.
		/// </summary>
		public OutdoorData()
		{
		}

        /// <summary>
        /// Constructor to read serialized data from persistence store.
        /// </summary>
        private OutdoorData(SerializationInfo info, StreamingContext context) : base(info, context)
        {
            try
            {
                // The base UnitData constructor has already consumed its own fields under its own
                // version key. This switch only covers fields added by OutdoorData.
                switch (info.GetUInt16(VersionName))
                {
                    case 0:
                        ReadVersion0(info);
                        break;

                    case (ushort)Version:
                        ReadVersion1(info);
                        break;

                    // Any version higher than Version means the file came from a newer release,
                    // and it is rejected rather than partly read.
                    default:
                        throw new InvalidDataException("Wrong version of serialized OutdoorData");
                }
            }
            catch (SerializationException exc)
            {
                // Wrapping keeps a single exception type for bad input, with the original
                // SerializationException kept as the inner exception.
                throw new InvalidDataException("Invalid data", exc);
            }
        }
        #endregion Constructors
 
		#region Public Properties
        public int SnowProtectionHoodSetId { get; set; }
 
        #endregion Public Properties

		#region ISerializable Members

		public override void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			base.GetObjectData(info, context);
            // The version must be written alongside the fields so the reading constructor can
            // choose the matching reader.
            info.AddValue(VersionName, Version);
            info.AddValue(SnowProtectionHoodSetIdName, SnowProtectionHoodSetId); 
		}

		#endregion ISerializable Members

        #region Private Methods

        /// <summary>
        /// Called from constructor when version equals 0 to read members in OutdoorDataModel.
        /// </summary>
        /// <param name="info">
        /// Container with the data to read.
        ///</param>
        private void ReadVersion0(SerializationInfo info)
         {
             // Version 0 streams have no hood entry, so 0 is the value stored for them.
             SnowProtectionHoodSetId = 0;
          }
         /// <summary>
        /// Called from constructor when version equals 1 to read members in OutdoorDataModel.
        /// </summary>
        /// <param name="info">
        /// Data from the serialization stream.
        /// </param>
        private void ReadVersion1(SerializationInfo info)
        {
            // Version 0 defaults are applied first, and then the stored value overwrites them.
            ReadVersion0(info);
             SnowProtectionHoodSetId = info.GetInt32(SnowProtectionHoodSetIdName);
        }
        #endregion Private Methods
 
        #region Private Constants

        /// <summary>
        /// Version 0 is read by ReadVersion0. The stream key name must never change, or every saved
        /// file loses this field.
        /// </summary>
        private const short Version = 1;
        private const string VersionName = "OutdoorDataVersion";
        private const string SnowProtectionHoodSetIdName = "SnowProtectionHoodSetId";

        #endregion Private Constants

    }
}
