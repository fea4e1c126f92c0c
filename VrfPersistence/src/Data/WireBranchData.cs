/*
 * Persisted form of a wire branch item whose state lies entirely in SystemItemData. It adds only
 * its own version tag, written as 0, so that later layouts can be told apart when reading.
 */
using System;
using System.IO;
using System.Runtime.Serialization;

namespace Vrf.Persistence.Data
{
   [Serializable]
   public sealed class WireBranchData : SystemItemData
   {
      private const Int16 Version = 0;
      private const String VersionName = "WireBranchDataVersion";

      public WireBranchData() { }

      /// <summary>
      /// Rejects any version other than 0 and wraps serialization errors in InvalidDataException.
      /// </summary>
      private WireBranchData(SerializationInfo info, StreamingContext context)
         : base(info, context)
      {
         try
         {
            UInt16 version = info.GetUInt16(WireBranchData.VersionName);

            if (version == 0)
            {
               this.ReadVersion0(info);
            }
            else
            {
               throw new InvalidDataException("Wrong version of serialized WireBranchData");
            }
         }
         catch (SerializationException exception)
         {
            throw new InvalidDataException("Invalid data", exception);
         }
      }

      public override void GetObjectData(SerializationInfo info, StreamingContext context)
      {
         base.GetObjectData(info, context);

         info.AddValue(WireBranchData.VersionName, WireBranchData.Version);
      }

      /// <summary>
      /// Empty because version 0 adds no fields beyond the base data.
      /// </summary>
      private void ReadVersion0(SerializationInfo info) { }
   }
}
