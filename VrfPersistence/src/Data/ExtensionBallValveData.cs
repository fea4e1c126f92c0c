using System;
using System.Runtime.Serialization;
using System.IO;

namespace Vrf.Persistence.Data
{
	/// <summary>
    /// This is another persistence data class with no specific data. It is sufficient
    /// to re-create element with proper parameters and location.
	/// </summary>
	[Serializable]
    public sealed class ExtensionBallValveData : SystemItemData
	{
		/// <summary>
		/// Nothing of its own is stored, but the version is still written so fields can be added
		/// later without breaking older files.
		/// </summary>
		private const short Version = 0;

		private const string VersionName = "BallValveDataVersion";

		#region constructors

        public ExtensionBallValveData()
		{
		}

        /// <summary>
        /// Private because the class is sealed. The serializer finds this constructor by its
        /// signature.
        /// </summary>
        private ExtensionBallValveData(SerializationInfo info, StreamingContext context)
			: base(info, context)
		{
			try
			{
				var version = info.GetUInt16(VersionName);

				// Any version other than 0 is rejected, even though no fields are read.
				if (version == Version)	ReadVersion0(info);
				else throw new InvalidDataException("Wrong version of serialized BallValveData");
			}
			catch (SerializationException ex)
			{
				throw new InvalidDataException("Invalid data", ex);
			}
		}

		#endregion
		
		#region implementation of ISerializable

		public override void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			base.GetObjectData(info, context);

			info.AddValue(VersionName, Version);
		}

		/// <summary>
		/// Empty on purpose: version 0 stores no fields beyond those the base class reads.
		/// </summary>
		private void ReadVersion0(SerializationInfo info)
		{

		}
		#endregion
	}
}
