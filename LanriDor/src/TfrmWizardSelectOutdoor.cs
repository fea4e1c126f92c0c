/*
 * A modal picker for outdoor-unit combinations. The caller fills the Systems table of
 * dsSelectOutdoor before showing the form. The grid lists that table sorted by CapacityRatio,
 * highest first, and shades preferred rows while it paints each cell. When the form is shown, the
 * captions are replaced with translated text. Done reads the Index value of the first selected
 * row, stores it in selectedIndex and closes the form.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Data;
using LanriDor.Properties;
using LanriDor.Components;
using DevExpress.Utils;
using DevExpress.LookAndFeel;

namespace LanriDor
{
	/// <summary>
	/// Lists outdoor-unit combinations from the Systems table, highest capacity ratio first, and
	/// returns the chosen row's Index value in selectedIndex.
	/// </summary>
	public class TfrmWizardSelectOutdoor : Form
	{

        /// <summary>
        /// Supplied by the constructor and read only by the Shown handler, which fetches every
        /// caption by number.
        /// </summary>
        TTranslator translator;
        /// <summary>
        /// Stays -1 if the dialog closes without a selected row.
        /// </summary>
        public int selectedIndex = -1;

		public TfrmWizardSelectOutdoor(TTranslator t)
		{
			translator = t;
			InitializeComponent();
			// Set after InitializeComponent, so the resource icon replaces whatever the designer
			// setup leaves on the form.
			Icon = Resources.AplIcon;
		}

        private void btnDone_Click(object sender, EventArgs e)
        {
            
            // When several rows are selected, only the first element of the array returned by
            // GetSelectedRows is used.
            if (gvSelectOutdoor.GetSelectedRows().Length!=0)
            {
                // Row handles follow the sorted grid order, not table order, so the result comes
                // from the row's own Index column.
                var indexTemp = gvSelectOutdoor.GetDataRow(gvSelectOutdoor.GetSelectedRows()[0]);
                // The unboxing cast matches the Index column, which InitializeComponent types as
                // int.
                selectedIndex = (int)indexTemp["Index"];
            }

            // Close runs whether or not a row was taken, so the caller must check selectedIndex
            // against -1.
            Close();
        }

        private void gridView1_CustomDrawCell(object sender, DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventArgs e)
        {
            // This runs once for every painted cell, so the selection scan below repeats per cell.
            // For example, if handle 3 is selected and its Preferred value is true, the scan finds
            // 3 and the cell keeps its default colour.
            DataRow dR = gvSelectOutdoor.GetDataRow(e.RowHandle);
            int[] selected = gvSelectOutdoor.GetSelectedRows();
            bool isSelected = false;
            for(int i=selected.GetLowerBound(0);i<= selected.GetUpperBound(0);i++)
            {
                if(selected[i]==e.RowHandle)
                {
                    isSelected = true;
                    break;
                }
            }
            // Selected rows are left untinted so the selection highlight still shows on preferred
            // rows.
            if ((bool)dR["Preferred"] && !isSelected)
            {

                e.Appearance.BackColor = Color.MediumAquamarine;
            }
            
        }

        private void TfrmWizardSelectOutdoor_Shown(object sender, EventArgs e)
        {
            // Captions are translated when the form is shown, replacing the designer's English
            // text.
            Text = translator.getString(495);
            lbInstructions1.Text = translator.getString(496);
            lbInstructions2.Text = translator.getString(497);
            btnDone.SetTextWithAutoEllipsis(translator.getString(498));

            // The three unit columns share one translated word and differ only by the appended
            // number.
            colOU.Caption = translator.getString(24) + " 1";
            colOU2.Caption = translator.getString(24) + " 2";
            colOU3.Caption = translator.getString(24) + " 3";
            colCapacityRatio.Caption = translator.getString(197);
            colPreferred.Caption = translator.getString(499);

        }

        protected override void Dispose(bool disposing)
        {
            // The components field is never assigned in InitializeComponent, so it is null here
            // unless set elsewhere.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region User generator code


        private System.ComponentModel.IContainer components;

        private System.Data.DataTable tbSystems;
        /// <summary>
        /// CapacityRatio is a float fraction shown with the format "0.0 %", which multiplies by
        /// 100, so 1.05 displays as 105.0 %.
        /// </summary>
        private System.Data.DataColumn OUSet_CapacityRatio;
        /// <summary>
        /// The grid binds to this set's Systems table, so callers fill that table before showing
        /// the form.
        /// </summary>
        public System.Data.DataSet dsSelectOutdoor;
        private System.Data.DataColumn OUSet_Index;
        private DevExpress.XtraGrid.GridControl gcSelectOutdoor;
        private DevExpress.XtraGrid.Views.Grid.GridView gvSelectOutdoor;
        private DevExpress.XtraGrid.Columns.GridColumn colOU;
        private DevExpress.XtraGrid.Columns.GridColumn colCapacityRatio;
        private DevExpress.XtraEditors.SimpleButton btnDone;
        private DevExpress.XtraEditors.LabelControl lbInstructions1;
        private DevExpress.XtraEditors.LabelControl lbInstructions2;
        private System.Data.DataColumn OUSet_OU1;
        private System.Data.DataColumn OUSet_OU2;
        private System.Data.DataColumn OUSet_OU3;
        private DevExpress.XtraGrid.Columns.GridColumn colOU2;
        private DevExpress.XtraGrid.Columns.GridColumn colOU3;
        private System.Data.DataColumn OUSet_HP;
        private DevExpress.XtraGrid.Columns.GridColumn colHP;
        private System.Data.DataColumn OUSet_Preferred;
        private DevExpress.XtraGrid.Columns.GridColumn colPreferred;
        /// <summary>
        /// This label starts hidden with red text, and nothing in this form shows it, so a caller
        /// must set its Text and Visible.
        /// </summary>
        public DevExpress.XtraEditors.LabelControl lbNothingAvailable;
        private DevExpress.XtraGrid.Columns.GridColumn colNominalCoolingCapacity;
        private System.Data.DataColumn OUSet_NominalCoolingCapacity;
        #endregion

        /// <summary>
        /// The table and its columns are built before the grid binds to "Systems". The
        /// BeginInit/EndInit pairs hold back initialisation of the data set, table, grid and view
        /// until all their properties are set.
        /// </summary>
        private void InitializeComponent()
        {
            this.dsSelectOutdoor = new System.Data.DataSet();
            this.tbSystems = new System.Data.DataTable();
            this.OUSet_CapacityRatio = new System.Data.DataColumn();
            this.OUSet_Index = new System.Data.DataColumn();
            this.OUSet_OU1 = new System.Data.DataColumn();
            this.OUSet_OU2 = new System.Data.DataColumn();
            this.OUSet_OU3 = new System.Data.DataColumn();
            this.OUSet_HP = new System.Data.DataColumn();
            this.OUSet_Preferred = new System.Data.DataColumn();
            this.OUSet_NominalCoolingCapacity = new System.Data.DataColumn();
            this.gcSelectOutdoor = new DevExpress.XtraGrid.GridControl();
            this.gvSelectOutdoor = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colOU = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCapacityRatio = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colOU2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colOU3 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colHP = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colPreferred = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colNominalCoolingCapacity = new DevExpress.XtraGrid.Columns.GridColumn();
            this.btnDone = new DevExpress.XtraEditors.SimpleButton();
            this.lbInstructions1 = new DevExpress.XtraEditors.LabelControl();
            this.lbInstructions2 = new DevExpress.XtraEditors.LabelControl();
            this.lbNothingAvailable = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.dsSelectOutdoor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbSystems)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcSelectOutdoor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvSelectOutdoor)).BeginInit();
            this.SuspendLayout();
            // 
            // dsSelectOutdoor
            // 
            this.dsSelectOutdoor.DataSetName = "NewDataSet";
            this.dsSelectOutdoor.Tables.AddRange(new System.Data.DataTable[] {
            this.tbSystems});
            // 
            // tbSystems
            // 
            this.tbSystems.Columns.AddRange(new System.Data.DataColumn[] {
            this.OUSet_CapacityRatio,
            this.OUSet_Index,
            this.OUSet_OU1,
            this.OUSet_OU2,
            this.OUSet_OU3,
            this.OUSet_HP,
            this.OUSet_Preferred,
            this.OUSet_NominalCoolingCapacity});
            this.tbSystems.TableName = "Systems";
            // 
            // OUSet_CapacityRatio
            // 
            this.OUSet_CapacityRatio.ColumnName = "CapacityRatio";
            this.OUSet_CapacityRatio.DataType = typeof(float);
            // 
            // OUSet_Index
            // 
            this.OUSet_Index.ColumnName = "Index";
            this.OUSet_Index.DataType = typeof(int);
            // 
            // OUSet_OU1
            // 
            this.OUSet_OU1.ColumnName = "OU1";
            // 
            // OUSet_OU2
            // 
            this.OUSet_OU2.ColumnName = "OU2";
            // 
            // OUSet_OU3
            // 
            this.OUSet_OU3.ColumnName = "OU3";
            // 
            // OUSet_HP
            // 
            this.OUSet_HP.ColumnName = "HP";
            this.OUSet_HP.DataType = typeof(int);
            // 
            // OUSet_Preferred
            // 
            this.OUSet_Preferred.ColumnName = "Preferred";
            this.OUSet_Preferred.DataType = typeof(bool);
            // 
            // OUSet_NominalCoolingCapacity
            // 
            this.OUSet_NominalCoolingCapacity.Caption = "NominalCoolingCapacity";
            this.OUSet_NominalCoolingCapacity.ColumnName = "NominalCoolingCapacity";
            // 
            // gcSelectOutdoor
            // 
            this.gcSelectOutdoor.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gcSelectOutdoor.DataMember = "Systems";
            this.gcSelectOutdoor.DataSource = this.dsSelectOutdoor;
            // 
            // gcSelectOutdoor.EmbeddedNavigator
            // 
            this.gcSelectOutdoor.EmbeddedNavigator.Name = "";
            this.gcSelectOutdoor.Location = new System.Drawing.Point(12, 61);
            this.gcSelectOutdoor.MainView = this.gvSelectOutdoor;
            this.gcSelectOutdoor.Name = "gcSelectOutdoor";
            this.gcSelectOutdoor.Size = new System.Drawing.Size(636, 227);
            this.gcSelectOutdoor.TabIndex = 0;
            this.gcSelectOutdoor.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvSelectOutdoor});
            // 
            // gvSelectOutdoor
            // 
            this.gvSelectOutdoor.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colOU,
            this.colCapacityRatio,
            this.colOU2,
            this.colOU3,
            this.colHP,
            this.colPreferred,
            this.colNominalCoolingCapacity});
            this.gvSelectOutdoor.GridControl = this.gcSelectOutdoor;
            this.gvSelectOutdoor.Name = "gvSelectOutdoor";
            this.gvSelectOutdoor.OptionsBehavior.Editable = false;
            this.gvSelectOutdoor.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gvSelectOutdoor.OptionsView.ShowGroupPanel = false;
            this.gvSelectOutdoor.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.colCapacityRatio, DevExpress.Data.ColumnSortOrder.Descending)});
            this.gvSelectOutdoor.CustomDrawCell += new DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventHandler(this.gridView1_CustomDrawCell);
            // 
            // colOU
            // 
            this.colOU.Caption = "Outdoor Unit 1";
            this.colOU.FieldName = "OU1";
            this.colOU.Name = "colOU";
            this.colOU.Visible = true;
            this.colOU.VisibleIndex = 0;
            this.colOU.Width = 105;
            // 
            // colCapacityRatio
            // 
            this.colCapacityRatio.Caption = "Capacity Ratio";
            this.colCapacityRatio.DisplayFormat.FormatString = "0.0 %";
            this.colCapacityRatio.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.colCapacityRatio.FieldName = "CapacityRatio";
            this.colCapacityRatio.Name = "colCapacityRatio";
            this.colCapacityRatio.Visible = true;
            this.colCapacityRatio.VisibleIndex = 4;
            this.colCapacityRatio.Width = 103;
            // 
            // colOU2
            // 
            this.colOU2.Caption = "Outdoor Unit 2";
            this.colOU2.FieldName = "OU2";
            this.colOU2.Name = "colOU2";
            this.colOU2.Visible = true;
            this.colOU2.VisibleIndex = 1;
            this.colOU2.Width = 109;
            // 
            // colOU3
            // 
            this.colOU3.Caption = "Outdoor Unit 3";
            this.colOU3.FieldName = "OU3";
            this.colOU3.Name = "colOU3";
            this.colOU3.Visible = true;
            this.colOU3.VisibleIndex = 2;
            this.colOU3.Width = 104;
            // 
            // colHP
            // 
            this.colHP.Caption = "HP";
            this.colHP.FieldName = "HP";
            this.colHP.Name = "colHP";
            this.colHP.Visible = true;
            this.colHP.VisibleIndex = 3;
            this.colHP.Width = 33;
            // 
            // colPreferred
            // 
            this.colPreferred.Caption = "Preferred Combination";
            this.colPreferred.FieldName = "Preferred";
            this.colPreferred.Name = "colPreferred";
            this.colPreferred.Visible = true;
            this.colPreferred.VisibleIndex = 5;
            this.colPreferred.Width = 133;
            // 
            // colNominalCoolingCapacity
            // 
            this.colNominalCoolingCapacity.Caption = "Nominal Cooling Capacity";
            this.colNominalCoolingCapacity.FieldName = "NominalCoolingCapacity";
            this.colNominalCoolingCapacity.Name = "colNominalCoolingCapacity";
            this.colNominalCoolingCapacity.Visible = true;
            this.colNominalCoolingCapacity.VisibleIndex = 6;
            this.colNominalCoolingCapacity.Width = 108;
            // 
            // btnDone
            // 
            this.btnDone.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDone.Location = new System.Drawing.Point(573, 297);
            this.btnDone.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
            this.btnDone.Name = "btnDone";
            this.btnDone.Size = new System.Drawing.Size(75, 23);
            this.btnDone.TabIndex = 22;
            this.btnDone.Text = "Done";
            this.btnDone.Click += new System.EventHandler(this.btnDone_Click);
            // 
            // lbInstructions1
            // 
            this.lbInstructions1.Location = new System.Drawing.Point(16, 12);
            this.lbInstructions1.Name = "lbInstructions1";
            this.lbInstructions1.Size = new System.Drawing.Size(419, 13);
            this.lbInstructions1.TabIndex = 23;
            this.lbInstructions1.Text = "The following configurations have been calculated to meet your specified requirem" +
                "ents.";
            // 
            // lbInstructions2
            // 
            this.lbInstructions2.Location = new System.Drawing.Point(16, 32);
            this.lbInstructions2.Name = "lbInstructions2";
            this.lbInstructions2.Size = new System.Drawing.Size(341, 13);
            this.lbInstructions2.TabIndex = 24;
            this.lbInstructions2.Text = "Please select your preferred outdoor unit combination then click \"Done\"";
            // 
            // lbNothingAvailable
            // 
            this.lbNothingAvailable.Appearance.ForeColor = System.Drawing.Color.Red;
            this.lbNothingAvailable.Appearance.Options.UseForeColor = true;
            this.lbNothingAvailable.Location = new System.Drawing.Point(12, 304);
            this.lbNothingAvailable.Name = "lbNothingAvailable";
            this.lbNothingAvailable.Size = new System.Drawing.Size(63, 13);
            this.lbNothingAvailable.TabIndex = 25;
            this.lbNothingAvailable.Text = "labelControl1";
            this.lbNothingAvailable.Visible = false;
            // 
            // TfrmWizardSelectOutdoor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(660, 329);
            this.Controls.Add(this.lbNothingAvailable);
            this.Controls.Add(this.lbInstructions2);
            this.Controls.Add(this.lbInstructions1);
            this.Controls.Add(this.btnDone);
            this.Controls.Add(this.gcSelectOutdoor);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "TfrmWizardSelectOutdoor";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Select Outdoor Unit/s";
            this.Shown += new System.EventHandler(this.TfrmWizardSelectOutdoor_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.dsSelectOutdoor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbSystems)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcSelectOutdoor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvSelectOutdoor)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

		}
	}
}
