namespace LanriDor
{
    partial class TfrmTimerSchedule
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Windows Form Designer generated code
       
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
            this.dataSet1 = new System.Data.DataSet();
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
            this.dataColumn10 = new System.Data.DataColumn();
            this.dataColumn11 = new System.Data.DataColumn();
            this.dataColumn12 = new System.Data.DataColumn();
            this.dataColumn13 = new System.Data.DataColumn();
            this.gridControl1 = new DevExpress.XtraGrid.GridControl();
            this.bandedGridView1 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridView();
            this.gridBand2 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.colDayName = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.gridBandTimer1 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.coltimer1_ON = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.repositoryItemTimeEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemTimeEdit();
            this.coltimer1_OFF = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.gridBandTimer2 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.coltimer2_ON = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.coltimer2_OFF = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.gridBandTimer3 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.coltimer3_ON = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.coltimer3_OFF = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.gridBandTimer4 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.coltimer4_ON = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.coltimer4_OFF = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.gridBandTimer5 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.coltimer5_ON = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.coltimer5_OFF = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.gridBandTimer6 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.coltimer6_ON = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.coltimer6_OFF = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.btnOk = new DevExpress.XtraEditors.SimpleButton();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.dataSet1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTable1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bandedGridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTimeEdit1)).BeginInit();
            this.SuspendLayout();
            // 
            // dataSet1
            // 
            this.dataSet1.DataSetName = "NewDataSet";
            this.dataSet1.Tables.AddRange(new System.Data.DataTable[] {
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
            this.dataColumn9,
            this.dataColumn10,
            this.dataColumn11,
            this.dataColumn12,
            this.dataColumn13});
            this.dataTable1.TableName = "Days";
            // 
            // dataColumn1
            // 
            this.dataColumn1.ColumnName = "timer1_ON";
            this.dataColumn1.DataType = typeof(System.DateTime);
            // 
            // dataColumn2
            // 
            this.dataColumn2.ColumnName = "timer1_OFF";
            this.dataColumn2.DataType = typeof(System.DateTime);
            // 
            // dataColumn3
            // 
            this.dataColumn3.ColumnName = "timer2_ON";
            this.dataColumn3.DataType = typeof(System.DateTime);
            // 
            // dataColumn4
            // 
            this.dataColumn4.ColumnName = "timer2_OFF";
            this.dataColumn4.DataType = typeof(System.DateTime);
            // 
            // dataColumn5
            // 
            this.dataColumn5.ColumnName = "timer3_ON";
            this.dataColumn5.DataType = typeof(System.DateTime);
            // 
            // dataColumn6
            // 
            this.dataColumn6.ColumnName = "timer3_OFF";
            this.dataColumn6.DataType = typeof(System.DateTime);
            // 
            // dataColumn7
            // 
            this.dataColumn7.ColumnName = "timer4_ON";
            this.dataColumn7.DataType = typeof(System.DateTime);
            // 
            // dataColumn8
            // 
            this.dataColumn8.ColumnName = "timer4_OFF";
            this.dataColumn8.DataType = typeof(System.DateTime);
            // 
            // dataColumn9
            // 
            this.dataColumn9.Caption = "timer5_ON";
            this.dataColumn9.ColumnName = "timer5_ON";
            this.dataColumn9.DataType = typeof(System.DateTime);
            // 
            // dataColumn10
            // 
            this.dataColumn10.ColumnName = "timer5_OFF";
            this.dataColumn10.DataType = typeof(System.DateTime);
            // 
            // dataColumn11
            // 
            this.dataColumn11.ColumnName = "timer6_ON";
            this.dataColumn11.DataType = typeof(System.DateTime);
            // 
            // dataColumn12
            // 
            this.dataColumn12.ColumnName = "timer6_OFF";
            this.dataColumn12.DataType = typeof(System.DateTime);
            // 
            // dataColumn13
            // 
            this.dataColumn13.ColumnName = "DayName";
            // 
            // gridControl1
            // 
            this.gridControl1.DataMember = "Days";
            this.gridControl1.DataSource = this.dataSet1;
            this.gridControl1.EmbeddedNavigator.Name = "";
            this.gridControl1.Location = new System.Drawing.Point(12, 12);
            this.gridControl1.MainView = this.bandedGridView1;
            this.gridControl1.Name = "gridControl1";
            this.gridControl1.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemTimeEdit1});
            this.gridControl1.Size = new System.Drawing.Size(686, 279);
            this.gridControl1.TabIndex = 0;
            this.gridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.bandedGridView1});
            // 
            // bandedGridView1
            // 
            this.bandedGridView1.Bands.AddRange(new DevExpress.XtraGrid.Views.BandedGrid.GridBand[] {
            this.gridBand2,
            this.gridBandTimer1,
            this.gridBandTimer2,
            this.gridBandTimer3,
            this.gridBandTimer4,
            this.gridBandTimer5,
            this.gridBandTimer6});
            this.bandedGridView1.Columns.AddRange(new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn[] {
            this.colDayName,
            this.coltimer1_ON,
            this.coltimer1_OFF,
            this.coltimer2_ON,
            this.coltimer2_OFF,
            this.coltimer3_ON,
            this.coltimer3_OFF,
            this.coltimer4_ON,
            this.coltimer4_OFF,
            this.coltimer5_ON,
            this.coltimer5_OFF,
            this.coltimer6_ON,
            this.coltimer6_OFF});
            this.bandedGridView1.GridControl = this.gridControl1;
            this.bandedGridView1.Name = "bandedGridView1";
            this.bandedGridView1.OptionsView.ShowGroupPanel = false;
            // 
            // gridBand2
            // 
            this.gridBand2.Columns.Add(this.colDayName);
            this.gridBand2.Name = "gridBand2";
            this.gridBand2.Width = 75;
            // 
            // colDayName
            // 
            this.colDayName.Caption = "Day";
            this.colDayName.FieldName = "DayName";
            this.colDayName.Name = "colDayName";
            this.colDayName.Visible = true;
            // 
            // gridBandTimer1
            // 
            this.gridBandTimer1.Caption = "Timer 1";
            this.gridBandTimer1.Columns.Add(this.coltimer1_ON);
            this.gridBandTimer1.Columns.Add(this.coltimer1_OFF);
            this.gridBandTimer1.Name = "gridBandTimer1";
            this.gridBandTimer1.Width = 150;
            // 
            // coltimer1_ON
            // 
            this.coltimer1_ON.Caption = "ON";
            this.coltimer1_ON.ColumnEdit = this.repositoryItemTimeEdit1;
            this.coltimer1_ON.DisplayFormat.FormatString = "HH:mm";
            this.coltimer1_ON.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.coltimer1_ON.FieldName = "timer1_ON";
            this.coltimer1_ON.Name = "coltimer1_ON";
            this.coltimer1_ON.Visible = true;
            // 
            // repositoryItemTimeEdit1
            // 
            this.repositoryItemTimeEdit1.AutoHeight = false;
            this.repositoryItemTimeEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.repositoryItemTimeEdit1.DisplayFormat.FormatString = "HH:mm";
            this.repositoryItemTimeEdit1.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.repositoryItemTimeEdit1.EditFormat.FormatString = "HH:mm";
            this.repositoryItemTimeEdit1.EditFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.repositoryItemTimeEdit1.Mask.EditMask = "HH:mm";
            this.repositoryItemTimeEdit1.Name = "repositoryItemTimeEdit1";
            this.repositoryItemTimeEdit1.EditValueChanged += new System.EventHandler(this.repositoryItemTimeEdit1_EditValueChanged);
            this.repositoryItemTimeEdit1.ParseEditValue += new DevExpress.XtraEditors.Controls.ConvertEditValueEventHandler(this.repositoryItemTimeEdit1_ParseEditValue);
            // 
            // coltimer1_OFF
            // 
            this.coltimer1_OFF.Caption = "OFF";
            this.coltimer1_OFF.ColumnEdit = this.repositoryItemTimeEdit1;
            this.coltimer1_OFF.DisplayFormat.FormatString = "HH:mm";
            this.coltimer1_OFF.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.coltimer1_OFF.FieldName = "timer1_OFF";
            this.coltimer1_OFF.Name = "coltimer1_OFF";
            this.coltimer1_OFF.Visible = true;
            // 
            // gridBandTimer2
            // 
            this.gridBandTimer2.Caption = "Timer 2";
            this.gridBandTimer2.Columns.Add(this.coltimer2_ON);
            this.gridBandTimer2.Columns.Add(this.coltimer2_OFF);
            this.gridBandTimer2.Name = "gridBandTimer2";
            this.gridBandTimer2.Width = 150;
            // 
            // coltimer2_ON
            // 
            this.coltimer2_ON.AppearanceCell.BackColor = System.Drawing.Color.Silver;
            this.coltimer2_ON.AppearanceCell.Options.UseBackColor = true;
            this.coltimer2_ON.Caption = "ON";
            this.coltimer2_ON.ColumnEdit = this.repositoryItemTimeEdit1;
            this.coltimer2_ON.DisplayFormat.FormatString = "HH:mm";
            this.coltimer2_ON.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.coltimer2_ON.FieldName = "timer2_ON";
            this.coltimer2_ON.Name = "coltimer2_ON";
            this.coltimer2_ON.Visible = true;
            // 
            // coltimer2_OFF
            // 
            this.coltimer2_OFF.AppearanceCell.BackColor = System.Drawing.Color.Silver;
            this.coltimer2_OFF.AppearanceCell.Options.UseBackColor = true;
            this.coltimer2_OFF.Caption = "OFF";
            this.coltimer2_OFF.ColumnEdit = this.repositoryItemTimeEdit1;
            this.coltimer2_OFF.DisplayFormat.FormatString = "HH:mm";
            this.coltimer2_OFF.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.coltimer2_OFF.FieldName = "timer2_OFF";
            this.coltimer2_OFF.Name = "coltimer2_OFF";
            this.coltimer2_OFF.Visible = true;
            // 
            // gridBandTimer3
            // 
            this.gridBandTimer3.Caption = "Timer 3";
            this.gridBandTimer3.Columns.Add(this.coltimer3_ON);
            this.gridBandTimer3.Columns.Add(this.coltimer3_OFF);
            this.gridBandTimer3.Name = "gridBandTimer3";
            this.gridBandTimer3.Width = 150;
            // 
            // coltimer3_ON
            // 
            this.coltimer3_ON.Caption = "ON";
            this.coltimer3_ON.ColumnEdit = this.repositoryItemTimeEdit1;
            this.coltimer3_ON.DisplayFormat.FormatString = "HH:mm";
            this.coltimer3_ON.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.coltimer3_ON.FieldName = "timer3_ON";
            this.coltimer3_ON.Name = "coltimer3_ON";
            this.coltimer3_ON.Visible = true;
            // 
            // coltimer3_OFF
            // 
            this.coltimer3_OFF.Caption = "OFF";
            this.coltimer3_OFF.ColumnEdit = this.repositoryItemTimeEdit1;
            this.coltimer3_OFF.DisplayFormat.FormatString = "HH:mm";
            this.coltimer3_OFF.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.coltimer3_OFF.FieldName = "timer3_OFF";
            this.coltimer3_OFF.Name = "coltimer3_OFF";
            this.coltimer3_OFF.Visible = true;
            // 
            // gridBandTimer4
            // 
            this.gridBandTimer4.Caption = "Timer 4";
            this.gridBandTimer4.Columns.Add(this.coltimer4_ON);
            this.gridBandTimer4.Columns.Add(this.coltimer4_OFF);
            this.gridBandTimer4.Name = "gridBandTimer4";
            this.gridBandTimer4.Width = 150;
            // 
            // coltimer4_ON
            // 
            this.coltimer4_ON.AppearanceCell.BackColor = System.Drawing.Color.Silver;
            this.coltimer4_ON.AppearanceCell.Options.UseBackColor = true;
            this.coltimer4_ON.Caption = "ON";
            this.coltimer4_ON.ColumnEdit = this.repositoryItemTimeEdit1;
            this.coltimer4_ON.DisplayFormat.FormatString = "HH:mm";
            this.coltimer4_ON.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.coltimer4_ON.FieldName = "timer4_ON";
            this.coltimer4_ON.Name = "coltimer4_ON";
            this.coltimer4_ON.Visible = true;
            // 
            // coltimer4_OFF
            // 
            this.coltimer4_OFF.AppearanceCell.BackColor = System.Drawing.Color.Silver;
            this.coltimer4_OFF.AppearanceCell.Options.UseBackColor = true;
            this.coltimer4_OFF.Caption = "OFF";
            this.coltimer4_OFF.ColumnEdit = this.repositoryItemTimeEdit1;
            this.coltimer4_OFF.DisplayFormat.FormatString = "HH:mm";
            this.coltimer4_OFF.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.coltimer4_OFF.FieldName = "timer4_OFF";
            this.coltimer4_OFF.Name = "coltimer4_OFF";
            this.coltimer4_OFF.Visible = true;
            // 
            // gridBandTimer5
            // 
            this.gridBandTimer5.Caption = "Timer 5";
            this.gridBandTimer5.Columns.Add(this.coltimer5_ON);
            this.gridBandTimer5.Columns.Add(this.coltimer5_OFF);
            this.gridBandTimer5.Name = "gridBandTimer5";
            this.gridBandTimer5.Width = 150;
            // 
            // coltimer5_ON
            // 
            this.coltimer5_ON.Caption = "ON";
            this.coltimer5_ON.ColumnEdit = this.repositoryItemTimeEdit1;
            this.coltimer5_ON.DisplayFormat.FormatString = "HH:mm";
            this.coltimer5_ON.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.coltimer5_ON.FieldName = "timer5_ON";
            this.coltimer5_ON.Name = "coltimer5_ON";
            this.coltimer5_ON.Visible = true;
            // 
            // coltimer5_OFF
            // 
            this.coltimer5_OFF.Caption = "OFF";
            this.coltimer5_OFF.ColumnEdit = this.repositoryItemTimeEdit1;
            this.coltimer5_OFF.DisplayFormat.FormatString = "HH:mm";
            this.coltimer5_OFF.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.coltimer5_OFF.FieldName = "timer5_OFF";
            this.coltimer5_OFF.Name = "coltimer5_OFF";
            this.coltimer5_OFF.Visible = true;
            // 
            // gridBandTimer6
            // 
            this.gridBandTimer6.Caption = "Timer 6";
            this.gridBandTimer6.Columns.Add(this.coltimer6_ON);
            this.gridBandTimer6.Columns.Add(this.coltimer6_OFF);
            this.gridBandTimer6.Name = "gridBandTimer6";
            this.gridBandTimer6.Width = 150;
            // 
            // coltimer6_ON
            // 
            this.coltimer6_ON.AppearanceCell.BackColor = System.Drawing.Color.Silver;
            this.coltimer6_ON.AppearanceCell.Options.UseBackColor = true;
            this.coltimer6_ON.Caption = "ON";
            this.coltimer6_ON.ColumnEdit = this.repositoryItemTimeEdit1;
            this.coltimer6_ON.DisplayFormat.FormatString = "HH:mm";
            this.coltimer6_ON.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.coltimer6_ON.FieldName = "timer6_ON";
            this.coltimer6_ON.Name = "coltimer6_ON";
            this.coltimer6_ON.Visible = true;
            // 
            // coltimer6_OFF
            // 
            this.coltimer6_OFF.AppearanceCell.BackColor = System.Drawing.Color.Silver;
            this.coltimer6_OFF.AppearanceCell.Options.UseBackColor = true;
            this.coltimer6_OFF.Caption = "OFF";
            this.coltimer6_OFF.ColumnEdit = this.repositoryItemTimeEdit1;
            this.coltimer6_OFF.DisplayFormat.FormatString = "HH:mm";
            this.coltimer6_OFF.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.coltimer6_OFF.FieldName = "timer6_OFF";
            this.coltimer6_OFF.Name = "coltimer6_OFF";
            this.coltimer6_OFF.Visible = true;
            // 
            // btnOk
            // 
            this.btnOk.Location = new System.Drawing.Point(541, 300);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 23);
            this.btnOk.TabIndex = 14;
            this.btnOk.Text = "Ok";
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(623, 300);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 13;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // TfrmTimerSchedule
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(710, 336);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.gridControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "TfrmTimerSchedule";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "TfrmTimerSchedule";
            this.Load += new System.EventHandler(this.TfrmTimerSchedule_Load);
            this.Shown += new System.EventHandler(this.TfrmTimerSchedule_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.dataSet1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTable1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bandedGridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTimeEdit1)).EndInit();
            this.ResumeLayout(false);

        }


        #endregion

        public System.Data.DataSet dataSet1;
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
        private System.Data.DataColumn dataColumn10;
        private System.Data.DataColumn dataColumn11;
        private System.Data.DataColumn dataColumn12;
        private System.Data.DataColumn dataColumn13;
        private DevExpress.XtraGrid.GridControl gridControl1;
        private DevExpress.XtraEditors.Repository.RepositoryItemTimeEdit repositoryItemTimeEdit1;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridView bandedGridView1;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBandTimer1;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colDayName;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn coltimer1_ON;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn coltimer1_OFF;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn coltimer2_ON;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn coltimer2_OFF;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn coltimer3_ON;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn coltimer3_OFF;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn coltimer4_ON;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn coltimer4_OFF;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn coltimer5_ON;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn coltimer5_OFF;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn coltimer6_ON;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn coltimer6_OFF;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand2;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBandTimer2;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBandTimer3;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBandTimer4;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBandTimer5;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBandTimer6;
        private DevExpress.XtraEditors.SimpleButton btnOk;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
    }
}
