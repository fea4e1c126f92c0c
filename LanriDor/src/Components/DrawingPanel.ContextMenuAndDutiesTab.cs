/*
 * Builds the drawing panel's right-click menu and fills the duties and system labels on the main
 * and system forms. Each menu entry is a ToolStripMenuItem paired with a presenter that binds it
 * to a command and a parameter provider. Separators get their own presenters that decide whether
 * they show for the single selected view model. UpdateDutiesTab picks the system to report
 * (current or before-extension) and then runs the label updaters in order, all writing to controls
 * on TfrmMain.Current. UpdateSystemTypeLogo and BuildListofPipeSizes fill the hosting system
 * form's type header and the main form's pipe diameter list from the legacy system model.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Input;
using DevExpress.XtraEditors;
using Ionic.Zip;
using LanguageSelector;
using Vrf;
using Vrf.Actions.Input;
using Vrf.Core;
using Vrf.Report;
using LanriDor.Commands;
using LanriDor.Design;
using LanriDor.Design.Tools;
using LanriDor.Persistence;
using LanriDor.Properties;
using Vrf.Presentation;
using Vrf.Presentation.Presenters;
using Vrf.Presentation.ViewModels;

namespace LanriDor.Components
{
    public abstract partial class DrawingPanel : Panel, IInputHandler, IViewport
    {
        /// <summary>
        /// The MergeIndex values set the groups: drawing tools 0 to 2, a separator at 3, edit
        /// commands 4 and 5, group and communication separators 7, set-as-master 8, solenoid
        /// submenus 13 and 14, and communication point commands 20 and 21. It reads
        /// TfrmMain.Current.CurrentProject, so a project must be loaded before the menu is built.
        /// </summary>
        private void InitializeContextMenu()
        {
            var drawingSeparator = new ToolStripSeparator
            {
                MergeIndex = 3
            };
            // Separates the drawing-tool entries (0 to 2) from the copy, paste and properties
            // entries (4).
            _defaultContextMenu.Items.Add(drawingSeparator);

            //communication tool
            var communicationToolSeparator = new ToolStripSeparator { MergeIndex = 7 };
            // The presenter ties this separator's visibility to CanExecuteCommunicationCommands
            // for the single selected view model, so it shows only when a communication point or
            // segment command could apply.
            _communicationToolSeparatorPresenter = new MenuSeparatorPresenter(CanExecuteCommunicationCommands, GetSingleSelectedViewModel, communicationToolSeparator);
            _defaultContextMenu.Items.Add(communicationToolSeparator);

            // Both entries get their parameter from GetCommunicationPointParam, which is null
            // unless the active tool is a communication edit tool sitting on a free snap point.
            AddContextMenuItem(925, CommunicationCommand.RemovePoint, GetCommunicationPointParam, 20, TImages.RemoveBentPoint);
            AddContextMenuItem(340, CommunicationCommand.RemoveBallValve, GetCommunicationPointParam, 21, TImages.RemoveBallValve);
            //communication tool ends

            var currentSchemaId = this.SystemViewModel.ActiveSchema == ActiveSchema.Pipes ? 904 : 905;
            // The presenter is kept so that SystemOnActiveSchemaChanged can change its text later.
            // hideWhenDisabled is false, so the entry stays visible (disabled) instead of
            // disappearing.
            _startDrawingPresenter = AddContextMenuItem(currentSchemaId, DrawingPanelCommand.StartDrawing, GetStartDrawingParam, 0, Resources.DrawTool16, false);
            // These entries use the default hideWhenDisabled of true, so they vanish whenever
            // their command cannot run.
            AddContextMenuItem(1414, DrawingPanelCommand.StartDrawingGroupWire, GetStartDrawingParam, 1, Resources.DrawTool16);
            AddContextMenuItem(1751, DrawingPanelCommand.GrabTool, ParameterProviders.GetActiveDrawingPanel, 2, Resources.GrabTool16);

            // Copy receives the panel itself as its parameter, while Paste receives a PasteParam
            // holding the point where the menu opened.
            AddContextMenuItem(183, DrawingPanelCommand.Copy, () => this, 4, Resources.Copy16, false);
            AddContextMenuItem(248, DrawingPanelCommand.Paste, GetPasteParam, 4, Resources.Paste16, false);
            AddContextMenuItem(1525, DrawingPanelCommand.Properties, ParameterProviders.GetActiveDrawingPanel, 4, Resources.Properties16);

            // Delete receives every selected view model, not just a single one.
            AddContextMenuItem(275, SystemCommand.RemoveSelectedItems, GetSelectedViewModels, 5, Resources.Delete16, false);

            //add seperartor for push to master and set as master
            var groupActionSeparator = new ToolStripSeparator { MergeIndex = 7 };
            // Visibility comes from the group manager's CanExecuteGroupCommands for the single
            // selected view model, so the separator shows only when a group action applies.
            _separatorPresenter = new MenuSeparatorPresenter(TfrmMain.Current.CurrentProject.GroupManager.CanExecuteGroupCommands, GetSingleSelectedViewModel, groupActionSeparator);
            _defaultContextMenu.Items.Add(groupActionSeparator);

            //add set as master
            _setAsMasterPresenter = AddContextMenuItem(947, TfrmMain.Current.CurrentProject.GroupManager.SetMasterCommand, GetSingleSelectedViewModel, 8, TImages.contextMenu_group_set_master);
            // After a set-as-master command runs, the drawing is refreshed so the new master state
            // is redrawn.
            _setAsMasterPresenter.Executed += MenuItemPresenterOnCommandExecuted;


            #region solenoid valve

            var solenoidChange = new ToolStripMenuItem { MergeIndex = 13 };
            // The presenter fills this root item with change-model choices from the data source's
            // combination list for the selected view model. The root caption is set from
            // translation 1651.
            _solenoidChangeModelMenuItemPresenter = new SolenoidChangeModelMenuItemPresenter(GetSingleSelectedViewModel, TSApplication.Instance.TALVATOData.GetSvkContextMenuCombinations, solenoidChange)
            { RootMenuItemText = TSApplication.Instance.translateString(1651) };
            _defaultContextMenu.Items.Add(solenoidChange);

            var solenoidAdd = new ToolStripMenuItem { MergeIndex = 14 };
            // Same pattern as the change-model menu, but the child items come from EnumerateSvk
            // and the root caption from translation 1808.
            _solenoidAddItemMenuItemPresenter = new SolenoidAddItemPresenter(GetSingleSelectedViewModel, TSApplication.Instance.TALVATOData.EnumerateSvk, solenoidAdd)
            { RootMenuItemText = TSApplication.Instance.translateString(1808) };
            _defaultContextMenu.Items.Add(solenoidAdd);

            #endregion

            // Keeps the newly built menu from staying open.
            _defaultContextMenu.Hide();
        }

        /// <summary>
        /// True when a communication point parameter exists or a simple-segment parameter exists.
        /// In the base class the segment hook returns null, so only the point case counts here.
        /// </summary>
        private bool CanExecuteCommunicationCommands(object obj)
        {
            return this.GetCommunicationPointParam() != null || this.GetCommunicationSegmentParam(PointType.Simple) != null;
        }

        /// <summary>
        /// Hook for derived panels; the base returns null so no segment command is offered.
        /// </summary>
        protected virtual LineSegmentParam GetCommunicationSegmentParam(PointType pointType)
        {
            return null;
        }

        /// <summary>
        /// The dropdown's Location is in screen coordinates. PointToClient converts it into panel
        /// client pixels, and ToWorld turns that into drawing coordinates, so the paste lands where
        /// the menu was opened. For example, a menu at screen (500,300) on a panel whose client
        /// origin is at screen (100,50) gives client (400,250) before ToWorld.
        /// </summary>
        private PasteParam GetPasteParam()
        {
            var pastePoint = this.PointToClient((((ToolStripDropDown)DefaultContextMenu).Location));
            var wPoint = this.ToWorld(pastePoint);
            return new PasteParam(this, wPoint);
        }

        /// <summary>
        /// Returns a CommunicationPointParam only when the current tool is a communication edit
        /// tool whose CommandParameter is a VrfSnapPoint. The snap point must also have either no
        /// endpoint or an endpoint that is not connected; a connected endpoint yields null.
        /// </summary>
        protected virtual object GetCommunicationPointParam()
        {
            var commTool = Drawing.Tool as IVrfCommunicationEditTool;
            if (commTool != null)
            {
                var sp = commTool.CommandParameter as VrfSnapPoint;
                if (sp != null)
                {
                    if (sp.AvailableEndPoint == null || !sp.AvailableEndPoint.IsConnected)
                        return new CommunicationPointParam(sp);
                }
            }
            return null;
        }

        /// <summary>
        /// Each call adds the item to the menu and its presenter to _menuItemPresenters together,
        /// so the two stay matched. MergeAction.Insert with the given MergeIndex positions the item
        /// when menus are merged. The returned presenter lets callers attach Executed handlers or
        /// change Text later.
        /// </summary>
        protected MenuItemPresenter AddContextMenuItem(int textId, ICommand command, Func<object> parameterProvider, int index, Image image = null, bool hideWhenDisabled = true)
        {
            var contextMenuItem = new ToolStripMenuItem { MergeIndex = index, MergeAction = MergeAction.Insert };

            var menuItemPresenter = new MenuItemPresenter(command, parameterProvider, contextMenuItem, image, hideWhenDisabled) { Text = TSApplication.Instance.translateString(textId) };

            _defaultContextMenu.Items.Add(contextMenuItem);
            _menuItemPresenters.Add(menuItemPresenter);

            return menuItemPresenter;
        }

        protected void MenuItemPresenterOnCommandExecuted(object sender, EventArgs args)
        {
            // Used as an Executed handler so the canvas repaints after a command changes the
            // model.
            Drawing.Refresh();
        }

        /// <summary>
        /// Uses the same Pipes → 904, otherwise 905 mapping as InitializeContextMenu; the two must
        /// stay in sync or the start-drawing caption will change after the first schema switch.
        /// </summary>
        private void SystemOnActiveSchemaChanged(object sender, PropertyChangedEventArgs propertyChangedEventArgs)
        {
            var currentSchemaId = this.SystemViewModel.ActiveSchema == ActiveSchema.Pipes ? 904 : 905;

            this._startDrawingPresenter.Text = TSApplication.Instance.translateString(currentSchemaId);
        }

        public TSystem System
        {
            // Unlike SystemModel, this does not check for a null view model before dereferencing
            // it.
            get { return SystemViewModel.Model.LegacyModel; }
        }

        public SystemModel SystemModel
        {
            get
            {
                // Returns null rather than throwing when no view model is attached yet.
                if (SystemViewModel == null) return null;
                return SystemViewModel.Model;
            }
        }

        public SystemViewModelBase SystemViewModel
        {
            get { return _systemViewModel; }
            private set { _systemViewModel = value; }
        }

        public virtual void PreDraw()
        {
            // Refreshes the main form's indoor, other and control lists from this panel's system
            // before drawing.
            TfrmMain.Current.UpdateIndoorUnitList(SystemViewModel);

            TfrmMain.Current.UpdateOtherList(this.System);
            TfrmMain.Current.UpdateControlList(this.System);
        }

        public void UpdateDutiesTab(TSystem currentSystem, TSApplication currentApplication)
        {
            // Must run first: when the system has no extension it resets
            // isShowBeforeExtensionDuties to false, so the check below then falls through to the
            // current system.
            EnableOrDisableDutiesExtensionRadioButtons(currentSystem);

            var selectedSystem = currentSystem;
            // The before-extension snapshot is used only when the user chose it and it exists;
            // otherwise every label reflects the current system.
            if (currentSystem.isShowBeforeExtensionDuties && currentSystem.SystemBeforeExtension != null)
            {
                selectedSystem = currentSystem.SystemBeforeExtension;
            }

            UpdateLimitDensityAndAdditionalChargeLabels(selectedSystem, currentApplication);
            UpdateIUNumberLabels(selectedSystem, currentApplication);
            UpdateDuties(selectedSystem, currentApplication);
            UpdateCOPAndEERValues(selectedSystem);
        }

        public void UpdateIUNumberLabels(TSystem currentSystem, TSApplication currentApplication)
        {
            // Split systems get an empty count label.
            if (!currentSystem.splitSystem)
            {
                // The count adds indoor units and interface adaptors from this panel's view model,
                // while the limit is derived from the currentSystem argument.
                var IUNumber = _systemViewModel.Model.Indoors.Count() + _systemViewModel.Model.InterfaceAdaptors.Count;
                // With outdoor units, the limit depends on the outdoor division and the summed
                // outdoor HP. For example, two units of 10 and 12 HP give totalIUHP 22, which is
                // passed to GetMaxIDUForDivisionAndHP. The label turns red when the count exceeds
                // that limit.
                if (currentSystem.OutdoorUnits.Count > 0)
                {
                    var totalIUHP = 0f;
                    for (int j = 0; j < currentSystem.OutdoorUnits.Count; j++)
                    {
                        var ou = (TOutdoor)currentSystem.OutdoorUnits[j];
                        totalIUHP += currentApplication.TALVATOData.getOutdoorHP(ou.Model);
                    }
                    var IDUNumberForHP = currentApplication.TALVATOData.GetMaxIDUForDivisionAndHP(currentSystem.getOutdoorDivision(currentApplication.TALVATOData), totalIUHP);

                    var indoorText = currentApplication.translator.getString(23);
                    var validText = currentApplication.translator.getString(160);

                    TfrmMain.Current.lbIndoorUnitCount.Text = indoorText + ": " + IUNumber + " " + validText + " " + IDUNumberForHP;
                    if (IUNumber > IDUNumberForHP)
                    {
                        TfrmMain.Current.lbIndoorUnitCount.ForeColor = Color.Red;
                    }
                    else
                    {
                        TfrmMain.Current.lbIndoorUnitCount.ForeColor = Color.Black;
                    }
                }
                else
                {
                    // Without outdoor units, the limit comes only from the division for the system
                    // type and pipe layout, and the label is always black.
                    var maxIUCount = currentApplication.TALVATOData.GetMaxIDUForDivision(currentApplication.TALVATOData.GetOUDivisionFromSystemType(currentSystem.getSystemType(currentApplication.TALVATOData), currentSystem.threePipe));
                    var lbIndoorUnitCount = TfrmMain.Current.lbIndoorUnitCount;
                    lbIndoorUnitCount.Text = $"{currentApplication.translator.getString(23)}: {IUNumber} {currentApplication.translator.getString(160)} {maxIUCount}";
                    lbIndoorUnitCount.ForeColor = Color.Black;
                }
            }
            else
            {
                TfrmMain.Current.lbIndoorUnitCount.Text = string.Empty;
            }
        }

        public void UpdateLimitDensityAndAdditionalChargeLabels(TSystem currentSystem, TSApplication currentApplication)
        {
            // Does nothing when either argument is null, leaving the previous label text in place.
            if (currentSystem != null && currentApplication != null)
            {
                TfrmMain.Current.lbLimitDensity.Text = currentSystem.LimitDensity.ToString("0.0000") + " kg/m3";
                // Reaching the maximum exactly already counts as over and shows red.
                if (currentSystem.LimitDensity >= currentSystem.maxLimitDensity)
                {
                    TfrmMain.Current.lbLimitDensity.ForeColor = Color.Red;
                }
                else
                {
                    TfrmMain.Current.lbLimitDensity.ForeColor = Color.Black;
                }

                //Additional Charge
                {
                    TfrmMain.Current.lbAddCharge.ForeColor = Color.Black;
                    // An allowance of zero or less means no limit is checked. For example, an
                    // allowance of 5.0 with an additional charge of 5.2 shows "5.20 kg" in red.
                    var allowedCharge = currentSystem.GetParam<float>(TSystemDataParams.MaxAllowedRefrigerant);
                    if (allowedCharge > 0 && currentSystem.AdditionalCharge > allowedCharge)
                    {
                        TfrmMain.Current.lbAddCharge.ForeColor = Color.Red;
                    }
                    TfrmMain.Current.lbAddCharge.Text = currentSystem.AdditionalCharge.ToString("0.00") + " kg";
                }
            }
        }

        private static void EnableOrDisableDutiesExtensionRadioButtons(TSystem currentSystem)
        {
            // Both radio buttons are enabled only for systems with an extension.
            var hasExtensionFeature = currentSystem.IsHasExtension();

            TfrmMain.Current.rdoBeforeExtensionDuties.Enabled = hasExtensionFeature;
            TfrmMain.Current.rdoAfterExtensionDuties.Enabled = hasExtensionFeature;

            if (!hasExtensionFeature)
            {
                // Without an extension the flag on the system itself is cleared and "after" is
                // forced, so later calls cannot report a before-extension state.
                currentSystem.isShowBeforeExtensionDuties = false;
                TfrmMain.Current.rdoBeforeExtensionDuties.Checked = false;
                TfrmMain.Current.rdoAfterExtensionDuties.Checked = true;
            }
        }

        public void UpdateSystemTypeLogo()
        {
            try
            {
                // Does nothing when the panel is not hosted inside a system form.
                TfrmSystem frmSys = GetSystemForm();

                if (frmSys == null)
                    return;

                string tpString = string.Empty;

                // Text 176 is used for three-pipe and text 72 for two-pipe; split systems keep the
                // empty string.
                if (!this.System.splitSystem)
                {
                    if (this.System.threePipe)
                    {
                        tpString = sa.translateString(176);
                    }
                    else
                    {
                        tpString = sa.translateString(72);
                    }
                }

                // Assigns the label and its tooltip only when the text actually changes.
                if (frmSys.lb2pipe3pipe.Text != tpString)
                {
                    frmSys.lb2pipe3pipe.Text = frmSys.lb2pipe3pipe.ToolTip = tpString;
                }

                // Electric is checked before gas, then split. By the last branch splitSystem is
                // always false, so any remaining system is shown as VRF.
                if (this.System.isElectricVRF(sa.TALVATOData))
                {
                    frmSys.pbSystemType.Image = TImages.electricSystem;
                    frmSys.lblSystemType.Text = sa.translator.getString(759);
                }
                else if (this.System.isGasVRF(sa.TALVATOData))
                {
                    frmSys.pbSystemType.Image = TImages.gasSystem;
                    frmSys.lblSystemType.Text = sa.translator.getString(760);
                }
                else if (this.System.splitSystem)
                {
                    frmSys.pbSystemType.Image = TImages.splitSystem;
                    frmSys.lblSystemType.Text = sa.translator.getString(761);
                }
                else if (!this.System.splitSystem)
                {
                    frmSys.pbSystemType.Image = TImages.vrfSystem;
                    frmSys.lblSystemType.Text = sa.translator.getString(762);
                }
            }
            catch (Exception e)
            {
                // Any failure is logged and swallowed, leaving the header as it was.
                Logger.Log(e);
            }
        }

        public TfrmSystem GetSystemForm()
        {
            // Walks up the parent chain to the nearest TfrmSystem; returns null if none is found,
            // and the cast of null is allowed.
            Control c = Parent;
            while (c != null)
            {
                if (c is TfrmSystem)
                    break;
                c = c.Parent;
            }
            return (TfrmSystem)c;
        }

        /// <summary>
        /// Collects one entry per distinct pipe size, then rebuilds the main form's diameter list.
        /// For example, three pipes using sizes X, X and Y give two rows, X and Y, each with its
        /// total length.
        /// </summary>
        public void BuildListofPipeSizes()
        {
            var al = new ArrayList();
            for (int i = 0; i < System.Pipes.Count; i++)
            {
                var p = (TPipe)System.Pipes[i];
                bool is3way = this.System.isPipe3Way(p);
                // A missing PipeSize is looked up from pipeSizeID and stored back on the pipe, so
                // later calls reuse it. The three-way flag selects the lookup.
                var ps = p.PipeSize ?? (p.PipeSize = sa.TALVATOData.getPipeSizeFromID(Convert.ToInt32(p.pipeSizeID), is3way));
                if (ps != null)
                {
                    bool found = false;
                    for (int j = 0; j < al.Count; j++)
                    {
                        // Duplicates are detected with == against the sizes already gathered, in a
                        // linear scan.
                        if (((pipeWrapper)al[j]).ps == ps)
                        {
                            found = true;
                            break;
                        }
                    }
                    if (!found)
                    {
                        pipeWrapper r = new pipeWrapper();
                        r.ps = ps;
                        // The total length is computed only once for each distinct size, when it
                        // is first seen.
                        r.length = this.System.GetTotalPipeLengthForPipeDiameter(ps, this.System, sa.TALVATOData);
                        al.Add(r);
                    }
                }
            }
            TfrmMain.Current.lstPipeDiameters.Items.Clear();
            for (int i = 0; i < al.Count; i++)
            {
                var p = (pipeWrapper)al[i];
                // A failure on one row is logged and shown in a message box, and the remaining
                // rows are still added.
                try
                {
                    var item = new ListViewItem();
                    item.Text = p.ps.code;
                    item.SubItems.Add(TPipe.ConvertPipeDiameter(p.ps.liquid, false));
                    item.SubItems.Add(TPipe.ConvertPipeDiameter(p.ps.suction, false));
                    item.SubItems.Add(TPipe.ConvertPipeDiameter(p.ps.discharge, false));
                    item.SubItems.Add((p.length.ToString("0.0#") + " m"));
                    TfrmMain.Current.lstPipeDiameters.Items.Add(item);
                }
                catch (Exception e)
                {
                    Logger.Log(e);
                    MessageBox.Show(e.Message);
                }
            }

            // When the system has an oil pipe length, an extra row is added with translation 697
            // as its label, a fixed diameter, empty suction and discharge columns, and the length.
            if (this.System.OilPipeLength != null)
            {
                ListViewItem item = new ListViewItem();
                item.Text = sa.translateString(697);
                item.SubItems.Add(TPipe.ConvertPipeDiameter(6.35f, false));
                item.SubItems.Add("");
                item.SubItems.Add("");
                item.SubItems.Add((this.System.OilPipeLength.Value.ToString("0.0#") + " m"));
                TfrmMain.Current.lstPipeDiameters.Items.Add(item);
            }

            // Sorts the finished list alphabetically on the first column, ascending.
            TListViewSorter tlvs = new TListViewSorter(0, SortOrder.Ascending, TListViewSorter.FieldType.Alpha, true);
            tlvs.sort(TfrmMain.Current.lstPipeDiameters);
        }

        /// <summary>
        /// Indoor sums come only from TIndoor entries in DrawingObjects. The outdoor nominal
        /// cooling sum feeds both the capacity-ratio check and the outdoor nominal label. Heating
        /// labels are blanked for cooling-only systems.
        /// </summary>
        public void UpdateDuties(TSystem currentSystem, TSApplication currentApplication)
        {
            float totalCooling = 0;
            float totalApplicableCooling = 0;
            float totalOUcapacity = 0;
            float totalCorrectedCooling = 0;
            float totalCorrectedHeating = 0;
            float totalCorrectedSensible = 0;
            float totalDistributedCooling = 0;
            float totalDistributedHeating = 0;
            float totalDistributedSensible = 0;

            float totalOUCooling = 0;
            float totalOUHeating = 0;
            float totalOUNominalCooling = 0;
            float totalOUNominalHeating = 0;

            float totalIUNominalCooling = (float)currentSystem.TotalIUNominalCoolingWithFanSpeed();
            float totalIUNominalHeating = (float)currentSystem.TotalIUNominalHeatingWithFanSpeed();

            for (int i = 0; i < currentSystem.DrawingObjects.Count; i++)
            {
                if (currentSystem.DrawingObjects[i] is TIndoor)
                {
                    TIndoor ti = (TIndoor)currentSystem.DrawingObjects[i];

                    float cooling = currentApplication.TALVATOData.GetCoolingWithFanSpeed(ti, TFanSpeed.High, currentSystem);
                    totalCooling += cooling;

                    if (!ti.IsExtension())
                        totalApplicableCooling += cooling;

                    totalCorrectedCooling += ti.correctedCooling;
                    totalCorrectedHeating += ti.correctedHeating;
                    totalCorrectedSensible += ti.correctedSensible;
            
                    totalDistributedCooling += ti.distributedCooling;
                    totalDistributedHeating += ti.distributedHeating;
                    totalDistributedSensible += ti.distributedSensible;
                }
            }

            // The loop casts every outdoor entry to TOutdoor, so any other type in the list
            // throws.
            foreach (TOutdoor ou in currentSystem.OutdoorUnits)
            {
                totalOUcapacity += currentApplication.TALVATOData.getOutdoorNominalCoolingCapacity(ou.Model);
                totalOUCooling += ou.CorrectedCooling;
                totalOUHeating += ou.CorrectedHeating;
                totalOUNominalCooling += currentApplication.TALVATOData.getOutdoorNominalCoolingCapacity(ou.Model);
                totalOUNominalHeating += currentApplication.TALVATOData.getOutdoorNominalHeatingCapacity(ou.Model);
            }

            // Only checks whether the summed nominal capacity is zero; the ratio shown is the one
            // stored on the system.
            UpdateCapacityRatioLabel(currentSystem, totalOUcapacity);
    
            TfrmMain.Current.lbTotalIUNominalCooling.Text = totalIUNominalCooling.ToString("0.00") + " kW";
            TfrmMain.Current.lbDutInHeating.Visible = !currentSystem.coolingOnly;
            TfrmMain.Current.lbTotalIUNominalHeating.Text = currentSystem.coolingOnly ? string.Empty : $"{totalIUNominalHeating:0.00} kW";
            TfrmMain.Current.lbTotalDistrubutedCooling.Text = totalDistributedCooling.ToString("0.00") + " kW";
            TfrmMain.Current.lbTotalDistrubutedHeating.Text = currentSystem.coolingOnly ? string.Empty : $"{totalDistributedHeating:0.00} kW";
            // A distributed sensible total of zero or less shows translation 480 instead of a
            // number.
            TfrmMain.Current.lbTotalDistrubutedSensible.Text = totalDistributedSensible > 0 ? totalDistributedSensible.ToString("0.00") + " kW" : TSApplication.Instance.translateString(480);
            TfrmMain.Current.lbTotalOUNominalCooling.Text = totalOUNominalCooling.ToString("0.00") + " kW";
            TfrmMain.Current.lbDutOutHeating.Visible = !currentSystem.coolingOnly;
            TfrmMain.Current.lbTotalOUNominalHeating.Text = currentSystem.coolingOnly ? string.Empty : $"{totalOUNominalHeating:0.00} kW";

            // When an outdoor combination exists, its stated capacities replace the summed nominal
            // values; a missing value keeps the summed text.
            var currentCombination = SystemModel?.GetCurrentOutdoorCombination();
            if (currentCombination != null)
            {
                TfrmMain.Current.lbTotalOUNominalCooling.Text = currentCombination.CoolingCapacity.HasValue ? $"{currentCombination.CoolingCapacity.Value:0.00} kW" : TfrmMain.Current.lbTotalOUNominalCooling.Text;
                TfrmMain.Current.lbTotalOUNominalHeating.Text = currentCombination.HeatingCapacity.HasValue ? $"{currentCombination.HeatingCapacity.Value:0.00} kW" : TfrmMain.Current.lbTotalOUNominalHeating.Text;
            }


            // Split systems show the outdoor units' corrected output. Other systems show the
            // indoor distributed totals as the outdoor output.
            if (currentSystem.IsSplit())
            {
                TfrmMain.Current.lbTotalOUCooling.Text = totalOUCooling.ToString("0.00") + " kW";
                TfrmMain.Current.lbTotalOUHeating.Text = currentSystem.coolingOnly ? string.Empty : $"{totalOUHeating:0.00} kW";
            }
            else
            {
                TfrmMain.Current.lbTotalOUCooling.Text = totalDistributedCooling.ToString("0.00") + " kW";
                TfrmMain.Current.lbTotalOUHeating.Text = currentSystem.coolingOnly ? string.Empty : $"{totalDistributedHeating:0.00} kW";
            }

            TRoom smallRoom = currentSystem.GetSmallestRoom();
            // Shows translation 205 with the smallest room's name, or translation 206 when there
            // is no room.
            TfrmMain.Current.lbDutSmallestRoom.SetTextWithAutoEllipsis(smallRoom != null ?
                                                     (currentApplication.translator.getString(205) + " " + smallRoom.RoomName) :
                                                     currentApplication.translator.getString(206));
        }

        /// <summary>
        /// Hidden for split systems. The text is empty when the nominal outdoor capacity is zero.
        /// Otherwise it turns red outside the inclusive limits; for example, limits of 50 and 130
        /// with a ratio of 135 show "135.0 %" in red.
        /// </summary>
        private void UpdateCapacityRatioLabel(TSystem currentSystem, float totalOUcapacity)
        {
            TfrmMain.Current.lbCapacityRatio.Visible = !currentSystem.splitSystem;
            TfrmMain.Current.lbDutCapactiy.Visible = !currentSystem.splitSystem;
            if (currentSystem.splitSystem)
            {
                return;
            }

            if (totalOUcapacity == 0)
            {
                TfrmMain.Current.lbCapacityRatio.Text = string.Empty;
            }
            else
            {
                float minCapacityRatio, maxCapacityRatio;
                currentSystem.GetCapacityRatioLimits(out minCapacityRatio, out maxCapacityRatio);

                if (currentSystem.capacityRatio < minCapacityRatio || currentSystem.capacityRatio > maxCapacityRatio)
                {
                    TfrmMain.Current.lbCapacityRatio.ForeColor = Color.Red;
                }
                else
                {
                    TfrmMain.Current.lbCapacityRatio.ForeColor = Color.Black;
                }
                TfrmMain.Current.lbCapacityRatio.Text = $"{currentSystem.capacityRatio:0.0} %";
            }
        }
    }
}
