/*
 * Presents an indoor unit on the mounting plan. Most properties read and write the IndoorModel
 * directly and raise a change notice. The wire group and the room are held as view models, and
 * each is mirrored into the model when set. The RAP valve lists and the DXF image key come from
 * IndoorEquipment, so both drawings work them out the same way. Clone copies the model and the
 * unit's placement on the plan into a new view model.
 */
using System;
using System.Collections.Generic;
using LanriDor;
using Vrf.Core;

namespace Vrf.Presentation.ViewModels.Mounting
{
    /// <summary>
    /// An indoor unit on the mounting plan, with the room it serves and the group it is wired in.
    /// </summary>
    public sealed class IndoorViewModel : UnitViewModel, IIndoorViewModel
    {
        /// <summary>
        /// View-model side of the group; the setter keeps Model.WireGroup in step with it.
        /// </summary>
        private WireGroup _wireGroup;
        /// <summary>
        /// View-model side of the room; the setter keeps Model.RoomInfo in step with it.
        /// </summary>
        private RoomViewModel _room;
        /// <summary>
        /// Held only here, so it is neither written to the model nor copied by Clone.
        /// </summary>
        private double _insideVolumeOfHeatExchanger;

        /// <summary>
        /// All unit data lives in the given model; the view-model WireGroup and Room start as null
        /// whatever the model holds, until they are assigned.
        /// </summary>
        public IndoorViewModel(IndoorModel model)
            : base(model)
        {
        }

        /// <summary>
        /// Hides the base Model with the IndoorModel type; the cast holds because the only
        /// constructor takes an IndoorModel.
        /// </summary>
        public new IndoorModel Model
        {
            get { return (IndoorModel)base.Model; }
        }

        public override double Capacity
        {
            // The model's nominal cooling is what the plan treats as the unit's capacity.
            get { return Model.NominalCooling; }
        }

        public override Rectangle? InstallationSpace
        {
            // Null when the unit has no catalogue data; MaintenanceArea below does the same.
            get { return Model.Data != null ? Model.Data.InstallationSpace : null; }
        }

        public override Rectangle? MaintenanceArea
        {
            get { return Model.Data != null ? Model.Data.MaintenanceArea : null; }
        }

        public WireGroup WireGroup
        {
            get { return _wireGroup; }
            set
            {
                // The model's group follows the view model's; null takes the unit out of both.
                if (!ReferenceEquals(_wireGroup, value))
                {
                    _wireGroup = value;
                    Model.WireGroup = value == null ? null : value.Model;
                    NotifyPropertyChanged("WireGroup");
                    // HasGroup is announced after the model has been updated, so a listener that
                    // reads Model.HasGroup sees the new group.
                    NotifyPropertyChanged("HasGroup");
                }
            }
        }

        public RoomViewModel Room
        {
            get { return _room; }
            set
            {
                // This is a reference check: assigning the same room again raises nothing, while a
                // different room object with the same name still counts as a change.
                if (!ReferenceEquals(_room, value))
                {
                    _room = value;
                    // Null clears the model's room as well; otherwise the model holds the room
                    // view model's Model.
                    Model.RoomInfo = value == null ? null : value.Model;
                    NotifyPropertyChanged("Room");
                    // RoomName is derived from _room, so it is announced together with Room.
                    NotifyPropertyChanged("RoomName");
                }
            }
        }

        public string RoomName
        {
            // Empty rather than null when no room is set, so text bindings need no null check.
            get { return _room != null ? _room.RoomName : string.Empty; }
        }

        /// <summary>
        /// Entered by the user for AHU kits; the model keeps no value of its own for it.
        /// </summary>
        public double InsideVolumeOfHeatExchanger
        {
            get { return _insideVolumeOfHeatExchanger; }
            set
            {
                // Unlike Room and WireGroup there is no equality check, so every assignment raises
                // a change notice, even one of the same value.
                _insideVolumeOfHeatExchanger = value;
                NotifyPropertyChanged("InsideVolumeOfHeatExchanger");
            }
        }

