/*
 * Persists an indoor unit's settings: controllers and sensors, grouping ids, power and coil
 * parameters, air handling dimensions, design temperatures and the default panel id. Saving always
 * writes the current version 10 with every value except UseOldWirelessControllersFromV21. Loading
 * picks a ReadVersionN method from the stored version, and each one first calls the method for the
 * version below it, then reads the keys that version added. As a result ReadVersion0 sets defaults
 * for later values, and the higher methods overwrite them. Every load depends on
 * TSApplication.Instance, because the chain always reaches the model lookup in ReadVersion0.
 */
using System;
using System.Linq;
using System.Runtime.Serialization;
using System.IO;
using Vrf.Core;
using LanriDor;

namespace Vrf.Persistence.Data
{
    [Serializable]
    public sealed class IndoorData : UnitData
    {
        /// <summary>
        /// Written on every save. A file with a higher number hits the default branch of the
        /// constructor switch and fails to load.
        /// </summary>
        private const short Version = 10;
        private const string VersionName = "IndoorDataVersion";

        /// <summary>
        /// Each key string is what the stream stores, so renaming one breaks loading of files that
        /// already use it.
        /// </summary>
        private const string T10Name = "T10";
        private const string InterfaceAdaptorForFsmName = "InterfaceAdaptorForFsm";
        private const string RemoteSensorName = "RemoteSensor";
        private const string RemoteSensorModelName = "RemoteSensorModel";
        private const string ScheduleTimerName = "ScheduleTimer";
        private const string MainControllerName = "MainController";
        private const string MainControllerModelName = "MainControllerModel";
        private const string RoomName = "Room";
        private const string SubControllerName = "SubController";
        private const string SubControllerModelName = "SubControllerModel";
        private const string FanSpeedName = "FanSpeed";
        private const string UnitNumberName = "UnitNumber";
        private const string OffCoilTemperatureControlName = "OffCoilTemperatureControl";
        private const string OffCoilTemperatureName = "OffCoilTemperature";
        private const string ZoneIdName = "ZoneId";
        private const string ControlIdName = "ControlId";
        private const string SpecialisedWirelessMainName = "SpecialisedWirelessMain";
        private const string SpecialisedWirelessSubName = "SpecialisedWirelessSub";
        private const string GroupIdName = "GroupId";
        private const string IsMasterName = "IsMaster";
        /// <summary>
        /// The stored key differs from the property it holds. Only the key string has to match
        /// previously saved files.
        /// </summary>
        private const string HasExpansionValveName = "IsExternalExpansionValveExists";
        private const string RunningCurrentName = "RunningCurrent";
        private const string InputPowerName = "InputPower";
        private const string FusedIsolatorName = "FusedIsolator";
        private const string InsideDiameterName = "InsideDiameter";
        private const string DistanceBetweenTubeSheetsName = "DistanceBetweenTubeSheets";
        private const string NumberOfPathsName = "NumberOfPaths";
        private const string NumberOfStepsName = "NumberOfSteps";
        private const string NumberOfRowsName = "NumberOfRows";
        private const string CoolingWaterTemperatureName = "CoolingWaterTemperature";
        private const string HeatingWaterTemperatureName = "HeatingWaterTemperature";
        private const string UseFreshAirName = "UseFreshAir";
        private const string UseDefaultPowerParametersName = "UseDefaultPowerParameters";
        private const string AirVolumeOfAhuName = "AirVolumeOfAhu";
        private const string AhuLengthName = "AhuLength";
        private const string AhuWidthName = "AhuWidth";
        private const string AhuHeightName = "AhuHeight";
        private const string ClassName = "Class";
        private const string CoolingDbName = "CoolingDb";
        private const string CoolingRhName = "CoolingRh";
        private const string HeatingDbName = "HeatingDb";
        private const string CoolingWbName = "CoolingWb";
        private const string AirOutletTemperatureName = "AirOutletTemperature";
        private const string AirCurtainInstallationConditionName = "AirCurtainInstallationCondition";
        private const string RequiredSensibleName = "RequiredSensible";
        private const string EnableRapValveName = "EnableRapValve";
        private const string UnitNameName = "UnitName";
        /// <summary>
        /// Holds PanelId and is present only in version 10 streams.
        /// </summary>
        private const string PanelName = "Panel";
        private const string UseOldWirelessControllersName = "UseOldWirelessControllers";
        private const string UseOldWirelessControllersFromV21Name = "UseOldWirelessControllersFromV21";

