/*
 * Converts indoor units between their saved IndoorData form and the principle and mounting view
 * models, in both directions. The two GetIndoorData overloads copy the view model's fields, its
 * model's AHU and coil parameters, design conditions, wire group and panel into a new IndoorData.
 * Loading goes through GetIndoorModel, which looks up catalogue data by the saved model and class
 * and restores the fields, design conditions and panel. It then fills zero controller and sensor
 * model IDs with defaults and remaps some saved controller models and the old-wireless flag. The
 * view model builders add only placement and naming.
 */
using Vrf.Core;
using LanriDor;
using Vrf.Persistence.Data;
using Vrf.Presentation.ViewModels.Mounting;
using PrincipleIndoorViewModel = Vrf.Presentation.ViewModels.Principle.IndoorViewModel;

namespace Vrf.Persistence.DataConverters
{
    /// <summary>
    /// Converts between an indoor data and model class.
    /// </summary>
    public static class IndoorDataConverter
    {
        /// <summary>
        /// Builds the saved form of a principle-diagram unit. Model and Class come from Data and
        /// are the keys GetIndoorModel later uses to look up the catalogue object, so both must be
        /// saved for the unit to reload. Location is cast to Point3D, and no Rotation is written,
        /// unlike the mounting overload. Both old-wireless fields take the same source value here;
        /// only the loading code reads them differently.
        /// </summary>
        public static IndoorData GetIndoorData(PrincipleIndoorViewModel indoor)
        {
            var indoorData =
                new IndoorData()
                    {
                        ControlId = indoor.ZoneControllerId,
                        ExtensionFlags = indoor.ExtensionFlags,
                        FanSpeed = indoor.FanSpeed,
                        Elevation = indoor.Elevation,
                        InterfaceAdaptorForFsm = indoor.InterfaceAdaptorForFsm,
                        Location = (Point3D)indoor.Location,
                        MainController = indoor.MainController,
                        MainControllerModel = indoor.MainControllerModel,
                        Model = indoor.Data.model,
                        OffCoilTemperature = indoor.OffCoilTemperature,
                        OffCoilTemperatureControl = indoor.OffCoilTemperatureControl,
                        RemoteSensor = indoor.RemoteSensor,
                        RemoteSensorModel = indoor.RemoteSensorModel,
                        ScheduleTimer = indoor.ScheduleTimer,
                        SpecialisedWirelessMain = indoor.SpecialisedWirelessMain,
                        SpecialisedWirelessSub = indoor.SpecialisedWirelessSub,
                        SubController = indoor.SubController,
                        SubControllerModel = indoor.SubControllerModel,
                        T10 = indoor.T10,
                        UnitNumber = indoor.UnitNumber,
                        ZoneId = indoor.ZoneId,
                        HasExpansionValve = indoor.HasExpansionValve,
                        RunningCurrent = indoor.Model.AhuRunningCurrent,
                        InputPower = indoor.Model.AhuInputPower,
                        FusedIsolator = indoor.Model.AhuFusedIsolator,
                        InsideDiameter = indoor.Model.InsideDiameter,
                        DistanceBetweenTubeSheets = indoor.Model.DistanceBetweenTubeSheets,
                        NumberOfPaths = indoor.Model.NumberOfPaths,
                        NumberOfSteps = indoor.Model.NumberOfSteps,
                        NumberOfRows = indoor.Model.NumberOfRows,
                        CoolingWaterTemperature = indoor.Model.CoolingWaterOutletTemperature,
                        HeatingWaterTemperature = indoor.Model.HeatingWaterOutletTemperature,
                        UseFreshAir = indoor.Model.UseFreshAir,
                        UseDefaultPowerParameters = indoor.Model.UseDefaultPowerParameters,
                        AirVolumeOfAhu = indoor.Model.AirVolumeOfAhu,
                        AhuLength = indoor.Model.AhuLength,
                        AhuWidth = indoor.Model.AhuWidth,
                        AhuHeight = indoor.Model.AhuHeight,
                        Class = indoor.Data.Class,
                        AirOutletTemperature = indoor.AirOutletTemperature,
                        AirCurtainInstallationCondition = indoor.AirCurtainInstallationCondition,
                        RequiredSensible = indoor.Model.RequiredSensible,
                        EnableRapValve = indoor.EnableRapValve,
                        UnitName = indoor.UnitName,
                        UseOldWirelessControllers = indoor.Model.LegacyModel.UseOldWirelessControllers, //commit 66418. После в конвертере уже другая переменная будет отвечать за определенную логику
                        UseOldWirelessControllersFromV21 = indoor.Model.LegacyModel.UseOldWirelessControllers
                    };
            // The four design-condition fields are written only when DesignConditions exists;
            // otherwise they stay unset (they are nullable), and GetIndoorModel restores design
            // conditions only when all four have values.
            if (!ReferenceEquals(indoor.Model.DesignConditions, null))
            {
                indoorData.CoolingDb = indoor.Model.DesignConditions.cooling.indoorDryBulb;
                indoorData.CoolingRh = indoor.Model.DesignConditions.cooling.indoorRH;
                indoorData.HeatingDb = indoor.Model.DesignConditions.heating.indoorDryBulb;
                indoorData.CoolingWb = indoor.Model.DesignConditions.cooling.indoorWetBulb;
            }
            // GroupId -1 marks a unit with no wire group; IsMaster is recorded only for grouped
            // units, by asking the group whether this unit is its master.
            if (indoor.WireGroup != null)
            {
                indoorData.GroupId = indoor.WireGroup.Id;
                indoorData.IsMaster = indoor.WireGroup.IsMaster(indoor);
            }
            else
            {
                indoorData.GroupId = -1;
            }
            // PanelId 0 stands for no panel: a null Panel yields 0 here, and GetIndoorModel turns
            // 0 back into a null panel instead of looking it up.
            indoorData.PanelId = indoor.Panel?.Id ?? 0;
            return indoorData;
        }

