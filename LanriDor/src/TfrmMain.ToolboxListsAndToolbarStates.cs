/*
 * Builds and maintains the main form's toolbox groups of controller, indoor unit and outdoor unit
 * list items. It also switches toolbars, tabs and status labels between the project overview state
 * and an active system drawing. BuildControlList and BuildIndoorUnitList create the items once,
 * and UpdateControlList, UpdateIndoorUnitList and UpdateOutdoorUnitList later filter, re-stack and
 * repaint them for a given system. Layout is manual: each visible item's Top is accumulated from
 * item heights, and a group's Height is derived from the final offset.
 * EnableToolbarsWhenProjectActive and DisableToolbarsWhenNoProject toggle panels, tab pages and
 * radio buttons, while UpdateToolUI and the opacity methods keep bar buttons and the opacity
 * tracker in step with the active drawing.
 */
using System.Linq;

namespace LanriDor {
    public partial class TfrmMain : System.Windows.Forms.Form {
        /// <summary>
        /// Creates one list item per controller type and adds them to the controls group with a
        /// fixed 18-pixel row pitch starting at 18. These positions are only initial, because
        /// UpdateControlList re-stacks whatever is visible for the current system. The number
        /// passed to each TControllerListItem is its cID, which UpdateControlList matches against
        /// the allowed set from TControllerTypes.
        /// </summary>
        private void BuildControlList() {
            TControllerListItem standardController = new TControllerListItem(1, TALVATOApplication.translator.getString(208)) {
                objectImage = TImages.mnu_controller_standard
            };
            TControllerListItem simpleController = new TControllerListItem(2, TALVATOApplication.translator.getString(210)) {
                objectImage = TImages.mnu_controller_Simple
            };
            TControllerListItem wirelessController = new TControllerListItem(3, TALVATOApplication.translator.getString(209)) {
                objectImage = TImages.mnu_controller_wireless
            };
            TControllerListItem t10Controller = new TControllerListItem(4, TALVATOApplication.translator.getString(212)) {
                objectImage = TImages.mnu_controller_T10
            };
            TControllerListItem sensorController = new TControllerListItem(5, TALVATOApplication.translator.getString(211)) {
                objectImage = TImages.mnu_controller_sensor
            };
            TControllerListItem seriParaController = new TControllerListItem(8, TALVATOApplication.txt.SeriPara) {
                objectImage = TImages.mnu_controller_seriPara
            };
            TControllerListItem hotelController = new TControllerListItem(14, TSApplication.Instance.translateString(208)) {
                objectImage = TImages.mnu_controller_hotel
            };
            TControllerListItem interfaceAdaptorController = new TControllerListItem(12, TALVATOApplication.txt.InterfaceAdaptor) {
                objectImage = TImages.mnu_controller_interface_adaptor_for_FSM
            };
            TControllerListItem econaviController = new TControllerListItem(13, TALVATOApplication.translator.getString(1831)) {
                objectImage = TImages.mnu_controller_econavi
            };
            TControllerListItem wirelessControllerA = new TControllerListItem(10, TALVATOApplication.translator.getString(786)) {
                objectImage = TImages.mnu_controller_wireless
            };
            TControllerListItem wirelessControllerB = new TControllerListItem(11, TALVATOApplication.translator.getString(787)) {
                objectImage = TImages.mnu_controller_wireless
            };
            // These items use TSystemController rather than TControllerListItem, so
            // UpdateControlList shows them according to the system's FS-multi flag instead of by
            // cID.
            TSystemController centralController = new TSystemController(null) {
                SCtype = eSCType.SYSTEM_CONTROLLER
            };
            TSystemController timerController = new TSystemController(null) {
                SCtype = eSCType.SCHEDULE_TIMER
            };
            TSystemController localAdapterController = new TSystemController(null) {
                SCtype = eSCType.INTERFACE_ADAPTOR,
                objectImage = TImages.mnu_controller_local_adapter
            };
            timerController.objectImage = TImages.mnu_controller_clock;
            TListItem standardItem = new TListItem(TALVATOApplication.translator.getString(208), standardController, -1);
            TListItem simpleItem = new TListItem(TALVATOApplication.translator.getString(210), simpleController, -1);
            TListItem wirelessItem = new TListItem(TALVATOApplication.translator.getString(209), wirelessController, -1);
            TListItem t10Item = new TListItem(TALVATOApplication.translator.getString(212), t10Controller, -1);
            TListItem sensorItem = new TListItem(TALVATOApplication.translator.getString(211), sensorController, -1);
            new TListItem(TALVATOApplication.translator.getString(215), centralController, -1);
            new TListItem(TALVATOApplication.translator.getString(217), timerController, -1);
            TListItem seriParaItem = new TListItem(TALVATOApplication.txt.SeriPara, seriParaController, -1);
            TListItem localAdapterItem = new TListItem(TALVATOApplication.translator.getString(1450), localAdapterController, -1);
            TListItem wirelessItemA = new TListItem(TALVATOApplication.translator.getString(786), wirelessControllerA, -1);
            TListItem wirelessItemB = new TListItem(TALVATOApplication.translator.getString(787), wirelessControllerB, -1);
            TListItem econaviItem = new TListItem(TALVATOApplication.translator.getString(1831), econaviController, -1);
            TListItem interfaceAdaptorItem = new TListItem(TALVATOApplication.txt.InterfaceAdaptor, interfaceAdaptorController, -1);
            TListItem hotelItem = new TListItem(TALVATOApplication.translator.getString(1886), hotelController, -1);
            // Add order matters: UpdateControlList walks gcControls.Controls by index and stacks
            // the visible items in that order.
            gcControls.Controls.Add(standardItem);
            gcControls.Controls.Add(simpleItem);
            gcControls.Controls.Add(wirelessItem);
            gcControls.Controls.Add(seriParaItem);
            gcControls.Controls.Add(hotelItem);
            gcControls.Controls.Add(t10Item);
            gcControls.Controls.Add(sensorItem);
            gcControls.Controls.Add(econaviItem);
            gcControls.Controls.Add(wirelessItemA);
            gcControls.Controls.Add(wirelessItemB);
            gcControls.Controls.Add(interfaceAdaptorItem);
            gcControls.Controls.Add(localAdapterItem);
            // Each line adds 18 before assigning, so standard sits at 18, simple at 36, wireless
            // at 54, and so on down to the local adapter.
            int top = 18;
            standardItem.Top = top;
            simpleItem.Top = top += 18;
            wirelessItem.Top = top += 18;
            seriParaItem.Top = top += 18;
            t10Item.Top = top += 18;
            sensorItem.Top = top += 18;
            econaviItem.Top = top += 18;
            wirelessItemA.Top = top += 18;
            wirelessItemB.Top = top += 18;
            localAdapterItem.Top = top += 18;
        }

