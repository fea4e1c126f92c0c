namespace LanriDor.Forms.WizardSteps
{
    partial class SelectIndoorsStepControl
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SelectIndoorsStepControl));
            this.indoorsGridContextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.mnuCopy = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuPaste = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuEdit = new System.Windows.Forms.ToolStripMenuItem();
            this.indoorsGrid = new DevExpress.XtraGrid.GridControl();
            this.indoorsGridView = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridView();
            this.gridBandUnitInfo = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.colUnitName = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colFloorName = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colRoomName = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colType = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colModel = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colOriginalModel = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.gridBandRequirementsCapacity = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.colRequiredTotal = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.edTotalRequired = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.colRequiredSensible = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.edTotalSensible = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.colRequiredHeating = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.edTotalHeating = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.gridBandTemperature = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.colCoolingDBT = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colCoolingRH = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colHeatingDBT = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colUseRoomTemperatures = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.comboModelType = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.tsIndoorUnits = new System.Windows.Forms.ToolStrip();
            this.tsbAdd = new System.Windows.Forms.ToolStripButton();
            this.tsbRemove = new System.Windows.Forms.ToolStripButton();
            this.tsbEdit = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbImport = new System.Windows.Forms.ToolStripButton();
            this.indoorsGridContextMenu.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.indoorsGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.indoorsGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edTotalRequired)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edTotalSensible)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edTotalHeating)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboModelType)).BeginInit();
            this.tsIndoorUnits.SuspendLayout();
            this.SuspendLayout();
            // 
            // indoorsGridContextMenu
            // 
            this.indoorsGridContextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuCopy,
            this.mnuPaste,
            this.mnuEdit});
            this.indoorsGridContextMenu.Name = "indoorsGridContextMenu";
            this.indoorsGridContextMenu.Size = new System.Drawing.Size(114, 70);
            this.indoorsGridContextMenu.Opening += new System.ComponentModel.CancelEventHandler(this.IndoorsGridContextMenuBeforOpen);
            // 
            // mnuCopy
            // 
            this.mnuCopy.Image = ((System.Drawing.Image)(resources.GetObject("mnuCopy.Image")));
            this.mnuCopy.Name = "mnuCopy";
            this.mnuCopy.Size = new System.Drawing.Size(113, 22);
            this.mnuCopy.Text = "@Copy";
            this.mnuCopy.Click += new System.EventHandler(this.OnCopyMenuItemClick);
            // 
            // mnuPaste
            // 
            this.mnuPaste.Image = ((System.Drawing.Image)(resources.GetObject("mnuPaste.Image")));
            this.mnuPaste.Name = "mnuPaste";
            this.mnuPaste.Size = new System.Drawing.Size(113, 22);
            this.mnuPaste.Text = "@Paste";
            this.mnuPaste.Click += new System.EventHandler(this.OnPasteMenuItemClick);
            // 
            // mnuEdit
            // 
            this.mnuEdit.Image = global::LanriDor.Properties.Resources.EditYellow;
            this.mnuEdit.Name = "mnuEdit";
            this.mnuEdit.Size = new System.Drawing.Size(113, 22);
            this.mnuEdit.Text = "@Edit";
            this.mnuEdit.Click += new System.EventHandler(this.OnEditMenuItemClick);
            // 
            // indoorsGrid
            // 
            this.indoorsGrid.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.indoorsGrid.DataMember = "Indoors";
            this.indoorsGrid.EmbeddedNavigator.Name = "";
            this.indoorsGrid.Location = new System.Drawing.Point(11, 34);
            this.indoorsGrid.MainView = this.indoorsGridView;
            this.indoorsGrid.Name = "indoorsGrid";
            this.indoorsGrid.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.comboModelType,
            this.edTotalRequired,
            this.edTotalSensible,
            this.edTotalHeating});
            this.indoorsGrid.Size = new System.Drawing.Size(764, 328);
            this.indoorsGrid.TabIndex = 23;
            this.indoorsGrid.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.indoorsGridView});
            this.indoorsGrid.MouseClick += new System.Windows.Forms.MouseEventHandler(this.OnIndoorsGridMouseClick);
            this.indoorsGrid.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.OnIndoorTabelCellMouseDoubleClick);
            // 
            // indoorsGridView
            // 
            this.indoorsGridView.Bands.AddRange(new DevExpress.XtraGrid.Views.BandedGrid.GridBand[] {
            this.gridBandUnitInfo,
            this.gridBandRequirementsCapacity,
            this.gridBandTemperature});
            this.indoorsGridView.Columns.AddRange(new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn[] {
            this.colFloorName,
            this.colRoomName,
            this.colType,
            this.colModel,
            this.colOriginalModel,
            this.colRequiredTotal,
            this.colRequiredSensible,
            this.colRequiredHeating,
            this.colCoolingRH,
            this.colCoolingDBT,
            this.colHeatingDBT,
            this.colUnitName,
            this.colUseRoomTemperatures});
            this.indoorsGridView.GridControl = this.indoorsGrid;
            this.indoorsGridView.Name = "indoorsGridView";
            this.indoorsGridView.OptionsCustomization.AllowColumnMoving = false;
            this.indoorsGridView.OptionsCustomization.AllowColumnResizing = false;
            this.indoorsGridView.OptionsCustomization.AllowGroup = false;
            this.indoorsGridView.OptionsView.ShowGroupPanel = false;
            this.indoorsGridView.OptionsView.ShowIndicator = false;
            this.indoorsGridView.RowCountChanged += new System.EventHandler(this.OnIndoorsGridViewRowCountChanged);
            // 
            // gridBandUnitInfo
            // 
            this.gridBandUnitInfo.Caption = "Unit Infomation";
            this.gridBandUnitInfo.Columns.Add(this.colUnitName);
            this.gridBandUnitInfo.Columns.Add(this.colFloorName);
            this.gridBandUnitInfo.Columns.Add(this.colRoomName);
            this.gridBandUnitInfo.Columns.Add(this.colType);
            this.gridBandUnitInfo.Columns.Add(this.colModel);
            this.gridBandUnitInfo.Columns.Add(this.colOriginalModel);
            this.gridBandUnitInfo.Name = "gridBandUnitInfo";
            this.gridBandUnitInfo.Width = 436;
            // 
            // colUnitName
            // 
            this.colUnitName.Caption = "@Unit Name";
            this.colUnitName.FieldName = "UnitName";
            this.colUnitName.Name = "colUnitName";
            this.colUnitName.OptionsColumn.AllowEdit = false;
            this.colUnitName.OptionsColumn.AllowFocus = false;
            this.colUnitName.OptionsColumn.ReadOnly = true;
            this.colUnitName.OptionsFilter.AllowFilter = false;
            this.colUnitName.Visible = true;
            // 
            // colFloorName
            // 
            this.colFloorName.Caption = "Floor Name";
            this.colFloorName.FieldName = "Floor";
            this.colFloorName.Name = "colFloorName";
            this.colFloorName.OptionsColumn.AllowEdit = false;
            this.colFloorName.OptionsColumn.AllowFocus = false;
            this.colFloorName.OptionsColumn.ReadOnly = true;
            this.colFloorName.OptionsFilter.AllowFilter = false;
            this.colFloorName.Visible = true;
            // 
            // colRoomName
            // 
            this.colRoomName.Caption = "Room Name";
            this.colRoomName.FieldName = "RoomName";
            this.colRoomName.Name = "colRoomName";
            this.colRoomName.OptionsColumn.AllowEdit = false;
            this.colRoomName.OptionsColumn.AllowFocus = false;
            this.colRoomName.OptionsColumn.ReadOnly = true;
            this.colRoomName.OptionsFilter.AllowFilter = false;
            this.colRoomName.Visible = true;
            this.colRoomName.Width = 78;
            // 
            // colType
            // 
            this.colType.Caption = "Type";
            this.colType.FieldName = "IndoorType";
            this.colType.Name = "colType";
            this.colType.OptionsColumn.AllowEdit = false;
            this.colType.OptionsColumn.AllowFocus = false;
            this.colType.OptionsColumn.ReadOnly = true;
            this.colType.OptionsFilter.AllowFilter = false;
            this.colType.Visible = true;
            this.colType.Width = 125;
            // 
            // colModel
            // 
            this.colModel.Caption = "Model";
            this.colModel.FieldName = "IndoorModel";
            this.colModel.Name = "colModel";
            this.colModel.OptionsColumn.AllowEdit = false;
            this.colModel.OptionsColumn.AllowFocus = false;
            this.colModel.OptionsColumn.ReadOnly = true;
            this.colModel.OptionsFilter.AllowFilter = false;
            this.colModel.Visible = true;
            this.colModel.Width = 83;
            // 
            // colOriginalModel
            // 
            this.colOriginalModel.FieldName = "OriginalModel";
            this.colOriginalModel.Name = "colOriginalModel";
            this.colOriginalModel.OptionsColumn.AllowEdit = false;
            this.colOriginalModel.OptionsColumn.AllowFocus = false;
            this.colOriginalModel.OptionsColumn.ReadOnly = true;
            this.colOriginalModel.OptionsFilter.AllowFilter = false;
            this.colOriginalModel.Visible = false;
            this.colOriginalModel.Width = 0;
            // 
            // gridBandRequirementsCapacity
            // 
            this.gridBandRequirementsCapacity.Caption = "Requirements of Capacity";
            this.gridBandRequirementsCapacity.Columns.Add(this.colRequiredTotal);
            this.gridBandRequirementsCapacity.Columns.Add(this.colRequiredSensible);
            this.gridBandRequirementsCapacity.Columns.Add(this.colRequiredHeating);
            this.gridBandRequirementsCapacity.Name = "gridBandRequirementsCapacity";
            this.gridBandRequirementsCapacity.Width = 158;
            // 
            // colRequiredTotal
            // 
            this.colRequiredTotal.Caption = "Total";
            this.colRequiredTotal.ColumnEdit = this.edTotalRequired;
            this.colRequiredTotal.FieldName = "RequiredTotalCapacity";
            this.colRequiredTotal.Name = "colRequiredTotal";
            this.colRequiredTotal.OptionsColumn.AllowEdit = false;
            this.colRequiredTotal.OptionsColumn.AllowFocus = false;
            this.colRequiredTotal.OptionsColumn.ReadOnly = true;
            this.colRequiredTotal.OptionsFilter.AllowFilter = false;
            this.colRequiredTotal.UnboundType = DevExpress.Data.UnboundColumnType.Decimal;
            this.colRequiredTotal.Visible = true;
            this.colRequiredTotal.Width = 46;
            // 
            // edTotalRequired
            // 
            this.edTotalRequired.AutoHeight = false;
            this.edTotalRequired.Name = "edTotalRequired";
            // 
            // colRequiredSensible
            // 
            this.colRequiredSensible.Caption = "Sensible";
            this.colRequiredSensible.ColumnEdit = this.edTotalSensible;
            this.colRequiredSensible.FieldName = "RequiredSensibleCapacity";
            this.colRequiredSensible.Name = "colRequiredSensible";
            this.colRequiredSensible.OptionsColumn.AllowEdit = false;
            this.colRequiredSensible.OptionsColumn.AllowFocus = false;
            this.colRequiredSensible.OptionsColumn.ReadOnly = true;
            this.colRequiredSensible.OptionsFilter.AllowFilter = false;
            this.colRequiredSensible.UnboundType = DevExpress.Data.UnboundColumnType.Decimal;
            this.colRequiredSensible.Visible = true;
            this.colRequiredSensible.Width = 53;
            // 
            // edTotalSensible
            // 
            this.edTotalSensible.AutoHeight = false;
            this.edTotalSensible.Name = "edTotalSensible";
            // 
            // colRequiredHeating
            // 
            this.colRequiredHeating.Caption = "Heating";
            this.colRequiredHeating.ColumnEdit = this.edTotalHeating;
            this.colRequiredHeating.FieldName = "RequiredHeatingCapasity";
            this.colRequiredHeating.Name = "colRequiredHeating";
            this.colRequiredHeating.OptionsColumn.AllowEdit = false;
            this.colRequiredHeating.OptionsColumn.AllowFocus = false;
            this.colRequiredHeating.OptionsColumn.ReadOnly = true;
            this.colRequiredHeating.OptionsFilter.AllowFilter = false;
            this.colRequiredHeating.UnboundType = DevExpress.Data.UnboundColumnType.Decimal;
            this.colRequiredHeating.Visible = true;
            this.colRequiredHeating.Width = 59;
            // 
            // edTotalHeating
            // 
            this.edTotalHeating.AutoHeight = false;
            this.edTotalHeating.Name = "edTotalHeating";
            // 
            // gridBandTemperature
            // 
            this.gridBandTemperature.Caption = "Temperature";
            this.gridBandTemperature.Columns.Add(this.colCoolingDBT);
            this.gridBandTemperature.Columns.Add(this.colCoolingRH);
            this.gridBandTemperature.Columns.Add(this.colHeatingDBT);
            this.gridBandTemperature.Name = "gridBandTemperature";
            this.gridBandTemperature.Width = 220;
            // 
            // colCoolingDBT
            // 
            this.colCoolingDBT.Caption = "Cooling DB";
            this.colCoolingDBT.FieldName = "CoolingDBT";
            this.colCoolingDBT.Name = "colCoolingDBT";
            this.colCoolingDBT.OptionsColumn.AllowEdit = false;
            this.colCoolingDBT.OptionsColumn.AllowFocus = false;
            this.colCoolingDBT.OptionsColumn.ReadOnly = true;
            this.colCoolingDBT.OptionsFilter.AllowFilter = false;
            this.colCoolingDBT.UnboundType = DevExpress.Data.UnboundColumnType.Decimal;
            this.colCoolingDBT.Visible = true;
            this.colCoolingDBT.Width = 71;
            // 
            // colCoolingRH
            // 
            this.colCoolingRH.Caption = "Cooling RH";
            this.colCoolingRH.FieldName = "CoolingRH";
            this.colCoolingRH.Name = "colCoolingRH";
            this.colCoolingRH.OptionsColumn.AllowEdit = false;
            this.colCoolingRH.OptionsColumn.AllowFocus = false;
            this.colCoolingRH.OptionsColumn.ReadOnly = true;
            this.colCoolingRH.OptionsFilter.AllowFilter = false;
            this.colCoolingRH.UnboundType = DevExpress.Data.UnboundColumnType.Decimal;
            this.colCoolingRH.Visible = true;
            this.colCoolingRH.Width = 72;
            // 
            // colHeatingDBT
            // 
            this.colHeatingDBT.Caption = "Heating DB";
            this.colHeatingDBT.FieldName = "HeatingDBT";
            this.colHeatingDBT.Name = "colHeatingDBT";
            this.colHeatingDBT.OptionsColumn.AllowEdit = false;
            this.colHeatingDBT.OptionsColumn.AllowFocus = false;
            this.colHeatingDBT.OptionsColumn.ReadOnly = true;
            this.colHeatingDBT.OptionsFilter.AllowFilter = false;
            this.colHeatingDBT.UnboundType = DevExpress.Data.UnboundColumnType.Decimal;
            this.colHeatingDBT.Visible = true;
            this.colHeatingDBT.Width = 77;
            // 
            // colUseRoomTemperatures
            // 
            this.colUseRoomTemperatures.Caption = "UseRoomTemperatures";
            this.colUseRoomTemperatures.FieldName = "UseRoomTemperatures";
            this.colUseRoomTemperatures.Name = "colUseRoomTemperatures";
            // 
            // comboModelType
            // 
            this.comboModelType.AutoHeight = false;
            this.comboModelType.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboModelType.Items.AddRange(new object[] {
            "A",
            "B",
            "C",
            "D",
            "E"});
            this.comboModelType.Name = "comboModelType";
            // 
            // tsIndoorUnits
            // 
            this.tsIndoorUnits.BackColor = System.Drawing.SystemColors.Control;
            this.tsIndoorUnits.Dock = System.Windows.Forms.DockStyle.None;
            this.tsIndoorUnits.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.tsIndoorUnits.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbAdd,
            this.tsbRemove,
            this.tsbEdit,
            this.toolStripSeparator1,
            this.tsbImport});
            this.tsIndoorUnits.Location = new System.Drawing.Point(11, 6);
            this.tsIndoorUnits.Name = "tsIndoorUnits";
            this.tsIndoorUnits.Size = new System.Drawing.Size(101, 25);
            this.tsIndoorUnits.TabIndex = 24;
            this.tsIndoorUnits.Text = "toolStrip1";
            // 
            // tsbAdd
            // 
            this.tsbAdd.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbAdd.Image = global::LanriDor.Properties.Resources.Add;
            this.tsbAdd.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbAdd.Name = "tsbAdd";
            this.tsbAdd.Size = new System.Drawing.Size(23, 22);
            this.tsbAdd.Text = "Add";
            this.tsbAdd.Click += new System.EventHandler(this.OnAddIndoorButtonClick);
            // 
            // tsbRemove
            // 
            this.tsbRemove.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbRemove.Enabled = false;
            this.tsbRemove.Image = global::LanriDor.Properties.Resources.Remove;
            this.tsbRemove.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbRemove.Name = "tsbRemove";
            this.tsbRemove.Size = new System.Drawing.Size(23, 22);
            this.tsbRemove.Text = "Remove";
            this.tsbRemove.Click += new System.EventHandler(this.OnRemoveIndoorButtonClick);
            // 
            // tsbEdit
            // 
            this.tsbEdit.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbEdit.Enabled = false;
            this.tsbEdit.Image = global::LanriDor.Properties.Resources.EditGreen;
            this.tsbEdit.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbEdit.Name = "tsbEdit";
            this.tsbEdit.Size = new System.Drawing.Size(23, 22);
            this.tsbEdit.Text = "Edit";
            this.tsbEdit.Click += new System.EventHandler(this.OnEditButtonClick);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // tsbImport
            // 
            this.tsbImport.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbImport.Image = global::LanriDor.Properties.Resources.Excel;
            this.tsbImport.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbImport.Name = "tsbImport";
            this.tsbImport.Size = new System.Drawing.Size(23, 22);
            this.tsbImport.Text = "Import from Excel";
            this.tsbImport.Click += new System.EventHandler(this.OnImportFromExcelButtonClick);
            // 
            // SelectIndoorsStepControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tsIndoorUnits);
            this.Controls.Add(this.indoorsGrid);
            this.Name = "SelectIndoorsStepControl";
            this.Size = new System.Drawing.Size(786, 368);
            this.indoorsGridContextMenu.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.indoorsGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.indoorsGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edTotalRequired)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edTotalSensible)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edTotalHeating)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboModelType)).EndInit();
            this.tsIndoorUnits.ResumeLayout(false);
            this.tsIndoorUnits.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.ContextMenuStrip indoorsGridContextMenu;
        private System.Windows.Forms.ToolStripMenuItem mnuCopy;
        private System.Windows.Forms.ToolStripMenuItem mnuPaste;
        private System.Windows.Forms.ToolStripMenuItem mnuEdit;
        private DevExpress.XtraGrid.GridControl indoorsGrid;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridView indoorsGridView;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBandUnitInfo;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colRoomName;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colType;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colModel;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colOriginalModel;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBandRequirementsCapacity;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colRequiredTotal;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit edTotalRequired;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colRequiredSensible;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit edTotalSensible;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colRequiredHeating;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit edTotalHeating;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBandTemperature;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colCoolingDBT;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colCoolingRH;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colHeatingDBT;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox comboModelType;
        private System.Windows.Forms.ToolStrip tsIndoorUnits;
        private System.Windows.Forms.ToolStripButton tsbAdd;
        private System.Windows.Forms.ToolStripButton tsbRemove;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton tsbImport;
        private System.Windows.Forms.ToolStripButton tsbEdit;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colUnitName;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colFloorName;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colUseRoomTemperatures;
    }
}
