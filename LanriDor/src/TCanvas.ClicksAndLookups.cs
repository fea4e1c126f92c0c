/*
 * Turns mouse clicks on the drawing canvas into selections and context menus, and finds which
 * pipe, wiring block or control wire lies under a point. canvasLeftClick and canvasRightClick
 * reset the shared selection fields (pipeClickOn, SelectedPipe, SelectedWiringBlock,
 * currentHotspot, LastClickPoint), then branch on currInputMode: Pipeing works with pipes, valves
 * and branches, and Controls works with indoor units, wiring blocks and controllers. For an indoor
 * unit, BuildRightClickMenu fills the grouping submenu, and every item in it routes to
 * MenuItem_Click. That handler checks the group limits, calls AddIndoorsToGroup, then records a
 * snapshot and redraws. The hit tests compare stored grid geometry, converted by TranslateXY or by
 * grid spacing times zoom, with the click point shifted by scroll offsets and MarginBuffer.
 */
namespace LanriDor
{
    using LanguageSelector;
    using System;
    using System.Collections;
    using System.Drawing;
    using System.Drawing.Design;
    using System.Linq;
    using System.Windows.Forms;
    using Vrf.Persistence;
    using LanriDor.Classes.enums;
    using LanriDor.Components;

    public partial class TCanvas : CanvasBase
    {
        /// <summary>
        /// Handles a left click in two stages. A hotspot under the cursor is searched in scrolled
        /// canvas coordinates shifted right by MarginBuffer; if one is found, it goes to the piping
        /// or controls handler for the current mode and nothing else is reset. Without a hotspot,
        /// the drawing flags and every selection field are cleared, and the click instead selects a
        /// pipe, wiring block or grid cell. Example: with MarginBuffer 10 and a horizontal scroll
        /// of 200, a click at e.X 50 probes hotspots at x 260.
        /// </summary>
        private void canvasLeftClick(MouseEventArgs e)
        {
            this.pipeClickOn = null;
            // Debug1IsActive is set only for the duration of the hotspot search and is dropped
            // straight after it, so it covers no other lookup.
            this.Debug1IsActive = true;
            TSelectArea item = this.checkForHotSpot((e.X + this.MarginBuffer) + base.HorizontalScroll.Value, e.Y + base.VerticalScroll.Value, true);
            this.Debug1IsActive = false;
            if (item != null)
            {
                Console.Out.WriteLine("{0}: hotspot area = {1}", dbgIndex++, item);
                // In Controls mode the hotspot is ignored for split systems, and in any other mode
                // it is ignored as well, so the click ends here.
                if (this.currInputMode == InputMode.Pipeing)
                {
                    this.pipingLeftClickHotSpot(e, item);
                }
                else if ((this.currInputMode == InputMode.Controls) && !this.System.splitSystem)
                {
                    this.controlsLeftClickHotSpot(e, item);
                }
            }
            else
            {
                // No hotspot means any wire or pipe in progress is abandoned, along with all
                // selection state.
                this._DrawingWire = false;
                this._DrawingPipeWork = false;
                this.pipeClickOn = null;
                this.SelectedPipe = null;
                this.SelectedWiringBlock = null;
                this.currentHotspot = null;
                this.LastClickPoint = new PointF(0f, 0f);
                this.LastWirePoint = new PointF(0f, 0f);
                // A branch image under the cursor suppresses both the pipe line lookup and the
                // pipe selection below, so clicking a branch never selects the pipe beneath it.
                TBranchImageLocation branch = this.branchAtXY(e.X, e.Y);
                if (branch == null)
                {
                    this.pipeClickOn = this.findPipeLineAtXY(e.X + base.HorizontalScroll.Value, e.Y + base.VerticalScroll.Value);
                }
                else
                {
                    this.pipeClickOn = null;
                }
                // Pipe lines already marked addedToPipe are dropped, so only lines that are not
                // yet part of a pipe stay as the clicked line.
                if ((this.pipeClickOn != null) && this.pipeClickOn.addedToPipe)
                {
                    this.pipeClickOn = null;
                }
                if (this.currInputMode == InputMode.Pipeing)
                {
                    if (branch == null)
                    {
                        // The pipe probe subtracts MarginBuffer where the hotspot probe added it,
                        // so the two searches use different offsets of the same click.
                        this.SelectedPipe = CheckForPipeAtXY2((e.X - this.MarginBuffer) + base.HorizontalScroll.Value, (e.Y - this.MarginBuffer) + base.VerticalScroll.Value);
                    }
                    else
                    {
                        this.SelectedPipe = null;
                    }
                    // Clicking on a component leaves SelectedBox as it was and skips the repaint,
                    // although SelectedPipe has already been set above.
                    TImageObject tImageObject = this.componentAtXY(e.X, e.Y);
                    if (tImageObject != null)
                    {
                        return;
                    }
                    // Otherwise the grid cell under the click becomes SelectedBox, and the canvas
                    // is invalidated so the highlight is redrawn.
                    this.SelectedBox = this.GridTopLeftAtXY(e.X, e.Y, false);
                    base.Invalidate();
                    return;
                }
                if (this.currInputMode == InputMode.Controls)
                {
                    // In Controls mode a wiring block under the click wins, and only empty space
                    // selects a grid cell. The block probe uses the same MarginBuffer and scroll
                    // shift as the pipe probe.
                    this.SelectedWiringBlock = this.CheckForWiringBlockAtXY2((e.X - this.MarginBuffer) + base.HorizontalScroll.Value, (e.Y - this.MarginBuffer) + base.VerticalScroll.Value);
                    componentAtXY(e.X, e.Y);
                    if (this.SelectedWiringBlock == null)
                    {
                        this.SelectedBox = this.GridTopLeftAtXY(e.X, e.Y, false);
                        base.Invalidate();
                    }
                }
            }
        }