        /// <summary>
        /// Same mapping as the principle overload, except that Location is assigned without a cast
        /// and Rotation is saved; the design-condition, wire-group and panel steps below follow the
        /// same rules.
        /// </summary>
        public static IndoorData GetIndoorData(Vrf.Presentation.ViewModels.Mounting.IndoorViewModel indoor)
        {
            var indoorData =
                new IndoorData()
                    {
                        ControlId = indoor.ZoneControllerId,
                        ExtensionFlags = indoor.ExtensionFlags,
                        FanSpeed = indoor.FanSpeed,
                        Elevation = indoor.Elevation,
                        InterfaceAdaptorForFsm = indoor.InterfaceAdaptorForFsm,
                        Location = indoor.Location,
                        MainController = indoor.MainController,
                        MainControllerModel = indoor.MainControllerModel,
                        Model = indoor.Data.model,
                        OffCoilTemperature = indoor.OffCoilTemperature,
                        OffCoilTemperatureControl = indoor.OffCoilTemperatureControl,
                        RemoteSensor = indoor.RemoteSensor,
                        RemoteSensorModel = indoor.RemoteSensorModel,
                        Rotation = indoor.Rotation,
                        ScheduleTimer = indoor.ScheduleTimer,
                        SpecialisedWirelessMain = indoor.SpecialisedWirelessMain,
                        SpecialisedWirelessSub = indoor.SpecialisedWirelessSub,
                        SubController = indoor.SubController,
                        SubControllerModel = indoor.SubControllerModel,
                        T10 = indoor.T10,
                        UnitNumber = indoor.UnitNumber,
                        ZoneId = indoor.ZoneId,
                        HasExpansionValve = indoor.HasExpansionValve,
                        RunningCurrent = indoor.Model.AhuRunningCurrent,
                        InputPower = indoor.Model.AhuInputPower,
                        FusedIsolator = indoor.Model.AhuFusedIsolator,
                        InsideDiameter = indoor.Model.InsideDiameter,
                        DistanceBetweenTubeSheets = indoor.Model.DistanceBetweenTubeSheets,
                        NumberOfPaths = indoor.Model.NumberOfPaths,
                        NumberOfSteps = indoor.Model.NumberOfSteps,
                        NumberOfRows = indoor.Model.NumberOfRows,
                        CoolingWaterTemperature = indoor.Model.CoolingWaterOutletTemperature,
                        HeatingWaterTemperature = indoor.Model.HeatingWaterOutletTemperature,
                        UseFreshAir = indoor.Model.UseFreshAir,
                        UseDefaultPowerParameters = indoor.Model.UseDefaultPowerParameters,
                        AirVolumeOfAhu = indoor.Model.AirVolumeOfAhu,
                        AhuLength = indoor.Model.AhuLength,
                        AhuWidth = indoor.Model.AhuWidth,
                        AhuHeight = indoor.Model.AhuHeight,
                        Class = indoor.Data.Class,
                        AirOutletTemperature = indoor.AirOutletTemperature,
                        AirCurtainInstallationCondition = indoor.AirCurtainInstallationCondition,
                        RequiredSensible = indoor.Model.RequiredSensible,
                        EnableRapValve = indoor.EnableRapValve,
                        UnitName = indoor.UnitName,
                        UseOldWirelessControllers = indoor.Model.LegacyModel.UseOldWirelessControllers, //commit 66418. После в конвертере уже другая переменная будет отвечать за определенную логику
                        UseOldWirelessControllersFromV21 = indoor.Model.LegacyModel.UseOldWirelessControllers
                    };
            if (!ReferenceEquals(indoor.Model.DesignConditions, null))
            {
                indoorData.CoolingDb = indoor.Model.DesignConditions.cooling.indoorDryBulb;
                indoorData.CoolingRh = indoor.Model.DesignConditions.cooling.indoorRH;
                indoorData.HeatingDb = indoor.Model.DesignConditions.heating.indoorDryBulb;
                indoorData.CoolingWb = indoor.Model.DesignConditions.cooling.indoorWetBulb;
            }

            if (indoor.WireGroup != null)
            {
                indoorData.GroupId = indoor.WireGroup.Id;
                indoorData.IsMaster = indoor.WireGroup.IsMaster(indoor);
            }
            else
            {
                indoorData.GroupId = -1;
            }
            indoorData.PanelId = indoor.Panel?.Id ?? 0;
            return indoorData;
        }

