/*
 * Wraps a legacy indoor-unit record (TIndoor) as a VRF unit model, passing most properties
 * straight through to that record and adding derived values, defaults and calculations for air
 * handling units, water heat exchangers and air curtains. The unit's kind comes from its catalogue
 * data (Data). That kind decides which of the AHU, WHE or air-curtain paths apply, how size is
 * reported and how a RAP valve is built. Defaults come from the ExtraData parameter tables.
 * Calculations and warnings are handed to SystemModel, so an AHU or WHE method that uses it needs
 * the unit to be attached to a system. Clone copies the legacy record, then lets the new wrapper's
 * constructor set defaults, then overwrites those defaults with this unit's values.
 */
using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.Linq;
using System.Runtime.InteropServices;
using Vrf.Core.Legacy;
using LanriDor;

namespace Vrf.Core
{
    /// <summary>
    /// Most state lives in the wrapped TIndoor, but a few values live only on this object: the AHU
    /// dimensions and front area, RequiredSensible, EnableRapValve, the wire group and the
    /// cooling-only, AHU-group and expansion-valve flags.
    /// </summary>
    public sealed class IndoorModel : VrfUnitModel, ICloneable<IndoorModel>, ICloneable, ILegacyModel<TIndoor>, INotifyPropertyChanged
    {
        /// <summary>
        /// Every pass-through property reads and writes this one record, so two wrappers built on
        /// the same TIndoor see each other's changes.
        /// </summary>
        private readonly TIndoor _legacyModel;

        /// <summary>
        /// The record is stored first because both default-setting calls below write through
        /// LegacyModel. AHU defaults are not set here; SetDefaultAhuValues must be called
        /// separately.
        /// </summary>
        public IndoorModel(TIndoor legacyModel)
        {
            _legacyModel = legacyModel;
            EnableRapValve = true;
            // Overwrites any water outlet temperatures already held by the record with the table
            // defaults, so a record passed in here loses its own WHE temperatures unless they are
            // copied back afterwards, as Clone does.
            SetDefaultWheValues();
            // Asks the application-wide air-curtain data to fill this record's capacity and
            // installation-condition lists. This runs for every unit, not only air curtains.
            LoadAirCurtainParameters();
        }

        #region AHU-WHE

        public double AhuRunningCurrent
        {
            get { return LegacyModel.AhuRunningCurrent; }
            set { LegacyModel.AhuRunningCurrent = value; }
        }

        public double AhuInputPower
        {
            get { return LegacyModel.AhuInputPower; }
            set { LegacyModel.AhuInputPower = value; }
        }

        public double AhuFusedIsolator
        {
            get { return LegacyModel.AhuFusedIsolator; }
            set { LegacyModel.AhuFusedIsolator = value; }
        }

        public double InsideDiameter
        {
            get { return LegacyModel.InsideDiameter; }
            set { LegacyModel.InsideDiameter = value; }
        }

        public double DistanceBetweenTubeSheets
        {
            get { return LegacyModel.DistanceBetweenTubeSheets; }
            set { LegacyModel.DistanceBetweenTubeSheets = value; }
        }

        public double NumberOfPaths
        {
            get { return LegacyModel.NumberOfPaths; }
            set { LegacyModel.NumberOfPaths = value; }
        }

        public double NumberOfSteps
        {
            get { return LegacyModel.NumberOfSteps; }
            set { LegacyModel.NumberOfSteps = value; }
        }

        public double NumberOfRows
        {
            get { return LegacyModel.NumberOfRows; }
            set { LegacyModel.NumberOfRows = value; }
        }

        public int AirVolumeOfAhu
        {
            get { return LegacyModel.AirVolumeOfAhu; }
            set { LegacyModel.AirVolumeOfAhu = value; }
        }

        public bool UseFreshAir
        {
            get { return LegacyModel.UseFreshAir; }
            set { LegacyModel.UseFreshAir = value; }
        }

        public bool UseDefaultPowerParameters
        {
            get { return LegacyModel.UseDefaultPowerParameters; }
            set { LegacyModel.UseDefaultPowerParameters = value; }
        }

        public double AhuNominalCooling
        {
            get { return LegacyModel.AhuNominalCooling; }
            set { LegacyModel.AhuNominalCooling = value; }
        }

        public double AhuNominalHeating
        {
            get { return LegacyModel.AhuNominalHeating; }
            set { LegacyModel.AhuNominalHeating = value; }
        }

        /// <summary>
        /// The setter does not raise a change notification; code that replaces or edits the list
        /// calls RaiseAhuKitsInternalBranchesChanged so bindings to HasAhuKitsInternalBranches
        /// refresh.
        /// </summary>
        public System.Collections.Generic.List<TBranchGroup> AhuKitsInternalBranches
        {
            get { return LegacyModel.AhuKitsInternalBranches; }
            set { LegacyModel.AhuKitsInternalBranches = value; }
        }

        /// <summary>
        /// False both when the list is null and when it is empty.
        /// </summary>
        public bool HasAhuKitsInternalBranches => AhuKitsInternalBranches != null && AhuKitsInternalBranches.Count > 0;

