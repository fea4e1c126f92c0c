/*
 * Edits an indoor unit on a left double-click through a details dialog, then turns the dialog's
 * edits into recorded actions. ShowIndoorProperties snapshots the view model, lets the dialog work
 * on it, captures the result in a second clone and restores the snapshot with Update.
 * UpdateWithActions then records one action for each property that differs, so the change is
 * applied through the transaction. If the user chose Apply and Add Other, DoApplyAndAddOther adds
 * further indoors, each in its own transaction, until a dialog stops asking for another.
 */
using System;
using Vrf.Persistence.DataConverters;

namespace LanriDor.Design.Tools.Mounting
{
    using System.Linq;
    using System.Windows.Forms;

    using Vrf;
    using Vrf.Actions;
    using Vrf.Actions.Input;
    using Vrf.Core;
    using Vrf.Design;
    using Vrf.Presentation.ViewModels;
    using Vrf.Presentation.ViewModels.Mounting;

    using LanriDor.Classes;
    using MathUtils = Vrf.MathUtils;
    using LanriDor.Design.Visuals.Mounting;

    internal sealed class IndoorTool : RotatableItemTool<Indoor, IndoorViewModel>
    {
        public IndoorTool(VrfDrawing drawing, Indoor target)
            : base(drawing, target)
        {
        }

        public override bool MouseClick(MouseInputData mouseArgs, IViewport viewport)
        {
            bool handled = false;
            // Only a left-button double click opens the dialog. Every other click goes straight to
            // the base tool.
            if (mouseArgs.Button == MouseButtons.Left && mouseArgs.Clicks == 2)
            {
                handled = ShowIndoorProperties(viewport, this.Drawing, this.ViewModel);
            }

            // Short-circuit. When the dialog produced a committed update, the base tool never sees
            // this click. When nothing was updated, including a cancel, the base tool still
            // handles it.
            return handled || base.MouseClick(mouseArgs, viewport);
        }

        public static bool ShowIndoorProperties(IViewport viewport, MountingDrawing drawing, IndoorViewModel viewModel)
        {
            // isUpdated is true only when the OK branch commits. isApplyAndAddOtherClicked is read
            // only on OK, so a cancelled dialog never starts the add-other loop.
            bool isUpdated = false;
            bool isApplyAndAddOtherClicked = false;
            // Snapshot taken before the dialog runs. It is used afterwards to put the view model
            // back to its pre-dialog values.
            var indoorClone = viewModel.Clone();
            // Recorded actions only take effect through one of the Commit calls below. If neither
            // branch commits, the transaction ends uncommitted.
            using (var transaction = drawing.System.ActionManager.CreateTransaction())
            {
                using (var dialog = new TfrmIndoorDetails(drawing.System, viewModel, false))
                {
                    DialogResult dialogResult = dialog.ShowDialog();

                    // Order matters. The edited state must be cloned before Update overwrites the
                    // view model with the snapshot. After that, the view model holds the old
                    // values and changedViewModel holds the new ones, so each recorded action
                    // moves from old to new.
                    var changedViewModel = viewModel.Clone();
                    Update(viewModel, indoorClone);
                    if (dialogResult == DialogResult.OK)
                    {
                        isApplyAndAddOtherClicked = dialog.IsApplyAndAddOtherClicked;

                        // The suspend is recorded before any property action. The matching resume
                        // is recorded only when something is committed below.
                        drawing.System.RecordSuspendCalculationsAction();
                        // Compared after the restore, so this is the old Data against the Data the
                        // dialog left behind.
                        var hasConfigChanged = viewModel.Data != changedViewModel.Data;
                        if (hasConfigChanged)
                        {
                            drawing.RecordSetPropertyAction(viewModel, nameof(IndoorViewModel.Data), changedViewModel.Data);

                            // Handle configuration change for either pipes connected to the indoor or solenoid
                            foreach (var pipe in viewModel.GetEndPoints(typeof(PipeViewModel)).Where(p => !((PipeModel)p.Communication.Model).Is3Way).Select(p => p.Communication))
                            {
                                // Only pipes that are not 3-way are visited. If both ends are
                                // solenoids, EndPoint1 is taken.
                                if (pipe.EndPoint1.Item is SolenoidViewModel || pipe.EndPoint2.Item is SolenoidViewModel)
                                {
                                    var solenoidVm = (SolenoidViewModel)(pipe.EndPoint1.Item is SolenoidViewModel ? pipe.EndPoint1 : pipe.EndPoint2).Item;
                                    drawing.GetViewFromViewModel(solenoidVm);
                                }
                            }
                        }

                        // UpdateWithActions comes first in the condition so that it always runs
                        // and records its actions. If it came after hasConfigChanged, a Data
                        // change would short-circuit it and the other edits would never be
                        // recorded.
                        if (UpdateWithActions(drawing, viewModel, changedViewModel) || hasConfigChanged || dialog.IsSystemPropertiesChanged)
                        {
                            drawing.System.RecordResumeCalculationsAction();
                            drawing.System.RecordSaveCurrentActiveSystemAction();
                            transaction.Commit();
                            isUpdated = true;
                        }
                    }
                    else
                    {
                        // On cancel the property edits are dropped, having already been undone by
                        // Update. The transaction is committed only to keep system-level changes
                        // made in the dialog, recording a save without any suspend or resume.
                        if (dialog.IsSystemPropertiesChanged)
                        {
                            drawing.System.RecordSaveCurrentActiveSystemAction();
                            transaction.Commit();
                        }
                    }
                }
            }

            // Refresh Ahu calculations
            viewModel.Model.ForceRunAhuCalculations();

            // Runs whether or not anything was committed, after the transaction has been disposed.
            viewModel.System.Model.RefreshDuties(true);

            // Does nothing unless the user pressed OK with Apply and Add Other. The loop then
            // starts from this indoor.
            DoApplyAndAddOther(viewport, drawing, viewModel, isApplyAndAddOtherClicked);

            return isUpdated;
        }

