/*
 * Builds the main window and the project, system and toolbox plumbing around it. The constructor
 * sets up the autosave and persistence managers and copies the command-line arguments. When the
 * application's data checks pass, it shows a splash screen while it loads images, settings and the
 * toolbox lists, then registers delegate commands and keyboard shortcuts. After that it wires the
 * tree view and property grid presenters, a progress dialog factory, the thumbnail panel and the
 * dock panel handlers. NewSystem and AddNewSystem both open the system through
 * InitializeNewSystem, which adds a maximized MDI child and, when none is open yet, a controls
 * tree window. BuildOtherList lays out the gcOther toolbox, and UpdateOtherList and
 * EnableDisableSolenoid later enable or disable its items for the current system.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Docking;
using DevExpress.XtraEditors;
using DevExpress.XtraPrinting;
using ValnoVo;
using Vrf;
using Vrf.Actions.Input;
using Vrf.Core;
using Vrf.Dxf;
using Vrf.Persistence;
using Vrf.Presentation.Presenters;
using Vrf.Presentation.ViewModels;
using LanriDor.Classes;
using LanriDor.Commands;
using LanriDor.Components;
using LanriDor.Properties;
using LanriDor.Persistence;
using Shortcut = Vrf.Actions.Input.Shortcut;

namespace LanriDor
{
    public partial class TfrmMain : Form
    {
        /// <summary>
        /// Holds each command-line argument in its original order. The list stays empty when the
        /// program starts without arguments.
        /// </summary>
        public System.Collections.ArrayList args_copy = new System.Collections.ArrayList();

        /// <summary>
        /// Delegate commands looked up by their Commands key.
        /// </summary>
        readonly IDictionary<Commands, DelegateCommand> _commands = new Dictionary<Commands, DelegateCommand>();
        /// <summary>
        /// Shared toolbox objects. BuildOtherList gives solnoid_valve and header their images and
        /// puts them into list items, and BuildOutdoorList does the same with outdoor. Because the
        /// solenoid list item holds this same instance, image changes made through that item show
        /// up on this field.
        /// </summary>
        TSolenoid solnoid_valve = new TSolenoid();
        THeader header = new THeader();
        TBallValve ballValve = new TBallValve();
        TOutdoor outdoor = new TOutdoor();

        /// <summary>
        /// Added to the form's controls and hidden by the constructor once the toolbox lists are
        /// built.
        /// </summary>
        public LanriDor.Components.TToolTip tool = new TToolTip();
        public TfrmCorrectionFactors correctionFactorsWindow = new TfrmCorrectionFactors();

        /// <summary>
        /// Starts true. The constructor sets it to false when the persistence manager can open the
        /// first argument's extension, and to true again for ".ac4"; any other extension leaves it
        /// at true.
        /// </summary>
        private bool showWizard = true;

        private string ACCalProjectFilename = string.Empty;

        private readonly IList<CommandExecutor> _menuPresenters = new List<CommandExecutor>();

        public TfrmMain(string[] args)
        {
            // The autosave manager has to exist first because the persistence manager takes it as
            // its constructor argument.
            _autoSaveManager = new AutoSaveManager();
            _persistenceManager = new PersistenceManager(_autoSaveManager);

            // The loop runs from the lower to the upper bound of the array, so it copies every
            // element. For example, {"a.ac4", "x"} gives args_copy two items in the same order.
            if (args.Length != 0)
            {
                for (int a = args.GetLowerBound(0); a <= args.GetUpperBound(0); a++)
                {
                    this.args_copy.Add(args[a]);
                }
            }

            // The data checks tested just below are read from this shared application instance.
            TALVATOApplication = TSApplication.Instance;
            
            // All the start-up work below, including the splash screen, the toolboxes, the
            // commands and the shortcuts, only runs when the data checks pass. The tree view, the
            // property grid and the dock panel handlers further down are set up only then too.
            if (TALVATOApplication.TALVATOData.dataMD5ChecksOK)
            {
                // Show & initiate splash.
                this.splash = new TfrmSplash(this.TALVATOApplication);
                // DoEvents lets the splash paint before the long loading steps. Each later status
                // text change is followed by Update so the label redraws while the UI thread is
                // still busy.
                splash.Show();
                Application.DoEvents();
                this.splash.lbEvent.Text = this.TALVATOApplication.translator.getString(433);
                this.splash.Update();
                // The images are loaded before InitializeComponent and before the Build*List
                // calls, because those calls assign TImages fields such as tb_OU_5N to toolbox
                // objects.
                TImages.loadImages();
                TDXFPrinter.LoadImages();
                // Only the first argument is examined, and loadingFromFile is set whatever its
                // extension. CanOpenFile gets the extension exactly as written, while the ".ac4"
                // test lower-cases it first, so ".AC4" also matches there.
                if (args.Length != 0)
                {
                    this.loadingFromFile = true;
                    string extension = Path.GetExtension(args[0]);
                    if (_persistenceManager.CanOpenFile(extension))
                    {
                        this.showWizard = false;

                    }
                    else if (extension.ToLower() == ".ac4")
                    {
                        this.showWizard = true;
                    }
                }
                // The designer controls used below (trkOpacity, gcOther, tvExplore, propertyGrid1)
                // only exist after this call. On the failed-check path it never runs.
                InitializeComponent();
                this.SetToolBarsLocations();
                this.Icon = Resources.AplIcon;
                this.Text = CompanyRelatedConstants.GetSoftwareVersion(3, true);
                SaveLoadHelper.LoadSettingsFromFile();

                trkOpacity.Edit.EditValueChanging += OnOpacityValueChanging;

                this.splash.lbEvent.Text = this.TALVATOApplication.translator.getString(434);
                this.splash.Update();
                // At start-up the Other list is built for Mounting, so it has no header item.
                // Rebuilding it with SystemType.Principle adds the header at the top.
                BuildIndoorUnitList();
                this.splash.Update();
                BuildOtherList(SystemType.Mounting);
                this.splash.lbEvent.Text = this.TALVATOApplication.translator.getString(435);
                this.splash.Update();
                BuildControlList();
                this.splash.lbEvent.Text = this.TALVATOApplication.translator.getString(436);
                this.splash.Update();
                BuildOutdoorList();
                this.splash.lbEvent.Text = this.TALVATOApplication.translator.getString(437);
                this.splash.Update();
                // From here on, the static Current refers to this form. The toolbox lists above
                // are built before it is set.
                TfrmMain.Current = this;
                this.splash.lbEvent.Text = this.TALVATOApplication.translator.getString(438);
                this.splash.Update();


                this.SetControlText();

                this.PrepareMenuAndToolbars();

                Application.DoEvents();
                this.Controls.Add(tool);
                tool.Hide();
                this.LoadMru();

                TDeclarations.FlushMemory();

                HideRestrictionTabControls();

                // Some commands pair their action with a second delegate, a condition such as
                // IsActiveDrawingPanel, IsActivePrinciplePanel, IsActiveMountingPanel or
                // IsActiveProject. The others pass only an action.
                RegisterCommand(Commands.ExportTool, new DelegateCommand(RunExportTool));
                RegisterCommand(Commands.CreateSystem, new DelegateCommand(CreateSystem));
                RegisterCommand(Commands.ChangeBackgroundColor, new DelegateCommand(ExecuteChangeBackgroundColor, CanChangeBackgroundColor));
                RegisterCommand(Commands.ChangePipeCodesState, new DelegateCommand(ExecuteChangePipeCodesState, IsActiveDrawingPanel));
                RegisterCommand(Commands.ChangePipeLengthsState, new DelegateCommand(ExecuteChangePipeLengthsState, IsActiveDrawingPanel));
                RegisterCommand(Commands.ChangeBranchModelsState, new DelegateCommand(ExecuteChangeBranchModelsState, IsActiveDrawingPanel));
                RegisterCommand(Commands.ChangeRoomNamesState, new DelegateCommand(ExecuteChangeRoomNamesState, IsActiveDrawingPanel));
                RegisterCommand(Commands.HighlightCommunications, new DelegateCommand(ExecuteHighlightCommunications, IsActivePrinciplePanel));
                RegisterCommand(Commands.ChangeShowIndoorUnitNameState, new DelegateCommand(ExecuteChangeShowIndoorUnitNameState, IsActiveDrawingPanel));

                RegisterCommand(Commands.ConvertSystem, new DelegateCommand(ConvertSystem, CanConvertSystemViewModel));
                RegisterCommand(Commands.FocusPropertyGrid, new DelegateCommand(FocusPropertyGrid));
                RegisterCommand(Commands.UpdateSystemTabName, new DelegateCommand(UpdateSystemTabName));
                RegisterCommand(Commands.OpenSystemForm, new DelegateCommand(OpenSystemForm, IsSystemViewModel));
                RegisterCommand(Commands.OpenSystemPartForm, new DelegateCommand(OpenSystemPartForm));
                RegisterCommand(Commands.ExportEquipmentListForProject, new DelegateCommand(ExecuteExportEquipmentListForProject, IsActiveProject));
                RegisterCommand(Commands.ExportEquipmentListForSystem, new DelegateCommand(ExecuteExportEquipmentListForSystem, IsActiveSystem));
                RegisterCommand(Commands.PriceList, new DelegateCommand(ExecutePriceList));
                RegisterCommand(Commands.ChangeInstallationSpaceState, new DelegateCommand(ExecuteChangeInstallationState, IsActiveMountingPanel));
                RegisterCommand(Commands.NewProject, new DelegateCommand(ExecuteNewProject));
                RegisterCommand(Commands.ShowPasswordForm, new DelegateCommand(ShowPasswordForm));
                RegisterCommand(Commands.ChangeMaintenanceAreaState, new DelegateCommand(ExecuteChangeMaintenanceAreaState, IsActiveMountingPanel));
                RegisterCommand(Commands.EnabledUnitsMinSize, new DelegateCommand(EnableDisableUnitsMinSize, IsActiveMountingPanel));
                RegisterCommand(Commands.EnabledSolenoidActualSize, new DelegateCommand(EnableDisableSolenoidActualSize, IsActiveMountingPanel));
                RegisterCommand(Commands.ShowCalculationTable, new DelegateCommand(ExecuteShowCalculationTableForm, IsActiveProject));

                // Each AddShortcut below pairs a command, a parameter provider and one or more key
                // chords. The provider is null where the command takes no parameter.
                _inputManager = new InputManager(null);

                // The export tool command gets several key chords and no parameter provider.
                _inputManager.AddShortcut(
                        new KeyboardShortcut(
                           ExportToolCommand,
                           null,
                            new Shortcut(Keys.Multiply | Keys.Shift | Keys.Control),
                            new Shortcut(Keys.T | Keys.Shift | Keys.Control),
                            new Shortcut(Keys.T | Keys.Shift | Keys.Control),
                            new Shortcut(Keys.E | Keys.Shift | Keys.Control)));

                // Save, Print, Open and Export get the active project from
                // ParameterProviders.GetActiveProject. CreateSystem, Undo and Redo instead use
                // this form's GetProject.
                _inputManager.AddShortcut(
                    new KeyboardShortcut(
                        ProjectCommand.Save,
                        ParameterProviders.GetActiveProject,
                        new Shortcut(Keys.S | Keys.Control)));

                _inputManager.AddShortcut(
                    new KeyboardShortcut(
                        ProjectCommand.Print,
                        ParameterProviders.GetActiveProject,
                        new Shortcut(Keys.P | Keys.Control)));

                _inputManager.AddShortcut(
                    new KeyboardShortcut(
                        ProjectCommand.Open,
                        ParameterProviders.GetActiveProject,
                        new Shortcut(Keys.O | Keys.Control)));

                _inputManager.AddShortcut(
                    new KeyboardShortcut(
                        ProjectCommand.Export,
                        ParameterProviders.GetActiveProject,
                        new Shortcut(Keys.E | Keys.Control)));

                _inputManager.AddShortcut(
                    new KeyboardShortcut(
                        CreateSystemCommand,
                        GetProject,
                        new Shortcut(Keys.N | Keys.Control)));

                _inputManager.AddShortcut(
                    new KeyboardShortcut(
                        ShowCalculationTable,
                        ParameterProviders.GetActiveProject,
                        new Shortcut(Keys.T | Keys.Shift | Keys.Control)));

                _inputManager.AddShortcut(
                    new KeyboardShortcut(
                        SystemCommand.Undo,
                        GetProject,
                        new Shortcut(Keys.Z | Keys.Control)));

                _inputManager.AddShortcut(
                    new KeyboardShortcut(
                        SystemCommand.Redo,
                        GetProject,
                        new Shortcut(Keys.Y | Keys.Control)));

                // Adding a system part targets the active system returned by GetActiveSystem.
                _inputManager.AddShortcut(
                    new KeyboardShortcut(
                        SystemCommand.AddSystemPart,
                        GetActiveSystem,
                        new Shortcut(Keys.T | Keys.Control)));

                _inputManager.AddShortcut(new KeyboardShortcut(
                    DrawingPanelCommand.StartDrawing,
                    ParameterProviders.GetStartDrawingParameter,
                    new Shortcut(Keys.D | Keys.Control)));

                // Plain Delete, with no modifier key, removes whatever the selected view model
                // provider returns.
                _inputManager.AddShortcut(new KeyboardShortcut(
                    SystemCommand.RemoveSelectedItems,
                    ParameterProviders.GetSelectedViewModel,
                    new Shortcut(Keys.Delete)));

                _inputManager.AddShortcut(new KeyboardShortcut(
                    DrawingPanelCommand.Copy,
                    ParameterProviders.GetCopyParameter,
                    new Shortcut(Keys.C | Keys.Control)));

                _inputManager.AddShortcut(new KeyboardShortcut(
                    DrawingPanelCommand.Paste,
                    ParameterProviders.GetPasteParameter,
                    new Shortcut(Keys.V | Keys.Control)));

                // The password form is reached only through the four-key chord Ctrl+Alt+Shift+P
                // and takes no parameter.
                _inputManager.AddShortcut(new KeyboardShortcut(
                    ShowPasswordFormCommand,
                    null,
                    new Shortcut(Keys.P | Keys.Alt | Keys.Shift | Keys.Control)));

                _inputManager.AddShortcut(new KeyboardShortcut(
                    DrawingPanelCommand.GrabTool,
                    ParameterProviders.GetActiveDrawingPanel,
                    new Shortcut(Keys.G | Keys.Control)));
            }
            else
            {
                // Leaves the constructor early. On this path InitializeComponent has not run
                // either, so no designer controls exist.
                return;
            }

            // The tree view presenter gets tvExplore and the commands for its node actions. These
            // mix this form's command properties with the static ProjectCommand and SystemCommand
            // members.
            _treeViewPresenter = new TreeViewPresenter(tvExplore)
                {
                    CloneSystemCommand = SystemCommand.Clone,
                    ConvertSystemCommand = ConvertSystemCommand,
                    SaveProjectCommand = ProjectCommand.Save,
                    CloseProjectCommand = ProjectCommand.Close,
                    CreateSystemCommand = CreateSystemCommand,
                    UpdateSystemTabName = UpdateSystemNameCommand,
                    OpenProjectFormCommand = ProjectCommand.OpenProjectProperties,
                    OpenSystemFormCommand = OpenSystemFormCommand,
                    OpenSystemPartFormCommand = OpenSystemPartFormCommand,
                    ConvertToMountingCommand = SystemCommand.ConvertToMounting,
                    ConvertToPrincipleCommand = SystemCommand.ConvertToPrinciple
                };

            // Takes the tree view presenter, so it must be built after it.
            _propertyGridPresenter = new PropertyGridPresenter(propertyGrid1, _treeViewPresenter);
            this.InitializeMainMenu();
            InitializeToolBarsPopUp();
            // Registers a factory rather than an instance. The lambda builds a new indefinite
            // ProgressDialog owned by this form each time it runs, titled with the window text and
            // showing two translated lines.
            ServiceLocator.RegisterFactory<IProgressListener>(() => new ProgressDialog(this, true, false)
                   {
                       Title = Text,
                       Line1 = TSApplication.Instance.translateString(1132),
                       Line2 = TSApplication.Instance.translateString(1131),
                       IsIndefinite = true
                   });

            // Dock = Fill makes the thumbnail panel take up all of its container.
            _thumbnailPanel = new ThumbnailPanel {Dock = DockStyle.Fill};
            thumbnailControlContainer.Controls.Add(_thumbnailPanel);

            DrawingChanged += OnActiveDrawingChanged;


            InitializeProjectTreeViewImages();

            // Hooking ClosingPanel at registration covers dock panels added later as well.
            // Unhooking it at unregistration leaves no handler on panels that have been removed.
            dockManager.RegisterDockPanel += (sender, arg) => arg.Panel.ClosingPanel += OnClosingDockPanel;
            dockManager.UnregisterDockPanel += (sender, arg) => arg.Panel.ClosingPanel -= OnClosingDockPanel;
        }

        /// <summary>
        /// Images get indices in the order they are added, from 0 for the opened project to 5 for
        /// the edit drawing image. Tree nodes that pick images by index would show different icons
        /// if images were inserted or reordered.
        /// </summary>
        private void InitializeProjectTreeViewImages()
        {
            ImageList images = new ImageList();
            images.Images.Add(Resources.OpenedProject16);
            images.Images.Add(Resources.ProjectOverview16);
            images.Images.Add(Resources.NewSystem16);
            images.Images.Add(Resources.EditSystem16);
            images.Images.Add(Resources.Drawing16);
            images.Images.Add(Resources.EditDrawing16);

            tvExplore.ImageList = images;
        }

        /// <summary>
        /// Same as the two-argument overload with no base system.
        /// </summary>
        public SystemViewModelBase NewSystem(SystemType systemType)
        {
            return NewSystem(null, systemType);
        }

        /// <summary>
        /// Creates a project first when none exists, naming it with a translated prefix plus " 1".
        /// Unlike AddNewSystem, it neither names the system nor records an add action.
        /// </summary>
        public SystemViewModelBase NewSystem(TSystem baseSystem, SystemType systemType)
        {
            if (CurrentProject == null)
            {
                NewProject(TALVATOApplication.translateString(175) + " " + "1");
            }

            SystemViewModelBase system = CurrentProject.CreateSystem(systemType, baseSystem);
            // Takes a shallow copy of the drawing objects before the system window opens and
            // writes it back afterwards. Whatever opening the window does to that list is replaced
            // by the earlier contents. For example, a system created with three objects still
            // holds exactly those three when this method returns.
            ArrayList drawingObjects = new ArrayList(system.Model.LegacyModel.DrawingObjects);

            InitializeNewSystem(system);
            system.Model.LegacyModel.DrawingObjects = drawingObjects;

            return system;
        }

        /// <summary>
        /// Creates a project only when none exists. When one is already open, it throws
        /// InvalidOperationException instead of replacing it.
        /// </summary>
        public void CreateNewProject()
        {
            if (CurrentProject == null)
            {
                NewProject(TALVATOApplication.translateString(175) + " " + "1");
            }
            else
            {
                throw new 
                    InvalidOperationException("Unable to create new ProjectViewModel as current project exist");
            }
        }

        /// <summary>
        /// Needs an open project and otherwise throws. Naming runs before InitializeNewSystem, so
        /// the new window's title already shows the assigned name. The system is then recorded as
        /// an add action, the project is marked changed and the toolbox is shown.
        /// </summary>
        public void AddNewSystem(SystemViewModelBase systemViewModelBase)
        {
            if (CurrentProject != null)
            {
                NameNewSystem(systemViewModelBase);
                InitializeNewSystem(systemViewModelBase);
                this.CurrentProject.RecordAddNewSystemAction(systemViewModelBase);
                this.CurrentProject.ProjectChanged = true;
                dpToolbox.Show();
            }
            else
            {
                throw new InvalidOperationException("Unable to add system to non existing project");
            }
        }

        private void InitializeNewSystem(SystemViewModelBase systemViewModel)
        {
            // The system window takes its title from SystemName and opens maximized inside this
            // MDI parent.
            var frm = TfrmSystem.Create(DrawingProvider.Drawings, systemViewModel);
            frm.Text = systemViewModel.SystemName;
            frm.MdiParent = this;
            frm.WindowState = FormWindowState.Maximized;
            
            // Only one controls tree window is opened across all systems. A new one, built from
            // the current project's ControlsXml, is created only when no open MDI child is already
            // that type.
            bool found = false;
            for (int i = 0; i < this.MdiChildren.Length; i++)
            {
                if (this.MdiChildren[i] is ValnoVo.TfrmControlsTreeView)
                {
                    found = true;
                    break;
                }
            }
            if (!found)
            {
                this.sysControl = new ValnoVo.TfrmControlsTreeView(CurrentProject.ControlsXml, this.TALVATOApplication.txt);
                this.sysControl.MdiParent = this;
                this.sysControl.Text = this.TALVATOApplication.translateString(320);
                this.sysControl.Show();
            }

            // The page-change handler is detached while the new window is shown, so showing it
            // does not run mdiManager_SelectedPageChanged. The handler is attached again right
            // after.
            this.mdiManager.SelectedPageChanged -= new System.EventHandler(this.mdiManager_SelectedPageChanged);
            frm.Show();
            this.mdiManager.SelectedPageChanged += new System.EventHandler(this.mdiManager_SelectedPageChanged);
        }

        private void NameNewSystem(SystemViewModelBase system)
        {
            // The id and system number come from the project. The name number starts at the system
            // count plus one and goes up until no existing system has that name. For example, with
            // two systems named "P 1" and "P 3", the search tries 3, finds it taken, and settles
            // on "P 4".
            system.Id = CurrentProject.GetNextSystemId();
            system.SystemNo = CurrentProject.GetNextSystemNo();
            int systemNumber = CurrentProject.Systems.Count + 1;
            bool nameTaken = true;
            while (nameTaken)
            {
                string newSystemName = TALVATOApplication.translateString(16) + " " + systemNumber;
                nameTaken = CurrentProject.Systems.Any(sys => sys.SystemName == newSystemName);
                if (nameTaken)
                {
                    systemNumber++;
                }
            }

            // Rebuilds the name in the same format as the last candidate tested in the loop, so it
            // matches the free name found there.
            system.SystemName = TALVATOApplication.translateString(16) + " " + systemNumber;
        }

        /// <summary>
        /// Only TListItem controls are examined, and each one is refreshed whether or not its state
        /// changed. The solenoid is enabled only for three-pipe systems. The header is enabled only
        /// when splitSystem is false and the system type string is not "FSM_4_5_6". The extension
        /// ball valve is disabled when fsMulti is set or IsSplit() is true. The plain ball valve is
        /// disabled only when fsMulti is set. Each item's image switches between its normal and
        /// disabled variant to match.
        /// </summary>
        public void UpdateOtherList(TSystem system)
        {
            for (int i = 0; i < gcOther.Controls.Count; i++)
            {
                if (gcOther.Controls[i] is TListItem)
                {
                    TListItem listItem = (TListItem)this.gcOther.Controls[i];
                    if (listItem.ImageObject is TSolenoid)
                    {
                        listItem.Enabled = system.threePipe;
                        if (listItem.Enabled)
                        {
                            listItem.ImageObject.objectImage = TImages.solnoid;
                        }
                        else
                        {
                            listItem.ImageObject.objectImage = TImages.solnoid_disabled;
                        }
                    }
                    else if (listItem.ImageObject is THeader)
                    {
                        if (!system.splitSystem && system.getSystemType(TALVATOApplication.TALVATOData) != "FSM_4_5_6")
                        {
                            listItem.Enabled = true;
                            listItem.ImageObject.objectImage = TImages.tb_Header;
                        }
                        else
                        {
                            listItem.Enabled = false;
                            listItem.ImageObject.objectImage = TImages.tb_Header_disabled;
                        }
                    }
                    else if (listItem.ImageObject is TExtensionBallValve)
                    {
                        if (system.fsMulti || system.IsSplit())
                        {
                            listItem.Enabled = false;
                            listItem.ImageObject.objectImage = TImages.tb_BallValveE_disabled;
                        }
                        else
                        {
                            listItem.Enabled = true;
                            listItem.ImageObject.objectImage = TImages.tb_BallValveE;
                        }
                    }
                    else if (listItem.ImageObject is TBallValve)
                    {
                        if (system.fsMulti)
                        {
                            listItem.Enabled = false;
                            listItem.ImageObject.objectImage = TImages.tb_BallValve_disabled;
                        }
                        else
                        {
                            listItem.Enabled = true;
                            listItem.ImageObject.objectImage = TImages.tb_BallValve;
                        }
                    }
                    listItem.Refresh();
                }
            }
        }

        /// <summary>
        /// Only solenoid items change their enabled state and image, but every TListItem in gcOther
        /// is refreshed.
        /// </summary>
        public void EnableDisableSolenoid(bool enabled)
        {
            for (int i = 0; i < this.gcOther.Controls.Count; i++)
            {
                if (gcOther.Controls[i] is TListItem)
                {
                    TListItem listItem = (TListItem)gcOther.Controls[i];
                    if (listItem.ImageObject is TSolenoid)
                    {
                        listItem.Enabled = enabled;
                        listItem.ImageObject.objectImage = listItem.Enabled ? TImages.solnoid : TImages.solnoid_disabled;
                    }
                    listItem.Refresh();
                }
            }
        }

        /// <summary>
        /// The branches and solenoid kit ports that feed the indoors are sized from the pipe type,
        /// so a pipe type conversion that is undone sizes the system's pipes and branches again.
        /// </summary>
        private static void UpdateTSystemRequestedIndoorBranchPortSolenoid(TSystem system)
        {
            TSApplication.Instance.UpdateTSystemPipeSizes(system);
        }

        public void ShowToolbox()
        {
            dpToolbox.Show();
        }

        /// <summary>
        /// Adds a single item for outdoor units, placed 24 pixels from the top of gcOutdoor.
        /// </summary>
        private void BuildOutdoorList()
        {
            outdoor.objectImage = TImages.tb_OU_5N;
            TListItem listItem = new TListItem(
                TALVATOApplication.translator.getString(24),
                outdoor,
                -1);
            gcOutdoor.Controls.Add(listItem);
            listItem.Top = 24;
        }

        /// <summary>
        /// The list is cleared first, so rebuilding it for another system type does not stack
        /// duplicates. Items are stacked top to bottom from 24: solenoid, ball valve, extension
        /// ball valve, text.
        /// </summary>
        private void BuildOtherList(SystemType systemType)
        {
            this.gcOther.Controls.Clear();
            ballValve.objectImage = TImages.tb_BallValve;
            // Resets the shared solenoid object to its normal image, undoing a disabled image that
            // UpdateOtherList or EnableDisableSolenoid may have set.
            solnoid_valve.objectImage = TImages.solnoid;
            TListItem listItem = new TListItem(
                TALVATOApplication.translator.getString(74),
                solnoid_valve,
                -1);
            TListItem listItem2 = new TListItem(
                TALVATOApplication.translator.getString(122),
                new TBallValve { objectImage = TImages.tb_BallValve },
                -1);
            TListItem listItem3 = new TListItem(
                TALVATOApplication.translator.getString(1759),
                new TExtensionBallValve { objectImage = TImages.tb_BallValveE },
                -1);
            TextToolboxItem txtItem = new TextToolboxItem(
                TALVATOApplication.translator.getString(624),
                new TImageObject
                {
                    objectImage = TImages.mnu_text
                });
            listItem.Top = 24;
            listItem2.Top = listItem.Bottom;
            listItem3.Top = listItem2.Bottom;
            txtItem.Top = listItem3.Bottom;
            // For Principle systems the header goes first at Top 20, and the other four items are
            // restacked below its bottom. If every item were 30 pixels high, the header would span
            // 20 to 50 and the text item would end at 170.
            if (systemType == SystemType.Principle)
            {
                header.objectImage = TImages.tb_Header;
                TListItem listItem4 = new TListItem(
                    TALVATOApplication.translator.getString(653),
                    header,
                    -1)
                    {
                        Top = 20
                    };
                gcOther.Controls.Add(listItem4);
                listItem.Top = listItem4.Bottom;
                listItem2.Top = listItem.Bottom;
                listItem3.Top = listItem2.Bottom;
                txtItem.Top = listItem3.Bottom;
            }
            gcOther.Controls.Add(listItem);
            gcOther.Controls.Add(listItem2);
            gcOther.Controls.Add(listItem3);
            gcOther.Controls.Add(txtItem);
            // The group grows to the lowest item's bottom plus 5. With the heights above that is
            // 175, or 149 without the header. Max never sees an empty sequence here because at
            // least four controls were just added.
            gcOther.Height = gcOther.Controls.Cast<Control>().Max(ctrl => ctrl.Bottom) + 5;
        }
    }
}
