/*
 * Implements the main application window as a partial form class. The fields hold the
 * designer-built controls: docking panels, bar menus and toolbars, the duty and efficiency labels,
 * and the length-restriction label panels. It also holds the managers and presenters the window
 * owns. Each command property fetches its ICommand from GetCommand using a Commands key. The
 * action handlers convert a system's pipe type, run the wizard that creates a system, and open the
 * system and system-part property dialogs. The static handlers reach the window only through the
 * static Current field, which therefore has to point at the live form before any of them runs.
 */
using System;
using System.Data;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Windows.Input;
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
using Vrf.Core;
using Vrf.Presentation.Presenters;
using Vrf.Presentation.ViewModels;
using LanriDor.Components;
using LanriDor.Design;
using LanriDor.Forms;
using LanriDor.Persistence;
using LanriDor.TestingTools;
using InputManager = Vrf.Actions.Input.InputManager;
using SystemPart = Vrf.Presentation.ViewModels.Mounting.SystemViewModel.SystemPart;

namespace LanriDor
{
    /// <summary>
    /// Main window
    /// </summary>
	public partial class TfrmMain : Form
	{
		#region Fields

		/// <summary>
		/// Holds the shared instance returned by TSApplication.Instance when the form is
		/// constructed; ConvertSystem reads TSApplication.Instance directly instead of this field.
		/// </summary>
		public TSApplication TALVATOApplication = TSApplication.Instance;
        /// <summary>
        /// The static handlers CreateSystem, and through it DisableToolbarsWhenNoProject and
        /// RefreshButtons, reach the window only through this field; if it is null when they run,
        /// they throw.
        /// </summary>
        public static TfrmMain Current;
        /// <summary>
        /// May be null, or may have no ActiveDrawingPanel; OpenSystemForm checks both before
        /// refreshing branches.
        /// </summary>
        public static TfrmSystem ActiveSystemTab;
        public ValnoVo.TfrmControlsTreeView sysControl;

        /// <summary>
        /// File extensions, stored with their leading dot.
        /// </summary>
        private const string ExcelExtension = ".xls";
		private const string CSVExtension = ".csv";

	    private ProjectViewModel _currentProject;
        /// <summary>
        /// The manager and presenter fields are readonly, so they can only be assigned in a field
        /// initializer or a constructor and cannot be replaced later.
        /// </summary>
        private readonly InputManager _inputManager;
        private readonly AutoSaveManager _autoSaveManager;
		private readonly PersistenceManager _persistenceManager;

		private TfrmSplash splash;
        
        private bool loadingFromFile;

		private readonly TreeViewPresenter _treeViewPresenter;
		private readonly PropertyGridPresenter _propertyGridPresenter;
		private readonly ThumbnailPanel _thumbnailPanel;