        #region constructors

        public IndoorData()
        {

        }

        /// <summary>
        /// Invoked by the formatter through reflection. It runs after the base constructor has read
        /// the inherited values.
        /// </summary>
        private IndoorData(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
            // Only SerializationException is caught. Exceptions from the model lookup or parameter
            // reads in ReadVersion0 pass through unchanged.
            try
            {
                var version = info.GetUInt16(VersionName);

                // Because each reader chains down to ReadVersion0, version 10 reads every key.
                // Example: version 3 reads only the keys of versions 0 to 3 and keeps defaults for
                // the rest.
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
                        break;
                    case 3:
                        ReadVersion3(info);
                        break;
                    case 4:
                        ReadVersion4(info);
                        break;
                    case 5:
                        ReadVersion5(info);
                        break;
                    case 6:
                        ReadVersion6(info);
                        break;
                    case 7:
                        ReadVersion7(info);
                        break;
                    case 8:
                        ReadVersion8(info);
                        break;
                    case 9:
                        ReadVersion9(info);
                        break;
                    case 10:
                        ReadVersion10(info);
                        break;
                    // Any version above 10 lands here. This InvalidDataException is not a
                    // SerializationException, so it leaves the constructor without being
                    // rewrapped.
                    default:
                        throw new InvalidDataException("Wrong version of serialized IndoorData");
                }
            }
            catch (SerializationException ex)
            {
                // Missing keys or wrongly typed values raise SerializationException inside the
                // readers. Wrapping it gives callers the same exception type as a wrong version.
                throw new InvalidDataException("Invalid data", ex);
            }
        }

        #endregion

        #region implementation of ISerializable

        /// <summary>
        /// Writes the base values first, then version 10 and every property under its key, so a
        /// file saved here is always read back through ReadVersion10.
        /// </summary>
        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            base.GetObjectData(info, context);

            // The constant is a short written with AddValue and read back with GetUInt16, which
            // converts it; values 0 to 10 convert unchanged.
            info.AddValue(VersionName, Version);
            info.AddValue(T10Name, T10);
            info.AddValue(InterfaceAdaptorForFsmName, InterfaceAdaptorForFsm);
            info.AddValue(RemoteSensorName, RemoteSensor);
            info.AddValue(RemoteSensorModelName, RemoteSensorModel);
            info.AddValue(ScheduleTimerName, ScheduleTimer);
            info.AddValue(MainControllerName, MainController);
            info.AddValue(MainControllerModelName, MainControllerModel);
            info.AddValue(RoomName, Room);
            info.AddValue(SubControllerName, SubController);
            info.AddValue(SubControllerModelName, SubControllerModel);
            info.AddValue(FanSpeedName, FanSpeed);
            info.AddValue(UnitNumberName, UnitNumber);
            info.AddValue(OffCoilTemperatureControlName, OffCoilTemperatureControl);
            info.AddValue(OffCoilTemperatureName, OffCoilTemperature);
            info.AddValue(ZoneIdName, ZoneId);
            info.AddValue(ControlIdName, ControlId);
            info.AddValue(SpecialisedWirelessMainName, SpecialisedWirelessMain);
            info.AddValue(SpecialisedWirelessSubName, SpecialisedWirelessSub);

