/*
 * Holds one indoor unit of a design: its catalogue data object, capacities, controller choices,
 * fan speed and AHU-specific values. Most capacity and electrical properties branch on the
 * catalogue group type. Air handling units and water heat exchangers report values stored on the
 * unit, while other units read the catalogue entry. Those properties dereference IndoorDataObject
 * and its division and group without a check, so the data object must be assigned before they are
 * read. Model, getInFan, getAirflow and the two Is...Model checks instead tolerate a missing
 * entry. Comparison and equality depend on unitNumber alone.
 */
using System;
using Vrf;
using Vrf.Core;
using LanriDor;
using System.Collections.Generic;
using System.Linq;
using System.Globalization;

namespace LanriDor
{
	/// <summary>
	/// Indoor
	/// </summary>
	public sealed class TIndoor : TImageObject, ICloneable, IComparable, IEquatable<TIndoor>
	{
	    public bool RAP_Valve;
	    public float correctedCooling;
	    public float correctedSensible;
	    public float correctedHeating;
	    public float distributedCooling;
	    public float distributedSensible;
	    public float distributedHeating;
	    public float requiredCooling;
	    public float requiredSensible;
	    public float requiredHeating;
        
        public TDesignConditions DesignConditions { get; set; }
       
	    public TRoom roomInfo;

	    /// <summary>
	    /// Created once in the constructor; clones keep a reference to the same instance.
	    /// </summary>
	    public readonly TCorrectionFactorInfo correctionFactorInfo;
       
        private int _bigDR;

        internal double AhuRunningCurrent { get; set; }
        internal double AhuInputPower { get; set; }
        internal double AhuFusedIsolator { get; set; }
        public AirOutletTemperature AirOutletTemperature { get; set; }
        public InstallationCondition AirCurtainInstallationCondition { get; set; }
        public List<AirCurtainNominalCapacity> AirCurtainNominalCapacities { get; set; }
        public List<AirCurtainInstallationCondition> AirCurtainInstallationConditions { get; set; }

        /// <summary>
        /// Air handling units use the stored AhuNominalCooling and water heat exchangers use
        /// WheNominalCooling. Every other group, air curtains included, uses the catalogue's
        /// nominalCooling50High. ExternalExpansionValve reads this value to choose its size.
        /// </summary>
        public double NominalCooling
        {
            get
            {
                double nominalCapacity;
                
                switch(IndoorDataObject.division.group.GroupType)
                {
                    case IndoorGroupType.AirHandlingUnits:
                        nominalCapacity = AhuNominalCooling;
                        break;
                    case IndoorGroupType.WaterHeatExchangers:
                        nominalCapacity = WheNominalCooling;
                        break;
                    default:
                        nominalCapacity = IndoorDataObject.nominalCooling50High;
                        break;
                }
                
                return nominalCapacity;
            }
        }

        /// <summary>
        /// Same split as NominalCooling, except that air curtains take their heating from the
        /// capacity list entry that matches the chosen outlet temperature.
        /// </summary>
        internal double NominalHeating
        {
            get
            {
                double nominalCapacity;
            
                switch(IndoorDataObject.division.group.GroupType)
                {
                    case IndoorGroupType.AirHandlingUnits:
                        nominalCapacity = AhuNominalHeating;
                        break;
                    case IndoorGroupType.WaterHeatExchangers:
                        nominalCapacity = WheNominalHeating;
                        break;
                    case IndoorGroupType.AirCurtain:
                        nominalCapacity = GetNominalHeatingCapacityForAirCurtain();
                        break;
                    default:
                        nominalCapacity = IndoorDataObject.nominalHeating50High;
                        break;
                }
                
                return nominalCapacity;
            }
        }
        
        /// <summary>
        /// AHUs report the stored double narrowed to float; other units take the catalogue current
        /// for the configured single-phase voltage.
        /// </summary>
        public float RunningCurrent
        {
            get
            {
                var amperesValue = 0f;
                
                switch(IndoorDataObject.division.group.GroupType)
                {
                    case IndoorGroupType.AirHandlingUnits:
                        amperesValue = Convert.ToSingle(AhuRunningCurrent);
                        break;
                    default:
                        amperesValue = RunningCurrentAccordingTosinglePhase;
                        break;
                }
                
                return amperesValue;
            }
        }
        
        /// <summary>
        /// Mirrors RunningCurrent: the stored AHU value, otherwise the catalogue input power for
        /// the configured single-phase voltage.
        /// </summary>
        public float InputPower
        {
            get
            {
                var amperesValue = 0f;
                
                switch(IndoorDataObject.division.group.GroupType)
                {
                    case IndoorGroupType.AirHandlingUnits:
                        amperesValue = Convert.ToSingle(AhuInputPower);
                        break;
                    default:
                        amperesValue = InputPowerAccordingTosinglePhase;
                        break;
                }
                
                return amperesValue;
            }
        }
        