		/// <summary>
		/// Standard designer container for the components created in InitializeComponent.
		/// </summary>
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// Everything from here to the end of the region is designer-generated UI; fields that
		/// other forms write to directly are public, the rest are private.
		/// </summary>
		private DockManager dockManager;
		private DockPanel dpToolbox;
		private ControlContainer dockPanel1_Container;
		private ControlContainer dockPanel2_Container;
		private DockPanel dpExplore;
		private TableLayoutPanel controlContainer1;
		private DefaultLookAndFeel defaultLookAndFeel1;
		private ImageList imageList1;
		private ApplicationMenu applicationMenu1;
		private TreeView tvExplore;
		private ToolStrip toolStrip1;
		public ListView listView1;
		private ColumnHeader columnHeader1;
		private ColumnHeader columnHeader2;
		private ColumnHeader columnHeader3;
		private ColumnHeader columnHeader4;
		private ImageList imgListBranches;
		private ContextMenuStrip cmExplorerProject;
		private ToolStripMenuItem mnuNewSystem;
		private ToolStripMenuItem mnuWizard;
		private ToolStripMenuItem mnuBlankSystem;
		private ToolStripSeparator toolStripSeparator1;
		private ToolStripMenuItem mnuCloseProject;
		private ToolStripMenuItem mnuSaveProject;
		public GroupControl gcOther;
		public GroupControl gcControls;
		public GroupControl gcOutdoor;
		public GroupControl gcPipeElements;
		private GroupControl gcSystemControls;
		private RibbonPageGroup ribbonPageGroup1;
		private ToolStripMenuItem mnuNewProject;
		private ContextMenuStrip cmNewProject;
		public GroupControl gcIndoorUnits;
		private PopupMenu pmMRU;
		public ListView lstBranches;
		private ColumnHeader columnHeader5;
		private ColumnHeader columnHeader6;
		private ColumnHeader columnHeader7;
		/// <summary>
		/// Kept alongside lstProjectDiameter; both are public and distinct controls, so update the
		/// one the callers actually use.
		/// </summary>
		public ListView lstProjectDiameter_old;
		private ColumnHeader columnHeader8;
		private ColumnHeader columnHeader9;
		private ColumnHeader columnHeader10;
		private ColumnHeader columnHeader11;
		private ColumnHeader columnHeader12;
		private XtraTabControl tabControlInformation;
		private XtraTabPage tabBranches;
		public ListView lstBranches1;
		private ColumnHeader colListCode;
		private ColumnHeader colListModel;
		private ColumnHeader colListQty;
		private XtraTabPage tabProjectOverView;
		public ListView lstProjectDiameter;
		private ColumnHeader columnHeader16;
		private ColumnHeader columnHeader20;
		private XtraTabPage tabPiping;
		public ListView lstPipeDiameters;
		private ColumnHeader chCode;
		private ColumnHeader chTube;
		private ColumnHeader chSize;
		public ColumnHeader chDischarge;
		private ColumnHeader chTotalLength;
		public XtraTabbedMdiManager mdiManager;
		private DataSet dsEquipment;
		private DataTable dataTable1;
		private ToolStripMenuItem projectPropertiesToolStripMenuItem;
		private Panel panel2;
		private Label lbDuties;
		public LabelControl lbDutSmallestRoom;
		public LabelControl lbTotalOUHeating;
		public LabelControl lbTotalOUCooling;
		public LabelControl lbIndoorUnitCount;
		public LabelControl lbTotalDistrubutedSensible;
		public LabelControl lbTotalDistrubutedHeating;
		public LabelControl lbTotalDistrubutedCooling;
		private LabelControl lbDutInSensible;
		public LabelControl lbDutInHeating;
		private LabelControl lbDutInCooling;
		private LabelControl lbDutIndoorTotal;
		public LabelControl lbDutOutHeating;
		private LabelControl lbDutOutCooling;
		private LabelControl lbDutOutdoor;
		public LabelControl lbCapacityRatio;
		public Label lbLimitDensityMax;
		public Label lbAddCharge;
		private Label lbAdditionalCharge;
		public Label lbLimitDensity;
		private Label lbLD;
		public LabelControl lbTotalOUNominalHeating;
		public LabelControl lbTotalOUNominalCooling;
		private LabelControl lbNominalColumnTitle;
		public LabelControl lbTotalIUNominalCooling;
		public LabelControl lbTotalIUNominalHeating;
		private Panel panel1;
		private LabelControl lbNominalColumnTitle2;
		private LabelControl lbDistributedColumnTitle;
		private LabelControl lbCorectedColumnTitle;
		/// <summary>
		/// These two radio buttons select which set of duty figures, before or after extension, the
		/// duties panel shows.
		/// </summary>
		public RadioButton rdoBeforeExtensionDuties;
		public RadioButton rdoAfterExtensionDuties;
		private Panel panel3;
		private Button button2;
		private Button button1;
		public LabelControl lbCOPValue;
		public LabelControl lbEERValue;
		private Panel panel5;
		public LabelControl lbEERTitle;
		public LabelControl lbCOPTitle;
		private GridControl gridControl1;
		private GridView gridView1;
		internal PropertyGrid propertyGrid1;
		private FlowLayoutPanel flowLayoutPanel1;
		/// <summary>
		/// Each RestrictionsSetN panel groups one restriction row: a caption label, an "of" label,
		/// the current value and its limit.
		/// </summary>
		private Panel RestrictionsSet1;
		private LabelControl lbOf1;
		public LabelControl lbMaxMaxTubingLength;
		private LabelControl lbTotalPipeUsed;
		public LabelControl lbMaxTubingLength;
		private Panel RestrictionsSet2;
		public LabelControl lbMainTubingLengthEquivalent;
		public LabelControl lbMaxMainTubingLength;
		public LabelControl lbOf2;
		public LabelControl lbMainTubingLength;
		private Panel RestrictionsSet10;
		public LabelControl labelControl1;
		public LabelControl lbLongestToShortest;
		public LabelControl lbLongestToShortestValue;
		public LabelControl lbMaxLongShortBranch;
		private Panel RestrictionsSet3;
		public LabelControl lbFromFirstBranchToFarthestIULimit;
		public LabelControl lbFromFirstBranchToFarthestIUValue;
		public LabelControl lbFromfirstBranchToFarthestIU;
		private LabelControl lbOf3;
		private Panel RestrictionsSet4;
		private LabelControl lbBranchIndoorLength;
		private LabelControl lbOf4;
		public LabelControl lbMaxBranchToIndoor;
		public LabelControl lbBranchIndoorLengthValue;
		private Panel RestrictionsSet11;
		private LabelControl lbCVKIndoorLength;
		private LabelControl lbOf10;
		public LabelControl lbMaxCVKToIndoor;
		public LabelControl lbCVKIndoorLengthValue;
		private Panel RestrictionsSet5;
		private LabelControl lbTotalTubingLength;
		private LabelControl lbOf5;
		public LabelControl lbTotalTubingLengthValue;
		public LabelControl lbMaxTotalTubingLength;
		private Panel RestrictionsSet6;
		public LabelControl lbSubTubingLength;
		public LabelControl lbOf9;
		public LabelControl lbSubTubingLengthValue;
		public LabelControl lbSubTubingLengthLimit;
		private LabelControl lbHeightRestrictions;
		private Panel RestrictionsSet7;
		public LabelControl lbMaxIndoorHeight;
		public LabelControl lbH2;
		private LabelControl lbOf6;
		private LabelControl lbIndoorToIndoor;
		private Panel RestrictionsSet8;
		public LabelControl lbMaxOutdoorHeight;
		public LabelControl lbH3;
		private LabelControl lbOf7;
		private LabelControl lbOutdoorToOutdoor;
		private Panel RestrictionsSet9;
		public LabelControl lbH1Max;
		public LabelControl lbH1;
		private LabelControl lbOf8;
		private LabelControl lbIndoorToOutdoor;
		private ToolStripButton toolStripNewSystemButton;
		public LabelControl lbDutCapactiy;
		private BarDockControl barDockControlLeft;
		private BarDockControl barDockControlRight;
		private BarDockControl barDockControlBottom;
		private BarDockControl barDockControlTop;
		private BarManager barManager;
		/// <summary>
		/// Main menu bar, whose sub-items (barFile, barEdit, barProject and so on) group the
		/// BarButtonItems declared after each of them.
		/// </summary>
		private Bar barMainMenu;
		private BarSubItem barFile;
		private BarButtonItem barOpen;
		private BarButtonItem barSave;
		private BarButtonItem barSaveAs;
		private BarButtonItem barCloseProject;
		private BarButtonItem barPrint;
		private BarButtonItem barExportToAutoCad;
		private BarButtonItem barExportEquipmentListDropDown;
		private PopupMenu popupExportEquipmentList;
		private BarButtonItem barExportEquipmentListForProject;
		private BarButtonItem barExportEquipmentListForSystem;
		private BarButtonItem barPriceList;
		private BarButtonItem barSettings;
		private BarButtonItem barExit;
		private Bar toolBarFile;
		private BarSubItem barEdit;
		private BarButtonItem barUndo;
		private BarButtonItem barRedo;
		private BarButtonItem barCopy;
		private BarButtonItem barPaste;
		private BarButtonItem barDelete;
		private Bar toolBarEdit;
		private BarSubItem barProject;
		private BarButtonItem barNewSystem;
		private BarButtonItem barProjectProperties;
		private BarSubItem barSystem;
		private BarButtonItem barConvertSystemPipeType;
		private BarButtonItem barConvertToPrinciple;
		private BarButtonItem barCloneSystem;
		private BarButtonItem barAutomaticPipingWiring;
		private BarButtonItem barSelectNextCommunicationWithZeroLength;
		private BarButtonItem barSystemProperties;
		private BarButtonItem barConvertToMounting;
		private BarButtonItem barClearSystem;
		private BarButtonItem barUpdateOldWorelessControllers;
		private Bar toolBarSystem;
		private BarSubItem barScheme;
		private BarButtonItem barSelectMode;
		private BarButtonItem barDrawMode;
		private BarButtonItem barBackground;
		private Bar toolBarScheme;
		private BarSubItem barView;
		private BarButtonItem barBackgroundColor;
		private BarButtonItem barOpacity;
		private BarButtonItem barPipesCodes;
		private BarButtonItem barBranchesModels;
		private BarButtonItem barLengths;
		private BarButtonItem barHighlight;
		private BarButtonItem barFitToScreen;
		private BarButtonItem barZoomIn;
		private BarButtonItem barZoomOut;
		private BarButtonItem barRoomNames;
		private BarButtonItem barDuties;
		private BarButtonItem barHideDuties;
		private BarButtonItem barShowDistributedCooling;
		private BarButtonItem barShowDistributedHeating;
		private BarButtonItem barShowCorrectedCooling;
		private BarButtonItem barShowCorrectedHeating;
		private PopupMenu popupDuties;
		/// <summary>
		/// Bar item that hosts repositoryItemTrackBar1 as its editor, so opacity is set through a
		/// track bar placed in opacityPopupMenu.
		/// </summary>
		private BarEditItem trkOpacity;
		private RepositoryItemTrackBar repositoryItemTrackBar1;
		private PopupMenu opacityPopupMenu;
		private BarButtonItem barRecentProjects;
		private DockPanel informationDockPanel;
		private ControlContainer informationControlContainer;
		private DockPanel dutiesDockPanel;
		private ControlContainer controlContainer2;
		private XtraTabControl tabControlDuties;
		private XtraTabPage tabDuties;
		private DockPanel lengthRestrictionsDockPanel;
		private ControlContainer controlContainer3;
		private XtraTabControl lengthRestrictionTabControl;
		private XtraTabPage lengthRestrictionTabPage;
		private DockPanel thumbnailDockPanel;
		private ControlContainer thumbnailControlContainer;
		private DockPanel panelContainer4;
		private DockPanel panelContainer1;
		private DockPanel panelContainer3;
		private DockPanel panelContainer2;
		private BarButtonItem barThumbnailWindow;
		private BarButtonItem barInformationWindow;
		private BarButtonItem barLengthRestrictionWindow;
		private BarButtonItem barDutiesWindow;
		private BarButtonItem barProjectExplorerWindow;
		private BarButtonItem barToolboxWindow;
		private PopupMenu popupWindows;
		private BarButtonItem barWindows;
		private BarAndDockingController barAndDockingController;
		private Bar toolBarZoom;
		private PopupMenu toolBars;
		private BarButtonItem barToolbars;
		private BarAndDockingController controllerForMdiManager;
		private BarButtonItem barInstallationSpace;
		private BarButtonItem barZoomFrame;
		private BarButtonItem barNewProject;
		private BarButtonItem barMaintenanceArea;
		private BarButtonItem barEnableDiableUnitsMinSize;
		private BarButtonItem barEnableDiableSolenoidActualSize;
		public LabelControl lbSCOPValue;
		public LabelControl lbSEERValue;
		public LabelControl lbSEERTitle;
		public LabelControl lbSCOPTitle;
		public LabelControl lbSCOP3wValue;
		public LabelControl lbSEER3wValue;
		public LabelControl lbCOP3wValue;
		public LabelControl lbEER3wValue;
		private Panel panel4;
		public LabelControl lb3PipeCaption;
		public LabelControl lb2PipeCaption;
		/// <summary>
		/// UK and Eurovent seasonal efficiency labels; each metric has a single-mode and a
		/// mixed-mode value next to its title.
		/// </summary>
		public LabelControl lblUKSCOPMixedModeValue;
		public LabelControl lblUKSCOPSingleModeValue;
		public LabelControl lblUKSCOPTitle;
		public LabelControl lblESEERUKMixedModeValue;
		public LabelControl lblESEERUKSingleModeValue;
		public LabelControl lblESEERUKTitle;
		public LabelControl lblESEEREuroventMixedModeValue;
		public LabelControl lblESEEREuroventSingleModeValue;
		public LabelControl lblESEEREuroventTitle;
		private BarButtonItem barShowIndoorUnitName;
		private PopupMenu popupAutomaticPipingWiring;
		private BarButtonItem barAutoPipingWiringDropDown;
		private BarButtonItem barAutomaticPipingAndWiring;
		private BarButtonItem barGrabTool;
		private BarButtonItem barCalculationTable;
		private Panel RestrictionsSet12;
		public LabelControl lbBranchHRIndoorLength;
		public LabelControl lbOf12;
		public LabelControl lbBranchHRIndoorLengthValue;
		public LabelControl lbMaxBranchToHRToIndoor;
        