        /// <summary>
        /// Shows only the controller items allowed for the given system and stacks them without
        /// gaps. Controller items are visible when their cID is in the allowed array, and
        /// TSystemController items are visible only when the system is not FS multi. List items
        /// with any other image object keep their current visibility and position but are still
        /// refreshed, and children that are not TListItem are skipped.
        /// </summary>
        public void UpdateControlList(TSystem system) {
            // top starts at 0 and is increased before each assignment, so the first visible item
            // sits one item height down (18 for 18-pixel rows), then 36, 54 and so on.
            int top = 0;
            int[] allowedControls = TControllerTypes.GetAllowedControlsSetForSystem(system);
            for (int index = 0; index < gcControls.Controls.Count; index++) {
                if (gcControls.Controls[index] is TListItem) {
                    TListItem item = (TListItem)gcControls.Controls[index];
                    if (item.ImageObject is TControllerListItem) {
                        TControllerListItem controller = item.ImageObject as TControllerListItem;
                        bool allowed = allowedControls.Contains(controller.cID);
                        item.Visible = allowed;
                        if (allowed) {
                            // Hidden items keep their old Top; only visible ones advance the
                            // running offset.
                            item.Top = top += item.Height;
                        }
                    } else if (item.ImageObject is TSystemController) {
                        if (!system.fsMulti) {
                            item.Visible = true;
                            item.Top = top += item.Height;
                        } else {
                            item.Visible = false;
                        }
                    }
                    item.Refresh();
                }
            }
            // Height adds the last child's height, whether or not that child is visible, plus one
            // pixel: three visible 18-pixel items leave top at 54, giving 54 + 18 + 1 = 73. The
            // guard avoids indexing an empty collection.
            if (gcControls.Controls.Count > 0) {
                gcControls.Height = top + gcControls.Controls[gcControls.Controls.Count - 1].Height + 1;
            }
        }