        /// <summary>
        /// The catalogue has no hydro kit indoor units, so no unit is one.
        /// </summary>
        public bool IsHydrokit
        {
            get { return false; }
        }

        public IEnumerable<EquipmentInfo> GetRapValvesEquipmentItemsInfo()
        {
            // Lazy: IndoorEquipment.GetRapValves is an iterator, so the model is read when the
            // result is enumerated, not when this is called. An In2Direct valve gives one entry
            // with Quantity 2, an In2To3 valve with no RapsCount gives Quantity 0, and a unit
            // without a RAP valve gives an empty sequence.
            return IndoorEquipment.GetRapValves(Model);
        }

        public IEnumerable<EquipmentInfo> GetRapValveBranchesEquipmentItemsInfo()
        {
            // Also lazy. An In2Direct or In2To3 valve gives one branch entry, with Quantity 2 when
            // BranchesCount is unset; an In1 valve, or no valve at all, gives none.
            return IndoorEquipment.GetRapValveBranches(Model);
        }

        /// <summary>
        /// The text the drawings put beside the unit for its remote sensor: the sensor's catalogue
        /// model name (empty for an unknown sensor).
        /// </summary>
        public string RemoteSensorModelAbbreviation
        {
            // Recomputed on each read from RemoteSensorModel.
            get { return RCUtils.GetRemoteSensorModelNameById(RemoteSensorModel); }
        }

        public string GetDxfImageKey()
        {
            // Passes the panel currently set on the unit. For example, a unit with PanelSetId 0
            // gives its model name while Panel is null, and null once a panel is set; a unit with
            // a panel set gives null for a panel outside that set.
            return IndoorEquipment.GetDxfImageKey(Model, Panel);
        }

        /// <summary>
        /// A copy on a copied model, at the same place, turn, floor and height, in the same room.
        /// </summary>
        public IndoorViewModel Clone()
        {
            // Location, Floor and ElevationAboveFloor are taken from this view model. Room is the
            // same RoomViewModel object, and setting it also points the copied model's RoomInfo at
            // that room's model. The view-model WireGroup and InsideVolumeOfHeatExchanger are not
            // copied.
            var clone = new IndoorViewModel(Model.Clone())
            {
                Location = Location,
                Floor = Floor,
                ElevationAboveFloor = ElevationAboveFloor,
                Room = Room
            };
            clone.Rotate(Rotation);
            return clone;
        }

        object ICloneable.Clone()
        {
            // Gives the typed copy to callers that hold only ICloneable.
            return Clone();
        }

        #region Unit data, kept in the model

        /// <summary>
        /// Every setter in this region writes straight to the model and raises its notice without
        /// comparing values, so assigning an unchanged value still notifies.
        /// </summary>
        public TSOIndoor Data
        {
            get { return Model.Data; }
            // Also announces ModelName, so anything bound to the model name re-reads after the
            // catalogue data changes.
            set { Model.Data = value; NotifyPropertyChanged("Data"); NotifyPropertyChanged("ModelName"); }
        }

        public TTimerSchedule TimerSchedule
        {
            get { return Model.TimerSchedule; }
            // The schedule object is stored as given; changes made inside it later raise no notice
            // here.
            set { Model.TimerSchedule = value; NotifyPropertyChanged("TimerSchedule"); }
        }

        public int MainController
        {
            get { return Model.MainController; }
            set { Model.MainController = value; NotifyPropertyChanged("MainController"); }
        }

        public int MainControllerModel
        {
            get { return Model.MainControllerModel; }
            set { Model.MainControllerModel = value; NotifyPropertyChanged("MainControllerModel"); }
        }

        public int SubController
        {
            get { return Model.SubController; }
            set { Model.SubController = value; NotifyPropertyChanged("SubController"); }
        }

