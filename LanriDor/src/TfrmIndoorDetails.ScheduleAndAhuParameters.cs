/*
 * Moves values between the indoor-unit details form and its indoor view model. On OK, the
 * timer-schedule dialog's day rows are copied into the schedule. AHU and WHE tab fields are loaded
 * from the model, saved back to it, and WHE temperatures are range-checked while they are
 * validated. UpdateWindowControls shows tabs and enables editors from the unit type and system
 * flags, then hands off to UpdateAhuPowerParameters and UpdateFanSpeed. Accepted WHE edits,
 * Cancel, and returns from the system-properties dialog all end by recalculating the unit and
 * refreshing system duties so the displayed results match the restored or edited data. Most
 * numbers are formatted and parsed with the current culture.
 */
using System;
using System.ComponentModel;
using System.Data.SqlTypes;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using Vrf;
using Vrf.Actions;
using Vrf.Core;
using Vrf.Dxf;
using Vrf.Presentation.ViewModels;
using VrfPrintExtension;
using LanriDor.Properties;

// ReSharper disable ConditionIsAlwaysTrueOrFalse
// ReSharper disable HeuristicUnreachableCode

namespace LanriDor
{

    public partial class TfrmIndoorDetails : Form
    {
/// <summary>
/// Copies the six ON/OFF pairs of one day row into timerDay. Each null column becomes midnight on 1
/// January 1976 rather than being left alone, so a cleared slot overwrites whatever the day held. A
/// non-null value that is not a DateTime throws InvalidCastException at its cast.
/// </summary>
private void saveTimerSetting(TTimerScheduleDay timerDay, System.Data.DataTableReader r)
		{
			if (r["Timer1_ON"] == DBNull.Value)
			{
				timerDay.Timer1_ON = new DateTime(1976, 1, 1, 0, 0, 0);
			}
			else
			{
				timerDay.Timer1_ON = (DateTime) r["Timer1_ON"];
			}
			if (r["Timer1_OFF"] == DBNull.Value)
			{
				timerDay.Timer1_OFF = new DateTime(1976, 1, 1, 0, 0, 0);
			}
			else
			{
				timerDay.Timer1_OFF = (DateTime) r["Timer1_OFF"];
			}
			if (r["Timer2_ON"] == DBNull.Value)
			{
				timerDay.Timer2_ON = new DateTime(1976, 1, 1, 0, 0, 0);
			}
			else
			{
				timerDay.Timer2_ON = (DateTime) r["Timer2_ON"];
			}
			if (r["Timer2_OFF"] == DBNull.Value)
			{
				timerDay.Timer2_OFF = new DateTime(1976, 1, 1, 0, 0, 0);
			}
			else
			{
				timerDay.Timer2_OFF = (DateTime) r["Timer2_OFF"];
			}
			if (r["Timer3_ON"] == DBNull.Value)
			{
				timerDay.Timer3_ON = new DateTime(1976, 1, 1, 0, 0, 0);
			}
			else
			{
				timerDay.Timer3_ON = (DateTime) r["Timer3_ON"];
			}
			if (r["Timer3_OFF"] == DBNull.Value)
			{
				timerDay.Timer3_OFF = new DateTime(1976, 1, 1, 0, 0, 0);
			}
			else
			{
				timerDay.Timer3_OFF = (DateTime) r["Timer3_OFF"];
			}
			if (r["Timer4_ON"] == DBNull.Value)
			{
				timerDay.Timer4_ON = new DateTime(1976, 1, 1, 0, 0, 0);
			}
			else
			{
				timerDay.Timer4_ON = (DateTime) r["Timer4_ON"];
			}
			if (r["Timer4_OFF"] == DBNull.Value)
			{
				timerDay.Timer4_OFF = new DateTime(1976, 1, 1, 0, 0, 0);
			}
			else
			{
				timerDay.Timer4_OFF = (DateTime) r["Timer4_OFF"];
			}
			if (r["Timer5_ON"] == DBNull.Value)
			{
				timerDay.Timer5_ON = new DateTime(1976, 1, 1, 0, 0, 0);
			}
			else
			{
				timerDay.Timer5_ON = (DateTime) r["Timer5_ON"];
			}
			if (r["Timer5_OFF"] == DBNull.Value)
			{
				timerDay.Timer5_OFF = new DateTime(1976, 1, 1, 0, 0, 0);
			}
			else
			{
				timerDay.Timer5_OFF = (DateTime) r["Timer5_OFF"];
			}
			if (r["Timer6_ON"] == DBNull.Value)
			{
				timerDay.Timer6_ON = new DateTime(1976, 1, 1, 0, 0, 0);
			}
			else
			{
				timerDay.Timer6_ON = (DateTime) r["Timer6_ON"];
			}
			if (r["Timer6_OFF"] == DBNull.Value)
			{
				timerDay.Timer6_OFF = new DateTime(1976, 1, 1, 0, 0, 0);
			}
			else
			{
				timerDay.Timer6_OFF = (DateTime) r["Timer6_OFF"];
			}
		}
		/// <summary>
		/// Shows the timer schedule editor seeded with the current schedule and, on OK, writes its
		/// Days table back day by day. Rows are mapped by position, not by any column: the first
		/// row goes to Sunday and the seventh to Saturday. Fewer than seven rows leave the
		/// remaining days untouched.
		/// </summary>
		private void btnSchedule_Click(object sender, EventArgs e)
		{
			TfrmTimerSchedule tfrmTimerSchedule = new TfrmTimerSchedule();
			try
			{
				tfrmTimerSchedule.translator = TSApplication.Instance.translator;
				tfrmTimerSchedule.initData(this._indoorViewModel.TimerSchedule);
				if (tfrmTimerSchedule.ShowDialog() == DialogResult.OK)
				{
					int dayIndex = 0;
					// The reader walks the table rows in their current order, which is what ties
					// each row's position to a weekday.
					System.Data.DataTableReader dataTableReader = tfrmTimerSchedule.dataSet1.Tables["Days"].CreateDataReader();
					while (dataTableReader.Read())
					{
						switch (dayIndex)
						{
						case 0:
							this.saveTimerSetting(this._indoorViewModel.TimerSchedule.sunday, dataTableReader);
							break;
						case 1:
							this.saveTimerSetting(this._indoorViewModel.TimerSchedule.monday, dataTableReader);
							break;
						case 2:
							this.saveTimerSetting(this._indoorViewModel.TimerSchedule.tuesday, dataTableReader);
							break;
						case 3:
							this.saveTimerSetting(this._indoorViewModel.TimerSchedule.wednesday, dataTableReader);
							break;
						case 4:
							this.saveTimerSetting(this._indoorViewModel.TimerSchedule.thursday, dataTableReader);
							break;
						case 5:
							this.saveTimerSetting(this._indoorViewModel.TimerSchedule.friday, dataTableReader);
							break;
						case 6:
							this.saveTimerSetting(this._indoorViewModel.TimerSchedule.saturday, dataTableReader);
							break;
						}
						// The index advances for every row, so rows after the seventh match no
						// case and are read without effect.
						dayIndex++;
					}
				}
			}
			finally
			{
				// The dialog is disposed whether it returned OK, was cancelled, or an exception
				// escaped while copying rows.
				if (tfrmTimerSchedule != null)
				{
					tfrmTimerSchedule.Dispose();
				}
			}
		}
		/// <summary>
		/// Builds a tab-separated text report of branch-to-branch pipe sizes and writes it to a
		/// fixed file on drive C. For each outdoor division it writes the division name, then one
		/// line per branch entry whose table number equals the division's pipe size table number:
		/// downstream kW, then liquid, discharge and suction diameters. Each division block ends
		/// with three line breaks.
		/// </summary>
		private void simpleButton1_Click(object sender, EventArgs e)
		{
			string text = string.Empty;
			for (int i = 0; i < TSApplication.Instance.TALVATOData.outdoorDivisions.Count; i++)
			{
				TSOutdoorDivision tSOutdoorDivision = (TSOutdoorDivision)TSApplication.Instance.TALVATOData.outdoorDivisions[i];
				text = text + tSOutdoorDivision.DivisionName + "\n";
				for (int j = 0; j < TSApplication.Instance.TALVATOData.pipeSizesBranchToBranch.Count; j++)
				{
					TSPipeSizeBranchToBranch tSPipeSizeBranchToBranch = (TSPipeSizeBranchToBranch)TSApplication.Instance.TALVATOData.pipeSizesBranchToBranch[j];
					if (tSPipeSizeBranchToBranch.tableNum == tSOutdoorDivision.oud_PipeSizeTableNum)
					{
						TSPipeSize tSPipeSize;
						// Three-way divisions look the size up with the flag set and print a
						// discharge column. Other divisions leave that column empty but emit a
						// double tab, so suction still lands in the fourth column.
						if (tSOutdoorDivision._3way)
						{
							tSPipeSize = TSApplication.Instance.TALVATOData.getPipeSizeFromID(tSPipeSizeBranchToBranch.pipeSizeID, true);
							// These are static indication settings; they are set before each
							// conversion and keep the last entry's EU value after the report
							// finishes.
							TIndicationSettings.EN12735_1_Pipe_Sizes = false;
							TIndicationSettings.EU_Pipe_Sizes = tSPipeSizeBranchToBranch.EU;
							text = string.Concat(new string[]
							{
								text,
								tSPipeSizeBranchToBranch.downstreamKW.ToString(),
								"\t",
								TPipe.ConvertPipeDiameter(tSPipeSize.liquid, false),
								"\t",
								TPipe.ConvertPipeDiameter(tSPipeSize.discharge, false),
								"\t",
								TPipe.ConvertPipeDiameter(tSPipeSize.suction, false)
							});
						}
						else
						{
							tSPipeSize = TSApplication.Instance.TALVATOData.getPipeSizeFromID(tSPipeSizeBranchToBranch.pipeSizeID, false);
							TIndicationSettings.EN12735_1_Pipe_Sizes = false;
							TIndicationSettings.EU_Pipe_Sizes = tSPipeSizeBranchToBranch.EU;
							text = string.Concat(new string[]
							{
								text,
								tSPipeSizeBranchToBranch.downstreamKW.ToString(),
								"\t",
								TPipe.ConvertPipeDiameter(tSPipeSize.liquid, false),
								"\t\t",
								TPipe.ConvertPipeDiameter(tSPipeSize.suction, false)
							});
						}
						text += "\n";
					}
				}
				text += "\n\n\n";
			}
			// WriteAllText creates the file or replaces its content; a failure to write surfaces
			// as an exception out of this click handler.
			System.IO.File.WriteAllText("C:\\branch_to_branch.txt", text);
		}

