using System.Xml.Serialization;

namespace CommonCalculationsCore.SavedDataRepresentation
{
    /// <summary>
    /// Represents all the title names for caculations tables
    /// </summary>
    public enum ColumnRowNames
    {
        /// <summary>
        /// The XmlEnum strings are the names written into and read from the stored tables, so
        /// renaming one breaks loading of existing data. The enum member names can change freely.
        /// </summary>
        [XmlEnum("U")]
        Undefined = 0,
        [XmlEnum("IWB")]
        IndoorWB = 1, 
        [XmlEnum("IDB")]
        IndoorDB = 2,
        [XmlEnum("OWB")]
        OutdoorWB = 3,
        [XmlEnum("ODB")]
        OutdoorDB = 4,
        [XmlEnum("C")]
        Combination = 5,
        [XmlEnum("L")]
        PipeLength = 6,
        [XmlEnum("H")]
        Height = 7
    }
  
    /// <summary>
    /// Represents all the unit names for caculations tables
    /// Every modules/unit who use this table to make calculations (creates instance of UnitParameterInfo in StoredData)
    /// should be preseted as a unit name here.
    /// e.g. FiveHP
    /// </summary>
    public enum UnitNames
    {
        /// <summary>
        /// A requested unit is matched against each entry's list of possible names, so several
        /// units can share one table.
        /// </summary>
        [XmlEnum("U")]
        Undefined = 0,
        [XmlEnum("4HP")]
        U4LA1E5 = 1,
        [XmlEnum("5HP")]
        U5LA1E5 = 2,
        [XmlEnum("6HP")]
        U6LA1E5 = 3,
        [XmlEnum("8HP")]
        U8EA1E8 = 4,
        [XmlEnum("10HP")]
        U10EA1E8 = 5,
        [XmlEnum("CBF")]
        CorrectionByFrosting = 6,

        //S-PWC
        SPWCR1154GDZH8B = 7,
        SPWCR1304GDZH8B = 8,
        SPWCR1404GDZH8B = 9,
        SPWCR704GDZH8B = 10,
        SPWCR904GDZH8B = 11,
        SPWCR365GXH56B = 12,
        SPWCR365GXH8B = 13,
        SPWCR485GXH56B = 14,
        SPWCR485GXH8B = 15,
        SPWCR605GXH56B = 16,
        SPWCR605GXH8B = 17,
        SPWCR365GX56B = 18,
        SPWCR485GX56B = 19,
        SPWCR605GX56B = 20,

        SPWC0705DXH8 = 21,
        SPWC0905DXH8 = 22,
        SPWC1155DXH8 = 23,
        SPWC1305DXH8 = 24,
        SPWC1405DXH8 = 25,

        SPWC0705DXHN8 = 26,
        SPWC0905DXHN8 = 27,
        SPWC1155DXHN8 = 28,
        SPWC1305DXHN8 = 29,
        SPWC1405DXHN8 = 30,

        SPWC0905DZH8 = 31,
        SPWC1155DZH8 = 32,
        SPWC1305DZH8 = 33,
        SPWC1405DZH8 = 34,
        SPWC0705DZH8 = 35,

        SGPEW150M2G2W = 36,
        SGPEW190M2G2W = 37,
        SGPEGW190M2G2W = 38,
        SGPEW240M2G2W = 39,
        SGPEZ150M2G2 = 40,
        SGPEZ190M2G2 = 41,
        SGPEZ240M2G2 = 42,
        SGPEW120M2G2W = 43,

        /// <summary>
        /// Numbered after the highest member, as 43 belongs to the member just above it. Stored
        /// tables name the unit, so the number is not read back from them.
        /// </summary>
        U4LE1E5 = 65,
        U4LE1E8 = 44,
        U5LE1E5 = 45,
        U5LE1E8 = 46,
        U6LE1E5 = 47,
        U6LE1E8 = 48,
        U10MF1E8 = 49,
        U12MF1E8 = 50,
        U14MF1E8 = 51,
        U16MF1E8 = 52,
        U8MF1E8 = 53,
        U16GE2E5 = 54,
        U20GE2E5 = 55,
        U20GEG2E5 = 56,
        U25GE2E5 = 57,
        /// <summary>
        /// The numbers are not in declaration order: 61 through 64 come before 58 through 60.
        /// Because stored or compared values depend on these numbers, change them only together
        /// with the data.
        /// </summary>
        U30GE2E5 = 61,
        U16GEP2E5 = 62,
        U20GEP2E5 = 63,
        U25GEP2E5 = 64,
        U16GF2E5 = 58,
        U20GF2E5 = 59,
        U25GF2E5 = 60
    }
   
    /// <summary>
    /// Represents possible unit parameter names for caculations tables
    /// Every modules/unit who use this table to make calculations (creates instance of UnitParameterInfo in StoredData)
    /// should be preseted as a unit parameter name here.
    /// e.g. for Heating capacity
    /// </summary>
    public enum UnitParameterNames
    {
        /// <summary>
        /// The XmlEnum codes are the parameter keys used in stored data, and a request is matched
        /// against the entry's parameter by equality.
        /// </summary>
        [XmlEnum("U")]
        Undefined = 0,
        [XmlEnum("SHC")]
        SensibleHeatCapacity = 1,
        [XmlEnum("SCC")]
        SensibleCoolCapacity = 2,
        [XmlEnum("OUHC")]
        OUHeatingCapacity = 3,
        [XmlEnum("OUCC")]
        OUCoolingCapacity = 4,
        [XmlEnum("OUHCR")]
        OUHeatingCapacityRatio = 5,
        [XmlEnum("OUCCR")]
        OUCoolingCapacityRatio = 6,
        [XmlEnum("OUCCCBLH")]
        OU_Cooling_CapCorByLenHeight = 7,
        [XmlEnum("OUHCCBLH")]
        OU_Heating_CapCorByLenHeight = 8,
        [XmlEnum("OUHCBF")]
        OU_Heating_CorrectionByFrosting = 9,
        [XmlEnum("OUHPI")]
        OUHeatingPowerInput = 10,
        [XmlEnum("OUCPI")]
        OUCoolingPowerInput = 11,
        [XmlEnum("OUCFG")]
        OUCoolingFuelGas = 12,
        [XmlEnum("OUHFG")]
        OUHeatingFuelGas = 13,

        [XmlEnum("OUHCapa")]
        OUHeatingCapa = 14,
        [XmlEnum("OUCCapa")]
        OUCoolingCapa = 15
    }   
}