		#endregion

		#region Properties

        /// <summary>
        /// Every getter calls GetCommand with its Commands key on each access; any caching or reuse
        /// of command instances is handled inside GetCommand, not here.
        /// </summary>
        public ICommand ChangeMaintenanceArea { get { return GetCommand(Commands.ChangeMaintenanceAreaState); } }
	    public ICommand EnableDisableUnitsMinSizeCommand { get { return GetCommand(Commands.EnabledUnitsMinSize); } }
        public ICommand EnableDisableSolenoidActualSizeCommand { get { return GetCommand(Commands.EnabledSolenoidActualSize); } }
		public ICommand NewProjectCommand { get { return GetCommand(Commands.NewProject); } }
        public ICommand ChangeInstallationState { get { return GetCommand(Commands.ChangeInstallationSpaceState); } }
		public ICommand ExportEquipmentListForProject { get { return GetCommand(Commands.ExportEquipmentListForProject); } }
        public ICommand ExportEquipmentListForSystem { get { return GetCommand(Commands.ExportEquipmentListForSystem); } }
	    public ICommand PriceList { get { return GetCommand(Commands.PriceList); } }
		public ICommand ChangeBackgroundColor { get { return GetCommand(Commands.ChangeBackgroundColor); } }
		public ICommand ChangePipeCodesState { get { return GetCommand(Commands.ChangePipeCodesState); } }
	    public ICommand ChangePipeLengthsState { get { return GetCommand(Commands.ChangePipeLengthsState); } }
        public ICommand ChangeBranchModelsState { get { return GetCommand(Commands.ChangeBranchModelsState); } }
	    public ICommand ChangeShowIndoorUnitNameState { get { return GetCommand(Commands.ChangeShowIndoorUnitNameState); } }
        public ICommand ChangeRoomNamesState { get { return GetCommand(Commands.ChangeRoomNamesState); } }
		public ICommand HighlightCommunications { get { return GetCommand(Commands.HighlightCommunications); } }
		public ICommand ConvertSystemCommand { get { return GetCommand(Commands.ConvertSystem); } }
		public ICommand CreateSystemCommand { get { return GetCommand(Commands.CreateSystem); } }
		public ICommand FocusPropertyGridCommand { get { return GetCommand(Commands.FocusPropertyGrid); } }
		public ICommand OpenSystemFormCommand { get { return GetCommand(Commands.OpenSystemForm); } }
		public ICommand UpdateSystemNameCommand { get { return GetCommand(Commands.UpdateSystemTabName); } }
		public ICommand OpenSystemPartFormCommand { get { return GetCommand(Commands.OpenSystemPartForm); } }
        public ICommand ExportToolCommand { get { return GetCommand(Commands.ExportTool); } }
        public ICommand ShowPasswordFormCommand { get { return GetCommand(Commands.ShowPasswordForm); } }
        public ICommand ShowCalculationTable { get {return GetCommand(Commands.ShowCalculationTable); } }