        /// <summary>
        /// Picks the image for the shared outdoor object from the type string returned by
        /// getSystemType, then repaints the outdoor group. A null or empty type falls back on
        /// splitSystem (split image or 5N), and any unrecognised string also gets the 5N image.
        /// </summary>
        public void UpdateOutdoorUnitList(TSystem system) {
            string systemType = system.getSystemType(TALVATOApplication.TALVATOData);
            if (string.IsNullOrEmpty(systemType)) {
                outdoor.objectImage = system.splitSystem ? TImages.tb_OU_Split : TImages.tb_OU_5N;
            } else {
                switch (systemType) {
                    case "4":
                        outdoor.objectImage = TImages.tb_OU_4;
                        break;
                    case "5":
                        outdoor.objectImage = TImages.tb_OU_5;
                        break;
                    case "5N":
                        outdoor.objectImage = TImages.tb_OU_5N;
                        break;
                    case "Mini":
                        outdoor.objectImage = TImages.tb_OU_Mini;
                        break;
                    // These three type strings share the split outdoor image.
                    case "ElitePACi":
                    case "Split":
                    case "BigPACi":
                        outdoor.objectImage = TImages.tb_OU_Split;
                        break;
                    case "GHP":
                        outdoor.objectImage = TImages.tb_OU_GHP;
                        break;
                    case "FSM_4_5_6":
                        outdoor.objectImage = TImages.FSM_4_6;
                        break;
                    case "FSM_8_10":
                        outdoor.objectImage = TImages.FSM_8_10;
                        break;
                    default:
                        outdoor.objectImage = TImages.tb_OU_5N;
                        break;
                }
            }
            // Refreshing every list item in the outdoor group lets any item drawing the outdoor
            // object repaint with the new image.
            for (int index = 0; index < gcOutdoor.Controls.Count; index++) {
                if (gcOutdoor.Controls[index] is TListItem) {
                    ((TListItem)gcOutdoor.Controls[index]).Refresh();
                }
            }
        }

        /// <summary>
        /// A split system takes the split indoor units of its own series (FS multi or not).
        /// </summary>
        private System.Collections.Generic.IEnumerable<TListItem> SelectAllowedIndoorUnitsForSplit(Vrf.Presentation.ViewModels.SystemViewModelBase systemViewModel) {
            // The query is lazy and casts every child of gcIndoorUnits to TListItem and every Tag
            // to TSIndoorDivision, so a child of another type or a Tag of another type throws when
            // the result is enumerated. For example, for an FS-multi split system, only split
            // divisions whose group IsFSMulti are returned.
            return gcIndoorUnits.Controls.Cast<TListItem>().Where((TListItem li) => ((TSIndoorDivision)li.Tag).split && ((TSIndoorDivision)li.Tag).group.IsFSMulti() == systemViewModel.Model.FsMulti);
        }