        /// <summary>
        /// For AHUs the stored rating is formatted with up to two decimals in the current culture,
        /// so in an English culture 16 becomes "16 A" and 16.5 becomes "16.5 A". Other units return
        /// the catalogue fuse text unchanged.
        /// </summary>
        public string FusedIsolator
        {
            get
            {
                var fusedIsolator = string.Empty;
                
                switch(IndoorDataObject.division.group.GroupType)
                {
                    case IndoorGroupType.AirHandlingUnits:
                        fusedIsolator = string.Format(CultureInfo.CurrentCulture, "{0:0.##} A", AhuFusedIsolator);
                        break;
                    default:
                        fusedIsolator = IndoorDataObject.fuse;
                        break;
                }
                
                return fusedIsolator;
            }
        }
        
        public bool IsAhu
        {
            get
            {
                return IndoorDataObject.division.group.GroupType == IndoorGroupType.AirHandlingUnits;
            }
        }
        
        public bool IsWhe
        {
            get
            {
                return IndoorDataObject.division.group.GroupType == IndoorGroupType.WaterHeatExchangers;
            }
        }
        
        public bool IsHydrokit
        {
            get { return IndoorDataObject.IsHydrokit; }
        }

        public bool IsAirCurtain
        {
            get
            {
                return IndoorDataObject.division.group.GroupType == IndoorGroupType.AirCurtain;
            }
        }

        public int FanSpeed { get; set; }
	    
	    public int mainController = 0;
		public int subController = 0;
		/// <summary>
		/// Catalogue ids of the chosen controller models; 0 while none is chosen.
		/// </summary>
		public int mainControllerModel;
		public int subControllerModel;
		public int RemoteSensorModel;
		/// <summary>
		/// True when the unit keeps the obsolete wireless controller models.
		/// </summary>
		public bool UseOldWirelessControllers;

		public int unitNumber;
		// These refer to 'Remote sensor', not 'Remote display'
		public bool T10;
		public bool Remote_Sensor;
		/// <summary>
		/// Alias over the Remote_Sensor field; both names read and write the same value.
		/// </summary>
		public bool RemoteSensor { get { return Remote_Sensor; } set { Remote_Sensor = value; } }
		/// <summary>
		/// Looked up through RCUtils from RemoteSensorModel on every read, so it follows changes to
		/// that id.
		/// </summary>
		public string RemoteSensorModelAbbreviation { get { return RCUtils.GetRemoteSensorModelNameById(RemoteSensorModel); } }

		/// <summary>
		/// Delegates to RCUtils with this unit, and isMain selects the main or sub controller.
		/// </summary>
		public string GetRCModelNameConsideringUseOldWirelessControllers(bool isMain)
		{
			return RCUtils.GetRCModelNameConsideringUseOldWirelessControllers(this, isMain);
		}

		/// <summary>
		/// Returns false when no catalogue object is assigned, rather than throwing like the
		/// group-based properties.
		/// </summary>
		public bool IsModelDivisionWithOldController
		{
			get { return IndoorDataObject != null && IndoorDataObject.division.oldController; }
		}

		public bool IsAggregativeModel
		{
			get { return IndoorDataObject != null && IndoorDataObject.IsAggregative; }
		}
		public bool scheduleTimer;
		public bool InterfaceAdaptorForFSM;
        public TSOIndoor IndoorDataObject { get; set; }
		/// <summary>
		/// The panel fitted to the unit, one of its catalogue panel set; null for none.
		/// </summary>
		public TSIndoorPanel Panel;
		
		/// <summary>
		/// Null until a catalogue object is assigned.
		/// </summary>
		public string Model {
			get
			{
				if( IndoorDataObject == null )
					return null;
				return IndoorDataObject.model;
			}
		}
		
		//variable to remember indoor unit.# in PropertiesConfiguration
		public int savedID = 0, savedGroupID = 0; // member variable used with piping model to remember which indoor where and select when required
		public bool offCoilTemperatureControl;	// for FSM, uses Indoor's Off-Coil Temperature.
		public float offCoilTemperature;		// for FSM, uses Indoor's Off-Coil Temperature.
		public int ZoneID;
		public int ZoneControllerID;
		public bool pipeAboveIndoor;
		public string UnitName;		// User's defined name for Indoor unit

		internal double InsideDiameter { get; set; }
        internal double DistanceBetweenTubeSheets { get; set; }
        internal double NumberOfPaths { get; set; }
        internal double NumberOfSteps { get; set; }
        internal double NumberOfRows { get; set; }
        internal int AirVolumeOfAhu { get; set; }
        