        public int SubControllerModel
        {
            get { return Model.SubControllerModel; }
            set { Model.SubControllerModel = value; NotifyPropertyChanged("SubControllerModel"); }
        }

        public int ZoneControllerId
        {
            get { return Model.ZoneControllerId; }
            set { Model.ZoneControllerId = value; NotifyPropertyChanged("ZoneControllerId"); }
        }

        public int FanSpeed
        {
            get { return Model.FanSpeed; }
            set { Model.FanSpeed = value; NotifyPropertyChanged("FanSpeed"); }
        }

        public int UnitNumber
        {
            get { return Model.UnitNumber; }
            set { Model.UnitNumber = value; NotifyPropertyChanged("UnitNumber"); }
        }

        public int ZoneId
        {
            get { return Model.ZoneId; }
            set { Model.ZoneId = value; NotifyPropertyChanged("ZoneId"); }
        }

        public int AirVolumeOfAhu
        {
            get { return Model.AirVolumeOfAhu; }
            set { Model.AirVolumeOfAhu = value; NotifyPropertyChanged("AirVolumeOfAhu"); }
        }

        public float DistributedSensible
        {
            get { return Model.DistributedSensible; }
            set { Model.DistributedSensible = value; NotifyPropertyChanged("DistributedSensible"); }
        }

        public float DistributedHeating
        {
            get { return Model.DistributedHeating; }
            set { Model.DistributedHeating = value; NotifyPropertyChanged("DistributedHeating"); }
        }

        public float DistributedCooling
        {
            get { return Model.DistributedCooling; }
            set { Model.DistributedCooling = value; NotifyPropertyChanged("DistributedCooling"); }
        }

        public float CorrectedSensible
        {
            get { return Model.CorrectedSensible; }
            set { Model.CorrectedSensible = value; NotifyPropertyChanged("CorrectedSensible"); }
        }

        public float CorrectedHeating
        {
            get { return Model.CorrectedHeating; }
            set { Model.CorrectedHeating = value; NotifyPropertyChanged("CorrectedHeating"); }
        }

        public float CorrectedCooling
        {
            get { return Model.CorrectedCooling; }
            set { Model.CorrectedCooling = value; NotifyPropertyChanged("CorrectedCooling"); }
        }

        public double OffCoilTemperature
        {
            get { return Model.OffCoilTemperature; }
            set { Model.OffCoilTemperature = value; NotifyPropertyChanged("OffCoilTemperature"); }
        }

        public double PipeLength
        {
            get { return Model.PipeLength; }
            set { Model.PipeLength = value; NotifyPropertyChanged("PipeLength"); }
        }

        public double InsideDiameter
        {
            get { return Model.InsideDiameter; }
            set { Model.InsideDiameter = value; NotifyPropertyChanged("InsideDiameter"); }
        }

        public double DistanceBetweenTubeSheets
        {
            get { return Model.DistanceBetweenTubeSheets; }
            set { Model.DistanceBetweenTubeSheets = value; NotifyPropertyChanged("DistanceBetweenTubeSheets"); }
        }

        public double NumberOfRows
        {
            get { return Model.NumberOfRows; }
            set { Model.NumberOfRows = value; NotifyPropertyChanged("NumberOfRows"); }
        }

        public double NumberOfSteps
        {
            get { return Model.NumberOfSteps; }
            set { Model.NumberOfSteps = value; NotifyPropertyChanged("NumberOfSteps"); }
        }

        public double NumberOfPaths
        {
            get { return Model.NumberOfPaths; }
            set { Model.NumberOfPaths = value; NotifyPropertyChanged("NumberOfPaths"); }
        }

        public double CoolingWaterOutletTemperature
        {
            get { return Model.CoolingWaterOutletTemperature; }
            set { Model.CoolingWaterOutletTemperature = value; NotifyPropertyChanged("CoolingWaterOutletTemperature"); }
        }