        /// <summary>
        /// Counts comma-separated parts of the catalogue model name: "A,B" splits into 2 parts and
        /// gives true, while a name with no comma gives 1 part and false.
        /// </summary>
        public bool HasMultipleAhuKits => ModelName.Split(',').Count() > 1;

        /// <summary>
        /// The AHU dimensions are held on this wrapper, not in the legacy record. That is why Clone
        /// has to copy them through CopyAhuAndWheParameters. When the unit is an AHU, Width and
        /// Depth report AhuWidth and AhuLength.
        /// </summary>
        public double AhuLength { get; set; }

        public double AhuWidth { get; set; }

        public double AhuHeight { get; set; }

        public double AhuFrontArea { get; set; }

        /// <summary>
        /// Works with the capacities cleared by ResetAhuCapacities, which sets every field of this
        /// object to NaN along with the unit's own values.
        /// </summary>
        public AhuBeforeExtensionCapacities AhuBeforeExtensionCapacities
        {
            get { return LegacyModel.AhuBeforeExtensionCapacities; }
            set { LegacyModel.AhuBeforeExtensionCapacities = value; }
        }

        /// <summary>
        /// Derived from GroupType, so it changes whenever Data is replaced.
        /// </summary>
        public bool IsAhuUnit => GroupType == IndoorGroupType.AirHandlingUnits;

        /// <summary>
        /// An AHU of a former catalogue model, which keeps the controllers chosen for it.
        /// </summary>
        public bool IsAhuOldModel => IsAhuUnit && Data.IsFormer;

        /// <summary>
        /// Does nothing for non-AHU units. The second argument passed to the system calculation is
        /// always null from here.
        /// </summary>
        public void ForceRunAhuCalculations()
        {
            if (IsAhuUnit)
            {
                SystemModel.PerformAhuCalculations(this, null);
            }
        }

        /// <summary>
        /// Returns the system's warning list for this unit when the lookup succeeds, otherwise a
        /// new empty list.
        /// </summary>
        public System.Collections.Generic.IEnumerable<string> GetAhuWarnings()
        {
            System.Collections.Generic.List<string> _;
            return SystemModel.TryGetAhuWarningsForModel(this, out _) ? _ : new System.Collections.Generic.List<string>();
        }

        /// <summary>
        /// In a split system this method leaves every capacity untouched.
        /// </summary>
        public void ResetAhuCapacities()
        {
            if (!SystemModel.SplitSystem)
            {
                // Clears the AHU nominals, the corrected and distributed capacities of the unit,
                // and the same fields of AhuBeforeExtensionCapacities, all to NaN.
                AhuNominalCooling = AhuNominalHeating = double.NaN;
                CorrectedCooling = CorrectedHeating = CorrectedSensible = DistributedCooling = DistributedHeating = DistributedSensible = float.NaN;
                AhuBeforeExtensionCapacities.NominalCooling = AhuBeforeExtensionCapacities.NominalHeating = AhuBeforeExtensionCapacities.CorrectedCooling = AhuBeforeExtensionCapacities.CorrectedHeating = AhuBeforeExtensionCapacities.CorrectedSensible = AhuBeforeExtensionCapacities.DistributedCooling = AhuBeforeExtensionCapacities.DistributedHeating = AhuBeforeExtensionCapacities.DistributedSensible = float.NaN;
            }
        }

        /// <summary>
        /// With setAll false, only the coil geometry, air volume and fresh-air flag are reset. The
        /// power parameters and the length, width and height keep their current values, yet the
        /// front area is still recomputed from them.
        /// </summary>
        public void SetDefaultAhuValues(bool setAll = true)
        {
            // The coil values come from per-model parameters looked up with this unit, while the
            // power and size defaults below come from simple, unit-independent parameters.
            InsideDiameter = ExtraData.GetParam<float>(this, IndoorModelDataParams.DefaultAhuInsideDiameter);
            DistanceBetweenTubeSheets = ExtraData.GetParam<float>(this, IndoorModelDataParams.AhuDistanceBetweenTubeSheets);
            NumberOfPaths = ExtraData.GetParam<int>(this, IndoorModelDataParams.AhuNumberOfPaths);
            NumberOfSteps = ExtraData.GetParam<float>(this, IndoorModelDataParams.DefaultAhuNumberOfSteps);
            NumberOfRows = ExtraData.GetParam<float>(this, IndoorModelDataParams.DefaultAhuNumberOfRows);
            AirVolumeOfAhu = ExtraData.GetParam<int>(this, IndoorModelDataParams.AirVolumeOfAhu);
            UseFreshAir = false;
            if (setAll)
            {
                UseDefaultPowerParameters = true;
                AhuInputPower = ExtraData.GetParam<float>(SimpleDataParams.DefaultInputPowerForAhu);
                AhuFusedIsolator = ExtraData.GetParam<float>(SimpleDataParams.DefaultFusedIsolatorForAhu);
                AhuRunningCurrent = ExtraData.GetParam<float>(SimpleDataParams.DefaultRunningCurrentForAhu);
                AhuLength = ExtraData.GetParam<float>(SimpleDataParams.DefaultAhuLength);
                AhuWidth = ExtraData.GetParam<float>(SimpleDataParams.DefaultAhuWidth);
                AhuHeight = ExtraData.GetParam<float>(SimpleDataParams.DefaultAhuHeight);
            }

            // Front area is the tube-sheet distance divided by 1000, times the height, rounded to
            // 2 places. For example, a distance of 1500 and a height of 0.8 give 1.5 × 0.8 = 1.20.
            AhuFrontArea = Math.Round(DistanceBetweenTubeSheets / 1000 * AhuHeight, 2);
        }