        /// <summary>
        /// Picks the catalogue column by TIndicationSettings.singlePhase. 220 and 230 have their
        /// own columns, and any other value, not only 240, falls to the 240 column.
        /// </summary>
        private float RunningCurrentAccordingTosinglePhase
        {
            get
            {
                var amperesValue = 0f;
                
                switch(TIndicationSettings.singlePhase)
                {
                    case 220:
                        amperesValue = IndoorDataObject.RunningAmps220;
                        break;
                    case 230:
                        amperesValue = IndoorDataObject.RunningAmps230;
                        break;
                    default:
                        amperesValue = IndoorDataObject.RunningAmps240;
                        break;
                }
                
                return amperesValue;
            }
        }

        /// <summary>
        /// Same voltage selection as RunningCurrentAccordingTosinglePhase, applied to the catalogue
        /// power input columns.
        /// </summary>
        private float InputPowerAccordingTosinglePhase
        {
            get
            {
                var amperesValue = 0f;
                
                switch(TIndicationSettings.singlePhase)
                {
                    case 220:
                        amperesValue = IndoorDataObject.PowerInput220;
                        break;
                    case 230:
                        amperesValue = IndoorDataObject.PowerInput230;
                        break;
                    default:
                        amperesValue = IndoorDataObject.PowerInput240;
                        break;
                }
                
                return amperesValue;
            }
        }
        
        internal double AhuNominalCooling { get; set; }
        internal double AhuNominalHeating { get; set; }
        internal double WheNominalCooling { get; set; }
        internal double WheNominalHeating { get; set; }
        internal double CoolingWaterOutletTemperature { get; set; }
        internal double HeatingWaterOutletTemperature { get; set; }
        public TWiringGroup group;
        internal bool UseFreshAir { get; set; }
        internal bool UseDefaultPowerParameters { get; set; }
        
        /// <summary>
        /// AHUs keep their own value in _bigDR; other units read the catalogue BigDR. The setter
        /// throws InvalidOperationException for non-AHU units. The group type, and so
        /// IndoorDataObject, must therefore be set before assigning.
        /// </summary>
        public int BigDR
        {
            get
            {
                if (IsAhu)
                {
                    return _bigDR;
                }
                   
                return IndoorDataObject.BigDR;
            }
            internal set
            {
                if (!IsAhu)
                {
                    throw new InvalidOperationException("BigDR can be set for AHU only");    
                }
                
                _bigDR = value;
            }
        }

        public bool HasRapValve { get; set; }
        public bool HasExpansionValve { get; set; }
        
        internal Vrf.Core.Legacy.AhuBeforeExtensionCapacities AhuBeforeExtensionCapacities
        {
            get
            {
                return _ahuBeforeExtensionCapacities;
            }
            set
            {
                _ahuBeforeExtensionCapacities = value;
            }
        }
        
        public ExternalExpansionValve ExpansionValve { get; set; }
        
        public List<TBranchGroup> AhuKitsInternalBranches
        {
            get
            {
                return _ahuKitsInternalBranches;
            }
            internal set
            {
                _ahuKitsInternalBranches = value;
            }
        }

        /// <summary>
        /// First throws InvalidOperationException when no entry matches the current
        /// AirOutletTemperature. The list must therefore hold an entry for each temperature that
        /// can be selected.
        /// </summary>
        private double GetNominalHeatingCapacityForAirCurtain()
        {
            return AirCurtainNominalCapacities.First(
                (c) => c.AirOutletTemperature == AirOutletTemperature).NominalCapacity;
        }

	    /// <summary>
	    /// Starts at high fan speed and gives each unit its own correction info and timer schedule.
	    /// The AHU capacity and internal branch fields get fresh objects from their initializers.
	    /// </summary>
	    public TIndoor()
	    {
			 FanSpeed = TFanSpeed.High;
			 correctionFactorInfo = new TCorrectionFactorInfo();
			 timerSchedule = new TTimerSchedule();
	    }
	    
		/// <summary>
		/// Scales the catalogue high-speed fan value by speed: ultra high ×1.1, medium ×0.75, low
		/// ×0.5, and high or any other value ×1. With infanHI 40, medium gives 30 and low gives 20.
		/// Returns 0 when no catalogue object is set.
		/// </summary>
		public float getInFan()
		{
			if (IndoorDataObject == null)
				return 0;
			switch ( FanSpeed)
			{
				case TFanSpeed.UltraHigh:
					return IndoorDataObject.infanHI*1.1f;
				case TFanSpeed.Medium:
					return IndoorDataObject.infanHI*0.75f;
				case TFanSpeed.Low:
					return IndoorDataObject.infanHI*0.5f;
				default:
					return IndoorDataObject.infanHI;
			}
		}
		
