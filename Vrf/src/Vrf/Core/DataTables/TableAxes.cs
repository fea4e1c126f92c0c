namespace Vrf.Core.DataTables
{
    /// <summary>Slices of the sensible-capacity tables, in the order of their keys 23, 25, 27, 29, 32.</summary>
    internal enum ModeMode
    {
        AutomaticTemperatureSetting,
        Cooling,
        Fan,
        Heating,
        DryOperation
    }

    /// <summary>Slices keyed 23, 25, 27, 29, 32; there is no C.</summary>
    internal enum IndoorWetBulb
    {
        A,
        B,
        D,
        E,
        F
    }

    /// <summary>Rows: LevelI is the header row, LevelII to LevelIV hold the keys 16, 19, 22.</summary>
    internal enum IndoorTempLevel
    {
        LevelI,
        LevelII,
        LevelIII,
        LevelIV
    }

    /// <summary>Columns: I holds the slice key, II to VI the column keys.</summary>
    internal enum OutdoorDryBulb
    {
        I,
        II,
        III,
        IV,
        V,
        VI
    }
}
