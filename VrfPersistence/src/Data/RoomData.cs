/*
 * Holds one room's name and ten double values and saves and loads them through ISerializable.
 * ProjectData writes an array of these under its Rooms key and reads it back only when its own
 * stamp is 2, leaving Rooms null for stamps 0 and 1. Loading runs PersistenceData's constructor
 * first, which checks its own stamp, then checks this class's stamp and reads all eleven values.
 */
using System;
using System.Runtime.Serialization;
using System.IO;
using Ionic.Zip;
namespace Vrf.Persistence.Data
{
    /// <summary>
    /// Model of SystemBuilder data that is stored, copied, and pasted.  
    /// </summary>
    [Serializable]
    public sealed class RoomData : PersistenceData
    {
        #region Constructors

        /// <summary>
        /// Standard constructor using default values for members in RoomData.
        /// </summary>
        public RoomData()
		{
		}

        /// <summary>
        /// Constructor to read serialized room data from persistence store.
        /// </summary>
        private RoomData(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
            try
            {
                // Only stamp 0 is accepted, and anything else throws InvalidDataException; adding
                // fields means raising Version and keeping a case for 0 with the old read, as
                // InterfaceAdaptorData does.
                switch (info.GetUInt16(VersionName))
                {
                    case (ushort)Version:
                        ReadVersion0(info);
                        break;

                    default:
                        throw new InvalidDataException("Wrong version of serialized RoomData");
                }
            }
            catch (SerializationException exc)
            {
                // ReadVersion0 reads every key without checking, so data missing any of the eleven
                // values fails here with the SerializationException as inner exception.
                throw new InvalidDataException("Invalid data", exc);
            }
        }

        #endregion Constructors

        #region ISerializable Members

        /// <summary>
        /// Method what will be called when serializing this object.
        /// </summary>
        /// <param name="info">
        /// Container for the data to serialize.
        ///</param>
        /// <param name="context">
        /// Source and destination of serialized stream.
        /// </param>
        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            base.GetObjectData(info, context);
            // Every key written here is read back under the same name in ReadVersion0; a key read
            // there but never written here makes loading fail.
            info.AddValue(VersionName, Version);
            info.AddValue(RoomName, Name);
            info.AddValue(RequiredTotalName, RequiredTotal);
            info.AddValue(RequiredSensibleName, RequiredSensible);
            info.AddValue(RequiredHeatingName, RequiredHeating);
            info.AddValue(CoolingDbName, CoolingDb);
            info.AddValue(CoolingWbName, CoolingWb);
            info.AddValue(CoolingRhName, CoolingRh);
            info.AddValue(HeatingDbName, HeatingDb);
            info.AddValue(HeightName, Height);
            info.AddValue(WidthName, Width);
            info.AddValue(LengthName, Length);
        }
        #endregion ISerializable Members

        #region Public Properties

        public string Name { get; set; }
        /// <summary>
        /// These values are stored and restored as given, with no range or unit checks in this
        /// class.
        /// </summary>
        public double RequiredTotal { get; set; }
        public double RequiredSensible { get; set; }
        public double RequiredHeating { get; set; }
        public double CoolingDb { get; set; }
        public double CoolingWb { get; set; }
        public double CoolingRh { get; set; }
        public double HeatingDb { get; set; }
        public double Height { get; set; }
        public double Width { get; set; }
        public double Length { get; set; }

        #endregion

        #region Private Methods

        /// <summary>
        /// Called from constructor when version equals 0 to read member data.
        /// </summary>
        /// <param name="info">
        /// Container for the data to serialize.
        ///</param>
        private void ReadVersion0(SerializationInfo info)
        {
            // Lookups are by name, so this order need not match the write order in GetObjectData.
            Name = info.GetString(RoomName);
            RequiredTotal = info.GetDouble(RequiredTotalName);
            RequiredSensible = info.GetDouble(RequiredSensibleName);
            RequiredHeating = info.GetDouble(RequiredHeatingName);
            CoolingDb = info.GetDouble(CoolingDbName);
            CoolingWb = info.GetDouble(CoolingWbName);
            CoolingRh = info.GetDouble(CoolingRhName);
            HeatingDb = info.GetDouble(HeatingDbName);
            Height = info.GetDouble(HeightName);
            Width = info.GetDouble(WidthName);
            Length = info.GetDouble(LengthName);
        }

        #endregion Private Methods

        #region Private Constants

        private const short Version = 0;
        /// <summary>
        /// This key differs from PersistenceData's PersistenceModelVersion, so both stamps sit in
        /// the same SerializationInfo without a duplicate-name error.
        /// </summary>
        private const string VersionName = "RoomModelVersion";
        private const string RoomName = "Name";
        private const string RequiredTotalName = "RequiredTotal";
        private const string RequiredSensibleName = "RequiredSensible";
        private const string RequiredHeatingName = "RequiredHeating";
        private const string CoolingDbName = "CoolingDb";
        private const string CoolingWbName = "CoolingWb";
        private const string CoolingRhName = "CoolingRh";
        private const string HeatingDbName = "HeatingDb";
        private const string HeightName = "Height";
        private const string WidthName = "Width";
        private const string LengthName = "Length";

        #endregion
    }
}
