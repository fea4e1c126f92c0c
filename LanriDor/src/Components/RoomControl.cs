/*
 * Shows the given rooms in a banded grid and lets the user edit them, backed by a DataTable the
 * control builds itself. The constructor builds and binds the table and reads default design
 * conditions. On Load it translates captions, copies each RoomInfo view model into a row and binds
 * the table to the grid. Adding, removing and editing cells rerun ValidateRooms, which records
 * per-cell errors in the ErrorHandler that IsValid reads. Cooling cell edits keep RH and WB in
 * step through TRHCalcs.
 */
namespace LanriDor.Components
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Linq;
    using System.Windows.Forms;
    using DevExpress.XtraGrid.Views.Base;
    using DevExpress.XtraGrid.Views.Grid;
    using Vrf.Core;
    using Vrf.Presentation.ViewModels;
    using LanriDor.Classes;

    public partial class RoomControl : UserControl
    {
        public const string RoomName = "RoomName";
        public const string CoolingDb = "CoolDB";
        public const string CoolingWb = "CoolWB";
        public const string CoolingRH = "CoolRH";
        public const string HeatingDb = "HeatDB";
        public const string RoomHeight = "RoomHeight";
        public const string RoomWidth = "RoomWidth";
        public const string RoomLength = "RoomLength";
        /// <summary>
        /// Holds the cell errors ValidateRooms sets; RemoveRoom clears a row's errors before
        /// deleting it, and IsValid reads the result.
        /// </summary>
        private readonly ErrorHandler _errorHandler;
        /// <summary>
        /// Read once by LoadRooms to fill the table, and again by GetRoomUsageCount when a loaded
        /// room is removed.
        /// </summary>
        private readonly IEnumerable<RoomInfo> _rooms;

        public RoomControl(IEnumerable<RoomInfo> rooms)
        {
            // InitializeTable must follow InitializeComponent, because it sets FieldName on the
            // grid columns the designer creates, and its names replace the designer's.
            InitializeComponent();
            InitializeTable();
            _rooms = rooms;
            _errorHandler = new ErrorHandler();

            // Within this class these defaults only seed rows made by AddRoom; callers can
            // overwrite them through the public setters.
            var defaultDesignCondition = ExtraData.GetParam<TDesignConditions>(SimpleDataParams.DefaultDesignConditions);
            DefaultCoolingDb = defaultDesignCondition.cooling.indoorDryBulb;
            DefaultCoolingWb = defaultDesignCondition.cooling.indoorWetBulb;
            DefaultCoolingRh = defaultDesignCondition.cooling.indoorRH;
            DefaultHeatingDb = defaultDesignCondition.heating.indoorDryBulb;
        }

        public DataTable RoomTable { get; private set; }

        public float DefaultCoolingDb { get; set; }
        public float DefaultCoolingWb { get; set; }
        public float DefaultCoolingRh { get; set; }
        public float DefaultHeatingDb { get; set; }

        /// <summary>
        /// True when the handler holds no error, as left by the last ValidateRooms pass and any
        /// clears done on removal.
        /// </summary>
        public bool IsValid { get { return !_errorHandler.HasErrors; } }

        private void InitializeTable()
        {
            // The float columns start at 0, while the name and dimension columns have no DataType
            // and so are string columns that start null.
            RoomTable = new DataTable();
            var roomName = new DataColumn(RoomName);
            var cooldb = new DataColumn(CoolingDb) { DataType = typeof(float), DefaultValue = 0 };
            var coolwb = new DataColumn(CoolingWb) { DataType = typeof(float), DefaultValue = 0 };
            var coolrh = new DataColumn(CoolingRH) { DataType = typeof(float), DefaultValue = 0 };
            var heatdb = new DataColumn(HeatingDb) { DataType = typeof(float), DefaultValue = 0 };
            var roomlen = new DataColumn(RoomLength);
            var roomwid = new DataColumn(RoomWidth);
            var roomhei = new DataColumn(RoomHeight);
            var reqdCooling = new DataColumn("ReqdCooling") { DataType = typeof(float), DefaultValue = 0 };
            var reqdSensible = new DataColumn("ReqdSensible") { DataType = typeof(float), DefaultValue = 0 };
            var reqdHeating = new DataColumn("ReqdHeating") { DataType = typeof(float), DefaultValue = 0 };
            RoomTable.Columns.AddRange(new[] { roomName, cooldb, coolwb, coolrh, heatdb, reqdCooling, reqdSensible, reqdHeating, roomlen, roomwid, roomhei });

            // Binding the columns.
            colRoomName.FieldName = RoomName;
            colDBCool.FieldName = CoolingDb;
            colWBCool.FieldName = CoolingWb;
            colRHCool.FieldName = CoolingRH;
            colDBHeat.FieldName = HeatingDb;
            colLength.FieldName = RoomLength;
            colWidth.FieldName = RoomWidth;
            colHeight.FieldName = RoomHeight;
        }

        /// <summary>
        /// Called from the Load handler, before the table is bound to the grid.
        /// </summary>
        private void LoadRooms()
        {
            foreach (RoomInfo roomInfo in _rooms)
            {
                RoomViewModel viewModel = roomInfo.Room;
                DataRow r = RoomTable.NewRow();
                r[RoomName] = viewModel.RoomName;
                r[CoolingDb] = viewModel.CoolingDb;
                r[CoolingWb] = viewModel.CoolingWb;
                r[CoolingRH] = viewModel.CoolingRh;
                r[HeatingDb] = viewModel.HeatingDb;
                // A zero dimension is stored as DBNull so the cell shows blank instead of 0; a
                // width of 0 gives an empty cell, a width of 3.5 gives 3.5.
                if (MathUtils.Equals(viewModel.Width, 0))
                {
                    r[RoomWidth] = System.DBNull.Value;
                }
                else
                {
                    r[RoomWidth] = viewModel.Width;
                }

                if (MathUtils.Equals(viewModel.Height, 0))
                {
                    r[RoomHeight] = System.DBNull.Value;
                }
                else
                {
                    r[RoomHeight] = viewModel.Height;
                }

                if (MathUtils.Equals(viewModel.Length, 0))
                {
                    r[RoomLength] = System.DBNull.Value;
                }
                else
                {
                    r[RoomLength] = viewModel.Length;
                }

                RoomTable.Rows.Add(r);
            }
            // Marks the loaded rows Unchanged and gives them an Original version, which RemoveRoom
            // uses to find a room by its pre-edit name.
            RoomTable.AcceptChanges();
        }

        private void OnRoomControlLoad(object sender, EventArgs e)
        {
            colRoomName.Caption = TSApplication.Instance.translator.getString(104);
            gridBandCooling.Caption = TSApplication.Instance.translator.getString(202);
            gridBandHeating.Caption = TSApplication.Instance.translator.getString(204);
            gridBandDimensions.Caption = TSApplication.Instance.translator.getString(418);
            this.colDBCool.Caption = TSApplication.Instance.translateString(336);
            this.colWBCool.Caption = TSApplication.Instance.translateString(367);
            this.colRHCool.Caption = TSApplication.Instance.translateString(373);
            this.colDBHeat.Caption = TSApplication.Instance.translateString(336);
            colLength.Caption = TSApplication.Instance.translator.getString(319) + " (m)";
            colHeight.Caption = TSApplication.Instance.translator.getString(420) + " (m)";
            colWidth.Caption = TSApplication.Instance.translator.getString(419) + " (m)";

            this.btnAddRoom.SetTextWithAutoEllipsis(TSApplication.Instance.translateString(483));
            this.btnRemoveRoom.SetTextWithAutoEllipsis(TSApplication.Instance.translator.getString(275));
            
 
            // The Remove button starts disabled when there are no rooms to load.
            this.LoadRooms();
            this.btnRemoveRoom.Enabled = RoomTable.Rows.Count > 0;
            this.gcRooms.DataSource = RoomTable;
        }

        private void RemoveRoom(object sender, EventArgs args)
        {
            // Selected rows are copied to a list of DataRows before any Delete, so deleting one
            // does not disturb the handles still being read.
            foreach (var r in this.gvRooms.GetSelectedRows().Select(h => this.gvRooms.GetDataRow(h)).ToList())
            {
                string roomName = r[RoomName].ToString();
                // A loaded room is looked up by the name it had before any edit in this table; a
                // row added since loading is no room yet.
                int usageCount = r.HasVersion(DataRowVersion.Original) ? GetRoomUsageCount(r[RoomName, DataRowVersion.Original].ToString()) : 0;
                // A room in use needs the user's Yes before it goes; on No the row stays.
                if (usageCount > 0)
                {
                    DialogResult answer = TSApplication.Instance.translator
                        .translateDialog(249, 247, MessageBoxButtons.YesNo, MessageBoxIcon.Question, roomName, usageCount.ToString());
                    if (answer == DialogResult.Yes)
                    {
                        // Errors are cleared before Delete so a deleted row leaves nothing that
                        // would keep IsValid false.
                        this._errorHandler.ClearAllGridRowPossibleErrors(r);
                        r.Delete();
                    }
                }
                else
                {
                    this._errorHandler.ClearAllGridRowPossibleErrors(r);
                    r.Delete();
                }
                // Rerun after each removal so a duplicate-name error on a surviving row clears
                // once its twin is gone.
                this.ValidateRooms();
            }
            this.btnRemoveRoom.Enabled = this.gvRooms.RowCount > 0;
        }

        private void AddRoom(object sender, EventArgs args)
        {
            DataRow r = this.RoomTable.NewRow();

            // The name is made unique among the table's rows from a translated base; dimensions
            // stay null until the user fills them.
            r[RoomName] = NameGenerator.GenerateUniqueName(this.RoomTable.Rows, RoomName, TSApplication.Instance.translateString(1795));
            r[CoolingDb] = DefaultCoolingDb;
            r[CoolingWb] = DefaultCoolingWb;
            r[CoolingRH] = DefaultCoolingRh;
            r[HeatingDb] = DefaultHeatingDb;

            this.RoomTable.Rows.Add(r);
            this.btnRemoveRoom.Enabled = true;

            // Sorting is switched off on every grid column, so the new row is last; focusing its
            // name cell and opening the editor lets the user type the name at once.
            gvRooms.MoveLast();
            gvRooms.FocusedColumn = gvRooms.Columns[RoomName];
            this.gvRooms.ShowEditor();

            this.ValidateRooms();
        }

        /// <summary>
        /// Keeps the cooling cells consistent: a DB or WB edit recomputes RH, and an RH edit
        /// recomputes WB from DB.
        /// </summary>
        private void OnRoomsGridViewCellValueChanged(object sender, CellValueChangedEventArgs args)
        {
            if (args.Column == this.colDBCool || args.Column == this.colWBCool)
            {
                // The row being edited is taken from the event arguments.
                var r = this.gvRooms.GetDataRow(args.RowHandle);

                if (r != null)
                {
                    if (r[CoolingDb] != DBNull.Value && r[CoolingWb] != DBNull.Value)
                    {
                        float wb = (float)r[CoolingWb];

                        float rh = TRHCalcs.RH((float)(r[CoolingDb]), wb);
                        // The RH is written as a one-decimal string that the float column
                        // converts. For example, 45.23 becomes 45.2, while a result outside
                        // 0..100, such as 104, becomes 0.0.
                        r[CoolingRH] = ((rh >= 0) && (rh <= 100) ? rh.ToString("0.0") : (0).ToString("0.0"));
                    }
                    else
                    {
                        // With DB or WB empty, RH cannot be derived, so it is cleared.
                        r[CoolingRH] = DBNull.Value;
                    }
                }
            }
            else if (args.Column == this.colRHCool)
            {
                var r = this.gvRooms.GetDataRow(args.RowHandle);

                // WB is recomputed only when both DB and RH are present; otherwise it is left as
                // it was.
                if (r != null && r[CoolingDb] != DBNull.Value && r[CoolingRH] != DBNull.Value)
                {
                    float db = (float)r[CoolingDb];
                    float wb = TRHCalcs.WB((float)(r[CoolingRH]), db);
                    r[CoolingWb] = wb.ToString("0.0");
                }
            }
        }

        /// <summary>
        /// Runs whenever a cell editor closes. Room names are trimmed first so that validation
        /// compares trimmed text, then the whole table is revalidated.
        /// </summary>
        private void OnGridViewRoomsHiddenEditor(object sender, EventArgs e)
        {
            GridView view = (GridView)sender;

            var column = view.FocusedColumn;
            if (column.FieldName.Equals(RoomName, StringComparison.InvariantCultureIgnoreCase))
            {
                var roomname = (string)view.GetFocusedRowCellValue(RoomName);
                view.SetFocusedRowCellValue(column, roomname.Trim());
            }
            this.ValidateRooms();
        }

        /// <summary>
        /// Each pass sets or clears every checked cell on every row that is not deleted, so a
        /// corrected cell loses its old error.
        /// </summary>
        private void ValidateRooms()
        {
            var roomTable = this.RoomTable;
            var roomNames = new List<string>();
            foreach (DataRow r in roomTable.Rows)
            {
                if (r.RowState != DataRowState.Deleted)
                {
                    // Rows are checked in table order, and the first row with a trimmed name is
                    // accepted while later rows with the same name get 294. For example, with
                    // "Office" and " Office ", only the second is marked; the match is
                    // case-sensitive.
                    if (string.IsNullOrEmpty(r[RoomName].ToString().Trim()))
                    {
                        this._errorHandler.SetCellError(r, RoomName, 292);
                    }
                    else
                    {
                        if (roomNames.Contains(r[RoomName].ToString().Trim()))
                        {
                            this._errorHandler.SetCellError(r, RoomName, 294);
                        }
                        else
                        {
                            roomNames.Add(r[RoomName].ToString().Trim());
                            this._errorHandler.SetCellError(r, RoomName, ErrorHandler.NoError);
                        }
                    }
                    // Error 711 is set unless DB is strictly above WB, so DB 24 with WB 24 is
                    // flagged.
                    this._errorHandler.SetCellError(r, CoolingDb, !r.IsSatisfiedCondition<float, float>(CoolingDb, CoolingWb, (db, wb) => db > wb) ? 711 : ErrorHandler.NoError);
                    // RH must lie in the range from 0 up to, but not including, 100.
                    this._errorHandler.SetCellError(r, CoolingRH, !r.IsSatisfiedCondition<float>(CoolingRH, temp => temp >= 0 && temp < 100) ? 712 : ErrorHandler.NoError);
                    // Each dimension must pass IsValuePositiveSingle or gets error 806.
                    this._errorHandler.SetCellError(r, RoomLength, !r.IsValuePositiveSingle(RoomLength) ? 806 : ErrorHandler.NoError);
                    this._errorHandler.SetCellError(r, RoomWidth, !r.IsValuePositiveSingle(RoomWidth) ? 806 : ErrorHandler.NoError);
                    this._errorHandler.SetCellError(r, RoomHeight, !r.IsValuePositiveSingle(RoomHeight) ? 806 : ErrorHandler.NoError);
                }
            }
        }

        /// <summary>
        /// Matches the name exactly and case-sensitively. An unknown name gives 0, and two rooms
        /// with the same name make SingleOrDefault throw.
        /// </summary>
        private int GetRoomUsageCount(string roomName)
        {
            RoomInfo roomInfo = _rooms.SingleOrDefault(room => room.Room.RoomName.Equals(roomName));
            if (roomInfo == null) return 0;
            return roomInfo.IndoorsCount;
        }
    }
}
