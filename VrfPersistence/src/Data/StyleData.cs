using System;
using System.Drawing; 
using System.Runtime.Serialization;
using System.IO;
using Ionic.Zip; 
namespace Vrf.Persistence.Data
{
    /// <summary>
    /// Model of SystemBuilder data that is stored, copied, and pasted.
    /// </summary>
    [Serializable]
    public sealed class StyleData : PersistenceData
    {
        #region Constructors

        /// <summary>
        /// Standard constructor using default values for items in ProjectModel.
        /// </summary>
        public StyleData()
		{
		}

        /// <summary>
        /// Constructor to read serialized data from persistence store.
        /// </summary>
        private StyleData(SerializationInfo info, StreamingContext context) : base(info, context)
        {
            // Only version 0 exists. A stream with any other StyleModelVersion is refused.
            try
            {
                switch (info.GetUInt16(VersionName))
                {
                    case (ushort)Version:
                        ReadVersion0(info);
                        break;

                    default:
                        throw new InvalidDataException("Wrong version of serialized StyleData");
                }
            }
            catch (SerializationException exc)
            {
                // A missing or wrongly typed BackgroundColor entry becomes InvalidDataException.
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
            // Color is stored as a serializable struct and must be read back with typeof(Color).
            info.AddValue(BackgroundColorName, BackgroundColor);
        }
        #endregion ISerializable Members

        #region Public Properties

        public Color BackgroundColor { get; set; }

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
            // The cast unboxes the stored struct. This requires that the entry was written as a
            // Color.
            BackgroundColor = (Color) info.GetValue(BackgroundColorName, typeof(Color));
        }
        #endregion Private Methods
        #region Private Constants

        /// <summary>
        /// A new style field needs version 1, a reader that calls ReadVersion0, and a case 0 kept
        /// in the constructor.
        /// </summary>
        private const short Version = 0;
        private const string VersionName = "StyleModelVersion";
        private const string BackgroundColorName = "BackgroundColor";
 
        #endregion
    }
}
