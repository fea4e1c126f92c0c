/*
 * Adds a new indoor unit, or edits an existing one, as a row in the wizard's IndoorsTable. OnLoad
 * fills the room, floor, type and model combos from the wizard and the catalogue, copies an
 * existing row into the controls when one is given, then lays the form out for either picking a
 * model by hand or entering required capacities. Event handlers re-validate fields, keep the room,
 * temperature and capacity controls consistent with the chosen type, and re-run the total capacity
 * check against the wizard's outdoor limit. OK writes the controls back into a row through
 * ApplyIndoorSettings, and the room editor's changes are merged into the wizard's rooms and the
 * units that use them.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Data;
using System.Globalization;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Vrf.Core;
using LanriDor.Classes;
using LanriDor.Wizard;
using Vrf.Presentation.ViewModels;
using Vrf.Presentation.Wizard;
using LanriDor.Components;

namespace LanriDor.Forms
{
    public partial class AddIndoorUnitForm : Form
    {
        /// <summary>
        /// Cast result of the wizard passed to the constructor; the form dereferences it in almost
        /// every method, so callers must pass a CreateSystemWizard.
        /// </summary>
        private readonly CreateSystemWizard _wizard;
        private readonly ErrorHandler _errorHandler = new ErrorHandler();
        /// <summary>
        /// Design conditions used for default unit temperatures and for the temperatures of rooms
        /// created from a name typed into the room combo.
        /// </summary>
        private readonly TDesignConditions _designConditions = ExtraData.GetParam<TDesignConditions>(SimpleDataParams.DefaultDesignConditions);
        /// <summary>
        /// Allowed ranges for the required capacity fields, filled from the selected division in
        /// OnTypeSelectedIndexChanged and used by IsValueInRange.
        /// </summary>
        private float _minCoolingCapacity;
        private float _maxCoolingCapacity;
        private float _minHeatingCapacity;
        private float _maxHeatingCapacity;
        /// <summary>
        /// Written only by SetErrorLabelVisibility; OK adds or saves a unit only while it is true,
        /// and the layout code adds ErrorPadding to the form height while it is false.
        /// </summary>
        private bool _isIndoorsCapacityBelowOutdoorsCapacity;
        private const string UnitName = "UnitName";
        /// <summary>
        /// Pixels the form grows when lbError is shown and shrinks when it is hidden.
        /// </summary>
        private const int ErrorPadding = 30;
        /// <summary>
        /// True while the selected type belongs to a WHE group; such units store no sensible
        /// capacity, room or temperatures, and skip those validations.
        /// </summary>
        private bool indoorToAddIsWhe;

        /// <summary>
        /// A null targetIndoorRow puts the form in add mode; otherwise the form edits that row in
        /// place when OK is pressed.
        /// </summary>
        public AddIndoorUnitForm(WizardBase wizard, DataRow targetIndoorRow = null)
        {
            InitializeComponent();
            TargetIndoorRow = targetIndoorRow;
            _wizard = wizard as CreateSystemWizard;
        }

        /// <summary>
        /// Row being edited, or null when adding; many loaders and validators switch on it.
        /// </summary>
        public DataRow TargetIndoorRow { get; private set; }

        #region Events

        /// <summary>
        /// The order matters: rooms, floors and types must be loaded before SetIndoorData reads
        /// them, and ChangeVisibilityForFloor must move gbIndoorUnit before
        /// ChangeVisibilityForRequirements stacks the other groups under it.
        /// </summary>
        private void OnLoad(object sender, EventArgs e)
        {
            SetCaptions();
            LoadRooms();
            LoadFloors();
            LoadIndoorTypes();
            // Loading the types sets cboType.SelectedIndex, which runs OnTypeSelectedIndexChanged
            // on a change; models are also loaded here directly for the selected division.
            LoadIndoorModels((TSIndoorDivision)cboType.SelectedItem);
            SetIndoorData();
            ChangeVisibilityForFloor();
            ChangeVisibilityForRequirements();
            CheckIndoorCapacity();
        }

        /// <summary>
        /// Nothing is written when a field is invalid or the capacity check fails; in that second
        /// case the error label already shows why.
        /// </summary>
        private void OnButtonOkClick(object sender, EventArgs e)
        {
            if (!IsValid())
            {
                return;
            }
            if (_isIndoorsCapacityBelowOutdoorsCapacity)
            {
                // Edit mode overwrites the target row and closes the dialog with OK.
                if (TargetIndoorRow != null)
                {
                    ApplyIndoorSettings(TargetIndoorRow);
                    DialogResult = DialogResult.OK;
                }
                else
                {
                    // Add mode appends a new row and keeps the dialog open, proposing a fresh
                    // unique name derived from the one just used so the next unit can be added at
                    // once.
                    var newRow = _wizard.IndoorsTable.NewRow();
                    ApplyIndoorSettings(newRow);
                    _wizard.IndoorsTable.Rows.Add(newRow);
                    tbUnitName.Text = LanriDor.Classes.NameGenerator.GenerateUniqueName(_wizard.IndoorsTable.Rows, UnitName, tbUnitName.Text);
                }
            }
            // Re-run after adding, since the new row now counts in the wizard's total and may push
            // it over the outdoor limit.
            CheckIndoorCapacity();
        }

        /// <summary>
        /// Returns the indoor total the system would have with this unit applied: the wizard's
        /// current sum, plus the nominal cooling of the candidate, minus the stored value of the
        /// edited row so it is not counted twice. Example: current sum 20, candidate 5.6, edited
        /// row 4.5 gives 20 + 5.6 - 4.5 = 21.1.
        /// </summary>
        private float GetAddedIndoorsCapacity()
        {
            var sumCapacity = _wizard.GetIndoorsCapacity();
            // In manual mode the candidate is the model chosen in cboModels.
            if (checkManualSelection.Checked)
            {
                sumCapacity += TSApplication.Instance.TALVATOData.getIndoorDataObjectByModel(((TSOIndoor)cboModels.SelectedItem).model).nominalCooling50High;
            }
            else
            {
                // In requirement mode the wizard picks a unit of the division from the entered
                // total and heating capacities; unparseable text counts as 0, and when no unit
                // matches the candidate adds 0.
                var indoorDivisionName = cboType.SelectedItem.ToString();
                float totalCapacity;
                float.TryParse(tbTotalCapacity.Text, out totalCapacity);
                float heatingCapacity;
                float.TryParse(tbHeatingCapacity.Text, out heatingCapacity);
                var indoorUnit = _wizard.GetIndoorDataObjectByRequiredData(indoorDivisionName, totalCapacity, heatingCapacity);
                sumCapacity += indoorUnit != null ? indoorUnit.nominalCooling50High : 0;
            }

            if (TargetIndoorRow != null)
            {
                sumCapacity -= _wizard.GetIndoorCapacityFromDataRow(TargetIndoorRow);
            }
            return sumCapacity;
        }

        /// <summary>
        /// Opens the room editor and merges its changes back into the wizard's rooms and indoor
        /// rows, then reloads the room combo.
        /// </summary>
        private void OnButtonRoomManagementClick(object sender, EventArgs e)
        {
            using (var editRoomsForm = new EditRoomsForm(GetRoomsList()))
            {
                // A name typed into the combo is not yet a RoomViewModel; it is turned into a room
                // in the combo and in the wizard before the editor is shown.
                if (!(cboRoomList.SelectedItem is RoomViewModel))
                {
                    GetOrCreateRoomViewModelFromComboBox();
                }
                if (editRoomsForm.ShowDialog() == DialogResult.OK)
                {
                    ApplyRoomSettings(editRoomsForm.RoomsTable);
                    LoadRooms();
                }
            }
        }

        /// <summary>
        /// In manual mode the capacity fields are hidden, so their errors are cleared; when
        /// switching back, they are refilled from the first unit of the division.
        /// </summary>
        private void OnCheckManualSelectionCheckedChanged(object sender, EventArgs e)
        {
            if (checkManualSelection.Checked)
            {
                _errorHandler.SetControlError(tbHeatingCapacity, ErrorHandler.NoError);
                _errorHandler.SetControlError(tbSensibleCapacity, ErrorHandler.NoError);
                _errorHandler.SetControlError(tbTotalCapacity, ErrorHandler.NoError);
            }
            else
            {
                SetDefaultCapacities();
            }

            // The capacity check runs before the relayout because ChangeVisibilityForRequirements
            // reads its result to decide whether to reserve ErrorPadding.
            CheckIndoorCapacity();
            ChangeVisibilityForRequirements();
        }

        /// <summary>
        /// When room temperatures are used, the three temperature edits are locked and filled from
        /// the selected room, then re-validated.
        /// </summary>
        private void OnCheckUseRoomsCheckedChanged(object sender, EventArgs e)
        {
            EnableDisableTemperatureControls(!checkUseRooms.Checked);
            ResetUnitTemperatures();
            if (checkUseRooms.Checked)
            {
                IsTemperaturesValid();
            }
        }

        /// <summary>
        /// The blank NotSelected placeholder has no temperatures, so selecting it disables and
        /// unchecks the use-room option.
        /// </summary>
        private void OnRoomListSelectedIndexChanged(object sender, EventArgs e)
        {
            var roomViewModel = cboRoomList.SelectedItem as RoomViewModel;
            if (roomViewModel != null)
            {
                checkUseRooms.Enabled = !roomViewModel.NotSelected;
                if (roomViewModel.NotSelected)
                {
                    checkUseRooms.Checked = false;
                }
                ResetUnitTemperatures();
                IsValid();
            }
        }

        /// <summary>
        /// Handles typing in the room combo: a name matching an existing room behaves like
        /// selecting it, while an unknown name enables the use-room option, since such a room is
        /// created with design-condition temperatures.
        /// </summary>
        private void OnRoomListKeyUp(object sender, KeyEventArgs e)
        {
            var roomViewModel = GetRoomViewModelByName(cboRoomList.SelectedItem.ToString());
            if (roomViewModel != null)
            {
                checkUseRooms.Enabled = !roomViewModel.NotSelected;
                if (roomViewModel.NotSelected)
                {
                    checkUseRooms.Checked = false;
                }
            }
            else
            {
                checkUseRooms.Enabled = true;
            }
            ResetUnitTemperatures();
        }

        /// <summary>
        /// Both handlers only refresh the empty-floor error on the combo.
        /// </summary>
        private void OnFloorListSelectedIndexChanged(object sender, EventArgs e)
        {
            IsComboBoxNotEmpty(cboFloorList);
        }

        private void OnFloorListKeyUp(object sender, KeyEventArgs e)
        {
            IsComboBoxNotEmpty(cboFloorList);
        }

        /// <summary>
        /// Reloads models and capacity ranges for the new division and switches the form between
        /// WHE and non-WHE layouts.
        /// </summary>
        private void OnTypeSelectedIndexChanged(object sender, EventArgs e)
        {
            var division = (TSIndoorDivision)cboType.SelectedItem;
            LoadIndoorModels(division);
            division.GetMinMaxNominals(out _minCoolingCapacity, out _maxCoolingCapacity, out _minHeatingCapacity, out _maxHeatingCapacity);

            // WHE units take no room, sensible capacity or temperatures: the room combo is set to
            // the placeholder at index 0 and locked, and the related errors are cleared so hidden
            // fields do not block OK.
            if (division.group.IsWheUnits())
            {
                cboRoomList.SelectedIndex = 0;
                cboRoomList.Enabled = false;
                btnRoomManagement.Enabled = false;
                _errorHandler.SetControlError(tbSensibleCapacity, ErrorHandler.NoError);
                tbSensibleCapacity.Enabled = false;
                // Set before SetDefaultCapacities and IsValid below, which both read it.
                indoorToAddIsWhe = true;
                EnableDisableTemperatureControls(false);
                checkUseRooms.Checked = false;
                checkUseRooms.Enabled = false;
                _errorHandler.SetControlError(tbCoolingDB, ErrorHandler.NoError);
                _errorHandler.SetControlError(tbCoolingRH, ErrorHandler.NoError);
                _errorHandler.SetControlError(tbHeatingDB, ErrorHandler.NoError);
            }
            else
            {
                cboRoomList.Enabled = true;
                btnRoomManagement.Enabled = true;
                tbSensibleCapacity.Enabled = true;
                indoorToAddIsWhe = false;
                // Re-derives the use-room state from the current room text, as in OnRoomListKeyUp,
                // and unlocks temperatures unless room values are in use.
                var roomViewModel = GetRoomViewModelByName(cboRoomList.SelectedItem.ToString());
                if (roomViewModel != null)
                {
                    checkUseRooms.Enabled = !roomViewModel.NotSelected;
                    if (roomViewModel.NotSelected)
                    {
                        checkUseRooms.Checked = false;
                    }
                }
                else
                {
                    checkUseRooms.Enabled = true;
                }
                EnableDisableTemperatureControls(!checkUseRooms.Checked);
            }
            // Capacities are reset to the new division's defaults, so values typed for the
            // previous type are lost.
            SetDefaultCapacities();
            CheckIndoorCapacity();
            IsValid();
        }

        /// <summary>
        /// Defaults come from the first unit of the division: total and sensible both take its
        /// nominal cooling, heating its nominal heating; sensible stays empty for WHE units.
        /// </summary>
        private void SetDefaultCapacities()
        {
            var firstIndoor = TSApplication.Instance.TALVATOData.getFirstIndoorInDivision((TSIndoorDivision)cboType.SelectedItem);
            tbTotalCapacity.Text = firstIndoor.nominalCooling50High.ToString(CultureInfo.CurrentCulture);
            tbSensibleCapacity.Text = !indoorToAddIsWhe ? firstIndoor.nominalCooling50High.ToString(CultureInfo.CurrentCulture) : string.Empty;
            tbHeatingCapacity.Text = firstIndoor.nominalHeating50High.ToString(CultureInfo.CurrentCulture);
        }

        /// <summary>
        /// Copies the controls into a row; callers must validate first, as values are stored as the
        /// text shown. Room and floor may be created here as a side effect of reading the combos.
        /// </summary>
        private void ApplyIndoorSettings(DataRow indoorRow)
        {
            var targetRoomViewModel = GetOrCreateRoomViewModelFromComboBox();
            indoorRow[UnitName] = tbUnitName.Text.Trim();
            // The placeholder room is stored as DBNull rather than an empty name.
            indoorRow["RoomName"] = targetRoomViewModel.NotSelected ? (object)DBNull.Value : targetRoomViewModel.RoomName;
            if (_wizard.IsMultipleFloors)
            {
                indoorRow["Floor"] = GetOrCreateFloorViewModelFromComboBox();
            }
            indoorRow["IndoorType"] = cboType.SelectedItem.ToString();
            indoorRow["CoolingDBT"] = indoorToAddIsWhe ? (object)DBNull.Value : tbCoolingDB.Text;
            indoorRow["CoolingRH"] = indoorToAddIsWhe ? (object)DBNull.Value : tbCoolingRH.Text;
            indoorRow["HeatingDBT"] = indoorToAddIsWhe ? (object)DBNull.Value : tbHeatingDB.Text;
            indoorRow["UseRoomTemperatures"] = checkUseRooms.Checked;
            // Model columns and required-capacity columns are mutually exclusive: one set is
            // filled and the other is set to DBNull, which SetIndoorData later uses to restore the
            // mode.
            if (checkManualSelection.Checked)
            {
                indoorRow["IndoorModel"] = cboModels.SelectedItem.ToString();
                indoorRow["OriginalModel"] = ((TSOIndoor)cboModels.SelectedItem).model;
                indoorRow["RequiredTotalCapacity"] = DBNull.Value;
                indoorRow["RequiredSensibleCapacity"] = DBNull.Value;
                indoorRow["RequiredHeatingCapasity"] = DBNull.Value;
            }
            else
            {
                indoorRow["IndoorModel"] = DBNull.Value;
                indoorRow["OriginalModel"] = DBNull.Value;
                indoorRow["RequiredTotalCapacity"] = tbTotalCapacity.Text;
                indoorRow["RequiredSensibleCapacity"] = indoorToAddIsWhe ? (object)DBNull.Value : tbSensibleCapacity.Text;
                indoorRow["RequiredHeatingCapasity"] = tbHeatingCapacity.Text;
            }
        }

        /// <summary>
        /// Resolves the combo text to a room, creating one with design-condition temperatures when
        /// none matches, and adds it to both the combo and the wizard's rooms. The combo is then
        /// reselected to the object so later lookups see a RoomViewModel.
        /// </summary>
        private RoomViewModel GetOrCreateRoomViewModelFromComboBox()
        {
            var roomName = cboRoomList.SelectedItem.ToString().Trim();
            var roomViewModel = GetRoomViewModelByName(roomName);
            if (roomViewModel == null)
            {
                roomViewModel = new RoomViewModel
                                    {
                                        RoomName = roomName,
                                        CoolingDb = _designConditions.cooling.indoorDryBulb,
                                        CoolingWb = _designConditions.cooling.indoorWetBulb,
                                        CoolingRh = _designConditions.cooling.indoorRH,
                                        HeatingDb = _designConditions.heating.indoorDryBulb
                                    };
                cboRoomList.Properties.Items.Add(roomViewModel);
                _wizard.Rooms.Add(roomViewModel);
            }
            cboRoomList.SelectedItem = roomViewModel;
            return roomViewModel;
        }

        /// <summary>
        /// Matches trimmed names exactly and case-sensitively; an empty name matches the
        /// NotSelected placeholder. SingleOrDefault throws if two items share a name, so room names
        /// must be unique in the combo.
        /// </summary>
        private RoomViewModel GetRoomViewModelByName(string roomName)
        {
            var name = roomName.Trim();
            return cboRoomList.Properties.Items.Cast<RoomViewModel>().SingleOrDefault(room => room.RoomName.Equals(name));
        }

        /// <summary>
        /// Like the room variant, but a new floor is added to the combo, the wizard's floor list
        /// and FloorsTable, with elevation 0 in the table row.
        /// </summary>
        private FloorViewModel GetOrCreateFloorViewModelFromComboBox()
        {
            var floorName = cboFloorList.SelectedItem.ToString().Trim();
            var floorViewModel = cboFloorList.Properties.Items.Cast<FloorViewModel>().SingleOrDefault(floor => floor.Name.Equals(floorName));
            if (floorViewModel == null)
            {
                floorViewModel = new FloorViewModel() { Name = floorName };
                cboFloorList.Properties.Items.Add(floorViewModel);
                _wizard.Floors.Add(floorViewModel);
                DataRow floorRow = _wizard.FloorsTable.NewRow();
                floorRow["FloorName"] = floorName;
                floorRow["Elevation"] = 0;
                _wizard.FloorsTable.Rows.Add(floorRow);
            }
            cboFloorList.SelectedItem = floorViewModel;
            return floorViewModel;
        }

        private void OnFloorListValidating(object sender, CancelEventArgs e)
        {
            IsComboBoxNotEmpty(cboFloorList);
        }

        /// <summary>
        /// Validating handlers never set e.Cancel, so focus can always leave the field; they only
        /// mark errors and, when the value parses, reformat it to one decimal, e.g. 22 becomes 22.0
        /// in the current culture.
        /// </summary>
        private void OnCoolingDbValidating(object sender, CancelEventArgs e)
        {
            if (ValidateSingleNumber(tbCoolingDB))
            {
                tbCoolingDB.Text = Convert.ToSingle(tbCoolingDB.Text).ToString("0.0",CultureInfo.CurrentCulture);
            }
        }

        /// <summary>
        /// Relative humidity must parse and lie within 0 to 100 inclusive.
        /// </summary>
        private void OnCoolingRHValidating(object sender, CancelEventArgs e)
        {
            if (IsValueInRange(tbCoolingRH, 0, 100))
            {
                tbCoolingRH.Text = Convert.ToSingle(tbCoolingRH.Text).ToString("0.0", CultureInfo.CurrentCulture);
            }
        }

        private void OnHeatingDbValidating(object sender, CancelEventArgs e)
        {
            if (ValidateSingleNumber(tbHeatingDB))
            {
                tbHeatingDB.Text = Convert.ToSingle(tbHeatingDB.Text).ToString("0.0", CultureInfo.CurrentCulture);
            }
        }

        /// <summary>
        /// A valid total is rounded to two decimals (5.678 becomes 5.68) before the capacity check;
        /// sensible is re-checked in any case because its upper bound is the total.
        /// </summary>
        private void OnTotalCapacityValidating(object sender, CancelEventArgs e)
        {
            if (IsValueInRange(tbTotalCapacity, _minCoolingCapacity, _maxCoolingCapacity))
            {
                tbTotalCapacity.Text = Math.Round(Convert.ToSingle(tbTotalCapacity.Text), 2).ToString(CultureInfo.CurrentCulture);
                CheckIndoorCapacity();
            }
            ValidateSensibleCapacity();
        }

        private void OnSensibleCapacityValidating(object sender, CancelEventArgs e)
        {
            ValidateSensibleCapacity();
        }


        private void OnHeatingCapacityValidating(object sender, CancelEventArgs e)
        {
            if (IsValueInRange(tbHeatingCapacity, _minHeatingCapacity, _maxHeatingCapacity))
            {
                tbHeatingCapacity.Text = Math.Round(Convert.ToSingle(tbHeatingCapacity.Text), 2).ToString(CultureInfo.CurrentCulture);
                CheckIndoorCapacity();
            }
        }

        /// <summary>
        /// The model choice only affects the total when manual selection is on.
        /// </summary>
        private void OnModelSelectedIndexChanged(object sender, EventArgs e)
        {
            if (checkManualSelection.Checked)
            {
                CheckIndoorCapacity();
            }
        }

        private void OnUnitNameValidating(object sender, CancelEventArgs e)
        {
            IsValidUnitName();
        }
        #endregion

        #region Methods

        /// <summary>
        /// Captions are looked up by numeric ids in the application's translation table; the three
        /// kW labels share one id.
        /// </summary>
        private void SetCaptions()
        {
            lbUnitName.Text = TSApplication.Instance.translateString(1734);
            lbRoomName.SetTextWithAutoEllipsis(TSApplication.Instance.translateString(104));
            lbFloorName.SetTextWithAutoEllipsis(TSApplication.Instance.translateString(384));
            gbIndoorUnit.Text = TSApplication.Instance.translateString(458);
            checkManualSelection.SetTextWithAutoEllipsis(TSApplication.Instance.translateString(1715));
            lbIndoorUnitType.SetTextWithAutoEllipsis(TSApplication.Instance.translateString(106));
            lbIndoorUnitModel.SetTextWithAutoEllipsis(TSApplication.Instance.translateString(105));
            gbTemperatures.Text = TSApplication.Instance.translateString(1678);
            lbCooling.SetTextWithAutoEllipsis(TSApplication.Instance.translateString(202));
            lbCoolingDB.SetTextWithAutoEllipsis(TSApplication.Instance.translateString(336));
            lbCoolingRH.SetTextWithAutoEllipsis(TSApplication.Instance.translateString(373));
            lbHeating.SetTextWithAutoEllipsis(TSApplication.Instance.translateString(204));
            lbHeatingDB.SetTextWithAutoEllipsis(TSApplication.Instance.translateString(336));
            gbRequirementsCapacity.Text = TSApplication.Instance.translateString(1712);
            checkUseRooms.SetTextWithAutoEllipsis(TSApplication.Instance.translateString(1707));
            lbTotalCapacity.SetTextWithAutoEllipsis(TSApplication.Instance.translateString(1708));
            lbSensibleCapacity.SetTextWithAutoEllipsis(TSApplication.Instance.translateString(1711));
            lbHeatingCapacity.SetTextWithAutoEllipsis(TSApplication.Instance.translateString(1718));
            lbKW1.SetTextWithAutoEllipsis(TSApplication.Instance.translateString(929));
            lbKW2.SetTextWithAutoEllipsis(TSApplication.Instance.translateString(929));
            lbKW3.SetTextWithAutoEllipsis(TSApplication.Instance.translateString(929));
        }

        /// <summary>
        /// Rebuilds the room list with the NotSelected placeholder at index 0, so wizard room i
        /// sits at combo index i + 1. The previous selection wins if it is still in the list;
        /// otherwise the edited row's room is chosen, and otherwise the placeholder. Example: rooms
        /// A and B with the row in B gives index 2.
        /// </summary>
        private void LoadRooms()
        {
            var oldValue = cboRoomList.SelectedItem as RoomViewModel;
            var roomId = 0;
            cboRoomList.Properties.Items.Clear();
            cboRoomList.Properties.Items.Add(new RoomViewModel { RoomName = string.Empty, NotSelected = true });
            for (var i = 0; i < _wizard.Rooms.Count; i++)
            {
                var room = _wizard.Rooms[i];
                cboRoomList.Properties.Items.Add(room);
                if ((TargetIndoorRow != null) && (room.RoomName.Equals(TargetIndoorRow["RoomName"])))
                {
                    roomId = i + 1;
                }
            }
            var oldValueIndex = cboRoomList.Properties.Items.IndexOf(oldValue);
            roomId = oldValueIndex != -1 ? oldValueIndex : roomId;
            cboRoomList.SelectedIndex = roomId != -1 ? roomId : 0;
        }

        /// <summary>
        /// Floors are only used when the wizard has multiple floors; otherwise the combo stays
        /// empty and ChangeVisibilityForFloor hides it.
        /// </summary>
        private void LoadFloors()
        {
            if (!_wizard.IsMultipleFloors)
            {
                return;
            }

            cboFloorList.Properties.Items.Clear();
            foreach (var floor in _wizard.Floors)
            {
                cboFloorList.Properties.Items.Add(floor);
            }
            var floorId = 0;
            if (TargetIndoorRow != null)
            {
                // The row stores the FloorViewModel object written by ApplyIndoorSettings, so the
                // lookup matches on that object.
                floorId = cboFloorList.Properties.Items.IndexOf(TargetIndoorRow["Floor"]);
            }
            cboFloorList.SelectedIndex = floorId != -1 ? floorId : 0;
        }

        /// <summary>
        /// Fills the type combo with the divisions allowed for the wizard's system. FsMulti systems
        /// take only FsMulti groups; other systems take only non-FsMulti divisions of series 3
        /// whose split flag matches the wizard.
        /// </summary>
        private void LoadIndoorTypes()
        {
            var isFsMulti = _wizard.SystemSeries == SystemSeries.FsMulti;
            foreach (TSIndoorGroup indoorGroup in TSApplication.Instance.TALVATOData.indoorGroups)
            {
                foreach (TSIndoorDivision division in indoorGroup.divisions)
                {
                    if (!isFsMulti && !indoorGroup.IsFSMulti())
                    {
                        if (division.series == 3 && division.split == _wizard.IsSplit)
                        {
                            // WHE groups are split by way type: two-way systems take every WHE
                            // group except the one named by translation 1811, and three-way
                            // systems take only that one.
                            if (division.group.IsWheUnits())
                            {
                                if (_wizard.SystemWayType == SystemWayType.TwoWay && division.group.groupName != TSApplication.Instance.translateString(1811))
                                {
                                    cboType.Properties.Items.Add(division);
                                }
                                else if (_wizard.SystemWayType == SystemWayType.ThreeWay && division.group.groupName == TSApplication.Instance.translateString(1811))
                                {
                                    cboType.Properties.Items.Add(division);
                                }
                            }
                            else if (!division.group.IsAirHandlingUnits() || _wizard.SystemWayType != SystemWayType.ThreeWay || _wizard.SystemSeries == SystemSeries.Electric)
                            {
                                cboType.Properties.Items.Add(division);
                            }
                        }
                    }
                    else
                    {
                        if (isFsMulti && indoorGroup.IsFSMulti())
                        {
                            cboType.Properties.Items.Add(division);
                        }
                    }
                }
            }

            TSIndoorDivision type = null;
            if (TargetIndoorRow != null)
            {
                type = TSApplication.Instance.TALVATOData.GetIndoorDivisionByName(TargetIndoorRow["IndoorType"].ToString());
            }
            // In edit mode the stored type is selected when it is in the list; otherwise the first
            // type is.
            var typeId = type != null ? cboType.Properties.Items.IndexOf(type) : -1;
            cboType.SelectedIndex = typeId != -1 ? typeId : 0; ;
        }

        /// <summary>
        /// Lists the division's units in ascending order value. Since &amp;&amp; binds tighter than
        /// ||, air handling units in a three-way system are listed only when the series is Electric
        /// and the unit is a PAW160 AHU; all units of other divisions, or of other systems, are
        /// listed.
        /// </summary>
        private void LoadIndoorModels(TSIndoorDivision division)
        {
            cboModels.Properties.Items.Clear();
            foreach (TSOIndoor indoor in division.indoorUnits.Cast<TSOIndoor>().OrderBy(indoor=>indoor.order))
            {
                if (!division.group.IsAirHandlingUnits() || _wizard.SystemWayType != SystemWayType.ThreeWay || _wizard.SystemSeries == SystemSeries.Electric && indoor.IsAhuPAW160)
                {
                    cboModels.Properties.Items.Add(indoor);
                }
            }
            TSOIndoor indoorItem = null;
            if (TargetIndoorRow != null)
            {
                indoorItem = TSApplication.Instance.TALVATOData.getIndoorDataObjectByModel(TargetIndoorRow["OriginalModel"].ToString());
            }
            // The edited row's original model is selected when present, otherwise the first model.
            var modelId = indoorItem != null ? cboModels.Properties.Items.IndexOf(indoorItem) : -1;
            cboModels.SelectedIndex = modelId != -1 ? modelId : 0;
        }

        /// <summary>
        /// In edit mode copies the row into the controls and sets edit captions; in add mode
        /// proposes a unique unit name, turns on manual selection and sets add captions.
        /// </summary>
        private void SetIndoorData()
        {
            if (TargetIndoorRow != null)
            {
                // Manual mode is inferred from the row: a stored model, or all three required
                // capacities being DBNull.
                checkManualSelection.Checked = !Convert.IsDBNull(TargetIndoorRow["IndoorModel"])
                  || GetRequirementsCapacityColumnsName().All(name => Convert.IsDBNull(TargetIndoorRow[name]));

                tbUnitName.Text = TargetIndoorRow[UnitName].ToString();

                // Stored temperatures are used when any of the three is present; a WHE row stores
                // none, so it gets design defaults.
                if (((TargetIndoorRow["CoolingDBT"] != DBNull.Value) || (TargetIndoorRow["CoolingRH"] != DBNull.Value) || (TargetIndoorRow["HeatingDBT"] != DBNull.Value)))
                {
                    tbCoolingDB.Text = TargetIndoorRow["CoolingDBT"].ToString();
                    tbCoolingRH.Text = TargetIndoorRow["CoolingRH"].ToString();
                    tbHeatingDB.Text = TargetIndoorRow["HeatingDBT"].ToString();
                }
                else
                {
                    SetDefaultTemperatures();
                }

                // These come after the manual check box, so the row's values overwrite any
                // defaults its change handler wrote.
                tbTotalCapacity.Text = TargetIndoorRow["RequiredTotalCapacity"].ToString();
                tbSensibleCapacity.Text = TargetIndoorRow["RequiredSensibleCapacity"].ToString();
                tbHeatingCapacity.Text = TargetIndoorRow["RequiredHeatingCapasity"].ToString();
                // Setting this raises OnCheckUseRoomsCheckedChanged when the value changes, which
                // replaces the temperatures just loaded with the room's values.
                checkUseRooms.Checked = Convert.ToBoolean(TargetIndoorRow["UseRoomTemperatures"]);
                btnOk.Text = TSApplication.Instance.translateString(3);
                btnCancel.Text = TSApplication.Instance.translateString(4);
                Text = TSApplication.Instance.translateString(1720);
            }
            else
            {
                tbUnitName.Text = NameGenerator.GenerateUniqueName(_wizard.IndoorsTable.Rows, UnitName, TSApplication.Instance.translateString(1763));
                checkManualSelection.Checked = true;
                btnOk.Text = TSApplication.Instance.translateString(393);
                btnCancel.Text = TSApplication.Instance.translateString(285);
                Text = TSApplication.Instance.translateString(1723);
                SetDefaultTemperatures();
            }

            IsValid();
        }

        /// <summary>
        /// Uses &amp;= rather than &amp;&amp; so every check runs and marks its own control, even
        /// after an earlier failure.
        /// </summary>
        private bool IsValid()
        {
            var isValid = true;
            isValid &= IsValidUnitName();
            if (_wizard.IsMultipleFloors)
            {
                isValid &= IsComboBoxNotEmpty(cboFloorList);
            }
            // Temperatures are skipped for WHE units, and capacities in manual mode, because those
            // fields are disabled or hidden then.
            if (!indoorToAddIsWhe)
            {
                isValid &= IsTemperaturesValid();
            }
            if (!checkManualSelection.Checked)
            {
                isValid &= IsValueInRange(tbTotalCapacity, _minCoolingCapacity, _maxCoolingCapacity);
                isValid &= ValidateSensibleCapacity();
                isValid &= IsValueInRange(tbHeatingCapacity, _minHeatingCapacity, _maxHeatingCapacity);
            }

            return isValid;
        }

        private bool IsTemperaturesValid()
        {
            var isValid = true;
            isValid &= ValidateSingleNumber(tbCoolingDB);
            isValid &= IsValueInRange(tbCoolingRH, 0, 100);
            isValid &= ValidateSingleNumber(tbHeatingDB);
            return isValid;
        }

        /// <summary>
        /// The name is trimmed and must be non-empty and differ, by ordinal comparison, from every
        /// other row's stored name; the edited row itself is excluded so saving without renaming
        /// passes.
        /// </summary>
        private bool IsValidUnitName()
        {
            _errorHandler.SetControlError(tbUnitName, ErrorHandler.NoError);

            var isValid = true;
            var unitName = tbUnitName.Text.Trim();
            if (String.IsNullOrEmpty(unitName))
            {
                _errorHandler.SetControlError(tbUnitName, 806);
                isValid = false;
            }
            else
            {
                if (_wizard.IndoorsTable.Rows.Cast<DataRow>().Any(row => (TargetIndoorRow != null ? row != TargetIndoorRow && unitName.Equals(row[UnitName].ToString(), StringComparison.Ordinal) : unitName.Equals(row[UnitName].ToString(), StringComparison.Ordinal))))
                {
                    _errorHandler.SetControlError(tbUnitName, 815);
                    isValid = false;
                }
            }

            return isValid;
        }

        /// <summary>
        /// Sensible capacity must parse, be above 0 and not exceed total; the comparison is skipped
        /// when total does not parse. Example: total 5.6 and sensible 6.0 fails. A later error on
        /// the control replaces an earlier one.
        /// </summary>
        private bool ValidateSensibleCapacity()
        {
            if (indoorToAddIsWhe)
            {
                return true;
            }

            var isValid = ValidateSingleNumber(tbSensibleCapacity);

            float sensibleCapacity;
            float.TryParse(tbSensibleCapacity.Text, out sensibleCapacity);
            if (sensibleCapacity <= 0)
            {
                _errorHandler.SetControlError(tbSensibleCapacity, 806);
                isValid = false;
            }

            float totalCapacity;
            if (!float.TryParse(tbTotalCapacity.Text, out totalCapacity))
            {
                return isValid;
            }
            if (sensibleCapacity > totalCapacity)
            {
                _errorHandler.SetControlError(tbSensibleCapacity, 1710);
                isValid = false;
            }
            return isValid;
        }

        /// <summary>
        /// A null selection or whitespace-only text counts as empty.
        /// </summary>
        private bool IsComboBoxNotEmpty(ComboBoxEdit comboBox)
        {
            _errorHandler.SetControlError(comboBox, ErrorHandler.NoError);
            if ((comboBox.SelectedItem == null) || string.IsNullOrEmpty(comboBox.SelectedItem.ToString().Trim()))
            {
                _errorHandler.SetControlError(comboBox, 1423);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Parses with the current culture, the same culture the values are formatted with
        /// elsewhere in the form.
        /// </summary>
        private bool ValidateSingleNumber(TextEdit textEdit)
        {
            _errorHandler.SetControlError(textEdit, ErrorHandler.NoError);
            float convertedEdit;
            if (string.IsNullOrEmpty(textEdit.Text) || !float.TryParse(textEdit.Text, out convertedEdit))
            {
                _errorHandler.SetControlError(textEdit, 806);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Bounds are inclusive. Unparseable text leaves value at 0, so when minValue is above 0
        /// the range message replaces the number error; e.g. with range 2.2 to 28, "abc" shows the
        /// range message.
        /// </summary>
        private bool IsValueInRange(TextEdit textEdit, float minValue, float maxValue)
        {
            var isValid = ValidateSingleNumber(textEdit);

            float value;
            float.TryParse(textEdit.Text, out value);
            if ((value < minValue) || (value > maxValue))
            {
                var errorString = TSApplication.Instance.translator.getString(1052, new[] { minValue.ToString(CultureInfo.CurrentCulture), maxValue.ToString(CultureInfo.CurrentCulture) });
                _errorHandler.SetControlError(textEdit, errorString, true);
                isValid = false;
            }

            return isValid;
        }

        /// <summary>
        /// Without multiple floors the floor row is hidden, gbLocation is shrunk to end 6 pixels
        /// below the room combo, and gbIndoorUnit moves up under it.
        /// </summary>
        private void ChangeVisibilityForFloor()
        {
            if (!_wizard.IsMultipleFloors)
            {
                lbFloorName.Visible = cboFloorList.Visible = false;
                gbLocation.Size = new Size(gbLocation.Width, cboRoomList.Location.Y + cboRoomList.Height + 6);
                gbIndoorUnit.Location = new Point(gbIndoorUnit.Location.X, gbLocation.Location.Y + gbLocation.Height + 6);
            }
        }

        private void CheckIndoorCapacity()
        {
            SetErrorLabelVisibility((GetAddedIndoorsCapacity()));
        }

        /// <summary>
        /// Stores whether the total is within the wizard's maximum outdoor capacity and always
        /// refreshes the message text. The form height only changes when the label actually
        /// toggles, so repeated calls do not keep growing or shrinking it.
        /// </summary>
        private void SetErrorLabelVisibility(float indoorCapacity)
        {
            _isIndoorsCapacityBelowOutdoorsCapacity = (indoorCapacity <= _wizard.MaxOutdoorCapacityInSystemSeries);
            var outdoorCapacityMessage = TSApplication.Instance.translator.getString(1773, new[] { indoorCapacity.ToString(CultureInfo.CurrentCulture), _wizard.MaxOutdoorCapacityInSystemSeries.ToString(CultureInfo.CurrentCulture) });
            lbError.SetTextWithAutoEllipsis(outdoorCapacityMessage);

            if (_isIndoorsCapacityBelowOutdoorsCapacity)
            {
                if (lbError.Visible)
                {
                    lbError.Visible = false;
                    Size += new Size(0, -ErrorPadding);
                }
            }
            else
            {
                if (!lbError.Visible)
                {
                    lbError.Visible = true;
                    Size += new Size(0, ErrorPadding);
                }
            }
        }

        /// <summary>
        /// Stacks the visible groups 6 pixels apart and sets the form height to the last group's
        /// bottom plus 10, the OK button height and 50, plus ErrorPadding while over capacity.
        /// Example in manual mode with floors shown: gbIndoorUnit at 104 with height 96 puts
        /// gbTemperatures at 206, ending at 300, so height is 300 + 10 + 23 + 50 = 383.
        /// </summary>
        private void ChangeVisibilityForRequirements()
        {
            if (checkManualSelection.Checked)
            {
                // Manual mode shows the model combo and hides the required-capacity group.
                lbIndoorUnitModel.Visible = cboModels.Visible = true;
                gbIndoorUnit.Size = new Size(gbIndoorUnit.Size.Width, cboModels.Location.Y + cboModels.Size.Height + 6);
                gbTemperatures.Location = new Point(gbTemperatures.Location.X, gbIndoorUnit.Location.Y + gbIndoorUnit.Size.Height + 6);
                gbRequirementsCapacity.Visible = false;

                var newHeight = gbTemperatures.Location.Y + gbTemperatures.Size.Height + 10 + btnOk.Size.Height + 50;
                newHeight += _isIndoorsCapacityBelowOutdoorsCapacity ? 0 : ErrorPadding;
                Size = new Size(Size.Width, newHeight);
            }
            else
            {
                lbIndoorUnitModel.Visible = cboModels.Visible = false;
                gbIndoorUnit.Size = new Size(gbIndoorUnit.Size.Width, cboType.Location.Y + cboType.Size.Height + 6);
                gbTemperatures.Location = new Point(gbTemperatures.Location.X, gbIndoorUnit.Location.Y + gbIndoorUnit.Size.Height + 6);
                gbRequirementsCapacity.Location = new Point(gbRequirementsCapacity.Location.X, gbTemperatures.Location.Y + gbTemperatures.Size.Height + 6);
                gbRequirementsCapacity.Visible = true;

                var newHeight = gbRequirementsCapacity.Location.Y + gbRequirementsCapacity.Size.Height + 10 + btnOk.Size.Height + 50;
                newHeight += _isIndoorsCapacityBelowOutdoorsCapacity ? 0 : ErrorPadding;
                Size = new Size(Size.Width, newHeight);
            }
        }

        private void EnableDisableTemperatureControls(bool state)
        {
            tbCoolingDB.Enabled = state;
            tbCoolingRH.Enabled = state;
            tbHeatingDB.Enabled = state;
        }

        /// <summary>
        /// Pairs each wizard room with the number of indoor rows naming it, for the room editor;
        /// the sequence is lazy and is built when enumerated.
        /// </summary>
        private IEnumerable<RoomInfo> GetRoomsList()
        {
            return _wizard.Rooms.Select(room => new RoomInfo(room, GetRoomUsagesCount(room)));
        }

        /// <summary>
        /// Builds a room from an editor row; the dimensions are optional and are only set when the
        /// column is not DBNull.
        /// </summary>
        private static RoomViewModel CreateRoomByRow(DataRow row)
        {
            var room = new RoomViewModel
                           {
                               RoomName = row["RoomName"] as string,
                               CoolingDb = Convert.ToSingle(row["CoolDB"]),
                               CoolingWb = Convert.ToSingle(row["CoolWB"]),
                               CoolingRh = Convert.ToSingle(row["CoolRH"]),
                               HeatingDb = Convert.ToSingle(row["HeatDB"])
                           };

            if (!Convert.IsDBNull(row["RoomHeight"]))
            {
                room.Height = Convert.ToSingle(row["RoomHeight"]);
            }
            if (!Convert.IsDBNull(row["RoomWidth"]))
            {
                room.Width = Convert.ToSingle(row["RoomWidth"]);
            }
            if (!Convert.IsDBNull(row["RoomLength"]))
            {
                room.Length = Convert.ToSingle(row["RoomLength"]);
            }
            return room;
        }

        /// <summary>
        /// A DBNull room column never equals a name, so unplaced units are not counted.
        /// </summary>
        private int GetRoomUsagesCount(RoomViewModel roomViewModel)
        {
            return _wizard.IndoorsTable.Rows.Cast<DataRow>().Count(dataRow => roomViewModel.RoomName.Equals(dataRow["RoomName"]));
        }

        /// <summary>
        /// Applies the editor's changes by row state and then calls AcceptChanges so the same
        /// changes are not applied again. Unchanged rows are ignored.
        /// </summary>
        private void ApplyRoomSettings(DataTable roomTable)
        {
            foreach (DataRow dataRow in roomTable.Rows)
            {
                switch (dataRow.RowState)
                {
                    case DataRowState.Added:
                        var room = CreateRoomByRow(dataRow);
                        _wizard.Rooms.Add(room);
                        break;
                    case DataRowState.Deleted:
                        // A deleted row only exposes its Original version, so the name is read
                        // from there; its units lose their room before the room is removed.
                        var nameDel = dataRow["RoomName", DataRowVersion.Original].ToString();
                        var roomToRemove = _wizard.Rooms.SingleOrDefault(r => nameDel.Equals(r.RoomName));
                        if (roomToRemove != null)
                        {
                            UpdateRoomInIndoors(roomToRemove.RoomName, null);
                            _wizard.Rooms.Remove(roomToRemove);
                        }
                        break;
                    case DataRowState.Modified:
                        // Units are found by the original name, so a rename is carried to them
                        // before ResetExistedUnitsTemperatures matches on the new name.
                        var name = dataRow["RoomName", DataRowVersion.Original].ToString();
                        var roomToUpdate = _wizard.Rooms.SingleOrDefault(r => name.Equals(r.RoomName));
                        if (roomToUpdate != null)
                        {
                            UpdateRoom(roomToUpdate, dataRow);
                            UpdateRoomInIndoors(name, roomToUpdate.RoomName);
                            ResetUnitTemperatures();
                            ResetExistedUnitsTemperatures(dataRow);
                        }
                        break;
                }
            }
            roomTable.AcceptChanges();
        }

        /// <summary>
        /// A null or empty new name stores DBNull, detaching the units from the room.
        /// </summary>
        private void UpdateRoomInIndoors(string oldName, string newName)
        {
            var roomIndoors = _wizard.IndoorsTable.Rows.Cast<DataRow>().Where(dataRow => dataRow["RoomName"].Equals(oldName));
            foreach (var indoor in roomIndoors)
            {
                indoor["RoomName"] = !string.IsNullOrEmpty(newName) ? newName : (object)DBNull.Value;
            }
        }

        /// <summary>
        /// Only acts while use-room is checked: copies the matching room's temperatures to one
        /// decimal, or design defaults when the text names no existing room yet.
        /// </summary>
        private void ResetUnitTemperatures()
        {
            if (checkUseRooms.Checked)
            {
                var roomViewModel = GetRoomViewModelByName(cboRoomList.SelectedItem.ToString());
                if (roomViewModel != null)
                {
                    tbCoolingDB.Text = roomViewModel.CoolingDb.ToString("0.0", CultureInfo.CurrentCulture);
                    tbCoolingRH.Text = roomViewModel.CoolingRh.ToString("0.0", CultureInfo.CurrentCulture);
                    tbHeatingDB.Text = roomViewModel.HeatingDb.ToString("0.0", CultureInfo.CurrentCulture);
                }
                else
                {
                    SetDefaultTemperatures();
                }
            }
        }

        /// <summary>
        /// Pushes the edited room's temperatures into every unit in that room that uses room
        /// temperatures, so stored rows stay in step with the room.
        /// </summary>
        private void ResetExistedUnitsTemperatures(DataRow room)
        {
            var indoorsInRoomBeforeChange = _wizard.IndoorsTable.Rows.Cast<DataRow>().Where(row => Convert.ToBoolean(row["UseRoomTemperatures"]) && row["RoomName"].Equals(room["RoomName"]));
            foreach (var indoor in indoorsInRoomBeforeChange)
            {
                indoor["CoolingDBT"] = room["CoolDB"];
                indoor["CoolingRH"] = room["CoolRH"];
                indoor["HeatingDBT"] = room["HeatDB"];
            }
        }

        private void SetDefaultTemperatures()
        {
            tbCoolingDB.Text = _designConditions.cooling.indoorDryBulb.ToString("0.0", CultureInfo.CurrentCulture);
            tbCoolingRH.Text = _designConditions.cooling.indoorRH.ToString("0.0", CultureInfo.CurrentCulture);
            tbHeatingDB.Text = _designConditions.heating.indoorDryBulb.ToString("0.0", CultureInfo.CurrentCulture);
        }

        /// <summary>
        /// Updates the room in place so the combo and the wizard's list, which may hold the same
        /// object, see the change; null dimension columns keep the previous values.
        /// </summary>
        private void UpdateRoom(RoomViewModel targetRoom, DataRow roomRoow)
        {
            targetRoom.RoomName = roomRoow["RoomName"].ToString();
            targetRoom.CoolingDb = Convert.ToSingle(roomRoow["CoolDB"]);
            targetRoom.CoolingWb = Convert.ToSingle(roomRoow["CoolWB"]);
            targetRoom.CoolingRh = Convert.ToSingle(roomRoow["CoolRH"]);
            targetRoom.HeatingDb = Convert.ToSingle(roomRoow["HeatDB"]);

            if (!Convert.IsDBNull(roomRoow["RoomHeight"]))
            {
                targetRoom.Height = Convert.ToSingle(roomRoow["RoomHeight"]);
            }
            if (!Convert.IsDBNull(roomRoow["RoomWidth"]))
            {
                targetRoom.Width = Convert.ToSingle(roomRoow["RoomWidth"]);
            }
            if (!Convert.IsDBNull(roomRoow["RoomLength"]))
            {
                targetRoom.Length = Convert.ToSingle(roomRoow["RoomLength"]);
            }
        }

        /// <summary>
        /// Required-capacity columns; SetIndoorData treats a row with all of them DBNull as manual
        /// selection.
        /// </summary>
        private static IEnumerable<string> GetRequirementsCapacityColumnsName()
        {
            yield return "RequiredTotalCapacity";
            yield return "RequiredSensibleCapacity";
            yield return "RequiredHeatingCapasity";
        }
        #endregion
    }
}
