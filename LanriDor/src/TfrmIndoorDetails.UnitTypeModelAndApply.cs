/*
 * Fills the indoor-unit dialog's type and model lists from the catalogue held in
 * TSApplication.Instance.TALVATOData, and writes the chosen settings back into _indoorViewModel.
 * LoadUnitTypes fills cboType. Picking a type runs cboType_SelectedIndexChanged, which reloads
 * cboModels through LoadModel, saves the current controller choices into _controllers, rebuilds
 * the fan speeds and refreshes the capacity labels. For split systems, types and models are
 * filtered by a unit class. Air-curtain units appear only when a PACi combination matches the
 * first outdoor model and the split system type. The OK and apply-and-add-other buttons both
 * validate, then call ApplyIndoorSettings, which copies the controls into the view model.
 */
using System;
using System.Collections;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Vrf.Core;
using Vrf.Presentation.ViewModels;
using LanriDor.Classes;
using LanriDor.Wizard;

namespace LanriDor
{
    public partial class TfrmIndoorDetails : Form
    {
        /// <summary>
        /// Walks every group and each of its divisions, appending the matching divisions to
        /// cboType. Items are added, not replaced, so the list is expected to be empty beforehand.
        /// </summary>
        private void LoadUnitTypes()
        {
            for (int r = 0; r < TSApplication.Instance.TALVATOData.indoorGroups.Count; r++)
            {
                TSIndoorGroup g = (TSIndoorGroup)TSApplication.Instance.TALVATOData.indoorGroups[r];
                for (int k = 0; k < g.divisions.Count; k++)
                {
                    TSIndoorDivision d = (TSIndoorDivision)g.divisions[k];
                    // When neither the system nor the group is FS-multi, a division is kept only
                    // if it is series 3 and its split flag equals the system's SplitSystem. For
                    // split systems it must also pass IsAllowedDivisionForPACi, while non-split
                    // systems take it as is.
                    if (((IUnitViewModel)_indoorViewModel).System.FsMulti == false && g.IsFSMulti() == false)
                        if (d.series == 3)
                            if (d.split == ((IUnitViewModel)_indoorViewModel).System.SplitSystem)
                                if (((IUnitViewModel)_indoorViewModel).System.SplitSystem == true)
                                {
                                    if (IsAllowedDivisionForPACi(d))
                                        cboType.Properties.Items.Add(d);
                                }
                                else
                                    cboType.Properties.Items.Add(d);
                    // For an FS-multi system, every division of an FS-multi group is listed with
                    // no series or split check. A non-FS-multi system skips FS-multi groups
                    // entirely, and an FS-multi system skips non-FS-multi groups.
                    if (((IUnitViewModel)_indoorViewModel).System.FsMulti == true && g.IsFSMulti() == true)
                        cboType.Properties.Items.Add(d);
                }
            }
        }

        /// <summary>
        /// Two ways through: an air-curtain group that has at least one unit with a matching PACi
        /// combination, or a division holding a unit of the current class that is not an AHU
        /// division blocked by the split type. Anything else returns false.
        /// </summary>
        private bool IsAllowedDivisionForPACi(TSIndoorDivision division)
        {
            if (division.group.IsAirCuratinUnits() && division.indoorUnits.Cast<TSOIndoor>().Any(IsAirCurtainUnitAllowed))
                return true;

            if (IsDivisionUnitsSameClass(division) && IsAHUDivisionCurrentlyAllowed(division))
                return true;

            return false;
        }

        /// <summary>
        /// Blocks only air-handling-unit divisions, and only when SplitSystemType is not Single.
        /// Every other division returns true.
        /// </summary>
        private bool IsAHUDivisionCurrentlyAllowed(TSIndoorDivision incomeDivision)
        {
            bool isAllowed = true;
            if (incomeDivision.group.IsAirHandlingUnits() && _indoorViewModel.System.SplitSystemType != SplitSystemType.Single)
                isAllowed = false;
            
            return isAllowed;
        }

