/*
 * Base class for persisted unit items. It stores rotation, model name, elevation, floor and
 * extension flags through custom ISerializable serialization layered on SystemItemData.
 * GetObjectData always writes the base data first, then the version 2 layout with a version tag.
 * The deserializing constructor reads that tag and dispatches to one reader per layout, so data
 * saved as version 0 or 1 still loads.
 */
using System;
using System.IO;
using System.Runtime.Serialization;
using System.Text;
using Vrf.Core;

namespace Vrf.Persistence.Data
{
   public abstract class UnitData : SystemItemData
   {
      #region Constructors

      protected UnitData() { }

      /// <summary>
      /// Called from derived deserializing constructors after the base fields are read. A
      /// SerializationException from any reader, such as a missing key, is rethrown as
      /// InvalidDataException. An unknown version throws InvalidDataException directly, because the
      /// catch does not match that type.
      /// </summary>
      protected UnitData(SerializationInfo info, StreamingContext context)
         : base(info, context)
      {
         try
         {
            var version = info.GetUInt16(VersionName);

            switch (version)
            {
               case 0:
                  this.ReadVersion0(info);
                  break;
               case 1:
                  this.ReadVersion1(info);
                  break;
               case 2:
                  this.ReadVersion2(info);
                  break;
               default:
                  throw new InvalidDataException("Wrong version of serialized UnitData");
            }
         }
         catch (SerializationException exception)
         {
            throw new InvalidDataException("Invalid data", exception);
         }
      }

      #endregion

      #region ISerializable Members

      // NOTE:  Add any new properties at the end of this method and in the 
      // deserializing constructor (to retain compatibility between versions)

      public override void GetObjectData(SerializationInfo info, StreamingContext context)
      {
         base.GetObjectData(info, context);

         // Always writes the current layout number (2), so a later read goes through ReadVersion2.
         // The boolean Extension key of version 0 is no longer written.
         info.AddValue(VersionName, UnitData.Version);
         info.AddValue(UnitData.RotationName, this.Rotation);
         info.AddValue(UnitData.ModelName, this.Model);
         info.AddValue(UnitData.ElevationName, this.Elevation);
         info.AddValue(UnitData.FloorName, this.Floor);
         info.AddValue(UnitData.ExtensionFlagsName, this.ExtensionFlags);
      }

      #endregion
      public double Rotation { get; set; }
      public String Model { get; set; }
      public double Elevation { get; set; }
      public FloorData Floor { get; set; }

      public ExtensionFlags ExtensionFlags { get; set; }

      #region Serialization

      /// <summary>
      /// Must match the layout GetObjectData writes. Raising it needs a new case and a new reader
      /// in the deserializing constructor.
      /// </summary>
      private const short Version = 2;
      private const string VersionName = "UnitDataVersion";
      private const string RotationName = "Rotation";
      private const string ModelName = "Model";
      /// <summary>
      /// Read only by ReadVersion0 to upgrade old data into ExtensionFlags; it is never written.
      /// </summary>
      private const string ExtensionName = "Extension";
      private const string ElevationName = "Elevation";
      private const string FloorName = "Floor";
      private const string ExtensionFlagsName = "ExtensionFlags";

      private void ReadVersion0(SerializationInfo info)
      {
         this.Rotation = info.GetDouble(UnitData.RotationName);
         this.Model = info.GetString(UnitData.ModelName);
         this.Elevation = info.GetDouble(UnitData.ElevationName);
         // Version 0 stored only a boolean "Extension". True becomes ManualExtension and false becomes Installation.
         this.ExtensionFlags = info.GetBoolean(UnitData.ExtensionName) ? ExtensionFlags.ManualExtension : ExtensionFlags.Installation;
      }

      private void ReadVersion1(SerializationInfo info)
      {
         // Version 1 is version 0 plus Floor, so it reuses that reader and then adds the floor.
         // Data read as version 0 leaves Floor unset.
         this.ReadVersion0(info);

         this.Floor = (FloorData) info.GetValue(UnitData.FloorName, typeof(FloorData));
      }

      /// <summary>
      /// Does not reuse ReadVersion0 because version 2 stores ExtensionFlags directly. The boolean
      /// Extension key is absent here, so GetBoolean would throw.
      /// </summary>
      private void ReadVersion2(SerializationInfo info)
      {
         this.Rotation = info.GetDouble(UnitData.RotationName);
         this.Model = info.GetString(UnitData.ModelName);
         this.Elevation = info.GetDouble(UnitData.ElevationName);
         this.Floor = (FloorData) info.GetValue(UnitData.FloorName, typeof(FloorData));
         this.ExtensionFlags = (ExtensionFlags)info.GetValue(UnitData.ExtensionFlagsName, typeof(ExtensionFlags));
      }
      #endregion
   }
}
