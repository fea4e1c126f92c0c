/*
 * Handles the indoor-unit dialog's reactions to a new model choice, a room choice, the unit
 * number, off-coil temperature control and fan speed, and fills every caption with translated
 * text. A model change snapshots the current model, assigns the new data, clears and reloads the
 * parameters for the unit type when the form is not loading, then rebuilds the controller combos
 * and refreshes the duties and window state. The _isFormLoad flag decides whether stored values
 * are kept or reset, and _onIndoorModelChanged is raised only while the controller combos are
 * rebuilt. Most edits end with RefreshDuties(false) followed by updateCorrectedDuties, so the
 * corrected figures shown come from freshly recalculated duties.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraTab;
using System.Resources;
using LanriDor.Classes;
using Vrf.Core;
using LanriDor.Components;
using Vrf.Presentation.ViewModels;
using Vrf.Presentation;
using DevExpress.XtraEditors;

namespace LanriDor
{
    public partial class TfrmIndoorDetails : Form
    {
        /// <summary>
        /// Occurs when the _cboModels selected index changed event.
        /// </summary>
        /// <param name="sender">
        /// The sender.
        /// </param>
        /// <param name="e">
        /// The event Handler.
        /// </param>
        private void cboModels_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The clone must be taken before SetIndoorViewModelData replaces the data, because
            // OldDefaultValues, IsDefaultValues and resetControllerIfDefaultWasSelected all
            // compare against the model as it was before this selection.
            IndoorModel beforSelectionIndoorModel = _indoorViewModel.Model.Clone();
            if (_indoorViewModel.Model.IsAhuUnit)
            {
                _indoorViewModel.Model.OldDefaultValues(beforSelectionIndoorModel); //Set the ahu default value of the before selected ahu type
            }

            // In a split system after load, every indoor view model gets the same selected
            // TSOIndoor; otherwise only this form's indoor changes.
            SetIndoorViewModelData((TSOIndoor)cboModels.SelectedItem);

            // Runs after the data assignment so the model-name comparison sees the newly selected
            // model.
            ValidateSplitIndoorUnitsTypeMix();

            // During form load the stored parameters are kept; errors are cleared and
            // type-specific parameters reloaded only for a change made after load.
            if (!_isFormLoad)
            {
                // Errors left over from the previous unit type are cleared before new parameters
                // load, so they don't stay attached to fields that no longer apply.
                _indoorViewModel.Model.RemoveAhuKitWarnings();
                _errorHandler.SetControlError(gbUnitInfo, ErrorHandler.NoError); // hide all ahu kit errors
                ResetAhuKitFieldsErrors(true);
                ResetWheFieldsErrors();
                if (_indoorViewModel.IsAhuUnit)
                {
                    // Default AHU parameters are loaded when the previous model still had default
                    // values or the new model reports default AHU values; otherwise the customised
                    // values are kept.
                    if (_indoorViewModel.Model.IsDefaultValues(beforSelectionIndoorModel) ||
                        _indoorViewModel.Model.AhuHasDefaultValues)
                    {
                        LoadAhuParameters(true, true);
                    }
                    else
                    {
                        LoadAhuParameters(false, false);
                    }
                    // The AHU unit is calculated here with false and again further down with true,
                    // once the split-system fan speeds and the off-coil checkbox have been brought
                    // up to date.
                    CalculateAndUpdateAhuUnit(false);
                }
                else
                    if (_indoorViewModel.IsWheUnit)
                    {
                        LoadWheParameters(true);
                        // Nominal WHE figures are calculated only after LoadWheParameters has put
                        // the new parameters in place.
                        _indoorViewModel.Model.RunWheNominalCalculations();
                    }
                    else if (_indoorViewModel.IsAirCurtainUnit)
                    {
                        LoadAirCurtainParameters(true);
                    }

                if (_systemViewModel.SplitSystem)
                {
                    // Other indoors in the split system may need their fan speed lowered if the
                    // new model has no ultra-high airflow.
                    UpdateSplitIndoorUnitsParameters();
                }

                // The text box is cleared before the checkbox is unchecked; setting Checked can
                // raise chkOffCoil_CheckedChanged when its value actually changes, and that
                // handler sets the text again.
                if (!_indoorViewModel.Data.OffCoilTemperatureControl)
                {
                    tbOffCoil.Text = string.Empty;
                    chkOffCoil.Checked = _indoorViewModel.Data.OffCoilTemperatureControl;
                }
                else
                {
                    chkOffCoil.Checked = _indoorViewModel.Data.OffCoilTemperatureControl;
                }
                if (_indoorViewModel.IsAhuUnit)
                {
                    CalculateAndUpdateAhuUnit(true);
                }

            }

            // The capacities shown are read again for the new selection, whether or not the form
            // is loading.
            GetModelCap((TSOIndoor)cboModels.SelectedItem);

            // Each controller setting takes the Id or flag of the item currently selected in its
            // combo, and keeps its previous value when that combo has nothing selected.
            _controllers.MainController = cboMainRemote.SelectedItem != null ? ((TSRemoteControllerType) cboMainRemote.SelectedItem).Id : _controllers.MainController;
            _controllers.MainControllerModel = comboMainModel.SelectedItem != null ? ((TSRemoteControllerModel) comboMainModel.SelectedItem).Id : _controllers.MainControllerModel;
            _controllers.SubController = cboSubRemote.SelectedItem != null ? ((TSRemoteControllerType) cboSubRemote.SelectedItem).Id : _controllers.SubController;
            _controllers.SubControllerModel = comboSubModel.SelectedItem != null ? ((TSRemoteControllerModel)comboSubModel.SelectedItem).Id : _controllers.SubControllerModel;

            _controllers.SpecialisedWirelessMain = comboMainWirelessType.SelectedItem != null ?
                                                        ((RCSpecialisedWireless)comboMainWirelessType.SelectedItem).IsSpecialisedWireless : _controllers.SpecialisedWirelessMain;

            _controllers.SpecialisedWirelessSub = comboSubWirelessType.SelectedItem != null ?
                                                        ((RCSpecialisedWireless)comboSubWirelessType.SelectedItem).IsSpecialisedWireless : _controllers.SpecialisedWirelessSub;
            _controllers.RemoteSensorModel = comboRemoteSensor.SelectedItem != null ? ((RCRemoteSensor)comboRemoteSensor.SelectedItem).Id : _controllers.RemoteSensorModel;

            // The fan speed list is rebuilt for the new model, given the fan speed text currently
            // shown.
            populateFanSpeeds(comboFanSpeed.Text);
            // Duties are recalculated for the whole system because a different model changes this
            // indoor's capacity.
            _indoorViewModel.System.Model.RefreshDuties(false);

            // When the model can't take an expansion valve the box is both disabled and unchecked;
            // when it can, the box is enabled but its checked state is left as it was.
            if (!_indoorViewModel.CanHaveExpansionValve)
            {
                chkExpansionValve.Enabled = false;
                chkExpansionValve.Checked = false;
            }
            else
            {
                chkExpansionValve.Enabled = true;
            }
            
            // The flag is set only while the main and sub controller combos are rebuilt and their
            // models checked, and cleared straight afterwards.
            _onIndoorModelChanged = true;
            buildControlCombos(cboMainRemote, _indoorViewModel.Model, true);

            buildControlCombos(cboSubRemote, _indoorViewModel.Model, false);
            CheckControllerModel(comboMainModel);
            CheckControllerModel(comboSubModel);
            _onIndoorModelChanged = false;

            // An existing indoor restores its saved controllers during load; a change after load
            // resets a controller that was on the old model's default; a newly created indoor
            // during load does neither.
            if (_isNewlyCreatedIndoor == false && _isFormLoad)
            {
                SetControllers();
            }
            else if (!_isFormLoad)
            {
                resetControllerIfDefaultWasSelected(beforSelectionIndoorModel.Data, (TSOIndoor)cboModels.SelectedItem);
            }

            // The panel, corrected duties, window controls and the two check edits are refreshed
            // last, after the data and controllers have settled.
            SetPanelSelection();
            updateCorrectedDuties();
            UpdateWindowControls();
            SetFreshAirIntakeModeCheckEdit();
            SetRapValveCheckEdit();
        }

        /// <summary>
        /// Keeps each split-system indoor's panel compatible with the selected model: a model with
        /// PanelSetId 0 clears every panel, a panel already in the set is kept, and any other panel
        /// is replaced by the set's default panel, or by null when the set has no default.
        /// </summary>
        private void SetIndoorPanelsForSplitSystem()
        {
            var selectedIndoorModel = (TSOIndoor)cboModels.SelectedItem;
            foreach (var indoorViewModel in _systemViewModel.IndoorViewModels)
            {
                if (selectedIndoorModel.PanelSetId == 0)
                {
                    indoorViewModel.Panel = null;
                    continue;
                }

                var panelSet = selectedIndoorModel.PanelSet;

                // All is true for an empty panel set, so an empty set always leads to the default
                // lookup, which then gives null.
                if (panelSet.Select(p => p.Panel).All(p => p != indoorViewModel.Panel))
                {
                    indoorViewModel.Panel = panelSet.FirstOrDefault(ps => ps.IsDefault)?.Panel;
                }
            }
        }

        /// <summary>
        /// Applies only to split systems with more than one indoor; the error is cleared first,
        /// then message 1661 is set if any indoor's model name differs from this form's indoor,
        /// ignoring case, so "ABC" and "abc" count as the same model.
        /// </summary>
        private void ValidateSplitIndoorUnitsTypeMix()
        {
            if (_systemViewModel.SplitSystem && _systemViewModel.IndoorViewModels.Count() > 1)
            {
                this._errorHandler.SetControlError(gbUnitInfo, string.Empty, isAllowSetError: true);
                var modelOfFirstIndoor = _indoorViewModel.ModelName;
                if (_systemViewModel.IndoorViewModels.Any(indoor => !string.Equals(modelOfFirstIndoor, indoor.ModelName, StringComparison.OrdinalIgnoreCase)))
                {
                    this._errorHandler.SetControlError(gbUnitInfo, new[] { TSApplication.Instance.translateString(1661) }, false, ErrorIconAlignment.TopRight, -11);
                }
            }
        }

        /// <summary>
        /// Only the other indoors are visited; one set to UltraHigh whose ultra-high airflow
        /// compares equal to zero through MathUtils.Equals is moved down to High, and every other
        /// fan speed is left alone.
        /// </summary>
        private void UpdateSplitIndoorUnitsParameters()
        {
            var indoors = _systemViewModel.IndoorViewModels.Where(i=>i!=_indoorViewModel);
            foreach (var indoor in indoors)
            {
                if (MathUtils.Equals(indoor.Data.airflowUHI, 0f) && indoor.FanSpeed == TFanSpeed.UltraHigh)
                {
                    indoor.FanSpeed = TFanSpeed.High;
                }
            }
        }

        /// <summary>
        /// In a split system after load all indoors end up referencing the same TSOIndoor object;
        /// during load, or outside a split system, only the current indoor is assigned.
        /// </summary>
        private void SetIndoorViewModelData(TSOIndoor indoorData)
        {
            if (_systemViewModel.SplitSystem && !_isFormLoad)
            {
                foreach (var indoorViewModel in _systemViewModel.IndoorViewModels)
                {
                    indoorViewModel.Data = indoorData;
                }
            }
            else
            {
                _indoorViewModel.Data = indoorData;
            }
        }

        /// <summary>
        /// Assigns every caption, tooltip and tab title from translated strings looked up by
        /// number; labels that may be too narrow use SetTextWithAutoEllipsis, and a few pass
        /// correctionWidth 9 to change the width used for the ellipsis.
        /// </summary>
        public void SetControlText()
        {
            lbRoomName.SetTextWithAutoEllipsis(TSApplication.Instance.translator.getString(104));
            lbIndoorUnitModel.SetTextWithAutoEllipsis(TSApplication.Instance.translator.getString(105));
            lbIndoorUnitType.Text = TSApplication.Instance.translator.getString(106);
            lbIndoorUnitNumber.SetTextWithAutoEllipsis(TSApplication.Instance.translator.getString(107));
            gbUnitInfo.Text = TSApplication.Instance.translator.getString(108);
            lbNominalCooling.SetTextWithAutoEllipsis(TSApplication.Instance.translator.getString(115));
            lbNominalHeating.SetTextWithAutoEllipsis(TSApplication.Instance.translator.getString(117));
            lbUnitHorsepower.SetTextWithAutoEllipsis(TSApplication.Instance.translator.getString(110));
            lbCorrectedCooling.SetTextWithAutoEllipsis(TSApplication.Instance.translator.getString(118));
            lbCorrectedSensible.SetTextWithAutoEllipsis(TSApplication.Instance.translator.getString(119), correctionWidth: 9);
            lbCorrectedHeating.SetTextWithAutoEllipsis(TSApplication.Instance.translator.getString(120));
            btnSchedule.Text = TSApplication.Instance.translator.getString(341);
            Text = TSApplication.Instance.translator.getString(455);
            groupLocation.Text = TSApplication.Instance.translator.getString(456);
            groupIDU.Text = TSApplication.Instance.translator.getString(458);
            lbFanSpeed.SetTextWithAutoEllipsis(TSApplication.Instance.translator.getString(459));
            groupRemote.Text = TSApplication.Instance.translator.getString(400);
            lbMain.SetTextWithAutoEllipsis(TSApplication.Instance.translator.getString(460), correctionWidth: 9);
            lbSub.SetTextWithAutoEllipsis(TSApplication.Instance.translator.getString(461), correctionWidth: 9);
            grpOffCoil.Text = TSApplication.Instance.translator.getString(467);
            chkOffCoil.SetTextWithAutoEllipsis(TSApplication.Instance.translator.getString(468));
            lbOffCoil.SetTextWithAutoEllipsis(TSApplication.Instance.translator.getString(469), correctionWidth: 9);
            groupBox1.Text = TSApplication.Instance.translator.getString(470);
            rdInstallation.Text = TSApplication.Instance.translator.getString(471);
            rdExtension.Text = TSApplication.Instance.translator.getString(472);
            lbDistribCoolingLabel.SetTextWithAutoEllipsis(TSApplication.Instance.translator.getString(473));
            lbDistribSensibleLabel.SetTextWithAutoEllipsis(TSApplication.Instance.translator.getString(474));
            lbDistribHeatingLabel.SetTextWithAutoEllipsis(TSApplication.Instance.translator.getString(475));
            lbElevationNote.SetTextWithAutoEllipsis(TSApplication.Instance.translator.getString(478));
            lbIDUElevation.SetTextWithAutoEllipsis(TSApplication.Instance.translator.getString(1422));
            lbPipeLength.SetTextWithAutoEllipsis(TSApplication.Instance.translator.getString(479));
            btnOk.SetTextWithAutoEllipsis(TSApplication.Instance.translator.getString(3));
            btnCancel.SetTextWithAutoEllipsis(TSApplication.Instance.translator.getString(4));
            lbZones.Text = TSApplication.Instance.translator.getString(527);
            chkFsmInterfaceAdaptor.SetTextWithAutoEllipsis(TSApplication.Instance.txt.InterfaceAdaptor);
            chkExpansionValve.SetTextWithAutoEllipsis(TSApplication.Instance.translator.getString(993));
            tabGeneral.Text = TSApplication.Instance.translator.getString(361);
            AhuTabPage.Text = TSApplication.Instance.translator.getString(1040);


            // The electrical, heat-exchanger and AHU captions follow the same pattern as the
            // general tab above.
            runningCurrent.SetTextWithAutoEllipsis(TSApplication.Instance.translator.getString(583));
            inputPower.SetTextWithAutoEllipsis(TSApplication.Instance.translator.getString(584));
            fusedIsolator.SetTextWithAutoEllipsis(TSApplication.Instance.translator.getString(585));

            insideDiameter.SetTextWithAutoEllipsis(TSApplication.Instance.translator.getString(1045));
            distanceBetweenTubeSheets.SetTextWithAutoEllipsis(TSApplication.Instance.translator.getString(1046));
            numberOfPaths.SetTextWithAutoEllipsis(TSApplication.Instance.translator.getString(1047));
            numberOfSteps.SetTextWithAutoEllipsis(TSApplication.Instance.translator.getString(1048));
            numberOfRows.SetTextWithAutoEllipsis(TSApplication.Instance.translator.getString(1049));
            lblAhuFrontArea.SetTextWithAutoEllipsis(TSApplication.Instance.translator.getString(1656));

            cooling.SetTextWithAutoEllipsis(TSApplication.Instance.translator.getString(1050));
            heating.SetTextWithAutoEllipsis(TSApplication.Instance.translator.getString(1051));
            rdoUseDefaultParameters.Text = TSApplication.Instance.translator.getString(1133);
            rdoUseCustomParameters.Text = TSApplication.Instance.translator.getString(1134);
            rdoUseFreshAirForAHU.Text = TSApplication.Instance.translator.getString(1056);
            rdoUseRoomAirForAHU.Text = TSApplication.Instance.translator.getString(1144);
            checkEditFreshAirIntakeMode.Text = TSApplication.Instance.translator.getString(1898);


            grpAhuElectricalParameter.Text = TSApplication.Instance.translator.getString(1145);
            lbAirVolumeOfAhu.SetTextWithAutoEllipsis(TSApplication.Instance.translator.getString(1146));

            lblAhuDisclaimer.Text = TSApplication.Instance.translator.getString(1136);
            btnShowHelp.Text = TSApplication.Instance.translator.getString(1147);
            gbDimensionsOfAhuKit.Text = TSApplication.Instance.translator.getString(1149);
            lblAhuLength.Text = TSApplication.Instance.translator.getString(319);
            lblAhuWidth.Text = TSApplication.Instance.translator.getString(419);
            lblAhuHeight.Text = TSApplication.Instance.translator.getString(420);

            relativeElevationLabel.SetTextWithAutoEllipsis(TSApplication.Instance.translateString(1421));
            // Both elevation tooltips reuse string 478, the same text shown in lbElevationNote.
            relativeElevationLabel.ToolTip = TSApplication.Instance.translator.getString(478);
            relativeElevationTextBox.ToolTip = TSApplication.Instance.translator.getString(478);
            lbFloorName.SetTextWithAutoEllipsis(TSApplication.Instance.translateString(384));
            groupElevation.Text = TSApplication.Instance.translateString(385);

            lbSummerIndoor.SetTextWithAutoEllipsis(TSApplication.Instance.translator.getString(484));
            lbSummerOutdoor.SetTextWithAutoEllipsis(TSApplication.Instance.translator.getString(485));
            // The winter indoor and outdoor labels reuse the summer strings 484 and 485; only the
            // Wb and Db suffix labels differ.
            lbWinterIndoor.SetTextWithAutoEllipsis(TSApplication.Instance.translator.getString(484));
            lbWinterOutdoor.SetTextWithAutoEllipsis(TSApplication.Instance.translator.getString(485));

            lbTemperatureCooling.SetTextWithAutoEllipsis(TSApplication.Instance.translator.getString(1453));
            lbTemperatureHeating.SetTextWithAutoEllipsis(TSApplication.Instance.translator.getString(1454));

            lbSummerIndoorWb.SetTextWithAutoEllipsis(TSApplication.Instance.txt.Wb);
            lbSummerOutdoorDb.SetTextWithAutoEllipsis(TSApplication.Instance.txt.Db);
            lbWinterOutdoorWb.SetTextWithAutoEllipsis(TSApplication.Instance.txt.Wb);
            lbWinterIndoorDb.SetTextWithAutoEllipsis(TSApplication.Instance.txt.Db);
            btnResetToDefault.Text = TSApplication.Instance.translator.getString(1628);
            rdUseIndoorTempoeratures.Text = TSApplication.Instance.translateString(1677);
            rdUseSystemOrRoomTempoeratures.Text = TSApplication.Instance.translateString(1679);
            IUsConditionsTabPage.Text = TSApplication.Instance.translateString(1678);

            lbCooling.SetTextWithAutoEllipsis(TSApplication.Instance.translateString(202));
            lbCoolingDB.SetTextWithAutoEllipsis(TSApplication.Instance.txt.Db);
            lbCoolingRH.SetTextWithAutoEllipsis(TSApplication.Instance.txt.Rh);
            lbHeating.SetTextWithAutoEllipsis(TSApplication.Instance.translateString(204));
            lbHeatingDB.SetTextWithAutoEllipsis(TSApplication.Instance.txt.Db);
            lbRemoteSensor.SetTextWithAutoEllipsis(TSApplication.Instance.translateString(1806));

            lblAirOutletTemperature.SetTextWithAutoEllipsis(TSApplication.Instance.translateString(1685));
            lblInstallationCondition.SetTextWithAutoEllipsis(TSApplication.Instance.translateString(1686));
            AirCurtainTabPage.Text = TSApplication.Instance.translator.getString(1691);
            checkEditRapValve.SetTextWithAutoEllipsis(TSApplication.Instance.translateString(121));
            lbUnitName.SetTextWithAutoEllipsis(TSApplication.Instance.translateString(1734));
            btnApplyAndAddOther.SetTextWithAutoEllipsis(TSApplication.Instance.translateString(1756));

            lbInsideVolumeOfHeatExchanger.Text = TSApplication.Instance.translator.getString(1821);
            lbPanelSelection.Text = TSApplication.Instance.translator.getString(625);
        }

        /// <summary>
        /// Rebuilds the room list from scratch: the not-specified entry comes first, then the
        /// system-rooms heading and its rooms, then the project-rooms heading and its rooms, and
        /// each heading is added only when its list has at least one room.
        /// </summary>
        private void LoadRooms()
        {
            cboRoomList.Properties.Items.Clear();
            cboRoomList.Properties.Items.Add(_notSpecifiedRoomValue);

            if (_systemViewModel.Rooms.Count > 0)
            {
                cboRoomList.Properties.Items.Add(ComboBoxSystemRooms);
                foreach (RoomViewModel room in _systemViewModel.Rooms)
                {
                    cboRoomList.Properties.Items.Add(room);
                }
            }
            if (_systemViewModel.Project.Rooms.Count > 0)
            {
                cboRoomList.Properties.Items.Add(ComboBoxProjectRooms);
                foreach (RoomViewModel room in _systemViewModel.Project.Rooms)
                {
                    cboRoomList.Properties.Items.Add(room);
                }
            }
            // Clearing the items drops the selection, so the current room is selected again after
            // the rebuild.
            SetSelectedRoom();
        }

        private void  SetSelectedRoom()
        {
            // An indoor without a room shows the not-specified entry.
            cboRoomList.SelectedItem = _indoorViewModel.Room ?? _notSpecifiedRoomValue;
        }
        
        /// <summary>
        /// Occurs when rooms management is clicked.
        /// </summary>
        /// <param name="sender">
        /// The sender.
        /// </param>
        /// <param name="e">
        /// The event Handler.
        /// </param>
        private void btnRoomManagement_Click(object sender, EventArgs e)
        {
            // Opens system properties on the rooms tab; rooms and floors are reloaded only when
            // the dialog returns OK, and the current floor selection is passed back in.
            using (TfrmSystemProperties manageRoom = new TfrmSystemProperties(_systemViewModel))
            {
                manageRoom.floorTab.SelectedTabPage = manageRoom.tabRooms;
                if (manageRoom.ShowDialog() == DialogResult.OK)
                {
                    LoadRooms();                    
                    LoadFloors(cboFloorList.SelectedItem as FloorViewModel);
                    manageRoom.Dispose();
                    IsSystemPropertiesChanged = manageRoom.IsSystemPropertiesChanged;
                }
                // Duties are recalculated whatever the dialog result.
                _indoorViewModel.System.Model.RefreshDuties(false);
                updateCorrectedDuties();
            }
           
        }

        /// <summary>
        /// Occurs when the indoor unit number changes and is validating.
        /// </summary>
        /// <param name="sender">
        /// The sender.
        /// </param>
        /// <param name="e">
        /// The event Handler.
        /// </param>
        private void tbIndoorUnitNo_Validating(object sender, CancelEventArgs e)
        {
            int id;
            // The && short-circuits, so uniqueness is checked only after the text has parsed as a
            // positive integer; ProcessError then shows or clears message 806 on the edit.
            bool success = TryValidateTextEditAsPositiveInt(sender, out id) && IsUniqueId(id);

            ProcessError(success, (Control)sender, 806);

            if (success)
            {
                // A valid entry is written back from the parsed number, so the text matches how
                // the integer prints.
                tbIndoorUnitNo.Text = id.ToString();
            }
        }

        private bool IsUniqueId(int id)
        {
            // Every other indoor in the system must have a different number; the current indoor is
            // skipped by reference, so keeping its own number passes, and an empty indoor list
            // also passes.
            return _indoorViewModel.System.Model.Indoors.All(
                indoorModel => indoorModel == _indoorViewModel.Model || indoorModel.UnitNumber != id);
        }

        /// <summary>
        /// Occurs when the _tbOffCoil is changed and is validating.
        /// </summary>
        /// <param name="sender">
        /// The sender.
        /// </param>
        /// <param name="e">
        /// The event Handler.
        /// </param>
        private void tbOffCoil_Validating(object sender, CancelEventArgs e)
        {
            float correctOffCoilValue;
            int errorType = 0;
            // The off-coil temperature must parse as a float from 7 to 22 inclusive, so 7 and 22
            // pass while 6.5 or 22.1 set error 806.
            if (!CommonValidator.IsSatisfiedCondition(tbOffCoil.Text, text =>
              float.TryParse(tbOffCoil.Text, out correctOffCoilValue) && correctOffCoilValue >= 7 && correctOffCoilValue <= 22))
            {
                errorType = 806;
            }
            else 
            {
                // Only a valid value is stored and triggers the duty recalculation; an invalid one
                // leaves the stored temperature unchanged.
                _indoorViewModel.OffCoilTemperature = Convert.ToDouble(tbOffCoil.Text);
                _indoorViewModel.System.Model.RefreshDuties(false);
                updateCorrectedDuties();
            }
            // The error is set on every validation, passing 0 when the value was accepted.
            _errorHandler.SetControlError((TextEdit)sender, errorType);
        }
        /// <summary>
        /// Occurs when the _chkOffCoil is checked or not checked.
        /// </summary>
        /// <param name="sender">
        /// The sender.
        /// </param>
        /// <param name="e">
        /// The event Handler.
        /// </param>
        private void chkOffCoil_CheckedChanged(object sender, EventArgs e)
        {
            // The text box and its label are enabled only while off-coil control is on.
            tbOffCoil.Enabled = chkOffCoil.Checked;
            lbOffCoil.Enabled = chkOffCoil.Checked;
            _indoorViewModel.OffCoilTemperatureControl = chkOffCoil.Checked;
            if (chkOffCoil.Checked)
            {
                // A stored temperature of 0 counts as unset, so the model's default is used
                // instead, chosen by whether fresh-air intake mode is checked.
                tbOffCoil.Text = _indoorViewModel.OffCoilTemperature != 0 ? 
                    _indoorViewModel.OffCoilTemperature.ToString() : _indoorViewModel.Model.GetDefaultOffCoilTemperature(checkEditFreshAirIntakeMode.Checked).ToString();
                // Marking the edit modified and validating it runs tbOffCoil_Validating at once,
                // which stores the value and refreshes the duties.
                tbOffCoil.IsModified = true;
                tbOffCoil.DoValidate();
            }
            else
            {
                // Turning control off runs no validation, so the text and its error are cleared
                // here and the duties refreshed directly.
                tbOffCoil.Text = string.Empty;
                _errorHandler.SetControlError(tbOffCoil, ErrorHandler.NoError);
                _indoorViewModel.System.Model.RefreshDuties(false);
                updateCorrectedDuties();
            }
        }

        private void cboRoomList_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Choosing an entry that isn't a RoomViewModel, such as a heading, puts the selection
            // back on the indoor's current room and changes nothing else.
            if (cboRoomList.SelectedItem != null && !(cboRoomList.SelectedItem is RoomViewModel))
            {
                SetSelectedRoom();
                return;
            }

            if (cboRoomList.SelectedItem == null)
            {
                _indoorViewModel.Room = null;
            }
            else
            {
                // A room marked NotSelected is stored as no room.
                _indoorViewModel.Room = ((RoomViewModel) cboRoomList.SelectedItem).NotSelected
                                            ? null
                                            : (RoomViewModel) cboRoomList.SelectedItem;
            }

            // Indoor temperatures are set from the new room before the duties are recalculated,
            // and the AHU unit is recalculated only after load.
            SetIndoorUnitTemperatures();
            _indoorViewModel.System.Model.RefreshDuties(false);

            if (!_isFormLoad)
            {
                CalculateAndUpdateAhuUnit(true);
            }
            updateCorrectedDuties();
        }

       
        private void comboFanSpeed_SelectedIndexChanged(object sender, EventArgs e)
        {
            int fanSpeed;
            // The shown text is compared with the translated captions for ultra-high, medium and
            // low; any other text, including the high caption, gives High.
            if (comboFanSpeed.Text == TSApplication.Instance.translateString(463))
            {
                fanSpeed = TFanSpeed.UltraHigh;
            }
            else
                if (comboFanSpeed.Text == TSApplication.Instance.translateString(465))
            {
                fanSpeed = TFanSpeed.Medium;
            }
            else
                    if (comboFanSpeed.Text == TSApplication.Instance.translateString(466))
            {
                fanSpeed = TFanSpeed.Low;
            }
            else
            {
                fanSpeed = TFanSpeed.High;
            }
            _indoorViewModel.FanSpeed = fanSpeed;
            _indoorViewModel.System.Model.RefreshDuties(false);
            updateCorrectedDuties();
            // Capacities are read again for the current data once the new fan speed has been
            // applied and the duties refreshed.
            GetModelCap(_indoorViewModel.Data);
        }
    }
}
