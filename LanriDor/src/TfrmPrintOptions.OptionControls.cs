/*
 * Collects the user's print choices and the systems to print, and returns them as a PrintOptions
 * object and the systemsToPrint list. The Shown handler sets translated captions and fills the
 * unit lists, loads the saved options from PrintOptions.Current, and then refreshes the scale
 * popup. Each checkbox, tree or scale change ends in UpdateOkButton. It keeps the select-all box
 * in step and enables Ok only when a section is checked, a system is selected and ValidateScale
 * has left no error. On Ok the selected systems are copied, the print lock is checked, drawing
 * settings are saved and the dialog closes with OK; the caller then reads GetPrintOptions and
 * systemsToPrint.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using Vrf.Core;
using Vrf.Presentation;
using Vrf.Presentation.Presenters;
using Vrf.Presentation.ViewModels;
using Vrf.Report.Dto;
using LanriDor.Classes;
using LanriDor.Components;
using LanriDor.Design;

namespace LanriDor
{
    public partial class TfrmPrintOptions : Form
    {
        private TTranslator translator;
        /// <summary>
        /// Holds the per-control scale errors that ValidateScale sets; its HasErrors flag is one of
        /// the three conditions UpdateOkButton checks.
        /// </summary>
        private readonly ErrorHandler _errorHandler = new ErrorHandler();
        private ProjectViewModel currentProject;
        /// <summary>
        /// Assigned only after InitializeComponent, so UpdateOkButton checks it for null before
        /// using it.
        /// </summary>
        private readonly SelectAllCheckBoxPresenter _selectAllCheckBoxPresenter;

        /// <summary>
        /// Rebuilt by GetSystemsToPrint on each Ok click; the caller reads it after the dialog
        /// returns.
        /// </summary>
        public IList<SystemViewModelBase> systemsToPrint = new List<SystemViewModelBase>();
        public TSystem forcePrintOnlyThisSystem;
        public bool printAllSystems = true;

        /// <summary>
        /// InitializeComponent must run before the presenter is built, because the presenter
        /// receives the checkbox instances it creates; captions and saved options are applied
        /// later, in the Shown handler.
        /// </summary>
        public TfrmPrintOptions(TSApplication app, SystemViewModelBase currSystem,
            ProjectViewModel project)
        {
            translator = app.translator;
            currentProject = project;
            InitializeComponent();
            Icon = Properties.Resources.AplIcon;

            // The root box tracks eighteen boxes: the thirteen section boxes plus the five
            // table-item boxes inside the popup; the hidden chkInfoSeperatePage is not among them.
            _selectAllCheckBoxPresenter = new SelectAllCheckBoxPresenter(chkCheckAll, new[]{
                chkCoverPage, chkSelection, chkDescriptions, mountingPipingDiagramCheckBox,
                mountingWiringDiagramCheckBox, chkPipeDiagram, chkWireDiagram, chkPowerWiring, chkProjectWiring,
                chkEquipmentList, chkSummaryEquipmentList, chkCalculation, chkPriceList, chkPipeWork, chkWires,
                chkAdditionalCharge, chkLimitDensity, chkTotalAmountOfRefrigerant});
            _selectAllCheckBoxPresenter.UpdateRoot();
        }

        /// <summary>
        /// Must run before LoadPrintOptions, because the unit combo boxes are filled here and
        /// LoadPrintOptions selects the saved units from these same items.
        /// </summary>
        private void SetText()
        {
            Text = translator.getString(486);
            groupPages.Text = translator.getString(161);
            chkCoverPage.Text = translator.getString(490);
            chkWireDiagram.Text = translator.getString(1015);
            chkPipeDiagram.Text = translator.getString(1007);
            chkSelection.Text = translator.getString(1065);
            chkDescriptions.Text = translator.getString(1617);
            chkCalculation.Text = translator.getString(493);
            chkInfoSeperatePage.Text = translator.getString(494);
            chkEquipmentList.Text = translator.getString(551);
            chkSummaryEquipmentList.Text = translator.getString(1739);
            chkPriceList.Text = translator.getString(738);
            chkPowerWiring.Text = translator.getString(557);
            chkProjectWiring.Text = translator.getString(567);
            chkCheckAll.Text = translator.getString(769);
            chkPipeWork.Text = translator.getString(45);
            chkWires.Text = translator.getString(1511);
            chkAdditionalCharge.Text = translator.getString(318);
            chkLimitDensity.Text = translator.getString(317);
            chkTotalAmountOfRefrigerant.Text = translator.getString(1668);
            // Shows a summary of which table items are excluded rather than a translated constant;
            // see GetTableItemString.
            tableItemPopupContainerEdit.Text = GetTableItemString();
            tableItemGroupBox.Text = translator.getString(96);
            grbxMountingSchema.Text = translator.getString(962);
            grbxPrincipalSchema.Text = translator.getString(963);
            grbxTables.Text = translator.getString(964);
            mountingWiringDiagramCheckBox.Text = translator.getString(997);
            mountingPipingDiagramCheckBox.Text = translator.getString(996);
            fitToPageRadioButton.Text = translator.getString(977);
            scaleRadioButton.Text = translator.getString(978);
            drawingLabel.Text = translator.getString(979);
            pageLabel.Text = translator.getString(980);
            btnOk.SetTextWithAutoEllipsis(translator.getString(3));
            btnCancel.SetTextWithAutoEllipsis(translator.getString(4));

            drawingUnitsComboBox.Items.AddRange(new object[] { LengthUnit.Kilometer, LengthUnit.Meter, LengthUnit.Mile, LengthUnit.Yard });
            pageUnitsComboBox.Items.AddRange(new object[] { LengthUnit.Millimeter, LengthUnit.Centimeter, LengthUnit.Meter, LengthUnit.Inch, LengthUnit.Foot, LengthUnit.Yard });

            // Index 1 picks Meter in the drawing list and Centimeter in the page list as defaults;
            // LoadPrintOptions then replaces them with the saved units.
            drawingUnitsComboBox.SelectedIndex = 1;
            pageUnitsComboBox.SelectedIndex = 1;
        }

        /// <summary>
        /// Each Checked assignment raises CheckedChanged, so the Ok button state and the table-item
        /// caption refresh as a side effect of loading.
        /// </summary>
        private void LoadPrintOptions()
        {
            var printOptions = PrintOptions.Current;

            chkPipeDiagram.Checked = printOptions.Piping;
            chkWireDiagram.Checked = printOptions.Wiring;
            chkDescriptions.Checked = printOptions.Description;
            chkPowerWiring.Checked = printOptions.Power;
            chkInfoSeperatePage.Checked = printOptions.InfoSeperatePage;
            mountingPipingDiagramCheckBox.Checked = printOptions.MountingPiping;
            mountingWiringDiagramCheckBox.Checked = printOptions.MountingWiring;
            chkCoverPage.Checked = printOptions.CoverPage;
            chkSelection.Checked = printOptions.Selection;
            chkCalculation.Checked = printOptions.CalculationResults;
            chkProjectWiring.Checked = printOptions.ProjectWiring;
            chkEquipmentList.Checked = printOptions.EquipmentList;
            chkSummaryEquipmentList.Checked = printOptions.SummaryEquipmentList;
            chkPriceList.Checked = printOptions.PriceList;

            // Both radio buttons are set explicitly; their shared handler enables scaleGroupBox
            // only when the scale option ends up checked.
            fitToPageRadioButton.Checked = printOptions.FitToPage;
            scaleRadioButton.Checked = !printOptions.FitToPage;

            // The designer limits both up-downs to 0 through 1,000,000, and the Value setter
            // throws for a saved value outside that range.
            drawingNumericUpDown.Value = (decimal)printOptions.ScaleOptions.DrawingValue;
            drawingUnitsComboBox.SelectedItem = printOptions.ScaleOptions.DrawingUnits;
            pageNumericUpDown.Value = (decimal)printOptions.ScaleOptions.PageValue;
            pageUnitsComboBox.SelectedItem = printOptions.ScaleOptions.PageUnits;

            chkPipeWork.Checked = printOptions.TableItemOptions.PipeWork;
            chkAdditionalCharge.Checked = printOptions.TableItemOptions.AdditionalCharge;
            chkWires.Checked = printOptions.TableItemOptions.Wires;
            chkLimitDensity.Checked = printOptions.TableItemOptions.LimitDensity;
            chkTotalAmountOfRefrigerant.Checked = printOptions.TableItemOptions.TotalAmountOfRefrigerant;
        }


        /// <summary>
        /// Builds a new PrintOptions from the current control state. PageScale stays 0 for
        /// fit-to-page; otherwise it is the drawing length divided by the page length after both
        /// pass through ToMeters. For example, if ToMeters gives 1 for the drawing side and 0.01
        /// for the page side, the scale is 100.
        /// </summary>
        public PrintOptions GetPrintOptions()
        {
            var scale = 0f;
            var drawingValue = Convert.ToSingle(drawingNumericUpDown.Value);
            var pageValue = Convert.ToSingle(pageNumericUpDown.Value);

            // Unboxing a null SelectedItem throws, so a unit must be selected; SetText always
            // selects one before the options are loaded.
            var drawingUnit = (LengthUnit)drawingUnitsComboBox.SelectedItem;
            var pageUnit = (LengthUnit)pageUnitsComboBox.SelectedItem;

            if (!fitToPageRadioButton.Checked)
            {
                var drawingMeters = drawingUnit.ToMeters(drawingValue);
                var pageMeters = pageUnit.ToMeters(pageValue);

                // This is float division, so a page value of 0 gives infinity or NaN instead of
                // throwing.
                scale = drawingMeters / pageMeters;
            }

            return new PrintOptions
            {
                Piping = chkPipeDiagram.Checked,
                Wiring = chkWireDiagram.Checked,
                Description = chkDescriptions.Checked,
                Power = chkPowerWiring.Checked,
                InfoSeperatePage = chkInfoSeperatePage.Checked,
                MountingPiping = mountingPipingDiagramCheckBox.Checked,
                MountingWiring = mountingWiringDiagramCheckBox.Checked,
                CoverPage = chkCoverPage.Checked,
                Selection = chkSelection.Checked,
                CalculationResults = chkCalculation.Checked,
                ProjectWiring = chkProjectWiring.Checked,
                EquipmentList = chkEquipmentList.Checked,
                SummaryEquipmentList = chkSummaryEquipmentList.Checked,
                PriceList = chkPriceList.Checked,
                FitToPage = fitToPageRadioButton.Checked,
                PageScale = scale,
                ScaleOptions = new PrintOptions.ScaleOption
                {
                    DrawingValue = drawingValue,
                    DrawingUnits = drawingUnit,
                    PageValue = pageValue,
                    PageUnits = pageUnit,
                },
                TableItemOptions = new PrintOptions.TableItemOption
                {
                    PipeWork = chkPipeWork.Checked,
                    Wires = chkWires.Checked,
                    AdditionalCharge = chkAdditionalCharge.Checked,
                    LimitDensity = chkLimitDensity.Checked,
                    TotalAmountOfRefrigerant = chkTotalAmountOfRefrigerant.Checked
                }
            };

        }

        /// <summary>
        /// A selection change can add or remove the last selected system, which is one of the Ok
        /// conditions.
        /// </summary>
        private void SystemsTreeList1OnSelectionChanged(object sender, EventArgs eventArgs)
        {
            UpdateOkButton();
        }

        /// <summary>
        /// The Ok button has no DialogResult in the designer, so the dialog closes only when this
        /// handler sets one. If the print lock rejects the systems, the handler returns early and
        /// the dialog stays open.
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e)
        {
            GetSystemsToPrint();
            if (!PrintLocker.IsAllowPrintAndExportOrReject(systemsToPrint.Select(viewModel => viewModel.Model.LegacyModel), translator)) return;
            // Drawing settings are saved only after the lock check has passed.
            systemsTreeList1.SaveDrawingsSetting();
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// The order matters: the unit lists are filled before saved units are selected, and the
        /// scale caption and validation run last so they see the loaded values.
        /// </summary>
        private void TfrmPrintOptions_Shown(object sender, EventArgs e)
        {
            SetText();
            LoadPrintOptions();
            UpdateScaleGroupBox();
        }

        private void GetSystemsToPrint()
        {
            // Cleared first so that a second Ok click after a rejected lock check does not add the
            // systems twice.
            systemsToPrint.Clear();


            foreach (var selectedSystem in systemsTreeList1.GetSelectedSystems())
            {
                systemsToPrint.Add(selectedSystem);
            }
        }

        /// <summary>
        /// Both radio buttons share this handler, so it runs once for the box that unchecks and
        /// once for the one that checks; only scaleRadioButton decides the result.
        /// </summary>
        private void ScaleRadioButtonOnCheckedChanged(object sender, EventArgs e)
        {
            scaleGroupBox.Enabled = scaleRadioButton.Checked;
            ValidateScale();
        }

        private void MountingPipingDiagramCheckBoxOnCheckedChanged(object sender, EventArgs e)
        {
            UpdateScaleGroupBox();
            UpdateOkButton();
        }

        private void MountingWiringDiagramCheckBoxOnCheckedChanged(object sender, EventArgs e)
        {
            UpdateScaleGroupBox();
            UpdateOkButton();
        }

        private void UpdateScaleGroupBox()
        {
            // The scale setting applies only to mounting diagrams. With both mounting boxes
            // unchecked, the popup is disabled and ValidateScale skips its checks.
            scalePopupContainerEdit.Enabled = mountingPipingDiagramCheckBox.Checked || mountingWiringDiagramCheckBox.Checked;
            scalePopupContainerEdit.EditValue = GetScaleString();

            ValidateScale();
        }

        /// <summary>
        /// The table-item popup applies to the equipment, price and summary lists. When all three
        /// are off, the popup and its boxes are disabled and the caption keeps its last text.
        /// </summary>
        private void UpdateTableItemPopUpCaption()
        {
            tableItemPopupContainerEdit.Enabled = chkEquipmentList.Checked || chkPriceList.Checked || chkSummaryEquipmentList.Checked;

            if (chkEquipmentList.Checked || chkPriceList.Checked || chkSummaryEquipmentList.Checked)
            {
                tableItemPopupContainerEdit.EditValue = GetTableItemString();
                EnableTableItemCheckBoxes(true);
            }
            else
            {
                EnableTableItemCheckBoxes(false);
            }
        }

        private void EnableTableItemCheckBoxes(bool isEnabled)
        {
            // Only the direct CheckBox children of the group are touched, which are the five
            // table-item boxes.
            foreach (var checkBox in tableItemGroupBox.Controls.OfType<CheckBox>())
            {
                checkBox.Enabled = isEnabled;
            }
        }

        /// <summary>
        /// Shared by the section boxes and the table-item boxes, so any of them refreshes both the
        /// Ok state and the popup caption.
        /// </summary>
        private void chkBox_CheckedChanged(object sender, EventArgs e)
        {
            UpdateOkButton();
            UpdateTableItemPopUpCaption();
        }


        private void UpdateOkButton()
        {
            // Also called at the end of ValidateScale, so a new or cleared scale error changes the
            // Ok state at once.
            if (_selectAllCheckBoxPresenter != null) _selectAllCheckBoxPresenter.UpdateRoot();

            if (IsCheckedSomething() && systemsTreeList1.GetSelectedSystems().Any() && !_errorHandler.HasErrors)
            {
                btnOk.Enabled = true;
            }
            else
            {
                btnOk.Enabled = false;
            }
        }

        private bool IsCheckedSomething()
        {
            // Only the thirteen section boxes count; unchecking every one of them disables Ok even
            // if table items stay checked.
            return chkCoverPage.Checked || chkSelection.Checked || mountingPipingDiagramCheckBox.Checked
                || mountingWiringDiagramCheckBox.Checked || chkPipeDiagram.Checked || chkWireDiagram.Checked
                || chkProjectWiring.Checked || chkPowerWiring.Checked || chkCalculation.Checked || chkEquipmentList.Checked
                || chkPriceList.Checked || chkSummaryEquipmentList.Checked
                || chkDescriptions.Checked;
        }

        /// <summary>
        /// The popup edit's value always comes from the scale controls, so on close it shows the
        /// summary text instead of a value of its own.
        /// </summary>
        private void QueryScaleResultValue(object sender, QueryResultValueEventArgs e)
        {
            e.Value = GetScaleString();
        }

        private void scalePopupContainerEdit_Closed(object sender, ClosedEventArgs e)
        {
            scalePopupContainerEdit.Text = GetScaleString();
        }

        /// <summary>
        /// Validates first, so every caption refresh also re-checks the scale. In scale mode with
        /// 1.5 Meter and 2 Centimeter, the "0.0#" format gives "1.5 Meter" and "2.0 Centimeter" as
        /// the two arguments of the translated pattern. It returns an empty string when neither
        /// radio button is checked.
        /// </summary>
        private string GetScaleString()
        {
            ValidateScale();

            if (fitToPageRadioButton.Checked)
            {
                return TSApplication.Instance.translateString(977); //Fit to page
            }
            else if (scaleRadioButton.Checked)
            {
                var drawingScale = drawingNumericUpDown.Value.ToString("0.0#") + " " + drawingUnitsComboBox.SelectedItem;
                var pageScale = pageNumericUpDown.Value.ToString("0.0#") + " " + pageUnitsComboBox.SelectedItem;

                return TSApplication.Instance.translator.getString(1538, drawingScale, pageScale);  //1 drawing = 1 page 
            }

            return string.Empty;
        }

        private string GetTableItemString()
        {
            string resultText;

            // This checks every checkbox in the group, which are the same five boxes tested one by
            // one below.
            if (tableItemGroupBox.Controls.OfType<CheckBox>().ToArray().All(checkBox => checkBox.Checked))
            {
                resultText = TSApplication.Instance.translateString(1675); // All fields are printed
            }
            else
            {
                // Each unchecked item is appended with "; " after it. With PipeWork and Wires
                // unchecked, the text is the translated "not printed" label, ": ", then both item
                // names, each followed by "; ", including a trailing separator.
                var stringBuilder = new System.Text.StringBuilder(TSApplication.Instance.translateString(1674)); // Not printed
                stringBuilder.Append(": ");

                if (!chkPipeWork.Checked)
                    stringBuilder.AppendFormat("{0}{1}", TSApplication.Instance.translateString(45), "; "); // PipeWork

                if (!chkWires.Checked)
                    stringBuilder.AppendFormat("{0}{1}", TSApplication.Instance.translateString(1511), "; "); // Wires

                if (!chkAdditionalCharge.Checked)
                    stringBuilder.AppendFormat("{0}{1}", TSApplication.Instance.translateString(318), "; "); //Additional Charge

                if (!chkLimitDensity.Checked)
                    stringBuilder.AppendFormat("{0}{1}", TSApplication.Instance.translateString(317), "; "); // Limit Density

                if (!chkTotalAmountOfRefrigerant.Checked)
                    stringBuilder.AppendFormat("{0}{1}", TSApplication.Instance.translateString(1668), "; "); // Total amount of refrigerant

                resultText = stringBuilder.ToString();
            }

            return resultText;
        }

        private void ValidateScale()
        {
            // The three error marks are cleared first, so correcting a value removes its earlier
            // error.
            _errorHandler.SetControlError(scalePopupContainerEdit, null);
            _errorHandler.SetControlError(drawingNumericUpDown, null);
            _errorHandler.SetControlError(pageNumericUpDown, null);

            // No checks are needed in fit-to-page mode or while the popup is disabled, but Ok is
            // still re-evaluated because the errors were just cleared.
            if (fitToPageRadioButton.Checked || !scalePopupContainerEdit.Enabled)
            {
                UpdateOkButton();
                return;
            }

            // The up-down minimum is 0, so in practice zero is the only value this rejects. The
            // popup gets a summary error, and each zero field also gets its own error.
            if (drawingNumericUpDown.Value <= 0 || pageNumericUpDown.Value <= 0)
            {
                _errorHandler.SetControlError(scalePopupContainerEdit,
                    TSApplication.Instance.translateString(806),//Scale Setting Error!
                    isAllowSetError: true);

                if (drawingNumericUpDown.Value <= 0)
                    _errorHandler.SetControlError(drawingNumericUpDown,
                        TSApplication.Instance.translateString(816),//Value must above 0.
                        isAllowSetError: true);

                if (pageNumericUpDown.Value <= 0)
                    _errorHandler.SetControlError(pageNumericUpDown,
                        TSApplication.Instance.translateString(816), //Value must above 0.
                        isAllowSetError: true);
            }

            UpdateOkButton();
        }

        private void OnValidatingScaleNumericUpDown(object sender, CancelEventArgs cancelEventArgs)
        {
            ValidateScale();
        }

        /// <summary>
        /// The boxes inside the popup may have changed, so the caption is rebuilt when the popup
        /// closes.
        /// </summary>
        private void OnCloseTableItemPopupContainerEdit(object sender, ClosedEventArgs e)
        {
            UpdateTableItemPopUpCaption();
        }

        private void tableItemPopupContainerEdit_EditValueChanged(object sender, EventArgs e)
        {
            // The tooltip carries the full text only when the editor is narrower than its best
            // size, that is, when the text is clipped.
            tableItemPopupContainerEdit.ToolTip = tableItemPopupContainerEdit.Size.Width < tableItemPopupContainerEdit.CalcBestSize().Width ? tableItemPopupContainerEdit.EditValue.ToString() : null;
        }

        private void scalePopupContainerEdit_EditValueChanged(object sender, EventArgs e)
        {
            // Same clipping test as for the table-item editor, applied to the scale summary.
            scalePopupContainerEdit.ToolTip = scalePopupContainerEdit.Size.Width < scalePopupContainerEdit.CalcBestSize().Width ? scalePopupContainerEdit.EditValue.ToString() : null;
        }
    }
}
