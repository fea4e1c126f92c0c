/*
 * Provides the wizard step's room grid, where each row of a DataTable is one room with its name,
 * indoor unit count and style, cooling, sensible and heating duties in kW, and dimensions in
 * metres. In single-floor mode the grid works on RoomsTable. With several floors, each floor has
 * its own table named Rooms plus the floor ID; RoomsByFloor or the floor selector creates that
 * table when it is needed, and the grid switches to it by changing its DataMember. IsValid walks
 * every table and marks cell errors through ErrorHandler. It reruns after each closed editor, add,
 * delete, paste and confirmed spreadsheet import. AcceptChanges validates again, commits the data
 * set and rebuilds the step's Requirements list from all rows; the style check only uses the real
 * list once OnLoad has filled the style combo that model types are compared with.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using Vrf.Core;
using Vrf.Presentation.Wizard;
using Vrf.Presentation.ViewModels;
using LanriDor.Classes;
using LanriDor.Components;
using LanriDor.Forms.WizardSteps.Infrastructure;
using LanriDor.Wizard.Steps;

namespace LanriDor.Forms.WizardSteps
{
	/// <summary>
	/// Wizard step for entering room sizes, duties, unit counts and indoor unit styles per floor,
	/// with validation, spreadsheet and load-calculation import, and row copy and paste.
	/// </summary>
	public class RequirementsForRoomsStepControl : WizardStepControlBase
	{
		/// <summary>
		/// Receives a per-cell error code from IsValid, which sets either an error or NoError on
		/// every checked column of each non-deleted row on every pass.
		/// </summary>
		private readonly ErrorHandler _errorHandler;
		/// <summary>
		/// Clipboard for Copy and Paste inside this control, keyed by grid column field name. It
		/// outlives floor switches, so a row copied on one floor can be pasted on another, and
		/// Paste stays disabled while it is empty.
		/// </summary>
		private readonly Dictionary<string, object> _rowValues = new Dictionary<string, object>();
		/// <summary>
		/// The room-descriptive columns that Whe rows may not hold: ShowingEditor refuses to open
		/// them and HiddenEditor clears them. Quantity, model type and the duty columns are outside
		/// this set.
		/// </summary>
		private static readonly IEnumerable<string> _roomColumns = new[]
		{ "RoomName", "RoomHeight", "RoomWidth", "RoomLength" };

		/// <summary>
		/// Designer container that owns the context menu; Dispose releases it.
		/// </summary>
		private IContainer components;
		private DevExpress.XtraEditors.SimpleButton importFromAcCalcButton;
		private DevExpress.XtraEditors.SimpleButton importFromExcelButton;
		private DevExpress.XtraEditors.LabelControl roomsForFloorLabel;
		private DevExpress.XtraEditors.ComboBoxEdit floorComboBox;
		private DevExpress.XtraGrid.GridControl roomsGrid;
		private DevExpress.XtraGrid.Views.BandedGrid.BandedGridView roomsGridView;
		private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBandRoomInfo;
		private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colRoomName;
		private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colQty;
		private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colModelType;
		private DevExpress.XtraEditors.Repository.RepositoryItemComboBox comboModelType;
		private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBandRoomRequirements;
		private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colRequiredCooling;
		private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit edTotalRequired;
		private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colRequiredSensible;
		private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit edTotalSensible;
		private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colRequiredHeating;
		private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit edTotalHeating;
		private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBandRoomDimensions;
		private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colLength;
		private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colWidth;
		private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colHeight;
		private DevExpress.XtraEditors.SimpleButton addRoomButton;
		private DevExpress.XtraEditors.SimpleButton removeRoomButton;
		private Label roomHelpLabel;
		private ContextMenuStrip roomsGridContextMenu;
		private ToolStripMenuItem mnuCopy;
		private ToolStripMenuItem mnuPaste;

		/// <summary>
		/// The step passed in goes to the base class and is read back through the WizardStep
		/// property, narrowed to RequirementsForRoomsStep.
		/// </summary>
		public RequirementsForRoomsStepControl(RequirementsForRoomsStep wizardStep)
			: base(wizardStep)
		{
			InitializeComponent();
			_errorHandler = new ErrorHandler();
			// The grid starts on the single-floor "Rooms" table; with several floors OnLoad
			// rebinds it to the selected floor's table.
			roomsGrid.DataMember = "Rooms";
			// Binding to the whole data set plus a DataMember lets the floor selector switch
			// tables just by changing the DataMember name.
			roomsGrid.DataSource = WizardStep.Wizard.Data;
			roomsGrid.RefreshDataSource();
		}

		/// <summary>
		/// Runs only when validation passes. On failure it returns without committing the data set
		/// or touching the existing Requirements list, and it shows no dialog because IsValid gets
		/// false.
		/// </summary>
		public override void AcceptChanges()
		{
			if (!IsValid(false))
				return;
			// Committing here drops rows deleted in the grid, so the loop below never reads a
			// deleted row's values.
			WizardStep.Wizard.Data.AcceptChanges();

			// The list is rebuilt from scratch each time, so repeated calls do not add duplicates.
			WizardStep.Requirements.Clear();
			// RoomsByFloor is enumerated lazily here, so in multi-floor mode a floor table that
			// does not exist yet is added empty during this loop and contributes no requirements.
			foreach (DataTable table in RoomsByFloor())
			{
				foreach (DataRow row in table.Rows)
				{
					// IsValid has already required a model type and a quantity of 1 to 100, so
					// these direct casts hold. Empty cells become 0 or an empty name, and Floor is
					// null in single-floor mode.
					var requirement = new RequirementsForRoomsStep.RoomRequirement
					{
						Quantity = (int)row["IndoorUnitQty"],
						Type = (string)row["ModelType"],
						Floor = row["Floor"] as FloorViewModel,
						Room = new RoomViewModel
						{
							RoomName = row["RoomName"] != DBNull.Value ? Convert.ToString(row["RoomName"]) : string.Empty,
							Width = row["RoomWidth"] != DBNull.Value ? Convert.ToSingle(row["RoomWidth"]) : 0,
							Height = row["RoomHeight"] != DBNull.Value ? Convert.ToSingle(row["RoomHeight"]) : 0,
							Length = row["RoomLength"] != DBNull.Value ? Convert.ToSingle(row["RoomLength"]) : 0,
							RequiredTotal = row["coolingRequirement"] != DBNull.Value ? Convert.ToSingle(row["coolingRequirement"]) : 0,
							RequiredSensible = row["sensibleRequirement"] != DBNull.Value ? Convert.ToSingle(row["sensibleRequirement"]) : 0,
							RequiredHeating = row["heatingRequirement"] != DBNull.Value ? Convert.ToSingle(row["heatingRequirement"]) : 0
						}
					};
					// Requirements follow FloorsTable order across floors and table row order
					// within each floor.
					WizardStep.Requirements.Add(requirement);
				}
			}
		}

		/// <summary>
		/// Keeps checking after the first failure so that every problem in every floor table is
		/// marked at once. Returns true only if no check failed, and shows the summary dialog only
		/// when showMessageBox is true and something failed.
		/// </summary>
		public override bool IsValid(bool showMessageBox = false)
		{
			bool valid = true;
			// Materialised because the duplicate-name check below walks every table again for each
			// row, and enumerating RoomsByFloor may add tables to the data set.
			var tables = RoomsByFloor().ToList();
			foreach (DataTable roomsTable in tables)
			{
				// Deleted rows are skipped because reading the current value of a Deleted DataRow
				// throws; they stay in the table until the data set is committed.
				foreach (DataRow row in roomsTable.Rows.Cast<DataRow>().Where(row => row.RowState != DataRowState.Deleted))
				{
					// Rows of the Whe type carry no room name, so it is blanked before the name
					// checks and the empty name then counts as valid.
					if (IsWheTypeSelected(row))
					{
						// Validation therefore edits data too, and this blanking repeats on every
						// call, including the ones fired after each grid edit.
						row["RoomName"] = string.Empty;
					}

					// The as cast turns DBNull into null, so an untouched cell counts as an empty
					// name.
					string name = row["RoomName"] as string;
					if (string.IsNullOrEmpty(name))
					{
						if (IsWheTypeSelected(row))
						{
							_errorHandler.SetCellError(row, "RoomName", ErrorHandler.NoError);
						}
						else { 
						_errorHandler.SetCellError(row, "RoomName", (int)ErrorType.RoomNameNotDefined);
						valid = false;
						}
					}
					else if (tables.Any(t => t.Rows.Cast<DataRow>().Where(r => r.RowState != DataRowState.Deleted)
						.Any(r => r != row && r["RoomName"].ToString() == name)))
					{
						// The duplicate search covers every floor table, not just this row's
						// table, and uses exact case-sensitive text. For example, two rows named
						// Office on different floors each find the other, and both get the error.
						_errorHandler.SetCellError(row, "RoomName", WizardStep.Wizard.IsMultipleFloors
							? (int) ErrorType.RoomNameNotUniqueInFloor
							: (int) ErrorType.RoomNameNotUnique);
						valid = false;
					}
					else
					{
						_errorHandler.SetCellError(row, "RoomName", ErrorHandler.NoError);
					}

					// The quantity is accepted only from 1 to 100 inclusive.
					if (!CommonValidator.IsSatisfiedCondition<int>(row, "IndoorUnitQty", (qty => qty >= 1 && qty <= 100)))
					{
						_errorHandler.SetCellError(row, "IndoorUnitQty", (int)ErrorType.IndoorQuantityRange);
						valid = false;
					}
					else
					{
						_errorHandler.SetCellError(row, "IndoorUnitQty", ErrorHandler.NoError);
					}
					// Valid styles are the current items of comboModelType, matched ignoring case.
					// A pasted or imported style in another case passes, but one outside the list
					// that OnLoad built for this series and pipe type is rejected.
					string modelType = row["ModelType"] as string;
					if (string.IsNullOrEmpty(modelType))
					{
						_errorHandler.SetCellError(row, "ModelType", (int)ErrorType.ModelTypeNotSelected);
						valid = false;
					}
					else if (comboModelType.Items.Cast<string>().All(item => string.Compare(item, modelType, StringComparison.OrdinalIgnoreCase) != 0))
					{						
						_errorHandler.SetCellError(row, "ModelType", (int)ErrorType.IndoorQuantityRange);
						valid = false;
					}
					else
					{
						_errorHandler.SetCellError(row, "ModelType", ErrorHandler.NoError);
					}					
					// The three duty columns and the three dimension columns each go through the
					// same positive-value check in CommonValidator, and each failing cell is
					// marked on its own.
					if (!CommonValidator.IsValuePositiveSingle(row, "coolingRequirement"))
					{
						_errorHandler.SetCellError(row, "coolingRequirement", (int)ErrorType.IndoorQuantityRange);
						valid = false;
					}
					else
					{
						_errorHandler.SetCellError(row, "coolingRequirement", ErrorHandler.NoError);
					}
					if (!CommonValidator.IsValuePositiveSingle(row, "sensibleRequirement"))
					{
						_errorHandler.SetCellError(row, "sensibleRequirement", (int)ErrorType.IndoorQuantityRange);
						valid = false;
					}
					else
					{
						_errorHandler.SetCellError(row, "sensibleRequirement", ErrorHandler.NoError);
					}
					if (!CommonValidator.IsValuePositiveSingle(row, "heatingRequirement"))
					{
						_errorHandler.SetCellError(row, "heatingRequirement", (int)ErrorType.IndoorQuantityRange);
						valid = false;
					}
					else
					{
						_errorHandler.SetCellError(row, "heatingRequirement", ErrorHandler.NoError);
					}
					if (!CommonValidator.IsValuePositiveSingle(row, "RoomLength"))
					{
						_errorHandler.SetCellError(row, "RoomLength", (int)ErrorType.IndoorQuantityRange);
						valid = false;
					}
					else
					{
						_errorHandler.SetCellError(row, "RoomLength", ErrorHandler.NoError);
					}
					if (!CommonValidator.IsValuePositiveSingle(row, "RoomWidth"))
					{
						_errorHandler.SetCellError(row, "RoomWidth", (int)ErrorType.IndoorQuantityRange);
						valid = false;
					}
					else
					{
						_errorHandler.SetCellError(row, "RoomWidth", ErrorHandler.NoError);
					}
					if (!CommonValidator.IsValuePositiveSingle(row, "RoomHeight"))
					{
						_errorHandler.SetCellError(row, "RoomHeight", (int)ErrorType.IndoorQuantityRange);
						valid = false;
					}
					else
					{
						_errorHandler.SetCellError(row, "RoomHeight", ErrorHandler.NoError);
					}
				}
			}
			if (!valid)
			{
				if (showMessageBox)
				{
					// One dialog covers the whole grid, with its wording chosen by floor mode.
					var messageID = WizardStep.Wizard.IsMultipleFloors ? (int)ErrorType.RoomWindowRequestWrongForFloors : (int)ErrorType.RoomWindowRequestWrong;
					TSApplication.Instance.translator.translateDialog(messageID, (int)UiCommandType.Ok, MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}
			return valid;
		}

		/// <summary>
		/// The cast holds for the step the constructor received, which has this type.
		/// </summary>
		protected RequirementsForRoomsStep WizardStep
		{
			get { return (RequirementsForRoomsStep)base.WizardStep; }
		}

		/// <summary>
		/// Translates every band, column and button caption, then rebuilds the floor list and the
		/// indoor unit style list from the current wizard settings. The kW and m unit suffixes are
		/// appended untranslated.
		/// </summary>
		protected override void OnLoad(EventArgs args)
		{
			base.OnLoad(args);
			roomHelpLabel.Text = TSApplication.Instance.translateString(StringTranslateIds.RoomMessage);
			roomsForFloorLabel.SetTextWithAutoEllipsis(TSApplication.Instance.translateString(StringTranslateIds.RoomsForFloor));
			addRoomButton.SetTextWithAutoEllipsis(TSApplication.Instance.translateString(StringTranslateIds.AddRoom));
			removeRoomButton.SetTextWithAutoEllipsis(TSApplication.Instance.translateString(StringTranslateIds.RemoveRoom));
			importFromAcCalcButton.SetTextWithAutoEllipsis(TSApplication.Instance.translateString(StringTranslateIds.ImportFromAcCalc));
			importFromExcelButton.SetTextWithAutoEllipsis(TSApplication.Instance.translateString(StringTranslateIds.ImportFromExcel));
			gridBandRoomDimensions.Caption = TSApplication.Instance.translateString(StringTranslateIds.RoomDimensions);
			gridBandRoomInfo.Caption = TSApplication.Instance.translateString(StringTranslateIds.RoomInformation);
			gridBandRoomRequirements.Caption = TSApplication.Instance.translateString(StringTranslateIds.RoomRequirements) + " (kW)";
			colRoomName.Caption = TSApplication.Instance.translateString(StringTranslateIds.RoomName);
			colQty.Caption = TSApplication.Instance.translateString(StringTranslateIds.Quantity);
			colModelType.Caption = TSApplication.Instance.translateString(StringTranslateIds.IndoorUnitStyle);
			colRequiredCooling.Caption = TSApplication.Instance.translateString(StringTranslateIds.RoomTotal);
			colRequiredSensible.Caption = TSApplication.Instance.translateString(StringTranslateIds.RoomSensible);
			colRequiredHeating.Caption = TSApplication.Instance.translateString(StringTranslateIds.RoomHeating);
			colLength.Caption = TSApplication.Instance.translateString(StringTranslateIds.RoomLength) + " (m)";
			colWidth.Caption = TSApplication.Instance.translateString(StringTranslateIds.RoomWidth) + " (m)";
			colHeight.Caption = TSApplication.Instance.translateString(StringTranslateIds.RoomHeight) + " (m)";
			// Clearing the items and the index first rebuilds the list from the current floors,
			// without entries from an earlier load.
			floorComboBox.Properties.Items.Clear();
			floorComboBox.SelectedIndex = -1;
			
			if (WizardStep.Wizard.IsMultipleFloors)
			{
				floorComboBox.Visible = true;
				roomsForFloorLabel.Visible = true;
				foreach (FloorViewModel floor in WizardStep.Wizard.Floors)
				{
					floorComboBox.Properties.Name = floor.Name;
					floorComboBox.Properties.Items.Add(floor);
				}
				// With no floors the grid stays on the Rooms table set in the constructor.
				if (floorComboBox.Properties.Items.Count > 0)
				{
					// Setting the index raises SelectedIndexChanged, which binds the grid to the
					// first floor's table.
					floorComboBox.SelectedIndex = 0;
				}
			}
			else
			{
				// Because of the reset above, SelectedItem stays null here, so added and pasted
				// rows get a null Floor in single-floor mode.
				floorComboBox.Visible = false;
				roomsForFloorLabel.Visible = false;
			}

			// Cleared first to drop the items the designer put in the list.
			comboModelType.Items.Clear();
			// Only non-split divisions of the all-series set that match the series and pipe type
			// are offered; validation rejects any style not in this list.
			var isFSOnlySeries = WizardStep.Wizard.SystemSeries == SystemSeries.FsMulti;
			var is3Pipe = WizardStep.Wizard.SystemWayType == SystemWayType.ThreeWay;
			foreach (TSIndoorGroup group in TSApplication.Instance.TALVATOData.indoorGroups)
			{
				foreach (TSIndoorDivision division in group.divisions)
				{
					if (division.series == 3 && !division.split && group.IsFSMulti() == isFSOnlySeries && group.AllowedFor3PipeSystem(is3Pipe))
					{
						comboModelType.Items.Add(division.divisionName);
					}
				}
			}
		}

		/// <summary>
		/// Adds the row to whichever table the grid shows, looked up by its DataMember, so in
		/// multi-floor mode it lands on the selected floor.
		/// </summary>
		private void AddRoomButtonOnClick(object sender, EventArgs args)
		{
			DataRow row = WizardStep.Wizard.Data.Tables[roomsGrid.DataMember].NewRow();
			// A quantity of 1 lets the new row pass the range check at once; Floor is null when no
			// floor is selected.
			row["IndoorUnitQty"] = 1;
			row["Floor"]=floorComboBox.SelectedItem as FloorViewModel;
			WizardStep.Wizard.Data.Tables[roomsGrid.DataMember].Rows.Add(row);
			// Runs validation right away so error marks appear on the new row.
			IsValid(false);
		}

		/// <summary>
		/// Acts only when a row is selected. The first selected row is deleted, and the error marks
		/// come off the focused row.
		/// </summary>
		private void RemoveRoomButtonOnClick(object sender, EventArgs args)
		{
			if (roomsGridView.SelectedRowsCount > 0)
			{
				DataRow row = roomsGridView.GetDataRow(roomsGridView.FocusedRowHandle);
				// Error marks are cleared while the row still exists.
				_errorHandler.ClearAllGridRowPossibleErrors(row);

				roomsGridView.DeleteRow(roomsGridView.GetSelectedRows()[0]);
				// Revalidating refreshes marks on the remaining rows; deleting one of two rows
				// with the same name clears the duplicate error on the other.
				IsValid(false);
			}
		}

		/// <summary>
		/// The importer gets the table the grid shows, so in multi-floor mode it fills only the
		/// selected floor, together with the series flag and that floor.
		/// </summary>
		private void ImportFromExcelButtonOnClick(object sender, EventArgs args)
		{
			var isFSOnlySeries = WizardStep.Wizard.SystemSeries == SystemSeries.FsMulti;
			var selectedFloor = floorComboBox.SelectedItem as FloorViewModel;
			using (var frm = new TfrmExcelImport(WizardStep.Wizard.Data.Tables[roomsGrid.DataMember], TSApplication.Instance, false, isFSOnlySeries, selectedFloor))
			{
				// The importer writes into the table now shown; validation runs only when the
				// import is confirmed.
				if (frm.ShowDialog() == DialogResult.OK)
				{
					IsValid(false);
				}
			}
		}

		/// <summary>
		/// The file dialog lists only .ac4 files, with the translated label before the pattern.
		/// </summary>
		private void ImportFromAcCalcButtonOnClick(object sender, EventArgs args)
		{
			using (var dialog = new System.Windows.Forms.OpenFileDialog{ Filter = TSApplication.Instance.translateString(StringTranslateIds.ACCalcFiles) + " (*.ac4) |*.ac4" })
			{
				if (dialog.ShowDialog() == DialogResult.OK)
				{
					// With several floors the sorter form spreads the file over the whole data
					// set; otherwise rows go straight into the single rooms table.
					if (WizardStep.Wizard.IsMultipleFloors)
					{
						// No validation runs after either branch; imported rows are checked on the
						// next call to IsValid.
						var frm = new TfrmACCalcSorter(WizardStep.Wizard.Data, dialog.FileName, TSApplication.Instance.translator);
						if (frm.ShowDialog() == DialogResult.OK)
						{
							frm.Dispose();
						}
					}
					else
					{
						// In single-floor mode RoomsTable is also the table the grid is bound to,
						// so the rows appear in the grid.
						LoadAcCalcData(dialog.FileName);
					}
				}
			}
		}

		/// <summary>
		/// Whe rows may not hold room data, so after any edit their room columns are cleared to
		/// DBNull; ShowingEditor keeps them from being edited again.
		/// </summary>
		private void RoomsGridViewOnHiddenEditor(Object sender, EventArgs args)
		{
			// Each closed cell editor revalidates every floor table, so marks on other rows, such
			// as duplicate names, update as soon as one row changes.
			IsValid(false);
			DataRow row = roomsGridView.GetDataRow(roomsGridView.GetSelectedRows()[0]);
			if (IsWheTypeSelected(row))
			{
				foreach (var roomColumn in _roomColumns)
				{
					row[roomColumn] = DBNull.Value;
				}
				// The cells were changed on the DataRow behind the view, so the row is redrawn to
				// show them blank at once.
				roomsGridView.RefreshRow(roomsGridView.GetSelectedRows()[0]);
			}
		}

		/// <summary>
		/// Maps the chosen floor to its ID through FloorsTable and points the grid at that floor's
		/// table. For example, FloorName Ground with ID 2 binds the grid to Rooms2, which is
		/// created if missing.
		/// </summary>
		private void FloorComboBoxOnSelectedIndexChanged(object sender, EventArgs args)
		{
			// The floor is found by its display name; the first match wins, and if none matches
			// the grid keeps its current table.
			int id = -1;
			var drFloors = WizardStep.Wizard.FloorsTable.CreateDataReader();
			while (drFloors.Read())
			{
				// Matches the combo's displayed text against FloorName by exact text, not against
				// the selected FloorViewModel object.
				if ((string)drFloors["FloorName"] == floorComboBox.Text)
				{
					id = (int) drFloors["ID"];
					break;
				}
			}
			
			if (id != -1)
			{
				bool bFind = false;
				// Must match the naming in RoomsByFloor, or the grid and validation would work on
				// different tables.
				string tableName = "Rooms" + id.ToString();
				for (int j = 0; j < WizardStep.Wizard.Data.Tables.Count; j++)
				{
					DataTable myDataTable = WizardStep.Wizard.Data.Tables[j];
					if (myDataTable.TableName == tableName)
					{
						roomsGrid.DataMember = tableName;
						bFind = true;
						break;
					}
				}
				if (!bFind)
				{
					// Clone copies the columns and constraints of RoomsTable without its rows, so
					// a new floor starts empty.
					DataTable table = WizardStep.Wizard.RoomsTable.Clone();
					table.TableName = tableName;
					WizardStep.Wizard.Data.Tables.Add(table);
					roomsGrid.DataMember = tableName;
				}
				roomsGrid.RefreshDataSource();
			}
		}

		/// <summary>
		/// Reads a .ac4 XML file into a separate DataSet shaped by the bundled schema and appends
		/// one row to RoomsTable for each room in the file. Each row gets quantity 1 and no model
		/// type, so every imported row fails the style check until a style is chosen.
		/// </summary>
		private void LoadAcCalcData(string fileName)
		{
			// These stay false unless the options dialog is confirmed; after that, each flag
			// follows its check box.
			bool totalCooling = false;
			bool totalHeating = false;
			bool sensibleTotal = false;
			var importOptions = new TfrmReqImport(TSApplication.Instance.translator);
			if (importOptions.ShowDialog() == DialogResult.OK)
			{
				totalCooling = importOptions.chkCooling.Checked;
				totalHeating = importOptions.chkHeating.Checked;
				sensibleTotal = importOptions.chkSensible.Checked;
				importOptions.Dispose();
			}

			var acData = new DataSet();
			// The schema is loaded first so the columns of the read file take the types it
			// declares.
			acData.ReadXmlSchema(AppDomain.CurrentDomain.BaseDirectory + "\\XML\\SANYOACCalc.xsd");
			// DTD processing is prohibited and no resolver is set, so the file cannot pull in
			// external entities.
			using (var xmlReader = XmlReader.Create(fileName, new XmlReaderSettings { DtdProcessing = DtdProcessing.Prohibit, XmlResolver = null }))
			{
				acData.ReadXml(xmlReader);
			}
			// If the file's Rooms table is empty, the loop adds nothing.
			var drAcRooms = acData.Tables["Rooms"].CreateDataReader();
			while (drAcRooms.Read())
			{
				// Rows always go into the single-floor table; multi-floor files are routed through
				// the sorter form instead.
				DataRow row = WizardStep.Wizard.RoomsTable.NewRow();
				// Maps RoomTitle to the room name as read.
				row["RoomName"] = drAcRooms["RoomTitle"];
				// Values are divided by 1000 and rounded to one decimal, so a file value of 3456
				// becomes 3.5 in the kW columns. Duties not ticked in the dialog, or all three if
				// it is cancelled, are left empty.
				row["coolingRequirement"] = totalCooling ? Math.Round(Convert.ToSingle(drAcRooms["RoomTotalGain"]) / 1000, 1) : (object)DBNull.Value;
				row["heatingRequirement"] = totalHeating ? Math.Round(Convert.ToSingle(drAcRooms["RoomTotalLossLoad"]) / 1000, 1) : (object)DBNull.Value;
				row["sensibleRequirement"] = sensibleTotal ? Math.Round(Convert.ToSingle(drAcRooms["RoomTotalSensibleLoad"]) / 1000, 1) : (object)DBNull.Value;
				// The three internal dimensions are copied as read, without dividing or rounding.
				row["RoomHeight"] = drAcRooms["InternalHeight"];
				row["RoomWidth"] = drAcRooms["InternalWidth"];
				row["RoomLength"] = drAcRooms["InternalLength"];
				// A quantity of 1 passes the range check, and ModelType is left unset.
				row["IndoorUnitQty"] = 1;
				WizardStep.Wizard.RoomsTable.Rows.Add(row);
			}
		}

		/// <summary>
		/// Yields one table per floor, named "Rooms" plus the floor ID (floor 3 gives "Rooms3"),
		/// creating and adding any that are missing to the wizard data. The tables are only created
		/// as the sequence is enumerated.
		/// </summary>
		private IEnumerable<DataTable> RoomsByFloor()
		{
			if (WizardStep.Wizard.IsMultipleFloors)
			{
				var reader = WizardStep.Wizard.FloorsTable.CreateDataReader();
				while (reader.Read())
				{
					// The cast unboxes ID, which throws unless the stored value is an Int32.
					var tableName = string.Format("{0}{1}", "Rooms", (int) reader["ID"]);
					if (WizardStep.Wizard.Data.Tables.Contains(tableName))
					{
						yield return WizardStep.Wizard.Data.Tables[tableName];
					}
					else
					{
						var table = WizardStep.Wizard.RoomsTable.Clone();
						table.TableName = tableName;
						WizardStep.Wizard.Data.Tables.Add(table);
						yield return table;
					}
				}
			}
			else
			{
				// Single-floor mode uses RoomsTable directly and creates no per-floor tables.
				yield return WizardStep.Wizard.RoomsTable;
			}
		}

		/// <summary>
		/// A right click stores the first selected row in the menu's Tag before the menu is shown.
		/// Copy and Paste read the grid selection themselves and do not use this Tag.
		/// </summary>
		private void RoomsGridOnMouseClick(object sender, MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Right)
			{
				try
				{
					if (roomsGridView.RowCount > 0)
					{
						var selectedRowIndex = roomsGridView.GetSelectedRows()[0];
						var row = roomsGridView.GetDataRow(selectedRowIndex);
						roomsGridContextMenu.Tag = row;
					}
				}
				finally
				{
					// The menu is shown even when there are no rows or the row lookup throws.
					roomsGridContextMenu.Show(Control.MousePosition);
				}
			}
		}

		/// <summary>
		/// Takes the value of every grid column of the first selected row, keyed by field name.
		/// Floor is not a grid column, so it is not copied and is set at paste time.
		/// </summary>
		private void CopyRowMenuItemOnClick(object sender, EventArgs args)
		{
			var selectedRowIndex = roomsGridView.GetSelectedRows()[0];
			var row = roomsGridView.GetDataRow(selectedRowIndex);
			// A null row, from a handle with no DataRow behind it, leaves the previous copy in
			// place.
			if (row != null)
			{
				// Cleared first because Dictionary.Add throws on a repeated field name. The values
				// are a snapshot, so later edits to the source row do not reach the clipboard.
				_rowValues.Clear();
				foreach (GridColumn column in roomsGridView.Columns.Cast<GridColumn>())
				{
					_rowValues.Add(column.FieldName, row[column.FieldName]);
				}
			}
		}

		/// <summary>
		/// Appends a new row to the shown table with the copied values. Pasting the same copy twice
		/// gives two rows with the same name, which IsValid then marks as duplicates.
		/// </summary>
		private void PasteRowMenuItemOnClick(object sender, EventArgs args)
		{
			// The guard checks for null because DataTableCollection returns null for a table name
			// it does not hold.
			if (_rowValues.Count > 0 && !string.IsNullOrEmpty(roomsGrid.DataMember) && WizardStep.Wizard.Data.Tables[roomsGrid.DataMember] != null)
			{
				var newRow = WizardStep.Wizard.Data.Tables[roomsGrid.DataMember].NewRow();
				foreach (var cell in _rowValues)
				{
					newRow[cell.Key] = cell.Value;
				}

				// The floor is overwritten so a row pasted on another floor belongs to the floor
				// now shown.
				newRow["Floor"] = floorComboBox.SelectedItem as FloorViewModel;

				WizardStep.Wizard.Data.Tables[roomsGrid.DataMember].Rows.Add(newRow);
				IsValid(false);
			}
		}

		/// <summary>
		/// Handles the menu's Opening event, so the enabled states are set before the items are
		/// drawn.
		/// </summary>
		private void RoomsContextMenuBeforeOpen(object sender, CancelEventArgs args)
		{
			// Copy needs a row to read, and Paste needs something already copied.
			bool roomExists = roomsGridView.RowCount > 0;
			mnuCopy.Enabled = roomExists;
			mnuPaste.Enabled = _rowValues.Count > 0;
		}

		/// <summary>
		/// Decides from the first selected row of the sending view and that view's focused column.
		/// </summary>
		private void RoomsGridViewOnShowingEditor(object sender, CancelEventArgs e)
		{
			var view = (GridView)sender;
			DataRow row = view.GetDataRow(view.GetSelectedRows()[0]);
			// Blocks editing of the room columns for Whe rows, matching the clearing done when the
			// editor closes.
			if (IsWheTypeSelected(row) && _roomColumns.Contains(view.FocusedColumn.FieldName))
			{
				e.Cancel = true;
			}
		}

		/// <summary>
		/// Compares the row's ModelType, ignoring case, with the groupName of the indoor group
		/// whose GroupType is WaterHeatExchangers. A DBNull type yields false, and the group lookup
		/// repeats on every call.
		/// </summary>
		private static bool IsWheTypeSelected(DataRow row)
		{			
			string type = row["ModelType"] as string;
			// Single throws unless exactly one indoor group has the SoftwareOnlyGroup type, so
			// every caller fails if the catalogue lacks that group or holds two of them.
			string phrase = TSApplication.Instance.TALVATOData.indoorGroups.OfType<TSIndoorGroup>().Single(group => group.GroupType == IndoorGroupType.WaterHeatExchangers).groupName;
			if (type != null && type.Equals(phrase, StringComparison.OrdinalIgnoreCase))
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// Releases the designer container, and with it the context menu, before the base control.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Designer layout: builds the grid with three bands, the buttons, the floor selector and
		/// the context menu, and wires every event handler used above. The band, column and button
		/// captions set here are replaced with translated text in OnLoad, and the calc-file import
		/// button starts hidden.
		/// </summary>
		private void InitializeComponent()
		{
			components = new Container();
			var resources = new ComponentResourceManager(typeof(RequirementsForRoomsStepControl));
			importFromAcCalcButton = new DevExpress.XtraEditors.SimpleButton();
			importFromExcelButton = new DevExpress.XtraEditors.SimpleButton();
			roomsForFloorLabel = new DevExpress.XtraEditors.LabelControl();
			floorComboBox = new DevExpress.XtraEditors.ComboBoxEdit();
			roomsGrid = new DevExpress.XtraGrid.GridControl();
			roomsGridView = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridView();
			gridBandRoomInfo = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
			colRoomName = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
			colQty = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
			colModelType = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
			comboModelType = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
			gridBandRoomRequirements = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
			colRequiredCooling = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
			edTotalRequired = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
			colRequiredSensible = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
			edTotalSensible = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
			colRequiredHeating = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
			edTotalHeating = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
			gridBandRoomDimensions = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
			colLength = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
			colWidth = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
			colHeight = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
			addRoomButton = new DevExpress.XtraEditors.SimpleButton();
			removeRoomButton = new DevExpress.XtraEditors.SimpleButton();
			roomHelpLabel = new Label();
			roomsGridContextMenu = new ContextMenuStrip(components);
			mnuCopy = new ToolStripMenuItem();
			mnuPaste = new ToolStripMenuItem();
			((ISupportInitialize)floorComboBox.Properties).BeginInit();
			((ISupportInitialize)roomsGrid).BeginInit();
			((ISupportInitialize)roomsGridView).BeginInit();
			((ISupportInitialize)comboModelType).BeginInit();
			((ISupportInitialize)edTotalRequired).BeginInit();
			((ISupportInitialize)edTotalSensible).BeginInit();
			((ISupportInitialize)edTotalHeating).BeginInit();
			roomsGridContextMenu.SuspendLayout();
			SuspendLayout();
			// 
			// importFromAcCalcButton
			// 
			importFromAcCalcButton.Image = (System.Drawing.Image)resources.GetObject("importFromAcCalcButton.Image");
			importFromAcCalcButton.Location = new System.Drawing.Point(567, 3);
			importFromAcCalcButton.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
			importFromAcCalcButton.Name = "importFromAcCalcButton";
			importFromAcCalcButton.Size = new System.Drawing.Size(201, 24);
			importFromAcCalcButton.TabIndex = 9;
			importFromAcCalcButton.Text = "@Import Requirements from AC Calc";
			importFromAcCalcButton.Visible = false;
			importFromAcCalcButton.Click += ImportFromAcCalcButtonOnClick;
			// 
			// importFromExcelButton
			// 
			importFromExcelButton.Image = (System.Drawing.Image)resources.GetObject("importFromExcelButton.Image");
			importFromExcelButton.Location = new System.Drawing.Point(14, 19);
			importFromExcelButton.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
			importFromExcelButton.Name = "importFromExcelButton";
			importFromExcelButton.Size = new System.Drawing.Size(201, 24);
			importFromExcelButton.TabIndex = 10;
			importFromExcelButton.Text = "@Import Requirements from Excel";
			importFromExcelButton.Click += ImportFromExcelButtonOnClick;
			// 
			// roomsForFloorLabel
			// 
			roomsForFloorLabel.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			roomsForFloorLabel.AutoEllipsis = true;
			roomsForFloorLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			roomsForFloorLabel.Location = new System.Drawing.Point(237, 26);
			roomsForFloorLabel.Name = "roomsForFloorLabel";
			roomsForFloorLabel.Size = new System.Drawing.Size(94, 13);
			roomsForFloorLabel.TabIndex = 11;
			roomsForFloorLabel.Text = "@Rooms for floor : ";
			// 
			// floorComboBox
			// 
			floorComboBox.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			floorComboBox.Location = new System.Drawing.Point(337, 23);
			floorComboBox.Name = "floorComboBox";
			floorComboBox.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
			floorComboBox.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
			floorComboBox.Size = new System.Drawing.Size(335, 20);
			floorComboBox.TabIndex = 12;
			floorComboBox.SelectedIndexChanged += FloorComboBoxOnSelectedIndexChanged;
			// 
			// roomsGrid
			// 
			roomsGrid.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			roomsGrid.DataMember = "Rooms";
			roomsGrid.EmbeddedNavigator.Name = "";
			roomsGrid.Location = new System.Drawing.Point(14, 49);
			roomsGrid.MainView = roomsGridView;
			roomsGrid.Name = "roomsGrid";
			roomsGrid.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] { comboModelType, edTotalRequired, edTotalSensible, edTotalHeating });
			roomsGrid.Size = new System.Drawing.Size(658, 304);
			roomsGrid.TabIndex = 13;
			roomsGrid.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { roomsGridView });
			roomsGrid.MouseClick += RoomsGridOnMouseClick;
			// 
			// roomsGridView
			// 
			roomsGridView.Bands.AddRange(new DevExpress.XtraGrid.Views.BandedGrid.GridBand[] { gridBandRoomInfo, gridBandRoomRequirements, gridBandRoomDimensions });
			roomsGridView.Columns.AddRange(new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn[] { colRoomName, colQty, colRequiredCooling, colModelType, colRequiredSensible, colRequiredHeating, colLength, colWidth, colHeight });
			roomsGridView.GridControl = roomsGrid;
			roomsGridView.Name = "roomsGridView";
			roomsGridView.OptionsCustomization.AllowColumnMoving = false;
			roomsGridView.OptionsCustomization.AllowColumnResizing = false;
			roomsGridView.OptionsCustomization.AllowGroup = false;
			roomsGridView.OptionsView.ShowGroupPanel = false;
			roomsGridView.ShowingEditor += RoomsGridViewOnShowingEditor;
			roomsGridView.HiddenEditor += RoomsGridViewOnHiddenEditor;
			// 
			// gridBandRoomInfo
			// 
			gridBandRoomInfo.Caption = "Room Infomation";
			gridBandRoomInfo.Columns.Add(colRoomName);
			gridBandRoomInfo.Columns.Add(colQty);
			gridBandRoomInfo.Columns.Add(colModelType);
			gridBandRoomInfo.Name = "gridBandRoomInfo";
			gridBandRoomInfo.Width = 303;
			// 
			// colRoomName
			// 
			colRoomName.Caption = "Room Name";
			colRoomName.FieldName = "RoomName";
			colRoomName.Name = "colRoomName";
			colRoomName.Visible = true;
			colRoomName.Width = 84;
			// 
			// colQty
			// 
			colQty.Caption = "Qty";
			colQty.FieldName = "IndoorUnitQty";
			colQty.Name = "colQty";
			colQty.Visible = true;
			colQty.Width = 39;
			// 
			// colModelType
			// 
			colModelType.Caption = "Type";
			colModelType.ColumnEdit = comboModelType;
			colModelType.FieldName = "ModelType";
			colModelType.Name = "colModelType";
			colModelType.Visible = true;
			colModelType.Width = 180;
			// 
			// comboModelType
			// 
			comboModelType.AutoHeight = false;
			comboModelType.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
			comboModelType.Items.AddRange(new object[] { "A", "B", "C", "D", "E" });
			comboModelType.Name = "comboModelType";
			// 
			// gridBandRoomRequirements
			// 
			gridBandRoomRequirements.Caption = "Requirements (kW)";
			gridBandRoomRequirements.Columns.Add(colRequiredCooling);
			gridBandRoomRequirements.Columns.Add(colRequiredSensible);
			gridBandRoomRequirements.Columns.Add(colRequiredHeating);
			gridBandRoomRequirements.Name = "gridBandRoomRequirements";
			gridBandRoomRequirements.Width = 176;
			// 
			// colRequiredCooling
			// 
			colRequiredCooling.Caption = "Total";
			colRequiredCooling.ColumnEdit = edTotalRequired;
			colRequiredCooling.FieldName = "coolingRequirement";
			colRequiredCooling.Name = "colRequiredCooling";
			colRequiredCooling.Visible = true;
			colRequiredCooling.Width = 50;
			// 
			// edTotalRequired
			// 
			edTotalRequired.AutoHeight = false;
			edTotalRequired.Name = "edTotalRequired";
			// 
			// colRequiredSensible
			// 
			colRequiredSensible.Caption = "Sensible";
			colRequiredSensible.ColumnEdit = edTotalSensible;
			colRequiredSensible.FieldName = "sensibleRequirement";
			colRequiredSensible.Name = "colRequiredSensible";
			colRequiredSensible.Visible = true;
			colRequiredSensible.Width = 60;
			// 
			// edTotalSensible
			// 
			edTotalSensible.AutoHeight = false;
			edTotalSensible.Name = "edTotalSensible";
			// 
			// colRequiredHeating
			// 
			colRequiredHeating.Caption = "Heating";
			colRequiredHeating.ColumnEdit = edTotalHeating;
			colRequiredHeating.FieldName = "heatingRequirement";
			colRequiredHeating.Name = "colRequiredHeating";
			colRequiredHeating.Visible = true;
			colRequiredHeating.Width = 66;
			// 
			// edTotalHeating
			// 
			edTotalHeating.AutoHeight = false;
			edTotalHeating.Name = "edTotalHeating";
			// 
			// gridBandRoomDimensions
			// 
			gridBandRoomDimensions.Caption = "Room Dimentions";
			gridBandRoomDimensions.Columns.Add(colLength);
			gridBandRoomDimensions.Columns.Add(colWidth);
			gridBandRoomDimensions.Columns.Add(colHeight);
			gridBandRoomDimensions.Name = "gridBandRoomDimensions";
			gridBandRoomDimensions.Width = 162;
			// 
			// colLength
			// 
			colLength.Caption = "L (m)";
			colLength.FieldName = "RoomLength";
			colLength.Name = "colLength";
			colLength.Visible = true;
			colLength.Width = 49;
			// 
			// colWidth
			// 
			colWidth.Caption = "W (m)";
			colWidth.FieldName = "RoomWidth";
			colWidth.Name = "colWidth";
			colWidth.Visible = true;
			colWidth.Width = 49;
			// 
			// colHeight
			// 
			colHeight.Caption = "H (m)";
			colHeight.FieldName = "RoomHeight";
			colHeight.Name = "colHeight";
			colHeight.Visible = true;
			colHeight.Width = 64;
			// 
			// addRoomButton
			// 
			addRoomButton.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			addRoomButton.Location = new System.Drawing.Point(678, 49);
			addRoomButton.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
			addRoomButton.Name = "addRoomButton";
			addRoomButton.Size = new System.Drawing.Size(90, 23);
			addRoomButton.TabIndex = 14;
			addRoomButton.Text = "@Add";
			addRoomButton.Click += AddRoomButtonOnClick;
			// 
			// removeRoomButton
			// 
			removeRoomButton.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			removeRoomButton.Location = new System.Drawing.Point(678, 78);
			removeRoomButton.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
			removeRoomButton.Name = "removeRoomButton";
			removeRoomButton.Size = new System.Drawing.Size(90, 23);
			removeRoomButton.TabIndex = 15;
			removeRoomButton.Text = "@Delete";
			removeRoomButton.Click += RemoveRoomButtonOnClick;
			// 
			// roomHelpLabel
			// 
			roomHelpLabel.AutoEllipsis = true;
			roomHelpLabel.Location = new System.Drawing.Point(11, 3);
			roomHelpLabel.Name = "roomHelpLabel";
			roomHelpLabel.Size = new System.Drawing.Size(757, 13);
			roomHelpLabel.TabIndex = 16;
			roomHelpLabel.Text = "@Please enter the details of each room, the required cooling/heating duties && indoor unit style.";
			// 
			// roomsGridContextMenu
			// 
			roomsGridContextMenu.Items.AddRange(new ToolStripItem[] { mnuCopy, mnuPaste });
			roomsGridContextMenu.Name = "roomsGridContextMenu";
			roomsGridContextMenu.Size = new System.Drawing.Size(103, 48);
			roomsGridContextMenu.Opening += RoomsContextMenuBeforeOpen;
			// 
			// mnuCopy
			// 
			mnuCopy.Image = (System.Drawing.Image)resources.GetObject("mnuCopy.Image");
			mnuCopy.Name = "mnuCopy";
			mnuCopy.Size = new System.Drawing.Size(102, 22);
			mnuCopy.Text = "Copy";
			mnuCopy.Click += CopyRowMenuItemOnClick;
			// 
			// mnuPaste
			// 
			mnuPaste.Image = (System.Drawing.Image)resources.GetObject("mnuPaste.Image");
			mnuPaste.Name = "mnuPaste";
			mnuPaste.Size = new System.Drawing.Size(102, 22);
			mnuPaste.Text = "Paste";
			mnuPaste.Click += PasteRowMenuItemOnClick;
			// 
			// RequirementsForRoomsStepControl
			// 
			AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			AutoScaleMode = AutoScaleMode.Font;
			Controls.Add(roomHelpLabel);
			Controls.Add(importFromAcCalcButton);
			Controls.Add(removeRoomButton);
			Controls.Add(addRoomButton);
			Controls.Add(roomsGrid);
			Controls.Add(importFromExcelButton);
			Controls.Add(floorComboBox);
			Controls.Add(roomsForFloorLabel);
			Name = "RequirementsForRoomsStepControl";
			Size = new System.Drawing.Size(771, 356);
			((ISupportInitialize)floorComboBox.Properties).EndInit();
			((ISupportInitialize)roomsGrid).EndInit();
			((ISupportInitialize)roomsGridView).EndInit();
			((ISupportInitialize)comboModelType).EndInit();
			((ISupportInitialize)edTotalRequired).EndInit();
			((ISupportInitialize)edTotalSensible).EndInit();
			((ISupportInitialize)edTotalHeating).EndInit();
			roomsGridContextMenu.ResumeLayout(false);
			ResumeLayout(false);
		}
	}
}
