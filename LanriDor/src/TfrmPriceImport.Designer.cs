namespace LanriDor
{
    partial class TfrmPriceImport
    {
        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraGrid.GridControl gcRooms;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridView bandedGridView1;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand1;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colAppFields;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colExcelFields;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox cboFields;
        private System.Windows.Forms.Label lbFilename;
        private System.Windows.Forms.TextBox tbFilename;
        private DevExpress.XtraEditors.SimpleButton btnBrowse;
        private DevExpress.XtraEditors.SimpleButton btnFinish;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
        private System.Data.DataSet dsMappings;
        private System.Data.DataTable dataTable1;
        private System.Data.DataColumn dataColumn1;
        private System.Data.DataColumn dataColumn2;
        private System.Data.DataColumn dataColumn3;
        private System.Data.DataColumn dataColumn4;
        private System.Data.DataColumn dataColumn5;
        private System.Data.DataColumn dataColumn6;
        private System.Data.DataColumn dataColumn7;
        private System.Data.DataColumn dataColumn8;
        private System.Data.DataColumn dataColumn9;
        private System.Data.DataSet dsMap;
        private System.Data.DataTable dataTable2;
        private System.Data.DataColumn dataColumn10;
        private System.Data.DataColumn dataColumn11;
        private System.Windows.Forms.CheckBox chkExcelHeader;
        private System.Data.DataColumn dataColumn12;
        private DevExpress.XtraEditors.SimpleButton btnSave;
        private DevExpress.XtraEditors.SimpleButton btnClear;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.gcRooms = new DevExpress.XtraGrid.GridControl();
            this.dsMap = new System.Data.DataSet();
            this.dataTable2 = new System.Data.DataTable();
            this.dataColumn10 = new System.Data.DataColumn();
            this.dataColumn11 = new System.Data.DataColumn();
            this.dataColumn12 = new System.Data.DataColumn();
            this.bandedGridView1 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridView();
            this.gridBand1 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.colAppFields = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colExcelFields = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.cboFields = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.lbFilename = new System.Windows.Forms.Label();
            this.tbFilename = new System.Windows.Forms.TextBox();
            this.btnBrowse = new DevExpress.XtraEditors.SimpleButton();
            this.btnFinish = new DevExpress.XtraEditors.SimpleButton();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.dsMappings = new System.Data.DataSet();
            this.dataTable1 = new System.Data.DataTable();
            this.dataColumn1 = new System.Data.DataColumn();
            this.dataColumn2 = new System.Data.DataColumn();
            this.dataColumn3 = new System.Data.DataColumn();
            this.dataColumn4 = new System.Data.DataColumn();
            this.dataColumn5 = new System.Data.DataColumn();
            this.dataColumn6 = new System.Data.DataColumn();
            this.dataColumn7 = new System.Data.DataColumn();
            this.dataColumn8 = new System.Data.DataColumn();
            this.dataColumn9 = new System.Data.DataColumn();
            this.chkExcelHeader = new System.Windows.Forms.CheckBox();
            this.btnSave = new DevExpress.XtraEditors.SimpleButton();
            this.btnClear = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.gcRooms)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsMap)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTable2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bandedGridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboFields)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsMappings)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTable1)).BeginInit();
            this.SuspendLayout();
            // 
            // gcRooms
            // 
            this.gcRooms.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.gcRooms.DataMember = "tblMap";
            this.gcRooms.DataSource = this.dsMap;
            this.gcRooms.EmbeddedNavigator.Name = "";
            this.gcRooms.Location = new System.Drawing.Point(12, 76);
            this.gcRooms.MainView = this.bandedGridView1;
            this.gcRooms.Name = "gcRooms";
            this.gcRooms.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.cboFields});
            this.gcRooms.Size = new System.Drawing.Size(518, 247);
            this.gcRooms.TabIndex = 2;
            this.gcRooms.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.bandedGridView1});
            // 
            // dsMap
            // 
            this.dsMap.DataSetName = "NewDataSet";
            this.dsMap.Tables.AddRange(new System.Data.DataTable[] {
            this.dataTable2});
            // 
            // dataTable2
            // 
            this.dataTable2.Columns.AddRange(new System.Data.DataColumn[] {
            this.dataColumn10,
            this.dataColumn11,
            this.dataColumn12});
            this.dataTable2.TableName = "tblMap";
            // 
            // dataColumn10
            // 
            this.dataColumn10.ColumnName = "AppField";
            // 
            // dataColumn11
            // 
            this.dataColumn11.ColumnName = "ExcelField";
            // 
            // dataColumn12
            // 
            this.dataColumn12.ColumnName = "AppName";
            // 
            // bandedGridView1
            // 
            this.bandedGridView1.Bands.AddRange(new DevExpress.XtraGrid.Views.BandedGrid.GridBand[] {
            this.gridBand1});
            this.bandedGridView1.Columns.AddRange(new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn[] {
            this.colAppFields,
            this.colExcelFields});
            this.bandedGridView1.GridControl = this.gcRooms;
            this.bandedGridView1.Name = "bandedGridView1";
            this.bandedGridView1.OptionsView.ShowGroupPanel = false;
            this.bandedGridView1.HiddenEditor += new System.EventHandler(this.bandedGridView1_HiddenEditor);
            // 
            // gridBand1
            // 
            this.gridBand1.Caption = "Column Mappings";
            this.gridBand1.Columns.Add(this.colAppFields);
            this.gridBand1.Columns.Add(this.colExcelFields);
            this.gridBand1.Name = "gridBand1";
            this.gridBand1.Width = 361;
            // 
            // colAppFields
            // 
            this.colAppFields.Caption = "Application Fields";
            this.colAppFields.FieldName = "AppName";
            this.colAppFields.Name = "colAppFields";
            this.colAppFields.OptionsColumn.AllowEdit = false;
            this.colAppFields.OptionsColumn.AllowFocus = false;
            this.colAppFields.OptionsColumn.AllowMove = false;
            this.colAppFields.OptionsColumn.ReadOnly = true;
            this.colAppFields.Visible = true;
            this.colAppFields.Width = 180;
            // 
            // colExcelFields
            // 
            this.colExcelFields.Caption = "Excel Fields";
            this.colExcelFields.ColumnEdit = this.cboFields;
            this.colExcelFields.FieldName = "ExcelField";
            this.colExcelFields.Name = "colExcelFields";
            this.colExcelFields.Visible = true;
            this.colExcelFields.Width = 181;
            // 
            // cboFields
            // 
            this.cboFields.AutoHeight = false;
            this.cboFields.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cboFields.DropDownRows = 10;
            this.cboFields.Name = "cboFields";
            this.cboFields.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // 
            // lbFilename
            // 
            this.lbFilename.AutoSize = true;
            this.lbFilename.Location = new System.Drawing.Point(12, 9);
            this.lbFilename.Name = "lbFilename";
            this.lbFilename.Size = new System.Drawing.Size(112, 13);
            this.lbFilename.TabIndex = 8;
            this.lbFilename.Text = "Excel Spreadsheet file";
            // 
            // tbFilename
            // 
            this.tbFilename.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.tbFilename.Location = new System.Drawing.Point(15, 26);
            this.tbFilename.Name = "tbFilename";
            this.tbFilename.ReadOnly = true;
            this.tbFilename.Size = new System.Drawing.Size(433, 20);
            this.tbFilename.TabIndex = 0;
            // 
            // btnBrowse
            // 
            this.btnBrowse.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnBrowse.Location = new System.Drawing.Point(453, 24);
            this.btnBrowse.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
            this.btnBrowse.Name = "btnBrowse";
            this.btnBrowse.Size = new System.Drawing.Size(75, 23);
            this.btnBrowse.TabIndex = 1;
            this.btnBrowse.Text = "Browse";
            this.btnBrowse.Click += new System.EventHandler(this.btnBrowse_Click);
            // 
            // btnFinish
            // 
            this.btnFinish.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnFinish.Location = new System.Drawing.Point(374, 332);
            this.btnFinish.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
            this.btnFinish.Name = "btnFinish";
            this.btnFinish.Size = new System.Drawing.Size(75, 23);
            this.btnFinish.TabIndex = 5;
            this.btnFinish.Text = "Ok";
            this.btnFinish.Click += new System.EventHandler(this.btnFinish_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(455, 332);
            this.btnCancel.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 6;
            this.btnCancel.Text = "Cancel";
            // 
            // dsMappings
            // 
            this.dsMappings.DataSetName = "Mappings";
            this.dsMappings.Tables.AddRange(new System.Data.DataTable[] {
            this.dataTable1});
            // 
            // dataTable1
            // 
            this.dataTable1.Columns.AddRange(new System.Data.DataColumn[] {
            this.dataColumn1,
            this.dataColumn2,
            this.dataColumn3,
            this.dataColumn4,
            this.dataColumn5,
            this.dataColumn6,
            this.dataColumn7,
            this.dataColumn8,
            this.dataColumn9});
            this.dataTable1.TableName = "tblMappings";
            // 
            // dataColumn1
            // 
            this.dataColumn1.ColumnName = "colRoomname";
            // 
            // dataColumn2
            // 
            this.dataColumn2.ColumnName = "colReqTotal";
            // 
            // dataColumn3
            // 
            this.dataColumn3.ColumnName = "ColReqSensible";
            // 
            // dataColumn4
            // 
            this.dataColumn4.ColumnName = "colReqHeat";
            // 
            // dataColumn5
            // 
            this.dataColumn5.ColumnName = "colUnitType";
            // 
            // dataColumn6
            // 
            this.dataColumn6.ColumnName = "colUnitQty";
            // 
            // dataColumn7
            // 
            this.dataColumn7.ColumnName = "ColRoomWidth";
            // 
            // dataColumn8
            // 
            this.dataColumn8.ColumnName = "ColRoomLength";
            // 
            // dataColumn9
            // 
            this.dataColumn9.ColumnName = "ColRoomHeight";
            // 
            // chkExcelHeader
            // 
            this.chkExcelHeader.AutoSize = true;
            this.chkExcelHeader.Checked = true;
            this.chkExcelHeader.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkExcelHeader.Location = new System.Drawing.Point(17, 56);
            this.chkExcelHeader.Name = "chkExcelHeader";
            this.chkExcelHeader.Size = new System.Drawing.Size(118, 17);
            this.chkExcelHeader.TabIndex = 7;
            this.chkExcelHeader.Text = "First Row is Header";
            this.chkExcelHeader.UseVisualStyleBackColor = true;
            // 
            // btnSave
            // 
            this.btnSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnSave.Location = new System.Drawing.Point(12, 332);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(138, 23);
            this.btnSave.TabIndex = 3;
            this.btnSave.Text = "Save selection as default";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnClear
            // 
            this.btnClear.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnClear.Location = new System.Drawing.Point(156, 332);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new System.Drawing.Size(138, 23);
            this.btnClear.TabIndex = 4;
            this.btnClear.Text = "Clear default selection";
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
            // 
            // TfrmPriceImport
            // 
            this.AcceptButton = this.btnFinish;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(542, 365);
            this.Controls.Add(this.btnClear);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.chkExcelHeader);
            this.Controls.Add(this.btnFinish);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnBrowse);
            this.Controls.Add(this.tbFilename);
            this.Controls.Add(this.lbFilename);
            this.Controls.Add(this.gcRooms);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "TfrmPriceImport";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "TfrmImportPrice";
            ((System.ComponentModel.ISupportInitialize)(this.gcRooms)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsMap)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTable2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bandedGridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboFields)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsMappings)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTable1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