        /// <summary>
        /// Adds multiple Indoors depending on number of Apply and Add Other clicked by user.
        /// </summary>
        /// <param name="viewport">Current active viewport.</param>
        /// <param name="drawing">Current active drawing.</param>
        /// <param name="lastAddedIndoor">Last added indoor.</param>
        /// <param name="isApplyAndAddOtherClicked">Indicates whether Apply and Add Other button is clicked by user.</param>
        private static void DoApplyAndAddOther(IViewport viewport, MountingDrawing drawing, IndoorViewModel lastAddedIndoor, bool isApplyAndAddOtherClicked)
        {
            // Each pass adds one indoor and shows its dialog. The flag is refreshed from that
            // dialog, so the loop stops as soon as one dialog is closed without asking for
            // another.
            while (isApplyAndAddOtherClicked)
            {
                // A separate transaction per added indoor, so each addition is committed or
                // dropped on its own.
                using (var transaction = drawing.ActionManager.CreateTransaction())
                {
                    drawing.System.RecordSuspendCalculationsAction();

                    // The last indoor is turned into indoor data and back into a mounting view
                    // model. Only that view model's legacy model is used to create the new indoor.
                    var indoorData = IndoorDataConverter.GetIndoorData(lastAddedIndoor);
                    var itemViewModel = IndoorDataConverter.GetMountingIndoorViewModel(indoorData);

                    // Placed relative to the last added indoor, so successive copies step on from
                    // one another rather than from the original.
                    Point2D nextLocation = drawing.GetNextUnitLocation(lastAddedIndoor, viewport);

                    IndoorModel model;
                    var viewModel = drawing.CreateIndoor(itemViewModel.Model.LegacyModel, nextLocation, out model);
                    var newIndoor = (IIndoorViewModel)viewModel;

                    // Placement-related values are inherited from the previous indoor. The unit
                    // number is not inherited; a fresh one comes from the system.
                    newIndoor.Room = lastAddedIndoor.Room;
                    newIndoor.Floor = lastAddedIndoor.Floor;
                    newIndoor.HasExpansionValve = lastAddedIndoor.HasExpansionValve;
                    newIndoor.ElevationAboveFloor = lastAddedIndoor.ElevationAboveFloor;
                    newIndoor.UnitNumber = drawing.System.Model.LegacyModel.GetNextAvalibleIDUNumber();
                    // The copied name is made unique against the names of all indoors already in
                    // the system.
                    newIndoor.UnitName = NameGenerator.GenerateUniqueName(drawing.System.IndoorViewModels.Select(indoor => indoor.UnitName).ToArray(), newIndoor.UnitName);
                    // Clears only the AutomaticExtension bit and keeps every other flag. For
                    // example, flags holding AutomaticExtension plus one other bit end up with
                    // just that other bit.
                    newIndoor.ExtensionFlags = newIndoor.ExtensionFlags & ~ExtensionFlags.AutomaticExtension;
                    drawing.AddIndoorViewModelToSystem(drawing.ViewModelContainer, newIndoor, lastAddedIndoor);

                    // Attempt a snap connection
                    var snappedSnapPoint = drawing.GetSnapPoint(nextLocation, viewport.SnapDistance, points => points.Where(point => point is VrfSnapPoint), false) as VrfSnapPoint;
                    drawing.TryConnectItemToVrfCommunication(snappedSnapPoint, viewModel);

                    using (var dialog = new TfrmIndoorDetails(drawing.System, newIndoor, false))
                    {
                        // On OK the addition is committed, and the next pass copies from the
                        // indoor the dialog reports as last added.
                        if (dialog.ShowDialog() == DialogResult.OK)
                        {
                            drawing.System.RecordResumeCalculationsAction();
                            transaction.Commit();

                            lastAddedIndoor = (IndoorViewModel)dialog.LastAddedIndoor;
                        }
                        else
                        {
                            // Remove the new indoor and force commit if system properties were changed in the dialog
                            if (dialog.IsSystemPropertiesChanged)
                            {
                                drawing.System.RecordRemoveViewModelAction(drawing.ViewModelContainer, viewModel);
                                drawing.System.RecordResumeCalculationsAction();

                                transaction.Commit();
                            }
                        }

                        // Read after both OK and cancel, so a cancelled dialog can still continue
                        // the loop if it reports the flag.
                        isApplyAndAddOtherClicked = dialog.IsApplyAndAddOtherClicked;
                    }
                }
            }
        }
        /// <summary>
        /// Copies values straight from source to target without recording any actions.
        /// ShowIndoorProperties uses it to put a view model back to its snapshot.
        /// </summary>
        internal static void Update(IIndoorViewModel target, IIndoorViewModel source)
        {
            target.Data = source.Data;
            target.UnitNumber = source.UnitNumber;
            target.RemoteSensor = source.RemoteSensor;
            target.RemoteSensorModel = source.RemoteSensorModel;
            target.ScheduleTimer = source.ScheduleTimer;
            target.T10 = source.T10;
            target.InterfaceAdaptorForFsm = source.InterfaceAdaptorForFsm;
            target.FanSpeed = source.FanSpeed;
            target.OffCoilTemperatureControl = source.OffCoilTemperatureControl;

            // ExtensionFlags is copied whole, so every bit, AutomaticExtension included, comes
            // from source.
            target.ExtensionFlags = source.ExtensionFlags;

            target.OffCoilTemperature = source.OffCoilTemperature;
            target.Room = source.Room;
            target.MainController = source.MainController;
            target.MainControllerModel = source.MainControllerModel;
            target.SpecialisedWirelessMain = source.SpecialisedWirelessMain;
            target.SubController = source.SubController;
            target.SubControllerModel = source.SubControllerModel;
            target.SpecialisedWirelessSub = source.SpecialisedWirelessSub;
            target.ZoneControllerId = source.ZoneControllerId;
            target.ZoneId = source.ZoneId;
            target.HasExpansionValve = source.HasExpansionValve;
            target.UseFreshAir = source.UseFreshAir;
            target.AhuLength = source.AhuLength;
            target.AhuWidth = source.AhuWidth;
            target.AhuHeight = source.AhuHeight;
            target.AhuRunningCurrent = source.AhuRunningCurrent;
            target.AhuInputPower = source.AhuInputPower;
            target.AhuFusedIsolator = source.AhuFusedIsolator;
            target.UseDefaultPowerParameters = source.UseDefaultPowerParameters;
            target.InsideDiameter = source.InsideDiameter;
            target.DistanceBetweenTubeSheets = source.DistanceBetweenTubeSheets;
            target.NumberOfRows = source.NumberOfRows;
            target.NumberOfSteps = source.NumberOfSteps;
            target.NumberOfPaths = source.NumberOfPaths;
            target.CoolingWaterOutletTemperature = source.CoolingWaterOutletTemperature;
            target.HeatingWaterOutletTemperature = source.HeatingWaterOutletTemperature;
            target.AirVolumeOfAhu = source.AirVolumeOfAhu;
            target.AirOutletTemperature = source.AirOutletTemperature;

            target.AirCurtainInstallationCondition = source.AirCurtainInstallationCondition;
            target.AirCurtainNominalCapacities = source.AirCurtainNominalCapacities;
            target.AirCurtainInstallationConditions = source.AirCurtainInstallationConditions;

            // A floor is applied only if it is null or already one of the target system's floors.
            // Otherwise floor and elevation above ground both stay as they were.
            if (source.Floor == null || target.System.Floors.Contains(source.Floor))
            {
                target.UpdateFloorAndElevationAboveGround(source.Floor, source.Elevation);
            }

            // DesignConditions and RequiredSensible are set on the underlying model, not on the
            // view model.
            target.Model.DesignConditions = source.Model.DesignConditions;
            target.Model.RequiredSensible = source.Model.RequiredSensible;
            target.EnableRapValve = source.EnableRapValve;
            target.UnitName = source.UnitName;
            target.Panel = source.Panel;
        }

