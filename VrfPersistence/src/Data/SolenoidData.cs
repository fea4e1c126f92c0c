using System;
using System.Runtime.Serialization; 
using System.IO;
using LanriDor; 
namespace Vrf.Persistence.Data
{
    /// <summary>
    /// Four stream versions are supported. Each one derives Id in a different way, and older
    /// versions take it from defaults or lookups instead of reading it.
    /// </summary>
    [Serializable]
    public sealed class SolenoidData : SystemItemData
    {
		#region Constructors

		/// <summary>
		/// Standard constructor using default values for items in SolenoidDataModel.
		/// </summary>
		public SolenoidData()
		{
            // New solenoids start at this version and model. Deserialized ones skip this
            // constructor, so the defaults apply only to objects created in code.
            SvkVersion = SvkVersion.Hr3;
            Model = "561";
		}

        /// <summary>
        /// Constructor to read serialized data from persistence store.
        /// </summary>
        private SolenoidData(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
            try
            {
                // Only version 3 stores Id directly. For earlier versions, Id is set inside the
                // matching reader.
                switch (info.GetUInt16(VersionName))
                {
                    case 0:
                        ReadVersion0(info);
                        break;

                    case 1:
                        ReadVersion1(info);
                        break;

                    case 2:
                        ReadVersion2(info);
                        break;

                    case (ushort)Version:
                        ReadVersion3(info);
                        break;

                    default:
                        throw new InvalidDataException("Wrong version of serialized SolenoidData");
                }
            }
            catch (SerializationException exc)
            {
                throw new InvalidDataException("Invalid data", exc);
            }
        }


		#endregion Constructors
	    
		#region Public Properties
		public SvkVersion SvkVersion { get; set; }
        /// <summary>
        /// ATTENTION:  In project files after Version 28Aug2014, this field contains level
        /// field in code description, not the 81602 or 81601 from the first window in the
        /// SVK control dialog.  
        /// </summary>
        public string Model { get; set; }

        public int Id { get; set; }
        /// <summary>
        /// This property is to be used when setting SVK's if the
        /// SVK Version is V21 or v22. 
        /// </summary>
        public bool IsV21orV22 { get; set; }
		#endregion Public Properties

		#region ISerializable Members

		public override void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			base.GetObjectData(info, context);
            info.AddValue(VersionName, Version);
            // The enum is stored with its declared type so GetValue can return it as SvkVersion.
            info.AddValue(SvkVersionName, SvkVersion, typeof(SvkVersion));
            info.AddValue(ModelName, Model, typeof(string));
            info.AddValue(IdName, Id); 
 		}

		#endregion ISerializable Members
 
        #region Private Methods

        /// <summary>
        /// Called from constructor when version equals 0 to read members in SolenoidDataModel.
        /// 
        /// In Version 0, Solenoid was fixed and had ID = 10
        /// In Version 1, SVK120 didn't exist and SVK123 had ID = 10
        /// After Version 1, a drop down list defined Model and ID was set in set function
        /// </summary>
        /// <param name="info">
        /// Container with the data to read.
        ///</param>
        private void ReadVersion0(SerializationInfo info)
         {
             // Version 0 streams store no solenoid fields, so Id is set to a fixed 10.
             Id = 10;
        }

         /// <summary>
        /// Called from constructor when version equals 1 to read members in SolenoidDataModel.
        /// </summary>
        private void ReadVersion1(SerializationInfo info)
         {
             SvkVersion = (SvkVersion)info.GetValue(SvkVersionName, typeof(SvkVersion));
             // Any SvkVersion value other than V21 and V22 leaves Id at 0.
             switch (SvkVersion)
             {
                 case SvkVersion.Hr2:
                     Id = 10;
                     break;

                 case SvkVersion.Hr3:
                     Id = 1;
                     break;
             }
         }

         private void ReadVersion2(SerializationInfo info)
         {
             // Version 2 stored a model code rather than an id. The code is looked up below to
             // find the id.
             Model = (string)info.GetValue(ModelName, typeof(string));

             // Old model codes are mapped to the current codes before the lookup, so these older
             // files still resolve to an entry.
             if (Model == "81601")
             {
                 Model = "8561";
             }

             if (Model == "61601")
             {
                 Model = "6561";
             }

             // This needs TSApplication.Instance to be set up before the file is loaded. An
             // unknown code falls back to id 1.
             TSSVK svk = TSApplication.Instance.TALVATOData.getSVKIdByCode(Model);
             Id = (svk != null) ? svk.Id : 1; // Default to 6561 (id = 1)
             // The flag is set only for version 2 files. It is not stored, so other versions leave
             // it false.
             IsV21orV22 = true;
         }
         private void ReadVersion3(SerializationInfo info)
         {
             // Version 3 stores Id directly, along with SvkVersion and Model.
             SvkVersion = (SvkVersion)info.GetValue(SvkVersionName, typeof(SvkVersion));
             Model = (string)info.GetValue(ModelName, typeof(string));
             Id = (int)info.GetValue(IdName, typeof(int));
         }


        #endregion Private Methods
		#region Private Constants

        /// <summary>
        /// Versions 0 through 2 still need their readers, because old project files map to an Id
        /// through them.
        /// </summary>
        private const short Version = 3;
        private const string VersionName = "SolenoidDataVersion";
        private const string SvkVersionName = "SvkVersion";
        private const string ModelName = "Model";
        private const string IdName = "Id";

		#endregion Private Constants
    }
}