        /// <summary>
        /// Rebuilds a principle-diagram unit: the model from GetIndoorModel carries every restored
        /// property and the controller defaults, and only placement and naming are set on the view
        /// model itself; the stored location is cast back to System.Drawing.Point and Elevation
        /// goes to ElevationAboveFloor.
        /// </summary>
        public static PrincipleIndoorViewModel GetPrincipleIndoorViewModel(IndoorData indoorData)
        {
            PrincipleIndoorViewModel principleIndoorViewModel = new PrincipleIndoorViewModel(GetIndoorModel(indoorData));
            principleIndoorViewModel.Location = (System.Drawing.Point)indoorData.Location;
            principleIndoorViewModel.ElevationAboveFloor = indoorData.Elevation;
            principleIndoorViewModel.UnitName = indoorData.UnitName;
            return principleIndoorViewModel;
        }

        /// <summary>
        /// Mounting counterpart of GetPrincipleIndoorViewModel: the location is cast to Point2D,
        /// and Rotation is also restored, which only the mounting GetIndoorData overload saves.
        /// </summary>
        public static IndoorViewModel GetMountingIndoorViewModel(IndoorData indoorData)
        {
            IndoorViewModel indoorViewModel = new IndoorViewModel(GetIndoorModel(indoorData));
            indoorViewModel.Location = (Point2D)indoorData.Location;
            indoorViewModel.Rotation = indoorData.Rotation;
            indoorViewModel.ElevationAboveFloor = indoorData.Elevation;
            indoorViewModel.UnitName = indoorData.UnitName;
            return indoorViewModel;
        }

