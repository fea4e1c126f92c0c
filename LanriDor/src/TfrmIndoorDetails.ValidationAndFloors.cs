/*
 * Holds the indoor-unit dialog's event handlers for tab switching, editing and validating AHU, WHE
 * and air-curtain parameters, floor and elevation entry, indoor design temperatures, unit naming
 * and remote-controller combos. Most edit handlers follow one path: parse the text, report the
 * result through the error handlers, write the value into `_indoorViewModel` only when it differs,
 * then rerun the duty or AHU calculation so that capacities and warnings refresh. `_isFormLoad` is
 * checked by several handlers so that filling the controls during load does not write back into
 * the model or trigger recalculation. Elevation is kept as an absolute value in `tbElevation` and
 * a value relative to the selected floor, and each one is recomputed from the other.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraTab;
using DevExpress.XtraTreeList.Nodes;
using Vrf;
using Vrf.Actions;
using Vrf.Core;
using Vrf.Persistence;
using Vrf.Presentation.ViewModels;

namespace LanriDor
{
    public partial class TfrmIndoorDetails : Form
    {
        /// <summary>
        /// Runs after the active tab changes. The shared `gbUnitInfo` group box is re-parented to
        /// the newly shown tab, so one set of unit-info controls appears on the AHU, WHE,
        /// air-curtain or general page. When indoor-specific temperatures are selected, they are
        /// pushed into the model and duties are recomputed before the page shows.
        /// </summary>
        private void xtraTabControl1_SelectedPageChanged(object sender, TabPageChangedEventArgs e)
        {
            // The front-area field only applies to split systems and PAW-160 models. Its
            // visibility is reset on every tab change, not only when the AHU tab is entered.
            if (_indoorViewModel.IsAhuUnit)
            {
                // Hide front area parameter on AHU unit when unit is not PAW-160 and not Split type
                if (!_indoorViewModel.System.SplitSystem && !_indoorViewModel.Model.IsAhuPAW160)
                {
                    this.lblAhuFrontArea.Visible = false;
                    this.ahuFrontAreaTb.Visible = false;
                    this.areaMetricUnit.Visible = false;
                }
                else
                {
                    // Show front area for split system and PAW-160 units
                    this.lblAhuFrontArea.Visible = true;
                    this.ahuFrontAreaTb.Visible = true;
                    this.areaMetricUnit.Visible = true;
                }

                // Entering the AHU tab first applies any custom indoor temperatures and refreshes
                // duties. The design-condition temperatures are then reloaded, so the AHU page
                // shows conditions that match the current air-source choice.
                if (xtraTabControl1.SelectedTabPage == this.AhuTabPage)
                {
                    if (this.rdUseIndoorTempoeratures.Checked)
                    {
                        this.SetIndoorUnitTemperatures();
                        this.UpdateDuties();
                    }
                    this.gbUnitInfo.Parent = this.AhuTabPage;
                    this.LoadDesignConditionTemperatures();
                }
                else if (xtraTabControl1.SelectedTabPage == this.tabGeneral)
                {
                    this.gbUnitInfo.Parent = this.tabGeneral;
                }
            }

            // WHE units move the group box to the WHE page and move it back to the general tab for
            // any other page, including pages that are not the general tab.
            if (_indoorViewModel.IsWheUnit)
            {
                if (xtraTabControl1.SelectedTabPage == this.WheTabPage)
                {
                    this.gbUnitInfo.Parent = this.WheTabPage;
                }
                else
                {
                    this.gbUnitInfo.Parent = this.tabGeneral;
                }
            }

            if (_indoorViewModel.IsAirCurtainUnit)
            {
                if (xtraTabControl1.SelectedTabPage == this.AirCurtainTabPage)
                {
                    if (this.rdUseIndoorTempoeratures.Checked)
                    {
                        this.SetIndoorUnitTemperatures();
                        this.UpdateDuties();
                    }
                    this.gbUnitInfo.Parent = this.AirCurtainTabPage;
                }
                else if (xtraTabControl1.SelectedTabPage == this.tabGeneral)
                {
                    this.gbUnitInfo.Parent = this.tabGeneral;
                }
            }

            // Applies to every unit type, so after returning to the general tab duties reflect any
            // temperatures edited on the conditions page.
            if (xtraTabControl1.SelectedTabPage == this.tabGeneral)
            {
                if (this.rdUseIndoorTempoeratures.Checked)
                {
                    this.SetIndoorUnitTemperatures();
                    this.UpdateDuties();
                }
            }
            // The conditions page is refilled from the model on each visit, which overwrites
            // unsaved text in the temperature boxes.
            if (xtraTabControl1.SelectedTabPage == this.IUsConditionsTabPage)
            {
                this.LoadIndoorUnitTemperatures();
            }
        }

        /// <summary>
        /// Forces a fresh AHU performance run, then shows the distinct AHU warnings on the group
        /// box. With `refreshControls` set to false, only the warnings are updated; capacities,
        /// corrected duties and the range tooltips keep their old values.
        /// </summary>
        private void CalculateAndUpdateAhuUnit(bool refreshControls = true)
        {
            // Clear preserved values to force AHU performance calculation
            _indoorViewModel.Model.ForceRunAhuCalculations();
            // `Distinct` stops the same warning from being listed twice on the group box icon. The
            // final argument shifts the icon so it sits on the group box's top-right corner.
            this._ahuErrorHandler.SetControlError(this.gbUnitInfo, _indoorViewModel.Model.GetAhuWarnings().Distinct(), false, ErrorIconAlignment.TopRight, -11);
            // `GetModelCap` must run before `updateCorrectedDuties` so that the corrected duties
            // are based on the capacity from this run.
            if (refreshControls)
            {
                // To Get refreshed model capacity
                GetModelCap(_indoorViewModel.Data);
                updateCorrectedDuties();
                this.RefreshAHUParametersAndRanges();
            }
        }

        /// <summary>
        /// Rebuilds the range tooltips from the model's current AHU limits and rewrites the two
        /// computed read-only fields. It is called after every AHU recalculation, because the
        /// limits and derived values depend on the entered coil geometry.
        /// </summary>
        private void RefreshAHUParametersAndRanges()
        {
            MinMaxValuePair<int> rangeAirVolume = _indoorViewModel.Model.GetAHULimitsAirVolume();

            // A null range means the model has no air-volume limits for this unit, and the tooltip
            // is cleared instead of showing a stale range.
            if (rangeAirVolume != null)
            {
                this.defController.SetToolTip(this.AirVolumeOfAhuTb, "AirVolumeOfAhuTb");
                this.AirVolumeOfAhuTb.ToolTip = TSApplication.Instance.translator.getString(1052 /*Value is not in range ({0} .. {1})*/,
                    rangeAirVolume.Min.ToString(CultureInfo.CurrentCulture), rangeAirVolume.Max.ToString(CultureInfo.CurrentCulture));
            }
            else
            {
                this.AirVolumeOfAhuTb.ToolTip = String.Empty;
            }
            if (_indoorViewModel.Model.IsAhuPAW160 || _indoorViewModel.System.SplitSystem)
            {
                // Only a minimum number of paths is offered. The "0.##" format drops trailing
                // zeros, so 2.5 shows as "2.5" and 3.0 shows as "3".
                double rangeNumberOfPaths = (_indoorViewModel.Model.GetAHULimitsMinimumNumberOfPaths());
                this.defController.SetToolTip(this.numberOfPathsTb, "numberOfPathsTb");
                this.numberOfPathsTb.ToolTip = TSApplication.Instance.translator.getString(1830,
                    rangeNumberOfPaths.ToString("0.##", CultureInfo.CurrentCulture));
            }
            else
            {
                this.numberOfPathsTb.ToolTip = String.Empty;
            }
            // The front area and the heat exchanger's inside volume are derived by the model, so
            // they are refreshed after each calculation rather than taken from user input.
            this.ahuFrontAreaTb.Text = _indoorViewModel.Model.AhuFrontArea.ToString("0.00", CultureInfo.CurrentCulture);
            this.insideVolumeOfHeatExchangerTb.Text = _indoorViewModel.InsideVolumeOfHeatExchanger.ToString("0.00", CultureInfo.CurrentCulture);
        }

        /// <summary>
        /// Refreshes duties without the flag that `UpdateDuties` passes, then reloads model
        /// capacity before the corrected duties are computed from it.
        /// </summary>
        private void CalculateAndUpdateWheUnit()
        {
            _indoorViewModel.System.Model.RefreshDuties(false);
            GetModelCap(_indoorViewModel.Data);
            updateCorrectedDuties();
        }

        /// <summary>
        /// The coil-geometry handlers below share one pattern: parse a positive integer or double,
        /// report the parse result, and only on a real change store the value and rerun the AHU
        /// calculation. Re-validating an unchanged value therefore does not trigger a
        /// recalculation.
        /// </summary>
        private void numberOfPathsTb_Validating(object sender, CancelEventArgs e)
        {
            int value;
            var isSuccess = this.TryValidateTextEditAsPositiveInt(sender, out value);
            this.ProcessError(isSuccess, (Control)sender, VrfDataCalcErrors.FormatNotSupported);
            if (isSuccess && !MathUtils.Equals(_indoorViewModel.NumberOfPaths, value))
            {
                _indoorViewModel.NumberOfPaths = value;
                CalculateAndUpdateAhuUnit(true);
            }
        }

        private void numberOfStepsTb_Validating(object sender, CancelEventArgs e)
        {
            int value;
            var isSuccess = this.TryValidateTextEditAsPositiveInt(sender, out value);
            this.ProcessError(isSuccess, (Control)sender, VrfDataCalcErrors.FormatNotSupported);
            if (isSuccess && !MathUtils.Equals(_indoorViewModel.NumberOfSteps, value))
            {
                _indoorViewModel.NumberOfSteps = value;
                CalculateAndUpdateAhuUnit(true);
            }
        }

        private void numberOfRowsTb_Validating(object sender, CancelEventArgs e)
        {
            int value;
            var isSuccess = this.TryValidateTextEditAsPositiveInt(sender, out value);
            this.ProcessError(isSuccess, (Control)sender, VrfDataCalcErrors.FormatNotSupported);
            if (isSuccess && !MathUtils.Equals(_indoorViewModel.NumberOfRows, value))
            {
                _indoorViewModel.NumberOfRows = value;
                CalculateAndUpdateAhuUnit(true);
            }
        }

        private void tbAirVolumeOfAhu_Validating(object sender, CancelEventArgs e)
        {
            int value;
            var isSuccess = this.TryValidateTextEditAsPositiveInt(sender, out value);
            this.ProcessError(isSuccess, (Control)sender, VrfDataCalcErrors.FormatNotSupported);
            // Both sides are compared as float, so an integer entry is checked against the stored
            // air volume at single precision.
            if (isSuccess && !MathUtils.Equals((float)_indoorViewModel.AirVolumeOfAhu, (float)value))
            {
                _indoorViewModel.AirVolumeOfAhu = value;
                CalculateAndUpdateAhuUnit(true);
            }
        }

        private void distanceBetweenTubeSheetsTb_Validating(object sender, CancelEventArgs e)
        {
            double value;
            var isSuccess = this.TryValidateTextEditAsPositiveDouble(sender, out value);
            this.ProcessError(isSuccess, (Control)sender, VrfDataCalcErrors.FormatNotSupported);
            if (isSuccess && !MathUtils.Equals(_indoorViewModel.DistanceBetweenTubeSheets, value))
            {
                _indoorViewModel.DistanceBetweenTubeSheets = value;
                CalculateAndUpdateAhuUnit(true);
            }
        }

        private void insideDiameterTb_Validating(object sender, CancelEventArgs e)
        {
            double value;
            var isSuccess = this.TryValidateTextEditAsPositiveDouble(sender, out value);
            this.ProcessError(isSuccess, (Control)sender, VrfDataCalcErrors.FormatNotSupported);
            if (isSuccess && !MathUtils.Equals(_indoorViewModel.InsideDiameter, value))
            {
                _indoorViewModel.InsideDiameter = value;
                CalculateAndUpdateAhuUnit(true);
            }
        }

        /// <summary>
        /// The electrical fields are only checked for a positive number. These handlers do not
        /// write the value to the view model or recalculate anything.
        /// </summary>
        private void runningCurrentTb_Validating(object sender, CancelEventArgs e)
        {
            double value;
            var success = this.TryValidateTextEditAsPositiveDouble(sender, out value);
            this.ProcessError(success, (Control)sender, VrfDataCalcErrors.FormatNotSupported);
        }

        private void inputPowerTb_Validating(object sender, CancelEventArgs e)
        {
            double value;
            var success = this.TryValidateTextEditAsPositiveDouble(sender, out value);
            this.ProcessError(success, (Control)sender, VrfDataCalcErrors.FormatNotSupported);
        }

        private void fusedIsolatorTb_Validating(object sender, CancelEventArgs e)
        {
            double value;
            var success = this.TryValidateTextEditAsPositiveDouble(sender, out value);
            this.ProcessError(success, (Control)sender, VrfDataCalcErrors.FormatNotSupported);
        }

        /// <summary>
        /// A length must parse as a positive double and also lie inside the default AHU length
        /// limits, inclusive at both ends. A non-numeric entry leaves `inValidRange` false, so one
        /// error is shown for either kind of failure.
        /// </summary>
        private void tbAhuLength_Validating(object sender, CancelEventArgs e)
        {
            double value;
            var success = this.TryValidateTextEditAsPositiveDouble(sender, out value);
            var inValidRange = false;
            if (success)
            {
                MinMaxValuePair<double> tbAhuLengthRange = ExtraData.GetParam<MinMaxValuePair<double>>(SimpleDataParams.DefaultLengthAhuLimits);
                inValidRange = this.IsValidMinMax(tbAhuLengthRange, value);
            }

            // `!!success` has the same value as `success`, so the control is flagged when parsing
            // fails or the value lies outside the limits.
            this.ProcessError(!!success && inValidRange, (Control)sender, VrfDataCalcErrors.FormatNotSupported);
        }

        private void tbAhuWitdth_Validating(object sender, CancelEventArgs e)
        {
            double value;
            var success = this.TryValidateTextEditAsPositiveDouble(sender, out value);
            var inValidRange = false;
            if (success)
            {
                MinMaxValuePair<double> tbAhuWidthRange = ExtraData.GetParam<MinMaxValuePair<double>>(SimpleDataParams.DefaultWidthAhuLimits);
                inValidRange = this.IsValidMinMax(tbAhuWidthRange, value);
            }

            this.ProcessError(!!success && inValidRange, (Control)sender, VrfDataCalcErrors.FormatNotSupported);
        }

        /// <summary>
        /// Unlike length and width, the height on split systems is stored and triggers an AHU
        /// recalculation as soon as it parses. This happens before the range result is reported, so
        /// an out-of-range height is still written to the model and also flagged.
        /// </summary>
        private void tbAhuHeight_Validating(object sender, CancelEventArgs e)
        {
            double value;
            var success = this.TryValidateTextEditAsPositiveDouble(sender, out value);
            var inValidRange = false;
            if (success)
            {
                MinMaxValuePair<double> tbAhuHeightRange = ExtraData.GetParam<MinMaxValuePair<double>>(SimpleDataParams.DefaultHeightAhuLimits);
                inValidRange = this.IsValidMinMax(tbAhuHeightRange, value);

                if (_indoorViewModel.System.SplitSystem)
                {
                    _indoorViewModel.AhuHeight = value;
                    CalculateAndUpdateAhuUnit(true);
                }
            }
            this.ProcessError(!!success && inValidRange, (Control)sender, VrfDataCalcErrors.FormatNotSupported);
        }

        /// <summary>
        /// Skipped during form load so that setting the radio button from saved data does not write
        /// to the model. Design temperatures are reloaded before the recalculation because the air
        /// source determines which conditions apply.
        /// </summary>
        private void rdoUseFreshAir_CheckedChanged(object sender, EventArgs e)
        {
            if (rdoUseFreshAirForAHU.Checked && !this._isFormLoad)
            {
                _indoorViewModel.UseFreshAir = true;
                this.LoadDesignConditionTemperatures();
                CalculateAndUpdateAhuUnit(true);
            }
        }

        private void rdoUseRoomAir_CheckedChanged(object sender, EventArgs e)
        {
            if (rdoUseRoomAirForAHU.Checked && !_isFormLoad)
            {
                _indoorViewModel.Model.UseFreshAir = false;
                this.LoadDesignConditionTemperatures();
                CalculateAndUpdateAhuUnit(true);
            }
        }

        /// <summary>
        /// Checks an elevation text box, which can be either the absolute or the relative box, and
        /// writes the parsed value to the model when it changed. It returns true only for a
        /// non-empty value that parses. A null box returns false without marking anything.
        /// </summary>
        private bool ValidateElevation(TextEdit elevationTextBox)
        {
            if (elevationTextBox == null)
            {
                return false;
            }
            var isEmpty = string.IsNullOrEmpty(elevationTextBox.Text);
            float value;
            var isSuccess = float.TryParse(elevationTextBox.Text, out value);
            // For an empty box, parsing fails and `ProcessError` runs first. The empty-field
            // warning is set afterwards on the same control.
            this.ProcessError(isSuccess, elevationTextBox, VrfDataCalcErrors.FormatNotSupported);
            if (isEmpty)
            {
                _errorHandler.SetControlError(elevationTextBox, Vrf.Core.Localization.LocalizationTextId.EmptyFieldWarning);
            }
            if (isSuccess && !isEmpty)
            {
                // The model receives `value` together with the floor at the combo's selected
                // index. Index 0 holds the "None" string, so `selectedFloor` is null when no floor
                // is chosen.
                if (!MathUtils.Equals(_indoorViewModel.Elevation, (double)value))
                {
                    var selectedFloor = cboFloorList.Properties.Items[cboFloorList.SelectedIndex] as FloorViewModel;
                    _indoorViewModel.UpdateFloorAndElevationAboveGround(selectedFloor, value);
                    CalculateAndUpdateAhuUnit(true);
                }
                return true;
            }
            return false;
        }

        /// <summary>
        /// Fills the floor combo with a leading "None" entry followed by the system's floors, then
        /// reselects the given floor. If the floor is null or no longer in the list, `IndexOf`
        /// returns -1 and selection falls back to index 0, "None".
        /// </summary>
        private void LoadFloors(FloorViewModel floor)
        {
            cboFloorList.Properties.Items.Clear();
            this.cboFloorList.Properties.Items.Add(TSApplication.Instance.translator.getString(457 /*None*/));
            foreach (FloorViewModel fromfloor in _systemViewModel.Floors)
            {
                cboFloorList.Properties.Name = fromfloor.Name;
                this.cboFloorList.Properties.Items.Add(fromfloor);
            }
            var index = this.cboFloorList.Properties.Items.IndexOf(floor);
            this.cboFloorList.SelectedIndex = index == -1 ? 0 : index;
        }

        /// <summary>
        /// Opens system properties on its floors tab so floors can be edited. On OK, the floor list
        /// and rooms are reloaded and the absolute elevation is recomputed against the possibly
        /// changed floor elevation. Elevation validation and duty refresh run whatever the dialog
        /// result.
        /// </summary>
        private void btnFloorManagement_Click(object sender, EventArgs e)
        {
            using (var dlg = new TfrmSystemProperties(this._systemViewModel))
            {
                dlg.floorTab.SelectedTabPage = dlg.tabFloors;
                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    // The currently selected floor is passed so that the same floor stays selected
                    // after the list is rebuilt, as long as it still exists.
                    LoadFloors(this.cboFloorList.SelectedItem as FloorViewModel);
                    LoadRooms();
                    RecalculateElevation();
                    dlg.Dispose();
                    this.IsSystemPropertiesChanged = dlg.IsSystemPropertiesChanged;
                }
                ValidateElevation(tbElevation);
                _systemViewModel.Model.RefreshDuties(false);
                this.updateCorrectedDuties();
            }
        }

        /// <summary>
        /// After a valid absolute elevation is entered, the relative box is set to absolute minus
        /// floor elevation. For example, 12.5 entered on a floor at 10.0 gives "2.5". With "None"
        /// selected the floor elevation is 0, so both values match.
        /// </summary>
        private void ElevationTextBoxOnTextChanged(object sender, EventArgs args)
        {
            if (ValidateElevation((TextEdit)sender))
            {
                double floorElevation = 0.0;
                FloorViewModel floor = this.cboFloorList.SelectedItem as FloorViewModel;
                if (floor != null)
                {
                    floorElevation = floor.Elevation;
                }

                double tbElevationDbl;
                if (Double.TryParse(this.tbElevation.Text, out tbElevationDbl))
                {
                    // "0.0#" keeps at least one decimal and at most two, so 2 shows as "2.0" and
                    // 2.345 shows as "2.35".
                    this.relativeElevationTextBox.Text = (tbElevationDbl - floorElevation).ToString("0.0#");
                }

            }
        }

        /// <summary>
        /// Ignored during load. A valid relative value rebuilds the absolute elevation, and the
        /// absolute box is then validated so the model stores the total elevation above ground.
        /// </summary>
        private void RelativeElevationTextBoxOnTextChanged(object sender, EventArgs args)
        {
            if (!this._isFormLoad && ValidateElevation(sender as TextEdit))
            {
                RecalculateElevation();
                ValidateElevation(tbElevation);
            }
        }

        /// <summary>
        /// Changing floor keeps the relative elevation and moves the absolute elevation with the
        /// floor. Duties are refreshed because elevation feeds into the model's calculations.
        /// </summary>
        private void FloorListOnSelectedValueChanged(object sender, EventArgs args)
        {
            RecalculateElevation();
            ValidateElevation(tbElevation);
            _systemViewModel.Model.RefreshDuties(true);
            this.updateCorrectedDuties();
        }

        /// <summary>
        /// To recalculate the total elevation above ground based on the changes in Floor and
        /// relative elevation from floor
        /// </summary>
        private void RecalculateElevation()
        {
            // With "None" or no selection, the floor contributes 0. For example, a relative value
            // of 3 on a floor at 6.0 gives an absolute elevation of "9.0". If the relative text
            // does not parse, the absolute box is left unchanged.
            double floorElevation = 0.0;
            FloorViewModel floor = this.cboFloorList.SelectedItem as FloorViewModel;
            if (floor != null)
            {
                floorElevation = floor.Elevation;
            }

            double relativeElevation;
            if (Double.TryParse(this.relativeElevationTextBox.Text, out relativeElevation))
            {
                this.tbElevation.Text = (relativeElevation + floorElevation).ToString("0.0#");
            }
        }

        /// <summary>
        /// Both bounds are inclusive, so a value equal to `Min` or `Max` counts as valid.
        /// </summary>
        private bool IsValidMinMax(MinMaxValuePair<double> valuePair, double value)
        {
            return valuePair.Min <= value && value <= valuePair.Max;
        }

        /// <summary>
        /// Reloads the default AHU parameters and clears errors on the coil-geometry fields only;
        /// the electrical and dimension fields keep their errors. The AHU is then recalculated with
        /// the restored values.
        /// </summary>
        private void btnResetToDefault_Click(object sender, EventArgs e)
        {
            this.LoadAhuParameters(true, false);
            this.ResetAhuKitFieldsErrors(false);

            CalculateAndUpdateAhuUnit(true);
        }

        /// <summary>
        /// To Load Indoor Unit Specific Temperatures from Talvato model
        /// </summary>
        private void LoadIndoorUnitTemperatures()
        {
            // Values are shown with one decimal in the current culture. Editing these boxes does
            // not change the model until `SetIndoorUnitTemperatures` runs.
            TDesignConditions conditions = _indoorViewModel.Model.GetIndoorSpecificDesignConditionTemperatures();
            txtCoolingDB.Text = conditions.cooling.indoorDryBulb.ToString("0.0", CultureInfo.CurrentCulture);
            txtCoolingRh.Text = conditions.cooling.indoorRH.ToString("0.0", CultureInfo.CurrentCulture);
            txtHeatingDB.Text = conditions.heating.indoorDryBulb.ToString("0.0", CultureInfo.CurrentCulture);
        }

        /// <summary>
        /// To Set Indoor Unit Temperatures when settings configured to "Use Nonstandard Temperature"
        /// </summary>
        public void SetIndoorUnitTemperatures()
        {
            // With custom temperatures selected, the cooling wet-bulb is derived from cooling RH
            // and dry-bulb and then rounded to one decimal, away from zero (for example 19.46
            // becomes 19.5). Otherwise the indoor-specific design conditions are set to null.
            if (this.rdUseIndoorTempoeratures.Checked)
            {
                var cDB = ToSingle(txtCoolingDB.Text);
                var cRh = ToSingle(txtCoolingRh.Text);
                var hDB = ToSingle(txtHeatingDB.Text);
                float cWB = (float)Math.Round(TRHCalcs.WB(cRh, cDB), 1, MidpointRounding.AwayFromZero);
                _indoorViewModel.Model.LegacyModel.SetDesignConditions(cDB, cRh, cWB, hDB);
            }
            else
            {
                _indoorViewModel.Model.DesignConditions = null;
            }
        }

        /// <summary>
        /// Validate text fields in case if "Specify Temperatures" is selected
        /// </summary>
        /// <returns></returns>
        private bool ValidateTemperatures()
        {
            // The non-short-circuit `&` makes all three checks run, so every invalid field gets
            // its error mark even when an earlier field has already failed.
            bool res = true;
            res = res & ValidateSingleNumber(txtCoolingDB);
            res = res & IsValueInRange(this.txtCoolingRh, 0, 100);
            res = res & ValidateSingleNumber(txtHeatingDB);
            return res;
        }

        /// <summary>
        /// Check a text field for a valid number
        /// </summary>
        /// <param name="textEdit"></param>
        /// <returns></returns>
        private bool ValidateSingleNumber(TextEdit textEdit)
        {
            // The error is cleared first, so a field that has been corrected loses its previous
            // mark. The field is then flagged again only if it is empty or does not parse as a
            // float.
            this._errorHandler.SetControlError(textEdit, VrfDataCalcErrors.NoError);
            float value;
            if (string.IsNullOrEmpty(textEdit.Text) || !float.TryParse(textEdit.Text, out value))
            {
                _errorHandler.SetControlError(textEdit, VrfDataCalcErrors.FormatNotSupported);
                return false;
            }
            return true;
        }


        /// <summary>
        /// Check a string for a value in specified range 
        /// </summary>
        /// <param name="textEdit"></param>
        /// <param name="minValue"></param>
        /// <param name="maxValue"></param>
        /// <returns></returns>
        private bool IsValueInRange(TextEdit textEdit, Single minValue, Single maxValue)
        {
            // When parsing fails, `TryParse` leaves `value` at 0. For the 0..100 RH range that
            // passes the range test, so only the format error is shown. A value such as "120"
            // parses but then gets the range message, and the result is false.
            var res = ValidateSingleNumber(textEdit);
            float value;
            float.TryParse(textEdit.Text, out value);
            if (value < minValue || value > maxValue)
            {
                string message = TSApplication.Instance.translator.getString(1052 /*Value is not in range ({0} .. {1})*/,
                    minValue.ToString(CultureInfo.CurrentCulture), maxValue.ToString(CultureInfo.CurrentCulture));
                _errorHandler.SetControlError(textEdit, message, true);
                res = false;
            }
            return res;
        }

        private void OnCoolingRhValidating(object sender, CancelEventArgs e)
        {
            ValidateCoolingRh();
        }

        private void OnHeatingDbValidating(object sender, CancelEventArgs e)
        {
            ValidateHeatingDb();
        }

        private void OnCoolingDbValidating(object sender, EventArgs e)
        {
            ValidateCoolingDb();
        }
        private void ValidateCoolingRh()
        {
            // After a valid value is entered, the text is normalised by rounding to two decimals,
            // so "45.678" becomes "45.68". Invalid text is left as typed so the user can correct
            // it.
            if (IsValueInRange(txtCoolingRh, 0, 100))
                txtCoolingRh.Text = Math.Round(Convert.ToSingle(txtCoolingRh.Text), 2).ToString(CultureInfo.CurrentCulture);
        }
        private void ValidateHeatingDb()
        {
            if (ValidateSingleNumber(txtHeatingDB))
                txtHeatingDB.Text = Math.Round(Convert.ToSingle(txtHeatingDB.Text), 2).ToString(CultureInfo.CurrentCulture);
        }
        private void ValidateCoolingDb()
        {
            if (ValidateSingleNumber(txtCoolingDB))
                txtCoolingDB.Text = Math.Round(Convert.ToSingle(txtCoolingDB.Text), 2).ToString(CultureInfo.CurrentCulture);
        }

        /// <summary>
        /// Runs all three field checks so that each temperature box shows its own current error
        /// state.
        /// </summary>
        private void ValidateUnitTemperatures()
        {
            ValidateCoolingDb();
            ValidateCoolingRh();
            ValidateHeatingDb();
        }

        private void EnableDisableTemperatureControls(bool state)
        {
            this.txtCoolingDB.Enabled = state;
            this.txtCoolingRh.Enabled = state;
            this.txtHeatingDB.Enabled = state;
        }

        /// <summary>
        /// Switching to custom temperatures enables the boxes, pushes their current values into the
        /// model, marks any invalid ones and recomputes duties.
        /// </summary>
        private void OnUseSystemOrSpecifyTempoeraturesCheckedChanged(object sender, EventArgs e)
        {
            if (rdUseIndoorTempoeratures.Checked)
            {
                EnableDisableTemperatureControls(true);
                this.SetIndoorUnitTemperatures();
                this.ValidateTemperatures();
                this.UpdateDuties();
            }
        }

        /// <summary>
        /// Switching back clears the custom conditions (`SetIndoorUnitTemperatures` sets them to
        /// null), recomputes duties, then reloads the boxes from the model so they show the
        /// conditions now in effect. Validation runs on every change of this radio button,
        /// including when it is unchecked.
        /// </summary>
        private void OnUseSystemOrRoomTempoeraturesCheckedChanged(object sender, EventArgs e)
        {
            if (rdUseSystemOrRoomTempoeratures.Checked)
            {
                EnableDisableTemperatureControls(false);
                this.SetIndoorUnitTemperatures();
                this.UpdateDuties();
                this.LoadIndoorUnitTemperatures();
            }
            this.ValidateUnitTemperatures();
        }

        /// <summary>
        /// Clears only the coil-geometry errors when `resetAll` is false. The reset-to-default path
        /// uses this so that electrical and dimension errors remain visible.
        /// </summary>
        private void ResetAhuKitFieldsErrors(bool resetAll = true)
        {
            _errorHandler.SetControlError(distanceBetweenTubeSheetsTb, null, true);
            _errorHandler.SetControlError(numberOfRowsTb, null, true);
            _errorHandler.SetControlError(numberOfStepsTb, null, true);
            _errorHandler.SetControlError(numberOfPathsTb, null, true);
            _errorHandler.SetControlError(AirVolumeOfAhuTb, null, true);
            _errorHandler.SetControlError(insideDiameterTb, null, true);
            if (resetAll)
            {
                _errorHandler.SetControlError(runningCurrentTb, null, true);
                _errorHandler.SetControlError(inputPowerTb, null, true);
                _errorHandler.SetControlError(fusedIsolatorTb, null, true);
                _errorHandler.SetControlError(tbAhuLength, null, true);
                _errorHandler.SetControlError(tbAhuWitdth, null, true);
                _errorHandler.SetControlError(tbAhuHeight, null, true);
            }
        }

        private void ResetWheFieldsErrors()
        {
            _errorHandler.SetControlError(coolingTb, null, true);
            _errorHandler.SetControlError(heatingTb, null, true);
        }

        /// <summary>
        /// Refreshes the system duties, then recalculates an AHU when not loading, then updates
        /// corrected duties. For AHU units the recalculation already updates corrected duties, so
        /// they are computed twice on that path.
        /// </summary>
        private void UpdateDuties()
        {
            _indoorViewModel.System.Model.RefreshDuties(true);
            if (!_isFormLoad && this._indoorViewModel.IsAhuUnit)
            {
                CalculateAndUpdateAhuUnit(true);
            }
            updateCorrectedDuties();
        }

        /// <summary>
        /// While the temperatures are invalid, moving to any page except the conditions page is
        /// cancelled. Navigating to the conditions page is always allowed, so the user can reach
        /// the fields that need correcting.
        /// </summary>
        private void OnSelectedPageChanging(object sender, TabPageChangingEventArgs e)
        {
            if (e.Page != IUsConditionsTabPage)
            {
                if (!ValidateTemperatures())
                {
                    e.Cancel = true;
                }
            }
        }

        /// <summary>
        /// During load the handler exits so the saved installation condition is not overwritten.
        /// Otherwise the chosen condition is stored, and the model's resulting value is shown with
        /// one decimal.
        /// </summary>
        private void cbInstallationCondition_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_isFormLoad) return;
            AirCurtainInstallationCondition airCurtainInstallationCondition = (AirCurtainInstallationCondition)cbInstallationCondition.SelectedItem;
            _indoorViewModel.AirCurtainInstallationCondition = airCurtainInstallationCondition.InstallationCondition;
            this.lblAirCurtainInstallationConditionValue.Text = _indoorViewModel.Model.AirCurtainInstallationConditionValue.ToString("F1", CultureInfo.CurrentCulture);
        }

        private void cbAirOutletTemperature_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this._isFormLoad)
                return;

            // The combo items are `AirCurtainNominalCapacity` objects. The chosen outlet
            // temperature changes duties, which are refreshed before capacity is reloaded.
            AirCurtainNominalCapacity airCurtainNominalCapacity = (AirCurtainNominalCapacity)cbAirOutletTemperature.SelectedItem;
            _indoorViewModel.AirOutletTemperature = airCurtainNominalCapacity.AirOutletTemperature;
            _indoorViewModel.System.Model.RefreshDuties(false);
            updateCorrectedDuties();
            GetModelCap(_indoorViewModel.Data);
        }

        private void OnValidatingUnitName(object sender, CancelEventArgs e)
        {
            this.ValidateIndoorUnitName((TextEdit)sender);
        }

        /// <summary>
        /// The name is trimmed before checking. An empty name is flagged as a format error. A name
        /// equal to the unit's current name passes without the uniqueness check, so the unit does
        /// not clash with itself. The comparison is case-sensitive in the current culture.
        /// </summary>
        private void ValidateIndoorUnitName(TextEdit textEditUnitName)
        {
            String unitName = textEditUnitName.Text.Trim();
            if (string.IsNullOrEmpty(unitName))
            {
                this._errorHandler.SetControlError(textEditUnitName, VrfDataCalcErrors.FormatNotSupported);
                return;
            }

            var err = string.Equals(_indoorViewModel.UnitName, unitName, StringComparison.CurrentCulture) ||
                      _systemViewModel.IsUnitNameUnique(unitName)
                ? VrfDataCalcErrors.NoError
                : VrfDataCalcErrors.indoorValidation_NAME_NOT_UNIQUE;

            this._errorHandler.SetControlError(textEditUnitName, err);

        }

        private bool ValidateIndoorUnitParameters()
        {
            this.ValidateIndoorUnitName(tbUnitName);
            // The result is true when the error handler holds any error, not just a name error.
            return this._errorHandler.HasErrors;
        }

        private void OnTfrmIndoorDetailsClosing(object sender, FormClosingEventArgs e)
        {
            // Closing without OK clears the apply-and-add-another flag, so a cancelled dialog does
            // not start adding a further unit.
            if (this.DialogResult != DialogResult.OK)
            {
                this.IsApplyAndAddOtherClicked = false; 
            }
        }

        /// <summary>
        /// Fills a main or sub remote-controller combo with the controller types whose model sets
        /// are valid for this indoor model, ordered by priority. A type offered by several sets is
        /// listed once. It then selects the preferred type if that type was offered, otherwise the
        /// default type.
        /// </summary>
        private void buildControlCombos(ComboBoxEdit cbo, IndoorModel indoor, bool forMain)
        {
            TSRemoteControllerType offeredType, preferredType = null, defaultType = null;

            // When an existing unit is opened, its saved controller is preferred. After load, when
            // only the model changed and not the type, the cached controller choice is carried
            // over. In any other case there is no preferred type and the default is used.
            if (!_isNewlyCreatedIndoor && this._isFormLoad)
            {
                preferredType = RCUtils.GetTypeById(forMain ? _indoorViewModel.MainController : _indoorViewModel.SubController);
            }
            else if (!this._isFormLoad && this._onIndoorModelChanged && !_onIndoorTypeChanged)
            {
                preferredType = RCUtils.GetTypeById(forMain ? _controllers.MainController : _controllers.SubController);
            }

            bool useDefaultType = true;

            cbo.Properties.Items.Clear();
            foreach (TSRCModelSet ms in TSApplication.Instance.TALVATOData.RCModelSets
                .Where(d => d.IsDataValidForPerfCalcs(indoor)).OrderBy(d => d.Priority).ToList())
            {
                if ((ms.IsAvailableForMain && forMain) || (ms.IsAvailableForSub && !(forMain)))
                {
                    offeredType = RCUtils.GetTypeById(ms.TypeId);
                    // Only the set that first adds a type can mark it as default or as the
                    // preferred match. `defaultType` ends up as the last newly added type whose
                    // set is flagged as the default choice.
                    if (!cbo.Properties.Items.Contains(offeredType))
                    {
                        cbo.Properties.Items.Add(offeredType);
                        if (ms.IsDefaultChoiceType)
                            defaultType = offeredType;
                        if (preferredType == offeredType)
                            useDefaultType = false;
                    }
                }
            }
            // If the target type is already selected, the dependent model and wireless-type combos
            // are refreshed by calling the handler directly. Otherwise the target is assigned as
            // the combo's selection.
            if ((useDefaultType && cbo.SelectedItem == defaultType) || (!useDefaultType && cbo.SelectedItem == preferredType))
            {
                if (forMain)
                    OnCboRemoteIndexChanged(this.cboMainRemote, this.comboMainModel, this.comboMainWirelessType, true);
                else
                    OnCboRemoteIndexChanged(this.cboSubRemote, this.comboSubModel, this.comboSubWirelessType, false);
            }
            else
                cbo.SelectedItem = useDefaultType ? defaultType : preferredType;
        }

        /// <summary>
        /// Refreshes the dependent combos and checks sensor and sub-controller compatibility, then
        /// caches the main-controller selection. The cache is read by `buildControlCombos` when the
        /// indoor model changes.
        /// </summary>
        private void OnComboboxMainControllerIndexChanged(object sender, EventArgs e)
        {
            this.OnCboRemoteIndexChanged(this.cboMainRemote, this.comboMainModel, this.comboMainWirelessType, true);
            this.CheckSensorAndSubController(true);
            this._cboMainControllerCachedValue = this.cboMainRemote.SelectedItem;
        }

        private void OnComboboxSubControllerIndexChanged(object sender, EventArgs e)
        {
            this.OnCboRemoteIndexChanged(this.cboSubRemote, this.comboSubModel, this.comboSubWirelessType, false);
            this.CheckSensorAndSubController(false);
            this._cboSubControllerCachedValue = this.cboSubRemote.SelectedItem;
        }
    }
}