		#endregion

		#region Win32

		/// <summary>
		/// P/Invoke to the Win32 SendMessage function, which delivers a message to the window
		/// procedure of hWnd synchronously and returns that procedure's result.
		/// </summary>
		[DllImport("user32.dll")]
		public static extern int SendMessage(IntPtr hWnd, uint Msg, int wParam, int lParam);

		#endregion

		#region Action commands

		/// <summary>
		/// Returns true only for a SystemViewModelBase that is neither FsMulti nor SplitSystem; the
		/// as-cast turns null or any other type into false. For example, a system with FsMulti =
		/// false and SplitSystem = false passes, while a split system does not.
		/// </summary>
		private static bool CanConvertSystemViewModel(object parameter)
		{
			var vm = parameter as SystemViewModelBase;
			
			return vm != null && !vm.FsMulti && !vm.SplitSystem;
		}

		/// <summary>
		/// The direct cast throws for anything that is not a SystemViewModelBase, so this relies on
		/// receiving a parameter of the kind CanConvertSystemViewModel accepts.
		/// </summary>
		private void ConvertSystem(object parameter)
		{
			var svm = (SystemViewModelBase) parameter;

			DrawingPanel panel;
			// If a drawing panel is available, the current tool and the selection are reset before
			// the conversion starts, so no tool operation or selected item carries over while the
			// system's pipe type changes.
			if (GetDrawingPanel(out panel))
			{
				panel.Drawing.SetTool(null);
				panel.ViewModelContainer.ClearSelectedItems();
			}

			// ThreePipe picks the direction: a three-pipe system is converted to two-pipe,
			// otherwise two-pipe to three-pipe. The redraw below runs only when the chosen
			// conversion returns true.
			if (svm.ThreePipe
                    ? Convert3PipeTo2Pipe(svm)
                    : Convert2PipeTo3Pipe(svm))
			{
                // If the system has no open tab, the headers are not converted and nothing is
                // redrawn, even though the conversion itself succeeded.
                TfrmSystem tabPage = GetSystemForm(svm);
                if (tabPage != null)
                {
                    // Header conversion runs on the legacy model first; PreDraw and
                    // refreshBranches then rebuild the panel from the converted data, in that
                    // order.
                    THeaderOps.ConvertHeaders(TSApplication.Instance.TALVATOData, svm.Model.LegacyModel);
                    tabPage.ActiveDrawingPanel.PreDraw();
                    tabPage.ActiveDrawingPanel.refreshBranches();
                }
			}
		}