        /// <summary>
        /// Handles a right click by choosing one context menu from what lies under the cursor.
        /// Selection state is reset first, but only the pipe drawing flag is cleared, not the wire
        /// one. Every candidate is then looked up in advance, and the first match in a fixed order
        /// decides the menu. Text items take precedence in every mode; after that the order depends
        /// on currInputMode, and modes other than Pipeing and Controls show nothing.
        /// </summary>
        private void canvasRightClick(MouseEventArgs e)
        {
            this._DrawingPipeWork = false;
            this.pipeClickOn = null;
            this.SelectedPipe = null;
            this.SelectedWiringBlock = null;
            this.currentHotspot = null;
            this.LastClickPoint = new PointF(0f, 0f);
            // The pipe line probe uses scrolled coordinates, while the component, text, branch and
            // valve probes below take the raw client coordinates.
            this.pipeClickOn = findPipeLineAtXY(e.X + base.HorizontalScroll.Value, e.Y + base.VerticalScroll.Value);
            if ((this.pipeClickOn != null) && this.pipeClickOn.addedToPipe)
            {
                this.pipeClickOn = null;
            }
            TImageObject component = this.componentAtXY(e.X, e.Y);
            TTextItem item = this.textItemAtXY(e.X, e.Y);
            TBranchImageLocation location = this.branchAtXY(e.X, e.Y);
            TBallValve valve = this.BallValveAtXY(e.X, e.Y);
            // Pipeing menus open at this screen point derived from the click, while Controls menus
            // open at Control.MousePosition.
            Point point = base.PointToScreen(new Point(e.X, e.Y));
            // The main form's tool window is hidden before any menu appears.
            TfrmMain.Current.tool.Hide();
            // A text item is offered only delete: copy and paste are hidden, and the item travels
            // in the menu's Tag for the handler to act on.
            if (item != null)
            {
                this.mnuDelete.Visible = true;
                this.mnuDelete.Text = sa.translateString(0x274);
                this.mnuCopyObject.Visible = false;
                this.mnuPasteObject.Visible = false;
                this.mnuRightClick.Tag = item;
                this.mnuRightClick.Show(point);
            }
            else if (this.currInputMode == InputMode.Pipeing)
            {
                // When isPAC is true for this data set, a menu appears only if a ball valve is
                // under the cursor; otherwise the right click does nothing. Even then, the valve
                // ranks below a multi-selection and a component in the chain that follows.
                if (!this.System.isPAC(sa.TALVATOData) || (valve != null))
                {
                    TPipe selectedPipe = CheckForPipeAtXY2((e.X - this.MarginBuffer) + base.HorizontalScroll.Value, (e.Y - this.MarginBuffer) + base.VerticalScroll.Value);
                    // Precedence is a multi-selection of two or more, then a component, a ball
                    // valve, a branch, a whole pipe, a loose pipe line, and finally the
                    // empty-canvas menu.
                    if (this.MultiSelectionList.Count > 1)
                    {
                        this.mnuMulti.Show(point);
                    }
                    else if (component != null)
                    {
                        this.mnuDelete.Visible = true;
                        this.mnuCopyObject.Visible = true;
                        this.mnuRightClick.Tag = component;
                        this.mnuRightClick.Show(point);
                    }
                    else if (valve != null)
                    {
                        this.cmBallValve.Tag = valve;
                        this.cmBallValve.Show(point);
                    }
                    else if (location != null)
                    {
                        // A branch is offered only when it is visible; a branch downstream of a
                        // header is offered only if it is itself the header. Any other branch gets
                        // no menu and ends the chain.
                        if (location.visible && (!location.isDownstreamOfHeader || location.isHeader))
                        {
                            this.cmRightClickBranch.Tag = location;
                            this.cmRightClickBranch.Show(point);
                        }
                    }
                    else if (selectedPipe != null)
                    {
                        this.SelectedPipe = selectedPipe;
                        base.Invalidate();
                        // The valve menu is tied to the pipe's final PipeLines entry; for example,
                        // a pipe with three lines tags PipeLines[2].
                        this.mnuValves.Tag = (TPipeLine)selectedPipe.PipeLines[selectedPipe.PipeLines.Count - 1];
                        this.mnuValves.Show(point);
                    }
                    else if (pipeClickOn != null)
                    {
                        // No whole pipe matched on this branch, so selectedPipe is null and this
                        // clears SelectedPipe. PreDraw runs before the valve menu opens for the
                        // loose line.
                        this.SelectedPipe = selectedPipe;
                        this.PreDraw();
                        this.mnuValves.Tag = this.pipeClickOn;
                        this.mnuValves.Show(point);
                    }
                    else
                    {
                        // On empty canvas the generic menu opens with delete and copy hidden and
                        // no Tag.
                        this.mnuDelete.Visible = false;
                        this.mnuCopyObject.Visible = false;
                        this.mnuRightClick.Tag = null;
                        this.mnuRightClick.Show(point);
                    }
                }
            }
            else if (this.currInputMode == InputMode.Controls)
            {
                // For the Controls lookups, the wiring block uses the margin- and scroll-shifted
                // point, the component uses the raw point, and the controller uses the top-left of
                // the grid cell under the click.
                TWiringBlock block = this.CheckForWiringBlockAtXY2((e.X - this.MarginBuffer) + base.HorizontalScroll.Value, (e.Y - this.MarginBuffer) + base.VerticalScroll.Value);
                TImageObject indoor = this.componentAtXY(e.X, e.Y);
                Point point3 = this.GridTopLeftAtXY(e.X, e.Y, false);
                TSystemController controller = this.controllerAtXY(point3.X, point3.Y);
                // A component that is not a TIndoor gets no menu, and the block and controller
                // checks are skipped.
                if (indoor != null)
                {
                    if (indoor is TIndoor)
                    {
                        this.mnuRightClick.Tag = indoor;
                        // The wiring menu is rebuilt on every opening so that its items and states
                        // match this indoor unit.
                        this.BuildRightClickMenu(indoor as TIndoor);
                        this.cmRightClikWiring.Show(Control.MousePosition);
                    }
                }
                else if (block != null)
                {
                    // Wiring blocks of split systems are neither selected nor offered for
                    // deletion.
                    if (!this.System.splitSystem)
                    {
                        this.SelectedWiringBlock = block;
                        base.Invalidate();
                        this.mnuDeleteWire.Tag = block;
                        this.cmControlWire.Show(Control.MousePosition);
                    }
                }
                else if (controller != null)
                {
                    this.mnuDeleteController.Tag = controller;
                    // Only SCtype 1 and 3 change the caption; other types keep whatever caption
                    // the item had from its previous showing.
                    switch (controller.SCtype)
                    {
                        case 1:
                            this.mnuDeleteController.Text = sa.translator.getString(0x202);
                            break;

                        case 3:
                            this.mnuDeleteController.Text = sa.translator.getString(0x203);
                            break;
                    }
                    // The remove schedule timer entry is shown only when the controller has a
                    // schedualControl.
                    this.mnuRemoveScheduleTimer.Visible = controller.schedualControl != null;
                    this.cmDeleteController.Show(Control.MousePosition);
                }
                else
                {
                    this.mnuRightClick.Show(Control.MousePosition);
                    this.mnuDelete.Visible = false;
                    this.mnuCopyObject.Visible = false;
                }
            }
        }

