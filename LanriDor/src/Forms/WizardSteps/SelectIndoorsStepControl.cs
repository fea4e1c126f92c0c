/*
 * Shows the wizard's indoor-unit rows in a banded grid bound to the wizard's DataSet, checks them
 * cell by cell, and on accept turns them into the wizard's IndoorData list. Rows arrive through
 * the add/edit dialog, Excel import, or pasting a copied row snapshot; import also fills default
 * temperatures and creates missing rooms and floors. Validation and accept skip rows in the
 * Deleted or Added state, so a row counts only after AcceptChanges has run on its table. OnLoad
 * computes the largest outdoor capacity the chosen series allows. Paste and forward navigation
 * compare the summed indoor capacity against that limit.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Vrf.Core;
using Vrf.Presentation.ViewModels;
using Vrf.Presentation.ViewModels.Principle;
using Vrf.Presentation.Wizard;
using LanriDor.Classes;
using LanriDor.Wizard.Steps;
using System.Globalization;

namespace LanriDor.Forms.WizardSteps
{
    public partial class SelectIndoorsStepControl : WizardStepControlBase
    {
        /// <summary>
        /// Records per-cell errors on the DataRows. Every validator clears a cell's error before
        /// testing it, so each validation pass replaces the marks left by the previous one.
        /// </summary>
        private readonly ErrorHandler _errorHandler;
        /// <summary>
        /// Clipboard for Copy/Paste, mapping each grid column's field name to the value copied from
        /// one row. Copy fills it, and Paste and GetAddedIndoorsCapacity read it. It stays empty
        /// until the first copy, which is why Paste is disabled until then.
        /// </summary>
        private readonly Dictionary<string, object> _rowValues;

        /// <summary>
        /// Read once at construction. Supplies default indoor temperatures for imported rows and
        /// the conditions of rooms created during import.
        /// </summary>
        private readonly TDesignConditions _designConditions;

        /// <summary>
        /// The step's DataSet becomes the grid's data source, so grid edits, deletes and
        /// AcceptChanges calls all act on the wizard's shared data.
        /// </summary>
        public SelectIndoorsStepControl(SelectIndoorsStep wizardStep)
            : base(wizardStep)
        {
            InitializeComponent();

            _errorHandler = new ErrorHandler();

            _rowValues = new Dictionary<string, object>();

            // Replaces the designer's "Indoors" member, so the grid shows the "IndoorUnits" table
            // of the wizard's DataSet.
            indoorsGrid.DataMember = "IndoorUnits";
            indoorsGrid.DataSource = WizardStep.Wizard.Data;

            indoorsGrid.RefreshDataSource();

            _designConditions = ExtraData.GetParam<TDesignConditions>(SimpleDataParams.DefaultDesignConditions);
        }

        /// <summary>
        /// The constructor only accepts a SelectIndoorsStep, so this cast on the base step holds
        /// for the life of the control.
        /// </summary>
        protected SelectIndoorsStep WizardStep
        {
            get { return (SelectIndoorsStep)base.WizardStep; }
        }

        #region Overrides of WizardStepControlBase

        /// <summary>
        /// Rebuilds the wizard's IndoorData list from the grid rows, then stores the resulting
        /// total indoor capacity on the step.
        /// </summary>
        public override void AcceptChanges()
        {
            // Must run first. It turns Added rows into Unchanged rows, and only then does
            // GetCorrectRowsFromTable return freshly imported or pasted rows. It also physically
            // drops rows marked Deleted.
            WizardStep.Wizard.Data.AcceptChanges();
            // The list is rebuilt from scratch on every accept, so calling this twice yields no
            // duplicates.
            WizardStep.Wizard.IndoorsData.Clear();

            foreach (DataRow dataRow in GetCorrectRowsFromTable(WizardStep.Wizard.IndoorsTable))
            {
                // Raw cell value, compared by Equals against group names. It matches only when the
                // cell holds a string equal to the group name.
                var indoorDivision = dataRow[colType.FieldName];
                // The unit uses its own temperatures only when its type is not a WHE group and the
                // row's UseRoomTemperatures flag is false. A WHE type therefore always yields
                // false.
                SelectIndoorsStep.IndoorData indoorData = new SelectIndoorsStep.IndoorData
                {
                    UnitName = dataRow[colUnitName.FieldName].ToString(),
                    CoolingDBT = Convert.IsDBNull(dataRow[colCoolingDBT.FieldName])
                        ? (float?) null
                        : Convert.ToSingle(dataRow[colCoolingDBT.FieldName]),
                    CoolingRH = Convert.IsDBNull(dataRow[colCoolingDBT.FieldName])
                        ? (float?) null
                        : Convert.ToSingle(dataRow[colCoolingRH.FieldName]),
                    HeatingDBT = Convert.IsDBNull(dataRow[colCoolingDBT.FieldName])
                        ? (float?) null
                        : Convert.ToSingle(dataRow[colHeatingDBT.FieldName]),
                    IsUseIndoorUnitTemperatures =
                        !TSApplication.Instance.TALVATOData.indoorGroups.Cast<TSIndoorGroup>()
                            .Any(ig => ig.groupName.Equals(indoorDivision) && ig.IsWheUnits()) &&
                        !Convert.ToBoolean(dataRow["UseRoomTemperatures"]),
                    Floor = dataRow["Floor"] as FloorViewModel
                };

                // An empty OriginalModel means the row was given by required capacities. The
                // indoor object is then chosen from type, total and heating capacity, and the
                // sensible requirement is kept. Otherwise the unit is looked up directly by model
                // name.
                var indoorModel = dataRow[colOriginalModel.FieldName].ToString();
                if (string.IsNullOrEmpty(indoorModel))
                {
                    var totalCapacity = Convert.ToSingle(dataRow[colRequiredTotal.FieldName]);
                    var heatingCapacity = Convert.ToSingle(dataRow[colRequiredHeating.FieldName]);

                    var type = dataRow[colType.FieldName].ToString();
                    indoorData.IndoorDataObject = WizardStep.Wizard.GetIndoorDataObjectByRequiredData(type, totalCapacity, heatingCapacity);

                    indoorData.RequiredSensibleCapacity = Convert.IsDBNull(dataRow[colRequiredSensible.FieldName])
                        ? (float?) null
                        : Convert.ToSingle(dataRow[colRequiredSensible.FieldName]);
                }
                else
                    indoorData.IndoorDataObject = TSApplication.Instance.TALVATOData.getIndoorDataObjectByModel(indoorModel, null);

                // Indoors that name the same room share one room object. The first one finds it in
                // the wizard's rooms, and later ones reuse the instance already assigned.
                // SingleOrDefault throws if two wizard rooms share that name.
                if (!Convert.IsDBNull(dataRow[colRoomName.FieldName]))
                {
                    var roomName = dataRow[colRoomName.FieldName].ToString();

                    var existIndoorWithCurrentRoom =
                        WizardStep.Wizard.IndoorsData.FirstOrDefault(
                            indoorData1 => indoorData1.Room != null && indoorData1.Room.RoomName.Equals(roomName));

                    indoorData.Room = existIndoorWithCurrentRoom != null
                        ? existIndoorWithCurrentRoom.Room
                        : WizardStep.Wizard.Rooms.SingleOrDefault(row => row.RoomName.Equals(roomName));
                }

                WizardStep.Wizard.IndoorsData.Add(indoorData);
            }

            // Read after the list is complete. The capacity presumably sums the IndoorsData just
            // rebuilt, so it must not move above the loop.
            WizardStep.IndoorsCapacity = WizardStep.Wizard.GetIndoorsCapacity();
        }

        /// <summary>
        /// Going back only needs the cell checks, not the outdoor capacity limit.
        /// </summary>
        public override bool IsPageValidBackward()
        {
            return IsValid();
        }

        public override bool IsPageValidForward()
        {
            // Runs the full cell validation first so that errors are marked even when the capacity
            // check fails too.
            bool isValid = IsValid();
            //then validate is correct range of possible outdoors
            float indoorCapacity = WizardStep.Wizard.GetIndoorsCapacity();
            // MaxOutdoorCapacityInSystemSeries is set in OnLoad. If no outdoor division qualified,
            // it is float.MinValue, and any indoor capacity fails here.
            if (indoorCapacity > WizardStep.MaxOutdoorCapacityInSystemSeries)
            {
                isValid = false;
                ShowErrorMessage(indoorCapacity);
            }

            return isValid;
        }

        /// <summary>
        /// Checks every committed row and marks each failing cell; returns false if any check
        /// failed. The type check picks one of three mutually exclusive paths: a chosen model, no
        /// data at all, or required capacities. The capacity paths run only when the type resolved
        /// to a division, because they need selectedDivision.
        /// </summary>
        private bool IsValid()
        {
            bool isValid = true;

            foreach (DataRow tempRow in GetCorrectRowsFromTable(WizardStep.Wizard.IndoorsTable))
            {
                _errorHandler.ClearAllGridRowPossibleErrors(tempRow);

                // A floor is required only for multi-floor projects. OnLoad hides this column
                // otherwise.
                if (WizardStep.Wizard.IsMultipleFloors && Convert.IsDBNull(tempRow["Floor"]))
                {
                    isValid = false;
                    _errorHandler.SetCellError(tempRow, colFloorName.FieldName, 1423);
                }

                TSIndoorDivision selectedDivision;
                if (!IsValidIndoorType(tempRow[colType.FieldName].ToString(), out selectedDivision))
                {
                    isValid = false;
                    _errorHandler.SetCellError(tempRow, colType.FieldName, 806);
                }
                else if (!string.IsNullOrEmpty(tempRow[colOriginalModel.FieldName].ToString()))
                {
                    // A chosen model must belong to the row's division, matched either by the
                    // stored model name or by the displayed model text.
                    if (
                        !selectedDivision.indoorUnits.Cast<TSOIndoor>()
                            .Any(
                                indoorUnit =>
                                    indoorUnit.model.Equals(tempRow[colOriginalModel.FieldName].ToString()) ||
                                    indoorUnit.ToString().Equals(tempRow[colModel.FieldName].ToString())))
                    {
                        isValid = false;
                        _errorHandler.SetCellError(tempRow, colModel.FieldName, 806);
                    }

                    // Model and required capacities exclude each other. Every filled capacity cell
                    // is flagged when a model is set.
                    foreach (
                        string capacityColumnName in GetRequirementsCapacityColumnsName().Where(name => !Convert.IsDBNull(tempRow[name])))
                    {
                        isValid = false;
                        _errorHandler.SetCellError(tempRow, capacityColumnName, 1714);
                    }
                }
                else if (GetRequirementsCapacityColumnsName().All(name => Convert.IsDBNull(tempRow[name])))
                {
                    isValid = false;
                    _errorHandler.SetCellError(tempRow, colModel.FieldName, 1714);
                    foreach (var capacityColumnName in GetRequirementsCapacityColumnsName())
                    {
                        _errorHandler.SetCellError(tempRow, capacityColumnName, 1714);
                    }
                }
                else
                {
                    float minTotal;
                    float maxTotal;
                    float minHeating;
                    float maxHeating;

                    // The division's nominal limits bound the required total and heating values.
                    // Sensible is bounded only by the row's own total.
                    selectedDivision.GetMinMaxNominals(out minTotal, out maxTotal, out minHeating, out maxHeating);

                    // Uses &= rather than && so every check still runs and marks its cell after an
                    // earlier one has failed.
                    isValid &= IsValueInRange(tempRow, colRequiredTotal.FieldName,
                        minTotal, maxTotal);

                    isValid &= IsValueInRange(tempRow, colRequiredHeating.FieldName,
                        minHeating, maxHeating);

                    isValid &= ValidateSensibleCapacity(tempRow, colRequiredSensible.FieldName,
                        tempRow[colRequiredTotal.FieldName].ToString()
                        );
                }

                // The temperature checks are skipped for rows whose type names a WHE group. For
                // others, both dry-bulb values must parse as numbers and RH must lie between 0 and
                // 100 inclusive.
                if (
                    !TSApplication.Instance.TALVATOData.indoorGroups.Cast<TSIndoorGroup>().Any(
                        ig => ig.groupName.Equals(tempRow[colType.FieldName]) && ig.IsWheUnits()))
                {
                    //WHE's units get their temperatures from HWS
                    isValid &= ValidateSingleNumber(tempRow, colCoolingDBT.FieldName); //DBT
                    isValid &= ValidateSingleNumber(tempRow, colHeatingDBT.FieldName); //DBT
                    isValid &= IsValueInRange(tempRow, colCoolingRH.FieldName, 0, 100);
                }

                // Checked on every row, whatever the type and capacity outcome.
                isValid &= IsUnitNameValid(tempRow);
            }
            return isValid;
        }

        /// <summary>
        /// Shows translated message 1773 with the indoor total and the allowed maximum, both
        /// formatted in the current culture.
        /// </summary>
        private void ShowErrorMessage(float indoorCapacity)
        {
            var message = TSApplication.Instance.translator.getString(1773,
                new[]
                {
                    indoorCapacity.ToString(CultureInfo.CurrentCulture),
                    WizardStep.MaxOutdoorCapacityInSystemSeries.ToString(CultureInfo.CurrentCulture)
                });

            TSApplication.Instance.translator.translateDialog(message, 5,
                MessageBoxButtons.OK, MessageBoxIcon.Error, string.Empty);
        }

        /// <summary>
        /// The three required-capacity field names, always in the order total, sensible, heating.
        /// </summary>
        private IEnumerable<string> GetRequirementsCapacityColumnsName()
        {
            yield return colRequiredTotal.FieldName;
            yield return colRequiredSensible.FieldName;
            yield return colRequiredHeating.FieldName;
        }

        /// <summary>
        /// Translates the captions, then computes the series capacity limit before the first
        /// validation, so the limit is ready for paste and forward navigation.
        /// </summary>
        protected override void OnLoad(EventArgs args)
        {
            base.OnLoad(args);

            tsbAdd.Text = TSApplication.Instance.translateString(393);
            tsbRemove.Text = TSApplication.Instance.translateString(902);
            tsbEdit.Text = TSApplication.Instance.translateString(989);
            tsbImport.Text = TSApplication.Instance.translateString(391);

            gridBandTemperature.Caption = TSApplication.Instance.translateString(1678);
            gridBandUnitInfo.Caption = TSApplication.Instance.translateString(108);
            gridBandRequirementsCapacity.Caption = TSApplication.Instance.translateString(1712);
            colUnitName.Caption = TSApplication.Instance.translateString(1734);
            colRoomName.Caption = TSApplication.Instance.translateString(104);
            colType.Caption = TSApplication.Instance.translateString(415);
            colModel.Caption = TSApplication.Instance.translateString(57);
            colRequiredTotal.Caption = TSApplication.Instance.translateString(417);
            colRequiredSensible.Caption = TSApplication.Instance.translateString(203);
            colRequiredHeating.Caption = TSApplication.Instance.translateString(204);
            colCoolingDBT.Caption = TSApplication.Instance.translateString(1722);
            colCoolingRH.Caption = TSApplication.Instance.translateString(1721);
            colHeatingDBT.Caption = TSApplication.Instance.translateString(1717);
            colFloorName.Caption = TSApplication.Instance.translateString(384);

            mnuCopy.Text = TSApplication.Instance.translateString(183);
            mnuPaste.Text = TSApplication.Instance.translateString(248);
            mnuEdit.Text = TSApplication.Instance.translateString(989);

            // Also refills the step's per-division capacity list as a side effect.
            WizardStep.MaxOutdoorCapacityInSystemSeries = GetMaxPossibleOutdoorsCapacityWithLimit();

            if (!WizardStep.Wizard.IsMultipleFloors)
                colFloorName.Visible = false;

            // Marks cell errors as soon as the step opens; the result is ignored here.
            IsValid();
        }

        #endregion

        /// <summary>
        /// Only the first selected row is removed.
        /// </summary>
        private void OnRemoveIndoorButtonClick(object sender, EventArgs e)
        {
            //Get Selected Row
            if (indoorsGridView.SelectedRowsCount > 0)
            {
                indoorsGridView.DeleteRow(indoorsGridView.GetSelectedRows()[0]);
                ((DataSet)indoorsGrid.DataSource).Tables[indoorsGrid.DataMember].AcceptChanges();

                IsValid();
            }
        }

        /// <summary>
        /// Opens the import form on an empty table with the grid's schema. On OK it copies each
        /// imported row into the indoors table, cleaning and completing it on the way. The import
        /// form gets the FS Multi flag and the columns it must skip.
        /// </summary>
        private void OnImportFromExcelButtonClick(object sender, EventArgs e)
        {
            bool isSelectedThreeWaySeries = WizardStep.Wizard.SystemSeries == SystemSeries.FsMulti;

            var tableForImport = GetTableForImportFromExcel();

            using (TfrmExcelImport excelImportForm = new TfrmExcelImport(tableForImport, TSApplication.Instance, false, isSelectedThreeWaySeries, GetSkipedColumnsName()))
            {
                if (excelImportForm.ShowDialog() == DialogResult.OK)
                {
                    var importedTable = WizardStep.Wizard.IndoorsTable;

                    foreach (DataRow existingRow in tableForImport.Rows)
                    {
                        var row = importedTable.NewRow();

                        foreach (DataColumn dataColumn in importedTable.Columns)
                        {
                            // Non-empty strings are trimmed. Any other value, including DBNull and
                            // typed values, is copied as it is.
                            string value = existingRow[dataColumn.ColumnName] as string;
                            if (!string.IsNullOrEmpty(value))
                            {
                                row[dataColumn.ColumnName] = value.Trim();
                            }
                            else
                            {
                                row[dataColumn.ColumnName] = existingRow[dataColumn.ColumnName];
                            }
                        }

                        var model = row[colModel.FieldName].ToString();
                        // Cuts the name from the translated marker onward. For a 12-character name
                        // with the marker at index 5, characters 5–11 are removed and the rest is
                        // trimmed. When the marker is at index 0 or absent, the name is kept
                        // whole.
                        var index = model.IndexOf(TSApplication.Instance.translateString(1626), StringComparison.CurrentCulture);
                        //remove standad string from name
                        if (index > 0)
                        {
                            model = model.Remove(index, model.Length - index).Trim();
                        }

                        // The cleaned name becomes the OriginalModel, so the row counts as
                        // model-driven unless the name is empty.
                        row[colOriginalModel.FieldName] = model;

                        // The row is added before the suggestion and default steps, which then
                        // write into the live table. It stays in the Added state.
                        importedTable.Rows.Add(row);

                        TrySuggestIndoorTypeAndModel(row);
                        row["UseRoomTemperatures"] = false;

                        // The group must contain the row's type as one of its divisions, with the
                        // wizard's split setting.
                        var indoorGroup =
                            TSApplication.Instance.TALVATOData.indoorGroups.Cast<TSIndoorGroup>().SingleOrDefault(
                                ig =>
                                    ig.divisions.Cast<TSIndoorDivision>()
                                        .Any(div => div.split == WizardStep.Wizard.IsSplit && div.divisionName.Equals(row[colType.FieldName])));

                        // Rows whose type is a WHE group lose their temperatures, room and
                        // sensible requirement. All other rows, including those whose type matches
                        // no group, get default temperatures in any empty cells.
                        if (indoorGroup == null || !indoorGroup.IsWheUnits())
                            SetDefaultTemperatures(row);
                        else
                        {
                            row[colCoolingDBT.FieldName] = DBNull.Value;
                            row[colHeatingDBT.FieldName] = DBNull.Value;
                            row[colCoolingRH.FieldName] = DBNull.Value;
                            row[colRoomName.FieldName] = DBNull.Value;
                            row[colRequiredSensible.FieldName] = DBNull.Value;
                        }

                        // Rooms and floors are created only after the row is complete, so they see
                        // the final room name and floor value.
                        CreateRoom(row);
                        CreateFloor(row);
                    }
                }
            }

            // The rows imported above are still Added, so this pass covers only rows that were
            // already committed.
            IsValid();
        }

        /// <summary>
        /// Adds a room when the row names one that the step does not have yet. The new room takes
        /// its cooling and heating values from the design conditions. An empty name creates
        /// nothing.
        /// </summary>
        private void CreateRoom(DataRow newRow)
        {
            var roomName = newRow[colRoomName.FieldName].ToString();
            if (!string.IsNullOrEmpty(roomName) && WizardStep.Rooms.SingleOrDefault(room => room.RoomName.Equals(roomName)) == null)
                WizardStep.Rooms.Add(new RoomViewModel()
                {
                    RoomName = roomName,
                    CoolingDb = _designConditions.cooling.indoorDryBulb,
                    CoolingWb = _designConditions.cooling.indoorWetBulb,
                    CoolingRh = _designConditions.cooling.indoorRH,
                    HeatingDb = _designConditions.heating.indoorDryBulb
                });
        }

        /// <summary>
        /// The floor cell may hold a FloorViewModel. If the wizard has no floor with that name yet,
        /// that object is added together with a FloorsTable row at elevation 0.
        /// </summary>
        private void CreateFloor(DataRow newRow)
        {
            FloorViewModel floorViewModel = newRow["Floor"] as FloorViewModel;

            if (floorViewModel != null)
            {
                var floor = WizardStep.Wizard.Floors.SingleOrDefault(f => f.Name.Equals(floorViewModel.Name));

                if (floor == null)
                {
                    floor = floorViewModel;
                    WizardStep.Wizard.Floors.Add(floor);

                    var dataRow = WizardStep.Wizard.FloorsTable.NewRow();
                    dataRow["FloorName"] = floor.Name;
                    dataRow["Elevation"] = 0;
                    WizardStep.Wizard.FloorsTable.Rows.Add(dataRow);
                }

                // The cell is replaced with the wizard's instance, so every row naming the same
                // floor shares one object.
                newRow["Floor"] = floor;
            }
        }

        /// <summary>
        /// Fills only the empty temperature cells, so values given in the imported file are kept.
        /// </summary>
        private void SetDefaultTemperatures(DataRow newRow)
        {
            if (Convert.IsDBNull(newRow[colCoolingDBT.FieldName]))
                newRow[colCoolingDBT.FieldName] = _designConditions.cooling.indoorDryBulb;
            if (Convert.IsDBNull(newRow[colCoolingRH.FieldName]))
                newRow[colCoolingRH.FieldName] = _designConditions.cooling.indoorRH;
            if (Convert.IsDBNull(newRow[colHeatingDBT.FieldName]))
                newRow[colHeatingDBT.FieldName] = _designConditions.heating.indoorDryBulb;
        }

        /// <summary>
        /// When OriginalModel matches an allowed unit, the displayed model becomes that unit's
        /// text. The type is replaced with the unit's division only when the current type is not an
        /// allowed division, so a valid but different type is kept.
        /// </summary>
        private void TrySuggestIndoorTypeAndModel(DataRow dataRow)
        {
            var originalModelValue = dataRow[colOriginalModel.FieldName].ToString();
            var indoorTypeValue = dataRow[colType.FieldName].ToString();
            TSOIndoor indoorUnit;
            if (IsValidIndoorModel(originalModelValue, out indoorUnit))
            {
                dataRow[colModel.FieldName] = indoorUnit.ToString();

                TSIndoorDivision indoorDivision;
                if (!IsValidIndoorType(indoorTypeValue, out indoorDivision))
                    dataRow[colType.FieldName] = indoorUnit.division.divisionName;
            }
        }

        /// <summary>
        /// Matches case-insensitively on the model name or the display text, across all allowed
        /// divisions. SingleOrDefault throws if more than one unit matches.
        /// </summary>
        private bool IsValidIndoorModel(string indoorModel, out TSOIndoor tsoIndoor)
        {
            tsoIndoor = WizardStep.Wizard.GetAllowedIndoorDivisions()
                .SelectMany(id => id.indoorUnits.Cast<TSOIndoor>())
                .SingleOrDefault(
                    iu =>
                        iu.model.Equals(indoorModel, StringComparison.OrdinalIgnoreCase) ||
                        iu.ToString().Equals(indoorModel, StringComparison.OrdinalIgnoreCase));

            if (tsoIndoor != null) return true;

            return false;
        }

        private void OnAddIndoorButtonClick(object sender, EventArgs e)
        {
            // A null row opens the dialog without an existing row. Its result is not checked here.
            using (AddIndoorUnitForm addIndoorUnit = new AddIndoorUnitForm(Wizard, null))
            {
                addIndoorUnit.ShowDialog();
            }
        }

        private void OnIndoorTabelCellMouseDoubleClick(object sender, MouseEventArgs e)
        {
            // Only a left double-click with a selected row opens the editor.
            if (e.Button != MouseButtons.Left || indoorsGridView.SelectedRowsCount == 0)
                return;

            ShowEditIndoorForm();
        }

        private void OnEditButtonClick(object sender, EventArgs e)
        {
            ShowEditIndoorForm();
        }

        /// <summary>
        /// A right click stores the selected row in the menu's Tag and then shows the menu at the
        /// cursor, even on an empty grid.
        /// </summary>
        private void OnIndoorsGridMouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                if (indoorsGridView.RowCount > 0)
                {
                    DataRow selectedRow = indoorsGridView.GetDataRow(indoorsGridView.GetSelectedRows()[0]);

                    indoorsGridContextMenu.Tag = selectedRow;
                }

                indoorsGridContextMenu.Show(MousePosition);
            }
        }

        /// <summary>
        /// Snapshots every view column, including the hidden OriginalModel and UseRoomTemperatures,
        /// so a paste rebuilds the whole row.
        /// </summary>
        private void OnCopyMenuItemClick(object sender, EventArgs e)
        {
            DataRow row = indoorsGridView.GetDataRow(indoorsGridView.GetSelectedRows()[0]);
            if (row != null)
            {
                _rowValues.Clear();
                foreach (DevExpress.XtraGrid.Columns.GridColumn column in indoorsGridView.Columns.Cast<DevExpress.XtraGrid.Columns.GridColumn>())
                {
                    _rowValues.Add(column.FieldName, row[column.FieldName]);
                }
            }
        }

        /// <summary>
        /// Edit and Remove are enabled only while at least one committed row exists. Rows that are
        /// still Added do not count.
        /// </summary>
        private void OnIndoorsGridViewRowCountChanged(object sender, EventArgs e)
        {
            tsbEdit.Enabled = tsbRemove.Enabled = GetCorrectRowsFromTable(WizardStep.Wizard.Data.Tables[indoorsGrid.DataMember]).Any();
        }

        /// <summary>
        /// Pastes the snapshot as a new row only if the projected total stays within the series
        /// limit; otherwise shows the capacity error. Requires a prior copy, because the indexers
        /// below throw on an empty snapshot.
        /// </summary>
        private void OnPasteMenuItemClick(object sender, EventArgs e)
        {
            float indoorsCapacity = GetAddedIndoorsCapacity();

            if (indoorsCapacity <= WizardStep.MaxOutdoorCapacityInSystemSeries)
            {
                DataRow row = WizardStep.Wizard.Data.Tables[indoorsGrid.DataMember].NewRow();
                // A room name the wizard no longer knows is blanked in the snapshot itself, so
                // later pastes also carry an empty room.
                var roomName = _rowValues["RoomName"].ToString();
                if (!string.IsNullOrEmpty(roomName))
                {
                    if (!WizardStep.Wizard.Rooms.Any(rr => rr.RoomName.Equals(roomName)))
                        _rowValues["RoomName"] = string.Empty;
                }
                foreach (KeyValuePair<string, object> keyValuePair in _rowValues)
                {
                    row[keyValuePair.Key] = keyValuePair.Value;
                }

                // Derived from the copied name so the new row does not repeat an existing unit
                // name.
                row["UnitName"] = NameGenerator.GenerateUniqueName(WizardStep.Wizard.IndoorsTable.Rows, "UnitName",
                    _rowValues["UnitName"].ToString());
                WizardStep.Wizard.Data.Tables[indoorsGrid.DataMember].Rows.Add(row);
            }
            else
            {
                ShowErrorMessage(indoorsCapacity);
            }
        }

        private void OnEditMenuItemClick(object sender, EventArgs e)
        {
            ShowEditIndoorForm();
        }

        /// <summary>
        /// Runs before the context menu appears. Edit and Copy need a selection, and Paste needs a
        /// snapshot.
        /// </summary>
        private void IndoorsGridContextMenuBeforOpen(object sender, CancelEventArgs e)
        {
            mnuEdit.Enabled = mnuCopy.Enabled = indoorsGridView.SelectedRowsCount > 0;
            mnuPaste.Enabled = _rowValues.Count > 0;
        }

        /// <summary>
        /// Rows waiting to be deleted and rows added since the last AcceptChanges are both left
        /// out.
        /// </summary>
        private static IEnumerable<DataRow> GetCorrectRowsFromTable(DataTable dataTable)
        {
            return dataTable.Rows.Cast<DataRow>().Where(row => row.RowState != DataRowState.Deleted && !(row.RowState == DataRowState.Added));
        }

        /// <summary>
        /// Matches the type case-insensitively against the allowed divisions and returns the
        /// division found, or null. SingleOrDefault throws if two allowed divisions share the name.
        /// </summary>
        private bool IsValidIndoorType(string indoorType, out TSIndoorDivision division)
        {
            division =
                WizardStep.Wizard.GetAllowedIndoorDivisions()
                    .SingleOrDefault(indoorDivision => indoorType.Equals(indoorDivision.divisionName, StringComparison.OrdinalIgnoreCase));

            if (division != null) return true;

            return false;
        }

        /// <summary>
        /// Numeric check first, then an inclusive range check. With min 2.2 and max 5.6, a value of
        /// 5.6 passes, while 6 gets message 1052 showing "2.2" and "5.6".
        /// </summary>
        private bool IsValueInRange(DataRow dataRow, string columnName, float minValue, float maxValue)
        {
            bool isValid = ValidateSingleNumber(dataRow, columnName);

            if (isValid)
            {
                float currentValue;
                // Cannot fail here, since ValidateSingleNumber has already parsed the same text.
                float.TryParse(dataRow[columnName].ToString(), out currentValue);

                //check in range
                if (currentValue < minValue || currentValue > maxValue)
                {
                    var errorMessage = TSApplication.Instance.translator.getString(1052,
                        new[] {minValue.ToString(CultureInfo.CurrentCulture), maxValue.ToString(CultureInfo.CurrentCulture)});

                    _errorHandler.SetCellError(dataRow, columnName, errorMessage);

                    isValid = false;
                }
            }

            return isValid;
        }

        /// <summary>
        /// Clears the cell's error, then flags 806 for empty text or text that float.TryParse
        /// rejects in the current culture.
        /// </summary>
        private bool ValidateSingleNumber(DataRow dataRow, string columnName)
        {
            _errorHandler.SetCellError(dataRow, columnName, ErrorHandler.NoError);
            float temp;
            var value = dataRow[columnName].ToString();
            if (string.IsNullOrEmpty(value) || !float.TryParse(value, out temp))
            {
                _errorHandler.SetCellError(dataRow, columnName, 806);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Sensible may be empty only for WHE group types. Otherwise it must be a number above 0
        /// and no larger than the row's total. With total 5.0, a sensible value of 5.5 gets 1710,
        /// while 0 or an empty cell gets 806.
        /// </summary>
        private bool ValidateSensibleCapacity(DataRow dataRow, string columnName, string coolingCapacity)
        {
            _errorHandler.SetCellError(dataRow, columnName, ErrorHandler.NoError);

            bool isValid = true;

            float sensibleCapacity;
            float maxCapacity;

            var value = dataRow[columnName].ToString();

            if (string.IsNullOrEmpty(value) &&
                TSApplication.Instance.TALVATOData.indoorGroups.Cast<TSIndoorGroup>().Any(ig => ig.groupName.Equals(dataRow[colType.FieldName]) && ig.IsWheUnits())
                )
                return true; //WHE's units has not required sensible capacity

            if (string.IsNullOrEmpty(value) || !float.TryParse(value, out sensibleCapacity) || sensibleCapacity <= 0)
            {
                _errorHandler.SetCellError(dataRow, columnName, 806);
                isValid = false;
            }
            else if (float.TryParse(coolingCapacity, out maxCapacity) && sensibleCapacity > maxCapacity)
            {
                _errorHandler.SetCellError(dataRow, columnName, 1710);
                isValid = false;
            }

            return isValid;
        }

        /// <summary>
        /// Flags 806 for a blank name and 815 when another committed row has the same trimmed name.
        /// The comparison is ordinal and case-sensitive, so "FCU-1" and "fcu-1" are not duplicates.
        /// </summary>
        private bool IsUnitNameValid(DataRow dataRow)
        {
            _errorHandler.SetCellError(dataRow, colUnitName.FieldName, ErrorHandler.NoError);

            var unitName = dataRow[colUnitName.FieldName].ToString().Trim();

            bool isValid = true;

            if (string.IsNullOrEmpty(unitName))
            {
                _errorHandler.SetCellError(dataRow, colUnitName.FieldName, 806);
                isValid = false;
            }
            else if (GetCorrectRowsFromTable(WizardStep.Wizard.IndoorsTable)
                .Any(row => !ReferenceEquals(row, dataRow) && row[colUnitName.FieldName].ToString().Equals(unitName, StringComparison.Ordinal)))
            {
                _errorHandler.SetCellError(dataRow, colUnitName.FieldName, 815);
                isValid = false;
            }

            return isValid;
        }

        /// <summary>
        /// An empty table with the grid table's column names, types and captions; the import form
        /// fills it with rows.
        /// </summary>
        private DataTable GetTableForImportFromExcel()
        {
            DataTable importTable = new DataTable("TableForImport");

            foreach (DataColumn dataColumn in WizardStep.Wizard.Data.Tables[indoorsGrid.DataMember].Columns)
            {
                DataColumn newColumn = new DataColumn(dataColumn.ColumnName, dataColumn.DataType)
                {
                    Caption = dataColumn.Caption
                };
                importTable.Columns.Add(newColumn);
            }

            return importTable;
        }

        /// <summary>
        /// The import form leaves these columns alone. The floor column is added to the list for
        /// single-floor projects, where it is hidden.
        /// </summary>
        private IEnumerable<string> GetSkipedColumnsName()
        {
            var skipedColumns = new List<string>()
            {
                "UseRoomTemperatures",
                "OriginalModel"
            };
            if (!WizardStep.Wizard.IsMultipleFloors)
                skipedColumns.Add("Floor");

            return skipedColumns;
        }

        /// <summary>
        /// Edits the first selected row. On OK, revalidates with the forward check, which can also
        /// show the capacity dialog.
        /// </summary>
        private void ShowEditIndoorForm()
        {
            using (AddIndoorUnitForm addIndoorUnit = new AddIndoorUnitForm(Wizard, indoorsGridView.GetDataRow(indoorsGridView.GetSelectedRows()[0])))
            {
                if (addIndoorUnit.ShowDialog() == DialogResult.OK)
                    IsPageValidForward();
            }
        }

        /// <summary>
        /// Finds the largest capacity, after the ratio limit, over the outdoor divisions that fit
        /// the wizard's series and way type, and records each qualifying division's value on the
        /// step. float.MinValue marks a division that did not qualify. If none qualifies,
        /// float.MinValue is returned.
        /// </summary>
        private float GetMaxPossibleOutdoorsCapacityWithLimit()
        {
            WizardStep.OutdoorCapacityByDivisions.Clear();

            float maxCapacity = float.MinValue;

            bool isSelectedMultiFSOutdoor = WizardStep.Wizard.SystemSeries == SystemSeries.FsMulti;

            bool isThreeWay = WizardStep.Wizard.SystemWayType == SystemWayType.ThreeWay;

            // Only divisions whose 3-way flag matches the three-way type are considered.
            foreach (TSOutdoorDivision division in TSApplication.Instance.TALVATOData.outdoorDivisions.Cast<TSOutdoorDivision>().Where(division => division._3way == isThreeWay))
            {
                float divisionMaxCapacity = float.MinValue;

                // Series other than gas-driven, electric and FS Multi qualify no division.
                switch (WizardStep.Wizard.SystemSeries)
                {
                    case SystemSeries.GasDriven:
                        if (TSupportedDivisions.isGasVRF(division))
                            divisionMaxCapacity = GetMaxCapacityWithLimitInOutdoorDivision(division);
                        break;
                    case SystemSeries.Electric:
                    case SystemSeries.FsMulti:
                        // && binds tighter than ||. A two-pipe mini division qualifies whatever
                        // its FS-multi flag is. An electric one qualifies only when IsFSMulti
                        // matches the FS Multi choice.
                        if ((WizardStep.Wizard.IsTwoPipeMini(division) ||
                             TSupportedDivisions.isElectricVRF(division) && division.IsFSMulti == isSelectedMultiFSOutdoor))
                        {
                            divisionMaxCapacity = GetMaxCapacityWithLimitInOutdoorDivision(division);
                        }
                        break;
                }

                if (divisionMaxCapacity > maxCapacity)
                    maxCapacity = divisionMaxCapacity;

                // Only divisions that actually produced a capacity are listed.
                if (!divisionMaxCapacity.Equals(float.MinValue))
                    WizardStep.OutdoorCapacityByDivisions.Add(new KeyValuePair<string, float>(division.DivisionName, divisionMaxCapacity));
            }

            return maxCapacity;
        }

        /// <summary>
        /// Takes the division's biggest nominal cooling capacity and scales it by the upper
        /// capacity ratio of a system built from those outdoors. For example, 100 with a maximum
        /// ratio of 130 gives 130.
        /// </summary>
        private static float GetMaxCapacityWithLimitInOutdoorDivision(TSOutdoorDivision division)
        {
            float divisionMaxCapacity = 0;

            SystemViewModel systemVm = new SystemViewModel();

            if (division.HasCombinations)
            {
                TSOUCombination maxCapacityCombination = new TSOUCombination();

                // Uses the stored combination capacity, or else the sum of its outdoors' nominal
                // cooling. A strict greater-than keeps the first of equal combinations.
                foreach (TSOUCombination combination in division.OutdoorCombinations)
                {
                    float currentCombinationCapacity = combination.CoolingCapacity ??
                                                       combination.OutdoorModels.Sum(
                                                           outdoor => TSApplication.Instance.TALVATOData.getOutdoorNominalCoolingCapacity(outdoor));

                    if (currentCombinationCapacity > divisionMaxCapacity)
                    {
                        divisionMaxCapacity = currentCombinationCapacity;
                        maxCapacityCombination = combination;
                    }
                }

                AddOutdoorsToSystem(systemVm, maxCapacityCombination.OutdoorModels);
            }

            else
            {
                // Divisions without combinations build the system from the first outdoor unit
                // only, so that the ratio limits can be read.
                AddOutdoorsToSystem(systemVm, new[] { division.outdoorUnits.Cast<TSOutdoor>().First().model });
                divisionMaxCapacity = GetMaxCapacityInOutdoorDivision(division);
            }

            float minRatio, maxRatio;
            systemVm.Model.GetCapacityRatioLimits(out minRatio, out maxRatio);
            return divisionMaxCapacity * maxRatio / 100;
        }

        /// <summary>
        /// Wraps each model name in an OutdoorModel and an OutdoorViewModel, then adds it to the
        /// system in the given order.
        /// </summary>
        private static void AddOutdoorsToSystem(IViewModelContainer systemViewModel, IEnumerable<string> outdoorModelNames)
        {
            foreach (OutdoorViewModel viewModelOutdoor in outdoorModelNames.Select(outdoorModelName => new OutdoorModel
            {
                ModelName = outdoorModelName
            }).Select(outdoorModel => new OutdoorViewModel(outdoorModel)))
            {
                systemViewModel.AddViewModel(viewModelOutdoor);
            }
        }

        /// <summary>
        /// Units are sorted by nominal cooling, largest first. Each restriction for the division
        /// picks the largest unit within its MaxHP, and the restriction whose pick is largest
        /// supplies the count. With units 56, 45 and 28 and one restriction admitting 45 with count
        /// 3, the restricted total is 135. The count then drops to 2, giving 56×2 = 112, so the
        /// method returns 135.
        /// </summary>
        private static float GetMaxCapacityInOutdoorDivision(TSOutdoorDivision outdoorDivision)
        {
            //Get high capacity
            var outdoors = outdoorDivision.outdoorUnits.Cast<TSOutdoor>().OrderByDescending(tsOutdoor => tsOutdoor.nominalCooling50).ToArray();

            TSOutdoor maxCapacityOutdoor = null;
            var maxCount = 0;

            var maxCountInDivision = TSApplication.Instance.TALVATOData.getMaxOutdoorForDivision(outdoorDivision.id);

            foreach (TSOutdoorUnitsRestrictions restriction in TSApplication.Instance.TALVATOData.OutdoorUnitsRestrictions.Where(
                rest => rest.OUDivisionID == outdoorDivision.id))
            {
                // First throws if no unit of the division fits the restriction's MaxHP.
                var outdoor = outdoors.First(tsOutdoor => tsOutdoor.HP <= restriction.MaxHP);
                if (maxCapacityOutdoor == null || maxCapacityOutdoor.nominalCooling50 < outdoor.nominalCooling50)
                {
                    maxCapacityOutdoor = outdoor;
                    maxCount = restriction.MaxCount;
                }
            }

            double divisionMax = 0;

            if (maxCapacityOutdoor != null)
            {
                divisionMax = maxCapacityOutdoor.nominalCooling50 * maxCount;
                // The pre-decrement also overwrites the division count, so the unrestricted
                // product uses one unit fewer than the restriction's count.
                maxCountInDivision = --maxCount;
            }

            // Without restrictions, this product alone decides: the largest unit times the
            // division's maximum outdoor count.
            divisionMax = Math.Max(divisionMax, outdoors.First().nominalCooling50 * maxCountInDivision); //one outdoor

            return (float)divisionMax;
        }

        /// <summary>
        /// Projects the indoor total as if the snapshot were pasted. A model adds that model's high
        /// nominal cooling. Otherwise type, total and heating must all be present, and the type
        /// must be allowed, for the unit chosen from them to add its capacity. In any other case
        /// nothing is added.
        /// </summary>
        private float GetAddedIndoorsCapacity()
        {
            float indoorsCapacity = WizardStep.Wizard.GetIndoorsCapacity();

            if (!string.IsNullOrEmpty(_rowValues[colOriginalModel.FieldName].ToString()))
            {
                TSOIndoor indoor =
                    TSApplication.Instance.TALVATOData.getIndoorDataObjectByModel(_rowValues[colOriginalModel.FieldName].ToString(), null);

                if (indoor != null)
                    indoorsCapacity += indoor.nominalCooling50High;
            }
            else if (!(Convert.IsDBNull(_rowValues["IndoorType"]) ||
                       Convert.IsDBNull(_rowValues["RequiredTotalCapacity"]) ||
                       Convert.IsDBNull(_rowValues["RequiredHeatingCapasity"])))
            {
                var indoorType = _rowValues["IndoorType"].ToString();
                // A value that does not parse leaves 0, so the unit is chosen with a 0
                // requirement.
                float totalCapacity; float.TryParse(_rowValues["RequiredTotalCapacity"].ToString(), out totalCapacity);
                float heatingCapacity; float.TryParse(_rowValues["RequiredHeatingCapasity"].ToString(), out heatingCapacity);
                TSIndoorDivision indoorDivision;
                if (IsValidIndoorType(indoorType, out indoorDivision))
                {
                    TSOIndoor indoor = WizardStep.Wizard.GetIndoorDataObjectByRequiredData(indoorType, totalCapacity, heatingCapacity);
                    indoorsCapacity += indoor != null ? indoor.nominalCooling50High : 0;
                }
            }

            return indoorsCapacity;
        }
    }
}
