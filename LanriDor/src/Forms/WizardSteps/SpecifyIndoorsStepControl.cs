/*
 * A wizard step where the user lists indoor units in an editable grid, either as one table or as
 * one table per floor. The grid is bound to the wizard's shared DataSet. Edits, adds, removes,
 * pastes and Excel imports all end by calling IsValid, which sets per-cell errors.
 * UpdateFormerModels then rewrites each row's Model into a canonical display form and its raw code
 * into OriginalModel. AcceptChanges validates, commits the DataSet and copies every row of every
 * floor table into the step's IndoorsData list.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using Vrf.Core;
using Vrf.Presentation.ViewModels;
using Vrf.Presentation.Wizard;
using LanriDor.Classes;
using LanriDor.Components;
using LanriDor.Wizard.Steps;

namespace LanriDor.Forms.WizardSteps
{
    public class SpecifyIndoorsStepControl : WizardStepControlBase
    {
        /// <summary>
        /// Stores and clears the per-cell error codes that IsValid and RemoveButtonOnClick attach
        /// to grid rows.
        /// </summary>
        private readonly ErrorHandler _errorHandler;
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Normally true. RefreshModels sets it to false just before it writes ModelType itself.
        /// The CellValueChanged event raised by that write then keeps the Model value and skips
        /// RefreshModels, and it sets the flag back to true.
        /// </summary>
        private bool _isComboModelType2TriggerCellChangeEvent = true;
        /// <summary>
        /// Column-name-to-value snapshot of the last copied row. Paste builds a new row from it,
        /// and an empty snapshot disables the Paste menu item.
        /// </summary>
        private readonly Dictionary<string, object> _rowValues = new Dictionary<string, object>();

        /// <summary>
        /// Binds the grid to the wizard's shared DataSet under the "IndoorUnits" member. In
        /// multi-floor mode, OnLoad's floor selection later switches the member to a per-floor
        /// table.
        /// </summary>
        public SpecifyIndoorsStepControl(SpecifyIndoorsStep wizardStep)
            : base(wizardStep)
        {
            InitializeComponent();
            _errorHandler = new ErrorHandler();
            indoorsGrid.DataMember = "IndoorUnits";
            indoorsGrid.DataSource = WizardStep.Wizard.Data;
            indoorsGrid.RefreshDataSource();
        }

        /// <summary>
        /// Does nothing when validation fails, so IndoorsData keeps its previous contents.
        /// </summary>
        public override void AcceptChanges()
        {
            if (!IsValid())
            {
                return;
            }

            // Committing first removes rows marked Deleted from their tables. Reading a column of
            // a deleted row throws, so the loops below must run after this call.
            WizardStep.Wizard.Data.AcceptChanges();

            // IndoorsData is rebuilt from scratch, so rows removed in the grid leave no entry
            // behind.
            WizardStep.IndoorsData.Clear();

            foreach (var table in IndoorsByFloor())
            {
                foreach (DataRow row in table.Rows)
                {
                    // An empty or missing room name gives a null Room rather than an empty view
                    // model.
                    var roomName = row["Room"] as string;
                    RoomViewModel roomViewModel = null;
                    if (!string.IsNullOrEmpty(roomName))
                    {
                        roomViewModel = new RoomViewModel {RoomName = roomName};
                    }

                    // Type is cast directly because IsValid has already required a non-empty
                    // ModelType. Model is taken from OriginalModel, the raw code that
                    // UpdateFormerModels stores, rather than from the display text.
                    var indoorData = new SpecifyIndoorsStep.IndoorData
                    {
                        Type = (string) row["ModelType"],
                        Model = (string) row["OriginalModel"],
                        Room = roomViewModel,
                        Floor = row["Floor"] as FloorViewModel
                    };
                    WizardStep.IndoorsData.Add(indoorData);
                }
            }
        }

        /// <summary>
        /// Checks every non-deleted row of every floor table, not only the visible one, and marks
        /// each of the three columns as in error or clear. It also rewrites rows, clearing Room on
        /// water heat exchanger rows. It returns false if any cell failed.
        /// </summary>
        public override bool IsValid(bool showMessageBox = false)
        {
            var ret = true;

            // The list is materialised once because the duplicate-room check below scans all
            // tables again for each row.
            var indoors = IndoorsByFloor().ToList();

            foreach (var dataTable in indoors)
            {
                var rows = from DataRow row in dataTable.Rows where row.RowState != DataRowState.Deleted select row;
                foreach (var row in rows)
                {
                    #region reset wheRoom

                    // Rows of the water heat exchanger type never keep a room, so Room is emptied
                    // before it is checked.
                    if (IsWheSelected(row))
                    {
                        row["Room"] = string.Empty;
                    }

                    #endregion

                    #region ModelType

                    var modelType = row["ModelType"] as string;
                    if (string.IsNullOrEmpty(modelType))
                    {
                        _errorHandler.SetCellError(row, "ModelType", 300);
                        ret = false;
                    }
                    else if (!comboModelType2.Items.Cast<string>().Contains(modelType))
                    {
                        _errorHandler.SetCellError(row, "ModelType", 806);
                        ret = false;
                    }
                    else
                    {
                        _errorHandler.SetCellError(row, "ModelType", ErrorHandler.NoError);
                    }

                    #endregion

                    #region Model

                    var model = row["Model"] as string;
                    // GetIndoorModelsByType yields both the display string and the raw code of
                    // each unit, so either form passes. A null or unknown type yields nothing,
                    // which flags Model as well.
                    if (string.IsNullOrEmpty(model) || !GetIndoorModelsByType(modelType).Contains(model))
                    {
                        _errorHandler.SetCellError(row, "Model", 806);
                        ret = false;
                    }
                    else
                    {
                        _errorHandler.SetCellError(row, "Model", ErrorHandler.NoError);
                    }

                    #endregion

                    #region Room

                    var room = row["Room"] as string;
                    if (string.IsNullOrEmpty(room))
                    {
                        // An empty room counts as an error only for types other than the water
                        // heat exchanger.
                        if (IsWheSelected(row))
                        {
                            _errorHandler.SetCellError(row, "Room", ErrorHandler.NoError);
                        }
                        else
                        {
                            _errorHandler.SetCellError(row, "Room", 292);
                            ret = false;
                        }
                    }
                    else if (indoors.Any(t => t.Rows.Cast<DataRow>().Any(r => r.RowState != DataRowState.Deleted
                                                                              && !ReferenceEquals(r, row) &&
                                                                              r.RowState != DataRowState.Deleted &&
                                                                              r["Room"].ToString() == room)))
                    {
                        // The error code depends on whether the wizard has multiple floors.
                        _errorHandler.SetCellError(row, "Room",
                                                   WizardStep.Wizard.IsMultipleFloors ? 304 : 294);
                        ret = false;
                    }
                    else
                    {
                        _errorHandler.SetCellError(row, "Room", ErrorHandler.NoError);
                    }

                    #endregion
                }
            }

            // Only an invalid result shown by a caller that asks for it produces a dialog. The
            // many internal calls pass false and only mark cells.
            if (!ret && showMessageBox)
            {
                var textId = WizardStep.Wizard.IsMultipleFloors ? 817 : 924;
                TSApplication.Instance.translator.translateDialog(textId, 5, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            return ret;
        }

        /// <summary>
        /// Typed view of the base step, needed to reach IndoorsData and the wizard data.
        /// </summary>
        protected SpecifyIndoorsStep WizardStep
        {
            get { return (SpecifyIndoorsStep) base.WizardStep; }
        }

        protected override void OnLoad(EventArgs args)
        {
            base.OnLoad(args);

            // Captions come from the translator by numeric id.
            addButton.SetTextWithAutoEllipsis(TSApplication.Instance.translateString(393));
            removeButton.SetTextWithAutoEllipsis(TSApplication.Instance.translateString(902));

            specifyIndoorsLabel.Text = TSApplication.Instance.translateString(395);
            indoorUnitsForFloorLabel.SetTextWithAutoEllipsis(TSApplication.Instance.translateString(396) + " :");
            importFromExcelButton.SetTextWithAutoEllipsis(TSApplication.Instance.translateString(397));

            gridIDUListModelType.Caption = TSApplication.Instance.translateString(415);
            gridIDUListModel.Caption = TSApplication.Instance.translateString(57);
            gridIDUListRoom.Caption = TSApplication.Instance.translateString(421);

            // Clearing the floors before filling them means reloading does not duplicate entries.
            floorsComboBox.Properties.Items.Clear();
            floorsComboBox.SelectedIndex = -1;

            if (WizardStep.Wizard.IsMultipleFloors)
            {
                floorsComboBox.Visible = true;
                indoorUnitsForFloorLabel.Visible = true;
                
                foreach (var floor in WizardStep.Wizard.Floors)
                {
                    floorsComboBox.Properties.Name = floor.Name;
                    floorsComboBox.Properties.Items.Add(floor);
                }

                if (floorsComboBox.Properties.Items.Count > 0)
                {
                    // Selecting the first floor raises SelectedIndexChanged, which binds the grid
                    // to that floor's table.
                    floorsComboBox.SelectedIndex = 0;
                }
            }
            else
            {
                floorsComboBox.Visible = false;
                indoorUnitsForFloorLabel.Visible = false;
            }

            // The type combo is rebuilt from the catalogue. Any list defined in the designer is
            // discarded, and IsValid uses this runtime list as the set of allowed types.
            comboModelType2.Items.Clear();

            bool isFsMulti = WizardStep.Wizard.SystemSeries == SystemSeries.FsMulti;
            bool isWheSupport = WizardStep.Wizard.SystemWayType == SystemWayType.TwoWay;
            foreach (TSIndoorGroup group in TSApplication.Instance.TALVATOData.indoorGroups)
            {
                foreach (TSIndoorDivision division in group.divisions)
                {
                    // A division is offered only if it has series 3, is not split, matches the
                    // wizard's FS-multi setting and is allowed for a three-pipe system with the
                    // current two-way setting.
                    if (division.series == 3 && !division.split && group.IsFSMulti() == isFsMulti &&
                        group.AllowedFor3PipeSystem(isWheSupport))
                    {
                        comboModelType2.Items.Add(division.divisionName);
                    }
                }
            }
        }

        /// <summary>
        /// The new row is tagged with the selected floor. In single-floor mode the combo has no
        /// selection, so Floor becomes null.
        /// </summary>
        private void AddButtonOnClick(object sender, EventArgs args)
        {
            var row = WizardStep.Wizard.Data.Tables[indoorsGrid.DataMember].NewRow();
            row["Floor"] = floorsComboBox.SelectedItem as FloorViewModel;
            WizardStep.Wizard.Data.Tables[indoorsGrid.DataMember].Rows.Add(row);
            // Validating right away marks the new, still empty row's cells as errors.
            IsValid();
        }

        private void RemoveButtonOnClick(object sender, EventArgs args)
        {
            if (indoorsGridView.SelectedRowsCount > 0)
            {
                // Errors are cleared on the focused row, but the row deleted is the first selected
                // one.
                var dataRow = indoorsGridView.GetDataRow(indoorsGridView.FocusedRowHandle);
                _errorHandler.ClearAllGridRowPossibleErrors(dataRow);

                indoorsGridView.DeleteRow(indoorsGridView.GetSelectedRows()[0]);
                // The model list and the error marks are recomputed because selection and
                // duplicate rooms may change after deletion.
                RefreshModels();
                IsValid();
            }
        }

        /// <summary>
        /// The import dialog writes into the table of the floor currently shown and gets the
        /// current floor and FS-multi setting.
        /// </summary>
        private void ImportFromExcelOnClick(object sender, EventArgs args)
        {
            var isFsMulti = WizardStep.Wizard.SystemSeries == SystemSeries.FsMulti;
            var floor = floorsComboBox.SelectedItem as FloorViewModel;

            using (var form = new TfrmExcelImport(WizardStep.Wizard.Data.Tables[indoorsGrid.DataMember],
                                                  TSApplication.Instance, true, isFsMulti, floor))
            {
                if (form.ShowDialog() == DialogResult.OK)
                {
                    IsValid();
                    // Imported rows may hold raw codes or display strings, and this call
                    // normalises them into Model and OriginalModel.
                    UpdateFormerModels();
                }
            }
        }

        /// <summary>
        /// Maps the selected floor name to its ID through FloorsTable and shows the table named
        /// "IndoorUnits" plus that ID. For example, ID 3 shows "IndoorUnits3". If no name matches,
        /// the grid keeps its current table.
        /// </summary>
        private void FloorsComboBoxOnSelectedIndexChanged(object sender, EventArgs args)
        {
            var floorIndex = -1;
            var reader = WizardStep.Wizard.FloorsTable.CreateDataReader();
            while (reader.Read())
            {
                if ((string) reader["FloorName"] == floorsComboBox.Text)
                {
                    floorIndex = (int) reader["ID"];
                    break;
                }
            }

            if (floorIndex != -1)
            {
                var found = false;
                var indoorsTableName = "IndoorUnits" + floorIndex;
                for (var i = 0; i < WizardStep.Wizard.Data.Tables.Count; i++)
                {
                    var table = WizardStep.Wizard.Data.Tables[i];
                    if (table.TableName == indoorsTableName)
                    {
                        indoorsGrid.DataMember = indoorsTableName;
                        found = true;
                        break;
                    }
                }

                // A floor seen for the first time gets a table cloned from IndoorsTable. Clone
                // copies the schema only, so the new table is empty. It uses the same naming as
                // IndoorsByFloor, so both reach the same tables.
                if (!found)
                {
                    var table = WizardStep.Wizard.IndoorsTable.Clone();
                    table.TableName = indoorsTableName;
                    WizardStep.Wizard.Data.Tables.Add(table);
                    indoorsGrid.DataMember = indoorsTableName;
                }
            }
        }

        /// <summary>
        /// Runs when a cell editor closes, so error marks follow each edit.
        /// </summary>
        private void IndoorsGridViewOnHiddenEditor(object sender, EventArgs args)
        {
            IsValid();
        }

        /// <summary>
        /// The Model drop-down depends on the focused row's type, so it is rebuilt on every focus
        /// change.
        /// </summary>
        private void IndoorsGridViewOnFocusedRowChanged(object sender, EventArgs args)
        {
            RefreshModels();
        }

        /// <summary>
        /// Works on the first selected row rather than on the row named in the event arguments.
        /// </summary>
        private void IndoorsGridViewOnCellValueChanged(object sender, CellValueChangedEventArgs args)
        {
            var selectedRows = indoorsGridView.GetSelectedRows();
            var row = indoorsGridView.GetDataRow(selectedRows[0]);

            // A type chosen by the user invalidates the old model, so Model is emptied. A type
            // written by RefreshModels keeps it.
            if (args.Column == gridIDUListModelType && _isComboModelType2TriggerCellChangeEvent)
            {
                row.BeginEdit();
                row["Model"] = string.Empty;
                row.EndEdit();
            }
            else if (args.Column == gridIDUListModel)
            {
                row.BeginEdit();
                // Typed model text is trimmed so that the catalogue lookups in IsValid and
                // UpdateFormerModels can match it.
                row[gridIDUListModel.FieldName] = args.Value.ToString().Trim();
                row.EndEdit();
            }

            // Skipped during the nested event raised by RefreshModels, so RefreshModels does not
            // call itself again.
            if (_isComboModelType2TriggerCellChangeEvent)
            {
                RefreshModels();
            }

            if (_isComboModelType2TriggerCellChangeEvent != true)
            {
                _isComboModelType2TriggerCellChangeEvent = true;
            }

            // Switching a row to the water heat exchanger type drops its room at once and repaints
            // the row.
            if (IsWheSelected(row))
            {
                row["Room"] = string.Empty;
                indoorsGridView.RefreshRow(selectedRows[0]);
            }

            IsValid();
            UpdateFormerModels();
        }

        /// <summary>
        /// Walks every non-deleted row on all floors. When the type names a catalogue division and
        /// the model matches one of its units by raw code or display string, ignoring case, it
        /// writes the display string to Model and the raw code to OriginalModel.
        /// </summary>
        private void UpdateFormerModels()
        {
            var values = IndoorsByFloor().ToList();
            foreach (var value in values)
            {
                foreach (DataRow row in value.Rows.Cast<DataRow>().Where(row => row.RowState != DataRowState.Deleted))
                {
                    var divisionName = row["ModelType"] as string;
                    if (divisionName != null)
                    {
                        // Division names are matched across every group, ignoring case.
                        // SingleOrDefault allows at most one match; when nothing matches, the row
                        // is left unchanged.
                        var indoorDivision = TSApplication.Instance.TALVATOData.indoorGroups.Cast<TSIndoorGroup>()
                            .SelectMany(group => group.divisions.Cast<TSIndoorDivision>()
                                                          .Where(div => divisionName.Equals(div.divisionName,
                                                                                            StringComparison
                                                                                                .OrdinalIgnoreCase)))
                            .SingleOrDefault();

                        if (indoorDivision != null)
                        {
                            var model = (string) row["Model"];
                            var indoorUnit =
                                indoorDivision.indoorUnits.Cast<TSOIndoor>()
                                    .SingleOrDefault(
                                        indoor =>
                                        string.Equals(indoor.model, model, StringComparison.OrdinalIgnoreCase) ||
                                        indoor.ToString().Equals(model, StringComparison.OrdinalIgnoreCase));
                            if (indoorUnit != null)
                            {
                                row["Model"] = indoorUnit.ToString();
                                row["OriginalModel"] = indoorUnit.model;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Lazily yields one table per floor, creating any that are missing. Simply enumerating it
        /// can therefore add tables to the DataSet. With a single floor it yields IndoorsTable
        /// alone.
        /// </summary>
        private IEnumerable<DataTable> IndoorsByFloor()
        {
            if (WizardStep.Wizard.IsMultipleFloors)
            {
                var reader = WizardStep.Wizard.FloorsTable.CreateDataReader();
                while (reader.Read())
                {
                    // The name is "IndoorUnits" followed by the floor ID. It must stay in step
                    // with FloorsComboBoxOnSelectedIndexChanged.
                    var name = string.Format("{0}{1}", "IndoorUnits", (int) reader["ID"]);
                    if (WizardStep.Wizard.Data.Tables.Contains(name))
                    {
                        yield return WizardStep.Wizard.Data.Tables[name];
                    }
                    else
                    {
                        DataTable table = WizardStep.Wizard.IndoorsTable.Clone();
                        table.TableName = name;
                        WizardStep.Wizard.Data.Tables.Add(table);
                        yield return table;
                    }
                }
            }
            else
            {
                yield return WizardStep.Wizard.IndoorsTable;
            }
        }

        /// <summary>
        /// Refills the Model drop-down for the first selected row. If the row has neither a type
        /// nor a model, the list stays empty.
        /// </summary>
        private void RefreshModels()
        {
            comboModel.Items.Clear();

            int[] selectedRows = indoorsGridView.GetSelectedRows();

            if (selectedRows.Length > 0)
            {
                var dataRow = indoorsGridView.GetDataRow(selectedRows[0]);

                var modelList = new ArrayList();

                if ((dataRow["ModelType"] != DBNull.Value && !string.IsNullOrEmpty((string) dataRow["ModelType"])) ||
                    (dataRow[gridIDUListModel.FieldName] != DBNull.Value &&
                     !string.IsNullOrEmpty((string) dataRow[gridIDUListModel.FieldName])))
                {
                    // The outdoor loop only acts as a gate. The first division whose first outdoor
                    // unit is electric VRF triggers the indoor scan, and the break below ends the
                    // loop. Without such a division no models are listed.
                    for (int i = 0; i < TSApplication.Instance.TALVATOData.outdoorDivisions.Count; i++)
                    {
                        var outdoorDivision = (TSOutdoorDivision) TSApplication.Instance.TALVATOData.outdoorDivisions[i];
                        var fakeOutdoor = (TSOutdoor) outdoorDivision.outdoorUnits[0];
                        var isElectricVRF =
                                TSupportedDivisions.isElectricVRF(TSApplication.Instance.TALVATOData.getOutdoorDivisionFromModel(fakeOutdoor.model));

                        if (isElectricVRF)
                        {
                            for (int j = 0; j < TSApplication.Instance.TALVATOData.indoorGroups.Count; j++)
                            {
                                var indoorGroup = (TSIndoorGroup) TSApplication.Instance.TALVATOData.indoorGroups[j];
                                var isFsMulti = WizardStep.Wizard.SystemSeries == SystemSeries.FsMulti;
                                if (isFsMulti == indoorGroup.IsFSMulti())
                                {
                                    for (int l = 0; l < indoorGroup.divisions.Count; l++)
                                    {
                                        var add = false;
                                        var indoorDivision = (TSIndoorDivision) indoorGroup.divisions[l];

                                        if (!indoorDivision.split)
                                            add = true;

                                        if (add)
                                        {
                                            // If the division name equals the row's type, all its
                                            // units are listed. The break then stops scanning the
                                            // remaining divisions of this group.
                                            if (dataRow["ModelType"] != DBNull.Value &&
                                                !string.IsNullOrEmpty((string) dataRow["ModelType"]) &&
                                                indoorDivision.divisionName == (string) dataRow["ModelType"])
                                            {
                                                for (var m = 0; m < indoorDivision.indoorUnits.Count; m++)
                                                {
                                                    var indoorUnit = (TSOIndoor) indoorDivision.indoorUnits[m];
                                                    var sortItem = new TSortItem();
                                                    sortItem.objectRef = indoorUnit;
                                                    sortItem.value = indoorUnit.order;
                                                    modelList.Add(sortItem);
                                                }
                                                break;
                                            }
                                            // Otherwise, a model entered without a matching type
                                            // is looked up in each division. A hit lists that
                                            // division's units and writes the division name into
                                            // the row's type.
                                            if (dataRow[gridIDUListModel.FieldName] != DBNull.Value &&
                                                !string.IsNullOrEmpty((string) dataRow[gridIDUListModel.FieldName]))
                                            {
                                                for (var m = 0; m < indoorDivision.indoorUnits.Count; m++)
                                                {
                                                    var indoorUnit = (TSOIndoor) indoorDivision.indoorUnits[m];
                                                    if (
                                                        string.Equals(indoorUnit.model,
                                                                      (string) dataRow[gridIDUListModel.FieldName],
                                                                      StringComparison.OrdinalIgnoreCase))
                                                    {
                                                        for (
                                                            var n = 0; n < indoorDivision.indoorUnits.Count; n++)
                                                        {
                                                            var iu = (TSOIndoor) indoorDivision.indoorUnits[n];
                                                            var sortItem = new TSortItem();
                                                            sortItem.objectRef = iu;
                                                            sortItem.value = iu.order;
                                                            modelList.Add(sortItem);
                                                        }
                                                        // Cleared before the write because SetRowCellValue
                                                        // raises CellValueChanged, which would otherwise
                                                        // empty the Model just entered.
                                                        _isComboModelType2TriggerCellChangeEvent = false;
                                                        indoorsGridView.FocusedColumn.View.SetRowCellValue(
                                                            indoorsGridView.FocusedRowHandle, gridIDUListModelType,
                                                            indoorDivision.divisionName);
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }

                            break;
                        }
                    }
                }

                if (modelList.Count > 0)
                {
                    // Entries are ordered by each unit's order value before their display strings
                    // become combo items.
                    TSorter.sort(modelList);
                    for (var i = 0; i < modelList.Count; i++)
                    {
                        var sortItem = (TSortItem) modelList[i];
                        var indoor = (TSOIndoor) sortItem.objectRef;
                        comboModel.Items.Add(indoor.ToString());
                    }
                }
            }
        }

        /// <summary>
        /// Yields each unit's display string and its raw code for non-split divisions whose name
        /// matches exactly, with case, within groups of the wizard's FS-multi kind.
        /// </summary>
        private IEnumerable<string> GetIndoorModelsByType(string typeName)
        {
            foreach (var group in TSApplication.Instance.TALVATOData.indoorGroups.Cast<TSIndoorGroup>())
            {
                var isFsMulti = WizardStep.Wizard.SystemSeries == SystemSeries.FsMulti;
                if (isFsMulti != group.IsFSMulti())
                {
                    continue;
                }

                var divisions = group.divisions.Cast<TSIndoorDivision>()
                                     .Where(division => !division.split)
                                     .Where(indoorDivision => indoorDivision.divisionName.Equals(typeName, StringComparison.Ordinal));
                foreach (var indoorDivision in divisions)
                {
                    foreach (var indoor in indoorDivision.indoorUnits.Cast<TSOIndoor>())
                    {
                        yield return indoor.ToString();
                        yield return indoor.model;
                    }
                }
            }
        }

        /// <summary>
        /// Replaces the snapshot with every column value of the first selected row, so a later
        /// paste copies the whole row.
        /// </summary>
        private void CopyMenuItemOnClick(object sender, System.EventArgs e)
        {
            var dataRow = indoorsGridView.GetDataRow(indoorsGridView.GetSelectedRows()[0]);
            if (dataRow != null)
            {
                _rowValues.Clear();
                foreach (var column in dataRow.Table.Columns.Cast<DataColumn>())
                {
                    _rowValues.Add(column.ColumnName, dataRow[column.ColumnName]);
                }
            }
        }

        private void PasteMenuItemOnClick(object sender, System.EventArgs e)
        {
            // Pastes only when a snapshot exists and the grid is bound to an existing table.
            if (_rowValues.Count > 0 && !string.IsNullOrEmpty(indoorsGrid.DataMember) &&
                WizardStep.Wizard.Data.Tables[indoorsGrid.DataMember] != null)
            {
                var row = WizardStep.Wizard.Data.Tables[indoorsGrid.DataMember].NewRow();
                foreach (var keyValue in _rowValues)
                {
                    // Column names carry across floors because every per-floor table is cloned
                    // from the same schema.
                    row[keyValue.Key] = keyValue.Value;
                }

                // The copied Floor is overwritten, so a row pasted on another floor belongs to
                // that floor.
                row["Floor"] = floorsComboBox.SelectedItem as FloorViewModel;
                WizardStep.Wizard.Data.Tables[indoorsGrid.DataMember].Rows.Add(row);
                IsValid();
            }
        }

        /// <summary>
        /// Copy needs at least one row. Paste needs a snapshot.
        /// </summary>
        private void IndoorsContextMenuBeforeOpen(object sender, CancelEventArgs args)
        {
            var hasRows = indoorsGridView.RowCount > 0;
            mnuCopy.Enabled = hasRows;
            mnuPaste.Enabled = _rowValues.Count > 0;
        }

        private void IndoorsGridOnMouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                // The finally block shows the menu even if reading the selected row throws, for
                // example when nothing is selected.
                try
                {
                    if (indoorsGridView.RowCount > 0)
                    {
                        var row = indoorsGridView.GetDataRow(indoorsGridView.GetSelectedRows()[0]);
                        indoorsGridContextMenu.Tag = row;
                    }
                }
                finally
                {
                    indoorsGridContextMenu.Show(MousePosition);
                }
            }
        }

        /// <summary>
        /// Blocks editing of Room on water heat exchanger rows, matching IsValid, which keeps that
        /// cell empty.
        /// </summary>
        private void IndoorsGridViewOnShowingEditor(object sender, CancelEventArgs e)
        {
            var view = (GridView) sender;
            DataRow row = view.GetDataRow(view.GetSelectedRows()[0]);
            if (IsWheSelected(row))
            {
                if (view.FocusedColumn.FieldName == "Room")
                {
                    e.Cancel = true;
                }
            }
        }

        /// <summary>
        /// Compares the row's type, ignoring case, with the name of the one group whose GroupType
        /// is WaterHeatExchangers. Single throws unless exactly one such group exists. A DBNull
        /// type gives false.
        /// </summary>
        private static bool IsWheSelected(DataRow row)
        {
            var modelType = row["ModelType"] as string;
            var wheDivisionName = TSApplication.Instance.TALVATOData.indoorGroups.OfType<TSIndoorGroup>()
                .Single(group => @group.GroupType == IndoorGroupType.WaterHeatExchangers).groupName;
            if (modelType != null && modelType.Equals(wheDivisionName, StringComparison.OrdinalIgnoreCase))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            var resources = new System.ComponentModel.ComponentResourceManager(typeof (SpecifyIndoorsStepControl));
            this.floorsComboBox = new DevExpress.XtraEditors.ComboBoxEdit();
            this.indoorUnitsForFloorLabel = new DevExpress.XtraEditors.LabelControl();
            this.indoorsGrid = new DevExpress.XtraGrid.GridControl();
            this.indoorsGridView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridIDUListModelType = new DevExpress.XtraGrid.Columns.GridColumn();
            this.comboModelType2 = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.gridIDUListModel = new DevExpress.XtraGrid.Columns.GridColumn();
            this.comboModel = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.gridIDUListRoom = new DevExpress.XtraGrid.Columns.GridColumn();
            this.addButton = new DevExpress.XtraEditors.SimpleButton();
            this.removeButton = new DevExpress.XtraEditors.SimpleButton();
            this.indoorsGridContextMenu = new System.Windows.Forms.ContextMenuStrip();
            this.mnuCopy = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuPaste = new System.Windows.Forms.ToolStripMenuItem();
            this.importFromExcelButton = new DevExpress.XtraEditors.SimpleButton();
            this.specifyIndoorsLabel = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize) (this.floorsComboBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize) (this.indoorsGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize) (this.indoorsGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize) (this.comboModelType2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize) (this.comboModel)).BeginInit();
            this.indoorsGridContextMenu.SuspendLayout();
            this.SuspendLayout();
            // 
            // floorsComboBox
            // 
            this.floorsComboBox.Location = new System.Drawing.Point(372, 25);
            this.floorsComboBox.Name = "floorsComboBox";
            this.floorsComboBox.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.floorsComboBox.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.floorsComboBox.Size = new System.Drawing.Size(300, 20);
            this.floorsComboBox.TabIndex = 9;
            this.floorsComboBox.SelectedIndexChanged += new System.EventHandler(this.FloorsComboBoxOnSelectedIndexChanged);
            // 
            // indoorUnitsForFloorLabel
            // 
            this.indoorUnitsForFloorLabel.AutoEllipsis = true;
            this.indoorUnitsForFloorLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.indoorUnitsForFloorLabel.Location = new System.Drawing.Point(240, 28);
            this.indoorUnitsForFloorLabel.Name = "indoorUnitsForFloorLabel";
            this.indoorUnitsForFloorLabel.Size = new System.Drawing.Size(126, 13);
            this.indoorUnitsForFloorLabel.TabIndex = 10;
            this.indoorUnitsForFloorLabel.Text = "@Indoor units for floor : ";
            // 
            // indoorsGrid
            // 
            this.indoorsGrid.DataMember = "IndoorUnits";
            // 
            // 
            // 
            this.indoorsGrid.EmbeddedNavigator.Name = "";
            this.indoorsGrid.Location = new System.Drawing.Point(11, 51);
            this.indoorsGrid.MainView = this.indoorsGridView;
            this.indoorsGrid.Name = "indoorsGrid";
            this.indoorsGrid.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.comboModelType2,
            this.comboModel});
            this.indoorsGrid.Size = new System.Drawing.Size(661, 302);
            this.indoorsGrid.TabIndex = 11;
            this.indoorsGrid.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.indoorsGridView});
            this.indoorsGrid.MouseClick += new System.Windows.Forms.MouseEventHandler(this.IndoorsGridOnMouseClick);
            // 
            // indoorsGridView
            // 
            this.indoorsGridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridIDUListModelType,
            this.gridIDUListModel,
            this.gridIDUListRoom});
            this.indoorsGridView.GridControl = this.indoorsGrid;
            this.indoorsGridView.Name = "indoorsGridView";
            this.indoorsGridView.OptionsCustomization.AllowColumnMoving = false;
            this.indoorsGridView.OptionsCustomization.AllowColumnResizing = false;
            this.indoorsGridView.OptionsCustomization.AllowGroup = false;
            this.indoorsGridView.OptionsView.ShowGroupPanel = false;
            this.indoorsGridView.ShowingEditor += new System.ComponentModel.CancelEventHandler(this.IndoorsGridViewOnShowingEditor);
            this.indoorsGridView.HiddenEditor += new System.EventHandler(this.IndoorsGridViewOnHiddenEditor);
            this.indoorsGridView.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.IndoorsGridViewOnFocusedRowChanged);
            this.indoorsGridView.CellValueChanged += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.IndoorsGridViewOnCellValueChanged);
            // 
            // gridIDUListModelType
            // 
            this.gridIDUListModelType.Caption = "Type";
            this.gridIDUListModelType.ColumnEdit = this.comboModelType2;
            this.gridIDUListModelType.FieldName = "ModelType";
            this.gridIDUListModelType.Name = "gridIDUListModelType";
            this.gridIDUListModelType.Visible = true;
            this.gridIDUListModelType.VisibleIndex = 0;
            this.gridIDUListModelType.Width = 234;
            // 
            // comboModelType2
            // 
            this.comboModelType2.AutoHeight = false;
            this.comboModelType2.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboModelType2.Items.AddRange(new object[] {
            "A",
            "B",
            "C",
            "D",
            "E"});
            this.comboModelType2.Name = "comboModelType2";
            // 
            // gridIDUListModel
            // 
            this.gridIDUListModel.Caption = "Model";
            this.gridIDUListModel.ColumnEdit = this.comboModel;
            this.gridIDUListModel.FieldName = "Model";
            this.gridIDUListModel.Name = "gridIDUListModel";
            this.gridIDUListModel.Visible = true;
            this.gridIDUListModel.VisibleIndex = 1;
            this.gridIDUListModel.Width = 156;
            // 
            // comboModel
            // 
            this.comboModel.AutoHeight = false;
            this.comboModel.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboModel.Name = "comboModel";
            // 
            // gridIDUListRoom
            // 
            this.gridIDUListRoom.Caption = "Room";
            this.gridIDUListRoom.FieldName = "Room";
            this.gridIDUListRoom.Name = "gridIDUListRoom";
            this.gridIDUListRoom.Visible = true;
            this.gridIDUListRoom.VisibleIndex = 2;
            this.gridIDUListRoom.Width = 115;
            // 
            // addButton
            // 
            this.addButton.Location = new System.Drawing.Point(678, 51);
            this.addButton.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.addButton.Name = "addButton";
            this.addButton.Size = new System.Drawing.Size(90, 23);
            this.addButton.TabIndex = 12;
            this.addButton.Text = "Add";
            this.addButton.Click += new System.EventHandler(this.AddButtonOnClick);
            // 
            // removeButton
            // 
            this.removeButton.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.removeButton.Location = new System.Drawing.Point(678, 80);
            this.removeButton.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.removeButton.Name = "removeButton";
            this.removeButton.Size = new System.Drawing.Size(90, 23);
            this.removeButton.TabIndex = 13;
            this.removeButton.Text = "Delete";
            this.removeButton.Click += new System.EventHandler(this.RemoveButtonOnClick);
            // 
            // indoorsGridContextMenu
            // 
            this.indoorsGridContextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuCopy,
            this.mnuPaste});
            this.indoorsGridContextMenu.Name = "indoorsGridContextMenu";
            this.indoorsGridContextMenu.Size = new System.Drawing.Size(103, 48);
            this.indoorsGridContextMenu.Opening += new System.ComponentModel.CancelEventHandler(this.IndoorsContextMenuBeforeOpen);
            // 
            // mnuCopy
            // 
            this.mnuCopy.Image = ((System.Drawing.Image) (resources.GetObject("mnuCopy.Image")));
            this.mnuCopy.Name = "mnuCopy";
            this.mnuCopy.Size = new System.Drawing.Size(102, 22);
            this.mnuCopy.Text = "Copy";
            this.mnuCopy.Click += new System.EventHandler(this.CopyMenuItemOnClick);
            // 
            // mnuPaste
            // 
            this.mnuPaste.Image = ((System.Drawing.Image) (resources.GetObject("mnuPaste.Image")));
            this.mnuPaste.Name = "mnuPaste";
            this.mnuPaste.Size = new System.Drawing.Size(102, 22);
            this.mnuPaste.Text = "Paste";
            this.mnuPaste.Click += new System.EventHandler(this.PasteMenuItemOnClick);
            // 
            // importFromExcelButton
            // 
            this.importFromExcelButton.Image = ((System.Drawing.Image) (resources.GetObject("importFromExcelButton.Image")));
            this.importFromExcelButton.Location = new System.Drawing.Point(11, 22);
            this.importFromExcelButton.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.importFromExcelButton.Name = "importFromExcelButton";
            this.importFromExcelButton.Size = new System.Drawing.Size(174, 23);
            this.importFromExcelButton.TabIndex = 14;
            this.importFromExcelButton.Text = "Import Unit List from Excel";
            this.importFromExcelButton.Click += new System.EventHandler(this.ImportFromExcelOnClick);
            // 
            // specifyIndoorsLabel
            // 
            this.specifyIndoorsLabel.AutoEllipsis = true;
            this.specifyIndoorsLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
            this.specifyIndoorsLabel.Location = new System.Drawing.Point(11, 3);
            this.specifyIndoorsLabel.Name = "specifyIndoorsLabel";
            this.specifyIndoorsLabel.Size = new System.Drawing.Size(757, 13);
            this.specifyIndoorsLabel.TabIndex = 15;
            this.specifyIndoorsLabel.Text = "@Please enter your list of indoor units in the grid below.";
            // 
            // SpecifyIndoorsStepControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.specifyIndoorsLabel);
            this.Controls.Add(this.importFromExcelButton);
            this.Controls.Add(this.removeButton);
            this.Controls.Add(this.addButton);
            this.Controls.Add(this.indoorsGrid);
            this.Controls.Add(this.indoorUnitsForFloorLabel);
            this.Controls.Add(this.floorsComboBox);
            this.Name = "SpecifyIndoorsStepControl";
            this.Size = new System.Drawing.Size(771, 356);
            ((System.ComponentModel.ISupportInitialize) (this.floorsComboBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.indoorsGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.indoorsGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.comboModelType2)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.comboModel)).EndInit();
            this.indoorsGridContextMenu.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        #region Controls

        /// <summary>
        /// comboModelType2 and comboModel are the in-cell editors of the Type and Model columns.
        /// OnLoad and RefreshModels replace their items at runtime.
        /// </summary>
        private DevExpress.XtraEditors.ComboBoxEdit floorsComboBox;
        private DevExpress.XtraEditors.LabelControl indoorUnitsForFloorLabel;
        private DevExpress.XtraGrid.GridControl indoorsGrid;
        private DevExpress.XtraGrid.Views.Grid.GridView indoorsGridView;
        private DevExpress.XtraGrid.Columns.GridColumn gridIDUListModelType;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox comboModelType2;
        private DevExpress.XtraGrid.Columns.GridColumn gridIDUListModel;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox comboModel;
        private DevExpress.XtraGrid.Columns.GridColumn gridIDUListRoom;
        private DevExpress.XtraEditors.SimpleButton addButton;
        private DevExpress.XtraEditors.SimpleButton removeButton;
        private ContextMenuStrip indoorsGridContextMenu;
        private System.Windows.Forms.ToolStripMenuItem mnuCopy;
        private System.Windows.Forms.ToolStripMenuItem mnuPaste;
        private DevExpress.XtraEditors.SimpleButton importFromExcelButton;

        #endregion

        /// <summary>
        /// Instruction text above the grid. OnLoad replaces it with a translated string.
        /// </summary>
        private Label specifyIndoorsLabel;
    }
}