        /// <summary>
        /// Prepares the indoor unit wiring menu. The add-to-group submenu is cleared and refilled
        /// on each call, so items from earlier openings do not pile up, and mnuAddToGroup.Tag
        /// carries the unit to MenuItem_Click. An ungrouped unit can join a group but cannot leave
        /// one. A grouped unit can leave or remove its group, and only its master unit may change
        /// the sensor, T10, schedule timer and interface adaptor options.
        /// </summary>
        private void BuildRightClickMenu(TIndoor indoor)
        {
            this.mnuAddToGroup.DropDownItems.Clear();
            this.mnuAddToGroup.Tag = indoor;
            if (indoor.group != null)
            {
                // The status text is the translated prefix followed by the group number, so
                // groupID 2 ends the text with 2.
                this.lbGroupStatus.Text = sa.translator.getString(0xef) + indoor.group.groupID.ToString();
            }
            else
            {
                this.lbGroupStatus.Text = sa.translator.getString(0xf0);
            }
            // With two or more units selected, the multi-copy entry replaces the single-copy
            // entry.
            bool visible = this.MultiSelectionList.Count > 1;
            this.mnuCopyWire.Visible = visible;
            this.mnuSingleCopyRight.Visible = !visible;
            bool enabled = indoor.group == null;
            this.mnuAddToGroup.Enabled = enabled;
            this.mnuRemoveFromGroup.Enabled = !enabled;
            this.mnuRemoveGroup.Enabled = !enabled;
            if (indoor.group == null)
            {
                this.mnuSetMaster.Enabled = false;
                // One submenu item is added per existing group, each tagged with its TWiringGroup;
                // MenuItem_Click tells these apart from the new-group item by the Tag's type.
                for (int i = 0; i < this.System.WiringGroups.Count; i++)
                {
                    TWiringGroup wg = (TWiringGroup)this.System.WiringGroups[i];
                    ToolStripMenuItem item = new ToolStripMenuItem
                    {
                        Text = sa.translator.getString(0xf1) + wg.groupID.ToString(),
                        Tag = wg
                    };
                    item.Click += new EventHandler(this.MenuItem_Click);
                    this.mnuAddToGroup.DropDownItems.Add(item);
                }
                ToolStripSeparator separator = new ToolStripSeparator();
                // The new-group item is marked by the string Tag NEW, which MenuItem_Click
                // compares against. It sits after a separator and is shown in bold.
                ToolStripMenuItem item2 = new ToolStripMenuItem
                {
                    Text = sa.translator.getString(0xf2),
                    Tag = "NEW",
                    Font = new Font("Arial", 8f, FontStyle.Bold)
                };
                item2.Click += new EventHandler(this.MenuItem_Click);
                this.mnuAddToGroup.DropDownItems.Add(separator);
                this.mnuAddToGroup.DropDownItems.Add(item2);
            }
            else if (indoor.group != null)
            {
                // Set master is allowed only for a grouped unit that is not already the master and
                // has a main controller.
                this.mnuSetMaster.Enabled = (indoor.group.masterIndoor != indoor) && (indoor.mainController != TSystemController.SystemControllerType.None);
            }
            this.mnuRemoveController.Enabled = indoor.mainController != TSystemController.SystemControllerType.None;
            if (indoor.group != null)
            {
                // Inside a group only the master unit may toggle these options, while ungrouped
                // units may always toggle them.
                bool flag2 = indoor.group.masterIndoor == indoor;
                this.mnuRemoteSensor.Enabled = flag2;
                this.mnuT10.Enabled = flag2;
                this.mnuSchedTimer.Enabled = flag2;
                this.mnuInterfaceAdaptorForFsm.Enabled = flag2;
            }
            else
            {
                this.mnuT10.Enabled = true;
                this.mnuRemoteSensor.Enabled = true;
                this.mnuSchedTimer.Enabled = true;
                this.mnuInterfaceAdaptorForFsm.Enabled = true;
            }
            this.mnuT10.Checked = indoor.T10;
            this.mnuRemoteSensor.Checked = indoor.Remote_Sensor;
            this.mnuSchedTimer.Checked = indoor.scheduleTimer;
            this.mnuInterfaceAdaptorForFsm.Checked = indoor.InterfaceAdaptorForFSM;
            // fsMulti systems override the enablement above: T10 and remote sensor are disabled,
            // and the interface adaptor entry is shown only when the unit's data object can take
            // an adapter. Outside fsMulti that entry is hidden.
            if (this.System.fsMulti)
            {
                this.mnuT10.Enabled = false;
                this.mnuRemoteSensor.Enabled = false;
                this.mnuInterfaceAdaptorForFsm.Visible = (indoor.IndoorDataObject != null) && indoor.IndoorDataObject.CanHaveInterfaceAdapter();
            }
            else
            {
                this.mnuInterfaceAdaptorForFsm.Visible = false;
            }
        }

