/*
 * Handles the drawing panel's remote-controller and remote-sensor editing, its drag-and-drop
 * acceptance checks, outdoor drops and mouse routing. Controller and sensor changes are recorded
 * as SetPropertyAction steps on Drawing.ActionManager, and a controller change is recorded only
 * after a validation pass builds a translated warning from format string 1887. The drop checks
 * test the dragged item against the current snap point, and they set Drawing.HighlightVisual to
 * show the target as a side effect of answering. The IInputHandler methods pass each mouse event
 * to the Drawing first, and the panel handles the event only when the drawing reports it
 * unhandled.
 */
#region

using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Linq;
using System.Runtime;
using System.Windows.Forms;
using System.Windows.Input;

using DevExpress.XtraEditors;
using DevExpress.XtraPrinting;

using Ionic.Zip;

using LanguageSelector;

using Vrf;
using Vrf.Actions;
using Vrf.Actions.Input;
using Vrf.Core;
using Vrf.Design;
using Vrf.Design.Snaps;
using Vrf.Dxf;
using Vrf.Presentation.ViewModels;
using Vrf.Presentation.ViewModels.Mounting;
using Vrf.Presentation.ViewModels.Principle;
using Vrf.Report;

using VrfPrintExtension;

using LanriDor.Classes;
using LanriDor.Design;
using LanriDor.Design.Adorners;
using LanriDor.Design.Visuals;

#endregion

namespace LanriDor.Components
{
    /// <summary>
    ///     Summary description for DrawingPanel.
    /// </summary>
    public abstract partial class DrawingPanel : Panel, IInputHandler, IViewport
    {
        #region Methods
        
        /// <summary>
        /// Toggles, replaces or moves a remote sensor. If this unit already has a sensor of the
        /// same model, the sensor is removed. A different model replaces it in place. Otherwise any
        /// sensor held by another member of the unit's wire group is cleared first, so the sensor
        /// moves to this unit instead of being added beside the old one.
        /// </summary>
        private void UpdateRemoteSensor(IndoorModel indoorModel, int sensorModelId)
        {
            // Update main owner
            if (indoorModel.RemoteSensor)
            {
                if (indoorModel.RemoteSensorModel == sensorModelId)
                {
                    // RemoteSensor is true on this path, so this records false with model id 0,
                    // which switches the sensor off.
                    SetSensorOnIndoor(indoorModel, !indoorModel.RemoteSensor, 0);
                    return;
                }
                SetSensorOnIndoor(indoorModel, true, sensorModelId);
                return;
            }

            // Remove existing sensor
            if (indoorModel.HasGroup)
            {
                // Clearing the previous group owner before setting this unit gives the group a
                // single sensor after the move.
                var oldSensorOwner = indoorModel.WireGroup.ItemWithRemoteSensor;
                if (oldSensorOwner != null)
                {
                    // The old owner's flag is cleared and its model id is reset to 0.
                    SetSensorOnIndoor(oldSensorOwner, false, 0);
                }
            }

            SetSensorOnIndoor(indoorModel, true, sensorModelId);
        }

        /// <summary>
        /// Records the flag and the model id as two separate property actions on the action
        /// manager. The flag is written before the model id.
        /// </summary>
        private void SetSensorOnIndoor(IndoorModel indoor, bool hasSensor, int sensorModelId)
        {
            Drawing.ActionManager.RecordAction(new SetPropertyAction(indoor, "RemoteSensor", hasSensor));
            Drawing.ActionManager.RecordAction(new SetPropertyAction(indoor, "RemoteSensorModel", sensorModelId));
        }
        
