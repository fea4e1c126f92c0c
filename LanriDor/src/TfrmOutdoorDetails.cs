/*
 * Lets the user review and change the outdoor units of one system in a modal grid dialog, and
 * writes the result back as undoable actions. The constructor clones every outdoor and fills the
 * SystemOutdoorUnits table with one row per outdoor. OnShown then opens TfrmSelectOutdoor for the
 * focused row, and that form edits only the matching clone. Each time the select form opens, a
 * separate SystemModel snapshot is built from the grid's model names. On OK, OnOkClick checks the
 * division restriction on unit count and horsepower, and FillOutdoors then copies clone
 * differences onto the originals inside one transaction, together with split-system rebuilds, list
 * refreshes and recalculation control. When the system starts with no outdoors, the units returned
 * by the select form are kept in CreatedOutdoors instead of being written back.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraEditors.Controls;
using Vrf;
using Vrf.Actions;
using Vrf.Core;
using Vrf.Presentation.ViewModels;
using Vrf.Presentation.ViewModels.Mounting;
using Vrf.Presentation.ViewModels.Principle;
using LanriDor.Components;
using ItemViewModel = Vrf.Presentation.ViewModels.Mounting.ItemViewModel;

namespace LanriDor
{
    /// <summary>
    /// A modal dialog whose grid rows stand for outdoors by position. Each row's arrayIndex indexes
    /// _originalOutdoors, or equals its Count for the new outdoor, and the row order matches the
    /// enumeration order of _fakeOutdoors.
    /// </summary>
    public class TfrmOutdoorDetails : Form
    {
        #region Fields

        /// <summary>
        /// The outdoor the dialog was opened for. It may already be in the system or be a new one.
        /// It decides which row is focused first, which clone the new row maps to, and which
        /// outdoor the split-system builder starts from.
        /// </summary>
        private readonly IOutdoorViewModel _outdoorViewModel;
        /// <summary>
        /// A copy of the system's outdoor list taken at construction, so later changes to the
        /// system's collection do not shift the arrayIndex values stored in the rows.
        /// </summary>
        private readonly IList<IOutdoorViewModel> _originalOutdoors;
        /// <summary>
        /// Maps each original outdoor to a clone. The select form edits only the clone, and nothing
        /// reaches the originals until FillOutdoors copies the differences back as undoable
        /// actions.
        /// </summary>
        private readonly IDictionary<IOutdoorViewModel, IOutdoorViewModel> _fakeOutdoors;
        /// <summary>
        /// The system whose outdoors are edited. It is the source of indoors, floors and design
        /// data for the snapshot, and it owns the ActionManager that records every change.
        /// </summary>
        private readonly SystemViewModelBase _system;
        /// <summary>
        /// True when _outdoorViewModel was not in the system's outdoor list at construction. It
        /// adds the empty row, closes the dialog when the first selection is cancelled, and blocks
        /// the split rebuild in FillOutdoors.
        /// </summary>
        private readonly bool _isCreating;
        /// <summary>
        /// The placeholder row for a new outdoor. Its model is String.Empty, so
        /// RefreshCorrectedDuties and the snapshot skip it until a model is chosen.
        /// </summary>
        private DataRow _emptyRow;
        /// <summary>
        /// Rebuilt on every OpenSelectOutdoorForm call and handed to the select form. On Cancel,
        /// the grid's model names are written back onto it by row position.
        /// </summary>
        private SystemModel _systemForCapacityRatioAdaptation;
        /// <summary>
        /// Filled only in combination mode, from the select form's result, in the same order as the
        /// rebuilt rows. Each new OK replaces the whole content.
        /// </summary>
        private readonly List<IOutdoorViewModel> _createdOutdoors = new List<IOutdoorViewModel>();
        /// <summary>
        /// Fixed at construction as true when the system had no outdoors. It switches Update to a
        /// no-op and lets one select-form result replace every grid row.
        /// </summary>
        private readonly bool _isCombinationMode;

        private System.ComponentModel.IContainer components;
        private System.Data.DataTable dataTable1;
        private System.Data.DataColumn dataColumn1;
        private DevExpress.XtraGrid.GridControl gridControl1;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraGrid.Columns.GridColumn colOUModel;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView2;
        private System.Data.DataTable dataTable2;
        private System.Data.DataColumn dataColumn2;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox comboOU;
        private DevExpress.XtraEditors.Repository.RepositoryItemGridLookUpEdit repositoryItemGridLookUpEdit1;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView3;
        private DevExpress.XtraEditors.SimpleButton btnOk;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private System.Data.DataColumn dataColumn3;
        /// <summary>
        /// Holds the SystemOutdoorUnits table that the grid is bound to, and the OutdoorUnits table
        /// that the lookup editor reads its model list from.
        /// </summary>
        public System.Data.DataSet dataSet1;
        private System.Data.DataColumn dataColumn4;
        private System.Data.DataColumn dataColumn5;
        private System.Data.DataColumn dataColumn6;
        private System.Data.DataColumn dataColumn7;
        private DevExpress.XtraGrid.Columns.GridColumn colNomCool;
        private DevExpress.XtraGrid.Columns.GridColumn colNomHeat;
        private DevExpress.XtraGrid.Columns.GridColumn colCorrectedCool;
        private DevExpress.XtraGrid.Columns.GridColumn colCorrectedHeat;
        private System.Data.DataColumn dataColumn8;
        private DevExpress.XtraGrid.Columns.GridColumn colNumber;
        private System.Data.DataColumn dataColumn9;
        private DevExpress.XtraGrid.Columns.GridColumn colElevation;

        #endregion

        /// <summary>
        /// Both arguments are required and rejected with ArgumentNullException. Clones are made
        /// before InitializeOutdoorDetails runs, because the grid rows and every later edit rely on
        /// _fakeOutdoors being complete.
        /// </summary>
        public TfrmOutdoorDetails(SystemViewModelBase systemViewModel, IOutdoorViewModel outdoorViewModel)
        {
            if (systemViewModel == null)
                throw new ArgumentNullException("systemViewModel");

            if (outdoorViewModel == null)
                throw new ArgumentNullException("outdoorViewModel");

            _system = systemViewModel;
            // Seeds the working split type, which OnShown resets and the select form may change
            // before FillOutdoors compares it with the system's own value.
            SplitSystemType = systemViewModel.SplitSystemType;
            _outdoorViewModel = outdoorViewModel;
            // The outdoor counts as new when the system does not list it yet. It then gets a clone
            // too, and its grid row carries arrayIndex equal to _originalOutdoors.Count.
            _isCreating = !systemViewModel.OutdoorViewModels.Contains(outdoorViewModel);
            // The dictionary capacity is sized to the original count. A new outdoor adds one more
            // entry after the loop, so its clone is enumerated last, matching the empty row added
            // last.
            _originalOutdoors = new List<IOutdoorViewModel>(systemViewModel.OutdoorViewModels);
            _fakeOutdoors = new Dictionary<IOutdoorViewModel, IOutdoorViewModel>(_originalOutdoors.Count);
            foreach (var outdoor in _originalOutdoors)
                _fakeOutdoors.Add(outdoor, outdoor.Clone());

            if (_isCreating)
                _fakeOutdoors.Add(outdoorViewModel, outdoorViewModel.Clone());

            // Only Remove notifications on the system's floors are handled, so a floor deleted
            // while this dialog is open is cleared from the clones before they are written back.
            NotifyCollectionChanged.Subscribe(_system.Floors, FloorRemovedFromSystem,
                                              new[] { NotifyCollectionChangedAction.Remove });

            // Combination mode applies when the system has no outdoors yet. Update then records
            // nothing per outdoor, and the select form may return several units, which replace
            // every grid row.
            _isCombinationMode = (_originalOutdoors.Count == 0);
            InitializeOutdoorDetails();
        }

        /// <summary>
        /// Reports whether the dialog ran in combination mode, the mode in which results are
        /// exposed through CreatedOutdoors rather than applied through FillOutdoors' per-outdoor
        /// updates.
        /// </summary>
        public bool IsCombinationMode
        {
            get { return _isCombinationMode; }
        }

        /// <summary>
        /// Returns the internal list itself rather than a copy, so its content reflects the latest
        /// combination-mode OK from the select form.
        /// </summary>
        public IEnumerable<IOutdoorViewModel> CreatedOutdoors
        {
            get
            {
                return _createdOutdoors;
            }
        }
        
        private SystemViewModelBase SystemViewModel
        {
            get
            {
                return _system;
            }
        }

        /// <summary>
        /// The dialog's working split type. FillOutdoors compares it with the system's value to
        /// decide whether to record a type change and rebuild splits.
        /// </summary>
        private SplitSystemType SplitSystemType { get; set; }

        /// <summary>
        /// Builds the controls first, because dataSet1 and its table exist only after
        /// InitializeComponent. It then adds one row per original outdoor in list order, so row i
        /// has arrayIndex i and Number i + 1. For example, elevation 3.456 is stored as 3.46.
        /// </summary>
        private void InitializeOutdoorDetails()
        {
            InitializeComponent();
            Icon = Properties.Resources.AplIcon;

            // Clearing the table makes sure it starts with only the rows added below.
            dataSet1.Tables["SystemOutdoorUnits"].Clear();

            foreach (var i in Enumerable.Range(0, _originalOutdoors.Count))
            {
                var outdoor = _originalOutdoors[i];

                DataRow dr = dataSet1.Tables["SystemOutdoorUnits"].NewRow();
                dr["model"] = outdoor.ModelName;
                dr["arrayIndex"] = i;
                dr["Number"] = i + 1;
                dr["elevation"] = Math.Round(outdoor.Elevation, 2);
                dataSet1.Tables["SystemOutdoorUnits"].Rows.Add(dr);
            }

            if (_isCreating)
            {
                _emptyRow = dataSet1.Tables["SystemOutdoorUnits"].NewRow();
                
                _emptyRow["model"] = String.Empty;
                // Both branches reduce to Rows.Count. With 3 existing rows the new row gets
                // arrayIndex 3 and Number 4, and OpenSelectOutdoorForm uses arrayIndex ==
                // _originalOutdoors.Count to map it to _outdoorViewModel.
                _emptyRow["arrayIndex"] = dataSet1.Tables["SystemOutdoorUnits"].Rows.Count > 0 ? 
                                      dataSet1.Tables["SystemOutdoorUnits"].Rows.Count : 0;
                _emptyRow["Number"] = dataSet1.Tables["SystemOutdoorUnits"].Rows.Count > 0 ?
                                      dataSet1.Tables["SystemOutdoorUnits"].Rows.Count + 1 : 1;

                // The new outdoor's row shows elevation 0 until the select form supplies the
                // clone's value.
                _emptyRow["elevation"] = 0;

                dataSet1.Tables["SystemOutdoorUnits"].Rows.Add(_emptyRow);
            }
            else
            {
                // Only existing outdoors get nominal duties here; for a new outdoor they are
                // filled once OpenSelectOutdoorForm returns and calls RefreshCorrectedDuties.
                RefreshCorrectedDuties();
            }
        }

        /// <summary>
        /// Sets the heading label to a translated prefix followed by the division name of the first
        /// row's model. Only the first row is used, so all rows are treated as one division.
        /// </summary>
        private void RefreshControls()
        {
            String nameDivision = String.Empty;
            if (dataSet1.Tables["SystemOutdoorUnits"].Rows.Count > 0)
            {
                var modelName =
                    dataSet1.Tables["SystemOutdoorUnits"].Rows[0]["model"] as String;

                // A DBNull model cell gives null through the as-cast, so the division lookup is
                // skipped and the label shows the prefix alone.
                if (modelName != null)
                    nameDivision =
                        TSApplication.
                            Instance.
                            TALVATOData.
                            getOutdoorDivisionNameFromModel(modelName);
            }

            labelControl1.Text = TSApplication.Instance.translator.getString(424) + " " +
                    nameDivision;
        }

        /// <summary>
        /// Applies everything as one outer transaction so that a single undo reverts the whole
        /// dialog. The order is: suspend calculations, record undo-only list refreshes, capture the
        /// flags, record per-outdoor updates, change the split type, rebuild splits, update air
        /// curtains, reset the mini pipe flag, record redo-only refreshes, and resume calculations.
        /// The transaction is committed only when something changed.
        /// </summary>
        private void FillOutdoors()
        {
            using (ActionManager.Transaction transaction = SystemViewModel.ActionManager.CreateTransaction())
            {
                // Suspension is recorded first, so the model changes replayed on redo do not
                // trigger a calculation until the matching resume action at the end.
                SystemViewModel.RecordSuspendCalculationsAction();

                // These refreshes carry only an undo action. The matching redo-only refreshes are
                // recorded at the end of the transaction, so the lists are refreshed in either
                // direction once the model changes have been applied.
                SystemViewModel.ActionManager.RecordInvokeAction(
                    undoAction: () => TfrmMain.Current.UpdateOtherList(SystemViewModel.Model.LegacyModel));

                SystemViewModel.ActionManager.RecordInvokeAction(
                    undoAction: () => TfrmMain.Current.UpdateOutdoorUnitList(SystemViewModel.Model.LegacyModel));

                SystemViewModel.ActionManager.RecordInvokeAction(
                    undoAction: () => TfrmMain.Current.UpdateIndoorUnitList(SystemViewModel));
                
                // Set to true by any recorded change. It alone decides whether the save action is
                // recorded and the transaction committed.
                bool shouldRecalculate = false;

                // These flags are evaluated before the update loop, because IsOutdoorClassChanged
                // and IsFutureAirCurtainCombinationAllowed compare each original with its clone,
                // and Update copies clone values onto the originals.
                bool shouldUpdateSplitSystem = (SystemViewModel.SplitSystem)
                                                   && (SystemViewModel.SplitSystemType != SplitSystemType);

                bool shouldUpdateSplitSystemWithCurrentType = (SystemViewModel.SplitSystem &&
                                                              SystemViewModel.SplitSystemType == SplitSystemType) &&
                                                              (IsOutdoorClassChanged() || !IsFutureAirCurtainCombinationAllowed());

                // Captured before the redo action below changes SystemViewModel.SplitSystemType,
                // so the undo action recorded after the split rebuild can restore it.
                SplitSystemType previousSplitSystemType = SystemViewModel.SplitSystemType;

                // For each AHU indoor, this records before any outdoor changes whether its values
                // are still the defaults.
                foreach (var indoor in SystemViewModel.IndoorViewModels)
                {
                    if (indoor.IsAhuUnit)
                    {
                        IndoorModel oldModel = indoor.Model.Clone();
                        indoor.Model.OldDefaultValues(oldModel);
                        indoor.Model.AhuHasDefaultValues = indoor.Model.IsDefaultValues(oldModel); 
                    }
                }

                // A non-short-circuit | is used so Update runs for every pair even after one has
                // already returned true; with || the later outdoors would never be written back.
                shouldRecalculate = _fakeOutdoors.Aggregate(false, (current, outdoor) => 
                                                current | Update(SystemViewModel.ActionManager, outdoor.Key, outdoor.Value));

                // Only a redo action is recorded here. The restore to the previous type is
                // recorded as an undo action after the split rebuild, so undo runs it after the
                // rebuild has been reverted.
                if (shouldUpdateSplitSystem)
                {
                    Action action = () => SystemViewModel.SplitSystemType = SplitSystemType;
                    SystemViewModel.ActionManager.RecordInvokeAction(redoAction: action);
                    shouldRecalculate = true;
                }

                // The two flags exclude each other, because one needs the working type to equal
                // the system's type and the other needs them to differ. Neither rebuild runs for
                // an outdoor that was not in the system at construction.
                if (!_isCreating && shouldUpdateSplitSystemWithCurrentType)
                {
                    SplitSystemBuilder.UpdateSplitSystem(_outdoorViewModel);
                    shouldRecalculate = true;
                }
                else if (!_isCreating && shouldUpdateSplitSystem)
                {
                    // A changed split type recreates the splits from the outdoor's location,
                    // whereas an unchanged type with a changed class or a disallowed air-curtain
                    // combination only updates the existing splits.
                    SplitSystemBuilder.CreateSplitSystem(_outdoorViewModel, GetStartPointForSplits());
                    shouldRecalculate = true;
                }

                // In split systems, air-curtain indoors are updated on every OK whenever any
                // exist, even if no outdoor property changed, and this alone forces a commit.
                if (SystemViewModel.SplitSystem)
                {
                    if (SystemViewModel.IndoorViewModels.Any(i => i.IsAirCurtainUnit))
                    {
                        SplitSystemBuilder.UpdateAirCurtainIndoors(_outdoorViewModel);
                        shouldRecalculate = true;
                    }
                }


                // Pairs with the redo-only action above. It is recorded after the split rebuild,
                // so the two actions form a set/restore pair of the split type around the rebuild.
                if (shouldUpdateSplitSystem)
                {
                    Action action = () => SystemViewModel.SplitSystemType = previousSplitSystemType;
                    SystemViewModel.ActionManager.RecordInvokeAction(undoAction: action);
                }

                // For a mini system whose outdoor fails the 4/5 HP check, the manual pipe-upsize
                // flag is reset through a recorded property action, and recalculation is forced.
                if (SystemViewModel.Model.IsMini() && !SystemViewModel.Model.IsMiniOutdoorIs4Or5HPUnit())
                {
                    SystemViewModel.RecordSetPropertyAction(SystemViewModel.Model,
                            "IsPipesUpsizedManualyForMini",
                            false, null);

                    shouldRecalculate = true;
                }


                //Update current system and recalculate it, if needed
                SystemViewModel.ActionManager.RecordInvokeAction(
                    redoAction: () => TfrmMain.Current.UpdateOutdoorUnitList(SystemViewModel.Model.LegacyModel));

                SystemViewModel.ActionManager.RecordInvokeAction(
                    redoAction: () => TfrmMain.Current.UpdateOtherList(SystemViewModel.Model.LegacyModel));

                SystemViewModel.ActionManager.RecordInvokeAction(
                    redoAction: () => TfrmMain.Current.UpdateIndoorUnitList(SystemViewModel));

                // Resume is recorded after all model and list actions, so calculations resume only
                // after the refreshed lists and the changed models are in place.
                SystemViewModel.RecordResumeCalculationsAction();

                // When nothing changed, the transaction is never committed, so the suspend/resume
                // and list-refresh actions above are not committed either.
                if (shouldRecalculate)
                {
                    // The save action is the last one recorded, so on redo it runs after every
                    // model change and after calculations resume.
                    SystemViewModel.RecordSaveCurrentActiveSystemAction();
                    transaction.Commit();
                }
            }
        }

        /// <summary>
        /// Returns true when there are no air-curtain indoors or when the first pair keeps its
        /// model name; the model names are compared ignoring case. Otherwise it looks up one
        /// combination per indoor. SingleOrDefault throws InvalidOperationException if more than
        /// one combination matches the same indoor.
        /// </summary>
        private bool IsFutureAirCurtainCombinationAllowed()
        {
            bool canCombine = true;

            if (SystemViewModel.IndoorViewModels.Any(i => i.IsAirCurtainUnit))
            {
                // Only the first pair is checked; the key is the original and the value is its
                // edited clone.
                var prevOutdoor = _fakeOutdoors.First().Key;
                var newOutdoor = _fakeOutdoors.First().Value;

                if (!prevOutdoor.ModelName.Equals(newOutdoor.ModelName, StringComparison.InvariantCultureIgnoreCase))
                {
                    // If the model changed, every indoor needs a matching combination of outdoor
                    // model, indoor model and indoor count equal to the numeric split type. A
                    // single missing match forbids the combination.
                    canCombine = 
                        SystemViewModel.IndoorViewModels.Select(i => 
                            TSApplication.Instance.TALVATOData.AirCurtainPACiCombinations.SingleOrDefault(
                                c => c.OutdoorModel.Equals(newOutdoor.ModelName) &&
                                c.IndoorModel.Equals(i.Model.ModelName) && 
                                c.IndoorsCount == (int)SystemViewModel.SplitSystemType)).All(c => c != null);
                }
                
            }

            return canCombine;
        }

        /// <summary>
        /// Principle and mounting outdoors expose Location differently, so the cast depends on the
        /// system type.
        /// </summary>
        private Point2D GetStartPointForSplits()
        {
            // Any system type other than Mounting is cast to the Principle view model, so an
            // outdoor of another concrete type raises InvalidCastException here. Both casts read
            // the same outdoor's Location.
            if (SystemViewModel.SystemType != SystemType.Mounting)
            {
                return (Point2D)((Vrf.Presentation.ViewModels.Principle.OutdoorViewModel)_outdoorViewModel).Location;
            }

            return ((Vrf.Presentation.ViewModels.Mounting.OutdoorViewModel)_outdoorViewModel).Location;
        }

        /// <summary>
        /// True if any original and its clone differ in Model.Data.Class. It is only meaningful
        /// before Update has copied clone values onto the originals.
        /// </summary>
        private bool IsOutdoorClassChanged()
        {
            return _fakeOutdoors.Any(outdoorsPair =>
                        outdoorsPair.Key.Model.Data.Class != outdoorsPair.Value.Model.Data.Class);
        }

        /// <summary>
        /// target is the original and source is its edited clone. Each differing property is
        /// recorded inside a nested transaction of the caller's ActionManager, and the method
        /// returns true only when that nested transaction is committed.
        /// </summary>
        private bool Update(ActionManager actionManager, IOutdoorViewModel target, IOutdoorViewModel source)
        {
            // In combination mode there is no existing outdoor to update, so no actions are
            // recorded and false is returned.
            if (_isCombinationMode)
                return false;

            using (ActionManager.Transaction transaction = actionManager.CreateTransaction())
            {
                // Floor and elevation are always changed together. The new pair is passed first
                // and the previous pair second, and elevation is compared with MathUtils.Equals
                // rather than ==.
                if (!ReferenceEquals(target.Floor, source.Floor) ||
                    !MathUtils.Equals(target.Elevation, source.Elevation))
                    actionManager.RecordInvokeAction(target.UpdateFloorAndElevationAboveGround, source.Floor,
                                                     source.Elevation, target.Floor, target.Elevation);

                // ExtensionFlags are compared with != and copied whole, so any single flag
                // difference records the full new value.
                if (target.ExtensionFlags != source.ExtensionFlags)
                    actionManager.RecordSetPropertyAction(target, "ExtensionFlags", source.ExtensionFlags, null);

                if (target.ModelName != source.ModelName)
                {
                    // The thumbnail image follows the model name, so both are recorded together.
                    actionManager.RecordSetPropertyAction(target, "ModelName", source.ModelName, null);

                    actionManager.RecordSetPropertyAction(target.Model,
                        "Image",
                        TImages.GetOudoorImageThumbnail(0f, TSApplication.Instance.TALVATOData, false, source.ModelName),
                        null);
                }

                // The snow protection hood set id is copied independently of the model name, so
                // changing only the hood still counts as an update.
                if (target.SnowProtectionHoodSetId != source.SnowProtectionHoodSetId)
                    actionManager.RecordSetPropertyAction(target, "SnowProtectionHoodSetId",
                                                          source.SnowProtectionHoodSetId, null);

                // The nested transaction is committed only if at least one property differed. Only
                // then is the owning system saved and true reported.
                if (transaction.ActionsCount != 0)
                {
                    // An outdoor with no owning system still commits its changes; only the save
                    // action is skipped.
                    if (target.System != null)
                        target.System.RecordSaveCurrentActiveSystemAction();

                    transaction.Commit();
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Attached to CustomDrawCell. It only sets the text colour, and the grid still draws the
        /// cell, so values and summaries are unchanged.
        /// </summary>
        private void GridViewRenderCell(object sender, RowCellCustomDrawEventArgs args)
        {
            // Cooling columns are drawn in blue, heating columns in red, and all others in black.
            if (args.Column == colCorrectedCool
                || args.Column == colNomCool)
            {
                args.Appearance.ForeColor = Color.Blue;
                return;
            }

            if (args.Column == colCorrectedHeat
                || args.Column == colNomHeat)
            {
                args.Appearance.ForeColor = Color.Red;
                return;
            }

            args.Appearance.ForeColor = Color.Black;
        }

        /// <summary>
        /// Double-clicking anywhere in the grid opens the select form for the currently selected
        /// row, not necessarily the row under the pointer.
        /// </summary>
        private void GridViewOnDoubleClick(object sender, EventArgs args)
        {
            OpenSelectOutdoorForm();
        }

        /// <summary>
        /// Reads the selected row's Number and arrayIndex, rebuilds the snapshot, picks the clone
        /// to edit, and shows TfrmSelectOutdoor. It then applies OK or Cancel and always refreshes
        /// the nominal duties and the grid.
        /// </summary>
        private void OpenSelectOutdoorForm()
        {
            DataRow row;
            try
            {
                // GetSelectedRows returns an empty array when no row is selected; the resulting
                // index exception is caught and the method simply returns.
                row = gridView1.GetDataRow(gridView1.GetSelectedRows()[0]);
            }
            catch
            {
                return;
            }

            // Both columns are typed as int in InitializeComponent, so these unboxing casts match
            // the stored values.
            int outdoorNumber = (int)row["Number"];
            var arrayIndex = (int)row["arrayIndex"];
            // A snapshot of the system built from the current grid models. It is passed to the
            // select form and is separate from the real system.
            _systemForCapacityRatioAdaptation = CreateSystemBasedOnGridViewOutdoors();

            IOutdoorViewModel outdoorCopy;
            // In combination mode the first created outdoor is reused once one exists; before
            // that, _outdoorViewModel itself is handed over, not a clone.
            if (_isCombinationMode)
            {
                outdoorCopy = _createdOutdoors.Count > 0 ? _createdOutdoors.First() : _outdoorViewModel;
            }
            else
            {
                // For example, with two originals, arrayIndex 2 selects _outdoorViewModel and
                // arrayIndex 1 selects _originalOutdoors[1]; either way the form gets the clone
                // held in _fakeOutdoors.
                var currentOutdoor = arrayIndex == _originalOutdoors.Count ? _outdoorViewModel : _originalOutdoors[arrayIndex];
                outdoorCopy = _fakeOutdoors[currentOutdoor];
            }

            // The form also receives the grid's row count and every clone, so it sees the other
            // outdoors alongside the one being edited. The using block disposes the form once the
            // result has been applied.
            using (var form = new TfrmSelectOutdoor(_system, outdoorNumber, outdoorCopy, 
                _systemForCapacityRatioAdaptation, SplitSystemType, _isCombinationMode, gridView1.DataRowCount, _fakeOutdoors.Values))
            {
                try
                {
                    // Model names are passed in grid row order, and SelectedIndex uses arrayIndex,
                    // which matches that row position because the rows are added in index order.
                    foreach (int i in Enumerable.Range(0, gridView1.DataRowCount))
                        form.Models.Add(gridView1.GetDataRow(i)["model"] as String);

                    form.SelectedIndex = (int)row["arrayIndex"];

                    switch (form.ShowDialog())
                    {
                        case DialogResult.OK:
                            // This path runs only when the form returned at least one outdoor in
                            // combination mode; otherwise an OK is handled like a single-row edit.
                            if ((_isCombinationMode) && (form.OutdoorViewModels.Count() > 0))
                            {
                                if (form.OutdoorViewModels != null)
                                {
                                    // Read before the table is cleared, because row belongs to
                                    // that table. Every row rebuilt from the form then gets this
                                    // same elevation.
                                    object elevationBuffer = row["elevation"];
                                    dataSet1.Tables["SystemOutdoorUnits"].Rows.Clear();
                                    List<IOutdoorViewModel> outdoorBuffer = form.OutdoorViewModels.ToList();
                                    _createdOutdoors.Clear();
                                    // The rows are renumbered from the form's list. arrayIndex and
                                    // Number restart at 0 and 1, and _createdOutdoors keeps the
                                    // same order.
                                    for (int i = 0; i < outdoorBuffer.Count(); i++)
                                    {
                                        _createdOutdoors.Add(outdoorBuffer.ElementAt(i));
                                        DataRow dr = dataSet1.Tables["SystemOutdoorUnits"].NewRow();
                                        dr["model"] = form.OutdoorViewModels.ElementAt(i).Model.ModelName;
                                        dr["arrayIndex"] = i;
                                        dr["Number"] = i + 1;
                                        dr["elevation"] = elevationBuffer;
                                        dataSet1.Tables["SystemOutdoorUnits"].Rows.Add(dr);
                                    }
                                }
                            }
                            else
                            {
                                // BeginEdit and EndEdit group the model and elevation changes into
                                // one row edit.
                                row.BeginEdit();
                                // outdoorCopy is the clone the select form edited in place, so the
                                // grid shows its model and elevation.
                                row["model"] = outdoorCopy.ModelName;
                                row["elevation"] = Math.Round(outdoorCopy.Elevation, 2);
                                // The working split type is taken from the form only on this path,
                                // not after a combination-mode OK.
                                SplitSystemType = form.SplitSystemType;
                                row.EndEdit();

                                // Every row's elevation is rewritten from its clone, not just the
                                // edited row's, and then the label is refreshed for the possibly
                                // new first-row model.
                                UpdateElevation();

                                RefreshControls();
                            }
                            break;
                        // Cancel leaves the clone as the form left it, so the grid's model names
                        // are the reference used to realign the snapshot.
                        case DialogResult.Cancel:
                            // Cancelling the first selection for a new outdoor closes this whole
                            // dialog, because the empty row has no model to keep.
                            if (_isCreating)
                                Close();
                            else
                            {
                                // This writes the grid's model names back onto the snapshot's
                                // outdoors by row position. Rows without a model are left out.
                                foreach (int i in Enumerable.Range(0, dataSet1.Tables["SystemOutdoorUnits"].Rows.Count))
                                {
                                    var modelName = (string)dataSet1.Tables["SystemOutdoorUnits"].Rows[i]["model"];
                                    OutdoorModel outdoor = _systemForCapacityRatioAdaptation.Outdoors[i];
                                    if (outdoor != null && !string.IsNullOrEmpty(modelName)) 
                                        outdoor.ModelName = modelName;
                                }
                            }

                            break;
                    }
                }
                catch (Exception ex)
                {
                    // Only the exception message is logged, and it is not rethrown, so the duty
                    // refresh and grid refresh below still run.
                    TLog.WriteReportLine(ex.Message);
                }
            }

            // This runs after OK, Cancel and errors alike, so nominal values always match the
            // models in the grid.
            RefreshCorrectedDuties();

            gridView1.RefreshData();
        }

        /// <summary>
        /// Validates the grid against outdoor restrictions and, if it passes, applies the changes
        /// with FillOutdoors and sets DialogResult to OK, which closes the modal dialog. A failed
        /// check shows an error and keeps the dialog open.
        /// </summary>
        private void OnOkClick(object sender, EventArgs args)
        {
            bool result = true;
            // Each grid row is one outdoor. When no rows exist, no restriction is checked.
            int nrOfPairsOutdoorsAndIndoors = dataSet1.Tables["SystemOutdoorUnits"].Rows.Count;

            if (nrOfPairsOutdoorsAndIndoors > 0)
            {
                var outdoorModelName = (string)dataSet1.Tables["SystemOutdoorUnits"].Rows[0]["model"];
                int divisionId = TSApplication.Instance.TALVATOData.getOutdoorDivisionIDFromModel(outdoorModelName);

                foreach (
                    TSOutdoorUnitsRestrictions restriction in TSApplication.Instance.TALVATOData.OutdoorUnitsRestrictions)
                {
                    // Only the first restriction whose MaxCount equals the row count exactly is
                    // applied, and it is looked up by the division of the first row's model. For
                    // example, with MaxCount 2 and MaxHP 10, two rows of 8 and 12 HP fail.
                    if (restriction.OUDivisionID == divisionId && restriction.MaxCount == nrOfPairsOutdoorsAndIndoors)
                    {
                        // A row fails only when its HP is strictly greater than MaxHP, so a unit
                        // exactly at the limit passes.
                        foreach (DataRow row in dataSet1.Tables["SystemOutdoorUnits"].Rows.Cast<DataRow>().Where(row => TSApplication.Instance.TALVATOData.getOutdoorHP((string) row["model"]) > restriction.MaxHP))
                        {
                            result = false;
                            TSApplication.
                                Instance.
                                translator.translateDialog(702, 5,
                                                           MessageBoxButtons.OK,
                                                           MessageBoxIcon.Error);            
                            // This break limits the error message to one, however many rows exceed
                            // MaxHP.
                            break;
                        }
                        // This break leaves the restriction loop after the first matching
                        // restriction, whether or not a row failed.
                        break;
                    }
                }
            }

            if (result)
            {
                FillOutdoors();
                DialogResult = DialogResult.OK;
            }
        }

        /// <summary>
        /// Captions are read from the translator by numeric id each time the form is shown,
        /// replacing the designer's English defaults.
        /// </summary>
        private void OnShown(object sender, EventArgs args)
        {
            Text = TSApplication.Instance.translator.getString(439);
            btnOk.SetTextWithAutoEllipsis(TSApplication.Instance.translator.getString(3));
            btnCancel.SetTextWithAutoEllipsis(TSApplication.Instance.translator.getString(4));

            labelControl1.Text = TSApplication.Instance.translator.getString(424);
            colCorrectedCool.Caption = TSApplication.Instance.translator.getString(118);
            colCorrectedHeat.Caption = TSApplication.Instance.translator.getString(120);
            colNomCool.Caption = TSApplication.Instance.translator.getString(115);
            colNomHeat.Caption = TSApplication.Instance.translator.getString(117);
            // The elevation caption gets a metre suffix, matching the two-decimal values written
            // into the elevation column.
            colElevation.Caption = string.Format("{0} (m)", TSApplication.Instance.translator.getString(1430));
            colOUModel.Caption = TSApplication.Instance.translator.getString(57);

            // The split type is reset from the system each time the dialog is shown. The select
            // form may change it later.
            SplitSystemType = SystemViewModel.SplitSystemType;
            RefreshControls();

            // Focus the added row on Form show 
            if (_isCreating)
            {
                // A new outdoor is added as the last row, so focusing it and opening the select
                // form starts the user on that unit.
                gridView1.FocusedRowHandle = gridView1.GetRowHandle(gridView1.RowCount - 1);
                OpenSelectOutdoorForm();
            }
            else
            {
                // IndexOf gives -1 when the outdoor is not in the snapshot list; then no row is
                // focused and the select form is not opened automatically.
                var index = _originalOutdoors.IndexOf(_outdoorViewModel);
                if (index != -1)
                    if (dataSet1.Tables["SystemOutdoorUnits"].Rows.Cast<DataRow>().Any(
                        row => (int) row["arrayIndex"] == index))
                    {
                        // Rows are added in _originalOutdoors order, so the row handle for index
                        // is the edited outdoor's row.
                        gridView1.FocusedRowHandle = gridView1.GetRowHandle(index);
                        OpenSelectOutdoorForm();
                    }
            }
        }

        /// <summary>
        /// Attached to the Cancel button's Click event. The button also carries
        /// DialogResult.Cancel, so the modal dialog ends as cancelled without applying anything.
        /// </summary>
        private void Close(object sender, EventArgs args)
        {
            Close();
        }

        /// <summary>
        /// Recomputes the nominal columns for every row from its model name. For example, a nominal
        /// cooling of 22.4 is stored as the text 22.40, since these columns keep the default string
        /// type.
        /// </summary>
        private void RefreshCorrectedDuties()
        {
            foreach (DataRow row in dataSet1.Tables["SystemOutdoorUnits"].Rows)
            {
                var modelName = row["model"] as string;
                // Rows without a model, such as the new empty row, are skipped.
                if (string.IsNullOrEmpty(modelName)) continue;
                row.BeginEdit();
                // Values are stored as text with two decimals. Cooling-only units get no heating
                // value, and the corrected columns are always cleared.
                row["nomCooling"] =
                    TSApplication.Instance.TALVATOData.getOutdoorNominalCoolingCapacity(modelName).ToString("0.00");
                if (TSApplication.Instance.TALVATOData.isOutdoorCoolingOnly(modelName))
                    row["nomHeating"] = DBNull.Value;
                else
                    row["nomHeating"] =
                        TSApplication.Instance.TALVATOData.getOutdoorNominalHeatingCapacity(modelName).ToString("0.00");
                row["correctedHeating"] = DBNull.Value;
                row["correctedCooling"] = DBNull.Value;
                row.EndEdit();
            }
        }

        /// <summary>
        /// Builds a standalone SystemModel from the grid's model names, the real system's indoors
        /// and its system-level settings. Calculation on add is disabled for each model, so
        /// AddModel only assembles the snapshot.
        /// </summary>
        private SystemModel CreateSystemBasedOnGridViewOutdoors()
        {
            // Outdoors whose model is empty are left out, so the snapshot can hold fewer outdoors
            // than the grid has rows.
            var clonedSystem = new SystemModel();

            foreach (DataRow row in dataSet1.Tables["SystemOutdoorUnits"].Rows)
            {
                var modelName = row["model"] as String;

                if (string.IsNullOrEmpty(modelName)) continue;
                // IsCalculateOnAddRemove is set in the initializer, so it is already false when
                // AddModel runs.
                clonedSystem.AddModel(new OutdoorModel(new TOutdoor{ Model = modelName })
                                        {
                                            IsCalculateOnAddRemove = false
                                        });
            }

            // Each indoor is recreated from its Data with only the listed sizing and air fields
            // copied; other indoor properties are not carried over here.
            foreach (IndoorModel indoor in _system.Model.Indoors)
            {
                clonedSystem.AddModel(new IndoorModel(new TIndoor{IndoorDataObject = indoor.Data})
                                        {
                                            IsCalculateOnAddRemove = false,
                                            InsideDiameter = indoor.InsideDiameter,
                                            DistanceBetweenTubeSheets = indoor.DistanceBetweenTubeSheets,
                                            NumberOfPaths = indoor.NumberOfPaths,
                                            NumberOfSteps = indoor.NumberOfSteps,
                                            NumberOfRows = indoor.NumberOfRows,
                                            AirVolumeOfAhu = indoor.AirVolumeOfAhu,
                                            AirOutletTemperature = indoor.AirOutletTemperature,
                                            AirCurtainInstallationCondition = indoor.AirCurtainInstallationCondition
                                        });
            }

            // These system-level settings are copied so the snapshot behaves like the real system;
            // three-pipe, multi, split and equivalent-ratio values are copied by assignment.
            clonedSystem.ThreePipe = _system.Model.ThreePipe;
            clonedSystem.FsMulti = _system.Model.FsMulti;
            clonedSystem.SplitSystem = _system.Model.SplitSystem;
            clonedSystem.SplitSystemType = _system.Model.SplitSystemType;
            // DesignConditions is cloned rather than shared with the real system.
            clonedSystem.DesignConditions = _system.Model.DesignConditions.Clone();
            clonedSystem.EquivalentRatio = _system.Model.EquivalentRatio;

            return clonedSystem;
        }

        /// <summary>
        /// This assumes row i corresponds to the i-th entry of _fakeOutdoors; both are filled in
        /// the same order.
        /// </summary>
        private void UpdateElevation()
        {
            foreach (int index in Enumerable.Range(0, dataSet1.Tables["SystemOutdoorUnits"].Rows.Count))
            {
                var dataRow = dataSet1.Tables["SystemOutdoorUnits"].Rows[index];
                var outdoor = _fakeOutdoors.ElementAt(index).Value;
                dataRow["elevation"] = Math.Round(outdoor.Elevation, 2);
            }
        }

        /// <summary>
        /// Only the clones lose their reference to a removed floor, and the originals are untouched
        /// here. Update then records the floor change as an undoable action.
        /// </summary>
        private void FloorRemovedFromSystem(object sender, NotifyCollectionChangedEventArgs e)
        {
            foreach (FloorViewModel floor in e.OldItems)
            {
                foreach (var outdoor in _fakeOutdoors.Values)
                {
                    if (ReferenceEquals(outdoor.Floor, floor))
                        outdoor.Floor = null;
                }
            }
        }

        #region AUTOMATICALLY GENERATED METHODS

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Only the designer's component container is disposed here; the clones, the snapshot
            // and the floor subscription are left as they are.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.dataSet1 = new System.Data.DataSet();
            this.dataTable1 = new System.Data.DataTable();
            this.dataColumn1 = new System.Data.DataColumn();
            this.dataColumn3 = new System.Data.DataColumn();
            this.dataColumn4 = new System.Data.DataColumn();
            this.dataColumn5 = new System.Data.DataColumn();
            this.dataColumn6 = new System.Data.DataColumn();
            this.dataColumn7 = new System.Data.DataColumn();
            this.dataColumn8 = new System.Data.DataColumn();
            this.dataColumn9 = new System.Data.DataColumn();
            this.dataTable2 = new System.Data.DataTable();
            this.dataColumn2 = new System.Data.DataColumn();
            this.gridControl1 = new DevExpress.XtraGrid.GridControl();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colOUModel = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colNomCool = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colNomHeat = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCorrectedCool = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCorrectedHeat = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colNumber = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colElevation = new DevExpress.XtraGrid.Columns.GridColumn();
            this.comboOU = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.repositoryItemGridLookUpEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemGridLookUpEdit();
            this.gridView3 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridView2 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.btnOk = new DevExpress.XtraEditors.SimpleButton();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.dataSet1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTable1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTable2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboOU)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemGridLookUpEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView2)).BeginInit();
            this.SuspendLayout();
            // 
            // dataSet1
            // 
            this.dataSet1.DataSetName = "NewDataSet";
            this.dataSet1.Tables.AddRange(new System.Data.DataTable[] {
            this.dataTable1,
            this.dataTable2});
            // 
            // dataTable1
            // 
            this.dataTable1.Columns.AddRange(new System.Data.DataColumn[] {
            this.dataColumn1,
            this.dataColumn3,
            this.dataColumn4,
            this.dataColumn5,
            this.dataColumn6,
            this.dataColumn7,
            this.dataColumn8,
            this.dataColumn9});
            this.dataTable1.TableName = "SystemOutdoorUnits";
            // 
            // dataColumn1
            // 
            this.dataColumn1.ColumnName = "model";
            // 
            // dataColumn3
            // 
            this.dataColumn3.ColumnName = "arrayIndex";
            this.dataColumn3.DataType = typeof(int);
            // 
            // dataColumn4
            // 
            this.dataColumn4.ColumnName = "nomCooling";
            // 
            // dataColumn5
            // 
            this.dataColumn5.ColumnName = "nomHeating";
            // 
            // dataColumn6
            // 
            this.dataColumn6.ColumnName = "correctedCooling";
            // 
            // dataColumn7
            // 
            this.dataColumn7.ColumnName = "correctedHeating";
            // 
            // dataColumn8
            // 
            this.dataColumn8.ColumnName = "Number";
            this.dataColumn8.DataType = typeof(int);
            // 
            // dataColumn9
            // 
            this.dataColumn9.ColumnName = "elevation";
            // 
            // dataTable2
            // 
            this.dataTable2.Columns.AddRange(new System.Data.DataColumn[] {
            this.dataColumn2});
            this.dataTable2.TableName = "OutdoorUnits";
            // 
            // dataColumn2
            // 
            this.dataColumn2.ColumnName = "model";
            // 
            // gridControl1
            // 
            this.gridControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gridControl1.DataMember = "SystemOutdoorUnits";
            this.gridControl1.DataSource = this.dataSet1;
            this.gridControl1.EmbeddedNavigator.Name = "";
            this.gridControl1.Location = new System.Drawing.Point(12, 38);
            this.gridControl1.MainView = this.gridView1;
            this.gridControl1.Name = "gridControl1";
            this.gridControl1.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.comboOU,
            this.repositoryItemGridLookUpEdit1});
            this.gridControl1.Size = new System.Drawing.Size(774, 184);
            this.gridControl1.TabIndex = 0;
            this.gridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView1,
            this.gridView2});
            // 
            // gridView1
            // 
            this.gridView1.Appearance.FocusedCell.BackColor = System.Drawing.Color.White;
            this.gridView1.Appearance.FocusedCell.Options.UseBackColor = true;
            this.gridView1.Appearance.FocusedRow.BackColor = System.Drawing.Color.White;
            this.gridView1.Appearance.FocusedRow.Options.UseBackColor = true;
            this.gridView1.Appearance.HideSelectionRow.BackColor = System.Drawing.Color.White;
            this.gridView1.Appearance.HideSelectionRow.Options.UseBackColor = true;
            this.gridView1.Appearance.SelectedRow.BackColor = System.Drawing.Color.White;
            this.gridView1.Appearance.SelectedRow.Options.UseBackColor = true;
            this.gridView1.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colOUModel,
            this.colNomCool,
            this.colNomHeat,
            this.colCorrectedCool,
            this.colCorrectedHeat,
            this.colNumber,
            this.colElevation});
            this.gridView1.GridControl = this.gridControl1;
            this.gridView1.Name = "gridView1";
            this.gridView1.OptionsBehavior.Editable = false;
            this.gridView1.OptionsView.ShowFooter = true;
            this.gridView1.OptionsView.ShowGroupPanel = false;
            this.gridView1.CustomDrawCell += new DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventHandler(this.GridViewRenderCell);
            this.gridView1.DoubleClick += new System.EventHandler(this.GridViewOnDoubleClick);
            // 
            // colOUModel
            // 
            this.colOUModel.Caption = "Model";
            this.colOUModel.FieldName = "model";
            this.colOUModel.Name = "colOUModel";
            this.colOUModel.Visible = true;
            this.colOUModel.VisibleIndex = 1;
            this.colOUModel.Width = 205;
            // 
            // colNomCool
            // 
            this.colNomCool.AppearanceCell.Options.UseTextOptions = true;
            this.colNomCool.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.colNomCool.Caption = "Nom. Cooling";
            this.colNomCool.FieldName = "nomCooling";
            this.colNomCool.Name = "colNomCool";
            this.colNomCool.Visible = true;
            this.colNomCool.VisibleIndex = 2;
            this.colNomCool.Width = 195;
            // 
            // colNomHeat
            // 
            this.colNomHeat.AppearanceCell.Options.UseTextOptions = true;
            this.colNomHeat.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.colNomHeat.Caption = "Nom. Heating";
            this.colNomHeat.FieldName = "nomHeating";
            this.colNomHeat.Name = "colNomHeat";
            this.colNomHeat.Visible = true;
            this.colNomHeat.VisibleIndex = 3;
            this.colNomHeat.Width = 185;
            // 
            // colCorrectedCool
            // 
            this.colCorrectedCool.AppearanceCell.Options.UseTextOptions = true;
            this.colCorrectedCool.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.colCorrectedCool.Caption = "Corrected Cooling";
            this.colCorrectedCool.FieldName = "correctedCooling";
            this.colCorrectedCool.Name = "colCorrectedCool";
            this.colCorrectedCool.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
            this.colCorrectedCool.Width = 118;
            // 
            // colCorrectedHeat
            // 
            this.colCorrectedHeat.AppearanceCell.Options.UseTextOptions = true;
            this.colCorrectedHeat.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.colCorrectedHeat.Caption = "Corrected Heating";
            this.colCorrectedHeat.FieldName = "correctedHeating";
            this.colCorrectedHeat.Name = "colCorrectedHeat";
            this.colCorrectedHeat.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
            this.colCorrectedHeat.Width = 110;
            // 
            // colNumber
            // 
            this.colNumber.AppearanceCell.Options.UseTextOptions = true;
            this.colNumber.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.colNumber.Caption = "#";
            this.colNumber.FieldName = "Number";
            this.colNumber.Name = "colNumber";
            this.colNumber.Visible = true;
            this.colNumber.VisibleIndex = 0;
            this.colNumber.Width = 53;
            // 
            // colElevation
            // 
            this.colElevation.AppearanceCell.Options.UseTextOptions = true;
            this.colElevation.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.colElevation.Caption = "Elevation";
            this.colElevation.FieldName = "elevation";
            this.colElevation.Name = "colElevation";
            this.colElevation.Visible = true;
            this.colElevation.VisibleIndex = 4;
            this.colElevation.Width = 170;
            // 
            // comboOU
            // 
            this.comboOU.AutoHeight = false;
            this.comboOU.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboOU.Name = "comboOU";
            // 
            // repositoryItemGridLookUpEdit1
            // 
            this.repositoryItemGridLookUpEdit1.AccessibleRole = System.Windows.Forms.AccessibleRole.TitleBar;
            this.repositoryItemGridLookUpEdit1.AutoHeight = false;
            this.repositoryItemGridLookUpEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemGridLookUpEdit1.DataSource = this.dataSet1;
            this.repositoryItemGridLookUpEdit1.DisplayMember = "OutdoorUnits.model";
            this.repositoryItemGridLookUpEdit1.Name = "repositoryItemGridLookUpEdit1";
            this.repositoryItemGridLookUpEdit1.ValueMember = "OutdoorUnits.model";
            this.repositoryItemGridLookUpEdit1.View = this.gridView3;
            // 
            // gridView3
            // 
            this.gridView3.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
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
            this.btnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOk.Location = new System.Drawing.Point(630, 237);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 23);
            this.btnOk.TabIndex = 1;
            this.btnOk.Text = "Ok";
            this.btnOk.Click += new System.EventHandler(this.OnOkClick);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(711, 237);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.Click += new System.EventHandler(this.Close);
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(12, 12);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(76, 13);
            this.labelControl1.TabIndex = 3;
            this.labelControl1.Text = "System Range :";
            // 
            // TfrmOutdoorDetails
            // 
            this.AcceptButton = this.btnOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(794, 272);
            this.Controls.Add(this.labelControl1);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.gridControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(800, 250);
            this.Name = "TfrmOutdoorDetails";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Outdoor Unit/s";
            this.Shown += new System.EventHandler(this.OnShown);
            ((System.ComponentModel.ISupportInitialize)(this.dataSet1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTable1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTable2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboOU)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemGridLookUpEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView2)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        
    }
}
