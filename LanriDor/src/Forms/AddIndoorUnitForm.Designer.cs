namespace LanriDor.Forms
{
    partial class AddIndoorUnitForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.btnOk = new DevExpress.XtraEditors.SimpleButton();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.gbLocation = new System.Windows.Forms.GroupBox();
            this.lbUnitName = new DevExpress.XtraEditors.LabelControl();
            this.tbUnitName = new DevExpress.XtraEditors.TextEdit();
            this.cboFloorList = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lbFloorName = new DevExpress.XtraEditors.LabelControl();
            this.btnRoomManagement = new DevExpress.XtraEditors.SimpleButton();
            this.cboRoomList = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lbRoomName = new DevExpress.XtraEditors.LabelControl();
            this.gbRequirementsCapacity = new System.Windows.Forms.GroupBox();
            this.lbKW3 = new DevExpress.XtraEditors.LabelControl();
            this.lbKW2 = new DevExpress.XtraEditors.LabelControl();
            this.lbKW1 = new DevExpress.XtraEditors.LabelControl();
            this.tbHeatingCapacity = new DevExpress.XtraEditors.TextEdit();
            this.lbHeatingCapacity = new DevExpress.XtraEditors.LabelControl();
            this.tbSensibleCapacity = new DevExpress.XtraEditors.TextEdit();
            this.lbSensibleCapacity = new DevExpress.XtraEditors.LabelControl();
            this.tbTotalCapacity = new DevExpress.XtraEditors.TextEdit();
            this.lbTotalCapacity = new DevExpress.XtraEditors.LabelControl();
            this.checkManualSelection = new DevExpress.XtraEditors.CheckEdit();
            this.gbIndoorUnit = new System.Windows.Forms.GroupBox();
            this.lbIndoorUnitModel = new DevExpress.XtraEditors.LabelControl();
            this.cboModels = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lbIndoorUnitType = new DevExpress.XtraEditors.LabelControl();
            this.cboType = new DevExpress.XtraEditors.ComboBoxEdit();
            this.gbTemperatures = new System.Windows.Forms.GroupBox();
            this.checkUseRooms = new DevExpress.XtraEditors.CheckEdit();
            this.lbRH = new DevExpress.XtraEditors.LabelControl();
            this.lbC2 = new DevExpress.XtraEditors.LabelControl();
            this.lbC1 = new DevExpress.XtraEditors.LabelControl();
            this.lbCooling = new DevExpress.XtraEditors.LabelControl();
            this.tbHeatingDB = new DevExpress.XtraEditors.TextEdit();
            this.lbHeating = new DevExpress.XtraEditors.LabelControl();
            this.tbCoolingRH = new DevExpress.XtraEditors.TextEdit();
            this.lbCoolingRH = new DevExpress.XtraEditors.LabelControl();
            this.tbCoolingDB = new DevExpress.XtraEditors.TextEdit();
            this.lbCoolingDB = new DevExpress.XtraEditors.LabelControl();
            this.lbHeatingDB = new DevExpress.XtraEditors.LabelControl();
            this.lbError = new DevExpress.XtraEditors.LabelControl();
            this.gbLocation.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbUnitName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboFloorList.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboRoomList.Properties)).BeginInit();
            this.gbRequirementsCapacity.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbHeatingCapacity.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbSensibleCapacity.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbTotalCapacity.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkManualSelection.Properties)).BeginInit();
            this.gbIndoorUnit.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cboModels.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboType.Properties)).BeginInit();
            this.gbTemperatures.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkUseRooms.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbHeatingDB.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbCoolingRH.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbCoolingDB.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // btnOk
            // 
            this.btnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOk.Location = new System.Drawing.Point(175, 447);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 23);
            this.btnOk.TabIndex = 1;
            this.btnOk.Text = "@Add/Ok";
            this.btnOk.Click += new System.EventHandler(this.OnButtonOkClick);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(256, 447);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 15;
            this.btnCancel.Text = "@Cancel";
            // 
            // gbLocation
            // 
            this.gbLocation.Controls.Add(this.lbUnitName);
            this.gbLocation.Controls.Add(this.tbUnitName);
            this.gbLocation.Controls.Add(this.cboFloorList);
            this.gbLocation.Controls.Add(this.lbFloorName);
            this.gbLocation.Controls.Add(this.btnRoomManagement);
            this.gbLocation.Controls.Add(this.cboRoomList);
            this.gbLocation.Controls.Add(this.lbRoomName);
            this.gbLocation.Location = new System.Drawing.Point(7, 4);
            this.gbLocation.Name = "gbLocation";
            this.gbLocation.Size = new System.Drawing.Size(326, 94);
            this.gbLocation.TabIndex = 2;
            this.gbLocation.TabStop = false;
            // 
            // lbUnitName
            // 
            this.lbUnitName.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lbUnitName.Location = new System.Drawing.Point(6, 19);
            this.lbUnitName.Name = "lbUnitName";
            this.lbUnitName.Size = new System.Drawing.Size(110, 13);
            this.lbUnitName.TabIndex = 42;
            this.lbUnitName.Text = "@Unit Name";
            // 
            // tbUnitName
            // 
            this.tbUnitName.Location = new System.Drawing.Point(122, 16);
            this.tbUnitName.Name = "tbUnitName";
            this.tbUnitName.Size = new System.Drawing.Size(165, 20);
            this.tbUnitName.TabIndex = 1;
            this.tbUnitName.Validating += new System.ComponentModel.CancelEventHandler(this.OnUnitNameValidating);
            // 
            // cboFloorList
            // 
            this.cboFloorList.Location = new System.Drawing.Point(122, 68);
            this.cboFloorList.Name = "cboFloorList";
            this.cboFloorList.Properties.AutoComplete = false;
            this.cboFloorList.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cboFloorList.Size = new System.Drawing.Size(165, 20);
            this.cboFloorList.TabIndex = 4;
            this.cboFloorList.SelectedIndexChanged += new System.EventHandler(this.OnFloorListSelectedIndexChanged);
            this.cboFloorList.KeyUp += new System.Windows.Forms.KeyEventHandler(this.OnFloorListKeyUp);
            this.cboFloorList.Validating += new System.ComponentModel.CancelEventHandler(this.OnFloorListValidating);
            // 
            // lbFloorName
            // 
            this.lbFloorName.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lbFloorName.Location = new System.Drawing.Point(6, 71);
            this.lbFloorName.Name = "lbFloorName";
            this.lbFloorName.Size = new System.Drawing.Size(111, 13);
            this.lbFloorName.TabIndex = 41;
            this.lbFloorName.Text = "@Floor Name";
            // 
            // btnRoomManagement
            // 
            this.btnRoomManagement.Location = new System.Drawing.Point(292, 40);
            this.btnRoomManagement.Name = "btnRoomManagement";
            this.btnRoomManagement.Size = new System.Drawing.Size(25, 22);
            this.btnRoomManagement.TabIndex = 3;
            this.btnRoomManagement.Text = "...";
            this.btnRoomManagement.Click += new System.EventHandler(this.OnButtonRoomManagementClick);
            // 
            // cboRoomList
            // 
            this.cboRoomList.Location = new System.Drawing.Point(122, 42);
            this.cboRoomList.Name = "cboRoomList";
            this.cboRoomList.Properties.AutoComplete = false;
            this.cboRoomList.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cboRoomList.Size = new System.Drawing.Size(165, 20);
            this.cboRoomList.TabIndex = 2;
            this.cboRoomList.SelectedIndexChanged += new System.EventHandler(this.OnRoomListSelectedIndexChanged);
            this.cboRoomList.KeyUp += new System.Windows.Forms.KeyEventHandler(this.OnRoomListKeyUp);
            // 
            // lbRoomName
            // 
            this.lbRoomName.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lbRoomName.Location = new System.Drawing.Point(6, 45);
            this.lbRoomName.Name = "lbRoomName";
            this.lbRoomName.Size = new System.Drawing.Size(110, 13);
            this.lbRoomName.TabIndex = 39;
            this.lbRoomName.Text = "@Room Name";
            // 
            // gbRequirementsCapacity
            // 
            this.gbRequirementsCapacity.Controls.Add(this.lbKW3);
            this.gbRequirementsCapacity.Controls.Add(this.lbKW2);
            this.gbRequirementsCapacity.Controls.Add(this.lbKW1);
            this.gbRequirementsCapacity.Controls.Add(this.tbHeatingCapacity);
            this.gbRequirementsCapacity.Controls.Add(this.lbHeatingCapacity);
            this.gbRequirementsCapacity.Controls.Add(this.tbSensibleCapacity);
            this.gbRequirementsCapacity.Controls.Add(this.lbSensibleCapacity);
            this.gbRequirementsCapacity.Controls.Add(this.tbTotalCapacity);
            this.gbRequirementsCapacity.Controls.Add(this.lbTotalCapacity);
            this.gbRequirementsCapacity.Location = new System.Drawing.Point(7, 306);
            this.gbRequirementsCapacity.Name = "gbRequirementsCapacity";
            this.gbRequirementsCapacity.Size = new System.Drawing.Size(326, 98);
            this.gbRequirementsCapacity.TabIndex = 5;
            this.gbRequirementsCapacity.TabStop = false;
            this.gbRequirementsCapacity.Text = "@Requirements of capacity";
            // 
            // lbKW3
            // 
            this.lbKW3.AutoEllipsis = true;
            this.lbKW3.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lbKW3.Location = new System.Drawing.Point(205, 75);
            this.lbKW3.Name = "lbKW3";
            this.lbKW3.Size = new System.Drawing.Size(51, 13);
            this.lbKW3.TabIndex = 35;
            this.lbKW3.Text = "kW";
            // 
            // lbKW2
            // 
            this.lbKW2.AutoEllipsis = true;
            this.lbKW2.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lbKW2.Location = new System.Drawing.Point(205, 49);
            this.lbKW2.Name = "lbKW2";
            this.lbKW2.Size = new System.Drawing.Size(51, 13);
            this.lbKW2.TabIndex = 34;
            this.lbKW2.Text = "kW";
            // 
            // lbKW1
            // 
            this.lbKW1.AutoEllipsis = true;
            this.lbKW1.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lbKW1.Location = new System.Drawing.Point(205, 23);
            this.lbKW1.Name = "lbKW1";
            this.lbKW1.Size = new System.Drawing.Size(51, 13);
            this.lbKW1.TabIndex = 33;
            this.lbKW1.Text = "kW";
            // 
            // tbHeatingCapacity
            // 
            this.tbHeatingCapacity.Location = new System.Drawing.Point(122, 72);
            this.tbHeatingCapacity.Name = "tbHeatingCapacity";
            this.tbHeatingCapacity.Size = new System.Drawing.Size(77, 20);
            this.tbHeatingCapacity.TabIndex = 14;
            this.tbHeatingCapacity.Validating += new System.ComponentModel.CancelEventHandler(this.OnHeatingCapacityValidating);
            // 
            // lbHeatingCapacity
            // 
            this.lbHeatingCapacity.AutoEllipsis = true;
            this.lbHeatingCapacity.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lbHeatingCapacity.Location = new System.Drawing.Point(6, 75);
            this.lbHeatingCapacity.Name = "lbHeatingCapacity";
            this.lbHeatingCapacity.Size = new System.Drawing.Size(110, 13);
            this.lbHeatingCapacity.TabIndex = 28;
            this.lbHeatingCapacity.Text = "@Heating Capacity";
            // 
            // tbSensibleCapacity
            // 
            this.tbSensibleCapacity.Location = new System.Drawing.Point(122, 46);
            this.tbSensibleCapacity.Name = "tbSensibleCapacity";
            this.tbSensibleCapacity.Size = new System.Drawing.Size(77, 20);
            this.tbSensibleCapacity.TabIndex = 13;
            this.tbSensibleCapacity.Validating += new System.ComponentModel.CancelEventHandler(this.OnSensibleCapacityValidating);
            // 
            // lbSensibleCapacity
            // 
            this.lbSensibleCapacity.AutoEllipsis = true;
            this.lbSensibleCapacity.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lbSensibleCapacity.Location = new System.Drawing.Point(6, 49);
            this.lbSensibleCapacity.Name = "lbSensibleCapacity";
            this.lbSensibleCapacity.Size = new System.Drawing.Size(110, 13);
            this.lbSensibleCapacity.TabIndex = 26;
            this.lbSensibleCapacity.Text = "@Sensible Capacity";
            // 
            // tbTotalCapacity
            // 
            this.tbTotalCapacity.Location = new System.Drawing.Point(122, 20);
            this.tbTotalCapacity.Name = "tbTotalCapacity";
            this.tbTotalCapacity.Size = new System.Drawing.Size(77, 20);
            this.tbTotalCapacity.TabIndex = 12;
            this.tbTotalCapacity.Validating += new System.ComponentModel.CancelEventHandler(this.OnTotalCapacityValidating);
            // 
            // lbTotalCapacity
            // 
            this.lbTotalCapacity.AutoEllipsis = true;
            this.lbTotalCapacity.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lbTotalCapacity.Location = new System.Drawing.Point(6, 23);
            this.lbTotalCapacity.Name = "lbTotalCapacity";
            this.lbTotalCapacity.Size = new System.Drawing.Size(110, 13);
            this.lbTotalCapacity.TabIndex = 24;
            this.lbTotalCapacity.Text = "@Total Capacity";
            // 
            // checkManualSelection
            // 
            this.checkManualSelection.Location = new System.Drawing.Point(6, 20);
            this.checkManualSelection.Name = "checkManualSelection";
            this.checkManualSelection.Properties.Caption = "@Manual selection";
            this.checkManualSelection.Size = new System.Drawing.Size(311, 19);
            this.checkManualSelection.TabIndex = 6;
            this.checkManualSelection.CheckedChanged += new System.EventHandler(this.OnCheckManualSelectionCheckedChanged);
            // 
            // gbIndoorUnit
            // 
            this.gbIndoorUnit.Controls.Add(this.lbIndoorUnitModel);
            this.gbIndoorUnit.Controls.Add(this.cboModels);
            this.gbIndoorUnit.Controls.Add(this.lbIndoorUnitType);
            this.gbIndoorUnit.Controls.Add(this.checkManualSelection);
            this.gbIndoorUnit.Controls.Add(this.cboType);
            this.gbIndoorUnit.Location = new System.Drawing.Point(7, 104);
            this.gbIndoorUnit.Name = "gbIndoorUnit";
            this.gbIndoorUnit.Size = new System.Drawing.Size(326, 96);
            this.gbIndoorUnit.TabIndex = 3;
            this.gbIndoorUnit.TabStop = false;
            this.gbIndoorUnit.Text = "@Indoor Unit";
            // 
            // lbIndoorUnitModel
            // 
            this.lbIndoorUnitModel.AutoEllipsis = true;
            this.lbIndoorUnitModel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lbIndoorUnitModel.Location = new System.Drawing.Point(6, 73);
            this.lbIndoorUnitModel.Name = "lbIndoorUnitModel";
            this.lbIndoorUnitModel.Size = new System.Drawing.Size(110, 13);
            this.lbIndoorUnitModel.TabIndex = 17;
            this.lbIndoorUnitModel.Text = "@Indoor Unit Model";
            // 
            // cboModels
            // 
            this.cboModels.Location = new System.Drawing.Point(122, 70);
            this.cboModels.Name = "cboModels";
            this.cboModels.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cboModels.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cboModels.Size = new System.Drawing.Size(195, 20);
            this.cboModels.TabIndex = 8;
            this.cboModels.SelectedIndexChanged += new System.EventHandler(this.OnModelSelectedIndexChanged);
            // 
            // lbIndoorUnitType
            // 
            this.lbIndoorUnitType.AutoEllipsis = true;
            this.lbIndoorUnitType.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lbIndoorUnitType.Location = new System.Drawing.Point(6, 46);
            this.lbIndoorUnitType.Name = "lbIndoorUnitType";
            this.lbIndoorUnitType.Size = new System.Drawing.Size(110, 16);
            this.lbIndoorUnitType.TabIndex = 35;
            this.lbIndoorUnitType.Text = "@Indoor Unit Type";
            // 
            // cboType
            // 
            this.cboType.Location = new System.Drawing.Point(122, 44);
            this.cboType.Name = "cboType";
            this.cboType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cboType.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cboType.Size = new System.Drawing.Size(195, 20);
            this.cboType.TabIndex = 7;
            this.cboType.SelectedIndexChanged += new System.EventHandler(this.OnTypeSelectedIndexChanged);
            // 
            // gbTemperatures
            // 
            this.gbTemperatures.Controls.Add(this.checkUseRooms);
            this.gbTemperatures.Controls.Add(this.lbRH);
            this.gbTemperatures.Controls.Add(this.lbC2);
            this.gbTemperatures.Controls.Add(this.lbC1);
            this.gbTemperatures.Controls.Add(this.lbCooling);
            this.gbTemperatures.Controls.Add(this.tbHeatingDB);
            this.gbTemperatures.Controls.Add(this.lbHeating);
            this.gbTemperatures.Controls.Add(this.tbCoolingRH);
            this.gbTemperatures.Controls.Add(this.lbCoolingRH);
            this.gbTemperatures.Controls.Add(this.tbCoolingDB);
            this.gbTemperatures.Controls.Add(this.lbCoolingDB);
            this.gbTemperatures.Controls.Add(this.lbHeatingDB);
            this.gbTemperatures.Location = new System.Drawing.Point(7, 206);
            this.gbTemperatures.Name = "gbTemperatures";
            this.gbTemperatures.Size = new System.Drawing.Size(326, 94);
            this.gbTemperatures.TabIndex = 4;
            this.gbTemperatures.TabStop = false;
            this.gbTemperatures.Text = "@Unit Temperatures";
            // 
            // checkUseRooms
            // 
            this.checkUseRooms.Enabled = false;
            this.checkUseRooms.Location = new System.Drawing.Point(6, 20);
            this.checkUseRooms.Name = "checkUseRooms";
            this.checkUseRooms.Properties.Caption = "@Use from room";
            this.checkUseRooms.Size = new System.Drawing.Size(311, 19);
            this.checkUseRooms.TabIndex = 8;
            this.checkUseRooms.CheckedChanged += new System.EventHandler(this.OnCheckUseRoomsCheckedChanged);
            // 
            // lbRH
            // 
            this.lbRH.AutoEllipsis = true;
            this.lbRH.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lbRH.Location = new System.Drawing.Point(304, 45);
            this.lbRH.Name = "lbRH";
            this.lbRH.Size = new System.Drawing.Size(16, 13);
            this.lbRH.TabIndex = 34;
            this.lbRH.Text = "%";
            // 
            // lbC2
            // 
            this.lbC2.AutoEllipsis = true;
            this.lbC2.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lbC2.Location = new System.Drawing.Point(180, 70);
            this.lbC2.Name = "lbC2";
            this.lbC2.Size = new System.Drawing.Size(16, 13);
            this.lbC2.TabIndex = 33;
            this.lbC2.Text = "°C";
            // 
            // lbC1
            // 
            this.lbC1.AutoEllipsis = true;
            this.lbC1.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lbC1.Location = new System.Drawing.Point(180, 45);
            this.lbC1.Name = "lbC1";
            this.lbC1.Size = new System.Drawing.Size(16, 13);
            this.lbC1.TabIndex = 32;
            this.lbC1.Text = "°C";
            // 
            // lbCooling
            // 
            this.lbCooling.AutoEllipsis = true;
            this.lbCooling.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lbCooling.Location = new System.Drawing.Point(6, 45);
            this.lbCooling.Name = "lbCooling";
            this.lbCooling.Size = new System.Drawing.Size(74, 13);
            this.lbCooling.TabIndex = 30;
            this.lbCooling.Text = "@Cooling";
            // 
            // tbHeatingDB
            // 
            this.tbHeatingDB.Location = new System.Drawing.Point(122, 67);
            this.tbHeatingDB.Name = "tbHeatingDB";
            this.tbHeatingDB.Size = new System.Drawing.Size(52, 20);
            this.tbHeatingDB.TabIndex = 11;
            this.tbHeatingDB.Validating += new System.ComponentModel.CancelEventHandler(this.OnHeatingDbValidating);
            // 
            // lbHeating
            // 
            this.lbHeating.AutoEllipsis = true;
            this.lbHeating.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lbHeating.Location = new System.Drawing.Point(6, 70);
            this.lbHeating.Name = "lbHeating";
            this.lbHeating.Size = new System.Drawing.Size(78, 13);
            this.lbHeating.TabIndex = 28;
            this.lbHeating.Text = "@Heating";
            // 
            // tbCoolingRH
            // 
            this.tbCoolingRH.Location = new System.Drawing.Point(246, 42);
            this.tbCoolingRH.Name = "tbCoolingRH";
            this.tbCoolingRH.Size = new System.Drawing.Size(52, 20);
            this.tbCoolingRH.TabIndex = 10;
            this.tbCoolingRH.Validating += new System.ComponentModel.CancelEventHandler(this.OnCoolingRHValidating);
            // 
            // lbCoolingRH
            // 
            this.lbCoolingRH.AutoEllipsis = true;
            this.lbCoolingRH.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lbCoolingRH.Location = new System.Drawing.Point(221, 45);
            this.lbCoolingRH.Name = "lbCoolingRH";
            this.lbCoolingRH.Size = new System.Drawing.Size(28, 13);
            this.lbCoolingRH.TabIndex = 26;
            this.lbCoolingRH.Text = "@RH";
            // 
            // tbCoolingDB
            // 
            this.tbCoolingDB.Location = new System.Drawing.Point(122, 42);
            this.tbCoolingDB.Name = "tbCoolingDB";
            this.tbCoolingDB.Size = new System.Drawing.Size(52, 20);
            this.tbCoolingDB.TabIndex = 9;
            this.tbCoolingDB.Validating += new System.ComponentModel.CancelEventHandler(this.OnCoolingDbValidating);
            // 
            // lbCoolingDB
            // 
            this.lbCoolingDB.AutoEllipsis = true;
            this.lbCoolingDB.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lbCoolingDB.Location = new System.Drawing.Point(98, 45);
            this.lbCoolingDB.Name = "lbCoolingDB";
            this.lbCoolingDB.Size = new System.Drawing.Size(26, 13);
            this.lbCoolingDB.TabIndex = 24;
            this.lbCoolingDB.Text = "@DB";
            // 
            // lbHeatingDB
            // 
            this.lbHeatingDB.AutoEllipsis = true;
            this.lbHeatingDB.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lbHeatingDB.Location = new System.Drawing.Point(98, 70);
            this.lbHeatingDB.Name = "lbHeatingDB";
            this.lbHeatingDB.Size = new System.Drawing.Size(26, 13);
            this.lbHeatingDB.TabIndex = 31;
            this.lbHeatingDB.Text = "@DB";
            // 
            // lbError
            // 
            this.lbError.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lbError.Appearance.ForeColor = System.Drawing.Color.Red;
            this.lbError.Appearance.Options.UseForeColor = true;
            this.lbError.AutoEllipsis = true;
            this.lbError.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lbError.Location = new System.Drawing.Point(7, 410);
            this.lbError.Name = "lbError";
            this.lbError.Size = new System.Drawing.Size(326, 31);
            this.lbError.TabIndex = 37;
            this.lbError.Text = "@Indoor Units capacity is more then posible Outdoor Units capacity";
            this.lbError.Visible = false;
            // 
            // AddIndoorUnitForm
            // 
            this.AcceptButton = this.btnOk;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(343, 482);
            this.Controls.Add(this.lbError);
            this.Controls.Add(this.gbTemperatures);
            this.Controls.Add(this.gbLocation);
            this.Controls.Add(this.gbIndoorUnit);
            this.Controls.Add(this.gbRequirementsCapacity);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOk);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AddIndoorUnitForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Add Indoor Unit";
            this.Load += new System.EventHandler(this.OnLoad);
            this.gbLocation.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tbUnitName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboFloorList.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboRoomList.Properties)).EndInit();
            this.gbRequirementsCapacity.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tbHeatingCapacity.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbSensibleCapacity.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbTotalCapacity.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkManualSelection.Properties)).EndInit();
            this.gbIndoorUnit.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.cboModels.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboType.Properties)).EndInit();
            this.gbTemperatures.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.checkUseRooms.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbHeatingDB.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbCoolingRH.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbCoolingDB.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.SimpleButton btnOk;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
        private System.Windows.Forms.GroupBox gbRequirementsCapacity;
        private DevExpress.XtraEditors.TextEdit tbHeatingCapacity;
        private DevExpress.XtraEditors.LabelControl lbHeatingCapacity;
        private DevExpress.XtraEditors.TextEdit tbSensibleCapacity;
        private DevExpress.XtraEditors.LabelControl lbSensibleCapacity;
        private DevExpress.XtraEditors.TextEdit tbTotalCapacity;
        private DevExpress.XtraEditors.LabelControl lbTotalCapacity;
        private DevExpress.XtraEditors.CheckEdit checkManualSelection;
        private System.Windows.Forms.GroupBox gbLocation;
        private System.Windows.Forms.GroupBox gbIndoorUnit;
        private DevExpress.XtraEditors.LabelControl lbIndoorUnitModel;
        private DevExpress.XtraEditors.ComboBoxEdit cboModels;
        private DevExpress.XtraEditors.LabelControl lbIndoorUnitType;
        private DevExpress.XtraEditors.ComboBoxEdit cboType;
        private DevExpress.XtraEditors.ComboBoxEdit cboFloorList;
        private DevExpress.XtraEditors.LabelControl lbFloorName;
        private DevExpress.XtraEditors.SimpleButton btnRoomManagement;
        private DevExpress.XtraEditors.ComboBoxEdit cboRoomList;
        private DevExpress.XtraEditors.LabelControl lbRoomName;
        private System.Windows.Forms.GroupBox gbTemperatures;
        private DevExpress.XtraEditors.LabelControl lbHeatingDB;
        private DevExpress.XtraEditors.LabelControl lbCooling;
        private DevExpress.XtraEditors.TextEdit tbHeatingDB;
        private DevExpress.XtraEditors.LabelControl lbHeating;
        private DevExpress.XtraEditors.TextEdit tbCoolingRH;
        private DevExpress.XtraEditors.LabelControl lbCoolingRH;
        private DevExpress.XtraEditors.TextEdit tbCoolingDB;
        private DevExpress.XtraEditors.LabelControl lbCoolingDB;
        private DevExpress.XtraEditors.LabelControl lbKW3;
        private DevExpress.XtraEditors.LabelControl lbKW2;
        private DevExpress.XtraEditors.LabelControl lbKW1;
        private DevExpress.XtraEditors.LabelControl lbRH;
        private DevExpress.XtraEditors.LabelControl lbC2;
        private DevExpress.XtraEditors.LabelControl lbC1;
        private DevExpress.XtraEditors.CheckEdit checkUseRooms;
        private DevExpress.XtraEditors.LabelControl lbUnitName;
        private DevExpress.XtraEditors.TextEdit tbUnitName;
        private DevExpress.XtraEditors.LabelControl lbError;
    }
}
