/*
 * Shows correction factors for the system in the main window's active drawing: per-outdoor-unit
 * temperature, frost and COP values, system ratios and summed corrected capacities, and the
 * selected indoor unit's factors. Factors that were not applied are drawn struck out. The form
 * follows drawing switches from the main window. Through the ActiveDrawing setter it also listens
 * to the current drawing's visual changes and model recalculations, and each of these re-reads the
 * selection and calls update(). The parameterless update passes the legacy model and the selected
 * indoor model to update(TSystem, IndoorModel), which blanks every value label before filling it
 * again. Closing only hides the form, so one instance is reused.
 */
using System;
using System.Windows.Forms;
using LanriDor.Components;
using LanriDor.Design;
using LanriDor.Properties;
using Vrf.Core;
using Vrf.Presentation.ViewModels;

namespace LanriDor
{
    public partial class TfrmCorrectionFactors : Form
    {
        public TfrmCorrectionFactors()
        {
            InitializeComponent();
            this.Icon = Resources.AplIcon;
            // Both fonts are built once here so update can swap them on the indoor labels; they
            // must exist before the first update call.
            normalFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular);
            strikeoutFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Strikeout);
        }

        protected VrfDrawing ActiveDrawing
        {
            get { return _drawing; }
            // Moves both event subscriptions from the old drawing to the new one, so only the
            // current drawing triggers refreshes. Assigning the drawing already held does nothing,
            // which prevents subscribing twice.
            set
            {
                if (_drawing != value)
                {
                    if (_drawing != null)
                    {
                        // Detaching before replacing stops the old drawing and its model from
                        // calling update on this form after a switch.
                        _drawing.VisualChanged -= DrawingOnVisualChanged;
                        _drawing.System.Model.CalculationsPerformed -= ModelOnCalculationsPerformed;
                    }

                    _drawing = value;

                    if (_drawing != null)
                    {
                        _drawing.VisualChanged += DrawingOnVisualChanged;
                        _drawing.System.Model.CalculationsPerformed += ModelOnCalculationsPerformed;
                    }
                }
            }
        }
        private void ModelOnCalculationsPerformed(object sender, CalculationsPerformedEventArgs calculationsPerformedEventArgs)
        {
            // A finished model calculation can change every displayed factor, so the whole form is
            // refilled.
            update();

        }

        protected override void OnLoad(EventArgs e)
        {
            // From load onward the form follows the main window when it switches to another
            // drawing.
            TfrmMain.Current.DrawingChanged += CurrentOnDrawingChanged;

            base.OnLoad(e);
        }

        private void CurrentOnDrawingChanged(object sender, EventArgs eventArgs)
        {
            // With no active tab or panel, ActiveDrawing becomes null, its handlers are detached,
            // and the labels keep whatever they last showed.
            var panel = TfrmMain.ActiveSystemTab == null ? null : TfrmMain.ActiveSystemTab.ActiveDrawingPanel;
            ActiveDrawing = panel == null ? null : panel.Drawing;
            if (ActiveDrawing != null)
            {
                var viewModel = ActiveDrawing.ViewModelContainer.SingleSelectedItemOrDefault();
                // The as-cast leaves _selectedIndoor null when the selection is not an indoor view
                // model, so only system-level values are filled.
                _selectedIndoor = viewModel as IIndoorViewModel;
                update();
            }
        }

        private void DrawingOnVisualChanged(object sender, EventArgs eventArgs)
        {
            // ActiveDrawing is non-null here because this handler is only attached while a drawing
            // is set.
            var viewModel = ActiveDrawing.ViewModelContainer.SingleSelectedItemOrDefault();
            _selectedIndoor = viewModel as IIndoorViewModel;
            update();
        }

        private void update()
        {
            // An indoor model is passed only when an indoor unit is selected. With neither a
            // selection nor a drawing, nothing is refreshed.
            if (_selectedIndoor != null)
            {
                update(this._drawing.System.Model.LegacyModel, _selectedIndoor != null ? _selectedIndoor.Model : null);
            }
            else if(_drawing != null)
            {
                update(this._drawing.System.Model.LegacyModel, null);
            }
        }

        protected override void OnShown(EventArgs e)
        {
            // The active panel is read again on every showing, and update runs even when no
            // drawing was found.
            var panel = TfrmMain.ActiveSystemTab == null ? null : TfrmMain.ActiveSystemTab.ActiveDrawingPanel;
            this.ActiveDrawing = panel == null ? null : panel.Drawing;
            if (ActiveDrawing != null)
            {
                var viewModel = ActiveDrawing.ViewModelContainer.SingleSelectedItemOrDefault();
                _selectedIndoor = viewModel as IIndoorViewModel;
            }
            update();
            base.OnShown(e);
        }

        private void TfrmCorrectionFactors_FormClosing(object sender, FormClosingEventArgs e)
        {
            // For any close reason other than Application.Exit, the close is cancelled and the
            // form is hidden. This keeps its fonts and subscriptions alive for the next showing.
            if (e.CloseReason != CloseReason.ApplicationExitCall)
            {
                e.Cancel = true;
                Visible = false;
            }
        }
        private IIndoorViewModel _selectedIndoor;
        private VrfDrawing _drawing;

        public void update(TSystem system, IndoorModel selectedIDU)
        {
            // Blanking first means that rows beyond the current outdoor count stay empty. The
            // indoor values also stay empty when no indoor unit is passed.
            InitializeLabels();
            // The asterisk stands for the on-form "100% factor" note and appears only while
            // lengthOrHeightChanged is false. The indoor asterisks also need a selected indoor
            // unit.
            lbAsteriskOUCool.Visible = !system.lengthOrHeightChanged;
            lbAsteriskOUHeat.Visible = !system.lengthOrHeightChanged;
            lbAsteriskCool.Visible = !system.lengthOrHeightChanged && selectedIDU != null;
            lbAsteriskHeat.Visible = !system.lengthOrHeightChanged && selectedIDU != null;

            // The caption and value are hidden together when the ratio is NaN. The text is still
            // written below.
            lbCoolRatio.Visible = label12.Visible = !float.IsNaN(system.Ruc);
            lbHeatRatio.Visible = label13.Visible = !float.IsNaN(system.Ruh);

            // For example, Ruc 0.85123 becomes "85.12%".
            lbCoolRatio.Text = (system.Ruc * 100).ToString("0.00") + "%";
            lbHeatRatio.Text = (system.Ruh * 100).ToString("0.00") + "%";

            lbOUCoolLength.Text = system.OUCorrectionHeightLengthCooling.ToString("0.000");
            lbOUHeatLength.Text = system.OUCorrectionHeightLengthHeating.ToString("0.000");
            lbCoolingCoef.Text = system.CoolCapacityRatio.ToString("0.000");
            lbHeatCoef.Text = system.HeatCapacityRatio.ToString("0.000");

            float OUsTotalHeatCorrectedCapacity;
            float OUsTotalCoolCorrectedCapacity;
            // The totals are shown with two decimals, e.g. 12.345 becomes "12.35 kW" (or "12,35
            // kW" under a culture that uses a comma).
            CalculateOUsCorrectedCapacities(system, out OUsTotalHeatCorrectedCapacity, out OUsTotalCoolCorrectedCapacity);
            lbOUTotalCorrectedHeatingCapacityValue.Text = string.Format("{0:0.00} kW", OUsTotalHeatCorrectedCapacity);
            lbOUTotalCorrectedCoolingCapacityValue.Text = string.Format("{0:0.00} kW", OUsTotalCoolCorrectedCapacity);

            // Any exception from the outdoor or indoor part is swallowed. Labels not reached stay
            // as InitializeLabels left them.
            try
            {
                foreach (var outdoor in system.OutdoorUnits)
                {
                    TOutdoor toutdoor = outdoor as TOutdoor;
                    if (toutdoor != null)
                    {
                        // The row number is the unit's position in OutdoorUnits plus one. The
                        // designer provides rows 1 to 5.
                        OutputOutdoor(toutdoor, system.OutdoorUnits.IndexOf(outdoor));
                    }

                }

                if (selectedIDU != null)
                {
                    // Each indoor factor is drawn normally when it was used in the calculation and
                    // struck out otherwise.
                    if (selectedIDU.CorrectionFactorInfo.IDUcoolingTempUsed)
                    {
                        lbIDUCoolTemp.Font = normalFont;
                    }
                    else
                    {
                        lbIDUCoolTemp.Font = strikeoutFont;
                    }
                    if (selectedIDU.CorrectionFactorInfo.IDUheatingTempUsed)
                    {
                        lbIDUHeatTemp.Font = normalFont;
                    }
                    else
                    {
                        lbIDUHeatTemp.Font = strikeoutFont;
                    }
                    if (selectedIDU.CorrectionFactorInfo.IDUcoolingHeightLengthUsed)
                    {
                        lbIDUCoolLength.Font = normalFont;
                    }
                    else
                    {
                        lbIDUCoolLength.Font = strikeoutFont;
                    }
                    if (selectedIDU.CorrectionFactorInfo.IDUheatingHeightLengthUsed)
                    {
                        lbIDUHeatLength.Font = normalFont;
                    }
                    else
                    {
                        lbIDUHeatLength.Font = strikeoutFont;
                    }
                    lbIDUCoolTemp.Text = selectedIDU.CorrectionFactorInfo.coolingtemperature.ToString("0.000");
                    lbIDUCoolLength.Text = selectedIDU.CorrectionFactorInfo.coolingheightLength.ToString("0.000");
                    lbIDUHeatTemp.Text = selectedIDU.CorrectionFactorInfo.heatingtemperature.ToString("0.000");
                    lbIDUHeatLength.Text = selectedIDU.CorrectionFactorInfo.heatingheightLength.ToString("0.000");
                    // Lengths are shown with one decimal and a metre suffix, e.g. 23.46 becomes
                    // "23.5 m".
                    lbRealLengthToIDUValue.Text = string.Format("{0:0.0} m", selectedIDU.GetPipeLengthToFurtherOutdoor(false));
                    lbEquivalentLengthToIDUValue.Text = string.Format("{0:0.0} m", selectedIDU.GetEquivalentPipeLengthToFurtherOutdoor(false));
                }

            }
            catch
            {
            }

        }

        /// <summary>
        /// Finds the row's labels by control name inside groupOutdoorUnits, e.g. ouIndex 0 gives
        /// "lbOUCoolTemp1". A missing name yields null, so the Text assignment throws into update's
        /// catch. COP values use "0.000#": 3.14159 becomes "3.1416" and 3.1 becomes "3.100".
        /// </summary>
        private void OutputOutdoor(TOutdoor inputOutdoor, int ouIndex)
        {
            (groupOutdoorUnits.Controls["lbOUCoolTemp" + (ouIndex + 1)] as Label).Text = inputOutdoor.correctionFactorInfo.coolingtemperature.ToString("0.000");
            (groupOutdoorUnits.Controls["lbOUHeatTemp" + (ouIndex + 1)] as Label).Text = inputOutdoor.correctionFactorInfo.heatingtemperature.ToString("0.000");
            (groupOutdoorUnits.Controls["lbFrost" + (ouIndex + 1)] as Label).Text = inputOutdoor.correctionFactorInfo.heatingfrost.ToString("0.000");
            (groupOutdoorUnits.Controls["lbHeatCOP" + (ouIndex + 1)] as Label).Text = inputOutdoor.HeatCOP.ToString("0.000#");
            (groupOutdoorUnits.Controls["lbCoolCOP" + (ouIndex + 1)] as Label).Text = inputOutdoor.CoolCOP.ToString("0.000#");
        }

        private void InitializeLabels()
        {
            // Clears every value label that update may fill. Captions and the ratio labels are not
            // touched here because update always rewrites the ratio labels.
            this.lbOUCoolTemp1.Text = "";
            this.lbOUCoolTemp2.Text = "";
            this.lbOUCoolTemp3.Text = "";
            this.lbOUCoolTemp4.Text = "";
            this.lbOUCoolTemp5.Text = "";
            this.lbHeatCoef.Text = "";
            this.lbCoolingCoef.Text = "";
            this.lbOUCoolLength.Text = "";

            this.lbOUHeatTemp1.Text = "";
            this.lbOUHeatTemp2.Text = "";
            this.lbOUHeatTemp3.Text = "";
            this.lbOUHeatTemp4.Text = "";
            this.lbOUHeatTemp5.Text = "";
            this.lbOUHeatLength.Text = "";

            this.lbFrost1.Text = "";
            this.lbFrost2.Text = "";
            this.lbFrost3.Text = "";
            this.lbFrost4.Text = "";
            this.lbFrost5.Text = "";

            this.lbHeatCOP1.Text = string.Empty;
            this.lbHeatCOP2.Text = string.Empty;
            this.lbHeatCOP3.Text = string.Empty;
            this.lbHeatCOP4.Text = string.Empty;
            this.lbHeatCOP5.Text = string.Empty;

            this.lbCoolCOP1.Text = string.Empty;
            this.lbCoolCOP2.Text = string.Empty;
            this.lbCoolCOP3.Text = string.Empty;
            this.lbCoolCOP4.Text = string.Empty;
            this.lbCoolCOP5.Text = string.Empty;

            this.lbIDUCoolTemp.Text = "";
            this.lbIDUCoolLength.Text = "";
            this.lbIDUHeatTemp.Text = "";
            this.lbIDUHeatLength.Text = "";
            this.lbRealLengthToIDUValue.Text = string.Empty;
            this.lbEquivalentLengthToIDUValue.Text = string.Empty;
        }

        private void CalculateOUsCorrectedCapacities(TSystem inputSystem, out float OUsTotalHeatCorrectedCapacity, out float OUsTotalCoolCorrectedCapacity)
        {
            // The totals start at zero, so a system with no outdoor units shows 0.00 kW.
            OUsTotalHeatCorrectedCapacity = 0f;
            OUsTotalCoolCorrectedCapacity = 0f;


            foreach (var tOutdoorObject in inputSystem.OutdoorUnits)
            {
                // Only entries that are TOutdoor contribute. Other objects in the list are
                // skipped.
                TOutdoor tOutdoor = tOutdoorObject as TOutdoor;

                if (tOutdoor != null)
                {
                    OUsTotalCoolCorrectedCapacity += tOutdoor.CorrectedCooling;
                    OUsTotalHeatCorrectedCapacity += tOutdoor.CorrectedHeating;
                }
            }
        }
    }
}