        /// <summary>
        /// Records one action for each property whose target value differs from source, and returns
        /// true if any did. Data is not compared here; ShowIndoorProperties records it itself.
        /// Numeric properties are compared through MathUtils.Equals and the rest with !=.
        /// Properties held on the model are recorded against target.Model.
        /// </summary>
        internal static bool UpdateWithActions(VrfDrawing drawing, IIndoorViewModel target, IIndoorViewModel source)
        {
            bool isUpdated = false;
            if (target.UnitNumber != source.UnitNumber)
            {
                isUpdated = true;
                drawing.RecordSetPropertyAction(target, nameof(target.UnitNumber), source.UnitNumber);
            }

            if (target.FanSpeed != source.FanSpeed)
            {
                isUpdated = true;
                drawing.RecordSetPropertyAction(target, nameof(target.FanSpeed), source.FanSpeed);
            }

            if (target.OffCoilTemperatureControl != source.OffCoilTemperatureControl)
            {
                isUpdated = true;
                drawing.RecordSetPropertyAction(target, nameof(target.OffCoilTemperatureControl), source.OffCoilTemperatureControl);
            }

            if (target.ExtensionFlags != source.ExtensionFlags)
            {
                isUpdated = true;
                drawing.RecordSetPropertyAction(target, nameof(target.ExtensionFlags), source.ExtensionFlags);
            }

            if (!MathUtils.Equals(target.OffCoilTemperature, source.OffCoilTemperature))
            {
                isUpdated = true;
                drawing.RecordSetPropertyAction(target, nameof(target.OffCoilTemperature), source.OffCoilTemperature);
            }

            // A room change goes through the system's own room-change action instead of a plain
            // property action.
            if (target.Room != source.Room)
            {
                isUpdated = true;
                drawing.System.RecordRoomChangeAction(target, source.Room);
            }

            if (!MathUtils.Equals(target.ElevationAboveFloor, source.ElevationAboveFloor))
            {
                isUpdated = true;
                drawing.RecordSetPropertyAction(target, nameof(target.ElevationAboveFloor), source.ElevationAboveFloor);
            }

            // Pipe length
            if (!MathUtils.Equals(target.PipeLength, source.PipeLength))
            {
                isUpdated = true;
                drawing.RecordSetPropertyAction(target, nameof(target.PipeLength), source.PipeLength);
            }

            if (target.ZoneControllerId != source.ZoneControllerId)
            {
                isUpdated = true;
                drawing.RecordSetPropertyAction(target, nameof(target.ZoneControllerId), source.ZoneControllerId);
            }

            if (target.ZoneId != source.ZoneId)
            {
                isUpdated = true;
                drawing.RecordSetPropertyAction(target, nameof(target.ZoneId), source.ZoneId);
            }

            if (target.HasExpansionValve != source.HasExpansionValve)
            {
                isUpdated = true;
                drawing.RecordSetPropertyAction(target, nameof(target.HasExpansionValve), source.HasExpansionValve);
            }

            if (target.Floor != source.Floor)
            {
                isUpdated = true;
                drawing.RecordSetPropertyAction(target, nameof(target.Floor), source.Floor);
            }

            if (!MathUtils.Equals(target.InsideDiameter, source.InsideDiameter))
            {
                isUpdated = true;
                drawing.RecordSetPropertyAction(target, nameof(target.InsideDiameter), source.InsideDiameter);
            }

            if (!MathUtils.Equals(target.DistanceBetweenTubeSheets, source.DistanceBetweenTubeSheets))
            {
                isUpdated = true;
                drawing.RecordSetPropertyAction(target, nameof(target.DistanceBetweenTubeSheets), source.DistanceBetweenTubeSheets);
            }

            if (!MathUtils.Equals(target.NumberOfPaths, source.NumberOfPaths))
            {
                isUpdated = true;
                drawing.RecordSetPropertyAction(target, nameof(target.NumberOfPaths), source.NumberOfPaths);
            }

            if (!MathUtils.Equals(target.NumberOfRows, source.NumberOfRows))
            {
                isUpdated = true;
                drawing.RecordSetPropertyAction(target, nameof(target.NumberOfRows), source.NumberOfRows);
            }

            if (!MathUtils.Equals(target.NumberOfSteps, source.NumberOfSteps))
            {
                isUpdated = true;
                drawing.RecordSetPropertyAction(target, nameof(target.NumberOfSteps), source.NumberOfSteps);
            }

            if (target.UseFreshAir != source.UseFreshAir)
            {
                isUpdated = true;
                drawing.RecordSetPropertyAction(target, nameof(target.UseFreshAir), source.UseFreshAir);
            }

            if (!MathUtils.Equals(target.CoolingWaterOutletTemperature, source.CoolingWaterOutletTemperature))
            {
                isUpdated = true;
                drawing.RecordSetPropertyAction(target, nameof(target.CoolingWaterOutletTemperature), source.CoolingWaterOutletTemperature);
            }

            if (!MathUtils.Equals(target.HeatingWaterOutletTemperature, source.HeatingWaterOutletTemperature))
            {
                isUpdated = true;
                drawing.RecordSetPropertyAction(target, nameof(target.HeatingWaterOutletTemperature), source.HeatingWaterOutletTemperature);
            }

            if (target.UseDefaultPowerParameters != source.UseDefaultPowerParameters)
            {
                isUpdated = true;
                drawing.RecordSetPropertyAction(target, nameof(target.UseDefaultPowerParameters), source.UseDefaultPowerParameters);
            }

            if (!MathUtils.Equals(target.AhuFusedIsolator, source.AhuFusedIsolator))
            {
                isUpdated = true;
                drawing.RecordSetPropertyAction(target, nameof(target.AhuFusedIsolator), source.AhuFusedIsolator);
            }

            if (!MathUtils.Equals(target.AhuInputPower, source.AhuInputPower))
            {
                isUpdated = true;
                drawing.RecordSetPropertyAction(target, nameof(target.AhuInputPower), source.AhuInputPower);
            }

            if (!MathUtils.Equals(target.AhuRunningCurrent, source.AhuRunningCurrent))
            {
                isUpdated = true;
                drawing.RecordSetPropertyAction(target, nameof(target.AhuRunningCurrent), source.AhuRunningCurrent);
            }

            if (!MathUtils.Equals(target.AirVolumeOfAhu, source.AirVolumeOfAhu))
            {
                isUpdated = true;
                drawing.RecordSetPropertyAction(target, nameof(target.AirVolumeOfAhu), source.AirVolumeOfAhu);
            }

            if (!MathUtils.Equals(target.AhuLength, source.AhuLength))
            {
                isUpdated = true;
                drawing.RecordSetPropertyAction(target, nameof(target.AhuLength), source.AhuLength);
            }

            if (!MathUtils.Equals(target.AhuWidth, source.AhuWidth))
            {
                isUpdated = true;
                drawing.RecordSetPropertyAction(target, nameof(target.AhuWidth), source.AhuWidth);
            }

            if (!MathUtils.Equals(target.AhuHeight, source.AhuHeight))
            {
                isUpdated = true;
                drawing.RecordSetPropertyAction(target, nameof(target.AhuHeight), source.AhuHeight);
            }

            // Identical references are skipped before the != comparison is tried, so the same
            // instance is never reported as changed.
            if ((ReferenceEquals(target.Model.DesignConditions, source.Model.DesignConditions) == false) && target.Model.DesignConditions != source.Model.DesignConditions)
            {
                isUpdated = true;
                drawing.RecordSetPropertyAction(target.Model, nameof(target.Model.DesignConditions), source.Model.DesignConditions);
            }

            if (target.Model.AirOutletTemperature != source.Model.AirOutletTemperature)
            {
                isUpdated = true;
                drawing.RecordSetPropertyAction(target.Model, nameof(target.Model.AirOutletTemperature), source.Model.AirOutletTemperature);
            }

            if (target.Model.AirCurtainInstallationCondition != source.Model.AirCurtainInstallationCondition)
            {
                isUpdated = true;
                drawing.RecordSetPropertyAction(target.Model, nameof(target.Model.AirCurtainInstallationCondition), source.Model.AirCurtainInstallationCondition);
            }

            if (target.Model.RequiredSensible != source.Model.RequiredSensible)
            {
                isUpdated = true;
                drawing.RecordSetPropertyAction(target.Model, nameof(target.Model.RequiredSensible), source.Model.RequiredSensible);
            }

            // Collections count as equal when their Ids match regardless of order, so a reordering
            // alone records nothing.
            if (!IsAirCurtainNominalCapacitiesEqual(target.Model.AirCurtainNominalCapacities, source.Model.AirCurtainNominalCapacities))
            {
                isUpdated = true;
                drawing.RecordSetPropertyAction(target.Model, nameof(target.Model.AirCurtainNominalCapacities), source.Model.AirCurtainNominalCapacities);
            }

            if (!IsAirCurtainInstallationConditionsEqual(target.Model.AirCurtainInstallationConditions, source.Model.AirCurtainInstallationConditions))
            {
                isUpdated = true;
                drawing.RecordSetPropertyAction(target.Model, nameof(target.Model.AirCurtainInstallationConditions), source.Model.AirCurtainInstallationConditions);
            }

            if (target.EnableRapValve != source.EnableRapValve)
            {
                isUpdated = true;
                drawing.RecordSetPropertyAction(target, nameof(target.EnableRapValve), source.EnableRapValve);
            }

            if (!string.Equals(target.UnitName, source.UnitName))
            {
                isUpdated = true;
                drawing.RecordSetPropertyAction(target, nameof(target.UnitName), source.UnitName);
            }

            // Compound OR, so UpdateUnitControllers always runs and records its actions even when
            // earlier properties already set isUpdated.
            isUpdated |= UpdateUnitControllers(drawing, target, source);

            if (target.Panel != source.Panel)
            {
                isUpdated = true;
                drawing.RecordSetPropertyAction(target, nameof(target.Panel), source.Panel);
            }

            return isUpdated;
        }

