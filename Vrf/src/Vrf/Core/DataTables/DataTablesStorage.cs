/*
 * Gives the rest of the program one static entry point for reading unit performance figures out of
 * lookup tables. Each getter passes a fixed key string with either one unit name or a set of unit
 * names to ParametersMapping.GetTableClassInstance. It then reads the returned table through its
 * indexer with one, two or three float coordinates, in the same order as the method's own
 * parameters. Each CanInterpolate method asks ParametersMapping.CanInterpolate with the same key
 * its matching getter uses, so a caller can test a set of units before asking for a value. Nothing
 * is cached here, so every call repeats the lookup.
 */
using System.Collections.Generic;
using Vrf.Core.DataTables;

namespace Vrf.Core.DataTables
{
    /// <summary>
    /// The key strings are what tie each method to its data, so editing one changes which table is
    /// fetched while the code still compiles.
    /// </summary>
    public static class DataTablesStorage
    {
        /// <summary>
        /// Cooling lookups in this group take indoorWB then outdoorDB, while heating ones take
        /// indoorDB then outdoorWB; swapping two arguments at a call site still compiles but reads
        /// a different cell.
        /// </summary>
        public static float GetOutdoorCoolingCorrectedCapacity(string unitName, float combination, float indoorWB, float outdoorDB)
        {
            var table = ParametersMapping.GetTableClassInstance("OUCoolingCapacity", unitName);
            return table[combination, indoorWB, outdoorDB];
        }

        public static float GetOutdoorHeatingCorrectedCapacity(string unitName, float combination, float indoorDB, float outdoorWB)
        {
            var table = ParametersMapping.GetTableClassInstance("OUHeatingCapacity", unitName);
            return table[combination, indoorDB, outdoorWB];
        }

        /// <summary>
        /// Two-coordinate tables indexed by length then height, with separate keys for cooling and
        /// heating so each mode reads its own table.
        /// </summary>
        public static float GetOutdoorCoolingCapacityCorrectionByLenHeight(string unitName, float length, float height)
        {
            var table = ParametersMapping.GetTableClassInstance("OU_Cooling_CapCorByLenHeight", unitName);
            return table[length, height];
        }

        public static float GetOutdoorHeatingCapacityCorrectionByLenHeight(string unitName, float length, float height)
        {
            var table = ParametersMapping.GetTableClassInstance("OU_Heating_CapCorByLenHeight", unitName);
            return table[length, height];
        }

        /// <summary>
        /// Single-coordinate lookup: the result depends only on outdoorWB for the chosen unit.
        /// </summary>
        public static float GetOutdoorHeatingCapacityCorrectionByFrosting(string unitName, float outdoorWB)
        {
            var table = ParametersMapping.GetTableClassInstance("OU_Heating_CorrectionByFrosting", unitName);
            return table[outdoorWB];
        }

        public static float GetOutdoorCoolingPowerInput(string unitName, float combination, float indoorWB, float outdoorDB)
        {
            var table = ParametersMapping.GetTableClassInstance("OUCoolingPowerInput", unitName);
            return table[combination, indoorWB, outdoorDB];
        }

        public static float GetOutdoorHeatingPowerInput(string unitName, float combination, float indoorDB, float outdoorWB)
        {
            var table = ParametersMapping.GetTableClassInstance("OUHeatingPowerInput", unitName);
            return table[combination, indoorDB, outdoorWB];
        }

        public static float GetOutdoorCoolingFuelGas(string unitName, float combination, float indoorWB, float outdoorDB)
        {
            var table = ParametersMapping.GetTableClassInstance("OUCoolingFuelGas", unitName);
            return table[combination, indoorWB, outdoorDB];
        }

        public static float GetOutdoorHeatingFuelGas(string unitName, float combination, float indoorDB, float outdoorWB)
        {
            var table = ParametersMapping.GetTableClassInstance("OUHeatingFuelGas", unitName);
            return table[combination, indoorDB, outdoorWB];
        }

        /// <summary>
        /// Uses the key "OUHeatingCapa", which is a different table from "OUHeatingCapacity" read
        /// by GetOutdoorHeatingCorrectedCapacity, even though both take the same arguments.
        /// </summary>
        public static float GetOutdoorHeatingCapa(string unitName, float combination, float indoorDB, float outdoorWB)
        {
            var table = ParametersMapping.GetTableClassInstance("OUHeatingCapa", unitName);
            return table[combination, indoorDB, outdoorWB];
        }

