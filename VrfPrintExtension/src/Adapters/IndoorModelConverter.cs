/*
 * Builds the report row for one indoor unit from its model and the legacy unit object behind it.
 * DoConvert fills the row section by section: accessories, control lines, cooling and heating
 * capacities, power wiring, then unit description and technical data. The technical data reads
 * values already stored by the earlier sections, so that order must hold. Design temperatures come
 * from GetIndoorTemperatures, which falls back from the unit to its room to the system passed to
 * the constructor.
 */
using System.Text;
using Vrf.Core;
using Vrf.Report.Dto;
using Vrf.Report.Internals;
using VrfPrintExtension.Adapters.DataSystem;
using VrfPrintExtension.Internals;
using LanriDor;
using LanriDor.Classes;

namespace VrfPrintExtension.Adapters
{
    public class IndoorModelConverter : BaseConverter<ReportIndoor, IndoorModel>
    {
        /// <summary>
        /// System whose design conditions are used only when the indoor model has neither its own
        /// conditions nor room info.
        /// </summary>
        private SystemModel _system;

        public IndoorModelConverter(ProjectWraper project, SystemModel system)
            :base(project)
        {
            _system = system;
        }

        public override ReportIndoor DoConvert(IndoorModel indoorModel)
        {
            TIndoor      ind  = indoorModel.LegacyModel;
            TSData       data = TSApplication.Instance.TALVATOData;
            TSystem      osys = indoorModel.SystemModel.LegacyModel;

            #region Reserva/AHU
            var          rind = new ReportIndoor
            {
                IsAhu                       = indoorModel.IsAhuUnit,
                HasMultipleAhuKits          = indoorModel.HasMultipleAhuKits
            };
            #endregion

            #region Accesorios
            var accessory               = new VrfAccessories();
            string panel                = ind.Panel?.ModelName ?? string.Empty;
            accessory.SetPanel(panel);
            accessory.SetTemperatureControl(indoorModel.LegacyModel.offCoilTemperatureControl
                                                ? indoorModel.LegacyModel.offCoilTemperature.ToString()
                                                : string.Empty);
            var expansionValve          = ind.HasExpansionValve ?  ind.ExpansionValve.ToString() : string.Empty;
            accessory.SetExpansionValue(expansionValve);
            rind.Accessories            = accessory;
            #endregion

            #region Sistema de control
            // Only the first controller of each list goes into the report; an empty list adds no
            // line.
            var maincontr = SystemObjectHelper.GetControllerById(osys, _sa, ind, indoorModel.MainController, true, true);
            var subcontr  = SystemObjectHelper.GetControllerById(osys, _sa, ind, indoorModel.SubController, true, false);
            // Each present item goes on its own line in this order: main controller, sub
            // controller, T10, remote sensor, FSM interface adaptor; with none of them the text is
            // empty.
            var control = new StringBuilder();
            if (maincontr.Count > 0)
            {
                control.AppendLine(maincontr[0].model);
            }
            if (subcontr.Count > 0)
            {
                control.AppendLine(subcontr[0].model);
            }
            if (indoorModel.T10)
            {
                control.AppendLine(CompanyRelatedConstants.CZ_T10);
            }
            if (indoorModel.RemoteSensor)
            {
                control.AppendLine(RCUtils.GetRemoteSensorModelNameById(ind.RemoteSensorModel));
            }
            if (indoorModel.InterfaceAdaptorForFsm)
            {
                control.AppendLine(CompanyRelatedConstants.InterfaceAdaptorForFSMAsRemoteControl);
            }
            var ctrl                    = new VrfControlSystem();
            ctrl.SetControlsAll(control.ToString());
            rind.ControlSystem          = ctrl;
            #endregion

            #region Refrigeración
            var cooling                 = new VrfCapacityGroup();
            // Nominal capacity depends on the unit's fan speed and its system, and prints with one
            // decimal in the current culture, e.g. 5.63 becomes "5.6".
            float value                 = data.GetCoolingWithFanSpeed(ind, ind.FanSpeed, osys);
            cooling.SetNominal(value.ToString("0.0"));

            var designConditions = GetIndoorTemperatures(indoorModel);
            float coolingDryBulb = designConditions.cooling.indoorDryBulb;
            cooling.SetConditionDegree($"{coolingDryBulb:0.0}");
            float coolingRelativeHumidity = designConditions.cooling.indoorRH;
            cooling.SetConditionPercent($"{coolingRelativeHumidity:0.0}");

            // A corrected sensible value of zero or less prints as the NaN text instead of a
            // number; otherwise value takes it, and the heating section overwrites value before it
            // is read again.
            string sensible = ind.correctedSensible <= 0
                ? double.NaN.ToString()
                : (value = ind.correctedSensible).ToString("0.0");
            cooling.SetCorrectedSensible(sensible);
            cooling.SetCorrectedTotal(ind.correctedCooling.ToString("0.0"));
            cooling.SetDistributedCoolingCapacity(ind.distributedCooling.ToString("0.0"));
            rind.Cooling         = cooling;
            #endregion

            #region Calefacción
            var heating    = new VrfCapacityGroup();
            value          = data.GetHeatingWithFanSpeed(ind, ind.FanSpeed, osys);
            heating.SetNominal(value.ToString("0.0"));
            heating.SetCorrectedTotal(ind.correctedHeating.ToString("0.0"));
            float heatingDryBulb = designConditions.heating.indoorDryBulb;
            heating.SetConditionDegree($"{heatingDryBulb:0.0}");
            heating.SetDistributedHeatingCapacity(ind.distributedHeating.ToString("0.0"));
            rind.Heating         = heating;
            #endregion

            #region Parámetros Eléctricos
            // Must run before the technical data below, which copies voltage, input power and
            // running current from this wiring.
            rind.PowerWiring     = Project.GetVrfPowerWiring(indoorModel);
            #endregion

            #region Unidad
            // Spaces in the model name become line breaks, so a name such as "A B" prints on two
            // lines.
            rind.SetModel(ind.IndoorDataObject.model.Replace(" ", System.Environment.NewLine));
            rind.SetType(ind.IndoorDataObject.division.divisionName);
            rind.SetCode(ind.IndoorDataObject.division.id.ToString());
            // Picture lookup falls through three sources: a PNG named after the model in the
            // UnitImages folder, the model data's own indoor image, then a generated thumbnail.
            rind.Picture         = ImageManager.Instance.GetImage(ind.IndoorDataObject.model) ?? indoorModel.Data.IndoorImage;
            rind.Picture         = rind.Picture ?? TImages.GetIndoorImageThumbnail(TSApplication.Instance.TALVATOData, indoorModel.Data.model, 0f);
            rind.RoomName        = ind.roomInfo != null ? ind.roomInfo.RoomName : string.Empty;
            rind.SetHeight(ind.elevation.ToString("0.0"));
            rind.SetLength(indoorModel.GetEquivalentPipeLengthToFurtherOutdoor().ToString("0.0"));

            var technicalData    = new ReportDescriptionTechnicalData();
            // Reuses the strings already formatted in the cooling and heating sections, so both
            // must be set first.
            technicalData.SetNominalCoolingCapacity(rind.Cooling.Nominal.Value);
            technicalData.SetNominalHeatingCapacity(rind.Heating.Nominal.Value);
            technicalData.SetHorsepower(ind.IndoorDataObject.HP.ToString());
            technicalData.SetVoltage(rind.PowerWiring.Voltage.Value);
            technicalData.SetInputPower(rind.PowerWiring.InputPower.Value);
            // A running current of exactly zero leaves the field blank rather than printing the
            // wiring value.
            technicalData.SetRunningCurrent(ind.RunningCurrent == 0 ? string.Empty : rind.PowerWiring.RunningCurrent.Value);
            // AHU units use the AHU dimensions, others the catalogue dimensions; each is scaled by
            // 1000 and printed as height x width x length (or depth), so 0.5, 1.25 and 0.75 give
            // "500 x 1250 x 750".
            string heightWidthLength = rind.IsAhu
                ? string.Format("{0} x {1} x {2}", indoorModel.AhuHeight * 1000, indoorModel.AhuWidth * 1000, indoorModel.AhuLength * 1000)
                : string.Format("{0} x {1} x {2}", ind.IndoorDataObject.UnitHeight * 1000, ind.IndoorDataObject.UnitWidth * 1000, ind.IndoorDataObject.UnitDepth * 1000);
            technicalData.SetDimensionsOfUnit(heightWidthLength);

            // AHU units report the AHU air volume; others report the legacy unit's getAirflow
            // result.
            if (rind.IsAhu)
            {
                technicalData.SetAirFlowVolume(indoorModel.AirVolumeOfAhu.ToString());
            }
            else
            {
                technicalData.SetAirFlowVolume(ind.getAirflow().ToString());
            }

            // Pipe sizes come from the connecting parent object; a unit without one gets no piping
            // connection text.
            if (ind.parentObject != null)
            {
                var diameter = data.getPipeSizeFromID(ind.parentObject.pipeSizeID, ind.parentObject.Is3Way);
                // With the EU pipe sizes setting on, the pair prints bare as liquid x suction;
                // otherwise a millimetre unit label is appended.
                if (TIndicationSettings.EU_Pipe_Sizes)
                {
                    technicalData.SetPipingConnection(string.Format("{0} x {1}", TPipe.ConvertPipeDiameter(diameter.liquid, false), TPipe.ConvertPipeDiameter(diameter.suction, false)));
                }
                else
                {
                    technicalData.SetPipingConnection(string.Format("{0} x {1} {2}", TPipe.ConvertPipeDiameter(diameter.liquid, false), TPipe.ConvertPipeDiameter(diameter.suction, false), VrfMeasureManager.GetMeasureString(VrfMeasures.Millimeter)));
                }
            }
            rind.DescriptionTechnicalDataIndoor = technicalData;
            #endregion

            // Quantity is always one: each indoor unit becomes its own report row.
            rind.SetQty("1");
            rind.SetUnitName(indoorModel.UnitName);
            return rind;
        }

        /// <summary>
        /// Picks the design conditions in order: the model's own, then a set built from its room
        /// info, then the system's. The room-based set fills only cooling dry bulb, wet bulb and RH
        /// plus heating dry bulb, which covers every field DoConvert reads.
        /// </summary>
        TDesignConditions GetIndoorTemperatures(IndoorModel indoorModel)
        {
            TDesignConditions designConditions;
            // ReferenceEquals tests for null without going through any == operator
            // TDesignConditions may define.
            if (!ReferenceEquals(indoorModel.DesignConditions, null))
            {
                designConditions = indoorModel.DesignConditions;
            }
            else if (indoorModel.RoomInfo != null)
            {
                designConditions = new TDesignConditions
                {
                    cooling = new TDesignConditionsCooling
                    {
                        indoorDryBulb = indoorModel.RoomInfo.coolingDB,
                        indoorWetBulb = indoorModel.RoomInfo.coolingWB,
                        indoorRH = indoorModel.RoomInfo.coolingRH
                    },
                    heating = new TDesignConditionsHeating
                    {
                        indoorDryBulb = indoorModel.RoomInfo.heatingDB
                    }
                };
            }
            else
            {
                designConditions = _system.DesignConditions;
            }
            return designConditions;
        }
    }
}