        public void RemoveAhuKitWarnings()
        {
            SystemModel.RemoveAhuKitWarnings(this);
        }

        /// <summary>
        /// Copies from this unit into the given one. The capacities, front area and AHU nominals
        /// are not copied, and neither is the air-curtain data, which CopyAirCurtainParameters
        /// handles.
        /// </summary>
        public void CopyAhuAndWheParameters(IndoorModel indoorModel)
        {
            indoorModel.InsideDiameter = InsideDiameter;
            indoorModel.DistanceBetweenTubeSheets = DistanceBetweenTubeSheets;
            indoorModel.NumberOfPaths = NumberOfPaths;
            indoorModel.NumberOfSteps = NumberOfSteps;
            indoorModel.NumberOfRows = NumberOfRows;
            indoorModel.CoolingWaterOutletTemperature = CoolingWaterOutletTemperature;
            indoorModel.HeatingWaterOutletTemperature = HeatingWaterOutletTemperature;
            indoorModel.UseDefaultPowerParameters = UseDefaultPowerParameters;
            indoorModel.AhuFusedIsolator = AhuFusedIsolator;
            indoorModel.AhuInputPower = AhuInputPower;
            indoorModel.AhuRunningCurrent = AhuRunningCurrent;
            indoorModel.UseFreshAir = UseFreshAir;
            indoorModel.AirVolumeOfAhu = AirVolumeOfAhu;
            indoorModel.AhuLength = AhuLength;
            indoorModel.AhuWidth = AhuWidth;
            indoorModel.AhuHeight = AhuHeight;
        }

        /// <summary>
        /// Set by the outdoor dialog before it changes the outdoors: whether this AHU's values were
        /// still the defaults, so the indoor dialog reloads defaults on a later model change.
        /// </summary>
        public bool AhuHasDefaultValues { get; set; }

        public bool IsAhuPAW160 => Data.IsAhuPAW160;

        /// <summary>
        /// Puts into the given copy of this unit (taken before its type or outdoor changes) the
        /// default AHU values of that copy, for IsDefaultValues to compare with.
        /// </summary>
        public void OldDefaultValues(IndoorModel indoorModel)
        {
            // Acts only on the argument, never on this unit. It uses setAll = true, so the
            // argument's power and size values are reset to table defaults as well.
            indoorModel.SetDefaultAhuValues();
        }

        /// <summary>
        /// Whether this unit's AHU values equal those of the given model (values the user entered
        /// are rounded to 2 places, so they are compared as floats).
        /// </summary>
        public bool IsDefaultValues(IndoorModel defaults)
        {
            // Each pair of doubles is cast to float before comparing, so differences smaller than
            // float precision are ignored. The air volume and the flags are compared exactly.
            Func<double, double, bool> same = (a, b) => LanriDor.Classes.MathUtils.Equals((float)a, (float)b);
            // The && chain stops at the first difference. The front area is not part of the
            // comparison.
            return same(InsideDiameter, defaults.InsideDiameter) && same(DistanceBetweenTubeSheets, defaults.DistanceBetweenTubeSheets) &&
                   same(NumberOfPaths, defaults.NumberOfPaths) && same(NumberOfSteps, defaults.NumberOfSteps) &&
                   same(NumberOfRows, defaults.NumberOfRows) && AirVolumeOfAhu == defaults.AirVolumeOfAhu &&
                   UseFreshAir == defaults.UseFreshAir && UseDefaultPowerParameters == defaults.UseDefaultPowerParameters &&
                   same(AhuInputPower, defaults.AhuInputPower) && same(AhuFusedIsolator, defaults.AhuFusedIsolator) &&
                   same(AhuRunningCurrent, defaults.AhuRunningCurrent) && same(AhuLength, defaults.AhuLength) &&
                   same(AhuWidth, defaults.AhuWidth) && same(AhuHeight, defaults.AhuHeight);
        }

        /// <summary>
        /// The system data holds one default off-coil temperature, used with fresh or room air.
        /// </summary>
        public float GetDefaultOffCoilTemperature(bool useFreshAir)
        {
            return DefaultOffCoilTemperature;
        }

        /// <summary>
        /// The system's air volume limits for an AHU; null when the system has none.
        /// </summary>
        public MinMaxValuePair<int> GetAHULimitsAirVolume()
        {
            return ExtraData.GetParam<MinMaxValuePair<int>>(SystemModel, SystemModelDataParams.AhuAirVoulumeLimits);
        }

        /// <summary>
        /// The fewest paths the coil needs for its steps, tube sheet distance and rows, as the AHU
        /// kit check requires.
        /// </summary>
        public double GetAHULimitsMinimumNumberOfPaths()
        {
            // The product of steps, tube-sheet distance and rows times 0.00015, rounded. For
            // example, 38 × 1000 × 4 × 0.00015 = 22.8 gives 23. Math.Round rounds halves to even
            // by default, so 22.5 gives 22.
            return Math.Round(NumberOfSteps * DistanceBetweenTubeSheets * NumberOfRows * 0.00015);
        }

