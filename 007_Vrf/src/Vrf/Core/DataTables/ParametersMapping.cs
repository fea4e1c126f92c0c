using System;
using System.Collections.Generic;
using System.Linq;

namespace Vrf.Core.DataTables
{
    internal static partial class ParametersMapping
    {
        /// <summary>
        /// Cache of table instances keyed by table class, so each class is constructed at most once
        /// and every later lookup returns the same object. Access is not synchronized.
        /// </summary>
        private static Dictionary<System.Type, TableBase> _instanceMapping = new Dictionary<Type, TableBase>();

        /// <summary>
        /// Maps a parameter name to the unit sets it supports, each paired with the table class
        /// holding its values. The collection initializer calls Add on the inner dictionaries, so a
        /// parameter can list several unit sets with one class.
        /// </summary>
        private static readonly Dictionary<string, Dictionary<UnitsSet, System.Type>> _parametersMapping = new Dictionary<string, Dictionary<UnitsSet, Type>>()
        {
            /* Parameter                   Unit Models              Unit Class */
            { "AirFlow",                   Units.CubicMetresPerHour.GetReferenceTable(true),     typeof(AirFlow_SI)},
            { "CompressorMotorPower",      Units.Watt.GetReferenceTable(),                 typeof(CompressorMotorPower)},
            { "Efficiency",                Units.dBaWatt.GetReferenceTable(),              typeof(Efficiency)},
            { "ExternalPowerSupply",       Units.Watt.GetReferenceTable(),                 typeof(ExternalPowerSupply)},
            { "ExternalPressure",          Units.Pascal.GetReferenceTable(),               typeof(ExternalPressure)},
            { "FanMotorPower",             Units.Watt.GetReferenceTable(),                 typeof(FanMotorPower)},
            { "FanRotationSpeed",          Units.RevolutionsPerMinute.GetReferenceTable(), typeof(FanRotationSpeed)},
            { "MaxAirConditioningCapacity",Units.Kilowatt.GetReferenceTable(),             typeof(MaxAirConditioningCapacity)},
            { "MaxCompressorPower",        Units.Watt.GetReferenceTable(),                 typeof(MaxCompressorPower)},
            { "NominalAirConditioningCapacity",   Units.Kilowatt.GetReferenceTable(),      typeof(NominalAirConditioningCapacity)},
            { "NominalCompressorPower",    Units.Watt.GetReferenceTable(),                 typeof(NominalCompressorPower)},
            { "NoTurboFanMotorPower",      Units.Watt.GetReferenceTable(),                 typeof(NoTurboFanMotorPower)},
            { "OperationCurrent",          Units.Ampere.GetReferenceTable(),               typeof(OperationCurrent)},
            { "OperationPower",            Units.Kilowatt.GetReferenceTable(),             typeof(OperationPower)},
            { "Resistance",                Units.Kilopascal.GetReferenceTable(true),       typeof(Resistance)},
            { "SoundPowerLevel",           Units.dBaWatt.GetReferenceTable(),              new UnitsSet("dB", "dBdPa"), typeof(SoundPowerLevel)},
            { "StartingCurrent",           Units.Ampere.GetReferenceTable(),               typeof(StartingCurrent)},
            { "TechnicalAirFlow",          Units.CubicMetresPerHour.GetReferenceTable(true), typeof(TechnicalAirFlow)},
            { "WeightPerUnit",             Units.Kilogram.GetReferenceTable(),             typeof(WeightPerUnit)},
        };

        public static TableBase GetTableClassInstance(string parameter, string unitModel)
        {
            Dictionary<UnitsSet, System.Type> parameterCollection = FindParameterCollection(parameter);
            if (parameterCollection != null)
            {
                // SingleOrDefault throws if more than one unit set for this parameter contains the
                // given unit model, so a unit model should appear in at most one set per
                // parameter.
                System.Type selectedUnitClass = parameterCollection.Where(unitTable => unitTable.Key.Contains(unitModel))
                                                                   .Select(unitTable => unitTable.Value)
                                                                   .SingleOrDefault();
                if (selectedUnitClass == null)
                    throw new ArgumentException(string.Format("Unit model is invalid: {0}.", unitModel), "unitModel");
                return GetOrAddTableClassInstance(selectedUnitClass);
            }
            throw new ArgumentException(string.Format("Parameter is invalid: {0}.", parameter), "parameter");
        }

        public static TableBase GetTableClassInstance(string parameter, IEnumerable<string> unitModels)
        {
            Dictionary<UnitsSet, System.Type> parameterCollection = FindParameterCollection(parameter);
            if (parameterCollection != null)
            {
                // Matching here uses Equals on a whole unit set built from the caller's models,
                // unlike the single-model overload, which only needs the set to contain the model.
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
        /// Returns false for an unknown parameter or an unmatched unit set instead of throwing, and
        /// creates no table instance.
        /// </summary>
        public static bool CanInterpolate(string parameter, IEnumerable<string> unitModels)
        {
            Dictionary<UnitsSet, System.Type> parameterCollection = FindParameterCollection(parameter);
            if (parameterCollection != null)
            {
                // Uses the same matching rule as the unit-set overload of GetTableClassInstance,
                // so a true result means that overload will find a table class for the same
                // arguments.
                System.Type selectedUnitClass = parameterCollection.Where(unitTable => unitTable.Key.Equals(new UnitsSet(unitModels)))
                                                                   .Select(unitTable => unitTable.Value)
                                                                   .SingleOrDefault();
                return (selectedUnitClass != null);
            }
            return false;
        }


        /// <summary>
        /// Parameter names match ignoring case with the invariant culture, so "airflow" finds
        /// "AirFlow". Returns null when nothing matches. Two keys differing only in case would make
        /// SingleOrDefault throw.
        /// </summary>
        private static Dictionary<UnitsSet, Type> FindParameterCollection(string parameter)
        {
            return _parametersMapping.Where(parameterDictionary => parameterDictionary.Key.Equals(parameter, StringComparison.InvariantCultureIgnoreCase))
                                     .Select(parameterDictionary => parameterDictionary.Value)
                                     .SingleOrDefault();
        }

        private static TableBase GetOrAddTableClassInstance(System.Type tableClass)
        {
            TableBase tableClassInstance;
            if (_instanceMapping.TryGetValue(tableClass, out tableClassInstance))
                return tableClassInstance;
            // Activator.CreateInstance needs the table class to have a public parameterless
            // constructor. If the constructor throws, nothing is cached and the next call tries
            // again.
            tableClassInstance = (TableBase)Activator.CreateInstance(tableClass);
            _instanceMapping.Add(tableClass, tableClassInstance);
            return tableClassInstance;
        }

    }
}
