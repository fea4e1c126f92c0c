/*
 * Tests the unit table import, the lookups and the XML storage together. Table text is built line
 * by line, parsed into a list of UnitParameterInfo, then queried either straight from that list
 * through CommonCalculationsDataManager or after an XML round trip through CommonUnitsDataTables.
 * Expected values are interpolated or extrapolated linearly from the small tables below and
 * compared to four decimal places. Failure cases check which exception type is thrown and, where
 * the message is fixed, its exact text.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Threading;
using CommonCalculationsCore;
using CommonCalculationsCore.InternalImportData;
using CommonCalculationsCore.SavedDataRepresentation;
using CommonCalculationsCore.SavedDataRetrieving;
using Xunit;

public class CommonCalculationsCoreTests
{
    /// <summary>
    /// Joins with Environment.NewLine, so the parser sees the same line breaks as on the platform
    /// running the tests.
    /// </summary>
    static string Lines(params string[] lines) { return string.Join(Environment.NewLine, lines); }

    // Pipe length 10/20 m across, height 0/50 m down.
    static readonly string LenHeightTable = Lines(
        "UNIT_NAME: U8EA1E8 U10EA1E8", "PARAMETER: OU_Cooling_CapCorByLenHeight", "COMMENT: length and height",
        "NEW_TABLE", "LEVEL_2: PipeLength", "LEVEL_1: Height", "10 20", "0 1.0 0.9", "50 0.8 0.7");

    // Combination 50 and 100 %, indoor WB 16/19 across, outdoor DB 25/35 down.
    static readonly string CoolingTable = Lines(
        "UNIT_NAME: U10EA1E8", "PARAMETER: OUCoolingCapacity", "COMMENT: cooling",
        "NEW_TABLE", "LEVEL_3: Combination 50", "LEVEL_2: IndoorWB", "LEVEL_1: OutdoorDB", "16 19", "25 20 18", "35 16 14",
        "NEW_TABLE", "LEVEL_3: Combination 100", "LEVEL_2: IndoorWB", "LEVEL_1: OutdoorDB", "16 19", "25 30 28", "35 26 24");

    // Rows out of order on purpose: the lookup sorts them.
    static readonly string FrostingTable = Lines(
        "UNIT_NAME: CorrectionByFrosting", "PARAMETER: OU_Heating_CorrectionByFrosting", "COMMENT: frost",
        "NEW_TABLE", "LEVEL_1: OutdoorWB", "5 1", "-7 0.9", "-1 0.8");

    /// <summary>
    /// Several tables are parsed as one file, with a NEW_COLLECTION line between each pair of
    /// tables.
    /// </summary>
    static List<UnitParameterInfo> Import(params string[] tables)
    {
        return UnitTablesImportCore.ParseFileAsString(string.Join(Environment.NewLine + "NEW_COLLECTION" + Environment.NewLine, tables));
    }

    [Fact]
    public void ImportedTableIsLookedUpByInterpolation()
    {
        var storage = Import(LenHeightTable);
        // U10EA1E8 is the second name on the table's UNIT_NAME line, so one table can serve more
        // than one unit.
        var request = CommonCalculationsDataManager.CreateRequestData(UnitNames.U10EA1E8, UnitParameterNames.OU_Cooling_CapCorByLenHeight,
            ColumnRowNames.PipeLength, 15f, ColumnRowNames.Height, 25f);

        // 10 m: 1.0 -> 0.8 over 50 m gives 0.9 at 25 m; 20 m: 0.9 -> 0.7 gives 0.8; halfway: 0.85.
        Assert.Equal(0.85f, CommonCalculationsDataManager.GetRequestDataFromStorage(storage, request), 4);
    }

    [Fact]
    public void StoredFileIsLoadedAndAnsweredByUnitTables()
    {
        // A fresh, uniquely named folder keeps parallel runs apart, and the finally block removes
        // it with everything in it.
        var dir = Path.Combine(Path.GetTempPath(), "unitsdata-" + Guid.NewGuid().ToString("N"));
        var path = Path.Combine(dir, "UnitsData.xml");
        var storage = Import(LenHeightTable, CoolingTable, FrostingTable);
        try
        {
            UniversalSerializer.SaveDataToXml(storage, path);
            // Reading the file back must give a list equal to the one saved, so saving loses no
            // field.
            Assert.Equal(storage, UniversalSerializer.GetDataFromXml<List<UnitParameterInfo>>(path));

            CommonUnitsDataTables tables;
            using (var stream = File.OpenRead(path))
            {
                tables = new CommonUnitsDataTables(stream);
            }

            // Combination 50: WB16 -> 18, WB19 -> 16 at 30 DB, so 17 at WB 17.5; combination 100: 28, 26 -> 27; at 75: 22.
            Assert.Equal(22f, tables.GetOutdoorCoolingCorrectedCapacity("u10ea1e8", 75f, 17.5f, 30f), 4);
            // The name is given in lower case and with a hyphen, yet it still finds the U8EA1E8
            // table.
            Assert.Equal(0.85f, tables.GetOutdoorCoolingCapacityCorrectionByLenHeight("u-8ea1e8", 15f, 25f), 4);
            // -7 -> 0.9, -1 -> 0.8: 0.85 at -4, extrapolated 0.95 at -10; -1 -> 0.8, 5 -> 1: 1.1 at 8.
            Assert.Equal(0.85f, tables.GetOutdoorHeatingCapacityCorrectionByFrosting(-4f), 4);
            Assert.Equal(0.95f, tables.GetOutdoorHeatingCapacityCorrectionByFrosting(-10f), 4);
            Assert.Equal(1.1f, tables.GetOutdoorHeatingCapacityCorrectionByFrosting(8f), 4);
        }
        finally
        {
            Directory.Delete(dir, true);
        }
    }

    [Fact]
    public void StreamLoadedTablesRejectUnknownUnitsAndParameters()
    {
        var stream = new MemoryStream();
        // Serializes with a plain XmlSerializer, so CommonUnitsDataTables must read that format,
        // not only files written by UniversalSerializer.
        new System.Xml.Serialization.XmlSerializer(typeof(List<UnitParameterInfo>)).Serialize(stream, Import(LenHeightTable));
        // Rewinds the stream, because serializing left its position at the end.
        stream.Position = 0;
        var tables = new CommonUnitsDataTables(stream);

        // At 10 m the height column runs from 1.0 at 0 m to 0.8 at 50 m, so 25 m gives 0.9.
        Assert.Equal(0.9f, tables.GetOutdoorCoolingCapacityCorrectionByLenHeight("U8EA1E8", 10f, 25f), 4);
        // An unknown unit name is rejected with ArgumentException, a different type from the
        // ApplicationException thrown for a missing table.
        Assert.Throws<ArgumentException>(() => tables.GetOutdoorCoolingCapacityCorrectionByLenHeight("U99", 10f, 25f));
        // Only the cooling length and height table was imported, so the heating lookup finds no
        // entry.
        Assert.Throws<ApplicationException>(() => tables.GetOutdoorHeatingCapacityCorrectionByLenHeight("U8EA1E8", 10f, 25f));
    }

    [Fact]
    public void LookupWithoutMatchingEntryThrows()
    {
        var storage = Import(LenHeightTable);
        // Each request differs from the stored table in exactly one respect: the unit, the
        // parameter or the level title.
        var otherUnit = CommonCalculationsDataManager.CreateRequestData(UnitNames.U4LA1E5, UnitParameterNames.OU_Cooling_CapCorByLenHeight,
            ColumnRowNames.PipeLength, 15f, ColumnRowNames.Height, 25f);
        var otherParameter = CommonCalculationsDataManager.CreateRequestData(UnitNames.U8EA1E8, UnitParameterNames.OU_Heating_CapCorByLenHeight,
            ColumnRowNames.PipeLength, 15f, ColumnRowNames.Height, 25f);
        var otherTitle = CommonCalculationsDataManager.CreateRequestData(UnitNames.U8EA1E8, UnitParameterNames.OU_Cooling_CapCorByLenHeight,
            ColumnRowNames.OutdoorDB, 15f);

        Assert.Throws<ApplicationException>(() => CommonCalculationsDataManager.GetRequestDataFromStorage(storage, otherUnit));
        Assert.Throws<ApplicationException>(() => CommonCalculationsDataManager.GetRequestDataFromStorage(storage, otherParameter));
        var ex = Assert.Throws<ApplicationException>(() => CommonCalculationsDataManager.GetRequestDataFromStorage(storage, otherTitle));
        // The message names the stored title PipeLength, not the OutdoorDB title from the request.
        Assert.Equal("Title value: PipeLength doesn't match any level in request data", ex.Message);
    }

    [Fact]
    public void TableOfOneUnitIsNotFoundForAnotherAndKeepsItsNameWhenStored()
    {
        var storage = Import(Lines("UNIT_NAME: U4LE1E5", "PARAMETER: OU_Heating_CorrectionByFrosting", "COMMENT: frost",
            "NEW_TABLE", "LEVEL_1: OutdoorWB", "-7 0.9", "-1 0.8"));
        var otherUnit = CommonCalculationsDataManager.CreateRequestData(UnitNames.SGPEW120M2G2W,
            UnitParameterNames.OU_Heating_CorrectionByFrosting, ColumnRowNames.OutdoorWB, -4f);
        var writer = new StringWriter();
        // Serialized to a string so the element that holds the unit name can be checked.
        new System.Xml.Serialization.XmlSerializer(typeof(List<UnitParameterInfo>)).Serialize(writer, storage);

        Assert.Throws<ApplicationException>(() => CommonCalculationsDataManager.GetRequestDataFromStorage(storage, otherUnit));
        // The stored name is kept exactly as imported, even though it is not among the names that
        // requests use.
        Assert.Contains("<PUN>U4LE1E5</PUN>", writer.ToString());
    }

    [Fact]
    public void ImportReadsDecimalPointsUnderACommaDecimalCulture()
    {
        var culture = Thread.CurrentThread.CurrentCulture;
        // The de-DE culture uses a comma as its decimal separator, so a culture-dependent parse
        // would misread text such as 0.9.
        Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
        List<UnitParameterInfo> storage;
        try
        {
            storage = Import(LenHeightTable, FrostingTable);
        }
        finally
        {
            // The culture is restored before the asserts, so only the import runs under the comma
            // culture.
            Thread.CurrentThread.CurrentCulture = culture;
        }

        var lenHeight = CommonCalculationsDataManager.CreateRequestData(UnitNames.U10EA1E8, UnitParameterNames.OU_Cooling_CapCorByLenHeight,
            ColumnRowNames.PipeLength, 15f, ColumnRowNames.Height, 25f);
        var frosting = CommonCalculationsDataManager.CreateRequestData(UnitNames.CorrectionByFrosting,
            UnitParameterNames.OU_Heating_CorrectionByFrosting, ColumnRowNames.OutdoorWB, -4f);

        Assert.Equal(0.85f, CommonCalculationsDataManager.GetRequestDataFromStorage(storage, lenHeight), 4);
        // Both tables were imported under the comma culture, and both still give 0.85, so the
        // decimal points were parsed correctly.
        Assert.Equal(0.85f, CommonCalculationsDataManager.GetRequestDataFromStorage(storage, frosting), 4);
    }

    [Fact]
    public void SingleRowLevelCannotBeInterpolated()
    {
        // A level with a single row has no second point, so there is nothing to interpolate
        // between.
        var storage = Import(Lines("UNIT_NAME: CorrectionByFrosting", "PARAMETER: OU_Heating_CorrectionByFrosting", "COMMENT: one row",
            "NEW_TABLE", "LEVEL_1: OutdoorWB", "5 1"));

        var request = CommonCalculationsDataManager.CreateRequestData(UnitNames.CorrectionByFrosting,
            UnitParameterNames.OU_Heating_CorrectionByFrosting, ColumnRowNames.OutdoorWB, 0f);

        var ex = Assert.Throws<ApplicationException>(() => CommonCalculationsDataManager.GetRequestDataFromStorage(storage, request));
        Assert.StartsWith("Wrong number of nodes on level", ex.Message);
    }

    [Fact]
    public void ImportRejectsBadHeaderAndMixedTitles()
    {
        // This header has no COMMENT line, and the import rejects it.
        Assert.Throws<ApplicationException>(() => Import(Lines("UNIT_NAME: U8EA1E8", "PARAMETER: OUCoolingCapacity",
            "NEW_TABLE", "LEVEL_1: OutdoorWB", "5 1", "6 2")));
        // The two tables in one collection use different level titles, OutdoorWB and then
        // OutdoorDB.
        var ex = Assert.Throws<ApplicationException>(() => Import(Lines("UNIT_NAME: U8EA1E8", "PARAMETER: OUCoolingCapacity", "COMMENT: mixed",
            "NEW_TABLE", "LEVEL_1: OutdoorWB", "5 1", "NEW_TABLE", "LEVEL_1: OutdoorDB", "6 2")));
        // The message names the second title, the one that differs from the first table.
        Assert.Equal("Not valid level fields on OutdoorDB", ex.Message);
    }

    [Fact]
    public void MissingStoredFileThrows()
    {
        // The GUID file name does not exist in the temp folder, and reading it throws
        // ApplicationException rather than a file I/O exception.
        Assert.Throws<ApplicationException>(() => UniversalSerializer.GetDataFromXml<List<UnitParameterInfo>>(Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".xml")));
    }
}
