/*
 * Extends the system data with mounting settings: communication connectors, installation space and
 * maintenance area flags, and a minimum unit size switch, all under a version key of its own. Its
 * deserialization constructor runs after SystemData's, so the base properties are already loaded
 * when this level's reader runs. Version 0 data carries scale and background settings at this
 * level, and these are folded into one new SystemPartData.
 */
using System;
using System.IO;
using System.Text;
using System.Runtime.Serialization;
using Vrf.Persistence.DataConverters;

namespace Vrf.Persistence.Data
{
    [Serializable]
    public sealed partial class SystemMountingData : SystemData
    {
        #region Serialization
        /// <summary>
        /// Version 3 stores the same entries as version 2; the only effect of the higher number is
        /// that the version 2 conversion in the constructor does not run again on the next load.
        /// </summary>
        private const Int16 Version = 3;

        #region Constants         
        private const string VersionName = "SystemMountingDataVersion";
        private const string ScaleName = "Scale";
        private const string BackgroundDocumentPathName = "BackgroundDocumentPath";
        private const string BackgroundImageOpacityName = "BackgroundImageOpacity";
        private const string CommunicationConnectorsName = "CommunicationConnectors";
        private const string ShowInstallationSpaceName = "ShowInstallationSpace";
        private const string ShowMaintenanceAreaName = "ShowMaintenanceArea";
        private const string UnitsMinSizeEnabledName = "UnitsMinSizeEnabled";
        #endregion


        public SystemMountingData()
            : base()
        {

        }

        SystemMountingData(SerializationInfo info, StreamingContext context) : base(info, context)
        {            
            try
            {
                var version = info.GetUInt16(VersionName);
                switch (version)
                {
                    case 0:
                        ReadVersion0(info);
                        break;
                    case 1:
                        ReadVersion1(info);
                        break;
                    case 2:
                        ReadVersion2(info);
                        // Only version 2 data goes through these two SolenoidDataConverter steps,
                        // after every entry of this object and its base has been read; versions 0,
                        // 1 and 3 skip them.
                        DataConverters.SolenoidDataConverter.DefineIncreasingPipesForV21V22Mounting(this);
                        SolenoidDataConverter.MultiHRBoxV21V22SlotNoEvaluator(this);
                        break;
                    case 3:
                        ReadVersion3(info);
                        break;
                    default:
                        throw new InvalidDataException("Wrong version of serialized SystemMountingData");
                }
            }
            catch (SerializationException e)
            {
                throw new InvalidDataException("Invalid data", e);
            }
        }

        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            // Scale, BackgroundDocumentPath and BackgroundImageOpacity are private and never
            // written, so they serve only to build the part during a version 0 load.
            base.GetObjectData(info, context);
            info.AddValue(VersionName, Version);            
            info.AddValue(CommunicationConnectorsName, CommunicationConnectors);
            info.AddValue(ShowInstallationSpaceName, ShowInstallationSpace);
            info.AddValue(ShowMaintenanceAreaName, ShowMaintenanceArea);
            info.AddValue(UnitsMinSizeEnabledName, UnitsMinSizeEnabled);
        }
        #endregion

        #region Properties
        private double Scale { get; set; }
        private string BackgroundDocumentPath { get; set; }
        private double BackgroundImageOpacity { get; set; }
        public CommunicationConnectorData[] CommunicationConnectors { get; set; }
        public bool ShowInstallationSpace { get; set; }
        public bool ShowMaintenanceArea { get; set; }
        public bool UnitsMinSizeEnabled { get; set; }
        #endregion

        #region Persistence versions
        private void ReadVersion0(SerializationInfo info)
        {            
            Scale = info.GetDouble(ScaleName);
            BackgroundDocumentPath = info.GetString(BackgroundDocumentPathName);
            BackgroundImageOpacity = info.GetDouble(BackgroundImageOpacityName);
            // Opacity is forced to 1 when there is no background path or the path names a .dxf,
            // .wmf or .emf file, compared case-insensitively through ToLower; for example
            // "Plan.DXF" gives 1, while "plan.png" keeps the stored value.
            if (String.IsNullOrEmpty(BackgroundDocumentPath) ||
                    BackgroundDocumentPath.ToLower().EndsWith(".dxf") ||
                    BackgroundDocumentPath.ToLower().EndsWith(".wmf") ||
                    BackgroundDocumentPath.ToLower().EndsWith(".emf"))
            {
                BackgroundImageOpacity = 1;
            }               
            // Replaces the SystemParts set by the base reader with one part carrying this level's
            // scale and background and the base StyleData, which is filled only when the base data
            // is also version 0.
            SystemParts = new[] { new SystemPartData
                {
                     StyleData = this.StyleData,
                     BackgroundDocumentPath = BackgroundDocumentPath,
                     BackgroundImageOpacity = BackgroundImageOpacity,
                     Scale = Scale
                } };
            // Version 0 has no connector or flag entries, so connectors become an empty array, the
            // unit size switch becomes true and both Show flags stay false.
            CommunicationConnectors = new CommunicationConnectorData[0];
            UnitsMinSizeEnabled = true;
        }

        private void ReadVersion1(SerializationInfo info)
        {            
            // Does not call ReadVersion0, since version 1 data has no scale or background entries;
            // SystemParts stays as the base read it.
            CommunicationConnectors = (CommunicationConnectorData[])info.GetValue(CommunicationConnectorsName, typeof(CommunicationConnectorData[]));
            UnitsMinSizeEnabled = true;
        }

        private void ReadVersion2(SerializationInfo info)
        {
            ReadVersion1(info);
            ShowInstallationSpace = info.GetBoolean(ShowInstallationSpaceName);
            ShowMaintenanceArea = info.GetBoolean(ShowMaintenanceAreaName);
            // Replaces the true default from ReadVersion1 with the stored value.
            UnitsMinSizeEnabled = info.GetBoolean(UnitsMinSizeEnabledName);
        }

        private void ReadVersion3(SerializationInfo info)
        {
            ReadVersion2(info);        
        }
        #endregion
    }
}
