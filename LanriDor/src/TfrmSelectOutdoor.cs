/*
 * Lets the user pick an outdoor unit model, or in combination mode a whole combination, from
 * divisions filtered by the system's split, three-pipe and FS-Multi flags, and writes the choice
 * back to the edited outdoor view model. The constructor fills the division list, Load restores
 * the floors and the elevation, and Shown sets captions and selects a division, which refills the
 * OutdoorUnits table and focuses the current model's row. Each focus change previews the capacity
 * ratio by changing _oldSystem, enables the split types the unit supports and gates the snow hood
 * box. The absolute and relative elevation boxes keep each other in step through the selected
 * floor, and OK does nothing while either box holds an error.
 */
namespace LanriDor
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Linq;
    using System.Windows.Forms;
    using global::DevExpress.XtraEditors;
    using global::DevExpress.XtraEditors.Controls;
    using global::DevExpress.XtraEditors.Repository;
    using global::DevExpress.XtraGrid;
    using global::DevExpress.XtraGrid.Columns;
    using global::DevExpress.XtraGrid.Views.Base;
    using global::DevExpress.XtraGrid.Views.BandedGrid;
    using global::DevExpress.XtraGrid.Views.Grid;
    using global::Vrf.Core;
    using global::Vrf.Dxf;
    using global::Vrf.Presentation;
    using global::Vrf.Presentation.ViewModels;
    using LanriDor.Classes;
    using LanriDor.Components;
    /// <summary>
    /// Dialog that picks an outdoor unit, or a combination of units, for a system. It previews the
    /// capacity ratio on _oldSystem and writes floor, elevation, extension flags, split type and
    /// snow hood choice back on OK.
    /// </summary>
    public class TfrmSelectOutdoor : global::System.Windows.Forms.Form
    {
        /// <summary>
        /// The system being edited. Its SplitSystem, FsMulti and ThreePipe flags decide which
        /// divisions and controls are offered, and its Floors fill the floor list.
        /// </summary>
        private readonly SystemViewModelBase _system;

        /// <summary>
        /// A 1-based position passed to AdaptCapacityRatio. A value from 1 to the outdoor count
        /// replaces that outdoor in _oldSystem for the preview. Any other value adds a new outdoor
        /// instead.
        /// </summary>
        private readonly int _outdoorPosition;

        /// <summary>
        /// The unit being edited. OK on the single-unit path writes its model name, floor,
        /// elevation and extension flags. Every OK writes its snow hood set id.
        /// </summary>
        private readonly IOutdoorViewModel _outdoorViewModel;

        /// <summary>
        /// Used only to preview the capacity ratio. Every focused row changes this model in place,
        /// so the caller sees the last previewed model in it.
        /// </summary>
        private readonly global::Vrf.Core.SystemModel _oldSystem;

        /// <summary>
        /// Collects the validation state of both elevation boxes. OnOkClick checks HasErrors before
        /// doing anything.
        /// </summary>
        private readonly ErrorHandler _errorHandler;

        /// <summary>
        /// Starts with the value given to the constructor. It is overwritten on OK only when
        /// IsSplit is true and a split radio button is checked.
        /// </summary>
        private global::Vrf.Core.SplitSystemType _splitSystemType;

        /// <summary>
        /// When true and the selected division has combinations, the grid lists combinations and OK
        /// builds new view models rather than renaming _outdoorViewModel.
        /// </summary>
        private readonly bool _isOutdoorCombinationMode;

        private readonly IEnumerable<IOutdoorViewModel> _fakeOutdoors;

        private IContainer components;

        private ComboBoxEdit comboDivision;

        private GridControl gridControl1;

        private GridColumn colOUModel;

        private RepositoryItemComboBox comboOU;

        private RepositoryItemGridLookUpEdit repositoryItemGridLookUpEdit1;

        private GridView gridView3;

        private GridView gridView2;

        private SimpleButton btnOk;

        private SimpleButton btnCancel;

        private DataTable dataTable1;

        private DataColumn dataColumn1;

        /// <summary>
        /// Holds the single "OutdoorUnits" table that gridControl1 binds to. Both display methods
        /// add rows to it, and OK and the focus handler read them back.
        /// </summary>
        public DataSet dataSet1;

        public GridView gridView1;

        public TextEdit tbElevation;

        public LabelControl lbElevation;

        private DataColumn dataColumn2;

        private DataColumn dataColumn3;

        private GridColumn colOUNominalHeating;

        private GridColumn colOUNominalCooling;

        private Panel panel2;

        private Label lblIndoorTotals;

        public LabelControl lbTotalIUCorrectedCooling;

        public LabelControl lbTotalIUCorrectedHeating;

        private Label lbIUCorrectedCoolingTitle;

        private Label lbIUCorrectedheatingTitle;

        private Label lbCapacityRatio;

        private Label lbCapacityRatioValue;

        private Panel panel1;

        public RadioButton rdoInstallation;

        public RadioButton rdoExtension;

        private Panel panel3;

        private Panel panel4;

        private Label label1;

        private RadioButton rdoDoubleTwin;

        private RadioButton rdoTriple;

        private RadioButton rdoDouble;

        private RadioButton rdoSingle;

        private LabelControl lbFloorName;

        private ComboBoxEdit cboFloorList;

        private SimpleButton btnFloorManagement;

        public LabelControl relativeElevationLabel;

        public TextEdit relativeElevationTextBox;

        private Label label2;

        private Label label3;

        private DataColumn dataColumn4;

        private DataColumn phases;

        private GridColumn colPhases;

        private DataColumn dataColumn5;

        private CheckEdit chkSnowProtectionHood;

        /// <summary>
        /// Filled only by OnOkClick in combination mode, with one new view model for each unit of
        /// the chosen combination.
        /// </summary>
        private readonly List<IOutdoorViewModel> _outdoorViewModels = new List<IOutdoorViewModel>();

        /// <summary>
        /// Only system and outdoorViewModel are checked for null here. The division list is built
        /// once, from the system flags and the edited unit, and is not rebuilt later in the form's
        /// life.
        /// </summary>
        public TfrmSelectOutdoor(
            SystemViewModelBase system,
            int outdoorPosition,
            IOutdoorViewModel outdoorViewModel,
            global::Vrf.Core.SystemModel oldSystem,
            global::Vrf.Core.SplitSystemType splitSystemType,
            bool isCombinationMode,
            int outdoorRowsCount,
            IEnumerable<IOutdoorViewModel> fakeOutdoors)
        {
            if (system == null)
            {
                throw new ArgumentNullException("system");
            }

            if (outdoorViewModel == null)
            {
                throw new ArgumentNullException("outdoorViewModel");
            }

            // Must run first, because every control field is null until InitializeComponent
            // creates it.
            this.InitializeComponent();
            this.Icon = Properties.Resources.AplIcon;
            // Models starts empty and is publicly settable. FindCompatibleOUModels reads this list
            // and may remove the current model's name from it.
            this.Models = new List<string>();
            _system = system;
            _splitSystemType = splitSystemType;
            _outdoorPosition = outdoorPosition;
            _outdoorViewModel = outdoorViewModel;
            _fakeOutdoors = fakeOutdoors;
            _oldSystem = oldSystem;
            // Removes any items set up by InitializeComponent, so the loop below adds every entry
            // the combo will hold.
            this.comboDivision.Properties.Items.Clear();
            _errorHandler = new ErrorHandler();

            // Extension choice is unavailable for split and FS-Multi systems.
            this.rdoInstallation.Enabled = !_system.SplitSystem && !_system.FsMulti;
            this.rdoExtension.Enabled = !_system.SplitSystem && !_system.FsMulti;
            if (_outdoorViewModel.IsExtension())
            {
                // For an existing extension unit this overrides the split/FS-Multi rule above.
                // Only the NoExtension flag disables the choice.
                this.rdoInstallation.Enabled = !_outdoorViewModel.ExtensionFlags.Contains(ExtensionFlags.NoExtension);
                this.rdoExtension.Enabled = !_outdoorViewModel.ExtensionFlags.Contains(ExtensionFlags.NoExtension);
            }
            // Exactly one of the two radios starts checked. An existing extension unit opens on
            // Extension, and any other unit opens on Installation.
            this.rdoExtension.Checked = _outdoorViewModel.IsExtension();
            this.rdoInstallation.Checked = !_outdoorViewModel.IsExtension();
            // Only divisions whose IsSplit matches the system's split flag are considered at all.
            foreach (TSOutdoorDivision div in TSApplication.Instance.TALVATOData.outdoorDivisions)
            {
                if (div.IsSplit == system.SplitSystem)
                {
                    // With several outdoors, or one outdoor shown in several rows, only the
                    // division of the first outdoor's model is offered, so added units stay in one
                    // division.
                    if ((_system.Model.Outdoors.Count > 1)
                        || ((_system.Model.Outdoors.Count == 1)
                            && (outdoorRowsCount > 1)))
                    {
                        // Looked up again for every division. A division is added only when it is
                        // that exact object and top-level, so at most one item ends up in the
                        // combo.
                        var modelDivision = TSApplication.Instance.TALVATOData.getOutdoorDivisionFromModel(_system.Model.Outdoors.First().ModelName);
                        if ((modelDivision != null) && (div == modelDivision) && !div.HasParentDivison)
                        {
                            this.comboDivision.Properties.Items.Add(div);
                        }
                    }
                    else
                    {
                        // Non-split three-pipe systems offer top-level 3-way divisions, narrowed
                        // to the current unit's division once it has a model. Other non-split
                        // systems offer top-level divisions that are not 3-way and whose FS-Multi
                        // flag matches the system. Split systems offer any top-level division.
                        if (!_system.SplitSystem)
                        {
                            if (_system.ThreePipe)
                            {
                                if (div._3way && !div.HasParentDivison)
                                {
                                    if (this._outdoorViewModel.ModelName != null)
                                    {
                                        // Once the unit has a model, either branch adds only the
                                        // division that the unit's own data object points to.
                                        if (div.HasCombinations)
                                        {
                                            if (outdoorViewModel.Model.LegacyModel.OutdoorDataObject.division == div)
                                                this.comboDivision.Properties.Items.Add(div);
                                        }
                                        else
                                        {
                                            if (outdoorViewModel.Model.LegacyModel.OutdoorDataObject.division == div)
                                                this.comboDivision.Properties.Items.Add(div);
                                        }
                                    }
                                    else
                                    {
                                        this.comboDivision.Properties.Items.Add(div);
                                    }
                                }
                            }
                            else if (!div._3way && !div.HasParentDivison && _system.FsMulti == div.IsFSMulti)
                            {
                                {
                                    this.comboDivision.Properties.Items.Add(div);
                                }
                            }
                        }
                        else if (!div.HasParentDivison)
                        {
                            this.comboDivision.Properties.Items.Add(div);
                        }
                    }
                }
            }

            // The custom format rounds to two decimals and appends " kW": 12.345 becomes "12.35
            // kW".
            this.lbTotalIUCorrectedCooling.Text = string.Format("{0:0.00 kW}", _system.Model.LegacyModel.GetIDUTotalAppropriateParameter(indoor => indoor.correctedCooling));
            this.lbTotalIUCorrectedHeating.Text = string.Format("{0:0.00 kW}", _system.Model.LegacyModel.GetIDUTotalAppropriateParameter(indoor => indoor.correctedHeating));
            // The capacity ratio is hidden for split systems.
            this.lbCapacityRatio.Visible = !system.SplitSystem;
            this.lbCapacityRatioValue.Visible = !system.SplitSystem;
            // This is read only by event handlers that fire after construction, when Shown selects
            // a division and OK is pressed.
            _isOutdoorCombinationMode = isCombinationMode;
        }

        /// <summary>
        /// Set on every single-unit division change. OnOkClick reads it to decide whether to take
        /// the split type from the radio buttons.
        /// </summary>
        public bool IsSplit { get; set; }

        public int SelectedIndex { get; set; }

        public List<string> Models { get; set; }

        /// <summary>
        /// Gives the caller the split type chosen on OK. Without an OK, it is the value passed to
        /// the constructor.
        /// </summary>
        public global::Vrf.Core.SplitSystemType SplitSystemType
        {
            get
            {
                return _splitSystemType;
            }
        }

        /// <summary>
        /// Filled only when OK is pressed in combination mode.
        /// </summary>
        public IEnumerable<IOutdoorViewModel> OutdoorViewModels
        {
            get
            {
                return _outdoorViewModels;
            }
        }

        /// <summary>
        /// Runs whenever the division selection changes, including the selection made in
        /// FormOnShown, and rebuilds the whole grid for the new division.
        /// </summary>
        private void ComboDivisionOnSelectedIndexChanged(object sender, EventArgs args)
        {
            var selectedOutdoorDivision = (TSOutdoorDivision)this.comboDivision.SelectedItem;
            // The phase column is shown only when the division mixes phases.
            this.gridView1.Columns["phases"].Visible = !TSApplication.Instance.TALVATOData.AllOutdoorsHaveSamePhase(selectedOutdoorDivision);

            // The table is refilled on every division change; without clearing, rows from the
            // previous division would remain.
            this.dataSet1.Tables["OutdoorUnits"].Clear();
            var outdoors = new List<TSOutdoor>();
            // Same item as selectedOutdoorDivision above, read a second time.
            TSOutdoorDivision outdoorDivision = (TSOutdoorDivision)this.comboDivision.SelectedItem;
            // Combination mode returns here, so IsSplit is updated only on the single-unit path.
            if (outdoorDivision.HasCombinations && _isOutdoorCombinationMode)
            {
                this.DisplayOutdoorsCombinationOnGrid(outdoorDivision.OutdoorCombinations);
                return;
            }
            else
            {
                // Enumerating the lazy iterator here is what runs its removal from Models.
                foreach (var modelName in this.FindCompatibleOUModels(outdoorDivision, this.Models))
                {
                    // A local copy for the lambda below to capture, so each query compares against
                    // this iteration's name.
                    var modelName1 = modelName;
                    // Matches the model name case-insensitively and takes the first hit.
                    var ouModel = outdoorDivision.EnumerateOutdoorUnits()
                        .Cast<TSOutdoor>()
                        .Select(ou => new
                                          {
                                              ou,
                                              offset = string.Compare(ou.model, modelName1, StringComparison.InvariantCultureIgnoreCase)
                                          })
                        .Where(a => a.offset == 0)
                        .Select(a => a.ou)
                        .FirstOrDefault();
                    outdoors.Add(ouModel);
                }

                // Uses TSOutdoor's own ordering.
                outdoors.Sort();
                this.DisplayOutdoorsOnGrid(outdoors);
            }

            // Reached only on the single-unit path. After combination mode the previous value of
            // IsSplit stays in place.
            this.IsSplit = outdoorDivision.IsSplit;
        }

        /// <summary>
        /// Adds one row per unit after any rows already present, so callers clear the table first.
        /// The "F" format gives two decimals, so 22.4 shows as "22.40".
        /// </summary>
        private void DisplayOutdoorsOnGrid(IEnumerable<TSOutdoor> outdoors)
        {
            foreach (TSOutdoor ou in outdoors)
            {
                // The "HP" column stays empty on this path; it is read only in combination mode.
                var dataRow = this.dataSet1.Tables["OutdoorUnits"].NewRow();
                dataRow["phases"] = ou.GetOutdoorPhase();
                dataRow["DisplayModel"] = ou.FullModelName;
                dataRow["model"] = ou.model;
                dataRow["nominalHeating"] = ou.nominalHeating50.ToString("F");
                dataRow["nominalCooling"] = ou.nominalCooling50.ToString("F");
                this.dataSet1.Tables["OutdoorUnits"].Rows.Add(dataRow);
            }
        }

        private void DisplayOutdoorsCombinationOnGrid(IEnumerable<TSOUCombination> combinations)
        {
            // Both hp and models skip null slots in the combination. hp is the sum of each unit's
            // HP, so units of 8 and 12 HP give 20.
            var combinationList = combinations
                .Select(
                    c => new
                    {
                             hp = c.OUModel
                                  .Where(m => m != null)
                                  .Sum(model => TSApplication.Instance.TALVATOData.getOutdoorFromModel(model).HP),

                             models = c.OUModel
                                 .Where(m => m != null)
                                 .Select(model => TSApplication.Instance.TALVATOData.getOutdoorFromModel(model)).ToList(),
                             c.CoolingCapacity,
                             c.HeatingCapacity
                         }).ToList();
            // Rows are listed by total HP, ascending. Division and phase are taken from the first
            // unit of each combination.
            foreach (var combination in combinationList.OrderBy(c => c.hp))
            {
                // Division and phase come from the first non-null unit. The remaining units'
                // divisions are not consulted.
                var division = combination.models.First().division;
                var dataRow = this.dataSet1.Tables["OutdoorUnits"].NewRow();
                dataRow["phases"] = combination.models.First().GetOutdoorPhase();
                // This HP total is the key OnOkClick uses to find the combination again, by
                // summing HP the same way.
                dataRow["HP"] = combination.hp;
                // Example: 20 HP gives "20: <division name>". Gas VRF two-pipe divisions list the
                // unit names instead.
                dataRow["DisplayModel"] = combination.hp + ": " + division.DivisionName;
                if (division.IsGasVRF && !division._3way)
                {
                    dataRow["DisplayModel"] =
                        string.Join(", ", combination.models.Select(model => model.FullModelName).ToArray());
                }

                // Column 0 of the table. For combinations it holds comma-joined full names, and
                // this is the text the focus handler and OK read as the model.
                dataRow["model"] = string.Join(", ", combination.models.Select(model => model.FullModelName).ToArray());
                // The combination's own capacity takes priority. Otherwise the units' values are
                // summed: 22.4 and 28.0 give "50.40".
                dataRow["nominalHeating"] = (combination.HeatingCapacity ?? combination.models.Sum(model => model.nominalHeating50))
                    .ToString("F");
                dataRow["nominalCooling"] = (combination.CoolingCapacity ?? combination.models.Sum(model => model.nominalCooling50))
                    .ToString("F");
                this.dataSet1.Tables["OutdoorUnits"].Rows.Add(dataRow);
            }
        }

        /// <summary>
        /// This is an iterator, so nothing runs, including the removal below, until the result is
        /// enumerated. The caller passes this.Models, so the current outdoor's model is removed
        /// from the form's own Models list.
        /// </summary>
        private IEnumerable<string> FindCompatibleOUModels(TSOutdoorDivision division, IList<string> existingModels)
        {
            // Divisions with combinations yield only the models that can still be added next to
            // the ones already in the list.
            if (division.HasCombinations)
            {
                // The edited unit's own model is dropped from the list so that it does not count
                // as already chosen.
                if (!string.IsNullOrEmpty(_outdoorViewModel.ModelName)
                    && existingModels.Contains(_outdoorViewModel.ModelName))
                {
                    existingModels.Remove(_outdoorViewModel.ModelName);
                }

                // Keeps combinations with exactly one more unit than the non-empty existing
                // models, for example 3-unit combinations when 2 models are chosen.
                // GetSupportedModels receives the same Models list, so the removal above applies
                // there too, and Distinct drops names that several combinations yield.
                foreach (string model in
                    division.OutdoorCombinations.Where(
                            combination => (combination.OutdoorModels.Count() == (existingModels.Where(m => m != string.Empty).ToList().Count + 1)))
                            .SelectMany(combination => GetSupportedModels(combination, this.Models))
                            .Distinct())
                {
                    yield return model;
                }

                yield break;
            }

            // Without combinations, every unit model of the division is offered, and the existing
            // models are ignored.
            foreach (string model in division.EnumerateOutdoorUnits().Select(outdoor => outdoor.model))
            {
                yield return model;
            }
        }

        /// <summary>
        /// Decides whether a combination can extend the models already chosen. Existing models are
        /// matched from the last one back, and each match is taken out of a copy of the
        /// combination's list. Any existing model left unmatched rules the combination out.
        /// Otherwise the leftover models are returned as the ones still addable. Example:
        /// combination [A, A, B] with existing [A, B] matches B, then A, and returns [A]. Existing
        /// [C] returns nothing.
        /// </summary>
        private static IEnumerable<string> GetSupportedModels(TSOUCombination combination, IEnumerable<string> existingModels)
        {
            var combinationIds = combination.OUModel.Where(modelName => !string.IsNullOrEmpty(modelName)).ToList();
            var modelsIds = existingModels.Where(modelName => !string.IsNullOrEmpty(modelName)).ToList();
            // Walks from the end so that RemoveAt(index) never shifts an entry that is still to be
            // visited.
            for (int index = modelsIds.Count - 1; index >= 0; index--)
            {
                var modelName = modelsIds[index];
                if (!combinationIds.Contains(modelName))
                {
                    // The first miss stops the matching. That model and every entry before it stay
                    // in modelsIds, so the check below rejects the combination.
                    break;
                }

                // List.Remove takes out only the first occurrence, so duplicates are matched one
                // for one: existing [A, A] uses up both A entries of [A, A, B].
                combinationIds.Remove(modelName);
                modelsIds.RemoveAt(index);
            }

            if (modelsIds.Count > 0)
            {
                return Enumerable.Empty<string>();
            }

            return combinationIds;
        }

        /// <summary>
        /// Paints every cell of gridView1. It sets only colors and no values.
        /// </summary>
        private void GridViewRenderCell(object sender, RowCellCustomDrawEventArgs args)
        {
            // Highlights the focused row. Cooling is blue and heating red, matching the indoor
            // total labels.
            if (args.RowHandle == this.gridView1.FocusedRowHandle)
            {
                args.Appearance.BackColor = Color.CornflowerBlue;
            }

            // Every cell gets an explicit ForeColor, with black for the phase and model columns.
            if (args.Column == this.colOUNominalCooling)
            {
                args.Appearance.ForeColor = Color.Blue;
            }
            else if (args.Column == this.colOUNominalHeating)
            {
                args.Appearance.ForeColor = Color.Red;
            }
            else
            {
                args.Appearance.ForeColor = Color.Black;
            }
        }

        /// <summary>
        /// Fires on clicks anywhere on gridControl1. It refreshes only the split type radios for
        /// the first selected row, not the capacity ratio or the hood box.
        /// </summary>
        private void GridViewOnMouseClick(object sender, MouseEventArgs args)
        {
            try
            {
                // With nothing selected, indexing throws; the handler logs it and continues.
                int[] selectedRows = this.gridView1.GetSelectedRows();

                // ItemArray[0] is the "model" column because it is the first column added to the
                // table. Reordering the table's columns changes what is read here.
                string selectedModel = ((DataRow)this.gridView1.GetDataRow(selectedRows[0])).ItemArray[0].ToString();
                this.RecognizeSplitSystemType(selectedModel);
            }
            catch (Exception ex)
            {
                // Errors are only logged, and the dialog stays as it is.
                TLog.WriteReportLine(ex.Message + "\r\n" + ex.StackTrace);
            }
        }

        /// <summary>
        /// Also reached by double-clicking the grid and by Enter, because btnOk is the
        /// AcceptButton.
        /// </summary>
        private void OnOkClick(object sender, EventArgs args)
        {
            // While a validation error is shown, OK does nothing and the dialog stays open.
            if (_errorHandler.HasErrors == false)
            {
                // With no division selected, a translated message is shown and the dialog stays
                // open.
                if (this.comboDivision.Text == string.Empty)
                {
                    TSApplication.Instance.translator.translateDialog(60, 5, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return;
                }

                try
                {
                    // If no split radio is checked, _splitSystemType keeps its previous value.
                    if (this.IsSplit)
                    {
                        if (this.rdoSingle.Checked)
                        {
                            _splitSystemType = Vrf.Core.SplitSystemType.Single;
                        }
                        else if (this.rdoDouble.Checked)
                        {
                            _splitSystemType = Vrf.Core.SplitSystemType.Double;
                        }
                        else if (this.rdoTriple.Checked)
                        {
                            _splitSystemType = Vrf.Core.SplitSystemType.Triple;
                        }
                        else if (this.rdoDoubleTwin.Checked)
                        {
                            _splitSystemType = Vrf.Core.SplitSystemType.DoubleTwin;
                        }
                    }

                    // Item 0 is the "None" text, so the cast yields null and no floor is set.
                    var selectedFloor = this.cboFloorList.Properties.Items[this.cboFloorList.SelectedIndex] as FloorViewModel;
                    float level;
                    // Text that does not parse leaves the level at 0. The error handler check
                    // above keeps invalid text from reaching here.
                    float.TryParse(this.tbElevation.Text, out level);
                    // The branch condition matches the one in ComboDivisionOnSelectedIndexChanged,
                    // so the OK path fits the kind of rows the grid is showing.
                    var outdoorDivision = (TSOutdoorDivision)this.comboDivision.SelectedItem;
                    // Combination mode builds new outdoor view models into OutdoorViewModels and
                    // leaves _outdoorViewModel's model name and extension flags unchanged.
                    if (_isOutdoorCombinationMode && outdoorDivision.HasCombinations)
                    {
                        // The HP column is typed short in InitializeComponent, so the value
                        // unboxes straight to short.
                        var totalSelectedOutdoorModelsHP =
                            (short)this.gridView1.GetDataRow(this.gridView1.FocusedRowHandle)["HP"];
                        // The combination is found by its HP total. With two combinations of the
                        // same total, the first in OutdoorCombinations is taken. Units of 8 and 12
                        // HP match a focused row showing 20.
                        var combination =
                            outdoorDivision.OutdoorCombinations.Where(
                                    c => c.OUModel.Where(m => m != null)
                                            .Select(m => TSApplication.Instance.TALVATOData.getOutdoorFromModel(m))
                                            .Sum(m => m.HP) == totalSelectedOutdoorModelsHP)
                                .FirstOrDefault();
                        // Each non-null model becomes its own new view model with the same floor
                        // and level.
                        foreach (var model in combination.OUModel.Where(m => m != null))
                        {
                            var outdoorInstanceViewModel = this.CreateOutdoor(model);
                            this._outdoorViewModels.Add(outdoorInstanceViewModel);
                            outdoorInstanceViewModel.UpdateFloorAndElevationAboveGround(selectedFloor, level);
                        }
                    }
                    else
                    {
                        // ItemArray[0] is the "model" column, not the displayed name.
                        this._outdoorViewModel.ModelName =
                            ((DataRow)this.gridView1.GetDataRow(this.gridView1.FocusedRowHandle)).ItemArray[0] as
                            string;
                        this._outdoorViewModel.UpdateFloorAndElevationAboveGround(selectedFloor, level);
                        // Extension adds its flag to the existing set. Installation replaces every
                        // flag with None.
                        _outdoorViewModel.ExtensionFlags = rdoExtension.Checked
                                                               ? _outdoorViewModel.ExtensionFlags.Add(
                                                                   ExtensionFlags.Extension)
                                                               : ExtensionFlags.None;
                    }

                    // Runs in both modes and always writes to _outdoorViewModel, never to the
                    // combination's new view models.
                    this.SetSnowProtectionHoodSet();
                    // Setting DialogResult closes the modal form. Any exception below closes it as
                    // Cancel instead.
                    DialogResult = DialogResult.OK;
                }
                catch (Exception)
                {
                    // The exception is not logged here. The caller only sees Cancel.
                    DialogResult = DialogResult.Cancel;
                }
            }
        }

        /// <summary>
        /// Copies the hood set id from the unit's model data when the box is ticked. Otherwise it
        /// clears the id.
        /// </summary>
        private void SetSnowProtectionHoodSet()
        {
            if (chkSnowProtectionHood.Checked)
            {
                _outdoorViewModel.SnowProtectionHoodSetId = _outdoorViewModel.Model.Data.SnowProtectionHoodSet;
            }
            else
            {
                // 0 means no hood set, the same value tested when the form is shown and when a row
                // is focused.
                _outdoorViewModel.SnowProtectionHoodSetId = 0;
            }
        }

        /// <summary>
        /// Load runs before Shown, so floors and elevation are in place before Shown selects a
        /// division and row.
        /// </summary>
        private void FormOnLoad(object sender, EventArgs args)
        {
            this.lbElevation.Visible = true;
            this.tbElevation.Enabled = true;
            FloorViewModel floor = null;
            if (_outdoorViewModel != null)
            {
                floor = _outdoorViewModel.Floor;
            }

            // Restores the unit's own floor. A floor no longer in _system.Floors falls back to
            // "None".
            LoadFloors(floor);
            // Set after LoadFloors so the TextChanged handler derives the relative elevation from
            // the restored floor. "0.0#" gives one or two decimals: 3 becomes "3.0", 3.456 becomes
            // "3.46".
            this.tbElevation.Text = _outdoorViewModel.Elevation.ToString("0.0#");
        }

        /// <summary>
        /// Sets the translated captions first, then selects the division and row, then sizes the
        /// form for split systems.
        /// </summary>
        private void FormOnShown(object sender, EventArgs args)
        {
            this.Text = TSApplication.Instance.translateString(441); // Select Outdoor Unit
            this.lbElevation.SetTextWithAutoEllipsis(TSApplication.Instance.translateString(1422)); // Elevation
            this.relativeElevationLabel.SetTextWithAutoEllipsis(TSApplication.Instance.translateString(1421));  // Relative Elevation
            this.btnOk.SetTextWithAutoEllipsis(TSApplication.Instance.translateString(3)); // &OK
            this.btnCancel.SetTextWithAutoEllipsis(TSApplication.Instance.translateString(4)); // Cancel
            this.rdoSingle.Text = TSApplication.Instance.translateString(410); // Single
            this.rdoDouble.Text = TSApplication.Instance.translateString(411); // Double
            this.rdoTriple.Text = TSApplication.Instance.translateString(101); // Triple
            this.rdoInstallation.Text = TSApplication.Instance.translateString(471); // Installation
            this.rdoExtension.Text = TSApplication.Instance.translateString(472); // Extension
            this.rdoDoubleTwin.Text = TSApplication.Instance.translateString(412); // Double Twin
            this.colOUModel.Caption = TSApplication.Instance.translateString(57); // OU Model
            this.colOUNominalCooling.Caption = TSApplication.Instance.translateString(115); // Nominal Cooling
            this.colOUNominalHeating.Caption = TSApplication.Instance.translateString(117); // Nominal Heating
            this.lblIndoorTotals.Text = TSApplication.Instance.translateString(199); // Indoor Totals
            this.lbCapacityRatio.Text = TSApplication.Instance.translateString(197); // Capacity Ratio
            this.lbIUCorrectedCoolingTitle.Text = TSApplication.Instance.translateString(118); // ID Corrected Cooling
            this.lbIUCorrectedheatingTitle.Text = TSApplication.Instance.translateString(120); // ID Corrected Heating
            this.lbFloorName.SetTextWithAutoEllipsis(TSApplication.Instance.translateString(384)); // Floor Name:
            this.label1.Text = TSApplication.Instance.translateString(1435); // Available system types
            colPhases.Caption = TSApplication.Instance.translateString(1772); // Phases
            this.chkSnowProtectionHood.SetTextWithAutoEllipsis(TSApplication.Instance.translator.getString(1873)); // Snow Protection Hood
            // Read before the division and row are selected below. The focus change then clears
            // the box if the chosen unit has no hood set.
            this.chkSnowProtectionHood.Checked = _outdoorViewModel.SnowProtectionHoodSetId != 0;
            // A unit without a model opens on the first division, and its grid rows are filled but
            // none is focused explicitly here.
            if (String.IsNullOrEmpty(_outdoorViewModel.ModelName) == true
                && this.comboDivision.Properties.Items.Count > 0)
            {
                // Raises SelectedIndexChanged, which fills the grid.
                this.comboDivision.SelectedIndex = 0;
                this.TrySelectSplitSystemRespectiveRadioButton();
            }
            else
            {
                // SingleOrDefault throws if a model appears in more than one top-level division.
                // Each model must belong to at most one.
                var division =
                    TSApplication.Instance.TALVATOData.outdoorDivisions.Cast<TSOutdoorDivision>()
                        .Where(div => !div.HasParentDivison)
                        .SingleOrDefault(
                            outdoorDivision =>
                            outdoorDivision.EnumerateOutdoorUnits()
                                .Any(outdoor => outdoor.model == _outdoorViewModel.ModelName));
                // When the model is in no top-level division, or in one that the constructor left
                // out of the combo, nothing is selected.
                if (division != null)
                {
                    // Find in grid
                    foreach (
                        int iDivIndex in Enumerable.Range(0, this.comboDivision.Properties.Items.Count))
                    {
                        // Items are compared by reference with the division found above.
                        if (this.comboDivision.Properties.Items[iDivIndex] == division)
                        {
                            // Setting SelectedIndex fills the table before the row search below
                            // reads it.
                            this.comboDivision.SelectedIndex = iDivIndex;

                            foreach (
                                int iModelIndex in
                                    Enumerable.Range(
                                        0, this.dataSet1.Tables["OutdoorUnits"].Rows.Count))
                            {
                                // Exact, case-sensitive match. Combination rows hold joined names
                                // and never match a single model.
                                if ((string)this.dataSet1.Tables["OutdoorUnits"].Rows[iModelIndex]["model"]
                                    == _outdoorViewModel.ModelName)
                                {
                                    // Focusing the row raises GridViewFocusedRowChanged, which
                                    // previews the capacity ratio and updates the split and hood
                                    // controls.
                                    this.gridView1.FocusedRowHandle =
                                        this.gridView1.GetRowHandle(iModelIndex);
                                    break;
                                }
                            }

                            break;
                        }
                    }
                }

                this.TrySelectSplitSystemRespectiveRadioButton();
            }

            if (_system.SplitSystem)
            {
                // 121 is panel4's height. The form grows to show the split type panel placed below
                // the buttons.
                this.Height += 121;
            }

            // The separator line and the split type panel are shown only for split systems.
            this.panel3.Visible = this.panel4.Visible = _system.SplitSystem;
        }

        /// <summary>
        /// Maps the stored split type onto the radio buttons. Nothing happens for non-split
        /// systems.
        /// </summary>
        private void TrySelectSplitSystemRespectiveRadioButton()
        {
            if (_system.SplitSystem)
            {
                switch (_splitSystemType)
                {
                    case global::Vrf.Core.SplitSystemType.Single:
                        this.rdoSingle.Checked = true;
                        break;
                    case global::Vrf.Core.SplitSystemType.Double:
                        this.rdoDouble.Checked = true;
                        break;
                    case global::Vrf.Core.SplitSystemType.Triple:
                        this.rdoTriple.Checked = true;
                        break;
                    case global::Vrf.Core.SplitSystemType.DoubleTwin:
                        this.rdoDoubleTwin.Checked = true;
                        break;
                    default:
                        // Unknown types fall back to Single.
                        this.rdoSingle.Checked = true;
                        break;
                }
            }
        }

        /// <summary>
        /// Wired to the Cancel button. btnCancel also carries DialogResult.Cancel, so the form
        /// closes as Cancel.
        /// </summary>
        private void Close(object sender, EventArgs args)
        {
            // Resolves to Form.Close(), not this two-argument handler.
            this.Close();
        }

        /// <summary>
        /// Finds the split combinations for the unit's outdoor class and uses them to enable, label
        /// or clear each split type radio.
        /// </summary>
        private void RecognizeSplitSystemType(string modelName)
        {
            TSOutdoor outdoorData = TSApplication.Instance.TALVATOData.getOUByModel(modelName);
            IEnumerable<TSplitComination> respectiveCombinations =
                TSApplication.Instance.TALVATOData.spliCombinations.combinations.Cast<TSplitComination>()
                    .Where(combination => combination.OUClass == outdoorData.Class);
            // Combinations needing more indoor units than the outdoor allows are dropped.
            if (outdoorData.MaxIndoorUnitsForOutdoor != null)
            {
                // ToList runs the filters once, so the four lookups below do not re-run the query.
                respectiveCombinations = respectiveCombinations.Where(combination => combination.IDUQty <= outdoorData.MaxIndoorUnitsForOutdoor.GetValueOrDefault()).ToList();
            }

            // Indoor counts 1 to 4 map to Single, Double, Triple and Double Twin.
            this.DisableEnableSplitRadioButton(respectiveCombinations, this.rdoSingle, 1, TSApplication.Instance.translateString(410)); // Single
            this.DisableEnableSplitRadioButton(respectiveCombinations, this.rdoDouble, 2, TSApplication.Instance.translateString(411)); // Double
            this.DisableEnableSplitRadioButton(respectiveCombinations, this.rdoTriple, 3, TSApplication.Instance.translateString(101)); // Triple
            this.DisableEnableSplitRadioButton(respectiveCombinations, this.rdoDoubleTwin, 4, TSApplication.Instance.translateString(412)); // Double Twin
            // Keeps one option always checked, with Single as the fallback.
            if (!rdoSingle.Checked && !rdoDouble.Checked && !rdoTriple.Checked && !rdoDoubleTwin.Checked)
            {
                rdoSingle.Checked = true;
            }
        }

        /// <summary>
        /// Enables and labels the radio when the class has a combination for this indoor count.
        /// Otherwise it disables and clears it and resets its caption.
        /// </summary>
        private void DisableEnableSplitRadioButton(IEnumerable<TSplitComination> respectiveOutdoorClassCombinations, RadioButton radioButton, int indoorsQuantity, string radioButtonText)
        {
            // Throws if the outdoor class has two combinations with the same indoor count. 4
            // stands for Double Twin.
            var combination = respectiveOutdoorClassCombinations.SingleOrDefault(comb => (comb.IDUQty == indoorsQuantity));
            if (combination != null)
            {
                radioButton.Enabled = true;
                // Example: "Double (2 x <IDU class>)".
                radioButton.Text = string.Format("{0} ({1} x {2})", radioButtonText, indoorsQuantity, combination.IDUClass);
            }
            else
            {
                radioButton.Enabled = false;
                // Unchecked as well, so a choice the new unit does not support is not kept.
                radioButton.Checked = false;
                radioButton.Text = string.Format("{0}", radioButtonText);
            }
        }

        /// <summary>
        /// Fires on every focus change, including the ones caused by the grid being refilled when
        /// the division changes.
        /// </summary>
        private void GridViewFocusedRowChanged(object sender, FocusedRowChangedEventArgs args)
        {
            try
            {
                // Returns null for handles that match no data row, and the check below skips them.
                var dataRow = (DataRow)this.gridView1.GetDataRow(args.FocusedRowHandle);
                if (dataRow != null)
                {
                    // Column 0 is "model". For combination rows it holds the comma-joined full
                    // names, not a single model.
                    string selectedModel = dataRow.ItemArray[0] as string;
                    if (selectedModel != null)
                    {
                        // Order matters only for the logging. An exception in any step skips the
                        // remaining steps, and the catch below logs it.
                        this.AdaptCapacityRatio(selectedModel, this._outdoorPosition);
                        this.RecognizeSplitSystemType(selectedModel);
                        var outdoorData = TSApplication.Instance.TALVATOData.getOUByModel(selectedModel);
                        // The hood is offered only when the unit has a hood set, and stays ticked
                        // only while it is offered.
                        this.chkSnowProtectionHood.Enabled = outdoorData.SnowProtectionHoodSet != 0;
                        this.chkSnowProtectionHood.Checked = this.chkSnowProtectionHood.Enabled
                                                             && this.chkSnowProtectionHood.Checked;
                    }
                }
            }
            catch (Exception ex)
            {
                TLog.WriteReportLine(ex.Message + "\r\n" + ex.StackTrace);
            }
        }

        /// <summary>
        /// Puts the selected model into _oldSystem, reruns its nominal and AHU calculations, and
        /// shows the new ratio colored against the system's own limits.
        /// </summary>
        private void AdaptCapacityRatio(string selectedOutdoorModel, int changingOutdoorPosition)
        {
            global::Vrf.Core.OutdoorModel outdoorModel;

            // The position is 1-based. Within 1..Count the existing outdoor in _oldSystem gets the
            // new model name. Otherwise a new outdoor is added to _oldSystem. Either way
            // _oldSystem itself is changed to preview the ratio.
            if (changingOutdoorPosition <= _oldSystem.Outdoors.Count && changingOutdoorPosition > 0)
            {
                // Positions are 1-based, so position 1 reads index 0.
                outdoorModel = _oldSystem.Outdoors[changingOutdoorPosition - 1];
                if (outdoorModel != null)
                {
                    outdoorModel.ModelName = selectedOutdoorModel;
                }
            }
            else
            {
                // A new outdoor is created with IsCalculateOnAddRemove off and then added. Every
                // focus change made while the position is out of range adds another one.
                outdoorModel = new global::Vrf.Core.OutdoorModel(new TOutdoor {
                    Model = selectedOutdoorModel,
                    IsCalculateOnAddRemove = false });
               
                _oldSystem.AddModel(outdoorModel);
            }
            // Nominal values and AHU results are refreshed before the ratio is computed, so the
            // ratio uses the new model.
            _oldSystem.RecalculateWheNominalValues();
            _oldSystem.PerformAhuCalculations(null);
            var newCapacityRatio = _oldSystem.CalculateCapacityRatio();
            float minRatio, maxRatio;
            // The limits come from the system model and are not fixed in this form.
            _oldSystem.GetCapacityRatioLimits(out minRatio, out maxRatio);
            // True when the ratio lies outside [minRatio, maxRatio], which shows the value in red.
            bool isInLimits = newCapacityRatio < minRatio || newCapacityRatio > maxRatio;
            this.lbCapacityRatioValue.ForeColor = isInLimits ? Color.Red : Color.Black;
            // Example: 104.26 shows as "104.3 %".
            this.lbCapacityRatioValue.Text = string.Format("{0:0.0} %", newCapacityRatio);
        }

        /// <summary>
        /// Opens the system properties dialog on its Floors tab. The floor list here is rebuilt
        /// only when that dialog ends with OK.
        /// </summary>
        private void FloorManagementButtonOnClick(object sender, EventArgs args)
        {
            using (var floorManagement = new TfrmSystemProperties(this._system))
            {
                floorManagement.floorTab.SelectedTabPage = floorManagement.tabFloors;
                if (floorManagement.ShowDialog() == DialogResult.OK)
                {
                    // The floor list may have changed, so it is reloaded keeping the current
                    // selection, and the absolute elevation is rebuilt from it.
                    LoadFloors(this.cboFloorList.SelectedItem as FloorViewModel);
                    RecalculateElevation();
                    floorManagement.Dispose();
                }
            }
        }

        /// <summary>
        /// Rebuilds the floor combo with the "None" text first, then each floor of the system in
        /// order, and reselects the given floor.
        /// </summary>
        private void LoadFloors(FloorViewModel floor)
        {
            this.cboFloorList.Properties.Items.Clear();
            // Item 0 is a plain string, not a FloorViewModel. Every "as FloorViewModel" cast on
            // the selection relies on this to mean no floor.
            this.cboFloorList.Properties.Items.Add(TSApplication.Instance.translator.getString(457)); // None
            foreach (FloorViewModel floorItem in this._system.Floors)
            {
                this.cboFloorList.Properties.Name = floorItem.Name;
                this.cboFloorList.Properties.Items.Add(floorItem);
            }

            // IndexOf returns -1 for null or a removed floor, which selects "None".
            var selectedFloorIndex = this.cboFloorList.Properties.Items.IndexOf(floor);
            // Changing the selection raises FloorListOnSelectedValueChanged, which recomputes the
            // absolute elevation.
            this.cboFloorList.SelectedIndex = selectedFloorIndex == -1 ? 0 : selectedFloorIndex;
        }

        /// <summary>
        /// Validates the absolute elevation, normalises its text and derives the relative elevation
        /// from the selected floor.
        /// </summary>
        private void ElevationTextBoxOnTextChanged(object sender, EventArgs args)
        {
            bool isValid = ValidateElevation(sender, args);
            if (isValid == true)
            {
                // Reformats to "0.0#"; assigning Text raises this event again with the formatted
                // value.
                this.tbElevation.Text = double.Parse(this.tbElevation.Text).ToString("0.0#");
                var selectedFloor = this.cboFloorList.SelectedItem as FloorViewModel;
                if (selectedFloor != null)
                {
                    // set the relative elevation and synch with elevation textbox.
                    double result;
                    if (double.TryParse(this.tbElevation.Text, out result))
                    {
                        // Relative equals absolute minus the floor elevation. Example: 12.5 with a
                        // floor at 9.0 gives 3.5. Setting it fires the relative handler, which
                        // recomputes 12.5, the same text.
                        this.relativeElevationTextBox.Text = (result - selectedFloor.Elevation).ToString("0.0#");
                    }
                }
                else
                {
                    // With no floor both boxes hold the same value. The inequality checks here and
                    // in RecalculateElevation stop the two handlers from echoing each other.
                    if (this.relativeElevationTextBox.Text != this.tbElevation.Text)
                        this.relativeElevationTextBox.Text = double.Parse(this.tbElevation.Text).ToString("0.0#");
                }
            }
            return;
        }

        /// <summary>
        /// Parses the sender's text as a float and records the result on the error handler. It
        /// returns false for a sender that is not a TextEdit.
        /// </summary>
        private bool ValidateElevation(object sender, EventArgs eventArgs)
        {
            float number;
            var elevation = sender as TextEdit;
            if (elevation != null)
            {
                // Parsing uses the current culture. Empty text gets message 1423 after 806. A
                // valid value passes 0.
                bool isEmpty = string.IsNullOrEmpty(elevation.Text);
                bool isValid = float.TryParse(elevation.Text, out number);
                if (!isValid)
                {
                    _errorHandler.SetControlError(elevation, 806);
                    if (isEmpty)
                    {
                        _errorHandler.SetControlError(elevation, 1423);
                    }
                }
                else
                {
                    // A valid value clears any error left by an earlier invalid entry.
                    _errorHandler.SetControlError(elevation, ErrorHandler.NoError);
                }

                return isValid;
            }

            return false;
        }

        /// <summary>
        /// A new floor keeps the relative elevation and moves the absolute one. On "None", the
        /// absolute value takes the relative one.
        /// </summary>
        private void FloorListOnSelectedValueChanged(object sender, EventArgs args)
        {
            RecalculateElevation();
        }

        /// <summary>
        /// Wired to EditValueChanged, not TextChanged. Invalid text leaves the absolute box
        /// untouched.
        /// </summary>
        private void RelativeElevationTextBoxOnTextChanged(object sender, EventArgs args)
        {
            bool isValid = ValidateElevation(sender, args);
            if (isValid == true)
            {
                // Reformatting raises this handler again. The second pass finds the same formatted
                // text, and RecalculateElevation then updates the absolute box.
                this.relativeElevationTextBox.Text = double.Parse(this.relativeElevationTextBox.Text).ToString("0.0#");
                RecalculateElevation();
            }
        }

        /// <summary>
        /// Builds the absolute elevation from the relative box and the selected floor. Relative
        /// text that does not parse changes nothing.
        /// </summary>
        private void RecalculateElevation()
        {
            var selectedFloor = this.cboFloorList.SelectedItem as FloorViewModel;
            if (selectedFloor != null)
            {
                double result;
                if (double.TryParse(this.relativeElevationTextBox.Text, out result))
                {
                    // Example: relative 3.5 on a floor at 9.0 gives 12.5.
                    var value = result + selectedFloor.Elevation;
                    // The elevation handler raised here computes the same relative text back, so
                    // the two boxes settle.
                    this.tbElevation.Text = value.ToString("0.0#");
                }
            }
            else
            {
                double relative;
                // Same guard as in the elevation handler. With no floor, relative and absolute are
                // equal.
                if (this.relativeElevationTextBox.Text != this.tbElevation.Text
                    && double.TryParse(this.relativeElevationTextBox.Text, out relative))
                    this.tbElevation.Text = relative.ToString("0.0#");
            }
        }

        /// <summary>
        /// A double-click runs the same path as the OK button.
        /// </summary>
        private void gridView1_DoubleClick(object sender, EventArgs e)
        {
            this.OnOkClick(sender, e);
        }

        /// <summary>
        /// Builds a view model for one model of a chosen combination. Only the model name is set on
        /// the new TOutdoor.
        /// </summary>
        private IOutdoorViewModel CreateOutdoor(string model)
        {
            var outdoorModel = new global::Vrf.Core.OutdoorModel(new TOutdoor(){Model = model});
            // Mounting systems get the mounting view model as is. Others get the principle view
            // model with its connections refreshed.
            if (_system.SystemType == SystemType.Mounting)
            {
                return new global::Vrf.Presentation.ViewModels.Mounting.OutdoorViewModel(outdoorModel);
            }

            var outdoorViewModel = new global::Vrf.Presentation.ViewModels.Principle.OutdoorViewModel(outdoorModel);
            outdoorViewModel.RefreshConnections();
            return outdoorViewModel;
        }

        /// <summary>
        /// Disposes the components container as well as the form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds every control, event hookup and the OutdoorUnits table. The table columns are
        /// added in the order model, nominalHeating, nominalCooling, DisplayModel, phases, HP,
        /// which is what makes ItemArray[0] the model name elsewhere. The grid's model column shows
        /// DisplayModel, not model. panel4 sits at y 479 in a 496-pixel client area, mostly out of
        /// view, until FormOnShown grows the form for split systems.
        /// </summary>
        private void InitializeComponent()
        {
            this.colOUNominalHeating = new GridColumn();
            this.colOUNominalCooling = new GridColumn();
            this.comboDivision = new ComboBoxEdit();
            this.gridControl1 = new GridControl();
            this.dataSet1 = new DataSet();
            this.dataTable1 = new DataTable();
            this.dataColumn1 = new DataColumn();
            this.dataColumn2 = new DataColumn();
            this.dataColumn3 = new DataColumn();
            this.dataColumn4 = new DataColumn();
            this.phases = new DataColumn();
            this.dataColumn5 = new DataColumn();
            this.gridView1 = new GridView();
            this.colPhases = new GridColumn();
            this.colOUModel = new GridColumn();
            this.comboOU = new RepositoryItemComboBox();
            this.repositoryItemGridLookUpEdit1 = new RepositoryItemGridLookUpEdit();
            this.gridView3 = new GridView();
            this.gridView2 = new GridView();
            this.btnOk = new SimpleButton();
            this.btnCancel = new SimpleButton();
            this.lbElevation = new LabelControl();
            this.tbElevation = new TextEdit();
            this.panel2 = new Panel();
            this.lblIndoorTotals = new Label();
            this.lbTotalIUCorrectedCooling = new LabelControl();
            this.lbTotalIUCorrectedHeating = new LabelControl();
            this.lbIUCorrectedCoolingTitle = new Label();
            this.lbIUCorrectedheatingTitle = new Label();
            this.lbCapacityRatio = new Label();
            this.lbCapacityRatioValue = new Label();
            this.panel1 = new Panel();
            this.rdoInstallation = new RadioButton();
            this.rdoExtension = new RadioButton();
            this.panel3 = new Panel();
            this.panel4 = new Panel();
            this.label1 = new Label();
            this.rdoDoubleTwin = new RadioButton();
            this.rdoTriple = new RadioButton();
            this.rdoDouble = new RadioButton();
            this.rdoSingle = new RadioButton();
            this.lbFloorName = new LabelControl();
            this.cboFloorList = new ComboBoxEdit();
            this.btnFloorManagement = new SimpleButton();
            this.relativeElevationLabel = new LabelControl();
            this.relativeElevationTextBox = new TextEdit();
            this.label2 = new Label();
            this.label3 = new Label();
            this.chkSnowProtectionHood = new CheckEdit();
            ((ISupportInitialize)(this.comboDivision.Properties)).BeginInit();
            ((ISupportInitialize)(this.gridControl1)).BeginInit();
            ((ISupportInitialize)(this.dataSet1)).BeginInit();
            ((ISupportInitialize)(this.dataTable1)).BeginInit();
            ((ISupportInitialize)(this.gridView1)).BeginInit();
            ((ISupportInitialize)(this.comboOU)).BeginInit();
            ((ISupportInitialize)(this.repositoryItemGridLookUpEdit1)).BeginInit();
            ((ISupportInitialize)(this.gridView3)).BeginInit();
            ((ISupportInitialize)(this.gridView2)).BeginInit();
            ((ISupportInitialize)(this.tbElevation.Properties)).BeginInit();
            this.panel4.SuspendLayout();
            ((ISupportInitialize)(this.cboFloorList.Properties)).BeginInit();
            ((ISupportInitialize)(this.relativeElevationTextBox.Properties)).BeginInit();
            ((ISupportInitialize)(this.chkSnowProtectionHood.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // colOUNominalHeating
            // 
            this.colOUNominalHeating.Caption = "XNominalHeating";
            this.colOUNominalHeating.FieldName = "nominalHeating";
            this.colOUNominalHeating.Name = "colOUNominalHeating";
            this.colOUNominalHeating.Visible = true;
            this.colOUNominalHeating.VisibleIndex = 3;
            // 
            // colOUNominalCooling
            // 
            this.colOUNominalCooling.Caption = "XNominalCooling";
            this.colOUNominalCooling.FieldName = "nominalCooling";
            this.colOUNominalCooling.Name = "colOUNominalCooling";
            this.colOUNominalCooling.Visible = true;
            this.colOUNominalCooling.VisibleIndex = 2;
            // 
            // comboDivision
            // 
            this.comboDivision.Location = new Point(12, 12);
            this.comboDivision.Name = "comboDivision";
            this.comboDivision.Properties.Buttons.AddRange(new EditorButton[] {
            new EditorButton(ButtonPredefines.Combo)});
            this.comboDivision.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
            this.comboDivision.Size = new Size(355, 20);
            this.comboDivision.TabIndex = 0;
            this.comboDivision.SelectedIndexChanged += new EventHandler(this.ComboDivisionOnSelectedIndexChanged);
            // 
            // gridControl1
            // 
            this.gridControl1.DataMember = "OutdoorUnits";
            this.gridControl1.DataSource = this.dataSet1;
            this.gridControl1.EmbeddedNavigator.Name = "";
            this.gridControl1.Location = new Point(12, 50);
            this.gridControl1.MainView = this.gridView1;
            this.gridControl1.Name = "gridControl1";
            this.gridControl1.RepositoryItems.AddRange(new RepositoryItem[] {
            this.comboOU,
            this.repositoryItemGridLookUpEdit1});
            this.gridControl1.Size = new Size(355, 184);
            this.gridControl1.TabIndex = 1;
            this.gridControl1.ViewCollection.AddRange(new BaseView[] {
            this.gridView1,
            this.gridView2});
            this.gridControl1.MouseClick += new MouseEventHandler(this.GridViewOnMouseClick);
            // 
            // dataSet1
            // 
            this.dataSet1.DataSetName = "NewDataSet";
            this.dataSet1.Tables.AddRange(new DataTable[] {
            this.dataTable1});
            // 
            // dataTable1
            // 
            this.dataTable1.Columns.AddRange(new DataColumn[] {
            this.dataColumn1,
            this.dataColumn2,
            this.dataColumn3,
            this.dataColumn4,
            this.phases,
            this.dataColumn5});
            this.dataTable1.TableName = "OutdoorUnits";
            // 
            // dataColumn1
            // 
            this.dataColumn1.ColumnName = "model";
            // 
            // dataColumn2
            // 
            this.dataColumn2.ColumnName = "nominalHeating";
            // 
            // dataColumn3
            // 
            this.dataColumn3.ColumnName = "nominalCooling";
            // 
            // dataColumn4
            // 
            this.dataColumn4.ColumnName = "DisplayModel";
            // 
            // phases
            // 
            this.phases.Caption = "@Phase";
            this.phases.ColumnName = "phases";
            // 
            // dataColumn5
            // 
            this.dataColumn5.ColumnName = "HP";
            this.dataColumn5.DataType = typeof(short);
            // 
            // gridView1
            // 
            this.gridView1.Columns.AddRange(new GridColumn[] {
            this.colPhases,
            this.colOUModel,
            this.colOUNominalCooling,
            this.colOUNominalHeating});
            this.gridView1.GridControl = this.gridControl1;
            this.gridView1.Name = "gridView1";
            this.gridView1.OptionsBehavior.Editable = false;
            this.gridView1.OptionsView.ShowGroupPanel = false;
            this.gridView1.CustomDrawCell += new RowCellCustomDrawEventHandler(this.GridViewRenderCell);
            this.gridView1.FocusedRowChanged += new FocusedRowChangedEventHandler(this.GridViewFocusedRowChanged);
            this.gridView1.DoubleClick += new EventHandler(this.gridView1_DoubleClick);
            // 
            // colPhases
            // 
            this.colPhases.Caption = "@Phase";
            this.colPhases.FieldName = "phases";
            this.colPhases.Name = "colPhases";
            this.colPhases.Visible = true;
            this.colPhases.VisibleIndex = 0;
            // 
            // colOUModel
            // 
            this.colOUModel.Caption = "XModel";
            this.colOUModel.FieldName = "DisplayModel";
            this.colOUModel.Name = "colOUModel";
            this.colOUModel.Visible = true;
            this.colOUModel.VisibleIndex = 1;
            // 
            // comboOU
            // 
            this.comboOU.AutoHeight = false;
            this.comboOU.Buttons.AddRange(new EditorButton[] {
            new EditorButton(ButtonPredefines.Combo)});
            this.comboOU.Name = "comboOU";
            // 
            // repositoryItemGridLookUpEdit1
            // 
            this.repositoryItemGridLookUpEdit1.AccessibleRole = AccessibleRole.TitleBar;
            this.repositoryItemGridLookUpEdit1.AutoHeight = false;
            this.repositoryItemGridLookUpEdit1.Buttons.AddRange(new EditorButton[] {
            new EditorButton(ButtonPredefines.Combo)});
            this.repositoryItemGridLookUpEdit1.DisplayMember = "OutdoorUnits.model";
            this.repositoryItemGridLookUpEdit1.Name = "repositoryItemGridLookUpEdit1";
            this.repositoryItemGridLookUpEdit1.ValueMember = "OutdoorUnits.model";
            this.repositoryItemGridLookUpEdit1.View = this.gridView3;
            // 
            // gridView3
            // 
            this.gridView3.FocusRectStyle = DrawFocusRectStyle.RowFocus;
            this.gridView3.Name = "gridView3";
            this.gridView3.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridView3.OptionsView.ShowGroupPanel = false;
            // 
            // gridView2
            // 
            this.gridView2.GridControl = this.gridControl1;
            this.gridView2.Name = "gridView2";
            // 
            // btnOk
            // 
            this.btnOk.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.btnOk.Location = new Point(216, 468);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new Size(75, 23);
            this.btnOk.TabIndex = 5;
            this.btnOk.Text = "Ok";
            this.btnOk.Click += new EventHandler(this.OnOkClick);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new Point(296, 468);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(75, 23);
            this.btnCancel.TabIndex = 6;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.Click += new EventHandler(this.Close);
            // 
            // lbElevation
            // 
            this.lbElevation.AutoEllipsis = true;
            this.lbElevation.AutoSizeMode = LabelAutoSizeMode.None;
            this.lbElevation.Location = new Point(12, 240);
            this.lbElevation.Name = "lbElevation";
            this.lbElevation.Size = new Size(100, 13);
            this.lbElevation.TabIndex = 24;
            this.lbElevation.Text = "Elevation";
            // 
            // tbElevation
            // 
            this.tbElevation.Location = new Point(118, 237);
            this.tbElevation.Name = "tbElevation";
            this.tbElevation.Size = new Size(51, 20);
            this.tbElevation.TabIndex = 2;
            this.tbElevation.TextChanged += new EventHandler(this.ElevationTextBoxOnTextChanged);
            // 
            // panel2
            // 
            this.panel2.BackColor = Color.Silver;
            this.panel2.Location = new Point(12, 377);
            this.panel2.Name = "panel2";
            this.panel2.Size = new Size(355, 1);
            this.panel2.TabIndex = 127;
            // 
            // lblIndoorTotals
            // 
            this.lblIndoorTotals.AutoSize = true;
            this.lblIndoorTotals.Font = new Font("Tahoma", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(204)));
            this.lblIndoorTotals.Location = new Point(12, 412);
            this.lblIndoorTotals.Name = "lblIndoorTotals";
            this.lblIndoorTotals.Size = new Size(90, 13);
            this.lblIndoorTotals.TabIndex = 128;
            this.lblIndoorTotals.Text = "XIndoor Totals";
            // 
            // lbTotalIUCorrectedCooling
            // 
            this.lbTotalIUCorrectedCooling.Appearance.ForeColor = Color.Blue;
            this.lbTotalIUCorrectedCooling.Appearance.Options.UseForeColor = true;
            this.lbTotalIUCorrectedCooling.Location = new Point(141, 431);
            this.lbTotalIUCorrectedCooling.Name = "lbTotalIUCorrectedCooling";
            this.lbTotalIUCorrectedCooling.Size = new Size(94, 13);
            this.lbTotalIUCorrectedCooling.TabIndex = 129;
            this.lbTotalIUCorrectedCooling.Text = "IUCorrectedCooling";
            // 
            // lbTotalIUCorrectedHeating
            // 
            this.lbTotalIUCorrectedHeating.Appearance.ForeColor = Color.Red;
            this.lbTotalIUCorrectedHeating.Appearance.Options.UseForeColor = true;
            this.lbTotalIUCorrectedHeating.Location = new Point(141, 451);
            this.lbTotalIUCorrectedHeating.Name = "lbTotalIUCorrectedHeating";
            this.lbTotalIUCorrectedHeating.Size = new Size(96, 13);
            this.lbTotalIUCorrectedHeating.TabIndex = 130;
            this.lbTotalIUCorrectedHeating.Text = "IUCorrectedHeating";
            // 
            // lbIUCorrectedCoolingTitle
            // 
            this.lbIUCorrectedCoolingTitle.AutoEllipsis = true;
            this.lbIUCorrectedCoolingTitle.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            this.lbIUCorrectedCoolingTitle.Location = new Point(17, 431);
            this.lbIUCorrectedCoolingTitle.Name = "lbIUCorrectedCoolingTitle";
            this.lbIUCorrectedCoolingTitle.Size = new Size(120, 13);
            this.lbIUCorrectedCoolingTitle.TabIndex = 131;
            this.lbIUCorrectedCoolingTitle.Text = "XIUCorrectedCooling";
            // 
            // lbIUCorrectedheatingTitle
            // 
            this.lbIUCorrectedheatingTitle.AutoEllipsis = true;
            this.lbIUCorrectedheatingTitle.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            this.lbIUCorrectedheatingTitle.Location = new Point(17, 451);
            this.lbIUCorrectedheatingTitle.Name = "lbIUCorrectedheatingTitle";
            this.lbIUCorrectedheatingTitle.Size = new Size(120, 13);
            this.lbIUCorrectedheatingTitle.TabIndex = 132;
            this.lbIUCorrectedheatingTitle.Text = "XIUCorrectedheating";
            // 
            // lbCapacityRatio
            // 
            this.lbCapacityRatio.AutoEllipsis = true;
            this.lbCapacityRatio.Font = new Font("Tahoma", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(204)));
            this.lbCapacityRatio.Location = new Point(12, 392);
            this.lbCapacityRatio.Name = "lbCapacityRatio";
            this.lbCapacityRatio.Size = new Size(122, 13);
            this.lbCapacityRatio.TabIndex = 133;
            this.lbCapacityRatio.Text = "XCapacityRatio";
            // 
            // lbCapacityRatioValue
            // 
            this.lbCapacityRatioValue.AutoSize = true;
            this.lbCapacityRatioValue.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            this.lbCapacityRatioValue.Location = new Point(139, 392);
            this.lbCapacityRatioValue.Name = "lbCapacityRatioValue";
            this.lbCapacityRatioValue.Size = new Size(106, 13);
            this.lbCapacityRatioValue.TabIndex = 134;
            this.lbCapacityRatioValue.Text = "XCapacityRatioValue";
            // 
            // panel1
            // 
            this.panel1.BackColor = Color.Silver;
            this.panel1.Location = new Point(12, 335);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(355, 1);
            this.panel1.TabIndex = 128;
            // 
            // rdoInstallation
            // 
            this.rdoInstallation.AutoEllipsis = true;
            this.rdoInstallation.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            this.rdoInstallation.Location = new Point(15, 347);
            this.rdoInstallation.Name = "rdoInstallation";
            this.rdoInstallation.Size = new Size(120, 17);
            this.rdoInstallation.TabIndex = 3;
            this.rdoInstallation.TabStop = true;
            this.rdoInstallation.Text = "XInstallation";
            this.rdoInstallation.UseVisualStyleBackColor = true;
            // 
            // rdoExtension
            // 
            this.rdoExtension.AutoEllipsis = true;
            this.rdoExtension.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            this.rdoExtension.Location = new Point(141, 347);
            this.rdoExtension.Name = "rdoExtension";
            this.rdoExtension.Size = new Size(123, 17);
            this.rdoExtension.TabIndex = 4;
            this.rdoExtension.TabStop = true;
            this.rdoExtension.Text = "XExtension";
            this.rdoExtension.UseVisualStyleBackColor = true;
            // 
            // panel3
            // 
            this.panel3.BackColor = Color.Silver;
            this.panel3.Location = new Point(12, 479);
            this.panel3.Name = "panel3";
            this.panel3.Size = new Size(355, 1);
            this.panel3.TabIndex = 127;
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.label1);
            this.panel4.Controls.Add(this.rdoDoubleTwin);
            this.panel4.Controls.Add(this.rdoTriple);
            this.panel4.Controls.Add(this.rdoDouble);
            this.panel4.Controls.Add(this.rdoSingle);
            this.panel4.Location = new Point(10, 479);
            this.panel4.Name = "panel4";
            this.panel4.Size = new Size(357, 121);
            this.panel4.TabIndex = 137;
            // 
            // label1
            // 
            this.label1.AutoEllipsis = true;
            this.label1.AutoSize = true;
            this.label1.Font = new Font("Tahoma", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(204)));
            this.label1.Location = new Point(5, 9);
            this.label1.Name = "label1";
            this.label1.Size = new Size(139, 13);
            this.label1.TabIndex = 35;
            this.label1.Text = "Available system types";
            // 
            // rdoDoubleTwin
            // 
            this.rdoDoubleTwin.AutoSize = true;
            this.rdoDoubleTwin.Location = new Point(13, 95);
            this.rdoDoubleTwin.Name = "rdoDoubleTwin";
            this.rdoDoubleTwin.Size = new Size(85, 17);
            this.rdoDoubleTwin.TabIndex = 34;
            this.rdoDoubleTwin.TabStop = true;
            this.rdoDoubleTwin.Text = "Double Twin";
            this.rdoDoubleTwin.UseVisualStyleBackColor = true;
            // 
            // rdoTriple
            // 
            this.rdoTriple.AutoSize = true;
            this.rdoTriple.Location = new Point(13, 72);
            this.rdoTriple.Name = "rdoTriple";
            this.rdoTriple.Size = new Size(51, 17);
            this.rdoTriple.TabIndex = 33;
            this.rdoTriple.TabStop = true;
            this.rdoTriple.Text = "Triple";
            this.rdoTriple.UseVisualStyleBackColor = true;
            // 
            // rdoDouble
            // 
            this.rdoDouble.AutoSize = true;
            this.rdoDouble.Location = new Point(13, 49);
            this.rdoDouble.Name = "rdoDouble";
            this.rdoDouble.Size = new Size(59, 17);
            this.rdoDouble.TabIndex = 32;
            this.rdoDouble.TabStop = true;
            this.rdoDouble.Text = "Double";
            this.rdoDouble.UseVisualStyleBackColor = true;
            // 
            // rdoSingle
            // 
            this.rdoSingle.AutoSize = true;
            this.rdoSingle.Location = new Point(13, 26);
            this.rdoSingle.Name = "rdoSingle";
            this.rdoSingle.Size = new Size(54, 17);
            this.rdoSingle.TabIndex = 31;
            this.rdoSingle.TabStop = true;
            this.rdoSingle.Text = "Single";
            this.rdoSingle.UseVisualStyleBackColor = true;
            // 
            // lbFloorName
            // 
            this.lbFloorName.AutoSizeMode = LabelAutoSizeMode.None;
            this.lbFloorName.Location = new Point(12, 286);
            this.lbFloorName.Name = "lbFloorName";
            this.lbFloorName.Size = new Size(100, 13);
            this.lbFloorName.TabIndex = 138;
            this.lbFloorName.Text = "#Floor Name:";
            // 
            // cboFloorList
            // 
            this.cboFloorList.Location = new Point(118, 283);
            this.cboFloorList.Name = "cboFloorList";
            this.cboFloorList.Properties.Buttons.AddRange(new EditorButton[] {
            new EditorButton(ButtonPredefines.Down)});
            this.cboFloorList.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
            this.cboFloorList.Size = new Size(218, 20);
            this.cboFloorList.TabIndex = 139;
            this.cboFloorList.SelectedValueChanged += new EventHandler(this.FloorListOnSelectedValueChanged);
            // 
            // btnFloorManagement
            // 
            this.btnFloorManagement.Location = new Point(342, 281);
            this.btnFloorManagement.Name = "btnFloorManagement";
            this.btnFloorManagement.Size = new Size(25, 22);
            this.btnFloorManagement.TabIndex = 140;
            this.btnFloorManagement.Text = "...";
            this.btnFloorManagement.Click += new EventHandler(this.FloorManagementButtonOnClick);
            // 
            // relativeElevationLabel
            // 
            this.relativeElevationLabel.AutoSizeMode = LabelAutoSizeMode.None;
            this.relativeElevationLabel.Location = new Point(12, 262);
            this.relativeElevationLabel.Name = "relativeElevationLabel";
            this.relativeElevationLabel.Size = new Size(100, 13);
            this.relativeElevationLabel.TabIndex = 141;
            this.relativeElevationLabel.Text = "Relative Elevation";
            // 
            // relativeElevationTextBox
            // 
            this.relativeElevationTextBox.Location = new Point(118, 260);
            this.relativeElevationTextBox.Name = "relativeElevationTextBox";
            this.relativeElevationTextBox.Size = new Size(51, 20);
            this.relativeElevationTextBox.TabIndex = 142;
            this.relativeElevationTextBox.EditValueChanged += new EventHandler(this.RelativeElevationTextBoxOnTextChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new Point(175, 262);
            this.label2.Name = "label2";
            this.label2.Size = new Size(15, 13);
            this.label2.TabIndex = 143;
            this.label2.Text = "m";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new Point(175, 240);
            this.label3.Name = "label3";
            this.label3.Size = new Size(15, 13);
            this.label3.TabIndex = 144;
            this.label3.Text = "m";
            // 
            // chkSnowProtectionHood
            // 
            this.chkSnowProtectionHood.Location = new Point(10, 309);
            this.chkSnowProtectionHood.Name = "chkSnowProtectionHood";
            this.chkSnowProtectionHood.Properties.Caption = "@Snow Protection Hood";
            this.chkSnowProtectionHood.Size = new Size(354, 19);
            this.chkSnowProtectionHood.TabIndex = 145;
            // 
            // TfrmSelectOutdoor
            // 
            this.AcceptButton = this.btnOk;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(380, 496);
            this.Controls.Add(this.chkSnowProtectionHood);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.relativeElevationTextBox);
            this.Controls.Add(this.relativeElevationLabel);
            this.Controls.Add(this.btnFloorManagement);
            this.Controls.Add(this.cboFloorList);
            this.Controls.Add(this.lbFloorName);
            this.Controls.Add(this.rdoExtension);
            this.Controls.Add(this.rdoInstallation);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.lbCapacityRatioValue);
            this.Controls.Add(this.lbCapacityRatio);
            this.Controls.Add(this.lbIUCorrectedheatingTitle);
            this.Controls.Add(this.lbIUCorrectedCoolingTitle);
            this.Controls.Add(this.lbTotalIUCorrectedHeating);
            this.Controls.Add(this.lbTotalIUCorrectedCooling);
            this.Controls.Add(this.lblIndoorTotals);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.lbElevation);
            this.Controls.Add(this.tbElevation);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.gridControl1);
            this.Controls.Add(this.comboDivision);
            this.Controls.Add(this.panel4);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "TfrmSelectOutdoor";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Select Outdoor Unit";
            this.Load += new EventHandler(this.FormOnLoad);
            this.Shown += new EventHandler(this.FormOnShown);
            ((ISupportInitialize)(this.comboDivision.Properties)).EndInit();
            ((ISupportInitialize)(this.gridControl1)).EndInit();
            ((ISupportInitialize)(this.dataSet1)).EndInit();
            ((ISupportInitialize)(this.dataTable1)).EndInit();
            ((ISupportInitialize)(this.gridView1)).EndInit();
            ((ISupportInitialize)(this.comboOU)).EndInit();
            ((ISupportInitialize)(this.repositoryItemGridLookUpEdit1)).EndInit();
            ((ISupportInitialize)(this.gridView3)).EndInit();
            ((ISupportInitialize)(this.gridView2)).EndInit();
            ((ISupportInitialize)(this.tbElevation.Properties)).EndInit();
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            ((ISupportInitialize)(this.cboFloorList.Properties)).EndInit();
            ((ISupportInitialize)(this.relativeElevationTextBox.Properties)).EndInit();
            ((ISupportInitialize)(this.chkSnowProtectionHood.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
   }
}
