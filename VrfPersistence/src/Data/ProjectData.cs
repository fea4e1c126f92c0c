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
    public sealed class ProjectData : PersistenceData
    {
        #region Constructors

        /// <summary>
        /// Standard constructor using default values for items in ProjectModel.
        /// </summary>
        public ProjectData()
		{
		}

        /// <summary>
        /// Constructor to read serialized data from persistence store.
        /// </summary>
        private ProjectData(SerializationInfo info, StreamingContext context) : base(info, context)
        {
            // Versions 0 and 1 are read the same way and carry no Rooms entry, so Rooms stays null
            // for them. Code using Rooms must handle null.
            try
            {
                switch (info.GetUInt16(VersionName))
                {
                    case 0:
                    case 1:
                        ReadVersion0(info);
                        break;

                    // Version is 2, so this case covers only files that contain Rooms.
                    case (ushort)Version:
                        ReadVersion1(info);
                        break;

                    default:
                        throw new InvalidDataException("Wrong version of serialized ProjectData");
                }
            }
            catch (SerializationException exc)
            {
                // Any missing entry, such as Systems or Name, fails the whole project load through
                // this wrapper.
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
            info.AddValue(VersionName, Version);
            // Systems and Rooms are stored as arrays, and each element is written through its own
            // GetObjectData with its own version.
            info.AddValue(SystemName, Systems);
            info.AddValue(ProjectName, Name);
            info.AddValue(DesignerName, Designer);
            info.AddValue(ControlsXmlSpecName, ControlsXmlSpec);
            // Rooms was added in version 2. Older readers never ask for it, and this reader
            // requires it only when the version is 2.
            info.AddValue(RoomsName, Rooms);
        }
        #endregion ISerializable Members

        #region Public Properties

        public string Name { get; set; }
        public string Designer { get; set; }
        public string ControlsXmlSpec { get; set; }
        public SystemData[] Systems { get; set; }
        public RoomData[] Rooms { get; set; }

        #endregion Public Properties
 
        #region Private Methods

        /// <summary>
        /// Called from constructor when version equals 0 to read member data.
        /// </summary>
        /// <param name="info">
        /// Container for the data to serialize.
        ///</param>
        private void ReadVersion0(SerializationInfo info)
        {
            // The array type passed here must match the type that was written. A null array stored
            // at save time reads back as null.
            Systems = (SystemData[]) info.GetValue(SystemName, typeof(SystemData[]));
            Name = info.GetString(ProjectName);
            Designer= info.GetString(DesignerName);
            ControlsXmlSpec = info.GetString(ControlsXmlSpecName);
        }
        /// <summary>
        /// Called from constructor when version equals 2 to read member data.
        /// </summary>
        /// <param name="info">
        /// Container for the data to serialize.
        ///</param>
        private void ReadVersion1(SerializationInfo info)
        {
            ReadVersion0(info);
            // Rooms is read after the older fields, following the pattern where each newer reader
            // extends the older one.
            Rooms = (RoomData[])info.GetValue(RoomsName, typeof(RoomData[]));
        }
        #endregion Private Methods
        #region Private Constants

        /// <summary>
        /// Raising this number needs a new case in the constructor, with the existing versions 0
        /// through 2 kept.
        /// </summary>
        private const short Version = 2;
        /// <summary>
        /// The key text differs from the class name and is part of the saved format, so it must not
        /// be renamed.
        /// </summary>
        private const string VersionName = "ProjectInfoVersion";
        private const string SystemName = "Systems";
        private const string ProjectName = "Name";
        private const string DesignerName = "Designer";
        private const string CompanyNameName = "CompanyName";
        private const string CompanyAddressName = "CompanyAddress";
        private const string ControlsXmlSpecName = "ControlsXmlSpec";
        private const string RoomsName = "Rooms";

        #endregion
    }
}
