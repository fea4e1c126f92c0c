/*
 * Builds a printable ReportOutdoor record from one outdoor unit, taking data from its legacy
 * outdoor object, its owning system model and that system's legacy object, the global data tables
 * and the project wrapper. DoConvert fills the report in sections: general figures, dimensions,
 * capacity ratio, design temperatures, power wiring, efficiency text and technical parameters.
 * Power wiring figures come from GetPowerData, which picks a supported voltage before calling a
 * lookup delegate. When the converter was built with a combination, SetOutdoorCombinationInfo runs
 * last and overwrites the model, dimensions, pictures and power figures with the combination's own
 * values.
 */
using System;
using System.Linq;
using System.Text;
using VrfPrintExtension.Adapters.DataSystem;
using VrfPrintExtension.Internals;
using LanriDor;
using Vrf.Report.Dto;
using Vrf.Core;
using Vrf.Report.Internals;

namespace VrfPrintExtension.Adapters
{
    /// <summary>
    /// Represents a convertor for converting <see cref="OutdoorModel"/> to <see cref="ReportOutdoor"/>.
    /// </summary>
    public class OutdoorModelConverter : BaseConverter<ReportOutdoor, OutdoorModel>
    {
        /// <summary>
        /// Represents handler for calculation power.
        /// </summary>
        /// <param name="model">Model string</param>
        /// <param name="voltage">Voltage</param>
        /// <returns>Returns calculated value</returns>
        public delegate float PowerDataHandler(string model, int voltage);

        /// <summary>
        /// Optional combination set at construction; when non-null, DoConvert finishes by replacing
        /// single-unit values with the combination's figures.
        /// </summary>
        private TSOUCombination OutdoorCombination { get; }

        /// <summary>
        /// Creates new instance of <see cref="OutdoorModelConverter"/> class.
        /// </summary>
        /// <param name="project">Project </param>
        /// <param name="outdoorCombination">Combination of outdoors</param>
        public OutdoorModelConverter(ProjectWraper project, TSOUCombination outdoorCombination)
            : base(project)
        {
            OutdoorCombination = outdoorCombination;
        }