        /// <summary>
        /// Lets other code in the assembly raise the HasAhuKitsInternalBranches notification after
        /// changing the branch list, since the list's setter raises none.
        /// </summary>
        internal void RaiseAhuKitsInternalBranchesChanged()
        {
            NotifyPropertyChanged(nameof(HasAhuKitsInternalBranches));
        }

        #endregion

        #region AIR CURTAIN

        public AirOutletTemperature AirOutletTemperature
        {
            get { return LegacyModel.AirOutletTemperature; }
            set { LegacyModel.AirOutletTemperature = value; }
        }

        public InstallationCondition AirCurtainInstallationCondition
        {
            get { return LegacyModel.AirCurtainInstallationCondition; }
            set { LegacyModel.AirCurtainInstallationCondition = value; }
        }

        public System.Collections.Generic.List<AirCurtainNominalCapacity> AirCurtainNominalCapacities
        {
            get { return LegacyModel.AirCurtainNominalCapacities; }
            set { LegacyModel.AirCurtainNominalCapacities = value; }
        }

        public System.Collections.Generic.List<AirCurtainInstallationCondition> AirCurtainInstallationConditions
        {
            get { return LegacyModel.AirCurtainInstallationConditions; }
            set { LegacyModel.AirCurtainInstallationConditions = value; }
        }

        /// <summary>
        /// Looks up the entry whose condition matches the current one. LINQ First throws if the
        /// list has no match, or if the list is null.
        /// </summary>
        public double AirCurtainInstallationConditionValue => AirCurtainInstallationConditions.First(c => c.InstallationCondition == AirCurtainInstallationCondition).InstallationHeight;

        /// <summary>
        /// Sets only the outlet temperature and installation condition. The capacity and condition
        /// lists filled by LoadAirCurtainParameters are left as they are.
        /// </summary>
        public void SetDefaultAirCurtainValues()
        {
            AirOutletTemperature = AirOutletTemperature.Standard;
            AirCurtainInstallationCondition = InstallationCondition.Good;
        }

        public void LoadAirCurtainParameters()
        {
            // Capacities are suggested before the installation condition, both writing into the
            // legacy record.
            LanriDor.TSApplication.Instance.TALVATOData.SuggestAirCurtainCapacities(LegacyModel);
            LanriDor.TSApplication.Instance.TALVATOData.SuggestAirCurtainInstallationCondition(LegacyModel);
        }

        /// <summary>
        /// Replaces each target list with new element-by-element clones, so the copy does not share
        /// list entries with this unit. When a source list is null, the target keeps whatever its
        /// own constructor loaded.
        /// </summary>
        private void CopyAirCurtainParameters(IndoorModel indoorModel)
        {
            if (AirCurtainNominalCapacities != null)
            {
                indoorModel.AirCurtainNominalCapacities = new System.Collections.Generic.List<AirCurtainNominalCapacity>();
                foreach (AirCurtainNominalCapacity nomCapacity in AirCurtainNominalCapacities)
                {
                    indoorModel.AirCurtainNominalCapacities.Add(nomCapacity.Clone());
                }
            }
            if (AirCurtainInstallationConditions != null)
            {
                indoorModel.AirCurtainInstallationConditions = new System.Collections.Generic.List<AirCurtainInstallationCondition>();
                foreach (AirCurtainInstallationCondition condition in AirCurtainInstallationConditions)
                {
                    indoorModel.AirCurtainInstallationConditions.Add(condition.Clone());
                }
            }
        }

        #endregion

        #region Water Heat Exchanger

        public double CoolingWaterOutletTemperature
        {
            get { return LegacyModel.CoolingWaterOutletTemperature; }
            set { LegacyModel.CoolingWaterOutletTemperature = value; }
        }

        public double HeatingWaterOutletTemperature
        {
            get { return LegacyModel.HeatingWaterOutletTemperature; }
            set { LegacyModel.HeatingWaterOutletTemperature = value; }
        }

        public double WheNominalCooling
        {
            get { return LegacyModel.WheNominalCooling; }
            set { LegacyModel.WheNominalCooling = value; }
        }

        public double WheNominalHeating
        {
            get { return LegacyModel.WheNominalHeating; }
            set { LegacyModel.WheNominalHeating = value; }
        }

        /// <summary>
        /// Derived from GroupType, like IsAhuUnit.
        /// </summary>
        public bool IsWheUnit => GroupType == IndoorGroupType.WaterHeatExchangers;

        /// <summary>
        /// Unlike ResetAhuCapacities, this has no split-system check and always clears to NaN.
        /// </summary>
        public void ResetWheCapacities()
        {
            WheNominalCooling = WheNominalHeating = double.NaN;
            CorrectedCooling = CorrectedHeating = CorrectedSensible = DistributedCooling = DistributedHeating = DistributedSensible = float.NaN;
        }

        /// <summary>
        /// Only WHE units are sent to the system's nominal calculation; for any other unit this
        /// does nothing.
        /// </summary>
        public void RunWheNominalCalculations()
        {
            if (IsWheUnit)
            {
                SystemModel.CalculateWheNominals(this);
            }
        }

