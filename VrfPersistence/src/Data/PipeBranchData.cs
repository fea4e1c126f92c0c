/*
 * Adds the IsHeaderFromStart flag to a pipe branch item's serialized state, after whatever
 * SystemItemData writes. Saving always stamps version 1. Loading lets the base class read first,
 * then uses this class's stamp to decide whether the flag is present.
 */
using System;
using System.Runtime.Serialization; 
using System.IO;

namespace Vrf.Persistence.Data
{
    [Serializable]
    public sealed class PipeBranchData : SystemItemData
    {
		#region Constructors

		/// <summary>
		/// Standard constructor using default values for items in PipeBranchDataModel.
		/// </summary>
		public PipeBranchData()
		{
		}

        /// <summary>
        /// Constructor to read serialized data from persistence store.
        /// </summary>
        private PipeBranchData(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
            try
            {
                switch (info.GetUInt16(VersionName))
                {
                    // Stamp 0 data has no fields of its own, so IsHeaderFromStart keeps its
                    // default of false.
                    case 0:
                        ReadVersion0(info);
                        break;

                    case (ushort)Version:
                        ReadVersion1(info);
                        break;

                    default:
                        throw new InvalidDataException("Wrong version of serialized PipeBranchData");
                }
            }
            catch (SerializationException exc)
            {
                // A missing or mistyped key surfaces from GetBoolean as SerializationException and
                // is rethrown as InvalidDataException, with the original as the inner exception.
                throw new InvalidDataException("Invalid data", exc);
            }
        }

        #endregion Constructors


		#region Public Properties
		public bool IsHeaderFromStart { get; set; }

		#endregion Public Properties

		#region ISerializable Members

		public override void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			 base.GetObjectData(info, context);
            info.AddValue(VersionName, Version);
            info.AddValue(IsHeaderFromStartName, IsHeaderFromStart);
        }

		#endregion ISerializable Members

        #region Private Methods

        private void ReadVersion0(SerializationInfo info)
        {
        }

        private void ReadVersion1(SerializationInfo info)
        {
            // Version 1 builds on version 0 by calling it first, so a field added to version 0
            // reaches both paths; the flag is then read under the same key GetObjectData writes.
            ReadVersion0(info);
            IsHeaderFromStart = info.GetBoolean(IsHeaderFromStartName);
        }

        #endregion Private Methods

        #region Private Constants

        private const short Version = 1;
        private const string VersionName = "PipeBranchDataVersion";
        private const string IsHeaderFromStartName = "IsHeaderFromStart";

        #endregion Private Constants

    }
}
