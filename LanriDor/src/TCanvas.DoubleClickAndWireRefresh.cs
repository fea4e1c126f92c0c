/*
 * Responds to double-clicks on the piping canvas and rebuilds the control-wiring model from the
 * wire segments the user has drawn. A double-click is hit-tested against branches, text items,
 * components and pipes in that order, and the first kind that hits decides the action; the dialog
 * paths refresh the branches when the user confirms. The wire rebuild works on the system's shared
 * ControlWires, WiringBranches and WiringBlocks lists: it drops degenerate segments, merges
 * collinear touching ones, traces connected runs from an outdoor unit and then from loose ends,
 * and prunes every wiring branch no trace reached. Only after that pruning do the V-branch,
 * warning, selection and colouring passes run, so they see just the surviving branches. Unit
 * terminals are matched at fixed offsets from a unit's XPos and YPos, often by comparing values
 * rounded to one decimal as strings.
 */
using System;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Collections;
using Microsoft.Win32;
using DevExpress.XtraPrinting;
using VrfPrintExtension;
using DevExpress.XtraReports.UI;
using Vrf.Persistence;
using Vrf.Report;
using Vrf.Core;
using Vrf.Design;
using LanriDor.Classes.enums;
using Vrf.Dxf;
using System.Linq;
using LanriDor.Components;
using STATUS = VrfClasses.Controls.STATUS;

