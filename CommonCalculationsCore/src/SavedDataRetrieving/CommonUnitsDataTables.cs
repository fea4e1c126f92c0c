using System;
using System.Collections.Generic;
using System.IO;
using CommonCalculationsCore.SavedDataRepresentation;

namespace CommonCalculationsCore.SavedDataRetrieving
{
    /// <summary>
    /// Loads the unit performance tables once per construction into a static store, so every
    /// instance shares the most recently loaded data and constructing another instance replaces it
    /// for all callers.
    /// </summary>
    public class CommonUnitsDataTables
    {
        const string FSMDataFileName = @"UnitsData\UnitsData.xml";

        /// <summary>
        /// Static and shared across instances; lookups read whichever list the last constructor
        /// loaded.
        /// </summary>
        static List<UnitParameterInfo> CommonUnitsDataStorage { get; set; }

        public CommonUnitsDataTables()
        {
            // The path is resolved against the application base directory, not the current working
            // directory, so the XML file must ship next to the binaries.
            var baseDirectory = AppDomain.CurrentDomain.BaseDirectory;
            var totalPath = Path.Combine(baseDirectory, FSMDataFileName);

            // Throws if the file is missing, since GetDataFromXml raises an ApplicationException
            // rather than returning null.
            CommonUnitsDataStorage = UniversalSerializer.GetDataFromXml<List<UnitParameterInfo>>(totalPath);
            // Must run before any lookup, because deserialization turns absent child lists into
            // empty ones and the fix restores null on leaf rows.
            FixDataStorageChildsAfterDeserialization(CommonUnitsDataStorage);
        }

        public CommonUnitsDataTables(Stream dataTablesStream)
        {

            // The stream is read but not closed here; the caller keeps ownership of it.
            CommonUnitsDataStorage = UniversalSerializer.GetDataFromXml<List<UnitParameterInfo>>(dataTablesStream);
            FixDataStorageChildsAfterDeserialization(CommonUnitsDataStorage);
        }

        /// <summary>
        /// Fix data structure after deserialization. Child list must be non-null
        /// </summary>
        static void FixDataStorageChildsAfterDeserialization(IEnumerable<UnitParameterInfo> dataStorage)
        {
            // Assumes the deserialized list is non-null; an empty document root would make this
            // loop fail.
            foreach (var unitParameterInfo in dataStorage)
            {
                FixChildListsAfterDeserialization(unitParameterInfo.UnitParameterValues);
            }
        }

        static void FixChildListsAfterDeserialization(List<UniversalRowColumn> listForFix)
        {
            // Null or empty lists are left unchanged, which also ends the recursion at the leaves.
            if (listForFix != null && listForFix.Count > 0)
            {
                foreach (var table in listForFix)
                {
                    // A row whose child list is empty counts as level 1, so it is a leaf whose
                    // children are reset to null, matching what ValidateLevelData expects of a
                    // leaf.
                    if (table.LevelNumber() == 1 && table.ChildUniversalRowColumns.Count == 0)
                    {
                        table.ChildUniversalRowColumns = null;
                    }
                    else
                    {
                        // Deeper rows are walked recursively so every leaf at any depth gets the
                        // same treatment.
                        FixChildListsAfterDeserialization(table.ChildUniversalRowColumns);
                    }
                }
            }
        }

        /// <summary>
        /// Получить корректированную холодопроизводительность внешнего блока
        /// </summary>
        /// <param name="unitName">Имя внешнего блока</param>
        /// <param name="combination">Процент соединения внутренних и внешних блоков</param>
        /// <param name="indoorWB">Температура внутреннего блока по влаге (в холодильный период)</param>
        /// <param name="outdoorDB">Температура внешнего блока по сухому (в холодильный период)</param>
        public float GetOutdoorCoolingCorrectedCapacity(string unitName, float combination, float indoorWB, float outdoorDB)
        {
            var unitNameValidated = ValidateAndParseUnitName(unitName);
            // Titles are passed outermost first: Combination, then IndoorWB, then OutdoorDB, and
            // the order must match how the table was nested at import.
            var requestParameters = CommonCalculationsDataManager.CreateRequestData(
                unitNameValidated,
                UnitParameterNames.OUCoolingCapacity,
                ColumnRowNames.Combination, combination,
                ColumnRowNames.IndoorWB, indoorWB,
                ColumnRowNames.OutdoorDB, outdoorDB);
            var returnValue = CommonCalculationsDataManager.GetRequestDataFromStorage(CommonUnitsDataStorage, requestParameters);
            return returnValue;
        }

