/*
 * Stores a system item's 3D location and the system part it belongs to, in a versioned
 * ISerializable layout with its own version key. GetObjectData always writes version 1, and the
 * constructor reads the stored version and picks the reader; version 1 reads the version 0 entries
 * first.
 */
using System;
using System.IO;
using System.Runtime.Serialization;

namespace Vrf.Persistence.Data
{
    public abstract class SystemItemData : PersistenceData
    {
        #region Serialization
        private const Int16 Version = 1;

        #region Constants                
        private const string VersionName = "SystemItemModelVersion";
        private const string LocationName = "Location";
        private const string SystemPartName = "SystemPart";
        #endregion


        protected SystemItemData(){}

        /// <summary>
        /// An unknown version throws InvalidDataException directly, while a missing entry raises
        /// SerializationException, which is rewrapped as InvalidDataException with the cause kept.
        /// </summary>
        protected SystemItemData(SerializationInfo info, StreamingContext context) : base(info, context)
        {
            try
            {
                var version = info.GetUInt16(VersionName);
                switch (version)
                {
                    case 0:
                        ReadVersion0(info);
                        break;
                    case 1:
                        ReadVersion1(info);
                        break;
                    default:
                        throw new InvalidDataException("Wrong version of serialized SystemItemData");
                }
            }
            catch (SerializationException e)
            {
                throw new InvalidDataException("Invalid data", e);
            }
        }

        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            base.GetObjectData(info, context);
            info.AddValue(VersionName, Version);            
            info.AddValue(LocationName, Location);            
            info.AddValue(SystemPartName, SystemPart);
        }
        #endregion

        #region Properties
        public Point3D Location { get; set; }
        public SystemPartData SystemPart { get; set; }
        #endregion

        #region Persistence versions
        /// <summary>
        /// Version 0 data has no SystemPart entry, so such items load with SystemPart set to null.
        /// </summary>
        private void ReadVersion0(SerializationInfo info)
        {
            Location = (Point3D)info.GetValue(LocationName, typeof(Point3D));
            SystemPart = null;
        }

        private void ReadVersion1(SerializationInfo info)
        {
            ReadVersion0(info);
            // Adds the part on top of the version 0 location.
            SystemPart = (SystemPartData)info.GetValue(SystemPartName, typeof(SystemPartData));
        }
        #endregion
    }
}
