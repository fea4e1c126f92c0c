using System;
using System.Runtime.Serialization;
using System.IO;
using Ionic.Zip; 
namespace Vrf.Persistence.Data
{
    /// <summary>
    /// Model of SystemBuilder data that is stored, copied, and pasted.
    /// </summary>
    public abstract class PersistenceData : ISerializable
    {
        #region Constructors

        /// <summary>
        /// Constructor for derived classes.
        /// </summary>
        protected PersistenceData()
		{
        }

        /// <summary>
        ///  Constructor for derived classes to call in their constructors to read serialized members.
        /// </summary>
        protected PersistenceData(SerializationInfo info, StreamingContext context)
        {
            // Every persisted type passes through here first through its base constructor call, so
            // a failure here aborts the whole derived read.
            try
            {
                // Only version 0 exists at this level. Adding fields here means adding a case
                // while keeping 0 readable.
                switch (info.GetUInt16(VersionName))
                {
                    case (ushort)Version:
                        ReadVersion0(info);
                        break;

                    default:
                        // The message names PersistenceModel, which matches the stored key name
                        // rather than the class name.
                        throw new InvalidDataException("Wrong version of serialized PersistenceModel");
                }
            }
            catch (SerializationException exc)
            {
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
        public virtual void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            // Derived classes call this before adding their own entries. Leaving out the base call
            // would make every file unreadable, because the reading constructor requires this key.
            info.AddValue(VersionName, Version);
        }
        #endregion ISerializable Members

        #region Private Methods

        /// <summary>
        /// Called from constructor when version equals 0 to read members in PersistenceModel.
        /// </summary>
        /// <param name="info">
        /// Container for the data to serialize.
        ///</param>
        private void ReadVersion0(SerializationInfo info)
        {
        }

        #endregion Private Methods

        #region Private Constants

        /// <summary>
        /// The key string is part of the file format and stays fixed even though it differs from
        /// the class name.
        /// </summary>
        private const short Version = 0;
        private const string VersionName = "PersistenceModelVersion";

        #endregion Private Constants
    }
}