        /// <summary>
        /// Получить корректированную теплопроизводительность внешнего блока
        /// </summary>
        /// <param name="unitName">Имя внешнего блока</param>
        /// <param name="combination">Процент соединения внутренних и внешних блоков</param>
        /// <param name="indoorDB">Температура внутреннего блока по сухому (в отопительный период)</param>
        /// <param name="outdoorWB">Температура внешнего блока по влаге (в отопительный период)</param>
        public float GetOutdoorHeatingCorrectedCapacity(string unitName, float combination, float indoorDB, float outdoorWB)
        {
            var unitNameValidated = ValidateAndParseUnitName(unitName);
            var requestParameters = CommonCalculationsDataManager.CreateRequestData(
                unitNameValidated,
                UnitParameterNames.OUHeatingCapacity,
                ColumnRowNames.Combination, combination,
                ColumnRowNames.IndoorDB, indoorDB,
                ColumnRowNames.OutdoorWB, outdoorWB);
            var returnValue = CommonCalculationsDataManager.GetRequestDataFromStorage(CommonUnitsDataStorage, requestParameters);
            return returnValue;
        }

        /// <summary>
        /// Получить коэффициент корректирующий холодопроизводительность внешнего блока на протяженность и перепад высот между внутренним и внешним блоками
        /// </summary>
        /// <param name="unitName">Имя внешнего блока</param>
        /// <param name="length">Протяженность</param>
        /// <param name="height">Перепад высот</param>
        public float GetOutdoorCoolingCapacityCorrectionByLenHeight(string unitName, float length, float height)
        {
            // Unit names are normalized first, so an unknown model fails here with an exception
            // before any table is searched.
            var unitNameValidated = ValidateAndParseUnitName(unitName);
            // A two-level table: pipe length is the outer axis and height the inner one.
            var requestParameters = CommonCalculationsDataManager.CreateRequestData(
                unitNameValidated,
                UnitParameterNames.OU_Cooling_CapCorByLenHeight,
                ColumnRowNames.PipeLength, length,
                ColumnRowNames.Height, height);
            var returnValue = CommonCalculationsDataManager.GetRequestDataFromStorage(CommonUnitsDataStorage, requestParameters);
            return returnValue;
        }

        /// <summary>
        /// Получить коэффициент корректирующий теплопроизводительность внешнего блока на протяженность и перепад высот между внутренним и внешним блоками
        /// </summary>
        /// <param name="unitName">Имя внешнего блока</param>
        /// <param name="length">Протяженность</param>
        /// <param name="height">Перепад высот</param>
        public float GetOutdoorHeatingCapacityCorrectionByLenHeight(string unitName, float length, float height)
        {
            var unitNameValidated = ValidateAndParseUnitName(unitName);
            var requestParameters = CommonCalculationsDataManager.CreateRequestData(
                unitNameValidated,
                UnitParameterNames.OU_Heating_CapCorByLenHeight,
                ColumnRowNames.PipeLength, length,
                ColumnRowNames.Height, height);
            var returnValue = CommonCalculationsDataManager.GetRequestDataFromStorage(CommonUnitsDataStorage, requestParameters);
            return returnValue;
        }

