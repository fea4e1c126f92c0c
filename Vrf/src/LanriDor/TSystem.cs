/*
 * Holds one refrigerant system of a project: outdoor units, drawing objects (indoors, solenoids,
 * headers), branches, pipes, wiring and warnings, all in public lists that other code fills and
 * edits. Most calculations walk the pipe tree through parentObject links: an indoor or solenoid
 * hangs on a pipe, and a pipe hangs on a branch, solenoid or outdoor. refreshDuties is the main
 * calculation path. It sums nominal capacities, sets capacity ratios, fills outdoor corrected
 * capacities through refreshOUCapacity, then computes indoor corrected duties, the Ru ratios,
 * distributed duties and finally distributed outdoor capacity, in that order. The system type
 * string of the first outdoor unit's catalog division selects most formula branches. Extension
 * support either strips items flagged IsExtension or splits them into a before-extension copy and
 * an extension-only system.
 */
namespace LanriDor
{
	#region

	using System;
	using System.Collections;
	using System.Collections.Generic;
	using System.Data;
	using System.Drawing;
	using System.Linq;
	using Talvato.CalculationObjects;
	using Vrf.Core;
	using Vrf.Core.DataTables;
	using LanriDor.Classes;
	using LanriDor.Classes.enums;

	#endregion

	public sealed class TSystem : ICloneable
	{
		#region Fields

		/// <summary>
		/// Plain identifiers with no logic attached in this class; nothing here reads or derives
		/// them.
		/// </summary>
		public int id;
		public int systemNo;
		public TProject project;
		/// <summary>
		/// Cross capacity ratio in percent. refreshDuties writes it from CalculateCapacityRatio
		/// before refreshOUCapacity runs, because the FSM and GHP cooling table lookups read it. A
		/// value set elsewhere is overwritten on the next refresh.
		/// </summary>
		public float capacityRatio;
		/// <summary>
		/// When true, isPAC returns true, AHUs stay in the duty calculations,
		/// CalculateDistributedOUCapacity leaves outdoor distributed values alone, and several
		/// per-metre refrigerant charges use the lower split values. It also turns off the
		/// single-indoor shortcut in the longest-branch helpers.
		/// </summary>
		public bool splitSystem;
		/// <summary>
		/// Makes getMainRiserLength sum the length of every riser pipe instead of walking down from
		/// the main pipe, and keeps the system out of CalculateDistributedOUCapacity.
		/// </summary>
		public bool fsMulti;
		/// <summary>
		/// Turns on the three-way rules in isPipe3Way. isInvalidHeaderUsage rejects three-way
		/// headers when it is false.
		/// </summary>
		public bool threePipe;
		/// <summary>
		/// Set in the constructor from Clone() of the default conditions. refreshDuties(app,
		/// temperatures) replaces it for one calculation, and GetMergedDesignConditions starts each
		/// indoor from a Clone of it, so per-indoor overrides never write back here.
		/// </summary>
		public TDesignConditions designConditions;
		public bool coolingOnly;
		/// <summary>
		/// Summed indoor corrected capacity over summed outdoor corrected capacity, cooling (Ruc)
		/// and heating (Ruh). refreshDuties sets them, and only the default branch of
		/// refreshIDUDistributedDuties reads them, to damp the share of units above 1.
		/// </summary>
		public float Ruc;
		public float Ruh;
		/// <summary>
		/// Fractions, not percents. refreshOUCapacity sets them, and RefreshDefaultDuties then
		/// divides the indoor percent factor by them. They must be refreshed before the indoor
		/// duties or the division uses the previous run's value.
		/// </summary>
		public float OUCorrectionHeightLengthCooling;
		public float OUCorrectionHeightLengthHeating;
		/// <summary>
		/// Cached by getLongestLengthInOUPiping and added to every getRealLengthToIDU result. The
		/// cache is only as current as the last call to that method.
		/// </summary>
		public float longestOUPiping;
		/// <summary>
		/// Compared with Vrf.Core.SplitSystemType.Single to choose between the single-split and
		/// multi-combination formulas for BigPACi cooling and sensible capacity.
		/// </summary>
		public int SplitSystemType;
		public System.Nullable<float> COPValue;
		public System.Nullable<float> COPValue3w;
		public System.Nullable<float> EERValue;
		public System.Nullable<float> EERValue3w;

		public readonly ArrayList PipingObjects = new ArrayList();
		/// <summary>
		/// ClearCollectionsFromExtensionItems replaces this list through a ref parameter, as it
		/// does ExtensionBallValves, OutdoorUnits, Branches and RAPValves. A reference taken before
		/// that call keeps the old list. Loops over it test with is/OfType, but several helpers
		/// cast every item to TImageObject.
		/// </summary>
		public ArrayList DrawingObjects = new ArrayList(); // can be indoor, solenoid, headerAssy
		/// <summary>
		/// Holds TBranchImageLocation items. Many loops cast each entry directly, so any other
		/// object type fails there.
		/// </summary>
		public ArrayList Branches = new ArrayList();
		public ArrayList WiringBranches = new ArrayList();
		/// <summary>
		/// Order matters. The first unit decides the system type, division, gas or electric checks
		/// and the PACi calculations, and the second supplies a further magic heating value for the
		/// indoor IO-ratio factor.
		/// </summary>
		public ArrayList OutdoorUnits = new ArrayList();

		/// <summary>
		/// Decimal multipliers used only in the distributed capacity formulas for the types routed
		/// to CalculateIndoor…InCaseOfEcoi. Nothing in this class assigns them after
		/// initialization.
		/// </summary>
		public Decimal CoolCapacityRatio = 1;
		public Decimal HeatCapacityRatio = 1;
		public readonly ArrayList PipeLines = new ArrayList();
		/// <summary>
		/// Replaced by a new ArrayList in ClearSystemExtensionItems, so a reference held from
		/// before that call no longer follows the system's pipes. Items are cast to TPipe
		/// throughout.
		/// </summary>
		public ArrayList Pipes = new ArrayList();
		public ArrayList WiringBlocks = new ArrayList();
		public readonly ArrayList ControlWires = new ArrayList();
		/// <summary>
		/// Searched by name in GetRoomInfo and by volume in GetSmallestRoom, whose result feeds the
		/// limit density calculation.
		/// </summary>
		public ArrayList Rooms = new ArrayList();
		public readonly ArrayList WiringGroups = new ArrayList();
		public ArrayList RAPValves = new ArrayList();

		public int SNetNumber = TSystemController.SNET_NONE;

		// ratio between real-length and equivalant
		public float equivalentRatio = 1.2f;

		/// <summary>
		/// Filled only through TryAddWarning, which skips warnings equal to one already stored for
		/// the same system. ClearWarnings empties it.
		/// </summary>
		public readonly List<TWarnings> Warnings = new List<TWarnings>();
		public float maxLimitDensity = 0.44f;
		/// <summary>
		/// Returned by ToString. SeparateSystemAccordingToExtension prefixes it with a translated
		/// label for each of the two derived systems.
		/// </summary>
		public string SystemName = string.Empty;

		public bool paintSystemBOundry = true;

		public bool lengthOrHeightChanged = true;
		/// <summary>
		/// Split by extension flag in SeparateSystemAccordingToExtension, but neither
		/// IsHasExtension nor ClearSystemExtensionItems looks at it.
		/// </summary>
		public readonly ArrayList BallValves = new ArrayList();
		public ArrayList ExtensionBallValves = new ArrayList();
		public ArrayList textItems = new ArrayList();
		/// <summary>
		/// Each new system reads its default additional charge, limit density and design conditions
		/// from ExtraData, then builds its weighting-factor profiles.
		/// SeparateSystemAccordingToExtension uses this constructor for the empty extension-only
		/// system, so that system also starts with these defaults.
		/// </summary>
		public TSystem()
		{

			IsPipesUpsizedManualyForMini = false;
			this.HasCentralController = false;

			this.AdditionalCharge = ExtraData.GetParam<float>(SimpleDataParams.DefaultAdditionalCharge);
			this.LimitDensity = ExtraData.GetParam<float>(SimpleDataParams.DefaultLimitDensity);
			this.designConditions = ExtraData.GetParam<TDesignConditions>(SimpleDataParams.DefaultDesignConditions).Clone();

			this.InitializeProfiles();
		}

		/// <summary>
		/// Builds two profile sets. Eurovent has two fixed profiles plus one custom profile and is
		/// active on EuroventProfile. UK SCOP has one fixed profile plus one custom profile and is
		/// active on StandardBuildingUKProfile. Fixed profiles take their factor lists from
		/// ExtraData, and custom profiles are added here with no factors.
		/// </summary>
		private void InitializeProfiles()
		{
			this.EuroventProfiles = new WeightingFactorProfiles<EuroventProfileNames>() { ActiveProfile = EuroventProfileNames.EuroventProfile };
			this.EuroventProfiles.Profiles.Add(new WeightingFactorsProfile<EuroventProfileNames>()
			{
				ProfileName = EuroventProfileNames.EuroventProfile,
				ProfileType = ProfileType.Fixed,
				WeightingFactors = ExtraData.GetParam<IList<WeightingFactor>>(SimpleDataParams.EuroventProfile),
			});

			this.EuroventProfiles.Profiles.Add(new WeightingFactorsProfile<EuroventProfileNames>()
			{
				ProfileName = EuroventProfileNames.OfficeBuildingUKProfile,
				ProfileType = ProfileType.Fixed,
				WeightingFactors = ExtraData.GetParam<IList<WeightingFactor>>(SimpleDataParams.OfficeBuildingUKProfile),
			});

			this.EuroventProfiles.Profiles.Add(new WeightingFactorsProfile<EuroventProfileNames>()
			{
				ProfileName = EuroventProfileNames.CustomizedUserProfile,
				ProfileType = ProfileType.Custom
			});

			this.UKSCOPProfiles = new WeightingFactorProfiles<UKSCOPProfileNames>() { ActiveProfile = UKSCOPProfileNames.StandardBuildingUKProfile };
			this.UKSCOPProfiles.Profiles.Add(new WeightingFactorsProfile<UKSCOPProfileNames>()
			{
				ProfileName = UKSCOPProfileNames.StandardBuildingUKProfile,
				ProfileType = ProfileType.Fixed,
				WeightingFactors = ExtraData.GetParam<IList<WeightingFactor>>(SimpleDataParams.StandardBuildingUKProfile),
			});

			this.UKSCOPProfiles.Profiles.Add(new WeightingFactorsProfile<UKSCOPProfileNames>()
			{
				ProfileName = UKSCOPProfileNames.CustomizedUserProfile,
				ProfileType = ProfileType.Custom
			});
		}

		#endregion

		#region Properties

		/// <summary>
		/// SeparateSystemAccordingToExtension copies the before-extension system's value and gives
		/// ExtensionOilPipeLength, when it has a value, to the extension-only system.
		/// </summary>
		public System.Nullable<double> OilPipeLength { get; set; }
		public System.Nullable<double> ExtensionOilPipeLength { get; set; }
		public System.Nullable<double> ControlWiresLength { get; set; }
		public System.Nullable<double> GroupWiresLength { get; set; }
		public SystemType SystemType { get; set; }
		public TRestrictions systemResrtictions { get; set; }

		/// <summary>
		/// Heating counterpart of capacityRatio, in percent. refreshDuties sets it from
		/// CalculateHeatingCapacityRatio, and the GHP heating table lookup reads it.
		/// </summary>
		public float HeatingCapacityRatio { get; set; }

		/// <summary>
		/// Handed to WheCalculations.CalculateCorrecteds for each indoor that IsWhe marks.
		/// </summary>
		public bool IsCopyForExtension { get; set; }

		public float CoolingContemporaryRatio { get; set; }
		public float HeatingContemporaryRatio { get; set; }

		/// <summary>
		/// Only meaningful together with IsMiniOutdoorIs4Or5HPUnit in
		/// IsMiniSystemRuleForManualUpsizeSatisfied.
		/// </summary>
		public bool IsPipesUpsizedManualyForMini { get; set; }

		/// <summary>
		/// The setters are private. Outside code changes these two through SetAdditionalCharge and
		/// SetLimitDensity, while PerformLimitDensityAndAdditionalChargeCalculation and the
		/// extension split write them directly.
		/// </summary>
		public float AdditionalCharge { get; private set; }
		public float LimitDensity { get; private set; }
		/// <summary>
		/// Additional charge plus the shipment charge of every outdoor unit. Only
		/// PerformLimitDensityAndAdditionalChargeCalculation and SeparateSystemAccordingToExtension
		/// set it.
		/// </summary>
		public float TotalAmountOfRefrigerant { get; private set; }
		public WeightingFactorProfiles<EuroventProfileNames> EuroventProfiles { get; set; }
		public WeightingFactorProfiles<UKSCOPProfileNames> UKSCOPProfiles { get; set; }

		public void SetAdditionalCharge(float value)
		{
			this.AdditionalCharge = value;
		}

		public void SetLimitDensity(float value)
		{
			this.LimitDensity = value;
		}

		public System.Nullable<float> SCOP { get; set; }
		public System.Nullable<float> SCOP3w { get; set; }
		public System.Nullable<float> SEER { get; set; }
		public System.Nullable<float> SEER3w { get; set; }

		public System.Nullable<float> ESEEREurovent { get; set; }
		public System.Nullable<float> ESEEREurovent3w { get; set; }

		public System.Nullable<float> ESEER_UK { get; set; }
		public System.Nullable<float> ESEER_UK3w { get; set; }
		public System.Nullable<float> UKSCOP { get; set; }
		public System.Nullable<float> UKSCOP3w { get; set; }

		public List<TSystemController> ControllersWithFixedReferenceToSystem { get; set; }

		#endregion

		#region Warnings

		/// <summary>
		/// Each item goes through TryAddWarning, so duplicates inside the input, or ones already
		/// stored, are dropped one by one.
		/// </summary>
		public void AddWarningsRange(IEnumerable<TWarnings> warnings)
		{
			foreach (TWarnings warning in warnings)
			{
				this.TryAddWarning(warning);
			}
		}

		/// <summary>
		/// The text comes from translateString for the id, with no parameters substituted.
		/// isIndependant is copied onto the warning before the duplicate check.
		/// </summary>
		public void AddWarning(TWarningLevels level, int warningTextId, bool isIndependant = false)
		{
			TWarnings warning = new TWarnings(this, level, TSApplication.Instance.translateString(warningTextId)) { IsIndependant = isIndependant };
			this.TryAddWarning(warning);
		}

		/// <summary>
		/// Uses translator.getString with the parameters substituted, unlike the overload above.
		/// IsIndependant keeps its default.
		/// </summary>
		public void AddWarning(TWarningLevels level, int warningTextId, params string[] parameters)
		{
			TWarnings warning = new TWarnings(this, level, TSApplication.Instance.translator.getString(warningTextId, parameters));
			this.TryAddWarning(warning);
		}

		/// <summary>
		/// Every overload in this class builds warnings with this system, so the same-system filter
		/// mainly matters for warnings passed in through AddWarningsRange.
		/// </summary>
		private void TryAddWarning(TWarnings warning)
		{
			// Duplicates are found by TWarnings equality among warnings of the same system, so
			// adding the same warning again does nothing.
			bool containsSameWarning = this.Warnings.Where(w => object.ReferenceEquals(w.System, warning.System)).Contains(warning, EqualityComparer<TWarnings>.Default);
			if (!containsSameWarning)
			{
				this.Warnings.Add(warning);
			}
		}

		/// <summary>
		/// Takes already translated text plus an optional hint and service message. The duplicate
		/// check uses TWarnings equality, which decides whether these extra texts count.
		/// </summary>
		public void AddWarning(TWarningLevels level, string warningText, string warningHint = null, string serviceMessage = null)
		{
			TWarnings warning = new TWarnings(this, level, warningText, warningHint, serviceMessage);
			this.TryAddWarning(warning);
		}

		/// <summary>
		/// Rebuilds the warning that AddWarning with the same level, id and parameters would
		/// create, and removes an equal one. List.Remove takes out only the first equal entry,
		/// which is enough because TryAddWarning never stores two.
		/// </summary>
		public void RemoveWarning(TWarningLevels level, int warningTextId, params string[] parameters)
		{
			TWarnings warning = new TWarnings(this, level, TSApplication.Instance.translator.getString(warningTextId, parameters));
			this.TryRemoveWarning(warning);
		}

		private void TryRemoveWarning(TWarnings warning)
		{
			bool containsSameWarning = this.Warnings.Where(w => object.ReferenceEquals(w.System, warning.System)).Contains(warning, EqualityComparer<TWarnings>.Default);
			if (containsSameWarning)
			{
				this.Warnings.Remove(warning);
			}
		}

		/// <summary>
		/// Reads the application's shared catalog. The result is empty when there is no outdoor
		/// unit, its model is null or its division is unknown.
		/// </summary>
		public string GetSystemType()
		{
			return this.getSystemType(TSApplication.Instance.TALVATOData);
		}
		/// <summary>
		/// Recomputed from the first outdoor unit on every read, not cached.
		/// </summary>
		public string SystemTypeName { get { return GetSystemType(); } }
		/// <summary>
		/// refreshIDUDuties calls it for every WHE indoor, so it must be assigned before
		/// refreshDuties runs on a system that has such indoors.
		/// </summary>
		internal WheCalculations WheCalculations { get; set; }

		/// <summary>
		///   Clears warnings of this instance.
		/// </summary>
		public void ClearWarnings()
		{
			this.Warnings.Clear();
		}
		#endregion

		/// <summary>
		/// Set by PrepareBeforeExtensionSystem and null when the system has no extension items.
		/// SeparateSystemAccordingToExtension and IsMainPipeBeforeExtesionCorrect compare against
		/// it.
		/// </summary>
		public TSystem SystemBeforeExtension { get; set; }

		public bool isShowBeforeExtensionDuties { get; set; }

