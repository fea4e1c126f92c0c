/*
 * Persists one weighting factor, an enum name paired with an integer value, using versioned custom
 * serialization on top of PersistenceData. GetObjectData writes the base data, a version tag of 0
 * and both fields. The private deserializing constructor accepts only version 0 and turns any
 * SerializationException into InvalidDataException.
 */
using System;
using System.IO;
using System.Runtime.Serialization;
using Vrf.Core;

namespace Vrf.Persistence.Data
{
   [Serializable]
   public sealed class WeightingFactorData : PersistenceData
   {
      /// <summary>
      /// Only version 0 exists; a new layout needs a matching branch in the deserializing
      /// constructor.
      /// </summary>
      private const Int16 Version = 0;
      private const String VersionName = "WeightingFactorDataVersion";

      private const String FactorWeightNameName = "FactorWeightName";
      private const String FactorValueName = "FactorValue";

      public WeightingFactorData() { }

      /// <summary>
      /// Private because the serialization runtime reaches it by reflection; base fields are read
      /// first.
      /// </summary>
      private WeightingFactorData(SerializationInfo info, StreamingContext context)
         : base(info, context)
      {
         try
         {
            UInt16 version = info.GetUInt16(WeightingFactorData.VersionName);

            if (version == 0)
            {
               this.ReadVersion0(info);
            }
            else
            {
               throw new InvalidDataException("Wrong version of serialized WeightingFactorData");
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

         info.AddValue(WeightingFactorData.VersionName, WeightingFactorData.Version);
         info.AddValue(WeightingFactorData.FactorWeightNameName, this.FactorWeightName);
         info.AddValue(WeightingFactorData.FactorValueName, this.FactorValue);
      }

      public FactorWeightName FactorWeightName { get; set; }
      public Int32 FactorValue { get; set; }

      private void ReadVersion0(SerializationInfo info)
      {
         // The enum is read back with GetValue and cast, matching how AddValue stored it as an
         // object.
         this.FactorWeightName = (FactorWeightName) info.GetValue(WeightingFactorData.FactorWeightNameName, typeof(FactorWeightName));
         this.FactorValue = info.GetInt32(WeightingFactorData.FactorValueName);
      }
   }
}
