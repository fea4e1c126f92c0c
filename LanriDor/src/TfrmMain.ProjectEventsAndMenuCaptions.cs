/*
 * Keeps the main window in step with the open project. When systems leave the project, their event
 * handlers are detached and their windows disposed. Changes in action history and finished
 * calculations refresh the commands and the active drawing panel. Closing a project asks whether
 * to save, and if it closes, the project's windows are torn down. The window title and the
 * translated menu captions and icons are also set here.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ValnoVo;
using Vrf;
using Vrf.Actions;
using Vrf.Persistence;
using Vrf.Presentation;
using Vrf.Presentation.ViewModels;
using Vrf.Presentation.ViewModels.Mounting;
using Vrf.Report;
using DevExpress.XtraBars;
using DevExpress.XtraPrinting;
using VrfPrintExtension;
using LanriDor.Commands;
using LanriDor.Persistence;
using LanriDor.Properties;

#endregion

namespace LanriDor 
{
	public partial class TfrmMain : Form
	{
        #region Methods 

        /// <summary>
        /// Runs when systems are removed from the project's collection. Each item in OldItems must
        /// be a SystemViewModelBase, or Cast throws InvalidCastException as the sequence is
        /// enumerated. After the handlers and forms are released, the systems control and the
        /// active MDI child are redrawn so the removed systems disappear.
        /// </summary>
        private void ProjectOnSystemRemoved(object sender, NotifyCollectionChangedEventArgs args)
        {
            RemoveSystemViewModels(args.OldItems.Cast<SystemViewModelBase>());
            // sysControl is null after CloseProject until it is created again, so each use in this
            // file checks for null first.
            if (sysControl != null) sysControl.doUpdateSystems();
            if (ActiveMdiChild != null) ActiveMdiChild.Refresh();
        }

        /// <summary>
        /// Must stay paired with RemoveSystemViewModels, which detaches the same four handlers.
        /// Without that, removed systems keep calling into this form and keep it reachable. For the
        /// two events hooked with +=, attaching the same system twice makes the handler run twice
        /// per event.
        /// </summary>
        private void AttachToSystemViewModels(IEnumerable<SystemViewModelBase> systemViewModels)
        {
            foreach (var systemViewModel in systemViewModels)
            {
                // Both property names go to one handler, which only refreshes the systems control,
                // so a change in either count updates the same view.
                NotifyPropertyChanged.Subscribe(systemViewModel.Model, "UncontrolledIndoorCount", SystemModelOnUncontrolledIndoorCountChanged);
                NotifyPropertyChanged.Subscribe(systemViewModel.Model, "InterfaceAdaptersCount", SystemModelOnUncontrolledIndoorCountChanged);
                systemViewModel.ActionManager.StateChanged += ActionManagerOnStateChanged;
                systemViewModel.Model.CalculationsPerformed += SystemModelOnCalculationsPerformed;
            }
        }

        /// <summary>
        /// Undoes AttachToSystemViewModels for each system and disposes that system's MDI form if
        /// one exists. The project's pipe-size list is rebuilt once after the loop, even when the
        /// sequence is empty, so it reflects only the systems that remain.
        /// </summary>
        private void RemoveSystemViewModels(IEnumerable<SystemViewModelBase> systemViewModels)
        {
            foreach (var systemViewModel in systemViewModels)
            {
                systemViewModel.ActionManager.StateChanged -= ActionManagerOnStateChanged;
                systemViewModel.Model.CalculationsPerformed -= SystemModelOnCalculationsPerformed;

                NotifyPropertyChanged.Unsubscribe(systemViewModel.Model, "UncontrolledIndoorCount", SystemModelOnUncontrolledIndoorCountChanged);
                NotifyPropertyChanged.Unsubscribe(systemViewModel.Model, "InterfaceAdaptersCount", SystemModelOnUncontrolledIndoorCountChanged);
                
                // GetSystemForm uses SingleOrDefault, so two forms showing the same view model
                // would throw InvalidOperationException here.
                var systemForm = GetSystemForm(systemViewModel);
                if (systemForm!=null)
                systemForm.Dispose();
            }
            BuildListOfPipeSizesForProject(TSApplication.Instance);
        }

        /// <summary>
        /// Any system's action manager can raise this. The check reads the project's own action
        /// manager, not the sender. ProjectChanged is only ever set to true here: a count of 0
        /// leaves an earlier true unchanged.
        /// </summary>
        private void ActionManagerOnStateChanged(object sender, EventArgs eventArgs)
        {
            if (CurrentProject.ActionManager.GetActionsCount() > 0)
            {
                CurrentProject.ProjectChanged = true;
            }
            // Undo and redo follow the history.
            SystemCommand.RefreshAll();
        }

        /// <summary>
        /// The active system's duties, pipe sizes and branches are shown again after each of its
        /// calculations, as on its activation.
        /// </summary>
        private void SystemModelOnCalculationsPerformed(object sender, Vrf.Core.CalculationsPerformedEventArgs e)
        {
            // Calculations of background systems are ignored. The sender is compared by reference
            // with the active tab's model.
            if (ActiveSystemTab == null || ActiveSystemTab.SystemViewModel.Model != sender)
                return;
            // Warnings and the user interface are refreshed first, and then the branch list is
            // rebuilt from the same calculated system.
            ActiveSystemTab.ActiveDrawingPanel.UpdateUserInterfaceAndWarnings(ActiveSystemTab.SystemViewModel, TALVATOApplication, ActiveSystemTab);
            ActiveSystemTab.ActiveDrawingPanel.BuildListOfBranches();
        }

        /// <summary>
        /// Shared by the UncontrolledIndoorCount and InterfaceAdaptersCount subscriptions; the
        /// arguments are not read.
        /// </summary>
        private void SystemModelOnUncontrolledIndoorCountChanged(object sender,
            System.ComponentModel.PropertyChangedEventArgs propertyChangedEventArgs)
        {
            if (sysControl != null) sysControl.doUpdateSystems();
        }

        /// <summary>
        /// Re-evaluates which toolbar items are enabled from the current active system, then lets
        /// the project and drawing-panel commands refresh their own states.
        /// </summary>
        private void RefreshButtons()
        {
            RefreshAll();
            var activeSystem = GetActiveSystem();
            barDuties.Enabled = activeSystem!=null;

            // The as-cast yields null for any SystemViewModelBase that is not a SystemViewModel,
            // so opacity stays disabled for those. The short-circuit && keeps ActiveSystemPart
            // from being read on null.
            var mountingSystemViewModel = activeSystem as SystemViewModel;
            barOpacity.Enabled = mountingSystemViewModel != null && mountingSystemViewModel.ActiveSystemPart.BackgroundRef!=null;
            ProjectCommand.RefreshAll();
            DrawingPanelCommand.RefreshAll();
        }


        /// <summary>
        /// Searches the MDI children of the Current main form. Returns null when no TfrmSystem
        /// shows this view model.
        /// </summary>
        internal static TfrmSystem GetSystemForm(SystemViewModelBase systemViewModelBase)
        {
            return Current.MdiChildren.OfType<TfrmSystem>().SingleOrDefault(systemForm => systemForm.SystemViewModel == systemViewModelBase);
        }

        /// <summary>
        /// Returns true when the project was closed or there was nothing to close, and false when
        /// the caller should abort (Cancel, or changes still unsaved). A null project returns true
        /// and skips teardown, because the finally block also checks for null. An unchanged project
        /// returns early but is still torn down in finally, because bClose is still true.
        /// </summary>
        internal bool CloseProject(ProjectViewModel projectViewModel)
        {
            Boolean bClose = true;
            try
            {
                if (projectViewModel == null)
                    return true;
                if (!projectViewModel.ProjectChanged)
                    return true;

                // Asks Yes/No/Cancel about saving, with text from the translator's ids.
                DialogResult dr = TALVATOApplication.translator.translateDialog(187, 723,
                    MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);

                switch (dr)
                {
                    case DialogResult.Yes:
                        // bClose is cleared before saving, so only a save that finishes can set it
                        // back.
                        bClose = false;
                        // A project without a file name goes through Save As; otherwise it is
                        // saved straight to its current file.
                        if (string.IsNullOrEmpty(projectViewModel.FileName))
                            PersistenceManager.SaveProjectAs(projectViewModel);
                        else
                            PersistenceManager.SaveProject(projectViewModel.FileName, projectViewModel);
                        // Success is judged by whether the save left ProjectChanged false. If
                        // ProjectChanged is still true after Save As, for example, the project
                        // stays open and false is returned.
                        bClose = !projectViewModel.ProjectChanged;
                        break;
                    // No discards the changes: bClose stays true and the project is torn down
                    // without saving.
                    case DialogResult.No:
                        break;
                    default:
                        bClose = false;
                        break;
                }
            }
            finally
            {
                // Runs even when the method returned early; a save that threw or was not
                // completed, Cancel (or any result other than Yes/No) leaves bClose false and
                // skips teardown.
                if (bClose && projectViewModel!=null)
                {
                    // The current project and active tab are cleared only when the project being
                    // closed is the current one.
                    if (CurrentProject == projectViewModel)
                    {
                        ActiveSystemTab = null;
                        CurrentProject = null;
                    }
                    // Every MDI child is closed and disposed, whichever project it shows.
                    // MdiChildren returns an array copy, so closing forms inside the loop does not
                    // disturb the iteration.
                    foreach (Form formDiagram in MdiChildren)
                    {
                        formDiagram.Close();
                        formDiagram.Dispose();
                    }
                    GC.Collect();
                    sysControl = null; //isvalymui, kad naujai susikurtu
                    // The project pipe-diameter list is emptied so no sizes from the closed
                    // project remain.
                    lstProjectDiameter.Items.Clear();
                }
            }
            return bClose;
        }
        #endregion Methods 



        #region Instance Methods 

        /// <summary>
        /// The create-system command is run with a null parameter.
        /// </summary>
        private void OnNewSystemToolStripButtonClick(object sender, EventArgs e)
        {
            CreateSystemCommand.Execute(null);
        }

        private void CurrentProjectOnFileNameChanged(object sender, System.ComponentModel.PropertyChangedEventArgs propertyChangedEventArgs)
        {
            UpdateTitle();
        }

        /// <summary>
        /// Builds the caption from the project's file name without folder or extension, then " - ",
        /// then the version text. For example, a FileName ending in Office.prj gives "Office - "
        /// followed by the version. With no project or an empty file name, the separator stays
        /// empty and the title is the version alone.
        /// </summary>
        private void UpdateTitle()
        {
            string activeProject = CurrentProject == null ? null : Path.GetFileNameWithoutExtension(CurrentProject.FileName);
            string separator=string.Empty;
            if (!string.IsNullOrEmpty(activeProject)) separator = " - ";

            // string.Format writes a null activeProject as an empty string, so no null check is
            // needed here.
            string title = string.Format("{0}{1}{2}", activeProject, separator, CompanyRelatedConstants.GetSoftwareVersion(3, true));
            Text = title;
        }

        /// <summary>
        /// This method sets the translated captions and the icons of the menu items and tool bars
        /// </summary>
        private void PrepareMenuAndToolbars()
        {
            // The chained assignment gives the File menu and the File toolbar the same translated
            // text. The Edit, System and Scheme groups below do the same.
            barFile.Caption = toolBarFile.Text = TALVATOApplication.translateString(137);
            barNewProject.Caption = TALVATOApplication.translateString(9);
            barOpen.Caption = TALVATOApplication.translateString(10);
            barSave.Caption = TALVATOApplication.translateString(11);
            barSaveAs.Caption = TALVATOApplication.translateString(442);
            barCloseProject.Caption = TALVATOApplication.translateString(451);
            barRecentProjects.Caption = TALVATOApplication.translateString(597);
            barPrint.Caption = TALVATOApplication.translateString(96);
            barExportToAutoCad.Caption = TALVATOApplication.translateString(565);
            barExportEquipmentListDropDown.Caption = TALVATOApplication.translateString(1420);
            barExportEquipmentListForProject.Caption = TALVATOApplication.translateString(1798);
            barExportEquipmentListForSystem.Caption = TALVATOApplication.translateString(1799);
            barPriceList.Caption = TALVATOApplication.translateString(738);
            barSettings.Caption = TALVATOApplication.translateString(102);
            barExit.Caption = TALVATOApplication.translateString(186);

            // Icons are set after all File captions, one resource per item.
            barNewProject.Glyph = Resources.NewProject16;
            barOpen.Glyph = Resources.OpenProject16;
            barSave.Glyph = Resources.Save16;
            barSaveAs.Glyph = Resources.SaveAs16;
            barCloseProject.Glyph = Resources.CloseProject16;
            barRecentProjects.Glyph = Resources.RecentProjects16;
            barPrint.Glyph = Resources.Print16;
            barExportToAutoCad.Glyph = Resources.ExportToAutoCad16;
            barExportEquipmentListDropDown.Glyph = Resources.EquipmentList16;
            // All three equipment-list entries (the drop-down and its project and system items)
            // share one icon.
            barExportEquipmentListForProject.Glyph = Resources.EquipmentList16;
            barExportEquipmentListForSystem.Glyph = Resources.EquipmentList16;
            barPriceList.Glyph = Resources.PriceList16;
            barSettings.Glyph = Resources.Options16;
            barExit.Glyph = Resources.Exit16;

            barEdit.Caption = toolBarEdit.Text = TALVATOApplication.translateString(989);
            barUndo.Caption = TALVATOApplication.translateString(757);
            barRedo.Caption = TALVATOApplication.translateString(758);
            barCopy.Caption = TALVATOApplication.translateString(183);
            barPaste.Caption = TALVATOApplication.translateString(248);
            barDelete.Caption = TALVATOApplication.translateString(902);

            barUndo.Glyph = Resources.Undo16;
            barRedo.Glyph = Resources.Redo16;
            barCopy.Glyph = Resources.Copy16;
            barPaste.Glyph = Resources.Paste16;
            barDelete.Glyph = Resources.Delete16;

            barProject.Caption = TALVATOApplication.translateString(283);
            barNewSystem.Caption = TALVATOApplication.translateString(323);
            barCalculationTable.Caption = TALVATOApplication.translateString(493);
            barProjectProperties.Caption = TALVATOApplication.translateString(587);

            barNewSystem.Glyph = Resources.AddNewSystem16;
            barCalculationTable.Glyph = Resources.Summary;
            barProjectProperties.Glyph = Resources.Properties16;

            barSystem.Caption = toolBarSystem.Text = TALVATOApplication.translateString(16);
            barConvertSystemPipeType.Caption = TALVATOApplication.translateString(606);
            barConvertToPrinciple.Caption = TALVATOApplication.translateString(1602);
            barConvertToMounting.Caption = TALVATOApplication.translateString(1601);
            barCloneSystem.Caption = TALVATOApplication.translateString(1603);
            barClearSystem.Caption = TALVATOApplication.translateString(89);
            barAutomaticPipingWiring.Caption = TALVATOApplication.translateString(287);
            // Caption and hint share one string. The drop-down on the next line uses the same
            // string id, so both read the same.
            barAutomaticPipingAndWiring.Caption = barAutomaticPipingAndWiring.Hint = TALVATOApplication.translateString(1743);
            barAutoPipingWiringDropDown.Caption = barAutoPipingWiringDropDown.Hint = TALVATOApplication.translateString(1743);
            barSelectNextCommunicationWithZeroLength.Caption = TALVATOApplication.translateString(780);
            barSystemProperties.Caption = TALVATOApplication.translateString(196);
            barUpdateOldWorelessControllers.Caption = TALVATOApplication.translateString(1780);

            barConvertSystemPipeType.Glyph = Resources.ConvertPipeType16;
            // Both system-type conversion items share one icon.
            barConvertToMounting.Glyph = barConvertToPrinciple.Glyph = Resources.ConvertSystemType16;
            barCloneSystem.Glyph = Resources.Clone16;
            barClearSystem.Glyph = Resources.Clear16;
            barAutomaticPipingWiring.Glyph = Resources.AutoPiping16;
            barAutomaticPipingAndWiring.Glyph = Resources.AutoPiping16;
            barAutoPipingWiringDropDown.Glyph = Resources.AutoPiping16;
            barSelectNextCommunicationWithZeroLength.Glyph = Resources.Zero16;
            barSystemProperties.Glyph = Resources.Properties16;
            barUpdateOldWorelessControllers.Glyph = Resources.OldControllers;

            barScheme.Caption = toolBarScheme.Text = TALVATOApplication.translateString(1604);
            barDrawMode.Caption = TALVATOApplication.translateString(904);
            barSelectMode.Caption = TALVATOApplication.translateString(906);
            barBackground.Caption = TALVATOApplication.translateString(138);
            barGrabTool.Caption = TALVATOApplication.translateString(1751);
            barSelectMode.Glyph = Resources.SelectTool16;
            barDrawMode.Glyph = Resources.DrawTool16;
            barBackground.Glyph = Resources.Background16;
            barGrabTool.Glyph = Resources.GrabTool16;

            barView.Caption = TALVATOApplication.translateString(15);
            barBackgroundColor.Caption = TALVATOApplication.translateString(995);
            barOpacity.Caption = TALVATOApplication.translateString(940);
            barPipesCodes.Caption = TALVATOApplication.translateString(95);
            barLengths.Caption = TALVATOApplication.translateString(1023);
            barBranchesModels.Caption = TALVATOApplication.translateString(93);
            barRoomNames.Caption = TALVATOApplication.translateString(364);
            barShowIndoorUnitName.Caption = TALVATOApplication.translateString(1735);
            barInstallationSpace.Caption = TALVATOApplication.translateString(1640);
            barMaintenanceArea.Caption = TALVATOApplication.translateString(1642);
            barEnableDiableUnitsMinSize.Caption = TALVATOApplication.translateString(1660);
            barEnableDiableSolenoidActualSize.Caption = TALVATOApplication.translateString(1810);
            barHighlight.Caption = TALVATOApplication.translateString(778);
            barDuties.Caption = TALVATOApplication.translateString(1644);
            barWindows.Caption = TALVATOApplication.translateString(243);
            barToolbars.Caption = TALVATOApplication.translateString(1612);

            // The zoom items get captions here; their toolbar gets its name separately below.
            barFitToScreen.Caption = TALVATOApplication.translateString(937);
            barZoomFrame.Caption = TALVATOApplication.translateString(1616);
            barZoomIn.Caption = TALVATOApplication.translateString(12);
            barZoomOut.Caption = TALVATOApplication.translateString(13);

            // The duty display options get captions but no icons in this method.
            barHideDuties.Caption = TALVATOApplication.translateString(1645);
            barShowDistributedCooling.Caption = TALVATOApplication.translateString(1646);
            barShowDistributedHeating.Caption = TALVATOApplication.translateString(1647);
            barShowCorrectedCooling.Caption = TALVATOApplication.translateString(1648);
            barShowCorrectedHeating.Caption = TALVATOApplication.translateString(1649);

            // Only the toolbar's text is set here, with no matching menu caption.
            toolBarZoom.Text = TALVATOApplication.translateString(147);

            // The icons for the View and Zoom items follow. The Windows and Toolbars menus and the
            // background-colour item are left without icons here.
            barOpacity.Glyph = Resources.Opacity16;
            barHighlight.Glyph = Resources.Highligth16;
            barLengths.Glyph = Resources.ShowLengths16;
            barRoomNames.Glyph = Resources.ShowRoomNames16;
            barShowIndoorUnitName.Glyph = Resources.ShowIndoorUnitName16;
            barPipesCodes.Glyph = Resources.ShowPipeCodes16;
            barBranchesModels.Glyph = Resources.ShowBranchCodes16;
            barInstallationSpace.Glyph = Resources.ShowInstallationSpace16;
            barMaintenanceArea.Glyph = Resources.ShowMaintenanceArea16;
            barEnableDiableUnitsMinSize.Glyph = Resources.UnitsMinSize16;
            barEnableDiableSolenoidActualSize.Glyph = Resources.SVKMinSize16;
            barDuties.Glyph = Resources.Duties16;
            barFitToScreen.Glyph = Resources.FitToScreen16;
            barZoomFrame.Glyph = Resources.ZoomFrame16;
            barZoomIn.Glyph = Resources.ZoomIn16;
            barZoomOut.Glyph = Resources.ZoomOut16;


        }
        #endregion Instance Methods 
	}
}