        /// <summary>
        /// Runs when a group entry from BuildRightClickMenu is chosen. A TWiringGroup tag adds the
        /// right-clicked indoor unit and the multi-selection to that group, and the NEW tag builds
        /// a fresh group. Both paths enforce MAX_IDU_IN_GROUP and allow at most two controllers. A
        /// refusal shows a translated warning; success records an undo snapshot and redraws.
        /// </summary>
        private void MenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                ToolStripMenuItem item = (ToolStripMenuItem)sender;
                if (item.Tag is TWiringGroup)
                {
                    if (this.mnuAddToGroup.Tag is TIndoor)
                    {
                        // Adding to an existing group: first the IDU cap, then a controller cap of
                        // fewer than 3, each counting what the group already holds plus what the
                        // move brings (the selected units, or the right-clicked one alone).
                        int num = System.CountIDUInGroup(item.Tag as TWiringGroup);
                        // Example: a group holding 4 units plus a selection of 3 gives 7; with
                        // nothing selected, Math.Max counts 1, giving 5. The sum must not exceed
                        // MAX_IDU_IN_GROUP.
                        if (num + Math.Max(this.MultiSelectionList.Count, 1) <= System.MAX_IDU_IN_GROUP)
                        {
                            TIndoor tag = (TIndoor)this.mnuAddToGroup.Tag;
                            int num2 = System.CountControllersInGroup(item.Tag as TWiringGroup);
                            // With a multi-selection, its controllers are counted, and its units
                            // join the group below with the right-clicked indoor.
                            if (this.MultiSelectionList.Count > 0)
                            {
                                num2 += System.CountControllersInSelection(this.MultiSelectionList);
                            }
                            else
                            {
                                // Without a selection, the right-clicked unit's main and sub
                                // controllers each add one, unless they are None, WaterOutFlow or
                                // GasUsageNonPulse.
                                if (((tag.mainController != TSystemController.SystemControllerType.None) && (tag.mainController != TSystemController.SystemControllerType.WaterOutFlow)) && (tag.mainController != TSystemController.SystemControllerType.GasUsageNonPulse))
                                {
                                    num2++;
                                }
                                if (((tag.subController != TSystemController.SystemControllerType.None) && (tag.subController != TSystemController.SystemControllerType.WaterOutFlow)) && (tag.subController != TSystemController.SystemControllerType.GasUsageNonPulse))
                                {
                                    num2++;
                                }
                            }
                            // Example: a group already holding one counted controller, plus a unit
                            // with a Master main controller and no sub controller, gives 2, which
                            // passes; a third controller is refused.
                            if (num2 < 3)
                            {
                                if (tag != null)
                                {
                                    // The snapshot label reads the group from tag.group, which
                                    // AddIndoorsToGroup has just set to the chosen group.
                                    AddIndoorsToGroup(this.MultiSelectionList, item.Tag as TWiringGroup, tag, false);
                                    CreateSnapshot(sa.translateString(0x264) + " " + tag.group.groupID.ToString());
                                    this.PreDraw();
                                }
                            }
                            else
                            {
                                sa.translator.translateDialog(0x109, 5, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, new string[0]);
                            }
                        }
                        else
                        {
                            sa.translator.translateDialog(0x10a, 5, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, this.System.MAX_IDU_IN_GROUP.ToString());
                        }
                    }
                }
                else
                {
                    int i;
                    // New-group path. If any solenoid has exactly one downstream indoor unit, the
                    // right-clicked unit is made ungrouped with a Master main controller. The
                    // handler then ends there, without creating a group or calling
                    // refreshBranches.
                    if (item.Tag.ToString() == "NEW")
                    {
                        for (i = 0; i < this.System.DrawingObjects.Count; i++)
                        {
                            if (this.System.DrawingObjects[i] is TSolenoid)
                            {
                                ArrayList downstream = new ArrayList();
                                this.GetDownstreamIDU((TImageObject)this.System.DrawingObjects[i], downstream);
                                if (downstream.Count == 1)
                                {
                                    TIndoor tag = (TIndoor)this.mnuAddToGroup.Tag;
                                    if (tag != null)
                                    {
                                        tag.group = null;
                                        tag.mainController = TSystemController.SystemControllerType.Master;
                                        return;
                                    }
                                }
                            }
                        }
                        // Only the selection count is checked against the limit here, whereas the
                        // existing-group path also counts the current members.
                        if (this.MultiSelectionList.Count <= this.System.MAX_IDU_IN_GROUP)
                        {
                            bool isAddNewController = false;
                            int numControllers = this.System.CountControllersInSelection(this.MultiSelectionList);
                            // More than two controllers in the selection refuses the group. With
                            // none, isAddNewController becomes true, so AddIndoorsToGroup makes
                            // the master unit a Master controller; with one or two, controllers
                            // stay as they are.
                            if (numControllers > 2)
                            {
                                sa.translator.translateDialog(0x109, 5, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, new string[0]);
                            }
                            else
                            {
                                isAddNewController = numControllers <= 0;
                                if (this.mnuAddToGroup.Tag is TIndoor)
                                {
                                    TIndoor definedMasterIndoor = (TIndoor)this.mnuAddToGroup.Tag;
                                    // groupID is one more than the current group count, so with
                                    // two groups the new one gets 3. The group is added to
                                    // WiringGroups only after its members are assigned.
                                    TWiringGroup indoorsGroup = new TWiringGroup
                                    {
                                        groupID = this.System.WiringGroups.Count + 1
                                    };
                                    AddIndoorsToGroup(this.MultiSelectionList, indoorsGroup, definedMasterIndoor, isAddNewController);
                                    this.System.WiringGroups.Add(indoorsGroup);
                                    CreateSnapshot(string.Format("{0} {1}", sa.translateString(0x264), indoorsGroup.groupID));
                                }
                                this.PreDraw();
                            }
                        }
                        else
                        {
                            sa.translator.translateDialog(0x10a, 5, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, this.System.MAX_IDU_IN_GROUP.ToString());
                        }
                    }
                }
                // Branch data is refreshed after either path finishes, including refused ones, but
                // not after the solenoid early return.
                this.refreshBranches();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Assigns every selected unit and the master unit to indoorsGroup. The master is the given
        /// masterIndoor, or else the first selected entry's indoor; both callers in this file pass
        /// a non-null master. Only when isAddNewController is set does the group record its master.
        /// In that case a main controller whose value compares below Master is raised to Master,
        /// and other values are left alone.
        /// </summary>
        private void AddIndoorsToGroup(ArrayList multiSelectionIndoorsList, TWiringGroup indoorsGroup, TIndoor masterIndoor, bool isAddNewController)
        {
            TIndoor definedMasterIndoor = masterIndoor ?? multiSelectionIndoorsList.Cast<TMultiSelectionObject>().FirstOrDefault().indoorObject;

            if (!ReferenceEquals(definedMasterIndoor, null))
            {
                if (isAddNewController)
                {
                    indoorsGroup.masterIndoor = definedMasterIndoor;
                    if (definedMasterIndoor.mainController < TSystemController.SystemControllerType.Master)
                    {
                        definedMasterIndoor.mainController = TSystemController.SystemControllerType.Master;
                    }
                }

                // Every selected unit joins the group even when no controller is added. The master
                // unit joins as well, even with an empty selection.
                foreach (var indoorControl in multiSelectionIndoorsList.Cast<TMultiSelectionObject>())
                {
                    indoorControl.indoorObject.group = indoorsGroup;
                }
                definedMasterIndoor.group = indoorsGroup;
            }
        }