		/// <summary>
		/// Static, so every form access goes through Current. The wizard is shown modally and is
		/// disposed by the using block whatever the result.
		/// </summary>
		private static void CreateSystem(object parameter)
		{
            using (WizardForm wizard = new WizardForm())
            {
                var wizardResult = wizard.ShowDialog();

                // On OK, the MDI child of the last page in mdiManager.Pages is activated, treating
                // the last page as the tab of the system the wizard just created.
                if (wizardResult == DialogResult.OK)
                {
                    //start the newly created 
                    Current.ActivateMdiChild(Current.mdiManager.Pages[Current.mdiManager.Pages.Count - 1].MdiChild);
                }

                // Runs whatever the wizard returned, so cancelling while there is no project, or a
                // project with no systems, still disables the toolbars. RefreshButtons runs in
                // every case afterwards.
                if (Current.CurrentProject == null || (Current.CurrentProject != null && !Current.CurrentProject.Systems.Any()))
                {
                    Current.DisableToolbarsWhenNoProject();
                }

                Current.RefreshButtons();
            }
		}

        /// <summary>
        /// Ignores its parameter and only moves keyboard focus to the property grid.
        /// </summary>
        private void FocusPropertyGrid(object parameter)
		{
            propertyGrid1.Focus();
		}

		/// <summary>
		/// Returns null when no project is open, and otherwise the project's ActiveSystem, which
		/// may itself be null.
		/// </summary>
		private object GetActiveSystem()
		{
			return CurrentProject != null
				? CurrentProject.ActiveSystem
				: null;
		}