        /// <summary>
        /// True as soon as any unit's Class equals the current class. A division with no units
        /// returns false.
        /// </summary>
        private bool IsDivisionUnitsSameClass(TSIndoorDivision incomeDivision)
        {
            int divisionClass = GetCurrentIndoorUnitClass();
            return incomeDivision.indoorUnits.Cast<TSOIndoor>().Any(currentIndoor => currentIndoor.Class == divisionClass);
        }

        /// <summary>
        /// For an air-curtain unit, the class comes from the first combination matching the current
        /// model name and the first outdoor model (both case-insensitive), and whose IndoorsCount
        /// equals the integer value of SplitSystemType. With no match, or for other units, it falls
        /// back to Data.Class. OutdoorViewModels must not be empty, as First() throws on an empty
        /// sequence.
        /// </summary>
        private int GetCurrentIndoorUnitClass()
        {
            if (_indoorViewModel.IsAirCurtainUnit)
            {
                var outdoorModelName = _systemViewModel.OutdoorViewModels.First().ModelName;
                var pACiCombination = TSApplication.Instance.TALVATOData.AirCurtainPACiCombinations
                    .FirstOrDefault(c => c.IndoorModel.Equals(_indoorViewModel.ModelName, StringComparison.InvariantCultureIgnoreCase)
                                     && c.OutdoorModel.Equals(outdoorModelName, StringComparison.InvariantCultureIgnoreCase)
                                     && c.IndoorsCount == (int)_systemViewModel.SplitSystemType);
                if (pACiCombination != null)
                    return pACiCombination.Class;
            }

            return _indoorViewModel.Data.Class;
        }

        /// <summary>
        /// Gathers the units of every series 3 division whose id equals divisionID, across all
        /// groups. It sorts them with TSorter and refills cboModels, filtering them for split
        /// systems.
        /// </summary>
        private void LoadModel(int divisionID)
        {
            cboModels.Properties.Items.Clear();
            ArrayList indoorList = new ArrayList();
            for (int index = 0; index < TSApplication.Instance.TALVATOData.indoorGroups.Count; ++index)
            {
                TSIndoorGroup indoorGroup = (TSIndoorGroup)TSApplication.Instance.TALVATOData.indoorGroups[index];
                for (int i = 0; i < indoorGroup.divisions.Count; ++i)
                {
                    TSIndoorDivision division = (TSIndoorDivision)indoorGroup.divisions[i];
                    if (division.id == divisionID && division.series == 3)
                        for (int j = 0; j < division.indoorUnits.Count; ++j)
                        {
                            TSOIndoor indoor = (TSOIndoor)division.indoorUnits[j];
                            // Wraps each unit with its order field as the value TSorter.sort works
                            // on, so objectRef carries the unit through the sort.
                            var sortItem = new TSortItem
                            {
                                objectRef = indoor,
                                value = indoor.order
                            };
                            indoorList.Add(sortItem);
                        }
                }
            }
            TSorter.sort(indoorList);

            // The class is computed once, outside the loop, and only when
            // _systemViewModel.SplitSystem is set. Otherwise classForFilter is -1.
            int classForFilter = _systemViewModel.SplitSystem ? GetCurrentIndoorUnitClass() : -1;
            for (int sortItemIndex = 0; sortItemIndex < indoorList.Count; ++sortItemIndex)
            {
                var indoor = (TSortItem)indoorList[sortItemIndex];
                    // Non-split: every sorted unit is listed. Split: air-curtain units need a
                    // matching combination, and other units must have Class equal to
                    // classForFilter.
                    if (_isSplit == false)
                        cboModels.Properties.Items.Add((TSOIndoor)indoor.objectRef);
                    else
                    {
                        var indoorUnitViewModel = (TSOIndoor) indoor.objectRef;

                        if (indoorUnitViewModel.division.group.IsAirCuratinUnits())
                        {
                            if (IsAirCurtainUnitAllowed(indoorUnitViewModel))
                                cboModels.Properties.Items.Add(indoorUnitViewModel);
                        }

                        else if ((indoorUnitViewModel.Class == classForFilter))
                            cboModels.Properties.Items.Add((TSOIndoor) indoor.objectRef);
                    }
            }
        }

