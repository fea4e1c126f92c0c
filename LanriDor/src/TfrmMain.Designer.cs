using System.Data;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Docking;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraTab;
using DevExpress.XtraTabbedMdi;

namespace LanriDor
{
    public partial class TfrmMain
    {
        #region Windows Form Designer generated code

        /// <summary>
        /// Creates the window's controls, bars, menus and dock panels; the bar items that the main
        /// menu holds are set here, the tool bars, dock panels and their content in
        /// InitializeComponentPart2, which also ends the initialisation.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.dockManager = new DockManager(this.components);
            this.dpToolbox = new DockPanel();
            this.dockPanel1_Container = new ControlContainer();
            this.dockPanel2_Container = new ControlContainer();
            this.dpExplore = new DockPanel();
            this.controlContainer1 = new TableLayoutPanel();
            this.defaultLookAndFeel1 = new DefaultLookAndFeel(this.components);
            this.imageList1 = new ImageList(this.components);
            this.applicationMenu1 = new ApplicationMenu(this.components);
            this.tvExplore = new TreeView();
            this.toolStrip1 = new ToolStrip();
            this.listView1 = new ListView();
            this.columnHeader1 = new ColumnHeader();
            this.columnHeader2 = new ColumnHeader();
            this.columnHeader3 = new ColumnHeader();
            this.columnHeader4 = new ColumnHeader();
            this.imgListBranches = new ImageList(this.components);
            this.cmExplorerProject = new ContextMenuStrip(this.components);
            this.mnuNewSystem = new ToolStripMenuItem();
            this.mnuWizard = new ToolStripMenuItem();
            this.mnuBlankSystem = new ToolStripMenuItem();
            this.toolStripSeparator1 = new ToolStripSeparator();
            this.mnuCloseProject = new ToolStripMenuItem();
            this.mnuSaveProject = new ToolStripMenuItem();
            this.gcOther = new GroupControl();
            this.gcControls = new GroupControl();
            this.gcOutdoor = new GroupControl();
            this.gcPipeElements = new GroupControl();
            this.gcSystemControls = new GroupControl();
            this.ribbonPageGroup1 = new RibbonPageGroup();
            this.mnuNewProject = new ToolStripMenuItem();
            this.cmNewProject = new ContextMenuStrip(this.components);
            this.gcIndoorUnits = new GroupControl();
            this.pmMRU = new PopupMenu(this.components);
            this.lstBranches = new ListView();
            this.columnHeader5 = new ColumnHeader();
            this.columnHeader6 = new ColumnHeader();
            this.columnHeader7 = new ColumnHeader();
            this.lstProjectDiameter_old = new ListView();
            this.columnHeader8 = new ColumnHeader();
            this.columnHeader9 = new ColumnHeader();
            this.columnHeader10 = new ColumnHeader();
            this.columnHeader11 = new ColumnHeader();
            this.columnHeader12 = new ColumnHeader();
            this.tabControlInformation = new XtraTabControl();
            this.tabBranches = new XtraTabPage();
            this.lstBranches1 = new ListView();
            this.colListCode = new ColumnHeader();
            this.colListModel = new ColumnHeader();
            this.colListQty = new ColumnHeader();
            this.tabProjectOverView = new XtraTabPage();
            this.lstProjectDiameter = new ListView();
            this.columnHeader16 = new ColumnHeader();
            this.columnHeader20 = new ColumnHeader();
            this.tabPiping = new XtraTabPage();
            this.lstPipeDiameters = new ListView();
            this.chCode = new ColumnHeader();
            this.chTube = new ColumnHeader();
            this.chSize = new ColumnHeader();
            this.chDischarge = new ColumnHeader();
            this.chTotalLength = new ColumnHeader();
            this.mdiManager = new XtraTabbedMdiManager(this.components);
            this.dsEquipment = new DataSet();
            this.dataTable1 = new DataTable();
            this.projectPropertiesToolStripMenuItem = new ToolStripMenuItem();
            this.panel2 = new Panel();
            this.lbDuties = new Label();
            this.lbDutSmallestRoom = new LabelControl();
            this.lbTotalOUHeating = new LabelControl();
            this.lbTotalOUCooling = new LabelControl();
            this.lbIndoorUnitCount = new LabelControl();
            this.lbTotalDistrubutedSensible = new LabelControl();
            this.lbTotalDistrubutedHeating = new LabelControl();
            this.lbTotalDistrubutedCooling = new LabelControl();
            this.lbDutInSensible = new LabelControl();
            this.lbDutInHeating = new LabelControl();
            this.lbDutInCooling = new LabelControl();
            this.lbDutIndoorTotal = new LabelControl();
            this.lbDutOutHeating = new LabelControl();
            this.lbDutOutCooling = new LabelControl();
            this.lbDutOutdoor = new LabelControl();
            this.lbCapacityRatio = new LabelControl();
            this.lbLimitDensityMax = new Label();
            this.lbAddCharge = new Label();
            this.lbAdditionalCharge = new Label();
            this.lbLimitDensity = new Label();
            this.lbLD = new Label();
            this.lbTotalOUNominalHeating = new LabelControl();
            this.lbTotalOUNominalCooling = new LabelControl();
            this.lbNominalColumnTitle = new LabelControl();
            this.lbTotalIUNominalCooling = new LabelControl();
            this.lbTotalIUNominalHeating = new LabelControl();
            this.panel1 = new Panel();
            this.lbNominalColumnTitle2 = new LabelControl();
            this.lbDistributedColumnTitle = new LabelControl();
            this.lbCorectedColumnTitle = new LabelControl();
            this.rdoBeforeExtensionDuties = new RadioButton();
            this.rdoAfterExtensionDuties = new RadioButton();
            this.panel3 = new Panel();
            this.button2 = new Button();
            this.button1 = new Button();
            this.lbCOPValue = new LabelControl();
            this.lbEERValue = new LabelControl();
            this.panel5 = new Panel();
            this.lbEERTitle = new LabelControl();
            this.lbCOPTitle = new LabelControl();
            this.gridControl1 = new GridControl();
            this.gridView1 = new GridView();
            this.propertyGrid1 = new PropertyGrid();
            this.flowLayoutPanel1 = new FlowLayoutPanel();
            this.RestrictionsSet1 = new Panel();
            this.lbOf1 = new LabelControl();
            this.lbMaxMaxTubingLength = new LabelControl();
            this.lbTotalPipeUsed = new LabelControl();
            this.lbMaxTubingLength = new LabelControl();
            this.RestrictionsSet2 = new Panel();
            this.lbMainTubingLengthEquivalent = new LabelControl();
            this.lbMaxMainTubingLength = new LabelControl();
            this.lbOf2 = new LabelControl();
            this.lbMainTubingLength = new LabelControl();
            this.RestrictionsSet10 = new Panel();
            this.labelControl1 = new LabelControl();
            this.lbLongestToShortest = new LabelControl();
            this.lbLongestToShortestValue = new LabelControl();
            this.lbMaxLongShortBranch = new LabelControl();
            this.RestrictionsSet3 = new Panel();
            this.lbFromFirstBranchToFarthestIULimit = new LabelControl();
            this.lbFromFirstBranchToFarthestIUValue = new LabelControl();
            this.lbFromfirstBranchToFarthestIU = new LabelControl();
            this.lbOf3 = new LabelControl();
            this.RestrictionsSet4 = new Panel();
            this.lbBranchIndoorLength = new LabelControl();
            this.lbOf4 = new LabelControl();
            this.lbMaxBranchToIndoor = new LabelControl();
            this.lbBranchIndoorLengthValue = new LabelControl();
            this.RestrictionsSet11 = new Panel();
            this.lbCVKIndoorLength = new LabelControl();
            this.lbOf10 = new LabelControl();
            this.lbMaxCVKToIndoor = new LabelControl();
            this.lbCVKIndoorLengthValue = new LabelControl();
            this.RestrictionsSet5 = new Panel();
            this.lbTotalTubingLength = new LabelControl();
            this.lbOf5 = new LabelControl();
            this.lbTotalTubingLengthValue = new LabelControl();
            this.lbMaxTotalTubingLength = new LabelControl();
            this.RestrictionsSet6 = new Panel();
            this.lbSubTubingLength = new LabelControl();
            this.lbOf9 = new LabelControl();
            this.lbSubTubingLengthValue = new LabelControl();
            this.lbSubTubingLengthLimit = new LabelControl();
            this.lbHeightRestrictions = new LabelControl();
            this.RestrictionsSet7 = new Panel();
            this.lbMaxIndoorHeight = new LabelControl();
            this.lbH2 = new LabelControl();
            this.lbOf6 = new LabelControl();
            this.lbIndoorToIndoor = new LabelControl();
            this.RestrictionsSet8 = new Panel();
            this.lbMaxOutdoorHeight = new LabelControl();
            this.lbH3 = new LabelControl();
            this.lbOf7 = new LabelControl();
            this.lbOutdoorToOutdoor = new LabelControl();
            this.RestrictionsSet9 = new Panel();
            this.lbH1Max = new LabelControl();
            this.lbH1 = new LabelControl();
            this.lbOf8 = new LabelControl();
            this.lbIndoorToOutdoor = new LabelControl();
            this.toolStripNewSystemButton = new ToolStripButton();
            this.lbDutCapactiy = new LabelControl();
            this.barDockControlLeft = new BarDockControl();
            this.barDockControlRight = new BarDockControl();
            this.barDockControlBottom = new BarDockControl();
            this.barDockControlTop = new BarDockControl();
            this.barManager = new BarManager(this.components);
            this.barMainMenu = new Bar();
            this.barFile = new BarSubItem();
            this.barOpen = new BarButtonItem();
            this.barSave = new BarButtonItem();
            this.barSaveAs = new BarButtonItem();
            this.barCloseProject = new BarButtonItem();
            this.barPrint = new BarButtonItem();
            this.barExportToAutoCad = new BarButtonItem();
            this.barExportEquipmentListDropDown = new BarButtonItem();
            this.popupExportEquipmentList = new PopupMenu(this.components);
            this.barExportEquipmentListForProject = new BarButtonItem();
            this.barExportEquipmentListForSystem = new BarButtonItem();
            this.barPriceList = new BarButtonItem();
            this.barSettings = new BarButtonItem();
            this.barExit = new BarButtonItem();
            this.toolBarFile = new Bar();
            this.barEdit = new BarSubItem();
            this.barUndo = new BarButtonItem();
            this.barRedo = new BarButtonItem();
            this.barCopy = new BarButtonItem();
            this.barPaste = new BarButtonItem();
            this.barDelete = new BarButtonItem();
            this.toolBarEdit = new Bar();
            this.barProject = new BarSubItem();
            this.barNewSystem = new BarButtonItem();
            this.barProjectProperties = new BarButtonItem();
            this.barSystem = new BarSubItem();
            this.barConvertSystemPipeType = new BarButtonItem();
            this.barConvertToPrinciple = new BarButtonItem();
            this.barCloneSystem = new BarButtonItem();
            this.barAutomaticPipingWiring = new BarButtonItem();
            this.barSelectNextCommunicationWithZeroLength = new BarButtonItem();
            this.barSystemProperties = new BarButtonItem();
            this.barConvertToMounting = new BarButtonItem();
            this.barClearSystem = new BarButtonItem();
            this.barUpdateOldWorelessControllers = new BarButtonItem();
            this.toolBarSystem = new Bar();
            this.barScheme = new BarSubItem();
            this.barSelectMode = new BarButtonItem();
            this.barDrawMode = new BarButtonItem();
            this.barBackground = new BarButtonItem();
            this.toolBarScheme = new Bar();
            this.barView = new BarSubItem();
            this.barBackgroundColor = new BarButtonItem();
            this.barOpacity = new BarButtonItem();
            this.barPipesCodes = new BarButtonItem();
            this.barBranchesModels = new BarButtonItem();
            this.barLengths = new BarButtonItem();
            this.barHighlight = new BarButtonItem();
            this.barFitToScreen = new BarButtonItem();
            this.barZoomIn = new BarButtonItem();
            this.barZoomOut = new BarButtonItem();
            this.barRoomNames = new BarButtonItem();
            this.barDuties = new BarButtonItem();
            this.barHideDuties = new BarButtonItem();
            this.barShowDistributedCooling = new BarButtonItem();
            this.barShowDistributedHeating = new BarButtonItem();
            this.barShowCorrectedCooling = new BarButtonItem();
            this.barShowCorrectedHeating = new BarButtonItem();
            this.popupDuties = new PopupMenu(this.components);
            this.trkOpacity = new BarEditItem();
            this.repositoryItemTrackBar1 = new RepositoryItemTrackBar();
            this.opacityPopupMenu = new PopupMenu(this.components);
            this.barRecentProjects = new BarButtonItem();
            this.informationDockPanel = new DockPanel();
            this.informationControlContainer = new ControlContainer();
            this.dutiesDockPanel = new DockPanel();
            this.controlContainer2 = new ControlContainer();
            this.tabControlDuties = new XtraTabControl();
            this.tabDuties = new XtraTabPage();
            this.lengthRestrictionsDockPanel = new DockPanel();
            this.controlContainer3 = new ControlContainer();
            this.lengthRestrictionTabControl = new XtraTabControl();
            this.lengthRestrictionTabPage = new XtraTabPage();
            this.thumbnailDockPanel = new DockPanel();
            this.thumbnailControlContainer = new ControlContainer();
            this.panelContainer4 = new DockPanel();
            this.panelContainer1 = new DockPanel();
            this.panelContainer3 = new DockPanel();
            this.panelContainer2 = new DockPanel();
            this.barThumbnailWindow = new BarButtonItem();
            this.barInformationWindow = new BarButtonItem();
            this.barLengthRestrictionWindow = new BarButtonItem();
            this.barDutiesWindow = new BarButtonItem();
            this.barProjectExplorerWindow = new BarButtonItem();
            this.barToolboxWindow = new BarButtonItem();
            this.popupWindows = new PopupMenu(this.components);
            this.barWindows = new BarButtonItem();
            this.barAndDockingController = new BarAndDockingController(this.components);
            this.toolBarZoom = new Bar();
            this.toolBars = new PopupMenu(this.components);
            this.barToolbars = new BarButtonItem();
            this.controllerForMdiManager = new BarAndDockingController(this.components);
            this.barInstallationSpace = new BarButtonItem();
            this.barZoomFrame = new BarButtonItem();
            this.barNewProject = new BarButtonItem();
            this.barMaintenanceArea = new BarButtonItem();
            this.barEnableDiableUnitsMinSize = new BarButtonItem();
            this.barEnableDiableSolenoidActualSize = new BarButtonItem();
            this.lbSCOPValue = new LabelControl();
            this.lbSEERValue = new LabelControl();
            this.lbSEERTitle = new LabelControl();
            this.lbSCOPTitle = new LabelControl();
            this.lbSCOP3wValue = new LabelControl();
            this.lbSEER3wValue = new LabelControl();
            this.lbCOP3wValue = new LabelControl();
            this.lbEER3wValue = new LabelControl();
            this.panel4 = new Panel();
            this.lb3PipeCaption = new LabelControl();
            this.lb2PipeCaption = new LabelControl();
            this.lblUKSCOPMixedModeValue = new LabelControl();
            this.lblUKSCOPSingleModeValue = new LabelControl();
            this.lblUKSCOPTitle = new LabelControl();
            this.lblESEERUKMixedModeValue = new LabelControl();
            this.lblESEERUKSingleModeValue = new LabelControl();
            this.lblESEERUKTitle = new LabelControl();
            this.lblESEEREuroventMixedModeValue = new LabelControl();
            this.lblESEEREuroventSingleModeValue = new LabelControl();
            this.lblESEEREuroventTitle = new LabelControl();
            this.barShowIndoorUnitName = new BarButtonItem();
            this.popupAutomaticPipingWiring = new PopupMenu(this.components);
            this.barAutoPipingWiringDropDown = new BarButtonItem();
            this.barAutomaticPipingAndWiring = new BarButtonItem();
            this.barGrabTool = new BarButtonItem();
            this.barCalculationTable = new BarButtonItem();
            this.RestrictionsSet12 = new Panel();
            this.lbBranchHRIndoorLength = new LabelControl();
            this.lbOf12 = new LabelControl();
            this.lbBranchHRIndoorLengthValue = new LabelControl();
            this.lbMaxBranchToHRToIndoor = new LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.applicationMenu1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pmMRU)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupExportEquipmentList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupAutomaticPipingWiring)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.opacityPopupMenu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTrackBar1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupDuties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupWindows)).BeginInit();
            this.thumbnailDockPanel.SuspendLayout();
            this.informationDockPanel.SuspendLayout();
            this.informationControlContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tabControlInformation)).BeginInit();
            this.tabControlInformation.SuspendLayout();
            this.tabPiping.SuspendLayout();
            this.tabBranches.SuspendLayout();
            this.tabProjectOverView.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsEquipment)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTable1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            this.lengthRestrictionsDockPanel.SuspendLayout();
            this.controlContainer3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lengthRestrictionTabControl)).BeginInit();
            this.lengthRestrictionTabControl.SuspendLayout();
            this.lengthRestrictionTabPage.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            this.RestrictionsSet1.SuspendLayout();
            this.RestrictionsSet2.SuspendLayout();
            this.RestrictionsSet10.SuspendLayout();
            this.RestrictionsSet3.SuspendLayout();
            this.RestrictionsSet4.SuspendLayout();
            this.RestrictionsSet5.SuspendLayout();
            this.RestrictionsSet11.SuspendLayout();
            this.RestrictionsSet12.SuspendLayout();
            this.RestrictionsSet6.SuspendLayout();
            this.RestrictionsSet7.SuspendLayout();
            this.RestrictionsSet8.SuspendLayout();
            this.RestrictionsSet9.SuspendLayout();
            this.dutiesDockPanel.SuspendLayout();
            this.controlContainer2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tabControlDuties)).BeginInit();
            this.tabControlDuties.SuspendLayout();
            this.tabDuties.SuspendLayout();
            this.dpExplore.SuspendLayout();
            this.dockPanel2_Container.SuspendLayout();
            this.controlContainer1.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.dpToolbox.SuspendLayout();
            this.dockPanel1_Container.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gcPipeElements)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcOther)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcControls)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcSystemControls)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcIndoorUnits)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcOutdoor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.toolBars)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barAndDockingController)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dockManager)).BeginInit();
            this.panelContainer3.SuspendLayout();
            this.panelContainer4.SuspendLayout();
            this.panelContainer2.SuspendLayout();
            this.panelContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mdiManager)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.controllerForMdiManager)).BeginInit();
            this.cmExplorerProject.SuspendLayout();
            this.cmNewProject.SuspendLayout();
            this.SuspendLayout();
            // 
            // barManager
            // 
            this.barManager.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.barMainMenu,
            this.toolBarFile,
            this.toolBarEdit,
            this.toolBarSystem,
            this.toolBarScheme,
            this.toolBarZoom});
            this.barManager.Controller = this.barAndDockingController;
            this.barManager.DockControls.Add(this.barDockControlTop);
            this.barManager.DockControls.Add(this.barDockControlBottom);
            this.barManager.DockControls.Add(this.barDockControlLeft);
            this.barManager.DockControls.Add(this.barDockControlRight);
            this.barManager.DockManager = this.dockManager;
            this.barManager.Form = this;
            this.barManager.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.barFile,
            this.barNewProject,
            this.barOpen,
            this.barRecentProjects,
            this.barSave,
            this.barSaveAs,
            this.barCloseProject,
            this.barPrint,
            this.barExportToAutoCad,
            this.barExportEquipmentListDropDown,
            this.barExportEquipmentListForProject,
            this.barExportEquipmentListForSystem,
            this.barCalculationTable,
            this.barPriceList,
            this.barSettings,
            this.barExit,
            this.barEdit,
            this.barUndo,
            this.barRedo,
            this.barCopy,
            this.barPaste,
            this.barDelete,
            this.barProject,
            this.barNewSystem,
            this.barProjectProperties,
            this.barSystem,
            this.barConvertSystemPipeType,
            this.barConvertToMounting,
            this.barConvertToPrinciple,
            this.barCloneSystem,
            this.barClearSystem,
            this.barAutoPipingWiringDropDown,
            this.barAutomaticPipingWiring,
            this.barAutomaticPipingAndWiring,
            this.barSelectNextCommunicationWithZeroLength,
            this.barSystemProperties,
            this.barUpdateOldWorelessControllers,
            this.barScheme,
            this.barSelectMode,
            this.barDrawMode,
            this.barGrabTool,
            this.barBackground,
            this.barView,
            this.barBackgroundColor,
            this.barOpacity,
            this.trkOpacity,
            this.barPipesCodes,
            this.barLengths,
            this.barBranchesModels,
            this.barRoomNames,
            this.barShowIndoorUnitName,
            this.barInstallationSpace,
            this.barMaintenanceArea,
            this.barEnableDiableUnitsMinSize,
            this.barEnableDiableSolenoidActualSize,
            this.barHighlight,
            this.barDuties,
            this.barHideDuties,
            this.barShowDistributedCooling,
            this.barShowDistributedHeating,
            this.barShowCorrectedCooling,
            this.barShowCorrectedHeating,
            this.barFitToScreen,
            this.barZoomFrame,
            this.barZoomIn,
            this.barZoomOut,
            this.barWindows,
            this.barThumbnailWindow,
            this.barInformationWindow,
            this.barLengthRestrictionWindow,
            this.barDutiesWindow,
            this.barProjectExplorerWindow,
            this.barToolboxWindow,
            this.barToolbars});
            this.barManager.MainMenu = this.barMainMenu;
            this.barManager.MaxItemId = 90;
            this.barManager.HighlightedLinkChanged += new DevExpress.XtraBars.HighlightedLinkChangedEventHandler(this.OnHighlightedLinkChanged);
            // 
            // barMainMenu
            // 
            this.barMainMenu.BarName = "Main menu";
            this.barMainMenu.DockCol = 0;
            this.barMainMenu.DockRow = 0;
            this.barMainMenu.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.barMainMenu.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barFile),
            new DevExpress.XtraBars.LinkPersistInfo(this.barEdit),
            new DevExpress.XtraBars.LinkPersistInfo(this.barProject),
            new DevExpress.XtraBars.LinkPersistInfo(this.barSystem),
            new DevExpress.XtraBars.LinkPersistInfo(this.barScheme),
            new DevExpress.XtraBars.LinkPersistInfo(this.barView)});
            this.barMainMenu.OptionsBar.MultiLine = true;
            this.barMainMenu.OptionsBar.UseWholeRow = true;
            this.barMainMenu.Text = "Main menu";
            // 
            // barFile
            // 
            this.barFile.Caption = "xFile";
            this.barFile.Id = 0;
            this.barFile.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barNewProject),
            new DevExpress.XtraBars.LinkPersistInfo(this.barOpen),
            new DevExpress.XtraBars.LinkPersistInfo(this.barRecentProjects),
            new DevExpress.XtraBars.LinkPersistInfo(this.barSave),
            new DevExpress.XtraBars.LinkPersistInfo(this.barSaveAs),
            new DevExpress.XtraBars.LinkPersistInfo(this.barCloseProject),
            new DevExpress.XtraBars.LinkPersistInfo(this.barPrint, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.barExportToAutoCad),
            new DevExpress.XtraBars.LinkPersistInfo(this.barExportEquipmentListForProject),
            new DevExpress.XtraBars.LinkPersistInfo(this.barExportEquipmentListForSystem),
            new DevExpress.XtraBars.LinkPersistInfo(this.barPriceList),
            new DevExpress.XtraBars.LinkPersistInfo(this.barSettings, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.barExit, true)});
            this.barFile.Name = "barFile";
            // 
            // barNewProject
            // 
            this.barNewProject.Caption = "xNew project";
            this.barNewProject.Id = 1;
            this.barNewProject.Name = "barNewProject";
            // 
            // barOpen
            // 
            this.barOpen.Caption = "xOpen";
            this.barOpen.Id = 2;
            this.barOpen.Name = "barOpen";
            // 
            // barRecentProjects
            // 
            this.barRecentProjects.ActAsDropDown = true;
            this.barRecentProjects.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.DropDown;
            this.barRecentProjects.Caption = "xRecent projects";
            this.barRecentProjects.DropDownControl = this.pmMRU;
            this.barRecentProjects.Id = 3;
            this.barRecentProjects.Name = "barRecentProjects";
            // 
            // pmMRU
            // 
            this.pmMRU.Manager = this.barManager;
            this.pmMRU.Name = "pmMRU";
            // 
            // applicationMenu1
            // 
            this.applicationMenu1.Manager = this.barManager;
            this.applicationMenu1.Name = "applicationMenu1";
            // 
            // barSave
            // 
            this.barSave.Caption = "xSave";
            this.barSave.Id = 4;
            this.barSave.Name = "barSave";
            // 
            // barSaveAs
            // 
            this.barSaveAs.Caption = "xSave as";
            this.barSaveAs.Id = 5;
            this.barSaveAs.Name = "barSaveAs";
            // 
            // barCloseProject
            // 
            this.barCloseProject.Caption = "xClose project";
            this.barCloseProject.Id = 6;
            this.barCloseProject.Name = "barCloseProject";
            // 
            // barPrint
            // 
            this.barPrint.Caption = "xPrint";
            this.barPrint.Id = 7;
            this.barPrint.Name = "barPrint";
            // 
            // barExportToAutoCad
            // 
            this.barExportToAutoCad.Caption = "xExport to AutoCAD";
            this.barExportToAutoCad.Id = 8;
            this.barExportToAutoCad.Name = "barExportToAutoCad";
            // 
            // barExportEquipmentListDropDown
            // 
            this.barExportEquipmentListDropDown.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.DropDown;
            this.barExportEquipmentListDropDown.Caption = "xExport equipment list";
            this.barExportEquipmentListDropDown.DropDownControl = this.popupExportEquipmentList;
            this.barExportEquipmentListDropDown.Id = 9;
            this.barExportEquipmentListDropDown.Name = "barExportEquipmentListDropDown";
            // 
            // popupExportEquipmentList
            // 
            this.popupExportEquipmentList.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barExportEquipmentListForProject),
            new DevExpress.XtraBars.LinkPersistInfo(this.barExportEquipmentListForSystem)});
            this.popupExportEquipmentList.Manager = this.barManager;
            this.popupExportEquipmentList.Name = "popupExportEquipmentList";
            // 
            // barExportEquipmentListForProject
            // 
            this.barExportEquipmentListForProject.Caption = "xFor project";
            this.barExportEquipmentListForProject.Id = 10;
            this.barExportEquipmentListForProject.Name = "barExportEquipmentListForProject";
            // 
            // barExportEquipmentListForSystem
            // 
            this.barExportEquipmentListForSystem.Caption = "xFor system";
            this.barExportEquipmentListForSystem.Id = 11;
            this.barExportEquipmentListForSystem.Name = "barExportEquipmentListForSystem";
            // 
            // barCalculationTable
            // 
            this.barCalculationTable.Caption = "xCalculation table";
            this.barCalculationTable.Id = 12;
            this.barCalculationTable.Name = "barCalculationTable";
            // 
            // barPriceList
            // 
            this.barPriceList.Caption = "xPrice list";
            this.barPriceList.Id = 13;
            this.barPriceList.Name = "barPriceList";
            // 
            // barSettings
            // 
            this.barSettings.Caption = "xSettings";
            this.barSettings.Id = 14;
            this.barSettings.Name = "barSettings";
            this.barSettings.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnBarSettingsClick);
            // 
            // barExit
            // 
            this.barExit.Caption = "xExit";
            this.barExit.Id = 15;
            this.barExit.Name = "barExit";
            this.barExit.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnBarExitClick);
            // 
            // barEdit
            // 
            this.barEdit.Caption = "xEdit";
            this.barEdit.Id = 16;
            this.barEdit.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barUndo),
            new DevExpress.XtraBars.LinkPersistInfo(this.barRedo),
            new DevExpress.XtraBars.LinkPersistInfo(this.barCopy, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.barPaste),
            new DevExpress.XtraBars.LinkPersistInfo(this.barDelete)});
            this.barEdit.Name = "barEdit";
            // 
            // barUndo
            // 
            this.barUndo.Caption = "xUndo";
            this.barUndo.Id = 17;
            this.barUndo.Name = "barUndo";
            // 
            // barRedo
            // 
            this.barRedo.Caption = "xRedo";
            this.barRedo.Id = 18;
            this.barRedo.Name = "barRedo";
            // 
            // barCopy
            // 
            this.barCopy.Caption = "xCopy";
            this.barCopy.Id = 19;
            this.barCopy.Name = "barCopy";
            // 
            // barPaste
            // 
            this.barPaste.Caption = "xPaste";
            this.barPaste.Id = 20;
            this.barPaste.Name = "barPaste";
            // 
            // barDelete
            // 
            this.barDelete.Caption = "xDelete";
            this.barDelete.Id = 21;
            this.barDelete.Name = "barDelete";
            // 
            // barProject
            // 
            this.barProject.Caption = "xProject";
            this.barProject.Id = 22;
            this.barProject.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barNewSystem),
            new DevExpress.XtraBars.LinkPersistInfo(this.barCalculationTable),
            new DevExpress.XtraBars.LinkPersistInfo(this.barProjectProperties, true)});
            this.barProject.Name = "barProject";
            // 
            // barNewSystem
            // 
            this.barNewSystem.Caption = "xNew system";
            this.barNewSystem.Id = 23;
            this.barNewSystem.Name = "barNewSystem";
            // 
            // barProjectProperties
            // 
            this.barProjectProperties.Caption = "xProject properties";
            this.barProjectProperties.Id = 24;
            this.barProjectProperties.Name = "barProjectProperties";
            // 
            // barSystem
            // 
            this.barSystem.Caption = "xSystem";
            this.barSystem.Id = 25;
            this.barSystem.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barConvertSystemPipeType),
            new DevExpress.XtraBars.LinkPersistInfo(this.barConvertToMounting),
            new DevExpress.XtraBars.LinkPersistInfo(this.barConvertToPrinciple),
            new DevExpress.XtraBars.LinkPersistInfo(this.barCloneSystem),
            new DevExpress.XtraBars.LinkPersistInfo(this.barClearSystem),
            new DevExpress.XtraBars.LinkPersistInfo(this.barAutomaticPipingWiring, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.barAutomaticPipingAndWiring),
            new DevExpress.XtraBars.LinkPersistInfo(this.barSelectNextCommunicationWithZeroLength),
            new DevExpress.XtraBars.LinkPersistInfo(this.barSystemProperties, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.barUpdateOldWorelessControllers)});
            this.barSystem.Name = "barSystem";
            // 
            // barConvertSystemPipeType
            // 
            this.barConvertSystemPipeType.Caption = "xConvert pipe type";
            this.barConvertSystemPipeType.Id = 26;
            this.barConvertSystemPipeType.Name = "barConvertSystemPipeType";
            // 
            // barConvertToMounting
            // 
            this.barConvertToMounting.Caption = "xConvert to mounting";
            this.barConvertToMounting.Id = 27;
            this.barConvertToMounting.Name = "barConvertToMounting";
            // 
            // barConvertToPrinciple
            // 
            this.barConvertToPrinciple.Caption = "xConvert to principle";
            this.barConvertToPrinciple.Id = 28;
            this.barConvertToPrinciple.Name = "barConvertToPrinciple";
            // 
            // barCloneSystem
            // 
            this.barCloneSystem.Caption = "xClone system";
            this.barCloneSystem.Id = 29;
            this.barCloneSystem.Name = "barCloneSystem";
            // 
            // barClearSystem
            // 
            this.barClearSystem.Caption = "xClear system";
            this.barClearSystem.Id = 30;
            this.barClearSystem.Name = "barClearSystem";
            // 
            // barAutoPipingWiringDropDown
            // 
            this.barAutoPipingWiringDropDown.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.DropDown;
            this.barAutoPipingWiringDropDown.Caption = "xAutomatic piping and wiring";
            this.barAutoPipingWiringDropDown.DropDownControl = this.popupAutomaticPipingWiring;
            this.barAutoPipingWiringDropDown.Id = 31;
            this.barAutoPipingWiringDropDown.Name = "barAutoPipingWiringDropDown";
            // 
            // popupAutomaticPipingWiring
            // 
            this.popupAutomaticPipingWiring.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barAutomaticPipingWiring),
            new DevExpress.XtraBars.LinkPersistInfo(this.barAutomaticPipingAndWiring)});
            this.popupAutomaticPipingWiring.Manager = this.barManager;
            this.popupAutomaticPipingWiring.Name = "popupAutomaticPipingWiring";
            // 
            // barAutomaticPipingWiring
            // 
            this.barAutomaticPipingWiring.Caption = "xAutomatic piping";
            this.barAutomaticPipingWiring.Id = 32;
            this.barAutomaticPipingWiring.Name = "barAutomaticPipingWiring";
            // 
            // barAutomaticPipingAndWiring
            // 
            this.barAutomaticPipingAndWiring.Caption = "xAutomatic piping and wiring";
            this.barAutomaticPipingAndWiring.Id = 33;
            this.barAutomaticPipingAndWiring.Name = "barAutomaticPipingAndWiring";
            // 
            // barSelectNextCommunicationWithZeroLength
            // 
            this.barSelectNextCommunicationWithZeroLength.Caption = "xSelect next zero length";
            this.barSelectNextCommunicationWithZeroLength.Id = 34;
            this.barSelectNextCommunicationWithZeroLength.Name = "barSelectNextCommunicationWithZeroLength";
            // 
            // barSystemProperties
            // 
            this.barSystemProperties.Caption = "xSystem properties";
            this.barSystemProperties.Id = 35;
            this.barSystemProperties.Name = "barSystemProperties";
            // 
            // barUpdateOldWorelessControllers
            // 
            this.barUpdateOldWorelessControllers.Caption = "xUpdate old wireless controllers";
            this.barUpdateOldWorelessControllers.Id = 36;
            this.barUpdateOldWorelessControllers.Name = "barUpdateOldWorelessControllers";
            // 
            // barScheme
            // 
            this.barScheme.Caption = "xScheme";
            this.barScheme.Id = 37;
            this.barScheme.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barSelectMode),
            new DevExpress.XtraBars.LinkPersistInfo(this.barDrawMode),
            new DevExpress.XtraBars.LinkPersistInfo(this.barGrabTool),
            new DevExpress.XtraBars.LinkPersistInfo(this.barBackground, true)});
            this.barScheme.Name = "barScheme";
            // 
            // barSelectMode
            // 
            this.barSelectMode.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            this.barSelectMode.Caption = "xSelect";
            this.barSelectMode.GroupIndex = 1;
            this.barSelectMode.Id = 38;
            this.barSelectMode.Name = "barSelectMode";
            this.barSelectMode.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnSelectModeClick);
            // 
            // barDrawMode
            // 
            this.barDrawMode.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            this.barDrawMode.Caption = "xDraw";
            this.barDrawMode.GroupIndex = 1;
            this.barDrawMode.Id = 39;
            this.barDrawMode.Name = "barDrawMode";
            // 
            // barGrabTool
            // 
            this.barGrabTool.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            this.barGrabTool.Caption = "xGrab";
            this.barGrabTool.GroupIndex = 1;
            this.barGrabTool.Id = 40;
            this.barGrabTool.Name = "barGrabTool";
            // 
            // barBackground
            // 
            this.barBackground.Caption = "xBackground";
            this.barBackground.Id = 41;
            this.barBackground.Name = "barBackground";
            // 
            // barView
            // 
            this.barView.Caption = "xView";
            this.barView.Id = 42;
            this.barView.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barBackgroundColor),
            new DevExpress.XtraBars.LinkPersistInfo(this.barOpacity),
            new DevExpress.XtraBars.LinkPersistInfo(this.barPipesCodes, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.barLengths),
            new DevExpress.XtraBars.LinkPersistInfo(this.barBranchesModels),
            new DevExpress.XtraBars.LinkPersistInfo(this.barRoomNames),
            new DevExpress.XtraBars.LinkPersistInfo(this.barShowIndoorUnitName),
            new DevExpress.XtraBars.LinkPersistInfo(this.barInstallationSpace, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.barMaintenanceArea),
            new DevExpress.XtraBars.LinkPersistInfo(this.barEnableDiableUnitsMinSize),
            new DevExpress.XtraBars.LinkPersistInfo(this.barEnableDiableSolenoidActualSize),
            new DevExpress.XtraBars.LinkPersistInfo(this.barHighlight, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.barDuties),
            new DevExpress.XtraBars.LinkPersistInfo(this.barFitToScreen, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.barZoomFrame),
            new DevExpress.XtraBars.LinkPersistInfo(this.barZoomIn),
            new DevExpress.XtraBars.LinkPersistInfo(this.barZoomOut),
            new DevExpress.XtraBars.LinkPersistInfo(this.barWindows, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.barToolbars)});
            this.barView.Name = "barView";
            // 
            // barBackgroundColor
            // 
            this.barBackgroundColor.Caption = "xBackground color";
            this.barBackgroundColor.Id = 43;
            this.barBackgroundColor.Name = "barBackgroundColor";
            // 
            // barOpacity
            // 
            this.barOpacity.ActAsDropDown = true;
            this.barOpacity.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.DropDown;
            this.barOpacity.Caption = "xOpacity";
            this.barOpacity.DropDownControl = this.opacityPopupMenu;
            this.barOpacity.Id = 44;
            this.barOpacity.Name = "barOpacity";
            // 
            // opacityPopupMenu
            // 
            this.opacityPopupMenu.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.trkOpacity)});
            this.opacityPopupMenu.Manager = this.barManager;
            this.opacityPopupMenu.Name = "opacityPopupMenu";
            // 
            // trkOpacity
            // 
            this.trkOpacity.Edit = this.repositoryItemTrackBar1;
            this.trkOpacity.EditValue = 10;
            this.trkOpacity.Id = 45;
            this.trkOpacity.Name = "trkOpacity";
            this.trkOpacity.Width = 150;
            // 
            // repositoryItemTrackBar1
            // 
            this.repositoryItemTrackBar1.LargeChange = 1;
            this.repositoryItemTrackBar1.Maximum = 10;
            this.repositoryItemTrackBar1.Minimum = 0;
            this.repositoryItemTrackBar1.Name = "repositoryItemTrackBar1";
            // 
            // barPipesCodes
            // 
            this.barPipesCodes.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            this.barPipesCodes.Caption = "xPipe codes";
            this.barPipesCodes.Id = 46;
            this.barPipesCodes.Name = "barPipesCodes";
            // 
            // barLengths
            // 
            this.barLengths.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            this.barLengths.Caption = "xLengths";
            this.barLengths.Id = 47;
            this.barLengths.Name = "barLengths";
            // 
            // barBranchesModels
            // 
            this.barBranchesModels.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            this.barBranchesModels.Caption = "xBranch models";
            this.barBranchesModels.Id = 48;
            this.barBranchesModels.Name = "barBranchesModels";
            // 
            // barRoomNames
            // 
            this.barRoomNames.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            this.barRoomNames.Caption = "xRoom names";
            this.barRoomNames.Id = 49;
            this.barRoomNames.Name = "barRoomNames";
            // 
            // barShowIndoorUnitName
            // 
            this.barShowIndoorUnitName.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            this.barShowIndoorUnitName.Caption = "xIndoor unit names";
            this.barShowIndoorUnitName.Id = 50;
            this.barShowIndoorUnitName.Name = "barShowIndoorUnitName";
            // 
            // barInstallationSpace
            // 
            this.barInstallationSpace.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            this.barInstallationSpace.Caption = "xInstallation space";
            this.barInstallationSpace.Id = 51;
            this.barInstallationSpace.Name = "barInstallationSpace";
            // 
            // barMaintenanceArea
            // 
            this.barMaintenanceArea.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            this.barMaintenanceArea.Caption = "xMaintenance area";
            this.barMaintenanceArea.Id = 55;
            this.barMaintenanceArea.Name = "barMaintenanceArea";
            // 
            // barEnableDiableUnitsMinSize
            // 
            this.barEnableDiableUnitsMinSize.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            this.barEnableDiableUnitsMinSize.Caption = "xUnits minimum size";
            this.barEnableDiableUnitsMinSize.Id = 56;
            this.barEnableDiableUnitsMinSize.Name = "barEnableDiableUnitsMinSize";
            // 
            // barEnableDiableSolenoidActualSize
            // 
            this.barEnableDiableSolenoidActualSize.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            this.barEnableDiableSolenoidActualSize.Caption = "xSolenoid actual size";
            this.barEnableDiableSolenoidActualSize.Id = 57;
            this.barEnableDiableSolenoidActualSize.Name = "barEnableDiableSolenoidActualSize";
            // 
            // barHighlight
            // 
            this.barHighlight.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            this.barHighlight.Caption = "xHighlight";
            this.barHighlight.Id = 58;
            this.barHighlight.Name = "barHighlight";
            // 
            // barDuties
            // 
            this.barDuties.ActAsDropDown = true;
            this.barDuties.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.DropDown;
            this.barDuties.Caption = "xDuties";
            this.barDuties.DropDownControl = this.popupDuties;
            this.barDuties.Id = 59;
            this.barDuties.Name = "barDuties";
            // 
            // popupDuties
            // 
            this.popupDuties.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barHideDuties),
            new DevExpress.XtraBars.LinkPersistInfo(this.barShowDistributedCooling),
            new DevExpress.XtraBars.LinkPersistInfo(this.barShowDistributedHeating),
            new DevExpress.XtraBars.LinkPersistInfo(this.barShowCorrectedCooling),
            new DevExpress.XtraBars.LinkPersistInfo(this.barShowCorrectedHeating)});
            this.popupDuties.Manager = this.barManager;
            this.popupDuties.Name = "popupDuties";
            // 
            // barHideDuties
            // 
            this.barHideDuties.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            this.barHideDuties.Caption = "xHide duties";
            this.barHideDuties.Down = true;
            this.barHideDuties.GroupIndex = 2;
            this.barHideDuties.Id = 60;
            this.barHideDuties.Name = "barHideDuties";
            this.barHideDuties.Tag = LanriDor.Classes.enums.CapacitiesValues.HideDuties;
            this.barHideDuties.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnCorrespondingCapacitiesClick);
            // 
            // barShowDistributedCooling
            // 
            this.barShowDistributedCooling.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            this.barShowDistributedCooling.Caption = "xDistributed cooling";
            this.barShowDistributedCooling.GroupIndex = 2;
            this.barShowDistributedCooling.Id = 61;
            this.barShowDistributedCooling.Name = "barShowDistributedCooling";
            this.barShowDistributedCooling.Tag = LanriDor.Classes.enums.CapacitiesValues.ShowDistributedCooling;
            this.barShowDistributedCooling.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnCorrespondingCapacitiesClick);
            // 
            // barShowDistributedHeating
            // 
            this.barShowDistributedHeating.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            this.barShowDistributedHeating.Caption = "xDistributed heating";
            this.barShowDistributedHeating.GroupIndex = 2;
            this.barShowDistributedHeating.Id = 62;
            this.barShowDistributedHeating.Name = "barShowDistributedHeating";
            this.barShowDistributedHeating.Tag = LanriDor.Classes.enums.CapacitiesValues.ShowDistributedHeating;
            this.barShowDistributedHeating.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnCorrespondingCapacitiesClick);
            // 
            // barShowCorrectedCooling
            // 
            this.barShowCorrectedCooling.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            this.barShowCorrectedCooling.Caption = "xCorrected cooling";
            this.barShowCorrectedCooling.GroupIndex = 2;
            this.barShowCorrectedCooling.Id = 63;
            this.barShowCorrectedCooling.Name = "barShowCorrectedCooling";
            this.barShowCorrectedCooling.Tag = LanriDor.Classes.enums.CapacitiesValues.ShowCorrectedCooling;
            this.barShowCorrectedCooling.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnCorrespondingCapacitiesClick);
            // 
            // barShowCorrectedHeating
            // 
            this.barShowCorrectedHeating.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            this.barShowCorrectedHeating.Caption = "xCorrected heating";
            this.barShowCorrectedHeating.GroupIndex = 2;
            this.barShowCorrectedHeating.Id = 71;
            this.barShowCorrectedHeating.Name = "barShowCorrectedHeating";
            this.barShowCorrectedHeating.Tag = LanriDor.Classes.enums.CapacitiesValues.ShowCorrectedHeating;
            this.barShowCorrectedHeating.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnCorrespondingCapacitiesClick);
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
            this.barDockControlTop.Manager = this.barManager;
            this.barDockControlTop.Name = "barDockControlTop";
            this.barDockControlTop.Size = new System.Drawing.Size(1016, 0);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 734);
            this.barDockControlBottom.Manager = this.barManager;
            this.barDockControlBottom.Name = "barDockControlBottom";
            this.barDockControlBottom.Size = new System.Drawing.Size(1016, 0);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 0);
            this.barDockControlLeft.Manager = this.barManager;
            this.barDockControlLeft.Name = "barDockControlLeft";
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 734);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(1016, 0);
            this.barDockControlRight.Manager = this.barManager;
            this.barDockControlRight.Name = "barDockControlRight";
            this.barDockControlRight.Size = new System.Drawing.Size(0, 734);
            // 
            // TfrmMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1016, 734);
            this.Name = "TfrmMain";
            this.Text = "TfrmMain";
            this.InitializeComponentPart2();
        }

        #endregion
    }
}
