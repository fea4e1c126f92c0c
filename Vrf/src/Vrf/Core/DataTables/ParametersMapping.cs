/*
 * Resolves a parameter name and one or more unit models to the table class that holds that
 * parameter's values, and returns a cached instance of that class. When the type is initialised,
 * reflection over TableBase's assembly turns each concrete table class whose name starts with a
 * known parameter into an entry. Each entry is keyed by parameter and by the unit set parsed from
 * the rest of the class name. A lookup first matches the parameter name case-insensitively, then
 * the unit set: one model by membership, with a fallback to a table named by the model's size, or
 * a list of models by equality. Each table class is instantiated on its first request and reused
 * afterwards.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Vrf.Core.DataTables
{
    internal static partial class ParametersMapping
    {
        /// <summary>
        /// Holds one instance per table class, filled lazily by GetOrAddTableClassInstance and
        /// never cleared, so every caller asking for the same table gets the same object.
        /// </summary>
        private static Dictionary<System.Type, TableBase> _instanceMapping = new Dictionary<Type, TableBase>();

        /// <summary>
        /// Parameters read per unit combination: the table class name is the parameter followed by
        /// the models, e.g. CoolingCapacityPerformanceU_71PE1E5_8xS_36PN1E5x2 is U-71PE1E5-8 with two
        /// S-36PN1E5.
        /// </summary>
        private static readonly string[] _combinationParameters =
        {
            "CoolingCapacityPerformance", "HeatingCapacityPerformance", "SensibleHeatCapacity", "CoolingPowerConsumption", "HeatingPowerConsumption"
        };

        /// <summary>
        /// Parameters read per outdoor model, with the prefix of their table class names. The rest of
        /// the class name is the unit key the table is found by.
        /// </summary>
        private static readonly string[,] _unitParameters =
        {
            /* Parameter                                                        Class name prefix */
            { "OUCoolingCapacity",                                              "OUCoolingCapacity" },
            { "OUHeatingCapacity",                                              "OUHeatingCapacity" },
            { "OU_Heating_CapCorByLenHeight",                                   "OUHeatingCapCorByLenHeight" },
            { "OU_Heating_CorrectionByFrosting",                                "OUHeatingCorrectionByFrosting" },
            { "OUCoolingPowerInput",                                            "OUCoolingPowerInput" },
            { "OUHeatingPowerInput",                                            "OUHeatingPowerInput" },
            { "OUHeatingFuelGas",                                               "OUHeatingFuelGas" },
            { "OUHeatingCapa",                                                  "OUHeatingCapa" },
            { "OUCoolingCapa",                                                  "OUCoolingCapa" },
            { "OUCorrectedCoolingCapacity",                                     "OUCorrectedCoolingCapacity" },
            { "OUCorrectedHeatingCapacity",                                     "OUCorrectedHeatingCapacity" },
            { "OUCoolingGasConsumption",                                        "OUCoolingGasConsumption" },
            { "OUHeatingGasConsumption",                                        "OUHeatingGasConsumption" },
            { "HeatingCapacityCorrectionCoefficientDuringOfFrostingDefrosting", "HeatingCapacityCorrectionCoefficientDuringOfFrostingDefrosting" },
            { "CoolingHeightLengthCorrectionCoefficient",                       "CoolingHeightLengthCorrectionCoefficient" },
            { "HeatingHeightLengthCorrectionCoefficient",                       "HeatingHeightLengthCorrectionCoefficient" },
            { "HeatingCapacityCoefficient",                                     "HeatingCapacityCoefficient" },
            { "CoolingInputPowerCoefficient",                                   "CoolingInputPowerCoefficient" },
            { "HeatingInputPowerCoefficient",                                   "HeatingInputPowerCoefficient" },
            { "CoolingPowerConsumptionRatio",                                   "CoolingPowerConsumptionRatio" },
            { "HeatingPowerConsumptionRatio",                                   "HeatingPowerConsumptionRatio" },
        };

        /// <summary>
        /// Maps a parameter name to the unit sets it supports, each paired with the table class
        /// holding its values.
        /// </summary>
        private static readonly Dictionary<string, Dictionary<UnitsSet, System.Type>> _parametersMapping = BuildParametersMapping();

        /// <summary>
        /// Runs from the static initialiser of _parametersMapping. This works because the two name
        /// arrays above are declared earlier in this file, so they are already filled when it runs.
        /// Classes whose names match no parameter are skipped.
        /// </summary>
        private static Dictionary<string, Dictionary<UnitsSet, Type>> BuildParametersMapping()
        {
            var mapping = new Dictionary<string, Dictionary<UnitsSet, Type>>();
            // Sorting by name makes the order in which tables are added independent of the order
            // GetTypes returns them.
            foreach (Type table in typeof(TableBase).Assembly.GetTypes().Where(t => t.IsSubclassOf(typeof(TableBase)) && !t.IsAbstract).OrderBy(t => t.Name))
            {
                // The U_ after the parameter tells a combination table apart from other classes
                // whose names merely start the same. For example,
                // CoolingCapacityPerformanceU_71PE1E5_8xS_36PN1E5x2 leaves U_71PE1E5_8xS_36PN1E5x2
                // for ModelsOfCombination.
                string parameter = _combinationParameters.FirstOrDefault(p => table.Name.StartsWith(p + "U_", StringComparison.Ordinal));
                UnitsSet units;
                if (parameter != null)
                {
                    units = new UnitsSet(ModelsOfCombination(table.Name.Substring(parameter.Length)));
                }
                else
                {
                    // The longest prefix wins, so OUHeatingCapacity10HP is not taken for OUHeatingCapa.
                    string prefix = null;
                    // For OUHeatingCapacity10HP, both OUHeatingCapa and OUHeatingCapacity match.
                    // The second is longer, so it replaces the first, and the key becomes 10HP.
                    for (int i = 0; i < _unitParameters.GetLength(0); i++)
                        if (table.Name.StartsWith(_unitParameters[i, 1], StringComparison.Ordinal) && (prefix == null || _unitParameters[i, 1].Length > prefix.Length))
                        {
                            prefix = _unitParameters[i, 1];
                            parameter = _unitParameters[i, 0];
                        }
                    if (parameter == null)
                        continue;
                    // A key written as a model code (5LE1E5) is the outdoor model U-5LE1E5; the
                    // others name the size (8HP, 20KwPACi) that the table serves.
                    string unit = table.Name.Substring(prefix.Length);
                    // 5LE1E5 matches digits, letters, digit, letter, digit and becomes U-5LE1E5.
                    // 8HP fails at the third group and stays as written.
                    if (System.Text.RegularExpressions.Regex.IsMatch(unit, "^[0-9]+[A-Z]+[0-9][A-Z][0-9]$"))
                        unit = "U-" + unit;
                    units = new UnitsSet(new[] { unit });
                }
                Dictionary<UnitsSet, Type> tables;
                // Each parameter gets one inner dictionary that gathers all its tables.
                if (!mapping.TryGetValue(parameter, out tables))
                    mapping.Add(parameter, tables = new Dictionary<UnitsSet, Type>());
                // Add throws when the parameter already has a table with a unit set that UnitsSet
                // counts as equal. That would fail the type initialiser and every later use of the
                // class.
                tables.Add(units, table);
            }
            // The cooling twin of the OUHeatingFuelGas tables stands under the gas consumption's
            // name (OUCoolingGasConsumption25HP, from the same sheet), so both names read it.
            mapping.Add("OUCoolingFuelGas", mapping["OUCoolingGasConsumption"]);
            return mapping;
        }

        /// <summary>"U_71PE1E5_8xS_36PN1E5x2" gives U-71PE1E5-8, S-36PN1E5, S-36PN1E5.</summary>
        private static IEnumerable<string> ModelsOfCombination(string combination)
        {
            var models = new List<string>();
            // Units are separated by an x followed by a capital letter. A count suffix such as x2
            // is followed by a digit, so it stays with its unit: the example splits into
            // U_71PE1E5_8 and S_36PN1E5x2.
            foreach (string unit in System.Text.RegularExpressions.Regex.Split(combination, "x(?=[A-Z])"))
            {
                // The lazy first group leaves a trailing x and digits to the optional second
                // group, so S_36PN1E5x2 gives S_36PN1E5 and 2. U_71PE1E5_8 has no count and is
                // taken once.
                var match = System.Text.RegularExpressions.Regex.Match(unit, "^(.*?)(?:x([0-9]+))?$");
                int count = match.Groups[2].Success ? int.Parse(match.Groups[2].Value) : 1;
                // Underscores become hyphens, turning the class-name form back into the model
                // name, and the model is added count times.
                models.AddRange(Enumerable.Repeat(match.Groups[1].Value.Replace('_', '-'), count));
            }
            return models;
        }

        /// <summary>
        /// Finds the table for one model: first the unit set that contains it, otherwise a table
        /// named by its outdoor size. Throws ArgumentException for an unknown parameter, or when
        /// neither lookup finds a table.
        /// </summary>
        public static TableBase GetTableClassInstance(string parameter, string unitModel)
        {
            Dictionary<UnitsSet, System.Type> parameterCollection = FindParameterCollection(parameter);
            if (parameterCollection != null)
            {
                // SingleOrDefault throws InvalidOperationException if the model belongs to more
                // than one unit set of the parameter, for example a model that appears in several
                // combination tables.
                System.Type selectedUnitClass = parameterCollection.Where(unitTable => unitTable.Key.Contains(unitModel))
                                                                   .Select(unitTable => unitTable.Value)
                                                                   .SingleOrDefault() ?? FindTableOfOutdoorSize(parameterCollection, unitModel);
                if (selectedUnitClass == null)
                    throw new ArgumentException(string.Format("Unit model is invalid: {0}.", unitModel), "unitModel");
                return GetOrAddTableClassInstance(selectedUnitClass);
            }
            throw new ArgumentException(string.Format("Parameter is invalid: {0}.", parameter), "parameter");
        }

        /// <summary>
        /// A catalogue outdoor with no table of its own is served by the table that names its size
        /// (MU-8A of 8 HP by 8HP) or, where the parameter has none, by the one that names its size
        /// with the series its chart was read for (8HP6N). Null when neither is there.
        /// </summary>
        private static Type FindTableOfOutdoorSize(Dictionary<UnitsSet, Type> parameterCollection, string unitModel)
        {
            // The size is the value returned by getOutdoorHP, formatted with the invariant culture
            // and suffixed with HP, so 8 gives 8HP.
            string size = LanriDor.TSApplication.Instance.TALVATOData.getOutdoorHP(unitModel).ToString(System.Globalization.CultureInfo.InvariantCulture) + "HP";
            // Because the second lookup matches by prefix, 8HP also finds 8HP6N, while 10HP is not
            // found by 1HP. If two tables start with the size, SingleOrDefault throws.
            return parameterCollection.Where(unitTable => unitTable.Key.Contains(size)).Select(unitTable => unitTable.Value).SingleOrDefault()
                ?? parameterCollection.Where(unitTable => unitTable.Key.UnitNames.Any(name => name.StartsWith(size, StringComparison.Ordinal)))
                                      .Select(unitTable => unitTable.Value).SingleOrDefault();
        }

        /// <summary>
        /// Finds the table whose unit set equals the given models, with no size fallback. A new
        /// UnitsSet is built for each entry compared, and unitModels is enumerated again for the
        /// error text.
        /// </summary>
        public static TableBase GetTableClassInstance(string parameter, IEnumerable<string> unitModels)
        {
            Dictionary<UnitsSet, System.Type> parameterCollection = FindParameterCollection(parameter);
            if (parameterCollection != null)
            {
                System.Type selectedUnitClass = parameterCollection.Where(unitTable => unitTable.Key.Equals(new UnitsSet(unitModels)))
                                                                   .Select(unitTable => unitTable.Value)
                                                                   .SingleOrDefault();
                if (selectedUnitClass == null)
                    throw new ArgumentException(string.Format("Unit models is invalid: {0}.", string.Join(", ", unitModels.ToArray())), "unitModels");
                return GetOrAddTableClassInstance(selectedUnitClass);
            }
            throw new ArgumentException(string.Format("Parameter is invalid: {0}.", parameter), "parameter");
        }

        /// <summary>
        /// Does the same lookup as the overload above, but reports whether the table exists instead
        /// of throwing. An unknown parameter gives false.
        /// </summary>
        public static bool CanInterpolate(string parameter, IEnumerable<string> unitModels)
        {
            Dictionary<UnitsSet, System.Type> parameterCollection = FindParameterCollection(parameter);
            if (parameterCollection != null)
            {
                System.Type selectedUnitClass = parameterCollection.Where(unitTable => unitTable.Key.Equals(new UnitsSet(unitModels)))
                                                                   .Select(unitTable => unitTable.Value)
                                                                   .SingleOrDefault();
                return (selectedUnitClass != null);
            }
            return false;
        }


        /// <summary>
        /// Parameter names match regardless of case. Returns null when no key matches, and
        /// SingleOrDefault throws if more than one key is equal ignoring case.
        /// </summary>
        private static Dictionary<UnitsSet, Type> FindParameterCollection(string parameter)
        {
            return _parametersMapping.Where(parameterDictionary => parameterDictionary.Key.Equals(parameter, StringComparison.InvariantCultureIgnoreCase))
                                     .Select(parameterDictionary => parameterDictionary.Value)
                                     .SingleOrDefault();
        }

        /// <summary>
        /// Activator.CreateInstance needs a parameterless constructor on the table class. The
        /// instance is stored before it is returned, so later calls skip construction.
        /// </summary>
        private static TableBase GetOrAddTableClassInstance(System.Type tableClass)
        {
            TableBase tableClassInstance;
            if (_instanceMapping.TryGetValue(tableClass, out tableClassInstance))
                return tableClassInstance;
            tableClassInstance = (TableBase)Activator.CreateInstance(tableClass);
            _instanceMapping.Add(tableClass, tableClassInstance);
            return tableClassInstance;
        }

    }
}