        /// <summary>
        /// Implements a logic of converting <see cref="OutdoorModel"/> to <see cref="ReportOutdoor"/>.
        /// </summary>
        /// <param name="sourceObject">Source object</param>
        /// <returns>Returns a converted object</returns>
        public override ReportOutdoor DoConvert(OutdoorModel sourceObject)
        {
            // The legacy outdoor object supplies unit data, while the system model and its legacy
            // system supply design conditions, piping limits and efficiency figures.
            TOutdoor source = sourceObject.LegacyModel;

            ReportOutdoor report = new ReportOutdoor();
            var systemModel = sourceObject.SystemModel;
            TSystem system = systemModel.LegacyModel;
            // Max height reads "+above unit / -below unit" with two decimals, so above 12.5 and
            // below 3 give "+12.50 <meter> / -3.00 <meter>".
            report.SetDefrosting(source.correctionFactorInfo.heatingfrost.ToString());
            report.SetMaxLength(system.GetTotalPiping().ToString("0.00"));
            report.SetMaxHeight(string.Format("+{0} {1} / -{2} {3}", system.getWorstCaseAboveOU().ToString("0.00"),
                VrfMeasureManager.GetMeasureString(VrfMeasures.Meter), system.getWorstCaseBelowOU().ToString("0.00"),
                VrfMeasureManager.GetMeasureString(VrfMeasures.Meter)));
            report.SetModel(source.Model);
            // Price is always left empty in this report.
            report.SetPrice(string.Empty);

            TSData data = TSApplication.Instance.TALVATOData;

            // Voltage for the available-power lookup: a zero 220 V power input selects the
            // configured three-phase setting, and any other value selects the single-phase
            // setting.
            int voltage = 0;
            if (source.OutdoorDataObject.PowerInput220 == 0)
                voltage = TIndicationSettings.threePhase;
            else
                voltage = TIndicationSettings.singlePhase;

            // This value feeds only SetPowerAvailable below; the wiring section uses its own
            // lookups.
            float inputPower = data.getOutdoorInputPower(source.Model, voltage);

            report.Dimensions = new VrfDimensions();
            // Each stored dimension is multiplied by 1000 before formatting, so 0.8 becomes "800";
            // the combination path does not scale.
            report.Dimensions.SetHeight((source.OutdoorDataObject.UnitHeight * 1000).ToString());
            report.Dimensions.SetLength((source.OutdoorDataObject.UnitWidth * 1000).ToString());
            report.Dimensions.SetDepth((source.OutdoorDataObject.UnitDepth * 1000).ToString());

            VrfCapacityRatio capacityRatio = new VrfCapacityRatio();
            report.IsSplit = sourceObject.SystemModel.IsSplit();
            report.IsFSM = sourceObject.SystemModel.FsMulti;
            report.ThreePipe = sourceObject.SystemModel.ThreePipe;
            // Capacity ratio keeps one decimal (1.234 gives "1.2"); corrected and distributed
            // capacities also keep one decimal.
            capacityRatio.SetCapasityRatio(string.Format("{0:F1}", system.capacityRatio));
            capacityRatio.SetCorrectedColling(sourceObject.CorrectedCooling.ToString("0.0"));
            capacityRatio.SetCorrectedHeating(sourceObject.CorrectedHeating.ToString("0.0"));
            capacityRatio.SetDistributedCooling(sourceObject.DistributedCooling.ToString("0.0"));
            capacityRatio.SetDistributedHeating(sourceObject.DistributedHeating.ToString("0.0"));
            capacityRatio.SetPowerAvailable(inputPower.ToString());
            capacityRatio.SetVoltage(Project.GetVoltageString(sourceObject));

            report.CapacityRatio = capacityRatio;
            VrfCoolingMode cMode = new VrfCoolingMode();
            VrfHeatingMode hMode = new VrfHeatingMode();

            if (systemModel.HasWhe())
            {
                // First throws InvalidOperationException if no indoor has the water heat exchanger
                // group type; only the first match supplies the temperatures.
                var whe = systemModel.Indoors.First(indoor => indoor.Data.division.group.GroupType == IndoorGroupType.WaterHeatExchangers);
                                
                double cooling = whe.CoolingWaterOutletTemperature;
                double heating = whe.HeatingWaterOutletTemperature;

                // With a water heat exchanger, the cooling outlet water temperature goes into the
                // wet-bulb slot and the heating outlet into the dry-bulb slot, each labelled as
                // water temperature.
                cMode.SetInsideWB(VrfLocalization.WaterTemperature, string.Format("{0:F2}", cooling));
                hMode.SetInsideDB(VrfLocalization.WaterTemperature, string.Format("{0:F2}", heating));

            }
            else
            {
                // Without a water heat exchanger, the indoor design wet bulb (cooling) and dry
                // bulb (heating) are used with two decimals.
                float cooling = systemModel.DesignConditions.cooling.indoorWetBulb;
                float heating = systemModel.DesignConditions.heating.indoorDryBulb;

                cMode.SetInsideWB(string.Format("{0:F2}", cooling));
                hMode.SetInsideDB(string.Format("{0:F2}", heating));
            }

            // Outdoor design temperatures are set in both branches, dry bulb for cooling and wet
            // bulb for heating.
            float coolingOutdoorDb = systemModel.DesignConditions.cooling.outdoorDryBulb;
            float heatingOutdoorWb = systemModel.DesignConditions.heating.outdoorWetBulb;
            cMode.SetOutsideDB(string.Format("{0:F2}", coolingOutdoorDb));
            hMode.SetOutsideWB(string.Format("{0:F2}", heatingOutdoorWb));

            report.HeatingMode = hMode;
            report.CoolingMode = cMode;
            // The wiring object comes from the project and is then partly overwritten; the
            // parameters section below reads its voltage, input power and running current, so
            // these setters must run first.
            report.PowerWiring = Project.GetVrfPowerWiring(sourceObject);
            // Running current and input power are looked up with the voltage chosen by
            // GetPowerData, which can differ from the voltage used for inputPower above.
            report.PowerWiring.SetRunningCurrent(string.Format("{0}",
                GetPowerData(sourceObject, _sa.TALVATOData.getOutdoorRunningCurrent)));
            report.PowerWiring.SetInputPower(string.Format("{0} {1}",
                GetPowerData(sourceObject, _sa.TALVATOData.getOutdoorInputPower),
                VrfMeasureManager.GetMeasureString(VrfMeasures.Ampere)));
            report.SetType(source.OutdoorDataObject.division.DivisionName);
            report.SetCode(source.OutdoorDataObject.division.id.ToString());
            // Picture falls back in order: image registered for the report's model, then the
            // source object's image, then a thumbnail generated from the model name.
            report.Picture = (ImageManager.Instance.GetImage(report.Model.Value) ?? sourceObject.Image)
                                    ?? TImages.GetOudoorImageThumbnail(0, TSApplication.Instance.TALVATOData, false, sourceObject.ModelName);
            report.IsGasVRF = source.OutdoorDataObject.division.IsGasVRF;

            VrfTextCoolingMode coolingMode = new VrfTextCoolingMode();
            coolingMode.SetNominalCoolingCapacity(source.NominalCooling.ToString());
            // Design temperatures in the text sections use default number formatting plus the
            // Celsius unit, not the two fixed decimals used above.
            coolingMode.IndoorTempDBValue = string.Format("{0} {1}", system.designConditions.cooling.indoorDryBulb,
                VrfMeasureManager.GetMeasureString(VrfMeasures.Celsius));
            coolingMode.IndoorTempWBValue = string.Format("{0} {1}", system.designConditions.cooling.indoorWetBulb,
                VrfMeasureManager.GetMeasureString(VrfMeasures.Celsius));
            coolingMode.OutdoorTempDBValue = string.Format("{0} {1}", system.designConditions.cooling.outdoorDryBulb,
                VrfMeasureManager.GetMeasureString(VrfMeasures.Celsius));

            // Each efficiency figure is written with two decimals only when the system has it;
            // missing ones keep the property's default.
            if (system.EERValue.HasValue)
                coolingMode.EnergyER = system.EERValue.Value.ToString("0.00");
            if (system.EERValue3w.HasValue)
                coolingMode.EER3w = system.EERValue3w.Value.ToString("0.00");
            if (system.SEER.HasValue)
                coolingMode.SEER = system.SEER.Value.ToString("0.00");
            if (system.SEER3w.HasValue)
                coolingMode.SEER3w = system.SEER3w.Value.ToString("0.00");
            if (system.ESEEREurovent.HasValue)
                coolingMode.ESEEREurovent = system.ESEEREurovent.Value.ToString("0.00");
            if (system.ESEEREurovent3w.HasValue)
                coolingMode.ESEEREurovent3w = system.ESEEREurovent3w.Value.ToString("0.00");
            if (system.ESEER_UK.HasValue)
                coolingMode.ESEERUK = system.ESEER_UK.Value.ToString("0.00");
            if (system.ESEER_UK3w.HasValue)
                coolingMode.ESEERUK3w = system.ESEER_UK3w.Value.ToString("0.00");
            report.CoolingModeDescription = coolingMode;

            VrfTextHeatingMode heatingMode = new VrfTextHeatingMode();
            heatingMode.IndoorTempDBValue = string.Format("{0} {1}", system.designConditions.heating.indoorDryBulb,
                VrfMeasureManager.GetMeasureString(VrfMeasures.Celsius));
            heatingMode.OutdoorTempDBValue = string.Format("{0} {1}", system.designConditions.heating.outdoorDryBulb,
                VrfMeasureManager.GetMeasureString(VrfMeasures.Celsius));
            heatingMode.OutdoorTempWBValue = string.Format("{0} {1}", system.designConditions.heating.outdoorWetBulb,
                VrfMeasureManager.GetMeasureString(VrfMeasures.Celsius));

            // Heating capacity comes from the unit's nominal value; COP and seasonal figures
            // follow the same present-only pattern as cooling.
            heatingMode.SetHeatingCapacity(source.NominalHeating.ToString());
            if (system.COPValue.HasValue)
                heatingMode.COP = system.COPValue.Value.ToString("0.00");
            if (system.COPValue3w.HasValue)
                heatingMode.COP3w = system.COPValue3w.Value.ToString("0.00");
            if (system.SCOP.HasValue)
                heatingMode.SCOP = system.SCOP.Value.ToString("0.00");
            if (system.SCOP3w.HasValue)
                heatingMode.SCOP3w = system.SCOP3w.Value.ToString("0.00");
            if (system.UKSCOP.HasValue)
                heatingMode.UKSCOP = system.UKSCOP.Value.ToString("0.00");
            if (system.UKSCOP3w.HasValue)
                heatingMode.UKSCOP3w = system.UKSCOP3w.Value.ToString("0.00");
            report.HeatingModeDescription = heatingMode;

            VrfTextParameters parameters = new VrfTextParameters();
            // Copies wiring values set earlier in this method.
            parameters.SetSupplyVoltage(report.PowerWiring.Voltage.Value);
            parameters.SetInputPower(report.PowerWiring.InputPower.Value);
            // Tubing joint text and Ps_3pipes are set only when the unit has a parent object;
            // otherwise both keep their defaults.
            if (source.parentObject != null)
            {
                // Pipe size is found by the parent's pipe size id together with the system's
                // three-pipe flag.
                TSPipeSize pipeSize = data.getPipeSizeFromID(source.parentObject.pipeSizeID, system.threePipe);
                // Three-pipe sizes list liquid x suction x discharge; with EU pipe sizes enabled
                // the millimeter suffix is left off.
                if (pipeSize.ps_3pipes)
                {
                    if (TIndicationSettings.EU_Pipe_Sizes)
                        parameters.RefrigerantTubingJoint =
                            string.Format("{0} x {1} x {2}", TPipe.ConvertPipeDiameter(pipeSize.liquid, false),
                                TPipe.ConvertPipeDiameter(pipeSize.suction, false), TPipe.ConvertPipeDiameter(pipeSize.discharge, false));
                    else
                        parameters.RefrigerantTubingJoint =
                            string.Format("{0} x {1} x {2} {3}", TPipe.ConvertPipeDiameter(pipeSize.liquid, false),
                                TPipe.ConvertPipeDiameter(pipeSize.suction, false), TPipe.ConvertPipeDiameter(pipeSize.discharge, false),
                                VrfMeasureManager.GetMeasureString(VrfMeasures.Millimeter));
                    report.Ps_3pipes = true;
                }
                else
                {
                    // Two-pipe sizes list liquid x suction; the non-EU format appends the
                    // millimeter unit as a third term.
                    if (TIndicationSettings.EU_Pipe_Sizes)
                        parameters.RefrigerantTubingJoint =
                            string.Format("{0} x {1}", TPipe.ConvertPipeDiameter(pipeSize.liquid, false),
                                TPipe.ConvertPipeDiameter(pipeSize.suction, false));
                    else
                        parameters.RefrigerantTubingJoint =
                            string.Format("{0} x {1} x {2}", TPipe.ConvertPipeDiameter(pipeSize.liquid, false),
                                TPipe.ConvertPipeDiameter(pipeSize.suction, false),
                                VrfMeasureManager.GetMeasureString(VrfMeasures.Millimeter));
                    report.Ps_3pipes = false;
                }
            }
            // Split systems use the split-specific above/below limits, others the general indoor
            // above/below limits; the meter unit follows only the first number, so 50 and 40 give
            // "+50<meter>/-40".
            parameters.SetMaxDifference(systemModel.IsSplit()
                                            ? string.Format("+{0}{1}/-{2}",
                                                ExtraData.GetParam<float>(systemModel, SystemModelDataParams.SplitMaxOutdoorIndoorDiffAbove),
                                                VrfMeasureManager.GetMeasureString(VrfMeasures.Meter),
                                                ExtraData.GetParam<float>(systemModel, SystemModelDataParams.SplitMaxOutdoorIndoorDiffBelow))
                                            : string.Format("+{0}{1}/-{2}",
                                                ExtraData.GetParam<float>(systemModel, SystemModelDataParams.MaxIndoorAboveOutdoor),
                                                VrfMeasureManager.GetMeasureString(VrfMeasures.Meter),
                                                ExtraData.GetParam<float>(systemModel, SystemModelDataParams.MaxIndoorBelowOutdoor)));

            parameters.SetMaxOverallTotalPipingLength(ExtraData.GetParam<float>(systemModel, SystemModelDataParams.MaxPipeLength).ToString());
            // Connectable indoor count uses a split-specific lookup by outdoor model, otherwise a
            // lookup by division and horsepower; this test uses the legacy system's IsSplit, not
            // the system model's.
            parameters.SetMaxNumberOfConnectibleIndoorUnits(system.IsSplit()
                                                                ? data.GetMaxIDUForSplitOutdoorModel(source).ToString()
                                                                : data.GetMaxIDUForDivisionAndHP(source.OutdoorDataObject.division,
                                                                                                        source.OutdoorDataObject.HP).ToString());
            parameters.SetRunningCurrent(report.PowerWiring.RunningCurrent.Value);
            parameters.SetHorsepower(source.OutdoorDataObject.HP.ToString());
            // Each report row describes one unit.
            report.SetQty("1");

            report.Parameters = parameters;

            // Must stay last, since it overwrites fields filled above.
            if (OutdoorCombination != null)
                SetOutdoorCombinationInfo(report, sourceObject);

            return report;
        }