namespace LanriDor {
    public partial class TCanvas : CanvasBase
    {
        /// <summary>
        /// The middle button calls ZoomTo100 and returns before the base handler runs; every other
        /// button reaches base.OnMouseDoubleClick at the end. The four hit tests use different
        /// coordinate spaces: the pipe test removes the margin and adds both scroll offsets, the
        /// component test removes only the margin, and the text and branch tests take the raw
        /// client point. For example, with e.X = 120, MarginBuffer = 20 and a horizontal scroll of
        /// 50, the pipe test is given 150 and the component test 100.
        /// </summary>
        protected override void OnMouseDoubleClick(MouseEventArgs e) {
            if (e.Button == MouseButtons.Middle) {
                ZoomTo100();
                return;
            }

            TPipe pipeSelected = CheckForPipeAtXY2(e.X - MarginBuffer + HorizontalScroll.Value, e.Y - MarginBuffer + VerticalScroll.Value);

            TImageObject componentSelected = componentAtXY(e.X - MarginBuffer, e.Y - MarginBuffer);
            var textItemSelected = textItemAtXY(e.X, e.Y);
            TBranchImageLocation branchSelected = branchAtXY(e.X, e.Y);
            // Precedence is branch, then text item, then component, then pipe; a branch hit that
            // is not a header still blocks the other three and does nothing.
            if (branchSelected != null) {
                if (branchSelected.isHeader) {
                    ChangeHeader(branchSelected);
                }
            }
            else
                if (textItemSelected != null) {
                    textInput.PipingObject = textItemSelected; 
                    textInput.ActiveSystem = base.System; 
                    // The editor is placed at the item's grid position scaled by zoom and grid
                    // spacing, less the scroll offset; for instance X = 3, Zoom 1.5, GridSpaceX 20
                    // and a scroll of 10 give Left = 90 - 10 = 80.
                    textInput.Left = Convert.ToInt32(textItemSelected.X * (Zoom.Zoom * GridSpaceX)) - HorizontalScroll.Value;
                    textInput.Top = Convert.ToInt32(textItemSelected.Y * (Zoom.Zoom * GridSpaceY)) - VerticalScroll.Value;
                    textInput.tbText.Text = textItemSelected.text;
                    textInput.Show();

                } else if (componentSelected !=null) {
                    if (componentSelected is TIndoor) {
                        //do nothing for now
                    }
                    else if (componentSelected is TOutdoor) { //must determine which outdoor unit of this configuration was selected (there may be multiple ones).
                        // Finds the clicked unit's position in OutdoorUnits by a linear scan that
                        // stops at the first match; if none matches, the dialog receives -1.
                        int index = -1;
                        for (int i = 0; i < base.System.OutdoorUnits.Count; i++) {
                            if (base.System.OutdoorUnits[i] == (componentSelected as TOutdoor)) {
                                index = i;
                                break;
                            }
                        }
                        // The using block disposes the dialog once it closes; on Cancel nothing
                        // else runs.
                        using (TfrmOutdoorDetails frmOutdoorDetails = new TfrmOutdoorDetails(base.System, sa, index, false)) {
                            if (frmOutdoorDetails.ShowDialog() == DialogResult.OK) {
                                // For a PAC system the split-system wrapper is rebuilt around the
                                // first outdoor unit and wiring is regenerated before the branches
                                // are refreshed; other systems only get the branch refresh.
                                if (System.isPAC(sa.TALVATOData)) {
                                    BuildSplitSystemWrapper((TOutdoor)System.OutdoorUnits[0]);
                                    DoAutomaticWiring();
                                }

                                refreshBranches();
                            }
                        }
                    }
                }
                else
                    if (pipeSelected != null && currInputMode == InputMode.Edit) {
							EditLengthForSelectedPipe(pipeSelected);
                    }
            base.OnMouseDoubleClick(e);
        }
        /// <summary>
        /// Opens the pipe length editor on the first object whose parentObject is the given pipe,
        /// searching DrawingObjects, then Branches, then OutdoorUnits. Each match binds pipeInput
        /// to that object and the active system, repositions it, clears its processedItems, then
        /// shows and focuses it. If nothing in any collection points to the pipe, the editor is not
        /// shown.
        /// </summary>
        public override void EditLengthForSelectedPipe(TPipe selPipe)
        {
            bool foundComp = false;

            for (int i = 0; i < base.System.DrawingObjects.Count; i++)
            {
                // Every DrawingObjects entry is cast to TImageObject here, so the list must hold
                // only that type or its subclasses, otherwise the cast throws.
                if (((TImageObject)base.System.DrawingObjects[i]).parentObject == selPipe)
                {
                    pipeInput.PipingObject = (TImageObject)base.System.DrawingObjects[i];
                    pipeInput.ActiveSystem = base.System;
                    pipeInput.UpdateLocation();
                    pipeInput.processedItems.Clear();
                    pipeInput.Show();
                    pipeInput.Focus();
                    foundComp = true;
                    break;
                }
            }
            if (!foundComp) {
                // This loop does not set foundComp, so the outdoor search below still runs
                // whenever no drawing object matched, and a match there rebinds the editor.
                for (int i = 0; i < base.System.Branches.Count; i++)
                {
                    if ((((TBranchImageLocation)base.System.Branches[i]).parentObject as TPipe) == selPipe) {
                        pipeInput.PipingObject = (TBranchImageLocation)base.System.Branches[i];
                        pipeInput.ActiveSystem = base.System;
                        pipeInput.UpdateLocation();
                        pipeInput.processedItems.Clear();
                        pipeInput.Show();
                        pipeInput.Focus();
                        break;
                    }
                }
            }
            if (!foundComp) {
                for (int i = 0; i < base.System.OutdoorUnits.Count; i++) {
                    if (((TOutdoor)base.System.OutdoorUnits[i]).parentObject == selPipe) {
                        pipeInput.PipingObject = (TOutdoor)base.System.OutdoorUnits[i];
                        pipeInput.ActiveSystem = base.System;
                        pipeInput.UpdateLocation();
                        pipeInput.processedItems.Clear();
                        pipeInput.Show();
                        pipeInput.Focus();
                        return;
                    }
                }
            }
        }
        /// <summary>
        /// Opens the header selection dialog for a branch location. The dialog is seeded with the
        /// summed cooling capacity of every indoor unit downstream of the header, the header pipe's
        /// connection count, the system's L1 equivalent length, the current header model and
        /// pairing, and whether a downstream SVK makes this a three-way header. Confirming copies
        /// the chosen model and pairing back onto the branch, records a snapshot labelled with the
        /// dialog caption and refreshes the branches; cancelling changes nothing.
        /// </summary>
        private void ChangeHeader(TBranchImageLocation header)
        {
            using (var tFrm = new TfrmHeader()) {
            string _description = sa.txt.Change_Header;

            tFrm.Text = _description;
            tFrm.app = sa;
            var _modifyFlag = false;
            ArrayList downStreamIduList = new ArrayList();
            // GetDownstreamIDU fills the list, and each entry is cast to TIndoor below, so it must
            // contain only indoor units.
            GetDownstreamIDU(header, downStreamIduList);

            float downStreamTonnage = 0.0F;
            for (int i = 0; i < downStreamIduList.Count; i++)
            {
                TIndoor currInd = (TIndoor)downStreamIduList[i];
                // Capacity is taken at fan-speed argument 0 and summed; two downstream units of
                // 2.0 and 3.5 give a capacity of 5.5, and with no downstream units the dialog gets
                // 0.
                downStreamTonnage += sa.TALVATOData.GetCoolingWithFanSpeed(currInd, 0, base.System);
            }
                tFrm.system = base.System;
                tFrm.talvatoData = sa.TALVATOData;
                // The header's parentObject must be a TPipe; both this line and the SVK lookup
                // below cast it.
                tFrm.numConnections = ((TPipe)header.parentObject).headerNumPipes;
                tFrm.l1length = base.System.getL1EquivalentLength(true);
                tFrm.capacity = downStreamTonnage;
                //if he is clicking on a header, we need the current setting
                tFrm.currentIsHeader = header.isHeader;
                // The double-click path calls this only for headers; when a non-header location is
                // passed, the else branch starts the dialog unpaired with an empty model.
                if (header.isHeader) {
                    tFrm.currentHeaderPaired = header.headerIsPaired;
                    tFrm.currentHeaderModel = header.headerModel;
                } else {
                    tFrm.currentHeaderPaired = false;
                    tFrm.currentHeaderModel = string.Empty;
                }
                tFrm.headerIs3Way = base.System.getDownstreamSVK((TPipe)header.parentObject) != null;

                if (tFrm.ShowDialog() == DialogResult.OK) {
					header.headerModel = tFrm.selectedHeaderModel;
					header.headerIsPaired = tFrm.selectedAsPair;
                        _modifyFlag = true;
                    }

                // The snapshot and refresh happen only on OK, after the branch's model and pairing
                // fields have been written.
                if (_modifyFlag) {
                    
                    CreateSnapshot(_description);
                    refreshBranches();
                }
            }
            }