        public double HeatingWaterOutletTemperature
        {
            get { return Model.HeatingWaterOutletTemperature; }
            set { Model.HeatingWaterOutletTemperature = value; NotifyPropertyChanged("HeatingWaterOutletTemperature"); }
        }

        public double WheNominalCooling
        {
            get { return Model.WheNominalCooling; }
            set { Model.WheNominalCooling = value; NotifyPropertyChanged("WheNominalCooling"); }
        }

        public double WheNominalHeating
        {
            get { return Model.WheNominalHeating; }
            set { Model.WheNominalHeating = value; NotifyPropertyChanged("WheNominalHeating"); }
        }

        public double AhuNominalCooling
        {
            get { return Model.AhuNominalCooling; }
            set { Model.AhuNominalCooling = value; NotifyPropertyChanged("AhuNominalCooling"); }
        }

        public double AhuNominalHeating
        {
            get { return Model.AhuNominalHeating; }
            set { Model.AhuNominalHeating = value; NotifyPropertyChanged("AhuNominalHeating"); }
        }

        public double AhuLength
        {
            get { return Model.AhuLength; }
            set { Model.AhuLength = value; NotifyPropertyChanged("AhuLength"); }
        }

        public double AhuWidth
        {
            get { return Model.AhuWidth; }
            set { Model.AhuWidth = value; NotifyPropertyChanged("AhuWidth"); }
        }

        public double AhuHeight
        {
            get { return Model.AhuHeight; }
            set { Model.AhuHeight = value; NotifyPropertyChanged("AhuHeight"); }
        }

        public double AhuRunningCurrent
        {
            get { return Model.AhuRunningCurrent; }
            set { Model.AhuRunningCurrent = value; NotifyPropertyChanged("AhuRunningCurrent"); }
        }

        public double AhuInputPower
        {
            get { return Model.AhuInputPower; }
            set { Model.AhuInputPower = value; NotifyPropertyChanged("AhuInputPower"); }
        }

        public double AhuFusedIsolator
        {
            get { return Model.AhuFusedIsolator; }
            set { Model.AhuFusedIsolator = value; NotifyPropertyChanged("AhuFusedIsolator"); }
        }

        public bool T10
        {
            get { return Model.T10; }
            set { Model.T10 = value; NotifyPropertyChanged("T10"); }
        }

        public bool RemoteSensor
        {
            get { return Model.RemoteSensor; }
            set { Model.RemoteSensor = value; NotifyPropertyChanged("RemoteSensor"); }
        }

        public int RemoteSensorModel
        {
            get { return Model.RemoteSensorModel; }
            // Changing this value changes what RemoteSensorModelAbbreviation returns on its next
            // read.
            set { Model.RemoteSensorModel = value; NotifyPropertyChanged("RemoteSensorModel"); }
        }

        public bool InterfaceAdaptorForFsm
        {
            get { return Model.InterfaceAdaptorForFsm; }
            set { Model.InterfaceAdaptorForFsm = value; NotifyPropertyChanged("InterfaceAdaptorForFsm"); }
        }

        public bool EnableRapValve
        {
            get { return Model.EnableRapValve; }
            // Written to the model; HasRapValve, which the RAP valve lists check, is a separate
            // read-only model member.
            set { Model.EnableRapValve = value; NotifyPropertyChanged("EnableRapValve"); }
        }

        public bool OffCoilTemperatureControl
        {
            get { return Model.OffCoilTemperatureControl; }
            set { Model.OffCoilTemperatureControl = value; NotifyPropertyChanged("OffCoilTemperatureControl"); }
        }

        public bool ScheduleTimer
        {
            get { return Model.ScheduleTimer; }
            set { Model.ScheduleTimer = value; NotifyPropertyChanged("ScheduleTimer"); }
        }