        /// <summary>
        /// Finds the control wire under a pixel point by translating each wire's grid endpoints
        /// with TranslateXY and testing a 10 pixel band. A point hits when it lies between the
        /// endpoints on X and within 10 of the start's Y, or between them on Y and within 10 of the
        /// start's X. The loop does not stop at a hit, so the last matching wire is returned, or
        /// null if none matches. Example: a wire translated to run from (100,50) to (200,50) is hit
        /// at (150,58) but not at (150,61).
        /// </summary>
        private TControlWire CheckForWireAt(int x, int y)
        {
            TControlWire wire = null;
            TControlWire wire2 = new TControlWire();
            for (int i = 0; i < this.System.ControlWires.Count; i++)
            {
                TControlWire wire3 = (TControlWire)this.System.ControlWires[i];
                wire2 = (TControlWire)wire3.Clone();
                wire2.wireEnd = this.TranslateXY(wire3.wireEnd.X, wire3.wireEnd.Y);
                wire2.wireStart = this.TranslateXY(wire3.wireStart.X, wire3.wireStart.Y);
                if ((((x >= wire2.wireStart.X) && (x <= wire2.wireEnd.X)) && ((y <= (wire2.wireStart.Y + 10f)) && (y >= (wire2.wireStart.Y - 10f)))) || ((((x >= wire2.wireEnd.X) && (x <= wire2.wireStart.X)) && ((y <= (wire2.wireStart.Y + 10f)) && (y >= (wire2.wireStart.Y - 10f)))) || ((((y >= wire2.wireStart.Y) && (y <= wire2.wireEnd.Y)) && ((x <= (wire2.wireStart.X + 10f)) && (x >= (wire2.wireStart.X - 10f)))) || ((((y >= wire2.wireEnd.Y) && (y <= wire2.wireStart.Y)) && (x <= (wire2.wireStart.X + 10f))) && (x >= (wire2.wireStart.X - 10f))))))
                {
                    wire = wire3;
                }
            }
            return wire;
        }

