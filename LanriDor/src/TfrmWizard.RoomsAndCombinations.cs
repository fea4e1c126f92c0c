/*
 * Validates the wizard's room and indoor-unit rows, keeps their room fields consistent with the
 * chosen model type, and builds candidate outdoor systems for AHU and WHE indoors. Validation
 * writes per-cell error codes through _errorHandler, where 0 clears a cell's error. Rows whose
 * ModelType equals the name of the TypeADbType1deprecated indoor group have their room name and
 * dimensions cleared, both from grid events and by a cleaning pass over whole tables. In
 * multi-floor mode each floor has its own table, named by a prefix plus the floor ID. Candidate
 * systems come from catalog indoor-to-outdoor combinations whose indoor side matches the given
 * indoors, and SetOuTable turns such a system into a row.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.OleDb;
using System.Diagnostics.Contracts;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraPrinting;
using VrfPrintExtension;
using LanriDor.Classes;
using LanriDor.Properties;
using Vrf.Core;
using Vrf.Core.enums;
using Vrf.Design;
using Microsoft.Win32;
using Vrf.Dxf;
using Vrf.Dxf.Entities;
using Vrf.Persistence;

namespace LanriDor
{
    public partial class TfrmWizard : Form
    {

        #region Validates

        /// <summary>
        /// roomNames is passed by ref and only ever appended to, so when a caller reuses one list
        /// across several floor tables, a name repeated on another floor is also reported as a
        /// duplicate.
        /// </summary>
        void ValidateRoomsListSingleDataTable(DataTable roomsDataTable, ref ArrayList roomNames)
        {
            foreach (DataRow row in roomsDataTable.Rows)
            {
                // ValidateRoomName returns true only when the name is empty and the model type is
                // not the deprecated group, so this branch flags a missing mandatory name.
                if (ValidateRoomName(row))
                {
                    _errorHandler.SetCellError(row, "RoomName", (int)CommonStringId.STRING_MANDATORY);
                }
                else
                {
                    // Names are trimmed and upper-cased before comparison, so "Room1 " and "room1"
                    // count as the same name.
                    var currentRoomName = row["RoomName"].ToString().Trim().ToUpper();
                    // An empty name reaching here belongs to a deprecated-group row; it skips the
                    // duplicate test, its error is cleared, and it is added to the list.
                    if (currentRoomName != string.Empty && roomNames.Contains(currentRoomName))
                    {
                        // The duplicate message differs depending on whether the multiple-floors
                        // layout is selected.
                        _errorHandler.SetCellError(row, "RoomName", (int)(rdoMultipleFloors.Checked ? CommonStringId.STRING_Duplicate_RoomID_for_1_floor : CommonStringId.STRING_Duplicate_RoomID));
                    }
                    else
                    {
                        roomNames.Add(currentRoomName);
                        _errorHandler.SetCellError(row, "RoomName", 0);
                    }
                }
                // The lambda accepts quantities from 1 to 100 inclusive; for example 0 or 101 gets
                // STRING_FORMAT_EXCEPTION.
                _errorHandler.SetCellError(row, "IndoorUnitQty", !row.IsSatisfiedCondition("IndoorUnitQty", (int qty) => qty >= 1 && qty <= 100) ? (int)CommonStringId.STRING_FORMAT_EXCEPTION : 0);
                // A null, empty or non-string ModelType is flagged, as is one that
                // IsValidModelTypeOnRoomsTab rejects.
                _errorHandler.SetCellError(row, "ModelType", string.IsNullOrEmpty(row["ModelType"] as string) || !IsValidModelTypeOnRoomsTab(row["ModelType"] as string) ? (int)CommonStringId.STRING_UNIDENTIFIED_COMPONENT : 0);
                // Each requirement and dimension column is checked the same way, with
                // STRING_FORMAT_EXCEPTION set on failure and 0 otherwise.
                _errorHandler.SetCellError(row, "coolingRequirement", !row.IsValuePositiveSingle("coolingRequirement") ? (int)CommonStringId.STRING_FORMAT_EXCEPTION : 0);
                _errorHandler.SetCellError(row, "sensibleRequirement", !row.IsValuePositiveSingle("sensibleRequirement") ? (int)CommonStringId.STRING_FORMAT_EXCEPTION : 0);
                _errorHandler.SetCellError(row, "heatingRequirement", !row.IsValuePositiveSingle("heatingRequirement") ? (int)CommonStringId.STRING_FORMAT_EXCEPTION : 0);
                _errorHandler.SetCellError(row, "RoomLength", !row.IsValuePositiveSingle("RoomLength") ? (int)CommonStringId.STRING_FORMAT_EXCEPTION : 0);
                _errorHandler.SetCellError(row, "RoomWidth", !row.IsValuePositiveSingle("RoomWidth") ? (int)CommonStringId.STRING_FORMAT_EXCEPTION : 0);
                _errorHandler.SetCellError(row, "RoomHeight", !row.IsValuePositiveSingle("RoomHeight") ? (int)CommonStringId.STRING_FORMAT_EXCEPTION : 0);
            }
        }

        /// <summary>
        /// Returns true when the row needs a room name but has none. The "RoomName" column takes
        /// precedence over "Room"; if neither column exists, the name stays empty and is treated as
        /// missing.
        /// </summary>
        private bool ValidateRoomName(DataRow dataRow)
        {
            bool needToValidate = true;
            string roomName = string.Empty;
            if (dataRow.Table.Columns.Contains("RoomName"))
            {
                // The as cast turns DBNull into null, which the empty check below treats as
                // missing.
                roomName = dataRow["RoomName"] as string;
            }
            else if (dataRow.Table.Columns.Contains("Room"))
            {
                roomName = dataRow["Room"] as string;
            }

            if (string.IsNullOrEmpty(roomName))
            {
                string modelType = dataRow["ModelType"] as string;
                if (modelType != null && modelType.Equals(GetIndoorGroupName(IndoorGroupType.TypeADbType1deprecated), StringComparison.InvariantCultureIgnoreCase))
                {
                    // The deprecated group carries no room data, so an empty name is acceptable
                    // for it.
                    needToValidate = false;
                }
            }
            else
            {
                needToValidate = false;
            }
            return needToValidate;
        }
        #endregion

        /// <summary>
        /// Returns one table per row of the floors table, in that row order. For prefix "Rooms" and
        /// floor ID 3 the table is "Rooms3". A missing floor table is cloned from the prefix-named
        /// template table, which copies the schema without rows, and is added to dataSet1 so later
        /// calls find it.
        /// </summary>
        List<DataTable> GetIDUOrRoomListTablesCollection(string tablePrefix)
        {
            var idusTables = new List<DataTable>();
            var dataReader = dataSet1.Tables[DefaultFloorsTableName].CreateDataReader();
            while (dataReader.Read())
            {
                // The cast requires the floors table's ID column to hold int values.
                int floorId = (int)dataReader["ID"];
                string floorTableName = string.Format("{0}{1}", tablePrefix, floorId);
                if (dataSet1.Tables.Contains(floorTableName))
                {
                    idusTables.Add(dataSet1.Tables[floorTableName]);
                }
                else
                {
                    DataTable newIduTable = dataSet1.Tables[tablePrefix].Clone();
                    newIduTable.TableName = floorTableName;
                    dataSet1.Tables.Add(newIduTable);
                    idusTables.Add(newIduTable);
                }
            }
            return idusTables;
        }

        private void SetBackground(TSystem system)
        {
            // Only mounting drawings take a background, and nothing changes unless an imported
            // document exists.
            var drawing = SystemDrawing.GetDrawing(system) as Design.MountingDrawing;
            if (drawing != null && RawImportedDocument != null)
            {
                drawing.BackgroundPath = BackgroundPath;
                drawing.RawBackground = RawImportedDocument;
                // A parsed DXF document takes priority; otherwise the raw import is set as an
                // image.
                if (DxfDocument != null)
                {
                    drawing.DxfDocument = DxfDocument;
                }
                else
                {
                    drawing.SetBackgroundImage(RawImportedDocument);
                }
            }            
        }

        /// <summary>
        /// Switching layout mode discards the grid states and every floor row, because room tables
        /// are organised differently per mode.
        /// </summary>
        private void rdoSimpleLayout_CheckedChanged(object sender, EventArgs e)
        {
            ClearWizardGridsStates();
            EraseTableRows(dataSet1.Tables[DefaultFloorsTableName]);
        }

        void EraseTableRows(DataTable table)
        {
            if (table != null)
            {
                table.Rows.Clear();
            }
        }

        string GetIndoorGroupName(IndoorGroupType indoorGroupType)
        {
            // Single throws unless exactly one indoor group has the requested type.
            return talvatoApp.TALVATOData.indoorGroups
                .OfType<TSIndoorGroup>()
                .Single(indoorGroup => indoorGroup.GroupType == indoorGroupType).groupName; 
        }

        /// <summary>
        /// Blocks editing of room name and dimension cells for deprecated-group rows and clears
        /// those cells instead. The row is read from the first selected row handle.
        /// </summary>
        private void OnGridViewRoomsShowingEditor(object sender, CancelEventArgs e)
        {
            GridView gridView = (GridView) sender;
            string focusedColumnName = gridView.FocusedColumn.FieldName;
            if (focusedColumnName == "RoomName"
                || focusedColumnName == "Room"
                || focusedColumnName == "RoomHeight"
                || focusedColumnName == "RoomWidth"
                || focusedColumnName == "RoomLength")
            {
                int rowHandle = gridView.GetSelectedRows()[0];
                DataRow dataRow = gridView.GetDataRow(rowHandle);
                string modelType = dataRow["ModelType"] as string;
                if (modelType!=null && modelType.Equals(GetIndoorGroupName(IndoorGroupType.TypeADbType1deprecated), StringComparison.InvariantCultureIgnoreCase))
                {
                    ResetRoomProperies(dataRow);
                    gridView.RefreshRow(rowHandle);
                    e.Cancel = true;
                }
            }
        }

        /// <summary>
        /// When a cell's new value is the deprecated group's name, the row's room fields are
        /// cleared immediately, so stale room data does not remain once that type is picked.
        /// </summary>
        private void OnGvRoomsCellValueChanging(object sender, CellValueChangedEventArgs e)
        {
            var tableADbType1Name = GetIndoorGroupName(IndoorGroupType.TypeADbType1deprecated);
            if (string.Equals(e.Value as string, tableADbType1Name, StringComparison.InvariantCultureIgnoreCase))
            {
                GridView gridView = (GridView)sender;
                int rowHandle = gridView.GetSelectedRows()[0];
                DataRow dataRow = gridView.GetDataRow(rowHandle);
                ResetRoomProperies(dataRow);
                gridView.RefreshRow(rowHandle);
            }
        }

        /// <summary>
        /// Only one of "RoomName" or "Room" is cleared, with "RoomName" first; dimensions become
        /// DBNull rather than zero.
        /// </summary>
        private static void ResetRoomProperies(DataRow row)
        {
            if (row.Table.Columns.Contains("RoomName"))
            {
                row["RoomName"] = string.Empty;
            }
            else if (row.Table.Columns.Contains("Room"))
            {
                row["Room"] = string.Empty;
            }
            if (row.Table.Columns.Contains("RoomHeight"))
            {
                row["RoomHeight"] = DBNull.Value;
            }
            if (row.Table.Columns.Contains("RoomWidth"))
            {
                row["RoomWidth"] = DBNull.Value;
            }
            if (row.Table.Columns.Contains("RoomLength"))
            {
                row["RoomLength"] = DBNull.Value;
            }
        }

        /// <summary>
        /// Builds one candidate system per catalog combination matching the AHU indoors and per
        /// combination matching the WHE indoors. Each system holds every indoor passed in, AHU and
        /// WHE alike, as drawing objects.
        /// </summary>
        private ArrayList GetAhuWhePosibilitiesForEcoi(IEnumerable<TIndoor> ahuWheIndoors, string selectedDivision)
        {
            var systems = new ArrayList();
            var combinations = new List<IndoorToOutdoorCombinations>();
            
            var tmpDiv = GetOutdoorDivisionFromDivisionName(selectedDivision);
            var ahuIndoors = ahuWheIndoors.Where(indoor => indoor.IsAhu).ToList();
            var weIndoors = ahuWheIndoors.Where(indoor => indoor.IsWhe).ToList();

            combinations.AddRange(GetOutdoorCombinations(IndoorOutdoorCombinationSides.Ahu, ahuIndoors));
            combinations.AddRange(GetOutdoorCombinations(IndoorOutdoorCombinationSides.Whe, weIndoors));

            foreach (IndoorToOutdoorCombinations combination in combinations)
            {
                var system = new TSystem();
                var outdoorModels = combination.OutdoorSideCombination;
                // Each outdoor model in the combination is looked up in the selected division; a
                // model found twice in the division, or listed twice in the combination, yields
                // two outdoor units.
                foreach (var outdoor in outdoorModels.SelectMany(model => tmpDiv.outdoorUnits.Cast<TSOutdoor>()
                                        .Where(unit => model == unit.model)
                                        .Select(unit => new TOutdoor
                                        {
                                            Model = unit.model
                                        })))
                {
                    system.OutdoorUnits.Add(outdoor);
                }
                system.DrawingObjects = new ArrayList();
                foreach (var indoor in ahuWheIndoors)
                {
                    system.DrawingObjects.Add(indoor);
                }
                // Combinations whose outdoor models are absent from the division produce no
                // system.
                if (system.OutdoorUnits.Count != 0)
                {
                    systems.Add(system);
                }
            }
            return systems;
        }

        /// <summary>
        /// Produces one single-outdoor system per outdoor unit of the division, with no indoor
        /// matching and no drawing objects assigned.
        /// </summary>
        private ArrayList GetAhuWhePosibiliteisForGhp(string selectedDivision)
        {
            var systems = new ArrayList();
            TSOutdoorDivision tmpDiv = GetOutdoorDivisionFromDivisionName(selectedDivision);
            foreach (TSOutdoor outdoor in tmpDiv.outdoorUnits)
            {
                var outdoorUnit = new TOutdoor
                {
                    Model = outdoor.model
                };
                var system = new TSystem();
                system.OutdoorUnits.Add(outdoorUnit);
                systems.Add(system);
            }
            return systems;
        }

        /// <summary>
        /// Indoors and catalog entries are compared as sorted lists, so order does not matter but
        /// counts do. For example, an AHU model "B, A" plus an indoor "C" gives [A, B, C], which
        /// matches a combination listing C, A, B but not A, B, C, C.
        /// </summary>
        private static IEnumerable<IndoorToOutdoorCombinations> GetOutdoorCombinations(IndoorOutdoorCombinationSides combinationSides, List<TIndoor> indoors)
        {
            var availableCombinationsForProductGroup =
                TSApplication.Instance.TALVATOData.IndoorToOutdoorCombinations.Where(
                    c => c.CombinationSides == combinationSides);
            var sortedIndoorsModels = new List<string>();
            foreach (var indoor in indoors)
            {
                if (indoor.IsAhu)
                {
                    // An AHU model string may name several models separated by commas; each is
                    // trimmed and matched separately.
                    var modelsInSmartController = indoor.Model.Split(',');
                    List<string> ahuMode = modelsInSmartController.Select(m => m.Trim()).ToList();
                    sortedIndoorsModels.AddRange(ahuMode);
                }
                else
                {
                    sortedIndoorsModels.Add(indoor.Model);
                }
            }
            sortedIndoorsModels = sortedIndoorsModels.OrderBy(m => m).ToList();
            // Both sides are sorted with the same default string ordering, which is required for
            // SequenceEqual to act as a set comparison.
            var sortedCombinationToIndoorModels = availableCombinationsForProductGroup.Where(combination =>
                combination.IndoorSideCombination.OrderBy(m => m).SequenceEqual(sortedIndoorsModels)).ToList();
            return sortedCombinationToIndoorModels;
        }

        /// <summary>
        /// When several divisions share the name, the last one wins; when none does, a new empty
        /// TSOutdoorDivision is returned.
        /// </summary>
        private TSOutdoorDivision GetOutdoorDivisionFromDivisionName(string divisionName)
        {
            TSOutdoorDivision tmpDiv = new TSOutdoorDivision();
            foreach (TSOutdoorDivision div in talvatoApp.TALVATOData.outdoorDivisions.Cast<TSOutdoorDivision>().Where(div => (div.divisionName == divisionName)))
            {
                tmpDiv = div;
            }
            return tmpDiv;
        }

        /// <summary>
        /// Writes a system as a row of the Systems table. NominalCoolingCapacity covers all outdoor
        /// units, but only the first three fill OU1 to OU3 and count toward HP; a four-unit system
        /// therefore has HP summed from three units.
        /// </summary>
        private void SetOuTable(DataSet dsOutdoors, TSystem tmpSystem, int index)
        {
            DataRow newOU = dsOutdoors.Tables["Systems"].NewRow();
            int tmpCap = 0;
            double totalCapacity = tmpSystem.totalOUNominalCooling(tmpSystem.OutdoorUnits, talvatoApp.TALVATOData);
            newOU["NominalCoolingCapacity"] = totalCapacity;
            newOU["CapacityRatio"] = DBNull.Value;
            newOU["Preferred"] = false;
            newOU["Index"] = index;
            for (int j = 1; j <= tmpSystem.OutdoorUnits.Count && j <= 3; j++)
            {
                string m = string.Format("OU{0}", j);
                newOU[m] = ((TOutdoor)tmpSystem.OutdoorUnits[j - 1]).Model;
                tmpCap = tmpCap + talvatoApp.TALVATOData.getOutdoorHP(((TOutdoor)tmpSystem.OutdoorUnits[j - 1]).Model);
            }
            newOU["HP"] = tmpCap;
            //check if row exist
            bool rowIsNotUnique = CheckNewRowIsNotAllreadyPresent(newOU, dsSelectOutdoor.Tables["Systems"].Rows);
            if (rowIsNotUnique)
                dsOutdoors.Tables["Systems"].Rows.Add(newOU);
        }

        /// <summary>
        /// In multi-floor mode every floor table is cleaned, and missing ones are created first;
        /// otherwise only the prefix-named table is cleaned.
        /// </summary>
        void PerformRoomInfoCleaning(string tablePrefix)
        {
            if (rdoMultipleFloors.Checked)
            {
                List<DataTable> indoorUnitsTables = GetIDUOrRoomListTablesCollection(tablePrefix);
                foreach (DataTable dataTable in indoorUnitsTables)
                {
                    PerformRoomInfoCleaningForRow(dataTable);
                }
            }
            else
            {
                DataTable dataTable = dataSet1.Tables[tablePrefix];
                PerformRoomInfoCleaningForRow(dataTable);
            }
        }

        /// <summary>
        /// Clears room fields on each deprecated-group row of the table; other rows are left
        /// unchanged.
        /// </summary>
        void PerformRoomInfoCleaningForRow(DataTable dataTable)
        {
            foreach (DataRow row in dataTable.Rows)
            {
                string modelType = row["ModelType"] as string;
                if (modelType != null && modelType.Equals(GetIndoorGroupName(IndoorGroupType.TypeADbType1deprecated), StringComparison.InvariantCultureIgnoreCase))
                {
                    ResetRoomProperies(row);
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            // The components container is disposed only on an explicit dispose, not during
            // finalization.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
