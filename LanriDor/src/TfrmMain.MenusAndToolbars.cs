/*
 * Wires the main form's menu and toolbar buttons to commands, lays out the toolbars, and keeps the
 * Windows and Toolbars popup menus in step with dock panel and bar visibility. InitializeMainMenu
 * pairs each command with a parameter provider and a button, and AddMenuItem wraps each pairing in
 * a presenter kept in _menuPresenters. Check items in the popup menus carry the DockPanel or Bar
 * they control in their Tag. Popup handlers copy current visibility into each item's Down state,
 * and click handlers copy Down back into visibility. Closing a dock panel is cancelled and turned
 * into a recursive hide.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Docking;
using Vrf.Actions.Input;
using Vrf.Presentation;
using LanriDor.Commands;
using LanriDor.Components;
using LanriDor.Presenters;
using ICommand = System.Windows.Input.ICommand;
using PrincipleSystemViewModel = Vrf.Presentation.ViewModels.Principle.SystemViewModel;

namespace LanriDor
{
    public partial class TfrmMain : Form
    {
        /// <summary>
        /// Registers every menu button against its command. The second argument is a delegate
        /// rather than a value, so each button's parameter comes from whichever of these lookups it
        /// was given (active project, active system, active drawing panel and so on). The New
        /// Project parameter is a lambda that builds a string from translated text 175 followed by
        /// " 1".
        /// </summary>
        private void InitializeMainMenu()
        {
            //Main
            AddMenuItem(
                NewProjectCommand, 
                () => $"{TALVATOApplication.translateString(175)} 1", 
                barNewProject);
            AddMenuItem(
                ProjectCommand.Export,
                ParameterProviders.GetActiveProject,
                barExportToAutoCad);
            AddMenuItem(
                ProjectCommand.Save,
                ParameterProviders.GetActiveProject,
                barSave);
            AddMenuItem(
                ProjectCommand.SaveAs,
                ParameterProviders.GetActiveProject,
                barSaveAs);
            AddMenuItem(
                ProjectCommand.Print,
                ParameterProviders.GetActiveProject,
                barPrint);

            AddMenuItem(
                ProjectCommand.Open,
                ParameterProviders.GetActiveProject,
                barOpen);
            AddMenuItem(
                ProjectCommand.Close,
                ParameterProviders.GetActiveProject,
                barCloseProject);
            // The same export command is bound to both the drop-down button and the explicit
            // project item, so either one runs the project export.
            AddMenuItem(
                ExportEquipmentListForProject,
                ParameterProviders.GetActiveProject,
                barExportEquipmentListDropDown);
            AddMenuItem(
                ExportEquipmentListForProject,
                ParameterProviders.GetActiveProject,
                barExportEquipmentListForProject);
            AddMenuItem(
                ExportEquipmentListForSystem,
                ParameterProviders.GetActiveProject,
                barExportEquipmentListForSystem);
            // A null provider is passed for commands that take no parameter.
            AddMenuItem(
                PriceList,
                null,
                barPriceList);
            //Edit
            AddMenuItem(
                SystemCommand.Undo,
                GetProject,
                barUndo);
            // Undo and Redo get their parameter from the form's own GetProject, not from
            // ParameterProviders.GetActiveProject as the File commands do.
            AddMenuItem(
                SystemCommand.Redo,
                GetProject,
                barRedo);
            AddMenuItem(
                DrawingPanelCommand.Copy,
                ParameterProviders.GetCopyParameter,
                barCopy);
            AddMenuItem(
                DrawingPanelCommand.Paste,
                ParameterProviders.GetPasteParameter,
                barPaste);
            AddMenuItem(
                SystemCommand.RemoveSelectedItems,
                ParameterProviders.GetSelectedViewModel,
                barDelete);
            //Systems
            AddMenuItem(
                CreateSystemCommand,
                null,
                barNewSystem);
            //Project
            AddMenuItem(
                ShowCalculationTable,
                ParameterProviders.GetActiveProject,
                barCalculationTable);
            AddMenuItem(
                ProjectCommand.OpenProjectProperties,
                ParameterProviders.GetActiveProject,
                barProjectProperties);
            //System
            AddMenuItem(
                ConvertSystemCommand,
                GetActiveSystem,
                barConvertSystemPipeType);
            // System-level commands receive the active system from the form's GetActiveSystem.
            AddMenuItem(
                SystemCommand.ConvertToMounting,
                GetActiveSystem,
                barConvertToMounting);
            AddMenuItem(SystemCommand.ConvertToPrinciple,
                GetActiveSystem,
                barConvertToPrinciple);
            AddMenuItem(
                SystemCommand.Clone,
                GetActiveSystem,
                barCloneSystem);
            AddMenuItem(
                DrawingPanelCommand.ClearSystem,
                ParameterProviders.GetActiveDrawingPanel,
                barClearSystem);
            AddMenuItem(
                DrawingPanelCommand.AutomaticPipingWiring,
                ParameterProviders.GetActiveDrawingPanel,
                barAutomaticPipingWiring);
            AddMenuItem(
                DrawingPanelCommand.AutomaticPipingAndWiring,
                ParameterProviders.GetActiveDrawingPanel,
                barAutomaticPipingAndWiring);
            // The drop-down button itself runs the default automatic piping and wiring command.
            // The two items above it cover the individual variants.
            AddMenuItem(
                DrawingPanelCommand.AutomaticPipingAndWiringDefault,
                ParameterProviders.GetActiveDrawingPanel,
                barAutoPipingWiringDropDown);
            AddMenuItem(
                DrawingPanelCommand.SelectCommunicationWithZeroLength,
                ParameterProviders.GetActiveDrawingPanel,
                barSelectNextCommunicationWithZeroLength);
            AddMenuItem(
                SystemCommand.UpdateOldWirelessController,
                GetActiveSystem,
                barUpdateOldWorelessControllers);
            AddMenuItem(
                OpenSystemFormCommand,
                GetActiveSystem,
                barSystemProperties);
            // Mode
            AddMenuItem(
                DrawingPanelCommand.SelectMode,
                ParameterProviders.GetActiveDrawingPanel,
                barSelectMode);
            // Drawing mode uses a dedicated provider instead of the active drawing panel used by
            // the other mode buttons.
            AddMenuItem(
                DrawingPanelCommand.StartDrawing,
                ParameterProviders.GetStartDrawingParameter,
                barDrawMode);
            // Background import and background colour act on the active system part, not on a
            // drawing panel.
            AddMenuItem(
                DrawingPanelCommand.ImportBackground,
                ParameterProviders.GetActiveSystemPart,
                barBackground);
            AddMenuItem(
                DrawingPanelCommand.GrabTool,
                ParameterProviders.GetActiveDrawingPanel,
                barGrabTool);
            //Scheme
            AddMenuItem(
                ChangeBackgroundColor,
                ParameterProviders.GetActiveSystemPart,
                barBackgroundColor);
            AddMenuItem(
                ChangePipeCodesState,
                ParameterProviders.GetActiveDrawingPanel,
                barPipesCodes);
            AddMenuItem(
                ChangePipeLengthsState,
                ParameterProviders.GetActiveDrawingPanel,
                barLengths);
            AddMenuItem(
                ChangeBranchModelsState,
                ParameterProviders.GetActiveDrawingPanel,
                barBranchesModels);
            AddMenuItem(
                ChangeRoomNamesState,
                ParameterProviders.GetActiveDrawingPanel,
                barRoomNames);
            AddMenuItem(
                ChangeInstallationState,
                ParameterProviders.GetActiveDrawingPanel,
                barInstallationSpace);
            AddMenuItem(
                ChangeMaintenanceArea,
                ParameterProviders.GetActiveDrawingPanel,
                barMaintenanceArea);
            AddMenuItem(
                EnableDisableUnitsMinSizeCommand,
                ParameterProviders.GetActiveDrawingPanel,
                barEnableDiableUnitsMinSize);
            AddMenuItem(
                EnableDisableSolenoidActualSizeCommand,
                ParameterProviders.GetActiveDrawingPanel,
                barEnableDiableSolenoidActualSize);
            AddMenuItem(
                HighlightCommunications,
                ParameterProviders.GetActiveDrawingPanel,
                barHighlight);
            //ZOOM
            AddMenuItem(
                DrawingPanelCommand.FitToScreen,
                ParameterProviders.GetActiveDrawingPanel,
                barFitToScreen);
            AddMenuItem(
                DrawingPanelCommand.ZoomFrame,
                ParameterProviders.GetActiveDrawingPanel,
                barZoomFrame);
            AddMenuItem(
                DrawingPanelCommand.ZoomIn,
                ParameterProviders.GetActiveDrawingPanel,
                barZoomIn);
            AddMenuItem(
                DrawingPanelCommand.ZoomOut,
                ParameterProviders.GetActiveDrawingPanel,
                barZoomOut);
            // Option
            AddMenuItem(
                ChangeShowIndoorUnitNameState,
                ParameterProviders.GetActiveDrawingPanel,
                barShowIndoorUnitName);
        }

        /// <summary>
        /// Wraps the command, its provider and the DevExpress bar button in a presenter. The
        /// _menuPresenters list keeps a reference to every presenter created here.
        /// </summary>
        private void AddMenuItem(ICommand command, Func<object> parameterProvider, BarButtonItem barButtonItem)
        {
            _menuPresenters.Add(new BarButtonItemPresenter(command, parameterProvider, barButtonItem));
        }

        /// <summary>
        /// Does the same as AddMenuItem, but for a plain Windows Forms Button, and adds the
        /// presenter to the same list.
        /// </summary>
        private void AddSimpleButtonItem(ICommand command, Func<object> parameterProvider, Button button)
        {
            _menuPresenters.Add(new ButtonItemPresenter(command, parameterProvider, button));
        }


        /// <summary>
        /// Places the edit, system, scheme and zoom toolbars on the file toolbar's dock row, in
        /// columns 2 to 5.
        /// </summary>
        private void SetToolBarsLocations()
        {
            var edit = toolBarEdit;
            var system = toolBarSystem;
            var scheme = toolBarScheme;
            var zoom = toolBarZoom;

            var file = toolBarFile;
            var iRow = file.DockRow;
            // The chained assignment gives scheme and zoom the same row value read from the file
            // toolbar.
            scheme.DockRow = zoom.DockRow = iRow;
            system.DockRow = iRow;
            edit.DockRow = iRow;
            edit.DockCol = 2;
            system.DockCol = 3;
            scheme.DockCol = 4;
            zoom.DockCol = 5;
            // Offsets come from floating widths. For example, if the file bar's FloatSize.Width is
            // 200, the edit bar gets Offset 200, and the scheme bar is offset by the system bar's
            // width in the same way.
            edit.Offset = file.FloatSize.Width;
            scheme.Offset = system.FloatSize.Width;
        }

        private void OnActiveDrawingChanged(object sender, EventArgs e)
        {
            
            // When there is no active system tab, the null-conditional yields null, and the
            // thumbnail panel is cleared rather than left on the old drawing.
            DrawingPanel drawingPanel = ActiveSystemTab?.ActiveDrawingPanel;

            _thumbnailPanel.DrawingPanel = drawingPanel;
        }


        /// <summary>
        /// Runs when the Windows menu opens and checks each item whose dock panel is currently
        /// visible. Every link must be a BarButtonItemLink whose item Tag is a DockPanel, or the
        /// casts throw.
        /// </summary>
        private void OnPopUpWindowsMenu(object sender, EventArgs e)
        {
            foreach (BarButtonItemLink itemLink in popupWindows.ItemLinks.Cast<BarButtonItemLink>())
            {
                itemLink.Item.Down = ((DockPanel) itemLink.Item.Tag).Visibility == DockVisibility.Visible;
            }
        }

        private void OnClosingDockPanel(object sender, DockPanelCancelEventArgs e)
        {
            // Cancelling the close keeps the panel alive, so the Windows menu can show it again
            // later.
            e.Cancel = true;
            HideDockPanel((DockPanel) sender);
        }

        /// <summary>
        /// Hides the panel and then, depth first, every DockPanel nested directly or indirectly in
        /// its Controls.
        /// </summary>
        private static void HideDockPanel(DockPanel dockPanel)
        {
            dockPanel.Hide();
            foreach (DockPanel childPanel in dockPanel.Controls.OfType<DockPanel>())
            {
                HideDockPanel(childPanel);
            }
        }

        /// <summary>
        /// By the time this handler runs, Down already holds the button's new check state. Checked
        /// means show the panel, and unchecked means hide it.
        /// </summary>
        private void OnWindowButtonClick(object sender, ItemClickEventArgs e)
        {
            var item = (BarButtonItem) e.Item;
            var dockPanel = (DockPanel) e.Item.Tag;
            if (item.Down)
            {
                // The panel is docked to the right every time it is reopened, whatever its
                // previous position was.
                dockPanel.Dock = DockingStyle.Right;
                dockPanel.Show();
                var parentContainer = dockPanel.Parent as DockPanel;
                // When the panel sits inside another DockPanel, the container's ActiveChild is
                // cleared after showing.
                if (parentContainer != null) parentContainer.ActiveChild = null;
            }
            else
            {
                dockPanel.Hide();
            }
        }

        /// <summary>
        /// Creates one check item for every bar except the main menu, captioned with the bar's text
        /// and tagged with the bar.
        /// </summary>
        private void InitializeToolBarsPopUp()
        {
            foreach (var barButtonItem in barManager.Bars.OfType<Bar>()
                .Where(bar => bar != barMainMenu)
                .Select(bar =>
                {
                    var barButtonItem =
                        new BarButtonItem(barManager, bar.Text) {ButtonStyle = BarButtonStyle.Check, CloseSubMenuOnClick = false};
                    barButtonItem.Tag = bar;
                    return barButtonItem;
                }))
            {
                barButtonItem.ItemClick += OnToolbarItemClick;
                toolBars.AddItem(barButtonItem);
            }
        }

        /// <summary>
        /// Down already reflects the click, so the bar's visibility simply follows it.
        /// </summary>
        private static void OnToolbarItemClick(object sender, ItemClickEventArgs e)
        {
            ((Bar) e.Item.Tag).Visible = ((BarButtonItem) e.Item).Down;
        }

        private void OnToolBarsPopUp(object sender, EventArgs e)
        {
            // Each time the menu opens, the check marks are resynchronised from actual bar
            // visibility, because bars can be hidden by other means.
            foreach (BarButtonItemLink itemLink in toolBars.ItemLinks.Cast<BarButtonItemLink>())
            {
                itemLink.Item.Down = ((Bar) itemLink.Item.Tag).Visible;
            }
        }


        /// <summary>
        /// Reads the bar manager's non-public selectionInfo field through reflection. If the field
        /// is not found, the handler returns and leaves the tooltip delay unchanged.
        /// </summary>
        private void OnHighlightedLinkChanged(object sender, HighlightedLinkChangedEventArgs e)
        {
            var fieldInfo = barManager.GetType().GetField("selectionInfo", BindingFlags.Instance | BindingFlags.NonPublic);
            if (fieldInfo == null)
                return;
            var selectionInfo = (DevExpress.XtraBars.ViewInfo.BarSelectionInfo) fieldInfo.GetValue(barManager);
            // The interval is set again on every highlighted-link change, not just once.
            selectionInfo.ToolTipTimer.Interval = 500 /*Timeout*/;
        }

        /// <summary>
        /// Forces the select-mode button back to checked, so clicking it while it is already active
        /// does not uncheck it.
        /// </summary>
        private void OnSelectModeClick(object sender, ItemClickEventArgs e)
        {
            ((BarButtonItem)e.Item).Down = true;
        }

        /// <summary>
        /// Searches depth first for the DockPanel whose direct DockPanel children include
        /// targetPanel. For example, if A holds B and B holds the target, A's direct children do
        /// not match, so the search recurses into A and returns B. If nothing matches, it returns
        /// null.
        /// </summary>
        private static DockPanel GetParentContainer(IEnumerable controlCollection, DockPanel targetPanel)
        {
            DockPanel parentPanel = null;
            foreach (var childPanel in controlCollection.OfType<DockPanel>())
            {
                if (childPanel.Controls.OfType<DockPanel>().Any(panel => panel == targetPanel))
                {
                    return childPanel;
                }

                // The recursive result is returned only when it is not null. Otherwise the loop
                // moves on to the next sibling.
                parentPanel = GetParentContainer(childPanel.Controls, targetPanel);
                if (parentPanel != null)
                {
                    return parentPanel;
                }
            }

            return parentPanel;
        }


        /// <summary>
        /// Picks the caption string id from two flags. With highlighting on it uses 779 for the
        /// Pipes schema and 1010 otherwise. With highlighting off it uses 778 for Pipes and 1008
        /// otherwise.
        /// </summary>
        private void ChangeHighlightButtonCaption(PrincipleSystemViewModel principleSystem)
        {
            if (principleSystem.HighlightZeroLengthCommunication)
            {
                barHighlight.Caption =
                    TSApplication.Instance.translateString(principleSystem.ActiveSchema == ActiveSchema.Pipes
                        ? 779
                        : 1010);
            }
            else
            {
                barHighlight.Caption =
                    TSApplication.Instance.translateString(principleSystem.ActiveSchema == ActiveSchema.Pipes
                        ? 778
                        : 1008);

            }
        }

        private void OnPropertyGridChange(object s, PropertyValueChangedEventArgs e)
        {
            string propName = "SystemName";
            // Only an edit to the property named SystemName refreshes the systems list. Other
            // property-grid edits are ignored here.
            if (e.ChangedItem.PropertyDescriptor.Name == propName)
            {
                sysControl.doUpdateSystems();
            }
        }

        /// <summary>
        /// Container components are disposed only on an explicit dispose, not from a finalizer. The
        /// base form is disposed in both cases.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