        /// <summary>
        /// Called from the constructor, so every new wrapper starts with the table's water outlet
        /// temperatures.
        /// </summary>
        public void SetDefaultWheValues()
        {
            CoolingWaterOutletTemperature = ExtraData.GetParam<float>(SimpleDataParams.DefaultCoolingWaterOutletTemperature);
            HeatingWaterOutletTemperature = ExtraData.GetParam<float>(SimpleDataParams.DefaultHeatingWaterOutletTemperature);
        }

        #endregion

        public override double Elevation
        {
            get { return LegacyModel.elevation; }
            // The legacy field is a float, so the value loses precision on store: 0.1 reads back
            // as about 0.100000001490116.
            set { LegacyModel.elevation = (float)value; }
        }

        public override string ModelName => Data.model;

        /// <summary>
        /// An AHU reports the entered AhuWidth. Any other unit reports the catalogue width when it
        /// is present and non-zero; a null or 0 catalogue value falls back to the base class width.
        /// Depth follows the same pattern, with AhuLength for an AHU.
        /// </summary>
        public override double Width => IsAhuUnit ? AhuWidth : Data.UnitWidth == null || Data.UnitWidth == 0 ? base.Width : Data.UnitWidth.Value;

        public override double Depth => IsAhuUnit ? AhuLength : Data.UnitDepth == null || Data.UnitDepth == 0 ? base.Depth : Data.UnitDepth.Value;

        /// <summary>
        /// A catalogue connection offset of null or 0 falls back to the base value. An offset of
        /// exactly 0 therefore cannot be expressed from the catalogue. ConnectionY works the same
        /// way.
        /// </summary>
        public override double ConnectionX => Data.PipeConnectionX != null && Data.PipeConnectionX != 0 ? Data.PipeConnectionX.Value : base.ConnectionX;

        public override double ConnectionY => Data.PipeConnectionY != null && Data.PipeConnectionY != 0 ? Data.PipeConnectionY.Value : base.ConnectionY;

        public override ExtensionFlags ExtensionFlags
        {
            get { return LegacyModel.ExtensionFlags; }
            set
            {
                // Written to both the legacy record and the base class so that the two stay in
                // step; the getter reads only the legacy record.
                LegacyModel.ExtensionFlags = value;
                base.ExtensionFlags = value;
            }
        }

        public int BigDR
        {
            get { return LegacyModel.BigDR; }
            set { LegacyModel.BigDR = value; }
        }

        /// <summary>
        /// The catalogue entry behind ModelName, GroupType, the unit kind, the size fallbacks and
        /// IsAhuPAW160. Replacing it changes all of these at once.
        /// </summary>
        public TSOIndoor Data
        {
            get { return LegacyModel.IndoorDataObject; }
            set { LegacyModel.IndoorDataObject = value; }
        }

        public double NominalCooling => LegacyModel.NominalCooling;

        public double NominalHeating => LegacyModel.NominalHeating;

        private bool _isCoolingOnly;

        /// <summary>
        /// Notifies only on an actual change. The setter is internal, so only this assembly decides
        /// whether the unit is cooling-only.
        /// </summary>
        public bool IsCoolingOnly
        {
            get { return _isCoolingOnly; }
            internal set
            {
                if (_isCoolingOnly != value)
                {
                    _isCoolingOnly = value;
                    NotifyPropertyChanged(nameof(IsCoolingOnly));
                }
            }
        }

        private WireGroupModel _wireGroup;

        /// <summary>
        /// Stores the group without raising a change notification. HasGroup and IsSingleOrMaster
        /// read the stored field directly.
        /// </summary>
        public WireGroupModel WireGroup
        {
            get { return _wireGroup; }
            set
            {
                if (!ReferenceEquals(_wireGroup, value))
                {
                    _wireGroup = value;
                }
            }
        }

        /// <summary>
        /// A unit whose catalogue entry has no division is Undefined, so it is none of AHU, WHE or
        /// air curtain.
        /// </summary>
        public IndoorGroupType GroupType => !ReferenceEquals(Data.division, null) ? Data.division.group.GroupType : IndoorGroupType.Undefined;

        public bool IsAirCurtainUnit => GroupType == IndoorGroupType.AirCurtain;

        public bool HasGroup => _wireGroup != null;

        /// <summary>
        /// A unit with no wire group counts as its own master.
        /// </summary>
        public bool IsSingleOrMaster() => !HasGroup || WireGroup.IsMaster(this);

        #region Compatibility for Company Group

        public int MainController
        {
            get { return LegacyModel.mainController; }
            set { LegacyModel.mainController = value; }
        }

        public int SubController
        {
            get { return LegacyModel.subController; }
            set { LegacyModel.subController = value; }
        }

        /// <summary>Catalogue id of the main controller model; 0 while none is chosen.</summary>
        public int MainControllerModel
        {
            get { return LegacyModel.mainControllerModel; }
            set { LegacyModel.mainControllerModel = value; }
        }

        public int SubControllerModel
        {
            get { return LegacyModel.subControllerModel; }
            set { LegacyModel.subControllerModel = value; }
        }

