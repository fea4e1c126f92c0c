/*
 * Persists a room plan item: its room name, whether it is a project room, and a rotation.
 * GetObjectData appends version 0 and these three values to the base values. The protected
 * constructor accepts only version 0 and reads them back.
 */
using System;
using System.Runtime.Serialization;
using System.IO;

namespace Vrf.Persistence.Data
{
    [Serializable]
    public class RoomPlanData : SystemItemData
    {
        private const short Version = 0;

        /// <summary>
        /// The version is stored under this key, so changing the string would make existing saved
        /// plans fail to load.
        /// </summary>
        private const string VersionName = "TextDataVersion";
        private const string RoomNameName = "RoomName";
        private const string IsProjectRoomName = "IsProjectRoom";
        private const string RotationName = "Rotation";

        public RoomPlanData()
        {
        }

        /// <summary>
        /// Protected so subclasses can chain it. An unsupported version throws InvalidDataException
        /// directly, and a missing key is reported as an InvalidDataException that wraps the
        /// SerializationException.
        /// </summary>
        protected RoomPlanData(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
            try
            {
                var version = info.GetUInt16(VersionName);

                if (version == Version) ReadVersion0(info);
                else throw new InvalidDataException("Wrong version of serialized TextData");
            }
            catch (SerializationException ex)
            {
                throw new InvalidDataException("Invalid data", ex);
            }
        }

        public string RoomName { get; set; }

        public bool IsProjectRoom { get; set; }

        public double Rotation { get; set; }

        #region implementation of ISerializable

        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            base.GetObjectData(info, context);

            info.AddValue(VersionName, Version);
            info.AddValue(RoomNameName, RoomName);
            info.AddValue(IsProjectRoomName, IsProjectRoom);
            info.AddValue(RotationName, Rotation);
        }

        private void ReadVersion0(SerializationInfo info)
        {
            RoomName = info.GetString(RoomNameName);
            IsProjectRoom = info.GetBoolean(IsProjectRoomName);
            Rotation = info.GetDouble(RotationName);
        }

        #endregion
    }
}
