/*
 * Names the printable labels, headings and messages of the report as enum members, each tagged
 * with a Resource attribute that holds a string identifier and an English text. Some members also
 * carry a ResourceText attribute with a second identifier and text, so one member can supply two
 * strings. Several identifiers are reused by more than one member, so those members resolve alike
 * under any lookup by identifier, even when their names or English texts differ. Members are laid
 * out in topic groups.
 */
namespace Vrf.Report.Internals
{
    public enum VrfLocalization
    {
        /// <summary>
        /// Unknown is the first member, so it has the value 0 and is the default of any unset field
        /// of this type; its English text is a single space.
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
        /// <summary>
        /// CorrectedCooling and CorrectedHeating have plain texts, while Cooling and Heating
        /// further down put the kW unit inside their texts.
        /// </summary>
        [Resource("Print_String1123", "Corrected cooling")]
        CorrectedCooling,
        [Resource("Print_String120", "Corrected Heating")]
        CorrectedHeating,
        [Resource("Print_DistributedCoolingCapacity", "Distributed Cooling Capacity")]
        DistributedCooling,
        [Resource("Print_DistributedHeatingCapacity", "Distributed Heating Capacity")]
        DistributedHeating,
        /// <summary>
        /// Voltage and SupplyVoltage share the identifier Print_String1068 and the English text
        /// Voltage, so they resolve to the same string.
        /// </summary>
        [Resource("Print_String1068", "Voltage")]
        Voltage,
        [Resource("Print_String1067", "Dimension")]
        Dimension,
        /// <summary>
        /// Length shares Print_String319 with IndoorLength and Height shares Print_String420 with
        /// IndoorHeight, yet their English texts differ, so which wording appears depends on
        /// whether the identifier or the text is read.
        /// </summary>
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
        /// <summary>
        /// The identifiers in this group do not follow member order: Inside (WB) is 1073, Outside
        /// (DB) 1074, Inside (DB) 1075 and Outside (WB) 1076, so match a member by its attribute
        /// rather than by neighbouring numbers.
        /// </summary>
        [Resource("Print_String1073", "Inside (WB)")]
        InsideWB,
        [Resource("Print_String1076", "Outside (WB)")]
        OutsideWB,
        [Resource("Print_String1075", "Inside (DB)")]
        InsideDB,
        [Resource("Print_String1074", "Outside (DB)")]
        OutsideDB,
        [Resource("Print_WheWaterTemperature", "Water temperature")]
        WaterTemperature,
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
        [Resource("Print_String1081", "Corrected cooling (kW)")]
        Cooling,
        [Resource("Print_String1082", "Corrected heating (kW)")]
        Heating,
        /// <summary>
        /// HeatingIndoor is declared before CoolingIndoor, the reverse of the Cooling and Heating
        /// pair above, which matters to any code that depends on the numeric values.
        /// </summary>
        [Resource("Print_String204", "Heating")]
        HeatingIndoor,
        [Resource("Print_String202", "Cooling")]
        CoolingIndoor,
        /// <summary>
        /// RC, T10, RS and IA are used as they stand; ControlsAll joins the same four labels in one
        /// comma-separated text.
        /// </summary>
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
        /// <summary>
        /// Controls and Accessories have upper-case English texts; the Accessorys member further
        /// down has its own identifier.
        /// </summary>
        [Resource("Print_String1083", "CONTROLS")]
        Controls,
        [Resource("Print_String1140", "RC, T10, RS, IA")]
        ControlsAll,
        [Resource("Print_String1084", "ACCESSORIES")]
        Accessories,
        [Resource("Print_UnitName", "UnitName")]
        UnitName,
        [Resource("Print_String557", "System Power Wiring")]
        SystemPowerWiring,
        [Resource("Print_String1087", "Connection")]
        Connection,
        [Resource("Print_String583", "Running Current")]
        RunningCurrent,
        /// <summary>
        /// RegularInputPower holds the plain Input Power text, while the member named InputPower
        /// uses the Print_MaximumInputPower identifier and text exactly as MaximumInputPower does,
        /// so those two resolve alike.
        /// </summary>
        [Resource("Print_String584", "Input Power")]
        RegularInputPower,
        [Resource("Print_MaximumInputPower", "Maximum Input Power")]
        InputPower,
        [Resource("Print_String585", "Fused Isolator")]
        FusedIsolator,
        [Resource("Print_MaximumRunningCurrent", "Maximum Running Current")]
        MaximumRunningCurrent,
        [Resource("Print_MaximumInputPower", "Maximum Input Power")]
        MaximumInputPower,
        [Resource("Print_SummaryEquipmentList", "@Summary Equipment List")]
        SummaryEquipmentList,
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
        /// <summary>
        /// CorectedCapacity has its own named identifier and a Total/Sensible text, while
        /// CorrectedSensible near the end uses the shared Print_String0.
        /// </summary>
        [Resource("Print_CorrectedDistributedSensibleCapacity", "Corrected capacity Total/Sensible")]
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
        /// <summary>
        /// These seven members carry the same names as seven DiagramType values, so a DiagramType
        /// can be matched to its title by name; DiagramType's CoolingCapacity, HeatingCapacity and
        /// SystemSchema have no member of that name here.
        /// </summary>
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
        /// The DLegend_ members supply the legend entries of diagrams, and DLegend is the legend
        /// heading; their suffix letters are kept as they stand.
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
        [Resource("Print_String1831", "Econavi Sensor")]
        DLegend_ES,
        [Resource("Print_String643", "Interface Adaptor")]
        DLegend_IA,
        [Resource("Print_String1136", "Remote Control")]
        DLegend_R1,
        [Resource("Print_String1137", "Central Wiring")]
        DLegend_U1,
        [Resource("Print_String1138", "Power Supply")]
        DLegend_L,
        [Resource("Print_String1139", "* shielded cable")]
        DLegend_Remark,
        [Resource("Print_String770", "_Legend:")]
        DLegend,
        [Resource("Print_String1120", "Project description")]
        ProjectDescription,
        [Resource("Print_String1116", "Technical Data")]
        NameTableTechincalData,
        /// <summary>
        /// DescriptionAboutModelOutdoor carries both a ResourceText and a Resource attribute, while
        /// NameSectionDescriptionOfOutdoor reuses the same Resource identifier on its own; the
        /// indoor pair below repeats this pattern.
        /// </summary>
        [ResourceText("Description_OutdoorUnit", "Description_OutdoorUnit")]
        [Resource("Print_String1111", "Description of Outdoor Units")]
        DescriptionAboutModelOutdoor,
        [Resource("Print_String1111", "Description of outdoor units")]
        NameSectionDescriptionOfOutdoor,
        /// <summary>
        /// CoolingModeD and HeatingModeD have the same English texts as CoolingMode and HeatingMode
        /// but their own identifiers, so each pair can be worded separately.
        /// </summary>
        [Resource("Print_String1088", "Cooling Mode")]
        CoolingModeD,
        [Resource("Print_String1090", "Nominal cooling capacity")]
        NominalCoolingCapacity,
        [Resource("Print_String812", "EER (cooling)")]
        EER,
        [Resource("Print_String811", "COP (heating)")]
        COP,
        [Resource("Print_String814", "PEER (cooling)")]
        PEER,
        [Resource("Print_String813", "PCOP (heating)")]
        PCOP,
        [Resource("Print_SEER", "SEER (cooling)")]
        SEER,
        [Resource("Print_SCOP", "SCOP (heating)")]
        SCOP,
        [Resource("Print_ESEEREurovent", "ESEER Eurovent (cooling)")]
        ESEEREurovent,
        [Resource("Print_ESEERUK", "ESEER UK (cooling)")]
        ESEERUK,
        [Resource("Print_UKSCOP", "UKSCOP (heating)")]
        UKSCOP,
        [Resource("Print_UnmixedMode", "Unmixed mode")]
        UnmixedMode,
        [Resource("Print_MixedMode", "Mixed mode")]
        MixedMode,
        [Resource("Print_String1094", "Heating Mode")]
        HeatingModeD,
        [Resource("Print_String1121", "Nominal Heating Capacity")]
        NominalHeatingCapacity,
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
        [ResourceText("Description_IndoorUnit", "Description_IndoorUnit")]
        [Resource("Print_String1112", "Description of Indoor Units")]
        DescriptionTextAboutModelIndoor,
        [Resource("Print_String1112", "Description of Indoor Units")]
        NameDescriptionOfIndoorSection,
        [Resource("Print_String1124", "Dimensions of unit(HxWxD)")]
        DimensionOfUnit,
        /// <summary>
        /// The two RefrigerantPiping members differ only in whether discharge is named, matching
        /// the Liquid, Suction and Discharge labels above.
        /// </summary>
        [Resource("Print_String1134", "Refrigerant Piping(liquid/suction)")]
        RefrigerantPiping_liquid_suction,
        [Resource("Print_String1135", "Refrigerant Piping(liquid/suction/discharge)")]
        RefrigerantPiping_liquid_suction_discharge,
        [Resource("Print_String110", "Horsepower")]
        Horsepower,
        /// <summary>
        /// GeneralInfoAboutPiping, GeneralInfoAboutElectricalConnection, InfoAboutCommunication and
        /// GeneralRecommendationsAboutElectricConnection each have a distinct ResourceText but
        /// share Print_String1113 with ImplementationOfTheSystem, so all five resolve to the same
        /// heading.
        /// </summary>
        [ResourceText("GeneralInfo_Piping", "GeneralInfo_Piping")]
        [Resource("Print_String1113", "Implementation of the system")]
        GeneralInfoAboutPiping,
        [ResourceText("GeneralInfo_ElectricalConnection", "GeneralInfo_ElectricalConnection")]
        [Resource("Print_String1113", "Implementation of the system")]
        GeneralInfoAboutElectricalConnection,
        [ResourceText("Info_CommunicationBus", "Info_CommunicationBus")]
        [Resource("Print_String1113", "Implementation of the system")]
        InfoAboutCommunication,
        [ResourceText("GeneralRecommendations_ElectricConnection", "GeneralRecommendations_ElectricConnection")]
        [Resource("Print_String1113", "Implementation of the system")]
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
        /// Regulation and ProjectControllers carry ResourceText attributes, while RegulationSection
        /// and ProjectControllerSection below reuse their Resource identifiers alone.
        /// </summary>
        [ResourceText("Info_Controller", "Info Controller")]
        [Resource("Print_String1114", "Regulation")]
        Regulation,
        [ResourceText("Info_ProjectController", "Info ProjectController")]
        [Resource("Print_String1115", "Project Controllers")]
        ProjectControllers,
        /// <summary>
        /// Accessorys uses Print_String1833 rather than the Print_String1084 of Accessories, so the
        /// two are looked up separately.
        /// </summary>
        [ResourceText("Description_Accessory", "Accessories")]
        [Resource("Print_String1833", "Accessories")]
        Accessorys,
        [Resource("Print_String1114", "Regulation")]
        RegulationSection,
        [Resource("Print_String1115", "Project Controllers")]
        ProjectControllerSection,
        [Resource("Print_String313", "Height Resrictions")]
        HeightResrictions,
        [Resource("Print_String420", "Indoor Height")]
        IndoorHeight,
        [Resource("Print_String319", "Indoor Length")]
        IndoorLength,
        /// <summary>
        /// Warning and Warnings share the English text Warnings but use different identifiers.
        /// </summary>
        [Resource("Print_String6", "Warnings")]
        Warning,
        [Resource("Print_String7", "Errors")]
        Error,
        [Resource("Print_String809", "Warnings")]
        Warnings,
        [Resource("Print_String1126", "Cannot build preview due to pages over limit. You may try to reduce scale ratio")]
        ErrorMessage,
        [Resource("Print_String167", "PDF Document")]
        FileSelectingFilter,
        [Resource("Print_String166", "Export to PDF")]
        FormHint,
        [Resource("Print_String133", "Print Preview")]
        PrintFormTitle,
        [Resource("Print_Type_IndoorUnitName", "")]
        Type_IndoorUnitName,
        [Resource("Print_String16", "System")]
        System,
        /// <summary>
        /// Name and the eleven members after it all use Print_String0, the identifier of Unknown,
        /// and differ only in their English texts, so a lookup by identifier alone returns one
        /// shared string for all thirteen.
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
        /// <summary>
        /// DistributedCoolingCapacity and DistributedHeatingCapacity repeat the English texts of
        /// DistributedCooling and DistributedHeating, which use their own identifiers instead.
        /// </summary>
        [Resource("Print_String0", "Distributed Cooling Capacity")]
        DistributedCoolingCapacity,
        [Resource("Print_String0", "Distributed Heating Capacity")]
        DistributedHeatingCapacity,
        [Resource("Print_String0", "Total777")]
        Total,
        [Resource("Print_String0", "Condition Percent777")]
        ConditionPercent,
        [Resource("Print_String0", "")]
        Author,
        [Resource("Print_String0", "ProjectName777")]
        ProjectName,
        [Resource("Print_String0", "Warning777")]
        WarningText
    }
}
