/*
 * Edits a system's design temperatures, floors and rooms in a dialog and writes the edits back as
 * recorded actions. The constructor copies the view model's values into six text boxes and two
 * grids. Each grid row keeps the floor or room it came from in its Tag, so a row with no Tag is
 * new and a model with no row left was removed. The add and remove buttons change only the grids.
 * OK validates every field, then records removals, additions and changed values in one
 * transaction, which it commits only when something was recorded; Cancel records nothing.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraTab;
using Vrf.Actions;
using Vrf.Presentation.ViewModels;
using LanriDor.Classes;

namespace LanriDor
{
    /// <summary>
    /// The system's properties: its design conditions, its floors and its rooms, on one tab each.
    /// Callers open it on the tab they need (floorTab.SelectedTabPage). OK records every change in
    /// one undo step of the system and tells through IsSystemPropertiesChanged whether there was
    /// any.
    /// </summary>
    public class TfrmSystemProperties : Form
    {
        /// <summary>
        /// The system being edited; nothing on it changes until OK records actions through it.
        /// </summary>
        private readonly SystemViewModelBase _system;
        /// <summary>
        /// Shows and clears the error marks on the design text boxes; grid cells carry their own
        /// ErrorText instead.
        /// </summary>
        private readonly ErrorHandler _errorHandler = new ErrorHandler();

        public XtraTabControl floorTab;
        public XtraTabPage tabDesign;
        public XtraTabPage tabFloors;
        public XtraTabPage tabRooms;

        private TextBox tbCoolingIndoorDb;
        private TextBox tbCoolingIndoorWb;
        private TextBox tbCoolingOutdoorDb;
        private TextBox tbHeatingIndoorDb;
        private TextBox tbHeatingOutdoorDb;
        private TextBox tbHeatingOutdoorWb;
        /// <summary>
        /// Columns Name and Elevation, in metres; rows are added only by code, since the grid does
        /// not let the user add rows.
        /// </summary>
        private DataGridView gridFloors;
        /// <summary>
        /// Columns RoomName, CoolingDb, CoolingWb and HeatingDb; ValidateGrid and ApplyRooms read
        /// them by position, so this order matters.
        /// </summary>
        private DataGridView gridRooms;
        private Button btnAddFloor;
        private Button btnRemoveFloor;
        private Button btnAddRoom;
        private Button btnRemoveRoom;
        private Button btnOk;
        private Button btnCancel;

        public TfrmSystemProperties(SystemViewModelBase system)
        {
            _system = system;

            // Controls are built first, since LocalizeControls looks up grid columns and LoadData
            // adds rows to grids that must already exist.
            InitializeComponent();
            Icon = Properties.Resources.AplIcon;
            LocalizeControls();
            LoadData();
        }

        /// <summary>
        /// True once OK has recorded at least one change.
        /// </summary>
        public bool IsSystemPropertiesChanged { get; private set; }

        private void LocalizeControls()
        {
            var translator = TSApplication.Instance.translator;
            Text = translator.getString(196);
            tabDesign.Text = translator.getString(196);
            tabFloors.Text = translator.getString(193);
            tabRooms.Text = translator.getString(194);
            btnAddFloor.Text = translator.getString(383);
            btnRemoveFloor.Text = translator.getString(1402);
            btnAddRoom.Text = translator.getString(483);
            btnRemoveRoom.Text = translator.getString(622);
            btnOk.Text = translator.getString(3);
            btnCancel.Text = translator.getString(4);

            // The column keys are the names given to CreateGrid in InitializeComponent; both
            // places must use the same strings.
            gridFloors.Columns["Name"].HeaderText = translator.getString(384);
            gridFloors.Columns["Elevation"].HeaderText = translator.getString(385) + " (m)";
            gridRooms.Columns["RoomName"].HeaderText = translator.getString(421);
            gridRooms.Columns["CoolingDb"].HeaderText = translator.getString(202) + " " + TSApplication.Instance.txt.Db;
            gridRooms.Columns["CoolingWb"].HeaderText = translator.getString(202) + " " + TSApplication.Instance.txt.Wb;
            gridRooms.Columns["HeatingDb"].HeaderText = translator.getString(204) + " " + TSApplication.Instance.txt.Db;
        }

        private void LoadData()
        {
            // Temperatures show one decimal in the user's culture, the same culture TryParse reads
            // them back with, so 21.5 shows as 21,5 under a comma-decimal culture and parses back
            // unchanged.
            tbCoolingIndoorDb.Text = _system.CoolingIndoorDryBulb.ToString("0.0", CultureInfo.CurrentCulture);
            tbCoolingIndoorWb.Text = _system.CoolingIndoorWetBulb.ToString("0.0", CultureInfo.CurrentCulture);
            tbCoolingOutdoorDb.Text = _system.CoolingOutdoorDryBulb.ToString("0.0", CultureInfo.CurrentCulture);
            tbHeatingIndoorDb.Text = _system.HeatingIndoorDryBulb.ToString("0.0", CultureInfo.CurrentCulture);
            tbHeatingOutdoorDb.Text = _system.HeatingOutdoorDryBulb.ToString("0.0", CultureInfo.CurrentCulture);
            tbHeatingOutdoorWb.Text = _system.HeatingOutdoorWetBulb.ToString("0.0", CultureInfo.CurrentCulture);

            // Each row keeps the floor or room it shows in its Tag; new rows have none.
            foreach (FloorViewModel floor in _system.Floors)
            {
                // Elevation keeps one or two decimals: 3 shows as 3.0 and 3.456 as 3.46.
                int index = gridFloors.Rows.Add(floor.Name, floor.Elevation.ToString("0.0#", CultureInfo.CurrentCulture));
                gridFloors.Rows[index].Tag = floor;
            }

            foreach (RoomViewModel room in _system.Rooms)
            {
                int index = gridRooms.Rows.Add(room.RoomName, Format(room.CoolingDb), Format(room.CoolingWb), Format(room.HeatingDb));
                gridRooms.Rows[index].Tag = room;
            }
        }

        private static string Format(float value)
        {
            return value.ToString("0.0", CultureInfo.CurrentCulture);
        }

        /// <summary>
        /// Reads a cell value or text in the current culture; a null value becomes an empty string
        /// and fails. NumberStyles.Float takes signs, a decimal point and exponents but no
        /// thousands separators, so under en-US "1,5" fails rather than reading as 15. On failure
        /// value is 0.
        /// </summary>
        private static bool TryParse(object text, out float value)
        {
            return float.TryParse(Convert.ToString(text, CultureInfo.CurrentCulture), NumberStyles.Float, CultureInfo.CurrentCulture, out value);
        }

        #region Validation

        /// <summary>
        /// Marks the box with error 806 when its text is not a number and clears the mark when it
        /// is.
        /// </summary>
        private bool ValidateTemperature(TextBox textBox, out float value)
        {
            bool isValid = TryParse(textBox.Text, out value);
            _errorHandler.SetControlError(textBox, isValid ? ErrorHandler.NoError : 806);
            return isValid;
        }

        private bool ValidateDesign()
        {
            float coolingDb, coolingWb, coolingOutdoorDb, heatingDb, heatingOutdoorDb, heatingOutdoorWb;
            bool isValid = ValidateTemperature(tbCoolingIndoorDb, out coolingDb);
            // The checks are joined with &= rather than &&, so all six boxes get their marks even
            // after one fails.
            isValid &= ValidateTemperature(tbCoolingIndoorWb, out coolingWb);
            isValid &= ValidateTemperature(tbCoolingOutdoorDb, out coolingOutdoorDb);
            isValid &= ValidateTemperature(tbHeatingIndoorDb, out heatingDb);
            isValid &= ValidateTemperature(tbHeatingOutdoorDb, out heatingOutdoorDb);
            isValid &= ValidateTemperature(tbHeatingOutdoorWb, out heatingOutdoorWb);

            // Dry above wet bulb is checked only once all six parse: cooling indoor 27 and 19
            // passes, while 27 and 27 marks the dry bulb box with 711.
            if (isValid && coolingDb <= coolingWb)
            {
                // This mark replaces the NoError that ValidateTemperature just set, and the next
                // OK clears it once the pair is right.
                _errorHandler.SetControlError(tbCoolingIndoorDb, 711);
                isValid = false;
            }
            // Outdoor heating allows equal bulbs: 7 and 7 passes, 6 and 7 fails. Because of the
            // isValid guard, at most one of the two 711 marks is set per click.
            if (isValid && heatingOutdoorDb < heatingOutdoorWb)
            {
                _errorHandler.SetControlError(tbHeatingOutdoorDb, 711);
                isValid = false;
            }
            return isValid;
        }

        /// <summary>
        /// Names must be given and unique (trimmed, case-sensitive); numbers must parse.
        /// </summary>
        private static bool ValidateGrid(DataGridView grid, int emptyNameError, int duplicateNameError, Func<float, float, bool> dbAboveWb)
        {
            bool isValid = true;
            var names = new List<string>();
            foreach (DataGridViewRow row in grid.Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow))
            {
                foreach (DataGridViewCell cell in row.Cells)
                {
                    // Old marks are cleared first, so a cell fixed since the last OK no longer
                    // shows an error.
                    cell.ErrorText = string.Empty;
                }

                // A null name reads as empty, and trimming makes " Floor 1" and "Floor 1" count as
                // the same name.
                string name = Convert.ToString(row.Cells[0].Value).Trim();
                if (name.Length == 0)
                {
                    row.Cells[0].ErrorText = TSApplication.Instance.translator.getString(emptyNameError);
                }
                else if (names.Contains(name))
                {
                    // Only the second and later rows with a name are marked; the first keeps no
                    // mark.
                    row.Cells[0].ErrorText = TSApplication.Instance.translator.getString(duplicateNameError);
                }
                names.Add(name);

                // Every column after the name must be a number: the elevation for floors, all
                // three temperatures for rooms.
                for (int i = 1; i < row.Cells.Count; i++)
                {
                    float value;
                    if (!TryParse(row.Cells[i].Value, out value))
                    {
                        row.Cells[i].ErrorText = TSApplication.Instance.translator.getString(806);
                    }
                }

                float db, wb;
                // With a check given, columns 1 and 2 are compared once both parse; for rooms,
                // cooling DB 26 and WB 26 fails db > wb and marks the DB cell with 711.
                if (dbAboveWb != null && TryParse(row.Cells[1].Value, out db) && TryParse(row.Cells[2].Value, out wb) && !dbAboveWb(db, wb))
                {
                    row.Cells[1].ErrorText = TSApplication.Instance.translator.getString(711);
                }

                // A row is valid when none of its cells has error text, whichever check set it.
                isValid &= row.Cells.Cast<DataGridViewCell>().All(cell => cell.ErrorText.Length == 0);
            }
            return isValid;
        }

        #endregion

        #region Apply

        private void OnOkClick(object sender, EventArgs e)
        {
            // Every check runs so that all wrong fields are marked at once.
            bool isValid = ValidateDesign();
            // Floors pass no bulb check, and 1423 marks both an empty and a repeated floor name.
            isValid &= ValidateGrid(gridFloors, 1423, 1423, null);
            // Rooms use 292 for an empty name and 294 for a repeated one, and need cooling DB
            // strictly above WB.
            isValid &= ValidateGrid(gridRooms, 292, 294, (db, wb) => db > wb);

            if (!isValid)
            {
                // One message covers all errors; the marked fields show which values are wrong,
                // and the dialog stays open.
                MessageBox.Show(TSApplication.Instance.translator.getString(806),
                                TSApplication.Instance.translator.getString(5), MessageBoxButtons.OK,
                                MessageBoxIcon.Error);
                return;
            }

            using (ActionManager.Transaction transaction = _system.ActionManager.CreateTransaction())
            {
                // Design values go first, then floors, then rooms; within floors and rooms,
                // removals are recorded before additions and edits.
                ApplyDesignConditions();
                ApplyFloors();
                ApplyRooms();

                // Zero actions means every value matched what the system already had.
                IsSystemPropertiesChanged = transaction.ActionsCount > 0;
                // An unchanged dialog leaves no empty undo step.
                if (IsSystemPropertiesChanged)
                {
                    transaction.Commit();
                }
            }

            // Set only after validation and apply; OK has no DialogResult of its own, so a failed
            // check leaves the dialog open.
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Records a set action on the target only when MathUtils.Equals finds the new value
        /// different from the old one.
        /// </summary>
        private void SetIfChanged(object target, string property, float oldValue, float newValue)
        {
            if (!MathUtils.Equals(oldValue, newValue))
            {
                _system.RecordSetPropertyAction(target, property, newValue);
            }
        }

        /// <summary>
        /// The text box has already passed ValidateDesign, so the parse result is not checked again
        /// here.
        /// </summary>
        private void SetIfChanged(TextBox textBox, string property, float oldValue)
        {
            float value;
            TryParse(textBox.Text, out value);
            SetIfChanged(_system, property, oldValue, value);
        }

        private void ApplyDesignConditions()
        {
            SetIfChanged(tbCoolingIndoorDb, "CoolingIndoorDryBulb", _system.CoolingIndoorDryBulb);
            SetIfChanged(tbCoolingIndoorWb, "CoolingIndoorWetBulb", _system.CoolingIndoorWetBulb);
            SetIfChanged(tbCoolingOutdoorDb, "CoolingOutdoorDryBulb", _system.CoolingOutdoorDryBulb);
            SetIfChanged(tbHeatingIndoorDb, "HeatingIndoorDryBulb", _system.HeatingIndoorDryBulb);
            SetIfChanged(tbHeatingOutdoorDb, "HeatingOutdoorDryBulb", _system.HeatingOutdoorDryBulb);
            SetIfChanged(tbHeatingOutdoorWb, "HeatingOutdoorWetBulb", _system.HeatingOutdoorWetBulb);

            // The relative humidities follow from the dry and wet bulb temperatures.
            SetIfChanged(_system, "CoolingIndoorRh", _system.CoolingIndoorRh, TRHCalcs.RH(_system.CoolingIndoorDryBulb, _system.CoolingIndoorWetBulb));
            // Both humidities are computed from the system's dry and wet bulb properties, read
            // after the temperature actions above were recorded, not from the text boxes.
            SetIfChanged(_system, "HeatingOutdoorRh", _system.HeatingOutdoorRh, TRHCalcs.RH(_system.HeatingOutdoorDryBulb, _system.HeatingOutdoorWetBulb));
        }

        private void ApplyFloors()
        {
            // Only real rows count; each one's Tag links it back to its FloorViewModel.
            var rows = gridFloors.Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow).ToList();

            // A floor whose object is no row's Tag was removed in the dialog; ToList fixes this
            // set before any removal is recorded.
            foreach (FloorViewModel floor in _system.Floors.Where(f => rows.All(r => r.Tag != f)).ToList())
            {
                _system.RecordRemoveFloorAction(floor);
            }

            foreach (DataGridViewRow row in rows)
            {
                string name = Convert.ToString(row.Cells[0].Value).Trim();
                float elevation;
                TryParse(row.Cells[1].Value, out elevation);

                // A row without a Tag was added in the dialog and becomes a new floor carrying its
                // name and elevation, with no separate property actions.
                var floor = row.Tag as FloorViewModel;
                if (floor == null)
                {
                    _system.RecordAddFloorAction(new FloorViewModel { Name = name, Elevation = elevation });
                    continue;
                }
                // Names compare exactly, so a change of case alone records a rename.
                if (floor.Name != name)
                {
                    _system.RecordSetPropertyAction(floor, "Name", name);
                }
                // Elevation is a double on the model but parsed as float, so both sides are
                // compared as float and the new value is stored back as double.
                if (!MathUtils.Equals((float)floor.Elevation, elevation))
                {
                    _system.RecordSetPropertyAction(floor, "Elevation", (double)elevation);
                }
            }
        }

        private void ApplyRooms()
        {
            var rows = gridRooms.Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow).ToList();

            // The same removal rule as for floors: rooms whose object is no row's Tag are removed
            // before any room is added or edited.
            foreach (RoomViewModel room in _system.Rooms.Where(r => rows.All(row => row.Tag != r)).ToList())
            {
                _system.RecordRemoveRoomAction(room);
            }

            foreach (DataGridViewRow row in rows)
            {
                var room = row.Tag as RoomViewModel;
                if (room == null)
                {
                    room = new RoomViewModel();
                    // The room is added first, so its values are recorded on a room of the system.
                    _system.RecordAddRoomAction(room);
                }

                string name = Convert.ToString(row.Cells[0].Value).Trim();
                // For a new room the comparisons below are made against the fresh RoomViewModel's
                // values, so only those differing from its defaults are recorded.
                if (room.RoomName != name)
                {
                    _system.RecordSetPropertyAction(room, "RoomName", name);
                }

                float coolingDb, coolingWb, heatingDb;
                TryParse(row.Cells[1].Value, out coolingDb);
                TryParse(row.Cells[2].Value, out coolingWb);
                TryParse(row.Cells[3].Value, out heatingDb);
                SetIfChanged(room, "CoolingDb", room.CoolingDb, coolingDb);
                SetIfChanged(room, "CoolingWb", room.CoolingWb, coolingWb);
                // Cooling humidity comes from the grid's DB and WB, which ValidateGrid has
                // checked, and is recorded only when it differs from the room's current value.
                SetIfChanged(room, "CoolingRh", room.CoolingRh, TRHCalcs.RH(coolingDb, coolingWb));
                SetIfChanged(room, "HeatingDb", room.HeatingDb, heatingDb);
            }
        }

        #endregion

        #region Floors and rooms

        private void OnAddFloorClick(object sender, EventArgs e)
        {
            // The default name is numbered from the row count: with two floors listed, the new one
            // gets 3.
            string name = TSApplication.Instance.translator.getString(1401) + " " + (gridFloors.Rows.Count + 1);
            int index = gridFloors.Rows.Add(name, 0.0.ToString("0.0#", CultureInfo.CurrentCulture));
            // Selects the new row's name cell, so Remove would act on this row.
            gridFloors.CurrentCell = gridFloors.Rows[index].Cells[0];
        }

        private void OnRemoveFloorClick(object sender, EventArgs e)
        {
            DataGridViewRow row = gridFloors.CurrentRow;
            if (row == null)
            {
                return;
            }
            // Units on a removed floor lose their floor, so a saved floor goes only once confirmed.
            if (row.Tag == null || TSApplication.Instance.translator.translateDialog(1713, 1719, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                // Only the grid row goes here; the floor itself is removed when OK records it.
                gridFloors.Rows.Remove(row);
            }
        }

        private void OnAddRoomClick(object sender, EventArgs e)
        {
            var names = gridRooms.Rows.Cast<DataGridViewRow>().Select(r => Convert.ToString(r.Cells[0].Value)).ToList();
            string baseName = TSApplication.Instance.translateString(1794);
            string name = baseName;
            // Tries the base name, then base 1, base 2 and so on: with the base and base 1 taken,
            // the room gets base 2. Names are compared untrimmed, as typed.
            for (int i = 1; names.Contains(name); i++)
            {
                name = baseName + " " + i;
            }
            // New rooms start at cooling DB 27 and WB 19 and heating DB 20, as in the project's rooms.
            int index = gridRooms.Rows.Add(name, Format(27f), Format(19f), Format(20f));
            gridRooms.CurrentCell = gridRooms.Rows[index].Cells[0];
        }

        private void OnRemoveRoomClick(object sender, EventArgs e)
        {
            DataGridViewRow row = gridRooms.CurrentRow;
            if (row == null)
            {
                return;
            }
            var room = row.Tag as RoomViewModel;
            // Rows without a Tag are rooms added in this dialog, which no indoor unit uses yet, so
            // they count zero and go without asking.
            int count = room == null ? 0 : _system.IndoorViewModels.Count(i => i.Room == room);
            // A room still used by indoor units is removed only after the user confirms.
            if (count == 0 || TSApplication.Instance.translator.translateDialog(249, 247, MessageBoxButtons.YesNo, MessageBoxIcon.Question, room.RoomName, count.ToString()) == DialogResult.Yes)
            {
                // As with floors, the room leaves the system only when OK records its removal.
                gridRooms.Rows.Remove(row);
            }
        }

        #endregion

        #region Layout

        /// <summary>
        /// Lays out a caption and a text box on a grid of 280-pixel columns and 30-pixel rows; row
        /// 2, column 1 puts the caption at (292, 78) and the box at (450, 75).
        /// </summary>
        private static TextBox AddTemperature(Control parent, string caption, int row, int column)
        {
            var label = new Label
                {
                    Text = caption,
                    Location = new Point(12 + column * 280, 18 + row * 30),
                    Size = new Size(150, 20)
                };
            var textBox = new TextBox
                {
                    Location = new Point(170 + column * 280, 15 + row * 30),
                    Size = new Size(80, 20)
                };
            parent.Controls.Add(label);
            parent.Controls.Add(textBox);
            return textBox;
        }

        /// <summary>
        /// Each column gets its string as both name and header; LocalizeControls later finds the
        /// column by that name and replaces the header.
        /// </summary>
        private static DataGridView CreateGrid(params string[] columns)
        {
            // Adding and deleting rows by the user are off, so rows change only through LoadData
            // and the tab's add and remove buttons.
            var grid = new DataGridView
                {
                    AllowUserToAddRows = false,
                    AllowUserToDeleteRows = false,
                    AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill,
                    Location = new Point(6, 6),
                    Size = new Size(480, 230),
                    Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right
                };
            foreach (string column in columns)
            {
                grid.Columns.Add(column, column);
            }
            return grid;
        }

        /// <summary>
        /// Places a right-anchored button beside the grid at the given top and wires it to the
        /// click handler.
        /// </summary>
        private static Button CreateButton(Control parent, int top, EventHandler click)
        {
            var button = new Button
                {
                    Location = new Point(494, top),
                    Size = new Size(90, 23),
                    Anchor = AnchorStyles.Top | AnchorStyles.Right
                };
            button.Click += click;
            parent.Controls.Add(button);
            return button;
        }

        /// <summary>
        /// Reads TSApplication.Instance for captions, so the application object must exist before
        /// this form is built. The design tab is selected by default. OK carries no DialogResult,
        /// so only OnOkClick closes the form after validation, while Cancel closes it directly
        /// without recording anything.
        /// </summary>
        private void InitializeComponent()
        {
            var translator = TSApplication.Instance.translator;
            var txt = TSApplication.Instance.txt;

            floorTab = new XtraTabControl();
            tabDesign = new XtraTabPage();
            tabFloors = new XtraTabPage();
            tabRooms = new XtraTabPage();
            SuspendLayout();

            floorTab.Location = new Point(0, 0);
            floorTab.Size = new Size(594, 270);
            floorTab.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            floorTab.TabPages.AddRange(new[] { tabDesign, tabFloors, tabRooms });
            floorTab.SelectedTabPage = tabDesign;

            string cooling = translator.getString(202) + ", ";
            string heating = translator.getString(204) + ", ";
            string indoor = translator.getString(484) + " ";
            string outdoor = translator.getString(485) + " ";
            tbCoolingIndoorDb = AddTemperature(tabDesign, cooling + indoor + txt.Db, 0, 0);
            tbCoolingIndoorWb = AddTemperature(tabDesign, cooling + indoor + txt.Wb, 1, 0);
            tbCoolingOutdoorDb = AddTemperature(tabDesign, cooling + outdoor + txt.Db, 2, 0);
            tbHeatingIndoorDb = AddTemperature(tabDesign, heating + indoor + txt.Db, 0, 1);
            tbHeatingOutdoorDb = AddTemperature(tabDesign, heating + outdoor + txt.Db, 1, 1);
            tbHeatingOutdoorWb = AddTemperature(tabDesign, heating + outdoor + txt.Wb, 2, 1);

            gridFloors = CreateGrid("Name", "Elevation");
            tabFloors.Controls.Add(gridFloors);
            btnAddFloor = CreateButton(tabFloors, 6, OnAddFloorClick);
            btnRemoveFloor = CreateButton(tabFloors, 35, OnRemoveFloorClick);

            gridRooms = CreateGrid("RoomName", "CoolingDb", "CoolingWb", "HeatingDb");
            tabRooms.Controls.Add(gridRooms);
            btnAddRoom = CreateButton(tabRooms, 6, OnAddRoomClick);
            btnRemoveRoom = CreateButton(tabRooms, 35, OnRemoveRoomClick);

            btnOk = new Button { Location = new Point(426, 280), Size = new Size(75, 23), Anchor = AnchorStyles.Bottom | AnchorStyles.Right };
            btnOk.Click += OnOkClick;
            btnCancel = new Button { Location = new Point(507, 280), Size = new Size(75, 23), Anchor = AnchorStyles.Bottom | AnchorStyles.Right, DialogResult = DialogResult.Cancel };

            AcceptButton = btnOk;
            CancelButton = btnCancel;
            ClientSize = new Size(594, 315);
            Controls.Add(floorTab);
            Controls.Add(btnOk);
            Controls.Add(btnCancel);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "TfrmSystemProperties";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            ResumeLayout(false);
        }

        #endregion
    }
}
