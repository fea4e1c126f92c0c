/*
 * Stores an interface adaptor's Type and Rotation for serialization, on top of what SystemItemData
 * writes and reads. GetObjectData writes the base values, then a version stamp and both
 * properties. The private constructor lets the base read first, then picks a reader by the stamp,
 * so data written before Rotation existed still loads.
 */
using System;
using System.Runtime.Serialization; 
using System.IO;

namespace Vrf.Persistence.Data
{
    [Serializable]
    public sealed class InterfaceAdaptorData : SystemItemData
    {
        #region Constructors

        /// <summary>
        /// Standard constructor using default values for items in InterfaceAdaptorDataModel.
        /// </summary>
        public InterfaceAdaptorData()
        {
        }

        /// <summary>
        /// Constructor to read serialized data from persistence store.
        /// </summary>
        private InterfaceAdaptorData(SerializationInfo info, StreamingContext context) : base(info, context)
        {
            // Any SerializationException, such as a missing key, is rethrown as
            // InvalidDataException; the InvalidDataException from the default case is not caught
            // and leaves as is.
            try
            {
                switch (info.GetUInt16(VersionName))
                {
                    case 0:
                        ReadVersion0(info);
                        break;

                    // Version is 1, so current data reads Type and Rotation, while stamp 0 reads
                    // Type only and leaves Rotation at 0.0.
                    case (ushort)Version:
                        ReadVersion1(info);
                        break;

                    default:
                        throw new InvalidDataException("Wrong version of serialized InterfaceAdaptorData");
                }
            }
            catch (SerializationException exc)
            {
                throw new InvalidDataException("Invalid data", exc);
            }
        }
        #endregion Constructors
 
        #region Public Properties
        public int Type { get; set; } 
        public double Rotation { get; set; }

        #endregion Public Properties

        #region ISerializable Members

        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            base.GetObjectData(info, context);
            // A name already present in the shared SerializationInfo makes AddValue throw, so no
            // key here may repeat one the base classes add.
            info.AddValue(VersionName, Version);
            info.AddValue(TypeName, Type); 
            info.AddValue(RotationName, Rotation);
}

        #endregion ISerializable Members

        #region Private Methods

         private void ReadVersion0(SerializationInfo info)
        {
            Type = info.GetInt32(TypeName); 
        }
         private void ReadVersion1(SerializationInfo info)
         {
             ReadVersion0(info);
             Rotation = info.GetDouble(RotationName);
         }

        #endregion Private Methods

        #region Private Constants

        private const short Version = 1;
        private const string VersionName = "InterfaceAdaptorDataVersion";
        private const string TypeName = "Type";
        private const string RotationName = "Rotation";

        #endregion Private Constants

    }
}