        /// <summary>
        /// Creates the model that both view model builders wrap. The steps run in a fixed order:
        /// catalogue lookup and field copy, then design conditions, then panel, and last the
        /// controller default and wireless conversion, which reads the controller types,
        /// specialised-wireless flags and catalogue division set by the earlier steps.
        /// </summary>
        private static IndoorModel GetIndoorModel(IndoorData indoorData)
        {
            // The catalogue object comes from the shared TSApplication instance, keyed by the
            // saved model and class. Data = {...} and LegacyModel = {...} are nested initializers
            // without new, so they set members on objects the IndoorModel constructor already
            // created rather than replacing them.
            var model =
                new IndoorModel(new LanriDor.TIndoor()
                                    {
                                        IndoorDataObject =
                                            LanriDor.TSApplication.Instance.TALVATOData.getIndoorDataObjectByModel(
                                                indoorData.Model, indoorData.Class)
                                    })
                                    {
                                        // ZoneControllerId is filled from the saved ControlId.
                                        ZoneControllerId = indoorData.ControlId,
                                        ExtensionFlags = indoorData.ExtensionFlags,
                                        FanSpeed = indoorData.FanSpeed,
                                        InterfaceAdaptorForFsm = indoorData.InterfaceAdaptorForFsm,
                                        MainController = indoorData.MainController,
                                        MainControllerModel = indoorData.MainControllerModel,
                                        Data = { model = indoorData.Model },
                                        OffCoilTemperature = indoorData.OffCoilTemperature,
                                        OffCoilTemperatureControl = indoorData.OffCoilTemperatureControl,
                                        RemoteSensor = indoorData.RemoteSensor,
                                        LegacyModel = { RemoteSensorModel = indoorData.RemoteSensorModel },
                                        ScheduleTimer = indoorData.ScheduleTimer,
                                        SpecialisedWirelessMain = indoorData.SpecialisedWirelessMain,
                                        SpecialisedWirelessSub = indoorData.SpecialisedWirelessSub,
                                        SubController = indoorData.SubController,
                                        SubControllerModel = indoorData.SubControllerModel,
                                        T10 = indoorData.T10,
                                        UnitNumber = indoorData.UnitNumber,
                                        ZoneId = indoorData.ZoneId,
                                        HasExpansionValve = indoorData.HasExpansionValve,
                                        AhuRunningCurrent = indoorData.RunningCurrent,
                                        AhuInputPower = indoorData.InputPower,
                                        AhuFusedIsolator = indoorData.FusedIsolator,
                                        InsideDiameter = indoorData.InsideDiameter,
                                        DistanceBetweenTubeSheets = indoorData.DistanceBetweenTubeSheets,
                                        NumberOfPaths = indoorData.NumberOfPaths,
                                        NumberOfSteps = indoorData.NumberOfSteps,
                                        NumberOfRows = indoorData.NumberOfRows,
                                        CoolingWaterOutletTemperature = indoorData.CoolingWaterTemperature,
                                        HeatingWaterOutletTemperature = indoorData.HeatingWaterTemperature,
                                        UseFreshAir = indoorData.UseFreshAir,
                                        UseDefaultPowerParameters = indoorData.UseDefaultPowerParameters,
                                        AirVolumeOfAhu = indoorData.AirVolumeOfAhu,
                                        AhuLength = indoorData.AhuLength,
                                        AhuWidth = indoorData.AhuWidth,
                                        AhuHeight = indoorData.AhuHeight,
                                        AirOutletTemperature = indoorData.AirOutletTemperature,
                                        AirCurtainInstallationCondition = indoorData.AirCurtainInstallationCondition,
                                        RequiredSensible = indoorData.RequiredSensible,
                                        EnableRapValve = indoorData.EnableRapValve
                                    };
            // Design conditions are restored only as a set: if any of the four saved values is
            // missing, none is applied and the model keeps what its constructor gave. The argument
            // order is cooling dry bulb, cooling RH, cooling wet bulb, heating dry bulb.
            if (indoorData.CoolingDb.HasValue && indoorData.CoolingRh.HasValue && indoorData.CoolingWb.HasValue && indoorData.HeatingDb.HasValue)
            {
                model.LegacyModel.SetDesignConditions(indoorData.CoolingDb.Value, indoorData.CoolingRh.Value,
                                                      indoorData.CoolingWb.Value, indoorData.HeatingDb.Value);
            }
            // Panel ID 0 means no panel, matching the save side; any other ID is resolved through
            // TSIndoorPanel.GetIndoorPanelById.
            model.LegacyModel.Panel = indoorData.PanelId != 0 ? TSIndoorPanel.GetIndoorPanelById(indoorData.PanelId) : null;

            // Runs last because it reads MainController, SubController, the specialised-wireless
            // flags and the saved controller model IDs already copied above.
            SetDefaultModelIDsAndConvertOldWireless(indoorData, model);
            return model;
        }