        /// <summary>
        /// Refreshes the outdoor image first, then hides and disables every indoor unit item and
        /// shows only those that suit the system, stacked in collection order. Split is tested
        /// before FS multi. Split systems take split divisions of the matching series, FS-multi
        /// systems take every division of an FS-multi group, and all other systems take non-split
        /// divisions of non-FS-multi groups.
        /// </summary>
        public void UpdateIndoorUnitList(Vrf.Presentation.ViewModels.SystemViewModelBase systemViewModel) {
            UpdateOutdoorUnitList(systemViewModel.Model.LegacyModel);
            bool hasItems = false;
            // Resetting every item first keeps items that matched a previously shown system from
            // staying visible.
            foreach (TListItem listItem in gcIndoorUnits.Controls.Cast<TListItem>()) {
                System.Windows.Forms.Control control = listItem;
                control.Enabled = false;
                control.Visible = false;
            }
            System.Collections.Generic.IEnumerable<TListItem> allowedItems;
            if (systemViewModel.Model.SplitSystem)
                allowedItems = SelectAllowedIndoorUnitsForSplit(systemViewModel);
            else if (systemViewModel.Model.FsMulti)
                allowedItems = gcIndoorUnits.Controls.Cast<TListItem>().Where((TListItem li) => ((TSIndoorDivision)li.Tag).group.IsFSMulti());
            else
                allowedItems = gcIndoorUnits.Controls.Cast<TListItem>().Where((TListItem li) => !((TSIndoorDivision)li.Tag).group.IsFSMulti() && !((TSIndoorDivision)li.Tag).split);

            // As in the controls group, top is increased before use, so with 19-pixel items the
            // first visible item lands at 19.
            int top = 0;
            foreach (TListItem item in allowedItems) {
                hasItems = true;
                TSIndoorDivision division = (TSIndoorDivision)item.Tag;
                item.Visible = true;
                item.Enabled = true;
                item.ImageObject.objectImage = item.Enabled ? division.group.Image : division.group.DisabledImage;
                item.Top = top += item.Height;
                item.Refresh();
            }
            // Height is the running offset plus the first child's height: four visible 19-pixel
            // items give 76 + 19 = 95.
            if (gcIndoorUnits.Controls.Count > 0) {
                gcIndoorUnits.Height = top + gcIndoorUnits.Controls[0].Height;
            }
            // hasItems tells the active system tab whether the indoor group has any usable item;
            // it stays false when the filter matched nothing.
            if (ActiveSystemTab != null) {
                ActiveSystemTab.updateToolBox(hasItems);
            }
        }

        /// <summary>
        /// Creates one list item per division of every indoor group, in group then division order,
        /// and stores the division in Tag so UpdateIndoorUnitList can filter by split flag and
        /// group. Items start at 18 and step by 19: five divisions take tops 18 to 94, leave top at
        /// 113 and make the group 116 high.
        /// </summary>
        private void BuildIndoorUnitList() {
            int top = 18;
            foreach (TSIndoorGroup group in TALVATOApplication.TALVATOData.indoorGroups) {
                foreach (TSIndoorDivision division in group.divisions) {
                    // Each item gets its own TIndoor image object, initialised with its group's
                    // image.
                    TIndoor indoor = new TIndoor();
                    indoor.objectImage = group.Image;
                    TListItem item = new TListItem(division.divisionName, indoor, group.id) {
                        Tag = division
                    };
                    item.Top = top;
                    top += 19;
                    gcIndoorUnits.Controls.Add(item);
                }
            }
            gcIndoorUnits.Height = top + 3;
        }

        /// <summary>
        /// Keeps the project view model in step with the selected MDI page. The controls tree view
        /// makes the overview tab active and clears the active system, while a TfrmSystem becomes
        /// the active system. Any other page leaves both values unchanged, but OnDrawingChanged is
        /// still raised whenever a project is open.
        /// </summary>
        public void mdiManager_SelectedPageChanged(object sender, System.EventArgs e) {
            if (CurrentProject != null) {
                if (ActiveMdiChild is ValnoVo.TfrmControlsTreeView) {
                    CurrentProject.IsActiveOverviewTab = true;
                    CurrentProject.ActiveSystem = null;
                }
                if (ActiveMdiChild is TfrmSystem) {
                    CurrentProject.IsActiveOverviewTab = false;
                    // The cast assumes the selected page's MDI child is the same TfrmSystem that
                    // ActiveMdiChild refers to.
                    CurrentProject.ActiveSystem = ((TfrmSystem)mdiManager.SelectedPage.MdiChild).SystemViewModel;
                }
                OnDrawingChanged(System.EventArgs.Empty);
            }
        }