		/// <summary>
		/// Unlike getInFan, each speed has its own catalogue airflow column instead of a scaled
		/// value. Speeds other than ultra high, medium and low use the high column.
		/// </summary>
		public float getAirflow()
		{
			if (IndoorDataObject == null) 
				return 0;
			switch (FanSpeed)
			{
				case TFanSpeed.UltraHigh:
					return IndoorDataObject.airflowUHI;
				case TFanSpeed.Medium:
					return IndoorDataObject.airflowMED;
				case TFanSpeed.Low:
					return IndoorDataObject.airflowLOW;
				default:
					return IndoorDataObject.airflowHI;

			}
		}


		public TTimerSchedule timerSchedule;
		
		#region ICloneable Members

		/// <summary>
		/// Starts from a memberwise copy, then replaces the AHU capacities, the internal branch
		/// list (cloning each branch) and, when present, the design conditions with copies, so
		/// edits to the clone do not reach the original. parentObject is cleared so the copy is
		/// detached from its pipe. Other references, such as roomInfo, correctionFactorInfo,
		/// timerSchedule, Panel, ExpansionValve and the air curtain lists, stay shared with the
		/// original.
		/// </summary>
		public object Clone()
		{
            var clonedIndoor = (TIndoor)MemberwiseClone();
            
            //Deep-copy of mutable reference-time members
		    clonedIndoor.AhuBeforeExtensionCapacities = clonedIndoor.AhuBeforeExtensionCapacities.Clone();
		    clonedIndoor.AhuKitsInternalBranches = _ahuKitsInternalBranches
                                                   .Select((internalBranch) => (TBranchGroup) internalBranch.Clone())
                                                   .ToList();
          clonedIndoor.parentObject = null;
		    if (!ReferenceEquals(DesignConditions, null))
		    {
                clonedIndoor.DesignConditions = DesignConditions.Clone();
            }

     
            return clonedIndoor;
		}

		#endregion

        #region IComparable Members

        /// <summary>
        /// Orders by unitNumber only. Any argument that is not a TIndoor, null included, throws
        /// ArgumentException.
        /// </summary>
        public int CompareTo(Object obj)
        {
            var indoor = obj as TIndoor;
            if (indoor != null)
                return unitNumber.CompareTo(indoor.unitNumber);
            else
                throw new ArgumentException(string.Format("Object type is not {0}", typeof(TIndoor)));
        }
        #endregion
		
		/// <summary>
		/// Sets specialisedWirelessMain only for the plain wireless type and a catalogue entry with
		/// a non-empty wirelessRemoteOverride. It never clears the flag, so an earlier true remains
		/// after a different controller is chosen.
		/// </summary>
		public void SpecifyIndoorUnitSpecificWirelessControler(int controllerTypeId)
		{
			if (controllerTypeId == TControllerTypes.wireless)
			{
				// hack for Dazzle/Black Surround
				if (IndoorDataObject != null)
				{
					if (!string.IsNullOrEmpty(IndoorDataObject.wirelessRemoteOverride))
					{
						specialisedWirelessMain = true;
                    }
                }
            }
        }
        
        /// <summary>
        /// Replaces DesignConditions with a new object on each call. Heating takes only the dry
        /// bulb, while cooling takes dry bulb, relative humidity and wet bulb as given, without
        /// deriving any one from the others.
        /// </summary>
        public void SetDesignConditions(float indoorCoolingDb, float indoorCoolingRh, float indoorCoolingWb,
                                        float indoorHeatingDb)
        {
            var coolingConditions = new TDesignConditionsCooling
            {
                indoorDryBulb = indoorCoolingDb, indoorRH = indoorCoolingRh, indoorWetBulb = indoorCoolingWb
            };
            var heatingConditions = new TDesignConditionsHeating 
            {
                indoorDryBulb = indoorHeatingDb 
            };
            
            DesignConditions = new TDesignConditions(coolingConditions, heatingConditions);
        }

        /// <summary>
        /// Two units are equal when their unitNumber matches, whatever their other fields hold;
        /// null is never equal.
        /// </summary>
        public bool Equals(TIndoor other)
        {
            return other != null && unitNumber.Equals(other.unitNumber);
        }
        
        /// <summary>
        /// Clone calls Clone on this object, so it must stay non-null.
        /// </summary>
        private Vrf.Core.Legacy.AhuBeforeExtensionCapacities _ahuBeforeExtensionCapacities = new Vrf.Core.Legacy.AhuBeforeExtensionCapacities();
        
        /// <summary>
        /// Clone maps this list item by item, so it must not be set to null through the internal
        /// setter.
        /// </summary>
        private List<TBranchGroup> _ahuKitsInternalBranches = new List<TBranchGroup>();
        
	}
}