            /// <summary>
            /// Merges newWire into another wire in Wires that lies on the same line and shares an
            /// endpoint coordinate with it, extending that wire and removing newWire from the list.
            /// newWire counts as horizontal when its two Y values are equal, so a zero-length wire
            /// counts as horizontal, and vertical otherwise; only wires of that orientation on the
            /// same X (vertical) or same Y (horizontal) are considered. All comparisons are exact
            /// floating-point equality.
            /// </summary>
            private void joinWires(ArrayList Wires, TControlWire newWire)
            {
                bool horzWire = false;
                if (newWire.wireEnd.Y == newWire.wireStart.Y) {
                    horzWire = true;
                }
                for (int i = 0; i < Wires.Count; i++)
                {
                    // Wires is an ArrayList, so this is a reference comparison that skips newWire
                    // itself.
                    if (Wires[i] != newWire) {
                        TControlWire _wire = (TControlWire)Wires[i];
                        if (horzWire == false) {
                            if (_wire.wireEnd.X == _wire.wireStart.X && newWire.wireStart.X == _wire.wireStart.X) {
                                // Matching starts: with _wire (5,2)-(5,6) and newWire (5,2)-(5,0),
                                // _wire's start moves to newWire's end and it becomes (5,0)-(5,6).
                                if (_wire.wireStart.Y == newWire.wireStart.Y) {
                                    _wire.wireStart.Y = newWire.wireEnd.Y;
                                    Wires.Remove(newWire);
                                } else if (newWire.wireEnd.Y == _wire.wireEnd.Y) {
                                    _wire.wireEnd.Y = newWire.wireStart.Y;
                                    Wires.Remove(newWire);
                                } else if (newWire.wireStart.Y == _wire.wireEnd.Y) {
                                    _wire.wireEnd.Y = newWire.wireEnd.Y;
                                    Wires.Remove(newWire);
                                } else if (newWire.wireEnd.Y == _wire.wireStart.Y) {
                                    _wire.wireStart.Y = newWire.wireStart.Y;
                                    Wires.Remove(newWire);
                                }

                            }
                        } else {
                            // The horizontal cases mirror the vertical ones with X and Y swapped.
                            if (_wire.wireEnd.Y == _wire.wireStart.Y && newWire.wireStart.Y == _wire.wireStart.Y) {
                                if (_wire.wireStart.X == newWire.wireStart.X) {
                                    _wire.wireStart.X = newWire.wireEnd.X;
                                    Wires.Remove(newWire);
                                } else if (newWire.wireEnd.X == _wire.wireEnd.X) {
                                    _wire.wireEnd.X = newWire.wireStart.X;
                                    Wires.Remove(newWire);
                                } else if (newWire.wireStart.X == _wire.wireEnd.X) {
                                    _wire.wireEnd.X = newWire.wireEnd.X;
                                    Wires.Remove(newWire);
                                } else if (newWire.wireEnd.X == _wire.wireStart.X) {
                                    _wire.wireStart.X = newWire.wireStart.X;
                                    Wires.Remove(newWire);
                                }

                            }
                        }
                    }
                }
            }