		public bool HasCentralController { get; set; }
		/// <summary>
		/// True when any image item in the five listed collections is marked extension, or any pipe
		/// segment is. A pipe with no segments counts here only through its segments, so its own
		/// flag is not read.
		/// </summary>
		public bool IsHasExtension()
		{
			if (this.IsAnyCollectionHasExtension(this.ExtensionBallValves, this.DrawingObjects, this.OutdoorUnits, this.Branches, this.RAPValves))
			{
				return true;
			}
			if (this.Pipes.OfType<TPipe>().Any(p => p.PipeSegments.Any(ps => ps.IsExtension())))
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// OfType skips nulls and non-image items, and the scan stops at the first extension item
		/// found.
		/// </summary>
		private bool IsAnyCollectionHasExtension(params ArrayList[] collections)
		{
			foreach (var collection in collections)
			{
				if (collection.OfType<TImageObject>().Any(i => i.IsExtension()))
				{
					return true;
				}
			}

			return false;
		}

		/// <summary>
		/// Decides from the catalog group of each indoor's data object. HasWhe below does the same
		/// for water heat exchangers, so both need IndoorDataObject, division and group to be set.
		/// </summary>
		public bool HasAhus()
		{
			return this.DrawingObjects.OfType<TIndoor>().Any(indoor => indoor.IndoorDataObject.division.group.GroupType == IndoorGroupType.AirHandlingUnits);
		}

		public bool HasWhe()
		{
			return this.DrawingObjects.OfType<TIndoor>().Any(indoor => indoor.IndoorDataObject.division.group.GroupType == IndoorGroupType.WaterHeatExchangers);
		}

		/// <summary>
		/// Requires project to be set. The restrictions are built from the project's model of this
		/// system and replace any earlier ones.
		/// </summary>
		public void InitializeRestrictions()
		{
			SystemModel systemModel = this.project.GetSystemModel(this);
			this.systemResrtictions = new TRestrictions(systemModel);
		}

		/// <summary>
		/// Division name of the first outdoor unit's catalog division, or empty when there is none
		/// or the name is blank.
		/// </summary>
		public string GetSystemTypeName()
		{
			string systemType = string.Empty;
			TSOutdoorDivision outdoorDivision = this.getOutdoorDivision(TSApplication.Instance.TALVATOData);
			if (!object.ReferenceEquals(outdoorDivision, null) && !string.IsNullOrEmpty(outdoorDivision.DivisionName))
			{
				systemType = outdoorDivision.DivisionName;
			}
			return systemType;
		}

		/// <summary>
		/// True only when the pipes were marked as upsized by hand and the outdoor list holds
		/// exactly one 4 or 5 HP unit.
		/// </summary>
		public bool IsMiniSystemRuleForManualUpsizeSatisfied()
		{
			return this.IsPipesUpsizedManualyForMini && this.IsMiniOutdoorIs4Or5HPUnit();
		}

		public bool IsMiniOutdoorIs4Or5HPUnit()
		{
			bool isMiniOutdoorIs4Or5HPUnit = false;
			if (this.OutdoorUnits.Count > 0)
			{
				// SingleOrDefault throws if more than one unit is 4 or 5 HP.
				TOutdoor outdoorUnit_Mini_4Or5HP = this.OutdoorUnits.Cast<TOutdoor>().SingleOrDefault(outdoor => outdoor.OutdoorDataObject.HP == 4 || outdoor.OutdoorDataObject.HP == 5);
				isMiniOutdoorIs4Or5HPUnit = !ReferenceEquals(outdoorUnit_Mini_4Or5HP, null);
			}
			return isMiniOutdoorIs4Or5HPUnit;
		}

		/// <summary>
		/// Both limits come from system-scoped ExtraData parameters, and nothing is computed here.
		/// </summary>
		public void GetCapacityRatioLimits(out float lowerLimit, out float upperLimit)
		{
			lowerLimit = ExtraData.GetParam<float>(this, TSystemDataParams.CapacityRatioLowerLimit);
			upperLimit = ExtraData.GetParam<float>(this, TSystemDataParams.CapacityRatioUpperLimit);
		}

		/// <summary>
		/// Wrapper for SystemModel callers. It splits the legacy model behind currentSystem and
		/// wraps each resulting TSystem in a new SystemModel.
		/// </summary>
		public static void SeparateSystemAccordingToExtension(TSApplication sa, SystemModel currentSystem, out SystemModel systemBeforeExtension, out SystemModel onlyExtensionSystem)
		{
			TSystem legacyBeforeExtension;
			TSystem legacyOnlyExtension;
			SeparateSystemAccordingToExtension(sa, currentSystem.LegacyModel, out legacyBeforeExtension, out legacyOnlyExtension);
			systemBeforeExtension = new SystemModel(legacyBeforeExtension);
			onlyExtensionSystem = new SystemModel(legacyOnlyExtension);
		}

		/// <summary>
		/// The list moves act on the copy returned by sa.CopySystem. For each of six collections,
		/// the copy keeps its non-extension items and the extension items go to a new, empty
		/// TSystem. Pipes are split segment by segment. Charges, names and oil length are then
		/// taken from currentSystem and its stored before-extension copy.
		/// </summary>
		public static void SeparateSystemAccordingToExtension(TSApplication sa, TSystem currentSystem, out TSystem systemBeforeExtension, out TSystem onlyExtensionSystem)
		{
			systemBeforeExtension = sa.CopySystem(currentSystem, true, true);
			onlyExtensionSystem = new TSystem();
			// Both partitions are built with ToList before Clear, because a deferred query would
			// read the list only after it had been emptied.
			List<TImageObject> withoutExtension = systemBeforeExtension.DrawingObjects.Cast<TImageObject>().Where(i => !i.IsExtension()).ToList();
			List<TImageObject> onlyExtension = systemBeforeExtension.DrawingObjects.Cast<TImageObject>().Where(i => i.IsExtension()).ToList();
			systemBeforeExtension.DrawingObjects.Clear();
			systemBeforeExtension.DrawingObjects.AddRange(withoutExtension);
			onlyExtensionSystem.DrawingObjects.AddRange(onlyExtension);

			withoutExtension = systemBeforeExtension.OutdoorUnits.Cast<TImageObject>().Where(i => !i.IsExtension()).ToList();
			onlyExtension = systemBeforeExtension.OutdoorUnits.Cast<TImageObject>().Where(i => i.IsExtension()).ToList();
			systemBeforeExtension.OutdoorUnits.Clear();
			systemBeforeExtension.OutdoorUnits.AddRange(withoutExtension);
			onlyExtensionSystem.OutdoorUnits.AddRange(onlyExtension);

			withoutExtension = systemBeforeExtension.ExtensionBallValves.Cast<TImageObject>().Where(i => !i.IsExtension()).ToList();
			onlyExtension = systemBeforeExtension.ExtensionBallValves.Cast<TImageObject>().Where(i => i.IsExtension()).ToList();
			systemBeforeExtension.ExtensionBallValves.Clear();
			systemBeforeExtension.ExtensionBallValves.AddRange(withoutExtension);
			onlyExtensionSystem.ExtensionBallValves.AddRange(onlyExtension);

			withoutExtension = systemBeforeExtension.BallValves.Cast<TImageObject>().Where(i => !i.IsExtension()).ToList();
			onlyExtension = systemBeforeExtension.BallValves.Cast<TImageObject>().Where(i => i.IsExtension()).ToList();
			systemBeforeExtension.BallValves.Clear();
			systemBeforeExtension.BallValves.AddRange(withoutExtension);
			onlyExtensionSystem.BallValves.AddRange(onlyExtension);

			withoutExtension = systemBeforeExtension.Branches.Cast<TImageObject>().Where(i => !i.IsExtension()).ToList();
			onlyExtension = systemBeforeExtension.Branches.Cast<TImageObject>().Where(i => i.IsExtension()).ToList();
			systemBeforeExtension.Branches.Clear();
			systemBeforeExtension.Branches.AddRange(withoutExtension);
			onlyExtensionSystem.Branches.AddRange(onlyExtension);

			withoutExtension = systemBeforeExtension.RAPValves.Cast<TImageObject>().Where(i => !i.IsExtension()).ToList();
			onlyExtension = systemBeforeExtension.RAPValves.Cast<TImageObject>().Where(i => i.IsExtension()).ToList();
			systemBeforeExtension.RAPValves.Clear();
			systemBeforeExtension.RAPValves.AddRange(withoutExtension);
			onlyExtensionSystem.RAPValves.AddRange(onlyExtension);

			IList<TPipe> onlyExtensionPipes;

			// Edits systemBeforeExtension.Pipes in place and returns the extracted pipes and
			// clones through the out list.
			SeparatePipesAcordingToExtension(systemBeforeExtension, out onlyExtensionPipes);
			onlyExtensionSystem.Pipes.AddRange(onlyExtensionPipes.ToList());

			// Charge, density and refrigerant of the extension are the difference between the
			// current system and the stored before-extension copy, so SystemBeforeExtension must
			// already be set.
			onlyExtensionSystem.AdditionalCharge = currentSystem.AdditionalCharge - currentSystem.SystemBeforeExtension.AdditionalCharge;
			systemBeforeExtension.AdditionalCharge = currentSystem.SystemBeforeExtension.AdditionalCharge;

			onlyExtensionSystem.LimitDensity = currentSystem.LimitDensity - currentSystem.SystemBeforeExtension.LimitDensity;
			systemBeforeExtension.LimitDensity = currentSystem.SystemBeforeExtension.LimitDensity;

			onlyExtensionSystem.TotalAmountOfRefrigerant = currentSystem.TotalAmountOfRefrigerant - currentSystem.SystemBeforeExtension.TotalAmountOfRefrigerant;
			systemBeforeExtension.TotalAmountOfRefrigerant = currentSystem.SystemBeforeExtension.TotalAmountOfRefrigerant;

			// Each derived name is a translated prefix, a colon and the original name, so "System
			// 1" shows up under two different prefixes.
			systemBeforeExtension.SystemName = string.Format("{0}: {1}", sa.translateString(771), currentSystem.SystemName);
			onlyExtensionSystem.SystemName = string.Format("{0}: {1}", sa.translateString(472), currentSystem.SystemName);

			// The before-extension oil length is taken from the stored copy. The extension
			// system's oil length stays null when ExtensionOilPipeLength has no value.
			systemBeforeExtension.OilPipeLength = currentSystem.SystemBeforeExtension.OilPipeLength;
			if (currentSystem.ExtensionOilPipeLength.HasValue)
			{
				onlyExtensionSystem.OilPipeLength = currentSystem.ExtensionOilPipeLength.Value;
			}
		}

		/// <summary>
		/// For example, a pipe with three segments, two of them extension, keeps one segment, and a
		/// clone receives two new segments with the same flags and lengths. A pipe without segments
		/// moves whole when the pipe itself is flagged extension.
		/// </summary>
		private static void SeparatePipesAcordingToExtension(TSystem system, out IList<TPipe> onlyExtensionPipes)
		{
			onlyExtensionPipes = new List<TPipe>();

			TPipe newPipeFromExtensionSegments;
			// The loop iterates over a copy because pipes are removed while looping.
			foreach (TPipe pipe in system.Pipes.Cast<TPipe>().ToList())
			{
				if (pipe.PipeSegments.Any())
				{
					// Extension segments move to a clone with new segment objects. A pipe left
					// with no segments is dropped from the base system.
					newPipeFromExtensionSegments = (TPipe)pipe.Clone();
					newPipeFromExtensionSegments.PipeSegments.Clear();
					foreach (TPipeSegment pipeSegment in pipe.PipeSegments.ToList())
					{
						if (pipeSegment.IsExtension())
						{
							pipe.PipeSegments.Remove(pipeSegment);
							newPipeFromExtensionSegments.PipeSegments.Add(new TPipeSegment()
							{
								ExtensionFlags = pipeSegment.ExtensionFlags,
								SegmentLength = pipeSegment.SegmentLength
							});
						}
					}

					if (newPipeFromExtensionSegments.PipeSegments.Any())
					{
						onlyExtensionPipes.Add(newPipeFromExtensionSegments);
					}

					if (!pipe.PipeSegments.Any())
					{
						system.Pipes.Remove(pipe);
					}
				}
				else if (pipe.IsExtension())
				{
					system.Pipes.Remove(pipe);
					onlyExtensionPipes.Add(pipe);
				}
			}
		}

		/// <summary>
		/// Sums HeatCOP or CoolCOP over the outdoor units and skips other items. Any other
		/// CapacitiesType gives 0. For example, cooling COPs of 3.5 and 4.0 give 7.5.
		/// </summary>
		internal float GetOUsTotalCOP(CapacitiesType capacitiesType)
		{
			float total = 0;
			TOutdoor outdoor;
			foreach (object obj in this.OutdoorUnits)
			{
				outdoor = obj as TOutdoor;
				if (!object.ReferenceEquals(outdoor, null))
				{
					switch (capacitiesType)
					{
						case CapacitiesType.Heating:
							total += outdoor.HeatCOP;
							break;
						case CapacitiesType.Cooling:
							total += outdoor.CoolCOP;
							break;
					}
				}
			}
			return total;
		}

		/// <summary>
		/// Maps controllerId onto ControllerType. The wired types return a one-item list with a
		/// fixed model, a translated label and qty 1. The wireless types defer to the indoor
		/// catalog object, using the main or sub specialised flag depending on isMainController.
		/// Any other id returns an empty list, and isIncludingReceivers only matters on the
		/// wireless path.
		/// </summary>
		public static List<TSystem.TRemoteGroup> GetControllerById(TSApplication sa, TSystem currSystem, TIndoor tmpIndoor, int controllerId, bool isIncludingReceivers, bool isMainController)
		{
			List<TSystem.TRemoteGroup> foundedConnectableRemoteControllers = new List<TSystem.TRemoteGroup>();
			// TRemoteGroup is a struct, so the copy placed in the list is independent of this
			// local.
			TRemoteGroup remoteGroup = new TRemoteGroup();
			bool isSpecialisedMainWireless;
			switch ((ControllerType)controllerId)
			{
				case ControllerType.Centralized:
					remoteGroup.model = CompanyRelatedConstants.contACC_SP1AGB;
					remoteGroup.type = sa.translateString(642);
					remoteGroup.qty = 1; // Only count 1 unless overwritten later.
					remoteGroup.Type = RemoteControllerTypes.Controller;
					foundedConnectableRemoteControllers = new List<TRemoteGroup>() { remoteGroup };
					break;
				case ControllerType.Standard:
					remoteGroup.model = CompanyRelatedConstants.GetStandartController(currSystem);
					remoteGroup.type = sa.translateString(208);
					remoteGroup.qty = 1; // only count 1 unless overwritten later
					remoteGroup.Type = RemoteControllerTypes.Controller;
					foundedConnectableRemoteControllers = new List<TRemoteGroup>() { remoteGroup };
					break;
				case ControllerType.Simplified:
					remoteGroup.model = CompanyRelatedConstants.contRCS_KR1EG;
					remoteGroup.type = sa.translateString(210);
					remoteGroup.qty = 1; // only count 1 unless overwritten later
					remoteGroup.Type = RemoteControllerTypes.Controller;
					foundedConnectableRemoteControllers = new List<TRemoteGroup>() { remoteGroup };
					break;
				case ControllerType.Wireless:
				case ControllerType.WirelessFSMHeatingCooling:
				case ControllerType.WirelessFSMCoolingOnly:
					isSpecialisedMainWireless = isMainController ? tmpIndoor.specialisedWirelessMain : tmpIndoor.specialisedWirelessSub;
					foundedConnectableRemoteControllers = tmpIndoor.IndoorDataObject.GetWirelessRemoteControllersAndReceivers(sa, isSpecialisedMainWireless, controllerId, isIncludingReceivers);
					break;
			}
			return foundedConnectableRemoteControllers;
		}
		#region Functions

		/// <summary>
		/// build a new List without any extension related items
		/// </summary>
		public void ClearSystemExtensionItems(bool removeParentPipes = false)
		{
			// The image collections are filtered first, so parent pipes and branches removed by
			// RemoveUntilExtensionBorder are already gone from Pipes when the pipe list is rebuilt
			// below. BallValves are not filtered.
			ClearCollectionsFromExtensionItems(removeParentPipes, ref ExtensionBallValves);
			ClearCollectionsFromExtensionItems(removeParentPipes, ref DrawingObjects);
			ClearCollectionsFromExtensionItems(removeParentPipes, ref OutdoorUnits);
			ClearCollectionsFromExtensionItems(removeParentPipes, ref Branches);
			ClearCollectionsFromExtensionItems(removeParentPipes, ref RAPValves);

			// A pipe with segments keeps only its base segments and is dropped when all of them
			// are extension. A pipe without segments is kept unless the pipe itself is flagged
			// extension.
			ArrayList newPipeCollection = new ArrayList();
			foreach (TPipe pipe in this.Pipes)
			{
				if (pipe.PipeSegments.Any())
				{
					if (pipe.PipeSegments.All(ps => !ps.IsExtension()))
					{
						newPipeCollection.Add(pipe);
					}
					else
					{
						List<TPipeSegment> baseSegments = pipe.PipeSegments.Where(ps => !ps.IsExtension()).ToList();
						if (baseSegments.Count > 0)
						{
							// The same pipe object stays in the new list, and only its segment
							// list is replaced.
							pipe.PipeSegments = baseSegments;
							newPipeCollection.Add(pipe);
						}
					}
				}
				else if (!pipe.IsExtension())
				{
					newPipeCollection.Add(pipe);
				}
			}

			this.Pipes = newPipeCollection;
		}

		/// <summary>
		/// clears collections from extension items
		/// </summary>
		/// <param name="removeParentPipes">if set to <c>true</c> removes parents untill extension border found.</param>
		/// <param name="collection">one of the sytem element collections</param>
		private void ClearCollectionsFromExtensionItems(bool removeParentPipes, ref ArrayList collection)
		{
			ArrayList newCollection = new ArrayList();
			// removeParentPipes walks up from each removed item and deletes pipes until a branch
			// that still has other children.
			foreach (TImageObject imageObject in collection.OfType<TImageObject>().ToList())
			{
				if (!imageObject.IsExtension())
				{
					newCollection.Add(imageObject);
				}
				else if (removeParentPipes && imageObject.parentObject != null)
				{
					RemoveUntilExtensionBorder(imageObject.parentObject);
				}
			}
			// Assigning through ref replaces the field that was passed, for example
			// this.DrawingObjects, not just a local variable.
			collection = newCollection;
		}

		/// <summary>
		/// recursive call of all parents until extension border of the system is found
		/// </summary>
		/// <param name="pipe">The pipe.</param>
		private void RemoveUntilExtensionBorder(TPipe pipe)
		{
			// For example, removing an extension indoor deletes its pipe. If that pipe's branch
			// has no child pipes left, the branch and its feeding pipe go too, and the removal
			// repeats upward. A solenoid parent is removed without a child count and the walk
			// continues from its own pipe.
			if (pipe != null)
			{
				this.Pipes.Remove(pipe);

				TBranchImageLocation possibleBranch = pipe.parentObject as TBranchImageLocation;
				if (possibleBranch != null)
				{
					// A branch that has lost all its child pipes is removed too, and the removal
					// continues upward.
					List<TPipe> childPipes = this.Pipes.OfType<TPipe>().Where(p => p.parentObject == possibleBranch).ToList();
					if (childPipes.Count == 0)
					{
						this.Branches.Remove(possibleBranch);
						// The cast takes a branch's parent to be a pipe or null, and null ends the
						// recursion at the null check at the top.
						this.RemoveUntilExtensionBorder((TPipe)possibleBranch.parentObject);
					}
				}
				else
				{
					TSolenoid possibleSolenoid = pipe.parentObject as TSolenoid;
					if (possibleSolenoid != null)
					{
						this.DrawingObjects.Remove(possibleSolenoid);
						RemoveUntilExtensionBorder(possibleSolenoid.parentObject);
					}
				}
			}
		}

		/// <summary>
		/// Shallow copy: every list, project and designConditions are shared with the original, so
		/// editing a list on the clone also edits this system.
		/// </summary>
		public object Clone()
		{
			return this.MemberwiseClone();
		}

		public int numOUs
		{
			get { return this.OutdoorUnits.Count; }
			// The setter ignores the value and the count is always derived.
			set { }
		}

		public int numIUs
		{
			// Counted from DrawingObjects on each read, and the empty setter discards assignments,
			// as for numOUs.
			get { return this.countIDUinSystem(); }
			set { }
		}

		/// <summary>
		/// Gets or sets the number of IU that are not controlled.
		/// </summary>
		/// <value>The NumIUsUncontrolled.</value>
		public int numIUsUncontrolled
		{
			get;
			set;
		}

		public override string ToString()
		{
			return SystemName;
		}

		/// <summary>
		/// Exact, case-sensitive name match. The first room with that name wins, and null is
		/// returned when none matches.
		/// </summary>
		public TRoom GetRoomInfo(string RoomName)
		{
			foreach (TRoom tr in Rooms)
			{
				if (tr.RoomName == RoomName)
				{
					return tr;
				}
			}

			return null;
		}

		/// <summary>
		/// Counts indoors whose roomInfo equals this room by ==. A null room gives 0 without
		/// scanning.
		/// </summary>
		public int roomUsedCount(TRoom room)
		{
			int rc = 0;
			if (room != null)
			{
				foreach (object dObj in DrawingObjects)
				{
					if (dObj is TIndoor)
					{
						if (((TIndoor)dObj).roomInfo == room)
						{
							rc++;
						}
					}
				}
			}
			return rc;
		}

		// analyses whats connected the target in terms of pipes
		public void analyseObjectPlacement()
		{
			// Each image object's neighbourInfo is rebuilt from a fresh TNeighbourInfo on every
			// call, so directions with no pipe line keep that object's defaults.
			foreach (object dObj in DrawingObjects)
			{
				if (dObj is TImageObject)
				{
					analysePlacement((TImageObject)dObj, out ((TImageObject)dObj).neighbourInfo);
				}
			}
		}

		/// <summary>
		/// Every line of every pipe is tested, and when several lines meet the object on the same
		/// side, the last one found wins. A meeting point with the same X is recorded as below when
		/// its Y is larger, otherwise above. Any other point is right or left by X.
		/// </summary>
		private void analysePlacement(TImageObject target, out TNeighbourInfo neighbourInfo)
		{
			neighbourInfo = new TNeighbourInfo();

			foreach (TPipe tpTemp in this.Pipes)
			{
				foreach (TPipeLine pl in tpTemp.PipeLines)
				{
					PointF intersect;
					if (pl.isConnectedAt(target.XPos, target.YPos, out intersect))
					{
						if (intersect.X == target.XPos)
						{
							if (intersect.Y > target.YPos)
							{
								neighbourInfo.toBelow = pl;
							}
							else
							{
								neighbourInfo.toAbove = pl;
							}
						}
						else
						{
							if (intersect.X > target.XPos)
							{
								neighbourInfo.toRight = pl;
							}
							else
							{
								neighbourInfo.toLeft = pl;
							}

						}
					}
				}
			}
		}

		/// <summary>
		/// finds a list of headers that are allowed and used as twins
		/// </summary>
		/// <param name="ghp_M_2way">The GHP_M_2way.</param>
		public ArrayList findBranchesWithMainPipeParent(bool ghp_M_2way)
		{
			// Collects branches whose parent is a main riser pipe. With ghp_M_2way set, it also
			// takes branches whose parent is a non-indoor pipe with downstream capacity of 16 or
			// more. Each branch is listed once per matching parent pipe.
			ArrayList foundHeaders = new ArrayList();

			// find all the pipes that are riser pipes
			TPipe tmpPipe;
			foreach (object tpTemp in Pipes)
			{
				tmpPipe = (TPipe)tpTemp;
				if (ghp_M_2way)
				{
					if (tmpPipe.mainRiser || (!tmpPipe.indoorPipe && tmpPipe.downstreamCapacity >= 16))
					{
						foreach (TBranchImageLocation tmpBrach in this.Branches)
						{
							if (tmpBrach.parentObject == tmpPipe)
							{
								foundHeaders.Add(tmpBrach);
							}
						}
					}
				}
				else
				{
					if (tmpPipe.mainRiser)
					{
						foreach (TBranchImageLocation tmpBrach in this.Branches)
						{
							if (tmpBrach.parentObject == tmpPipe)
							{
								foundHeaders.Add(tmpBrach);
							}
						}
					}
				}
			}
			return foundHeaders;
		}


		/// <summary>
		/// Depth-first walk. For each pipe whose parent is currObject, it adds the indoors on that
		/// pipe and recurses through the solenoids and branches on it. The list passed in is
		/// appended to and never cleared.
		/// </summary>
		private void GetDownstreamIDU(TImageObject currObject, ArrayList IndoorUnits)
		{
			for (int i = 0; i < this.Pipes.Count; i++)
			{
				TPipe tmpPipe = (TPipe)this.Pipes[i];
				if (tmpPipe.parentObject == currObject)
				{
					for (int k = 0; k < this.DrawingObjects.Count; k++)
					{
						if (this.DrawingObjects[k] is TIndoor)
						{
							TIndoor tmpIndoor = (TIndoor)this.DrawingObjects[k];
							if (tmpIndoor.parentObject == tmpPipe)
							{
								IndoorUnits.Add(tmpIndoor);
							}
						}
						else if (this.DrawingObjects[k] is TSolenoid)
						{
							TSolenoid tmpSolenoid = (TSolenoid)this.DrawingObjects[k];
							if (tmpSolenoid.parentObject == tmpPipe)
							{
								GetDownstreamIDU(tmpSolenoid, IndoorUnits);
							}
						}
					}
					for (int k = 0; k < this.Branches.Count; k++)
					{
						TBranchImageLocation tmpBranch = (TBranchImageLocation)this.Branches[k];
						if (tmpBranch.parentObject == tmpPipe)
						{
							GetDownstreamIDU(tmpBranch, IndoorUnits);
						}
					}
				}
			}
		}

		/// <summary>
		/// Returns true and sets pReason for the first failing rule, in this order: unknown model,
		/// three-way header on a system that is not three-pipe, equivalent length above the
		/// header's limit, and downstream capacity above the header's limit. pReason is left
		/// untouched when the result is false.
		/// </summary>
		internal bool isInvalidHeaderUsage(TBranchImageLocation pHeader, TSData pSD, ref string pReason)
		{
			bool result = true;
			// model not known.
			TSHeader tmpH = pSD.findHeaderByModel(pHeader.headerModel);
			if (tmpH == null)
			{
				pReason = TSApplication.txt_s.Header_WarningUnknownModel + pHeader.headerModel;
			}
			else
			{
				try
				{
					// Any exception, such as a parent that is not a pipe, reports the header as
					// valid.
					int heatNumPipes = ((TPipe)pHeader.parentObject).headerNumPipes;
					// This is the system's longest equivalent path including the main pipe, not
					// the path through this header.
					float hLength_f = this.getL1EquivalentLength(true);
					float hDownStrNC = 0f;
					// Paired headers use their own capacity limit and are labelled "(x2)" in
					// messages.
					float hMaxCap = pHeader.headerIsPaired ? tmpH.maxCapacityInPairs : tmpH.maxCapacity;
					string h_Model = tmpH.model + (pHeader.headerIsPaired ? "(x2)" : "");

					// Do checks.

					ArrayList FoundIU = new ArrayList();
					this.GetDownstreamIDU(pHeader, FoundIU);
					foreach (object tmpIndoorObj in FoundIU)
					{
						TIndoor tmpIndoor = (TIndoor)tmpIndoorObj;
						// The header load is the sum of the nominal cooling of the indoors below
						// it, at fan speed index 0.
						hDownStrNC = hDownStrNC + pSD.GetCoolingWithFanSpeed(tmpIndoor, TFanSpeed.High, this);
					}
					// xpipe issues
					if (tmpH.threeWay && !this.threePipe)
					{
						pReason = TSApplication.txt_s.Header_WarningXPipeSystem.Replace("#A", h_Model).Replace("#B", this.threePipe ? "3" : "2");
					}
					else
					{
						// pipe length issues
						if (-1f != tmpH.maxPipeLength && tmpH.maxPipeLength < hLength_f)
						{
							pReason = TSApplication.txt_s.Header_WarningPipeLength.Replace("#A", tmpH.maxPipeLength.ToString("0.00")).Replace("#B", hLength_f.ToString("0.00")).Replace("#C", h_Model);
						}
						else
						{
							// header capacity issues?
							if (hDownStrNC > hMaxCap)
							{
								pReason = TSApplication.txt_s.Header_WarningCapacity.Replace("#A", hMaxCap.ToString("0.00")).Replace("#B", hDownStrNC.ToString("0.00")).Replace("#C", h_Model);
							}
							else
							{
								result = false;
							}
						}
					}
				}
				catch (Exception)
				{
					result = false;
					// no idea what went wrong.
				}
			}
			return result;
		}

		/// <summary>
		/// Has the invalid header usage.
		/// </summary>
		private bool hasInvalidHeaderUsage(TSData pSD, ref string pReason)
		{
			// Only branches flagged isHeader are checked. The loop stops at the first invalid one,
			// so pReason describes that header only.
			foreach (TBranchImageLocation h in this.Branches)
			{
				if (h.isHeader)
				{
					if (isInvalidHeaderUsage(h, pSD, ref pReason))
					{
						return true;
					}
				}
			}

			return false; // seems not have issues
		}

		/// <summary>
		/// Adds one critical warning with text id 970 and drops the detailed reason. TryAddWarning
		/// keeps repeated calls from stacking the warning.
		/// </summary>
		public bool checkInvalidHeaderUsage(TSData pSD)
		{
			string errMsg = string.Empty;
			if (this.hasInvalidHeaderUsage(pSD, ref errMsg))
			{
				this.AddWarning(TWarningLevels.Critical, 970);
				return true;
			}
			return false;
		}
		/// <summary>
		/// Counts TIndoor items only, so solenoids and headers in DrawingObjects are ignored.
		/// </summary>
		public int countIDUinSystem()
		{
			int indoorCount = 0;
			for (int i = 0; i < this.DrawingObjects.Count; i++)
			{
				if (this.DrawingObjects[i] is TIndoor)
				{
					indoorCount++;
				}
			}
			return indoorCount;
		}

		/// <summary>
		/// Each pass rescans all drawing objects for the current candidate. For example, with units
		/// 1, 2 and 4 the passes test 1, 2 and 3 and return 3. With an empty DrawingObjects it
		/// returns 1 without scanning.
		/// </summary>
		public int GetNextAvalibleIDUNumber()
		{
			int i = 1;
			bool notFeasible = false;
			bool firstTime = true;
			if (this.DrawingObjects.Count > 0)
			{
				// The result is the lowest unit number from 1 upward that is not yet used.
				while (firstTime || notFeasible)
				{
					firstTime = false;
					notFeasible = false;
					for (int j = 0; j < this.DrawingObjects.Count; j++)
					{
						if (this.DrawingObjects[j] is TIndoor)
						{
							TIndoor tmpId = (TIndoor)this.DrawingObjects[j];
							if (tmpId.unitNumber == i)
							{
								notFeasible = true;
								break;
							}
						}
					}
					if (notFeasible)
					{
						i++;
					}
				}
			}
			return i;
		}

		/// <summary>
		/// Recursive sum of NominalCooling for indoors directly on currentPipe, plus everything
		/// below the solenoids and branches on it. For example, a 5.6 indoor on the pipe and a
		/// branch feeding indoors of 2.8 and 3.6 give 12.0.
		/// </summary>
		public float getDownStreamNominalCapacity(TPipe currentPipe)
		{
			float tmpCapacity = 0;
			for (int loopIndex = 0; loopIndex < this.DrawingObjects.Count; loopIndex++)
			{
				if (this.DrawingObjects[loopIndex] is TIndoor)
				{
					TIndoor tmpIndoor = (TIndoor)this.DrawingObjects[loopIndex];
					if (tmpIndoor.parentObject == currentPipe)
					{
						tmpCapacity = tmpCapacity + System.Convert.ToSingle(tmpIndoor.NominalCooling);
					}
				}
			}

			for (int i = 0; i < this.DrawingObjects.Count; i++)
			{
				if (this.DrawingObjects[i] is TSolenoid)
				{
					TSolenoid tmpSolenoid = (TSolenoid)this.DrawingObjects[i];
					if (tmpSolenoid.parentObject == currentPipe)
					{
						for (int j = 0; j < this.Pipes.Count; j++)
						{
							TPipe tmpPipe = (TPipe)this.Pipes[j];
							if (tmpPipe.parentObject == tmpSolenoid)
							{
								tmpCapacity = tmpCapacity + getDownStreamNominalCapacity(tmpPipe);
							}
						}
					}
				}
			}

			for (int i = 0; i < this.Branches.Count; i++)
			{
				TBranchImageLocation tmpBranch = (TBranchImageLocation)this.Branches[i];
				if (tmpBranch.parentObject == currentPipe)
				{
					for (int j = 0; j < this.Pipes.Count; j++)
					{
						TPipe tmpPipe = (TPipe)this.Pipes[j];
						if (tmpPipe.parentObject == tmpBranch)
						{
							tmpCapacity = tmpCapacity + getDownStreamNominalCapacity(tmpPipe);
						}
					}
				}
			}
			return tmpCapacity;
		}


		public bool isGasVRF(TSData talvatoData)
		{
			// Only the first outdoor unit is checked. A null entry or a null or empty model gives
			// false, and the first entry must be a TOutdoor for the cast.
			return OutdoorUnits.Count > 0
			&& OutdoorUnits[0] != null
			&& ((TOutdoor)OutdoorUnits[0]).Model != null
			&& ((TOutdoor)OutdoorUnits[0]).Model != string.Empty
			&& TSupportedDivisions.isGasVRF(talvatoData.getOutdoorDivisionFromModel(((TOutdoor)OutdoorUnits[0]).Model));
		}


		/// <summary>
		/// Volume is length times width times height, and the earliest room wins a tie. For
		/// example, rooms of 5×4×3 = 60 and 6×3×3 = 54 pick the second. With no rooms it returns
		/// null.
		/// </summary>
		public TRoom GetSmallestRoom()
		{
			float smallestVal = float.MaxValue;
			TRoom smallestRoom = null;
			for (int loopIndex = 0; loopIndex < this.Rooms.Count; loopIndex++)
			{
				TRoom tmpRoom = (TRoom)this.Rooms[loopIndex];
				float tmpVal = tmpRoom.Length * tmpRoom.Width * tmpRoom.Height;
				if (tmpVal < smallestVal)
				{
					smallestVal = tmpVal;
					smallestRoom = tmpRoom;
				}
			}
			return smallestRoom;
		}


		/// <summary>
		/// The 50 capacities from the catalog are summed; models not found are skipped.
		/// </summary>
		public double totalOUNominalCooling(ArrayList pOUs, TSData pTalvatoData)
		{
			// Models are looked up in the catalog on each call instead of reading the unit's own
			// NominalCooling field.
			double totalOUNomCooling = 0.0;
			for (int i = 0; i < pOUs.Count; i++)
			{
				TSOutdoor tmpOD;
				TOutdoor tmpOutdoor = (TOutdoor)pOUs[i];
				if ((tmpOD = pTalvatoData.getTalvatoOutdoor(tmpOutdoor.Model)) != null)
				{
					totalOUNomCooling += tmpOD.nominalCooling50;
				}
			}
			return totalOUNomCooling;
		}

		/// <summary>
		/// Heating counterpart of totalOUNominalCooling, summing catalog nominalHeating50 and
		/// skipping models that are not found.
		/// </summary>
		public double totalOUNominalHeating(ArrayList pOUs, TSData pTalvatoData)
		{
			double totalOUNomHeating = 0.0;
			for (int i = 0; i < pOUs.Count; i++)
			{
				TSOutdoor tmpOD;
				TOutdoor tmpOutdoor = (TOutdoor)pOUs[i];
				if ((tmpOD = pTalvatoData.getTalvatoOutdoor(tmpOutdoor.Model)) != null)
				{
					totalOUNomHeating += tmpOD.nominalHeating50;
				}
			}
			return totalOUNomHeating;
		}
		/// <summary>
		/// Plain sums of the indoor objects' nominals with no fan-speed scaling. refreshDuties
		/// passes them to the correction factors, and CalculateHeatingCapacityRatio uses the
		/// heating sum.
		/// </summary>
		public double GetTotalIndoorsNominalCooling()
		{
			return this.DrawingObjects.OfType<TIndoor>().Sum(indoor => indoor.NominalCooling);
		}
		public double GetTotalIndoorsNominalHeating()
		{
			return this.DrawingObjects.OfType<TIndoor>().Sum(indoor => indoor.NominalHeating);
		}
		/// <summary>
		/// Each indoor is scaled at TFanSpeed.High whatever its own FanSpeed is, and indoors
		/// without a data object are skipped. CalculateCapacityRatio uses this total.
		/// </summary>
		public double TotalIUNominalCoolingWithFanSpeed()
		{
			double result = 0.0;
			foreach (object obj in this.DrawingObjects)
			{
				TIndoor tmpIndoor = obj as TIndoor;
				if (!object.ReferenceEquals(tmpIndoor, null) && !object.ReferenceEquals(tmpIndoor.IndoorDataObject, null))
				{
					result += TSApplication.Instance.TALVATOData.GetCoolingWithFanSpeed(tmpIndoor, TFanSpeed.High, this);
				}
			}
			return result;
		}
		/// <summary>
		/// Heating counterpart, also at TFanSpeed.High.
		/// </summary>
		public double TotalIUNominalHeatingWithFanSpeed()
		{
			double result = 0.0;
			foreach (TIndoor tmpIndoor in this.DrawingObjects.OfType<TIndoor>())
			{
				if (tmpIndoor.IndoorDataObject != null)
				{
					result += TSApplication.Instance.TALVATOData.GetHeatingWithFanSpeed(tmpIndoor, TFanSpeed.High, this);
				}
			}
			return result;
		}

		/// <summary>
		/// Refreshes each outdoor's nominal values from the catalog. If there are outdoors and
		/// indoors, it then fills CorrectedCooling and CorrectedHeating by system type: calculation
		/// objects, GHP tables, PACi performance tables, FSM data tables, or percent correction
		/// factors for any other type. Frosting and both height-length fractions are computed first
		/// for every type and kept on the system. storeResults_b gates the reset, the FSM and
		/// default branches and the calculation-object call, while GHP and PACi always write.
		/// </summary>
		public void refreshOUCapacity(TSApplication talvatoApplication, double totalOUNomCooling,
				 double totalOUNomHeating, double totalIUNomCooling, double totalIUNomHeating, bool storeResults_b, ArrayList outdoors)
		{
			int i;
			TOutdoor tmpOutdoor;
			TSOutdoor tmpOD;
			for (i = 0; i < outdoors.Count; i++)
			{
				tmpOutdoor = (TOutdoor)outdoors[i];
				tmpOD = talvatoApplication.TALVATOData.getOUByModel(tmpOutdoor.Model);
				// Nominal values are copied from the catalog on every refresh, round-tripped
				// through a string. The outdoor model is assumed to be found; a null catalog entry
				// throws here.
				Single.TryParse(tmpOD.nominalCooling50.ToString(), out tmpOutdoor.NominalCooling);
				Single.TryParse(tmpOD.nominalHeating50.ToString(), out tmpOutdoor.NominalHeating);
			}

			// With no outdoor units or no indoor units, the else branch zeroes the corrected
			// capacities of this.OutdoorUnits, which may be a different list from the outdoors
			// argument.
			if (outdoors.Count > 0 && this.countIDUinSystem() > 0)
			{
				// Zeroing first means units that the chosen branch does not write hold 0 rather
				// than an older result.
				if (storeResults_b)
				{
					for (i = 0; i < outdoors.Count; i++)
					{
						TOutdoor tmpOU = (TOutdoor)outdoors[i];
						tmpOU.CorrectedCooling = 0;
						tmpOU.CorrectedHeating = 0;
					}
				}
				// The type comes from the first unit in this.OutdoorUnits, not from the outdoors
				// argument.
				string tmpSysType = this.getSystemType(talvatoApplication.TALVATOData);
				// The catalog factors are percents and are turned into fractions here. The FSM
				// branch below overwrites the same fields with table values that it caps at 1.
				float corrByFrosting = talvatoApplication.TALVATOData.correctionFactors.correctionByFrosting.getCorrectionFactor(tmpSysType, this.designConditions) / 100f;
				this.OUCorrectionHeightLengthCooling = talvatoApplication.TALVATOData.correctionFactors.correctionByHeightLength.outdoorCoolingByLengthAndElevation(this, this.designConditions) / 100f;
				this.OUCorrectionHeightLengthHeating = talvatoApplication.TALVATOData.correctionFactors.correctionByHeightLength.outdoorHeatingByLengthAndElavation(this, this.designConditions) / 100f;

				// Type strings come from the catalog division. Any value not listed, including an
				// empty string, takes the default branch.
				switch (tmpSysType)
				{
					case "6":
					case "6_1":
					case "6H":
					case "6H_1":
					case "Mini":
					case "Mini_H":
					case "5_MF2":
					case "5_MF2_HighCOP":
						StartCalculationWithCalculationObjects(tmpSysType, outdoors, totalOUNomCooling, totalOUNomHeating, totalIUNomCooling, totalIUNomHeating, corrByFrosting, this.OUCorrectionHeightLengthCooling, this.OUCorrectionHeightLengthHeating, storeResults_b);
						break;

					case "GHP":
						// GHP receives the generic frosting and height-length fractions computed
						// above, not table values.
						this.CalculateGHPOutdoorsCorrectedCapacities(outdoors, this.OUCorrectionHeightLengthCooling, this.OUCorrectionHeightLengthHeating, corrByFrosting);
						break;

					case "ElitePACi":
					case "StandartPACi":
						this.CalculateElitAndStandartPACiCorrectedCapacities(outdoors);
						break;

					case "BigPACi":
						this.CalculateBigPACiCorrectedCapacities(outdoors);
						break;

					case "FSM_4_5_6": // for formula 1
					case "FSM_8_10": // for formula 2
						// With storeResults_b false nothing is computed, so the outdoors keep
						// their current values. When results are stored, the system-level factors
						// are overwritten for each unit, so after the loop they hold the last
						// unit's values.
						foreach (TOutdoor currentOutdoor in outdoors)
						{
							if (storeResults_b)
							{
								TSOutdoor outDoorData = talvatoApplication.TALVATOData.getOUByModel(currentOutdoor.Model);

								float correctedCooling = 0;
								float correctedHeating = 0;
								// These fields are reset before the try, so a failed lookup leaves
								// the corrected capacities at 0 instead of stale values. The
								// exception is only logged.
								this.OUCorrectionHeightLengthCooling = 0;
								this.OUCorrectionHeightLengthHeating = 0;
								corrByFrosting = 0;

								try
								{
									// Cooling is read with indoor wet bulb and outdoor dry bulb,
									// and heating with indoor dry bulb and outdoor wet bulb, both
									// at the capacityRatio that refreshDuties has just set.
									correctedCooling = DataTablesStorage.GetOutdoorCoolingCorrectedCapacity(currentOutdoor.Model, this.capacityRatio, this.designConditions.cooling.indoorWetBulb, this.designConditions.cooling.outdoorDryBulb);
									correctedHeating = DataTablesStorage.GetOutdoorHeatingCorrectedCapacity(currentOutdoor.Model, this.capacityRatio, this.designConditions.heating.indoorDryBulb, this.designConditions.heating.outdoorWetBulb);

									float worstCaseAboveOU = getWorstCaseAboveOU();
									float worstCaseBelowOU = getWorstCaseBelowOU();

									float worst;
									if (worstCaseAboveOU >= worstCaseBelowOU)
									{
										worst = worstCaseAboveOU;
									}
									else
									{
										// Below-unit height differences are passed as negative
										// values so the table can tell the two directions apart.
										worst = -1.0f * worstCaseBelowOU; // Invert value to mark it as below.
									}

									var pipeLength = this.GetPipeLengthForFSM(talvatoApplication);
									this.OUCorrectionHeightLengthCooling = DataTablesStorage.GetOutdoorCoolingCapacityCorrectionByLenHeight(currentOutdoor.Model, pipeLength, worst);
									// The table may return more than 1, but a correction is never
									// allowed to raise capacity.
									if (this.OUCorrectionHeightLengthCooling > 1.0f)
									{
										this.OUCorrectionHeightLengthCooling = 1.0f;
									}

									this.OUCorrectionHeightLengthHeating = DataTablesStorage.GetOutdoorHeatingCapacityCorrectionByLenHeight(currentOutdoor.Model, pipeLength, worst);
									if (this.OUCorrectionHeightLengthHeating > 1.0f)
									{
										this.OUCorrectionHeightLengthHeating = 1.0f;
									}

									corrByFrosting = DataTablesStorage.GetOutdoorHeatingCapacityCorrectionByFrosting(currentOutdoor.Model, this.designConditions.heating.outdoorWetBulb);
									if (corrByFrosting > 1.0f)
									{
										corrByFrosting = 1.0f;
									}
								}
								catch (Exception e)
								{
									Logger.Log(e);
								}

								currentOutdoor.CorrectedCooling = (correctedCooling * this.OUCorrectionHeightLengthCooling);
								currentOutdoor.CorrectedHeating = (correctedHeating * this.OUCorrectionHeightLengthHeating * corrByFrosting);
								currentOutdoor.correctionFactorInfo.heatingfrost = corrByFrosting;
							}
						}
						break;

					default:
						foreach (TOutdoor hp in outdoors)
						{
							// These factors are computed for every unit even when storeResults_b
							// is false, but they are only written to the unit when it is true.
							float corrFactors_OU_IORatio_cooling = talvatoApplication.TALVATOData.correctionFactors.correctionByIORatio.outdoorCoolingByIORatio(hp, totalOUNomCooling, totalIUNomCooling, this.designConditions, this) / 100f;
							float corrFactors_OU_IORatio_heating = talvatoApplication.TALVATOData.correctionFactors.correctionByIORatio.outdoorHeatingByIORatio(hp, totalOUNomHeating, totalIUNomHeating, this.designConditions, getSystemType(talvatoApplication.TALVATOData)) / 100f;
							float corrFactors_OU_Temp_cooling = talvatoApplication.TALVATOData.correctionFactors.correctionByTemperature.outdoorCoolingByTemperature(hp, totalOUNomCooling, totalIUNomCooling, getSystemType(talvatoApplication.TALVATOData), outdoors, this.designConditions) / 100f;
							float corrFactors_OU_Temp_heating = talvatoApplication.TALVATOData.correctionFactors.correctionByTemperature.outdoorHeatingByTemperature(hp, totalOUNomHeating, totalIUNomHeating, getSystemType(talvatoApplication.TALVATOData), outdoors, this.designConditions) / 100f;

							if (storeResults_b)
							{
								// The product is nominal capacity times the fractional IO-ratio,
								// temperature and height-length factors. For example, 50 × 0.95 ×
								// 0.9 × 0.98 = 41.9.
								hp.CorrectedCooling = talvatoApplication.TALVATOData.getOutdoorNominalCoolingCapacity(hp.Model) * corrFactors_OU_IORatio_cooling * corrFactors_OU_Temp_cooling * this.OUCorrectionHeightLengthCooling;
								hp.CorrectedHeating = talvatoApplication.TALVATOData.getOutdoorNominalHeatingCapacity(hp.Model) * corrFactors_OU_IORatio_heating * corrFactors_OU_Temp_heating * this.OUCorrectionHeightLengthHeating * corrByFrosting;

								hp.correctionFactorInfo.coolingtemperature = corrFactors_OU_Temp_cooling;
								hp.correctionFactorInfo.heatingtemperature = corrFactors_OU_Temp_heating;
								hp.correctionFactorInfo.heatingfrost = corrByFrosting;
							}
						}
						break;
				}
			}
			else
			{
				foreach (object obj in this.OutdoorUnits)
				{
					TOutdoor outdoor = obj as TOutdoor;
					if (!object.ReferenceEquals(outdoor, null))
					{
						outdoor.CorrectedCooling = 0f;
						outdoor.CorrectedHeating = 0f;
					}
				}
			}
		}

		/// <summary>
		/// Calculates the corrected capacities for Big PACi - outputs value from same place as ElitePACI and StandardPACi
		/// </summary>
		private void CalculateBigPACiCorrectedCapacities(ArrayList outdoors)
		{
			// One air curtain anywhere in the system moves the whole calculation to the
			// air-curtain path.
			if (this.DrawingObjects.OfType<TIndoor>().Any(iu => iu.IsAirCurtain))
			{
				this.CalculatePACiCapacitiesWithAirCurtain(outdoors);
			}
			else
			{
				this.CalculateBigPACiCommonCapacities(outdoors);
			}
		}

		/// <summary>
		/// Calculates the corrected capacities for Elit and Standart PACi
		/// </summary>
		private void CalculateElitAndStandartPACiCorrectedCapacities(ArrayList outdoors)
		{
			// Shares the air-curtain path with BigPACi; only the formulas for systems without an
			// air curtain differ.
			if (this.DrawingObjects.OfType<TIndoor>().Any(iu => iu.IsAirCurtain))
			{
				this.CalculatePACiCapacitiesWithAirCurtain(outdoors);
			}
			else
			{
				this.CalculateEliteAndStandartPACiCommonCapacities(outdoors);
			}
		}

		/// <summary>
		/// Uses the first indoor as the air curtain. A substitute cassette and its matching outdoor
		/// stand in for it in the tables, and the result is scaled by the curtain's nominal over
		/// the substitute's. Values stay NaN where the tables cannot interpolate.
		/// </summary>
		private void CalculatePACiCapacitiesWithAirCurtain(ArrayList outdoors)
		{
			// PACi systems are computed on the first outdoor unit only. First() throws on an empty
			// list, although the caller has already checked the count. NaN marks a value that the
			// tables could not supply.
			TOutdoor outdoor = outdoors.Cast<TOutdoor>().First();
			outdoor.CorrectedCooling = float.NaN;
			outdoor.CorrectedHeating = float.NaN;

			TIndoor iu = this.DrawingObjects.OfType<TIndoor>().First();
			// Equivalent L1 length including the main pipe, and the biggest height difference,
			// negative when the indoors below dominate. Both feed the height-length tables.
			float lengthHeightDif = this.getL1EquivalentLength(true);
			float elevationDif = this.GetBiggestHeightDiffrence();
			TSOIndoor respectiveIndoorDataObject = GetRespectiveIndoorUnitInsteadOfAirCurtain(iu);
			TSOutdoor outdoorModelObject = SuggestOutdoorUnitForIndoorUnit(respectiveIndoorDataObject);
			float OUCorrectionHeightLengthCooling = DataTablesStorage.GetCoolingHeightLengthCorrectionCoefficient(outdoor.Model, lengthHeightDif, elevationDif);
			// The air curtain capacity is scaled from the substitute cassette catalog unit. For
			// example, an 8 kW curtain against a 10 kW cassette gives a coefficient of 0.8.
			float capacityRatioCoeficient = (float)iu.NominalCooling / respectiveIndoorDataObject.nominalCooling50High;

			IEnumerable<string> unitNames = new[] { outdoorModelObject.model, respectiveIndoorDataObject.model };

			// Units at or below 16 kW use combination performance tables. Larger units use the
			// maximum capacity of the suggested outdoor unit times a coefficient.
			if (iu.NominalCooling <= 16)
			{

				if (DataTablesStorage.CanInterpolateCoolingCapacityPerformance(unitNames))
				{
					float coolingCapacityPerformance = DataTablesStorage.GetCoolingCapacityPerformance(unitNames, designConditions.cooling.indoorDryBulb, designConditions.cooling.outdoorDryBulb, designConditions.cooling.indoorWetBulb) * capacityRatioCoeficient;
					outdoor.CorrectedCooling = (coolingCapacityPerformance * OUCorrectionHeightLengthCooling);
				}
			}
			else
			{
				float coolingCapacityCoefficient = DataTablesStorage.GetCoolingCapacityCoefficient(outdoorModelObject.model, this.designConditions.cooling.outdoorDryBulb, this.designConditions.cooling.indoorWetBulb);
				outdoor.CorrectedCooling = (outdoorModelObject.MaximumCoolingCapacity * capacityRatioCoeficient * coolingCapacityCoefficient * OUCorrectionHeightLengthCooling);
			}

			// Heating uses a separate substitute pair chosen for heating performance, and its
			// ratio uses that pair's rounded performance value returned through the out parameter.
			if (iu.NominalHeating <= 16)
			{
				float heatingRespectiveIndoorNominalCooling;
				unitNames = SuggestUnitNamesForHeatingBigPACiInsteadOfAirCurtain(iu, out heatingRespectiveIndoorNominalCooling);

				if (unitNames != null && DataTablesStorage.CanInterpolateHeatingCapacityPerformance(unitNames))
				{

					float OUCorrectionHeightLengthHeating = DataTablesStorage.GetHeatingHeightLengthCorrectionCoefficient(outdoor.Model, lengthHeightDif, elevationDif);
					// For example, curtain heating of 9 against a pair value of 10.0 gives a
					// coefficient of 0.9.
					float heatingCapacityRatioCoeficient = (float)iu.NominalHeating / heatingRespectiveIndoorNominalCooling;
					float heatingCapacityPerformance = DataTablesStorage.GetHeatingCapacityPerformance(unitNames, designConditions.heating.outdoorWetBulb, designConditions.heating.indoorDryBulb) * heatingCapacityRatioCoeficient;
					float heatingCapacityCorrectionByFrost = DataTablesStorage.GetHeatingCapacityCorrectionCoefficientDuringOfFrostingDefrosting(outdoor.Model, designConditions.heating.outdoorWetBulb);
					outdoor.CorrectedHeating = (heatingCapacityPerformance * OUCorrectionHeightLengthHeating * heatingCapacityCorrectionByFrost);
				}
			}
			else
			{
				// Above 16, heating comes from the maximum heating capacity of the smallest
				// suitable outdoor, and no capacity-ratio coefficient is applied.
				TSOutdoor heatingRespectiveOutdoorModelObject = TSystem.SuggestHeatingRespectiveOutdoorForAirCurtainOver16kW(iu);
				// Heating for a large curtain is computed only when cooling succeeded; otherwise
				// it stays NaN.
				if (!float.IsNaN(outdoor.CorrectedCooling))
				{
					float heatingCapacityCoeficient = DataTablesStorage.GetHeatingCapacityCoefficient(heatingRespectiveOutdoorModelObject.model, designConditions.heating.outdoorWetBulb, designConditions.heating.indoorDryBulb);
					float OUCorrectionHeightLengthHeating = DataTablesStorage.GetHeatingHeightLengthCorrectionCoefficient(heatingRespectiveOutdoorModelObject.model, lengthHeightDif, elevationDif);
					float heatingCapacityCorrectionByFrost = DataTablesStorage.GetHeatingCapacityCorrectionCoefficientDuringOfFrostingDefrosting(heatingRespectiveOutdoorModelObject.model, designConditions.heating.outdoorWetBulb);
					outdoor.CorrectedHeating = heatingRespectiveOutdoorModelObject.MaximumHeatingCapacity * heatingCapacityCoeficient * OUCorrectionHeightLengthHeating * heatingCapacityCorrectionByFrost;
				}
			}
		}

		private void CalculateBigPACiCommonCapacities(ArrayList outdoors)
		{
			// Only the first outdoor unit is written. Cooling decides both results, because
			// heating is filled from the outdoor's maximum heating capacity only if cooling
			// produced a number.
			TOutdoor outdoor = outdoors.Cast<TOutdoor>().First();
			outdoor.CorrectedCooling = float.NaN;
			outdoor.CorrectedHeating = float.NaN;

			float lengthHeightDif = this.getL1EquivalentLength(true);
			float elevationDif = this.GetBiggestHeightDiffrence();

			float OUCorrectionHeightLengthCooling = DataTablesStorage.GetCoolingHeightLengthCorrectionCoefficient(outdoor.Model, lengthHeightDif, elevationDif);
			// A single-split pairing uses the outdoor maximum capacity. Multi combinations use the
			// combination table times a multiplier from parameters.
			if (this.SplitSystemType == (int)Vrf.Core.SplitSystemType.Single && !this.DrawingObjects.OfType<TIndoor>().Any(iu => iu.IsAirCurtain))
			{
				float coolingCapacityCoeficient = DataTablesStorage.GetCoolingCapacityCoefficient(outdoor.Model, this.designConditions.cooling.outdoorDryBulb, this.designConditions.cooling.indoorWetBulb);
				outdoor.CorrectedCooling = (outdoor.OutdoorDataObject.MaximumCoolingCapacity * coolingCapacityCoeficient * OUCorrectionHeightLengthCooling);
			}
			else
			{
				// The table key is the outdoor model followed by every indoor model in drawing
				// order.
				IList<string> names = new[] { outdoor.Model }.Concat(this.DrawingObjects.OfType<TIndoor>().Select(iu => iu.Model)).ToList();
				if (DataTablesStorage.CanInterpolateCoolingCapacityPerformance(names))
				{
					float coolingCapacityPerformance = DataTablesStorage.GetCoolingCapacityPerformance(names, this.designConditions.cooling.indoorDryBulb, this.designConditions.cooling.outdoorDryBulb, this.designConditions.cooling.indoorWetBulb);
					float TCMultiplierForBigPACi = ExtraData.GetParam<float>(this, TSystemDataParams.TCMultiplierForMultiCombinationsForBigPACi);
					outdoor.CorrectedCooling = (coolingCapacityPerformance * TCMultiplierForBigPACi * OUCorrectionHeightLengthCooling);
				}
			}


			// If the cooling tables failed, heating is also left as NaN so the pair stays
			// consistent.
			if (!float.IsNaN(outdoor.CorrectedCooling))
			{
				float heatingCapacityCoeficient = DataTablesStorage.GetHeatingCapacityCoefficient(outdoor.Model, this.designConditions.heating.outdoorWetBulb, this.designConditions.heating.indoorDryBulb);
				float OUCorrectionHeightLengthHeating = DataTablesStorage.GetHeatingHeightLengthCorrectionCoefficient(outdoor.Model, lengthHeightDif, elevationDif);
				float heatingCapacityCorrectionByFrost = DataTablesStorage.GetHeatingCapacityCorrectionCoefficientDuringOfFrostingDefrosting(outdoor.Model, designConditions.heating.outdoorWetBulb);
				outdoor.CorrectedHeating = (outdoor.OutdoorDataObject.MaximumHeatingCapacity * heatingCapacityCoeficient * OUCorrectionHeightLengthHeating * heatingCapacityCorrectionByFrost);
			}
		}

		public static TSOutdoor SuggestHeatingRespectiveOutdoorForAirCurtainOver16kW(TIndoor airCurtain)
		{
			// Scans every indoor of the division named by translated text 1441, maps each to an
			// outdoor, and keeps those whose maximum heating reaches the curtain's nominal
			// heating. For example, candidates of 20, 25 and 30 against a curtain of 22 return the
			// 25 unit. With no candidate the result is null.
			TSIndoorDivision indoorDivision = TSApplication.Instance.TALVATOData.GetIndoorDivisionByName(TSApplication.Instance.translateString(1441));
			List<TSOutdoor> suitableOutdoors = new List<TSOutdoor>();
			TSOutdoor suitableOutdoor;
			foreach (TSOIndoor indoor in indoorDivision.indoorUnits.Cast<TSOIndoor>())
			{
				suitableOutdoor = SuggestOutdoorUnitForIndoorUnit(indoor);
				if (suitableOutdoor != null && suitableOutdoor.MaximumHeatingCapacity >= airCurtain.NominalHeating)
				{
					suitableOutdoors.Add(suitableOutdoor);
				}
			}
			return suitableOutdoors.OrderBy(outdoor => outdoor.MaximumHeatingCapacity).FirstOrDefault();
		}

		public static IEnumerable<string> SuggestUnitNamesForHeatingBigPACiInsteadOfAirCurtain(TIndoor airCurtainUnit, out float max)
		{
			IEnumerable<string> unitNames = null;
			max = 0f;

			TSIndoorDivision indoorDivision = TSApplication.Instance.TALVATOData.GetIndoorDivisionByName(TSApplication.Instance.translateString(1440));
			// When no catalog indoor maps to an outdoor, the method returns null and max stays 0.
			var indoorCatalogUnits = indoorDivision.indoorUnits.Cast<TSOIndoor>().Where(ido => !ido.IsFormer).OrderBy(ido => ido.nominalCooling50High);
			TSOutdoor outdoor;
			float respectiveIndoorUnitHeatingCapacityPerformance;
			foreach (TSOIndoor indoor in indoorCatalogUnits)
			{
				outdoor = SuggestOutdoorUnitForIndoorUnit(indoor);
				if (outdoor != null)
				{
					unitNames = new[] { outdoor.model, indoor.model };
					// Performance is read at fixed 6 and 24 design temperatures. Catalog units are
					// walked from smallest to largest and the loop stops at the first pair that
					// covers the curtain. If none covers it, the last (largest) pair and its value
					// are returned. max is never rounded to anything other than one decimal.
					respectiveIndoorUnitHeatingCapacityPerformance = max = (float)Math.Round(DataTablesStorage.GetHeatingCapacityPerformance(unitNames, 6, 24), 1);
					if (respectiveIndoorUnitHeatingCapacityPerformance >= airCurtainUnit.NominalHeating)
					{
						break;
					}
				}
			}
			return unitNames;
		}

		public static TSOutdoor SuggestOutdoorUnitForIndoorUnit(TSOIndoor respectiveIndoorDataObject)
		{
			// Division 44 is the default, and 43 is used when the indoor's division name equals
			// translated text 1441.
			TSOutdoorDivision outdoorDivision = TSApplication.Instance.TALVATOData.GetOutdoorDivisionById(44);
			if (respectiveIndoorDataObject.division.divisionName.Equals(TSApplication.Instance.translateString(1441)))
			{
				outdoorDivision = TSApplication.Instance.TALVATOData.GetOutdoorDivisionById(43);
			}
			// The outdoor unit is matched on Class within one division chosen by divisionName. The
			// first non-former match wins, and the result is null when nothing matches.
			return outdoorDivision.outdoorUnits.Cast<TSOutdoor>().FirstOrDefault(odo => odo.Class == respectiveIndoorDataObject.Class && !odo.IsFormer);
		}

		public static TSOIndoor GetRespectiveIndoorUnitInsteadOfAirCurtain(TIndoor airCurtainUnit)
		{
			// The division is chosen by the curtain's nominal cooling: translated text 1440 at 16
			// or below, 1441 above. For example, a 9 curtain among cassettes of 5.6, 10 and 12.5
			// gets the 10 unit.
			TSIndoorDivision ceilingMountedCassetteIndoorDivision = TSApplication.Instance.TALVATOData.GetIndoorDivisionByName(airCurtainUnit.NominalCooling <= 16 ? TSApplication.Instance.translateString(1440) : TSApplication.Instance.translateString(1441));
			// The smallest cassette at or above the curtain capacity is chosen. If none is large
			// enough, the largest cassette is used instead.
			var suitableIndoors = ceilingMountedCassetteIndoorDivision.indoorUnits.Cast<TSOIndoor>().Where(ido => ido.nominalCooling50High >= airCurtainUnit.NominalCooling && !ido.IsFormer).ToList();
			if (suitableIndoors.Any())
			{
				return suitableIndoors.OrderBy(ido => ido.nominalCooling50High).FirstOrDefault();
			}
			else
			{
				return ceilingMountedCassetteIndoorDivision.indoorUnits.Cast<TSOIndoor>().OrderByDescending(ido => ido.nominalCooling50High).FirstOrDefault();
			}
		}

		private void CalculateEliteAndStandartPACiCommonCapacities(ArrayList outdoors)
		{
			// Both results need both the cooling and the heating table to interpolate for the full
			// outdoor-plus-indoors key; otherwise both stay NaN. No multiplier is applied here,
			// unlike the BigPACi multi case.
			TOutdoor outdoor = outdoors.Cast<TOutdoor>().First();
			outdoor.CorrectedCooling = float.NaN;
			outdoor.CorrectedHeating = float.NaN;

			IList<string> names = new[] { outdoor.Model }.Concat(this.DrawingObjects.OfType<TIndoor>().Select(iu => iu.Model)).ToList();

			if (DataTablesStorage.CanInterpolateCoolingCapacityPerformance(names) && DataTablesStorage.CanInterpolateHeatingCapacityPerformance(names))
			{
				float coolingCapacityPerformance = DataTablesStorage.GetCoolingCapacityPerformance(names, this.designConditions.cooling.indoorDryBulb, this.designConditions.cooling.outdoorDryBulb, this.designConditions.cooling.indoorWetBulb);
				float heatingCapacityPerformance = DataTablesStorage.GetHeatingCapacityPerformance(names, this.designConditions.heating.outdoorWetBulb, this.designConditions.heating.indoorDryBulb);
				float heatingCapacityCorrectionByFrost = DataTablesStorage.GetHeatingCapacityCorrectionCoefficientDuringOfFrostingDefrosting(outdoor.Model, designConditions.heating.outdoorWetBulb);

				float lengthHeightDif = this.getL1EquivalentLength(true);
				float elevationDif = this.GetBiggestHeightDiffrence();

				float OUCorrectionHeightLengthCooling = DataTablesStorage.GetCoolingHeightLengthCorrectionCoefficient(outdoor.Model, lengthHeightDif, elevationDif);
				float OUCorrectionHeightLengthHeating = DataTablesStorage.GetHeatingHeightLengthCorrectionCoefficient(outdoor.Model, lengthHeightDif, elevationDif);

				outdoor.CorrectedCooling = coolingCapacityPerformance * OUCorrectionHeightLengthCooling;
				outdoor.CorrectedHeating = heatingCapacityPerformance * OUCorrectionHeightLengthHeating * heatingCapacityCorrectionByFrost;
			}
		}

		private void CalculateGHPOutdoorsCorrectedCapacities(ArrayList outdoors, float lengthHeightCoolingCorrectionFactor, float lengthHeightHeatingCorrectionFactor, float correctionByFrosting)
		{
			// Corrected values use each unit's NominalCooling and NominalHeating, which
			// refreshOUCapacity has just copied from the catalog. The frosting fraction is
			// recorded in correctionFactorInfo but not multiplied into CorrectedHeating here.
			List<TOutdoor> ghpOutdoors = outdoors.Cast<TOutdoor>().ToList();

			foreach (TOutdoor ghpOutdoor in ghpOutdoors)
			{
				// The GHP table factors are percents. Cooling is looked up with capacityRatio and
				// heating with HeatingCapacityRatio.
				float ghpOutdoorCoolingCapacityCorrectionFactor = DataTablesStorage.GetGHPOutdoorCorrectedCoolingCapacityCorrectionFactor(ghpOutdoor.Model, this.capacityRatio, this.designConditions.cooling.indoorWetBulb, this.designConditions.cooling.outdoorDryBulb) / 100f;
				ghpOutdoor.CorrectedCooling = ghpOutdoor.NominalCooling * ghpOutdoorCoolingCapacityCorrectionFactor * lengthHeightCoolingCorrectionFactor;

				float ghpOutdoorHeatingCapacityCorrectionFactor = DataTablesStorage.GetGHPOutdoorCorrectedHeatingCapacityCorrectionFactor(ghpOutdoor.Model, this.HeatingCapacityRatio, this.designConditions.heating.indoorDryBulb, this.designConditions.heating.outdoorWetBulb) / 100f;
				ghpOutdoor.CorrectedHeating = ghpOutdoor.NominalHeating * ghpOutdoorHeatingCapacityCorrectionFactor * lengthHeightHeatingCorrectionFactor;

				// These totals are the same for every unit, but they are recomputed in each pass
				// of the loop.
				double totalOUsNominalCooling = ghpOutdoors.Sum(ou => ou.OutdoorDataObject.nominalCooling50);
				double totalIUsNominalCooling = this.DrawingObjects.OfType<TIndoor>().Sum(iu => iu.NominalCooling);
				double totalOUsNominalHeating = ghpOutdoors.Sum(ou => ou.OutdoorDataObject.nominalHeating50);
				double totalIUsNominalHeating = this.DrawingObjects.OfType<TIndoor>().Sum(iu => iu.NominalHeating);

				float corrFactors_OU_Temp_cooling = TSApplication.Instance.TALVATOData.correctionFactors.correctionByTemperature.outdoorCoolingByTemperature(ghpOutdoor, totalOUsNominalCooling, totalIUsNominalCooling, getSystemType(TSApplication.Instance.TALVATOData), outdoors, this.designConditions) / 100f;
				float corrFactors_OU_Temp_heating = TSApplication.Instance.TALVATOData.correctionFactors.correctionByTemperature.outdoorHeatingByTemperature(ghpOutdoor, totalOUsNominalHeating, totalIUsNominalHeating, getSystemType(TSApplication.Instance.TALVATOData), outdoors, this.designConditions) / 100f;
				ghpOutdoor.correctionFactorInfo.coolingtemperature = corrFactors_OU_Temp_cooling;
				ghpOutdoor.correctionFactorInfo.heatingtemperature = corrFactors_OU_Temp_heating;

				ghpOutdoor.correctionFactorInfo.heatingfrost = correctionByFrosting;

				ghpOutdoor.correctionFactorInfo.coolingN = TGHPCorrectionFactors.getCapacityRatioNCooling(totalOUsNominalCooling, totalIUsNominalCooling);
				ghpOutdoor.correctionFactorInfo.coolingRealKw = ghpOutdoor.OutdoorDataObject.nominalCooling50;
				// Each unit's own magic kW values feed the F16 factors, not a system-wide value.
				ghpOutdoor.correctionFactorInfo.coolingF16 = TGHPCorrectionFactors.cooling_F16(ghpOutdoor.OutdoorDataObject.magicKwCooling, ghpOutdoor.correctionFactorInfo.coolingN); // Important for each OU to use its own magic kW

				ghpOutdoor.correctionFactorInfo.heatingN = TGHPCorrectionFactors.getCapacityRatioNHeating(totalOUsNominalHeating, totalIUsNominalHeating);
				ghpOutdoor.correctionFactorInfo.heatingRealKw = ghpOutdoor.OutdoorDataObject.nominalHeating50;
				ghpOutdoor.correctionFactorInfo.heatingF16 = TGHPCorrectionFactors.heating_F16(ghpOutdoor.OutdoorDataObject.magicKwHeating, this.designConditions.heating.outdoorDryBulb, ghpOutdoor.correctionFactorInfo.heatingN);
			}
		}

		private void StartCalculationWithCalculationObjects(string systemType, ArrayList outdoors, double totalOUNomCooling, double totalOUNomHeating, double totalIUNomCooling, double totalIUNomHeating, float corrByFrosting, float OUCorrectionHeightLengthCooling, float OUCorrectionHeightLengthHeating, bool storeResults_b)
		{
			// Mini and Mini_H select MiniVRF mode, and every other type routed here selects
			// Normal. Temperatures, capacity ratios and outdoor units are set on the calculation
			// object before PerformCalculations receives the same totals and writes the results.
			PACCalculation pacCalc = new PACCalculation();

			switch (systemType)
			{
				case "Mini":
				case "Mini_H":
					pacCalc.CalculationMode = PACCalculation.PACCalculationModeKeys.MiniVRF;
					break;
				default:
					pacCalc.CalculationMode = PACCalculation.PACCalculationModeKeys.Normal;
					break;
			}

			CalculationObjectsHelper.SetCalculationTemperatures(pacCalc, this.designConditions);
			CalculationObjectsHelper.SetCapacityRatios(pacCalc, totalOUNomCooling, totalOUNomHeating, totalIUNomCooling, totalIUNomHeating);
			CalculationObjectsHelper.SetOutdoorUnits(pacCalc, outdoors);
			CalculationObjectsHelper.PerformCalculations(pacCalc, this, outdoors, totalOUNomCooling, totalOUNomHeating, totalIUNomCooling, totalIUNomHeating, corrByFrosting, OUCorrectionHeightLengthCooling, OUCorrectionHeightLengthHeating, storeResults_b);
		}

		private float GetPipeLengthForFSM(TSApplication talvatoApplication)
		{
			float result = 0.0f;
			// lengthHeightDif is the equivalent L1 length with the main pipe, and OUL1EqPipeLength
			// is the same length without it.
			float lengthHeightDif = this.getL1EquivalentLength(true);
			float OUL1EqPipeLength = this.getL1EquivalentLength(false);
			float mainRiserEqPipeLength = this.getMainRiserEquivalentLength();

			if (this.getSystemType(talvatoApplication.TALVATOData) == "FSM_8_10")
			{
				// For FSM_8_10, a riser longer than 60 m or an L1 longer than 90 m counts only
				// half of the riser equivalent, added to L1 without the main pipe. For example, a
				// 70 m riser gives 35 + L1.
				if ((mainRiserEqPipeLength > 60f) || (lengthHeightDif > 90f))
				{
					result = (mainRiserEqPipeLength * 0.5f) + OUL1EqPipeLength;
				}
				else
				{
					result = lengthHeightDif;

				}
			}
			else
			{
				result = lengthHeightDif;
			}

			return result;
		}

		internal float CalculateCapacityRatio()
		{
			float crossCapacityRatio = 0f;
			double totalOUNomCooling = this.totalOUNominalCooling(this.OutdoorUnits, TSApplication.Instance.TALVATOData);
			double totalIUNomCooling = this.TotalIUNominalCoolingWithFanSpeed();
			// This is a percent, using fan-speed-scaled indoor cooling. For example, 22 kW of
			// indoor against 20 kW of outdoor gives 110. No outdoor capacity gives 0.
			crossCapacityRatio = totalOUNomCooling == 0 || double.IsNaN(totalIUNomCooling) ? 0 : Convert.ToSingle((totalIUNomCooling / totalOUNomCooling) * 100d);
			return crossCapacityRatio;
		}

		internal float CalculateHeatingCapacityRatio()
		{
			float heatingCapacityRatio = 0f;
			double totalOUNomHeating = this.totalOUNominalHeating(this.OutdoorUnits, TSApplication.Instance.TALVATOData);
			// As for cooling, zero outdoor heating or a NaN indoor sum gives 0.
			double totalIUNomHeating = this.GetTotalIndoorsNominalHeating();
			// Heating uses plain indoor nominals, not fan-scaled ones, unlike the cooling ratio.
			heatingCapacityRatio = totalOUNomHeating == 0 || double.IsNaN(totalIUNomHeating) ? 0 : Convert.ToSingle((totalIUNomHeating / totalOUNomHeating) * 100d);
			return heatingCapacityRatio;
		}

		public void refreshDuties(TSApplication talvatoApplication, TDesignConditions temperatures)
		{
			// The design conditions are swapped only for this one calculation and then restored.
			// If the inner call throws, the temporary conditions stay on the system because there
			// is no finally block.
			TDesignConditions tmpTemperatures = this.designConditions;
			this.designConditions = temperatures;
			this.refreshDuties(talvatoApplication);
			this.designConditions = tmpTemperatures;
		}
		public void refreshDuties(TSApplication talvatoApplication)
		{
			// The totals passed on use unscaled indoor nominals, while capacityRatio below uses
			// fan-scaled cooling.
			double totalOUNomCooling = totalOUNominalCooling(this.OutdoorUnits, talvatoApplication.TALVATOData);
			double totalOUNomHeating = totalOUNominalHeating(this.OutdoorUnits, talvatoApplication.TALVATOData);
			double totalIUNomCooling = this.GetTotalIndoorsNominalCooling();
			double totalIUNomHeating = this.GetTotalIndoorsNominalHeating();

			// The ratios must be set before refreshOUCapacity, because the FSM and GHP table
			// lookups read capacityRatio and HeatingCapacityRatio.
			this.capacityRatio = CalculateCapacityRatio();
			this.HeatingCapacityRatio = CalculateHeatingCapacityRatio();

			refreshOUCapacity(talvatoApplication, totalOUNomCooling, totalOUNomHeating,
				totalIUNomCooling, totalIUNomHeating, true, this.OutdoorUnits);

			// The order here matters. Outdoor corrected values come first, then indoor corrected
			// values (the PACi indoors divide the outdoor result), then totals and Ru ratios, then
			// distributed values, and finally the outdoor distributed share.
			int i;
			// Resetting first means an indoor whose calculation is skipped or fails shows 0
			// instead of the previous run's values.
			for (i = 0; i < this.DrawingObjects.Count; i++)
			{
				if (this.DrawingObjects[i] is TIndoor)
				{
					TIndoor tmpIndoor = (TIndoor)this.DrawingObjects[i];
					// AHUs keep their previous values here. Their duties are refreshed later only
					// when IsIndoorForbiddedForCalculations allows it.
					if (!tmpIndoor.IsAhu)
					{
						tmpIndoor.correctedCooling = 0;
						tmpIndoor.correctedSensible = 0;
						tmpIndoor.correctedHeating = 0;
						tmpIndoor.distributedCooling = 0;
						tmpIndoor.distributedSensible = 0;
						tmpIndoor.distributedHeating = 0;
					}
				}
			}

			// refreshIDUDuties returns at once for the indoors that
			// IsIndoorForbiddedForCalculations bars.
			for (i = 0; i < this.DrawingObjects.Count; i++)
			{
				if (this.DrawingObjects[i] is TIndoor)
				{
					refreshIDUDuties((TIndoor)this.DrawingObjects[i], talvatoApplication, totalOUNomCooling, totalOUNomHeating, totalIUNomCooling, totalIUNomHeating, true);
				}
			}
			// recalc the totals
			float totalIDUCorrectedCooling = 0;
			float totalIDUCorrectedHeating = 0;
			float totalScaledIDUNominalCooling = 0;
			float totalScaledIDUNominalHeating = 0;
			for (i = 0; i < this.DrawingObjects.Count; i++)
			{
				if (this.DrawingObjects[i] is TIndoor)
				{
					TIndoor tmpIndoor = (TIndoor)this.DrawingObjects[i];
					if (!IsIndoorForbiddedForCalculations(tmpIndoor))
					{
						totalIDUCorrectedCooling = totalIDUCorrectedCooling + tmpIndoor.correctedCooling;
						totalIDUCorrectedHeating = totalIDUCorrectedHeating + tmpIndoor.correctedHeating;
						// These totals use each indoor's own FanSpeed, unlike
						// TotalIUNominalCoolingWithFanSpeed. They are passed on as the indoor
						// totals that only the FSM share formula uses.
						float scaledNominalCooling = TSApplication.Instance.TALVATOData.GetCoolingWithFanSpeed(tmpIndoor, tmpIndoor.FanSpeed, this);
						float scaledNominalHeating = TSApplication.Instance.TALVATOData.GetHeatingWithFanSpeed(tmpIndoor, tmpIndoor.FanSpeed, this);
						totalScaledIDUNominalCooling = totalScaledIDUNominalCooling + scaledNominalCooling;
						totalScaledIDUNominalHeating = totalScaledIDUNominalHeating + scaledNominalHeating;
					}
				}
			}
			float totalOUCorrectedCooling = 0;
			float totalOUCorrectedHeating = 0;
			// A NaN CorrectedCooling from the PACi tables makes these totals NaN, and the Ru
			// ratios inherit it.
			foreach (TOutdoor currOutdoor in this.OutdoorUnits)
			{
				totalOUCorrectedCooling = totalOUCorrectedCooling + currOutdoor.CorrectedCooling;
				totalOUCorrectedHeating = totalOUCorrectedHeating + currOutdoor.CorrectedHeating;
			}

			if (this.getSystemType(talvatoApplication.TALVATOData) == "GHP")
			{
				this.Ruc = float.NaN;
				this.Ruh = float.NaN;
			}
			else
			{
				// Ruc and Ruh are the ratio of summed indoor corrected capacity to summed outdoor
				// corrected capacity; GHP gets NaN, so the default branch of
				// refreshIDUDistributedDuties never uses them for GHP. With zero outdoor corrected
				// capacity the float division yields infinity or NaN rather than throwing.
				this.Ruc = (totalIDUCorrectedCooling) / (totalOUCorrectedCooling);
				this.Ruh = (totalIDUCorrectedHeating) / (totalOUCorrectedHeating);
			}

			for (i = 0; i < this.DrawingObjects.Count; i++)
			{
				if (this.DrawingObjects[i] is TIndoor)
				{
					refreshIDUDistributedDuties((TIndoor)this.DrawingObjects[i], talvatoApplication,
						totalOUCorrectedCooling, totalOUCorrectedHeating, totalScaledIDUNominalCooling, totalScaledIDUNominalHeating);
				}
			}

			// Runs last because it shares out the indoor distributed totals that were just
			// computed.
			CalculateDistributedOUCapacity();
		}

		private void CalculateDistributedOUCapacity()
		{
			// Split and FS multi systems are left out, so their outdoor distributed values keep
			// whatever they held before.
			if (!this.splitSystem && !this.fsMulti)
			{
				var ousToDistribute = this.OutdoorUnits.OfType<TOutdoor>().ToList();
				float totalOUCorrectedCooling = ousToDistribute.Sum(ou => ou.CorrectedCooling);
				float totalOUCorrectedHeating = ousToDistribute.Sum(ou => ou.CorrectedHeating);
				float totalIUDistributedCooling = this.DrawingObjects.OfType<TIndoor>().Sum(ou => ou.distributedCooling);
				float totalIUDistributedHeating = this.DrawingObjects.OfType<TIndoor>().Sum(ou => ou.distributedHeating);
				foreach (TOutdoor ou in ousToDistribute)
				{
					// Each outdoor unit receives the indoor distributed total in proportion to its
					// corrected capacity. For example, 30 and 10 kW corrected with 36 kW
					// distributed gives 27 and 9. A zero corrected total yields NaN.
					ou.DistributedCooling = ou.CorrectedCooling / totalOUCorrectedCooling * totalIUDistributedCooling;
					ou.DistributedHeating = ou.CorrectedHeating / totalOUCorrectedHeating * totalIUDistributedHeating;
				}
			}
		}

		/// <summary>
		/// Performs the limit and additional density calculations.
		/// </summary>
		/// <param name="tSystem">The t system.</param>
		public static void PerformLimitDensityAndAdditionalChargeCalculation(TSystem tSystem)
		{
			// Shipment charges of all outdoors are summed first. The additional charge comes from
			// pipe diameters, limit density from both charges and the smallest room, and the total
			// is their sum. For example, an additional 3.5 with shipments of 6.0 and 6.0 gives
			// 15.5.
			float cumulativeOuCharge = 0.0f;

			for (int ouIndex = 0; ouIndex < tSystem.OutdoorUnits.Count; ouIndex++)
			{
				cumulativeOuCharge += TSApplication.Instance.TALVATOData.GetShippmentChargeForOU(((TOutdoor)tSystem.OutdoorUnits[ouIndex]).Model);
			}

			tSystem.AdditionalCharge = TRefCalc.CalcRefForAllPipeDiameters(tSystem, tSystem.getSystemType(TSApplication.Instance.TALVATOData), TSApplication.Instance.TALVATOData);
			tSystem.LimitDensity = TRefCalc.CalcLimitDensity(tSystem.AdditionalCharge, cumulativeOuCharge, tSystem.GetSmallestRoom());
			tSystem.TotalAmountOfRefrigerant = tSystem.AdditionalCharge + cumulativeOuCharge;
		}

		private bool IsIndoorForbiddedForCalculations(TIndoor indoor)
		{
			// AHUs are skipped except in GHP or split systems.
			return indoor.IsAhu && !IsGHP() && !this.splitSystem;
		}

		public void PrepareBeforeExtensionSystem(TSApplication currentApplication)
		{
			// The stored copy is what SeparateSystemAccordingToExtension and
			// IsMainPipeBeforeExtesionCorrect compare against, and it is only rebuilt when this
			// method runs.
			if (this.IsHasExtension())
			{
				// The copy is stripped of extension items, so it represents the layout before the
				// extension was added.
				this.SystemBeforeExtension = currentApplication.CopySystem(this, true, true);
				this.SystemBeforeExtension.ClearSystemExtensionItems();
			}
			else
			{
				this.SystemBeforeExtension = null;
			}
		}

		private bool IsGHP()
		{
			// Exact, case-sensitive match on the type string. An empty type gives false.
			string systemType = this.getSystemType(TSApplication.Instance.TALVATOData);
			return systemType.Equals("GHP");
		}

		private void refreshIDUDistributedDuties(TIndoor indoor, TSApplication talvatoApplication,
				float totalOUCorrectedCooling, float totalOUCorrectedHeating, float totalIDUNominalCooling, float totalIDUNominalHeating)
		{
			// Sets distributedCooling, distributedHeating and distributedSensible for one indoor,
			// by system type. Merged design conditions give the sensible part, and barred AHUs
			// return here with their earlier values.
			if (IsIndoorForbiddedForCalculations(indoor))
			{
				return;
			}

			TDesignConditions mergedDesignConditions = GetMergedDesignConditions(indoor);

			switch (this.getSystemType(talvatoApplication.TALVATOData))
			{
				case "GHP":
					if (indoor.IsWhe && !float.IsNaN(indoor.correctedCooling) && !float.IsNaN(indoor.correctedHeating))
					{
						// With more than one WHE, the combined catalog capacity is capped by one
						// merged model and shared by each unit's nominal. The sums run over the
						// WHEs only. If the merged model is missing, the break still
						// skips the default assignment.
						if (this.DrawingObjects.OfType<TIndoor>().Count(iu => iu.IsWhe) > 1)
						{
							TSOIndoor mergedWheDataObject = TSApplication.Instance.TALVATOData.getIndoorDataObjectByModel("S-710WX2E5", null);
							if (mergedWheDataObject != null)
							{
								float sumOfConnectedWheCooling = this.DrawingObjects.OfType<TIndoor>().Where(iu => iu.IsWhe).Sum(iu => iu.IndoorDataObject.nominalCooling50High);
								// For example, two units of 40 each against a merged nominal of 71
								// give 40/80 × 71 = 35.5 each.
								float distributedWheCoolingForCalc = sumOfConnectedWheCooling >= mergedWheDataObject.nominalCooling50High ? mergedWheDataObject.nominalCooling50High : sumOfConnectedWheCooling;
								indoor.distributedCooling = (indoor.IndoorDataObject.nominalCooling50High / sumOfConnectedWheCooling) * distributedWheCoolingForCalc;

								float sumOfConnectedWheHeating = this.DrawingObjects.OfType<TIndoor>().Where(iu => iu.IsWhe).Sum(iu => iu.IndoorDataObject.nominalHeating50High);
								float distributedWheHeatingForCalc = sumOfConnectedWheHeating >= mergedWheDataObject.nominalHeating50High ? mergedWheDataObject.nominalHeating50High : sumOfConnectedWheHeating;
								indoor.distributedHeating = (indoor.IndoorDataObject.nominalHeating50High / sumOfConnectedWheHeating) * distributedWheHeatingForCalc;

								indoor.distributedSensible = indoor.correctedSensible;
							}
							break;
						}
					}
					indoor.distributedCooling = indoor.correctedCooling;
					indoor.distributedHeating = indoor.correctedHeating;
					indoor.distributedSensible = indoor.correctedSensible;
					break;

				case "6":
				case "6_1":
				case "6H":
				case "6H_1":
				case "5_MF2":
				case "5_MF2_HighCOP":
				case "Mini":
				case "Mini_H":
					{
						// Sums the outdoor objects' NominalCooling, which refreshOUCapacity has
						// refreshed from the catalog.
						float totalOUNominalCooling = this.OutdoorUnits.OfType<TOutdoor>().Sum(toutdoor => toutdoor.NominalCooling);
						float coolingTempCorrectionFactor = indoor.correctionFactorInfo.coolingtemperature;
						float coolingHeightLengthCorrection = indoor.correctionFactorInfo.coolingheightLength;
						float refrigCircuitAllowedMaxCapacity;
						float calculatedDistributedCooling = CalculateIndoorCoolingDistributedCapacityInCaseOfEcoi(indoor.NominalCooling, totalOUNominalCooling, this.CoolCapacityRatio, coolingTempCorrectionFactor, coolingHeightLengthCorrection, out refrigCircuitAllowedMaxCapacity);
						// The distributed value is capped at the share the circuit allows, which
						// is returned as G.
						indoor.distributedCooling = calculatedDistributedCooling > refrigCircuitAllowedMaxCapacity ? refrigCircuitAllowedMaxCapacity : calculatedDistributedCooling;

						float totalOUNominalHeating = this.OutdoorUnits.OfType<TOutdoor>().Sum(toutdoor => toutdoor.NominalHeating);
						float heatingTempCorrectionFactor = indoor.correctionFactorInfo.heatingtemperature;
						float heatingHeightLengthCorrection = indoor.correctionFactorInfo.heatingheightLength;
						float calculatedDistributedHeating = CalculateIndoorHeatingDistributedCapacityInCaseOfEcoi(indoor.NominalHeating, totalOUNominalHeating, this.HeatCapacityRatio, heatingTempCorrectionFactor, heatingHeightLengthCorrection, out refrigCircuitAllowedMaxCapacity);
						indoor.distributedHeating = calculatedDistributedHeating > refrigCircuitAllowedMaxCapacity ? refrigCircuitAllowedMaxCapacity : calculatedDistributedHeating;

						// Sensible is recomputed from the capped distributed cooling, not taken
						// from correctedSensible.
						indoor.distributedSensible = talvatoApplication.TALVATOData.calcSensible(mergedDesignConditions, indoor.distributedCooling, indoor.getAirflow(), indoor.IndoorDataObject.bypass, indoor.getInFan());
						break;
					}
				case "FSM_4_5_6": // for formula 1
				case "FSM_8_10": // for formula 2
					float scaledNominalCooling = TSApplication.Instance.TALVATOData.GetCoolingWithFanSpeed(indoor, indoor.FanSpeed, this);
					float scaledNominalHeating = TSApplication.Instance.TALVATOData.GetHeatingWithFanSpeed(indoor, indoor.FanSpeed, this);

					// FSM capacity is shared by fan-scaled nominal. For example, 40 kW of outdoor
					// capacity with this unit at 5 of 20 kW gives 10 kW.
					indoor.distributedCooling = totalOUCorrectedCooling * scaledNominalCooling / totalIDUNominalCooling;
					indoor.distributedHeating = totalOUCorrectedHeating * scaledNominalHeating / totalIDUNominalHeating;
					indoor.distributedSensible = talvatoApplication.TALVATOData.calcSensible(mergedDesignConditions, indoor.distributedCooling, indoor.getAirflow(), indoor.IndoorDataObject.bypass, indoor.getInFan());
					break;

				case "StandartPACi":
				case "ElitePACi":
				case "BigPACi":
					// PACi distributed values equal the corrected ones, and sensible is set to 0.
					indoor.distributedCooling = indoor.correctedCooling;
					indoor.distributedHeating = indoor.correctedHeating;
					indoor.distributedSensible = 0;
					break;

				default:
					// distributed values are for compressor selection process only
					// doesn't have any effect on displaying capacities, capacity percentage, warning messages...
					float newCooling = 1;

					if (Ruc > 1)
					{
						// Above a ratio of 1, indoor cooling is scaled so only a quarter of the
						// excess survives. For example, Ruc 1.2 gives (0.3 + 0.75) / 1.2 = 0.875,
						// so the summed distributed cooling is 1.05 times the outdoor total
						// instead of 1.2.
						newCooling = ((0.25f * Ruc) + 0.75f) / Ruc;
					}
					indoor.distributedCooling = indoor.correctedCooling * newCooling;

					float newHeating = 1;
					if (Ruh > 1)
					{
						// Heating keeps only a tenth of the excess. For example, Ruh 1.5 gives
						// (0.15 + 0.9) / 1.5 = 0.7, so the summed distributed heating is 1.05
						// times the outdoor total.
						newHeating = ((0.1f * Ruh) + 0.9f) / Ruh;
					}
					indoor.distributedHeating = indoor.correctedHeating * newHeating;
					indoor.distributedSensible = talvatoApplication.TALVATOData.calcSensible(mergedDesignConditions, indoor.distributedCooling, indoor.getAirflow(), indoor.IndoorDataObject.bypass, indoor.getInFan());
					break;
			}
		}

		private TDesignConditions GetMergedDesignConditions(TIndoor indoor)
		{
			TDesignConditions mergedDesignConditions = this.designConditions.Clone();
			// Per-unit conditions override room conditions, which override the system conditions.
			// Only the indoor temperatures are replaced; the outdoor temperatures always come from
			// the system.
			if (!object.ReferenceEquals(indoor.DesignConditions, null))
			{
				mergedDesignConditions.cooling.indoorDryBulb = indoor.DesignConditions.cooling.indoorDryBulb;
				mergedDesignConditions.cooling.indoorWetBulb = indoor.DesignConditions.cooling.indoorWetBulb;
				mergedDesignConditions.heating.indoorDryBulb = indoor.DesignConditions.heating.indoorDryBulb;
			}
			else if (indoor.roomInfo != null)
			{
				mergedDesignConditions.cooling.indoorDryBulb = indoor.roomInfo.coolingDB;
				mergedDesignConditions.cooling.indoorWetBulb = indoor.roomInfo.coolingWB;
				mergedDesignConditions.heating.indoorDryBulb = indoor.roomInfo.heatingDB;
			}
			return mergedDesignConditions;
		}

		/// <summary>
		/// Refreshes the IDU duties.
		/// </summary>
		/// <param name="indoor">The indoor.</param>
		/// <param name="talvatoApplication">The SA.</param>
		/// <param name="totalOUNomCooling">The total OU Nom Cooling.</param>
		/// <param name="totalOUNomHeating">The total OU Nom Heating.</param>
		/// <param name="totalIUNomCooling">The total IU Nom Cooling.</param>
		/// <param name="totalIUNomHeating">The total IU Nom Heating.</param>
		/// <param name="pStoreFactors_b">if set to <c>true</c> [p store factors_b].</param>
		private void refreshIDUDuties(TIndoor indoor, TSApplication talvatoApplication,
				 double totalOUNomCooling, double totalOUNomHeating, double totalIUNomCooling, double totalIUNomHeating, bool pStoreFactors_b)
		{
			if (IsIndoorForbiddedForCalculations(indoor))
			{
				return;
			}

			// Default duties are always computed first. For an indoor marked IsWhe they are then
			// handed to WheCalculations and marked NaN if it reports failure.
			this.RefreshDefaultDuties(indoor, talvatoApplication, totalOUNomCooling, totalOUNomHeating, totalIUNomCooling, totalIUNomHeating, pStoreFactors_b);

			if (indoor.IsWhe && !double.IsNaN(indoor.NominalCooling) && !double.IsNaN(indoor.NominalHeating))
			{
				// A failed WHE calculation marks all three corrected values as NaN. The Ru totals
				// and distributed values then carry the NaN.
				bool success = this.WheCalculations.CalculateCorrecteds(indoor, this.IsCopyForExtension);
				if (!success)
				{
					indoor.correctedCooling = float.NaN;
					indoor.correctedHeating = float.NaN;
					indoor.correctedSensible = float.NaN;
				}
			}
		}

		private void RefreshDefaultDuties(TIndoor indoor, TSApplication talvatoApplication, double totalOUNomCooling, double totalOUNomHeating, double totalIUNomCooling, double totalIUNomHeating, bool pStoreFactors_b)
		{
			// Cooling, then heating, each with the same four-way split. Systems where IsAllEcoi
			// holds apply the temperature fraction only. GHP multiplies IO-ratio, temperature and
			// height-length factors. PACi shares the outdoor corrected value equally. Every other
			// type uses temperature and a height-length factor relative to the outdoor one.
			TDesignConditions mergedDesignConditions = GetMergedDesignConditions(indoor);
			float tmpIORatioFactor_cooling = talvatoApplication.TALVATOData.correctionFactors.correctionByIORatio.indoorCoolingByIORatio(totalOUNomCooling, totalIUNomCooling, this.getSystemType(talvatoApplication.TALVATOData));
			float tmpTempFactor_cooling = talvatoApplication.TALVATOData.correctionFactors.correctionByTemperature.indoorCoolingByTemperature(this, mergedDesignConditions);
			// Uses the equivalent length to this indoor, which includes the cached
			// longestOUPiping.
			float tmpHeightLengthFactor_cooling = talvatoApplication.TALVATOData.correctionFactors.correctionByHeightLength.indoorCoolingByLengthAndElevation(this, this.getEquivalentLengthToIDU(indoor), indoor.elevation);
			string systemType = this.getSystemType(talvatoApplication.TALVATOData);
			float scaledNominalCooling = TSApplication.Instance.TALVATOData.GetCoolingWithFanSpeed(indoor, indoor.FanSpeed, this);

			// Off-coil control replaces the fan-scaled nominal before any factor is applied.
			if (indoor.offCoilTemperatureControl)
			{
				scaledNominalCooling = TCorrectionFactorOffCoilTempControl.getOffCoilCooling(this.getSystemType(talvatoApplication.TALVATOData), scaledNominalCooling, mergedDesignConditions, indoor.offCoilTemperature, indoor.getAirflow());
			}

			bool tmpOutdoorHeightLengthFactorApplied = false;
			bool tmpIndoorHeightLengthFactorApplied = false;

			if (Vrf.Core.SystemModelExtensions.IsAllEcoi(this))
			{
				indoor.correctedCooling = this.IndoorCapactityCorrectionByTempConditions(scaledNominalCooling, (tmpTempFactor_cooling / 100));
				tmpOutdoorHeightLengthFactorApplied = true;
				tmpIndoorHeightLengthFactorApplied = true;
			}
			else if ("GHP" == systemType)
			{
				indoor.correctedCooling = scaledNominalCooling * tmpIORatioFactor_cooling * (tmpTempFactor_cooling / 100f) * (tmpHeightLengthFactor_cooling / 100f);
				tmpOutdoorHeightLengthFactorApplied = true;
				tmpIndoorHeightLengthFactorApplied = true;
			}
			else if (systemType == "ElitePACi" || systemType == "StandartPACi" || systemType == "BigPACi")
			{
				var outdoor = this.OutdoorUnits.OfType<TOutdoor>().First();
				var count = this.DrawingObjects.OfType<TIndoor>().Count();
				// PACi indoors share the outdoor corrected capacity equally by count.
				indoor.correctedCooling = outdoor.CorrectedCooling / count;
			}
			else
			{
				// The indoor height and length factor is divided by the outdoor factor, which the
				// caller stored as a fraction. For example, indoor 90 and outdoor 0.9 give 100, so
				// this value stays on the percent scale. An outdoor factor of zero makes it
				// infinite.
				tmpHeightLengthFactor_cooling = tmpHeightLengthFactor_cooling / this.OUCorrectionHeightLengthCooling;

				if (tmpTempFactor_cooling < 100)
				{
					// The combined temperature and height-length factor is never allowed to raise
					// capacity. If the product exceeds 1, the scaled nominal value is used
					// unchanged and both flags record that no factor was applied.
					bool skipConfig = (((tmpTempFactor_cooling / 100f) * (tmpHeightLengthFactor_cooling / 100f)) > 1.0f);
					tmpOutdoorHeightLengthFactorApplied = !skipConfig;
					tmpIndoorHeightLengthFactorApplied = !skipConfig;
					indoor.correctedCooling = skipConfig ? scaledNominalCooling : scaledNominalCooling * (tmpTempFactor_cooling / 100f) * (tmpHeightLengthFactor_cooling / 100f);
				}
				else
				{
					// At 100 or more only the temperature factor is applied, and it can raise
					// capacity. For example, 105 on 5.6 gives 5.88.
					indoor.correctedCooling = scaledNominalCooling * (tmpTempFactor_cooling / 100f);
					tmpOutdoorHeightLengthFactorApplied = false;
					tmpIndoorHeightLengthFactorApplied = true;
				}
			}

			if (pStoreFactors_b)
			{
				// Stored as fractions. In the last branch, coolingheightLength is the indoor
				// factor already divided by the outdoor one.
				indoor.correctionFactorInfo.coolingtemperature = tmpTempFactor_cooling / 100f;
				indoor.correctionFactorInfo.coolingheightLength = tmpHeightLengthFactor_cooling / 100f;
				indoor.correctionFactorInfo.IDUcoolingHeightLengthUsed = tmpOutdoorHeightLengthFactorApplied;
				indoor.correctionFactorInfo.IDUcoolingTempUsed = tmpIndoorHeightLengthFactorApplied;
			}

			// PACi sensible comes from the sensible tables. Every other type derives it from
			// corrected cooling, airflow, bypass and fan.
			if (systemType == "ElitePACi" || systemType == "StandartPACi" || systemType == "BigPACi")
			{
				this.CalculateCorrectedSensibleForPACi(indoor, mergedDesignConditions);
			}
			else
			{
				indoor.correctedSensible = talvatoApplication.TALVATOData.calcSensible(mergedDesignConditions, indoor.correctedCooling, indoor.getAirflow(), indoor.IndoorDataObject.bypass, indoor.getInFan());
			}



			// heating
			double tmpMagicOUHeatingKW = 0;
			double tmpMagicSecondOUHeatingKW = 0;  // magic kw for second outdoor
			// The magic heating values of the first two outdoor units, together with the unit
			// count, feed the indoor heating IO-ratio factor. A missing unit contributes 0.
			if (this.OutdoorUnits.Count > 0)
			{
				tmpMagicOUHeatingKW = talvatoApplication.TALVATOData.getOUMagicHeatingKWByModel(((TOutdoor)this.OutdoorUnits[0]).Model);
			}

			if (this.OutdoorUnits.Count > 1)
			{
				tmpMagicSecondOUHeatingKW = talvatoApplication.TALVATOData.getOUMagicHeatingKWByModel(((TOutdoor)this.OutdoorUnits[1]).Model);
			}

			float tmpIORatioFactor_heating = talvatoApplication.TALVATOData.correctionFactors.correctionByIORatio.indoorHeatingByIORatio(totalOUNomHeating, totalIUNomHeating, this.getSystemType(talvatoApplication.TALVATOData),
							tmpMagicOUHeatingKW, tmpMagicSecondOUHeatingKW, this.OutdoorUnits.Count);
			float tmpTempFactor_heating = talvatoApplication.TALVATOData.correctionFactors.correctionByTemperature.indoorHeatingByTemperature(this, mergedDesignConditions);
			float tmpHeightLengthFactor_heating = talvatoApplication.TALVATOData.correctionFactors.correctionByHeightLength.indoorHeatingByLengthAndElevation(this, this.getEquivalentLengthToIDU(indoor), indoor.elevation);

			float scaledNominalHeating = TSApplication.Instance.TALVATOData.GetHeatingWithFanSpeed(indoor, indoor.FanSpeed, this);

			// The heating branches mirror cooling, in the same type order and with the same flags.
			if (Vrf.Core.SystemModelExtensions.IsAllEcoi(this))
			{
				indoor.correctedHeating = this.IndoorCapactityCorrectionByTempConditions(scaledNominalHeating, (tmpTempFactor_heating / 100));
				tmpOutdoorHeightLengthFactorApplied = true;
				tmpIndoorHeightLengthFactorApplied = true;
			}
			else if ("GHP" == systemType)
			{
				indoor.correctedHeating = scaledNominalHeating * tmpIORatioFactor_heating * (tmpTempFactor_heating / 100f) * (tmpHeightLengthFactor_heating / 100f);
				tmpOutdoorHeightLengthFactorApplied = true;
				tmpIndoorHeightLengthFactorApplied = true;
			}
			else if (systemType == "ElitePACi" || systemType == "StandartPACi" || systemType == "BigPACi")
			{
				var outdoor = this.OutdoorUnits.OfType<TOutdoor>().First();
				var count = this.DrawingObjects.OfType<TIndoor>().Count();
				indoor.correctedHeating = outdoor.CorrectedHeating / count;
			}
			else
			{
				// Divided by the outdoor heating fraction, as for cooling, so the value stays on
				// the percent scale.
				tmpHeightLengthFactor_heating = tmpHeightLengthFactor_heating / this.OUCorrectionHeightLengthHeating;

				if (tmpTempFactor_heating < 100)
				{
					bool skipConfig = (((tmpTempFactor_heating / 100f) * (tmpHeightLengthFactor_heating / 100f)) > 1.0f);

					tmpOutdoorHeightLengthFactorApplied = !skipConfig;
					tmpIndoorHeightLengthFactorApplied = !skipConfig;

					indoor.correctedHeating = skipConfig ? scaledNominalHeating : scaledNominalHeating * (tmpTempFactor_heating / 100f) * (tmpHeightLengthFactor_heating / 100f);
				}
				else
				{
					indoor.correctedHeating = scaledNominalHeating * (tmpTempFactor_heating / 100f);
					tmpOutdoorHeightLengthFactorApplied = false;
					tmpIndoorHeightLengthFactorApplied = true;
				}
			}

			if (pStoreFactors_b)
			{
				indoor.correctionFactorInfo.heatingtemperature = tmpTempFactor_heating / 100f;
				indoor.correctionFactorInfo.heatingheightLength = tmpHeightLengthFactor_heating / 100f;
				indoor.correctionFactorInfo.IDUheatingHeightLengthUsed = tmpOutdoorHeightLengthFactorApplied;
				indoor.correctionFactorInfo.IDUheatingTempUsed = tmpIndoorHeightLengthFactorApplied;
			}
		}

		private void CalculateCorrectedSensibleForPACi(TIndoor indoor, TDesignConditions mergedDesignConditions)
		{
			// Starts at NaN and stays there if the sensible table cannot interpolate. The key is
			// the full outdoor-plus-indoors set, or the substitute pair for an air curtain. The
			// table value is scaled by the curtain ratio or by the BigPACi multi multiplier.
			indoor.correctedSensible = float.NaN;
			TOutdoor outdoor = this.OutdoorUnits.OfType<TOutdoor>().First();
			int iuCount = this.DrawingObjects.OfType<TIndoor>().Count();
			IList<string> names = new[] { outdoor.Model }.Concat(this.DrawingObjects.OfType<TIndoor>().Select(iu => iu.Model)).ToList();
			TSOIndoor respectiveIndoorDataObject = null;
			if (indoor.IsAirCurtain)
			{
				respectiveIndoorDataObject = GetRespectiveIndoorUnitInsteadOfAirCurtain(indoor);
				names = new[] { TSystem.SuggestOutdoorUnitForIndoorUnit(respectiveIndoorDataObject).model, respectiveIndoorDataObject.model }.ToList();
			}

			if (DataTablesStorage.CanInterpolateSensibleHeatCapacity(names))
			{
				float lengthHeightDif = this.getL1EquivalentLength(true);
				float elevationDif = this.GetBiggestHeightDiffrence();
				string systemType = getSystemType(TSApplication.Instance.TALVATOData);

				float sensibleCapacityPerformance = DataTablesStorage.GetSensibleHeatCapacity(names, mergedDesignConditions.cooling.indoorDryBulb, mergedDesignConditions.cooling.outdoorDryBulb, mergedDesignConditions.cooling.indoorWetBulb);

				if (indoor.IsAirCurtain)
				{
					float capacityRatioCoeficient = (float)indoor.NominalCooling / respectiveIndoorDataObject.nominalCooling50High;
					sensibleCapacityPerformance *= capacityRatioCoeficient;
				}
				else
				{
					float tcMultiplier = systemType == "BigPACi" && this.SplitSystemType != (int)Vrf.Core.SplitSystemType.Single
						? ExtraData.GetParam<float>(this, TSystemDataParams.TCMultiplierForMultiCombinationsForBigPACi) : 1f;
					sensibleCapacityPerformance *= tcMultiplier;
				}

				float OUCorrectionHeightLengthCooling = DataTablesStorage.GetCoolingHeightLengthCorrectionCoefficient(outdoor.Model, lengthHeightDif, elevationDif);

				// Sensible capacity is also split equally across all indoor units.
				indoor.correctedSensible = (sensibleCapacityPerformance * OUCorrectionHeightLengthCooling / iuCount);
			}
		}

		/// <summary>
		/// Gets the biggest height diffrence.
		/// </summary>
		private float GetBiggestHeightDiffrence()
		{
			// For example, indoors 8 above and 12 below the outdoors give -12. A tie such as 10
			// and 10 favours above and gives 10.
			float worstCaseAboveOU = getWorstCaseAboveOU();
			float worstCaseBelowOU = getWorstCaseBelowOU();

			if (worstCaseAboveOU >= worstCaseBelowOU)
			{
				return worstCaseAboveOU;
			}

			// Below-unit differences are returned as negative values, as in the FSM branch.
			return -1.0f * worstCaseBelowOU;
		}

		private float CalculateIndoorCoolingDistributedCapacityInCaseOfEcoi(double indoorNominalCooling, double totalOUNomCooling, decimal CoolcapacityRatioFromDll, float indoorCoolingTemp, float indoorCoolingLengthHeight, out float G)
		{
			// G is the indoor's share of the outdoor nominal times the ratio, weighted by
			// temperature-corrected nominals. For example, 20 kW × 1.0 × (5/20) = 5.
			float multiplication = Convert.ToSingle(totalOUNomCooling) * Convert.ToSingle(CoolcapacityRatioFromDll);
			// Every indoor is scaled by the same temperature factor, so the factor cancels and the
			// share is this nominal over the summed nominals. A zero sum leaves no share to
			// compute.
			float division = this.IndoorCapactityCorrectionByTempConditions(Convert.ToSingle(indoorNominalCooling), indoorCoolingTemp) /
							 this.DrawingObjects.OfType<TIndoor>().Sum(tIndoor => this.IndoorCapactityCorrectionByTempConditions(Convert.ToSingle(tIndoor.NominalCooling), indoorCoolingTemp));
			G = multiplication * division;

			// The outdoor temperature factor is taken from the first unit only; with no units it
			// is 1.
			float tmpTempFactor_OU_cooling = this.OutdoorUnits.Count == 0 ? 1 : ((TOutdoor)this.OutdoorUnits[0]).correctionFactorInfo.coolingtemperature;
			// For example, G of 5 with height-length 0.95 and outdoor temperature 0.9 returns
			// 4.275.
			return G * indoorCoolingLengthHeight * tmpTempFactor_OU_cooling;
		}

		private float CalculateIndoorHeatingDistributedCapacityInCaseOfEcoi(double indoorNominalHeating, double totalOUNomHeating, decimal HeatCapacityRatioFromDll, float indoorHeatingTemp, float indoorHeatingLengthHeight, out float G)
		{
			// Heating counterpart. The first outdoor's frosting fraction is applied as a further
			// factor alongside temperature and height-length.
			float multiplication = Convert.ToSingle(totalOUNomHeating) * Convert.ToSingle(HeatCapacityRatioFromDll);
			float division = this.IndoorCapactityCorrectionByTempConditions(Convert.ToSingle(indoorNominalHeating), indoorHeatingTemp) /
							 this.DrawingObjects.OfType<TIndoor>().Sum(tIndoor => this.IndoorCapactityCorrectionByTempConditions(Convert.ToSingle(tIndoor.NominalHeating), indoorHeatingTemp));
			G = multiplication * division;

			float tmpTempFactor_OU_heating = this.OutdoorUnits.Count == 0 ? 1 : ((TOutdoor)this.OutdoorUnits[0]).correctionFactorInfo.heatingtemperature;
			float tmpFrostFactor_OU_heating = this.OutdoorUnits.Count == 0 ? 1 : ((TOutdoor)this.OutdoorUnits[0]).correctionFactorInfo.heatingfrost;
			return G * indoorHeatingLengthHeight * tmpTempFactor_OU_heating * tmpFrostFactor_OU_heating;
		}

		private float IndoorCapactityCorrectionByTempConditions(float indoorNominal, float indoorTempCorrCoef)
		{
			return indoorNominal * indoorTempCorrCoef;
		}

		public bool isElectricVRF(TSData talvatoData)
		{
			// Same first-unit checks as isGasVRF, but against the electric VRF divisions.
			return OutdoorUnits.Count > 0
			&& OutdoorUnits[0] != null
			&& ((TOutdoor)OutdoorUnits[0]).Model != null
			&& ((TOutdoor)OutdoorUnits[0]).Model != string.Empty
			&& TSupportedDivisions.isElectricVRF(talvatoData.getOutdoorDivisionFromModel(((TOutdoor)OutdoorUnits[0]).Model));
		}

		public bool isPAC()
		{
			// Just the splitSystem flag, with no catalog lookup.
			return splitSystem;
		}
		/// <summary>
		/// no longer just for Talvato based systems
		/// gets a system type, uses the OUModel to obtain this
		/// </summary>
		public string getSystemType(TSData talvatoData)
		{
			// The as-cast lets a non-outdoor first entry give an empty type instead of throwing.
			if (OutdoorUnits.Count > 0 && OutdoorUnits[0] != null)
			{
				TOutdoor tmpOutdoor = OutdoorUnits[0] as TOutdoor;
				if (tmpOutdoor != null && tmpOutdoor.Model != null)
				{
					TSOutdoorDivision tmpDivision = talvatoData.getOutdoorDivisionFromModel(tmpOutdoor.Model);
					if (tmpDivision != null)
					{
						return tmpDivision.systemType;
					}
				}
			}
			return string.Empty;
		}

		public TSOutdoorDivision getOutdoorDivision(TSData talvatoData)
		{
			// Same lookup as getSystemType, but it returns the division itself, or null.
			TSOutdoorDivision outdoorDivision = null;

			if (OutdoorUnits.Count > 0 && OutdoorUnits[0] != null && OutdoorUnits[0] is TOutdoor)
			{
				TOutdoor tmpOutdoor = (TOutdoor)OutdoorUnits[0];
				if (tmpOutdoor.Model != null)
				{
					TSOutdoorDivision tmpDivision = talvatoData.getOutdoorDivisionFromModel(tmpOutdoor.Model);
					if (tmpDivision != null)
					{
						outdoorDivision = tmpDivision;
					}
				}
			}

			return outdoorDivision;
		}


		public float GetTotalPipeLengthForPipeDiameter(TSPipeSize pipeSize, TSystem system, TSData talvatoData)
		{
			// Walks the pipes of the system argument, matching both size ID and three-pipe flag,
			// and skips pipes whose size ID is unknown. For example, one pipe with segments of 3
			// and 4.5 and a plain pipe of 10 give 17.5.
			float totalLength = 0;

			for (int i = 0; i < system.Pipes.Count; i++)
			{
				TPipe currPipe = (TPipe)system.Pipes[i];
				TSPipeSize tmpPipeSize = talvatoData.getPipeSizeFromID(currPipe.pipeSizeID, currPipe.Is3Way);
				if (tmpPipeSize != null)
				{
					if (tmpPipeSize.ID == pipeSize.ID
						&& tmpPipeSize.ps_3pipes == pipeSize.ps_3pipes)
					{
						// Segment lengths take priority over the pipe length once any segments
						// exist.
						float tmpAdded = currPipe.PipeSegments.Any() ? currPipe.PipeSegments.Sum(segment => segment.SegmentLength) : currPipe.pipeLength;
						totalLength = totalLength + tmpAdded;
					}
				}
			}
			return totalLength;
		}

		public float GetRefrigeChargeForPipeDiameter(float diameter, string systemType)
		{
			// These are per-metre charges in kg, keyed on exact float diameters in mm. A diameter
			// not listed here gives 0, and FSM_4_5_6 is always 0.
			if (systemType != "FSM_4_5_6") // no refrigerant charge for FSM_4_5_6 models.
			{
				if (diameter == 6.35f)
				{
					// For example, 6.35 mm in a split system is 0.020 per metre, and 0.026
					// otherwise.
					return splitSystem ? 20 / 1000f : 26 / 1000f;
				}
				if (diameter == 9.52f)
				{
					if (splitSystem)
					{
						// BigPACi is matched here ignoring case, unlike the exact type matches
						// elsewhere in the class.
						if (!systemType.Equals("BigPACi", StringComparison.InvariantCultureIgnoreCase))
						{
							return 50 / 1000f;
						}
						else
						{
							return 40 / 1000f;
						}
					}
					else
					{
						return 56 / 1000f;
					}

				}
				if (diameter == 12.7f)
				{
					if (splitSystem)
					{
						return 80 / 1000f;
					}
					else
					{
						return 128 / 1000f;
					}
				}
				if (diameter == 15.88f)
				{
					return 185 / 1000f;
				}
				if (diameter == 19.05f)
				{
					return 259 / 1000f;
				}
				if (diameter == 22.22f)
				{
					return 366 / 1000f;
				}
			}
			return 0;
		}

		/// <summary>
		/// Gets the main pipe length.
		/// </summary>
		private float GetMainPipeLength()
		{
			// Length of the first pipe flagged mainPipe, or 0 if there is none. Segment lengths
			// are not used.
			float mainPipeLength = 0;
			for (int i = 0; i < this.Pipes.Count; i++)
			{
				if (((TPipe)this.Pipes[i]).mainPipe)
				{
					mainPipeLength = ((TPipe)this.Pipes[i]).pipeLength;
					break;
				}
			}
			return mainPipeLength;
		}

		internal float GetLongestIndoorBranchPipe()
		{
			float tempMax = 0;
			// check if we can shortcut to the usual
			TImageObject candidateLongestIndoorBranchPipe;
			// A single indoor on a system with one outdoor unit is taken to have no branch pipe,
			// so the result is 0.
			if (!this.splitSystem && 1 == this.OutdoorUnits.Count && 1 == this.DrawingObjects.Count)
			{
				candidateLongestIndoorBranchPipe = (TImageObject)this.DrawingObjects[0];

				if ((candidateLongestIndoorBranchPipe is TIndoor) && (candidateLongestIndoorBranchPipe.parentObject != null))
				{
					return tempMax;
				}
			}

			// Do the 'real' computation
			for (int i = 0; i < this.DrawingObjects.Count; i++)
			{
				if (this.DrawingObjects[i] is TIndoor)
				{
					candidateLongestIndoorBranchPipe = (TImageObject)this.DrawingObjects[i];

					if (candidateLongestIndoorBranchPipe.PipeLength > tempMax)
					{
						tempMax = candidateLongestIndoorBranchPipe.PipeLength;
					}
				}
			}

			return tempMax;
		}

		internal float GetDifferenceLongestShortestFromSecondBranch(int level)
		{
			// For every branch at the given double-twin level, takes the spread between its
			// longest and shortest child pipes and returns the largest spread. For example,
			// branches with children 4 and 7 and with children 5 and 11 give 6. With no branch at
			// the level the result is 0.
			float largestDifference = 0f;

			// Use IEnumerable as we have a few transformations
			IList<float> totalOfTheNestedItems = Branches.Cast<TBranchImageLocation>()
				// only from level Double
				.Where(tmpBranch => tmpBranch.doubleTwinLevel == level)
				// find the largest of the little things for this branch
				.Select(GetDiffBeatweenPipesOfBranchLevel1)
				.ToList();

			// if we have any evil results compute the difference
			if (totalOfTheNestedItems.Count > 0)
			{
				largestDifference = totalOfTheNestedItems.Max();
			}

			return largestDifference;
		}

		private float GetDiffBeatweenPipesOfBranchLevel1(TBranchImageLocation tmpBranch)
		{
			// to show what we are looking at to the outside world
			float difference = 0f;

			// checking
			if (this.Pipes.Count > 0)
			{
				float tmpMax = float.MinValue;
				float tmpMin = float.MaxValue;

				// get all the pipes with the same parent
				foreach (TPipe tmpPipe in Pipes.Cast<TPipe>().Where(pipe => object.ReferenceEquals(pipe.parentObject, tmpBranch)))
				{
					// Find out if this is smaller than the smallest or larger than the largest
					if (tmpPipe.pipeLength < tmpMin)
					{
						tmpMin = tmpPipe.pipeLength;
					}
					if (tmpPipe.pipeLength > tmpMax)
					{
						tmpMax = tmpPipe.pipeLength;
					}
				}

				// If the branch has no child pipes, this gives MinValue − MaxValue, not 0.
				difference = tmpMax - tmpMin;
			}

			return difference;
		}

		private float GetLongestBranchToIndoorPipe()
		{
			// Indoors whose pipe hangs straight on an outdoor are skipped. For an indoor behind a
			// solenoid, the solenoid's length is added when the solenoid itself hangs on a branch
			// pipe. For example, indoor 6 behind a solenoid of 4 on a branch gives 10.
			float tempMax = 0;
			// cehck if we can shortcut to the usual
			TImageObject candidateLongestBranchToIndoorPipe;
			if (!this.splitSystem && 1 == this.OutdoorUnits.Count && 1 == this.DrawingObjects.Count)
			{
				candidateLongestBranchToIndoorPipe = (TImageObject)this.DrawingObjects[0];

				if ((candidateLongestBranchToIndoorPipe is TIndoor) && (candidateLongestBranchToIndoorPipe.parentObject != null))
				{
					return tempMax;
				}
			}

			// Do the 'real' computation
			for (int i = 0; i < this.DrawingObjects.Count; i++)
			{
				if (this.DrawingObjects[i] is TIndoor)
				{
					candidateLongestBranchToIndoorPipe = (TImageObject)this.DrawingObjects[i];

					if (candidateLongestBranchToIndoorPipe.parentObject == null || candidateLongestBranchToIndoorPipe.parentObject.parentObject == null || !(candidateLongestBranchToIndoorPipe.parentObject.parentObject is TOutdoor))
					{
						float tempPipeLength = 0.0f;

						if (candidateLongestBranchToIndoorPipe.parentObject != null && candidateLongestBranchToIndoorPipe.parentObject.parentObject != null && candidateLongestBranchToIndoorPipe.parentObject.parentObject is TSolenoid)
						{
							// Work out it's own pipe length
							tempPipeLength += candidateLongestBranchToIndoorPipe.PipeLength;

							TImageObject svkSolenoid = (TImageObject)candidateLongestBranchToIndoorPipe.parentObject.parentObject;
							if (svkSolenoid.parentObject != null && svkSolenoid.parentObject.parentObject != null && svkSolenoid.parentObject.parentObject is TBranchImageLocation)
							{
								tempPipeLength += svkSolenoid.PipeLength;
							}
						}
						else
						{
							tempPipeLength = candidateLongestBranchToIndoorPipe.PipeLength;
						}

						if (tempPipeLength > tempMax)
						{
							tempMax = tempPipeLength;
						}
					}
				}
			}

			return tempMax;
		}

		/// <summary>
		/// Determines whether [is problem in branch to indoor pipe length] [the specified branch indoor pipe length].
		/// </summary>
		/// <param name="branchIndoorPipeLength">Length of the branch indoor pipe.</param>
		/// <param name="branchIndoorPipeLengthForLessPowerfullIU">Length of the branch indoor pipe for less powerfull IU.</param>
		/// <param name="IUCapacityLimitForFSMForBranchIndoorPipeLength">The IU capacity limit for FSM for branch indoor pipe length.</param>
		/// <param name="probableProblemLength">Length of the probable problem.</param>
		public bool IsProblemInBranchToIndoorPipeLength(float branchIndoorPipeLength, float branchIndoorPipeLengthForLessPowerfullIU, float IUCapacityLimitForFSMForBranchIndoorPipeLength, out float probableProblemLength)
		{
			// For example, with limits 15 and 10 and a capacity limit of 5.6, a 7.1 indoor on a 14
			// m branch pipe passes and a 4.5 indoor on 12 m fails, so the result is true with 12.
			bool result = false;
			float foundedProblemLength = 0;
			float maxBranchIndoorPipeLengthForStrongCap = 0;
			float maxBranchIndoorPipeLengthForPossibleWarningSituation = 0;

			// Both FSM limits must be positive to use the per-capacity limit. Otherwise the
			// generic longest branch-to-indoor check applies.
			if (branchIndoorPipeLengthForLessPowerfullIU > 0 && IUCapacityLimitForFSMForBranchIndoorPipeLength > 0)
			{
				for (int idu = 0; idu < this.DrawingObjects.Count; idu++)
				{
					if (this.DrawingObjects[idu] is TIndoor)
					{
						TIndoor currIndoor = (TIndoor)this.DrawingObjects[idu];
						// Only indoors whose pipe hangs directly on a branch are considered.
						if (currIndoor.parentObject != null && currIndoor.parentObject.parentObject is TBranchImageLocation)
						{
							float aPipeLengthLimit;
							if (currIndoor.NominalCooling >= IUCapacityLimitForFSMForBranchIndoorPipeLength)
							{
								aPipeLengthLimit = branchIndoorPipeLength;
							}
							else
							{
								aPipeLengthLimit = branchIndoorPipeLengthForLessPowerfullIU;
							}

							if (currIndoor.parentObject.pipeLength > maxBranchIndoorPipeLengthForPossibleWarningSituation)
							{
								maxBranchIndoorPipeLengthForPossibleWarningSituation = currIndoor.parentObject.pipeLength;
							}

							if (currIndoor.parentObject.pipeLength > aPipeLengthLimit) // we are taking the bigger value therefore must be greater than whitout just equal
							{
								if (currIndoor.parentObject.pipeLength > maxBranchIndoorPipeLengthForStrongCap)
								{
									maxBranchIndoorPipeLengthForStrongCap = currIndoor.parentObject.pipeLength;
								}
							}
						}
					}
				}
				// When nothing exceeds its limit, the longest length is still reported but the
				// result stays false.
				if (maxBranchIndoorPipeLengthForStrongCap == 0)
				{
					foundedProblemLength = maxBranchIndoorPipeLengthForPossibleWarningSituation;
				}
				else
				{
					foundedProblemLength = maxBranchIndoorPipeLengthForStrongCap;
					result = true;
				}
			}
			else
			{
				float foundedProblemLengh = this.GetLongestBranchToIndoorPipe();
				if (foundedProblemLengh > branchIndoorPipeLength)
				{
					result = true;
				}
				foundedProblemLength = foundedProblemLengh;
			}

			probableProblemLength = foundedProblemLength;
			return result;
		}

		private float getLongestToIDUFrom(TPipe currentPipe)
		{
			// Indoors add nothing beyond the pipe they sit on; only branch and solenoid children
			// extend the path. For example, a 3 m pipe feeding a branch with child pipes of 5 and
			// 8 gives 11.
			float longestIDUPipe = 0;

			// first Branches
			for (int loopIndex = 0; loopIndex < this.Branches.Count; loopIndex++)
			{
				TBranchImageLocation tmpBranch = (TBranchImageLocation)this.Branches[loopIndex];
				if (tmpBranch.parentObject == currentPipe)
				{
					for (int pipeLoopIndex = 0; pipeLoopIndex < this.Pipes.Count; pipeLoopIndex++)
					{
						TPipe tmpPipe = (TPipe)this.Pipes[pipeLoopIndex];
						if (tmpPipe.parentObject == tmpBranch)
						{
							float tempLong = getLongestToIDUFrom(tmpPipe);
							if (tempLong > longestIDUPipe)
							{
								longestIDUPipe = tempLong;
							}
						}
					}
				}
			}

			for (int loopIndex = 0; loopIndex < this.DrawingObjects.Count; loopIndex++)
			{
				if (!(this.DrawingObjects[loopIndex] is TIndoor))
				{
					if (this.DrawingObjects[loopIndex] is TSolenoid)
					{
						TSolenoid tmpSolenoid = (TSolenoid)this.DrawingObjects[loopIndex];
						if (tmpSolenoid.parentObject == currentPipe)
						{
							for (int pipeLoopIndex = 0; pipeLoopIndex < this.Pipes.Count; pipeLoopIndex++)
							{
								TPipe tmpPipe = (TPipe)this.Pipes[pipeLoopIndex];
								if (tmpPipe.parentObject == tmpSolenoid)
								{
									float tmpLong = getLongestToIDUFrom(tmpPipe);
									if (tmpLong > longestIDUPipe)
									{
										longestIDUPipe = tmpLong;
									}
								}
							}
						}
					}
				}
			}

			// The result is this pipe's length plus the longest child path, walking both branches
			// and solenoids.
			return longestIDUPipe + currentPipe.pipeLength;
		}

		private float getShortestToIDUFrom(TPipe currentPipe)
		{
			// Mirror of getLongestToIDUFrom that takes the minimum. A pipe with no branch or
			// solenoid children returns just its own length. In the same example it gives 8.
			float shortestIDUPipe = 0;
			bool IShortIDUPipeIsSet = false;

			// first Branches
			for (int loopIndex = 0; loopIndex < this.Branches.Count; loopIndex++)
			{
				TBranchImageLocation tmpBranch = (TBranchImageLocation)this.Branches[loopIndex];
				if (tmpBranch.parentObject == currentPipe)
				{
					for (int pipeLoopIndex = 0; pipeLoopIndex < this.Pipes.Count; pipeLoopIndex++)
					{
						TPipe tmpPipe = (TPipe)this.Pipes[pipeLoopIndex];
						if (tmpPipe.parentObject == tmpBranch)
						{
							float tmpLong = getShortestToIDUFrom(tmpPipe);
							if (IShortIDUPipeIsSet)
							{
								if (tmpLong < shortestIDUPipe)
								{
									shortestIDUPipe = tmpLong;
								}
							}
							else
							{
								shortestIDUPipe = tmpLong;
								IShortIDUPipeIsSet = true;
							}
						}
					}
				}
			}

			for (int loopIndex = 0; loopIndex < this.DrawingObjects.Count; loopIndex++)
			{
				if (!(this.DrawingObjects[loopIndex] is TIndoor))
				{
					if (this.DrawingObjects[loopIndex] is TSolenoid)
					{
						TSolenoid tmpSolenoid = (TSolenoid)this.DrawingObjects[loopIndex];
						if (tmpSolenoid.parentObject == currentPipe)
						{

							for (int pipeLoopIndex = 0; pipeLoopIndex < this.Pipes.Count; pipeLoopIndex++)
							{
								TPipe tmpPipe = (TPipe)this.Pipes[pipeLoopIndex];
								if (tmpPipe.parentObject == tmpSolenoid)
								{
									float tmpLong = getShortestToIDUFrom(tmpPipe);
									if (IShortIDUPipeIsSet)
									{
										if (tmpLong < shortestIDUPipe)
										{
											shortestIDUPipe = tmpLong;
										}
									}
									else
									{
										shortestIDUPipe = tmpLong;
										IShortIDUPipeIsSet = true;
									}
								}
							}
						}
					}
				}
			}

			return shortestIDUPipe + currentPipe.pipeLength;
		}

		internal float getDifferenceLongestShortestIDUToFirstBranch(out float longestFrom1stBranch, out float shortestFrom1stBranch)
		{
			// Finds the first main pipe and follows it to the first branch point. For that
			// branch's child pipes it returns the longest minus the shortest path to an indoor and
			// also hands both back. All three stay 0 when there is no main pipe.
			float tmpLongestBranch = 0;
			float tmpShortestBranch = 0;
			float tmpDifferenceLongestShortest = 0;

			for (int loopIndex = 0; loopIndex < this.Pipes.Count; loopIndex++)
			{
				TPipe tmpPipe = (TPipe)this.Pipes[loopIndex];
				if (tmpPipe.mainPipe)
				{
					// Only the first main pipe is examined. The break exits even when no branch
					// follows it.
					TPipe tmpTargetPipe = this.FindPipeUntilFirstBranch(tmpPipe);
					for (int branchIndex = 0; branchIndex < this.Branches.Count; branchIndex++)
					{
						TBranchImageLocation tmpBranch = (TBranchImageLocation)this.Branches[branchIndex];
						if (tmpBranch.parentObject == tmpTargetPipe)
						{
							bool longestBranchIsSet = false;
							bool shortestBranchIsSet = false;

							for (int pipeLoopIndex = 0; pipeLoopIndex < this.Pipes.Count; pipeLoopIndex++)
							{
								TPipe tmpPipeToIDU = (TPipe)this.Pipes[pipeLoopIndex];
								if (tmpPipeToIDU.parentObject == tmpBranch)
								{
									float longestToIDU = this.getLongestToIDUFrom(tmpPipeToIDU);
									float shortestToIDU = this.getShortestToIDUFrom(tmpPipeToIDU);

									if (shortestBranchIsSet)
									{
										if (shortestToIDU < tmpShortestBranch)
										{
											tmpShortestBranch = shortestToIDU;
										}
									}
									else
									{
										tmpShortestBranch = shortestToIDU;
										shortestBranchIsSet = true;
									}

									if (longestBranchIsSet)
									{
										if (longestToIDU > tmpLongestBranch)
										{
											tmpLongestBranch = longestToIDU;
										}
									}
									else
									{
										tmpLongestBranch = longestToIDU;
										longestBranchIsSet = true;
									}
								}
							}
							tmpDifferenceLongestShortest = tmpLongestBranch - tmpShortestBranch;
							break;
						}
					}
					break;
				}

			}
			longestFrom1stBranch = tmpLongestBranch;
			shortestFrom1stBranch = tmpShortestBranch;
			return tmpDifferenceLongestShortest;
		}

		/// <summary>
		/// Whether the pipe lies on the way from the item up to the outdoor; pPipeLength is then the
		/// length of the pipes between them.
		/// </summary>
		public bool IsPathFromItemToPipeExist(TImageObject pItem, TPipe pPipe, ref float pPipeLength)
		{
			// pPipeLength sums the pipes passed before reaching pPipe, excluding pPipe itself, and
			// on false it holds the whole path walked. For example, an item on pipe A of 4, with A
			// under pipe B of 6 and B as the target, gives true and 4.
			pPipeLength = 0;
			TPipe tmpPipe = ParentPipeOf(pItem);
			while (tmpPipe != null)
			{
				if (tmpPipe == pPipe)
				{
					return true;
				}
				pPipeLength += tmpPipe.pipeLength;
				tmpPipe = ParentPipeOf(tmpPipe.parentObject);
			}
			return false;
		}

		/// <summary>
		/// A branch keeps its pipe in its own parentObject, hiding the one of TImageObject.
		/// </summary>
		private static TPipe ParentPipeOf(object pItem)
		{
			if (pItem is TBranchImageLocation)
			{
				return ((TBranchImageLocation)pItem).parentObject as TPipe;
			}
			// Any other image object yields its own parentObject, and a non-image object ends the
			// walk with null.
			return pItem is TImageObject ? ((TImageObject)pItem).parentObject : null;
		}

		/// <summary>
		/// forwarding the input Pipe until if finds when to stop
		/// </summary>
		/// <param name="inputPipe">The input pipe.</param>
		/// <returns>pipe where the forward search has stopped</returns>
		private TPipe FindPipeUntilFirstBranch(TPipe inputPipe)
		{
			// Follows chains of single children, for example through a solenoid, until it reaches
			// a pipe with a branch, indoor or outdoor child. It returns null at a dead end.
			TPipe foundPipe = null;
			IEnumerable<TImageObject> pipeChilds = SystemObjectHelper.Childs(inputPipe, this);
			if (pipeChilds.Any(pipeChild => pipeChild is TBranchImageLocation || pipeChild is TIndoor || pipeChild is TOutdoor))
			{
				foundPipe = inputPipe;
			}
			else
			{
				TImageObject currentChild = pipeChilds.SingleOrDefault();
				if (currentChild != null)
				{
					TPipe continueSearch = SystemObjectHelper.Childs(currentChild, this).FirstOrDefault();
					if (continueSearch != null)
					{
						foundPipe = FindPipeUntilFirstBranch(continueSearch);
					}
				}
			}

			return foundPipe;
		}

		internal float getLowestOU()
		{
			// With no outdoor units this stays MaxValue, so the above-unit checks find nothing.
			float tmpLoweset = float.MaxValue;
			for (int loopIndex = 0; loopIndex < this.OutdoorUnits.Count; loopIndex++)
			{
				TOutdoor tmpOutdoor = (TOutdoor)this.OutdoorUnits[loopIndex];
				if (tmpOutdoor.elevation < tmpLoweset)
				{
					tmpLoweset = tmpOutdoor.elevation;
				}
			}

			return tmpLoweset;
		}

		internal float getHighestOU()
		{
			// With no outdoor units this stays MinValue, so the below-unit checks find nothing.
			float tmpHighest = float.MinValue;
			for (int loopIndex = 0; loopIndex < this.OutdoorUnits.Count; loopIndex++)
			{
				TOutdoor tmpOutdoor = (TOutdoor)this.OutdoorUnits[loopIndex];
				if (tmpOutdoor.elevation > tmpHighest)
				{
					tmpHighest = tmpOutdoor.elevation;
				}
			}

			return tmpHighest;
		}

		/// <summary>
		/// Determines whether [is main pipe before extesion correct].
		/// The Pipe size of the MainPipe after the extension - should not be the same as main pipe size before or any other size between them excluding the interval borders.
		/// </summary>
		/// <returns>
		/// 	<c>true</c> when the output value is valid for the rule described above, or there is no one of the MainPipe.
		/// </returns>
		internal bool IsMainPipeBeforeExtesionCorrect()
		{
			// True unless both main pipes exist, their size IDs differ, and the two IDs are out of
			// neighbour order in the table of sizes allowed for this division's main pipe under
			// the EU pipe-size setting.
			bool mainPipeBeforeExtesionIsCorrect = true;
			if (this.IsHasExtension())
			{
				TPipe mainPipe_beforeExtension = null;
				TPipe mainPipe_afterExtension = null;
				if (this.SystemBeforeExtension != null)
				{
					mainPipe_beforeExtension = this.SystemBeforeExtension.FindMainPipe();
					mainPipe_afterExtension = this.FindMainPipe();
				}

				if (mainPipe_afterExtension != null && mainPipe_beforeExtension != null && mainPipe_beforeExtension.pipeSizeID != mainPipe_afterExtension.pipeSizeID)
				{
					int outdoorDivisionNum = TSApplication.Instance.TALVATOData.getOutdoorDivisionPipeTableNumMain(this);
					List<int> appropriateCollectionOfPipeSizesForMainPipe = TSystem.GetListOfPipeSizeIDsForAllowedForMainPipe(outdoorDivisionNum, TIndicationSettings.EU_Pipe_Sizes);
					mainPipeBeforeExtesionIsCorrect = IsMainPipesAreNeighboursInCollection(appropriateCollectionOfPipeSizesForMainPipe, mainPipe_beforeExtension, mainPipe_afterExtension);
				}
			}
			return mainPipeBeforeExtesionIsCorrect;
		}

		private static List<int> GetListOfPipeSizeIDsForAllowedForMainPipe(int incomeTableNum, bool EUPipeSizes)
		{
			List<int> allowedPipeSizeIDsForMainPipe = new List<int>();
			// Sorting changes the shared catalog list in place, and it gives the index order that
			// the neighbour check relies on.
			TSApplication.Instance.TALVATOData.pipeSizesBranchToBranch.Sort();

			ArrayList tmpPipes = TSApplication.Instance.TALVATOData.pipeSizesBranchToBranch;
			TSPipeSizeBranchToBranch tmpPs;

			// Duplicates are skipped, so the order is the first appearance of each size ID in the
			// sorted table. For example, matching rows with IDs 3, 3, 5 and 7 give [3, 5, 7].
			foreach (object obj in tmpPipes)
			{
				tmpPs = obj as TSPipeSizeBranchToBranch;
				if (!object.ReferenceEquals(tmpPs, null) && !allowedPipeSizeIDsForMainPipe.Contains(tmpPs.pipeSizeID) && tmpPs.tableNum == incomeTableNum && tmpPs.EU == EUPipeSizes)
				{
					allowedPipeSizeIDsForMainPipe.Add(tmpPs.pipeSizeID);
				}
			}
			return allowedPipeSizeIDsForMainPipe;
		}

		private static bool IsMainPipesAreNeighboursInCollection(List<int> appropriateCollectionOfPipeSizesForMainPipe, TPipe mainPipeForBeforeExtension, TPipe mainPipeForAfterExtension)
		{
			bool mainPipeBeforeExtesionIsCorrect = true;
			int indexOfPipeSizeIdThatWasUsedForMainPipe_beforeExtesion = appropriateCollectionOfPipeSizesForMainPipe.IndexOf(mainPipeForBeforeExtension.pipeSizeID);
			int indexOfPipeSizeIdThatWasUsedForMainPipe_afterExtesion = appropriateCollectionOfPipeSizesForMainPipe.IndexOf(mainPipeForAfterExtension.pipeSizeID);
			// For example, in [3, 5, 7] a before size of 5 with an after size of 7 gives 1 and
			// passes, while an after size of 3 gives -1 and fails.
			int difference = indexOfPipeSizeIdThatWasUsedForMainPipe_afterExtesion - indexOfPipeSizeIdThatWasUsedForMainPipe_beforeExtesion;
			// Sizes missing from the table are accepted. Otherwise the after-extension size may
			// equal the before size or be the next larger one.
			if (indexOfPipeSizeIdThatWasUsedForMainPipe_beforeExtesion != -1 && indexOfPipeSizeIdThatWasUsedForMainPipe_afterExtesion != -1)
			{
				if (difference < 0 || difference > 1)
				{
					mainPipeBeforeExtesionIsCorrect = false;
				}
			}
			return mainPipeBeforeExtesionIsCorrect;
		}

		public TPipe FindMainPipe()
		{
			// First pipe flagged mainPipe, or null. getLongestLengthInOUPiping and
			// getMainRiserLength do the same search inline.
			TPipe mainPipe = null;
			foreach (object pipeObj in this.Pipes)
			{
				if (pipeObj is TPipe)
				{
					TPipe forwardedPipe = (TPipe)pipeObj;
					if (forwardedPipe.mainPipe)
					{
						mainPipe = forwardedPipe;
						break;
					}
				}
			}
			return mainPipe;
		}

		internal List<TIndoor> getWorstCaseAboveOU(float upperLimit)
		{
			// Indoors higher than the lowest outdoor by strictly more than upperLimit. For
			// example, a limit of 30 with the lowest outdoor at 0 picks an indoor at 35 but not
			// one at 30.
			List<TIndoor> IndoorUnits = new List<TIndoor>();
			float lowerst = this.getLowestOU();
			for (int loopIndex = 0; loopIndex < this.DrawingObjects.Count; loopIndex++)
			{
				if (this.DrawingObjects[loopIndex] is TIndoor)
				{
					TIndoor tmpIndoor = (TIndoor)this.DrawingObjects[loopIndex];
					if (tmpIndoor.elevation > lowerst)
					{
						if ((tmpIndoor.elevation - lowerst > upperLimit))
						{
							IndoorUnits.Add(tmpIndoor);
						}
					}
				}
			}
			return IndoorUnits;
		}

		internal List<TIndoor> getWorstCaseBelowOU(float lowerLimit)
		{
			// Indoors lower than the highest outdoor by strictly more than lowerLimit, the mirror
			// of the method above.
			List<TIndoor> IndoorUnits = new List<TIndoor>();
			float highest = this.getHighestOU();
			for (int loopIndex = 0; loopIndex < this.DrawingObjects.Count; loopIndex++)
			{
				if (this.DrawingObjects[loopIndex] is TIndoor)
				{
					TIndoor tmpIndoor = (TIndoor)this.DrawingObjects[loopIndex];
					if (tmpIndoor.elevation < highest)
					{
						if ((highest - tmpIndoor.elevation > lowerLimit))
						{
							IndoorUnits.Add(tmpIndoor);
						}
					}
				}
			}

			return IndoorUnits;
		}

		public float getWorstCaseAboveOU()
		{
			// Largest rise of any indoor above the lowest outdoor, or 0 if none is above. For
			// example, outdoors at 0 and 2 and indoors at 5 and 9 give 9.
			float maxDistance = 0.0f;
			float lowerst = this.getLowestOU();
			for (int loopIndex = 0; loopIndex < this.DrawingObjects.Count; loopIndex++)
			{
				if (this.DrawingObjects[loopIndex] is TIndoor)
				{
					TIndoor tmpIndoor = (TIndoor)this.DrawingObjects[loopIndex];
					if (tmpIndoor.elevation > lowerst)
					{
						float tmpDistance = tmpIndoor.elevation - lowerst;
						if (tmpDistance > maxDistance)
						{
							maxDistance = tmpDistance;
						}
					}
				}
			}
			return maxDistance;
		}

		public float getWorstCaseBelowOU()
		{
			// Largest drop of any indoor below the highest outdoor. In the same example the result
			// is 0.
			float maxDistance = 0f;
			float highest = this.getHighestOU();
			for (int loopIndex = 0; loopIndex < this.DrawingObjects.Count; loopIndex++)
			{
				if (this.DrawingObjects[loopIndex] is TIndoor)
				{
					TIndoor tmpIndoor = (TIndoor)this.DrawingObjects[loopIndex];
					if (tmpIndoor.elevation < highest)
					{
						float tmpDistance = highest - tmpIndoor.elevation;
						if (tmpDistance > maxDistance)
						{
							maxDistance = tmpDistance;
						}
					}
				}
			}
			return maxDistance;
		}

		internal float getMaxOUHeightDiff()
		{
			// Spread between the highest and lowest outdoor elevations. For example, 0, 2 and -1
			// give 3.
			if (this.OutdoorUnits.Count == 0)
			{
				return 0;
			}

			float tmpOUlo = ((TOutdoor)this.OutdoorUnits[0]).elevation;
			float tmpOUhi = ((TOutdoor)this.OutdoorUnits[0]).elevation;

			foreach (TOutdoor tmpOU in this.OutdoorUnits)
			{
				if (tmpOU.elevation < tmpOUlo)
				{
					tmpOUlo = tmpOU.elevation;
				}
				if (tmpOU.elevation > tmpOUhi)
				{
					tmpOUhi = tmpOU.elevation;
				}
			}

			return tmpOUhi - tmpOUlo;
		}

		public float getMaxIDUHeightDiff()
		{
			// The first indoor seeds both extremes through the two flags. With no indoors the
			// result is 0.
			bool firstIFlag = false, firstOFlag = false;
			float tmpIDUlo = 0, tmpIDUhi = 0;

			for (int loopIndex = 0; loopIndex < this.DrawingObjects.Count; loopIndex++)
			{
				if (this.DrawingObjects[loopIndex] is TIndoor)
				{
					TIndoor tmpIndoor = (TIndoor)this.DrawingObjects[loopIndex];
					if (firstIFlag)
					{
						if (tmpIndoor.elevation < tmpIDUlo)
						{
							tmpIDUlo = tmpIndoor.elevation;
						}
					}
					else
					{
						firstIFlag = true;
						tmpIDUlo = tmpIndoor.elevation;
					}

					if (firstOFlag)
					{
						if (tmpIndoor.elevation > tmpIDUhi)
						{
							tmpIDUhi = tmpIndoor.elevation;
						}
					}
					else
					{
						firstOFlag = true;
						tmpIDUhi = tmpIndoor.elevation;
					}
				}
			}

			return tmpIDUhi - tmpIDUlo;
		}

		public float GetTotalPiping()
		{
			// Sums branch pipe lengths, the PipeLength of every drawing object, and that of
			// outdoors with a parent pipe. Segments are not summed here, and every drawing object
			// must cast to TImageObject.
			float pipingTotal = 0.0f;

			for (int loopIndex = 0; loopIndex < this.Branches.Count; loopIndex++)
			{
				TBranchImageLocation tmpBranch = (TBranchImageLocation)this.Branches[loopIndex];
				pipingTotal += tmpBranch.pipeLength;
			}

			for (int loopIndex = 0; loopIndex < this.DrawingObjects.Count; loopIndex++)
			{
				TImageObject tmpIndoor = (TImageObject)this.DrawingObjects[loopIndex];
				pipingTotal += tmpIndoor.PipeLength;
			}

			for (int loopIndex = 0; loopIndex < this.OutdoorUnits.Count; loopIndex++)
			{
				TImageObject tmpOutdoor = (TImageObject)this.OutdoorUnits[loopIndex];
				if (!object.ReferenceEquals(tmpOutdoor.parentObject, null))
				{
					pipingTotal += tmpOutdoor.PipeLength;
				}
			}

			return pipingTotal;
		}

		private float getLongestOURecursive(TPipe inPipe, TBranchImageLocation currentBranch)
		{
			// Searches sideways and upward from currentBranch, never back through inPipe. Each
			// other child pipe is followed to deeper branches and outdoors, and the search climbs
			// to the branch above when the parent pipe hangs on one, or stops at an outdoor. It
			// returns the longest summed length.
			float longest = 0f;
			for (int pipeIndex = 0; pipeIndex < this.Pipes.Count; pipeIndex++)
			{
				TPipe tmpPipe = (TPipe)this.Pipes[pipeIndex];
				if (tmpPipe != inPipe && tmpPipe.parentObject == currentBranch)
				{
					for (int branchIndex = 0; branchIndex < this.Branches.Count; branchIndex++)
					{
						TBranchImageLocation tmpBranch = (TBranchImageLocation)this.Branches[branchIndex];
						if (tmpBranch.parentObject == tmpPipe)
						{
							// For example, a child branch with pipeLength 2 whose other pipe
							// carries an outdoor of PipeLength 3 gives 5.
							float tmpLength = tmpBranch.pipeLength + getLongestOURecursive(tmpPipe, tmpBranch);
							if (tmpLength > longest)
							{
								longest = tmpLength;
							}
						}
					}

					for (int ouIndex = 0; ouIndex < this.OutdoorUnits.Count; ouIndex++)
					{
						TOutdoor tmpOutdoor = (TOutdoor)this.OutdoorUnits[ouIndex];
						if (tmpOutdoor.parentObject == tmpPipe && tmpOutdoor.PipeLength > longest)
						{
							longest = tmpOutdoor.PipeLength;
						}
					}
				}
			}

			if (currentBranch.parentObject != inPipe && currentBranch.parentObject is TPipe)
			{
				TPipe parentPipe = (TPipe)currentBranch.parentObject;
				if (parentPipe.parentObject is TBranchImageLocation)
				{
					float tmpLength = currentBranch.pipeLength + getLongestOURecursive(parentPipe, (TBranchImageLocation)parentPipe.parentObject);
					if (tmpLength > longest)
					{
						longest = tmpLength;
					}
				}
				else if (parentPipe.parentObject is TOutdoor)
				{
					float tmpLength = currentBranch.pipeLength;
					if (tmpLength > longest)
					{
						longest = tmpLength;
					}
				}
			}

			return longest;
		}

		public float getLongestLengthInOUPiping()
		{
			// The result is 0 when there is no main pipe or no branch feeds it.
			TPipe mainPipe = null;
			for (int pipeIndex = 0; pipeIndex < this.Pipes.Count; pipeIndex++)
			{
				TPipe tmpPipe = (TPipe)this.Pipes[pipeIndex];
				if (tmpPipe.mainPipe)
				{
					mainPipe = tmpPipe;
					break;
				}
			}

			float longest = 0f;
			if (mainPipe != null)
			{
				for (int branchIndex = 0; branchIndex < this.Branches.Count; branchIndex++)
				{
					TBranchImageLocation tmpBranch = (TBranchImageLocation)this.Branches[branchIndex];
					if (mainPipe.parentObject == tmpBranch)
					{
						// The longest outdoor path is taken from the branch that feeds the main
						// pipe, and the result is cached in longestOUPiping.
						longest = getLongestOURecursive(mainPipe, tmpBranch);
					}
				}
			}

			this.longestOUPiping = longest;
			return longest;
		}

		private float getMainRiserLengthRecursive(TPipe currentPipe)
		{
			float riserLength = 0f;
			// The walk goes down through riser pipes only, and one child is followed at each
			// level.
			if (currentPipe.mainRiser)
			{
				object childObject = null;
				// A branch child is preferred, and an indoor or solenoid is used only when no
				// branch hangs on the pipe.
				for (int branchIndex = 0; branchIndex < this.Branches.Count; branchIndex++)
				{
					TBranchImageLocation tmpBranch = (TBranchImageLocation)this.Branches[branchIndex];
					if (object.ReferenceEquals(tmpBranch.parentObject, currentPipe))
					{
						childObject = tmpBranch;
						break;
					}
				}

				if (childObject == null)
				{
					for (int loopIndex = 0; loopIndex < this.DrawingObjects.Count; loopIndex++)
					{
						TImageObject tmpObject = null;
						if (this.DrawingObjects[loopIndex] is TIndoor)
						{
							tmpObject = (TIndoor)this.DrawingObjects[loopIndex];
						}
						else if (this.DrawingObjects[loopIndex] is TSolenoid)
						{
							tmpObject = (TSolenoid)this.DrawingObjects[loopIndex];
						}

						if (tmpObject != null && object.ReferenceEquals(tmpObject.parentObject, currentPipe))
						{
							childObject = tmpObject;
							break;
						}
					}
				}

				if (childObject != null)
				{
					for (int pipeIndex = 0; pipeIndex < this.Pipes.Count; pipeIndex++)
					{
						TPipe tmpPipe = (TPipe)this.Pipes[pipeIndex];
						if (object.ReferenceEquals(tmpPipe.parentObject, childObject))
						{
							riserLength += getMainRiserLengthRecursive(tmpPipe);
						}
					}

					if (childObject is TBranchImageLocation)
					{
						riserLength += ((TBranchImageLocation)childObject).pipeLength;
					}
					else if (childObject is TSolenoid)
					{
						riserLength += ((TSolenoid)childObject).PipeLength;
					}
					else if (childObject is TIndoor)
					{
						riserLength += ((TIndoor)childObject).PipeLength;
					}
				}
			}
			return riserLength;
		}

		public float getMainRiserLength()
		{
			// With fsMulti set, every riser pipe's own length is summed. Otherwise the walk goes
			// down riser pipes from the first main pipe.
			float riserLength = 0f;
			if (this.fsMulti)
			{
				riserLength = getMainRiserLengthForFSM();
			}
			else
			{
				for (int pipeIndex = 0; pipeIndex < this.Pipes.Count; pipeIndex++)
				{
					TPipe tmpPipe = (TPipe)this.Pipes[pipeIndex];
					if (tmpPipe.mainPipe)
					{
						riserLength = getMainRiserLengthRecursive(tmpPipe);
						break;
					}
				}
			}
			return riserLength;
		}

		private float getMainRiserLengthForFSM()
		{
			float riserLength = 0f;
			foreach (object pipeObj in this.Pipes)
			{
				TPipe tmpPipe = pipeObj as TPipe;
				if (tmpPipe != null && tmpPipe.mainRiser)
				{
					riserLength += tmpPipe.pipeLength;
				}
			}
			return riserLength;
		}

		public float getMainRiserEquivalentLength()
		{
			// Real riser length times equivalentRatio, for example 50 × 1.2 = 60.
			return getMainRiserLength() * equivalentRatio;
		}

		public float getRealLengthToIDU(TIndoor indoor, bool includeMainPipe)
		{
			// The longest outdoor piping is always included. Call getLongestLengthInOUPiping
			// first, otherwise a stale value is used.
			float realLength = indoor.PipeLength + this.longestOUPiping;
			object currentObject = indoor;
			bool continueSearch = true;
			// Each pass finds the pipe above currentObject, then climbs to its branch if that
			// branch is not on the outdoor side, or else to its solenoid. The lengths added belong
			// to the branch or solenoid reached. For example, indoor 3, branches of 5 and 10, then
			// an outdoor-side branch, with longestOUPiping 20, give 38.
			while (continueSearch)
			{
				continueSearch = false;
				for (int pipeIndex = 0; pipeIndex < this.Pipes.Count; pipeIndex++)
				{
					TPipe tmpPipe = (TPipe)this.Pipes[pipeIndex];
					bool isParentPipe = false;
					if (currentObject is TIndoor)
					{
						isParentPipe = tmpPipe == ((TIndoor)currentObject).parentObject;
					}
					else if (currentObject is TBranchImageLocation)
					{
						isParentPipe = tmpPipe == ((TBranchImageLocation)currentObject).parentObject;
					}
					else if (currentObject is TSolenoid)
					{
						isParentPipe = tmpPipe == ((TSolenoid)currentObject).parentObject;
					}

					if (isParentPipe)
					{
						for (int branchIndex = 0; branchIndex < this.Branches.Count; branchIndex++)
						{
							TBranchImageLocation tmpBranch = (TBranchImageLocation)this.Branches[branchIndex];
							// Outdoor-side branches end the walk.
							if (tmpBranch == tmpPipe.parentObject && !tmpBranch.outdoor)
							{
								// When includeMainPipe is false, the walk stops at a branch fed by
								// the main pipe, so that segment and everything above it is left
								// out.
								if (!includeMainPipe && ((TPipe)tmpBranch.parentObject).mainPipe)
								{
									break;
								}
								realLength += tmpBranch.pipeLength;
								currentObject = tmpBranch;
								continueSearch = true;
								break;
							}
						}

						if (continueSearch)
						{
							break;
						}

						for (int loopIndex = 0; loopIndex < this.DrawingObjects.Count; loopIndex++)
						{
							if (this.DrawingObjects[loopIndex] is TSolenoid)
							{
								TSolenoid tmpSolenoid = (TSolenoid)this.DrawingObjects[loopIndex];
								if (tmpSolenoid == tmpPipe.parentObject)
								{
									if (!includeMainPipe && tmpPipe.mainPipe)
									{
										break;
									}
									realLength += tmpSolenoid.PipeLength;
									currentObject = tmpSolenoid;
									continueSearch = true;
									break;
								}
							}
						}
						// Only the first matching parent pipe is used in each pass.
						break;
					}
				}
			}
			return realLength;
		}

		internal float getDoubleTwinLevelLengthDifference(int level)
		{
			// For example, branches at the level with 4 and 6 and an indoor with 2 give 6 − 2 = 4.
			float shortest = float.MaxValue;
			float longest = 0f;
			for (int branchIndex = 0; branchIndex < this.Branches.Count; branchIndex++)
			{
				TBranchImageLocation tmpBranch = (TBranchImageLocation)this.Branches[branchIndex];
				if (tmpBranch.doubleTwinLevel == level)
				{
					if (tmpBranch.pipeLength < shortest)
					{
						shortest = tmpBranch.pipeLength;
					}
					if (tmpBranch.pipeLength > longest)
					{
						longest = tmpBranch.pipeLength;
					}
				}
			}

			for (int loopIndex = 0; loopIndex < this.DrawingObjects.Count; loopIndex++)
			{
				if (this.DrawingObjects[loopIndex] is TIndoor)
				{
					TIndoor tmpIndoor = (TIndoor)this.DrawingObjects[loopIndex];
					if (tmpIndoor.doubleTwinLevel == level)
					{
						if (tmpIndoor.PipeLength < shortest)
						{
							shortest = tmpIndoor.PipeLength;
						}
						if (tmpIndoor.PipeLength > longest)
						{
							longest = tmpIndoor.PipeLength;
						}
					}
				}
			}

			// When no item is at this level, the result is 0 − 0.
			return longest - (shortest == float.MaxValue ? 0f : shortest);
		}

		public float getL1RealLength(bool includeMainPipe)
		{
			// Longest real path to any indoor, or 0 when there are none. It adds longestOUPiping
			// to each path.
			float longest = 0f;
			for (int loopIndex = 0; loopIndex < this.DrawingObjects.Count; loopIndex++)
			{
				if (this.DrawingObjects[loopIndex] is TIndoor)
				{
					TIndoor tmpIndoor = (TIndoor)this.DrawingObjects[loopIndex];
					float tmpLength = getRealLengthToIDU(tmpIndoor, includeMainPipe);
					if (tmpLength > longest)
					{
						longest = tmpLength;
					}
				}
			}
			return longest;
		}

		public float getL1EquivalentLength(bool includeMainPipe)
		{
			// For example, 40 m real gives 48 with the default ratio of 1.2.
			return getL1RealLength(includeMainPipe) * equivalentRatio;
		}

		public float getEquivalentLengthToIDU(TIndoor indoor)
		{
			// Always includes the main pipe, unlike getL1EquivalentLength(false).
			return getRealLengthToIDU(indoor, true) * equivalentRatio;
		}

		internal float getEquivalentLengthToIDUIncludingCorrectionFactorForMini(TIndoor indoor, float correctionFactor)
		{
			float mainPipeLength = GetMainPipeLength();
			float realLengthWithoutMainPipe = getRealLengthToIDU(indoor, false);
			// Only the main pipe equivalent is scaled by the factor. For example, a 10 m main and
			// 20 m of other pipe with ratio 1.2 and factor 0.5 give 6 + 24 = 30.
			float equivalentLength = mainPipeLength * equivalentRatio * correctionFactor + realLengthWithoutMainPipe * equivalentRatio;
			return equivalentLength;
		}

		public bool linesAreSame(TPipeLine line1, TPipeLine line2)
		{
			// Formatting uses the current culture, and values that round alike match, so 10.04 and
			// 9.96 both compare as 10.0.
			bool same = false;
			// Coordinates are compared after rounding to one decimal place, in either direction.
			if (line1.PipeStart.X.ToString("0.0") == line2.PipeStart.X.ToString("0.0")
				&& line1.PipeStart.Y.ToString("0.0") == line2.PipeStart.Y.ToString("0.0")
				&& line1.PipeEnd.X.ToString("0.0") == line2.PipeEnd.X.ToString("0.0")
				&& line1.PipeEnd.Y.ToString("0.0") == line2.PipeEnd.Y.ToString("0.0"))
			{
				same = true;
			}
			else if (line1.PipeStart.X.ToString("0.0") == line2.PipeEnd.X.ToString("0.0")
				&& line1.PipeStart.Y.ToString("0.0") == line2.PipeEnd.Y.ToString("0.0")
				&& line1.PipeEnd.X.ToString("0.0") == line2.PipeStart.X.ToString("0.0")
				&& line1.PipeEnd.Y.ToString("0.0") == line2.PipeStart.Y.ToString("0.0"))
			{
				same = true;
			}
			return same;
		}

		public bool linesOverLapOrCross(TPipeLine line1, TPipeLine line2)
		{
			// Handles horizontal and vertical lines: collinear lines on the same Y or X that
			// overlap, or a perpendicular crossing strictly inside both. Lines that only touch at
			// their ends do not count, and a sloped line is treated as horizontal at its start Y.
			bool line1IsPoint = false;
			bool line2IsPoint = false;
			bool line1Vertical = false;
			bool line2Vertical = false;

			if (line1.PipeStart.X == line1.PipeEnd.X)
			{
				if (line1.PipeStart.Y == line1.PipeEnd.Y)
				{
					line1IsPoint = true;
				}
				else
				{
					line1Vertical = true;
				}
			}

			if (line2.PipeStart.X == line2.PipeEnd.X)
			{
				if (line2.PipeStart.Y == line2.PipeEnd.Y)
				{
					line2IsPoint = true;
				}
				else
				{
					line2Vertical = true;
				}
			}

			if (line1IsPoint)
			{
				// A point takes the orientation opposite to the other line, so it is tested as a
				// crossing.
				line1Vertical = !line2Vertical;
			}
			if (line2IsPoint)
			{
				line2Vertical = !line1Vertical;
			}

			// For example, 0–10 and 5–15 on the same Y overlap, but 0–10 and 10–20 do not.
			bool overlap = false;
			if (!line1Vertical && !line2Vertical)
			{
				if (line1.PipeStart.Y == line2.PipeStart.Y)
				{
					float min, max;
					if (line2.PipeStart.X < line2.PipeEnd.X)
					{
						min = line2.PipeStart.X;
						max = line2.PipeEnd.X;
					}
					else
					{
						min = line2.PipeEnd.X;
						max = line2.PipeStart.X;
					}
					// Strict comparisons mean that touching at end points does not count as an
					// overlap.
					if (line1.PipeStart.X > min && line1.PipeStart.X < max)
					{
						overlap = true;
					}
					else if (line1.PipeEnd.X > min && line1.PipeEnd.X < max)
					{
						overlap = true;
					}

					if (line1.PipeStart.X < line1.PipeEnd.X)
					{
						min = line1.PipeStart.X;
						max = line1.PipeEnd.X;
					}
					else
					{
						min = line1.PipeEnd.X;
						max = line1.PipeStart.X;
					}
					if (line2.PipeStart.X > min && line2.PipeStart.X < max)
					{
						overlap = true;
					}
					else if (line2.PipeEnd.X > min && line2.PipeEnd.X < max)
					{
						overlap = true;
					}
				}
			}
			else if (line1Vertical)
			{
				if (line2Vertical && line1.PipeStart.X == line2.PipeStart.X)
				{
					float min, max;
					if (line2.PipeStart.Y < line2.PipeEnd.Y)
					{
						min = line2.PipeStart.Y;
						max = line2.PipeEnd.Y;
					}
					else
					{
						min = line2.PipeEnd.Y;
						max = line2.PipeStart.Y;
					}
					if (line1.PipeStart.Y > min && line1.PipeStart.Y < max)
					{
						overlap = true;
					}
					else if (line1.PipeEnd.Y > min && line1.PipeEnd.Y < max)
					{
						overlap = true;
					}

					if (line1.PipeStart.Y < line1.PipeEnd.Y)
					{
						min = line1.PipeStart.Y;
						max = line1.PipeEnd.Y;
					}
					else
					{
						min = line1.PipeEnd.Y;
						max = line1.PipeStart.Y;
					}
					if (line2.PipeStart.Y > min && line2.PipeStart.Y < max)
					{
						overlap = true;
					}
					else if (line2.PipeEnd.Y > min && line2.PipeEnd.Y < max)
					{
						overlap = true;
					}
				}
			}

			if (!overlap)
			{
				if ((line1Vertical && !line2Vertical) || (!line1Vertical && line2Vertical))
				{
					TPipeLine verticalLine, horizontalLine;
					if (line1Vertical)
					{
						verticalLine = line1;
						horizontalLine = line2;
					}
					else
					{
						verticalLine = line2;
						horizontalLine = line1;
					}

					float minY, maxY;
					if (verticalLine.PipeStart.Y < verticalLine.PipeEnd.Y)
					{
						minY = verticalLine.PipeStart.Y;
						maxY = verticalLine.PipeEnd.Y;
					}
					else
					{
						minY = verticalLine.PipeEnd.Y;
						maxY = verticalLine.PipeStart.Y;
					}

					// A crossing needs the horizontal's Y strictly inside the vertical span and
					// the vertical's X strictly inside the horizontal span.
					if (minY < horizontalLine.PipeStart.Y && maxY > horizontalLine.PipeStart.Y)
					{
						float minX, maxX;
						if (horizontalLine.PipeStart.X < horizontalLine.PipeEnd.X)
						{
							minX = horizontalLine.PipeStart.X;
							maxX = horizontalLine.PipeEnd.X;
						}
						else
						{
							minX = horizontalLine.PipeEnd.X;
							maxX = horizontalLine.PipeStart.X;
						}
						if (verticalLine.PipeStart.X > minX && verticalLine.PipeStart.X < maxX)
						{
							overlap = true;
						}
					}
				}
			}

			return overlap;
		}

		public bool isPipe3Way(TPipe pipe)
		{
			// Only three-pipe systems have three-way pipes. The first rule that applies decides:
			// risers and pipes with no parent or an outdoor parent are three-way, a pipe right
			// after a solenoid is not, and one with a solenoid downstream is. After that the
			// downStreamOfSVK flag, an outdoor-side parent branch, or an outdoor hanging on the
			// pipe decides.
			if (this.threePipe)
			{
				if (pipe.mainRiser)
				{
					return true;
				}
				if (pipe.parentObject == null)
				{
					return true;
				}
				if (pipe.parentObject is TOutdoor)
				{
					return true;
				}
				if (pipe.parentObject is TSolenoid)
				{
					return false;
				}
				// Any pipe that has a solenoid downstream is three-way, and this is checked before
				// the flag for pipes already downstream of a solenoid.
				if (getDownstreamSVK(pipe) != null)
				{
					return true;
				}
				if (pipe.downStreamOfSVK)
				{
					return false;
				}
				if (pipe.parentObject is TBranchImageLocation)
				{
					TBranchImageLocation parentBranch = (TBranchImageLocation)pipe.parentObject;
					return parentBranch.outdoor;
				}

				bool connectedToOutdoor = false;
				for (int ouIndex = 0; ouIndex < this.OutdoorUnits.Count; ouIndex++)
				{
					TOutdoor tmpOutdoor = (TOutdoor)this.OutdoorUnits[ouIndex];
					if (tmpOutdoor.parentObject == pipe)
					{
						connectedToOutdoor = true;
						break;
					}
				}
				return connectedToOutdoor;
			}
			return false;
		}

		public TSolenoid getDownstreamSVK(TPipe currentPipe)
		{
			// Depth-first, with branch children searched before solenoids on the pipe itself, so a
			// deeper solenoid can be returned even when one sits directly on this pipe.
			for (int branchIndex = 0; branchIndex < this.Branches.Count; branchIndex++)
			{
				TBranchImageLocation tmpBranch = (TBranchImageLocation)this.Branches[branchIndex];
				if (tmpBranch.parentObject == currentPipe)
				{
					for (int pipeIndex = 0; pipeIndex < this.Pipes.Count; pipeIndex++)
					{
						TPipe tmpPipe = (TPipe)this.Pipes[pipeIndex];
						if (tmpPipe.parentObject == tmpBranch)
						{
							TSolenoid foundSolenoid = getDownstreamSVK(tmpPipe);
							if (foundSolenoid != null)
							{
								return foundSolenoid;
							}
						}
					}
					// Only the first branch hanging on the pipe is searched.
					break;
				}
			}

			for (int loopIndex = 0; loopIndex < this.DrawingObjects.Count; loopIndex++)
			{
				if (this.DrawingObjects[loopIndex] is TSolenoid)
				{
					TSolenoid tmpSolenoid = (TSolenoid)this.DrawingObjects[loopIndex];
					if (tmpSolenoid.parentObject == currentPipe)
					{
						return tmpSolenoid;
					}
				}
			}
			return null;
		}

		#endregion

		/// <summary>
		/// Tags the entries that GetControllerById builds; the wired types use Controller.
		/// </summary>
		public enum RemoteControllerTypes
		{
			Controller = 0,
			Receiver = 1,
		}

		/// <summary>
		/// One controller line: quantity, model, translated type label and entry kind. It is a
		/// value type, so copies in lists are independent.
		/// </summary>
		public struct TRemoteGroup
		{
			public int qty;
			public string model;
			public string type;
			public RemoteControllerTypes Type;
		}
	}
}