        /// <summary>
        /// Rolls the model back before setting the result, so the restore happens even though the
        /// form then closes as cancelled.
        /// </summary>
        void btnCancel_Click(object sender, EventArgs e)
        {
            Cancel();
            DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// Restores the view model data from the backup and reapplies the off-coil state: a stored
        /// before-value turns control on with that temperature, while null turns it off and zeroes
        /// the temperature. AHU kit warnings are removed for non-AHU units and WHE nominal figures
        /// are recalculated for WHE units. Duties are refreshed last so they are computed from the
        /// restored data.
        /// </summary>
        private void Cancel()
        {
            _indoorViewModel.Data = _backupData;

            if (_offCoilTemperatureBefore != null)
            {
                _indoorViewModel.OffCoilTemperatureControl = true;
                _indoorViewModel.OffCoilTemperature = _offCoilTemperatureBefore.Value;
            }
            else
            {
                _indoorViewModel.OffCoilTemperatureControl = false;
                _indoorViewModel.OffCoilTemperature = 0;
            }

            if (!_indoorViewModel.IsAhuUnit)
            {
                _indoorViewModel.Model.RemoveAhuKitWarnings();
            }

            if (_indoorViewModel.IsWheUnit)
            {
                _indoorViewModel.Model.RunWheNominalCalculations();
            }

            _indoorViewModel.System.Model.RefreshDuties();
        }

        /// <summary>
        /// True only when the object is a TextEdit whose text parses as a double above zero. value
        /// can still hold a parsed number on failure: text "-3" returns false with value -3, and a
        /// non-TextEdit returns false with value 0.
        /// </summary>
        private bool TryValidateTextEditAsPositiveDouble(object textEditObject, out double value)
        {
            bool isValid = false;
            value = 0;
            var textEdit = textEditObject as TextEdit;
            if (textEdit != null)
            {
                if ((double.TryParse(textEdit.Text, out value)) && (value > 0))
                {
                    isValid = true;
                }
            }

            return isValid;
        }

        /// <summary>
        /// Integer version of the positive check: "0" fails with value 0, and "2.5" fails with
        /// value 0 because integer parsing rejects it.
        /// </summary>
        private bool TryValidateTextEditAsPositiveInt(object textEditObject, out int value)
        {
            bool isValid = false;
            value = 0;
            var textEdit = textEditObject as TextEdit;
            if (textEdit != null)
            {
                if ((int.TryParse(textEdit.Text, out value)) && (value > 0))
                {
                    isValid = true;
                }
            }

            return isValid;
        }

        /// <summary>
        /// An error id of 0 clears the control's error; a failed check sets the error identified by
        /// textId.
        /// </summary>
        private void ProcessError(bool isValid, Control control, int textId)
        {
            _errorHandler.SetControlError(control, (isValid) ? 0 : textId);
        }

        /// <summary>
        /// Acts only when this radio becomes checked; the change event on being unchecked does
        /// nothing.
        /// </summary>
        private void rdoUseDefaultParameters_CheckedChanged(object sender, EventArgs e)
        {
            if (rdoUseDefaultParameters.Checked)
            {
                UpdateAhuPowerParameters(true);
            }
        }

        /// <summary>
        /// Same pattern as the default-parameters radio: only the transition to checked switches
        /// the power editors to custom mode.
        /// </summary>
        private void rdoUseCustomParameters_CheckedChanged(object sender, EventArgs e)
        {
            if (rdoUseCustomParameters.Checked)
            {
                UpdateAhuPowerParameters(false);
            }
        }

        /// <summary>
        /// Shows the air curtain, AHU and WHE tabs by unit type and enables editors to match. For
        /// WHE units, room selection and the IU conditions tab are disabled, and system-or-room
        /// temperatures are forced. Once the room list is disabled it is reset to its first entry.
        /// Off-coil control is allowed only when the system is neither FsMulti nor split and the
        /// unit is neither AHU nor WHE; otherwise it is unchecked.
        /// </summary>
        private void UpdateWindowControls()
        {
            AirCurtainTabPage.PageVisible = _indoorViewModel.IsAirCurtainUnit;

            AhuTabPage.PageVisible = _indoorViewModel.IsAhuUnit;
            // For non-AHU units this passes false, which only re-enables the power editors on the
            // hidden tab.
            UpdateAhuPowerParameters(_indoorViewModel.IsAhuUnit && rdoUseDefaultParameters.Checked);

            WheTabPage.PageVisible = _indoorViewModel.IsWheUnit;
            WheTabPage.Text = _indoorViewModel.Model.LegacyModel.IsHydrokit
                ? TSApplication.Instance.translator.getString(1814)
                : TSApplication.Instance.translator.getString(1041);

            // Combined with the current state, so an earlier disable is kept; Hydrokit units
            // always end up disabled.
            cboSubRemote.Enabled = cboSubRemote.Enabled && !_indoorViewModel.Model.LegacyModel.IsHydrokit;

            cboRoomList.Enabled = btnRoomManagement.Enabled = !_indoorViewModel.IsWheUnit;
            IUsConditionsTabPage.PageEnabled = !_indoorViewModel.IsWheUnit;

            if (_indoorViewModel.IsWheUnit)
            {
                rdUseSystemOrRoomTempoeratures.Checked = true;
            }

            if (!cboRoomList.Enabled)
            {
                cboRoomList.SelectedIndex = 0;
            }

            UpdateFanSpeed();

            // Each condition must hold for off-coil to be enabled: for example, a split system
            // disables it even for an ordinary unit.
            grpOffCoil.Enabled = !_indoorViewModel.System.FsMulti &&
                                 !_indoorViewModel.IsAhuUnit &&
                                 !_indoorViewModel.System.SplitSystem &&
                                 !_indoorViewModel.IsWheUnit;
            if (!grpOffCoil.Enabled)
            {
                chkOffCoil.Checked = false;
            }
        }

        /// <summary>
        /// When the unit cannot have a RAP valve, the box is disabled and unchecked; otherwise it
        /// is enabled and mirrors EnableRapValve. Unchecking here changes only the editor, not
        /// EnableRapValve.
        /// </summary>
        void SetRapValveCheckEdit()
        {
            if (CanUnitHasRapValve())
            {
                checkEditRapValve.Enabled = true;
                checkEditRapValve.Checked = _indoorViewModel.EnableRapValve;
            }
            else
            {
                checkEditRapValve.Enabled = false;
                checkEditRapValve.Checked = false;
            }
        }

        /// <summary>
        /// Fan speed is selectable only for units that are neither WHE nor AHU, and only while
        /// fresh-air intake mode is unchecked. When it is locked, the combo is set to the
        /// translated string with id 464, so the shown choice follows the lock.
        /// </summary>
        private void UpdateFanSpeed()
        {
            comboFanSpeed.Enabled =
                    !_indoorViewModel.IsWheUnit &&
                    !_indoorViewModel.IsAhuUnit && !checkEditFreshAirIntakeMode.Checked ;

            if (!comboFanSpeed.Enabled)
            {
                comboFanSpeed.SelectedItem = TSApplication.Instance.translateString(464);
            }
        }

        /// <summary>
        /// Order matters. On three-pipe systems the answer is only whether the unit can use
        /// fresh-air intake mode. Otherwise, cooling-only systems return false; a unit capable of
        /// fresh-air intake needs that mode checked; and the final answer is whether BigDR is
        /// nonzero. Example: heat-pump system, unit without fresh-air capability, BigDR 0 gives
        /// false.
        /// </summary>
        private bool CanUnitHasRapValve()
        {
            if (_systemViewModel.ThreePipe)
            {
                return _indoorViewModel.Data.CanUseFreshAirIntakeMode;
            }
            // The null-conditional chain makes a missing system or model skip the cooling-only
            // rule rather than throw.
            if (_indoorViewModel?.System?.Model != null && _indoorViewModel.System.Model.CoolingOnly)
            {
                return false;
            }
            else
            {
                if (_indoorViewModel.Data.CanUseFreshAirIntakeMode && !checkEditFreshAirIntakeMode.Checked)
                {
                    return false;
                }

                return _indoorViewModel.Data.BigDR != 0;
            }
        }

        /// <summary>
        /// Front-area fields are hidden unless the system is split or the unit is the PAW160 AHU;
        /// nothing here shows them again. Default mode disables the running current, input power
        /// and fused isolator editors, fills them with stored defaults, and clears their errors.
        /// Custom mode only re-enables them and keeps their current text.
        /// </summary>
        private void UpdateAhuPowerParameters(bool useDefaultParameters)
        {
            if (!_indoorViewModel.System.SplitSystem && !_indoorViewModel.Model.IsAhuPAW160)
            {
                lblAhuFrontArea.Visible = false;
                ahuFrontAreaTb.Visible = false;
                areaMetricUnit.Visible = false;
            }
            
            if (useDefaultParameters)
            {
                // Since this branch runs only for defaults, all three editors are disabled.
                runningCurrentTb.Enabled = inputPowerTb.Enabled = fusedIsolatorTb.Enabled = !useDefaultParameters;
                // "0.##" prints at most two decimals and drops trailing zeros: 3.5 shows as "3.5"
                // and 12 as "12".
                runningCurrentTb.Text = ExtraData.GetParam<float>(SimpleDataParams.DefaultRunningCurrentForAhu).ToString("0.##", CultureInfo.CurrentCulture);
                inputPowerTb.Text = ExtraData.GetParam<float>(SimpleDataParams.DefaultInputPowerForAhu).ToString("0.##", CultureInfo.CurrentCulture);
                fusedIsolatorTb.Text = ExtraData.GetParam<float>(SimpleDataParams.DefaultFusedIsolatorForAhu).ToString("0.##", CultureInfo.CurrentCulture);

                _errorHandler.SetControlError(runningCurrentTb, 0);
                _errorHandler.SetControlError(inputPowerTb, 0);
                _errorHandler.SetControlError(fusedIsolatorTb, 0);
            }
            else
            {
                runningCurrentTb.Enabled = inputPowerTb.Enabled = fusedIsolatorTb.Enabled = !useDefaultParameters;
            }
        }

        /// <summary>
        /// Fills the AHU fields from the view model. Model defaults are applied first when the
        /// tube-sheet distance equals zero or resetToDefault is set. setAll is passed to
        /// SetDefaultAhuValues and also gates the power-mode radios, power values and dimensions.
        /// With setAll false, only coil geometry, front area, air volume and air source are
        /// reloaded.
        /// </summary>
        private void LoadAhuParameters(bool resetToDefault = false, bool setAll = true)
        {
            if (MathUtils.Equals(_indoorViewModel.Model.DistanceBetweenTubeSheets, 0) || resetToDefault)
            {
                _indoorViewModel.Model.SetDefaultAhuValues(setAll);
            }

            insideDiameterTb.Text = _indoorViewModel.InsideDiameter.ToString("0.00", CultureInfo.CurrentCulture);
            distanceBetweenTubeSheetsTb.Text =
                _indoorViewModel.DistanceBetweenTubeSheets.ToString("0.00", CultureInfo.CurrentCulture);
            numberOfPathsTb.Text = _indoorViewModel.NumberOfPaths.ToString(CultureInfo.CurrentCulture);
            numberOfStepsTb.Text = _indoorViewModel.NumberOfSteps.ToString(CultureInfo.CurrentCulture);
            numberOfRowsTb.Text = _indoorViewModel.NumberOfRows.ToString(CultureInfo.CurrentCulture);
            ahuFrontAreaTb.Text = _indoorViewModel.Model.AhuFrontArea.ToString("0.00", CultureInfo.CurrentCulture);
            AirVolumeOfAhuTb.Text = _indoorViewModel.AirVolumeOfAhu.ToString();

            // Both radios are written explicitly rather than relying on one unchecking the other.
            rdoUseFreshAirForAHU.Checked = _indoorViewModel.UseFreshAir;
            rdoUseRoomAirForAHU.Checked = !_indoorViewModel.UseFreshAir;

            if (setAll)
            {
                rdoUseCustomParameters.Checked = !_indoorViewModel.UseDefaultPowerParameters;
                rdoUseDefaultParameters.Checked = _indoorViewModel.UseDefaultPowerParameters;

                // These are written after the radios, so the editors end up showing the model's
                // stored power values.
                runningCurrentTb.Text = _indoorViewModel.AhuRunningCurrent.ToString("0.##", CultureInfo.CurrentCulture);
                inputPowerTb.Text = _indoorViewModel.AhuInputPower.ToString("0.##", CultureInfo.CurrentCulture);
                fusedIsolatorTb.Text = _indoorViewModel.AhuFusedIsolator.ToString("0.##", CultureInfo.CurrentCulture);
                tbAhuLength.Text = _indoorViewModel.AhuLength.ToString("0.##", CultureInfo.CurrentCulture);
                tbAhuWitdth.Text = _indoorViewModel.AhuWidth.ToString("0.##", CultureInfo.CurrentCulture);
                tbAhuHeight.Text = _indoorViewModel.AhuHeight.ToString("0.##", CultureInfo.CurrentCulture);
            }
        }

        /// <summary>
        /// Shows six design temperatures to one decimal, taken from the fresh-air-aware lookup:
        /// indoor and outdoor dry bulb for both seasons, the summer indoor wet bulb, and the winter
        /// outdoor wet bulb.
        /// </summary>
        private void LoadDesignConditionTemperatures()
        {
            var designData = _indoorViewModel.Model.GetIndoorSpecificDesignConditionTemperaturesWithFreshAir();
            lkbSummerIndoorDb.Text = designData.cooling.indoorDryBulb.ToString("0.0", CultureInfo.CurrentCulture);
            lkbWinterIndoorDb.Text = designData.heating.indoorDryBulb.ToString("0.0", CultureInfo.CurrentCulture);

            lkbSummerOutdoorDB.Text = designData.cooling.outdoorDryBulb.ToString("0.0", CultureInfo.CurrentCulture);
            lkbWinterOutdoorDb.Text = designData.heating.outdoorDryBulb.ToString("0.0", CultureInfo.CurrentCulture);

            lkbSummerIndoorWb.Text = designData.cooling.indoorWetBulb.ToString("0.0", CultureInfo.CurrentCulture);
            lkbWinterOutdoorWb.Text = designData.heating.outdoorWetBulb.ToString("0.0", CultureInfo.CurrentCulture);
        }

        /// <summary>
        /// Writes editor text back for AHU units only. Most values are rounded to two decimals, so
        /// "4.567" stores 4.57, while path, step and row counts are stored unrounded. Empty or
        /// malformed text throws FormatException at that field, and fields already assigned keep
        /// their new values.
        /// </summary>
        private void SaveAhuValues()
        {
            if (_indoorViewModel.IsAhuUnit)
            {
                _indoorViewModel.AhuRunningCurrent = Math.Round(ToDouble(runningCurrentTb.Text), 2);
                _indoorViewModel.AhuInputPower = Math.Round(ToDouble(inputPowerTb.Text), 2);
                _indoorViewModel.AhuFusedIsolator = Math.Round(ToDouble(fusedIsolatorTb.Text), 2);
                _indoorViewModel.InsideDiameter = Math.Round(ToDouble(insideDiameterTb.Text), 2);
                _indoorViewModel.DistanceBetweenTubeSheets = Math.Round(ToDouble(distanceBetweenTubeSheetsTb.Text), 2);
                _indoorViewModel.NumberOfPaths = ToDouble(numberOfPathsTb.Text);
                _indoorViewModel.NumberOfSteps = ToDouble(numberOfStepsTb.Text);
                _indoorViewModel.NumberOfRows = ToDouble(numberOfRowsTb.Text);

                _indoorViewModel.UseDefaultPowerParameters = rdoUseDefaultParameters.Checked;
                // Air volume must be whole-number text; "12.5" throws rather than rounding.
                _indoorViewModel.AirVolumeOfAhu = Convert.ToInt32(AirVolumeOfAhuTb.Text);

                _indoorViewModel.AhuLength = Math.Round(ToDouble(tbAhuLength.Text), 2);
                _indoorViewModel.AhuWidth = Math.Round(ToDouble(tbAhuWitdth.Text), 2);
                _indoorViewModel.AhuHeight = Math.Round(ToDouble(tbAhuHeight.Text), 2);
            }
        }

        private static float ToSingle(string str)
        {
            return Convert.ToSingle(str, CultureInfo.CurrentCulture);
        }

        /// <summary>
        /// Parses with the current culture: under a comma-decimal culture "1,5" gives 1.5, while
        /// "1.5" treats the dot as a group separator and gives 15.
        /// </summary>
        private static double ToDouble(string str)
        {
            return Convert.ToDouble(str, CultureInfo.CurrentCulture);
        }

        /// <summary>
        /// A reset replaces the model's WHE values with defaults before they are displayed with one
        /// decimal.
        /// </summary>
        private void LoadWheParameters(bool resetToDefault = false)
        {
            if (resetToDefault)
            {
                _indoorViewModel.Model.SetDefaultWheValues();
            }

            coolingTb.Text = _indoorViewModel.CoolingWaterOutletTemperature.ToString("0.0", CultureInfo.CurrentCulture);
            heatingTb.Text = _indoorViewModel.HeatingWaterOutletTemperature.ToString("0.0", CultureInfo.CurrentCulture);
        }

        /// <summary>
        /// Rounds to one decimal to match the display, so "7.26" stores 7.3.
        /// </summary>
        private void SaveWheValues()
        {
            if (_indoorViewModel.IsWheUnit)
            {
                _indoorViewModel.CoolingWaterOutletTemperature = Math.Round(ToDouble(coolingTb.Text), 1);
                _indoorViewModel.HeatingWaterOutletTemperature = Math.Round(ToDouble(heatingTb.Text), 1);
            }
        }

        /// <summary>
        /// Validating handler for the WHE temperature editors. Unparsable text gets error 806. A
        /// Hydrokit unit on an Mf2 system uses fixed limits: cooling 5 to 20 and heating 25 to 45.
        /// Other non-Hydrokit units use the system's water-outlet limits. When those limits are
        /// missing, or the unit is a Hydrokit on another system, the error is cleared without a
        /// range check or model update.
        /// </summary>
        private void OnValidatingWheValue(object sender, CancelEventArgs e)
        {
            var textEdit = sender as TextEdit;
            if (textEdit != null)
            {
                double newValue;
                if (double.TryParse(textEdit.Text, out newValue))
                {
                    var temperatureLimits = ExtraData.GetParam<WaterOutletTemperatures>(_indoorViewModel.System.Model, SystemModelDataParams.WaterOutletTemperatures);

                    if (_indoorViewModel.Model.LegacyModel.IsHydrokit && SystemModelExtensions.IsMf2(_systemViewModel.Model))
                    {
                        // Duties are refreshed after this check whatever its outcome, including
                        // when an out-of-range value was not stored.
                        ValidateWheValues(textEdit, e, newValue, 5, 20, 25, 45);
                        _indoorViewModel.System.Model.RefreshDuties();
                        updateCorrectedDuties();
                    }
                    else
                    {
                        if (temperatureLimits != null && !_indoorViewModel.Model.LegacyModel.IsHydrokit)
                        {
                            ValidateWheValues(textEdit, e, newValue, temperatureLimits.CoolingLowerLimit,
                                temperatureLimits.CoolingUpperLimit, temperatureLimits.HeatingLowerLimit,
                                temperatureLimits.HeatingUpperLimit);
                            _indoorViewModel.System.Model.RefreshDuties();
                            updateCorrectedDuties();
                        }
                        else
                        {
                            _errorHandler.SetControlError(textEdit, 0);
                        }
                    }
                }
                else
                {
                    _errorHandler.SetControlError(textEdit, 806);
                }
            }
        }

        /// <summary>
        /// Picks the limit pair by comparing the editor's Name with the cooling and heating
        /// control-name constants; an editor matching neither is ignored. Bounds are inclusive:
        /// with the fixed limits, 20 passes for cooling and 20.1 fails. In range, the error is
        /// cleared, the value is stored, the unit recalculated and duties refreshed. Out of range,
        /// message 1052 is filled with the two bounds and the model keeps its old value.
        /// </summary>
        private void ValidateWheValues(TextEdit textEdit, CancelEventArgs e, double value, double minCooling,
            double maxCooling, double minHeating, double maxHeating)
        {
            string name = textEdit.Name;
            if (name == CoolingControlName)
            {
                if (value < minCooling || value > maxCooling)
                {
                    _errorHandler.SetControlError(textEdit,
                        TSApplication.Instance.translator.getString(1052, minCooling.ToString(CultureInfo.CurrentCulture),
                            maxCooling.ToString(CultureInfo.CurrentCulture)), true);
                }
                else
                {
                    _errorHandler.SetControlError(textEdit, 0);
                    _indoorViewModel.CoolingWaterOutletTemperature = value;
                    CalculateAndUpdateWheUnit();
                    _indoorViewModel.System.Model.RefreshDuties();
                    updateCorrectedDuties();
                }
            }
            else
                if (name == HeatingControlName)
                {
                    if (value < minHeating || value > maxHeating)
                    {
                        _errorHandler.SetControlError(textEdit,
                        TSApplication.Instance.translator.getString(1052, minHeating.ToString(CultureInfo.CurrentCulture),
                            maxHeating.ToString(CultureInfo.CurrentCulture)), true);
                    }
                    else
                    {
                        _errorHandler.SetControlError(textEdit, 0);
                        _indoorViewModel.HeatingWaterOutletTemperature = value;
                        CalculateAndUpdateWheUnit();
                        _indoorViewModel.System.Model.RefreshDuties();
                        updateCorrectedDuties();
                    }
                }
        }

        /// <summary>
        /// Reuses the explanation window: it is brought to the front if already shown, otherwise
        /// shown owned by this form. Visible is cleared first because Show with an owner rejects a
        /// form that is already visible.
        /// </summary>
        private void btnShowHelp_Click(object sender, EventArgs e)
        {
            if (AhuCoilExplanation.IsShown)
            {
                AhuCoilExplanation.BringToFront();
            }
            else
            {
                AhuCoilExplanation.Visible = false;
                AhuCoilExplanation.Show(this);
            }
        }

        /// <summary>
        /// Each link label hands its own temperature type to ShowTemperatures, which decides where
        /// that value is edited.
        /// </summary>
        private void LkbWinterIndoorDbClick(object sender, EventArgs e)
        {
            ShowTemperatures(TemperatureTypes.HeatingIndoorDb);
        }

        private void LkbWinterOutdoorWbClick(object sender, EventArgs e)
        {
            ShowTemperatures(TemperatureTypes.HeatingOutdoorWb);
        }

        private void LkbWinterOutdoorDbClick(object sender, EventArgs e)
        {
            ShowTemperatures(TemperatureTypes.HeatingOutdoorDb);
        }

        private void LkbSummerOutdoorDbClick(object sender, EventArgs e)
        {
            ShowTemperatures(TemperatureTypes.CoolingOutdoorDb);
        }

        private void LkbSummerIndoorWbClick(object sender, EventArgs e)
        {
            ShowTemperatures(TemperatureTypes.CoolingIndoorWb);
        }

        private void LkbSummerIndoorDbClick(object sender, EventArgs e)
        {
            ShowTemperatures(TemperatureTypes.CoolingIndoorDb);
        }

        /// <summary>
        /// When indoor temperatures are in use, the cooling indoor wet bulb, and the indoor dry
        /// bulbs while fresh air is not feeding the AHU, are edited on this form. For those, the IU
        /// conditions tab is selected and nothing else happens. Otherwise the system-properties
        /// dialog opens on the design tab, or on the rooms tab for indoor readings when the unit
        /// has room info and fresh air is off.
        /// </summary>
        private void ShowTemperatures(TemperatureTypes selectedTemperature)
        {
            if (rdUseIndoorTempoeratures.Checked)
            {
                if ((selectedTemperature == TemperatureTypes.CoolingIndoorDb ||
                     selectedTemperature == TemperatureTypes.HeatingIndoorDb) && !rdoUseFreshAirForAHU.Checked ||
                    selectedTemperature == TemperatureTypes.CoolingIndoorWb)
                {
                    xtraTabControl1.SelectedTabPage = IUsConditionsTabPage;
                    return;
                }
            }

            var systemViewModel = new TfrmSystemProperties(_systemViewModel);
            systemViewModel.floorTab.SelectedTabPage = systemViewModel.tabDesign;
            switch (selectedTemperature)
            {
                case TemperatureTypes.CoolingIndoorDb:
                case TemperatureTypes.CoolingIndoorWb:
                case TemperatureTypes.HeatingIndoorDb:
                    // Outdoor readings have no case here and keep the design tab chosen above.
                    systemViewModel.floorTab.SelectedTabPage = _indoorViewModel.Model.RoomInfo != null && !rdoUseFreshAirForAHU.Checked ? systemViewModel.tabRooms : systemViewModel.tabDesign;
                    break;
            }

            // On OK, the rooms, floors (keeping the selected floor) and shown temperatures are
            // reloaded, and the changed flag is taken from the dialog.
            if (systemViewModel.ShowDialog() == DialogResult.OK)
            {
                LoadRooms();
                LoadFloors(cboFloorList.SelectedItem as FloorViewModel);
                LoadDesignConditionTemperatures();
                IsSystemPropertiesChanged = systemViewModel.IsSystemPropertiesChanged;
            }
            // Disposal, AHU recalculation and the forced duty refresh run after either dialog
            // result, so results are recomputed even on cancel.
            systemViewModel.Dispose();
            CalculateAndUpdateAhuUnit(true);
            _indoorViewModel.System.Model.RefreshDuties(true);
            updateCorrectedDuties();
        }

    }
}