        /// <summary>
        /// Assigns a controller type to the main or the sub slot of an indoor unit.
        /// GetControllersNames chooses which property names are written and whether the slot is the
        /// main one. The method then picks a model id, validates, and records the type, wireless
        /// flag and model id. If validation fails, nothing is recorded.
        /// </summary>
        private void SetMainOrSubRemoteController(IndoorModel indoorModel, int controllerType)
        {
            string typePropertyName, wirelessPropertyName, modelIdPropertyName;
            bool forMain;

            // The three out names let one code path write either the main or the sub properties.
            // forMain tells which slot was selected.
            GetControllersNames(indoorModel, controllerType, out typePropertyName, out wirelessPropertyName, out modelIdPropertyName, out forMain);

            var modelId = 0;
            var isSpecialisedWireless = false;

            // Wireless types choose between specialised and ordinary wireless models from the
            // indoor's RC model set. Other types use the type's default model.
            if (TControllerTypes.IsWireless(controllerType))
            {
                // Only rows for this controller type and this indoor's RCModelSetId are
                // considered.
                var typeList =
                    RCUtils.GetSpecialisedWirelessFromRowSet((from x in TSApplication.Instance.TALVATOData.RCModelSets
                                                              where x.TypeId == controllerType && x.SetId == indoorModel.Data.RCModelSetId
                                                              select x).ToList());
                var defaultSetting = typeList.FirstOrDefault(x => x.IsDefaultChoice);
                // When the default is specialised wireless but ordinary models exist too, the
                // specialised model is used only if the opposite slot is not specialised. For
                // example, when setting the main slot while SpecialisedWirelessSub is already
                // true, the first ordinary wireless model is chosen.
                if (defaultSetting.IsSpecialisedWireless && typeList.Any(x => !x.IsSpecialisedWireless))
                {
                    if (wirelessPropertyName == "SpecialisedWirelessMain" && !indoorModel.SpecialisedWirelessSub ||
                        wirelessPropertyName == "SpecialisedWirelessSub" && !indoorModel.SpecialisedWirelessMain)
                    {
                        isSpecialisedWireless = true;
                        modelId = defaultSetting.ModelId;
                    }
                    else
                    {
                        isSpecialisedWireless = false;
                        modelId = typeList.FirstOrDefault(x => !x.IsSpecialisedWireless).ModelId;
                    }
                }
                else
                {
                    // Either the default is already ordinary, or no ordinary model exists, so the
                    // default row is used as it is.
                    isSpecialisedWireless = defaultSetting.IsSpecialisedWireless;
                    modelId = defaultSetting.ModelId;
                }
            }
            else
            {
                modelId = RCUtils.GetDefaultModelIdByType(controllerType, indoorModel, forMain);
            }

            // here it's able to check validation
            string errorMessage;
            // This check looks up the default model for the type on its own and does not use the
            // modelId chosen above. It runs before any action is recorded, so a rejected change
            // leaves the unit untouched.
            if (!ValidatePossibilityToSetRC(controllerType, indoorModel, forMain, out errorMessage))
            {
                // The title comes from translation 5, and the body is the text built by the
                // validator.
                MessageBox.Show(errorMessage, sa.translator.getString(5), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            // from here it's able to set new controller
            Drawing.ActionManager.RecordAction(new SetPropertyAction(indoorModel, typePropertyName, controllerType));
            // The wireless flag is written even for wired types, where it stays false.
            Drawing.ActionManager.RecordAction(new SetPropertyAction(indoorModel, wirelessPropertyName, isSpecialisedWireless));
            Drawing.ActionManager.RecordAction(new SetPropertyAction(indoorModel, modelIdPropertyName, modelId));
            
            // Runs after the new controller is in place, so the project-wide sensor check sees the
            // updated unit.
            Drawing.System.Project.GroupManager.ValidateRemoteSensorsInProject();
        }

        /// <summary>
        /// Checks the target controller against existing sub controllers and remote sensors on the
        /// unit or its wire group. Each failing check overwrites sourceName, controllerName and
        /// sensorName, so when several checks fail the message describes the last one. The three
        /// values fill the placeholders of translation 1887 in that order.
        /// </summary>
        private bool ValidatePossibilityToSetRC(int controllerType, IndoorModel indoorModel, bool forMain, out string errorMessage)
        {
            errorMessage = string.Empty;

            var sourceName = string.Empty;
            var controllerName = string.Empty;
            var sensorName = string.Empty;

            var isValid = true;

            var indoorTranslation = sa.translator.getString(241);
            var canNotApplyRCMessageTranslation = sa.translator.getString(461);
            
            // The restrictions come from the default model of the requested type for this slot,
            // not from the model that will finally be stored.
            TSRemoteControllerModel controllerModel = RCUtils.GetModelById(RCUtils.GetDefaultModelIdByType(controllerType, indoorModel, forMain));

            // A main controller that forbids sub controllers is rejected when the unit, or any
            // unit in its wire group, already has a sub controller model other than 0.
            if (forMain && controllerModel.IsSubRemoteControllersForbidden)
            {
                // indoor
                // wire group
                if (indoorModel.SubControllerModel != 0 || (indoorModel.HasGroup && indoorModel.WireGroup.Items.Any(x => x.SubControllerModel != 0)))
                {
                    // The unit's own name is used when the unit itself has the conflict. Otherwise
                    // the label is the indoor translation followed by the group id, for example
                    // "Indoor 3".
                    sourceName = indoorModel.SubControllerModel != 0 ? indoorModel.UnitName : string.Format("{0} {1}", indoorTranslation, indoorModel.WireGroup.Id);
                    controllerName = RCUtils.GetTypeNameById(controllerType);
                    sensorName = canNotApplyRCMessageTranslation;
                    isValid = false;
                }
            }
            // This check applies to both slots: a controller that forbids remote sensors is
            // rejected if the unit or a group member has one.
            if (controllerModel.IsRemoteSensorForbidden)
            {
                // indoor
                // wire group
                if (indoorModel.RemoteSensor || (indoorModel.HasGroup && indoorModel.WireGroup.Items.Any(x => x.RemoteSensor)))
                {
                    sourceName = indoorModel.RemoteSensor ? indoorModel.UnitName : string.Format("{0} {1}", indoorTranslation, indoorModel.WireGroup.Id);
                    controllerName = RCUtils.GetTypeNameById(controllerType);
                    // When the conflict sits in the group, the first group member with a sensor
                    // supplies the sensor model, and its translated name fills the third
                    // placeholder.
                    var remoteSensorModelId = indoorModel.RemoteSensor ? indoorModel.RemoteSensorModel : indoorModel.WireGroup.Items.First(x => x.RemoteSensor).RemoteSensorModel;
                    sensorName = sa.translator.getString(RCUtils.GetRemoteSensorModelById(remoteSensorModelId).NameTranslationId);
                    isValid = false;
                }
            }


            // For a sub slot, the unit must not already carry a controller that forbids sub
            // controllers, and no sensor may be present on the unit or in its group.
            if (!forMain)
            {
                int forbiddingRCTypeId;
                // indoor
                if (RCUtils.UnitHasRCThatForbidesSubRC(indoorModel, out forbiddingRCTypeId))
                {
                    sourceName = indoorModel.UnitName;
                    controllerName = RCUtils.GetTypeNameById(forbiddingRCTypeId);
                    sensorName = canNotApplyRCMessageTranslation;
                    isValid = false;
                }
                // groups
                else if (indoorModel.HasGroup)
                {
                    // Any stops at the first match, so forbiddingRCTypeId ends up holding the
                    // controller type of the first group member that forbids sub controllers.
                    if (indoorModel.WireGroup.Items.Any(x => RCUtils.UnitHasRCThatForbidesSubRC(x, out forbiddingRCTypeId)))
                    {
                        // Here forbiddingRCTypeId comes from the out argument of the matching
                        // lambda call.
                        sourceName = string.Format("{0} {1}", indoorTranslation, indoorModel.WireGroup.Id);
                        controllerName = RCUtils.GetTypeNameById(forbiddingRCTypeId);
                        sensorName = canNotApplyRCMessageTranslation;
                        isValid = false;
                    }
                }
                // sensor on indoor
                if (indoorModel.RemoteSensor)
                    {
                        // On this path the sensor's name fills the controller placeholder and the
                        // generic "cannot apply" text fills the third one.
                        sourceName = indoorModel.UnitName;
                        controllerName = sa.translator.getString(RCUtils.GetRemoteSensorModelById(indoorModel.RemoteSensorModel).NameTranslationId);
                        sensorName = canNotApplyRCMessageTranslation;
                        isValid = false;
                    }
                // sensor on wire group indoors
                    else if (indoorModel.HasGroup)
                    {
                        if (indoorModel.WireGroup.Items.Any(x => x.RemoteSensor))
                        {
                            sourceName = string.Format("{0} {1}", indoorTranslation, indoorModel.WireGroup.Id);
                            var remoteSensorModelId = indoorModel.WireGroup.Items.First(x => x.RemoteSensor).RemoteSensorModel;
                            controllerName = sa.translator.getString(RCUtils.GetRemoteSensorModelById(remoteSensorModelId).NameTranslationId);
                            sensorName = canNotApplyRCMessageTranslation;
                            isValid = false;
                        }
                    }
            }

            // The message is formatted only on failure, so a valid result returns an empty
            // errorMessage.
            if (!isValid)
            {
                errorMessage = string.Format(sa.translator.getString(1887), sourceName, controllerName, sensorName);
            }

            return isValid;
        }

        /// <summary>
        /// Checks whether a remote sensor of the type's sensor model can be added. A sub controller
        /// on the unit, and then on any group member, blocks the sensor. Only when those pass is
        /// the unit, and then its group, checked for a controller that forbids sensors.
        /// controllerType is used only to look up the sensor model id.
        /// </summary>
        private bool ValidatePossibilityToSetRS(int controllerType, IndoorModel indoorModel, out string errorMessage)
        {
            errorMessage = string.Empty;

            var sourceName = string.Empty;
            var controllerName = string.Empty;
            var sensorName = string.Empty;

            var isValid = true;

            var indoorTranslation = sa.translator.getString(241);
            var canNotApplyRCMessageTranslation = sa.translator.getString(461);

            int sensorModelId = TControllerTypes.GetSensorModelId(controllerType);

            int unitRCType;
            // Evaluated up front for the unit itself. Its result is only consulted once the
            // sub-controller checks have passed.
            var isForbidden = RCUtils.UnitHasRCThatForbidesRemoteSensor(indoorModel, out unitRCType);

            // check indoor
            if (indoorModel.SubControllerModel != 0)
            {
                // With a sub controller present, the sensor's name goes into the controller
                // placeholder of the message.
                sourceName = indoorModel.UnitName;             
                controllerName = sa.translator.getString(RCUtils.GetRemoteSensorModelById(sensorModelId).NameTranslationId);
                sensorName = canNotApplyRCMessageTranslation;               
                isValid = false;
            }
            else
            {
                // check indoors from indoors group
                if (indoorModel.HasGroup)
                {
                    if (indoorModel.WireGroup.Items.Any(indoor => indoor.SubControllerModel != 0))
                    {
                        sourceName = string.Format("{0} {1}", indoorTranslation, indoorModel.WireGroup.Id);
                        controllerName = sa.translator.getString(RCUtils.GetRemoteSensorModelById(sensorModelId).NameTranslationId);
                        sensorName = canNotApplyRCMessageTranslation;
                        isValid = false;
                    }
                }
                // check sensor on indoor\wire group indoor
                if (isValid)
                {
                    // In this branch the conflicting controller type's name fills the controller
                    // placeholder and the sensor's name fills the third one.
                    if (isForbidden)
                    {
                        sourceName = indoorModel.UnitName;
                        controllerName = RCUtils.GetTypeNameById(unitRCType);
                        sensorName = sa.translator.getString(RCUtils.GetRemoteSensorModelById(sensorModelId).NameTranslationId);
                        isValid = false;
                    }
                    else if (indoorModel.HasGroup)
                    {
                        // Any stops at the first forbidding member, so unitRCType holds that
                        // member's controller type when the message is built.
                        isForbidden = indoorModel.WireGroup.Items.Any(i => RCUtils.UnitHasRCThatForbidesRemoteSensor(i, out unitRCType));
                        if (isForbidden)
                        {
                            sourceName = string.Format("{0} {1}", indoorTranslation, indoorModel.WireGroup.Id);
                            controllerName = RCUtils.GetTypeNameById(unitRCType);
                            sensorName = sa.translator.getString(RCUtils.GetRemoteSensorModelById(sensorModelId).NameTranslationId);
                            isValid = false;
                        }
                    }
                }
            }
            // As in the controller check, the three collected names fill translation 1887.
            if (!isValid)
            {
               errorMessage = string.Format(sa.translator.getString(1887), sourceName, controllerName, sensorName);
            }

            return isValid;
        }

        /// <summary>
        ///     Places a new outdoor unit on the drawing at the specified location.
        /// </summary>
        /// <param name="globalPoint">Global point where a new outdoor will be placed.</param>
        protected virtual IEnumerable<IOutdoorViewModel> HandleDropOutdoor(Point2D globalPoint, SnapPoint snapPoint)
        {
            // The list is returned empty when outdoors cannot be added or when the dialog is
            // cancelled.
            var result = new List<IOutdoorViewModel>();
            if (!SystemObjectHelper.CanAddOutdoor(System))
            {
                return result;
            }

            // A blank outdoor is wrapped in a view model at the drop point, so the details dialog
            // has something to edit.
            var tOutdoor = new TOutdoor();

            var viewModel = CreateOutdoor(tOutdoor, globalPoint);
            var outdoor = (IOutdoorViewModel)viewModel;

            var outdoorDetails = new TfrmOutdoorDetails(Drawing.System, outdoor);
            var dialogResult = outdoorDetails.ShowDialog();
            if (dialogResult == DialogResult.OK)
            {
                // In combination mode the dialog creates its own outdoors. These are placed and
                // added in place of the blank placeholder, and only they are returned.
                if (outdoorDetails.IsCombinationMode && outdoorDetails.CreatedOutdoors.Count() > 0)
                {
                    HandleOutdoorsLocation(outdoorDetails.CreatedOutdoors, globalPoint);
                    foreach (var createdOutdoor in outdoorDetails.CreatedOutdoors.Cast<ItemViewModelBase>())
                    {
                        // Each created outdoor is added through the system so that its addition is
                        // recorded as an action.
                        Drawing.System.RecordAddViewModelAction(Drawing.ViewModelContainer, createdOutdoor);
                        outdoor.Model.Image = null;
                        // The lambda captures a local copy of the current item so that the filter
                        // compares against this item's view.
                        var viewModelLocal = createdOutdoor;
                        // The snap point is looked up around the created item's own location,
                        // skipping end points that the item's own view already connects, and the
                        // item is then connected to any communication found there.
                        var newSnapPoint = Drawing.GetSnapPoint(GetItemLocation(createdOutdoor), SnapDistance, snapPoints => snapPoints.FilterConnectedEndPoints(Drawing.GetViewFromViewModel(viewModelLocal)));
                        Drawing.TryConnectItemToVrfCommunication(newSnapPoint as VrfSnapPoint, createdOutdoor);
                    }
                    result.AddRange(outdoorDetails.CreatedOutdoors);
                }
                else
                {
                    // In single mode the placeholder itself is added and connected at the original
                    // drop snap point.
                    Drawing.System.RecordAddViewModelAction(Drawing.ViewModelContainer, viewModel);
                    outdoor.Model.Image = null;
                    Drawing.TryConnectItemToVrfCommunication(snapPoint as VrfSnapPoint, viewModel);
                    // A non-empty model means the dialog chose a concrete unit. The outdoor list
                    // is refreshed at once, and the indoor-list refresh is recorded as an invoke
                    // action.
                    if (!string.IsNullOrEmpty(tOutdoor.Model)) // System should be updated
                    {
                        TfrmMain.Current.UpdateOutdoorUnitList(System);
                        Drawing.System.RecordInvokeAction(() => TfrmMain.Current.UpdateIndoorUnitList(Drawing.System), null);
                    }
                    result.Add(outdoor);
                }
            }
            else
            {
                // Cancelling removes any pending snap feedback and the selection left by the drop.
                Drawing.ClearSnapPoints();
                ViewModelContainer.ClearSelectedItems();
                outdoor = null;
            }
            return result;
        }

        #region IDropTarget Methods

        /// <summary>
        ///     Checks if item can be added according to other system elements.
        /// </summary>
        /// <returns>true, if item can be added, false otherwise</returns>
        protected bool CanDropListItem(TListItem item, SnapPoint snapPoint)
        {
            // Checks drop targets by item kind. Indoors, outdoors and interface adaptors are
            // always accepted. Solenoids, ball valves and headers need a suitable pipe or branch.
            // A null item, or one without an image object, is rejected.
            if (item != null && item.ImageObject != null)
            {
                var imageObject = item.ImageObject;
                if (imageObject is TIndoor || imageObject is TOutdoor)
                {
                    // Indoors and outdoors may be dropped anywhere. The snap owner is highlighted
                    // only when the snap point offers a free, unconnected end point.
                    var vrfSnapPoint = snapPoint as VrfSnapPoint;
                    if (vrfSnapPoint != null && vrfSnapPoint.AvailableEndPoint != null && !vrfSnapPoint.AvailableEndPoint.IsConnected)
                    {
                        Drawing.HighlightVisual = vrfSnapPoint.Owner;
                    }

                    return true;
                }

                // An interface adaptor is also always accepted. Its target is highlighted only
                // when the free end point belongs to a control wire.
                if (imageObject is TSystemController && ((TSystemController)imageObject).SCtype == TControllerTypes.interfaceAdaptor)
                {
                    var vrfSnapPoint = snapPoint as VrfSnapPoint;
                    if (vrfSnapPoint != null && vrfSnapPoint.AvailableEndPoint != null && !vrfSnapPoint.AvailableEndPoint.IsConnected && vrfSnapPoint.AvailableEndPoint.Communication.Model is ControlWireModel)
                    {
                        Drawing.HighlightVisual = vrfSnapPoint.Owner;
                    }

                    return true;
                }

                // drop scenario for Solenoids and Ball Valves

                if (imageObject is TSolenoid && CanDropSplitingItemOnPipe(snapPoint as ObjectSnapPoint))
                {
                    Drawing.HighlightVisual = ((ObjectSnapPoint)snapPoint).Owner as SystemVisual;

                    return true;
                }

                if (imageObject is TBallValve && CanDropSplitingItemOnPipe(snapPoint as ObjectSnapPoint))
                {
                    var targetVisual = ((ObjectSnapPoint)snapPoint).Owner as SystemVisual;
                    // A ball valve is refused on an increasing pipe that has a parent object. It
                    // is also refused on a top-level or solenoid-owned pipe that runs from a
                    // solenoid to a header or to another solenoid.
                    if (targetVisual != null && targetVisual.ViewModel.Model is VrfCommunicationModel && targetVisual.ViewModel.Model is PipeModel)
                    {
                        var communicationModel = (VrfCommunicationModel)targetVisual.ViewModel.Model;
                        var pipeModel = (PipeModel)targetVisual.ViewModel.Model;
                        if (pipeModel.LegacyModel.parentObject != null && pipeModel.LegacyModel.IsIncreasingPipe)
                        {
                            return false;
                        }

                        if (pipeModel.LegacyModel.parentObject == null || pipeModel.LegacyModel.parentObject is TSolenoid)
                        {
                            if (communicationModel.StartPointConnectedItem is SolenoidModel &&
                               (communicationModel.EndPointConnectedItem is HeaderModel || communicationModel.EndPointConnectedItem is SolenoidModel))
                            {
                                return false;
                            }
                        }
                    }

                    // If the owner is not a SystemVisual, targetVisual is null, so the highlight
                    // is cleared but the drop is still accepted.
                    Drawing.HighlightVisual = targetVisual;

                    return true;
                }

                if (imageObject is THeader)
                {
                    // Headers depend on CanDropHeader, which rejects everything unless a derived
                    // panel overrides it.
                    if (CanDropHeader(snapPoint as ObjectSnapPoint))
                    {
                        if ((snapPoint is ObjectSnapPoint))
                        {
                            // highlight
                            var highlightedVisual = ((ObjectSnapPoint)snapPoint).Owner as SystemVisual;

                            if (highlightedVisual != null && highlightedVisual.ViewModel.Model is PipeBranchModel)
                            {
                                var branchLocation = ((PipeBranchModel)highlightedVisual.ViewModel.Model).LegacyModel;
                                
                                // A header is refused on a branch whose parent pipe, or parent
                                // branch location, belongs to a solenoid.
                                if ((branchLocation.parentObject is TPipe &&
                                    ((TPipe)branchLocation.parentObject).parentObject is TSolenoid) ||
                                    (branchLocation.parentObject is TBranchImageLocation &&
                                    ((TBranchImageLocation)branchLocation.parentObject).parentObject is TSolenoid))
                                {
                                    return false;
                                }
                            }
                        }

                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        ///     Checks if controller item can be added to the unit under the mouse cursor or to the wire group.
        /// </summary>
        /// <returns>true, if item can be added, false otherwise</returns>
        protected bool CanDropControllerItem(TListItem item, SnapPoint snapPoint)
        {
            // Controllers and sensors need an indoor view model as the owner of an object snap
            // point. Anything else is rejected without a highlight.
            if (item != null)
            {
                var objectSnapPoint = snapPoint as ObjectSnapPoint;
                var indoorVisual = objectSnapPoint == null ? null : objectSnapPoint.Owner as SystemVisual;
                var controllerItem = item.ImageObject as TControllerListItem;
                if (controllerItem != null && indoorVisual != null)
                {
                    var indoorModel = GetIndoorModel(indoorVisual.ViewModel);
                    if (indoorModel != null)
                    {
                        // Controller types not listed here fall out of the switch and are accepted
                        // for any indoor.
                        switch (controllerItem.cID)
                        {
                            case TControllerTypes.remoteSensor:
                            case TControllerTypes.LNRemoteSensor:

                                // Sensors are accepted or rejected by RCUtils, based on the sensor
                                // model mapped from the list item's type. The indoor is not
                                // highlighted on this path.
                                return RCUtils.CanApplyRemoteSensorOnIndoor(indoorModel, TControllerTypes.GetSensorModelId(controllerItem.cID));

                            case TControllerTypes.standard:
                            case TControllerTypes.simplified:
                            case TControllerTypes.VRFMinPCB:
                            case TControllerTypes.VRFOnOff:
                            case TControllerTypes.LocalRemote:
                            case TControllerTypes.LocalRemoteWith7SegmentDisplay:
                            case TControllerTypes.LNLocalRemote:
                                //check if hydrokit
                                if (indoorModel.LegacyModel.IsHydrokit)
                                {
                                    return false;
                                }

                                // They are also refused when the indoor's RC model set has no row
                                // for the type, which means no model of that type exists for this
                                // unit.
                                var indoorRow = (from row in TSApplication.Instance.TALVATOData.RCModelSets
                                                 where row.SetId == indoorModel.Data.RCModelSetId && row.TypeId == controllerItem.cID
                                                 select row).FirstOrDefault();
                                if (indoorRow == null)
                                {
                                    return false;
                                }

                                break;
                        }

                        Drawing.HighlightVisual = indoorVisual;
                        return true;
                    }
                }
            }

            return false;
        }

        /// <summary>
        ///     Checks if pipe item can be added according to the specified parameters.
        /// </summary>
        /// <returns>true, if item can be added, false otherwise</returns>
        protected bool CanDropPipeItem(PipeToolboxItem pipeToolboxItem, SnapPoint snapPoint)
        {
            if (pipeToolboxItem != null)
            {
                // The pipe item's point type is checked against the snap point first. The
                // ball-valve rules below can only narrow a positive answer.
                var canDrop = CanDropCommunicationPointToVrfCommunication(snapPoint as ObjectSnapPoint, pipeToolboxItem.PointType);
                if (canDrop)
                {
                    // A ball-valve point follows the same pipe restrictions as a dropped ball
                    // valve list item.
                    if (pipeToolboxItem.PointType == PointType.BallValve)
                    {
                        var itemVisual = ((ObjectSnapPoint)snapPoint).Owner as SystemVisual;
                        if (itemVisual != null && itemVisual.ViewModel.Model is VrfCommunicationModel && itemVisual.ViewModel.Model is PipeModel)
                        {
                            var pipeVisual = (VrfCommunicationModel)itemVisual.ViewModel.Model;
                            var pipeItem = (PipeModel)itemVisual.ViewModel.Model;
                            if (pipeItem.LegacyModel.parentObject != null && pipeItem.LegacyModel.IsIncreasingPipe)
                            {
                                return false;
                            }

                            if (pipeItem.LegacyModel.parentObject == null || pipeItem.LegacyModel.parentObject is TSolenoid)
                            {
                                if (pipeVisual.StartPointConnectedItem is SolenoidModel &&
                                   (pipeVisual.EndPointConnectedItem is HeaderModel || pipeVisual.EndPointConnectedItem is SolenoidModel))
                                {
                                    return false;
                                }
                            }
                        }
                    }

                    // The highlight is set only when the drop is allowed.
                    Drawing.HighlightVisual = ((ObjectSnapPoint)snapPoint).Owner as SystemVisual;
                }

                return canDrop;
            }

            return false;
        }

        /// <summary>
        ///     Determines whether Solenoids and Ball valves can be able to drop on the current point.
        /// </summary>
        /// <param name="objectSnapPoint">The object snap point.</param>
        /// <returns>
        ///   <c>true</c> if this instance [can drop splitIng item on pipe] the specified object snap point; otherwise, <c>false</c>.
        /// </returns>
        protected bool CanDropSplitingItemOnPipe(ObjectSnapPoint objectSnapPoint)
        {
            // With no object snap point there is no target, so the answer is false.
            if (objectSnapPoint == null)
            {
                return false;
            }

            // when hovering on communication endpoint
            var vrfSnapPoint = objectSnapPoint as VrfSnapPoint;
            if (vrfSnapPoint != null)
            {
                // On an end point, only a simple point that is either absent or still unconnected
                // can be split.
                return vrfSnapPoint.RelatedPoint.Type == PointType.Simple && (vrfSnapPoint.AvailableEndPoint == null || !vrfSnapPoint.AvailableEndPoint.IsConnected);
            }
            
            // when hovering on the pipe itself
            return objectSnapPoint.Owner is VrfCommunication;
        }

        /// <summary>
        ///     Determines whether Header can be able to drop on the current point.
        /// </summary>
        /// <param name="objectSnapPoint">The object snap point.</param>
        /// <returns>
        ///   <c>true</c> if this instance [can drop Header] the specified object snap point; otherwise, <c>false</c>.
        /// </returns>
        protected virtual bool CanDropHeader(ObjectSnapPoint objectSnapPoint)
        {
            // Headers are not droppable in this panel. Derived panels return true where they
            // support them.
            return false;
        }
        private bool IsControlDown()
        {
            // Uses the modifier bitmask, so the result is true whether or not other modifiers are
            // also held.
            return (ModifierKeys & Keys.Control) == Keys.Control;
        }

        private bool IsShiftDown()
        {
            return ((ModifierKeys & Keys.Shift) == Keys.Shift);
        }

        /// <summary>
        /// Keeps only snap points owned by principle or mounting indoor visuals, so it can be used
        /// as a snap filter that targets units only.
        /// </summary>
        protected static IEnumerable<ObjectSnapPoint> UnitSnapPointSelector(IEnumerable<ObjectSnapPoint> objectSnapPoints)
        {
            return from objectSnapPoint in objectSnapPoints
                   where objectSnapPoint.Owner is LanriDor.Design.Visuals.Principle.Indoor || objectSnapPoint.Owner is LanriDor.Design.Visuals.Mounting.Indoor
                   select objectSnapPoint;
        }

        /// <summary>
        /// Handles both view types: mounting view models are tried first, then principle ones. Any
        /// other view model gives null, which callers treat as "not an indoor".
        /// </summary>
        protected IndoorModel GetIndoorModel(SystemElementViewModel elementViewModel)
        {
            var mountingIndoor = elementViewModel as Vrf.Presentation.ViewModels.Mounting.IndoorViewModel;
            if (mountingIndoor != null)
            {
                return mountingIndoor.Model;
            }

            var principleIndoor = elementViewModel as Vrf.Presentation.ViewModels.Principle.IndoorViewModel;
            if (principleIndoor != null)
            {
                return principleIndoor.Model;
            }

            return null;
        }
        #endregion

        #endregion

        #region Implementation of IInputHandler

        bool IInputHandler.MouseMove(Point2D mouseLocation, IViewport viewport)
        {
            var drawing = this.Drawing;
            if (drawing != null)
            {
                // The drawing has first claim on the event. Tooltips are shown only when it
                // declines.
                var handled = drawing.MouseMove(mouseLocation, this);
                if (!handled)
                {
                    // Hit-testing uses the current cursor position converted to world coordinates,
                    // not the mouseLocation argument.
                    var screenPoint = PointToClient(Control.MousePosition);
                    var worldPoint = this.ToWorld((Point2D)screenPoint);
                    var hit = drawing.HitTestData(worldPoint, this);
                    ShowTooltip(hit);
                }
                return handled;
            }
            return false;
        }

        bool IInputHandler.MouseDown(MouseInputData mouseArgs, IViewport viewport)
        {
            var drawing = this.Drawing;
            if (drawing != null)
            {
                // A left click on a warning icon is consumed only if ShowResolveContextMenu
                // reports that it handled the icon. Otherwise the click goes on to the drawing.
                if (mouseArgs.Button == MouseButtons.Left)
                {
                    var screenPoint = PointToClient(Control.MousePosition);
                    var worldPoint = this.ToWorld((Point2D)screenPoint);
                    var hit = drawing.HitTestData(worldPoint, this) as WarningIcon;

                    if (hit != null && ShowResolveContextMenu(hit))
                    {
                        return true;
                    }
                }


                return drawing.MouseDown(mouseArgs, this);
            }
            return false;
        }

        bool IInputHandler.MouseClick(MouseInputData mouseArgs, IViewport viewport)
        {
            var drawing = this.Drawing;
            if (drawing != null)
            {
                // The right-button and middle-button actions only run when the drawing leaves the
                // click unhandled.
                bool handled = drawing.MouseClick(mouseArgs, this);
                if (!handled)
                {
                    if (mouseArgs.Button == MouseButtons.Right)
                    {
                        ShowContextMenu((Point)this.ToScreen(mouseArgs.Location));
                        handled = true;
                    }

                    // A middle-button double click zooms back to 100% with animation.
                    if (mouseArgs.Button == MouseButtons.Middle && mouseArgs.Clicks == 2)
                    {
                        this.ZoomTo100(animate:true);
                        handled = true;
                    }
                    // The panel is repainted after every unhandled click, whichever button was
                    // used.
                    this.Invalidate();

                }
                return handled;
            }
            return false;
        }

        bool IInputHandler.MouseDrag(MouseDragData mouseArgs, IViewport viewport)
        {
            var drawing = this.Drawing;
            if (drawing != null)
            {
                return drawing.MouseDrag(mouseArgs, this);
            }
            // Without a drawing, a drag is reported as handled, while the other handlers report
            // false.
            return true;
        }

        bool IInputHandler.MouseEndDrag(MouseDragData mouseArgs, IViewport viewport)
        {
            var drawing = this.Drawing;
            if (drawing != null)
            {
                return drawing.MouseEndDrag(mouseArgs, this);
            }
            return false;
        }

        bool IInputHandler.MouseDragCanceled(MouseButtons mouseButton)
        {
            var drawing = this.Drawing;
            if (drawing != null)
            {
                bool handled = drawing.MouseDragCanceled(mouseButton);
                // The stored press point is cleared only when the drawing accepted the cancel.
                if (handled)
                {
                    MouseDownPoint = null;
                }
                return handled;
            }
            return false;
        }

        #endregion

        /// <summary>
        /// Fills a new TIndoor with the first matching indoor data for the unit type and the
        /// system's split setting. On success it sets standard outlet temperature, normal
        /// installation condition and a thumbnail. When no data is found, it returns false and the
        /// out value is a TIndoor with a null IndoorDataObject.
        /// </summary>
        private bool TryCreateIndoorDataObject(int unitType, out TIndoor indoor)
        {
            indoor = new TIndoor();
            // The arguments other than unitType are passed to getFirstIndoorInGroup as they stand,
            // with the split flag taken from the panel's system.
            indoor.IndoorDataObject = sa.TALVATOData.getFirstIndoorInGroup(unitType, 3, System.splitSystem);
            if (indoor.IndoorDataObject != null)
            {
                indoor.AirOutletTemperature = AirOutletTemperature.Standard;
                indoor.AirCurtainInstallationCondition = InstallationCondition.Normal;
                indoor.IndoorDataObject.IndoorImage = TImages.GetIndoorImageThumbnail(sa.TALVATOData, indoor.IndoorDataObject.model, 0f);
                return true;
            }
            return false;
        }
    }
}
