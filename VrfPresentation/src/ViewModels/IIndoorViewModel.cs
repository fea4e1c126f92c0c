using System;
using System.Collections.Generic;
using System.ComponentModel;
using Vrf.Core;
using LanriDor;

namespace Vrf.Presentation.ViewModels
{
	/// <summary>
	/// Represents view model of the indoor unit.
	/// </summary>
	public interface IIndoorViewModel : IUnitViewModel, IItemViewModel, INotifyPropertyChanged, ICloneable
	{
        /// <summary>
        /// Gets the model.
        /// </summary>
        /// <value>
        /// The model.
        /// </value>
        new IndoorModel Model { get; }

		/// <summary>
		/// Gets or sets the indoor data.
		/// </summary>
		/// <value>
		/// The indoor data.
		/// </value>
		TSOIndoor Data { get; set; }

		/// <summary>
		/// Gets the wire group to which the indoor view model is assigned.
		/// </summary>
		/// <value>
		/// The wire group.
		/// </value>
		WireGroup WireGroup { get; set; }

		/// <summary>
		/// Returns the collections of Rap Valves EquipmentItemInfo
		/// </summary>
		IEnumerable<EquipmentInfo> GetRapValvesEquipmentItemsInfo();

		/// <summary>
		/// Returns the collections of Rap Valve Branches EquipmentItemInfo
		/// </summary>
		IEnumerable<EquipmentInfo> GetRapValveBranchesEquipmentItemsInfo();

		/// <summary>
		/// Gets or sets the schedule timer.
		/// </summary>
		/// <value>
		/// The schedule timer.
		/// </value>
		TTimerSchedule TimerSchedule { get; set; }

		/// <summary>
		/// Gets the expansion valve of the view model of Indoor Unit.
		/// </summary>
		/// <value>
		/// The expansion valve of the indoor.
		/// </value>
		ExpansionValveModel ExpansionValve { get; }

		/// <summary>
		/// Gets the room.
		/// </summary>
		/// <value>
		/// The room.
		/// </value>
		RoomViewModel Room { get; set; }

		/// <summary>
		/// Gets or sets the main controller.
		/// </summary>
		/// <value>
		/// The main controller.
		/// </value>
		int MainController { get; set; }

		/// <summary>
		/// Gets the index of the main controller model.
		/// </summary>
		/// <value>
		/// The main controller model.
		/// </value>
		int MainControllerModel { get; set; }

		/// <summary>
		/// Gets or sets the sub controller.
		/// </summary>
		/// <value>
		/// The sub controller.
		/// </value>
		int SubController { get; set; }

		/// <summary>
		/// Gets or sets the index of the sub controller model.
		/// </summary>
		/// <value>
		/// The sub controller model index.
		/// </value>
		int SubControllerModel { get; set; }

		/// <summary>
		/// Gets or sets the zone controller.
		/// </summary>
		/// <value>
		/// The zone controller.
		/// </value>
		int ZoneControllerId { get; set; }

		/// <summary>
		/// Gets or sets the fan speed.
		/// </summary>
		/// <value>
		/// The fan speed.
		/// </value>
		int FanSpeed { get; set; }

		/// <summary>
		/// Gets or sets the unit number.
		/// </summary>
		/// <value>
		/// The unit number.
		/// </value>
		int UnitNumber { get; set; }

		/// <summary>
		/// Gets or sets the zone id.
		/// </summary>
		/// <value>
		/// The zone id.
		/// </value>
		int ZoneId { get; set; }

		/// <summary>
		/// Gets or sets the air volume of AHU.
		/// </summary>
		/// <value>
		/// The air volume of AHU.
		/// </value>
		int AirVolumeOfAhu { get; set; }

		/// <summary>
		/// Gets or sets the distributed sensible.
		/// </summary>
		/// <value>
		/// The distributed sensible.
		/// </value>
		float DistributedSensible { get; set; }

		/// <summary>
		/// Gets or sets the distributed heating.
		/// </summary>
		/// <value>
		/// The distributed heating.
		/// </value>
		float DistributedHeating { get; set; }

		/// <summary>
		/// Gets or sets the distributed cooling.
		/// </summary>
		/// <value>
		/// The distributed cooling.
		/// </value>
		float DistributedCooling { get; set; }

		/// <summary>
		/// Gets or sets the corrected sensible.
		/// </summary>
		/// <value>
		/// The corrected sensible.
		/// </value>
		float CorrectedSensible { get; set; }

		/// <summary>
		/// Gets or sets the corrected heating.
		/// </summary>
		/// <value>
		/// The corrected heating.
		/// </value>
		float CorrectedHeating { get; set; }

		/// <summary>
		/// Gets or sets the corrected cooling.
		/// </summary>
		/// <value>
		/// The corrected cooling.
		/// </value>
		float CorrectedCooling { get; set; }

		/// <summary>
		/// Gets or sets the off-coil temperature.
		/// </summary>
		/// <value>
		/// The off-coil temperature.
		/// </value>
		double OffCoilTemperature { get; set; }