        /// <summary>
        /// Checks whether a control wire may be placed, in grid coordinates where an indoor unit's
        /// centre is at XPos+0.5, YPos+0.5. With a target unit, the wire must run vertically
        /// through the unit's centre column. It is accepted when one end is at or above YPos+0.1
        /// and the other is at or above YPos+0.5. Example: for XPos 3 and YPos 4, a wire at x 3.5
        /// from y 2 to y 4.5 passes, but an end at y 5 fails. Without a target, see the scan below.
        /// </summary>
        public bool doWireValidityChecks(TIndoor objectInSquare, TControlWire wire)
        {
            bool flag = true;
            if (!ReferenceEquals(objectInSquare, null))
            {
                if (!object.ReferenceEquals(objectInSquare, null))
                {
                    if ((wire.wireEnd.X == (objectInSquare.XPos + 0.5f)) && (wire.wireStart.X == (objectInSquare.XPos + 0.5f)))
                    {
                        flag = ((wire.wireStart.Y <= (objectInSquare.YPos + 0.1f)) && (wire.wireEnd.Y <= (objectInSquare.YPos + 0.5f))) || ((wire.wireEnd.Y <= (objectInSquare.YPos + 0.1f)) && (wire.wireStart.Y <= (objectInSquare.YPos + 0.5f)));
                    }
                    else
                    {
                        flag = false;
                    }
                }
            }
            else
            {
                for (int i = 0; i < this.System.DrawingObjects.Count; i++)
                {
                    if (this.System.DrawingObjects[i] is TIndoor)
                    {
                        TIndoor indoor = (TIndoor)this.System.DrawingObjects[i];
                        // With no target unit, the wire is refused if any indoor centre lies
                        // strictly inside its span on the same row or column. The first two tests
                        // cover wires running left to right and compare the unit's XPos with the
                        // far end; the next two cover right to left and use the centre on both
                        // sides. Example: a wire from (1,4.5) to (6,4.5) is refused by a unit at
                        // XPos 3, YPos 4.
                        if ((((indoor.XPos + 0.5f) > wire.wireStart.X) && (indoor.XPos < wire.wireEnd.X)) && ((indoor.YPos + 0.5f) == wire.wireStart.Y))
                        {
                            flag = false;
                            break;
                        }
                        if ((((indoor.XPos + 0.5f) > wire.wireStart.X) && (indoor.XPos < wire.wireEnd.X)) && ((indoor.YPos + 0.5f) == wire.wireEnd.Y))
                        {
                            flag = false;
                            break;
                        }
                        if ((((indoor.XPos + 0.5f) > wire.wireEnd.X) && ((indoor.XPos + 0.5f) < wire.wireStart.X)) && ((indoor.YPos + 0.5f) == wire.wireStart.Y))
                        {
                            flag = false;
                            break;
                        }
                        if ((((indoor.XPos + 0.5f) > wire.wireEnd.X) && ((indoor.XPos + 0.5f) < wire.wireStart.X)) && ((indoor.YPos + 0.5f) == wire.wireEnd.Y))
                        {
                            flag = false;
                            break;
                        }
                        // The last four tests do the same for vertical wires: they match the
                        // unit's centre X against the wire's X and require its centre Y to be
                        // strictly between the ends, so a unit sitting exactly on an end does not
                        // block.
                        if ((((indoor.YPos + 0.5f) > wire.wireStart.Y) && ((indoor.YPos + 0.5f) < wire.wireEnd.Y)) && ((indoor.XPos + 0.5f) == wire.wireStart.X))
                        {
                            flag = false;
                            break;
                        }
                        if ((((indoor.YPos + 0.5f) > wire.wireStart.Y) && ((indoor.YPos + 0.5f) < wire.wireEnd.Y)) && ((indoor.XPos + 0.5f) == wire.wireEnd.X))
                        {
                            flag = false;
                            break;
                        }
                        if ((((indoor.YPos + 0.5f) > wire.wireEnd.Y) && ((indoor.YPos + 0.5f) < wire.wireStart.Y)) && ((indoor.XPos + 0.5f) == wire.wireStart.X))
                        {
                            flag = false;
                            break;
                        }
                        if ((((indoor.YPos + 0.5f) > wire.wireEnd.Y) && ((indoor.YPos + 0.5f) < wire.wireStart.Y)) && ((indoor.XPos + 0.5f) == wire.wireEnd.X))
                        {
                            flag = false;
                            break;
                        }
                    }
                }
            }
            return flag;
        }