        /// <summary>
        /// The meaning of the "UseOldWirelessControllers": if the property is true, then obsolete wireless controllers will be used instead of new ones in the unit.
        /// But at the moment "UseOldWirelessControllers" has another meaning. Please read code below.
        /// </summary>
        private static void SetDefaultModelIDsAndConvertOldWireless(IndoorData indoorData, IndoorModel indoorModel)
        {
            // The saved flag counts only for models in the old-controller division, and only when
            // the main or sub controller is plain wireless. Each step in this method can only set
            // LegacyModel.UseOldWirelessControllers to true; none clears it. This step and the V21
            // step below exclude each other, because IsUnitWithOldWirelessControllersFromV21
            // requires the opposite division test.
            if (indoorData.UseOldWirelessControllers && indoorModel.LegacyModel.IsModelDivisionWithOldController)
            {
                if (indoorModel.MainController == TControllerTypes.wireless || indoorModel.SubController == TControllerTypes.wireless)
                {
                    indoorModel.LegacyModel.UseOldWirelessControllers = true;
                }
            }

            // isFormer comes from the catalogue data, and isModelDivisionTF tests the catalogue
            // division ID against 58 and 63.
            var isFormer = indoorModel.Data.IsFormer;
            var isUnitWithOldWirelessControllersFromV21 = IsUnitWithOldWirelessControllersFromV21(indoorData, indoorModel);
            var isModelDivisionTF = indoorModel.Data.division.id == 58 || indoorModel.Data.division.id == 63;
            var useOldWirelessControllersFromV21 = indoorData.UseOldWirelessControllersFromV21;

            // The remapping steps below compare model IDs with specific RCModelIndex values, so a
            // zero (unset) ID would match none of them until it is replaced with a default here.
            SetDefaultRCAndRSModelIdAfterV20(indoorModel); // MainControllerModel and SubControllerModel must be evaluated before OSE wireless conversion

            // Former units get RCED_C31 replaced by Old_RCEH_C31 on both main and sub. Take a
            // former unit saved with main RCED_C31 and UseOldWirelessControllersFromV21 true.
            // Because this step runs before the last one, its main model ends as Old_RCEH_C31,
            // which the last step does not list, so the flag is set only if another listed model
            // remains.
            if (isFormer)
            {
                if (indoorModel.MainControllerModel == (int)RCModelIndex.RCED_C31)
                {
                    indoorModel.MainControllerModel = (int)RCModelIndex.Old_RCEH_C31;
                }
                
                if (indoorModel.SubControllerModel == (int)RCModelIndex.RCED_C31)
                {
                    indoorModel.SubControllerModel = (int)RCModelIndex.Old_RCEH_C31;
                }
            }

            // For V21 units outside the old-controller division, a non-specialised RCEE2 or RCED
            // controller becomes RCED and turns the old-wireless flag on. Example: main RCEE2 with
            // SpecialisedWirelessMain false ends as RCED with the flag true; with
            // SpecialisedWirelessMain true it stays RCEE2 and this step changes nothing.
            if (isUnitWithOldWirelessControllersFromV21)
            {
                if (indoorModel.MainControllerModel == (int)RCModelIndex.RCEE2 || indoorModel.MainControllerModel == (int)RCModelIndex.RCED)
                {
                    if (!indoorModel.SpecialisedWirelessMain)
                    {
                        indoorModel.MainControllerModel = (int)RCModelIndex.RCED;
                        indoorModel.LegacyModel.UseOldWirelessControllers = true;
                    }
                }

                if (indoorModel.SubControllerModel == (int)RCModelIndex.RCEE2 || indoorModel.SubControllerModel == (int)RCModelIndex.RCED)
                {
                    if (!indoorModel.SpecialisedWirelessSub)
                    {
                        indoorModel.SubControllerModel = (int)RCModelIndex.RCED;
                        indoorModel.LegacyModel.UseOldWirelessControllers = true;
                    }
                }
            }

            // In division 58 or 63, a specialised RCEH_TFSH controller is remapped to
            // Old_RCEH_TFHE1; a non-specialised RCEH_TFSH is left as is and can still set the flag
            // in the next step.
            if (isModelDivisionTF)
            {
                if (indoorModel.MainControllerModel == (int)RCModelIndex.RCEH_TFSH && indoorModel.SpecialisedWirelessMain)
                {
                    indoorModel.MainControllerModel = (int)RCModelIndex.Old_RCEH_TFHE1;
                }

                if (indoorModel.SubControllerModel == (int)RCModelIndex.RCEH_TFSH && indoorModel.SpecialisedWirelessSub)
                {
                    indoorModel.SubControllerModel = (int)RCModelIndex.Old_RCEH_TFHE1;
                }
            }

            // Any main or sub model still equal to RCEH_PAR, RCEH_TFSH or RCED_C31 after the
            // remaps above sets the flag; one match on either controller is enough.
            if (useOldWirelessControllersFromV21)
            {
                if (indoorModel.MainControllerModel == (int)RCModelIndex.RCEH_PAR ||
                    indoorModel.MainControllerModel == (int)RCModelIndex.RCEH_TFSH ||
                    indoorModel.MainControllerModel == (int)RCModelIndex.RCED_C31 ||
                    indoorModel.SubControllerModel == (int)RCModelIndex.RCEH_PAR || 
                    indoorModel.SubControllerModel == (int)RCModelIndex.RCEH_TFSH ||
                    indoorModel.SubControllerModel == (int)RCModelIndex.RCED_C31)
                {
                    indoorModel.LegacyModel.UseOldWirelessControllers = true;
                }
            }
        }