		/// <summary>
		/// Gets or sets the length of the pipe.
		/// </summary>
		/// <value>
		/// The length of the pipe.
		/// </value>
		double PipeLength { get; set; }

		/// <summary>
		/// Gets or sets the inside diameter.
		/// </summary>
		/// <value>
		/// The inside diameter.
		/// </value>
		double InsideDiameter { get; set; }

		/// <summary>
		/// Gets or sets the inside volume of heat exchanger.
		/// </summary>
		/// <value>
		/// The inside volume of heat exchanger.
		/// </value>
		double InsideVolumeOfHeatExchanger { get; set; }

		/// <summary>
		/// Gets or sets the distance between tube sheets.
		/// </summary>
		/// <value>
		/// The distance between tube sheets.
		/// </value>
		double DistanceBetweenTubeSheets { get; set; }

		/// <summary>
		/// Gets or sets the number of rows.
		/// </summary>
		/// <value>
		/// The number of rows.
		/// </value>
		double NumberOfRows { get; set; }

		/// <summary>
		/// Gets or sets the number of steps.
		/// </summary>
		/// <value>
		/// The number of steps.
		/// </value>
		double NumberOfSteps { get; set; }

		/// <summary>
		/// Gets or sets the number of paths.
		/// </summary>
		/// <value>
		/// The number of paths.
		/// </value>
		double NumberOfPaths { get; set; }

		/// <summary>
		/// Gets or sets the cooling water outlet temp.
		/// </summary>
		/// <value>
		/// The cooling water outlet temp.
		/// </value>
		double CoolingWaterOutletTemperature { get; set; }

		/// <summary>
		/// Gets or sets the heating water outlet temp.
		/// </summary>
		/// <value>
		/// The heating water outlet temp.
		/// </value>
		double HeatingWaterOutletTemperature { get; set; }

		/// <summary>
		/// Gets or sets the WHE nominal cooling.
		/// </summary>
		/// <value>
		/// The WHE nominal cooling.
		/// </value>
		double WheNominalCooling { get; set; }

		/// <summary>
		/// Gets or sets the WHE nominal heating.
		/// </summary>
		/// <value>
		/// The WHE nominal heating.
		/// </value>
		double WheNominalHeating { get; set; }

		/// <summary>
		/// Gets or sets the ahu nominal cooling.
		/// </summary>
		/// <value>
		/// The ahu nominal cooling.
		/// </value>
		double AhuNominalCooling { get; set; }

		/// <summary>
		/// Gets or sets the ahu nominal heating.
		/// </summary>
		/// <value>
		/// The ahu nominal heating.
		/// </value>
		double AhuNominalHeating { get; set; }

		/// <summary>
		/// Gets or sets the AHU length.
		/// </summary>
		/// <value>
		/// The AHU length.
		/// </value>
		double AhuLength { get; set; }

		/// <summary>
		/// Gets or sets the AHU width.
		/// </summary>
		/// <value>
		/// The AHU width.
		/// </value>
		double AhuWidth { get; set; }

		/// <summary>
		/// Gets or sets the AHU height.
		/// </summary>
		/// <value>
		/// The AHU height.
		/// </value>
		double AhuHeight { get; set; }

		/// <summary>
		/// Gets or sets the AHU running current.
		/// </summary>
		/// <value>
		/// The AHU running current.
		/// </value>
		double AhuRunningCurrent { get; set; }

		/// <summary>
		/// Gets or sets the AHU input power.
		/// </summary>
		/// <value>
		/// The AHU input power.
		/// </value>
		double AhuInputPower { get; set; }

		/// <summary>
		/// Gets or sets the AHU fused isolator.
		/// </summary>
		/// <value>
		/// The AHU fused isolator.
		/// </value>
		double AhuFusedIsolator { get; set; }

		/// <summary>
		/// Gets or sets a value indicating whether [t10].
		/// </summary>
		/// <value>
		///   <c>true</c> if [t10]; otherwise, <c>false</c>.
		/// </value>
		bool T10 { get; set; }

		/// <summary>
		/// Gets or sets a value indicating whether [remote sensor].
		/// </summary>
		/// <value>
		///   <c>true</c> if [remote sensor]; otherwise, <c>false</c>.
		/// </value>
		bool RemoteSensor { get; set; }

		/// <summary>
		/// Gets or sets the index of the remote sensor model.
		/// </summary>
		/// <value>
		/// The remote sensor model.
		/// </value>
		int RemoteSensorModel { get; set; }

		/// <summary>
		/// Gets or sets a value indicating whether [interface adaptor for FSM].
		/// </summary>
		/// <value>
		///   <c>true</c> if [interface adaptor for FSM]; otherwise, <c>false</c>.
		/// </value>
		bool InterfaceAdaptorForFsm { get; set; }

		/// <summary>
		/// Gets a value indicating whether [cooling only].
		/// </summary>
		/// <value>
		///   <c>true</c> if [cooling only]; otherwise, <c>false</c>.
		/// </value>
		bool IsCoolingOnly { get; }