        /// <summary>Catalogue id of the remote sensor model; 0 while none is chosen.</summary>
        public int RemoteSensorModel
        {
            get { return LegacyModel.RemoteSensorModel; }
            set { LegacyModel.RemoteSensorModel = value; }
        }

        public string RemoteSensorModelAbbreviation
        {
            get { return LegacyModel.RemoteSensorModelAbbreviation; }
        }

        public TSIndoorPanel Panel
        {
            get { return LegacyModel.Panel; }
            set { LegacyModel.Panel = value; }
        }

        public bool T10
        {
            get { return LegacyModel.T10; }
            set { LegacyModel.T10 = value; }
        }

        public bool RemoteSensor
        {
            get { return LegacyModel.Remote_Sensor; }
            set { LegacyModel.Remote_Sensor = value; }
        }

        public bool InterfaceAdaptorForFsm
        {
            get { return LegacyModel.InterfaceAdaptorForFSM; }
            set { LegacyModel.InterfaceAdaptorForFSM = value; }
        }

        private bool _hasAhuGroup;

        /// <summary>
        /// Notifies only on change. GetGroupIdForAhuUnit counts only AHUs that have this flag set
        /// and no wire group.
        /// </summary>
        public bool HasAhuGroup
        {
            get { return _hasAhuGroup; }
            internal set
            {
                if (_hasAhuGroup != value)
                {
                    _hasAhuGroup = value;
                    NotifyPropertyChanged(nameof(HasAhuGroup));
                }
            }
        }

        /// <summary>
        /// Stored in the legacy record and notified only on change. RapValve returns an object only
        /// while this is true.
        /// </summary>
        public bool HasRapValve
        {
            get { return LegacyModel.HasRapValve; }
            internal set
            {
                if (LegacyModel.HasRapValve != value)
                {
                    LegacyModel.HasRapValve = value;
                    NotifyPropertyChanged(nameof(HasRapValve));
                }
            }
        }

        /// <summary>
        /// Set true by the constructor and carried over by Clone.
        /// </summary>
        public bool EnableRapValve { get; set; }

        /// <summary>
        /// Builds a new RapValveModel on every read rather than caching one, so changes made to a
        /// returned object are not kept.
        /// </summary>
        public RapValveModel RapValve
        {
            get
            {
                if (HasRapValve)
                {
                    var model = new RapValveModel
                    {
                        Type = BigDR
                    };
                    // For an AHU, the branch size is chosen by a strict > 28 test. Raps are
                    // counted per started 16 of nominal cooling, and each additional rap adds two
                    // branches.
                    if (IsAhuUnit)
                    {
                        model.BranchModelId = SystemModel.GetBranchIdFromModel(NominalCooling > 28 ? CompanyRelatedConstants.pipeAPR_P680BG : CompanyRelatedConstants.pipeAPR_P160BG);
                        // For example, a nominal cooling of 40 gives Ceiling(2.5) = 3 raps and 2 ×
                        // (3 − 1) = 4 branches, while a nominal cooling of 16 gives 1 rap and 0
                        // branches.
                        model.RapsCount = (int)System.Math.Ceiling(NominalCooling / 16);
                        model.BranchesCount = 2 * (model.RapsCount - 1);
                    }
                    else
                    {
                        // The P-680 corresponds to the 28kW model, whereas the P-160 corresponds to anything else.
                        if (NominalCooling > 27.8f && NominalCooling < 28.2f)
                        {
                            // Non-AHU units use a narrow window around 28 rather than an exact
                            // equality, which tolerates float rounding of the nominal value.
                            model.BranchModelId = SystemModel.GetBranchIdFromModel(CompanyRelatedConstants.pipeAPR_P680BG);
                        }
                        else
                        {
                            model.BranchModelId = SystemModel.GetBranchIdFromModel(CompanyRelatedConstants.pipeAPR_P160BG);
                        }
                    }
                    return model;
                }

                return null;
            }
        }
        #endregion

        public int ZoneControllerId
        {
            get { return LegacyModel.ZoneControllerID; }
            set { LegacyModel.ZoneControllerID = value; }
        }

        public int FanSpeed
        {
            get { return LegacyModel.FanSpeed; }
            set { LegacyModel.FanSpeed = value; }
        }

        public double OffCoilTemperature
        {
            get { return LegacyModel.offCoilTemperature; }
            // Stored as a float in the legacy record, so the value read back may differ slightly
            // from the double written.
            set { LegacyModel.offCoilTemperature = (float)value; }
        }

        /// <summary>
        /// The system table's default; it does not depend on the system, so an indoor not yet in
        /// one has it too.
        /// </summary>
        public float DefaultOffCoilTemperature
        {
            get { return ExtraData.GetParam<float>(SystemModel, SystemModelDataParams.DefaultOffCoilTemperature); }
        }

        public bool OffCoilTemperatureControl
        {
            get { return LegacyModel.offCoilTemperatureControl; }
            set { LegacyModel.offCoilTemperatureControl = value; }
        }

        public bool ScheduleTimer
        {
            get { return LegacyModel.scheduleTimer; }
            set { LegacyModel.scheduleTimer = value; }
        }