        /// <summary>
        /// Same combination lookup as GetCurrentIndoorUnitClass, but keyed on this unit's model. It
        /// returns true only when a row matches the model, the first outdoor model and the
        /// split-type count.
        /// </summary>
        private bool IsAirCurtainUnitAllowed(TSOIndoor indoorDataObject)
        {
            var splitOutdoorModelName = _systemViewModel.OutdoorViewModels.First().ModelName;
            var matchingCombination = TSApplication.Instance.TALVATOData.AirCurtainPACiCombinations
                .FirstOrDefault(c => c.IndoorModel.Equals(indoorDataObject.model, StringComparison.InvariantCultureIgnoreCase)
                                     && c.OutdoorModel.Equals(splitOutdoorModelName, StringComparison.InvariantCultureIgnoreCase)
                                     && c.IndoorsCount == (int)_systemViewModel.SplitSystemType);

            return (matchingCombination != null) ? true : false;
        }

        /// <summary>
        /// Rebuilds the fan-speed list from scratch. The Ultra High entry comes first, and only
        /// when a TSOIndoor is selected whose airflowUHI is above 0. High, Med and Low always
        /// follow.
        /// </summary>
        private void populateFanSpeeds(string previous)
        {
            comboFanSpeed.Properties.Items.Clear();

            if ((cboModels.Properties.Items.Count > 0) &&
                 (cboModels.SelectedItem != null) &&
                 (cboModels.SelectedItem is TSOIndoor) &&
                 (((TSOIndoor)cboModels.SelectedItem).airflowUHI > 0))
            {
                comboFanSpeed.Properties.Items.Add(TSApplication.Instance.translateString(463));//Ultra High
            }

            comboFanSpeed.Properties.Items.Add(TSApplication.Instance.translateString(464));//High
            comboFanSpeed.Properties.Items.Add(TSApplication.Instance.translateString(465));//Med
            comboFanSpeed.Properties.Items.Add(TSApplication.Instance.translateString(466));//Low

            // Keeps the previous text if it is still listed, otherwise falls back to High. For
            // example, previous "Ultra High" with a newly selected model whose airflowUHI is 0
            // becomes High.
            comboFanSpeed.Text = comboFanSpeed.Properties.Items.Contains(previous) ? previous : TSApplication.Instance.translateString(464);
        }

        private void cboType_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // The flag is true only for the duration of this handler and is reset just before
                // it returns normally.
                _onIndoorTypeChanged = true;
                LoadModel(((TSIndoorDivision)cboType.SelectedItem).id);
                // Records each controller selection in _controllers, keeping the stored value when
                // a combo has no selection. SetControllers can then reselect the same entries
                // after the lists are rebuilt.
                _controllers.MainController = cboMainRemote.SelectedItem != null ? (((TSRemoteControllerType)cboMainRemote.SelectedItem).Id) : _controllers.MainController;
                _controllers.MainControllerModel = comboMainModel.SelectedItem != null ? (((TSRemoteControllerModel)comboMainModel.SelectedItem).Id) : _controllers.MainControllerModel;
                _controllers.SubController = cboSubRemote.SelectedItem != null ? (((TSRemoteControllerType)cboSubRemote.SelectedItem).Id) : _controllers.SubController;
                _controllers.SubControllerModel = comboSubModel.SelectedItem != null ? (((TSRemoteControllerModel)comboSubModel.SelectedItem).Id) : _controllers.SubControllerModel;
                _controllers.SpecialisedWirelessMain = comboMainWirelessType.SelectedItem != null ? (((RCSpecialisedWireless)comboMainWirelessType.SelectedItem).IsSpecialisedWireless) : _controllers.SpecialisedWirelessMain;
                _controllers.SpecialisedWirelessSub = comboSubWirelessType.SelectedItem != null ? (((RCSpecialisedWireless)comboSubWirelessType.SelectedItem).IsSpecialisedWireless) : _controllers.SpecialisedWirelessSub;
                _controllers.RemoteSensorModel = comboRemoteSensor.SelectedItem != null ? ((RCRemoteSensor)comboRemoteSensor.SelectedItem).Id : _controllers.RemoteSensorModel;

                populateFanSpeeds(comboFanSpeed.Text);