        public static float GetOutdoorCoolingCapa(string unitName, float combination, float indoorWB, float outdoorDB)
        {
            var table = ParametersMapping.GetTableClassInstance("OUCoolingCapa", unitName);
            return table[combination, indoorWB, outdoorDB];
        }

        /// <summary>
        /// These two factor getters read the "OUCorrected..." keys, not the capacity keys above,
        /// though the coordinates are the same.
        /// </summary>
        public static float GetGHPOutdoorCorrectedCoolingCapacityCorrectionFactor(string unitName, float combination, float indoorWB, float outdoorDB)
        {
            var table = ParametersMapping.GetTableClassInstance("OUCorrectedCoolingCapacity", unitName);
            return table[combination, indoorWB, outdoorDB];
        }

        public static float GetGHPOutdoorCorrectedHeatingCapacityCorrectionFactor(string unitName, float combination, float indoorDB, float outdoorWB)
        {
            var table = ParametersMapping.GetTableClassInstance("OUCorrectedHeatingCapacity", unitName);
            return table[combination, indoorDB, outdoorWB];
        }

        /// <summary>
        /// The "GasConsumption" keys are separate from the "FuelGas" keys used by
        /// GetOutdoorCoolingFuelGas and GetOutdoorHeatingFuelGas.
        /// </summary>
        public static float GetOUCoolingGasConsumption(string unitName, float combination, float indoorWB, float outdoorDB)
        {
            var table = ParametersMapping.GetTableClassInstance("OUCoolingGasConsumption", unitName);
            return table[combination, indoorWB, outdoorDB];
        }

        public static float GetOUHeatingGasConsumption(string unitName, float combination, float indoorDB, float outdoorWB)
        {
            var table = ParametersMapping.GetTableClassInstance("OUHeatingGasConsumption", unitName);
            return table[combination, indoorDB, outdoorWB];
        }


        /// <summary>
        /// Takes a collection of unit names rather than one name, so the table is chosen for a
        /// combination of units. Its coordinate order is indoorDB, outdoorDB, indoorWB, unlike the
        /// single-unit cooling getters above.
        /// </summary>
        public static float GetCoolingCapacityPerformance(IEnumerable<string> unitNames, float indoorDB, float outdoorDB, float indoorWB)
        {
            var table = ParametersMapping.GetTableClassInstance("CoolingCapacityPerformance", unitNames);
            return table[indoorDB, outdoorDB, indoorWB];
        }

        /// <summary>
        /// Shares the key "CoolingCapacityPerformance" with GetCoolingCapacityPerformance; the two
        /// strings must stay identical for the check to describe the table that getter reads.
        /// </summary>
        public static bool CanInterpolateCoolingCapacityPerformance(IEnumerable<string> unitNames)
        {
            return ParametersMapping.CanInterpolate("CoolingCapacityPerformance", unitNames);
        }

        /// <summary>
        /// Heating performance tables have two coordinates, outdoorWB first and indoorDB second,
        /// with no indoorWB axis.
        /// </summary>
        public static float GetHeatingCapacityPerformance(IEnumerable<string> unitNames, float outdoorWB, float indoorDB)
        {
            var table = ParametersMapping.GetTableClassInstance("HeatingCapacityPerformance", unitNames);
            return table[outdoorWB, indoorDB];
        }

        public static bool CanInterpolateHeatingCapacityPerformance(IEnumerable<string> unitNames)
        {
            return ParametersMapping.CanInterpolate("HeatingCapacityPerformance", unitNames);
        }

        /// <summary>
        /// Indexed in the same order as GetCoolingCapacityPerformance, but reads the
        /// "SensibleHeatCapacity" key.
        /// </summary>
        public static float GetSensibleHeatCapacity(IEnumerable<string> unitNames, float indoorDB, float outdoorDB, float indoorWB)
        {
            var table = ParametersMapping.GetTableClassInstance("SensibleHeatCapacity", unitNames);
            return table[indoorDB, outdoorDB, indoorWB];
        }

        public static bool CanInterpolateSensibleHeatCapacity(IEnumerable<string> unitNames)
        {
            return ParametersMapping.CanInterpolate("SensibleHeatCapacity", unitNames);
        }