        /// <summary>
        /// Normalises the configured voltage before calling the lookup delegate with the unit's
        /// model name. Three-phase units keep 380 or 400 and map anything else to 415; other units
        /// keep 220 or 230 and map anything else to 240. For example, a three-phase setting of 360
        /// looks up data at 415.
        /// </summary>
        private float GetPowerData(OutdoorModel outdoor, PowerDataHandler dataHandler)
        {
            string model = outdoor.ModelName;

            int voltage;

            // Phase choice comes from the project, not from the PowerInput220 check used in
            // DoConvert.
            if (Project.Has3Phase(outdoor))
            {
                if (TIndicationSettings.threePhase == 380 ||
                    TIndicationSettings.threePhase == 400)
                    voltage = TIndicationSettings.threePhase;
                else voltage = 415;
            }
            else
            {
                if (TIndicationSettings.singlePhase == 220 ||
                    TIndicationSettings.singlePhase == 230)
                    voltage = TIndicationSettings.singlePhase;
                else voltage = 240;
            }

            return dataHandler(model, voltage);
        }

        /// <summary>
        /// Replaces single-unit values with combination figures: model, available power,
        /// dimensions, pictures, input power, running current and a fuse list built from every
        /// outdoor in the system.
        /// </summary>
        private void SetOutdoorCombinationInfo(ReportOutdoor outdoor, OutdoorModel sourceObject)
        {
            string model = OutdoorCombination.CombinationModel;
            var fuseStringBuilder = new StringBuilder();

            // Each fuse string loses its trailing 'A' characters and spaces and is followed by ",
            // ".
            foreach (var m in sourceObject.SystemModel.Outdoors)
            {
                fuseStringBuilder.Append($"{m.LegacyModel.OutdoorDataObject.fuse.TrimEnd('A', ' ')}, ");
            }

            // Trailing separator removed and one " A" appended, so "25A" and "32 A" give "25, 32
            // A"; with no outdoors the result is " A".
            string fuse = $"{fuseStringBuilder.ToString().TrimEnd(',', ' ')} A";

            // Combination figures are looked up by the configured three-phase voltage only. Unlike
            // GetPowerData, no fallback is applied here, so a value other than 380, 400 or
            // 415 leaves both lookups null.
            int inputVoltage = TIndicationSettings.threePhase;
            float? inputPower = GetCombinationInputPower(inputVoltage);
            float? runningCurrent = GetCombinationRunningCurrent(inputVoltage);

            outdoor.SetModel(model);
            // A null float? formats as an empty string here.
            outdoor.CapacityRatio.SetPowerAvailable(inputPower.ToString());

            outdoor.Dimensions = new VrfDimensions();
            // Combination dimensions are written as stored, without the scaling applied to single
            // units.
            outdoor.Dimensions.SetHeight(OutdoorCombination.Height.ToString());
            outdoor.Dimensions.SetLength(OutdoorCombination.Width.ToString());
            outdoor.Dimensions.SetDepth(OutdoorCombination.Depth.ToString());

            // Both the report picture and the wiring picture use the thumbnail generated for the
            // combination model.
            outdoor.Picture = TImages.GetOudoorImageThumbnail(0, TSApplication.Instance.TALVATOData, false, OutdoorCombination.CombinationModel);

            outdoor.PowerWiring.SetModel(model);
            // A missing value is written as the text of float.NaN; present values use up to two
            // decimals, so 12.50 gives "12.5".
            outdoor.PowerWiring.SetInputPower(inputPower.HasValue ? $"{inputPower.Value:0.##} {VrfMeasureManager.GetMeasureString(VrfMeasures.Ampere)}" : float.NaN.ToString());
            outdoor.PowerWiring.SetRunningCurrent((runningCurrent?.ToString("0.##")) ?? float.NaN.ToString());
            outdoor.PowerWiring.SetFuse(fuse);
            outdoor.PowerWiring.Picture = TImages.GetOudoorImageThumbnail(0, TSApplication.Instance.TALVATOData, false, OutdoorCombination.CombinationModel);
        }

        /// <summary>
        /// Exact match on 380, 400 or 415 selects the matching running current field; any other
        /// voltage returns null.
        /// </summary>
        private float? GetCombinationRunningCurrent(int voltage)
        {
            float? current = null;

            if (voltage == 380)
                current = OutdoorCombination.RunningAmps380;
            if (voltage == 400)
                current = OutdoorCombination.RunningAmps400;
            if (voltage == 415)
                current = OutdoorCombination.RunningAmps415;

            return current;
        }

        /// <summary>
        /// Same matching as GetCombinationRunningCurrent, choosing among the combination's power
        /// input fields; unmatched voltages return null.
        /// </summary>
        private float? GetCombinationInputPower(int voltage)
        {
            float? power = null;

            if (voltage == 380)
                power = OutdoorCombination.PowerInput380;
            if (voltage == 400)
                power = OutdoorCombination.PowerInput400;
            if (voltage == 415)
                power = OutdoorCombination.PowerInput415;

            return power;
        }
    }
}