        /// <summary>
        /// Rebuilds the wiring model from ControlWires in a fixed order, each step working on the
        /// lists the previous one left. The wait cursor is restored in the finally block even if a
        /// step throws.
        /// </summary>
        public override void refreshControWires() {
            try {
            Cursor.Current = Cursors.WaitCursor;

            // Blocks are discarded up front, so the passes after tracing see only blocks added
            // after this point in the call.
            this.System.WiringBlocks.Clear();

            // Wires for which pointsSame holds are collected first and removed afterwards, so
            // removal does not shift indices during the scan.
            System.Collections.ArrayList duplicateWires = new System.Collections.ArrayList();
            for (int a = 0; a < this.System.ControlWires.Count; a++) {
                TControlWire wire1 = (TControlWire)this.System.ControlWires[a];
                if (pointsSame(wire1)) {
                    duplicateWires.Add(wire1);
                }
            }
            if (duplicateWires.Count > 0) {
                for (int a = 0; a < duplicateWires.Count; a++) {
                    TControlWire dup = (TControlWire)duplicateWires[a];
                    this.System.ControlWires.Remove(dup);
                }
            }

            // V, OU_V and Warning are cleared on every branch so the later passes recompute them
            // from scratch.
            for (int j = 0; j < this.System.WiringBranches.Count; j++) {
                TWiringBranch wiring = (TWiringBranch)this.System.WiringBranches[j];
                wiring.V = false;
                wiring.OU_V = false;
                wiring.Warning = false;
            }
            // The inner loop only checks that some other wire exists; joinWires is then called
            // once for this wire, and with a single wire no join is attempted.
            for (int a = 0; a < this.System.ControlWires.Count; a++) {
                TControlWire wire = (TControlWire)this.System.ControlWires[a];
                for (int b = 0; b < this.System.ControlWires.Count; b++) {
                    if (this.System.ControlWires[b] != wire) {
                        joinWires(this.System.ControlWires,wire);
						break;
                    }
                }
            }

            // These two lists accumulate across both tracing steps; any wiring branch missing from
            // processedBranches at the end is deleted.
            ArrayList processedWires = new ArrayList();
            ArrayList processedBranches = new ArrayList();
            //Step 1, find all the wires downstream of the OU:
            int yCount = 0;
            // Step 1 traces from at most one outdoor unit: the first, in list order, with a wire
            // endpoint on its terminal at (XPos, YPos + 0.6). X must match exactly while Y is
            // compared as one-decimal strings to absorb float error, so a unit at YPos 3 matches a
            // wire end at 3.5999 because both format as "3.6".
            bool foundOUWire = false;
            for (; yCount < this.System.OutdoorUnits.Count; yCount++) {
                TOutdoor outdoor = (TOutdoor)this.System.OutdoorUnits[yCount];
                for (int a = 0; a < this.System.ControlWires.Count; a++) {
                    TControlWire wire = (TControlWire)this.System.ControlWires[a];
                    ArrayList vBranchesTmp = new ArrayList();
                    if (wire.wireEnd.X == outdoor.XPos) {
                        if (wire.wireEnd.Y.ToString("0.0") == (outdoor.YPos + .6f).ToString("0.0")) {
                            // The flag is true when the terminal was found at the wire's end and
                            // false at its start, and the matched point is passed as the trace
                            // origin.
                            processWire(this.System.ControlWires, wire, true, processedWires, processedBranches, outdoor, vBranchesTmp, wire.wireEnd.X, wire.wireEnd.Y);
                            foundOUWire = true;
                            break;
                        }
                    }
                    if (wire.wireStart.X == outdoor.XPos) {
                        if (wire.wireStart.Y.ToString("0.0") == (outdoor.YPos + .6f).ToString("0.0")) {
                            processWire(this.System.ControlWires, wire, false, processedWires, processedBranches, outdoor, vBranchesTmp, wire.wireStart.X, wire.wireStart.Y);
                            foundOUWire = true;
                            break;
                        }
                    }
                }
                if (foundOUWire) {
                    break;
                }
            }
            bool indoorControlledWires = false;
            //Step 2, find all of the unprocessed wires that lead directly to an IDU
            for (int ind = 1; ind <= 2; ind++) {
                // Step 2 runs two passes over wires still untraced. Pass 1 starts only from loose
                // ends that touch no unit terminal; pass 2 also accepts loose ends on an indoor
                // terminal and records that unit as the upstream component. In both passes loose
                // ends on an outdoor terminal are skipped.
                bool unprocessedWiresFound = false;
                bool firstRun = true;
                int lastCount = 0;
                // Each round recollects the unprocessed wires and stops when none remain or, after
                // the first round, when the count is unchanged from the previous round; for
                // example 5, then 2, then 2 again ends the loop because the last round traced
                // nothing.
                while (!unprocessedWiresFound) {
                    unprocessedWiresFound = true;
                    ArrayList unprocessedWires = new ArrayList();
                    for(int k = 0; k < this.System.ControlWires.Count; k++) {
                        TControlWire wireTmp = (TControlWire)this.System.ControlWires[k];
                        if (!processedWires.Contains(wireTmp)) {
                            unprocessedWires.Add(wireTmp);
                        }
                    }
                    if (firstRun) {
                        unprocessedWiresFound = unprocessedWires.Count == 0;
                    } else if ((unprocessedWires.Count == lastCount)) {
                        unprocessedWiresFound = true;
                    } else {
                        unprocessedWiresFound = unprocessedWires.Count == 0;
                    }
                    firstRun = false;
                    lastCount = unprocessedWires.Count;

                    if (!unprocessedWiresFound) {
                        TControlWire startWire = null, endWire = null;
                        TIndoor startIndoor = null, endIdoor=null;
                        for (int k = 0; k < unprocessedWires.Count; k++) {
                            TControlWire wire = (TControlWire)unprocessedWires[k];
                            bool foundStart = false, foundEnd = false;
                            // startTmp and endTmp are zero-length probes at the wire's two
                            // endpoints; an endpoint that intersects no other unprocessed wire is
                            // a loose end.
                            TControlWire startTmp = new TControlWire(), endTmp = new TControlWire();
                            startTmp.wireStart.X = wire.wireStart.X;
                            startTmp.wireStart.Y = wire.wireStart.Y;

                            startTmp.wireEnd.X = wire.wireStart.X;
                            startTmp.wireEnd.Y = wire.wireStart.Y;

                            endTmp.wireStart.X = wire.wireEnd.X;
                            endTmp.wireStart.Y = wire.wireEnd.Y;
                            endTmp.wireEnd.X = wire.wireEnd.X;
                            endTmp.wireEnd.Y = wire.wireEnd.Y;
                            for (int m = 0; m < unprocessedWires.Count; m++) {
                                TControlWire wireTmp = (TControlWire)unprocessedWires[m];
                                if (wire != wireTmp) {
                                    if (this.System.wiresIntersect(startTmp, wireTmp)) {
                                        foundStart = true;
                                    }
                                    if (this.System.wiresIntersect(endTmp, wireTmp)) {
                                        foundEnd = true;
                                    }
                                }
                                if (foundStart) {
                                    if (foundEnd)
                                        break;
                                }
                            }
                            if (!foundStart){ 
                                bool foundComp = false;
                                TIndoor indoorTmp = null;
                                for (int m = 0; m < this.System.DrawingObjects.Count; m++) {
                                    if (this.System.DrawingObjects[m] is TIndoor) {
                                        TIndoor indoor = (TIndoor)this.System.DrawingObjects[m];
                                        // Indoor terminals sit at (XPos + 0.5, YPos + 0.5) and are
                                        // compared exactly, unlike the rounded Step 1 test; a unit
                                        // at (4, 7) has its terminal at (4.5, 7.5).
                                        if (indoor.XPos + 0.5F == startTmp.wireStart.X && indoor.YPos + 0.5F == startTmp.wireStart.Y) {
                                            foundComp = true;
                                            if (ind == 1)
                                                break;
                                            else {
                                                indoorTmp = indoor;
                                                break;
                                            }
                                        }
                                    }
                                }
                                // Clearing foundComp in pass 2 means an indoor terminal no longer
                                // excludes this end; only the outdoor test below can.
                                if (ind == 2) {
                                    foundComp = false;
                                }
                                for (int m = 0; m < this.System.OutdoorUnits.Count; m++) {
                                    TOutdoor outdoor = (TOutdoor)this.System.OutdoorUnits[m];
                                    // Outdoor terminals sit at (XPos, YPos + 0.6), compared
                                    // exactly here.
                                    if (outdoor.XPos == startTmp.wireStart.X && outdoor.YPos + .6f == startTmp.wireStart.Y) {
                                        foundComp = true;
                                        break;
                                    }
                                }
                                if (!foundComp) {
                                    // Among qualifying loose start ends, the one with the smallest
                                    // Y is kept, and on equal Y the first one scanned stays.
                                    if (startWire == null) {
                                        startWire = wire;
                                        if (ind == 2) {
                                            startIndoor = indoorTmp;
                                        }
                                        else {
                                            startIndoor = null;
                                        }

                                    } else if (wire.wireStart.Y < startWire.wireStart.Y) {
                                        startWire = wire;
                                        if (ind == 2) {
                                            startIndoor = indoorTmp;
                                        }
                                        else {
                                            startIndoor = null;
                                        }
                                    }
                                }
                            }
                            // The same tests run for the wire's end point, keeping the loose end
                            // with the smallest end Y.
                            if (!foundEnd) {
                                bool foundComp = false;
                                TIndoor indoorTmp = null;
                                for (int m = 0; m < this.System.DrawingObjects.Count; m++) {
                                    if (this.System.DrawingObjects[m] is TIndoor) {
                                        TIndoor indoor = (TIndoor)this.System.DrawingObjects[m];
                                        if (indoor.XPos + 0.5F == endTmp.wireStart.X && indoor.YPos + 0.5F == endTmp.wireStart.Y) {
                                            foundComp = true;
                                            if (ind == 1)
                                                break;
                                            else {
                                                indoorTmp = indoor;
                                                break;
                                            }
                                        }
                                    }
                                }
                                if (ind == 2) {
                                    foundComp = false;
                                }
                                for (int m = 0; m < this.System.OutdoorUnits.Count; m++) {
                                    TOutdoor outdoor = (TOutdoor)this.System.OutdoorUnits[m];
                                    if (outdoor.XPos == endTmp.wireStart.X && outdoor.YPos + .6f == endTmp.wireStart.Y) {
                                        foundComp = true;
                                        break;
                                    }
                                }
                                if (!foundComp) {
                                    if (endWire == null) {
                                        endWire = wire;
                                        if (ind == 2) {
                                            endIdoor = indoorTmp;
                                        } else {
                                            endIdoor = null;
                                        }
                                    } else if (wire.wireEnd.Y < endWire.wireEnd.Y) {
                                        endWire = wire;
                                        if (ind == 2) {
                                            endIdoor = indoorTmp;
                                        } else {
                                            endIdoor = null;
                                        }
                                    }
                                }
                            }
                        }
                        TControlWire wireToProcess = null;
                        TIndoor compUpstream = null;
                        bool startUpstream = true;
                        // The topmost candidate wins: a start candidate at Y 2 beats an end
                        // candidate at Y 4, and on equal Y the start candidate wins only with the
                        // smaller X. Tracing from a start point passes false as the direction
                        // flag, matching Step 1's convention.
                        if (startWire != null && endWire != null) {
                            if (startWire.wireStart.Y < endWire.wireEnd.Y) {
                                wireToProcess = startWire;
                                compUpstream = startIndoor;
                                startUpstream = false;
                            } else if (startWire.wireStart.Y == endWire.wireEnd.Y) {
                                if (startWire.wireStart.X < endWire.wireEnd.X) {
                                    wireToProcess = startWire;
                                    compUpstream = startIndoor;
                                    startUpstream = false;
                                } else {
                                    wireToProcess = endWire;
                                    compUpstream = endIdoor;
                                }
                            } else {
                                wireToProcess = endWire;
                                compUpstream = endIdoor;
                            }
                        } else if (startWire != null) {
                            wireToProcess = startWire;
                            compUpstream = startIndoor;
                            startUpstream = false;
                        } else if (endWire != null) {
                            wireToProcess = endWire;
                            compUpstream = endIdoor;
                        }

                        if(wireToProcess != null) {
                            // The trace fills fresh lists, then its wires are appended to
                            // processedWires and its branches added only if not already present,
                            // so the next round's unprocessed count reflects this trace.
                            ArrayList processedWiresTmp = new ArrayList();
                            ArrayList processedBranchesTmp = new ArrayList();

                            if (startUpstream) {
                                processWire(this.System.ControlWires, wireToProcess, startUpstream, processedWiresTmp, processedBranchesTmp, compUpstream, new ArrayList(), wireToProcess.wireEnd.X, wireToProcess.wireEnd.Y);
                            } else {
                                processWire(this.System.ControlWires, wireToProcess, startUpstream, processedWiresTmp, processedBranchesTmp, compUpstream, new ArrayList(), wireToProcess.wireStart.X, wireToProcess.wireStart.Y);
                            }

                            for (int b = 0; b < processedWiresTmp.Count; b++) {
                                TControlWire wireP = (TControlWire)processedWiresTmp[b];
                                processedWires.Add(wireP);
                            }
                            for (int b = 0; b < processedBranchesTmp.Count; b++) {
                                TWiringBranch branchP = (TWiringBranch)processedBranchesTmp[b];
                                if (!processedBranches.Contains(branchP)) {
                                    processedBranches.Add(branchP);
                                }
                            }

                        }
                    }
                }
                indoorControlledWires = true;
            }
            // Branches no trace reached are collected first and then removed from WiringBranches.
            ArrayList tempBranchArray = new ArrayList();
            for (int a = 0; a < this.System.WiringBranches.Count; a++) {
                TWiringBranch branch = (TWiringBranch)this.System.WiringBranches[a];
                if (!processedBranches.Contains(branch)) {
                    tempBranchArray.Add(branch);
                }
            }
            for (int a = 0; a < tempBranchArray.Count; a++) {
                TWiringBranch branch = (TWiringBranch)tempBranchArray[a];
                this.System.WiringBranches.Remove(branch);
            }

            // These passes run after pruning, so none of them visits a branch that no trace
            // reached.
            processControlWireVs(this.System);

            processOutdoorControlWireVs(this.System);

            doWireWarningChecks();

            CopyWireArrayList();

            AdjustSelectionWires(this.System);

            ColourOUWires();

            this.System.project.CleanControlIDs();
            } finally {
            Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Starting from the first wiring block, findMainWire picks a block, which is flagged
        /// mainWire, passed to hasOutdoorUnitsUpstream and then given ouWiringBlock = false,
        /// overriding any value the call left on it. With no blocks, or no block returned, nothing
        /// is marked.
        /// </summary>
        private void ColourOUWires() {
            if (this.System.WiringBlocks.Count > 0) {
                TWiringBlock wiringBlock = findMainWire(this.System, System.WiringBlocks[0] as TWiringBlock);
                if (wiringBlock != null) {
                    wiringBlock.mainWire = true;
                    hasOutdoorUnitsUpstream(System, wiringBlock);
                    wiringBlock.ouWiringBlock = false;
                }
            }
        }
        /// <summary>
        /// For each paint wire in tmpBlock, the first other block that has a paint wire starting or
        /// ending exactly at the branch point (tmpBranch.x, tmpBranch.y) receives that wire, and it
        /// is removed from tmpBlock.
        /// </summary>
        private void AdjustSelWire(TWiringBranch tmpBranch, TWiringBlock tmpBlock) {
            for (int j = 0; j < tmpBlock.paintControlWires.Count; j++) {
                TControlWire wire = (TControlWire)tmpBlock.paintControlWires[j];
                for (int k = 0; k < this.System.WiringBlocks.Count; k++) {
                    TWiringBlock block1 = (TWiringBlock)this.System.WiringBlocks[k];
                    if (block1 != tmpBlock) {
                        bool foundSplit = false;
                        for (int k1 = 0; k1 < block1.paintControlWires.Count; k1++) {
                            TControlWire wire1 = (TControlWire)block1.paintControlWires[k1];
                            if (wire1.wireStart.X == tmpBranch.x && wire1.wireStart.Y == tmpBranch.y) {
                                block1.paintControlWires.Add(wire);
                                tmpBlock.paintControlWires.Remove(wire);
                                foundSplit = true;
                                break;
                            }
                            if (wire1.wireEnd.X == tmpBranch.x && wire1.wireEnd.Y == tmpBranch.y) {
                                block1.paintControlWires.Add(wire);
                                tmpBlock.paintControlWires.Remove(wire);
                                foundSplit = true;
                                break;
                            }
                        }
                        if (foundSplit) {
                            break;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// For every visible branch flagged V, finds blocks whose unit terminal sits on the branch
        /// point and calls AdjustSelWire for them. Three checks run: child blocks (parentObject is
        /// the branch) with an indoor at (XPos + 0.5, YPos + 0.1) or, failing that, an outdoor at
        /// (XPos, YPos + 0.9); then the branch's own block when its parent outdoor sits there; then
        /// the same block when its parent indoor does. Positions are compared as one-decimal
        /// strings, so an indoor at (4, 7) matches a branch at (4.5, 7.1).
        /// </summary>
        private void AdjustSelectionWires(TSystem system) {
            for (int i = 0; i < system.WiringBranches.Count; i++) {
                TWiringBranch wiring = (TWiringBranch)system.WiringBranches[i];
                if (wiring.visible && wiring.V) {
                    for (int j = 0; j < system.WiringBlocks.Count; j++) {
                        TWiringBlock block = (TWiringBlock)system.WiringBlocks[j];
                        if (block.parentObject == wiring) {
                            bool foundSplit = false;
                            for (int k = 0; k < system.DrawingObjects.Count; k++) {
                                if (system.DrawingObjects[k] is TIndoor) {
                                    TIndoor indoor = (TIndoor)system.DrawingObjects[k];
                                    if (indoor.parentWiringBlock == block) {
                                        if ((indoor.XPos + 0.5f).ToString("0.0") == wiring.x.ToString("0.0")) {
                                            if ((indoor.YPos + 0.1f).ToString("0.0") == wiring.y.ToString("0.0")) {
                                                foundSplit = true;
                                                AdjustSelWire(wiring, block);
                                            }
                                        }
                                    }
                                }
                            }
                            // Outdoor units are checked only when no indoor in this block sat on
                            // the branch point.
                            if (!foundSplit) {
                                for (int k = 0; k < system.OutdoorUnits.Count; k++) { 
                                    TOutdoor outdoor = (TOutdoor)system.OutdoorUnits[k];
                                    if (outdoor.parentWiringBlock == block) {
                                        if (outdoor.XPos.ToString("0.0") == wiring.x.ToString("0.0")) {
                                            if ((outdoor.YPos + 0.9f).ToString("0.0") == wiring.y.ToString("0.0")) {
                                                AdjustSelWire(wiring, block);
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                    for (int j = 0; j < system.WiringBlocks.Count; j++) {
                        TWiringBlock block = (TWiringBlock)system.WiringBlocks[j];
                        if (block == wiring.parentObject) {
                            for (int k = 0; k < system.OutdoorUnits.Count; k++) {
                                TOutdoor outdoor = (TOutdoor)system.OutdoorUnits[k];
                                if (outdoor == block.parentObject) {
                                    if (outdoor.XPos.ToString("0.0") == wiring.x.ToString("0.0")) {
                                        if ((outdoor.YPos + 0.9f).ToString("0.0") == wiring.y.ToString("0.0")) {
                                            AdjustSelWire(wiring, block);
                                        }
                                    }
                                }
                            }
                        }
                    }
                    for (int j = 0; j < system.WiringBlocks.Count; j++) {
                        TWiringBlock block = (TWiringBlock)system.WiringBlocks[j];
                        if (block == wiring.parentObject) {
                            for (int k = 0; k < system.DrawingObjects.Count; k++) {
                                if (system.DrawingObjects[k] is TIndoor) {
                                    TIndoor indoor = (TIndoor)system.DrawingObjects[k];
                                    if (indoor == block.parentObject) {
                                        if ((indoor.XPos + 0.5f).ToString("0.0") == wiring.x.ToString("0.0")) {
                                            if ((indoor.YPos + 0.1f).ToString("0.0") == wiring.y.ToString("0.0")) {
                                                AdjustSelWire(wiring, block);
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Detects V branches directly below outdoor units. A branch qualifies when its X fraction
        /// formats as 0.5 and its Y fraction as 0.9, and an outdoor's truncated XPos equals the
        /// branch's truncated X while its YPos equals the branch's truncated Y; an outdoor at (6.5,
        /// 3) matches a branch at (6.5, 3.9). A match sets OU_V and V and looks for wires touching
        /// the left and right legs of the V.
        /// </summary>
        private void processOutdoorControlWireVs(TSystem system) {
            for (int i=0;i<system.WiringBranches.Count;i++) {
                TWiringBranch branch = (TWiringBranch)system.WiringBranches[i];

                // Formatting to one decimal means a fraction of 0.46 also counts as 0.5.
                var fractionX = branch.x - Math.Truncate(branch.x);
                var fractionY = branch.y - Math.Truncate(branch.y);
                if (fractionX.ToString("0.0") == 0.5f.ToString("0.0")) {
                    if (fractionY.ToString("0.0") == 0.9f.ToString("0.0")) {
                    for (int j = 0; j < system.OutdoorUnits.Count; j++) {
                        TOutdoor outdoor = (TOutdoor)system.OutdoorUnits[j];
                        if (Math.Truncate(outdoor.XPos).ToString("0.0") == Math.Truncate(branch.x).ToString("0.0")) {
                            if (outdoor.YPos.ToString("0.0") == Math.Truncate(branch.y).ToString("0.0")) {
                                branch.OU_V = true;
                                branch.V = true;
                                bool leftV = false;
                                bool rightV = false;
                                // The two probes are zero-length points at XPos - 0.1 and XPos +
                                // 0.1, both at YPos + 0.9; for an outdoor at (6.5, 3) they lie at
                                // (6.4, 3.9) and (6.6, 3.9).
                                TControlWire p = new TControlWire();
                                p.wireStart.X = outdoor.XPos + .4F - 0.5f;
                                p.wireStart.Y = outdoor.YPos + .9F;
                                p.wireEnd.X = p.wireStart.X;
                                p.wireEnd.Y = outdoor.YPos + .9F;

                                TControlWire p1 = new TControlWire();
                                p1.wireStart.X = outdoor.XPos + .6F - 0.5f;
                                p1.wireStart.Y = outdoor.YPos + .9F;
                                p1.wireEnd.X = p1.wireStart.X;
                                p1.wireEnd.Y = outdoor.YPos + .9F;
                                // The branch's parentObject must be a TWiringBlock. Its own wires
                                // touching a probe are marked Vwire with this branch as
                                // upstreamVBranch, at most one wire per side.
                                TWiringBlock block = (TWiringBlock)branch.parentObject;
                                    for (int k = 0; k < block.controlWireLines.Count; k++) {
                                        TControlWire wire = (TControlWire)block.controlWireLines[k];
                                        if (!leftV && system.wiresIntersect(wire, p)) {
                                            leftV = true;
                                            wire.Vwire = true;
                                            wire.upstreamVBranch = branch;
                                        }
                                        if (!rightV && system.wiresIntersect(wire, p1)) {
                                            rightV = true;
                                            wire.Vwire = true;
                                            wire.upstreamVBranch = branch;
                                        }
                                        if (leftV && rightV)
                                            break;
                                    }
                                    // Wires in child blocks whose parentObject is this branch are
                                    // checked next, only for a side still unmatched, and get the
                                    // branch as downstreamVBranch.
                                    for (int k = 0; k < system.WiringBlocks.Count; k++) {
                                        TWiringBlock block1 = (TWiringBlock)system.WiringBlocks[k];
                                        if (block1.parentObject == branch) {
                                            for (int k1 = 0; k1 < block1.controlWireLines.Count; k1++) {
                                                TControlWire wire1 = (TControlWire)block1.controlWireLines[k1];
                                                if (!leftV && system.wiresIntersect(wire1, p)) {
                                                    leftV = true;
                                                    wire1.Vwire = true;
                                                    wire1.downstreamVBranch = branch;
                                                }
                                                if (!rightV && system.wiresIntersect(wire1, p1)) {
                                                    rightV = true;
                                                    wire1.Vwire = true;
                                                    wire1.downstreamVBranch = branch;
                                                }
                                                if (leftV && rightV) {
                                                    break;
                                                }
                                            }
                                        }
                                    }
                                // Vleft and Vright record which legs were found; both stay false
                                // when no wire touches either probe.
                                branch.Vleft = leftV;
                                branch.Vright = rightV;
                            }
                        }
                    }
                    }
                }
            }
        }
    }
}