        /// <summary>
        /// Checks whether the two specified collections of airCurtainNominalCapacities are equal.
        /// </summary>
        /// <param name="collection1">First collection of airCurtainNominalCapacities to be compared.</param>
        /// <param name="collection2">Second collection of airCurtainNominalCapacities to be compared.</param>
        internal static bool IsAirCurtainNominalCapacitiesEqual(System.Collections.Generic.IEnumerable<AirCurtainNominalCapacity> collection1, System.Collections.Generic.IEnumerable<AirCurtainNominalCapacity> collection2)
        {
            // Two nulls count as equal and one null as unequal. Otherwise the Id sequences are
            // sorted and compared, so order is ignored and duplicates count: Ids {3, 1} equal {1,
            // 3}, but {1, 1} differs from {1} because the counts are 2 and 1.
            if ((collection1 == null && collection2 != null) || (collection1 != null && collection2 == null))
            {
                return false;
            }
            else if (collection1 != null && collection2 != null)
            {
                var thisCollection = from color in collection1 select color.Id;
                var otherCollection = from color in collection2 select color.Id;

                return thisCollection.OrderBy(id => id).Count() == otherCollection.OrderBy(id => id).Count()
                    && thisCollection.OrderBy(id => id).SequenceEqual(otherCollection.OrderBy(id => id));
            }

            return true;
        }

