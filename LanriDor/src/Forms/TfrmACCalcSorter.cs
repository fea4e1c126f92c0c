using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Xml;

namespace LanriDor
{
	/// <summary>
	/// Imports the rooms of a load calculation project (.ac4) into a building of several floors:
	/// each room of the file is given a floor here, and on OK the rooms go to the room table of
	/// their floor ("Rooms" and the floor ID), with the duties chosen in the import dialog. Rooms
	/// left without a floor are not imported.
	/// </summary>
	public class TfrmACCalcSorter : Form
	{
		private const string RoomsTableName = "Rooms";

		private readonly DataSet _data;
		private readonly DataSet _acData;
		private readonly TTranslator _translator;

		private DataGridView gridRooms;
		private DataGridViewTextBoxColumn colRoomName;
		private DataGridViewComboBoxColumn colFloor;
		private Button btnOk;
		private Button btnCancel;

		public TfrmACCalcSorter(DataSet data, string fileName, TTranslator translator)
		{
			_data = data;
			_translator = translator;
			InitializeComponent();

			Text = translator.getString(413);
			colRoomName.HeaderText = translator.getString(104);
			colFloor.HeaderText = translator.getString(384);
			btnOk.Text = translator.getString(3);
			btnCancel.Text = translator.getString(4);

			// The file is read as the single floor import reads it: with the calculation's schema
			// and without resolving external entities.
			_acData = new DataSet();
			_acData.ReadXmlSchema(AppDomain.CurrentDomain.BaseDirectory + "\\XML\\SANYOACCalc.xsd");
			using (var xmlReader = XmlReader.Create(fileName, new XmlReaderSettings { DtdProcessing = DtdProcessing.Prohibit, XmlResolver = null }))
			{
				_acData.ReadXml(xmlReader);
			}

			foreach (DataRow floor in _data.Tables["Floors"].Rows)
				colFloor.Items.Add((string) floor["FloorName"]);

			foreach (DataRow acRoom in _acData.Tables[RoomsTableName].Rows)
				gridRooms.Rows.Add(acRoom["RoomTitle"], colFloor.Items.Count > 0 ? colFloor.Items[0] : null);
		}

		private void btnOk_Click(object sender, EventArgs e)
		{
			gridRooms.EndEdit();

			bool totalCooling = false;
			bool totalHeating = false;
			bool sensibleTotal = false;
			using (var importOptions = new TfrmReqImport(_translator))
			{
				if (importOptions.ShowDialog(this) != DialogResult.OK)
					return;

				totalCooling = importOptions.chkCooling.Checked;
				totalHeating = importOptions.chkHeating.Checked;
				sensibleTotal = importOptions.chkSensible.Checked;
			}

			var acRooms = _acData.Tables[RoomsTableName].Rows;
			for (int i = 0; i < acRooms.Count; i++)
			{
				var floorName = gridRooms.Rows[i].Cells[colFloor.Index].Value as string;
				var floor = _data.Tables["Floors"].Rows.Cast<DataRow>().FirstOrDefault(f => (string) f["FloorName"] == floorName);
				if (floor == null)
					continue;

				var table = GetFloorRoomsTable((int) floor["ID"]);
				var acRoom = acRooms[i];
				DataRow row = table.NewRow();
				row["RoomName"] = acRoom["RoomTitle"];
				// The file holds watts; the tables hold kW with one decimal. Duties not chosen stay
				// empty.
				row["coolingRequirement"] = totalCooling ? Math.Round(Convert.ToSingle(acRoom["RoomTotalGain"]) / 1000, 1) : (object) DBNull.Value;
				row["heatingRequirement"] = totalHeating ? Math.Round(Convert.ToSingle(acRoom["RoomTotalLossLoad"]) / 1000, 1) : (object) DBNull.Value;
				row["sensibleRequirement"] = sensibleTotal ? Math.Round(Convert.ToSingle(acRoom["RoomTotalSensibleLoad"]) / 1000, 1) : (object) DBNull.Value;
				row["RoomHeight"] = acRoom["InternalHeight"];
				row["RoomWidth"] = acRoom["InternalWidth"];
				row["RoomLength"] = acRoom["InternalLength"];
				row["IndoorUnitQty"] = 1;
				if (table.Columns.Contains("FloorID"))
					row["FloorID"] = floor["ID"];
				table.Rows.Add(row);
			}

			DialogResult = DialogResult.OK;
		}

		/// <summary>
		/// The room table of the floor, made as a copy of the rooms table when the floor has none.
		/// </summary>
		private DataTable GetFloorRoomsTable(int floorId)
		{
			var tableName = RoomsTableName + floorId;
			if (_data.Tables.Contains(tableName))
				return _data.Tables[tableName];

			var table = _data.Tables[RoomsTableName].Clone();
			table.TableName = tableName;
			_data.Tables.Add(table);
			return table;
		}

		private void InitializeComponent()
		{
			this.gridRooms = new DataGridView();
			this.colRoomName = new DataGridViewTextBoxColumn();
			this.colFloor = new DataGridViewComboBoxColumn();
			this.btnOk = new Button();
			this.btnCancel = new Button();
			((System.ComponentModel.ISupportInitialize)(this.gridRooms)).BeginInit();
			this.SuspendLayout();
			//
			// gridRooms
			//
			this.gridRooms.AllowUserToAddRows = false;
			this.gridRooms.AllowUserToDeleteRows = false;
			this.gridRooms.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			this.gridRooms.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
			this.gridRooms.Columns.AddRange(new DataGridViewColumn[] { this.colRoomName, this.colFloor });
			this.gridRooms.Location = new Point(12, 12);
			this.gridRooms.Name = "gridRooms";
			this.gridRooms.RowHeadersVisible = false;
			this.gridRooms.Size = new Size(410, 300);
			this.gridRooms.TabIndex = 0;
			//
			// colRoomName
			//
			this.colRoomName.Name = "colRoomName";
			this.colRoomName.ReadOnly = true;
			//
			// colFloor
			//
			this.colFloor.Name = "colFloor";
			//
			// btnOk
			//
			this.btnOk.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			this.btnOk.Location = new Point(266, 322);
			this.btnOk.Name = "btnOk";
			this.btnOk.Size = new Size(75, 23);
			this.btnOk.TabIndex = 1;
			this.btnOk.Click += new EventHandler(this.btnOk_Click);
			//
			// btnCancel
			//
			this.btnCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			this.btnCancel.DialogResult = DialogResult.Cancel;
			this.btnCancel.Location = new Point(347, 322);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new Size(75, 23);
			this.btnCancel.TabIndex = 2;
			//
			// TfrmACCalcSorter
			//
			this.AcceptButton = this.btnOk;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new Size(434, 357);
			this.Controls.Add(this.gridRooms);
			this.Controls.Add(this.btnOk);
			this.Controls.Add(this.btnCancel);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "TfrmACCalcSorter";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterParent;
			((System.ComponentModel.ISupportInitialize)(this.gridRooms)).EndInit();
			this.ResumeLayout(false);
		}
	}
}