            info.AddValue(GroupIdName, GroupId);
            info.AddValue(IsMasterName, IsMaster);
            info.AddValue(HasExpansionValveName, HasExpansionValve);
            info.AddValue(RunningCurrentName, RunningCurrent);
            info.AddValue(InputPowerName, InputPower);
            info.AddValue(FusedIsolatorName, FusedIsolator);
            info.AddValue(InsideDiameterName, InsideDiameter);
            info.AddValue(DistanceBetweenTubeSheetsName, DistanceBetweenTubeSheets);
            info.AddValue(NumberOfPathsName, NumberOfPaths);
            info.AddValue(NumberOfStepsName, NumberOfSteps);
            info.AddValue(NumberOfRowsName, NumberOfRows);

            info.AddValue(CoolingWaterTemperatureName, CoolingWaterTemperature);
            info.AddValue(HeatingWaterTemperatureName, HeatingWaterTemperature);
            info.AddValue(UseFreshAirName, UseFreshAir);
            info.AddValue(UseDefaultPowerParametersName, UseDefaultPowerParameters);

            info.AddValue(AirVolumeOfAhuName, AirVolumeOfAhu);
            info.AddValue(AhuLengthName, AhuLength);
            info.AddValue(AhuWidthName, AhuWidth);
            info.AddValue(AhuHeightName, AhuHeight);
            info.AddValue(ClassName, Class);

            info.AddValue(CoolingDbName, CoolingDb);
            info.AddValue(CoolingRhName, CoolingRh);
            info.AddValue(HeatingDbName, HeatingDb);
            info.AddValue(CoolingWbName, CoolingWb);

