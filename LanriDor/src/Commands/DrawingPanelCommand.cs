/*
 * Exposes the drawing-panel commands (clipboard copy and paste, drawing and tool modes, automatic
 * piping and wiring, zero-length search, clearing, background import, zoom and unit properties) as
 * static ICommand properties. The static constructor builds one DelegateCommand per private enum
 * key and stores it in a shared dictionary; each pairs an Execute method with a CanExecute
 * predicate. The predicates test the parameter type (DrawingPanel, PrinciplePanel,
 * StartDrawingParam, PasteParam or SystemPart) and the system's split flag or active schema, and
 * most Execute methods cast the parameter directly on the strength of that check. Schema switches,
 * system clears and background imports are recorded inside action-manager transactions so each one
 * commits as a single unit. RefreshAll and RefreshPipingWiringCommands let callers make bound
 * controls re-query enablement after such state changes.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Windows.Input;
using Vrf;
using Vrf.Actions;
using Vrf.Actions.Input;
using Vrf.Core;
using Vrf.Design;
using Vrf.Design.Snaps;
using Vrf.Persistence.Data;
using Vrf.Presentation;
using Vrf.Presentation.ViewModels;
using Vrf.Presentation.ViewModels.Mounting;
using LanriDor;
using LanriDor.Classes;
using LanriDor.Classes.structs;
using LanriDor.Components;
using LanriDor.Design;
using LanriDor.Design.Tools;
using LanriDor.Design.Tools.Mounting;
using LanriDor.Design.Tools.Principle;
using LanriDor.Forms;
using LanriDor.Persistence;

using Solenoid = Vrf.Presentation.ViewModels.Mounting.SolenoidViewModel;

namespace LanriDor.Commands
{
/// <summary>
/// Abstract and made only of static members, so it is never instantiated; all state lives in the
/// static command dictionary.
/// </summary>
public abstract class DrawingPanelCommand
{
    /// <summary>
    /// Filled once by the static constructor. RegisterCommand uses Add, so registering a key twice
    /// throws, and Get and the refresh methods use the indexer, so a key with no registration
    /// throws KeyNotFoundException.
    /// </summary>
    private static readonly IDictionary<DrawingPanelCommands, DelegateCommand> _commands = new Dictionary<DrawingPanelCommands, DelegateCommand>();

    /// <summary>
    /// Runs before the first access to any static member, so every property getter finds its
    /// command already registered. Several commands share IsActiveDrawingPanel as their predicate,
    /// so they are enabled whenever the parameter is any DrawingPanel, regardless of tool or
    /// selection.
    /// </summary>
    static DrawingPanelCommand()
    {
        RegisterCommand(DrawingPanelCommands.Copy, new DelegateCommand(ExecuteCopy, CanCopy));
        RegisterCommand(DrawingPanelCommands.Paste, new DelegateCommand(ExecutePaste, CanPaste));
        RegisterCommand(DrawingPanelCommands.StartDrawing, new DelegateCommand(ExecuteStartDrawing, CanStartDrawing));
        RegisterCommand(DrawingPanelCommands.StartDrawingGroupWire, new DelegateCommand(ExecuteStartDrawingGroupWire, CanStartDrawingGroupWire));
        RegisterCommand(DrawingPanelCommands.SelectMode, new DelegateCommand(ExecuteSelectMode, IsActiveDrawingPanel));
        RegisterCommand(DrawingPanelCommands.AutomaticPipingWiring, new DelegateCommand(ExecuteAutomaticPipingWiring, CanModifyPrincipleCommunications));
        RegisterCommand(DrawingPanelCommands.AutomaticPipingAndWiring, new DelegateCommand(ExecuteAutomaticPipingAndWiring, CanModifyPrincipleCommunicationsForAutoPipingAndWiring));
        RegisterCommand(DrawingPanelCommands.AutomaticPipingAndWiringDefault, new DelegateCommand(ExecuteAutomaticPipingAndWiringDefault, CanModifyPrincipleCommunicationsForDefaultAutopipingAndWiring));
        RegisterCommand(DrawingPanelCommands.SelectCommunicationWithZeroLength, new DelegateCommand(ExecuteSelectCommunicationWithZeroLength, IsActivePrinciplePanel));
        RegisterCommand(DrawingPanelCommands.ClearSystem, new DelegateCommand(ExecuteClearSystem, IsActiveDrawingPanel));
        RegisterCommand(DrawingPanelCommands.ImportBackground, new DelegateCommand(ExecuteImportBackground, CanImportBackground));
        RegisterCommand(DrawingPanelCommands.FitToScreen, new DelegateCommand(ExecuteFitToScreen, IsActiveDrawingPanel));
        RegisterCommand(DrawingPanelCommands.ZoomIn, new DelegateCommand(ExecuteZoomIn, IsActiveDrawingPanel));
        RegisterCommand(DrawingPanelCommands.ZoomOut, new DelegateCommand(ExecuteZoomOut, IsActiveDrawingPanel));
        RegisterCommand(DrawingPanelCommands.ZoomFrame, new DelegateCommand(ExecuteZoomFrame, IsActiveDrawingPanel));
        RegisterCommand(DrawingPanelCommands.GrabTool, new DelegateCommand(ExecuteGrabTool, IsActiveDrawingPanel));
        RegisterCommand(DrawingPanelCommands.Properties, new DelegateCommand(ExecuteProperties, CanOpenProperties));
    }

    #region DrawingPanelCommands enum

    /// <summary>
    /// Dictionary keys; every value here needs a matching RegisterCommand call in the static
    /// constructor, or its property throws on first read.
    /// </summary>
    private enum DrawingPanelCommands
    {
        Copy,
        Paste,
        StartDrawing,
        StartDrawingGroupWire,
        SelectMode,
        AutomaticPipingWiring,
        AutomaticPipingAndWiring,
        AutomaticPipingAndWiringDefault,
        SelectCommunicationWithZeroLength,
        ClearSystem,
        ImportBackground,
        FitToScreen,
        ZoomIn,
        ZoomOut,
        ZoomFrame,
        GrabTool,
        Properties,
    }

    #endregion

    #region AutoPipingWiringMode enum

    /// <summary>
    /// Chooses which automatic routine DoAutoWiringOrAutoPipingWiring runs once the outdoor-row
    /// check in CheckOutdoors has passed or the user has confirmed.
    /// </summary>
    private enum AutoPipingWiringMode
    {
        AutoWiring,
        AutoPipingWiring,
    }

    #endregion

    /// <summary>
    /// Each property returns the same shared DelegateCommand on every read, so bindings, refresh
    /// calls and ExecuteCopy's Paste notification all act on one instance.
    /// </summary>
    public static ICommand Copy
    {
        get
        {
            return Get(DrawingPanelCommands.Copy);
        }
    }

    public static ICommand Paste
    {
        get
        {
            return Get(DrawingPanelCommands.Paste);
        }
    }

    public static ICommand Properties
    {
        get
        {
            return Get(DrawingPanelCommands.Properties);
        }
    }

    public static ICommand StartDrawing
    {
        get
        {
            return Get(DrawingPanelCommands.StartDrawing);
        }
    }

    public static ICommand StartDrawingGroupWire
    {
        get
        {
            return Get(DrawingPanelCommands.StartDrawingGroupWire);
        }
    }

    public static ICommand SelectMode
    {
        get
        {
            return Get(DrawingPanelCommands.SelectMode);
        }
    }

    public static ICommand AutomaticPipingWiring
    {
        get
        {
            return Get(DrawingPanelCommands.AutomaticPipingWiring);
        }
    }

    public static ICommand AutomaticPipingAndWiring
    {
        get
        {
            return Get(DrawingPanelCommands.AutomaticPipingAndWiring);
        }
    }

    public static ICommand AutomaticPipingAndWiringDefault
    {
        get
        {
            return Get(DrawingPanelCommands.AutomaticPipingAndWiringDefault);
        }
    }

    public static ICommand SelectCommunicationWithZeroLength
    {
        get
        {
            return Get(DrawingPanelCommands.SelectCommunicationWithZeroLength);
        }
    }

    public static ICommand ClearSystem
    {
        get
        {
            return Get(DrawingPanelCommands.ClearSystem);
        }
    }

    public static ICommand ImportBackground
    {
        get
        {
            return Get(DrawingPanelCommands.ImportBackground);
        }
    }

    public static ICommand FitToScreen
    {
        get
        {
            return Get(DrawingPanelCommands.FitToScreen);
        }
    }

    public static ICommand ZoomIn
    {
        get
        {
            return Get(DrawingPanelCommands.ZoomIn);
        }
    }

    public static ICommand ZoomOut
    {
        get
        {
            return Get(DrawingPanelCommands.ZoomOut);
        }
    }

    public static ICommand ZoomFrame
    {
        get
        {
            return Get(DrawingPanelCommands.ZoomFrame);
        }
    }

    public static ICommand GrabTool
    {
        get
        {
            return Get(DrawingPanelCommands.GrabTool);
        }
    }

    /// <summary>
    /// Raises CanExecuteChanged on every registered command so bound controls re-evaluate their
    /// predicates; use this after changes that affect many commands at once.
    /// </summary>
    public static void RefreshAll()
    {
        foreach (var value in _commands.Values)
        {
            value.RaiseCanExecuteChanged();
        }
    }

    /// <summary>
    /// These five predicates read the system's split flag, system type or active schema, so raising
    /// them here keeps the auto piping and drawing buttons in step when those values change.
    /// </summary>
    public static void RefreshPipingWiringCommands()
    {
        _commands[DrawingPanelCommands.AutomaticPipingWiring].RaiseCanExecuteChanged();
        _commands[DrawingPanelCommands.AutomaticPipingAndWiring].RaiseCanExecuteChanged();
        _commands[DrawingPanelCommands.AutomaticPipingAndWiringDefault].RaiseCanExecuteChanged();
        _commands[DrawingPanelCommands.StartDrawing].RaiseCanExecuteChanged();
        _commands[DrawingPanelCommands.StartDrawingGroupWire].RaiseCanExecuteChanged();
    }

    private static ICommand Get(DrawingPanelCommands key)
    {
        return _commands[key];
    }

    private static void RegisterCommand(DrawingPanelCommands key, DelegateCommand command)
    {
        _commands.Add(key, command);
    }

    #region Copy

    /// <summary>
    /// Anything other than a DrawingPanel disables copying; OfType drops selected items that are
    /// not SystemElementViewModels before the element overload applies its rules.
    /// </summary>
    private static bool CanCopy(object parameter)
    {
        var drawingPanel = parameter as DrawingPanel;
        if (drawingPanel == null)
        {
            return false;
        }

        var selectedElements = drawingPanel.ViewModelContainer.SelectedItems.OfType<SystemElementViewModel>();
        return CanCopy(selectedElements);
    }

    /// <summary>
    /// Solenoids of either view model kind are removed first, and an empty result disables copying.
    /// For example, a selection of one solenoid alone gives false, while a solenoid plus one indoor
    /// unit in a non-split system leaves one indoor element, which is not a group wire, so copying
    /// is allowed.
    /// </summary>
    private static bool CanCopy(IEnumerable<SystemElementViewModel> selectedElements)
    {
        if (selectedElements != null)
        {
            // Copys must filter out elements that cannot be copied such as solenoids
            var validSelectedElements = (from se in selectedElements
                                         where !(se is Solenoid) && !(se is Vrf.Presentation.ViewModels.Principle.SolenoidViewModel)
                                         select se).ToArray();

            if (validSelectedElements.Length != 0)
            {
                // The split-system rule is chosen from the first valid element's System alone, so
                // a mixed selection is judged by whichever element comes first.
                if (validSelectedElements[0].System.SplitSystem)
                {
                    return CanCopySplitSystem(validSelectedElements);
                }

                // A single group wire cannot be copied on its own
                if (validSelectedElements.Count() == 1)
                {
                    var containsGroupWireViewModel = validSelectedElements.Any(element => element is Vrf.Presentation.ViewModels.Principle.GroupWireViewModel);
                    return containsGroupWireViewModel == false;
                }

                return true;
            }
        }

        return false;
    }

    /// <summary>
    /// True only when every element is one of the listed wire-related types. For example, a
    /// split-system selection of a control wire and an indoor unit returns false because the indoor
    /// unit matches none of them.
    /// </summary>
    private static bool CanCopySplitSystem(IEnumerable<SystemElementViewModel> systemElementViewModels)
    {
        // Split systems can only copy wires
        return systemElementViewModels.All(viewModel =>
            viewModel is ControlWireViewModel ||
            viewModel is WireBranchViewModel ||
            viewModel is GroupWireViewModel ||
            viewModel is WireConnectorViewModel ||
            viewModel is GroupWireConnectorViewModel ||
            viewModel is InterfaceAdaptorViewModel ||
            viewModel is SimpleBallValveViewModel ||
            viewModel is Vrf.Presentation.ViewModels.Principle.ControlWireViewModel ||
            viewModel is Vrf.Presentation.ViewModels.Principle.WireBranchViewModel ||
            viewModel is Vrf.Presentation.ViewModels.Principle.InterfaceAdaptorViewModel ||
            viewModel is Vrf.Presentation.ViewModels.Principle.SimpleBallValveViewModel);
    }

    /// <summary>
    /// Gathers the selected system elements, widens the set for outdoor combinations, converts it
    /// to a clipboard data object through GetDataObject, and places it on the clipboard. An empty
    /// selection returns before anything is written.
    /// </summary>
    private static void ExecuteCopy(object parameter)
    {
        var drawingPanel = parameter as DrawingPanel;
        if (drawingPanel == null)
        {
            return;
        }

        var selectedViewModels = drawingPanel.ViewModelContainer.SelectedItems.OfType<SystemElementViewModel>();
        if (selectedViewModels.Count() == 0)
        {
            return;
        }

        // Only the first selected element is tested; if it is an outdoor whose division has
        // combinations, the whole copy set is replaced.
        if (typeof(IOutdoorViewModel).IsAssignableFrom(selectedViewModels.First().GetType())
            && ((IOutdoorViewModel)selectedViewModels.First()).Model.LegacyModel.OutdoorDataObject.division.HasCombinations)
        {
            // Replaces the selection with every outdoor view model in the container, so combined
            // outdoor units are copied together and any non-outdoor items that were selected
            // alongside are dropped.
            selectedViewModels = drawingPanel.ViewModelContainer.ViewModels.OfType<IOutdoorViewModel>().Cast<SystemElementViewModel>();
        }

        var dataObject = selectedViewModels.GetDataObject(drawingPanel.SystemViewModel);
        if (dataObject != null)
        {
            Clipboard.SetDataObject(dataObject);
            // CanPaste reads the clipboard each time it is queried, so Paste is told to
            // re-evaluate as soon as new data has been written.
            _commands[DrawingPanelCommands.Paste].RaiseCanExecuteChanged();
        }
    }

    #endregion

    #region Paste

    /// <summary>
    /// Reads the clipboard on every query; paste is enabled only when the copied data holds at
    /// least one item and the parameter is a PasteParam carrying the target location.
    /// </summary>
    private static bool CanPaste(object parameter)
    {
        var copyPasteData = Clipboard.GetDataObject().GetCopyPasteData();
        return copyPasteData != null && copyPasteData.Data.Length > 0 && parameter is PasteParam;
    }

    /// <summary>
    /// Validates the clipboard data against the target system through CanPaste, which also fills
    /// errorMessages. On success it switches to the schema the data needs, clears the selection and
    /// installs a PasteTool for the drawing type at the paste world location, leaving placement to
    /// that tool; on failure it shows the collected errors in a balloon.
    /// </summary>
    private static void ExecutePaste(object parameter)
    {
        var pasteParam = parameter as PasteParam;
        if (pasteParam == null)
        {
            return;
        }

        var drawingPanel = pasteParam.DrawingPanel;
        if (drawingPanel == null)
        {
            return;
        }

        var copyPasteData = Clipboard.GetDataObject().GetCopyPasteData();
        StringBuilder errorMessages;
        if (drawingPanel.SystemViewModel.CanPaste(copyPasteData, out errorMessages))
        {
            // Interface adaptors require being in control wire schema first
            var containsInterfaceAdaptorData = copyPasteData.Data.Any(data => data is InterfaceAdaptorData);
            // The schema override is written into copyPasteData before SetActiveSchema reads it,
            // so any data containing an interface adaptor switches the panel to the control wire
            // schema whatever schema was recorded at copy time.
            if (containsInterfaceAdaptorData)
            {
                copyPasteData.ActiveSchema = ActiveSchema.ControlWire;
            }

            SetActiveSchema(drawingPanel, copyPasteData.ActiveSchema);
            drawingPanel.ViewModelContainer.ClearSelectedItems();

            // Mounting drawings are tried before principle drawings; a drawing of neither type
            // gets no paste tool, and the call ends silently.
            var mountingDrawing = drawingPanel.Drawing as MountingDrawing;
            if (mountingDrawing != null)
            {
                drawingPanel.Drawing.SetTool(new LanriDor.Design.Tools.Mounting.PasteTool(mountingDrawing, copyPasteData, pasteParam.WorldLocation));
                return;
            }

            var principleDrawing = drawingPanel.Drawing as PrincipleDrawing;
            if (principleDrawing != null)
            {
                drawingPanel.Drawing.SetTool(new LanriDor.Design.Tools.Principle.PasteTool(principleDrawing, copyPasteData, pasteParam.WorldLocation));
                return;
            }
        }
        else
        {
            // Clipboard system is not compatible with this system
            var title = TSApplication.Instance.translateString(1530);
            // The mouse position is converted to panel client coordinates; if that point lies
            // inside the bounds the balloon appears there, otherwise at the panel centre, for
            // example (400, 300) for an 800 by 600 panel.
            var mouseScreenLocation = drawingPanel.PointToClient(Control.MousePosition);
            var containsMouse = drawingPanel.Bounds.Contains(mouseScreenLocation);
            var toolTipLocation = containsMouse ? mouseScreenLocation : new Point(drawingPanel.Width / 2, drawingPanel.Height / 2);
            drawingPanel.ShowBalloon(toolTipLocation, title, errorMessages.ToString(), ToolTipIcon.Error);
        }
    }

    /// <summary>
    /// A null schema or one equal to the current ActiveSchema returns without opening a
    /// transaction, so nothing is recorded. Otherwise three actions are committed as one unit.
    /// </summary>
    private static void SetActiveSchema(DrawingPanel drawingPanel, ActiveSchema? activeSchema)
    {
        if (activeSchema == null || drawingPanel.SystemViewModel.ActiveSchema == activeSchema.Value)
        {
            return;
        }

        using (var transaction = drawingPanel.SystemViewModel.ActionManager.CreateTransaction())
        {
            var systemForm = drawingPanel.GetSystemForm();

            // The drawing-mode initialisation callback is recorded in opposite argument slots
            // before and after the property change, bracketing the schema switch; keep that order
            // if more actions are added inside this transaction.
            drawingPanel.SystemViewModel.RecordInvokeAction(null, systemForm.InitializeCorrectDrawingMode);
            drawingPanel.SystemViewModel.RecordSetPropertyAction(drawingPanel.SystemViewModel, "ActiveSchema", activeSchema, null);
            drawingPanel.SystemViewModel.RecordInvokeAction(systemForm.InitializeCorrectDrawingMode, null);
            transaction.Commit();
        }
    }

    #endregion

    #region Start Drawing

    /// <summary>
    /// Non-split systems can always start drawing; split systems only while the control wire schema
    /// is active, so a split system in the Master schema returns false.
    /// </summary>
    private static bool CanStartDrawing(object parameter)
    {
        var startDrawingParam = parameter as StartDrawingParam;
        if (startDrawingParam == null)
        {
            return false;
        }

        return !startDrawingParam.SystemViewModel.SplitSystem || startDrawingParam.SystemViewModel.ActiveSchema == ActiveSchema.ControlWire;
    }

    /// <summary>
    /// The parameter is cast directly, relying on CanStartDrawing having rejected anything that is
    /// not a StartDrawingParam.
    /// </summary>
    private static void ExecuteStartDrawing(object parameter)
    {
        var startDrawingParam = (StartDrawingParam)parameter;
        var startSnapPoint = startDrawingParam.StartSnapPoint;
        var drawingPanel = startDrawingParam.DrawingPanel;

        // No start snap point, start right mouse click
        if (startSnapPoint == null)
        {
            // Without a snap point the panel's generic create tool is installed instead of
            // starting from a point.
            drawingPanel.InitializeCreateTool();
        }
        else
        {
            // Master draws pipes and ControlWire draws wires; any other schema value leaves the
            // tool unchanged.
            switch (startDrawingParam.SystemViewModel.ActiveSchema)
            {
            case ActiveSchema.Master:
                drawingPanel.StartDrawingFrom(drawingPanel.PipeCreateToolType, startSnapPoint);
                break;

            case ActiveSchema.ControlWire:
                drawingPanel.StartDrawingFrom(drawingPanel.ControlWireCreateToolType, startSnapPoint);
                break;
            }
        }
    }

    #endregion

    #region Auto Piping Wiring

    /// <summary>
    /// Handles one schema at a time. Master requires indoor units, then pipes straight away when no
    /// pipes or pipe branches exist, or after a Yes answer to the confirmation if they do.
    /// ControlWire follows the same pattern with control wires but goes through CheckOutdoors.
    /// Other schema values do nothing except the final tool and selection reset.
    /// </summary>
    private static void ExecuteAutomaticPipingWiring(object parameter)
    {
        var principlePanel = (PrinciplePanel)parameter;
        var principleSystem = principlePanel.SystemViewModel;
        switch (principleSystem.ActiveSchema)
        {
        case ActiveSchema.Master:
            if (principleSystem.Model.Indoors.Count == 0)
            {
                TSApplication.Instance.translator.translateDialog(1011,
                287,
                MessageBoxButtons.OK,
                MessageBoxIcon.Information);
                // Returning here also skips the tool and selection reset at the end of the method.
                return;
            }
            else if (!HasPipeElements(principleSystem.Model))
            {
                principleSystem.DoAutomaticPiping();
            }
            else if (MessageBox.Show(TSApplication.Instance.translateString(1746), TSApplication.Instance.translateString(287),
                MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                principleSystem.DoAutomaticPiping();
            }

            break;

        case ActiveSchema.ControlWire:
            if (principleSystem.Model.Indoors.Count == 0)
            {
                TSApplication.Instance.translator.translateDialog(1011,
                289,
                MessageBoxButtons.OK,
                MessageBoxIcon.Information);
                return;
            }
            else if (!HasWires(principleSystem.Model))
            {
                CheckOutdoors(principleSystem, 289, AutoPipingWiringMode.AutoWiring);
            }
            else if (MessageBox.Show(TSApplication.Instance.translateString(1747), TSApplication.Instance.translateString(289),
                MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                CheckOutdoors(principleSystem, 289, AutoPipingWiringMode.AutoWiring);
            }

            break;
        }

        // Reached after a completed run and also after the user answers No, so the panel always
        // leaves its current tool with nothing selected except when there were no indoor units.
        principlePanel.Drawing.SetTool(null);
        principlePanel.ViewModelContainer.ClearSelectedItems();
    }

    /// <summary>
    /// The combined routine needs indoor units; HasPipesWires supplies a confirmation message
    /// matching what already exists, and when nothing exists the outdoor check runs with no
    /// question asked.
    /// </summary>
    private static void ExecuteAutomaticPipingAndWiring(object parameter)
    {
        var principlePanel = (PrinciplePanel)parameter;
        var principleSystem = principlePanel.SystemViewModel;
        if (principleSystem.Model.Indoors.Count == 0)
        {
            TSApplication.Instance.translator.translateDialog(1011,
            1743,
            MessageBoxButtons.OK,
            MessageBoxIcon.Information);
            return;
        }
        else
        {
            string message;
            if (!HasPipesWires(principleSystem, out message))
            {
                CheckOutdoors(principleSystem, 1743, AutoPipingWiringMode.AutoPipingWiring);
            }
            else if (MessageBox.Show(message, TSApplication.Instance.translateString(1743),
                MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                CheckOutdoors(principleSystem, 1743, AutoPipingWiringMode.AutoPipingWiring);
            }
        }

        principlePanel.Drawing.SetTool(null);
        principlePanel.ViewModelContainer.ClearSelectedItems();
    }

    /// <summary>
    /// Runs the selected routine straight away when the outdoors pass the row check; otherwise
    /// shows the row warning, captioned with the given string id, and runs only on Yes.
    /// </summary>
    private static void CheckOutdoors(Vrf.Presentation.ViewModels.Principle.SystemViewModel principleSystem, int captionStringId, AutoPipingWiringMode mode)
    {
        string message;
        if (AreOutdoorsInSameRow(principleSystem, out message))
        {
            DoAutoWiringOrAutoPipingWiring(principleSystem, mode);
        }
        else
        {
            if (MessageBox.Show(message, TSApplication.Instance.translateString(captionStringId), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                DoAutoWiringOrAutoPipingWiring(principleSystem, mode);
            }
        }
    }

    /// <summary>
    /// Mode values with no case here do nothing.
    /// </summary>
    private static void DoAutoWiringOrAutoPipingWiring(Vrf.Presentation.ViewModels.Principle.SystemViewModel principleSystem, AutoPipingWiringMode mode)
    {
        switch (mode)
        {
        case AutoPipingWiringMode.AutoWiring:
            principleSystem.DoAutomaticWiring();
            break;
        case AutoPipingWiringMode.AutoPipingWiring:
            principleSystem.DoAutomaticPipingAndWiring();
            break;
        }
    }

    /// <summary>
    /// Split systems take the single-schema path and others the combined one. Because its predicate
    /// admits split systems only outside Master, a split system in the control wire schema reaches
    /// the wiring branch.
    /// </summary>
    private static void ExecuteAutomaticPipingAndWiringDefault(object parameter)
    {
        var principlePanel = (PrinciplePanel)parameter;
        if (principlePanel.SystemViewModel.SplitSystem)
        {
            ExecuteAutomaticPipingWiring(parameter);
        }
        else
        {
            ExecuteAutomaticPipingAndWiring(parameter);
        }
    }

    /// <summary>
    /// Same rule as CanStartDrawing, applied to a PrinciplePanel: non-split systems always, split
    /// systems only in the control wire schema.
    /// </summary>
    private static bool CanModifyPrincipleCommunications(object parameter)
    {
        var principlePanel = parameter as PrinciplePanel;
        return principlePanel != null && (!principlePanel.SystemViewModel.SplitSystem || principlePanel.SystemViewModel.ActiveSchema == ActiveSchema.ControlWire);
    }

    /// <summary>
    /// The combined piping and wiring command is never enabled for split systems.
    /// </summary>
    private static bool CanModifyPrincipleCommunicationsForAutoPipingAndWiring(object parameter)
    {
        var principlePanel = parameter as PrinciplePanel;
        return principlePanel != null && !principlePanel.SystemViewModel.SplitSystem;
    }

    /// <summary>
    /// Differs from CanModifyPrincipleCommunications by rejecting only the Master schema for split
    /// systems rather than requiring ControlWire.
    /// </summary>
    private static bool CanModifyPrincipleCommunicationsForDefaultAutopipingAndWiring(object parameter)
    {
        var principlePanel = parameter as PrinciplePanel;
        return principlePanel != null && (!principlePanel.SystemViewModel.SplitSystem || principlePanel.SystemViewModel.ActiveSchema != ActiveSchema.Master);
    }

    /// <summary>
    /// Pipe branches count as pipe elements, so a system with branches but no pipes still triggers
    /// the overwrite confirmation.
    /// </summary>
    private static bool HasPipeElements(SystemModel systemModel)
    {
        return systemModel.Pipes.Count > 0 || systemModel.PipeBranches.Count > 0;
    }

    private static bool HasWires(SystemModel systemModel)
    {
        return systemModel.ControlWires.Count > 0;
    }

    /// <summary>
    /// Checks combinations in priority order, most specific first. For example, two pipe branches
    /// and three control wires give true with the combined message; no pipes, branches or wires
    /// give false with message left empty.
    /// </summary>
    private static bool HasPipesWires(SystemViewModelBase principleSystem, out string message)
    {
        message = string.Empty;
        var hasPipeElements = HasPipeElements(principleSystem.Model);
        var hasWires = HasWires(principleSystem.Model);
        if (hasPipeElements && hasWires)
        {
            message = TSApplication.Instance.translateString(1744);
            return true;
        }

        if (hasPipeElements)
        {
            message = TSApplication.Instance.translateString(1746);
            return true;
        }

        if (hasWires)
        {
            message = TSApplication.Instance.translateString(1747);
            return true;
        }

        return false;
    }

    /// <summary>
    /// Zero or one outdoor unit always passes. With more, GroupUnits groups them and more than one
    /// group fails with a message; groupNumber is fixed at 1, so the text is a heading, a line
    /// break and one entry numbered "1.".
    /// </summary>
    private static bool AreOutdoorsInSameRow(Vrf.Presentation.ViewModels.Principle.SystemViewModel principleSystem, out string message)
    {
        message = string.Empty;
        int groupNumber = 1;
        var outdoors = principleSystem.ViewModels.OfType<Vrf.Presentation.ViewModels.Principle.OutdoorViewModel>()
            .Cast<Vrf.Presentation.ViewModels.Principle.ItemViewModel>().ToArray();

        if (outdoors.Length > 1 && principleSystem.GroupUnits(outdoors).Count > 1)
        {
            message = string.Format("{0}:{1}{2}. {3}",
                TSApplication.Instance.translateString(1745), Environment.NewLine, groupNumber,
                TSApplication.Instance.translateString(1025));
            return false;
        }

        return true;
    }

    #endregion

    #region Find Zero Length Communication

    /// <summary>
    /// The Master schema checks pipes and every other schema checks control wires for a length
    /// equal to zero under MathUtils.Equals; if none exists an information dialog is shown and the
    /// tool is left as it was.
    /// </summary>
    private static void ExecuteSelectCommunicationWithZeroLength(object parameter)
    {
        var panel = (PrinciplePanel)parameter;
        var principleSystem = panel.SystemViewModel;

        // Check if any wires or pipes are zero length
        if (principleSystem.ActiveSchema == ActiveSchema.Master)
        {
            var containsZeroLengthPipe = panel.SystemModel.Pipes.Any(pipe => Vrf.MathUtils.Equals(pipe.Length, 0));
            if (!containsZeroLengthPipe)
            {
                TSApplication.Instance.translator.translateDialog(791, 778,
                    MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
        }
        else
        {
            var containsZeroLengthWire = panel.SystemModel.ControlWires.Any(controlWire => Vrf.MathUtils.Equals(controlWire.Length, 0));
            if (!containsZeroLengthWire)
            {
                TSApplication.Instance.translator.translateDialog(1009, 1008,
                    MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
        }

        // If a zero-length tool is already active, repeating the command steps to the next match
        // instead of restarting the search; otherwise a pipe or wire search tool is chosen by
        // schema.
        var findZeroLengthTool = panel.Drawing.Tool as FindZeroLengthTool;
        if (findZeroLengthTool == null)
        {
            var pipeLengthTool = principleSystem.ActiveSchema == ActiveSchema.Master ?
                (FindZeroLengthTool)new FindZeroLengthPipeTool(panel.Drawing) : new FindZeroLengthWireTool(panel.Drawing);
            panel.Drawing.SetTool(pipeLengthTool);
        }
        else
        {
            findZeroLengthTool.FindNextCommunication();
        }
    }

    private static bool IsActivePrinciplePanel(object parameter)
    {
        return parameter is PrinciplePanel;
    }

    #endregion

    #region Clear System

    /// <summary>
    /// Nothing happens unless the dialog returns OK. The clear runs inside one transaction, with
    /// the indoor unit list update recorded in opposite argument slots before and after ClearSystem
    /// and a save action last, so the changes commit as one unit.
    /// </summary>
    private static void ExecuteClearSystem(object parameter)
    {
        var panel = (DrawingPanel)parameter;
        var systemViewModel = panel.SystemViewModel;
        using (var dialog = new ClearSystemForm(systemViewModel))
        {
            if (dialog.ShowDialog() != DialogResult.OK)
            {
                return;
            }

            using (var transaction = systemViewModel.ActionManager.CreateTransaction())
            {
                systemViewModel.ActionManager.RecordInvokeAction(null, () => TfrmMain.Current.UpdateIndoorUnitList(systemViewModel));
                // The dialog's Options are read while the form is still alive inside its using
                // block.
                systemViewModel.ClearSystem(dialog.Options);
                systemViewModel.ActionManager.RecordInvokeAction(() => TfrmMain.Current.UpdateIndoorUnitList(systemViewModel), null);
                systemViewModel.RecordSaveCurrentActiveSystemAction();
                transaction.Commit();
            }
        }
    }

    #endregion

    #region Properties

    /// <summary>
    /// Enabled only for exactly one selected item that is an indoor or outdoor unit of either the
    /// principle or the mounting kind; ExecuteProperties reads index 0 on the strength of this
    /// check.
    /// </summary>
    private static bool CanOpenProperties(object parameter)
    {
        var drawingPanel = parameter as DrawingPanel;

        return drawingPanel != null && drawingPanel.ViewModelContainer.SelectedItems.Count == 1 &&
               IsUnitViewModel(drawingPanel.ViewModelContainer.SelectedItems[0]);
    }

    private static bool IsUnitViewModel(DrawingElementViewModel element)
    {
        return element is Vrf.Presentation.ViewModels.Principle.IndoorViewModel || element is Vrf.Presentation.ViewModels.Principle.OutdoorViewModel ||
               element is Vrf.Presentation.ViewModels.Mounting.IndoorViewModel || element is Vrf.Presentation.ViewModels.Mounting.OutdoorViewModel;
    }

    #endregion

    #region Select Mode

    private static bool IsActiveDrawingPanel(object parameter)
    {
        return parameter is DrawingPanel;
    }

    /// <summary>
    /// Leaves whichever special tool is active, in priority order: a communication create tool ends
    /// its drawing, a re-route tool ends with false, and a zoom frame or grab tool hands back to
    /// the tool for the selected visual. Any other tool is left unchanged.
    /// </summary>
    private static void ExecuteSelectMode(object parameter)
    {
        var drawingPanel = (DrawingPanel)parameter;
        var communicationCreateTool = drawingPanel.Drawing.Tool as ICommunicationCreateTool;
        if (communicationCreateTool != null)
        {
            communicationCreateTool.EndDrawing(drawingPanel);
            return;
        }

        var communicationReRouteTool = drawingPanel.Drawing.Tool as ICommunicationReRouteTool;
        if (communicationReRouteTool != null)
        {
            communicationReRouteTool.EndDrawing(false);
            return;
        }

        // zoom frame, grab tools, go back to select mode
        var tool = drawingPanel.Drawing.Tool;
        if (tool is ZoomFrameTool || tool is GrabTool)
        {
            drawingPanel.Drawing.SetToolForSelectedVisual();
        }
    }

    #endregion

    #region Import / Background

    /// <summary>
    /// Opens the background dialog seeded with the part's current bounds, then records the returned
    /// scale, origin, rotation, background reference and bounds as property actions, replaces the
    /// part's room plans, resets the viewport and saves, all in one transaction. The transaction is
    /// created before the dialog, so cancelling returns inside it without a commit.
    /// </summary>
    private static void ExecuteImportBackground(object obj)
    {
        var systemPart = (SystemViewModel.SystemPart)obj;
        var outputInfo = new BackgroundInfo(systemPart, systemPart.BackgroundBounds);

        try
        {
            using (var transaction = systemPart.SystemViewModel.ActionManager.CreateTransaction())
            {
                // Every other part of the same system is passed to the dialog; the lazy query is
                // materialised by ToArray.
                var otherParts = systemPart.SystemViewModel.SystemParts.Where(part => systemPart != part);
                using (var form = new LoadBackgroundForm(outputInfo,
                    otherParts.ToArray(),
                    systemPart.SystemViewModel.Project == null ? null : systemPart.SystemViewModel.Project.Rooms,
                    systemPart.SystemViewModel.Rooms,
                    systemPart.Rooms))
                {
                    DrawingPanel drawingPanel = null;
                    // A drawing panel is found only when the system form is a
                    // MountingSystemControl; otherwise it stays null and the room, zoom and render
                    // steps below are skipped.
                    var systemForm = TfrmMain.GetSystemForm(systemPart.SystemViewModel) as MountingSystemControl;
                    if (systemForm != null)
                    {
                        drawingPanel = systemForm.GetDrawingPanel(systemPart);
                        if (drawingPanel != null)
                        {
                            // this is necessary or we can have the dialog drawing panel constantly trying to recaculate 
                            // and never actually finish. FYI, we just copy the state, (so either slow or fast render state set in the different
                            // system form
                            form.BackgroundPanel.IsSlowRenderMode = drawingPanel.IsSlowRenderMode;
                        }
                    }

                    // An already disposed form is treated like a cancel and returns without
                    // committing.
                    if (form.IsDisposed || form.ShowDialog(TfrmMain.Current) != DialogResult.OK)
                    {
                        return;
                    }

                    // Assign the class here to out param so we don't obscure load room logic
                    // in background form which should be tested separately
                    var inputInfo = form.BackgroundInfo;

                    // Calculations are suspended only when the system has pipe connectors, and the
                    // suspend and resume actions bracket the five property changes.
                    var suspendCalculations = systemPart.SystemViewModel.CommunicationConnectors.OfType<PipeConnectorViewModel>().Any();
                    if (suspendCalculations)
                    {
                        systemPart.SystemViewModel.RecordSuspendCalculationsAction();
                    }

                    systemPart.SystemViewModel.RecordSetPropertyAction(systemPart, "Scale", inputInfo.Scale, null);
                    systemPart.SystemViewModel.RecordSetPropertyAction(systemPart, "Origin", inputInfo.Origin, null);
                    systemPart.SystemViewModel.RecordSetPropertyAction(systemPart, "Rotation", inputInfo.Rotation, null);
                    systemPart.SystemViewModel.RecordSetPropertyAction(systemPart, "BackgroundRef", inputInfo.BackgroundRef, null);
                    systemPart.SystemViewModel.RecordSetPropertyAction(systemPart, "BackgroundBounds", inputInfo.Bounds, null);
                    if (suspendCalculations)
                    {
                        systemPart.SystemViewModel.RecordResumeCalculationsAction();
                    }

                    if (drawingPanel != null)
                    {
                        // Discard previous rooms
                        foreach (var roomPlanViewModel in systemPart.SystemViewModel.ViewModels.OfType<RoomPlanViewModel>()
                            .Where(r => r.ViewModelContainer == systemPart).ToList())
                        {
                            systemPart.SystemViewModel.RecordRemoveViewModelAction(systemPart, roomPlanViewModel);
                        }

                        // Log new rooms in undo/redo
                        foreach (var roomPlanViewModel in form.Rooms)
                        {
                            // The dialog's room plans are cloned and unselected before being
                            // recorded, so the system does not receive the dialog's own instances.
                            var newRoomPlanViewModel = roomPlanViewModel.Clone() as RoomPlanViewModel;
                            newRoomPlanViewModel.Selected = false;

                            // Rooms are only added if they exist in the system. They are also removed up above as a cascade
                            // delete when the background is removed. Only add rooms that don't already exist in the system.
                            // This does not mean rooms will be cascade deleted because they are still being used by outdoors.
                            if (systemPart.SystemViewModel.Rooms.Contains(newRoomPlanViewModel.Model) || 
                                (systemPart.SystemViewModel.Project != null && systemPart.SystemViewModel.Project.Rooms.Contains(newRoomPlanViewModel.Model)))
                            {
                                systemPart.SystemViewModel.RecordAddViewModelAction(systemPart, newRoomPlanViewModel);
                            }
                        }

                        // Revert viewport back to 100% zoom
                        drawingPanel.ZoomTo100(true, false);

                        // The dialog panel's render mode is copied back, and the cast to
                        // MountingPanel relies on the panel having come from a
                        // MountingSystemControl.
                        drawingPanel.IsSlowRenderMode = form.BackgroundPanel.IsSlowRenderMode;
                        ((MountingPanel)drawingPanel).GraphicsQualityManager.ResetGraphicsToDefault();
                    }

                    systemPart.SystemViewModel.RecordSaveCurrentActiveSystemAction();
                    transaction.Commit();
                }
            }
        }
        catch (System.IO.FileNotFoundException e)
        {
            // Only a missing file is logged before being rethrown; other exceptions propagate
            // without logging.
            Logger.Log(e);
            throw;
        }
    }

    /// <summary>
    /// Background import is enabled only when the parameter is a system part, which
    /// ExecuteImportBackground then casts directly.
    /// </summary>
    private static bool CanImportBackground(object parameter)
    {
        return parameter is SystemViewModel.SystemPart;
    }

    #endregion

    #region Zoom To Fit

    /// <summary>
    /// Fit, zoom in and zoom out cast directly, relying on IsActiveDrawingPanel having checked the
    /// parameter type.
    /// </summary>
    private static void ExecuteFitToScreen(object parameter)
    {
        ((DrawingPanel)parameter).ZoomTo100(true, true);
    }

    #endregion

    #region Zoom In

    private static void ExecuteZoomIn(object parameter)
    {
        ((DrawingPanel)parameter).ZoomIn();
    }

    #endregion

    #region Zoom Out

    private static void ExecuteZoomOut(object parameter)
    {
        ((DrawingPanel)parameter).ZoomOut();
    }

    #endregion

    #region Group Wire

    /// <summary>
    /// Group wires need a system type other than None and the control wire schema; unlike
    /// CanStartDrawing, the split flag plays no part.
    /// </summary>
    private static bool CanStartDrawingGroupWire(object parameter)
    {
        var startDrawingParam = parameter as StartDrawingParam;
        if (startDrawingParam == null)
        {
            return false;
        }

        var systemType = startDrawingParam.SystemViewModel.SystemType;
        if (systemType == SystemType.None)
        {
            return false;
        }

        return startDrawingParam.SystemViewModel.ActiveSchema == ActiveSchema.ControlWire;
    }

    /// <summary>
    /// Without a snap point only mounting drawings get a group wire tool, on their wires layer with
    /// the selection cleared first; principle drawings do nothing. With a snap point the panel
    /// starts from it with its group wire tool type.
    /// </summary>
    private static void ExecuteStartDrawingGroupWire(object parameter)
    {
        var startDrawingParam = (StartDrawingParam)parameter;
        var startSnapPoint = startDrawingParam.StartSnapPoint;
        var drawingPanel = startDrawingParam.DrawingPanel;

        // No start snap point
        if (startSnapPoint == null)
        {
            var mountingDrawing = drawingPanel.Drawing as MountingDrawing;
            if (mountingDrawing != null)
            {
                mountingDrawing.ViewModelContainer.ClearSelectedItems();
                var groupWireCreateTool = new GroupWireCreateTool(mountingDrawing, mountingDrawing.WiresLayer);
                mountingDrawing.SetTool(groupWireCreateTool);
            }
        }
        else
        {
            drawingPanel.StartDrawingFrom(drawingPanel.GroupWireCreateToolType, startSnapPoint);
        }
    }

    #endregion

    #region Zoom Frame

    /// <summary>
    /// Clears the selection and installs a zoom frame tool limited to the panel's minimum and
    /// maximum zoom; ExecuteSelectMode returns from this tool.
    /// </summary>
    private static void ExecuteZoomFrame(object parameter)
    {
        var drawingPanel = (DrawingPanel)parameter;
        var drawing = drawingPanel.Drawing;
        drawing.ViewModelContainer.ClearSelectedItems();
        drawing.SetTool(new ZoomFrameTool(drawing, drawingPanel.MinZoom, drawingPanel.MaxZoom));
    }

    #endregion

    #region Grab Tool

    /// <summary>
    /// Installs a grab tool with IsPermanent set; ExecuteSelectMode is how the panel returns to
    /// selection from it.
    /// </summary>
    private static void ExecuteGrabTool(object parameter)
    {
        var drawingPanel = (DrawingPanel)parameter;
        var drawing = drawingPanel.Drawing;
        drawing.SetTool(new GrabTool(drawing) { IsPermanent = true });
    }

    #endregion

    #region Command Execute Methods

    /// <summary>
    /// Throws when the parameter is not a DrawingPanel. Indoor units open through the tool helper
    /// for their drawing type, casting Drawing to match the item kind, and outdoor units of either
    /// kind open a modal details form.
    /// </summary>
    private static void ExecuteProperties(object parameter)
    {
        var drawingPanel = parameter as DrawingPanel;
        if (drawingPanel == null)
        {
            throw new ApplicationException("Drawing panel is not available for properties menu item");
        }

        var item = drawingPanel.ViewModelContainer.SelectedItems[0];
        if (item is Vrf.Presentation.ViewModels.Principle.IndoorViewModel)
        {
            LanriDor.Design.Tools.Principle.IndoorTool.ShowIndoorProperties(drawingPanel, (PrincipleDrawing)drawingPanel.Drawing, (Vrf.Presentation.ViewModels.Principle.IndoorViewModel)item);
        }
        else if (item is Vrf.Presentation.ViewModels.Mounting.IndoorViewModel)
        {
            LanriDor.Design.Tools.Mounting.IndoorTool.ShowIndoorProperties(drawingPanel, (MountingDrawing)drawingPanel.Drawing, (Vrf.Presentation.ViewModels.Mounting.IndoorViewModel)item);
        }
        else if (item is Vrf.Presentation.ViewModels.Principle.OutdoorViewModel || item is Vrf.Presentation.ViewModels.Mounting.OutdoorViewModel)
        {
            new TfrmOutdoorDetails(drawingPanel.Drawing.System, (IOutdoorViewModel)item).ShowDialog();
        }
    }

    #endregion
}
}