        /// <summary>
        /// Получить коэффициент корректирующий теплопроизводительность внешнего блока на обмерзание
        /// </summary>
        /// <param name="outdoorWB">Температура конденсации внешнего блока по влаге (в отопительный период)</param>
        public float GetOutdoorHeatingCapacityCorrectionByFrosting(float outdoorWB)
        {
            // The frosting correction is not tied to a model, so it is looked up under a fixed
            // unit name and a single-level OutdoorWB table.
            var requestParameters = CommonCalculationsDataManager.CreateRequestData(
                UnitNames.CorrectionByFrosting,
                UnitParameterNames.OU_Heating_CorrectionByFrosting,
                ColumnRowNames.OutdoorWB, outdoorWB);
            var returnValue = CommonCalculationsDataManager.GetRequestDataFromStorage(CommonUnitsDataStorage, requestParameters);
            return returnValue;
        }

        /// <summary>
        /// Получить потребляемую мощность внешнего блока
        /// </summary>
        /// <param name="unitName">Имя внешнего блока</param>
        /// <param name="combination">Процент соединения внутренних и внешних блоков</param>
        /// <param name="indoorWB">Температура внутреннего блока по влаге (в холодильный период)</param>
        /// <param name="outdoorDB">Температура внешнего блока по сухому (в холодильный период)</param>
        public float GetOutdoorCoolingPowerInput(string unitName, float combination, float indoorWB, float outdoorDB)
        {
            var unitNameValidated = ValidateAndParseUnitName(unitName);
            var requestParameters = CommonCalculationsDataManager.CreateRequestData(
                unitNameValidated,
                UnitParameterNames.OUCoolingPowerInput,
                ColumnRowNames.Combination, combination,
                ColumnRowNames.IndoorWB, indoorWB,
                ColumnRowNames.OutdoorDB, outdoorDB);
            var returnValue = CommonCalculationsDataManager.GetRequestDataFromStorage(CommonUnitsDataStorage, requestParameters);
            return returnValue;
        }

        /// <summary>
        /// Получить потребляемую мощность внешнего блока
        /// </summary>
        /// <param name="unitName">Имя внешнего блока</param>
        /// <param name="combination">Процент соединения внутренних и внешних блоков</param>
        /// <param name="indoorDB">Температура внутреннего блока по сухому (в отопительный период)</param>
        /// <param name="outdoorWB">Температура внешнего блока по влаге (в отопительный период)</param>
        public float GetOutdoorHeatingPowerInput(string unitName, float combination, float indoorDB, float outdoorWB)
        {
            var unitNameValidated = ValidateAndParseUnitName(unitName);
            var requestParameters = CommonCalculationsDataManager.CreateRequestData(
                unitNameValidated,
                UnitParameterNames.OUHeatingPowerInput,
                ColumnRowNames.Combination, combination,
                ColumnRowNames.IndoorDB, indoorDB,
                ColumnRowNames.OutdoorWB, outdoorWB);
            var returnValue = CommonCalculationsDataManager.GetRequestDataFromStorage(CommonUnitsDataStorage, requestParameters);
            return returnValue;
        }

        /// <summary>
        /// Получить расход топлива внешнего блока
        /// </summary>
        /// <param name="unitName">Имя внешнего блока</param>
        /// <param name="combination">Процент соединения внутренних и внешних блоков</param>
        /// <param name="indoorWB">Температура внутреннего блока по влаге (в холодильный период)</param>
        /// <param name="outdoorDB">Температура внешнего блока по сухому (в холодильный период)</param>
        public float GetOutdoorCoolingFuelGas(string unitName, float combination, float indoorWB, float outdoorDB)
        {
            var unitNameValidated = ValidateAndParseUnitName(unitName);
            var requestParameters = CommonCalculationsDataManager.CreateRequestData(
                unitNameValidated,
                UnitParameterNames.OUCoolingFuelGas,
                ColumnRowNames.Combination, combination,
                ColumnRowNames.IndoorWB, indoorWB,
                ColumnRowNames.OutdoorDB, outdoorDB);
            var returnValue = CommonCalculationsDataManager.GetRequestDataFromStorage(CommonUnitsDataStorage, requestParameters);
            return returnValue;
        }

