namespace LanriDor.Forms
{
    partial class CalculationTableForm
    {
        private System.ComponentModel.IContainer components = null;

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.lbSystem = new DevExpress.XtraEditors.LabelControl();
            this.comSystem = new DevExpress.XtraEditors.ComboBoxEdit();
            this.gcSummaryData = new DevExpress.XtraGrid.GridControl();
            this.gvSummaryData = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridView();
            this.bandUnitInformation = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.colUnitNumber = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colUnitName = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colRoomName = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colUnitModel = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.bandNominalCapacity = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.colNominalCooling = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colNominalHeating = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.bandCorrectedCapacity = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.colCorrectCooling = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colCorrectedSensible = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colCorrectedHeating = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.bandDistributedCapacity = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.colDistributedCooling = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colDistributedSensible = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colDistributedHeating = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.gcSystemTotals = new DevExpress.XtraGrid.GridControl();
            this.gvSystemTotals = new DevExpress.XtraGrid.Views.BandedGrid.AdvBandedGridView();
            this.bandCoolingHeating = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.colCooling = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colHeating = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.bandOutdoor = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.bandOutdoorNominal = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.colOutdoorNominalCooling = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colOutdoorNominalHeating = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.bandOutdoorCorrected = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.colOutdoorCorrectedCooling = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colOutdoorCorrectedHeating = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.bandIndoor = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.bandIndoorNominal = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.colIndoorNominalHeating = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colIndoorNominalCooling = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.bandIndoorCorrected = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.colIndoorCorrectedHeating = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colIndoorCorrectedCooling = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.bandIndoorDistributed = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.colIndoorDistributedCooling = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colIndoorDistributedHeating = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.bandCapacityRatio = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.colCapacity = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            ((System.ComponentModel.ISupportInitialize)(this.comSystem.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcSummaryData)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvSummaryData)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcSystemTotals)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvSystemTotals)).BeginInit();
            this.SuspendLayout();
            // 
            // lbSystem
            // 
            this.lbSystem.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lbSystem.Location = new System.Drawing.Point(12, 15);
            this.lbSystem.Name = "lbSystem";
            this.lbSystem.Size = new System.Drawing.Size(63, 13);
            this.lbSystem.TabIndex = 0;
            this.lbSystem.Text = "@System";
            // 
            // comSystem
            // 
            this.comSystem.Location = new System.Drawing.Point(93, 12);
            this.comSystem.Name = "comSystem";
            this.comSystem.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comSystem.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comSystem.Size = new System.Drawing.Size(177, 20);
            this.comSystem.TabIndex = 2;
            this.comSystem.SelectedIndexChanged += new System.EventHandler(this.OnSystemChanged);
            // 
            // gcSummaryData
            // 
            this.gcSummaryData.EmbeddedNavigator.Name = "";
            this.gcSummaryData.Location = new System.Drawing.Point(12, 128);
            this.gcSummaryData.MainView = this.gvSummaryData;
            this.gcSummaryData.Name = "gcSummaryData";
            this.gcSummaryData.Size = new System.Drawing.Size(846, 258);
            this.gcSummaryData.TabIndex = 1;
            this.gcSummaryData.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvSummaryData});
            // 
            // gvSummaryData
            // 
            this.gvSummaryData.Bands.AddRange(new DevExpress.XtraGrid.Views.BandedGrid.GridBand[] {
            this.bandUnitInformation,
            this.bandNominalCapacity,
            this.bandCorrectedCapacity,
            this.bandDistributedCapacity});
            this.gvSummaryData.Columns.AddRange(new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn[] {
            this.colUnitNumber,
            this.colUnitName,
            this.colRoomName,
            this.colUnitModel,
            this.colNominalCooling,
            this.colNominalHeating,
            this.colCorrectCooling,
            this.colCorrectedSensible,
            this.colCorrectedHeating,
            this.colDistributedCooling,
            this.colDistributedSensible,
            this.colDistributedHeating});
            this.gvSummaryData.GridControl = this.gcSummaryData;
            this.gvSummaryData.Name = "gvSummaryData";
            this.gvSummaryData.OptionsFilter.AllowColumnMRUFilterList = false;
            this.gvSummaryData.OptionsFilter.AllowFilterEditor = false;
            this.gvSummaryData.OptionsFilter.AllowMRUFilterList = false;
            this.gvSummaryData.OptionsView.ColumnAutoWidth = false;
            this.gvSummaryData.OptionsView.EnableAppearanceEvenRow = true;
            this.gvSummaryData.OptionsView.ShowGroupPanel = false;
            this.gvSummaryData.OptionsView.ShowIndicator = false;
            // 
            // bandUnitInformation
            // 
            this.bandUnitInformation.Caption = "@Unit Information";
            this.bandUnitInformation.Columns.Add(this.colUnitNumber);
            this.bandUnitInformation.Columns.Add(this.colUnitName);
            this.bandUnitInformation.Columns.Add(this.colRoomName);
            this.bandUnitInformation.Columns.Add(this.colUnitModel);
            this.bandUnitInformation.Name = "bandUnitInformation";
            this.bandUnitInformation.Width = 357;
            // 
            // colUnitNumber
            // 
            this.colUnitNumber.Caption = "@Unit Number";
            this.colUnitNumber.Name = "colUnitNumber";
            this.colUnitNumber.OptionsColumn.AllowEdit = false;
            this.colUnitNumber.OptionsColumn.AllowFocus = false;
            this.colUnitNumber.OptionsColumn.AllowMove = false;
            this.colUnitNumber.OptionsFilter.AllowFilter = false;
            this.colUnitNumber.Visible = true;
            this.colUnitNumber.Width = 77;
            // 
            // colUnitName
            // 
            this.colUnitName.Caption = "@Unit Name";
            this.colUnitName.Name = "colUnitName";
            this.colUnitName.OptionsColumn.AllowEdit = false;
            this.colUnitName.OptionsColumn.AllowFocus = false;
            this.colUnitName.OptionsColumn.AllowMove = false;
            this.colUnitName.OptionsFilter.AllowFilter = false;
            this.colUnitName.Visible = true;
            this.colUnitName.Width = 84;
            // 
            // colRoomName
            // 
            this.colRoomName.Caption = "@Room Name";
            this.colRoomName.Name = "colRoomName";
            this.colRoomName.OptionsColumn.AllowEdit = false;
            this.colRoomName.OptionsColumn.AllowFocus = false;
            this.colRoomName.OptionsColumn.AllowMove = false;
            this.colRoomName.OptionsFilter.AllowFilter = false;
            this.colRoomName.Visible = true;
            this.colRoomName.Width = 84;
            // 
            // colUnitModel
            // 
            this.colUnitModel.Caption = "@Model";
            this.colUnitModel.Name = "colUnitModel";
            this.colUnitModel.OptionsColumn.AllowEdit = false;
            this.colUnitModel.OptionsColumn.AllowFocus = false;
            this.colUnitModel.OptionsColumn.AllowMove = false;
            this.colUnitModel.OptionsFilter.AllowFilter = false;
            this.colUnitModel.Visible = true;
            this.colUnitModel.Width = 112;
            // 
            // bandNominalCapacity
            // 
            this.bandNominalCapacity.Caption = "@Nominal Capacity";
            this.bandNominalCapacity.Columns.Add(this.colNominalCooling);
            this.bandNominalCapacity.Columns.Add(this.colNominalHeating);
            this.bandNominalCapacity.Name = "bandNominalCapacity";
            this.bandNominalCapacity.Width = 114;
            // 
            // colNominalCooling
            // 
            this.colNominalCooling.Caption = "@Cooling";
            this.colNominalCooling.Name = "colNominalCooling";
            this.colNominalCooling.OptionsColumn.AllowEdit = false;
            this.colNominalCooling.OptionsColumn.AllowFocus = false;
            this.colNominalCooling.OptionsColumn.AllowMove = false;
            this.colNominalCooling.OptionsFilter.AllowFilter = false;
            this.colNominalCooling.Visible = true;
            this.colNominalCooling.Width = 55;
            // 
            // colNominalHeating
            // 
            this.colNominalHeating.Caption = "@Heating";
            this.colNominalHeating.Name = "colNominalHeating";
            this.colNominalHeating.OptionsColumn.AllowEdit = false;
            this.colNominalHeating.OptionsColumn.AllowFocus = false;
            this.colNominalHeating.OptionsColumn.AllowMove = false;
            this.colNominalHeating.OptionsFilter.AllowFilter = false;
            this.colNominalHeating.Visible = true;
            this.colNominalHeating.Width = 59;
            // 
            // bandCorrectedCapacity
            // 
            this.bandCorrectedCapacity.Caption = "@Corrected Capacity";
            this.bandCorrectedCapacity.Columns.Add(this.colCorrectCooling);
            this.bandCorrectedCapacity.Columns.Add(this.colCorrectedSensible);
            this.bandCorrectedCapacity.Columns.Add(this.colCorrectedHeating);
            this.bandCorrectedCapacity.Name = "bandCorrectedCapacity";
            this.bandCorrectedCapacity.Width = 180;
            // 
            // colCorrectCooling
            // 
            this.colCorrectCooling.Caption = "@Cooling";
            this.colCorrectCooling.Name = "colCorrectCooling";
            this.colCorrectCooling.OptionsColumn.AllowEdit = false;
            this.colCorrectCooling.OptionsColumn.AllowFocus = false;
            this.colCorrectCooling.OptionsColumn.AllowMove = false;
            this.colCorrectCooling.OptionsFilter.AllowFilter = false;
            this.colCorrectCooling.Visible = true;
            this.colCorrectCooling.Width = 56;
            // 
            // colCorrectedSensible
            // 
            this.colCorrectedSensible.Caption = "@Sensible";
            this.colCorrectedSensible.Name = "colCorrectedSensible";
            this.colCorrectedSensible.OptionsColumn.AllowEdit = false;
            this.colCorrectedSensible.OptionsColumn.AllowFocus = false;
            this.colCorrectedSensible.OptionsColumn.AllowMove = false;
            this.colCorrectedSensible.OptionsFilter.AllowFilter = false;
            this.colCorrectedSensible.Visible = true;
            this.colCorrectedSensible.Width = 65;
            // 
            // colCorrectedHeating
            // 
            this.colCorrectedHeating.Caption = "@Heating";
            this.colCorrectedHeating.Name = "colCorrectedHeating";
            this.colCorrectedHeating.OptionsColumn.AllowEdit = false;
            this.colCorrectedHeating.OptionsColumn.AllowFocus = false;
            this.colCorrectedHeating.OptionsColumn.AllowMove = false;
            this.colCorrectedHeating.OptionsFilter.AllowFilter = false;
            this.colCorrectedHeating.Visible = true;
            this.colCorrectedHeating.Width = 59;
            // 
            // bandDistributedCapacity
            // 
            this.bandDistributedCapacity.Caption = "@Distributed Capacity";
            this.bandDistributedCapacity.Columns.Add(this.colDistributedCooling);
            this.bandDistributedCapacity.Columns.Add(this.colDistributedSensible);
            this.bandDistributedCapacity.Columns.Add(this.colDistributedHeating);
            this.bandDistributedCapacity.Name = "bandDistributedCapacity";
            this.bandDistributedCapacity.Width = 191;
            // 
            // colDistributedCooling
            // 
            this.colDistributedCooling.Caption = "@Cooling";
            this.colDistributedCooling.Name = "colDistributedCooling";
            this.colDistributedCooling.OptionsColumn.AllowEdit = false;
            this.colDistributedCooling.OptionsColumn.AllowFocus = false;
            this.colDistributedCooling.OptionsColumn.AllowMove = false;
            this.colDistributedCooling.OptionsFilter.AllowFilter = false;
            this.colDistributedCooling.Visible = true;
            this.colDistributedCooling.Width = 61;
            // 
            // colDistributedSensible
            // 
            this.colDistributedSensible.Caption = "@Sensible";
            this.colDistributedSensible.Name = "colDistributedSensible";
            this.colDistributedSensible.OptionsColumn.AllowEdit = false;
            this.colDistributedSensible.OptionsColumn.AllowFocus = false;
            this.colDistributedSensible.OptionsColumn.AllowMove = false;
            this.colDistributedSensible.OptionsFilter.AllowFilter = false;
            this.colDistributedSensible.Visible = true;
            this.colDistributedSensible.Width = 63;
            // 
            // colDistributedHeating
            // 
            this.colDistributedHeating.Caption = "@Heating";
            this.colDistributedHeating.Name = "colDistributedHeating";
            this.colDistributedHeating.OptionsColumn.AllowEdit = false;
            this.colDistributedHeating.OptionsColumn.AllowFocus = false;
            this.colDistributedHeating.OptionsColumn.AllowMove = false;
            this.colDistributedHeating.OptionsFilter.AllowFilter = false;
            this.colDistributedHeating.Visible = true;
            this.colDistributedHeating.Width = 67;
            // 
            // gcSystemTotals
            // 
            this.gcSystemTotals.EmbeddedNavigator.Name = "";
            this.gcSystemTotals.Location = new System.Drawing.Point(12, 38);
            this.gcSystemTotals.MainView = this.gvSystemTotals;
            this.gcSystemTotals.Name = "gcSystemTotals";
            this.gcSystemTotals.Size = new System.Drawing.Size(544, 84);
            this.gcSystemTotals.TabIndex = 3;
            this.gcSystemTotals.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvSystemTotals});
            // 
            // gvSystemTotals
            // 
            this.gvSystemTotals.Bands.AddRange(new DevExpress.XtraGrid.Views.BandedGrid.GridBand[] {
            this.bandCoolingHeating,
            this.bandOutdoor,
            this.bandIndoor,
            this.bandCapacityRatio});
            this.gvSystemTotals.Columns.AddRange(new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn[] {
            this.colCooling,
            this.colHeating,
            this.colOutdoorNominalCooling,
            this.colOutdoorNominalHeating,
            this.colOutdoorCorrectedCooling,
            this.colOutdoorCorrectedHeating,
            this.colIndoorNominalCooling,
            this.colIndoorNominalHeating,
            this.colIndoorCorrectedCooling,
            this.colIndoorCorrectedHeating,
            this.colIndoorDistributedCooling,
            this.colIndoorDistributedHeating,
            this.colCapacity});
            this.gvSystemTotals.GridControl = this.gcSystemTotals;
            this.gvSystemTotals.Name = "gvSystemTotals";
            this.gvSystemTotals.OptionsFilter.AllowColumnMRUFilterList = false;
            this.gvSystemTotals.OptionsFilter.AllowFilterEditor = false;
            this.gvSystemTotals.OptionsFilter.AllowMRUFilterList = false;
            this.gvSystemTotals.OptionsSelection.EnableAppearanceFocusedRow = false;
            this.gvSystemTotals.OptionsView.EnableAppearanceEvenRow = true;
            this.gvSystemTotals.OptionsView.ShowColumnHeaders = false;
            this.gvSystemTotals.OptionsView.ShowGroupPanel = false;
            this.gvSystemTotals.OptionsView.ShowIndicator = false;
            this.gvSystemTotals.OptionsView.ShowPreviewLines = false;
            // 
            // bandCoolingHeating
            // 
            this.bandCoolingHeating.Columns.Add(this.colCooling);
            this.bandCoolingHeating.Columns.Add(this.colHeating);
            this.bandCoolingHeating.MinWidth = 20;
            this.bandCoolingHeating.Name = "bandCoolingHeating";
            this.bandCoolingHeating.Width = 75;
            // 
            // colCooling
            // 
            this.colCooling.AppearanceCell.ForeColor = System.Drawing.Color.FromArgb(54, 54, 250);
            this.colCooling.AppearanceCell.Options.UseForeColor = true;
            this.colCooling.Caption = "colCooling";
            this.colCooling.Name = "colCooling";
            this.colCooling.OptionsColumn.AllowEdit = false;
            this.colCooling.OptionsColumn.AllowFocus = false;
            this.colCooling.OptionsColumn.AllowMove = false;
            this.colCooling.Visible = true;
            // 
            // colHeating
            // 
            this.colHeating.AppearanceCell.ForeColor = System.Drawing.Color.Red;
            this.colHeating.AppearanceCell.Options.UseForeColor = true;
            this.colHeating.Caption = "colHeating";
            this.colHeating.Name = "colHeating";
            this.colHeating.OptionsColumn.AllowEdit = false;
            this.colHeating.OptionsColumn.AllowFocus = false;
            this.colHeating.OptionsColumn.AllowMove = false;
            this.colHeating.RowIndex = 1;
            this.colHeating.Visible = true;
            // 
            // bandOutdoor
            // 
            this.bandOutdoor.Caption = "@Outdoor";
            this.bandOutdoor.Children.AddRange(new DevExpress.XtraGrid.Views.BandedGrid.GridBand[] {
            this.bandOutdoorNominal,
            this.bandOutdoorCorrected});
            this.bandOutdoor.MinWidth = 20;
            this.bandOutdoor.Name = "bandOutdoor";
            this.bandOutdoor.Width = 150;
            // 
            // bandOutdoorNominal
            // 
            this.bandOutdoorNominal.Caption = "@Nominal";
            this.bandOutdoorNominal.Columns.Add(this.colOutdoorNominalCooling);
            this.bandOutdoorNominal.Columns.Add(this.colOutdoorNominalHeating);
            this.bandOutdoorNominal.Name = "bandOutdoorNominal";
            this.bandOutdoorNominal.Width = 75;
            // 
            // colOutdoorNominalCooling
            // 
            this.colOutdoorNominalCooling.AppearanceCell.ForeColor = System.Drawing.Color.FromArgb(54, 54, 250);
            this.colOutdoorNominalCooling.AppearanceCell.Options.UseForeColor = true;
            this.colOutdoorNominalCooling.Caption = "colOutdoorNominalCooling";
            this.colOutdoorNominalCooling.Name = "colOutdoorNominalCooling";
            this.colOutdoorNominalCooling.OptionsColumn.AllowEdit = false;
            this.colOutdoorNominalCooling.OptionsColumn.AllowFocus = false;
            this.colOutdoorNominalCooling.OptionsColumn.AllowMove = false;
            this.colOutdoorNominalCooling.Visible = true;
            // 
            // colOutdoorNominalHeating
            // 
            this.colOutdoorNominalHeating.AppearanceCell.ForeColor = System.Drawing.Color.Red;
            this.colOutdoorNominalHeating.AppearanceCell.Options.UseForeColor = true;
            this.colOutdoorNominalHeating.Caption = "colOutdoorNominalHeating";
            this.colOutdoorNominalHeating.Name = "colOutdoorNominalHeating";
            this.colOutdoorNominalHeating.OptionsColumn.AllowEdit = false;
            this.colOutdoorNominalHeating.OptionsColumn.AllowFocus = false;
            this.colOutdoorNominalHeating.OptionsColumn.AllowMove = false;
            this.colOutdoorNominalHeating.RowIndex = 1;
            this.colOutdoorNominalHeating.Visible = true;
            // 
            // bandOutdoorCorrected
            // 
            this.bandOutdoorCorrected.Caption = "@Corrected";
            this.bandOutdoorCorrected.Columns.Add(this.colOutdoorCorrectedCooling);
            this.bandOutdoorCorrected.Columns.Add(this.colOutdoorCorrectedHeating);
            this.bandOutdoorCorrected.Name = "bandOutdoorCorrected";
            this.bandOutdoorCorrected.Width = 75;
            // 
            // colOutdoorCorrectedCooling
            // 
            this.colOutdoorCorrectedCooling.AppearanceCell.ForeColor = System.Drawing.Color.FromArgb(54, 54, 250);
            this.colOutdoorCorrectedCooling.AppearanceCell.Options.UseForeColor = true;
            this.colOutdoorCorrectedCooling.Caption = "colOutdoorCorrectedCooling";
            this.colOutdoorCorrectedCooling.Name = "colOutdoorCorrectedCooling";
            this.colOutdoorCorrectedCooling.OptionsColumn.AllowEdit = false;
            this.colOutdoorCorrectedCooling.OptionsColumn.AllowFocus = false;
            this.colOutdoorCorrectedCooling.OptionsColumn.AllowMove = false;
            this.colOutdoorCorrectedCooling.Visible = true;
            // 
            // colOutdoorCorrectedHeating
            // 
            this.colOutdoorCorrectedHeating.AppearanceCell.ForeColor = System.Drawing.Color.Red;
            this.colOutdoorCorrectedHeating.AppearanceCell.Options.UseForeColor = true;
            this.colOutdoorCorrectedHeating.Caption = "colOutdoorCorrectedHeating";
            this.colOutdoorCorrectedHeating.Name = "colOutdoorCorrectedHeating";
            this.colOutdoorCorrectedHeating.OptionsColumn.AllowEdit = false;
            this.colOutdoorCorrectedHeating.OptionsColumn.AllowFocus = false;
            this.colOutdoorCorrectedHeating.OptionsColumn.AllowMove = false;
            this.colOutdoorCorrectedHeating.RowIndex = 1;
            this.colOutdoorCorrectedHeating.Visible = true;
            // 
            // bandIndoor
            // 
            this.bandIndoor.Caption = "@Indoor";
            this.bandIndoor.Children.AddRange(new DevExpress.XtraGrid.Views.BandedGrid.GridBand[] {
            this.bandIndoorNominal,
            this.bandIndoorCorrected,
            this.bandIndoorDistributed});
            this.bandIndoor.MinWidth = 20;
            this.bandIndoor.Name = "bandIndoor";
            this.bandIndoor.Width = 225;
            // 
            // bandIndoorNominal
            // 
            this.bandIndoorNominal.Caption = "@Nominal";
            this.bandIndoorNominal.Columns.Add(this.colIndoorNominalHeating);
            this.bandIndoorNominal.Columns.Add(this.colIndoorNominalCooling);
            this.bandIndoorNominal.Name = "bandIndoorNominal";
            this.bandIndoorNominal.Width = 75;
            // 
            // colIndoorNominalHeating
            // 
            this.colIndoorNominalHeating.AppearanceCell.ForeColor = System.Drawing.Color.Red;
            this.colIndoorNominalHeating.AppearanceCell.Options.UseForeColor = true;
            this.colIndoorNominalHeating.Caption = "colIndoorNominalHeating";
            this.colIndoorNominalHeating.Name = "colIndoorNominalHeating";
            this.colIndoorNominalHeating.OptionsColumn.AllowEdit = false;
            this.colIndoorNominalHeating.OptionsColumn.AllowFocus = false;
            this.colIndoorNominalHeating.OptionsColumn.AllowMove = false;
            this.colIndoorNominalHeating.RowIndex = 1;
            this.colIndoorNominalHeating.Visible = true;
            // 
            // colIndoorNominalCooling
            // 
            this.colIndoorNominalCooling.AppearanceCell.ForeColor = System.Drawing.Color.FromArgb(54, 54, 250);
            this.colIndoorNominalCooling.AppearanceCell.Options.UseForeColor = true;
            this.colIndoorNominalCooling.Caption = "colIndoorNominalCooling";
            this.colIndoorNominalCooling.Name = "colIndoorNominalCooling";
            this.colIndoorNominalCooling.OptionsColumn.AllowEdit = false;
            this.colIndoorNominalCooling.OptionsColumn.AllowFocus = false;
            this.colIndoorNominalCooling.OptionsColumn.AllowMove = false;
            this.colIndoorNominalCooling.Visible = true;
            // 
            // bandIndoorCorrected
            // 
            this.bandIndoorCorrected.Caption = "@Corrected";
            this.bandIndoorCorrected.Columns.Add(this.colIndoorCorrectedHeating);
            this.bandIndoorCorrected.Columns.Add(this.colIndoorCorrectedCooling);
            this.bandIndoorCorrected.Name = "bandIndoorCorrected";
            this.bandIndoorCorrected.Width = 75;
            // 
            // colIndoorCorrectedHeating
            // 
            this.colIndoorCorrectedHeating.AppearanceCell.ForeColor = System.Drawing.Color.Red;
            this.colIndoorCorrectedHeating.AppearanceCell.Options.UseForeColor = true;
            this.colIndoorCorrectedHeating.Caption = "colIndoorCorrectedHeating";
            this.colIndoorCorrectedHeating.Name = "colIndoorCorrectedHeating";
            this.colIndoorCorrectedHeating.OptionsColumn.AllowEdit = false;
            this.colIndoorCorrectedHeating.OptionsColumn.AllowFocus = false;
            this.colIndoorCorrectedHeating.OptionsColumn.AllowMove = false;
            this.colIndoorCorrectedHeating.RowIndex = 1;
            this.colIndoorCorrectedHeating.Visible = true;
            // 
            // colIndoorCorrectedCooling
            // 
            this.colIndoorCorrectedCooling.AppearanceCell.ForeColor = System.Drawing.Color.FromArgb(54, 54, 250);
            this.colIndoorCorrectedCooling.AppearanceCell.Options.UseForeColor = true;
            this.colIndoorCorrectedCooling.Caption = "colIndoorCorrectedCooling";
            this.colIndoorCorrectedCooling.Name = "colIndoorCorrectedCooling";
            this.colIndoorCorrectedCooling.OptionsColumn.AllowEdit = false;
            this.colIndoorCorrectedCooling.OptionsColumn.AllowFocus = false;
            this.colIndoorCorrectedCooling.OptionsColumn.AllowMove = false;
            this.colIndoorCorrectedCooling.Visible = true;
            // 
            // bandIndoorDistributed
            // 
            this.bandIndoorDistributed.Caption = "@Distributed";
            this.bandIndoorDistributed.Columns.Add(this.colIndoorDistributedCooling);
            this.bandIndoorDistributed.Columns.Add(this.colIndoorDistributedHeating);
            this.bandIndoorDistributed.Name = "bandIndoorDistributed";
            this.bandIndoorDistributed.Width = 75;
            // 
            // colIndoorDistributedCooling
            // 
            this.colIndoorDistributedCooling.AppearanceCell.ForeColor = System.Drawing.Color.FromArgb(54, 54, 250);
            this.colIndoorDistributedCooling.AppearanceCell.Options.UseForeColor = true;
            this.colIndoorDistributedCooling.Caption = "colIndoorDistributedCooling";
            this.colIndoorDistributedCooling.Name = "colIndoorDistributedCooling";
            this.colIndoorDistributedCooling.OptionsColumn.AllowEdit = false;
            this.colIndoorDistributedCooling.OptionsColumn.AllowFocus = false;
            this.colIndoorDistributedCooling.OptionsColumn.AllowMove = false;
            this.colIndoorDistributedCooling.Visible = true;
            // 
            // colIndoorDistributedHeating
            // 
            this.colIndoorDistributedHeating.AppearanceCell.ForeColor = System.Drawing.Color.Red;
            this.colIndoorDistributedHeating.AppearanceCell.Options.UseForeColor = true;
            this.colIndoorDistributedHeating.Caption = "colIndoorDistributedHeating";
            this.colIndoorDistributedHeating.Name = "colIndoorDistributedHeating";
            this.colIndoorDistributedHeating.OptionsColumn.AllowEdit = false;
            this.colIndoorDistributedHeating.OptionsColumn.AllowFocus = false;
            this.colIndoorDistributedHeating.OptionsColumn.AllowMove = false;
            this.colIndoorDistributedHeating.RowIndex = 1;
            this.colIndoorDistributedHeating.Visible = true;
            // 
            // bandCapacityRatio
            // 
            this.bandCapacityRatio.Caption = "@Capacity Ratio";
            this.bandCapacityRatio.Columns.Add(this.colCapacity);
            this.bandCapacityRatio.MinWidth = 20;
            this.bandCapacityRatio.Name = "bandCapacityRatio";
            this.bandCapacityRatio.Width = 90;
            // 
            // colCapacity
            // 
            this.colCapacity.Caption = "colCapacity";
            this.colCapacity.Name = "colCapacity";
            this.colCapacity.OptionsColumn.AllowEdit = false;
            this.colCapacity.OptionsColumn.AllowFocus = false;
            this.colCapacity.OptionsColumn.AllowMove = false;
            this.colCapacity.RowCount = 2;
            this.colCapacity.Visible = true;
            this.colCapacity.Width = 90;
            // 
            // CalculationTableForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(870, 398);
            this.Controls.Add(this.gcSystemTotals);
            this.Controls.Add(this.gcSummaryData);
            this.Controls.Add(this.comSystem);
            this.Controls.Add(this.lbSystem);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "CalculationTableForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "CalculationTableForm";
            this.Load += new System.EventHandler(this.OnSummaryTableFormLoad);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.OnKeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.comSystem.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcSummaryData)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvSummaryData)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcSystemTotals)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvSystemTotals)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private DevExpress.XtraEditors.LabelControl lbSystem;
        private DevExpress.XtraEditors.ComboBoxEdit comSystem;
        private DevExpress.XtraGrid.GridControl gcSummaryData;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridView gvSummaryData;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand bandUnitInformation;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand bandNominalCapacity;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand bandCorrectedCapacity;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand bandDistributedCapacity;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colUnitNumber;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colUnitName;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colRoomName;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colUnitModel;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colNominalCooling;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colNominalHeating;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colCorrectCooling;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colCorrectedSensible;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colCorrectedHeating;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colDistributedCooling;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colDistributedSensible;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colDistributedHeating;
        private DevExpress.XtraGrid.GridControl gcSystemTotals;
        private DevExpress.XtraGrid.Views.BandedGrid.AdvBandedGridView gvSystemTotals;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand bandCoolingHeating;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colCooling;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colIndoorCorrectedHeating;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand bandOutdoor;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand bandOutdoorNominal;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colIndoorDistributedCooling;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colOutdoorCorrectedCooling;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand bandOutdoorCorrected;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colIndoorDistributedHeating;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colOutdoorCorrectedHeating;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand bandIndoor;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand bandIndoorNominal;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colCapacity;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colIndoorNominalCooling;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand bandIndoorCorrected;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colHeating;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colIndoorNominalHeating;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand bandIndoorDistributed;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colOutdoorNominalCooling;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colIndoorCorrectedCooling;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand bandCapacityRatio;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colOutdoorNominalHeating;
    }
}
