/*
 * Names the text labels of a printed report as enum members, such as headings, table columns and
 * the texts of print preview and PDF export. Each member carries a Resource attribute with a key
 * and a fallback English text. A few members also carry a ResourceText attribute with a second key
 * and text. Several members share a key, so they can yield the same text while staying distinct
 * enum values. No member sets an explicit value, so each number is its position counted from
 * Unknown at zero. Inserting or reordering members therefore renumbers every later one.
 */
namespace Vrf.Report.Internals {
	public enum VrfLocalization {
		/// <summary>
		/// Unknown is the zero value, so a default or uninitialized VrfLocalization holds it. Its
		/// key, Print_String0, is reused by the whole final group of members from Name to
		/// WarningText.
		/// </summary>
		[Resource("Print_String0", " ")]
		Unknown,
		[Resource("Print_String714", "Date")]
		Date,
		[Resource("Print_String594", "Number of Systems")]
		NumOfSystems,
		[Resource("Print_String762", "VRF")]
		VrfVersion,
		[Resource("Print_String1108", "Disclaimer")]
		Disclaimer,
		[Resource("Print_String1065", "Contents")]
		Contents,
		[Resource("Print_String1066", "Selection")]
		Selection,
		[Resource("Print_String531", "Correction Factors")]
		CorrectionFactors,
		[Resource("Print_String197", "Capacity Ratio")]
		CapacityRatio,
		[Resource("Print_String1123", "Corrected cooling")]
		CorrectedCooling,
		[Resource("Print_String120", "Corrected Heating")]
		CorrectedHeating,
		[Resource("Print_String1068", "Voltage")]
		Voltage,
		[Resource("Print_String1067", "Dimension")]
		Dimension,
		[Resource("Print_String319", "Length")]
		Length,
		[Resource("Print_String420", "Height")]
		Height,
		[Resource("Print_String1069", "Depth")]
		Depth,
		[Resource("Print_String1070", "Temperature")]
		Temperature,
		[Resource("Print_String1071", "Cooling Mode")]
		CoolingMode,
		[Resource("Print_String1072", "Heating Mode")]
		HeatingMode,
		[Resource("Print_String1073", "Inside (WB)")]
		InsideWB,
		[Resource("Print_String1076", "Outside (WB)")]
		OutsideWB,
		[Resource("Print_String1075", "Inside (DB)")]
		InsideDB,
		[Resource("Print_String1074", "Outside (DB)")]
		OutsideDB,
		[Resource("Print_String1077", "Length and height difference")]
		LengthAndHeightDifference,
		[Resource("Print_String1078", "Max length")]
		MaxLength,
		[Resource("Print_String1079", "Max height")]
		MaxHeight,
		[Resource("Print_String1080", "Correction factor for defrosting included")]
		Defrosting,
		[Resource("Print_String415", "Type")]
		Type,
		[Resource("Print_String57", "Model")]
		Model,
		/// <summary>
		/// Cooling and Heating are separate from CorrectedCooling and CorrectedHeating above. They
		/// have their own keys, and their fallback texts add the kW unit.
		/// </summary>
		[Resource("Print_String1081", "Corrected cooling (kW)")]
		Cooling,
		[Resource("Print_String1082", "Corrected heating (kW)")]
		Heating,
		/// <summary>
		/// HeatingIndoor and CoolingIndoor use keys 204 and 202, not the keys of HeatingMode or
		/// CoolingMode, so their texts are set apart from the mode headings.
		/// </summary>
		[Resource("Print_String204", "Heating")]
		HeatingIndoor,
		[Resource("Print_String202", "Cooling")]
		CoolingIndoor,
		[Resource("Print_String1085", "RC")]
		RC,
		[Resource("Print_String212", "T10")]
		T10,
		[Resource("Print_String1086", "RS")]
		RS,
		[Resource("Print_String1119", "IA")]
		IA,
		[Resource("Print_String625", "Panel")]
		Panel,
		[Resource("Print_String467", "Off Coil Temperature Control (VRF UR models)")]
		OfCoilTemperature,
		[Resource("Print_String993", "External Expansion Valve")]
		ExternalExpansion,
		[Resource("Print_String1083", "CONTROL SYSTEM")]
		ControlSystem,
		[Resource("Print_String1084", "ACCESSORIES")]
		Accessories,
		[Resource("Print_String557", "System Power Wiring")]
		SystemPowerWiring,
		[Resource("Print_String1087", "Connection")]
		Connection,
		[Resource("Print_String583", "Running Current")]
		RunningCurrent,
		[Resource("Print_String584", "Input Power")]
		InputPower,
		[Resource("Print_String585", "Fused Isolator")]
		FusedIsolator,
		[Resource("Print_String551", "Equipment List")]
		EquipmentList,
		[Resource("Print_String43", "Equipment Items")]
		EquipmentItems,
		[Resource("Print_String125", "Code")]
		Code,
		[Resource("Print_String223", "Qty")]
		Qty,
		[Resource("Print_String317", "Limit Density")]
		LimitDensity,
		[Resource("Print_String318", "Additional Charge")]
		AdditionalCharge,
		[Resource("Print_String493", "Calculation Table")]
		CalculationTable,
		[Resource("Print_String29", "Unit No")]
		UnitNo,
		[Resource("Print_String38", "Conditions (temp./rel. humidity)")]
		Conditions,
		[Resource("Print_String40", "Pipe Length & Equivalent Length(m)")]
		PipeLengthEquivalentLength,
		[Resource("Print_String41", "Equiv. Length")]
		EquivLength,
		[Resource("Print_String1127", "RoomModel/Model")]
		RoomModel,
		[Resource("Print_String1128", "Nominal capacity")]
		Nominal,
		[Resource("Print_String1129", "Corrected capacity Total/Sensible")]
		CorectedCapacity,
		[Resource("Print_String439", "Outdoor Unit/S")]
		OutdoorUnitS,
		[Resource("Print_String626", "Indoor/Outdoor Capacity Ratio")]
		IndoorOutdoorCapacityRatio,
		[Resource("Print_String627", "Outdoor Temperature Humidity")]
		OutdoorTemperatureHumidity,
		[Resource("Print_String198", "Outdoor Totals")]
		OutdoorTotals,
		[Resource("Print_String199", "Indoor Totals")]
		IndoorTotals,
		[Resource("Print_String203", "Sensible")]
		Sensible,
		[Resource("Print_String738", "Price List")]
		PriceList,
		[Resource("Print_String740", "Price")]
		Price,
		[Resource("Print_String724", "TotalPrice")]
		TotalPrice,
		[Resource("Print_String1007", "Principle Piping Diagram")]
		PrinciplePipingDiagram,
		[Resource("Print_String1015", "Principle Wiring Diagram")]
		PrincipleWiriringDiagram,
		[Resource("Print_String996", "Mounting Piping Diagram")]
		MountingPipingDiagram,
		[Resource("Print_String997", "Mounting Wiring Diagram")]
		MountingWiriringDiagram,
		[Resource("Print_String492", "Piping Diagram")]
		PipingDiagram,
		[Resource("Print_String491", "System Wiring Diagram")]
		SystemWiringDiagram,
		[Resource("Print_String567", "Project Wiring Diagram")]
		ProjectWiringDiagram,
		/// <summary>
		/// DLegend_RS and DLegend_IA have keys apart from those of RS and IA above, so each pair
		/// can be given different texts in the resources.
		/// </summary>
		[Resource("Print_String208", "Timer Remote Controller (Wired)")]
		DLegend_R,
		[Resource("Print_String210", "Simplified Remote Controller")]
		DLegend_S,
		[Resource("Print_String209", "Wireless Remote Controller")]
		DLegend_W,
		[Resource("Print_String642", "Mini Seri-Para I/O Unit")]
		DLegend_SP,
		[Resource("Print_String211", "Remote Sensor")]
		DLegend_RS,
		[Resource("Print_String643", "Interface Adaptor")]
		DLegend_IA,
		[Resource("Print_String770", "_Legend:")]
		DLegend,
		[Resource("Print_String1120", "Project description")]
		ProjectDescription,
		[Resource("Print_String1116", "Technical Data")]
		NameTableTechincalData,
		/// <summary>
		/// DescriptionAboutModelOutdoor and NameSectionDescriptionOfOutdoor share Print_String1111,
		/// and their fallbacks differ only in capitalization. Only the first also has a
		/// ResourceText pair.
		/// </summary>
		[Resource("Print_String1111", "Description of Outdoor Units")]
		[ResourceText("Description_OutdoorUnit", "Description_OutdoorUnit")]
		DescriptionAboutModelOutdoor,
		[Resource("Print_String1111", "Description of outdoor units")]
		NameSectionDescriptionOfOutdoor,
		/// <summary>
		/// CoolingModeD and HeatingModeD repeat the fallback texts of CoolingMode and HeatingMode
		/// but use their own keys, 1088 and 1094, so the two pairs can print differently.
		/// </summary>
		[Resource("Print_String1088", "Cooling Mode")]
		CoolingModeD,
		[Resource("Print_String1090", "Nominal cooling capacity")]
		NominalCoolingCapacity,
		/// <summary>
		/// EER and PEER, like COP and PCOP below, share a fallback text but use different keys.
		/// Their resources can therefore give them different texts even though their fallbacks
		/// match.
		/// </summary>
		[Resource("Print_String812", "Energy Efficiency Ratio (EER)")]
		EER,
		[Resource("Print_String811", "Coefficient of Performance (COP)")]
		COP,
		[Resource("Print_String814", "Energy Efficiency Ratio (EER)")]
		PEER,
		[Resource("Print_String813", "Coefficient of Performance (COP)")]
		PCOP,
		[Resource("Print_String1094", "Heating Mode")]
		HeatingModeD,
		[Resource("Print_String1121", "Nominal Heating Capacity")]
		NominalHeatingCapacity,
		/// <summary>
		/// SupplyVoltage repeats both the key and the fallback of Voltage, so the two members print
		/// the same text.
		/// </summary>
		[Resource("Print_String1068", "Voltage")]
		SupplyVoltage,
		[Resource("Print_String1102", "Air flow volume")]
		AirFlowVolume,
		[Resource("Print_String1104", "Max. difference in elevation between indoor and outdoor unit")]
		MaxDifference,
		[Resource("Print_String1106", "Max. overall total piping length")]
		MaxOverallTotalPipingLength,
		[Resource("Print_String1107", "Max. number of connectible indoor units")]
		MaxNumberOfConnectibleIndoorUnits,
		[Resource("Print_String419", "Width")]
		Width,
		[Resource("Print_String128", "Suction")]
		Suction,
		[Resource("Print_String126", "Liquid")]
		Liquid,
		[Resource("Print_String127", "Discharge")]
		Discharge,
		/// <summary>
		/// Shares its key and its fallback with NameDescriptionOfIndoorSection. Whichever text the
		/// resource actually holds is what both members print.
		/// </summary>
		[Resource("Print_String1112", "Description of Indoor Units")]
		[ResourceText("Description_IndoorUnit", "Description_IndoorUnit")]
		DescriptionTextAboutModelIndoor,
		[Resource("Print_String1112", "Description of Indoor Units")]
		NameDescriptionOfIndoorSection,
		[Resource("Print_String1124", "Dimensions of unit(HxWxD)")]
		DimensionOfUnit,
		/// <summary>
		/// The three-pipe heading below adds discharge to this two-pipe heading, matching the
		/// Suction, Liquid and Discharge members above.
		/// </summary>
		[Resource("Print_String1134", "Refrigerant Piping(liquid/suction)")]
		RefrigerantPiping_liquid_suction,
		[Resource("Print_String1135", "Refrigerant Piping(liquid/suction/discharge)")]
		RefrigerantPiping_liquid_suction_discharge,
		[Resource("Print_String110", "Horsepower")]
		Horsepower,
		/// <summary>
		/// Five members, GeneralInfoAboutPiping through ImplementationOfTheSystem, share the key
		/// Print_String1113 and its fallback text. The first four differ only in their ResourceText
		/// pair, and ImplementationOfTheSystem carries none.
		/// </summary>
		[Resource("Print_String1113", "Implementation of the system")]
		[ResourceText("GeneralInfo_Piping", "GeneralInfo_Piping")]
		GeneralInfoAboutPiping,
		[Resource("Print_String1113", "Implementation of the system")]
		[ResourceText("GeneralInfo_ElectricalConnection", "GeneralInfo_ElectricalConnection")]
		GeneralInfoAboutElectricalConnection,
		[Resource("Print_String1113", "Implementation of the system")]
		[ResourceText("Info_CommunicationBus", "Info_CommunicationBus")]
		InfoAboutCommunication,
		[Resource("Print_String1113", "Implementation of the system")]
		[ResourceText("GeneralRecommendations_ElectricConnection", "GeneralRecommendations_ElectricConnection")]
		GeneralRecommendationsAboutElectricConnection,
		[Resource("Print_String1113", "Implementation of the system")]
		ImplementationOfTheSystem,
		[Resource("Print_String602", "Length/Height Limits")]
		LengthHeightLimit,
		[Resource("Print_String169", "Max Piping Length (Equivalent)")]
		MaxTubingLength,
		[Resource("Print_String172", "Main Piping Length")]
		MainTubingLength,
		[Resource("Print_String312", "Longest - Shortest from 1st branch")]
		Longes_Shortest,
		[Resource("Print_String170", "Branch - Indoor Unit (Longest)")]
		Branch_IndoorUnit,
		[Resource("Print_String171", "Total Piping Length")]
		TotalTubingLength,
		[Resource("Print_String314", "Indoor to Indoor")]
		IndoorToIndoor,
		[Resource("Print_String315", "Outdoor To Outdoor")]
		OutdoorToOutdoor,
		[Resource("Print_String316", "Indoor To Outdoor")]
		IndoorToOutdoor,
		[Resource("Print_String1117", "Electrical connection of outdoor unit1")]
		ElectricalConnectionOfOutdoorUnit,
		[Resource("Print_String1118", "Electrical connection of indoor unit")]
		ElectricalConnectionOfIndoorUnit,
		[Resource("Print_String1130", "Outdoor temprature DB")]
		OutdoorTempratureDB,
		[Resource("Print_String1133", "Outdoor temprature WB")]
		OutdoorTempratureWB,
		[Resource("Print_String1132", "Indoor temprature DB")]
		IndoorTempratureDB,
		[Resource("Print_String1131", "Indoor temprature WB")]
		IndoorTempratureWB,
		/// <summary>
		/// Regulation and ProjectControllers pair with RegulationSection and
		/// ProjectControllerSection below, sharing their key and fallback. Only the first two carry
		/// a ResourceText pair. In that pair the fallback text has a space where the key has an
		/// underscore, unlike the earlier ResourceText entries, whose two arguments are identical.
		/// </summary>
		[Resource("Print_String1114", "Regulation")]
		[ResourceText("Info_Controller", "Info Controller")]
		Regulation,
		[Resource("Print_String1115", "Project Controllers")]
		[ResourceText("Info_ProjectController", "Info ProjectController")]
		ProjectControllers,
		[Resource("Print_String1114", "Regulation")]
		RegulationSection,
		[Resource("Print_String1115", "Project Controllers")]
		ProjectControllerSection,
		[Resource("Print_String313", "Height Resrictions")]
		HeightResrictions,
		/// <summary>
		/// Print_String420 is also the key of Height, the heading over the indoor height column.
		/// </summary>
		[Resource("Print_String420", "Indoor Height")]
		IndoorHeight,
		/// <summary>
		/// IndoorLength reuses the key of Length with a different fallback text, so the two members
		/// differ only in their fallback.
		/// </summary>
		[Resource("Print_String319", "Indoor Length")]
		IndoorLength,
		/// <summary>
		/// Warning and Warnings both fall back to Warnings but use different keys, 6 and 809.
		/// </summary>
		[Resource("Print_String6", "Warnings")]
		Warning,
		[Resource("Print_String809", "Warnings")]
		Warnings,
		[Resource("Print_String1126", "Cannot build preview due to pages over limit. You may try to reduce scale ratio")]
		ErrorMessage,
		/// <summary>
		/// FileSelectingFilter, FormHint and PrintFormTitle hold texts about print preview and PDF
		/// export rather than report content, as their fallbacks show.
		/// </summary>
		[Resource("Print_String167", "PDF Document")]
		FileSelectingFilter,
		[Resource("Print_String166", "Export to PDF")]
		FormHint,
		[Resource("Print_String133", "Print Preview")]
		PrintFormTitle,
		[Resource("Print_String16", "System")]
		System,
		/// <summary>
		/// Every member from Name to WarningText reuses Print_String0, the key of Unknown. These
		/// ten members therefore share one key and differ only in their fallback text.
		/// </summary>
		[Resource("Print_String0", "Name777")]
		Name,
		[Resource("Print_String0", "File Name777")]
		FileName,
		[Resource("Print_String0", "SystemName777")]
		SystemName,
		[Resource("Print_String0", "Condition Degree777")]
		ConditionDegree,
		[Resource("Print_String0", "Corrected Sensible777")]
		CorrectedSensible,
		[Resource("Print_String0", "Total777")]
		Total,
		[Resource("Print_String0", "Condition Percent777")]
		ConditionPercent,
		[Resource("Print_String0", "")]
		Author,
		[Resource("Print_String0", "ProjectName777")]
		ProjectName,
		[Resource("Print_String0", "Warning777")]
		WarningText,
	}
}