        public bool SpecialisedWirelessMain
        {
            get { return Model.SpecialisedWirelessMain; }
            set { Model.SpecialisedWirelessMain = value; NotifyPropertyChanged("SpecialisedWirelessMain"); }
        }

        public bool SpecialisedWirelessSub
        {
            get { return Model.SpecialisedWirelessSub; }
            set { Model.SpecialisedWirelessSub = value; NotifyPropertyChanged("SpecialisedWirelessSub"); }
        }

        public bool HasExpansionValve
        {
            get { return Model.HasExpansionValve; }
            // Only the flag is written here; ExpansionValve and CanHaveExpansionValve are
            // read-only and come from the model.
            set { Model.HasExpansionValve = value; NotifyPropertyChanged("HasExpansionValve"); }
        }

        public bool UseFreshAir
        {
            get { return Model.UseFreshAir; }
            set { Model.UseFreshAir = value; NotifyPropertyChanged("UseFreshAir"); }
        }

        public bool UseDefaultPowerParameters
        {
            get { return Model.UseDefaultPowerParameters; }
            set { Model.UseDefaultPowerParameters = value; NotifyPropertyChanged("UseDefaultPowerParameters"); }
        }

        public AirOutletTemperature AirOutletTemperature
        {
            get { return Model.AirOutletTemperature; }
            set { Model.AirOutletTemperature = value; NotifyPropertyChanged("AirOutletTemperature"); }
        }

        public InstallationCondition AirCurtainInstallationCondition
        {
            get { return Model.AirCurtainInstallationCondition; }
            set { Model.AirCurtainInstallationCondition = value; NotifyPropertyChanged("AirCurtainInstallationCondition"); }
        }

        public List<AirCurtainNominalCapacity> AirCurtainNominalCapacities
        {
            // Returns the model's own list; adding to it or removing from it changes the model but
            // raises no notice, which only assigning a new list does.
            get { return Model.AirCurtainNominalCapacities; }
            set { Model.AirCurtainNominalCapacities = value; NotifyPropertyChanged("AirCurtainNominalCapacities"); }
        }

        public List<AirCurtainInstallationCondition> AirCurtainInstallationConditions
        {
            get { return Model.AirCurtainInstallationConditions; }
            set { Model.AirCurtainInstallationConditions = value; NotifyPropertyChanged("AirCurtainInstallationConditions"); }
        }

        public TSIndoorPanel Panel
        {
            get { return Model.Panel; }
            // The panel set here is the one GetDxfImageKey checks against the unit's panel set.
            set { Model.Panel = value; NotifyPropertyChanged("Panel"); }
        }

        public string UnitName
        {
            get { return Model.UnitName; }
            set { Model.UnitName = value; NotifyPropertyChanged("UnitName"); }
        }

        /// <summary>
        /// The read-only members from here on forward to the model and raise no notice of their
        /// own; HasGroup is announced by the WireGroup setter instead.
        /// </summary>
        public ExpansionValveModel ExpansionValve
        {
            get { return Model.ExpansionValve; }
        }

        public bool IsCoolingOnly
        {
            get { return Model.IsCoolingOnly; }
        }

        public bool HasGroup
        {
            get { return Model.HasGroup; }
        }

        public bool HasRapValve
        {
            // When false, GetRapValvesEquipmentItemsInfo and GetRapValveBranchesEquipmentItemsInfo
            // yield nothing, whatever valve data the model holds.
            get { return Model.HasRapValve; }
        }

        public bool CanHaveExpansionValve
        {
            get { return Model.CanHaveExpansionValve; }
        }

        /// <summary>
        /// The unit-kind flags are read from the model on each access, not cached here.
        /// </summary>
        public bool IsAhuUnit
        {
            get { return Model.IsAhuUnit; }
        }

        public bool IsWheUnit
        {
            get { return Model.IsWheUnit; }
        }

        public bool IsAirCurtainUnit
        {
            get { return Model.IsAirCurtainUnit; }
        }

        #endregion
    }
}