        /// <summary>
        /// Finds the wiring block whose painted wires lie under a point, returning the first block
        /// with a hit, or null. Diagonal wires are tested against a line through their grid
        /// endpoints, scaled by grid spacing and zoom. Horizontal and vertical wires are tested by
        /// crossing them with two short probe segments through wiresOverLapOrCross. A hit on any
        /// wire of a block stops the search after that block.
        /// </summary>
        private TWiringBlock CheckForWiringBlockAtXY2(int x, int y)
        {
            TWiringBlock block = null;
            TControlWire wire = new TControlWire();
            TControlWire wire2 = new TControlWire();
            bool flag = false;
            for (int i = 0; i < this.System.WiringBlocks.Count; i++)
            {
                TWiringBlock block2 = (TWiringBlock)this.System.WiringBlocks[i];
                for (int j = 0; j < block2.paintControlWires.Count; j++)
                {
                    float num6;
                    float num7;
                    float num8;
                    float num9;
                    TControlWire wire3 = (TControlWire)block2.paintControlWires[j];
                    float num3 = GRID_SPACE_X * Zoom.Zoom;
                    float num2 = GRID_SPACE_Y * Zoom.Zoom;
                    // For a diagonal wire, a cheap bounding-box test in pixels comes first, then a
                    // distance test against the line.
                    if ((wire3.wireStart.X != wire3.wireEnd.X) && (wire3.wireStart.Y != wire3.wireEnd.Y))
                    {
                        if (wire3.wireStart.X < wire3.wireEnd.X)
                        {
                            num6 = wire3.wireStart.X * num3;
                            num7 = wire3.wireEnd.X * num3;
                        }
                        else
                        {
                            num6 = wire3.wireEnd.X * num3;
                            num7 = wire3.wireStart.X * num3;
                        }
                        if (wire3.wireStart.Y < wire3.wireEnd.Y)
                        {
                            num8 = wire3.wireStart.Y * num2;
                            num9 = wire3.wireEnd.Y * num2;
                        }
                        else
                        {
                            num8 = wire3.wireEnd.Y * num2;
                            num9 = wire3.wireStart.Y * num2;
                        }
                        if (((x >= num6) && (x <= num7)) && ((y >= num8) && (y <= num9)))
                        {
                            float num10;
                            // The slope is rise over run, with the rise scaled by the X spacing
                            // and the run by the Y spacing, and the line is anchored at the wire's
                            // left end, chosen by the sign of the run. Example: a wire from grid
                            // (1,1) to (3,3), with both spacings times zoom equal to 20, gives
                            // slope 1 and anchor (20,20). A click at (40,43) is 3 pixels from the
                            // line's y of 40, under the 4 pixel tolerance, so it hits.
                            float num1 = (wire3.wireEnd.Y - wire3.wireStart.Y) * num3;
                            float num4 = (wire3.wireEnd.X - wire3.wireStart.X) * num2;
                            if (num4 < 0f)
                            {
                                num10 = wire3.wireEnd.Y * num2;
                            }
                            else
                            {
                                num10 = wire3.wireStart.Y * num2;
                            }
                            if (num4 != 0f)
                            {
                                float num14;
                                float num5 = num1 / num4;
                                if (num4 < 0f)
                                {
                                    num14 = wire3.wireEnd.X * num3;
                                }
                                else
                                {
                                    num14 = wire3.wireStart.X * num3;
                                }
                                float num15 = (num5 * (x - num14)) + num10;
                                float num11 = Math.Abs(y - num15);
                                if (num11 < 4f)
                                {
                                    flag = true;
                                    block = block2;
                                }
                                // If the vertical distance misses, the horizontal distance from
                                // the line at the click's y is tried with the same 4 pixel
                                // tolerance. This catches clicks beside steep wires, where the
                                // vertical gap grows quickly.
                                if (!flag)
                                {
                                    float num17 = y;
                                    float num16 = (num17 - num10) / num5;
                                    float num18 = (x - num14) - num16;
                                    if (num18 < 0f)
                                    {
                                        num18 = -num18;
                                    }
                                    if (num18 < 4f)
                                    {
                                        flag = true;
                                        block = block2;
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        // For an axis-aligned wire, an 8 pixel horizontal probe centred on the
                        // click is tested first, then an 8 pixel vertical probe, each against a
                        // freshly cloned and translated copy of the wire.
                        wire2 = (TControlWire)wire3.Clone();
                        wire2.wireEnd = this.TranslateXY(wire2.wireEnd.X, wire2.wireEnd.Y);
                        wire2.wireStart = this.TranslateXY(wire2.wireStart.X, wire2.wireStart.Y);
                        // Only this first probe subtracts the scroll offsets, from both the wire
                        // and the probe points, so both probes still match clicks in the same
                        // coordinate frame.
                        wire2.wireEnd.X = wire2.wireEnd.X - base.HorizontalScroll.Value;
                        wire2.wireEnd.Y = wire2.wireEnd.Y - base.VerticalScroll.Value;
                        wire2.wireStart.X = wire2.wireStart.X - base.HorizontalScroll.Value;
                        wire2.wireStart.Y = wire2.wireStart.Y - base.VerticalScroll.Value;
                        wire.wireEnd = new PointF((float)(x + 4 - base.HorizontalScroll.Value), (float)(y - base.VerticalScroll.Value));
                        wire.wireStart = new PointF((float)(x - 4 - base.HorizontalScroll.Value), (float)(y - base.VerticalScroll.Value));
                        if (this.System.wiresOverLapOrCross(wire2, wire))
                        {
                            block = block2;
                            flag = true;
                            break;
                        }
                        wire2 = (TControlWire)wire3.Clone();
                        wire2.wireEnd = this.TranslateXY(wire2.wireEnd.X, wire2.wireEnd.Y);
                        wire2.wireStart = this.TranslateXY(wire2.wireStart.X, wire2.wireStart.Y);
                        // This second probe and its wire copy are not shifted by the scroll
                        // offsets.
                        wire.wireEnd = new PointF((float)x, (float)(y + 4));
                        wire.wireStart = new PointF((float)x, (float)(y - 4));
                        if (this.System.wiresOverLapOrCross(wire2, wire))
                        {
                            block = block2;
                            flag = true;
                            break;
                        }
                    }
                }
                // A match also ends the outer loop, so earlier blocks in WiringBlocks win over
                // later ones.
                if (flag)
                {
                    break;
                }
            }
            return block;
        }

        /// <summary>
        /// Returns the first pipe with a line under the point, or null. Pipes downstream of a
        /// header are skipped unless they are downstream of an SVK. Each line is translated with
        /// TranslateXY and tested with an 8 pixel horizontal probe and then an 8 pixel vertical
        /// probe through the point, so lines in either direction are met.
        /// </summary>
        private TPipe CheckForPipeAtXY2(int x, int y)
        {
            TPipeLine line = new TPipeLine();
            for (int i = 0; i < this.System.Pipes.Count; i++)
            {
                TPipe pipe = (TPipe)this.System.Pipes[i];
                if (!pipe.isDownstreamOfHeader || pipe.downStreamOfSVK)
                {
                    for (int j = 0; j < pipe.PipeLines.Count; j++)
                    {
                        TPipeLine line2 = (TPipeLine)pipe.PipeLines[j];
                        TPipeLine line3 = (TPipeLine)line2.Clone();
                        line3.PipeEnd = this.TranslateXY(line3.PipeEnd.X, line3.PipeEnd.Y);
                        line3.PipeStart = this.TranslateXY(line3.PipeStart.X, line3.PipeStart.Y);
                        line.PipeEnd = new PointF((float)(x + 4), (float)y);
                        line.PipeStart = new PointF((float)(x - 4), (float)y);
                        if (this.System.linesOverLapOrCross(line3, line))
                        {
                            return pipe;
                        }
                        line3 = (TPipeLine)line2.Clone();
                        line3.PipeEnd = this.TranslateXY(line3.PipeEnd.X, line3.PipeEnd.Y);
                        line3.PipeStart = this.TranslateXY(line3.PipeStart.X, line3.PipeStart.Y);
                        line.PipeEnd = new PointF((float)x, (float)(y + 4));
                        line.PipeStart = new PointF((float)x, (float)(y - 4));
                        if (this.System.linesOverLapOrCross(line3, line))
                        {
                            return pipe;
                        }
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Returns the first pipe owning a line for which isPipeLineAtXY is true, scanning pipes
        /// and their lines in list order. Unlike CheckForPipeAtXY2, it does not skip pipes
        /// downstream of a header.
        /// </summary>
        private TPipe findPipeAtXY(int x, int y)
        {
            for (int i = 0; i < this.System.Pipes.Count; i++)
            {
                TPipe pipe = (TPipe)this.System.Pipes[i];
                for (int j = 0; j < pipe.PipeLines.Count; j++)
                {
                    TPipeLine ps = (TPipeLine)pipe.PipeLines[j];
                    if (this.isPipeLineAtXY(ps, x, y))
                    {
                        return pipe;
                    }
                }
            }
            return null;
        }
    }
}