        /// <summary>
        /// True only when the saved V21 flag is set and the model is not in the old-controller
        /// division, which keeps the V21 branch apart from the first block of
        /// SetDefaultModelIDsAndConvertOldWireless.
        /// </summary>
        private static bool IsUnitWithOldWirelessControllersFromV21(IndoorData indoorData, IndoorModel indoorModel)
        {
            return indoorData.UseOldWirelessControllersFromV21 && !indoorModel.LegacyModel.IsModelDivisionWithOldController;
        }

        /// <summary>
        /// Zero means an unset model ID. Only such IDs are filled, and only for controllers whose
        /// type is not none, so nonzero IDs loaded from the data are kept. Main and sub follow the
        /// same path, differing only in the flags they use and the true or false passed to RCUtils.
        /// </summary>
        private static void SetDefaultRCAndRSModelIdAfterV20(IndoorModel indoorModel)
        {
            if (indoorModel.MainControllerModel == 0 && indoorModel.MainController != TControllerTypes.none)
            {
                int modelId;
                if (indoorModel.MainController == TControllerTypes.wireless 
                    || indoorModel.MainController == TControllerTypes.wirelessFSMHeatingCooling 
                    || indoorModel.MainController == TControllerTypes.wirelessFSMCoolingOnly)
                {
                    // Wireless types pick a default by the specialised-wireless flag. If that
                    // gives NotApplicable, the flag is flipped on the model and the lookup
                    // retried; the flip stays even if the retry also returns NotApplicable, which
                    // is then stored as the model ID.
                    modelId = RCUtils.GetRCDefaultModelIdBySpecialisedWireless(indoorModel.SpecialisedWirelessMain,
                        indoorModel.MainController, indoorModel, true);
                    if (modelId == (int)RCModelIndex.NotApplicable)
                    {
                        indoorModel.SpecialisedWirelessMain = !indoorModel.SpecialisedWirelessMain;
                        modelId = RCUtils.GetRCDefaultModelIdBySpecialisedWireless(indoorModel.SpecialisedWirelessMain,
                            indoorModel.MainController, indoorModel, true);
                    }
                }
                else
                {
                    modelId = RCUtils.GetDefaultModelIdByType(indoorModel.MainController, indoorModel, true);
                }
                indoorModel.MainControllerModel = modelId;
            }

            // Same default logic for the sub controller, using SpecialisedWirelessSub and false as
            // the last argument.
            if (indoorModel.SubControllerModel == 0 && indoorModel.SubController != TControllerTypes.none)
            {
                int modelId;
                if (indoorModel.SubController == TControllerTypes.wireless
                    || indoorModel.SubController == TControllerTypes.wirelessFSMHeatingCooling
                    || indoorModel.SubController == TControllerTypes.wirelessFSMCoolingOnly)
                {
                    modelId = RCUtils.GetRCDefaultModelIdBySpecialisedWireless(indoorModel.SpecialisedWirelessSub,
                        indoorModel.SubController, indoorModel, false);
                    if (modelId == (int)RCModelIndex.NotApplicable)
                    {
                        indoorModel.SpecialisedWirelessSub = !indoorModel.SpecialisedWirelessSub;
                        modelId = RCUtils.GetRCDefaultModelIdBySpecialisedWireless(indoorModel.SpecialisedWirelessSub,
                            indoorModel.SubController, indoorModel, false);
                    }
                }
                else
                {
                    modelId = RCUtils.GetDefaultModelIdByType(indoorModel.SubController, indoorModel, false);
                }
                indoorModel.SubControllerModel = modelId;
            }

            // A remote sensor with model 0 gets RemoteSensor_T10; when RemoteSensor is false, the
            // zero ID is left alone.
            if (indoorModel.LegacyModel.RemoteSensorModel == 0 && indoorModel.RemoteSensor)
            {
                indoorModel.LegacyModel.RemoteSensorModel = (int)RCRSModelIndex.RemoteSensor_T10;
            }
        }
    }
}