        /// <summary>
        /// Checks whether the two specified collections of airCurtainInstallationConditions are equal.
        /// </summary>
        /// <param name="collection1">First collection of airCurtainInstallationConditions to be compared.</param>
        /// <param name="collection2">Second collection of airCurtainInstallationConditions to be compared.</param>
        internal static bool IsAirCurtainInstallationConditionsEqual(
            System.Collections.Generic.IEnumerable<AirCurtainInstallationCondition> collection1,
            System.Collections.Generic.IEnumerable<AirCurtainInstallationCondition> collection2)
        {
            // Same rule as for nominal capacities, matched by Id. Both null is equal, one null is
            // unequal, and otherwise the sorted Id sequences must match element for element.
            if ((collection1 == null && collection2 != null) || (collection1 != null && collection2 == null))
            {
                return false;
            }
            else if (collection1 != null && collection2 != null)
            {
                var thisCollection = from color in collection1 select color.Id;
                var otherCollection = from color in collection2 select color.Id;

                return thisCollection.OrderBy(id => id).Count() == otherCollection.OrderBy(id => id).Count()
                    && thisCollection.OrderBy(id => id).SequenceEqual(otherCollection.OrderBy(id => id));
            }

            return true;
        }

        /// <summary>
        /// Records an action for each remote-sensor, timer, adaptor and controller property that
        /// differs, and returns true if any did. Before returning, it always has the project's
        /// group manager validate remote sensors, even when nothing changed.
        /// </summary>
        private static bool UpdateUnitControllers(VrfDrawing drawing, IIndoorViewModel target, IIndoorViewModel source)
        {
            bool isUpdated = false;

            if ((target.MainController == TControllerTypes.standard && target.MainControllerModel != source.MainControllerModel)
                    || (target.SubController == TControllerTypes.standard && target.SubControllerModel != source.SubControllerModel))
            {
                bool shouldRecordRemoteSensor = target.HasGroup;
            }

            // Remote-sensor values are recorded before the main and sub controller values.
            if (target.RemoteSensor != source.RemoteSensor)
            {
                isUpdated = true;
                drawing.RecordSetPropertyAction(target, nameof(target.RemoteSensor), source.RemoteSensor);
            }

            if (target.RemoteSensorModel != source.RemoteSensorModel)
            {
                isUpdated = true;
                drawing.RecordSetPropertyAction(target, nameof(target.RemoteSensorModel), source.RemoteSensorModel);
            }

            if (target.ScheduleTimer != source.ScheduleTimer)
            {
                isUpdated = true;
                drawing.RecordSetPropertyAction(target, nameof(target.ScheduleTimer), source.ScheduleTimer);
            }

            if (target.T10 != source.T10)
            {
                isUpdated = true;
                drawing.RecordSetPropertyAction(target, nameof(target.T10), source.T10);
            }

            if (target.InterfaceAdaptorForFsm != source.InterfaceAdaptorForFsm)
            {
                isUpdated = true;
                drawing.RecordSetPropertyAction(target, nameof(target.InterfaceAdaptorForFsm), source.InterfaceAdaptorForFsm);
            }

            // The main controller type and its model are compared and recorded separately, so
            // changing only the model still records an action.
            if (target.MainController != source.MainController)
            {
                isUpdated = true;
                drawing.RecordSetPropertyAction(target, nameof(target.MainController), source.MainController);
            }

            if (target.MainControllerModel != source.MainControllerModel)
            {
                isUpdated = true;
                drawing.RecordSetPropertyAction(target, nameof(target.MainControllerModel), source.MainControllerModel);
            }

            if (target.SpecialisedWirelessMain != source.SpecialisedWirelessMain)
            {
                isUpdated = true;
                drawing.RecordSetPropertyAction(target, nameof(target.SpecialisedWirelessMain), source.SpecialisedWirelessMain);
            }

            // Sub controller type, model and wireless flag follow the same pattern as the main
            // controller.
            if (target.SubController != source.SubController)
            {
                isUpdated = true;
                drawing.RecordSetPropertyAction(target, nameof(target.SubController), source.SubController);
            }

            if (target.SubControllerModel != source.SubControllerModel)
            {
                isUpdated = true;
                drawing.RecordSetPropertyAction(target, nameof(target.SubControllerModel), source.SubControllerModel);
            }

            if (target.SpecialisedWirelessSub != source.SpecialisedWirelessSub)
            {
                isUpdated = true;
                drawing.RecordSetPropertyAction(target, nameof(target.SpecialisedWirelessSub), source.SpecialisedWirelessSub);
            }

            // Validate all remote sensors in project
            drawing.System.Project.GroupManager.ValidateRemoteSensorsInProject();

            return isUpdated;
        }
    }
}