            info.AddValue(AirOutletTemperatureName, AirOutletTemperature);
            info.AddValue(AirCurtainInstallationConditionName, AirCurtainInstallationCondition);
            info.AddValue(RequiredSensibleName, RequiredSensible);
            info.AddValue(EnableRapValveName, EnableRapValve);
            info.AddValue(UnitNameName, UnitName);
            // PanelId goes under the Panel key, which ReadVersion10 reads back.
            info.AddValue(PanelName, PanelId);
            info.AddValue(UseOldWirelessControllersName, UseOldWirelessControllers);
        }

        /// <summary>
        /// Reads the keys every version has and sets defaults for values that only later versions
        /// store, which later readers overwrite where they have keys. Example: a version 8 file
        /// reads UseOldWirelessControllers from the stream, but keeps
        /// UseOldWirelessControllersFromV21 true and takes PanelId from the model lookup.
        /// </summary>
        private void ReadVersion0(SerializationInfo info)
        {
            // Version 0 stores controller and sensor selections only; their model numbers arrive
            // with version 8.
            this.T10 = info.GetBoolean(T10Name);
            this.InterfaceAdaptorForFsm = info.GetBoolean(InterfaceAdaptorForFsmName);
            this.RemoteSensor = info.GetBoolean(RemoteSensorName);
            this.ScheduleTimer = info.GetBoolean(ScheduleTimerName);
            this.MainController = info.GetInt32(MainControllerName);
            this.Room = (RoomData)info.GetValue(RoomName, typeof(RoomData));
            this.SubController = info.GetInt32(SubControllerName);
            this.FanSpeed = info.GetInt32(FanSpeedName);
            this.UnitNumber = info.GetInt32(UnitNumberName);
            this.OffCoilTemperatureControl = info.GetBoolean(OffCoilTemperatureControlName);
            this.OffCoilTemperature = info.GetDouble(OffCoilTemperatureName);
            this.ZoneId = info.GetInt32(ZoneIdName);
            this.ControlId = info.GetInt32(ControlIdName);

            this.SpecialisedWirelessMain = info.GetBoolean(SpecialisedWirelessMainName);
            this.SpecialisedWirelessSub = info.GetBoolean(SpecialisedWirelessSubName);
            this.GroupId = info.GetInt32(GroupIdName);
            this.IsMaster = info.GetBoolean(IsMasterName);
            this.HasExpansionValve = info.GetBoolean(HasExpansionValveName);
            // Version 0 has no water temperatures, so both start from ExtraData defaults.
            // ReadVersion1 replaces them with stored values.
            this.CoolingWaterTemperature = ExtraData.GetParam<float>(SimpleDataParams.DefaultCoolingWaterOutletTemperature);
            this.HeatingWaterTemperature = ExtraData.GetParam<float>(SimpleDataParams.DefaultHeatingWaterOutletTemperature);
            // A file below version 4 keeps Standard and Good here, and a file below version 6 keeps
            // EnableRapValve true.
            this.AirOutletTemperature = AirOutletTemperature.Standard;
            this.AirCurtainInstallationCondition = InstallationCondition.Good;
            this.EnableRapValve = true;
            // Stays true for versions 0 to 6; ReadVersion7 reads the stored flag.
            this.UseOldWirelessControllers = true;
            // Stays true unless ReadVersion9 runs.
            this.UseOldWirelessControllersFromV21 = true;

            // This lookup runs for every version, not only old ones, because all readers chain
            // down here. It relies on TSApplication.Instance and on the inherited Model.
            var vrfModel = TSApplication.Instance.TALVATOData.getIndoorDataObjectByModel(this.Model);
            // Picks the first panel set flagged IsDefaultOnLegacyLoad. With no matching model or
            // no flagged entry, the id is 0. For version 10 files this value is later replaced by
            // the stored PanelId.
            this.PanelId = vrfModel?.PanelSet.FirstOrDefault(ps => ps.IsDefaultOnLegacyLoad)?.Panel.Id ?? 0;
        }

        /// <summary>
        /// Versions 1 and up store power, coil, water temperature and air handling values on top of
        /// version 0's keys.
        /// </summary>
        private void ReadVersion1(SerializationInfo info)
        {
            ReadVersion0(info);

            RunningCurrent = info.GetDouble(RunningCurrentName);
            InputPower = info.GetDouble(InputPowerName);
            FusedIsolator = info.GetDouble(FusedIsolatorName);
            InsideDiameter = info.GetDouble(InsideDiameterName);
            DistanceBetweenTubeSheets = info.GetDouble(DistanceBetweenTubeSheetsName);
            NumberOfPaths = info.GetDouble(NumberOfPathsName);
            NumberOfSteps = info.GetDouble(NumberOfStepsName);
            NumberOfRows = info.GetDouble(NumberOfRowsName);

            // Overwrites the ExtraData defaults set by ReadVersion0 with the stored doubles.
            CoolingWaterTemperature = info.GetDouble(CoolingWaterTemperatureName);
            HeatingWaterTemperature = info.GetDouble(HeatingWaterTemperatureName);
            UseFreshAir = info.GetBoolean(UseFreshAirName);
            UseDefaultPowerParameters = info.GetBoolean(UseDefaultPowerParametersName);

            // AirVolumeOfAhu is stored as an Int32, unlike the three dimensions beside it, which
            // are doubles.
            AirVolumeOfAhu = info.GetInt32(AirVolumeOfAhuName);
            AhuLength = info.GetDouble(AhuLengthName);
            AhuWidth = info.GetDouble(AhuWidthName);
            AhuHeight = info.GetDouble(AhuHeightName);
        }

        private void ReadVersion2(SerializationInfo info)
        {
            ReadVersion1(info);

            // Class is a nullable int, so a file saved with no class round-trips as null. Files
            // below version 2 leave it null.
            Class = (int?)info.GetValue(ClassName, typeof(int?));
        }

        private void ReadVersion3(SerializationInfo info)
        {
            ReadVersion2(info);

            // Nullable floats; files below version 3 leave all four null.
            CoolingDb = (float?)info.GetValue(CoolingDbName, typeof(float?));
            CoolingRh = (float?)info.GetValue(CoolingRhName, typeof(float?));
            HeatingDb = (float?)info.GetValue(HeatingDbName, typeof(float?));
            CoolingWb = (float?)info.GetValue(CoolingWbName, typeof(float?));
        }

        private void ReadVersion4(SerializationInfo info)
        {
            ReadVersion3(info);

            // Replaces the Standard and Good defaults that ReadVersion0 set.
            AirOutletTemperature = (AirOutletTemperature)info.GetValue(AirOutletTemperatureName, typeof(AirOutletTemperature));
            
            AirCurtainInstallationCondition = (InstallationCondition)info.GetValue(AirCurtainInstallationConditionName, typeof(InstallationCondition));
        }

        private void ReadVersion5(SerializationInfo info)
        {
            ReadVersion4(info);

            // Nullable; files below version 5 leave RequiredSensible null.
            RequiredSensible = (float?)info.GetValue(RequiredSensibleName, typeof(float?));
        }

        private void ReadVersion6(SerializationInfo info)
        {
            ReadVersion5(info);

            EnableRapValve = info.GetBoolean(EnableRapValveName);
            // UnitName appears from version 6; older files leave it null.
            UnitName = info.GetString(UnitNameName);
        }

        private void ReadVersion7(SerializationInfo info)
        {
            ReadVersion6(info);

            // Replaces the true default. UseOldWirelessControllersFromV21 is not touched here, so
            // version 7 and 8 files keep it true even when this flag is false.
            UseOldWirelessControllers = info.GetBoolean(UseOldWirelessControllersName);
        }

        private void ReadVersion8(SerializationInfo info)
        {
            ReadVersion7(info);

            // Controller and sensor model numbers exist from version 8; older files leave all
            // three at 0.
            MainControllerModel = info.GetInt32(MainControllerModelName);
            SubControllerModel = info.GetInt32(SubControllerModelName);
            RemoteSensorModel = info.GetInt32(RemoteSensorModelName);
        }

        private void ReadVersion9(SerializationInfo info)
        {
            ReadVersion8(info);

            // Version 9 adds no key. It copies the flag just read, so after loading a version 9 or
            // 10 file the two wireless flags are equal.
            UseOldWirelessControllersFromV21 = UseOldWirelessControllers;
        }

        private void ReadVersion10(SerializationInfo info)
        {
            // Version 10 is the current one, so this chain reads every key GetObjectData writes.
            ReadVersion9(info);

            // Replaces the id derived from the model lookup in ReadVersion0 with the stored one.
            PanelId = info.GetInt32(PanelName);
        }
        #endregion

        #region properties

        public RoomData Room { get; set; }

        public bool T10 { get; set; }

        public bool InterfaceAdaptorForFsm { get; set; }

        public bool RemoteSensor { get; set; }

        public int RemoteSensorModel { get; set; }

        public bool ScheduleTimer { get; set; }

        /// <summary>
        /// this is the encoded value of {0, 1, 2, 3}
        /// </summary>
        public int MainController { get; set; }
        /// <summary>
        /// this is the encoded value of {0, 1, 2, 3, 4, 5, 6}
        /// </summary>
        public int MainControllerModel { get; set; }

        /// <summary>
        /// this is the encoded value of {0, 1, 2, 3}
        /// </summary>
        public int SubController { get; set; }

        /// <summary>
        /// this is the encoded value of {0, 1}
        /// </summary>
        public int SubControllerModel { get; set; }

        /// <summary>
        /// Stores the user defined fan speed for this unit.
        /// </summary>
        public int FanSpeed { get; set; }

        public int UnitNumber { get; set; }

        public bool OffCoilTemperatureControl { get; set; }

        public double OffCoilTemperature { get; set; }

        /// <summary>
        /// Panel ID to be used to pair models by default.
        /// This is only primitive Integer value to not complicate serialization process. 
        /// It will be translated to Panel object if the model is assigned.
        /// See <see cref="TSOIndoor.PanelSet"/>.
        /// </summary>
        public int PanelId { get; set; }

        /// <summary>
        /// Group ID for wired groups
        /// </summary>
        public int ZoneId { get; set; }

        /// <summary>
        /// Group ID for wireless groups
        /// </summary>
        public int ControlId { get; set; }

        /// <summary>
        /// T10 Main selected
        /// </summary>
        public bool SpecialisedWirelessMain { get; set; }

        /// <summary>
        /// T10 Sub selected
        /// </summary>
        public bool SpecialisedWirelessSub { get; set; }

        /// <summary>
        /// New wireless control group id
        /// </summary>
        public int GroupId { get; set; }

        /// <summary>
        /// Master for wired group
        /// </summary>
        public bool IsMaster { get; set; }

        /// <summary>
        /// Does this indoor have an optional expansion valve?
        /// </summary>
        public bool HasExpansionValve { get; set; }

        /// <summary>
        /// Value used in calculations when the unit model doesn't provide default values
        /// </summary>
        public double CoolingWaterTemperature { get; set; }

        /// <summary>
        /// Value used in calculations when the unit model doesn't provide default values
        /// </summary>
        public double HeatingWaterTemperature { get; set; }

        public bool UseFreshAir { get; set; }

        public bool UseDefaultPowerParameters { get; set; }

        /// <summary>
        /// Running Current. Simply passed to the Order Sheet.
        /// </summary>
        public double RunningCurrent { get; set; }

        /// <summary>
        /// Input Power. Simply passed to the Order Sheet
        /// </summary>
        public double InputPower { get; set; }

        /// <summary>
        /// Fused Isolator. Simply passed to the Order Sheet
        /// </summary>
        public double FusedIsolator { get; set; }

        /// <summary>
        /// Used for API and DAR calculations. Value is initialized from Model but can be overridden by user
        /// </summary>
        public double InsideDiameter { get; set; }

        /// <summary>
        /// Used for API and DAR calculations. Value is initialized from Model but can be overridden by user
        /// </summary>
        public double DistanceBetweenTubeSheets { get; set; }

        /// <summary>
        /// Used for API and DAR calculations. Value is initialized from Model but can be overridden by user
        /// </summary>
        public double NumberOfPaths { get; set; }

        /// <summary>
        /// Simply passed to the Order Sheet.
        /// </summary>
        public double NumberOfSteps { get; set; }

        /// <summary>
        /// Simply passed to the Order Sheet.
        /// </summary>
        public double NumberOfRows { get; set; }

        /// <summary>
        /// Simply passed to the Order Sheet.
        /// </summary>
        public int AirVolumeOfAhu { get; set; }

        /// <summary>
        /// Simply passed to the Order Sheet.
        /// </summary>
        public double AhuLength { get; set; }

        /// <summary>
        /// Simply passed to the Order Sheet.
        /// </summary>
        public double AhuWidth { get; set; }

        /// <summary>
        /// Simply passed to the Order Sheet.
        /// </summary>
        public double AhuHeight { get; set; }

        public bool UseOldWirelessControllers { get; set; }

        /// <summary>
        /// Never saved. Loading sets it true for versions 0 to 8 and copies
        /// UseOldWirelessControllers for versions 9 and 10.
        /// </summary>
        public bool UseOldWirelessControllersFromV21 { get; set; }

        /// <summary>
        /// Simply passed to the Order Sheet.
        /// </summary>
        public int? Class { get; set; }

        /// <summary>
        /// Simply passed to the Order Sheet.
        /// </summary>
        public float? CoolingDb { get; set; }

        /// <summary>
        /// Simply passed to the Order Sheet.
        /// </summary>
        public float? CoolingRh { get; set; }

        /// <summary>
        /// Simply passed to the Order Sheet.
        /// </summary>
        public float? HeatingDb { get; set; }

        /// <summary>
        /// Simply passed to the Order Sheet.
        /// </summary>
        public float? CoolingWb { get; set; }

        public AirOutletTemperature AirOutletTemperature { get; set; }

        public InstallationCondition AirCurtainInstallationCondition { get; set; }

        public float? RequiredSensible { get; set; }

        public bool EnableRapValve { get; set; }

        public string UnitName { get; set; }
        #endregion
    }
}