        public TTimerSchedule TimerSchedule
        {
            get { return LegacyModel.timerSchedule; }
            set { LegacyModel.timerSchedule = value; }
        }

        public bool SpecialisedWirelessMain
        {
            get { return LegacyModel.specialisedWirelessMain; }
            set { LegacyModel.specialisedWirelessMain = value; }
        }

        public bool SpecialisedWirelessSub
        {
            get { return LegacyModel.specialisedWirelessSub; }
            set { LegacyModel.specialisedWirelessSub = value; }
        }

        public int UnitNumber
        {
            get { return LegacyModel.unitNumber; }
            set { LegacyModel.unitNumber = value; }
        }

        public int ZoneId
        {
            get { return LegacyModel.ZoneID; }
            set { LegacyModel.ZoneID = value; }
        }

        public float DistributedSensible
        {
            get { return LegacyModel.distributedSensible; }
            set { LegacyModel.distributedSensible = value; }
        }

        public float DistributedHeating
        {
            get { return LegacyModel.distributedHeating; }
            set { LegacyModel.distributedHeating = value; }
        }

        public float DistributedCooling
        {
            get { return LegacyModel.distributedCooling; }
            set { LegacyModel.distributedCooling = value; }
        }

        public float CorrectedSensible
        {
            get { return LegacyModel.correctedSensible; }
            set { LegacyModel.correctedSensible = value; }
        }

        public float CorrectedHeating
        {
            get { return LegacyModel.correctedHeating; }
            set { LegacyModel.correctedHeating = value; }
        }

        public float CorrectedCooling
        {
            get { return LegacyModel.correctedCooling; }
            set { LegacyModel.correctedCooling = value; }
        }

        public TCorrectionFactorInfo CorrectionFactorInfo => LegacyModel.correctionFactorInfo;

        /// <summary>
        /// Held on this wrapper and also mirrored into the legacy record by the setter.
        /// </summary>
        private bool _hasExpansionValve;

        /// <summary>
        /// The setter always raises a notification, even when the value is unchanged. Setting true
        /// replaces any existing valve with a new one.
        /// </summary>
        public bool HasExpansionValve
        {
            get { return _hasExpansionValve; }
            set
            {
                _hasExpansionValve = value;
                LegacyModel.HasExpansionValve = value;

                // Turning the valve off drops both the wrapper and the legacy valve object.
                if (!_hasExpansionValve)
                {
                    _expansionValveModel = null;
                    LegacyModel.ExpansionValve = null;
                }
                else
                {
                    // The legacy valve is built around the legacy record and then wrapped; the
                    // ExpansionValve property returns that wrapper.
                    var expValve = new ExternalExpansionValve(LegacyModel);
                    LegacyModel.ExpansionValve = expValve;
                    _expansionValveModel = new ExpansionValveModel(expValve);
                }

                NotifyPropertyChanged(nameof(HasExpansionValve));
            }
        }

        /// <summary>
        /// The result is the number of wire groups plus this unit's 1-based position among the AHUs
        /// that have an AHU group but no wire group. For example, with 3 wire groups and this unit
        /// as the second such AHU, the result is 3 + 1 + 1 = 5. If this unit is not in that list,
        /// IndexOf returns −1 and the result is the wire group count.
        /// </summary>
        public int GetGroupIdForAhuUnit()
        {
            var index = SystemModel.Indoors
                .Where(indoor => indoor.IsAhuUnit && indoor.WireGroup == null && indoor.HasAhuGroup)
                .ToList().IndexOf(this);
            return SystemModel.WireGroups.Count + index + 1; // First AHU group would have 1+totalNumberOfIndoorBoardGroups id
        }

        /// <summary>
        /// Requires a nominal cooling above 0 and at most 16, and a system that is neither split
        /// nor FS multi. Reading it therefore needs SystemModel to be set.
        /// </summary>
        public bool CanHaveExpansionValve => NominalCooling > 0 && NominalCooling <= 16.0 && !SystemModel.SplitSystem && !SystemModel.FsMulti;

        private ExpansionValveModel _expansionValveModel;

        public ExpansionValveModel ExpansionValve => _expansionValveModel;

        public TRoom RoomInfo
        {
            get { return LegacyModel.roomInfo; }
            set { LegacyModel.roomInfo = value; }
        }

        public double PipeLength
        {
            get { return LegacyModel.PipeLength; }
            set { LegacyModel.PipeLength = (float)value; }
        }

        public bool IsCalculateOnAddRemove
        {
            get { return LegacyModel.IsCalculateOnAddRemove; }
            set { LegacyModel.IsCalculateOnAddRemove = value; }
        }

        public TDesignConditions DesignConditions
        {
            get { return LegacyModel.DesignConditions; }
            set { LegacyModel.DesignConditions = value; }
        }