        public static float GetCoolingPowerConsumption(IEnumerable<string> unitNames, float indoorDB, float outdoorDB, float indoorWB)
        {
            var table = ParametersMapping.GetTableClassInstance("CoolingPowerConsumption", unitNames);
            return table[indoorDB, outdoorDB, indoorWB];
        }

        public static bool CanInterpolateCoolingPowerConsumption(IEnumerable<string> unitNames)
        {
            return ParametersMapping.CanInterpolate("CoolingPowerConsumption", unitNames);
        }

        public static float GetHeatingPowerConsumption(IEnumerable<string> unitNames, float outdoorWB, float indoorDB)
        {
            var table = ParametersMapping.GetTableClassInstance("HeatingPowerConsumption", unitNames);
            return table[outdoorWB, indoorDB];
        }

        public static bool CanInterpolateHeatingPowerConsumption(IEnumerable<string> unitNames)
        {
            return ParametersMapping.CanInterpolate("HeatingPowerConsumption", unitNames);
        }

        /// <summary>
        /// Same one-coordinate shape as GetOutdoorHeatingCapacityCorrectionByFrosting, but under
        /// its own key, so the two can return different factors for one outdoorWB.
        /// </summary>
        public static float GetHeatingCapacityCorrectionCoefficientDuringOfFrostingDefrosting(string unitName, float outdoorWB)
        {
            var table = ParametersMapping.GetTableClassInstance("HeatingCapacityCorrectionCoefficientDuringOfFrostingDefrosting", unitName);
            return table[outdoorWB];
        }

        /// <summary>
        /// Indexed by equivalentLength then heightDifference; reversing the two reads a different
        /// cell.
        /// </summary>
        public static float GetCoolingHeightLengthCorrectionCoefficient(string unitName, float equivalentLength, float heightDifference)
        {
            var table = ParametersMapping.GetTableClassInstance("CoolingHeightLengthCorrectionCoefficient", unitName);
            return table[equivalentLength, heightDifference];
        }

        public static float GetHeatingHeightLengthCorrectionCoefficient(string unitName, float equivalentLength, float heightDifference)
        {
            var table = ParametersMapping.GetTableClassInstance("HeatingHeightLengthCorrectionCoefficient", unitName);
            return table[equivalentLength, heightDifference];
        }

        /// <summary>
        /// The coefficient tables put the outdoor reading first and the indoor one second, the
        /// reverse of the outdoor-unit getters at the top.
        /// </summary>
        public static float GetCoolingCapacityCoefficient(string unitName, float outdoorDB, float indoorWB)
        {
            var table = ParametersMapping.GetTableClassInstance("CoolingCapacityCoefficient", unitName);
            return table[outdoorDB, indoorWB];
        }

        public static float GetHeatingCapacityCoefficient(string unitName, float outdoorWB, float indoorDB)
        {
            var table = ParametersMapping.GetTableClassInstance("HeatingCapacityCoefficient", unitName);
            return table[outdoorWB, indoorDB];
        }

        public static float GetCoolingInputPowerCoefficient(string unitName, float outdoorDB, float indoorWB)
        {
            var table = ParametersMapping.GetTableClassInstance("CoolingInputPowerCoefficient", unitName);
            return table[outdoorDB, indoorWB];
        }

        public static float GetHeatingInputPowerCoefficient(string unitName, float outdoorWB, float indoorDB)
        {
            var table = ParametersMapping.GetTableClassInstance("HeatingInputPowerCoefficient", unitName);
            return table[outdoorWB, indoorDB];
        }

        /// <summary>
        /// Indexed by a capacity value instead of temperatures, so the caller has to have its
        /// correctedCoolingCapacity figure before calling this.
        /// </summary>
        public static float GetCoolingPowerConsumptionRatio(string unitName, float correctedCoolingCapacity)
        {
            var table = ParametersMapping.GetTableClassInstance("CoolingPowerConsumptionRatio", unitName);
            return table[correctedCoolingCapacity];
        }

        public static float GetHeatingPowerConsumptionRatio(string unitName, float correctedHeatingCapacity)
        {
            var table = ParametersMapping.GetTableClassInstance("HeatingPowerConsumptionRatio", unitName);
            return table[correctedHeatingCapacity];
        }
    }
}