        /// <summary>
        /// Получить расход топлива внешнего блока
        /// </summary>
        /// <param name="unitName">Имя внешнего блока</param>
        /// <param name="combination">Процент соединения внутренних и внешних блоков</param>
        /// <param name="indoorDB">Температура внутреннего блока по сухому (в отопительный период)</param>
        /// <param name="outdoorWB">Температура внешнего блока по влаге (в отопительный период)</param>
        public float GetOutdoorHeatingFuelGas(string unitName, float combination, float indoorDB, float outdoorWB)
        {
            var unitNameValidated = ValidateAndParseUnitName(unitName);
            var requestParameters = CommonCalculationsDataManager.CreateRequestData(
                unitNameValidated,
                UnitParameterNames.OUHeatingFuelGas,
                ColumnRowNames.Combination, combination,
                ColumnRowNames.IndoorDB, indoorDB,
                ColumnRowNames.OutdoorWB, outdoorWB);
            var returnValue = CommonCalculationsDataManager.GetRequestDataFromStorage(CommonUnitsDataStorage, requestParameters);
            return returnValue;
        }

        /// <summary>
        /// Получить теплопроизводительность внешнего блока
        /// </summary>
        /// <param name="unitName">Имя внешнего блока</param>
        /// <param name="combination">Процент соединения внутренних и внешних блоков</param>
        /// <param name="indoorDB">Температура внутреннего блока по сухому (в отопительный период)</param>
        /// <param name="outdoorWB">Температура внешнего блока по влаге (в отопительный период)</param>
        public float GetOutdoorHeatingCapa(string unitName, float combination, float indoorDB, float outdoorWB)
        {
            var unitNameValidated = ValidateAndParseUnitName(unitName);
            var requestParameters = CommonCalculationsDataManager.CreateRequestData(
                unitNameValidated,
                UnitParameterNames.OUHeatingCapa,
                ColumnRowNames.Combination, combination,
                ColumnRowNames.IndoorDB, indoorDB,
                ColumnRowNames.OutdoorWB, outdoorWB);
            var returnValue = CommonCalculationsDataManager.GetRequestDataFromStorage(CommonUnitsDataStorage, requestParameters);
            return returnValue;
        }

        /// <summary>
        /// Получить холодопроизводительность внешнего блока 
        /// </summary>
        /// <param name="unitName">Имя внешнего блока</param>
        /// <param name="combination">Процент соединения внутренних и внешних блоков</param>
        /// <param name="indoorWB">Температура внутреннего блока по влаге (в холодильный период)</param>
        /// <param name="outdoorDB">Температура внешнего блока по сухому (в холодильный период)</param>
        public float GetOutdoorCoolingCapa(string unitName, float combination, float indoorWB, float outdoorDB)
        {
            var unitNameValidated = ValidateAndParseUnitName(unitName);
            var requestParameters = CommonCalculationsDataManager.CreateRequestData(
                unitNameValidated,
                UnitParameterNames.OUCoolingCapa,
                ColumnRowNames.Combination, combination,
                ColumnRowNames.IndoorWB, indoorWB,
                ColumnRowNames.OutdoorDB, outdoorDB);
            var returnValue = CommonCalculationsDataManager.GetRequestDataFromStorage(CommonUnitsDataStorage, requestParameters);
            return returnValue;
        }

        /// <summary>
        /// Parses a model name into the enum; for example "ab-12" becomes "AB12" before parsing.
        /// </summary>
        UnitNames ValidateAndParseUnitName(string unitName)
        {
            // Upper-casing happens before parsing because Enum.Parse is called without ignoreCase
            // and enum names are matched case-sensitively.
            unitName = unitName.ToUpper();
            // Hyphens are removed because enum member names cannot contain them.
            unitName = unitName.Replace("-", "");
            // Throws ArgumentException for a name with no matching enum member, and
            // NullReferenceException earlier if unitName is null.
            var unitNameValidated = (UnitNames)Enum.Parse(typeof(UnitNames), unitName);
            return unitNameValidated;
        }
    }
}
