/*
 * Computes seasonal efficiency figures for a system and writes them onto it: a bin-based SEER and
 * SCOP, a four-point ESEER on Eurovent conditions, a four-point ESEER on UK conditions and a
 * four-point UK SCOP, each with a three-pipe variant. Calculate is the entry point. It clears the
 * static result fields, runs the figures only when CanExecute passes, and then copies every field
 * onto the system, null or not. The bin figures walk the static _scopInfos list, where each
 * SCOPInfo refreshes the system's duties for its bin and records demand and energy input for the
 * totals. The four-point figures read part-load capacity and power input per outdoor unit from
 * DataTablesStorage and weight them by the system's active profile.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using LanriDor;
using LanriDor.Classes;
using Vrf.Core.DataTables;

namespace Vrf.Core.Legacy
{
    public static class SCOPCalculations
    {
        /// <summary>
        /// _SEERon and _SCOPon hold the bin-summed demand over energy input before the unit-count
        /// terms are added. The nullable fields hold the final figures between the calculation and
        /// the copy onto the system.
        /// </summary>
        private static float _SEERon;
        public static float? _SEER;
        public static float? _SEER3w;

        private static float _SCOPon;
        private static float? _SCOP;
        private static float? _SCOP3w;

        private static float? _ESEEREurovent;
        private static float? _ESEEREurovent3w;

        private static float? _ESEER_UK;
        private static float? _ESEER_UK3w;

        private static float? _UKSCOP;
        private static float? _UKSCOP3w;

        /// <summary>
        /// Checks the capacity ratio first, against GetCapacityRatioLimits with both ends
        /// inclusive; a ratio outside the limits returns false before any other check. Inside the
        /// limits, no indoor unit may have IsWhe set, both COP and EER values must exist, IsGhp
        /// must be false, and splitSystem and fsMulti must both be off.
        /// </summary>
        public static bool CanExecute(TSystem system)
        {
            float min, max;
            system.GetCapacityRatioLimits(out min, out max);
            if (system.capacityRatio >= min && system.capacityRatio <= max)
            {
                return !system.DrawingObjects.OfType<TIndoor>().Any(indoor => indoor.IsWhe)
                       && system.COPValue.HasValue
                       && system.EERValue.HasValue
                       && !system.IsGhp()
                       && !system.splitSystem
                       && !system.fsMulti;
            }
            return false;
        }

        public static void Calculate(TSystem system)
        {
            // Every result is cleared first. A system that fails CanExecute, or that doesn't take
            // the three-pipe branch, then gets null instead of figures left from the previous
            // system in these shared static fields.
            _UKSCOP3w = _UKSCOP = _ESEER_UK3w = _ESEER_UK = _ESEEREurovent3w = _ESEEREurovent = _SCOP3w = _SEER3w = _SEER = _SCOP = null;
            if (CanExecute(system))
            {
                CalculateSEERAndSCOP(system, out _SEER, out _SCOP);
                _ESEEREurovent = CalculateESEEREuroventConditions(system);
                _ESEER_UK = CalculateESEER_UKConditions(system);
                _UKSCOP = CalculateUKSCOPConditions(system);
                // The three-pipe variants need both contemporary ratios to be non-zero. All five
                // figures are then scaled by one factor, which depends only on the heating ratio.
                if (system.threePipe && !MathUtils.Equals(system.CoolingContemporaryRatio, 0f) && !MathUtils.Equals(system.HeatingContemporaryRatio, 0f))
                {
                    var factor = (float)GetThreePipeCorrectionFactor(system);
                    _SEER3w = _SEER * factor;
                    _SCOP3w = _SCOP * factor;
                    _ESEEREurovent3w = _ESEEREurovent * factor;
                    _ESEER_UK3w = _ESEER_UK * factor;
                    _UKSCOP3w = _UKSCOP * factor;
                }
            }
            // All ten values are written back unconditionally, including nulls, so the system
            // reflects the latest call.
            system.SCOP = _SCOP;
            system.SEER = _SEER;
            system.SEER3w = _SEER3w;
            system.SCOP3w = _SCOP3w;
            system.ESEEREurovent = _ESEEREurovent;
            system.ESEEREurovent3w = _ESEEREurovent3w;
            system.ESEER_UK = _ESEER_UK;
            system.ESEER_UK3w = _ESEER_UK3w;
            system.UKSCOP = _UKSCOP;
            system.UKSCOP3w = _UKSCOP3w;
        }

        /// <summary>
        /// Runs every bin at the system's actual design temperatures and sums bin demand and input
        /// into _SEERon and _SCOPon. It then adds weighted terms to each denominator that grow with
        /// the number of outdoor and indoor units.
        /// </summary>
        private static void CalculateSEERAndSCOP(TSystem system, out float? seer, out float? scop)
        {
            // Each bin compares its own temperature with these design temperatures to get its
            // part-load ratio.
            foreach (SCOPInfo scopInfo in _scopInfos)
            {
                scopInfo.Calculate(system, system.designConditions.cooling.outdoorDryBulb, system.designConditions.heating.outdoorWetBulb);
            }
            // Bins without a cooling temperature never set their cooling values. Those values stay
            // null and are skipped here.
            var coolingAnnualDemand = _scopInfos.Where(info => info.AnnualCoolingDemand.HasValue).Sum(info => info.AnnualCoolingDemand.Value);
            var coolingAnnualInput = _scopInfos.Where(info => info.CoolingAnnualEnergyInput.HasValue).Sum(info => info.CoolingAnnualEnergyInput.Value);
            // An empty or all-zero input sum gives a float division by zero, which yields NaN or
            // infinity rather than an exception.
            _SEERon = coolingAnnualDemand / coolingAnnualInput;
            var heatingAnnualDemand = _scopInfos.Where(info => info.AnnualHeatingDemand.HasValue).Sum(info => info.AnnualHeatingDemand.Value);
            var heatingAnnualInput = _scopInfos.Where(info => info.HeatingAnnualEnergyInput.HasValue).Sum(info => info.HeatingAnnualEnergyInput.Value);
            _SCOPon = heatingAnnualDemand / heatingAnnualInput;

            var indoorUnits = system.DrawingObjects.OfType<TIndoor>().ToList();
            var noOfOutdoorUnits = system.OutdoorUnits.Count;
            var noOfIndoorUnits = indoorUnits.Count;
            // Example: 2 outdoor and 10 indoor units give 2 * 0.05 + 10 * 0.01 = 0.2. Heating adds
            // half the indoor units' predefined power input, so with an input of 0.4 it becomes
            // 0.4.
            var averageStratificationCoolingOutputCoefficient = noOfOutdoorUnits * 0.05f + noOfIndoorUnits * 0.01f;
            var averageStratificationHeatingOutputCoefficient = averageStratificationCoolingOutputCoefficient + COPCalculations.GetIUsTotalPredefinedPowerInput(system) / 2;

            // With 2 outdoor units the cooling part-load coefficient is 0.05. The heating
            // part-load coefficient is fixed at 0, so any term that multiplies it adds nothing.
            var averageStratificationCoolingPartLoadCoefficient = noOfOutdoorUnits * 0.025f;
            var averageStratificationHeatingPartloadCoefficient = 0f;

            // The distributed indoor capacities are scaled by fixed multipliers, 350 for cooling
            // and 1400 for heating, to form the numerators below.
            var totalCoolingRatios = indoorUnits.Sum(indoor => indoor.distributedCooling);
            var coolingResidentialZoneExtrapolatedCapacity = totalCoolingRatios * 350;

            var totalHeatingRatios = indoorUnits.Sum(indoor => indoor.distributedHeating);
            var heatingResidentialZoneExtrapolatedCapacity = totalHeatingRatios * 1400;

            // Example with the values above, a total distributed cooling of 10 and _SEERon of 5:
            // the numerator is 3500 and the denominator is 700 + 221 * 0.4 + 2142 * 0.2 + 2672 *
            // 0.05 = 1350.4, so seer is about 2.59.
            seer = coolingResidentialZoneExtrapolatedCapacity /
                   (coolingResidentialZoneExtrapolatedCapacity / _SEERon +
                    221 * averageStratificationHeatingOutputCoefficient +
                    2142 * averageStratificationCoolingOutputCoefficient +
                    2672 * averageStratificationCoolingPartLoadCoefficient +
                    5088 * averageStratificationHeatingPartloadCoefficient);

            // SCOP uses only the heating output and cooling part-load coefficients, each weighted
            // by 179; the other two weights are 0.
            scop = heatingResidentialZoneExtrapolatedCapacity /
                   (heatingResidentialZoneExtrapolatedCapacity / _SCOPon +
                    179 * averageStratificationHeatingOutputCoefficient +
                    0 * averageStratificationCoolingOutputCoefficient +
                    179 * averageStratificationCoolingPartLoadCoefficient +
                    0 * averageStratificationHeatingPartloadCoefficient);

        }

        /// <summary>
        /// Maps the heating contemporary ratio, read as a percentage, to p and then through two
        /// polynomials that meet near p = 0.55, where both give about 2.01. For example, 50 gives p
        /// = 0.5 and a factor of about 1.71. A ratio of 0 or less, or of 100 or more, falls in
        /// neither range and returns 0, which makes every three-pipe figure 0.
        /// </summary>
        private static double GetThreePipeCorrectionFactor(TSystem system)
        {
            double result = 0;
            var p = system.HeatingContemporaryRatio / 100;
            if (p > 0 && p <= 0.55f)
            {
                result = 20.367 * Math.Pow(p, 4) - 11.334 * Math.Pow(p, 3) + 3.3979 * Math.Pow(p, 2) + 0.0087 * p + 0.9967;
            }
            else if (p > 0.55f && p < 1)
            {
                result = -3.9005 * Math.Pow(p, 3) + 14.478 * Math.Pow(p, 2) - 17.108 * p + 7.6863;
            }
            return result;
        }

        /// <summary>
        /// Cooling figure at 100, 75, 50 and 25 percent load, with an indoor temperature of 19 and
        /// outdoor temperatures of 35, 30, 25 and 20. At each point, the matching fraction of the
        /// summed nominal cooling is divided by the summed table power input of all outdoor units.
        /// </summary>
        private static float CalculateESEEREuroventConditions(TSystem system)
        {
            var outdoorUnits = system.OutdoorUnits.OfType<TOutdoor>().ToList();
            var nominalCooling = outdoorUnits.Sum(ou => ou.NominalCooling);
            var maxCapacityCdbCwb = outdoorUnits.Sum(ou => DataTablesStorage.GetOutdoorCoolingPowerInput(ou.Model, 100f, 19, 35));
            var EERA = nominalCooling / maxCapacityCdbCwb;
            var simCdbCwb_75 = outdoorUnits.Sum(ou => DataTablesStorage.GetOutdoorCoolingPowerInput(ou.Model, 75, 19, 30));
            // Part-load capacity is the nominal value times the load fraction, not a table value.
            // For example, nominal 40 and a power input of 7.5 at 75 percent give EERB = 30 / 7.5
            // = 4.
            var EERB = 0.75f * nominalCooling / simCdbCwb_75;
            var simCdbCwb_50 = outdoorUnits.Sum(ou => DataTablesStorage.GetOutdoorCoolingPowerInput(ou.Model, 50, 19, 25));
            var EERC = 0.5f * nominalCooling / simCdbCwb_50;
            var simCdbCwb_25 = outdoorUnits.Sum(ou => DataTablesStorage.GetOutdoorCoolingPowerInput(ou.Model, 25, 19, 20));
            var EERD = 0.25f * nominalCooling / simCdbCwb_25;

            // The A to D weights come from the active Eurovent profile, each divided by 100. The
            // result is a weighted average of the four EERs when the weights add up to 100.
            WeightingFactorsProfile<EuroventProfileNames> profile = system.EuroventProfiles[system.EuroventProfiles.ActiveProfile];
            var a = profile[FactorWeightName.A] / 100;
            var b = profile[FactorWeightName.B] / 100;
            var c = profile[FactorWeightName.C] / 100;
            var d = profile[FactorWeightName.D] / 100;

            return a * EERA + b * EERB + c * EERC + d * EERD;
        }

        /// <summary>
        /// Uses the same four loads and outdoor temperatures as the Eurovent figure, but with an
        /// indoor temperature of 16. Each point divides table capacity by table power, both summed
        /// over the outdoor units, and the weights come from the same active Eurovent profile.
        /// </summary>
        private static float CalculateESEER_UKConditions(TSystem system)
        {
            var outdoorUnits = system.OutdoorUnits.OfType<TOutdoor>().ToList();
            var minCombinationCapacityCControl = outdoorUnits.Sum(ou => DataTablesStorage.GetOutdoorCoolingCorrectedCapacity(ou.Model, 100, 16, 35));
            var minCombinationPowerInputCControl = outdoorUnits.Sum(ou => DataTablesStorage.GetOutdoorCoolingPowerInput(ou.Model, 100, 16, 35));
            var EERA = minCombinationCapacityCControl / minCombinationPowerInputCControl;

            var minCombinationCapacity = outdoorUnits.Sum(ou => DataTablesStorage.GetOutdoorCoolingCorrectedCapacity(ou.Model, 75, 16, 30));
            var minCombinationPowerInput = outdoorUnits.Sum(ou => DataTablesStorage.GetOutdoorCoolingPowerInput(ou.Model, 75, 16, 30));
            var EERB = minCombinationCapacity / minCombinationPowerInput;

            var maxCombinationCapacity = outdoorUnits.Sum(ou => DataTablesStorage.GetOutdoorCoolingCorrectedCapacity(ou.Model, 50, 16, 25));
            var maxCombinationPowerInput = outdoorUnits.Sum(ou => DataTablesStorage.GetOutdoorCoolingPowerInput(ou.Model, 50, 16, 25));
            var EERC = maxCombinationCapacity / maxCombinationPowerInput;

            var maxCombinationCapacityCControl = outdoorUnits.Sum(ou => DataTablesStorage.GetOutdoorCoolingCorrectedCapacity(ou.Model, 25, 16, 20));
            var maxCombinationPowerInputCControl = outdoorUnits.Sum(ou => DataTablesStorage.GetOutdoorCoolingPowerInput(ou.Model, 25, 16, 20));
            var EERD = maxCombinationCapacityCControl / maxCombinationPowerInputCControl;

            var profile = system.EuroventProfiles[system.EuroventProfiles.ActiveProfile];
            var a = profile[FactorWeightName.A] / 100;
            var b = profile[FactorWeightName.B] / 100;
            var c = profile[FactorWeightName.C] / 100;
            var d = profile[FactorWeightName.D] / 100;

            return a * EERA + b * EERB + c * EERC + d * EERD;
        }

        /// <summary>
        /// Heating counterpart: four COPs at loads 100, 75, 50 and 25, with outdoor wet bulb -5, 1,
        /// 7 and 15 and indoor dry bulb 20, weighted by the active UK SCOP profile.
        /// </summary>
        private static float CalculateUKSCOPConditions(TSystem system)
        {
            var outdoorUnits = system.OutdoorUnits.OfType<TOutdoor>().ToList();

            var condA = GetIntermediateCop_uk(system, outdoorUnits, 100, -5, 20);
            var condB = GetIntermediateCop_uk(system, outdoorUnits, 75, 1, 20);
            var condC = GetIntermediateCop_uk(system, outdoorUnits, 50, 7, 20);
            var condD = GetIntermediateCop_uk(system, outdoorUnits, 25, 15, 20);

            var profile = system.UKSCOPProfiles[system.UKSCOPProfiles.ActiveProfile];

            var a = profile[FactorWeightName.A] / 100;
            var b = profile[FactorWeightName.B] / 100;
            var c = profile[FactorWeightName.C] / 100;
            var d = profile[FactorWeightName.D] / 100;
            return a * condA + b * condB + c * condC + d * condD;
        }

        /// <summary>
        /// Sums table heating capacity and power input over all outdoor units at one point and
        /// applies the frosting correction as a percentage. That correction depends only on system
        /// type and design conditions, so it is the same at all four points. Example: capacity 50,
        /// power 12.5 and a correction of 90 give 50 * 0.9 / 12.5 = 3.6.
        /// </summary>
        private static float GetIntermediateCop_uk(TSystem system, List<TOutdoor> outdoorUnits, float combination,
            float outdoorCWB, float indoorCDB)
        {
            var capacity = outdoorUnits.Sum(ou => DataTablesStorage.GetOutdoorHeatingCorrectedCapacity(ou.Model, combination, indoorCDB, outdoorCWB));
            var powerInput = outdoorUnits.Sum(ou => DataTablesStorage.GetOutdoorHeatingPowerInput(ou.Model, combination, indoorCDB, outdoorCWB));
            var correctionFactor = TSApplication.Instance.TALVATOData.correctionFactors.correctionByFrosting.getCorrectionFactor(system.GetSystemType(), system.designConditions) / 100f;
            return capacity * correctionFactor / powerInput;
        }


        /// <summary>
        /// One temperature bin of the seasonal calculation, with an optional cooling temperature
        /// and multiplier and a required heating pair. Calculate stores the bin's demand and energy
        /// input in the public properties, which CalculateSEERAndSCOP sums across bins. Because the
        /// instances live in a static list, each run overwrites the previous system's values.
        /// </summary>
        class SCOPInfo
        {
            private readonly int? _coolingTj;
            private readonly int? _coolingHj;

            private readonly int _heatingTj;
            private readonly int _heatingHj;

            public SCOPInfo(int? coolingTj, int? coolingHj, int heatingTj, int heatingHj)
            {
                _coolingHj = coolingHj;
                _coolingTj = coolingTj;
                _heatingHj = heatingHj;
                _heatingTj = heatingTj;
            }

            public float? AnnualCoolingDemand { get; private set; }
            public float? AnnualHeatingDemand { get; private set; }

            public float? CoolingAnnualEnergyInput { get; private set; }
            public float? HeatingAnnualEnergyInput { get; private set; }

            /// <summary>
            /// The ratios are stored so the part-load EER and COP methods can read them.
            /// CalculateCooling and CalculateHeating set them before calling those methods, so that
            /// order must be kept.
            /// </summary>
            private float CoolingPartLoadRatio { get; set; }
            private float HeatingPartLoadRatio { get; set; }


            private float PartLoadEER { get; set; }
            private float PartLoadCOP { get; set; }

            public void Calculate(TSystem system, float actualCoolingOutdoorTemperature, float actualHeatingOutdoorTemperature)
            {
                // The bin temperatures are set on the object returned by Clone, and that object,
                // not system.designConditions, is passed to refreshDuties and to the part-load
                // methods.
                var designConditions = system.designConditions.Clone();
                if (_coolingTj.HasValue)
                {
                    designConditions.cooling.outdoorDryBulb = _coolingTj.Value;
                }
                designConditions.heating.outdoorWetBulb = _heatingTj;
                // refreshDuties runs before both calculations, so each one works with the system
                // as refreshed for this bin.
                system.refreshDuties(TSApplication.Instance, designConditions);
                if (_coolingTj.HasValue)
                {
                    CalculateCooling(system, designConditions, actualCoolingOutdoorTemperature);
                }
                CalculateHeating(system, designConditions, actualHeatingOutdoorTemperature);
            }

            private void CalculateCooling(TSystem system, TDesignConditions designConditions, float actualCoolingOutdoorTemperature)
            {
                // Example: a design outdoor dry bulb of 35 and bin 17 give (17 - 16) / (35 - 16) ≈
                // 0.053, while bin 35 gives exactly 1. A design value of 16 makes the divisor 0.
                CoolingPartLoadRatio = (designConditions.cooling.outdoorDryBulb - 16f) / (actualCoolingOutdoorTemperature - 16f);
                // At a ratio of 1 the system's own EER is used instead of the table-based value.
                if (MathUtils.Equals(CoolingPartLoadRatio, 1f) && system.EERValue.HasValue)
                {
                    PartLoadEER = system.EERValue.Value;
                }
                else
                {
                    PartLoadEER = CalculatePartLoadEER(system, designConditions);
                }
                var nominalCapacity = system.DrawingObjects.OfType<TIndoor>().Sum(indoor => indoor.distributedCooling);
                // At a ratio of 1 the demand is the nominal capacity alone, without the bin
                // multiplier. Otherwise it is multiplier * ratio * capacity, so multiplier 205,
                // ratio 1/19 and capacity 20 give about 216.
                AnnualCoolingDemand = MathUtils.Equals(CoolingPartLoadRatio, 1f) ? nominalCapacity : _coolingHj * CoolingPartLoadRatio * nominalCapacity;
                CoolingAnnualEnergyInput = AnnualCoolingDemand / PartLoadEER; // kWh
            }

            private void CalculateHeating(TSystem system, TDesignConditions designConditions, float actualHeatingOutdoorTemperature)
            {
                // Heating uses the same form with wet-bulb temperatures. For a design value of -5,
                // bin 15 gives -1 / -21 ≈ 0.048, and bin -10 gives -26 / -21 ≈ 1.24, so bins
                // colder than the design value produce ratios above 1.
                HeatingPartLoadRatio = (designConditions.heating.outdoorWetBulb - 16) / (actualHeatingOutdoorTemperature - 16);
                if (MathUtils.Equals(HeatingPartLoadRatio, 1f) && system.COPValue.HasValue)
                {
                    PartLoadCOP = system.COPValue.Value;
                }
                else
                {
                    PartLoadCOP = CalculatePartLoadCOP(system, designConditions);
                }
                var nominalCapacity = system.DrawingObjects.OfType<TIndoor>().Sum(indoor => indoor.distributedHeating);
                AnnualHeatingDemand = MathUtils.Equals(HeatingPartLoadRatio, 1f) ? nominalCapacity : _heatingHj * HeatingPartLoadRatio * nominalCapacity;
                HeatingAnnualEnergyInput = AnnualHeatingDemand / PartLoadCOP;
            }

            /// <summary>
            /// Averages each outdoor unit's table EER, weighted by its HP share, and sums the table
            /// capacities; the lookups use CoolingPartLoadRatio as a load percentage. The return
            /// divides the required part-load output by capacities / (eer + ratio * indoor power
            /// input). For example, one unit with capacity 20 and power 5 gives eer 4; with ratio
            /// 0.5, indoor input 0.2 and nominal 28, the result is 14 / (20 / 4.1) ≈ 2.87.
            /// </summary>
            private float CalculatePartLoadEER(TSystem system, TDesignConditions designConditions)
            {
                var noOfhps = system.OutdoorUnits.OfType<TOutdoor>().Sum(outdoor => outdoor.OutdoorDataObject.HP);
                var IDUsPowerInput = COPCalculations.GetIUsTotalPredefinedPowerInput(system);
                var eer = 0f;
                var capacities = 0f;
                foreach (TOutdoor outdoor in system.OutdoorUnits.OfType<TOutdoor>())
                {
                    var capacity = DataTablesStorage.GetOutdoorCoolingCorrectedCapacity(outdoor.Model, CoolingPartLoadRatio * 100, designConditions.cooling.indoorWetBulb,
                        designConditions.cooling.outdoorDryBulb);
                    var powerInput = DataTablesStorage.GetOutdoorCoolingPowerInput(outdoor.Model, CoolingPartLoadRatio * 100, designConditions.cooling.indoorWetBulb, designConditions.cooling.outdoorDryBulb);
                    var outdoorEER = capacity / powerInput;
                    eer += outdoor.OutdoorDataObject.HP / noOfhps * outdoorEER;
                    capacities += capacity;
                }
                var nominalCapacity = system.DrawingObjects.OfType<TIndoor>().Sum(indoor => indoor.distributedCooling);
                return nominalCapacity * CoolingPartLoadRatio / (capacities / (eer + CoolingPartLoadRatio * IDUsPowerInput));
            }

            /// <summary>
            /// Heating mirror of CalculatePartLoadEER, using indoor dry bulb, outdoor wet bulb and
            /// HeatingPartLoadRatio. That ratio can exceed 1, so the tables can be asked for loads
            /// above 100 percent.
            /// </summary>
            private float CalculatePartLoadCOP(TSystem system, TDesignConditions designConditions)
            {
                var noOfhps = system.OutdoorUnits.OfType<TOutdoor>().Sum(outdoor => outdoor.OutdoorDataObject.HP);
                var IDUsPowerInput = COPCalculations.GetIUsTotalPredefinedPowerInput(system);
                var cop = 0f;
                var capacities = 0f;
                foreach (TOutdoor outdoor in system.OutdoorUnits.OfType<TOutdoor>())
                {
                    var capacity = DataTablesStorage.GetOutdoorHeatingCorrectedCapacity(outdoor.Model, HeatingPartLoadRatio * 100, designConditions.heating.indoorDryBulb,
                        designConditions.heating.outdoorWetBulb);
                    var powerInput = DataTablesStorage.GetOutdoorHeatingPowerInput(outdoor.Model, HeatingPartLoadRatio * 100, designConditions.heating.indoorDryBulb, designConditions.heating.outdoorWetBulb);
                    var outdoorCOP = capacity / powerInput;
                    cop += outdoor.OutdoorDataObject.HP / noOfhps * outdoorCOP;
                    capacities += capacity;
                }
                var nominalCapacity = system.DrawingObjects.OfType<TIndoor>().Sum(indoor => indoor.distributedHeating);
                return nominalCapacity * HeatingPartLoadRatio / (capacities / (cop + HeatingPartLoadRatio * IDUsPowerInput));
            }
        }

        /// <summary>
        /// There are 26 bins. Cooling temperatures run from 17 to 40 in the first 24 bins and are
        /// absent in the last two, while heating temperatures run from -10 to 15 throughout. The
        /// second and fourth arguments multiply each bin's demand, and the list is built once and
        /// shared by every calculation.
        /// </summary>
        private static readonly List<SCOPInfo> _scopInfos = new List<SCOPInfo>()
        {
            new SCOPInfo(17, 205, -10,1),
            new SCOPInfo(18, 227, -9,25),
            new SCOPInfo(19,225,-8,23),
            new SCOPInfo(20, 225,-7,24),
            new SCOPInfo(21, 216,-6,27),
            new SCOPInfo(22, 215,-5,68),
            new SCOPInfo(23,218,-4,91),
            new SCOPInfo(24,197,-3,89),
            new SCOPInfo(25,178,-2,165),
            new SCOPInfo(26,158,-1,173),
            new SCOPInfo(27,137,0,240),
            new SCOPInfo(28,109,1,280),
            new SCOPInfo(29,88,2,320),
            new SCOPInfo(30,63,3,357),
            new SCOPInfo(31,39,4,356),
            new SCOPInfo(32,31,5,303),
            new SCOPInfo(33,24,6,330),
            new SCOPInfo(34,17,7,326),
            new SCOPInfo(35,13,8,348),
            new SCOPInfo(36,9,9,335),
            new SCOPInfo(37,4,10,315),
            new SCOPInfo(38,3,11,215),
            new SCOPInfo(39,1,12,169),
            new SCOPInfo(40,0,13,151),
            new SCOPInfo(null,null,14,105),
            new SCOPInfo(null,null,15,74)
        };
    }
}
