namespace LanriDor
{
    partial class TfrmProjectProperties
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
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.btnOk = new DevExpress.XtraEditors.SimpleButton();
            this.xtraTabControl1 = new DevExpress.XtraTab.XtraTabControl();
            this.tabGeneral = new DevExpress.XtraTab.XtraTabPage();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.tbDesigner = new DevExpress.XtraEditors.TextEdit();
            this.lbDesigner = new DevExpress.XtraEditors.LabelControl();
            this.tbProjectName = new DevExpress.XtraEditors.TextEdit();
            this.lbProjectName = new DevExpress.XtraEditors.LabelControl();
            this.tabRooms = new DevExpress.XtraTab.XtraTabPage();
            this.btnRemoveRoom = new DevExpress.XtraEditors.SimpleButton();
            this.btnAddRoom = new DevExpress.XtraEditors.SimpleButton();
            this.gridControlRooms = new DevExpress.XtraGrid.GridControl();
            this.dataSetRooms = new System.Data.DataSet();
            this.tbRooms = new System.Data.DataTable();
            this.dataColumn1 = new System.Data.DataColumn();
            this.dataColumn2 = new System.Data.DataColumn();
            this.dataColumn3 = new System.Data.DataColumn();
            this.dataColumn4 = new System.Data.DataColumn();
            this.dataColumn5 = new System.Data.DataColumn();
            this.dataColumn9 = new System.Data.DataColumn();
            this.dataColumn10 = new System.Data.DataColumn();
            this.dataColumn11 = new System.Data.DataColumn();
            this.gridViewRooms = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridView();
            this.gridBand4 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.colRoomName = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.gridBandCooling = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.colCoolingDB = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colCoolingWB = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colCoolingRH = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.gridBandHeating = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.colHeatingDB = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.gridBand7 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.colReqdCooling = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colReqdSensible = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colReqdHeating = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.gridBandDimensions = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.colLength = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.tbRoomLength = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.colWidth = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colHeight = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.bandedGridView1 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridView();
            this.gridBand3 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.bandedGridColumn1 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.gridBandCooling2 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.bandedGridColumn2 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.bandedGridColumn3 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.bandedGridColumn4 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.gridBandHeating2 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.bandedGridColumn5 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl1)).BeginInit();
            this.xtraTabControl1.SuspendLayout();
            this.tabGeneral.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbDesigner.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbProjectName.Properties)).BeginInit();
            this.tabRooms.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlRooms)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataSetRooms)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbRooms)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewRooms)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbRoomLength)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bandedGridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(507, 246);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "Cancel";
            // 
            // btnOk
            // 
            this.btnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOk.Location = new System.Drawing.Point(426, 246);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 23);
            this.btnOk.TabIndex = 1;
            this.btnOk.Text = "OK";
            this.btnOk.Click += new System.EventHandler(this.OnOkClick);
            // 
            // xtraTabControl1
            // 
            this.xtraTabControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.xtraTabControl1.Location = new System.Drawing.Point(0, 0);
            this.xtraTabControl1.LookAndFeel.UseDefaultLookAndFeel = false;
            this.xtraTabControl1.LookAndFeel.UseWindowsXPTheme = true;
            this.xtraTabControl1.Name = "xtraTabControl1";
            this.xtraTabControl1.SelectedTabPage = this.tabGeneral;
            this.xtraTabControl1.Size = new System.Drawing.Size(594, 240);
            this.xtraTabControl1.TabIndex = 3;
            this.xtraTabControl1.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.tabGeneral,
            this.tabRooms});
            this.xtraTabControl1.Text = "tabControl";
            // 
            // tabGeneral
            // 
            this.tabGeneral.Controls.Add(this.groupBox1);
            this.tabGeneral.Name = "tabGeneral";
            this.tabGeneral.Padding = new System.Windows.Forms.Padding(10);
            this.tabGeneral.Size = new System.Drawing.Size(586, 212);
            this.tabGeneral.Text = "General";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.tbDesigner);
            this.groupBox1.Controls.Add(this.lbDesigner);
            this.groupBox1.Controls.Add(this.tbProjectName);
            this.groupBox1.Controls.Add(this.lbProjectName);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox1.Location = new System.Drawing.Point(10, 10);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Padding = new System.Windows.Forms.Padding(10);
            this.groupBox1.Size = new System.Drawing.Size(566, 192);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.TabStop = false;
            // 
            // tbDesigner
            // 
            this.tbDesigner.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.tbDesigner.Location = new System.Drawing.Point(13, 86);
            this.tbDesigner.Name = "tbDesigner";
            this.tbDesigner.Size = new System.Drawing.Size(540, 20);
            this.tbDesigner.TabIndex = 1;
            // 
            // lbDesigner
            // 
            this.lbDesigner.Location = new System.Drawing.Point(13, 66);
            this.lbDesigner.Name = "lbDesigner";
            this.lbDesigner.Size = new System.Drawing.Size(42, 13);
            this.lbDesigner.TabIndex = 3;
            this.lbDesigner.Text = "Designer";
            // 
            // tbProjectName
            // 
            this.tbProjectName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.tbProjectName.Location = new System.Drawing.Point(13, 39);
            this.tbProjectName.Name = "tbProjectName";
            this.tbProjectName.Size = new System.Drawing.Size(540, 20);
            this.tbProjectName.TabIndex = 0;
            this.tbProjectName.Tag = "";
            // 
            // lbProjectName
            // 
            this.lbProjectName.Location = new System.Drawing.Point(13, 19);
            this.lbProjectName.Name = "lbProjectName";
            this.lbProjectName.Size = new System.Drawing.Size(64, 13);
            this.lbProjectName.TabIndex = 2;
            this.lbProjectName.Text = "Project Name";
            // 
            // tabRooms
            // 
            this.tabRooms.Controls.Add(this.btnRemoveRoom);
            this.tabRooms.Controls.Add(this.btnAddRoom);
            this.tabRooms.Controls.Add(this.gridControlRooms);
            this.tabRooms.Name = "tabRooms";
            this.tabRooms.Size = new System.Drawing.Size(586, 212);
            this.tabRooms.Text = "Rooms";
            // 
            // btnRemoveRoom
            // 
            this.btnRemoveRoom.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnRemoveRoom.Location = new System.Drawing.Point(510, 32);
            this.btnRemoveRoom.Name = "btnRemoveRoom";
            this.btnRemoveRoom.Size = new System.Drawing.Size(70, 23);
            this.btnRemoveRoom.TabIndex = 4;
            this.btnRemoveRoom.Text = "Remove";
            this.btnRemoveRoom.Click += new System.EventHandler(this.btnRemoveRoom_Click);
            // 
            // btnAddRoom
            // 
            this.btnAddRoom.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAddRoom.Location = new System.Drawing.Point(510, 3);
            this.btnAddRoom.Name = "btnAddRoom";
            this.btnAddRoom.Size = new System.Drawing.Size(70, 23);
            this.btnAddRoom.TabIndex = 3;
            this.btnAddRoom.Text = "New Room";
            this.btnAddRoom.Click += new System.EventHandler(this.btnAddRoom_Click);
            // 
            // gridControlRooms
            // 
            this.gridControlRooms.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.gridControlRooms.DataMember = "Rooms";
            this.gridControlRooms.DataSource = this.dataSetRooms;
            this.gridControlRooms.EmbeddedNavigator.Name = "";
            this.gridControlRooms.Location = new System.Drawing.Point(0, 0);
            this.gridControlRooms.MainView = this.gridViewRooms;
            this.gridControlRooms.MinimumSize = new System.Drawing.Size(500, 0);
            this.gridControlRooms.Name = "gridControlRooms";
            this.gridControlRooms.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.tbRoomLength});
            this.gridControlRooms.Size = new System.Drawing.Size(501, 209);
            this.gridControlRooms.TabIndex = 1;
            this.gridControlRooms.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewRooms,
            this.bandedGridView1});
            // 
            // dataSetRooms
            // 
            this.dataSetRooms.DataSetName = "Rooms";
            this.dataSetRooms.Tables.AddRange(new System.Data.DataTable[] {
            this.tbRooms});
            // 
            // tbRooms
            // 
            this.tbRooms.Columns.AddRange(new System.Data.DataColumn[] {
            this.dataColumn1,
            this.dataColumn2,
            this.dataColumn3,
            this.dataColumn4,
            this.dataColumn5,
            this.dataColumn9,
            this.dataColumn10,
            this.dataColumn11});
            this.tbRooms.TableName = "Rooms";
            // 
            // dataColumn1
            // 
            this.dataColumn1.ColumnName = "RoomName";
            // 
            // dataColumn2
            // 
            this.dataColumn2.ColumnName = "CoolingDb";
            this.dataColumn2.DataType = typeof(float);
            this.dataColumn2.DefaultValue = 0F;
            // 
            // dataColumn3
            // 
            this.dataColumn3.ColumnName = "CoolingWb";
            this.dataColumn3.DataType = typeof(float);
            this.dataColumn3.DefaultValue = 0F;
            // 
            // dataColumn4
            // 
            this.dataColumn4.ColumnName = "CoolingRh";
            this.dataColumn4.DataType = typeof(float);
            this.dataColumn4.DefaultValue = 0F;
            // 
            // dataColumn5
            // 
            this.dataColumn5.ColumnName = "HeatingDb";
            this.dataColumn5.DataType = typeof(float);
            this.dataColumn5.DefaultValue = 0F;
            // 
            // dataColumn9
            // 
            this.dataColumn9.ColumnName = "Length";
            // 
            // dataColumn10
            // 
            this.dataColumn10.ColumnName = "Width";
            // 
            // dataColumn11
            // 
            this.dataColumn11.ColumnName = "Height";
            // 
            // gridViewRooms
            // 
            this.gridViewRooms.Bands.AddRange(new DevExpress.XtraGrid.Views.BandedGrid.GridBand[] {
            this.gridBand4,
            this.gridBandCooling,
            this.gridBandHeating,
            this.gridBand7,
            this.gridBandDimensions});
            this.gridViewRooms.Columns.AddRange(new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn[] {
            this.colRoomName,
            this.colCoolingDB,
            this.colCoolingWB,
            this.colCoolingRH,
            this.colHeatingDB,
            this.colReqdCooling,
            this.colReqdSensible,
            this.colReqdHeating,
            this.colLength,
            this.colWidth,
            this.colHeight});
            this.gridViewRooms.CustomizationFormBounds = new System.Drawing.Rectangle(618, 418, 217, 221);
            this.gridViewRooms.GridControl = this.gridControlRooms;
            this.gridViewRooms.Name = "gridViewRooms";
            this.gridViewRooms.OptionsCustomization.AllowGroup = false;
            this.gridViewRooms.OptionsView.ShowDetailButtons = false;
            this.gridViewRooms.OptionsView.ShowGroupPanel = false;
            this.gridViewRooms.HiddenEditor += new System.EventHandler(this.OnRoomHiddenEditor);
            this.gridViewRooms.CellValueChanged += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.OnRoomCellValueChanged);
            // 
            // gridBand4
            // 
            this.gridBand4.Columns.Add(this.colRoomName);
            this.gridBand4.MinWidth = 20;
            this.gridBand4.Name = "gridBand4";
            this.gridBand4.Width = 99;
            // 
            // colRoomName
            // 
            this.colRoomName.Caption = "Room";
            this.colRoomName.FieldName = "RoomName";
            this.colRoomName.Name = "colRoomName";
            this.colRoomName.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.colRoomName.OptionsFilter.AllowFilter = false;
            this.colRoomName.Visible = true;
            this.colRoomName.Width = 99;
            // 
            // gridBandCooling
            // 
            this.gridBandCooling.Caption = "Cooling";
            this.gridBandCooling.Columns.Add(this.colCoolingDB);
            this.gridBandCooling.Columns.Add(this.colCoolingWB);
            this.gridBandCooling.Columns.Add(this.colCoolingRH);
            this.gridBandCooling.MinWidth = 20;
            this.gridBandCooling.Name = "gridBandCooling";
            this.gridBandCooling.OptionsBand.AllowMove = false;
            this.gridBandCooling.OptionsBand.AllowPress = false;
            this.gridBandCooling.Width = 148;
            // 
            // colCoolingDB
            // 
            this.colCoolingDB.AppearanceCell.ForeColor = System.Drawing.Color.Blue;
            this.colCoolingDB.AppearanceCell.Options.UseForeColor = true;
            this.colCoolingDB.Caption = "DB";
            this.colCoolingDB.DisplayFormat.FormatString = "0.0";
            this.colCoolingDB.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colCoolingDB.FieldName = "CoolingDb";
            this.colCoolingDB.Name = "colCoolingDB";
            this.colCoolingDB.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.colCoolingDB.OptionsFilter.AllowFilter = false;
            this.colCoolingDB.Visible = true;
            this.colCoolingDB.Width = 48;
            // 
            // colCoolingWB
            // 
            this.colCoolingWB.AppearanceCell.ForeColor = System.Drawing.Color.Blue;
            this.colCoolingWB.AppearanceCell.Options.UseForeColor = true;
            this.colCoolingWB.Caption = "WB";
            this.colCoolingWB.DisplayFormat.FormatString = "0.0";
            this.colCoolingWB.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colCoolingWB.FieldName = "CoolingWb";
            this.colCoolingWB.Name = "colCoolingWB";
            this.colCoolingWB.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.colCoolingWB.OptionsFilter.AllowFilter = false;
            this.colCoolingWB.Visible = true;
            this.colCoolingWB.Width = 48;
            // 
            // colCoolingRH
            // 
            this.colCoolingRH.AppearanceCell.ForeColor = System.Drawing.Color.Blue;
            this.colCoolingRH.AppearanceCell.Options.UseForeColor = true;
            this.colCoolingRH.Caption = "RH";
            this.colCoolingRH.DisplayFormat.FormatString = "0.0";
            this.colCoolingRH.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colCoolingRH.FieldName = "CoolingRh";
            this.colCoolingRH.Name = "colCoolingRH";
            this.colCoolingRH.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.colCoolingRH.OptionsFilter.AllowFilter = false;
            this.colCoolingRH.Visible = true;
            this.colCoolingRH.Width = 52;
            // 
            // gridBandHeating
            // 
            this.gridBandHeating.Caption = "Heating";
            this.gridBandHeating.Columns.Add(this.colHeatingDB);
            this.gridBandHeating.MinWidth = 20;
            this.gridBandHeating.Name = "gridBandHeating";
            this.gridBandHeating.OptionsBand.AllowMove = false;
            this.gridBandHeating.OptionsBand.AllowPress = false;
            this.gridBandHeating.Width = 49;
            // 
            // colHeatingDB
            // 
            this.colHeatingDB.AppearanceCell.ForeColor = System.Drawing.Color.Red;
            this.colHeatingDB.AppearanceCell.Options.UseForeColor = true;
            this.colHeatingDB.Caption = "DB";
            this.colHeatingDB.DisplayFormat.FormatString = "0.0";
            this.colHeatingDB.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colHeatingDB.FieldName = "HeatingDb";
            this.colHeatingDB.Name = "colHeatingDB";
            this.colHeatingDB.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.colHeatingDB.OptionsFilter.AllowFilter = false;
            this.colHeatingDB.Visible = true;
            this.colHeatingDB.Width = 49;
            // 
            // gridBand7
            // 
            this.gridBand7.AppearanceHeader.Options.UseTextOptions = true;
            this.gridBand7.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridBand7.Caption = "Requirements";
            this.gridBand7.Columns.Add(this.colReqdCooling);
            this.gridBand7.Columns.Add(this.colReqdSensible);
            this.gridBand7.Columns.Add(this.colReqdHeating);
            this.gridBand7.MinWidth = 20;
            this.gridBand7.Name = "gridBand7";
            this.gridBand7.Visible = false;
            this.gridBand7.Width = 75;
            // 
            // colReqdCooling
            // 
            this.colReqdCooling.Caption = "Cooling";
            this.colReqdCooling.DisplayFormat.FormatString = "0.0";
            this.colReqdCooling.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colReqdCooling.FieldName = "ReqdCooling";
            this.colReqdCooling.Name = "colReqdCooling";
            this.colReqdCooling.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.colReqdCooling.OptionsFilter.AllowFilter = false;
            // 
            // colReqdSensible
            // 
            this.colReqdSensible.Caption = "Sensible";
            this.colReqdSensible.DisplayFormat.FormatString = "0.0";
            this.colReqdSensible.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colReqdSensible.FieldName = "ReqdSensible";
            this.colReqdSensible.Name = "colReqdSensible";
            this.colReqdSensible.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.colReqdSensible.OptionsFilter.AllowFilter = false;
            // 
            // colReqdHeating
            // 
            this.colReqdHeating.Caption = "Heating";
            this.colReqdHeating.DisplayFormat.FormatString = "0.0";
            this.colReqdHeating.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colReqdHeating.FieldName = "ReqdHeating";
            this.colReqdHeating.Name = "colReqdHeating";
            this.colReqdHeating.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.colReqdHeating.OptionsFilter.AllowFilter = false;
            // 
            // gridBandDimensions
            // 
            this.gridBandDimensions.Caption = "Room Dimentions";
            this.gridBandDimensions.Columns.Add(this.colLength);
            this.gridBandDimensions.Columns.Add(this.colWidth);
            this.gridBandDimensions.Columns.Add(this.colHeight);
            this.gridBandDimensions.MinWidth = 20;
            this.gridBandDimensions.Name = "gridBandDimensions";
            this.gridBandDimensions.Width = 184;
            // 
            // colLength
            // 
            this.colLength.Caption = "L  (m)";
            this.colLength.ColumnEdit = this.tbRoomLength;
            this.colLength.FieldName = "Length";
            this.colLength.Name = "colLength";
            this.colLength.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.colLength.OptionsFilter.AllowFilter = false;
            this.colLength.Visible = true;
            this.colLength.Width = 60;
            // 
            // tbRoomLength
            // 
            this.tbRoomLength.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
            this.tbRoomLength.AutoHeight = false;
            this.tbRoomLength.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.tbRoomLength.Name = "tbRoomLength";
            // 
            // colWidth
            // 
            this.colWidth.Caption = "W (m)";
            this.colWidth.FieldName = "Width";
            this.colWidth.Name = "colWidth";
            this.colWidth.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.colWidth.OptionsFilter.AllowFilter = false;
            this.colWidth.Visible = true;
            this.colWidth.Width = 60;
            // 
            // colHeight
            // 
            this.colHeight.Caption = "H (m)";
            this.colHeight.FieldName = "Height";
            this.colHeight.Name = "colHeight";
            this.colHeight.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.colHeight.OptionsFilter.AllowFilter = false;
            this.colHeight.Visible = true;
            this.colHeight.Width = 64;
            // 
            // bandedGridView1
            // 
            this.bandedGridView1.Bands.AddRange(new DevExpress.XtraGrid.Views.BandedGrid.GridBand[] {
            this.gridBand3,
            this.gridBandCooling2,
            this.gridBandHeating2});
            this.bandedGridView1.Columns.AddRange(new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn[] {
            this.bandedGridColumn1,
            this.bandedGridColumn2,
            this.bandedGridColumn3,
            this.bandedGridColumn4,
            this.bandedGridColumn5});
            this.bandedGridView1.GridControl = this.gridControlRooms;
            this.bandedGridView1.Name = "bandedGridView1";
            // 
            // gridBand3
            // 
            this.gridBand3.Columns.Add(this.bandedGridColumn1);
            this.gridBand3.MinWidth = 20;
            this.gridBand3.Name = "gridBand3";
            this.gridBand3.Width = 75;
            // 
            // bandedGridColumn1
            // 
            this.bandedGridColumn1.Caption = "Room Name";
            this.bandedGridColumn1.Name = "bandedGridColumn1";
            this.bandedGridColumn1.Visible = true;
            // 
            // gridBandCooling2
            // 
            this.gridBandCooling2.Caption = "Cooling";
            this.gridBandCooling2.Columns.Add(this.bandedGridColumn2);
            this.gridBandCooling2.Columns.Add(this.bandedGridColumn3);
            this.gridBandCooling2.Columns.Add(this.bandedGridColumn4);
            this.gridBandCooling2.MinWidth = 20;
            this.gridBandCooling2.Name = "gridBandCooling2";
            this.gridBandCooling2.Width = 225;
            // 
            // bandedGridColumn2
            // 
            this.bandedGridColumn2.Caption = "DB";
            this.bandedGridColumn2.Name = "bandedGridColumn2";
            this.bandedGridColumn2.Visible = true;
            // 
            // bandedGridColumn3
            // 
            this.bandedGridColumn3.Caption = "WB";
            this.bandedGridColumn3.Name = "bandedGridColumn3";
            this.bandedGridColumn3.Visible = true;
            // 
            // bandedGridColumn4
            // 
            this.bandedGridColumn4.Caption = "RH";
            this.bandedGridColumn4.Name = "bandedGridColumn4";
            this.bandedGridColumn4.Visible = true;
            // 
            // gridBandHeating2
            // 
            this.gridBandHeating2.Caption = "Heating";
            this.gridBandHeating2.Columns.Add(this.bandedGridColumn5);
            this.gridBandHeating2.MinWidth = 20;
            this.gridBandHeating2.Name = "gridBandHeating2";
            this.gridBandHeating2.Width = 75;
            // 
            // bandedGridColumn5
            // 
            this.bandedGridColumn5.Caption = "DB";
            this.bandedGridColumn5.Name = "bandedGridColumn5";
            this.bandedGridColumn5.Visible = true;
            // 
            // TfrmProjectProperties
            // 
            this.AcceptButton = this.btnOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(594, 282);
            this.Controls.Add(this.xtraTabControl1);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(610, 320);
            this.Name = "TfrmProjectProperties";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "TfrmProjectProperties";
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl1)).EndInit();
            this.xtraTabControl1.ResumeLayout(false);
            this.tabGeneral.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbDesigner.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbProjectName.Properties)).EndInit();
            this.tabRooms.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControlRooms)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataSetRooms)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbRooms)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewRooms)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbRoomLength)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bandedGridView1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.SimpleButton btnCancel;
        private DevExpress.XtraEditors.SimpleButton btnOk;
        public DevExpress.XtraTab.XtraTabControl xtraTabControl1;
        private DevExpress.XtraTab.XtraTabPage tabGeneral;
        private System.Windows.Forms.GroupBox groupBox1;
        private DevExpress.XtraEditors.TextEdit tbDesigner;
        private DevExpress.XtraEditors.LabelControl lbDesigner;
        private DevExpress.XtraEditors.TextEdit tbProjectName;
        private DevExpress.XtraEditors.LabelControl lbProjectName;
        public DevExpress.XtraTab.XtraTabPage tabRooms;
        private DevExpress.XtraGrid.GridControl gridControlRooms;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridView gridViewRooms;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand4;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colRoomName;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBandCooling;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colCoolingDB;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colCoolingWB;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colCoolingRH;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBandHeating;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colHeatingDB;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand7;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colReqdCooling;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colReqdSensible;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colReqdHeating;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBandDimensions;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colLength;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit tbRoomLength;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colWidth;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colHeight;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridView bandedGridView1;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand3;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bandedGridColumn1;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBandCooling2;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bandedGridColumn2;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bandedGridColumn3;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bandedGridColumn4;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBandHeating2;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bandedGridColumn5;
        private DevExpress.XtraEditors.SimpleButton btnRemoveRoom;
        private DevExpress.XtraEditors.SimpleButton btnAddRoom;
        private System.Data.DataSet dataSetRooms;
        private System.Data.DataTable tbRooms;
        private System.Data.DataColumn dataColumn1;
        private System.Data.DataColumn dataColumn2;
        private System.Data.DataColumn dataColumn3;
        private System.Data.DataColumn dataColumn4;
        private System.Data.DataColumn dataColumn5;
        private System.Data.DataColumn dataColumn9;
        private System.Data.DataColumn dataColumn10;
        private System.Data.DataColumn dataColumn11;
    }
}
