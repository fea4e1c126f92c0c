using System;
using System.Windows.Forms;

namespace LanriDor
{
    /// <summary>
    /// Wizard dialog used when creating new VRF systems
    /// </summary>
    public partial class TfrmWizard : Form
    {
        /// <summary>
        /// Designer layout: tc pages, data tables share dataSet1; grids bind by table name.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TfrmWizard));
            this.btnPrevious = new DevExpress.XtraEditors.SimpleButton();
            this.btnNext = new DevExpress.XtraEditors.SimpleButton();
            this.btnFinish = new DevExpress.XtraEditors.SimpleButton();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.tc = new DevExpress.XtraTab.XtraTabControl();
            this.pageRooms = new DevExpress.XtraTab.XtraTabPage();
            this.btnImportFromACCalc = new DevExpress.XtraEditors.SimpleButton();
            this.btnClear = new DevExpress.XtraEditors.SimpleButton();
            this.btnImportFromExcel = new DevExpress.XtraEditors.SimpleButton();
            this.lbRoomsTitle = new DevExpress.XtraEditors.LabelControl();
            this.btnAddRoom = new DevExpress.XtraEditors.SimpleButton();
            this.comboFloor = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lbRoomsForFloor = new DevExpress.XtraEditors.LabelControl();
            this.gcRooms = new DevExpress.XtraGrid.GridControl();
            this.cmRightClick = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.mnuCopy = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuPaste = new System.Windows.Forms.ToolStripMenuItem();
            this.dataSet1 = new System.Data.DataSet();
            this.dataTable1 = new System.Data.DataTable();
            this.dataColumn1 = new System.Data.DataColumn();
            this.dataColumn2 = new System.Data.DataColumn();
            this.dataColumn14 = new System.Data.DataColumn();
            this.dataTable2 = new System.Data.DataTable();
            this.dataColumn3 = new System.Data.DataColumn();
            this.dataColumn4 = new System.Data.DataColumn();
            this.dataColumn5 = new System.Data.DataColumn();
            this.dataColumn6 = new System.Data.DataColumn();
            this.dataColumn7 = new System.Data.DataColumn();
            this.dataColumn8 = new System.Data.DataColumn();
            this.dataColumn9 = new System.Data.DataColumn();
            this.dataColumn10 = new System.Data.DataColumn();
            this.dataColumn15 = new System.Data.DataColumn();
            this.dataColumn16 = new System.Data.DataColumn();
            this.dataColumn17 = new System.Data.DataColumn();
            this.dataTable3 = new System.Data.DataTable();
            this.dataColumn11 = new System.Data.DataColumn();
            this.dataColumn12 = new System.Data.DataColumn();
            this.dataColumn13 = new System.Data.DataColumn();
            this.gvRooms = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridView();
            this.gridBandRoomInfo = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.colRoomName = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colQty = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colModelType = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.comboModelType = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.gridBandRoomRequirements = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.colRequiredCooling = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.edTotalRequired = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.colRequiredSensible = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.edTotalSensible = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.colRequiredHeating = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.edTotalHeating = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.gridBandRoomDimensions = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.colLength = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colWidth = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colHeight = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.pageSystemType = new DevExpress.XtraTab.XtraTabPage();
            this.startGroupBox = new System.Windows.Forms.GroupBox();
            this.startFlowLayoutPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.systemGroupBox = new System.Windows.Forms.GroupBox();
            this.rdGasVRF = new System.Windows.Forms.RadioButton();
            this.rdElectricVRF = new System.Windows.Forms.RadioButton();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.rdFSMulti = new System.Windows.Forms.RadioButton();
            this.rdECOiSeries = new System.Windows.Forms.RadioButton();
            this.rdSplit = new System.Windows.Forms.RadioButton();
            this.pageVRFOptions = new DevExpress.XtraTab.XtraTabPage();
            this.vrfOptionsGroupBox = new System.Windows.Forms.GroupBox();
            this.rd3Way = new System.Windows.Forms.RadioButton();
            this.rd2way = new System.Windows.Forms.RadioButton();
            this.pageBuildingLayout = new DevExpress.XtraTab.XtraTabPage();
            this.grpFloors = new System.Windows.Forms.GroupBox();
            this.lbLayout = new DevExpress.XtraEditors.LabelControl();
            this.rdoMultipleFloors = new System.Windows.Forms.RadioButton();
            this.rdoSimpleLayout = new System.Windows.Forms.RadioButton();
            this.grpOutdoor = new System.Windows.Forms.GroupBox();
            this.rdGround = new System.Windows.Forms.RadioButton();
            this.rdRoof = new System.Windows.Forms.RadioButton();
            this.pageFloors = new DevExpress.XtraTab.XtraTabPage();
            this.btnRemoveFloor = new DevExpress.XtraEditors.SimpleButton();
            this.lbFloorTitle = new DevExpress.XtraEditors.LabelControl();
            this.btnAddFloor = new DevExpress.XtraEditors.SimpleButton();
            this.gcFloors = new DevExpress.XtraGrid.GridControl();
            this.gvFloors = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colFloorName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colID = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colElevation = new DevExpress.XtraGrid.Columns.GridColumn();
            this.pageInputStyle = new DevExpress.XtraTab.XtraTabPage();
            this.inputStayleGroupBox = new System.Windows.Forms.GroupBox();
            this.rdInputPerRoom = new System.Windows.Forms.RadioButton();
            this.rdInputIDUList = new System.Windows.Forms.RadioButton();
            this.pageIDUList = new DevExpress.XtraTab.XtraTabPage();
            this.simpleButton1 = new DevExpress.XtraEditors.SimpleButton();
            this.btnExcelList = new DevExpress.XtraEditors.SimpleButton();
            this.lbIndoorUnitListTitle = new DevExpress.XtraEditors.LabelControl();
            this.btnIDUAdd = new DevExpress.XtraEditors.SimpleButton();
            this.gcIDUList = new DevExpress.XtraGrid.GridControl();
            this.gvIDUList = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridIDUListModelType = new DevExpress.XtraGrid.Columns.GridColumn();
            this.comboModelType2 = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.gridIDUListModel = new DevExpress.XtraGrid.Columns.GridColumn();
            this.comboModel = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.gridIDUListRoom = new DevExpress.XtraGrid.Columns.GridColumn();
            this.comboFloor2 = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lbUnitsForFloor = new DevExpress.XtraEditors.LabelControl();
            this.pageProductRange = new DevExpress.XtraTab.XtraTabPage();
            this.gbControls = new System.Windows.Forms.GroupBox();
            this.cboControllers = new System.Windows.Forms.ComboBox();
            this.lbControllerType = new System.Windows.Forms.Label();
            this.chkDefaultControls = new System.Windows.Forms.CheckBox();
            this.comboProductRange = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lbProductRange = new DevExpress.XtraEditors.LabelControl();
            this.lbRangeTitle = new DevExpress.XtraEditors.LabelControl();
            this.tabSplitSystem = new DevExpress.XtraTab.XtraTabPage();
            this.lbSplitInstructions = new DevExpress.XtraEditors.LabelControl();
            this.grpIndoorUnitType = new System.Windows.Forms.GroupBox();
            this.lbIndoorUnitType = new System.Windows.Forms.Label();
            this.cboIndoorUnitTypes = new DevExpress.XtraEditors.ComboBoxEdit();
            this.grpSplitOU = new System.Windows.Forms.GroupBox();
            this.gridControl1 = new DevExpress.XtraGrid.GridControl();
            this.dataSet2 = new System.Data.DataSet();
            this.dataTable4 = new System.Data.DataTable();
            this.dataColumn18 = new System.Data.DataColumn();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colOUModel = new DevExpress.XtraGrid.Columns.GridColumn();
            this.comboOU = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.repositoryItemGridLookUpEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemGridLookUpEdit();
            this.gridView3 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridView2 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.comboDivision = new DevExpress.XtraEditors.ComboBoxEdit();
            this.grpSystemType = new System.Windows.Forms.GroupBox();
            this.rdoDoubleTwin = new System.Windows.Forms.RadioButton();
            this.rdoTriple = new System.Windows.Forms.RadioButton();
            this.rdoDouble = new System.Windows.Forms.RadioButton();
            this.rdoSingle = new System.Windows.Forms.RadioButton();
            this.xtraTabPageLoadImage = new DevExpress.XtraTab.XtraTabPage();
            this.PreviewBackgroundBox = new System.Windows.Forms.PictureBox();
            this.btnDelete = new DevExpress.XtraEditors.SimpleButton();
            this.lblSelectImage = new DevExpress.XtraEditors.LabelControl();
            this.txtbxImagePath = new System.Windows.Forms.TextBox();
            this.btnAddImage = new DevExpress.XtraEditors.SimpleButton();
            this.tabSelectOutdoor = new DevExpress.XtraTab.XtraTabPage();
            this.gcSelectOutdoor = new DevExpress.XtraGrid.GridControl();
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
            this.gvSelectOutdoor = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colOU1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colOU2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colOU3 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colHP = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCapacityRatio = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colPreferred = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colNominalCoolingCapacity = new DevExpress.XtraGrid.Columns.GridColumn();
            this.lbInstructions2 = new DevExpress.XtraEditors.LabelControl();
            this.lbInstructions1 = new DevExpress.XtraEditors.LabelControl();
            this.lbNothingAvailable = new DevExpress.XtraEditors.LabelControl();
            this.tpgSystemType = new DevExpress.XtraTab.XtraTabPage();
            this.gboxSystemType = new System.Windows.Forms.GroupBox();
            this.rdbPrinciple = new System.Windows.Forms.RadioButton();
            this.rdbMounting = new System.Windows.Forms.RadioButton();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.dsACCalc = new System.Data.DataSet();
            ((System.ComponentModel.ISupportInitialize)(this.tc)).BeginInit();
            this.tc.SuspendLayout();
            this.pageRooms.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboFloor.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcRooms)).BeginInit();
            this.cmRightClick.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataSet1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTable1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTable2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTable3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvRooms)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboModelType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edTotalRequired)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edTotalSensible)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edTotalHeating)).BeginInit();
            this.pageSystemType.SuspendLayout();
            this.startGroupBox.SuspendLayout();
            this.startFlowLayoutPanel.SuspendLayout();
            this.systemGroupBox.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.pageVRFOptions.SuspendLayout();
            this.vrfOptionsGroupBox.SuspendLayout();
            this.pageBuildingLayout.SuspendLayout();
            this.grpFloors.SuspendLayout();
            this.grpOutdoor.SuspendLayout();
            this.pageFloors.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gcFloors)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvFloors)).BeginInit();
            this.pageInputStyle.SuspendLayout();
            this.inputStayleGroupBox.SuspendLayout();
            this.pageIDUList.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gcIDUList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvIDUList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboModelType2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboModel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboFloor2.Properties)).BeginInit();
            this.pageProductRange.SuspendLayout();
            this.gbControls.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboProductRange.Properties)).BeginInit();
            this.tabSplitSystem.SuspendLayout();
            this.grpIndoorUnitType.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cboIndoorUnitTypes.Properties)).BeginInit();
            this.grpSplitOU.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataSet2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTable4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboOU)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemGridLookUpEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboDivision.Properties)).BeginInit();
            this.grpSystemType.SuspendLayout();
            this.xtraTabPageLoadImage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PreviewBackgroundBox)).BeginInit();
            this.tabSelectOutdoor.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gcSelectOutdoor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsSelectOutdoor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbSystems)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvSelectOutdoor)).BeginInit();
            this.tpgSystemType.SuspendLayout();
            this.gboxSystemType.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dsACCalc)).BeginInit();
            this.SuspendLayout();
            // 
            // btnPrevious
            // 
            this.btnPrevious.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnPrevious.Location = new System.Drawing.Point(468, 355);
            this.btnPrevious.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
            this.btnPrevious.Name = "btnPrevious";
            this.btnPrevious.Size = new System.Drawing.Size(75, 23);
            this.btnPrevious.TabIndex = 1;
            this.btnPrevious.Text = "< Previous";
            this.btnPrevious.Click += new System.EventHandler(this.btnPrevious_Click);
            // 
            // btnNext
            // 
            this.btnNext.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnNext.Location = new System.Drawing.Point(549, 355);
            this.btnNext.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
            this.btnNext.Name = "btnNext";
            this.btnNext.Size = new System.Drawing.Size(75, 23);
            this.btnNext.TabIndex = 2;
            this.btnNext.Text = "Next >";
            this.btnNext.Click += new System.EventHandler(this.btnNext_Click);
            // 
            // btnFinish
            // 
            this.btnFinish.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnFinish.Location = new System.Drawing.Point(630, 355);
            this.btnFinish.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
            this.btnFinish.Name = "btnFinish";
            this.btnFinish.Size = new System.Drawing.Size(75, 23);
            this.btnFinish.TabIndex = 3;
            this.btnFinish.Text = "Finish";
            this.btnFinish.Click += new System.EventHandler(this.btnFinish_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(711, 355);
            this.btnCancel.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 4;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // tc
            // 
            this.tc.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.tc.Location = new System.Drawing.Point(0, 0);
            this.tc.Name = "tc";
            this.tc.SelectedTabPage = this.pageRooms;
            this.tc.Size = new System.Drawing.Size(792, 349);
            this.tc.TabIndex = 0;
            this.tc.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.pageSystemType,
            this.pageVRFOptions,
            this.pageBuildingLayout,
            this.pageFloors,
            this.pageInputStyle,
            this.pageRooms,
            this.pageIDUList,
            this.pageProductRange,
            this.tabSplitSystem,
            this.xtraTabPageLoadImage,
            this.tabSelectOutdoor,
            this.tpgSystemType});
            this.tc.Text = "pageControl";
            this.tc.SelectedPageChanged += new DevExpress.XtraTab.TabPageChangedEventHandler(this.tc_SelectedPageChanged);
            // 
            // pageRooms
            // 
            this.pageRooms.Controls.Add(this.btnImportFromACCalc);
            this.pageRooms.Controls.Add(this.btnClear);
            this.pageRooms.Controls.Add(this.btnImportFromExcel);
            this.pageRooms.Controls.Add(this.lbRoomsTitle);
            this.pageRooms.Controls.Add(this.btnAddRoom);
            this.pageRooms.Controls.Add(this.comboFloor);
            this.pageRooms.Controls.Add(this.lbRoomsForFloor);
            this.pageRooms.Controls.Add(this.gcRooms);
            this.pageRooms.Name = "pageRooms";
            this.pageRooms.Size = new System.Drawing.Size(783, 319);
            this.pageRooms.Tag = "";
            this.pageRooms.Text = DefaultRoomsTableName;
            // 
            // btnImportFromACCalc
            // 
            this.btnImportFromACCalc.Image = ((System.Drawing.Image)(resources.GetObject("btnImportFromACCalc.Image")));
            this.btnImportFromACCalc.Location = new System.Drawing.Point(3, 28);
            this.btnImportFromACCalc.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
            this.btnImportFromACCalc.Name = "btnImportFromACCalc";
            this.btnImportFromACCalc.Size = new System.Drawing.Size(201, 24);
            this.btnImportFromACCalc.TabIndex = 0;
            this.btnImportFromACCalc.Text = "Import Requirements from AC Calc";
            this.btnImportFromACCalc.Visible = false;
            this.btnImportFromACCalc.Click += new System.EventHandler(this.simpleButton5_Click_1);
            // 
            // btnClear
            // 
            this.btnClear.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClear.Location = new System.Drawing.Point(688, 110);
            this.btnClear.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new System.Drawing.Size(90, 23);
            this.btnClear.TabIndex = 5;
            this.btnClear.Text = "Delete";
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
            // 
            // btnImportFromExcel
            // 
            this.btnImportFromExcel.Image = ((System.Drawing.Image)(resources.GetObject("btnImportFromExcel.Image")));
            this.btnImportFromExcel.Location = new System.Drawing.Point(3, 54);
            this.btnImportFromExcel.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
            this.btnImportFromExcel.Name = "btnImportFromExcel";
            this.btnImportFromExcel.Size = new System.Drawing.Size(201, 24);
            this.btnImportFromExcel.TabIndex = 1;
            this.btnImportFromExcel.Text = "Import Requirements from Excel";
            this.btnImportFromExcel.Click += new System.EventHandler(this.simpleButton3_Click);
            // 
            // lbRoomsTitle
            // 
            this.lbRoomsTitle.Location = new System.Drawing.Point(3, 14);
            this.lbRoomsTitle.Name = "lbRoomsTitle";
            this.lbRoomsTitle.Size = new System.Drawing.Size(447, 13);
            this.lbRoomsTitle.TabIndex = 7;
            this.lbRoomsTitle.Text = "Please enter the details of each room, the required cooling/heating duties && indoor unit style.";
            this.lbRoomsTitle.Click += new System.EventHandler(this.lbRoomsTitle_Click);
            // 
            // btnAddRoom
            // 
            this.btnAddRoom.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAddRoom.Location = new System.Drawing.Point(688, 81);
            this.btnAddRoom.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
            this.btnAddRoom.Name = "btnAddRoom";
            this.btnAddRoom.Size = new System.Drawing.Size(90, 23);
            this.btnAddRoom.TabIndex = 4;
            this.btnAddRoom.Text = "Add";
            this.btnAddRoom.Click += new System.EventHandler(this.simpleButton1_Click);
            // 
            // comboFloor
            // 
            this.comboFloor.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.comboFloor.Location = new System.Drawing.Point(383, 57);
            this.comboFloor.Name = "comboFloor";
            this.comboFloor.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboFloor.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.comboFloor.Size = new System.Drawing.Size(300, 20);
            this.comboFloor.TabIndex = 3;
            this.comboFloor.SelectedIndexChanged += new System.EventHandler(this.comboFloor_SelectedIndexChanged);
            // 
            // lbRoomsForFloor
            // 
            this.lbRoomsForFloor.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lbRoomsForFloor.Location = new System.Drawing.Point(293, 60);
            this.lbRoomsForFloor.Name = "lbRoomsForFloor";
            this.lbRoomsForFloor.Size = new System.Drawing.Size(84, 13);
            this.lbRoomsForFloor.TabIndex = 6;
            this.lbRoomsForFloor.Text = "Rooms for floor : ";
            // 
            // gcRooms
            // 
            this.gcRooms.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.gcRooms.ContextMenuStrip = this.cmRightClick;
            this.gcRooms.DataMember = DefaultRoomsTableName;
            this.gcRooms.DataSource = this.dataSet1;
            this.gcRooms.EmbeddedNavigator.Name = "";
            this.gcRooms.Location = new System.Drawing.Point(3, 82);
            this.gcRooms.MainView = this.gvRooms;
            this.gcRooms.Name = "gcRooms";
            this.gcRooms.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.comboModelType,
            this.edTotalRequired,
            this.edTotalSensible,
            this.edTotalHeating});
            this.gcRooms.Size = new System.Drawing.Size(682, 225);
            this.gcRooms.TabIndex = 2;
            this.gcRooms.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvRooms});
            this.gcRooms.MouseClick += new System.Windows.Forms.MouseEventHandler(this.gcRooms_MouseClick);
            // 
            // cmRightClick
            // 
            this.cmRightClick.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuCopy,
            this.mnuPaste});
            this.cmRightClick.Name = "cmRightClick";
            this.cmRightClick.Size = new System.Drawing.Size(103, 48);
            this.cmRightClick.Opening += new System.ComponentModel.CancelEventHandler(this.cmRightClick_Opening);
            // 
            // mnuCopy
            // 
            this.mnuCopy.Image = ((System.Drawing.Image)(resources.GetObject("mnuCopy.Image")));
            this.mnuCopy.Name = "mnuCopy";
            this.mnuCopy.Size = new System.Drawing.Size(102, 22);
            this.mnuCopy.Text = "Copy";
            this.mnuCopy.Click += new System.EventHandler(this.mnuCopy_Click);
            // 
            // mnuPaste
            // 
            this.mnuPaste.Image = ((System.Drawing.Image)(resources.GetObject("mnuPaste.Image")));
            this.mnuPaste.Name = "mnuPaste";
            this.mnuPaste.Size = new System.Drawing.Size(102, 22);
            this.mnuPaste.Text = "Paste";
            this.mnuPaste.Click += new System.EventHandler(this.mnuPaste_Click);
            // 
            // dataSet1
            // 
            this.dataSet1.DataSetName = "NewDataSet";
            this.dataSet1.Tables.AddRange(new System.Data.DataTable[] {
            this.dataTable1,
            this.dataTable2,
            this.dataTable3});
            // 
            // dataTable1
            // 
            this.dataTable1.Columns.AddRange(new System.Data.DataColumn[] {
            this.dataColumn1,
            this.dataColumn2,
            this.dataColumn14});
            this.dataTable1.TableName = DefaultFloorsTableName;
            // 
            // dataColumn1
            // 
            this.dataColumn1.ColumnName = "FloorName";
            // 
            // dataColumn2
            // 
            this.dataColumn2.AutoIncrement = true;
            this.dataColumn2.ColumnName = "ID";
            this.dataColumn2.DataType = typeof(int);
            // 
            // dataColumn14
            // 
            this.dataColumn14.ColumnName = "Elevation";
            this.dataColumn14.DataType = typeof(float);
            // 
            // dataTable2
            // 
            this.dataTable2.Columns.AddRange(new System.Data.DataColumn[] {
            this.dataColumn3,
            this.dataColumn4,
            this.dataColumn5,
            this.dataColumn6,
            this.dataColumn7,
            this.dataColumn8,
            this.dataColumn9,
            this.dataColumn10,
            this.dataColumn15,
            this.dataColumn16,
            this.dataColumn17});
            this.dataTable2.TableName = DefaultRoomsTableName;
            // 
            // dataColumn3
            // 
            this.dataColumn3.AutoIncrement = true;
            this.dataColumn3.ColumnName = "ID";
            this.dataColumn3.DataType = typeof(int);
            // 
            // dataColumn4
            // 
            this.dataColumn4.ColumnName = "FloorID";
            this.dataColumn4.DataType = typeof(int);
            // 
            // dataColumn5
            // 
            this.dataColumn5.Caption = "Room Name";
            this.dataColumn5.ColumnName = "RoomName";
            // 
            // dataColumn6
            // 
            this.dataColumn6.Caption = "Cooling Requirement";
            this.dataColumn6.ColumnName = "coolingRequirement";
            this.dataColumn6.DataType = typeof(float);
            // 
            // dataColumn7
            // 
            this.dataColumn7.Caption = "Sensible Requirement";
            this.dataColumn7.ColumnName = "sensibleRequirement";
            this.dataColumn7.DataType = typeof(float);
            // 
            // dataColumn8
            // 
            this.dataColumn8.Caption = "Heating Requirement";
            this.dataColumn8.ColumnName = "heatingRequirement";
            this.dataColumn8.DataType = typeof(float);
            // 
            // dataColumn9
            // 
            this.dataColumn9.Caption = "Indoor Unit Qty";
            this.dataColumn9.ColumnName = "IndoorUnitQty";
            this.dataColumn9.DataType = typeof(int);
            this.dataColumn9.DefaultValue = 1;
            // 
            // dataColumn10
            // 
            this.dataColumn10.Caption = "Model Type";
            this.dataColumn10.ColumnName = "ModelType";
            // 
            // dataColumn15
            // 
            this.dataColumn15.Caption = "Room Length";
            this.dataColumn15.ColumnName = "RoomLength";
            this.dataColumn15.DataType = typeof(float);
            // 
            // dataColumn16
            // 
            this.dataColumn16.Caption = "Room Width";
            this.dataColumn16.ColumnName = "RoomWidth";
            this.dataColumn16.DataType = typeof(float);
            // 
            // dataColumn17
            // 
            this.dataColumn17.Caption = "Room Height";
            this.dataColumn17.ColumnName = "RoomHeight";
            this.dataColumn17.DataType = typeof(float);
            // 
            // dataTable3
            // 
            this.dataTable3.Columns.AddRange(new System.Data.DataColumn[] {
            this.dataColumn11,
            this.dataColumn12,
            this.dataColumn13});
            this.dataTable3.TableName = DefaultIDUTableName;
            // 
            // dataColumn11
            // 
            this.dataColumn11.ColumnName = "ModelType";
            // 
            // dataColumn12
            // 
            this.dataColumn12.ColumnName = "Model";
            // 
            // dataColumn13
            // 
            this.dataColumn13.ColumnName = "Room";
            // 
            // gvRooms
            // 
            this.gvRooms.Bands.AddRange(new DevExpress.XtraGrid.Views.BandedGrid.GridBand[] {
            this.gridBandRoomInfo,
            this.gridBandRoomRequirements,
            this.gridBandRoomDimensions});
            this.gvRooms.Columns.AddRange(new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn[] {
            this.colRoomName,
            this.colQty,
            this.colRequiredCooling,
            this.colModelType,
            this.colRequiredSensible,
            this.colRequiredHeating,
            this.colLength,
            this.colWidth,
            this.colHeight});
            this.gvRooms.GridControl = this.gcRooms;
            this.gvRooms.Name = "gvRooms";
            this.gvRooms.OptionsCustomization.AllowColumnMoving = false;
            this.gvRooms.OptionsCustomization.AllowColumnResizing = false;
            this.gvRooms.OptionsCustomization.AllowGroup = false;
            this.gvRooms.OptionsView.ShowGroupPanel = false;
            this.gvRooms.HiddenEditor += new System.EventHandler(this.gvRooms_HiddenEditor);
            this.gvRooms.ShowingEditor += new System.ComponentModel.CancelEventHandler(this.OnGridViewRoomsShowingEditor);
            this.gvRooms.CellValueChanging += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.OnGvRoomsCellValueChanging);
            // 
            // gridBandRoomInfo
            // 
            this.gridBandRoomInfo.Caption = "Room Infomation";
            this.gridBandRoomInfo.Columns.Add(this.colRoomName);
            this.gridBandRoomInfo.Columns.Add(this.colQty);
            this.gridBandRoomInfo.Columns.Add(this.colModelType);
            this.gridBandRoomInfo.Name = "gridBandRoomInfo";
            this.gridBandRoomInfo.Width = 303;
            // 
            // colRoomName
            // 
            this.colRoomName.Caption = "Room Name";
            this.colRoomName.FieldName = "RoomName";
            this.colRoomName.Name = "colRoomName";
            this.colRoomName.Visible = true;
            this.colRoomName.Width = 84;
            // 
            // colQty
            // 
            this.colQty.Caption = "Qty";
            this.colQty.FieldName = "IndoorUnitQty";
            this.colQty.Name = "colQty";
            this.colQty.Visible = true;
            this.colQty.Width = 39;
            // 
            // colModelType
            // 
            this.colModelType.Caption = "Type";
            this.colModelType.ColumnEdit = this.comboModelType;
            this.colModelType.FieldName = "ModelType";
            this.colModelType.Name = "colModelType";
            this.colModelType.Visible = true;
            this.colModelType.Width = 180;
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
            // gridBandRoomRequirements
            // 
            this.gridBandRoomRequirements.Caption = "Requirements (kW)";
            this.gridBandRoomRequirements.Columns.Add(this.colRequiredCooling);
            this.gridBandRoomRequirements.Columns.Add(this.colRequiredSensible);
            this.gridBandRoomRequirements.Columns.Add(this.colRequiredHeating);
            this.gridBandRoomRequirements.Name = "gridBandRoomRequirements";
            this.gridBandRoomRequirements.Width = 176;
            // 
            // colRequiredCooling
            // 
            this.colRequiredCooling.Caption = "Total";
            this.colRequiredCooling.ColumnEdit = this.edTotalRequired;
            this.colRequiredCooling.FieldName = "coolingRequirement";
            this.colRequiredCooling.Name = "colRequiredCooling";
            this.colRequiredCooling.Visible = true;
            this.colRequiredCooling.Width = 50;
            // 
            // edTotalRequired
            // 
            this.edTotalRequired.AutoHeight = false;
            this.edTotalRequired.Name = "edTotalRequired";
            this.edTotalRequired.Validating += new System.ComponentModel.CancelEventHandler(this.validateRequirments_Validating);
            // 
            // colRequiredSensible
            // 
            this.colRequiredSensible.Caption = "Sensible";
            this.colRequiredSensible.ColumnEdit = this.edTotalSensible;
            this.colRequiredSensible.FieldName = "sensibleRequirement";
            this.colRequiredSensible.Name = "colRequiredSensible";
            this.colRequiredSensible.Visible = true;
            this.colRequiredSensible.Width = 60;
            // 
            // edTotalSensible
            // 
            this.edTotalSensible.AutoHeight = false;
            this.edTotalSensible.Name = "edTotalSensible";
            this.edTotalSensible.Validating += new System.ComponentModel.CancelEventHandler(this.validateRequirments_Validating);
            // 
            // colRequiredHeating
            // 
            this.colRequiredHeating.Caption = "Heating";
            this.colRequiredHeating.ColumnEdit = this.edTotalHeating;
            this.colRequiredHeating.FieldName = "heatingRequirement";
            this.colRequiredHeating.Name = "colRequiredHeating";
            this.colRequiredHeating.Visible = true;
            this.colRequiredHeating.Width = 66;
            // 
            // edTotalHeating
            // 
            this.edTotalHeating.AutoHeight = false;
            this.edTotalHeating.Name = "edTotalHeating";
            this.edTotalHeating.Validating += new System.ComponentModel.CancelEventHandler(this.validateRequirments_Validating);
            // 
            // gridBandRoomDimensions
            // 
            this.gridBandRoomDimensions.Caption = "Room Dimentions";
            this.gridBandRoomDimensions.Columns.Add(this.colLength);
            this.gridBandRoomDimensions.Columns.Add(this.colWidth);
            this.gridBandRoomDimensions.Columns.Add(this.colHeight);
            this.gridBandRoomDimensions.Name = "gridBandRoomDimensions";
            this.gridBandRoomDimensions.Width = 162;
            // 
            // colLength
            // 
            this.colLength.Caption = "L (m)";
            this.colLength.FieldName = "RoomLength";
            this.colLength.Name = "colLength";
            this.colLength.Visible = true;
            this.colLength.Width = 49;
            // 
            // colWidth
            // 
            this.colWidth.Caption = "W (m)";
            this.colWidth.FieldName = "RoomWidth";
            this.colWidth.Name = "colWidth";
            this.colWidth.Visible = true;
            this.colWidth.Width = 49;
            // 
            // colHeight
            // 
            this.colHeight.Caption = "H (m)";
            this.colHeight.FieldName = "RoomHeight";
            this.colHeight.Name = "colHeight";
            this.colHeight.Visible = true;
            this.colHeight.Width = 64;
            // 
            // pageSystemType
            // 
            this.pageSystemType.Controls.Add(this.startGroupBox);
            this.pageSystemType.Controls.Add(this.rdSplit);
            this.pageSystemType.Name = "pageSystemType";
            this.pageSystemType.Size = new System.Drawing.Size(783, 319);
            this.pageSystemType.Text = "Product";
            // 
            // startGroupBox
            // 
            this.startGroupBox.Controls.Add(this.startFlowLayoutPanel);
            this.startGroupBox.Location = new System.Drawing.Point(9, 13);
            this.startGroupBox.Name = "startGroupBox";
            this.startGroupBox.Size = new System.Drawing.Size(765, 105);
            this.startGroupBox.TabIndex = 5;
            this.startGroupBox.TabStop = false;
            this.startGroupBox.Text = "Please start by selecting the product type";
            // 
            // startFlowLayoutPanel
            // 
            this.startFlowLayoutPanel.AutoSize = true;
            this.startFlowLayoutPanel.Controls.Add(this.systemGroupBox);
            this.startFlowLayoutPanel.Controls.Add(this.groupBox1);
            this.startFlowLayoutPanel.Location = new System.Drawing.Point(7, 28);
            this.startFlowLayoutPanel.Name = "startFlowLayoutPanel";
            this.startFlowLayoutPanel.Size = new System.Drawing.Size(604, 91);
            this.startFlowLayoutPanel.TabIndex = 0;
            // 
            // systemGroupBox
            // 
            this.systemGroupBox.AutoSize = true;
            this.systemGroupBox.Controls.Add(this.rdGasVRF);
            this.systemGroupBox.Controls.Add(this.rdElectricVRF);
            this.systemGroupBox.Location = new System.Drawing.Point(3, 3);
            this.systemGroupBox.MaximumSize = new System.Drawing.Size(0, 63);
            this.systemGroupBox.MinimumSize = new System.Drawing.Size(194, 63);
            this.systemGroupBox.Name = "systemGroupBox";
            this.systemGroupBox.Size = new System.Drawing.Size(194, 63);
            this.systemGroupBox.TabIndex = 6;
            this.systemGroupBox.TabStop = false;
            // 
            // rdGasVRF
            // 
            this.rdGasVRF.AutoSize = true;
            this.rdGasVRF.Checked = true;
            this.rdGasVRF.Location = new System.Drawing.Point(18, 36);
            this.rdGasVRF.Name = "rdGasVRF";
            this.rdGasVRF.Size = new System.Drawing.Size(102, 17);
            this.rdGasVRF.TabIndex = 3;
            this.rdGasVRF.TabStop = true;
            this.rdGasVRF.Text = "Gas Driven VRF";
            this.rdGasVRF.UseVisualStyleBackColor = true;
            // 
            // rdElectricVRF
            // 
            this.rdElectricVRF.AutoSize = true;
            this.rdElectricVRF.Checked = true;
            this.rdElectricVRF.Location = new System.Drawing.Point(18, 13);
            this.rdElectricVRF.Name = "rdElectricVRF";
            this.rdElectricVRF.Size = new System.Drawing.Size(84, 17);
            this.rdElectricVRF.TabIndex = 2;
            this.rdElectricVRF.TabStop = true;
            this.rdElectricVRF.Text = "Electric VRF";
            this.rdElectricVRF.UseVisualStyleBackColor = true;
            this.rdElectricVRF.CheckedChanged += new System.EventHandler(this.SelectTypeSystem);
            // 
            // groupBox1
            // 
            this.groupBox1.AutoSize = true;
            this.groupBox1.Controls.Add(this.rdFSMulti);
            this.groupBox1.Controls.Add(this.rdECOiSeries);
            this.groupBox1.Location = new System.Drawing.Point(210, 3);
            this.groupBox1.Margin = new System.Windows.Forms.Padding(10, 3, 3, 3);
            this.groupBox1.MaximumSize = new System.Drawing.Size(0, 63);
            this.groupBox1.MinimumSize = new System.Drawing.Size(194, 63);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(194, 63);
            this.groupBox1.TabIndex = 3;
            this.groupBox1.TabStop = false;
            // 
            // rdFSMulti
            // 
            this.rdFSMulti.AutoSize = true;
            this.rdFSMulti.Checked = true;
            this.rdFSMulti.Location = new System.Drawing.Point(17, 38);
            this.rdFSMulti.Name = "rdFSMulti";
            this.rdFSMulti.Size = new System.Drawing.Size(63, 17);
            this.rdFSMulti.TabIndex = 1;
            this.rdFSMulti.TabStop = true;
            this.rdFSMulti.Text = "FS Multi";
            this.rdFSMulti.UseVisualStyleBackColor = true;
            this.rdFSMulti.CheckedChanged += new System.EventHandler(this.SelectTypeSystem);
            // 
            // rdECOiSeries
            // 
            this.rdECOiSeries.AutoSize = true;
            this.rdECOiSeries.Checked = true;
            this.rdECOiSeries.Location = new System.Drawing.Point(17, 14);
            this.rdECOiSeries.Name = "rdECOiSeries";
            this.rdECOiSeries.Size = new System.Drawing.Size(79, 17);
            this.rdECOiSeries.TabIndex = 0;
            this.rdECOiSeries.TabStop = true;
            this.rdECOiSeries.Text = "ECOi series";
            this.rdECOiSeries.UseVisualStyleBackColor = true;
            this.rdECOiSeries.CheckedChanged += new System.EventHandler(this.SelectTypeSystem);
            // 
            // rdSplit
            // 
            this.rdSplit.AutoSize = true;
            this.rdSplit.Location = new System.Drawing.Point(19, 262);
            this.rdSplit.Name = "rdSplit";
            this.rdSplit.Size = new System.Drawing.Size(102, 17);
            this.rdSplit.TabIndex = 2;
            this.rdSplit.Text = "Commercial Split";
            this.rdSplit.UseVisualStyleBackColor = true;
            this.rdSplit.CheckedChanged += new System.EventHandler(this.SelectTypeSystem);
            // 
            // pageVRFOptions
            // 
            this.pageVRFOptions.Controls.Add(this.vrfOptionsGroupBox);
            this.pageVRFOptions.Name = "pageVRFOptions";
            this.pageVRFOptions.Size = new System.Drawing.Size(783, 319);
            this.pageVRFOptions.Text = "VRF Options";
            // 
            // vrfOptionsGroupBox
            // 
            this.vrfOptionsGroupBox.Controls.Add(this.rd3Way);
            this.vrfOptionsGroupBox.Controls.Add(this.rd2way);
            this.vrfOptionsGroupBox.Location = new System.Drawing.Point(9, 13);
            this.vrfOptionsGroupBox.Name = "vrfOptionsGroupBox";
            this.vrfOptionsGroupBox.Size = new System.Drawing.Size(765, 105);
            this.vrfOptionsGroupBox.TabIndex = 3;
            this.vrfOptionsGroupBox.TabStop = false;
            this.vrfOptionsGroupBox.Text = "Would you like to build a 2-pipe system or a 3-pipe system ?";
            // 
            // rd3Way
            // 
            this.rd3Way.AutoSize = true;
            this.rd3Way.Checked = true;
            this.rd3Way.Location = new System.Drawing.Point(28, 67);
            this.rd3Way.Name = "rd3Way";
            this.rd3Way.Size = new System.Drawing.Size(210, 17);
            this.rd3Way.TabIndex = 3;
            this.rd3Way.TabStop = true;
            this.rd3Way.Text = "3 Way (simultaneous cooling && heating)";
            this.rd3Way.UseVisualStyleBackColor = true;
            // 
            // rd2way
            // 
            this.rd2way.AutoSize = true;
            this.rd2way.Checked = true;
            this.rd2way.Location = new System.Drawing.Point(28, 44);
            this.rd2way.Name = "rd2way";
            this.rd2way.Size = new System.Drawing.Size(56, 17);
            this.rd2way.TabIndex = 2;
            this.rd2way.TabStop = true;
            this.rd2way.Text = "2 Way";
            this.rd2way.UseVisualStyleBackColor = true;
            // 
            // pageBuildingLayout
            // 
            this.pageBuildingLayout.Controls.Add(this.grpFloors);
            this.pageBuildingLayout.Controls.Add(this.grpOutdoor);
            this.pageBuildingLayout.Name = "pageBuildingLayout";
            this.pageBuildingLayout.Size = new System.Drawing.Size(783, 319);
            this.pageBuildingLayout.Tag = "";
            this.pageBuildingLayout.Text = "Building Layout";
            // 
            // grpFloors
            // 
            this.grpFloors.Controls.Add(this.lbLayout);
            this.grpFloors.Controls.Add(this.rdoMultipleFloors);
            this.grpFloors.Controls.Add(this.rdoSimpleLayout);
            this.grpFloors.Location = new System.Drawing.Point(9, 13);
            this.grpFloors.Name = "grpFloors";
            this.grpFloors.Size = new System.Drawing.Size(765, 105);
            this.grpFloors.TabIndex = 2;
            this.grpFloors.TabStop = false;
            this.grpFloors.Text = DefaultFloorsTableName;
            // 
            // lbLayout
            // 
            this.lbLayout.Location = new System.Drawing.Point(28, 21);
            this.lbLayout.MaximumSize = new System.Drawing.Size(772, 13);
            this.lbLayout.Name = "lbLayout";
            this.lbLayout.Size = new System.Drawing.Size(472, 13);
            this.lbLayout.TabIndex = 2;
            this.lbLayout.Text = "To help build your new system effectively, please specify if you will be working with multiple floors.";
            // 
            // rdoMultipleFloors
            // 
            this.rdoMultipleFloors.AutoSize = true;
            this.rdoMultipleFloors.Location = new System.Drawing.Point(28, 67);
            this.rdoMultipleFloors.Name = "rdoMultipleFloors";
            this.rdoMultipleFloors.Size = new System.Drawing.Size(92, 17);
            this.rdoMultipleFloors.TabIndex = 1;
            this.rdoMultipleFloors.Text = "Multiple Floors";
            this.rdoMultipleFloors.UseVisualStyleBackColor = true;
            this.rdoMultipleFloors.CheckedChanged += new System.EventHandler(this.rdoMultipleFloors_CheckedChanged);
            // 
            // rdoSimpleLayout
            // 
            this.rdoSimpleLayout.AutoSize = true;
            this.rdoSimpleLayout.Checked = true;
            this.rdoSimpleLayout.Location = new System.Drawing.Point(28, 44);
            this.rdoSimpleLayout.Name = "rdoSimpleLayout";
            this.rdoSimpleLayout.Size = new System.Drawing.Size(121, 17);
            this.rdoSimpleLayout.TabIndex = 0;
            this.rdoSimpleLayout.TabStop = true;
            this.rdoSimpleLayout.Text = "Simple - (single floor)";
            this.rdoSimpleLayout.UseVisualStyleBackColor = true;
            this.rdoSimpleLayout.CheckedChanged += new System.EventHandler(this.rdoSimpleLayout_CheckedChanged);
            // 
            // grpOutdoor
            // 
            this.grpOutdoor.Controls.Add(this.rdGround);
            this.grpOutdoor.Controls.Add(this.rdRoof);
            this.grpOutdoor.Location = new System.Drawing.Point(9, 125);
            this.grpOutdoor.Name = "grpOutdoor";
            this.grpOutdoor.Size = new System.Drawing.Size(765, 105);
            this.grpOutdoor.TabIndex = 3;
            this.grpOutdoor.TabStop = false;
            this.grpOutdoor.Text = "Outdoor Unit/s Location";
            this.grpOutdoor.Visible = false;
            // 
            // rdGround
            // 
            this.rdGround.AutoSize = true;
            this.rdGround.Location = new System.Drawing.Point(28, 66);
            this.rdGround.Name = "rdGround";
            this.rdGround.Size = new System.Drawing.Size(60, 17);
            this.rdGround.TabIndex = 1;
            this.rdGround.Text = "Ground";
            this.rdGround.UseVisualStyleBackColor = true;
            // 
            // rdRoof
            // 
            this.rdRoof.AutoSize = true;
            this.rdRoof.Checked = true;
            this.rdRoof.Location = new System.Drawing.Point(28, 43);
            this.rdRoof.Name = "rdRoof";
            this.rdRoof.Size = new System.Drawing.Size(48, 17);
            this.rdRoof.TabIndex = 0;
            this.rdRoof.TabStop = true;
            this.rdRoof.Text = "Roof";
            this.rdRoof.UseVisualStyleBackColor = true;
            // 
            // pageFloors
            // 
            this.pageFloors.Controls.Add(this.btnRemoveFloor);
            this.pageFloors.Controls.Add(this.lbFloorTitle);
            this.pageFloors.Controls.Add(this.btnAddFloor);
            this.pageFloors.Controls.Add(this.gcFloors);
            this.pageFloors.Name = "pageFloors";
            this.pageFloors.Size = new System.Drawing.Size(783, 319);
            this.pageFloors.Tag = "";
            this.pageFloors.Text = DefaultFloorsTableName;
            // 
            // btnRemoveFloor
            // 
            this.btnRemoveFloor.Location = new System.Drawing.Point(427, 68);
            this.btnRemoveFloor.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
            this.btnRemoveFloor.Name = "btnRemoveFloor";
            this.btnRemoveFloor.Size = new System.Drawing.Size(75, 23);
            this.btnRemoveFloor.TabIndex = 3;
            this.btnRemoveFloor.Text = "Remove Floor";
            this.btnRemoveFloor.Click += new System.EventHandler(this.btnRemoveFloor_Click);
            // 
            // lbFloorTitle
            // 
            this.lbFloorTitle.Location = new System.Drawing.Point(21, 19);
            this.lbFloorTitle.Name = "lbFloorTitle";
            this.lbFloorTitle.Size = new System.Drawing.Size(364, 13);
            this.lbFloorTitle.TabIndex = 2;
            this.lbFloorTitle.Text = "Please enter your floor names in the grid below (e.g. Ground, 1st, 2nd, etc)";
            this.lbFloorTitle.Click += new System.EventHandler(this.labelControl4_Click);
            // 
            // btnAddFloor
            // 
            this.btnAddFloor.Location = new System.Drawing.Point(427, 39);
            this.btnAddFloor.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
            this.btnAddFloor.Name = "btnAddFloor";
            this.btnAddFloor.Size = new System.Drawing.Size(75, 23);
            this.btnAddFloor.TabIndex = 1;
            this.btnAddFloor.Text = "Add Floor";
            this.btnAddFloor.Click += new System.EventHandler(this.btnAddFloor_Click);
            // 
            // gcFloors
            // 
            this.gcFloors.DataMember = DefaultFloorsTableName;
            this.gcFloors.DataSource = this.dataSet1;
            this.gcFloors.EmbeddedNavigator.Name = "";
            this.gcFloors.Location = new System.Drawing.Point(21, 39);
            this.gcFloors.MainView = this.gvFloors;
            this.gcFloors.Name = "gcFloors";
            this.gcFloors.Size = new System.Drawing.Size(400, 200);
            this.gcFloors.TabIndex = 0;
            this.gcFloors.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvFloors});
            // 
            // gvFloors
            // 
            this.gvFloors.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colFloorName,
            this.colID,
            this.colElevation});
            this.gvFloors.GridControl = this.gcFloors;
            this.gvFloors.Name = "gvFloors";
            this.gvFloors.OptionsCustomization.AllowColumnMoving = false;
            this.gvFloors.OptionsCustomization.AllowColumnResizing = false;
            this.gvFloors.OptionsCustomization.AllowGroup = false;
            this.gvFloors.OptionsView.ShowGroupPanel = false;
            this.gvFloors.HiddenEditor += new System.EventHandler(this.gvFloors_HiddenEditor);
            // 
            // colFloorName
            // 
            this.colFloorName.Caption = "Floor Name";
            this.colFloorName.FieldName = "FloorName";
            this.colFloorName.Name = "colFloorName";
            this.colFloorName.Visible = true;
            this.colFloorName.VisibleIndex = 0;
            this.colFloorName.Width = 250;
            // 
            // colID
            // 
            this.colID.Caption = "ID";
            this.colID.FieldName = "ID";
            this.colID.Name = "colID";
            // 
            // colElevation
            // 
            this.colElevation.Caption = "Elevation";
            this.colElevation.FieldName = "Elevation";
            this.colElevation.Name = "colElevation";
            this.colElevation.Visible = true;
            this.colElevation.VisibleIndex = 1;
            this.colElevation.Width = 129;
            // 
            // pageInputStyle
            // 
            this.pageInputStyle.Controls.Add(this.inputStayleGroupBox);
            this.pageInputStyle.Name = "pageInputStyle";
            this.pageInputStyle.Size = new System.Drawing.Size(783, 319);
            this.pageInputStyle.Text = "Input Style";
            // 
            // inputStayleGroupBox
            // 
            this.inputStayleGroupBox.Controls.Add(this.rdInputPerRoom);
            this.inputStayleGroupBox.Controls.Add(this.rdInputIDUList);
            this.inputStayleGroupBox.Location = new System.Drawing.Point(9, 13);
            this.inputStayleGroupBox.Name = "inputStayleGroupBox";
            this.inputStayleGroupBox.Size = new System.Drawing.Size(765, 105);
            this.inputStayleGroupBox.TabIndex = 3;
            this.inputStayleGroupBox.TabStop = false;
            this.inputStayleGroupBox.Text = "How would you like to specify your indoor units ?";
            // 
            // rdInputPerRoom
            // 
            this.rdInputPerRoom.AutoSize = true;
            this.rdInputPerRoom.Location = new System.Drawing.Point(28, 67);
            this.rdInputPerRoom.Name = "rdInputPerRoom";
            this.rdInputPerRoom.Size = new System.Drawing.Size(167, 17);
            this.rdInputPerRoom.TabIndex = 2;
            this.rdInputPerRoom.TabStop = true;
            this.rdInputPerRoom.Text = "Specify requirements per room";
            this.rdInputPerRoom.UseVisualStyleBackColor = true;
            // 
            // rdInputIDUList
            // 
            this.rdInputIDUList.AutoSize = true;
            this.rdInputIDUList.Checked = true;
            this.rdInputIDUList.Location = new System.Drawing.Point(28, 44);
            this.rdInputIDUList.Name = "rdInputIDUList";
            this.rdInputIDUList.Size = new System.Drawing.Size(198, 17);
            this.rdInputIDUList.TabIndex = 3;
            this.rdInputIDUList.Text = "Work with a simple list of indoor units";
            this.rdInputIDUList.UseVisualStyleBackColor = true;
            // 
            // pageIDUList
            // 
            this.pageIDUList.Controls.Add(this.simpleButton1);
            this.pageIDUList.Controls.Add(this.btnExcelList);
            this.pageIDUList.Controls.Add(this.lbIndoorUnitListTitle);
            this.pageIDUList.Controls.Add(this.btnIDUAdd);
            this.pageIDUList.Controls.Add(this.gcIDUList);
            this.pageIDUList.Controls.Add(this.comboFloor2);
            this.pageIDUList.Controls.Add(this.lbUnitsForFloor);
            this.pageIDUList.Name = "pageIDUList";
            this.pageIDUList.Size = new System.Drawing.Size(783, 319);
            this.pageIDUList.Text = "Indoor Unit List";
            this.pageIDUList.Paint += new System.Windows.Forms.PaintEventHandler(this.pageIDUList_Paint);
            // 
            // simpleButton1
            // 
            this.simpleButton1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.simpleButton1.Location = new System.Drawing.Point(551, 111);
            this.simpleButton1.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
            this.simpleButton1.Name = "simpleButton1";
            this.simpleButton1.Size = new System.Drawing.Size(90, 23);
            this.simpleButton1.TabIndex = 4;
            this.simpleButton1.Text = "Delete";
            this.simpleButton1.Click += new System.EventHandler(this.simpleButton1_Click_1);
            // 
            // btnExcelList
            // 
            this.btnExcelList.Image = ((System.Drawing.Image)(resources.GetObject("btnExcelList.Image")));
            this.btnExcelList.Location = new System.Drawing.Point(19, 47);
            this.btnExcelList.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
            this.btnExcelList.Name = "btnExcelList";
            this.btnExcelList.Size = new System.Drawing.Size(174, 23);
            this.btnExcelList.TabIndex = 0;
            this.btnExcelList.Text = "Import Unit List from Excel";
            this.btnExcelList.Click += new System.EventHandler(this.simpleButton4_Click);
            // 
            // lbIndoorUnitListTitle
            // 
            this.lbIndoorUnitListTitle.Location = new System.Drawing.Point(20, 15);
            this.lbIndoorUnitListTitle.Name = "lbIndoorUnitListTitle";
            this.lbIndoorUnitListTitle.Size = new System.Drawing.Size(259, 13);
            this.lbIndoorUnitListTitle.TabIndex = 6;
            this.lbIndoorUnitListTitle.Text = "Please enter your list of indoor units in the grid below.";
            // 
            // btnIDUAdd
            // 
            this.btnIDUAdd.Location = new System.Drawing.Point(551, 82);
            this.btnIDUAdd.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
            this.btnIDUAdd.Name = "btnIDUAdd";
            this.btnIDUAdd.Size = new System.Drawing.Size(90, 23);
            this.btnIDUAdd.TabIndex = 3;
            this.btnIDUAdd.Text = "Add";
            this.btnIDUAdd.Click += new System.EventHandler(this.simpleButton2_Click);
            // 
            // gcIDUList
            // 
            this.gcIDUList.ContextMenuStrip = this.cmRightClick;
            this.gcIDUList.DataMember = DefaultIDUTableName;
            this.gcIDUList.DataSource = this.dataSet1;
            this.gcIDUList.EmbeddedNavigator.Name = "";
            this.gcIDUList.Location = new System.Drawing.Point(19, 82);
            this.gcIDUList.MainView = this.gvIDUList;
            this.gcIDUList.Name = "gcIDUList";
            this.gcIDUList.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.comboModelType2,
            this.comboModel});
            this.gcIDUList.Size = new System.Drawing.Size(526, 189);
            this.gcIDUList.TabIndex = 1;
            this.gcIDUList.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvIDUList});
            // 
            // gvIDUList
            // 
            this.gvIDUList.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridIDUListModelType,
            this.gridIDUListModel,
            this.gridIDUListRoom});
            this.gvIDUList.GridControl = this.gcIDUList;
            this.gvIDUList.Name = "gvIDUList";
            this.gvIDUList.OptionsCustomization.AllowColumnMoving = false;
            this.gvIDUList.OptionsCustomization.AllowColumnResizing = false;
            this.gvIDUList.OptionsCustomization.AllowGroup = false;
            this.gvIDUList.OptionsView.ShowGroupPanel = false;
            this.gvIDUList.HiddenEditor += new System.EventHandler(this.gvIDUList_HiddenEditor);
            this.gvIDUList.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.gvIDUList_FocusedRowChanged);
            this.gvIDUList.CellValueChanged += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.gvIDUList_CellValueChanged);
            this.gvIDUList.ShowingEditor += new System.ComponentModel.CancelEventHandler(this.OnGridViewRoomsShowingEditor);
            this.gvIDUList.CellValueChanging += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.OnGvRoomsCellValueChanging);
            // 
            // gridIDUListModelType
            // 
            this.gridIDUListModelType.Caption = "Type";
            this.gridIDUListModelType.ColumnEdit = this.comboModelType2;
            this.gridIDUListModelType.FieldName = "ModelType";
            this.gridIDUListModelType.Name = "gridIDUListModelType";
            this.gridIDUListModelType.Visible = true;
            this.gridIDUListModelType.VisibleIndex = 0;
            this.gridIDUListModelType.Width = 234;
            // 
            // comboModelType2
            // 
            this.comboModelType2.AutoHeight = false;
            this.comboModelType2.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboModelType2.Items.AddRange(new object[] {
            "A",
            "B",
            "C",
            "D",
            "E"});
            this.comboModelType2.Name = "comboModelType2";
            this.comboModelType2.Closed += new DevExpress.XtraEditors.Controls.ClosedEventHandler(this.comboModelType2_Closed);
            // 
            // gridIDUListModel
            // 
            this.gridIDUListModel.Caption = "Model";
            this.gridIDUListModel.ColumnEdit = this.comboModel;
            this.gridIDUListModel.FieldName = "Model";
            this.gridIDUListModel.Name = "gridIDUListModel";
            this.gridIDUListModel.Visible = true;
            this.gridIDUListModel.VisibleIndex = 1;
            this.gridIDUListModel.Width = 156;
            // 
            // comboModel
            // 
            this.comboModel.AutoHeight = false;
            this.comboModel.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboModel.Name = "comboModel";
            // 
            // gridIDUListRoom
            // 
            this.gridIDUListRoom.Caption = "Room";
            this.gridIDUListRoom.FieldName = "Room";
            this.gridIDUListRoom.Name = "gridIDUListRoom";
            this.gridIDUListRoom.Visible = true;
            this.gridIDUListRoom.VisibleIndex = 2;
            this.gridIDUListRoom.Width = 115;
            // 
            // comboFloor2
            // 
            this.comboFloor2.Location = new System.Drawing.Point(461, 46);
            this.comboFloor2.Name = "comboFloor2";
            this.comboFloor2.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboFloor2.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.comboFloor2.Size = new System.Drawing.Size(300, 20);
            this.comboFloor2.TabIndex = 2;
            this.comboFloor2.SelectedIndexChanged += new System.EventHandler(this.comboFloor2_SelectedIndexChanged);
            // 
            // lbUnitsForFloor
            // 
            this.lbUnitsForFloor.AutoEllipsis = true;
            this.lbUnitsForFloor.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lbUnitsForFloor.Location = new System.Drawing.Point(345, 49);
            this.lbUnitsForFloor.Name = "lbUnitsForFloor";
            this.lbUnitsForFloor.Size = new System.Drawing.Size(110, 13);
            this.lbUnitsForFloor.TabIndex = 5;
            this.lbUnitsForFloor.Text = "Indoor units for floor : ";
            // 
            // pageProductRange
            // 
            this.pageProductRange.Controls.Add(this.gbControls);
            this.pageProductRange.Controls.Add(this.comboProductRange);
            this.pageProductRange.Controls.Add(this.lbProductRange);
            this.pageProductRange.Controls.Add(this.lbRangeTitle);
            this.pageProductRange.Name = "pageProductRange";
            this.pageProductRange.Size = new System.Drawing.Size(783, 319);
            this.pageProductRange.Text = "xtraTabPage1";
            // 
            // gbControls
            // 
            this.gbControls.Controls.Add(this.cboControllers);
            this.gbControls.Controls.Add(this.lbControllerType);
            this.gbControls.Controls.Add(this.chkDefaultControls);
            this.gbControls.Location = new System.Drawing.Point(337, 57);
            this.gbControls.Name = "gbControls";
            this.gbControls.Size = new System.Drawing.Size(326, 78);
            this.gbControls.TabIndex = 1;
            this.gbControls.TabStop = false;
            this.gbControls.Text = "Controls";
            // 
            // cboControllers
            // 
            this.cboControllers.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboControllers.Enabled = false;
            this.cboControllers.FormattingEnabled = true;
            this.cboControllers.Location = new System.Drawing.Point(92, 44);
            this.cboControllers.Name = "cboControllers";
            this.cboControllers.Size = new System.Drawing.Size(219, 21);
            this.cboControllers.TabIndex = 0;
            this.cboControllers.SelectedIndexChanged += new System.EventHandler(this.cboControllers_SelectedIndexChanged);
            // 
            // lbControllerType
            // 
            this.lbControllerType.AutoEllipsis = true;
            this.lbControllerType.Location = new System.Drawing.Point(7, 47);
            this.lbControllerType.Name = "lbControllerType";
            this.lbControllerType.Size = new System.Drawing.Size(78, 13);
            this.lbControllerType.TabIndex = 1;
            this.lbControllerType.Text = "Controller Type";
            this.lbControllerType.Click += new System.EventHandler(this.label1_Click);
            // 
            // chkDefaultControls
            // 
            this.chkDefaultControls.AutoEllipsis = true;
            this.chkDefaultControls.Location = new System.Drawing.Point(7, 20);
            this.chkDefaultControls.Name = "chkDefaultControls";
            this.chkDefaultControls.Size = new System.Drawing.Size(302, 17);
            this.chkDefaultControls.TabIndex = 2;
            this.chkDefaultControls.Text = "Add default controllers to Indoor Units";
            this.chkDefaultControls.UseVisualStyleBackColor = true;
            this.chkDefaultControls.CheckedChanged += new System.EventHandler(this.chkDefaultControls_CheckedChanged);
            // 
            // comboProductRange
            // 
            this.comboProductRange.Location = new System.Drawing.Point(10, 76);
            this.comboProductRange.Name = "comboProductRange";
            this.comboProductRange.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboProductRange.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.comboProductRange.Size = new System.Drawing.Size(300, 20);
            this.comboProductRange.TabIndex = 0;
            // 
            // lbProductRange
            // 
            this.lbProductRange.AutoEllipsis = true;
            this.lbProductRange.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lbProductRange.Location = new System.Drawing.Point(10, 57);
            this.lbProductRange.Name = "lbProductRange";
            this.lbProductRange.Size = new System.Drawing.Size(297, 13);
            this.lbProductRange.TabIndex = 2;
            this.lbProductRange.Text = "Product Range";
            // 
            // lbRangeTitle
            // 
            this.lbRangeTitle.Location = new System.Drawing.Point(10, 22);
            this.lbRangeTitle.Name = "lbRangeTitle";
            this.lbRangeTitle.Size = new System.Drawing.Size(340, 13);
            this.lbRangeTitle.TabIndex = 3;
            this.lbRangeTitle.Text = "Please select which product range you would like to use for this system";
            // 
            // tabSplitSystem
            // 
            this.tabSplitSystem.Controls.Add(this.lbSplitInstructions);
            this.tabSplitSystem.Controls.Add(this.grpIndoorUnitType);
            this.tabSplitSystem.Controls.Add(this.grpSplitOU);
            this.tabSplitSystem.Controls.Add(this.grpSystemType);
            this.tabSplitSystem.Name = "tabSplitSystem";
            this.tabSplitSystem.Size = new System.Drawing.Size(783, 319);
            this.tabSplitSystem.Text = "Split System";
            // 
            // lbSplitInstructions
            // 
            this.lbSplitInstructions.Location = new System.Drawing.Point(9, 19);
            this.lbSplitInstructions.Name = "lbSplitInstructions";
            this.lbSplitInstructions.Size = new System.Drawing.Size(293, 13);
            this.lbSplitInstructions.TabIndex = 2;
            this.lbSplitInstructions.Text = "Please start by selecting the outdoor unit for the split system";
            // 
            // grpIndoorUnitType
            // 
            this.grpIndoorUnitType.Controls.Add(this.lbIndoorUnitType);
            this.grpIndoorUnitType.Controls.Add(this.cboIndoorUnitTypes);
            this.grpIndoorUnitType.Location = new System.Drawing.Point(396, 176);
            this.grpIndoorUnitType.Name = "grpIndoorUnitType";
            this.grpIndoorUnitType.Size = new System.Drawing.Size(315, 68);
            this.grpIndoorUnitType.TabIndex = 2;
            this.grpIndoorUnitType.TabStop = false;
            this.grpIndoorUnitType.Text = "Indoor Unit Type";
            this.grpIndoorUnitType.Visible = false;
            // 
            // lbIndoorUnitType
            // 
            this.lbIndoorUnitType.AutoSize = true;
            this.lbIndoorUnitType.Location = new System.Drawing.Point(7, 49);
            this.lbIndoorUnitType.Name = "lbIndoorUnitType";
            this.lbIndoorUnitType.Size = new System.Drawing.Size(0, 13);
            this.lbIndoorUnitType.TabIndex = 1;
            // 
            // cboIndoorUnitTypes
            // 
            this.cboIndoorUnitTypes.Location = new System.Drawing.Point(6, 19);
            this.cboIndoorUnitTypes.Name = "cboIndoorUnitTypes";
            this.cboIndoorUnitTypes.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cboIndoorUnitTypes.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.cboIndoorUnitTypes.Size = new System.Drawing.Size(301, 20);
            this.cboIndoorUnitTypes.TabIndex = 0;
            this.cboIndoorUnitTypes.SelectedIndexChanged += new System.EventHandler(this.cboIndoorUnitTypes_SelectedIndexChanged);
            // 
            // grpSplitOU
            // 
            this.grpSplitOU.Controls.Add(this.gridControl1);
            this.grpSplitOU.Controls.Add(this.comboDivision);
            this.grpSplitOU.Location = new System.Drawing.Point(8, 52);
            this.grpSplitOU.Name = "grpSplitOU";
            this.grpSplitOU.Size = new System.Drawing.Size(381, 249);
            this.grpSplitOU.TabIndex = 0;
            this.grpSplitOU.TabStop = false;
            this.grpSplitOU.Text = "Select the Outdoor Unit";
            // 
            // gridControl1
            // 
            this.gridControl1.DataMember = "OutdoorUnits";
            this.gridControl1.DataSource = this.dataSet2;
            this.gridControl1.EmbeddedNavigator.Name = "";
            this.gridControl1.Location = new System.Drawing.Point(13, 53);
            this.gridControl1.MainView = this.gridView1;
            this.gridControl1.Name = "gridControl1";
            this.gridControl1.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.comboOU,
            this.repositoryItemGridLookUpEdit1});
            this.gridControl1.Size = new System.Drawing.Size(355, 184);
            this.gridControl1.TabIndex = 1;
            this.gridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView1,
            this.gridView2});
            this.gridControl1.MouseClick += new System.Windows.Forms.MouseEventHandler(this.gridControl1_MouseClick);
            // 
            // dataSet2
            // 
            this.dataSet2.DataSetName = "NewDataSet";
            this.dataSet2.Tables.AddRange(new System.Data.DataTable[] {
            this.dataTable4});
            // 
            // dataTable4
            // 
            this.dataTable4.Columns.AddRange(new System.Data.DataColumn[] {
            this.dataColumn18});
            this.dataTable4.TableName = "OutdoorUnits";
            // 
            // dataColumn18
            // 
            this.dataColumn18.ColumnName = "model";
            // 
            // gridView1
            // 
            this.gridView1.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colOUModel});
            this.gridView1.GridControl = this.gridControl1;
            this.gridView1.Name = "gridView1";
            this.gridView1.OptionsBehavior.Editable = false;
            this.gridView1.OptionsView.ShowColumnHeaders = false;
            this.gridView1.OptionsView.ShowGroupPanel = false;
            this.gridView1.CustomDrawCell += new DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventHandler(this.gridView1_CustomDrawCell);
            // 
            // colOUModel
            // 
            this.colOUModel.Caption = "gridColumn1";
            this.colOUModel.FieldName = "model";
            this.colOUModel.Name = "colOUModel";
            this.colOUModel.Visible = true;
            this.colOUModel.VisibleIndex = 0;
            // 
            // comboOU
            // 
            this.comboOU.AutoHeight = false;
            this.comboOU.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboOU.Name = "comboOU";
            // 
            // repositoryItemGridLookUpEdit1
            // 
            this.repositoryItemGridLookUpEdit1.AccessibleRole = System.Windows.Forms.AccessibleRole.TitleBar;
            this.repositoryItemGridLookUpEdit1.AutoHeight = false;
            this.repositoryItemGridLookUpEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemGridLookUpEdit1.DisplayMember = "OutdoorUnits.model";
            this.repositoryItemGridLookUpEdit1.Name = "repositoryItemGridLookUpEdit1";
            this.repositoryItemGridLookUpEdit1.ValueMember = "OutdoorUnits.model";
            this.repositoryItemGridLookUpEdit1.View = this.gridView3;
            // 
            // gridView3
            // 
            this.gridView3.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.gridView3.Name = "gridView3";
            this.gridView3.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridView3.OptionsView.ShowGroupPanel = false;
            // 
            // gridView2
            // 
            this.gridView2.GridControl = this.gridControl1;
            this.gridView2.Name = "gridView2";
            // 
            // comboDivision
            // 
            this.comboDivision.Location = new System.Drawing.Point(13, 20);
            this.comboDivision.Name = "comboDivision";
            this.comboDivision.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboDivision.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.comboDivision.Size = new System.Drawing.Size(355, 20);
            this.comboDivision.TabIndex = 0;
            this.comboDivision.SelectedIndexChanged += new System.EventHandler(this.comboDivision_SelectedIndexChanged);
            // 
            // grpSystemType
            // 
            this.grpSystemType.Controls.Add(this.rdoDoubleTwin);
            this.grpSystemType.Controls.Add(this.rdoTriple);
            this.grpSystemType.Controls.Add(this.rdoDouble);
            this.grpSystemType.Controls.Add(this.rdoSingle);
            this.grpSystemType.Location = new System.Drawing.Point(395, 52);
            this.grpSystemType.Name = "grpSystemType";
            this.grpSystemType.Size = new System.Drawing.Size(316, 118);
            this.grpSystemType.TabIndex = 1;
            this.grpSystemType.TabStop = false;
            this.grpSystemType.Text = "System Type";
            this.grpSystemType.Visible = false;
            // 
            // rdoDoubleTwin
            // 
            this.rdoDoubleTwin.AutoSize = true;
            this.rdoDoubleTwin.Location = new System.Drawing.Point(7, 92);
            this.rdoDoubleTwin.Name = "rdoDoubleTwin";
            this.rdoDoubleTwin.Size = new System.Drawing.Size(85, 17);
            this.rdoDoubleTwin.TabIndex = 3;
            this.rdoDoubleTwin.Text = "Double Twin";
            this.rdoDoubleTwin.UseVisualStyleBackColor = true;
            this.rdoDoubleTwin.MouseClick += new System.Windows.Forms.MouseEventHandler(this.rdoSingle_MouseClick);
            // 
            // rdoTriple
            // 
            this.rdoTriple.AutoSize = true;
            this.rdoTriple.Location = new System.Drawing.Point(7, 68);
            this.rdoTriple.Name = "rdoTriple";
            this.rdoTriple.Size = new System.Drawing.Size(51, 17);
            this.rdoTriple.TabIndex = 2;
            this.rdoTriple.Text = "Triple";
            this.rdoTriple.UseVisualStyleBackColor = true;
            this.rdoTriple.MouseClick += new System.Windows.Forms.MouseEventHandler(this.rdoSingle_MouseClick);
            // 
            // rdoDouble
            // 
            this.rdoDouble.AutoSize = true;
            this.rdoDouble.Location = new System.Drawing.Point(7, 44);
            this.rdoDouble.Name = "rdoDouble";
            this.rdoDouble.Size = new System.Drawing.Size(59, 17);
            this.rdoDouble.TabIndex = 1;
            this.rdoDouble.Text = "Double";
            this.rdoDouble.UseVisualStyleBackColor = true;
            this.rdoDouble.MouseClick += new System.Windows.Forms.MouseEventHandler(this.rdoDouble_MouseClick);
            // 
            // rdoSingle
            // 
            this.rdoSingle.AutoSize = true;
            this.rdoSingle.Checked = true;
            this.rdoSingle.Location = new System.Drawing.Point(7, 20);
            this.rdoSingle.Name = "rdoSingle";
            this.rdoSingle.Size = new System.Drawing.Size(54, 17);
            this.rdoSingle.TabIndex = 0;
            this.rdoSingle.TabStop = true;
            this.rdoSingle.Text = "Single";
            this.rdoSingle.UseVisualStyleBackColor = true;
            this.rdoSingle.MouseClick += new System.Windows.Forms.MouseEventHandler(this.rdoSingle_MouseClick);
            // 
            // xtraTabPageLoadImage
            // 
            this.xtraTabPageLoadImage.Controls.Add(this.PreviewBackgroundBox);
            this.xtraTabPageLoadImage.Controls.Add(this.btnDelete);
            this.xtraTabPageLoadImage.Controls.Add(this.lblSelectImage);
            this.xtraTabPageLoadImage.Controls.Add(this.txtbxImagePath);
            this.xtraTabPageLoadImage.Controls.Add(this.btnAddImage);
            this.xtraTabPageLoadImage.Name = "xtraTabPageLoadImage";
            this.xtraTabPageLoadImage.Size = new System.Drawing.Size(783, 318);
            this.xtraTabPageLoadImage.Text = "Load Image";
            // 
            // PreviewBackgroundBox
            // 
            this.PreviewBackgroundBox.Location = new System.Drawing.Point(358, 3);
            this.PreviewBackgroundBox.Name = "PreviewBackgroundBox";
            this.PreviewBackgroundBox.Size = new System.Drawing.Size(416, 340);
            this.PreviewBackgroundBox.TabIndex = 26;
            this.PreviewBackgroundBox.TabStop = false;
            // 
            // btnDelete
            // 
            this.btnDelete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDelete.Enabled = false;
            this.btnDelete.Location = new System.Drawing.Point(246, 81);
            this.btnDelete.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(90, 23);
            this.btnDelete.TabIndex = 25;
            this.btnDelete.Text = "Delete";
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // lblSelectImage
            // 
            this.lblSelectImage.Location = new System.Drawing.Point(18, 12);
            this.lblSelectImage.Name = "lblSelectImage";
            this.lblSelectImage.Size = new System.Drawing.Size(31, 13);
            this.lblSelectImage.TabIndex = 24;
            this.lblSelectImage.Text = "Please";
            // 
            // txtbxImagePath
            // 
            this.txtbxImagePath.Enabled = false;
            this.txtbxImagePath.Location = new System.Drawing.Point(18, 59);
            this.txtbxImagePath.Name = "txtbxImagePath";
            this.txtbxImagePath.Size = new System.Drawing.Size(222, 20);
            this.txtbxImagePath.TabIndex = 23;
            // 
            // btnAddImage
            // 
            this.btnAddImage.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAddImage.Location = new System.Drawing.Point(246, 57);
            this.btnAddImage.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
            this.btnAddImage.Name = "btnAddImage";
            this.btnAddImage.Size = new System.Drawing.Size(90, 23);
            this.btnAddImage.TabIndex = 22;
            this.btnAddImage.Text = "Add";
            this.btnAddImage.Click += new System.EventHandler(this.btnAddImage_Click);
            // 
            // tabSelectOutdoor
            // 
            this.tabSelectOutdoor.Controls.Add(this.gcSelectOutdoor);
            this.tabSelectOutdoor.Controls.Add(this.lbInstructions2);
            this.tabSelectOutdoor.Controls.Add(this.lbInstructions1);
            this.tabSelectOutdoor.Controls.Add(this.lbNothingAvailable);
            this.tabSelectOutdoor.Name = "tabSelectOutdoor";
            this.tabSelectOutdoor.Size = new System.Drawing.Size(783, 319);
            this.tabSelectOutdoor.Text = "Select Outdoor";
            // 
            // gcSelectOutdoor
            // 
            this.gcSelectOutdoor.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.gcSelectOutdoor.DataMember = "Systems";
            this.gcSelectOutdoor.DataSource = this.dsSelectOutdoor;
            this.gcSelectOutdoor.EmbeddedNavigator.Name = "";
            this.gcSelectOutdoor.Location = new System.Drawing.Point(3, 48);
            this.gcSelectOutdoor.MainView = this.gvSelectOutdoor;
            this.gcSelectOutdoor.Name = "gcSelectOutdoor";
            this.gcSelectOutdoor.Size = new System.Drawing.Size(777, 247);
            this.gcSelectOutdoor.TabIndex = 0;
            this.gcSelectOutdoor.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvSelectOutdoor});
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
            // gvSelectOutdoor
            // 
            this.gvSelectOutdoor.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colOU1,
            this.colOU2,
            this.colOU3,
            this.colHP,
            this.colCapacityRatio,
            this.colPreferred,
            this.colNominalCoolingCapacity});
            this.gvSelectOutdoor.GridControl = this.gcSelectOutdoor;
            this.gvSelectOutdoor.Name = "gvSelectOutdoor";
            this.gvSelectOutdoor.OptionsBehavior.Editable = false;
            this.gvSelectOutdoor.OptionsCustomization.AllowColumnMoving = false;
            this.gvSelectOutdoor.OptionsCustomization.AllowColumnResizing = false;
            this.gvSelectOutdoor.OptionsCustomization.AllowGroup = false;
            this.gvSelectOutdoor.OptionsView.ShowGroupPanel = false;
            this.gvSelectOutdoor.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.colCapacityRatio, DevExpress.Data.ColumnSortOrder.Descending)});
            this.gvSelectOutdoor.CustomDrawCell += new DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventHandler(this.gvSelectOutdoor_CustomDrawCell);
            // 
            // colOU1
            // 
            this.colOU1.Caption = "OU1";
            this.colOU1.FieldName = "OU1";
            this.colOU1.Name = "colOU1";
            this.colOU1.Visible = true;
            this.colOU1.VisibleIndex = 0;
            this.colOU1.Width = 106;
            // 
            // colOU2
            // 
            this.colOU2.Caption = "OU2";
            this.colOU2.FieldName = "OU2";
            this.colOU2.Name = "colOU2";
            this.colOU2.Visible = true;
            this.colOU2.VisibleIndex = 1;
            this.colOU2.Width = 106;
            // 
            // colOU3
            // 
            this.colOU3.Caption = "OU3";
            this.colOU3.FieldName = "OU3";
            this.colOU3.Name = "colOU3";
            this.colOU3.Visible = true;
            this.colOU3.VisibleIndex = 2;
            this.colOU3.Width = 106;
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
            // colCapacityRatio
            // 
            this.colCapacityRatio.Caption = "CapacityRatio";
            this.colCapacityRatio.DisplayFormat.FormatString = "0.0 %";
            this.colCapacityRatio.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.colCapacityRatio.FieldName = "CapacityRatio";
            this.colCapacityRatio.Name = "colCapacityRatio";
            this.colCapacityRatio.Visible = true;
            this.colCapacityRatio.VisibleIndex = 4;
            this.colCapacityRatio.Width = 130;
            // 
            // colPreferred
            // 
            this.colPreferred.Caption = "Preferred";
            this.colPreferred.FieldName = "Preferred";
            this.colPreferred.Name = "colPreferred";
            this.colPreferred.Visible = true;
            this.colPreferred.VisibleIndex = 5;
            this.colPreferred.Width = 130;
            // 
            // colNominalCoolingCapacity
            // 
            this.colNominalCoolingCapacity.Caption = "NominalCoolingCapacity";
            this.colNominalCoolingCapacity.FieldName = "NominalCoolingCapacity";
            this.colNominalCoolingCapacity.Name = "colNominalCoolingCapacity";
            this.colNominalCoolingCapacity.Visible = true;
            this.colNominalCoolingCapacity.VisibleIndex = 6;
            this.colNominalCoolingCapacity.Width = 133;
            // 
            // lbInstructions2
            // 
            this.lbInstructions2.Location = new System.Drawing.Point(3, 29);
            this.lbInstructions2.Name = "lbInstructions2";
            this.lbInstructions2.Size = new System.Drawing.Size(343, 13);
            this.lbInstructions2.TabIndex = 1;
            this.lbInstructions2.Text = "Please select your preferred outdoor unit combination then click \"Finish\"";
            // 
            // lbInstructions1
            // 
            this.lbInstructions1.Location = new System.Drawing.Point(3, 10);
            this.lbInstructions1.Name = "lbInstructions1";
            this.lbInstructions1.Size = new System.Drawing.Size(419, 13);
            this.lbInstructions1.TabIndex = 2;
            this.lbInstructions1.Text = "The following configurations have been calculated to meet your specified requirements.";
            // 
            // lbNothingAvailable
            // 
            this.lbNothingAvailable.Appearance.ForeColor = System.Drawing.Color.Red;
            this.lbNothingAvailable.Appearance.Options.UseForeColor = true;
            this.lbNothingAvailable.Location = new System.Drawing.Point(3, 320);
            this.lbNothingAvailable.Name = "lbNothingAvailable";
            this.lbNothingAvailable.Size = new System.Drawing.Size(94, 13);
            this.lbNothingAvailable.TabIndex = 3;
            this.lbNothingAvailable.Text = "If Nothing Available";
            this.lbNothingAvailable.Visible = false;
            // 
            // tpgSystemType
            // 
            this.tpgSystemType.Controls.Add(this.gboxSystemType);
            this.tpgSystemType.Name = "tpgSystemType";
            this.tpgSystemType.Size = new System.Drawing.Size(783, 318);
            this.tpgSystemType.Text = "tpgSystemType";
            // 
            // gboxSystemType
            // 
            this.gboxSystemType.AutoSize = true;
            this.gboxSystemType.Controls.Add(this.rdbPrinciple);
            this.gboxSystemType.Controls.Add(this.rdbMounting);
            this.gboxSystemType.Location = new System.Drawing.Point(9, 13);
            this.gboxSystemType.Name = "gboxSystemType";
            this.gboxSystemType.Size = new System.Drawing.Size(765, 105);
            this.gboxSystemType.TabIndex = 0;
            this.gboxSystemType.TabStop = false;
            this.gboxSystemType.Text = "System type";
            // 
            // rdbPrinciple
            // 
            this.rdbPrinciple.AutoSize = true;
            this.rdbPrinciple.Checked = true;
            this.rdbPrinciple.Location = new System.Drawing.Point(28, 44);
            this.rdbPrinciple.Name = "rdbPrinciple";
            this.rdbPrinciple.Size = new System.Drawing.Size(85, 17);
            this.rdbPrinciple.TabIndex = 2;
            this.rdbPrinciple.Text = "radioButton2";
            this.rdbPrinciple.UseVisualStyleBackColor = true;
            // 
            // rdbMounting
            // 
            this.rdbMounting.AutoSize = true;
            this.rdbMounting.Location = new System.Drawing.Point(28, 67);
            this.rdbMounting.Name = "rdbMounting";
            this.rdbMounting.Size = new System.Drawing.Size(85, 17);
            this.rdbMounting.TabIndex = 1;
            this.rdbMounting.TabStop = true;
            this.rdbMounting.Text = "radioButton1";
            this.rdbMounting.UseVisualStyleBackColor = true;
            // 
            // menuStrip1
            // 
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(789, 24);
            this.menuStrip1.TabIndex = 22;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // dsACCalc
            // 
            this.dsACCalc.DataSetName = "NewDataSet";
            // 
            // TfrmWizard
            // 
            this.AcceptButton = this.btnFinish;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(789, 390);
            this.Controls.Add(this.btnFinish);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnPrevious);
            this.Controls.Add(this.tc);
            this.Controls.Add(this.btnNext);
            this.Controls.Add(this.menuStrip1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.KeyPreview = true;
            this.MainMenuStrip = this.menuStrip1;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "TfrmWizard";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Create System Wizard";
            this.Load += new System.EventHandler(this.TfrmWizard_Load);
            this.Shown += new System.EventHandler(this.TfrmWizard_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.tc)).EndInit();
            this.tc.ResumeLayout(false);
            this.pageRooms.ResumeLayout(false);
            this.pageRooms.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboFloor.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcRooms)).EndInit();
            this.cmRightClick.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataSet1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTable1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTable2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTable3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvRooms)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboModelType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edTotalRequired)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edTotalSensible)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edTotalHeating)).EndInit();
            this.pageSystemType.ResumeLayout(false);
            this.pageSystemType.PerformLayout();
            this.startGroupBox.ResumeLayout(false);
            this.startGroupBox.PerformLayout();
            this.startFlowLayoutPanel.ResumeLayout(false);
            this.startFlowLayoutPanel.PerformLayout();
            this.systemGroupBox.ResumeLayout(false);
            this.systemGroupBox.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.pageVRFOptions.ResumeLayout(false);
            this.vrfOptionsGroupBox.ResumeLayout(false);
            this.vrfOptionsGroupBox.PerformLayout();
            this.pageBuildingLayout.ResumeLayout(false);
            this.grpFloors.ResumeLayout(false);
            this.grpFloors.PerformLayout();
            this.grpOutdoor.ResumeLayout(false);
            this.grpOutdoor.PerformLayout();
            this.pageFloors.ResumeLayout(false);
            this.pageFloors.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gcFloors)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvFloors)).EndInit();
            this.pageInputStyle.ResumeLayout(false);
            this.inputStayleGroupBox.ResumeLayout(false);
            this.inputStayleGroupBox.PerformLayout();
            this.pageIDUList.ResumeLayout(false);
            this.pageIDUList.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gcIDUList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvIDUList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboModelType2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboModel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboFloor2.Properties)).EndInit();
            this.pageProductRange.ResumeLayout(false);
            this.pageProductRange.PerformLayout();
            this.gbControls.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.comboProductRange.Properties)).EndInit();
            this.tabSplitSystem.ResumeLayout(false);
            this.tabSplitSystem.PerformLayout();
            this.grpIndoorUnitType.ResumeLayout(false);
            this.grpIndoorUnitType.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cboIndoorUnitTypes.Properties)).EndInit();
            this.grpSplitOU.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataSet2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTable4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboOU)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemGridLookUpEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboDivision.Properties)).EndInit();
            this.grpSystemType.ResumeLayout(false);
            this.grpSystemType.PerformLayout();
            this.xtraTabPageLoadImage.ResumeLayout(false);
            this.xtraTabPageLoadImage.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PreviewBackgroundBox)).EndInit();
            this.tabSelectOutdoor.ResumeLayout(false);
            this.tabSelectOutdoor.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gcSelectOutdoor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsSelectOutdoor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbSystems)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvSelectOutdoor)).EndInit();
            this.tpgSystemType.ResumeLayout(false);
            this.tpgSystemType.PerformLayout();
            this.gboxSystemType.ResumeLayout(false);
            this.gboxSystemType.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dsACCalc)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
