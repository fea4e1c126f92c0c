/*
 * Computes the capacities an air handling unit kit contributes for each indoor model, and collects
 * the warnings raised along the way. ValidateAndCalculateAllIndoorModelCapacities first checks the
 * indoor's own design temperatures. It then runs a pass for the outdoor units after extension and,
 * when an extension exists, a second pass for those before it. Outside split systems each pass
 * runs three steps in order: nominal capacities from the shared AhuForVrf calculator, corrected
 * capacities scaled by pipe length and elevation factors, and distributed capacities taken from
 * the corrected ones. Warnings build up per indoor in a dictionary and in a common list until the
 * Remove methods clear them.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using System.Windows.Forms;
using Vrf;
using Pelveza.Collections;
using Vrf.Core;

namespace LanriDor.Classes {
    public class AhuCalculations {
        /// <summary>
        /// These status strings are compared case-insensitively with the calculator's outputs after
        /// it runs. The first two are checked against the volume and air volume statuses, and the
        /// last against the cooling and heating capacity statuses.
        /// </summary>
        private const string NgWarning = "-> NG";
        private const string NgWithPressureWarning = "-> NG(Pressure drop is high)";
        private const string NgWithoutCrossWarning = "NG";

        /// <summary>
        /// One calculator serves every Calculate call. Each call sets its geometry, temperatures
        /// and a capacity flag before running it, so values read from it hold only until the next
        /// call.
        /// </summary>
        private readonly AhuForVrf _ahuForVrf;

        #region Constructor
        public AhuCalculations(SystemModel systemModel) {
            _systemModel = systemModel;
            _ahuKitsWarnings = new Dictionary<IndoorModel, List<String>>();
            _commonAhuWarnings = new List<string>();
            _ahuForVrf = new AhuForVrf();
        }
        #endregion //Constructor

        #region Vars
        private readonly SystemModel _systemModel;
        /// <summary>
        /// Warning lists keyed by indoor model instance. A list grows with each failing calculation
        /// until RemoveAhuKitWarnings drops its key.
        /// </summary>
        private readonly Dictionary<IndoorModel, List<String>> _ahuKitsWarnings;
        /// <summary>
        /// Warnings not tied to one indoor. ValidateIndoorSpecificDesignConditions adds its summary
        /// text here at most once.
        /// </summary>
        private readonly List<String> _commonAhuWarnings;

        public SystemModel SystemModel
        {
            get { return _systemModel; }
        }

        internal AhuForVrf AhuForVrf {
            get { return _ahuForVrf; }
        }
        #endregion //Vars

        #region Public methods

        /// <summary>
        /// Nothing is calculated when the indoor's design temperatures fail validation. The
        /// after-extension pass has to run before the before-extension pass: when both sides have
        /// equal HP, the latter copies the AhuNominalCooling and AhuNominalHeating that the former
        /// has just written.
        /// </summary>
        public void ValidateAndCalculateAllIndoorModelCapacities(IndoorModel indoorModel) {
            if (ValidateIndoorSpecificDesignConditions(indoorModel)) {
                // if outdoors are after extenion (after calculate extension)
                if (SystemModel.Outdoors.Any()) {
                    CalculateCapacities(indoorModel, true);
                }

                // if outdoors are before extenion
                if (SystemModel.HasExtension() && SystemModel.GetOutdoorsBeforeExtension().Any()) {
                    CalculateCapacities(indoorModel, false);
                }
            }
        }

        /// <summary>
        /// Split systems take their nominals straight from the fan-speed tables and only check the
        /// kit geometry. Other systems chain the nominal, corrected and distributed steps, and the
        /// distributed step is skipped when the corrected step reports failure. The flag picks
        /// which set of fields each step writes.
        /// </summary>
        private void CalculateCapacities(IndoorModel indoorModel, bool calculateForAfterExtension) {
            if(SystemModel.SplitSystem) {
                // Nominal Cooling and Nominal Heating of Ahu are the same as ones of indoorModel
                indoorModel.AhuNominalCooling = TSApplication.Instance.TALVATOData.GetCoolingWithFanSpeed(
                    indoorModel.LegacyModel,
                    indoorModel.LegacyModel.FanSpeed,
                    SystemModel.LegacyModel
                    );

                indoorModel.AhuNominalHeating = TSApplication.Instance.TALVATOData.GetHeatingWithFanSpeed(
                    indoorModel.LegacyModel,
                    indoorModel.LegacyModel.FanSpeed,
                    SystemModel.LegacyModel
                    );

                // Front area is DistanceBetweenTubeSheets scaled by 1/1000, times AhuHeight,
                // rounded to two places. For example, 1250 and 0.4 give 1.25 × 0.4 = 0.5, which
                // the geometry check below compares with the front area limits.
                indoorModel.AhuFrontArea = Math.Round(indoorModel.DistanceBetweenTubeSheets / 1000d * indoorModel.AhuHeight, 2);
                var warning = ValidateAhuKitWarnings(indoorModel).ToList();
                // Geometry warnings are stored for the indoor, and the nominals set above stay in
                // place.
                if (warning.Count != 0) {
                    AddAhuKitWarning(indoorModel, warning);
                    return;
                }
            } else {
                // 1. Calculation AhuNominalCooling and AhuNominalHeating and set them to IndoorModel.
                bool success =  CalculateAhuNominals(indoorModel, calculateForAfterExtension);
                if (success) {
                    // 2. Calculation of CorrectedCooling and CorrectedHeating.(they are to be correlated with AhuNominalCooling and AhuNominalHeating)
                    success = CalculateCorrected(indoorModel, calculateForAfterExtension);
                    if (success) {
                        // 3. Calculation of Distributed. (they are just equated to CorrectedCooling and CorrectedHeating without any extra calculations)
                        CalculateDistributed(indoorModel, calculateForAfterExtension);
                    }
                }
            }
        }

        private bool CalculateAhuNominals(IndoorModel indoorModel, bool calculateForAfterExtension) {
            bool success;

            // Nominals always use the default design conditions. Indoor-specific temperatures are
            // applied later, in CalculateCorrected.
            var designConditions = ExtraData.GetParam<TDesignConditions>(SimpleDataParams.DefaultDesignConditions);

            if (calculateForAfterExtension) {
                var hp = SystemModel.GetOutdoorsHP(true);
                var info = Calculate(indoorModel, designConditions, hp);
                indoorModel.AhuNominalCooling = info.CoolingCapacity;
                indoorModel.AhuNominalHeating = info.HeatingCapacity;
                success = info.IsSuccessfull;
                // Only the after-extension pass records the calculator's own warnings. A failed
                // before-extension pass shows up only through the default-capacity warning below.
                if (!info.IsSuccessfull) {
                    AddAhuKitWarning(indoorModel, info.Warnings);
                }
            } else if (NeedToCalculateAhuForBeforeExtension()) {
                var hp = SystemModel.GetOutdoorsHP(false);
                var info = Calculate(indoorModel, designConditions, hp);
                indoorModel.AhuBeforeExtensionCapacities.NominalCooling = (float)info.CoolingCapacity;
                indoorModel.AhuBeforeExtensionCapacities.NominalHeating = (float)info.HeatingCapacity;
                success = info.IsSuccessfull;
            } else {
                // The same HP on both sides gives the same result, so the values just written by
                // the after-extension pass are reused.
                indoorModel.AhuBeforeExtensionCapacities.NominalCooling = (float)indoorModel.AhuNominalCooling;
                indoorModel.AhuBeforeExtensionCapacities.NominalHeating = (float)indoorModel.AhuNominalHeating;
                success = true;
            }

            // if something went wrong Ahu Machine is not exist
            if (!success) {
                // The defaults overwrite the nominals of the pass that failed.
                SetDefaultAhuNominalCapacities(indoorModel, calculateForAfterExtension);
            }

            // Returns true in every case. A failed calculation is replaced by the defaults above
            // instead of stopping CalculateCapacities, so the corrected step still runs.
            return true;
        }

        /// <summary>
        /// Falls back to the indoor's nominalCooling50High and nominalHeating50High for the pass
        /// that failed, and adds translated warning 1452 to that indoor.
        /// </summary>
        private void SetDefaultAhuNominalCapacities(IndoorModel indoorModel, bool calculateForAfterExtension) {
            if (calculateForAfterExtension) {
                indoorModel.AhuNominalCooling = indoorModel.Data.nominalCooling50High;
                indoorModel.AhuNominalHeating = indoorModel.Data.nominalHeating50High;
            } else {
                indoorModel.AhuBeforeExtensionCapacities.NominalCooling = indoorModel.Data.nominalCooling50High;
                indoorModel.AhuBeforeExtensionCapacities.NominalHeating = indoorModel.Data.nominalHeating50High;
            }
            AddAhuKitWarning(indoorModel, TSApplication.Instance.translateString(1452));
        }

        /// <summary>
        /// Compares total outdoor HP after and before extension with MathUtils.Equals. Equal totals
        /// mean a before-extension run would repeat the after-extension nominals.
        /// </summary>
        private bool NeedToCalculateAhuForBeforeExtension() {
            bool needToCalculate = true;
            var hpAfterExtension = SystemModel.GetOutdoorsHP(true);
            var hpBeforeExtension = SystemModel.GetOutdoorsHP(false);
            if (MathUtils.Equals(hpBeforeExtension, hpAfterExtension)) {
                needToCalculate = false;
            }
            return needToCalculate;
        }

        /// <summary>
        /// The geometry, HP flag and temperatures must all be set on the shared calculator before
        /// its Calculate runs. The outputs are read right after, before another call can overwrite
        /// them. Warnings are built from the calculator's status strings.
        /// </summary>
        private AhuCalculatedInfo Calculate(IndoorModel indoorModel, TDesignConditions designConditions, float outdoorsHP) {
            var info = new AhuCalculatedInfo();
            FillInAhuParameters(_ahuForVrf, indoorModel);
            SetOutdoorsHP(_ahuForVrf, outdoorsHP);
            SetTemperatures(_ahuForVrf, designConditions.cooling, designConditions.heating);
            _ahuForVrf.Calculate();

            info.CoolingCapacity = _ahuForVrf.CoolingCapacity;
            info.HeatingCapacity = _ahuForVrf.HeatingCapacity;
            info.SetWarnings(ValidateAhuKitWarnings(_ahuForVrf, indoorModel));

            return info;
        }

        /// <summary>
        /// Checks four temperatures from the indoor's own conditions with fresh air: outdoor dry
        /// bulb in cooling, outdoor wet bulb in heating, and indoor dry bulb in both modes. A limit
        /// pair that is absent skips its check. Every check runs even after one fails, so each
        /// out-of-range value gets its own warning, and any failure also adds common warning 1158
        /// once.
        /// </summary>
        private bool ValidateIndoorSpecificDesignConditions(IndoorModel indoorModel){
            bool valid = true;

            var cDBo_minmax = ExtraData.GetParam<MinMaxValuePair<float>>(SystemModel, SystemModelDataParams.DesignConditionsOutdoorDBCoolingLimits);
            var hWBo_minmax = ExtraData.GetParam<MinMaxValuePair<float>>(SystemModel, SystemModelDataParams.DesignConditionsOutdoorWBHeatingLimits);

            var cDBr_minmax = ExtraData.GetParam<MinMaxValuePair<float>>(SystemModel, SystemModelDataParams.DesignConditionsIndoorDBCoolingLimits);
            var hDBr_minmax = ExtraData.GetParam<MinMaxValuePair<float>>(SystemModel, SystemModelDataParams.DesignConditionsIndoorDBHeatingLimits);

            var designConditions = indoorModel.GetIndoorSpecificDesignConditionTemperaturesWithFreshAir();

            if (cDBo_minmax != null && !ValidateSingleTemperature(indoorModel, designConditions.cooling.outdoorDryBulb, cDBo_minmax.Min, cDBo_minmax.Max, 1153)) {
                valid = false;
            }

            if (hWBo_minmax != null && !ValidateSingleTemperature(indoorModel, designConditions.heating.outdoorWetBulb, hWBo_minmax.Min, hWBo_minmax.Max, 1154)) {
                valid = false;
            }

            if(cDBr_minmax != null && !ValidateSingleTemperature(indoorModel, designConditions.cooling.indoorDryBulb, cDBr_minmax.Min, cDBr_minmax.Max, 1155)) {
                valid = false;
            }

            if (hDBr_minmax != null && !ValidateSingleTemperature(indoorModel, designConditions.heating.indoorDryBulb, hDBr_minmax.Min, hDBr_minmax.Max, 1156)) {
                valid = false;
            }

            if (!valid) {
                string commonAhuWarning = TSApplication.Instance.translateString(1158);
                if(!_commonAhuWarnings.Contains(commonAhuWarning))
                    _commonAhuWarnings.Add(commonAhuWarning);
            }

            return valid;
        }

        /// <summary>
        /// For a value outside the range, adds a translated message built from the given string id
        /// with the value and both limits, then returns false.
        /// </summary>
        private bool ValidateSingleTemperature(IndoorModel indoorModel, float temperature, float min, float max, int errorStringId) {
            bool valid = true;
            if (!Vrf.MathUtils.IsValueInStrictRange(temperature, min, max)) {
                var errStr = TSApplication.Instance.translator.getString(errorStringId, temperature.ToString(), min.ToString(), max.ToString());
                AddAhuKitWarning(indoorModel, errStr);
                valid = false;
            }

            return valid;
        }

        /// <summary>
        /// GHP systems refresh duties and mirror the after-extension corrected values into the
        /// before-extension fields. Other systems rerun the calculator when the indoor's
        /// temperatures are specific for calculations, and otherwise scale the stored nominals.
        /// Sensible is then derived from the corrected cooling using the system design conditions,
        /// airflow, bypass and fan. Only the specific-conditions path can return false.
        /// </summary>
        private bool CalculateCorrected(IndoorModel indoorModel, bool calculateForAfterExtension) {
            bool success = true;
            if (SystemModelExtensions.IsGhp(SystemModel)) //when GHP is a case just show data for after extension
            {
                SystemModel.RefreshDuties(false); //refresh AHU values
                indoorModel.AhuBeforeExtensionCapacities.CorrectedCooling = indoorModel.CorrectedCooling;
                indoorModel.AhuBeforeExtensionCapacities.CorrectedHeating = indoorModel.CorrectedHeating;
                indoorModel.AhuBeforeExtensionCapacities.CorrectedSensible = indoorModel.CorrectedSensible;
            } else {
                TDesignConditions specificDesignConditions = indoorModel.GetIndoorSpecificDesignConditionTemperaturesWithFreshAir();

                if (SystemModel.IsTemeperaturesSpecificForCalculations(specificDesignConditions)) {
                    success = HandleCalculationsOfCorrectedsForSpecificDesignConditions(indoorModel, specificDesignConditions, calculateForAfterExtension);
                } else {
                    HandleCalculationsOfCorrectedsForDefaultDesignConditions(indoorModel, calculateForAfterExtension);
                }

                if (calculateForAfterExtension) {
                    indoorModel.CorrectedSensible = TSApplication.Instance.TALVATOData.calcSensible(SystemModel.DesignConditions, indoorModel.CorrectedCooling, indoorModel.LegacyModel.getAirflow(), indoorModel.Data.bypass, indoorModel.LegacyModel.getInFan());
                } else {
                    indoorModel.AhuBeforeExtensionCapacities.CorrectedSensible = TSApplication.Instance.TALVATOData.calcSensible(SystemModel.DesignConditions, indoorModel.AhuBeforeExtensionCapacities.CorrectedCooling, indoorModel.LegacyModel.getAirflow(), indoorModel.Data.bypass, indoorModel.LegacyModel.getInFan());
                }
            }

            return success;
        }

        private void HandleCalculationsOfCorrectedsForDefaultDesignConditions(IndoorModel indoorModel, bool calculateForAfterExtension) {
            if (calculateForAfterExtension) {
                indoorModel.CorrectedCooling = CalculateCorrectedCooling(indoorModel, indoorModel.AhuNominalCooling, true);
                indoorModel.CorrectedHeating = CalculateCorrectedHeating(indoorModel, indoorModel.AhuNominalHeating, true);
            } else {
                indoorModel.AhuBeforeExtensionCapacities.CorrectedCooling = CalculateCorrectedCooling(indoorModel, indoorModel.AhuBeforeExtensionCapacities.NominalCooling, false);
                indoorModel.AhuBeforeExtensionCapacities.CorrectedHeating = CalculateCorrectedHeating(indoorModel, indoorModel.AhuBeforeExtensionCapacities.NominalHeating, false);
            }
        }

        /// <summary>
        /// Runs the calculator with the indoor-specific temperatures and this pass's outdoor HP,
        /// then applies the pipe and elevation correction to its raw output. Corrected values are
        /// written even on failure, and the false result makes CalculateCapacities skip the
        /// distributed step. Warnings are kept only for the after-extension pass.
        /// </summary>
        private bool HandleCalculationsOfCorrectedsForSpecificDesignConditions(IndoorModel indoorModel, TDesignConditions specificDesignConditions, bool calculateForAfterExtension) {
            float outdoorsHp = SystemModel.GetOutdoorsHP(calculateForAfterExtension);
            AhuCalculatedInfo info = Calculate(indoorModel, specificDesignConditions, outdoorsHp);
            float correctedCooling = CalculateCorrectedCooling(indoorModel, info.CoolingCapacity, calculateForAfterExtension);
            float correctedHeating = CalculateCorrectedHeating(indoorModel, info.HeatingCapacity, calculateForAfterExtension);

            if (calculateForAfterExtension) {
                indoorModel.CorrectedCooling = correctedCooling;
                indoorModel.CorrectedHeating = correctedHeating;
                if (!info.IsSuccessfull) {
                    AddAhuKitWarning(indoorModel, info.Warnings);
                }
            } else {
                indoorModel.AhuBeforeExtensionCapacities.CorrectedCooling = correctedCooling;
                indoorModel.AhuBeforeExtensionCapacities.CorrectedHeating = correctedHeating;
            }
            return info.IsSuccessfull;
        }

        /// <summary>
        /// The ratio is a percentage looked up by pipe length and elevation, so a raw value of 10
        /// with a ratio of 95 gives 10 × 95 / 100 = 9.5. Pipe length is the indoor's length to the
        /// farther outdoor times EquivalentRatio, with this pass's flag passed negated.
        /// </summary>
        private float CalculateCorrectedCooling(IndoorModel indoorModel, double rawCoolingCapacity, bool calculateForAfterExtension) {
            float pipeLength = (float)(indoorModel.GetPipeLengthToFurtherOutdoor(!calculateForAfterExtension) * SystemModel.EquivalentRatio);
            float coolingCorrectRatio = TSApplication.Instance.TALVATOData.correctionFactors.correctionByHeightLength.indoorCoolingByLengthAndElevation(SystemModel.LegacyModel, pipeLength, Convert.ToSingle(indoorModel.Elevation));
            return Convert.ToSingle(rawCoolingCapacity) * (coolingCorrectRatio / 100);
        }

        /// <summary>
        /// Works like CalculateCorrectedCooling but uses the heating factor lookup. For example, a
        /// raw value of 12 with a ratio of 90 gives 10.8.
        /// </summary>
        private float CalculateCorrectedHeating(IndoorModel indoorModel, double rawHeatingCapacity, bool calculateForAfterExtension) {
            float pipeLength = (float)(indoorModel.GetPipeLengthToFurtherOutdoor(!calculateForAfterExtension) * SystemModel.EquivalentRatio);
            float heatingCorrectRatio = TSApplication.Instance.TALVATOData.correctionFactors.correctionByHeightLength.indoorHeatingByLengthAndElevation(SystemModel.LegacyModel, pipeLength, Convert.ToSingle(indoorModel.Elevation));
            return Convert.ToSingle(rawHeatingCapacity) * (heatingCorrectRatio / 100);
        }

        /// <summary>
        /// Calculate distributed Cooling, Heating and Sensible values for IndoorModel
        /// </summary>
        /// <param name="indoorModel"> target indoor model </param>
        /// <param name="calculateForAfterExtension"> define if calculation was starteded for outdoor unit before extension or after</param>
        /// <remarks>
        /// If calculateForAfterExtension == true then calculation was startted for after extension Outdoor  
        /// otherwise for before (and this is the case when indoors have different design conditions)
        /// Then:
        ///     - when (calculateForAfterExtension == true) equeate IndoorModel.Distributed* with IndoorModel.AhuCorrected*
        ///     - othervise equeate IndoorModel.AhuBeforeExtensionCapacities.Distributed* with IndoorModel.AhuBeforeExtensionCapacities.Corrected*
        /// </remarks>
        private bool CalculateDistributed(IndoorModel indoorModel, bool calculateForAfterExtension) {
            // For GHP, the after-extension pass leaves the distributed values untouched and the
            // before-extension pass copies them. In the other branches, sensible is recomputed
            // from corrected cooling, not copied from corrected sensible.
            if (SystemModelExtensions.IsGhp(SystemModel)) //when GHP is a case just show data for after extension
            {
                if (!calculateForAfterExtension) {
                    indoorModel.AhuBeforeExtensionCapacities.DistributedCooling = indoorModel.DistributedCooling;
                    indoorModel.AhuBeforeExtensionCapacities.DistributedHeating = indoorModel.DistributedHeating;
                    indoorModel.AhuBeforeExtensionCapacities.DistributedSensible = indoorModel.DistributedSensible;
                }
            } else if (calculateForAfterExtension) {
                indoorModel.DistributedCooling = indoorModel.CorrectedCooling;
                indoorModel.DistributedHeating = indoorModel.CorrectedHeating;
                indoorModel.DistributedSensible = TSApplication.Instance.TALVATOData.calcSensible(SystemModel.DesignConditions, indoorModel.CorrectedCooling, indoorModel.LegacyModel.getAirflow(), indoorModel.Data.bypass, indoorModel.LegacyModel.getInFan());
            } else {
                indoorModel.AhuBeforeExtensionCapacities.DistributedCooling = indoorModel.AhuBeforeExtensionCapacities.CorrectedCooling;
                indoorModel.AhuBeforeExtensionCapacities.DistributedHeating = indoorModel.AhuBeforeExtensionCapacities.CorrectedHeating;
                indoorModel.AhuBeforeExtensionCapacities.DistributedSensible = TSApplication.Instance.TALVATOData.calcSensible(SystemModel.DesignConditions, indoorModel.AhuBeforeExtensionCapacities.CorrectedCooling, indoorModel.LegacyModel.getAirflow(), indoorModel.Data.bypass, indoorModel.LegacyModel.getInFan());
            }

            return true;
        }

        /// <summary>
        /// Only the cooling conditions get the wet-bulb correction before being handed to the
        /// calculator. Heating passes through unchanged.
        /// </summary>
        private void SetTemperatures(AhuForVrf ahuForVrf, TDesignConditionsCooling designConditionsCooling, TDesignConditionsHeating designConditionsHeating) {
            FixDryBulbAndWetBulbTemperatureValues(designConditionsCooling);
            ahuForVrf.CoolingTemperature = designConditionsCooling;
            ahuForVrf.HeatingTemperature = designConditionsHeating;
        }

        /// <summary>
        /// If by mistake cooling temperature has equal IndoorDB and IndoorWB values and this values is not correct =>
        /// IndoorWet has to be rounded.
        /// Will be used if we defined IndoorWB > IndoorDB
        /// </summary>
        /// <param name="designConditionsCooling"></param>
        private void FixDryBulbAndWetBulbTemperatureValues(TDesignConditionsCooling designConditionsCooling) {
            // Caps indoor wet bulb at indoor dry bulb; for example, WB 28 with DB 27 becomes 27.
            if(designConditionsCooling.indoorWetBulb > designConditionsCooling.indoorDryBulb) {
                designConditionsCooling.indoorWetBulb = designConditionsCooling.indoorDryBulb;
            }
        }

        /// <summary>
        /// Copies the coil geometry and air volume from the indoor onto the calculator. These are
        /// its inputs besides temperatures and HP.
        /// </summary>
        private void FillInAhuParameters(AhuForVrf ahuForVrf, IndoorModel indoorModel) {
            ahuForVrf.InsideDiameter = indoorModel.InsideDiameter;
            ahuForVrf.DistanceBetweenTubeSheets = indoorModel.DistanceBetweenTubeSheets;
            ahuForVrf.NumberOfPaths = indoorModel.NumberOfPaths;
            ahuForVrf.NumberOfSteps = indoorModel.NumberOfSteps;
            ahuForVrf.NumberOfRows = indoorModel.NumberOfRows;
            ahuForVrf.AirVolumeValue = indoorModel.AirVolumeOfAhu;
        }

        private void SetOutdoorsHP(AhuForVrf ahuForVrf, double hp) {
            // Rounds HP to the nearest ten using Math.Round's default round-half-to-even, then
            // clamps it to 10..60. So 34 gives 30, 35 gives 40, 25 gives 20 and 72 gives 60. Each
            // result sets one of the calculator's capacity flags to true.
            int hpRounded = (int)(Math.Round(hp / 10) * 10);

            if (hpRounded > 60) {
                hpRounded = 60;
            } else if (hpRounded < 10) {
                hpRounded = 10;
            }

            switch (hpRounded) {
                case 10:
                    ahuForVrf.SystemCapacity10HP = true;
                    break;
                case 20:
                    ahuForVrf.SystemCapacity20HP = true;
                    break;
                case 30:
                    ahuForVrf.SystemCapacity30HP = true;
                    break;
                case 40:
                    ahuForVrf.SystemCapacity40HP = true;
                    break;
                case 50:
                    ahuForVrf.SystemCapacity50HP = true;
                    break;
                case 60:
                    ahuForVrf.SystemCapacity60HP = true;
                    break;
                default:
                    throw new ArgumentOutOfRangeException("hp");
            }
        }

        /// <summary>
        /// validate AHU Kit warnings.
        /// </summary>
        /// <param name="ahuForVrf"></param>
        /// <param name="indoorModel"></param>
        /// <returns></returns>
        private List<String> ValidateAhuKitWarnings(AhuForVrf ahuForVrf, IndoorModel indoorModel) {
            // Turns the calculator's status strings into translated messages. Volume and air
            // volume NG messages quote the value with the limits from the system's data. Capacity
            // message 1159 is added only when neither of those fired.
            var warnings = new List<String>();
            bool isErrorCapacityOutOfTable = false;     //if max number of heat exchanger is exceeded => NG warning 
            bool isErrorVolumeOfAhuNotInLimits = false; //if volume is not correct => NG warning 
            
            if (Equals(ahuForVrf.VolumeInAhuStatus, NgWarning)) {
                var ngWarning = ExtraData.GetParam<MinMaxValuePair<float>>(_systemModel, SystemModelDataParams.AhuInsideVolumeOfHeatExchangerLimits);
                warnings.Add(TSApplication.Instance.translator.getString(1631, ahuForVrf.VolumeValue.ToString(), ngWarning.Min.ToString(), ngWarning.Max.ToString()));
                isErrorCapacityOutOfTable = true;
            } else if (Equals(ahuForVrf.VolumeInAhuStatus, NgWithPressureWarning)) {
                warnings.Add(TSApplication.Instance.translateString(1060));
                isErrorCapacityOutOfTable = true;
            }

            if (Equals(ahuForVrf.AirVolumeStatus, NgWarning)) {
                var ngAirVolumeWarning = ExtraData.GetParam<MinMaxValuePair<int>>(_systemModel, SystemModelDataParams.AhuAirVoulumeLimits);
                warnings.Add(TSApplication.Instance.translator.getString(1632, ahuForVrf.AirVolumeValue.ToString(), ngAirVolumeWarning.Min.ToString(), ngAirVolumeWarning.Max.ToString()));
                isErrorVolumeOfAhuNotInLimits = true;
            }

            //it is displayed only when there are no other errors
            if (!isErrorCapacityOutOfTable  && !isErrorVolumeOfAhuNotInLimits) {
                if (Equals(ahuForVrf.CoolingCapacityStatus, NgWithoutCrossWarning) ||
                    Equals(ahuForVrf.HeatingCapacityStatus, NgWithoutCrossWarning)) {
                    warnings.Add(TSApplication.Instance.translateString(1159));
                }
            }

            return warnings;
        }

        /// <summary>
        /// Split-system checks done without the calculator. Air volume and front area are checked
        /// against the system's limit pairs, each skipped when its pair is absent, and the number
        /// of paths is checked against a minimum. Front area limits are rounded to two places to
        /// match the rounding of AhuFrontArea.
        /// </summary>
        private IEnumerable<string> ValidateAhuKitWarnings(IndoorModel indoorModel) {
            var warnings = new List<String>();

            //validate air volume first
            var airVolumeLimits = ExtraData.GetParam<MinMaxValuePair<Int32>>(_systemModel, SystemModelDataParams.AhuAirVoulumeLimits);
            if(airVolumeLimits != null && !Vrf.MathUtils.IsValueInStrictRange(indoorModel.AirVolumeOfAhu, airVolumeLimits.Min, airVolumeLimits.Max)) {
                warnings.Add(TSApplication.Instance.translator.getString(1632, indoorModel.AirVolumeOfAhu.ToString(), airVolumeLimits.Min.ToString(), airVolumeLimits.Max.ToString()));
            }

            //validate Ahu Front Area
            var ahuFrontAreaLimits = ExtraData.GetParam<MinMaxValuePair<Double>>(_systemModel, SystemModelDataParams.AhuFrontAreaLimits);
            if (ahuFrontAreaLimits != null &&
                !Vrf.MathUtils.IsValueInStrictRange(indoorModel.AhuFrontArea, Math.Round(ahuFrontAreaLimits.Min,2), Math.Round(ahuFrontAreaLimits.Max,2))) {
                warnings.Add(TSApplication.Instance.translator.getString(1655, indoorModel.AhuFrontArea.ToString(), ahuFrontAreaLimits.Min.ToString("F"), ahuFrontAreaLimits.Max.ToString("F")));
            }

            //additional validation of the number of paths
            double needForFourForExtraFans = Math.Round(indoorModel.NumberOfSteps * indoorModel.DistanceBetweenTubeSheets * indoorModel.NumberOfRows * 0.00015);
            if (indoorModel.NumberOfPaths < needForFourForExtraFans) {
                warnings.Add(TSApplication.Instance.translator.getString(1657, needForFourForExtraFans.ToString(), Convert.ToInt32(indoorModel.NumberOfPaths).ToString()));
            }

            return warnings;
        }

        /// <summary>
        /// Matches a calculator status against one of the constants, ignoring case and culture.
        /// Because label is the receiver, it must not be null.
        /// </summary>
        private bool Equals(string label, string warning) {
            return label.Equals(warning, StringComparison.InvariantCultureIgnoreCase);
        }

        /// <summary>
        /// Add new AHU Kit from indoor model
        /// </summary>
        /// <param name="indoorModel"> target indoor model </param>
        /// <param name="warningMessage"> warning text </param>
        /// <remarks>
        /// If _kitsWarnings doesn't contain this target indoor model => the new element for target indoor model will be created in collection.
        /// </remarks>
        private void AddAhuKitWarning(IndoorModel indoorModel, string warningMessage) {
            // Messages are appended with no de-duplication, so rerunning a calculation without
            // RemoveAhuKitWarnings repeats them.
            var warnings = _ahuKitsWarnings.GetOrAdd(indoorModel);
            warnings.Add(warningMessage);
        }

        /// <summary>
        /// Add range of AHU Kit warnings from indoor model
        /// </summary>
        /// <param name="indoorModel"> target indoor model </param>
        /// <param name="warningsCollection"> collection of warnings text </param>
        /// <remarks>
        /// If _kitsWarnings doesn't contain this target indoor model => the new element for target indoor model will be created in collection.
        /// </remarks>
        private void AddAhuKitWarning(IndoorModel indoorModel, List<string> warningsCollection) {
            var warnings = _ahuKitsWarnings.GetOrAdd(indoorModel);
            warnings.AddRange(warningsCollection);
        }

        /// <summary>
        /// remove specified AHU kits warnings from indoor model
        /// </summary>
        /// <param name="indoorModel"></param>
        public void RemoveAhuKitWarnings(IndoorModel indoorModel) {
            _ahuKitsWarnings.Remove(indoorModel);
        }

        /// <summary>
        /// remove common AHU kits warnings that are not belong to any particular indoor
        /// </summary>
        public void RemoveAhuCommonWarnings() {
            _commonAhuWarnings.Clear();
        }

        /// <summary>
        /// True as soon as any indoor has a key in the dictionary.
        /// </summary>
        public bool HasAhuKitsWarnings() {
            return _ahuKitsWarnings.Count > 0;
        }

        /// <summary>
        /// Returns the live dictionary, not a copy, so changes by the caller alter this object's
        /// state.
        /// </summary>
        public Dictionary<IndoorModel, List<string>> GetTotalAhuKitsWarnings() {
            return _ahuKitsWarnings;
        }

        /// <summary>
        /// Returns the live list as well.
        /// </summary>
        public List<string> GetTotalCommonAhuWarnings() {
            return _commonAhuWarnings;
        }
        #endregion //Public methods
    }
}