                // Outside form load, the first model of the new list is selected. During load, the
                // existing selection is left alone.
                if (_isFormLoad == false)
                    this.cboModels.SelectedIndex = 0;

                var currentIndoorUnit = cboModels.SelectedItem as TSOIndoor;
                if (currentIndoorUnit != null)
                {
                    GetModelCap((TSOIndoor) cboModels.SelectedItem);
                    ResetCheckedAndVisibleOfInterfaceAdapterCheckBox(currentIndoorUnit);
                }

                // Units that are not AHUs drop any AHU kit warnings and clear the error shown on
                // gbUnitInfo.
                if (_indoorViewModel.IsAhuUnit == false)
                {
                    _indoorViewModel.Model.RemoveAhuKitWarnings();
                    _ahuErrorHandler.SetControlError(gbUnitInfo, ErrorHandler.NoError);
                }
                _onIndoorTypeChanged = false;
            }
            catch(Exception thrownException)
            {
                // Any exception in the handler is only logged, so the dialog stays open with
                // whatever state was reached.
                Logger.Log(thrownException);
            }
        }

        /// <summary>
        /// For each combo, selects the entry whose Id, or wireless flag, equals the value stored in
        /// _controllers. When no entry matches, that combo's selection is left unchanged.
        /// </summary>
        private void SetControllers()
        {
            if (cboMainRemote.Properties.Items.OfType<TSRemoteControllerType>().Any(controller => controller.Id == _controllers.MainController))
                cboMainRemote.SelectedItem = cboMainRemote.Properties.Items.OfType<TSRemoteControllerType>().First(controller => controller.Id == _controllers.MainController);

            if (comboMainModel.Properties.Items.OfType<TSRemoteControllerModel>().Any(controller => controller.Id == _controllers.MainControllerModel))
                comboMainModel.SelectedItem = comboMainModel.Properties.Items.OfType<TSRemoteControllerModel>().First(controller => controller.Id == _controllers.MainControllerModel);

            if (cboSubRemote.Properties.Items.OfType<TSRemoteControllerType>().Any(controller => controller.Id == _controllers.SubController))
                cboSubRemote.SelectedItem = cboSubRemote.Properties.Items.OfType<TSRemoteControllerType>().First(controller => controller.Id == _controllers.SubController);

            if (comboSubModel.Properties.Items.OfType<TSRemoteControllerModel>().Any(controller => controller.Id == _controllers.SubControllerModel))
                comboSubModel.SelectedItem = comboSubModel.Properties.Items.OfType<TSRemoteControllerModel>().First(controller => controller.Id == _controllers.SubControllerModel);

            if (comboMainWirelessType.Properties.Items.OfType<RCSpecialisedWireless>().Any(controller => controller.IsSpecialisedWireless == _controllers.SpecialisedWirelessMain))
                comboMainWirelessType.SelectedItem = comboMainWirelessType.Properties.Items.OfType<RCSpecialisedWireless>().First(controller => controller.IsSpecialisedWireless == _controllers.SpecialisedWirelessMain);

            if (comboSubWirelessType.Properties.Items.OfType<RCSpecialisedWireless>().Any(controller => controller.IsSpecialisedWireless == _controllers.SpecialisedWirelessSub))
                comboSubWirelessType.SelectedItem = comboSubWirelessType.Properties.Items.OfType<RCSpecialisedWireless>().First(controller => controller.IsSpecialisedWireless == _controllers.SpecialisedWirelessSub);

            if (comboRemoteSensor.Properties.Items.OfType<RCRemoteSensor>().Any(controller => controller.Id == _controllers.RemoteSensorModel))
                comboRemoteSensor.SelectedItem = comboRemoteSensor.Properties.Items.OfType<RCRemoteSensor>().First(controller => controller.Id == _controllers.RemoteSensorModel);
        }

        /// <summary>
        /// Rebuilds the panel choices from the selected model's PanelSet when its PanelSetId is
        /// non-zero. Otherwise it clears and disables the panel combo.
        /// </summary>
        private void SetPanelSelection()
        {
            var indoor = (TSOIndoor)cboModels.SelectedItem;
            if (indoor != null && indoor.PanelSetId != 0)
            {
                comboPanelSelection.Properties.Items.Clear();

                var panelSet = indoor.PanelSet;

                foreach (var panel in panelSet)
                {
                    comboPanelSelection.Properties.Items.Add(panel.Panel);
                }

                // During form load the panel stored in the view model is preferred. Later, the
                // combo's current selection is used instead.
                var selectedPanel = _indoorViewModel.Panel;
                if (_isFormLoad == false)
                    selectedPanel = (TSIndoorPanel)comboPanelSelection.SelectedItem;
                // A panel that is not in the rebuilt list is replaced by the set's default panel.
                if (comboPanelSelection.Properties.Items.Contains(selectedPanel) == false)
                {
                    selectedPanel = indoor.PanelSetId != 0
                                        ? panelSet.FirstOrDefault(p => p.IsDefault).Panel
                                        : null;
                }
                // The user can change the panel only when the set offers more than one.
                comboPanelSelection.Enabled = (panelSet.Count() > 1);
                comboPanelSelection.SelectedItem = selectedPanel;
                
            }
            else
            {
                comboPanelSelection.Properties.Items.Clear();
                comboPanelSelection.SelectedItem = null;
                comboPanelSelection.Enabled = false;
            }
        }

        /// <summary>
        /// Unchecks the FSM interface adaptor before hiding it when the new model cannot have one,
        /// so a hidden box is never left checked.
        /// </summary>
        private void ResetCheckedAndVisibleOfInterfaceAdapterCheckBox(TSOIndoor indoor)
        {
            if (chkFsmInterfaceAdaptor.Checked && !indoor.CanHaveInterfaceAdapter())
            {
                chkFsmInterfaceAdaptor.Checked = false;
            }
            chkFsmInterfaceAdaptor.Visible = indoor.CanHaveInterfaceAdapter();
        }

        /// <summary>
        /// Hides the heating label when the first outdoor unit of the system is cooling-only, and
        /// then shows no heating value.
        /// </summary>
        private void GetModelCap(TSOIndoor indoor)
        {
            bool coolingOnlyUnits = false;
            if (_indoorViewModel.System.Model.Outdoors.Count > 0)
                coolingOnlyUnits = TSApplication.Instance.TALVATOData.isOutdoorCoolingOnly(_indoorViewModel.System.Model.Outdoors[0].ModelName);

            if (coolingOnlyUnits)
                lbNominalHeating.Visible = false;
            else
                lbNominalHeating.Visible = true;

            // The indoor argument only guards the update and supplies HP. The capacities are read
            // for _indoorViewModel.Model.LegacyModel at the view model's FanSpeed and formatted
            // with two decimals, e.g. 5.6 becomes "5.60 kW".
            if (indoor != null)
            {
                TSystem system = _indoorViewModel.System.Model.LegacyModel;
                lbNominalCoolingValue.Text = string.Format("{0:0.00} kW", TSApplication.Instance.TALVATOData.GetCoolingWithFanSpeed(_indoorViewModel.Model.LegacyModel, _indoorViewModel.FanSpeed, system));
                lbNominalHeatingValue.Text = coolingOnlyUnits ? string.Empty : string.Format("{0:0.00} kW", TSApplication.Instance.TALVATOData.GetHeatingWithFanSpeed(_indoorViewModel.Model.LegacyModel, _indoorViewModel.FanSpeed, system));
                lbHorsepower.Text = indoor.HP.ToString();
            }
        }

        /// <summary>
        /// Settings are applied only when ValidateIndoorUnitParameters returns false.
        /// IsApplyAndAddOtherClicked false tells the caller no further unit is wanted.
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e)
        {
            if (!ValidateIndoorUnitParameters())
            {
                ApplyIndoorSettings();
                DialogResult = DialogResult.OK;
                IsApplyAndAddOtherClicked = false;
            }
        }

        /// <summary>
        /// Same path as OK, except IsApplyAndAddOtherClicked is set to true.
        /// </summary>
        private void OnApplyAndAddOtherClick(object sender, EventArgs e)
        {
            if (!ValidateIndoorUnitParameters())
            {
                ApplyIndoorSettings();
                DialogResult = DialogResult.OK;
                IsApplyAndAddOtherClicked = true;
            }
        }

        /// <summary>
        /// Copies every control into _indoorViewModel. Data is replaced first because later steps
        /// read Data.model and Data.IsAHU.
        /// </summary>
        private void ApplyIndoorSettings()
        {
            _indoorViewModel.Data = (TSOIndoor)cboModels.SelectedItem;
            _indoorViewModel.Data.IndoorImage = TImages.GetIndoorImageThumbnail(TSApplication.Instance.TALVATOData, _indoorViewModel.Data.model, 0);
            // A change of model compared with _backupData clears RequiredSensible.
            if (_indoorViewModel.Data.model.Equals(_backupData.model) == false)
                _indoorViewModel.Model.RequiredSensible = null;
            _indoorViewModel.UnitNumber = Convert.ToInt32(tbIndoorUnitNo.Text);
            _indoorViewModel.ScheduleTimer = chkSchedTimer.Checked;
            _indoorViewModel.T10 = chkT10.Checked;
            _indoorViewModel.InterfaceAdaptorForFsm = chkFsmInterfaceAdaptor.Checked;

            // The combo text is compared with the translated labels. Any text that matches none of
            // Ultra High, Med or Low, including High, becomes High.
            if (comboFanSpeed.Text == TSApplication.Instance.translateString(463))//Ultra High
                _indoorViewModel.FanSpeed = TFanSpeed.UltraHigh;
            else if (comboFanSpeed.Text == TSApplication.Instance.translateString(465))//Med
                _indoorViewModel.FanSpeed = TFanSpeed.Medium;
            else if (comboFanSpeed.Text == TSApplication.Instance.translateString(466))//Low
                _indoorViewModel.FanSpeed = TFanSpeed.Low;
            else
                _indoorViewModel.FanSpeed = TFanSpeed.High;

            _indoorViewModel.OffCoilTemperatureControl = chkOffCoil.Checked;
            // When checked, the Extension flag is added to the existing flags. When unchecked, all
            // flags reset to None, not just Extension.
            _indoorViewModel.ExtensionFlags = rdExtension.Checked ? _indoorViewModel.ExtensionFlags.Add(ExtensionFlags.Extension) : ExtensionFlags.None;
            _indoorViewModel.HasExpansionValve = chkExpansionValve.Checked;

            float result;
            // Text that does not parse as a float sets the off-coil temperature to 12.
            if (float.TryParse(tbOffCoil.Text, out result))
                _indoorViewModel.OffCoilTemperature = Convert.ToSingle(tbOffCoil.Text);
            else
                _indoorViewModel.OffCoilTemperature = 12d;

            // No selection, or the NotSelected placeholder, leaves the unit without a room.
            if (cboRoomList.SelectedItem == null)
                _indoorViewModel.Room = null;
            else
                _indoorViewModel.Room = ((RoomViewModel)cboRoomList.SelectedItem).NotSelected ? null : ((RoomViewModel)cboRoomList.SelectedItem);

            // float.TryParse writes 0 to result on failure, so unparsable elevation and
            // pipe-length text both store 0.
            float.TryParse(relativeElevationTextBox.Text, out result);
            _indoorViewModel.ElevationAboveFloor = result;

            float.TryParse(tbPipeLength.Text, out result);
            _indoorViewModel.PipeLength = result;

            // The main and sub controller combos and the remote sensor combo are cast directly, so
            // each must have a selection here. The model ids fall back to 0 when their combos are
            // empty.
            _indoorViewModel.MainController = ((TSRemoteControllerType)cboMainRemote.SelectedItem).Id;
            _indoorViewModel.MainControllerModel = comboMainModel.SelectedItem == null ? 0 : ((TSRemoteControllerModel)comboMainModel.SelectedItem).Id;
            // The wireless flags are false when the wireless combo has no items. Otherwise they
            // are read from its selected entry.
            _indoorViewModel.SpecialisedWirelessMain = (comboMainWirelessType.Properties.Items.Count != 0) && (((RCSpecialisedWireless)comboMainWirelessType.SelectedItem).IsSpecialisedWireless);
            _indoorViewModel.SubController = ((TSRemoteControllerType)cboSubRemote.SelectedItem).Id;
            _indoorViewModel.SubControllerModel = comboSubModel.SelectedItem == null ? 0 : ((TSRemoteControllerModel)comboSubModel.SelectedItem).Id;
            _indoorViewModel.SpecialisedWirelessSub = ((comboSubWirelessType.Properties.Items.Count != 0) && (((RCSpecialisedWireless)comboSubWirelessType.SelectedItem).IsSpecialisedWireless));
            // RemoteSensor is true for any sensor Id other than 0.
            _indoorViewModel.RemoteSensor = ((RCRemoteSensor)comboRemoteSensor.SelectedItem).Id != 0;
            _indoorViewModel.RemoteSensorModel = ((RCRemoteSensor)comboRemoteSensor.SelectedItem).Id;

            // The entry whose text equals translated string 524 sets both zone ids to -1. Any
            // other entry is taken as a TControlZone.
            if (cboZones.Properties.Items[cboZones.SelectedIndex].ToString() != TSApplication.Instance.translator.getString(524))
            {
                var control = (TControlZone)cboZones.Properties.Items[cboZones.SelectedIndex];
                _indoorViewModel.ZoneControllerId = control.controlID;
                _indoorViewModel.ZoneId = control.zoneID;
            }
            else
            {
                _indoorViewModel.ZoneId = -1;
                _indoorViewModel.ZoneControllerId = -1;
            }

            //changed just to inform that length/height have changed for the warning message
            if (_indoorViewModel.PipeLength != _lengthBefore || _indoorViewModel.Elevation != _heightBefore)
                _indoorViewModel.System.LengthOrHeightChanged = true;

            // The as cast leaves Floor null when the item at SelectedIndex is not a
            // FloorViewModel.
            _indoorViewModel.Floor = cboFloorList.Properties.Items[cboFloorList.SelectedIndex] as FloorViewModel;

            // When the unit cannot have a RAP valve, EnableRapValve keeps its previous value.
            if (CanUnitHasRapValve())
                _indoorViewModel.EnableRapValve = checkEditRapValve.Checked;
            // AHUs take fresh air from the radio button, and other units from the checkbox.
            _indoorViewModel.UseFreshAir = _indoorViewModel.Data.IsAHU ? rdoUseFreshAirForAHU.Checked : checkEditFreshAirIntakeMode.Checked;
            
            SaveAhuValues();
            SaveWheValues();

            // Empty text stores null. Whitespace-only text passes the check and trims to "", e.g.
            // "  " becomes "".
            _indoorViewModel.UnitName = !String.IsNullOrEmpty(tbUnitName.Text) ? tbUnitName.Text.Trim() : null;

            if (_isSplit)
                SetIndoorPanelsForSplitSystem();

            // Set after SetIndoorPanelsForSplitSystem, so the combo's selection is what ends up
            // stored.
            _indoorViewModel.Panel = (TSIndoorPanel)comboPanelSelection.SelectedItem;

            SetIndoorUnitTemperatures();
            SaveAirCurtainValues();
        }

        /// <summary>
        /// Only air-curtain units write these values. Both combos must then have a selection, as
        /// their items are cast directly.
        /// </summary>
        private void SaveAirCurtainValues()
        {
            if (_indoorViewModel.IsAirCurtainUnit)
            {
                _indoorViewModel.AirOutletTemperature = ((AirCurtainNominalCapacity)cbAirOutletTemperature.SelectedItem).AirOutletTemperature;
                _indoorViewModel.AirCurtainInstallationCondition = ((AirCurtainInstallationCondition)cbInstallationCondition.SelectedItem).InstallationCondition;
            }
        }

        /// <summary>
        /// Reads the third character of selectedZone and returns its digit value, or -1 when it is
        /// not a digit. For example "AB7X" gives 7 and "ABCD" gives -1. The string needs at least
        /// three characters, or Substring throws.
        /// </summary>
        public int getZoneID(string selectedZone)
        {
            int digit = -1;
            if (int.TryParse(selectedZone.Substring(2, 1), out digit))
            {
                digit = Convert.ToInt32(selectedZone.Substring(2, 1));
            }
            return digit;
        }
    }
}
