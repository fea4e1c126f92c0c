/*
 * Computes corrected cooling, heating and sensible capacity values for one indoor unit and writes
 * them to that unit, but only when the system's capacity ratio lies inside the limits the system
 * reports. CalculateCorrecteds stores the indoor unit and the before-extension flag in fields,
 * derives the piping length, height difference and length/height coefficients, then runs a chain
 * of steps. The chain is a cooling step picked from a per-model table, then a heating step picked
 * the same way, then a sensible-capacity step that ends it. Each table entry pairs a predicate on
 * the system model and a temperature with a step; the first matching entry wins, and a catch-all
 * entry falls back to nominal capacity. All steps read the shared fields, so initialisation must
 * run before the chain.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using LanriDor;

namespace Vrf.Core
{
    /// <summary>
    /// Holds per-call state in fields, so each call to CalculateCorrecteds overwrites the values
    /// left by the previous one; the formula tables are built once per instance.
    /// </summary>
    internal sealed class WheCalculations
    {
        #region Fields
        /// <summary>
        /// Indoor unit being corrected; set only when the ratio check passes, and read by every
        /// capacity step and by the auxiliary properties.
        /// </summary>
        private TIndoor _indoor;
        private readonly SystemModel _systemModel;
        /// <summary>
        /// Zero when the indoor unit has no parent object, otherwise the equivalent length the
        /// system reports to this unit; like the fields below it, fixed for the whole chain once
        /// InitializeCorrectionFactors has run.
        /// </summary>
        private float _equivalentRefrigerantPipingLengthToIndoor;
        /// <summary>
        /// Signed elevation of the chosen outdoor unit minus that of the indoor unit, so it is
        /// positive when the outdoor unit is higher.
        /// </summary>
        private float _heightDifferenceOutdoorToIndoor;
        /// <summary>
        /// Already divided by 100 from the value the correction-factor data returns; the cooling
        /// one feeds the Ecoi6N cooling steps.
        /// </summary>
        private float _coolingCorrectionCoefficientByLengthHeightForEcoi;
        private float _heatingCorrectionCoefficientByLengthHeightForEcoi;
        /// <summary>
        /// Chooses which system the System property returns; must be set before anything reads
        /// System.
        /// </summary>
        private bool _beforeExtension;
        /// <summary>
        /// Keyed by indoor model name; each inner table maps a predicate over the system model and
        /// a temperature to the step that computes the capacity.
        /// </summary>
        private Dictionary<string, Dictionary<Func<SystemModel, double, bool>, NextCalculation>>
            CoolingCalculationFormulas;
        private Dictionary<string, Dictionary<Func<SystemModel, double, bool>, NextCalculation>>
            HeatingCalculationFormulas;
        #endregion

        #region Constructors
        /// <summary>
        /// The tables are built here so they exist before any call; no indoor unit is needed until
        /// CalculateCorrecteds.
        /// </summary>
        public WheCalculations(
            SystemModel systemModel)
        {
            _systemModel = systemModel;
            InitializeFormulas();
        }
        #endregion

        #region Methods
        /// <summary>
        /// Returns whether the corrections were computed; when false the indoor unit is not
        /// touched, and of the fields only the before-extension flag changes.
        /// </summary>
        public bool CalculateCorrecteds(TIndoor indoor, bool beforeExtension)
        {
            // Set first because GetCapacityRatioLimits and capacityRatio below are read through
            // System, which depends on this flag.
            _beforeExtension = beforeExtension;
            float minimum;
            float maximum;
            System.GetCapacityRatioLimits(out minimum, out maximum);
            // Both limits are inclusive: with limits 0.5 and 1.3, a ratio of 1.3 passes and 1.31
            // does not.
            var areCorrectedsToBeCalculated = minimum <= System.capacityRatio && System.capacityRatio <= maximum;
            if (areCorrectedsToBeCalculated)
            {
                _indoor = indoor;
                // Must run before the chain, because every step reads the length, height and
                // coefficient fields it fills, and it needs _indoor assigned just above.
                InitializeCorrectionFactors();

                // Each step returns the next one to run: cooling leads to heating, heating to the
                // sensible step, and that returns null to stop the loop. If SelectFormula finds no
                // match it returns null and the loop stops early.
                NextCalculation nextCalculation = CalculateCorrectedCooling();
                while (nextCalculation != null)
                {
                    nextCalculation = nextCalculation();
                }
            }

            return areCorrectedsToBeCalculated;
        }

        /// <summary>
        /// Fills the per-unit fields the capacity steps use; it reads System, so it follows the
        /// before-extension flag chosen by the caller.
        /// </summary>
        private void InitializeCorrectionFactors()
        {
            // With no parent object the length is taken as zero, which makes, for example, the
            // heating piping coefficient (0 × -0.0645 + 100.45) / 100 = 1.0045.
            _equivalentRefrigerantPipingLengthToIndoor = _indoor.parentObject != null
                ? System.getEquivalentLengthToIDU(_indoor)
                : 0;

            _heightDifferenceOutdoorToIndoor = CalculateHeightDifferenceOutdoorToIndoor(_indoor);

            // The lookup takes the system, the length and the indoor elevation; dividing by 100
            // scales its result to a factor, so 95 becomes 0.95.
            _coolingCorrectionCoefficientByLengthHeightForEcoi = TSApplication.Instance.TALVATOData.correctionFactors.correctionByHeightLength
                .indoorCoolingByLengthAndElevation(
                    System,
                    _equivalentRefrigerantPipingLengthToIndoor,
                    _indoor.elevation) / 100f;

            _heatingCorrectionCoefficientByLengthHeightForEcoi = TSApplication.Instance.TALVATOData.correctionFactors.correctionByHeightLength
                .indoorHeatingByLengthAndElevation(
                    System,
                    _equivalentRefrigerantPipingLengthToIndoor,
                    _indoor.elevation) / 100f;
        }

        /// <summary>
        /// The null checks keep a second call from replacing tables already built. Cooling tables
        /// are tested with the cooling water outlet temperature, heating tables with the heating
        /// outdoor wet bulb.
        /// </summary>
        private void InitializeFormulas()
        {
            if (CoolingCalculationFormulas == null)
            {
                // Within each model the range entries come first and the always-true entry last,
                // because SelectFormula takes the first entry, in enumeration order, whose
                // predicate holds. For S-250WX2E5 a GHP system with outlet 20 matches no range
                // entry and gets the uncorrected nominal cooling.
                CoolingCalculationFormulas = new Dictionary<string, Dictionary<Func<SystemModel, double, bool>, NextCalculation>>
                {
                    {
                        "S-250WX2E5",

                        new Dictionary<Func<SystemModel, double, bool>, NextCalculation>
                        {
                            { (sysModel, t) => IsGhp(sysModel) && -15 <= t && t <= 15, Ghp_CoolingCapacityForS250WX2E5 },
                            { (sysModel, t) => IsEcoi6N(sysModel) && 5 <= t && t <= 7, Ecoi6N_CoolingCapacityWithTempBetweenP5AndP7ForS250WX2E5 },
                            { (sysModel, t) => IsEcoi6N(sysModel) && 7 < t && t <= 11, Ecoi6N_CoolingCapacityWithTempBetweenP7AndP11ForS250WX2E5},
                            { (sysModel, t) => IsEcoi6N(sysModel) && 11 < t && t <= 15, Ecoi6N_CoolingCapacityWithTempBetweenP11AndP15ForS250WX2E5 },
                            { (sysModel, t) => true, DefaultCoolingCapacity }
                        }
                    },
                    {

                        "S-500WX2E5",

                        new Dictionary<Func<SystemModel, double, bool>, NextCalculation>
                        {
                            { (sysModel, t) => IsGhp(sysModel) && -15 <= t && t < 5, Ghp_CoolingCapacityWithTempBetweenM15AndP5ForS500WX2E5 },
                            { (sysModel, t) => IsGhp(sysModel) && 5 <= t && t <= 15, Ghp_CoolingCapacityWithTempBetweenP5AndP15ForS500WX2E5 },
                            { (sysModel, t) => true, DefaultCoolingCapacity }
                        }
                    },
                    {

                        "S-710WX2E5",

                        new Dictionary<Func<SystemModel, double, bool>, NextCalculation>
                        {
                            { (sysModel, t) => IsGhp(sysModel) && -15 <= t && t < 5, Ghp_CoolingCapacityWithTempBetweenM15AndP5ForS710WX2E5 },
                            { (sysModel, t) => IsGhp(sysModel) && 5 <= t && t <= 15, Ghp_CoolingCapacityWithTempBetweenP5AndP15ForS710WX2E5 },
                            { (sysModel, t) => true, DefaultCoolingCapacity }
                        }
                    }
                };
            }

            // Same shape as the cooling tables; every heating range entry requires a GHP system,
            // so other system types get nominal heating. Boundaries are split so each temperature
            // falls in one band: for S-500WX2E5, -4 belongs to the first band and 2 to the third.
            if (HeatingCalculationFormulas == null)
            {
                HeatingCalculationFormulas = new Dictionary<string, Dictionary<Func<SystemModel, double, bool>, NextCalculation>>
                {
                    {
                        "S-250WX2E5",

                        new Dictionary<Func<SystemModel, double, bool>, NextCalculation>
                        {
                            { (sysModel, t) => IsGhp(sysModel) && -21 <= t && t <= 15.5, Ghp_HeatingCapacityForS250WX2E5 },
                            { (sysModel, t) => true, DefaultHeatingCapacity }
                        }
                    },
                    {

                        "S-500WX2E5",

                        new Dictionary<Func<SystemModel, double, bool>, NextCalculation>
                        {
                            { (sysModel, t) => IsGhp(sysModel) && -21 <= t && t <= -4, Ghp_HeatingCapacityWithTempBetweenM21AndM4ForS500WX2E5 },
                            { (sysModel, t) => IsGhp(sysModel) && -4 < t && t < 2, Ghp_HeatingCapacityWithTempBetweenM4AndP2ForS500WX2E5 },
                            { (sysModel, t) => IsGhp(sysModel) && 2 <= t && t <= 6, Ghp_HeatingCapacityWithTempBetweenP2AndP6ForS500WX2E5 },
                            { (sysModel, t) => IsGhp(sysModel) && 6 < t && t <= 15.5, Ghp_HeatingCapacityWithTempBetweenP6AndP155ForS500WX2E5 },
                            { (sysModel, t) => true, DefaultHeatingCapacity }
                        }
                    },
                    {

                        "S-710WX2E5",

                        new Dictionary<Func<SystemModel, double, bool>, NextCalculation>
                        {
                            { (sysModel, t) => IsGhp(sysModel) && -21 <= t && t <= -4, Ghp_HeatingCapacityWithTempBetweenM21AndM4ForS710WX2E5 },
                            { (sysModel, t) => IsGhp(sysModel) && -4 < t && t < 2, Ghp_HeatingCapacityWithTempBetweenM4AndP2ForS710WX2E5 },
                            { (sysModel, t) => IsGhp(sysModel) && 2 <= t && t <= 6, Ghp_HeatingCapacityWithTempBetweenP2AndP6ForS710WX2E5 },
                            { (sysModel, t) => IsGhp(sysModel) && 6 < t && t < 12, Ghp_HeatingCapacityWithTempBetweenP6AndP12ForS710WX2E5 },
                            { (sysModel, t) => IsGhp(sysModel) && 12 <= t && t <= 15.5, Ghp_HeatingCapacityWithTempBetweenP12AndP155ForS710WX2E5 },
                            { (sysModel, t) => true, DefaultHeatingCapacity }
                        }
                    }
                };
            }
        }

        #region Methods to calculate capacities

        /// <summary>
        /// Nominal heating scaled only by the piping-length coefficient; outlet and ambient
        /// temperatures do not enter it. Returns the sensible step, which ends the chain.
        /// </summary>
        private NextCalculation Ghp_HeatingCapacityForS250WX2E5()
        {
            double coefficient = CorrectionCoefficientForPipingLengthHeating();
            _indoor.correctedHeating = Convert.ToSingle(IndoorNominalHeatingWithFanSpeed * coefficient);
            return CorrectedSensibleCapacity;
        }

        /// <summary>
        /// The outlet polynomial gives a percentage, hence the division by 100; at outlet 35 it
        /// gives about 99.0, so the capacity is about 0.99 of nominal times the piping coefficient.
        /// </summary>
        private NextCalculation Ghp_HeatingCapacityWithTempBetweenM21AndM4ForS500WX2E5()
        {
            double coefficient = CorrectionCoefficientForPipingLengthHeating();
            double outletTemp = HeatingWaterOutletTemperature;
            _indoor.correctedHeating = Convert.ToSingle(IndoorNominalHeatingWithFanSpeed * coefficient *
                (0.0002 * Math.Pow(outletTemp, 4) - 0.0353331 * Math.Pow(outletTemp, 3) + 2.285 * Math.Pow(outletTemp, 2) - 64.667 * outletTemp + 778) / 100);
            return CorrectedSensibleCapacity;
        }

        /// <summary>
        /// Adds 0.75 × ambient + 3 to the same outlet polynomial; at ambient -4 this term is 0,
        /// matching the previous band, and at ambient 2 it is 4.5, matching the next band.
        /// </summary>
        private NextCalculation Ghp_HeatingCapacityWithTempBetweenM4AndP2ForS500WX2E5()
        {
            double coefficient = CorrectionCoefficientForPipingLengthHeating();
            double outletTemp = HeatingWaterOutletTemperature;
            double ambientTemp = HeatingAmbientOWB;
            _indoor.correctedHeating = Convert.ToSingle(IndoorNominalHeatingWithFanSpeed * coefficient *
                (0.75 * ambientTemp + 3 + (0.0002 * Math.Pow(outletTemp, 4) - 0.0353331 * Math.Pow(outletTemp, 3) + 2.285 * Math.Pow(outletTemp, 2) - 64.667 * outletTemp + 778)) / 100);
            return CorrectedSensibleCapacity;
        }

        /// <summary>
        /// Adds a fixed 4.5 percentage points to the outlet polynomial, the value the neighbouring
        /// bands also give at ambient 2 and 6.
        /// </summary>
        private NextCalculation Ghp_HeatingCapacityWithTempBetweenP2AndP6ForS500WX2E5()
        {
            double coefficient = CorrectionCoefficientForPipingLengthHeating();
            double outletTemp = HeatingWaterOutletTemperature;
            _indoor.correctedHeating = Convert.ToSingle(IndoorNominalHeatingWithFanSpeed * coefficient *
                (4.5 + (0.0002 * Math.Pow(outletTemp, 4) - 0.0353331 * Math.Pow(outletTemp, 3) + 2.285 * Math.Pow(outletTemp, 2) - 64.667 * outletTemp + 778)) / 100);
            return CorrectedSensibleCapacity;
        }

        /// <summary>
        /// Adds an ambient polynomial to the outlet polynomial with its constant lowered from 778
        /// to 682.5; at ambient 6 the ambient part is about 100.005, so the sum is the outlet
        /// polynomial plus about 4.5, matching the previous band.
        /// </summary>
        private NextCalculation Ghp_HeatingCapacityWithTempBetweenP6AndP155ForS500WX2E5()
        {
            double coefficient = CorrectionCoefficientForPipingLengthHeating();
            double outletTemp = HeatingWaterOutletTemperature;
            double ambientTemp = HeatingAmbientOWB;
            _indoor.correctedHeating = Convert.ToSingle(IndoorNominalHeatingWithFanSpeed * coefficient *
                (-0.0005074 * Math.Pow(ambientTemp, 4) + 0.020696 * Math.Pow(ambientTemp, 3) - 0.281 * Math.Pow(ambientTemp, 2) + 1.8079 * ambientTemp + 95.461 +
                    (0.0002 * Math.Pow(outletTemp, 4) - 0.0353331 * Math.Pow(outletTemp, 3) + 2.285 * Math.Pow(outletTemp, 2) - 64.667 * outletTemp + 682.5)) / 100);
            return CorrectedSensibleCapacity;
        }

        /// <summary>
        /// Same form as the S-500WX2E5 low band with this model's own coefficients: an outlet
        /// percentage times nominal heating and the piping coefficient.
        /// </summary>
        private NextCalculation Ghp_HeatingCapacityWithTempBetweenM21AndM4ForS710WX2E5()
        {
            double coefficient = CorrectionCoefficientForPipingLengthHeating();
            double outletTemp = HeatingWaterOutletTemperature;
            _indoor.correctedHeating = Convert.ToSingle(IndoorNominalHeatingWithFanSpeed * coefficient *
                (0.00018 * Math.Pow(outletTemp, 4) - 0.031933 * Math.Pow(outletTemp, 3) + 2.0715 * Math.Pow(outletTemp, 2) - 58.781667 * outletTemp + 715.5) / 100);
            return CorrectedSensibleCapacity;
        }

        /// <summary>
        /// Outlet and ambient terms multiply here: a quadratic outlet factor (about 1.04 at outlet
        /// 35) scales a fifth-degree ambient percentage (about 99.86 at ambient 0), giving about
        /// 103.8 % in that case.
        /// </summary>
        private NextCalculation Ghp_HeatingCapacityWithTempBetweenM4AndP2ForS710WX2E5()
        {
            double coefficient = CorrectionCoefficientForPipingLengthHeating();
            double outletTemp = HeatingWaterOutletTemperature;
            double ambientTemp = HeatingAmbientOWB;
            _indoor.correctedHeating = Convert.ToSingle(IndoorNominalHeatingWithFanSpeed * coefficient *
                ((-0.000302984 * Math.Pow(outletTemp, 2) + 0.020057567 * outletTemp + 0.709) * (0.0125 * Math.Pow(ambientTemp, 5) + 0.119318 * Math.Pow(ambientTemp, 4) + 0.233712 * Math.Pow(ambientTemp, 3) - 0.461742 * Math.Pow(ambientTemp, 2) + 0.225 * ambientTemp + 99.861039)) / 100);
            return CorrectedSensibleCapacity;
        }

        /// <summary>
        /// Outlet-only quartic; the ambient temperature only selects this band.
        /// </summary>
        private NextCalculation Ghp_HeatingCapacityWithTempBetweenP2AndP6ForS710WX2E5()
        {
            double coefficient = CorrectionCoefficientForPipingLengthHeating();
            double outletTemp = HeatingWaterOutletTemperature;
            _indoor.correctedHeating = Convert.ToSingle(IndoorNominalHeatingWithFanSpeed * coefficient *
                (0.00048 * Math.Pow(outletTemp, 4) - 0.0852 * Math.Pow(outletTemp, 3) + 5.574 * Math.Pow(outletTemp, 2) - 159.98 * outletTemp + 1807.3) / 100);
            return CorrectedSensibleCapacity;
        }

        /// <summary>
        /// Ambient enters linearly at 0.3285714 per degree, added to 98.1 times an outlet cubic
        /// factor; the sum is a percentage.
        /// </summary>
        private NextCalculation Ghp_HeatingCapacityWithTempBetweenP6AndP12ForS710WX2E5()
        {
            double coefficient = CorrectionCoefficientForPipingLengthHeating();
            double outletTemp = HeatingWaterOutletTemperature;
            double ambientTemp = HeatingAmbientOWB;
            _indoor.correctedHeating = Convert.ToSingle(IndoorNominalHeatingWithFanSpeed * coefficient *
                (0.3285714 * ambientTemp + 98.1 * (-0.0000399 * Math.Pow(outletTemp, 3) + 0.0045065 * Math.Pow(outletTemp, 2) - 0.1714855 * outletTemp + 3.225324)) / 100);
            return CorrectedSensibleCapacity;
        }

        /// <summary>
        /// Outlet-only cubic for the top band, up to ambient 15.5.
        /// </summary>
        private NextCalculation Ghp_HeatingCapacityWithTempBetweenP12AndP155ForS710WX2E5()
        {
            double coefficient = CorrectionCoefficientForPipingLengthHeating();
            double outletTemp = HeatingWaterOutletTemperature;
            _indoor.correctedHeating = Convert.ToSingle(IndoorNominalHeatingWithFanSpeed * coefficient *
                (-0.003733 * Math.Pow(outletTemp, 3) + 0.418 * Math.Pow(outletTemp, 2) - 15.7767 * outletTemp + 305.7) / 100);
            return CorrectedSensibleCapacity;
        }

        /// <summary>
        /// Catch-all for non-GHP systems and ambients outside every band: nominal heating with no
        /// piping correction.
        /// </summary>
        private NextCalculation DefaultHeatingCapacity()
        {
            _indoor.correctedHeating = IndoorNominalHeatingWithFanSpeed;
            return CorrectedSensibleCapacity;
        }

        /// <summary>
        /// Nominal cooling times both piping coefficients, with no temperature curve; both
        /// coefficients are already factors, not percentages.
        /// </summary>
        private NextCalculation Ghp_CoolingCapacityForS250WX2E5()
        {
            double coefficient1 = CorrectionCoefficientForPipingLengthCoolingForGhp1();
            double coefficient2 = CorrectionCoefficientForPipingLengthCoolingForGhp2();
            _indoor.correctedCooling = Convert.ToSingle(IndoorNominalCoolingWithFanSpeed * coefficient1 * coefficient2);
            return CalculateCorrectedHeating;
        }

        /// <summary>
        /// Two percentage curves, in ambient dry bulb and in outlet temperature, are multiplied,
        /// hence the division by 10000. At ambient 35 the ambient curve gives about 100.0 and at
        /// outlet 0 the outlet curve gives 76.1, so the result is about 0.761 of nominal times both
        /// coefficients.
        /// </summary>
        private NextCalculation Ghp_CoolingCapacityWithTempBetweenM15AndP5ForS500WX2E5()
        {
            double coefficient1 = CorrectionCoefficientForPipingLengthCoolingForGhp1();
            double coefficient2 = CorrectionCoefficientForPipingLengthCoolingForGhp2();
            double ambientTemp = CoolingAmbientODB;
            double outletTemp = CoolingWaterOutletTemperature;
            _indoor.correctedCooling = Convert.ToSingle(IndoorNominalCoolingWithFanSpeed * coefficient1 * coefficient2 *
                (0.000772 * Math.Pow(ambientTemp, 3) - 0.0835 * Math.Pow(ambientTemp, 2) + 2.629 * ambientTemp + 77.168) * (3.073 * outletTemp + 76.1) / 10000);
            return CalculateCorrectedHeating;
        }

        /// <summary>
        /// Same ambient curve as the lower band; the outlet curve is a fifth-degree polynomial for
        /// outlets from 5 to 15.
        /// </summary>
        private NextCalculation Ghp_CoolingCapacityWithTempBetweenP5AndP15ForS500WX2E5()
        {
            double coefficient1 = CorrectionCoefficientForPipingLengthCoolingForGhp1();
            double coefficient2 = CorrectionCoefficientForPipingLengthCoolingForGhp2();
            double ambientTemp = CoolingAmbientODB;
            double outletTemp = CoolingWaterOutletTemperature;
            _indoor.correctedCooling = Convert.ToSingle(IndoorNominalCoolingWithFanSpeed * coefficient1 * coefficient2 *
                (0.000772 * Math.Pow(ambientTemp, 3) - 0.0835 * Math.Pow(ambientTemp, 2) + 2.629 * ambientTemp + 77.168) *
                    (0.0016649 * Math.Pow(outletTemp, 5) - 0.088 * Math.Pow(outletTemp, 4) + 1.8167 * Math.Pow(outletTemp, 3) - 18.37 * Math.Pow(outletTemp, 2) + 93.432 * outletTemp - 93.692) / 10000);
            return CalculateCorrectedHeating;
        }

        /// <summary>
        /// Same structure as the S-500WX2E5 bands, with this model's ambient cubic and linear
        /// outlet curve.
        /// </summary>
        private NextCalculation Ghp_CoolingCapacityWithTempBetweenM15AndP5ForS710WX2E5()
        {
            double coefficient1 = CorrectionCoefficientForPipingLengthCoolingForGhp1();
            double coefficient2 = CorrectionCoefficientForPipingLengthCoolingForGhp2();
            double ambientTemp = CoolingAmbientODB;
            double outletTemp = CoolingWaterOutletTemperature;
            _indoor.correctedCooling = Convert.ToSingle(IndoorNominalCoolingWithFanSpeed * coefficient1 * coefficient2 *
                (-0.000647096 * Math.Pow(ambientTemp, 3) + 0.041659903 * Math.Pow(ambientTemp, 2) - 1.024352904 * ambientTemp + 72.959530573) * (5.01225 * outletTemp + 125.4693878) / 10000);
            return CalculateCorrectedHeating;
        }

        /// <summary>
        /// Quartic curves in both ambient and outlet temperature, multiplied and divided by 10000.
        /// </summary>
        private NextCalculation Ghp_CoolingCapacityWithTempBetweenP5AndP15ForS710WX2E5()
        {
            double coefficient1 = CorrectionCoefficientForPipingLengthCoolingForGhp1();
            double coefficient2 = CorrectionCoefficientForPipingLengthCoolingForGhp2();
            double ambientTemp = CoolingAmbientODB;
            double outletTemp = CoolingWaterOutletTemperature;
            _indoor.correctedCooling = Convert.ToSingle(IndoorNominalCoolingWithFanSpeed * coefficient1 * coefficient2 *
                (-0.00016868 * Math.Pow(ambientTemp, 4) + 0.01608272 * Math.Pow(ambientTemp, 3) - 0.5469401 * Math.Pow(ambientTemp, 2) + 7.4089173 * ambientTemp + 74.05752545) *
                    (-0.0066667 * Math.Pow(outletTemp, 4) + 0.2834259 * Math.Pow(outletTemp, 3) - 4.4648611 * Math.Pow(outletTemp, 2) + 32.8915741 * outletTemp + 7.5298611) / 10000);
            return CalculateCorrectedHeating;
        }

        /// <summary>
        /// Ecoi6N cooling uses the length/height coefficient from the correction-factor data
        /// instead of the GHP piping coefficients.
        /// </summary>
        private NextCalculation Ecoi6N_CoolingCapacityWithTempBetweenP5AndP7ForS250WX2E5()
        {
            double coefficient = CoolingCorrectionCoefficientByLengthHeightForEcoi;
            double odb = CoolingAmbientODB;
            double outletTemp = CoolingWaterOutletTemperature;
            // Below a threshold set by the outlet temperature, ambient plus outlet leaves the base
            // outlet curve unchanged; above it a penalty is subtracted. Outlet 6: threshold about
            // 46.02, base curve about 94.42. Ambient 35 gives 41, so 94.42 %; ambient 43 gives 49,
            // so 94.42 − (2.9·43 − 117)(0.75·6 − 2.75) ≈ 80.95.
            _indoor.correctedCooling = Convert.ToSingle(IndoorNominalCoolingWithFanSpeed * coefficient *
                (odb + outletTemp < -0.0513 * Math.Pow(outletTemp, 2) + 1.6256 * outletTemp + 38.112
                    ? 0.068333 * Math.Pow(outletTemp, 3) - 2.255 * Math.Pow(outletTemp, 2) + 26.211667 * outletTemp + 3.575
                    : 0.068333 * Math.Pow(outletTemp, 3) - 2.255 * Math.Pow(outletTemp, 2) + 26.211667 * outletTemp + 3.575 - (2.9 * odb - 117) * (0.75 * outletTemp - 2.75)) / 100);
            return CalculateCorrectedHeating;
        }

        /// <summary>
        /// Same threshold and base curve as the band below; above the threshold an ambient
        /// quadratic is subtracted and a term that falls to zero at outlet 11 is added.
        /// </summary>
        private NextCalculation Ecoi6N_CoolingCapacityWithTempBetweenP7AndP11ForS250WX2E5()
        {
            double coefficient = CoolingCorrectionCoefficientByLengthHeightForEcoi;
            double ambientTemp = CoolingAmbientODB;
            double outletTemp = CoolingWaterOutletTemperature;
            _indoor.correctedCooling = Convert.ToSingle(IndoorNominalCoolingWithFanSpeed *
               coefficient *
               (ambientTemp + outletTemp < -0.0513 * Math.Pow(outletTemp, 2) + 1.6256 * outletTemp + 38.112
                ? 0.068333 * Math.Pow(outletTemp, 3) - 2.255 * Math.Pow(outletTemp, 2) + 26.211667 * outletTemp + 3.575
                : 0.068333 * Math.Pow(outletTemp, 3) - 2.255 * Math.Pow(outletTemp, 2) + 26.211667 * outletTemp + 3.575 -
                    (0.1904762 * Math.Pow(ambientTemp, 2) - 7.552381 * ambientTemp + 4.6761905) +
                    (11 - outletTemp) * (-0.033 * (ambientTemp - 39) + 1.833)) / 100);
            return CalculateCorrectedHeating;
        }

        /// <summary>
        /// Same threshold test; above it the result depends on ambient alone, except that an outlet
        /// quadratic is used when ambient lies strictly between 37.5 and 38.5.
        /// </summary>
        private NextCalculation Ecoi6N_CoolingCapacityWithTempBetweenP11AndP15ForS250WX2E5()
        {
            double coefficient = CoolingCorrectionCoefficientByLengthHeightForEcoi;
            double odb = CoolingAmbientODB;
            double outletTemp = CoolingWaterOutletTemperature;
            _indoor.correctedCooling = Convert.ToSingle(IndoorNominalCoolingWithFanSpeed * coefficient *
                (odb + outletTemp < -0.0513 * Math.Pow(outletTemp, 2) + 1.6256 * outletTemp + 38.112
                    ? 0.068333 * Math.Pow(outletTemp, 3) - 2.255 * Math.Pow(outletTemp, 2) + 26.211667 * outletTemp + 3.575
                    : (37.5 < odb && odb < 38.5)
                        ? 0.06 * Math.Pow(outletTemp, 2) - 0.192 * outletTemp + 105.39
                        : 0.096923 * Math.Pow(odb, 3) - 12.117677 * Math.Pow(odb, 2) + 496.444249 * odb - 6569.579324) / 100);
            return CalculateCorrectedHeating;
        }

        /// <summary>
        /// Catch-all when no range entry matches: nominal cooling with no correction at all.
        /// </summary>
        private NextCalculation DefaultCoolingCapacity()
        {
            _indoor.correctedCooling = IndoorNominalCoolingWithFanSpeed;
            return CalculateCorrectedHeating;
        }

        /// <summary>
        /// Must run after the cooling step, since it passes correctedCooling into the sensible
        /// calculation along with design conditions, airflow, bypass and fan.
        /// </summary>
        private NextCalculation CorrectedSensibleCapacity()
        {
            _indoor.correctedSensible = TSApplication.Instance.TALVATOData.calcSensible(
                System.designConditions,
                _indoor.correctedCooling,
                _indoor.getAirflow(), _indoor.IndoorDataObject.bypass, _indoor.getInFan());

            // Null tells the loop in CalculateCorrecteds that the chain is finished.
            return null;
        }
        #endregion

        /// <summary>
        /// Looks up the table by indoor model name; a model with no entry makes the dictionary
        /// indexer throw KeyNotFoundException.
        /// </summary>
        private NextCalculation CalculateCorrectedCooling()
        {
            Dictionary<Func<SystemModel, double, bool>, NextCalculation> calculationFormulas =
                CoolingCalculationFormulas[_indoor.Model];

            return SelectFormula(calculationFormulas, CoolingWaterOutletTemperature);
        }

        /// <summary>
        /// Runs second, after a cooling step returns it; same lookup rule, but tested against the
        /// heating outdoor wet bulb.
        /// </summary>
        private NextCalculation CalculateCorrectedHeating()
        {
            Dictionary<Func<SystemModel, double, bool>, NextCalculation> calculationFormulas =
                HeatingCalculationFormulas[_indoor.Model];

            return SelectFormula(calculationFormulas, HeatingAmbientOWB);
        }

        /// <summary>
        /// Walks the entries in enumeration order and returns the step of the first predicate that
        /// holds, or null when none does.
        /// </summary>
        private NextCalculation SelectFormula(
            Dictionary<Func<SystemModel, double, bool>, NextCalculation> collectionOfFormulas,
            double temperature)
        {
            NextCalculation formula = null;
            foreach (var calculationPair in collectionOfFormulas)
            {
                // Every predicate gets _systemModel rather than System, so the system type test is
                // the same with or without the before-extension flag.
                if (calculationPair.Key(_systemModel, temperature) == true)
                {
                    formula = calculationPair.Value;
                    break;
                }
            }

            return formula;
        }

        /// <summary>
        /// Linear in length and height, divided by 85 then by 100. Length 50, height 0: (8600 −
        /// 15·50)/85 ≈ 92.35, so 0.9235; length 100 uses 10 and 8570: (8570 − 1000)/85 ≈ 89.06. A
        /// positive height difference lowers the result.
        /// </summary>
        private double CorrectionCoefficientForPipingLengthCoolingForGhp1()
        {
            var aCondition = EquivalentRefrigerantPipingLengthToIndoor <= 90 ? 15 : 10;
            var bCondition = EquivalentRefrigerantPipingLengthToIndoor <= 90 ? 8600 : 8570;
            double coefficient =
                1d / 85 * (-HeightDifferenceOutdoorToIndoor - aCondition * EquivalentRefrigerantPipingLengthToIndoor + bCondition)
                / 100d;
            return coefficient;
        }

        private double CorrectionCoefficientForPipingLengthCoolingForGhp2()
        {
            double coefficient;
            double length = Convert.ToDouble(EquivalentRefrigerantPipingLengthToIndoor);
            double waterOutletTemperature = CoolingWaterOutletTemperature;
            // Bands by outlet temperature (below 5, from 5 to below 12, 12 and above), and within
            // the first two by length below 70. Length 50, outlet 7 gives (13.75 − 20.45 − 14.90 +
            // 99.84 + 5.8)/100 ≈ 0.840.
            if (waterOutletTemperature < 5)
            {
                if (length < 70)
                {
                    coefficient = (0.00018 * Math.Pow(length, 3) - 0.01268 * Math.Pow(length, 2) - 0.522488 * length + 99.38106 + length * 0.012 * (waterOutletTemperature + 15)) / 100;
                }
                else
                {
                    coefficient = (-0.0001 * Math.Pow(length, 2) - 0.0489 * length + 65.785 + (length - 90) * (waterOutletTemperature + 15) / 375 + (0.84 * (waterOutletTemperature + 15) - 0.2)) / 100;
                }
            }
            else if (5 <= waterOutletTemperature && waterOutletTemperature < 12)
            {
                if (length < 70)
                {
                    coefficient = (0.00011 * Math.Pow(length, 3) - 0.00818 * Math.Pow(length, 2) - 0.29797 * length + 99.84129 + length * 0.058 * (waterOutletTemperature - 5)) / 100;
                }
                else
                {
                    // For lengths of 70 or more in this band the result depends only on the outlet
                    // temperature.
                    coefficient = (0.062 * Math.Pow(waterOutletTemperature, 3) - 1.53 * Math.Pow(waterOutletTemperature, 2) + 15.1 * waterOutletTemperature + 32) / 100;
                }
            }
            else
            {
                // From outlet 12 upward no correction applies, whatever the length.
                coefficient = 1.0;
            }

            return coefficient;
        }

        /// <summary>
        /// Linear in length, steeper up to 90: length 50 gives (−3.225 + 100.45)/100 ≈ 0.972,
        /// length 100 gives (−4 + 100.28)/100 ≈ 0.963.
        /// </summary>
        private double CorrectionCoefficientForPipingLengthHeating()
        {
            var aCondition = EquivalentRefrigerantPipingLengthToIndoor <= 90 ? -0.0645 : -0.04;
            var bCondition = EquivalentRefrigerantPipingLengthToIndoor <= 90 ? 100.45 : 100.28;
            return (aCondition * EquivalentRefrigerantPipingLengthToIndoor + bCondition) / 100;
        }

        /// <summary>
        /// Sorts outdoor units by absolute elevation difference from the indoor unit, largest
        /// first, and returns the signed difference for the first; 0 when there is no TOutdoor
        /// unit. Indoor at 3 with outdoor units at 10 and −2: differences 7 and 5, so the result is
        /// 7.
        /// </summary>
        private float CalculateHeightDifferenceOutdoorToIndoor(
            TIndoor indoor)
        {
            var height = 0.0f;
            var lowestNearestOutdoorUnitModel = System.OutdoorUnits.OfType<TOutdoor>()
                .OrderByDescending(outdoorModel => Math.Abs(outdoorModel.elevation - indoor.elevation))
                .FirstOrDefault();
            if (lowestNearestOutdoorUnitModel != null)
            {
                height = Convert.ToSingle(lowestNearestOutdoorUnitModel.elevation - indoor.elevation);
            }
            return height;
        }

        /// <summary>
        /// Exact string comparison of the system type; the Ecoi6N test below works the same way
        /// with its own value.
        /// </summary>
        private bool IsGhp(
            SystemModel systemModel)
        {
            return systemModel.GetSystemType() == "GHP";
        }

        private bool IsEcoi6N(
            SystemModel systemModel)
        {
            return systemModel.GetSystemType() == "6_1";
        }
        #endregion

        #region Auxiliary Properties
        /// <summary>
        /// Re-read on each access; design conditions, capacity-ratio limits and nominal capacities
        /// all come through here, so they follow the before-extension flag.
        /// </summary>
        private TSystem System
        {
            get
            {
                return !_beforeExtension
                     ? _systemModel.LegacyModel
                     : _systemModel.LegacyModel.SystemBeforeExtension;
            }
        }

        private float EquivalentRefrigerantPipingLengthToIndoor
        {
            get { return _equivalentRefrigerantPipingLengthToIndoor; }
        }

        private float HeightDifferenceOutdoorToIndoor
        {
            get { return _heightDifferenceOutdoorToIndoor; }
        }

        /// <summary>
        /// Outlet temperatures come from the indoor unit itself, ambient values from the design
        /// conditions of System.
        /// </summary>
        private double CoolingWaterOutletTemperature
        {
            get { return _indoor.CoolingWaterOutletTemperature; }
        }

        private double HeatingWaterOutletTemperature
        {
            get { return _indoor.HeatingWaterOutletTemperature; }
        }

        private double CoolingAmbientODB
        {
            get { return System.designConditions.cooling.outdoorDryBulb; }
        }

        private double HeatingAmbientOWB
        {
            get { return System.designConditions.heating.outdoorWetBulb; }
        }

        /// <summary>
        /// Queried anew on each read, with the unit's fan speed and System; each step reads it
        /// once.
        /// </summary>
        private float IndoorNominalCoolingWithFanSpeed
        {
            get { return TSApplication.Instance.TALVATOData.GetCoolingWithFanSpeed(_indoor, _indoor.FanSpeed, System); }
        }

        private float IndoorNominalHeatingWithFanSpeed
        {
            get { return TSApplication.Instance.TALVATOData.GetHeatingWithFanSpeed(_indoor, _indoor.FanSpeed, System); }
        }

        private float CoolingCorrectionCoefficientByLengthHeightForEcoi
        {
            get { return _coolingCorrectionCoefficientByLengthHeightForEcoi; }
        }

        private float HeatingCorrectionCoefficientByLengthHeightForEcoi
        {
            get { return _heatingCorrectionCoefficientByLengthHeightForEcoi; }
        }
        #endregion

        #region Inner Classes
        /// <summary>
        /// Each step does its work and returns the step to run next, or null to end the chain in
        /// CalculateCorrecteds.
        /// </summary>
        public delegate NextCalculation NextCalculation();
        #endregion
    }
}