        /// <summary>
        /// Sets up the toolbox, drawing panel and tabs for the active system tab, which must not be
        /// null because it is dereferenced throughout. Group panels are stacked by assigning Top
        /// from the Bottom of the panel above, so each panel must be placed after the one it
        /// follows.
        /// </summary>
        private void EnableToolbarsWhenProjectActive() {
            bool splitSystem = ActiveSystemTab.SystemViewModel.Model.LegacyModel.splitSystem;
            // The two radio buttons mirror the system's isShowBeforeExtensionDuties flag, with one
            // checked and the other cleared.
            if (ActiveSystemTab.SystemViewModel.Model.LegacyModel.isShowBeforeExtensionDuties) {
                rdoBeforeExtensionDuties.Checked = true;
                rdoAfterExtensionDuties.Checked = false;
            } else {
                rdoBeforeExtensionDuties.Checked = false;
                rdoAfterExtensionDuties.Checked = true;
            }
            // Split systems hide the indoor unit group, so the lower groups are stacked directly
            // under the outdoor group instead.
            if (!splitSystem) {
                gcIndoorUnits.Visible = true;
                gcOther.Top = gcIndoorUnits.Bottom;
                gcControls.Top = gcIndoorUnits.Bottom;
                gcPipeElements.Top = gcControls.Visible ? gcControls.Bottom : gcOther.Bottom;
            } else {
                gcIndoorUnits.Visible = false;
                gcOther.Top = gcOutdoor.Bottom;
                gcControls.Top = gcOutdoor.Bottom;
                gcPipeElements.Top = gcControls.Visible ? gcControls.Bottom : gcOther.Bottom;
            }
            gcSystemControls.Visible = false;
            gcOutdoor.Visible = true;
            // The schema decides the final layout. The pipe view shows the other group and pipe
            // elements and hides the controls group, while the wiring view shows controls in place
            // of the other group. In both branches, the pipe elements position set above is
            // overwritten.
            if (ActiveSystemTab.SystemViewModel.ActiveSchema == Vrf.Presentation.ActiveSchema.Pipes) {
                ActiveSystemTab.chkWire.Checked = false;
                ActiveSystemTab.chkPipe.Checked = true;
                gcControls.Visible = false;
                gcOther.Visible = true;
                gcPipeElements.Visible = true;
                gcPipeElements.Top = gcOther.Bottom;
            } else {
                ActiveSystemTab.chkPipe.Checked = false;
                ActiveSystemTab.chkWire.Checked = true;
                gcControls.Top = splitSystem ? gcOutdoor.Bottom : gcIndoorUnits.Bottom;
                gcControls.Visible = true;
                gcOther.Visible = false;
                gcPipeElements.Visible = true;
                gcPipeElements.Top = gcControls.Bottom;
            }
            // After the toolbox changes, the drawing panel is prepared, repainted and has its pipe
            // size and branch lists rebuilt, and then the correction factors window is updated for
            // the same system.
            ActiveSystemTab.ActiveDrawingPanel.PreDraw();
            ActiveSystemTab.ActiveDrawingPanel.Invalidate();
            ActiveSystemTab.ActiveDrawingPanel.BuildListofPipeSizes();
            ActiveSystemTab.ActiveDrawingPanel.BuildListOfBranches();
            correctionFactorsWindow.update(ActiveSystemTab.SystemViewModel.Model.LegacyModel, null);
            tabProjectOverView.PageVisible = false;
            tabPiping.PageVisible = true;
            tabBranches.PageVisible = true;
            // The bar buttons are then synced with whatever tool the drawing already has.
            LanriDor.Design.VrfDrawing drawing = ActiveSystemTab.Drawing;
            UpdateToolUI(drawing.System, drawing.Tool);
        }

