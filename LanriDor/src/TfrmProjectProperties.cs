/*
 * Opens a modal dialog that edits a project's name, designer and room list, and writes accepted
 * changes back to the shared ProjectViewModel. Rooms are copied into the tbRooms DataTable on
 * construction and marked unchanged, so afterwards each row's RowState shows what the user added,
 * edited or deleted. Grid edits keep cooling DB, WB and RH in step and re-run validation through
 * the ErrorHandler. On OK the fields and rooms are validated; only if no errors remain are the
 * changes recorded as undoable actions in one ActionManager transaction and the dialog closed with
 * DialogResult.OK.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraGrid.Views.Grid;
using Vrf;
using Vrf.Actions;
using Vrf.Presentation.ViewModels;
using LanriDor.Classes;
using MathUtils = LanriDor.Classes.MathUtils;
using LanriDor.Components;

namespace LanriDor
{
    public partial class TfrmProjectProperties : Form
    {
        #region Fields

        /// <summary>
        /// The project being edited in place; nothing is written to it until OK passes validation.
        /// </summary>
        private readonly ProjectViewModel _project;
        /// <summary>
        /// Collects control and cell errors; OnOkClick reads HasErrors to decide whether to apply
        /// changes.
        /// </summary>
        private readonly ErrorHandler _errorHandler;

        #endregion

        #region Constructors and Destructor

        public TfrmProjectProperties(ProjectViewModel project)
        {
            _errorHandler = new ErrorHandler();

            // Controls must exist before LocalizeControls sets their captions, so this call comes
            // first.
            InitializeComponent();

            Icon = Properties.Resources.AplIcon;

            LocalizeControls();

            // Assigned before LoadData because LoadRooms and the Remove-button check read _project
            // rather than the parameter.
            _project = project;

            LoadData(project);
        }

        private void LoadData(ProjectViewModel project)
        {
            tbProjectName.Text = project.ProjectName;
            tbDesigner.Text = project.Designer;

            LoadRooms();

            // With no rooms there is nothing to remove, so the button starts disabled.
            btnRemoveRoom.Enabled = _project.Rooms.Count > 0;
        }

        #endregion

        #region private methods

        private void LocalizeControls()
        {
            Text = TSApplication.Instance.translateString(587);
            lbDesigner.Text = TSApplication.Instance.translateString(589);
            lbProjectName.Text = TSApplication.Instance.translateString(588);
            btnCancel.Text = TSApplication.Instance.translateString(4);
            btnOk.Text = TSApplication.Instance.translateString(3);

            tabRooms.Text = TSApplication.Instance.translator.getString(194);
            tabGeneral.Text = TSApplication.Instance.translator.getString(361);
            colRoomName.Caption = TSApplication.Instance.translator.getString(421);
            gridBandCooling.Caption = TSApplication.Instance.translator.getString(202);
            gridBandHeating.Caption = TSApplication.Instance.translator.getString(204);
            gridBandDimensions.Caption = TSApplication.Instance.translator.getString(418);
            colCoolingDB.Caption = TSApplication.Instance.txt.Db;
            colCoolingWB.Caption = TSApplication.Instance.txt.Wb;
            colCoolingRH.Caption = TSApplication.Instance.txt.Rh;
            colHeatingDB.Caption = TSApplication.Instance.txt.Db;
            // Dimension captions get a metre suffix appended to the translated word.
            colLength.Caption = TSApplication.Instance.translator.getString(319) + " (m)";
            colHeight.Caption = TSApplication.Instance.translator.getString(420) + " (m)";
            colWidth.Caption = TSApplication.Instance.translator.getString(419) + " (m)";
            btnAddRoom.SetTextWithAutoEllipsis(TSApplication.Instance.translator.getString(483));
            btnRemoveRoom.SetTextWithAutoEllipsis(TSApplication.Instance.translator.getString(622));
        }

        private void OnOkClick(object sender, EventArgs args)
        {
            // Runs every check, including room rows, so all errors are flagged at once before
            // HasErrors is read.
            ValidateFields();

            if (!_errorHandler.HasErrors)
            {
                _project.Designer = tbDesigner.Text;
                _project.ProjectName = tbProjectName.Text;
                ApplyRoomSettings();
                _project.Model.projectChanged = true;
                // Setting DialogResult closes the modal form; on the error branch the dialog stays
                // open for corrections.
                DialogResult = DialogResult.OK;
            }
            else
            {
                MessageBox.Show(TSApplication.Instance.translator.getString(806),
                                TSApplication.Instance.translator.getString(5), MessageBoxButtons.OK,
                                MessageBoxIcon.Error);
            }
        }

        private void ValidateFields()
        {
            // Clears any earlier error first, so a name fixed since the last attempt no longer
            // counts.
            _errorHandler.SetControlError(tbProjectName, ErrorHandler.NoError);

            if (string.IsNullOrEmpty(tbProjectName.Text))
            {
                _errorHandler.SetControlError(tbProjectName, 1423);
            }
            else if (VrfFile.ContainsInvalidCharacters(tbProjectName.Text))
            {
                _errorHandler.SetControlError(tbProjectName, 1742);
            }

            ValidateRooms();
        }

        private void OnRoomHiddenEditor(object sender, EventArgs e)
        {
            var gridView = (GridView) sender;
            GridColumn column = gridView.FocusedColumn;
            if (column.FieldName.Equals("RoomName", StringComparison.InvariantCultureIgnoreCase))
            {
                // Only the name column is trimmed, after its editor closes, so stray spaces never
                // reach the duplicate check or the project.
                var val = (string)gridView.GetFocusedRowCellValue("RoomName");
                gridView.SetFocusedRowCellValue(column, val.Trim());
            }

            // Runs after every editor close, so cell errors update while the user types rather
            // than only on OK.
            ValidateRooms();
        }


        private void LoadRooms()
        {
            foreach (RoomViewModel room in _project.Rooms)
            {
                DataRow row = tbRooms.NewRow();

                row["RoomName"] = room.RoomName;
                row["CoolingDb"] = room.CoolingDb;
                row["CoolingWb"] = room.CoolingWb;
                // RH is recomputed from DB and WB, not read from the room, so the grid always
                // shows a value consistent with the two temperatures.
                row["CoolingRh"] = TRHCalcs.RH(room.CoolingDb, room.CoolingWb).ToString("0.0");
                row["HeatingDb"] = room.HeatingDb;
                // A zero dimension becomes DBNull so the cell shows empty; UpdateRoom turns empty
                // back into 0.
                row["Width"] = MathUtils.Equals(room.Width, 0f) ? DBNull.Value : (object) room.Width;
                row["Height"] = MathUtils.Equals(room.Height, 0f) ? DBNull.Value : (object) room.Height;
                row["Length"] = MathUtils.Equals(room.Length, 0f) ? DBNull.Value : (object) room.Length;

                tbRooms.Rows.Add(row);

            }

            // Marks every loaded row Unchanged, so ApplyRoomSettings sees only rows the user later
            // added, edited or deleted.
            dataSetRooms.AcceptChanges();
        }

        private void ValidateRooms()
        {
            // Names seen so far; the first occurrence passes and later ones are flagged, e.g. rows
            // "A", "B", "A" flag only the third. List.Contains compares case-sensitively.
            var names = new List<string>();
            foreach (DataRow row in tbRooms.Rows)
            {
                // Deleted rows are skipped because their current values can no longer be read.
                if (row.RowState != DataRowState.Deleted)
                {
                    if (string.IsNullOrEmpty(row["RoomName"].ToString().Trim()))
                    {
                        _errorHandler.SetCellError(row, "RoomName", 292);
                    }
                    else if (names.Contains(row["RoomName"].ToString().Trim()))
                    {
                        _errorHandler.SetCellError(row, "RoomName", 294);
                    }
                    else
                    {
                        names.Add(row["RoomName"].ToString().Trim());
                        _errorHandler.SetCellError(row, "RoomName", ErrorHandler.NoError);
                    }

                    // Cooling DB must be strictly greater than WB; otherwise DB gets error 711.
                    _errorHandler.SetCellError(row, "CoolingDb", CommonValidator.IsSatisfiedCondition(row, "CoolingDb", "CoolingWb", (float db, float wb) => (db > wb)) ? ErrorHandler.NoError : 711);
                    // RH must lie strictly between 0 and 100, so both 0 and 100 are rejected.
                    _errorHandler.SetCellError(row, "CoolingRh", CommonValidator.IsSatisfiedCondition(row, "CoolingRh", (float temp) => (temp > 0f && temp < 100f)) ? ErrorHandler.NoError : 712);
                    _errorHandler.SetCellError(row, "Length", CommonValidator.IsValuePositiveSingle(row, "Length") ? ErrorHandler.NoError : 806);
                    _errorHandler.SetCellError(row, "Width", CommonValidator.IsValuePositiveSingle(row, "Width") ? ErrorHandler.NoError : 806);
                    _errorHandler.SetCellError(row, "Height", CommonValidator.IsValuePositiveSingle(row, "Height") ? ErrorHandler.NoError : 806);
                }
            }
        }

        #region Rooms

        private void OnRoomCellValueChanged(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs args)
        {
            // Editing DB or WB recomputes RH; editing RH recomputes WB, keeping the three cooling
            // values in step.
            if (args.Column == colCoolingDB || args.Column == colCoolingWB)
            {
                // Works on the first selected row, not on args.RowHandle.
                DataRow row =
                    gridViewRooms.GetDataRow(gridViewRooms.GetSelectedRows()[0]);

                if (row != null)
                {
                    if (row["CoolingDb"] != DBNull.Value && row["CoolingWb"] != DBNull.Value)
                    {
                        var wb = (float)row["CoolingWb"];
                        var rh = TRHCalcs.RH((float)row["CoolingDb"], wb);
                        // An RH outside 0–100 is stored as 0.0; the value is formatted to one
                        // decimal before being stored.
                        row["CoolingRh"] = (rh >= 0f && rh <= 100f) ? rh.ToString("0.0") : 0.ToString("0.0");
                    }
                    else
                    {
                        // If either temperature is missing, RH is cleared rather than left stale.
                        row["CoolingRh"] = DBNull.Value;
                    }
                }
            }

            if (args.Column == colCoolingRH)
            {
                DataRow row = gridViewRooms.GetDataRow(gridViewRooms.GetSelectedRows()[0]);
                   
                if (row != null)
                {
                    if (row["CoolingDb"] != DBNull.Value && row["CoolingRh"] != DBNull.Value)
                    {
                        var db = (float) row["CoolingDb"];
                        var wb = TRHCalcs.WB((float) row["CoolingRh"], db);
                        row["CoolingWb"] = wb.ToString("0.0");
                    }
                }
            }
        }

        private void ApplyRoomSettings()
        {

            // All room changes go into one transaction so they form a single undo step.
            using (ActionManager.Transaction transaction = _project.ActionManager.CreateTransaction())
            {
                IDictionary<RoomViewModel, DataRow> rowsToUpdate = new Dictionary<RoomViewModel, DataRow>();

                foreach (DataRow row in tbRooms.Rows)
                {
                    switch (row.RowState)
                    {
                        // New rooms are registered first, then their properties are recorded as
                        // set actions against the new object.
                        case DataRowState.Added:
                            {
                                var room = new RoomViewModel();
                                _project.RecordAddRoomAction(room);
                                UpdateRoom(room, row);
                                break;
                            }

                        case DataRowState.Deleted:
                            {
                                // A deleted row's current values are inaccessible, so the room is
                                // found by its original name; SingleOrDefault throws if two
                                // project rooms share that name.
                                var name = row["RoomName", DataRowVersion.Original] as string;
                                RoomViewModel deletingRoom =
                                    _project.Rooms.SingleOrDefault(r => r.RoomName == name);
                                if (deletingRoom != null)
                                    _project.RecordRemoveRoomAction(deletingRoom);
                            }
                            break;

                        case DataRowState.Modified:
                            {
                                // Matching by original name lets a renamed row still find its
                                // room.
                                var name = row["RoomName", DataRowVersion.Original] as string;
                                RoomViewModel modifiedRoom =
                                    _project.Rooms.SingleOrDefault(r => r.RoomName == name);
                                if (modifiedRoom != null)
                                    rowsToUpdate.Add(modifiedRoom, row);
                            }
                            break;
                    }
                }

                // Modified rooms are updated after the loop over rows has recorded every add and
                // remove.
                foreach (var roomRow in rowsToUpdate)
                {
                    UpdateRoom(roomRow.Key, roomRow.Value);
                    // A room left without length or width is taken out of drawings.
                    if (roomRow.Key.Length == 0 || roomRow.Key.Width == 0)
                    {
                        _project.RemoveRoomFromDrawings(roomRow.Key);
                    }
                }


                // UpdateRoom records only differing values, so an untouched dialog records no
                // actions and nothing is committed.
                if (transaction.ActionsCount > 0)
                    transaction.Commit();
            }
        }

        private void UpdateRoom(RoomViewModel room, DataRow row)
        {
            // Each property is recorded only when it differs, keeping the transaction's action
            // count meaningful.
            if (room.RoomName != row["RoomName"].ToString())
                _project.RecordSetPropertyAction(room, "RoomName", row["RoomName"]);

            if (row["CoolingDb"] != DBNull.Value && room.CoolingDb != (float)row["CoolingDb"])
                _project.RecordSetPropertyAction(room, "CoolingDb", (float)row["CoolingDb"]);

            if (row["CoolingWb"] != DBNull.Value && room.CoolingWb != (float)row["CoolingWb"])
                _project.RecordSetPropertyAction(room, "CoolingWb", (float)row["CoolingWb"]);

            if (row["CoolingRh"] != DBNull.Value && room.CoolingRh != (float)row["CoolingRh"])
                _project.RecordSetPropertyAction(room, "CoolingRh", (float)row["CoolingRh"]);

            if (row["HeatingDb"] != DBNull.Value && room.HeatingDb != (float)row["HeatingDb"])
                _project.RecordSetPropertyAction(room, "HeatingDb", (float)row["HeatingDb"]);

            float roomHeight;
            // Length, Width and Height columns have no DataType and hold strings; empty or
            // unparseable text becomes 0, e.g. "4.5" gives 4.5 and "abc" gives 0.
            var height = row["Height"] == DBNull.Value ? 0f : (float.TryParse((string)row["Height"], out roomHeight) ? roomHeight : 0f);
            if (room.Height != height)
                _project.RecordSetPropertyAction(room, "Height", height);

            float roomLength;
            var length = row["Length"] == DBNull.Value ? 0f : float.TryParse((string)row["Length"], out roomLength) ? roomLength : 0f;
            if (room.Length != length)
                _project.RecordSetPropertyAction(room, "Length", length);

            float roomWidth;
            var width = row["Width"] == DBNull.Value ? 0f : (float.TryParse((string)row["Width"], out roomWidth) ? roomWidth : 0f);
            if (room.Width != width)
                _project.RecordSetPropertyAction(room, "Width", width);
        }

        private void btnRemoveRoom_Click(object sender, EventArgs e)
        {
            foreach (int value in gridViewRooms.GetSelectedRows())
            {
                var row = gridViewRooms.GetDataRow(value);
                var name = row["RoomName"] as string;

                // Rows added in this session have no Original version, so they match no project
                // room and are deleted without a prompt.
                var originalName = row.HasVersion(DataRowVersion.Original) ? row["RoomName", DataRowVersion.Original] as string : null;

                RoomViewModel room = (from r in _project.Rooms where r.RoomName == originalName select r).FirstOrDefault();
                if (room != null)
                {
                    // Counts indoor units across all systems that point at this room; if any do,
                    // the user must confirm before the row is deleted.
                    int count = _project.Systems.Select(s => s.IndoorViewModels.Where(i => i.Room == room).Count()).Sum();
                    if (count > 0)
                    {
                        if (TSApplication.Instance.translator.translateDialog(249,247, MessageBoxButtons.YesNo, MessageBoxIcon.Question, name, count.ToString()) == DialogResult.Yes)
                            row.Delete();
                    }
                    else
                    {
                        // Errors are cleared before deleting, since ValidateRooms skips deleted
                        // rows and would not clear them.
                        _errorHandler.ClearAllGridRowPossibleErrors(row);
                        row.Delete();
                    }
                }
                else
                {
                    _errorHandler.ClearAllGridRowPossibleErrors(row);
                    row.Delete();
                }

                // Re-validating after each deletion can clear a duplicate-name error that the
                // removed row caused.
                ValidateRooms();
            }

            btnRemoveRoom.Enabled = gridViewRooms.RowCount > 0;
        }


        private void btnAddRoom_Click(object sender, EventArgs e)
        {
            DataRow row = tbRooms.NewRow();
            // The translated base name is made unique against the existing rows so a new row does
            // not trip the duplicate-name check.
            row["RoomName"] = NameGenerator.GenerateUniqueName(tbRooms.Rows, "RoomName", TSApplication.Instance.translateString(1794));
            row["CoolingDb"] = 27f;
            row["CoolingWb"] = 19f;
            // The RH default is stored directly alongside DB 27 and WB 19, since this path does
            // not trigger CellValueChanged.
            row["CoolingRh"] = 46.3f;
            row["HeatingDb"] = 20f;

            try
            {
                tbRooms.Rows.Add(row);
                btnRemoveRoom.Enabled = true;
                // Focuses the new last row's name cell and opens its editor so the user can rename
                // it at once.
                gridViewRooms.MoveLast();
                gridViewRooms.FocusedColumn = gridViewRooms.Columns["RoomName"];
                gridViewRooms.ShowEditor();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }

            ValidateRooms();
        }

        #endregion

        #endregion
    }
}
