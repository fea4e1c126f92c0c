/*
 * Base persistence object for drawing elements that stores a reference to the SystemPartData the
 * element belongs to. GetObjectData writes the base values, a version number and the part, and the
 * protected constructor checks that version and reads the part back. Subclasses chain both paths.
 */
using System;
using System.Runtime.Serialization;
using System.IO;

namespace Vrf.Persistence.Data
{
    /// <summary>
    /// This is the base class for most of the drawing elements.
    /// </summary>
    [Serializable]
    public class DrawingElementData : PersistenceData
    {
		private const short Version = 0;

		/// <summary>
		/// These key strings are what the stream stores, so renaming one makes previously saved
		/// data unreadable.
		/// </summary>
		private const string VersionName = "DrawingElementDataVersion";
		private const string SystemPartName = "SystemPart";

        public DrawingElementData()
        {
        }

        /// <summary>
        /// Protected so subclasses can chain it. Only version 0 is accepted. A missing key surfaces
        /// as an InvalidDataException that wraps the SerializationException.
        /// </summary>
        protected DrawingElementData(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
            try
            {
                var version = info.GetUInt16(VersionName);

                if (version == Version) ReadVersion0(info);
                else throw new InvalidDataException("Wrong version of serialized DrawingElementData");
            }
            catch (SerializationException ex)
            {
                throw new InvalidDataException("Invalid data", ex);
            }
        }

        public SystemPartData SystemPart { get; set; }

        #region implementation of ISerializable

        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            base.GetObjectData(info, context);

            info.AddValue(VersionName, Version);
            info.AddValue(SystemPartName, SystemPart);
        }

        private void ReadVersion0(SerializationInfo info)
        {
            this.SystemPart = (SystemPartData)info.GetValue(SystemPartName, typeof(SystemPartData));
        }

        #endregion
    }
}