        /// <summary>
        /// Puts the window into the no-system state. It hides every toolbox group, shows only the
        /// project overview tab, disables the extension duty radio buttons and clears the
        /// calculated values.
        /// </summary>
        internal void DisableToolbarsWhenNoProject() {
            gcControls.Visible = false;
            gcIndoorUnits.Visible = false;
            gcOther.Visible = false;
            gcOutdoor.Visible = false;
            gcPipeElements.Visible = false;
            // When the overview tab is active and the toolbox panel is showing, the toolbox is
            // docked as a tab into the explore panel at index 1. The explore panel is then shown
            // only if it has a dock manager.
            if (CurrentProject != null && CurrentProject.IsActiveOverviewTab && dpToolbox.Visibility == DevExpress.XtraBars.Docking.DockVisibility.Visible) {
                dpToolbox.DockAsTab(dpExplore, 1);
                if (dpExplore.DockManager != null) {
                    dpExplore.Show();
                }
            }
            if (dpExplore.Visibility == DevExpress.XtraBars.Docking.DockVisibility.Hidden) {
                dpExplore.HideImmediately();
            }
            tabProjectOverView.PageVisible = true;
            tabPiping.PageVisible = false;
            tabBranches.PageVisible = false;
            rdoAfterExtensionDuties.Enabled = false;
            rdoBeforeExtensionDuties.Enabled = false;
            HideCalculatedValues();
            // sysControl may be null, so the system list is refreshed only when it exists.
            if (sysControl != null) {
                sysControl.doUpdateSystems();
            }
        }

        /// <summary>
        /// The sender must be a TfrmSystem; any other sender makes the cast throw.
        /// </summary>
        private void DrawingOnToolChanged(object sender, LanriDor.Design.Tools.ToolEventArgs e) {
            UpdateToolUI(((TfrmSystem)sender).SystemViewModel, e.Tool);
        }

        /// <summary>
        /// An exclusive tool disables the system's action manager; a null tool counts as
        /// non-exclusive. The grab and zoom-frame tools press their own bar button and release the
        /// others. Any other tool, including null, releases both and passes EnableDisableDrawButton
        /// whether the tool is an ICommunicationCreateTool.
        /// </summary>
        private void UpdateToolUI(Vrf.Presentation.ViewModels.SystemViewModelBase systemViewModel, LanriDor.Design.Tools.ITool drawingTool) {
            bool exclusiveAction = drawingTool != null && drawingTool.IsExclusive;
            systemViewModel.ActionManager.IsEnabled = !exclusiveAction;
            if (drawingTool is LanriDor.Design.Tools.GrabTool) {
                barSelectMode.Down = barDrawMode.Down = barZoomFrame.Down = false;
                barGrabTool.Down = true;
            } else if (drawingTool is LanriDor.Design.Tools.ZoomFrameTool) {
                barZoomFrame.Down = true;
                barSelectMode.Down = barDrawMode.Down = barGrabTool.Down = false;
            } else {
                barZoomFrame.Down = barGrabTool.Down = false;
                EnableDisableDrawButton(drawingTool is LanriDor.Design.Tools.ICommunicationCreateTool);
            }
        }

        /// <summary>
        /// The tracker works in tenths of the background opacity: an opacity of 0.7 becomes an edit
        /// value of 7, and 1.0 becomes 10.
        /// </summary>
        internal void UpdateOpacityRange() {
            // Without an active system tab, the controls are disabled, reset to 10 (the
            // full-opacity position) and captioned 100%.
            if (ActiveSystemTab == null) {
                trkOpacity.Enabled = barOpacity.Enabled = false;
                trkOpacity.EditValue = 10;
                barOpacity.Caption = $"{TALVATOApplication.translator.getString(940)}: 100%";
                return;
            }
            // Only mounting drawings carry a background opacity; for other drawings the tracker
            // and caption keep their current state.
            var drawing = ActiveSystemTab.ActiveDrawingPanel.Drawing as LanriDor.Design.MountingDrawing;
            if (drawing != null) {
                trkOpacity.Enabled = barOpacity.Enabled = true;
                trkOpacity.EditValue = drawing.SystemPart.BackgroundImageOpacity * 10d;
                UpdateCaptionForOpacityTracker(drawing.SystemPart.BackgroundImageOpacity, drawing.SystemPart.BackgroundRef != null);
            }
        }