		/// <summary>
		/// Gets a value indicating whether this instance has group.
		/// </summary>
		/// <value>
		///   <c>true</c> if this instance has group; otherwise, <c>false</c>.
		/// </value>
		bool HasGroup { get; }

		/// <summary>
		/// Gets a value indicating whether this instance has rap valve.
		/// </summary>
		/// <value>
		///   <c>true</c> if this instance has rap valve; otherwise, <c>false</c>.
		/// </value>
		bool HasRapValve { get; }

		/// <summary>
		/// Gets or sets a value indicating whether [enable rap valve].
		/// </summary>
		/// <value>
		///   <c>true</c> if [enable rap valve]; otherwise, <c>false</c>.
		/// </value>
		bool EnableRapValve { get; set; }

		/// <summary>
		/// Gets or sets a value indicating whether [off-coil temperature control].
		/// </summary>
		/// <value>
		///   <c>true</c> if [off-coil temperature control]; otherwise, <c>false</c>.
		/// </value>
		bool OffCoilTemperatureControl { get; set; }

		/// <summary>
		/// Gets or sets a value indicating whether [schedule timer].
		/// </summary>
		/// <value>
		///   <c>true</c> if [schedule timer]; otherwise, <c>false</c>.
		/// </value>
		bool ScheduleTimer { get; set; }

		/// <summary>
		/// Gets or sets a value indicating whether [specialised wireless main].
		/// </summary>
		/// <value>
		///   <c>true</c> if [specialised wireless main]; otherwise, <c>false</c>.
		/// </value>
		bool SpecialisedWirelessMain { get; set; }

		/// <summary>
		/// Gets or sets a value indicating whether [specialised wireless sub].
		/// </summary>
		/// <value>
		///   <c>true</c> if [specialised wireless sub]; otherwise, <c>false</c>.
		/// </value>
		bool SpecialisedWirelessSub { get; set; }

		/// <summary>
		/// Gets or sets a value indicating whether this instance has expansion valve.
		/// </summary>
		/// <value>
		///   <c>true</c> if this instance has expansion valve; otherwise, <c>false</c>.
		/// </value>
		bool HasExpansionValve { get; set; }

		/// <summary>
		/// Gets a value indicating whether this instance can have expansion valve.
		/// </summary>
		/// <value>
		///   <c>true</c> if this instance can have expansion valve; otherwise, <c>false</c>.
		/// </value>
		bool CanHaveExpansionValve { get; }

		/// <summary>
		/// Gets or sets a value indicating whether [use fresh air].
		/// </summary>
		/// <value>
		///   <c>true</c> if [use fresh air]; otherwise, <c>false</c>.
		/// </value>
		bool UseFreshAir { get; set; }

		/// <summary>
		/// Gets a value indicating whether [ahu unit].
		/// </summary>
		/// <value>
		///   <c>true</c> if [ahu unit]; otherwise, <c>false</c>.
		/// </value>
		bool IsAhuUnit { get; }

		/// <summary>
		/// Gets a value indicating whether [WHE unit].
		/// </summary>
		/// <value>
		///   <c>true</c> if [WHE unit]; otherwise, <c>false</c>.
		/// </value>
		bool IsWheUnit { get; }

		/// <summary>
		/// Gets a value indicating whether this instance is hydrokit.
		/// </summary>
		/// <value>
		///   <c>true</c> if this instance is hydrokit; otherwise, <c>false</c>.
		/// </value>
		bool IsHydrokit { get; }

		/// <summary>
		/// Gets a value indicating whether this instance is air curtain unit.
		/// </summary>
		/// <value>
		///   <c>true</c> if this instance is air curtain unit; otherwise, <c>false</c>.
		/// </value>
		bool IsAirCurtainUnit { get; }

		/// <summary>
		/// Gets or sets a value indicating whether [use default power parameters].
		/// </summary>
		/// <value>
		///   <c>true</c> if [use default power parameters]; otherwise, <c>false</c>.
		/// </value>
		bool UseDefaultPowerParameters { get; set; }

		/// <summary>
		/// Used by air curtain units, alongside the three members that follow.
		/// </summary>
		AirOutletTemperature AirOutletTemperature { get; set; }

		InstallationCondition AirCurtainInstallationCondition { get; set; }

		/// <summary>
		/// A settable list, so callers may replace it or modify it in place.
		/// </summary>
		List<AirCurtainNominalCapacity> AirCurtainNominalCapacities { get; set; }

		List<AirCurtainInstallationCondition> AirCurtainInstallationConditions { get; set; }

		/// <summary>
		/// Gets or sets the panel.
		/// </summary>
		/// <value>
		/// The panel.
		/// </value>
		TSIndoorPanel Panel { get; set; }

		/// <summary>
		/// Gets the name of the room.
		/// </summary>
		/// <value>
		/// The name of the room.
		/// </value>
		string RoomName { get; }

		/// <summary>
		/// Gets or sets the name of the unit.
		/// </summary>
		/// <value>
		/// The name of the unit.
		/// </value>
		string UnitName { get; set; }

		/// <summary>
		/// Returns the key of the DXF image that is used to draw this unit.
		/// </summary>
		string GetDxfImageKey();
	}
}