		private object GetProject()
		{
			return CurrentProject;
		}

		/// <summary>
		/// True only for SystemViewModelBase instances, including derived types; null yields false.
		/// </summary>
		private static bool IsSystemViewModel(object parameter)
		{
			if (parameter == null)
				return false;

			return parameter is SystemViewModelBase;
		}

		
		/// <summary>
		/// The properties dialog is created first, then the system's tab is activated or created
		/// and switched to before the dialog opens, so the tab is visible behind the modal dialog.
		/// </summary>
		private void OpenSystemForm(object parameter)
		{
			var vm = (SystemViewModelBase) parameter;

			using (var form = new TfrmSystemProperties(vm))
			{
                ActivateOrCreateSystemTab(vm,isSwitchToSystemTab:true);

				// Only an OK result updates the tab and refreshes branches; the branch refresh is
				// skipped when there is no active tab or drawing panel.
				if (form.ShowDialog() == DialogResult.OK)
				{
                    UpdateSystemTab();

				    if (ActiveSystemTab != null && ActiveSystemTab.ActiveDrawingPanel != null)
				    {
                        ActiveSystemTab.ActiveDrawingPanel.refreshBranches();
				    }
				}
                // Checked after the dialog closes regardless of its result: with a project open
                // but no active system while the overview tab is active, the toolbars are
                // disabled.
                if (CurrentProject != null && CurrentProject.ActiveSystem == null && CurrentProject.IsActiveOverviewTab)
                {
                    DisableToolbarsWhenNoProject();
                    
                }
			}
		}

		/// <summary>
		/// Casts the parameter to SystemPart and shows its properties dialog modally; the using
		/// block disposes the form once ShowDialog returns.
		/// </summary>
		private static void OpenSystemPartForm(object parameter)
		{
			using (var form = new SystemPartProperties((SystemPart) parameter))
				form.ShowDialog();
		}

		#region Image background actions

		/// <summary>
		/// True when the part has either a background image or a DXF document, so removal is
		/// offered for both kinds of background.
		/// </summary>
		private static bool CanRemoveBackground(object obj)
		{
            SystemPart part = (SystemPart)obj;
            return part.BackgroundImage != null || part.DxfDocument != null;
        }

		#endregion

        /// <summary>
        /// Runs only when a drawing panel is available and its system is of type Mounting. The
        /// unbraced if governs just the ExportTester.Show call. The drawing is passed through an
        /// as-cast, so a drawing that is not a MountingDrawing arrives as null.
        /// </summary>
        private void RunExportTool(object parameter)
        {
            DrawingPanel panel;
            if (GetDrawingPanel(out panel) && panel.SystemModel.SystemType == SystemType.Mounting)
            ExportTester.Show(panel.Drawing as MountingDrawing);
        }

		#endregion
	}
}