        /// <summary>
        /// When a background is present (state true), the caption shows the opacity. Otherwise the
        /// controls are disabled and a fixed 100% is shown.
        /// </summary>
        internal void UpdateCaptionForOpacityTracker(float value, bool state) {
            var opacity = TALVATOApplication.translator.getString(940);
            if (state) {
                trkOpacity.Enabled = barOpacity.Enabled = true;
                // The value is scaled by 10 and formatted as a whole number, and then a literal 0
                // is written before the percent sign: 0.7 gives 7 and "70%", and 0.4 gives "40%".
                // Zero takes the other format, so it reads "0%" rather than "00%".
                barOpacity.Caption = string.Format(!Vrf.MathUtils.Equals(value, 0d) ? "{0}: {1:N0}0%" : "{0}: {1:N0}%", opacity, value * 10f);
            } else {
                trkOpacity.Enabled = barOpacity.Enabled = false;
                barOpacity.Caption = $"{opacity}: 100%";
            }
        }

        /// <summary>
        /// Resets the statistics area to its empty state. Values are blanked, the efficiency titles
        /// and pipe captions are disabled, the room and indoor count labels get their base
        /// captions, and the tubing lengths and heights show zero.
        /// </summary>
        private void HideCalculatedValues() {
            lbCapacityRatio.Text = string.Empty;
            lbLimitDensity.Text = string.Empty;
            lbAddCharge.Text = string.Empty;
            lbTotalOUNominalCooling.Text = string.Empty;
            lbTotalOUNominalHeating.Text = string.Empty;
            lbTotalOUCooling.Text = string.Empty;
            lbTotalOUHeating.Text = string.Empty;
            lbTotalIUNominalCooling.Text = string.Empty;
            lbTotalIUNominalHeating.Text = string.Empty;
            lbTotalDistrubutedCooling.Text = string.Empty;
            lbTotalDistrubutedHeating.Text = string.Empty;
            lbTotalDistrubutedSensible.Text = string.Empty;
            lbEERTitle.Enabled = false;
            lbCOPTitle.Enabled = false;
            lbSCOPTitle.Enabled = false;
            lbSEERTitle.Enabled = false;
            lblESEEREuroventTitle.Enabled = false;
            lblESEERUKTitle.Enabled = false;
            lblUKSCOPTitle.Enabled = false;
            lb3PipeCaption.Enabled = false;
            lb2PipeCaption.Enabled = false;
            lbEERValue.Text = string.Empty;
            lbEER3wValue.Text = string.Empty;
            lbCOPValue.Text = string.Empty;
            lbCOP3wValue.Text = string.Empty;
            lbSCOPValue.Text = string.Empty;
            lbSCOP3wValue.Text = string.Empty;
            lbSEERValue.Text = string.Empty;
            lbSEER3wValue.Text = string.Empty;
            lblESEEREuroventSingleModeValue.Text = string.Empty;
            lblESEEREuroventMixedModeValue.Text = string.Empty;
            lblESEERUKSingleModeValue.Text = string.Empty;
            lblESEERUKMixedModeValue.Text = string.Empty;
            lblUKSCOPSingleModeValue.Text = string.Empty;
            lblUKSCOPMixedModeValue.Text = string.Empty;
            lbDutSmallestRoom.Text = TSApplication.Instance.translator.getString(205);
            lbIndoorUnitCount.Text = $"{TSApplication.Instance.translator.getString(23)}:";
            lbIndoorUnitCount.ForeColor = System.Drawing.Color.Black;
            // The zero strings use the current culture, giving "0.0" with the culture's decimal
            // separator; H1 gets a pair, "0.0/0.0".
            string initStr = 0.ToString("0.0#");
            string initStrSeparated = $"{0:0.0#}/{0:0.0#}";
            lbMaxTubingLength.Text = initStr;
            lbMainTubingLength.Text = initStr;
            lbFromFirstBranchToFarthestIUValue.Text = initStr;
            lbBranchIndoorLengthValue.Text = initStr;
            lbCVKIndoorLengthValue.Text = initStr;
            lbTotalTubingLengthValue.Text = initStr;
            lbSubTubingLengthValue.Text = initStr;
            lbLongestToShortestValue.Text = initStr;
            lbH2.Text = initStr;
            lbH3.Text = initStr;
            lbH1.Text = initStrSeparated;
        }