        /// <summary>
        /// Order matters. The constructor first applies WHE defaults and air-curtain suggestions to
        /// the cloned record. The initializer and the two copy calls after it then put this unit's
        /// values back over those defaults.
        /// </summary>
        public IndoorModel Clone()
        {
            // The legacy record is cloned by its own Clone, so the new wrapper does not share the
            // TIndoor with this one.
            var clonedLegacyModel = (TIndoor)LegacyModel.Clone();
            // PipeLength is reset to 0 in the copy. Setting HasExpansionValve here builds a new
            // valve for the clone instead of sharing this unit's valve. The wire group,
            // IsCoolingOnly, HasAhuGroup and AhuFrontArea are not set, so they start at their
            // defaults.
            var clone = new IndoorModel(clonedLegacyModel)
            {
                SystemModel = SystemModel,
                HasExpansionValve = HasExpansionValve,
                PipeLength = 0,
                RequiredSensible = RequiredSensible,
                EnableRapValve = EnableRapValve,
                UnitName = UnitName
            };
            // Restores the water outlet temperatures that the constructor replaced with defaults,
            // along with the AHU values held on the wrapper.
            CopyAhuAndWheParameters(clone);
            // Replaces the air-curtain lists that the constructor had just loaded with clones of
            // this unit's lists.
            CopyAirCurtainParameters(clone);
            return clone;
        }

        public string UnitName
        {
            get { return LegacyModel.UnitName; }
            set { LegacyModel.UnitName = value; }
        }

        /// <summary>
        /// Null means no required sensible value is set; Clone carries it over as-is.
        /// </summary>
        public float? RequiredSensible { get; set; }

        /// <summary>
        /// Explicit ICloneable implementation, returning the same deep-ish copy as the typed Clone.
        /// </summary>
        object ICloneable.Clone()
        {
            return Clone();
        }

        public TIndoor LegacyModel
        {
            get { return _legacyModel; }
        }

        #region INotifyPropertyChanged

        public override event PropertyChangedEventHandler PropertyChanged;

        #endregion

        /// <summary>
        /// An indoor unit allows at most two wire connections within a group.
        /// </summary>
        protected override int MaxGroupWireConnections => 2;

        /// <summary>
        /// Raises the event for one property name with no sender checks. The handler is read into a
        /// local once, so the null test and the call see the same delegate.
        /// </summary>
        private void NotifyPropertyChanged(string propertyName)
        {
            var e = new PropertyChangedEventArgs(propertyName);
            var handler = PropertyChanged;
            handler?.Invoke(this, e);
        }

        /// <summary>
        /// Always returns a new object, so callers, including the fresh-air variant, can change it
        /// without touching the unit's or the system's conditions. Three cases apply in order: the
        /// unit's own conditions, then its room, then the system.
        /// </summary>
        public TDesignConditions GetIndoorSpecificDesignConditionTemperatures()
        {
            var designConditions = new TDesignConditions();
            // The unit's own conditions are cloned, but the outdoor cooling dry bulb and the
            // outdoor heating dry and wet bulbs always come from the system.
            if (!ReferenceEquals(DesignConditions, null))
            {
                designConditions = DesignConditions.Clone();
                designConditions.cooling.outdoorDryBulb = SystemModel.DesignConditions.cooling.outdoorDryBulb;
                designConditions.heating.outdoorDryBulb = SystemModel.DesignConditions.heating.outdoorDryBulb;
                designConditions.heating.outdoorWetBulb = SystemModel.DesignConditions.heating.outdoorWetBulb;
            }
            else if (LegacyModel.roomInfo != null)
            {
                // Built from the room's cooling dry bulb, wet bulb and humidity, with the outdoor
                // dry bulb taken from the system.
                designConditions.cooling = new TDesignConditionsCooling
                {
                    indoorDryBulb = LegacyModel.roomInfo.coolingDB,
                    indoorWetBulb = LegacyModel.roomInfo.coolingWB,
                    indoorRH = LegacyModel.roomInfo.coolingRH,
                    outdoorDryBulb = SystemModel.DesignConditions.cooling.outdoorDryBulb
                };

                // Only the room's heating dry bulb is used indoors; the outdoor dry and wet bulbs
                // come from the system.
                designConditions.heating = new TDesignConditionsHeating
                {
                    indoorDryBulb = LegacyModel.roomInfo.heatingDB,
                    outdoorDryBulb = SystemModel.DesignConditions.heating.outdoorDryBulb,
                    outdoorWetBulb = SystemModel.DesignConditions.heating.outdoorWetBulb
                };
            }
            else
            {
                // Both halves are cloned so that edits to the result do not reach the system's
                // design conditions.
                designConditions.cooling = SystemModel.DesignConditions.cooling.Clone();
                designConditions.heating = SystemModel.DesignConditions.heating.Clone();
            }
            return designConditions;
        }

        /// <summary>
        /// Same as the method above, except that with fresh air the indoor dry bulbs are replaced
        /// by the system's outdoor dry bulbs.
        /// </summary>
        public TDesignConditions GetIndoorSpecificDesignConditionTemperaturesWithFreshAir()
        {
            TDesignConditions designConditionTemperatures = GetIndoorSpecificDesignConditionTemperatures();
            // The edit is made on the copy returned above, so the stored conditions are left
            // unchanged.
            if (UseFreshAir)
            {
                designConditionTemperatures.cooling.indoorDryBulb = SystemModel.DesignConditions.cooling.outdoorDryBulb;
                designConditionTemperatures.heating.indoorDryBulb = SystemModel.DesignConditions.heating.outdoorDryBulb;
            }
            return designConditionTemperatures;
        }
    }
}
