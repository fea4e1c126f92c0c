/*
 * Event handlers for the main form. They keep the MDI system tabs in project order, react to
 * settings and docking changes, and switch the toolbars, captions and subscriptions to match
 * whichever system is active. ProjectOnActiveSystemChanged is the central path: it detaches from
 * the previous tab, selects or creates the new one, re-subscribes to its schema, three-pipe, tool
 * and popup-timer events, recalculates, and then refreshes the ribbon through ChangeCaption and
 * UpdateControls. The shared state is ActiveSystemTab, CurrentProject and loadingProject, and most
 * handlers return early when no system tab is active.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Docking;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraReports.UI;
using DevExpress.XtraTab;
using DevExpress.XtraTabbedMdi;
using Ionic.Zip;
using ValnoVo;
using Vrf;
using Vrf.Actions;
using Vrf.Core;
using Vrf.Dxf;
using Vrf.Persistence;
using Vrf.Presentation;
using Vrf.Presentation.ViewModels;
using Vrf.Presentation.ViewModels.Mounting;
using Vrf.Presentation.ViewModels.Principle;
using Vrf.Report;
using VrfPrintExtension;
using LanriDor.Commands;
using LanriDor.Components;
using LanriDor.Design;
using LanriDor.Design.Tools;
using LanriDor.Properties;
using Panel = System.Windows.Forms.Panel;
using Rectangle = System.Drawing.Rectangle;
using SystemViewModel = Vrf.Presentation.ViewModels.Principle.SystemViewModel;
using MountingSystemViewModel = Vrf.Presentation.ViewModels.Mounting.SystemViewModel;
using DevExpress.XtraPrinting;
using LanriDor.Persistence;

namespace LanriDor
{
    public partial class TfrmMain : Form
    {
        /// <summary>
        /// Turns the opacity editor's new value into a fraction by dividing by 10; for example 7
        /// becomes 0.7f. It acts only on a mounting panel, and only when that fraction differs from
        /// the stored one. This means redundant change events record no undo action.
        /// </summary>
        private static void OnOpacityValueChanging(object sender, ChangingEventArgs e)
        {
            if (ActiveSystemTab == null)
            {
                return;
            }

            MountingPanel controlsDrawingPanel = ActiveSystemTab.ActiveDrawingPanel as MountingPanel;
            if (controlsDrawingPanel != null && !MathUtils.Equals(controlsDrawingPanel.Drawing.SystemPart.BackgroundImageOpacity,
                (int) e.NewValue / 10f))
            {
                // The change goes through RecordSetPropertyAction rather than a direct assignment,
                // so the opacity change joins the view model's action history.
                controlsDrawingPanel.SystemViewModel.RecordSetPropertyAction(controlsDrawingPanel.Drawing.SystemPart,
                 "BackgroundImageOpacity", (int) e.NewValue / 10f);
            }
        }

        private void mdiManager_PageAdded(object sender, MdiTabPageEventArgs e)
        {
            // While a project is loading, its pages are added in bulk and are left in the order
            // they arrive. Reordering happens only for pages added afterwards.
            if (!loadingProject)
            {
                makeSureSystemOrderIsPreserved(e);
            }
        }

        /// <summary>
        /// Moves a newly added MDI page to its place. The controls tree view always goes first, and
        /// system tabs follow in ascending system Id order.
        /// </summary>
        private void makeSureSystemOrderIsPreserved(MdiTabPageEventArgs e)
        {
            if (e.Page.MdiChild is TfrmControlsTreeView)
            {
                // The page is removed and then reinserted because its position can only be changed
                // by taking it out of the collection first.
                mdiManager.Pages.Remove(e.Page);
                mdiManager.Pages.Insert(0, e.Page);
                return;
            }

            var systemForm = e.Page.MdiChild as TfrmSystem;
            if (systemForm == null) return;
            var newSystem = systemForm.Drawing.System;
            // This is the system's zero-based rank among the project's systems sorted by Id. For
            // example, with Ids 3, 5 and 8 and a new system 5, the rank is 1.
            int index = CurrentProject.Systems.OrderBy(s => s.Id).ToList().IndexOf(newSystem);
            // The rank is incremented because slot 0 is held by the tree view page. In the
            // example, system 5 lands at page index 2.
            if (index != -1)
            {
                // insert after existing system
                index++;
            }
            else
            {
                // insert at end
                index = CurrentProject.Systems.Count() + 1;
            }
            // After the removal, Pages.Count no longer includes this page. The clamp below
            // therefore turns an out-of-range index, such as Count() + 1 for an unknown system,
            // into an append at the end.
            mdiManager.Pages.Remove(e.Page);
            if (index > mdiManager.Pages.Count) index = mdiManager.Pages.Count;
            mdiManager.Pages.Insert(index, e.Page);
        }

        private void OnBarSettingsClick(object sender, ItemClickEventArgs e)
        {
            //Show Settings dialog
            using (var settings = new TfrmOptions(TALVATOApplication))
            {
                // Nothing is refreshed unless the user confirms with OK; a cancelled dialog leaves
                // every system untouched.
                DialogResult res = settings.ShowDialog();
                if (res != DialogResult.OK)
                {
                    return;
                }

                for (int i = 0; i < MdiChildren.Length; i++)
                {
                    if (MdiChildren[i] is TfrmSystem)
                    {
                        TfrmSystem childForm = (TfrmSystem)MdiChildren[i];
                        // Inactive system forms only get their branches refreshed. The active tab
                        // is skipped here because it is handled below, where its pipe sizes are
                        // rebuilt first.
                        if (ActiveSystemTab == null || childForm.SystemViewModel == null ||
                            childForm.SystemViewModel != ActiveSystemTab.SystemViewModel)
                        {
                            childForm.ActiveDrawingPanel.refreshBranches();
                        }
                    }
                }

                if (ActiveSystemTab != null)
                {
                    // Pipe sizes are rebuilt before branches are refreshed, so the refreshed
                    // branches use the size list produced under the new settings.
                    ActiveSystemTab.ActiveDrawingPanel.BuildListofPipeSizes();
                    ActiveSystemTab.ActiveDrawingPanel.refreshBranches();    
                }
                else
                {
                    // With no active tab, the pipe sizes are still rebuilt for the whole project
                    // when one is open, and calculated values are hidden because no system is
                    // displayed.
                    if (TALVATOApplication.ActiveProject != null)
                    {
                        BuildListOfPipeSizesForProject(TALVATOApplication);
                    }

                    HideCalculatedValues();
                }
            }
        }

        private void OnBarExitClick(object sender, ItemClickEventArgs e)
        {
            Application.Exit();
        }

        private void panelContainer1_DockChanged(object sender, EventArgs e)
        {
            ResizeFloatingToolbox();
        }

        private void OnExplorerOrToolboxDockChange(object sender, EventArgs e)
        {
            ResizeExplorerOrToolbar();
        }

        /// <summary>
        /// Returns the bounding size of every control in the dock container, limited to the main
        /// form's width and height. Enumerable.Max throws on an empty sequence, so the container
        /// must hold at least one control.
        /// </summary>
        private Size GetSizeForResizing()
        {
            var allControls = dockPanel1_Container.Controls.Cast<Control>().ToArray();
            // Each control's right edge is its X plus its Width; the largest of these edges
            // becomes the required width. The same is done for the bottom edges to get the height.
            int maximumWidth = allControls.Max(control => control.Location.X + control.Width);
            int maximumHeight = allControls.Max(control => control.Location.Y + control.Height);

            return new Size(Math.Min(maximumWidth, Width), Math.Min(maximumHeight, Height));
        }

        public void ResizeExplorerOrToolbar()
        {
            // Only the first panel found not tabbed is resized: the explorer is checked before the
            // toolbox, and only one of them gets the new float size.
            if (!dpExplore.IsTab)
            {
                dpExplore.FloatSize = GetSizeForResizing();
            }
            else if (!dpToolbox.IsTab)
            {
                dpToolbox.FloatSize = GetSizeForResizing();
            }
        }

        public void ResizeFloatingToolbox()
        {
            // When the container is docked anywhere other than floating, it is shown as tabs. When
            // floating, it gets a computed size and its panels are laid out untabbed.
            if (panelContainer1.Dock != DockingStyle.Float)
            {
                panelContainer1.Tabbed = true;
                return;
            }

            panelContainer1.FloatSize = GetSizeForResizing();
            panelContainer1.Tabbed = false;
        }

        private void mdiManager_PageRemoved(object sender, MdiTabPageEventArgs e)
        {
            // The project's active system follows whichever MDI child remains active after the
            // page is closed.
            if(CurrentProject != null)
            {
                if (ActiveMdiChild != null && ActiveMdiChild is TfrmSystem)
                    CurrentProject.ActiveSystem = ((TfrmSystem) ActiveMdiChild).SystemViewModel;
                else
                {
                    CurrentProject.ActiveSystem = null;
                    // When no system form is active, the overview-tab flag is set only while some
                    // page is still open. Closing the last page therefore clears both the active
                    // system and the overview state.
                    CurrentProject.IsActiveOverviewTab = mdiManager.Pages.Count != 0;
                }
            }
        }

        private void TfrmMain_KeyDown(object sender, KeyEventArgs e)
        {
            // Ctrl+Shift+C opens the correction factors window; the key handler has no other
            // shortcut.
            if (e.KeyCode == Keys.C && e.Shift && e.Control)
            {
                correctionFactorsWindow.Show();
            }
        }

        private void rdoBeforeExtensionDuties_CheckedChanged(object sender, EventArgs e)
        {
            // The Enabled and Checked tests ensure that only the radio button being switched on
            // acts. The CheckedChanged event raised by the button being switched off does nothing.
            if(ActiveSystemTab != null && rdoBeforeExtensionDuties.Enabled && rdoBeforeExtensionDuties.Checked)
            {
                // The flag is set before PreDraw and PerformCalculations so that both run against
                // the selected before-extension duty mode.
                ActiveSystemTab.SystemViewModel.Model.LegacyModel.isShowBeforeExtensionDuties = true;
                ActiveSystemTab.ActiveDrawingPanel.PreDraw();
                ActiveSystemTab.SystemViewModel.Model.PerformCalculations();
            }
        }

        private void rdoAfterExtensionDuties_CheckedChanged(object sender, EventArgs e)
        {
            if (ActiveSystemTab != null && rdoAfterExtensionDuties.Enabled && rdoAfterExtensionDuties.Checked)
            {
                ActiveSystemTab.SystemViewModel.Model.LegacyModel.isShowBeforeExtensionDuties = false;
                ActiveSystemTab.ActiveDrawingPanel.PreDraw();
                ActiveSystemTab.SystemViewModel.Model.PerformCalculations();
            }
        }

        private void button1_Click(object sender, EventArgs e)
        {
            ActiveSystemTab.ActiveDrawingPanel.refreshBranches();
        }

        private void button2_Click(object sender, EventArgs e)
        {
            ActiveSystemTab.ActiveDrawingPanel.refreshBranches();
        }

        /// <summary>
        /// Resets the form after a project fails partway. It clears loadingProject so later page
        /// additions are reordered again, and clears the changed flag so CloseProject sees the
        /// project as unchanged. It then runs ControlRedrawLock on the dock panels, re-enables
        /// them, repaints them and puts the toolbars into the no-project state.
        /// </summary>
        internal void EmergencyCloseProject(ProjectViewModel project)
        {
            loadingProject = false;

            if(project != null)
                project.ProjectChanged = false;

            CloseProject(project);

            ControlRedrawLock(dpToolbox, true);
            ControlRedrawLock(informationDockPanel, true);
            ControlRedrawLock(dutiesDockPanel, true);
            ControlRedrawLock(lengthRestrictionsDockPanel, true);
            ControlRedrawLock(thumbnailDockPanel, true);

            dpToolbox.Enabled = true;
            informationDockPanel.Enabled = true;
            dutiesDockPanel.Enabled = true;
            lengthRestrictionsDockPanel.Enabled = true;
            thumbnailDockPanel.Enabled = true;

            informationDockPanel.Invalidate(true);
            dutiesDockPanel.Invalidate(true);
            lengthRestrictionsDockPanel.Invalidate(true);
            thumbnailDockPanel.Invalidate(true);
            dpToolbox.Invalidate(true);

            DisableToolbarsWhenNoProject();
        }

        /// <summary>
        /// The draw and select buttons are kept mutually exclusive: exactly one of them is down.
        /// </summary>
        private void EnableDisableDrawButton(bool isDrawButtonSelected)
        {
            barDrawMode.Down = isDrawButtonSelected;
            barSelectMode.Down = !isDrawButtonSelected;
        }

        /// <summary>
        /// Re-labels the ribbon for the active system. Pipe-type and schema-dependent captions are
        /// set first, then the paired translated strings chosen by each display flag, and then the
        /// buttons that exist only for principle or only for mounting systems.
        /// </summary>
        public void ChangeCaption()
        {
            if (ActiveSystemTab == null)
            {
                return;
            }

            SystemViewModelBase model = ActiveSystemTab.SystemViewModel;
            // Each ternary picks one of two translation ids from the flag, so the caption tracks
            // the current state of the toggle.
            barConvertSystemPipeType.Caption = barConvertSystemPipeType.Hint = TALVATOApplication.translateString(model.ThreePipe ? 606 : 607);
            switch (model.ActiveSchema)
            {
                case Vrf.Presentation.ActiveSchema.Pipes:
                    barAutomaticPipingWiring.Hint = barAutomaticPipingWiring.Caption = TALVATOApplication.translateString(287);
                    barAutoPipingWiringDropDown.Hint = barAutoPipingWiringDropDown.Caption = TALVATOApplication.translateString(1743);
                    barSelectNextCommunicationWithZeroLength.Hint = barSelectNextCommunicationWithZeroLength.Caption = TALVATOApplication.translateString(780);
                    barDrawMode.Hint = barDrawMode.Caption = TALVATOApplication.translateString(904);
                    barHighlight.Hint = barHighlight.Caption = TALVATOApplication.translateString(778);
                    break;
                case Vrf.Presentation.ActiveSchema.Wires:
                    // In the wiring schema, the drop-down caption depends on whether the system is
                    // a split system. The pipes schema always uses the same string for it.
                    barAutoPipingWiringDropDown.Hint = barAutoPipingWiringDropDown.Caption = model.SplitSystem ? TALVATOApplication.translateString(289) : TALVATOApplication.translateString(1743);
                    barAutomaticPipingWiring.Hint = barAutomaticPipingWiring.Caption = TALVATOApplication.translateString(289);
                    barSelectNextCommunicationWithZeroLength.Hint = barSelectNextCommunicationWithZeroLength.Caption = TALVATOApplication.translateString(1006);
                    barDrawMode.Hint = barDrawMode.Caption = TALVATOApplication.translateString(905);
                    barHighlight.Hint = barHighlight.Caption = TALVATOApplication.translateString(1008);
                    break;
            }

            barPipesCodes.Caption = TSApplication.Instance.translateString(model.PaintPipeCodes ? 63 : 95);
            barLengths.Caption = TSApplication.Instance.translateString(model.PaintPipeLengths ? 1022 : 1023);
            barBranchesModels.Caption = TSApplication.Instance.translateString(model.ShowBranchModels ? 61 : 93);
            barRoomNames.Caption = TSApplication.Instance.translateString(model.PaintRoomNames ? 365 : 364);
            barShowIndoorUnitName.Caption = TSApplication.Instance.translateString(model.PaintIndoorUnitNames ? 1738 : 1735);

            switch (model.SystemType)
            {
                case SystemType.Principle:
                    // The cast is valid because the SystemType value of Principle is paired with
                    // the principle SystemViewModel. The mounting branch relies on the same
                    // pairing.
                    ChangeHighlightButtonCaption((SystemViewModel)model);
                    break;
                case SystemType.Mounting:
                    MountingSystemViewModel mountingModel = (MountingSystemViewModel)model;

                    barInstallationSpace.Caption =
                        TSApplication.Instance.translateString(mountingModel.ShowInstallationSpace ? 1641 : 1640);
                    barMaintenanceArea.Caption =
                        TSApplication.Instance.translateString(mountingModel.ShowMaintenanceArea ? 1643 : 1642);
                    barEnableDiableUnitsMinSize.Caption =
                        TSApplication.Instance.translateString(mountingModel.UnitsMinSizeEnabled ? 1660 : 1659);
                    barEnableDiableSolenoidActualSize.Caption =
                        TSApplication.Instance.translateString(mountingModel.SolenoidActualSize ? 1810 : 1809);
                    break;
            }

            SetSystemRelatedValuesForShowCapacities();
        }

        private void dpToolbox_Enter(object sender, EventArgs e)
        {
            if (ActiveSystemTab != null)
            {
                UpdateToolBox(ActiveSystemTab.SystemViewModel);
                // When the third tab (index 2) of the information tab control is selected, the
                // indoor unit and pipe element grids are hidden on entering the toolbox.
                if (tabControlInformation.SelectedTabPageIndex == 2)
                {
                    gcIndoorUnits.Visible = false;
                    gcPipeElements.Visible = false;
                }
            }
        }

        internal void SetProjectChangedState()
        {
            if (TALVATOApplication.ActiveProject != null)
            {
                TALVATOApplication.ActiveProject.projectChanged = true;
            }
        }

        /// <summary>
        /// Builds a 16×16 bitmap filled with the given color and uses it as the background color
        /// button's glyph. This makes the button show the current color.
        /// </summary>
        internal void UpdateBackgroundColorButton(Color color)
        {
            Bitmap bitmap = new Bitmap(16, 16);
            using (var g = Graphics.FromImage(bitmap))
            {
                var rect = new Rectangle(0, 0, 16, 16);
                using (var brush = new SolidBrush(color))
                {
                    g.FillRectangle(brush, rect);
                }
            }

            barBackgroundColor.Glyph = bitmap;
        }

        /// <summary>
        /// Synchronises the ribbon with a system. It first refreshes the indoor unit list, other
        /// list and toolbox, then shows the buttons for the system's type and hides the rest, and
        /// finally sets each toggle's Down state from the view model flags.
        /// </summary>
        internal void UpdateControls(SystemViewModelBase systemViewModel)
        {
            TSystem system = systemViewModel.Model.LegacyModel;

            UpdateIndoorUnitList(systemViewModel);

            BuildOtherList(system.SystemType);
            UpdateOtherList(system);
            UpdateToolBox(systemViewModel);

            switch (system.SystemType)
            {
                case SystemType.Principle:
                    // The principle and mounting branches use complementary sets. Each button is
                    // shown for exactly one of the two system types.
                    barConvertToMounting.Visibility = barHighlight.Visibility = barAutoPipingWiringDropDown.Visibility = barSelectNextCommunicationWithZeroLength.Visibility = BarItemVisibility.Always;
                    barConvertToPrinciple.Visibility = barBackground.Visibility = barBackgroundColor.Visibility = barOpacity.Visibility = barInstallationSpace.Visibility = barMaintenanceArea.Visibility = barEnableDiableUnitsMinSize.Visibility = barEnableDiableSolenoidActualSize.Visibility = BarItemVisibility.Never;
                    barHighlight.Down = ((SystemViewModel) systemViewModel).HighlightZeroLengthCommunication;
                    break;
                case SystemType.Mounting:
                    barConvertToMounting.Visibility = barHighlight.Visibility = barAutoPipingWiringDropDown.Visibility = barSelectNextCommunicationWithZeroLength.Visibility = BarItemVisibility.Never;
                    barConvertToPrinciple.Visibility = barBackground.Visibility = barBackgroundColor.Visibility = barOpacity.Visibility = barInstallationSpace.Visibility = barMaintenanceArea.Visibility = barEnableDiableUnitsMinSize.Visibility = barEnableDiableSolenoidActualSize.Visibility = BarItemVisibility.Always;

                    var mountingSystem = (MountingSystemViewModel)systemViewModel;
                    barInstallationSpace.Down = mountingSystem.ShowInstallationSpace;
                    barMaintenanceArea.Down = mountingSystem.ShowMaintenanceArea;
                    barEnableDiableUnitsMinSize.Down = mountingSystem.UnitsMinSizeEnabled;
                    barEnableDiableSolenoidActualSize.Down = mountingSystem.SolenoidActualSize;
                    break;
            }

            // The old wireless controller update button is shown and enabled only when at least
            // one indoor unit uses old wireless controllers.
            barUpdateOldWorelessControllers.Visibility = systemViewModel.Model.Indoors.Where(i => i.LegacyModel.UseOldWirelessControllers).Count() > 0 ? BarItemVisibility.Always : BarItemVisibility.Never;
            barUpdateOldWorelessControllers.Enabled = systemViewModel.Model.Indoors.Where(i => i.LegacyModel.UseOldWirelessControllers).Count() > 0;

            barPipesCodes.Down = systemViewModel.PaintPipeCodes;

            barLengths.Down = systemViewModel.PaintPipeLengths;

            barBranchesModels.Down = systemViewModel.ShowBranchModels;

            barRoomNames.Down = systemViewModel.PaintRoomNames;

            barShowIndoorUnitName.Down = systemViewModel.PaintIndoorUnitNames;
        }

        /// <summary>
        /// Applies a background color to a mounting drawing through RecordInvokeAction, pairing it
        /// with a delegate that calls this method with the earlier color. The glyph is refreshed
        /// even without an active mounting drawing.
        /// </summary>
        private void SetBackgroundColor(Color color)
        {
            if (ActiveSystemTab != null)
            {
                var drawing = ActiveSystemTab.Drawing as MountingDrawing;
                if (drawing != null)
                {
                    // The previous color is captured before the action runs, because the first
                    // delegate overwrites it.
                    Color prevColor = drawing.SystemPart.BackgroundColor;

                    drawing.RecordInvokeAction(delegate { drawing.SystemPart.BackgroundColor = color; },
                        delegate { SetBackgroundColor(prevColor); });
                }
            }

            UpdateBackgroundColorButton(color);
        }

        public void ReArrangeInsertSystems()
        {
        }

        private void OnPopUpTimerTick(object s, EventArgs e)
        {
            ActiveSystemTab.ActiveDrawingPanel.OnShowPopTooltipTimerTick();
        }

        /// <summary>
        /// Switches the form to the project's new active system. The old tab's handlers are removed
        /// before ActiveSystemTab is replaced, so events from the old system no longer reach this
        /// form.
        /// </summary>
        private void ProjectOnActiveSystemChanged(object sender, System.ComponentModel.PropertyChangedEventArgs args)
        {
            // The handler refers to the same method on every call, so the Tick -= below removes
            // the subscription added by an earlier call.
            EventHandler handler = OnPopUpTimerTick;

            if (ActiveSystemTab != null)
            {
                ActiveSystemTab.ToolChanged -= DrawingOnToolChanged;
                PopUpTimer.Tick -= handler;
                NotifyPropertyChanged.Unsubscribe(ActiveSystemTab.SystemViewModel, "ActiveSchema", OnActiveSchemaChanged);
                NotifyPropertyChanged.Unsubscribe(ActiveSystemTab.SystemViewModel, "ThreePipe", OnThreePipeStateChanged);
            }

            // After activating or creating the tab, the loop selects the page whose form holds
            // this view model and makes that form ActiveSystemTab. If no page matches, the
            // previous assignment from the earlier block remains in place.
            if (CurrentProject.ActiveSystem != null)
            {
                ActivateOrCreateSystemTab(CurrentProject.ActiveSystem, true);

                foreach (XtraMdiTabPage page in mdiManager.Pages)
                {
                    TfrmSystem form = page.MdiChild is TfrmSystem ? (TfrmSystem)page.MdiChild : null;
                    if (form != null && form.SystemViewModel == CurrentProject.ActiveSystem)
                    {
                        mdiManager.SelectedPage = page;
                        ActiveSystemTab = form;
                        break;
                    }
                }


                SetRestrictionTabBindings(CurrentProject.ActiveSystem);
            }
            else
            {
                HideRestrictionTabControls();
                ActiveSystemTab = null;
            }

            // Setup runs inside try so that a failure is logged rather than thrown. The finally
            // block still refreshes buttons and commands whether the switch succeeded, failed or
            // left no tab.
            try
            {
                if (ActiveSystemTab != null)
                {
                    EnableToolbarsWhenProjectActive();
                    ResizeFloatingToolbox();
                    NotifyPropertyChanged.Subscribe(ActiveSystemTab.SystemViewModel, "ActiveSchema", OnActiveSchemaChanged);
                    NotifyPropertyChanged.Subscribe(ActiveSystemTab.SystemViewModel, "ThreePipe", OnThreePipeStateChanged);
                    ActiveSystemTab.ToolChanged += DrawingOnToolChanged;
                    // The handler is the same method group each time. Adding it here pairs with
                    // the removal at the top of the next call, so the timer holds at most one
                    // subscription from this method.
                    PopUpTimer.Tick += handler;

                    ActiveSystemTab.ActiveDrawingPanel.UpdateSystemTypeLogo();

                    ChangeCaption();

                    // Calculations run before UpdateControls, so the lists and toggles are filled
                    // from current results.
                    ActiveSystemTab.SystemViewModel.Model.PerformCalculations();

                    UpdateControls(ActiveSystemTab.SystemViewModel);

                    MountingPanel panel = ActiveSystemTab.ActiveDrawingPanel as MountingPanel;
                    if (panel != null)
                    {
                        UpdateBackgroundColorButton(panel.Drawing.SystemPart.BackgroundColor);
                    }

                    ActiveSystemTab.InitializeCorrectDrawingMode();

                    UpdateOpacityRange();

                    ActiveSystemTab.ActiveDrawingPanel.UpdateUserInterfaceAndWarnings(ActiveSystemTab.SystemViewModel,
                        TSApplication.Instance, ActiveSystemTab);
                    ActiveSystemTab.ActiveDrawingPanel.Focus();
                }
            }
            catch (Exception ex)
            {
                Logger.Log(ex);
            }
            finally
            {
                UpdateButtonsOnActiveSystemChanged();
                RefreshButtons();
                OnDrawingChanged(EventArgs.Empty);
                SystemCommand.RefreshAll();
            }
        }

        private void OnActiveSchemaChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            // The form owning the sender's view model gets its drawing mode reinitialised.
            // Captions and piping or wiring commands are then refreshed for the active system,
            // which may be a different one.
            TfrmSystem system = GetSystemForm(sender as SystemViewModelBase);
            if (system != null)
            {
                system.InitializeCorrectDrawingMode();
            }

            SystemViewModel systemViewModel = GetActiveSystem() as SystemViewModel;
            if (systemViewModel != null)
            {
                ChangeHighlightButtonCaption(systemViewModel);
            }

            ChangeCaption();

            DrawingPanelCommand.RefreshPipingWiringCommands();
        }

        private void OnThreePipeStateChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            var activeSystem = GetActiveSystem() as SystemViewModelBase;
            // Only the pipe-type caption depends on the three-pipe flag, so only that caption is
            // updated instead of running the full ChangeCaption.
            if (activeSystem != null)
                barConvertSystemPipeType.Hint = barConvertSystemPipeType.Caption = TALVATOApplication.translateString(activeSystem.ThreePipe ? 606 : 607);
        }

        private void ProjectOnOverviewStateChanged(object sender, System.ComponentModel.PropertyChangedEventArgs args)
        {
            UpdateButtonsOnActiveSystemChanged();
        }

        /// <summary>
        /// Acts only when no system is active. If the overview tab was the active page, it is
        /// activated or recreated; the toolbars are then disabled and the restriction controls
        /// hidden.
        /// </summary>
        private void UpdateButtonsOnActiveSystemChanged()
        {
            if (CurrentProject.ActiveSystem == null)
            {
                if (CurrentProject.IsActiveOverviewTab)
                {
                    ActivateOrCreateProjectOverviewTab(CurrentProject, true);
                }
                DisableToolbarsWhenNoProject();
                HideRestrictionTabControls();
            }
        }

        private void ProjectOnSystemAdded(object sender, NotifyCollectionChangedEventArgs args)
        {
            // New system view models are attached before the system control reloads its list, so
            // the reloaded entries belong to systems already hooked up to this form.
            AttachToSystemViewModels(args.NewItems.Cast<SystemViewModelBase>());

            if (sysControl != null)
            {
                sysControl.doUpdateSystems();
            }
        }
    }
}