        /// <summary>
        /// Shows the pipe elements group only for mounting systems and hides it for principle
        /// systems. Other system types, and calls made with no active system tab, leave it
        /// unchanged.
        /// </summary>
        public void UpdateToolBox(Vrf.Presentation.ViewModels.SystemViewModelBase systemViewModel) {
            if (ActiveSystemTab == null) {
                return;
            }
            switch (systemViewModel.SystemType) {
                case Vrf.Core.SystemType.Principle:
                    gcPipeElements.Visible = false;
                    break;
                case Vrf.Core.SystemType.Mounting:
                    gcPipeElements.Visible = true;
                    break;
            }
        }

        /// <summary>
        /// The current project is closed before the new view model replaces it.
        /// </summary>
        private void NewProject(string projectname) {
            CloseProject(CurrentProject);
            var model = new TProject {
                ProjectName = projectname
            };
            CurrentProject = new Vrf.Presentation.ViewModels.ProjectViewModel(model);
        }

        /// <summary>
        /// Shows the print options dialog and, on OK, prints with the chosen options. When a system
        /// tab is active, its wiring groups are copied on the model before the dialog opens.
        /// Passing a branch location limits printing to the active system whenever one exists.
        /// </summary>
        public void Print(TBranchImageLocation printFromBranch) {
            Vrf.Presentation.ViewModels.SystemViewModelBase systemViewModel = null;
            if (ActiveSystemTab != null) {
                systemViewModel = ActiveSystemTab.SystemViewModel;
                Vrf.Core.SystemModelExtensions.CopyWiringGroups(ActiveSystemTab.SystemViewModel.Model);
            }
            using (TfrmPrintOptions frmPrintOptions = new TfrmPrintOptions(TALVATOApplication, systemViewModel, CurrentProject)) {
                if (printFromBranch != null && ActiveSystemTab != null) {
                    frmPrintOptions.forcePrintOnlyThisSystem = ActiveSystemTab.SystemViewModel.Model.LegacyModel;
                }
                // On OK, the options become PrintOptions.Current and the selected systems are
                // stored in the project properties under SystemsToPrint, which needs
                // CurrentProject to be non-null. Refresh before and after printing repaints the
                // form around the print run.
                if (frmPrintOptions.ShowDialog() == System.Windows.Forms.DialogResult.OK) {
                    Refresh();
                    LanriDor.Classes.PrintOptions printoptions = frmPrintOptions.GetPrintOptions();
                    LanriDor.Classes.PrintOptions.Current = printoptions;
                    CurrentProject.Properties.SetValue("SystemsToPrint", frmPrintOptions.systemsToPrint);
                    TfrmPrintOptions.print(printoptions, CurrentProject.Model, frmPrintOptions.systemsToPrint, printFromBranch, sysControl.treeView1);
                    Refresh();
                }
            }
        }

        /// <summary>
        /// Runs when the form loads. The splash screen is disposed, the limit density caption gets
        /// its fixed reference value, and KeyPreview lets the form receive key events before the
        /// focused control. Locally stored background data is then cleared and the buttons are
        /// refreshed.
        /// </summary>
        private void TfrmMain_Load(object sender, System.EventArgs e) {
            splash.Dispose();
            // 0.44f formatted with "0.00" gives 0.44 using the current culture's decimal
            // separator.
            lbLimitDensityMax.Text = "(" + TALVATOApplication.translateString(334) + " " + 0.44f.ToString("0.00") + " kg/m3 EN378)";
            KeyPreview = true;
            Vrf.Presentation.BackgroundManager.ClearLocalStorage();
            RefreshButtons();
        }

        /// <summary>
        /// Returns false when no project is active; otherwise it compares each project system with
        /// the given one using ==.
        /// </summary>
        private bool isSystemInCurrentProject(TSystem system) {
            return TALVATOApplication.ActiveProject != null && TALVATOApplication.ActiveProject.systems.Any(s => s == system);
        }

        /// <summary>
        /// Compares with the current project view model using ==, so a null argument matches only
        /// when no project is open.
        /// </summary>
        private bool isProjectViewInCurrentProject(Vrf.Presentation.ViewModels.ProjectViewModel project) {
            return CurrentProject == project;
        }
    }
}
