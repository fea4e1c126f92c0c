using System;
using System.Runtime.Serialization; 
using System.IO;

namespace Vrf.Persistence.Data
{
    /// <summary>
    /// The increasing-pipe flag appeared in version 1. Version 0 pipes load as not increasing.
    /// </summary>
    [Serializable]
    public sealed class PipeData : CommunicationData
    {
		#region Constructors

		/// <summary>
		/// Standard constructor using default values for items in PipeDataModel.
		/// </summary>
		public PipeData()
		{
		}

        /// <summary>
        /// Constructor to read serialized data from persistence store.
        /// </summary>
        private PipeData(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
            try
            {
                // CommunicationData has already read its own fields by the time this runs, so only
                // PipeData fields are handled here.
                switch (info.GetUInt16(VersionName))
                {
                    case 0:
                        ReadVersion0(info);
                        break;

                    case (ushort)Version:
                        ReadVersion1(info);
                        break;

                    default:
                        // Files written by a newer release carry a higher version and are refused
                        // here.
                        throw new InvalidDataException("Wrong version of serialized PipeData");
                }
            }
            catch (SerializationException exc)
            {
                // Keeps a single exception type for unreadable pipe data, with the original
                // exception kept as the inner exception.
                throw new InvalidDataException("Invalid data", exc);
            }
        }
        #endregion Constructors
 

		#region ISerializable Members

		public override void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			base.GetObjectData(info, context);
            // Saving always writes the current version, so once re-saved an old file is upgraded.
            info.AddValue(VersionName, Version);
            info.AddValue(IsIncreasingPipeName, IsIncreasingPipe); 
        }

		#endregion ISerializable Members
 
        #region Private Methods

        /// <summary>
        /// Called from constructor when version equals 0 to read members in PipeDataModel.
        /// </summary>
        /// <param name="info">
        /// Container with the data to read.
        ///</param>
        private void ReadVersion0(SerializationInfo info)
         {
             // This is the value that version 0 files get, since they hold no flag.
             IsIncreasingPipe = false;
          }
         /// <summary>
        /// Called from constructor when version equals 1 to read members in PipeDataModel.
        /// </summary>
        /// <param name="info">
        /// Container with the data to read.
        ///</param>
        private void ReadVersion1(SerializationInfo info)
        {
            ReadVersion0(info);
             // This overrides the version 0 default with the stored flag.
             IsIncreasingPipe = info.GetBoolean(IsIncreasingPipeName);
        }
        #endregion Private Methods

        #region Public Properties

        public bool IsIncreasingPipe { get; set; }

        #endregion Public Properties

        #region Private Constants

        /// <summary>
        /// Raising this number requires keeping the version 0 and version 1 readers reachable from
        /// the constructor.
        /// </summary>
        private const short Version = 1;
        private const string VersionName = "PipeDataVersion";
        private const string IsIncreasingPipeName = "IsIncreasingPipe";

        #endregion Private Constants


    }
}
