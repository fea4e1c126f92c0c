/*
 * Traces the drawn control wires of a system into logical wiring blocks and branches, and answers
 * questions about the wiring and piping trees. processWire walks outward from one wire end and
 * sorts each touching wire into a bend, a T-junction or a side street. It turns each run of
 * segments into a block through addLogicalWiringBlock and each split point into a branch through
 * the system's processWiringBranch, then recurses along the next wire. A shared
 * linesAlreadyProcessed list keeps a wire from being walked twice, and a run that ends at a unit's
 * position is attached to that indoor or outdoor unit. The upstream and downstream checks follow
 * parentObject links between units, pipes, branch locations, solenoids and wiring blocks, and
 * findMainPipe and findMainWire combine them to find a run that is fed from an outdoor unit and
 * reaches indoor units without reaching another outdoor unit.
 */
namespace LanriDor
{
    using DevExpress.Utils;
    using DevExpress.XtraEditors.Controls;
    using DevExpress.XtraEditors.Repository;
    using System;
    using System.Collections;
    using System.Drawing.Drawing2D;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;
    using LanriDor.Components;

    public partial class TCanvas : CanvasBase
    {
        /// <summary>
        /// Traces the wire network reachable from one end of currentLine: its start when
        /// processCurrentStart is true, otherwise its end. selectionLines holds the segments
        /// gathered so far for the block being built, and prevSelectionX/Y is where that run began,
        /// so each new segment is drawn from there to the next stop. allLines is only read, while
        /// linesAlreadyProcessed, newAndRetainedBranches, selectionLines and the system's block
        /// list are changed.
        /// </summary>
        public void processWire(ArrayList allLines, TControlWire currentLine, bool processCurrentStart, ArrayList linesAlreadyProcessed, ArrayList newAndRetainedBranches, object parentObject, ArrayList selectionLines, float prevSelectionX, float prevSelectionY)
        {
            // xValue/yValue hold the traced point; the matches below compare exact floats against
            // it, so a wire end must coincide exactly to count as a bend.
            float xValue;
            float yValue;
            TSystem system = this.System;
            if (processCurrentStart)
            {
                xValue = currentLine.wireStart.X;
                yValue = currentLine.wireStart.Y;
            }
            else
            {
                xValue = currentLine.wireEnd.X;
                yValue = currentLine.wireEnd.Y;
            }
            // list collects one TWireContinuation for each way the trace can go on from this
            // point; it is filled completely before any recursion starts.
            ArrayList list = new ArrayList();
            for (int index = 0; index < allLines.Count; index++)
            {
                TControlWire wire = (TControlWire) allLines[index];
                // Only wires that touch currentLine and have not been walked yet are considered;
                // currentLine is added to linesAlreadyProcessed only after this loop, so the wire
                // != currentLine test is what keeps it out here.
                if (((wire != currentLine) && system.wiresIntersect(currentLine, wire)) && !linesAlreadyProcessed.Contains(wire))
                {
                    TWireContinuation continuation2;
                    TWireContinuation continuation3;
                    TWireContinuation continuation5;
                    TWireContinuation continuation6;
                    // Another wire starting exactly at the traced point is a bend: the trace
                    // continues from that wire's far end (continueFromStartPoint false), and
                    // retainSelection marks that the current run carries on through it.
                    if ((wire.wireStart.X == xValue) && (wire.wireStart.Y == yValue))
                    {
                        continuation2 = new TWireContinuation {
                            line = wire,
                            continueFromStartPoint = false,
                            parentObject = parentObject,
                            prevSelectionX = xValue,
                            prevSelectionY = yValue,
                            bend = true,
                            retainSelection = true
                        };
                        list.Add(continuation2);
                    }
                    else if ((wire.wireEnd.X == xValue) && (wire.wireEnd.Y == yValue))
                    {
                        // Mirror case: the wire ends at the point, so the trace continues from its
                        // start.
                        continuation3 = new TWireContinuation {
                            line = wire,
                            continueFromStartPoint = true,
                            parentObject = parentObject,
                            prevSelectionX = xValue,
                            prevSelectionY = yValue,
                            bend = true,
                            retainSelection = true
                        };
                        list.Add(continuation3);
                    }
                    else
                    {
                        // wire2 is a zero-length wire at the traced point, so
                        // wiresIntersect(wire2, wire) tests whether that point lies on wire
                        // somewhere other than its ends, which were handled above.
                        TControlWire wire2 = new TControlWire();
                        if (processCurrentStart)
                        {
                            wire2.wireStart.X = currentLine.wireStart.X;
                            wire2.wireStart.Y = currentLine.wireStart.Y;
                            wire2.wireEnd.X = currentLine.wireStart.X;
                            wire2.wireEnd.Y = currentLine.wireStart.Y;
                        }
                        else
                        {
                            wire2.wireStart.X = currentLine.wireEnd.X;
                            wire2.wireStart.Y = currentLine.wireEnd.Y;
                            wire2.wireEnd.X = currentLine.wireEnd.X;
                            wire2.wireEnd.Y = currentLine.wireEnd.Y;
                        }
                        if (system.wiresIntersect(wire2, wire))
                        {
                            // T-junction: the touched wire is split at the point into a half from
                            // its start to the point and a half from the point to its end. Each
                            // half is traced away from the junction: continueFromStartPoint is
                            // true for the first half, whose far end is its start, and false for
                            // the second. These halves are new wires and carry no parentObject.
                            TWireContinuation continuation4 = new TWireContinuation();
                            TControlWire wire3 = new TControlWire();
                            wire3.wireStart.X = wire.wireStart.X;
                            wire3.wireStart.Y = wire.wireStart.Y;
                            wire3.wireEnd.X = xValue;
                            wire3.wireEnd.Y = yValue;
                            continuation4.line = wire3;
                            continuation4.continueFromStartPoint = true;
                            continuation4.prevSelectionX = xValue;
                            continuation4.prevSelectionY = yValue;
                            continuation4.TJunction = true;
                            continuation4.retainSelection = false;
                            list.Add(continuation4);
                            TControlWire wire4 = new TControlWire();
                            wire4.wireStart.X = xValue;
                            wire4.wireStart.Y = yValue;
                            wire4.wireEnd.X = wire.wireEnd.X;
                            wire4.wireEnd.Y = wire.wireEnd.Y;
                            continuation4 = new TWireContinuation {
                                line = wire4,
                                continueFromStartPoint = false,
                                prevSelectionX = xValue,
                                prevSelectionY = yValue,
                                TJunction = true,
                                retainSelection = false
                            };
                            list.Add(continuation4);
                            // The original wire is marked processed because only its halves are
                            // traced; without this a later pass would meet it again and split it a
                            // second time.
                            linesAlreadyProcessed.Add(wire);
                        }
                        else
                        {
                            // Otherwise the touched wire meets currentLine along currentLine
                            // itself; wire5 and wire6 are zero-length probes at the touched wire's
                            // start and end to find which of its ends sits on currentLine.
                            TControlWire wire5 = new TControlWire();
                            wire5.wireStart.X = wire.wireStart.X;
                            wire5.wireStart.Y = wire.wireStart.Y;
                            wire5.wireEnd.X = wire.wireStart.X;
                            wire5.wireEnd.Y = wire.wireStart.Y;
                            TControlWire wire6 = new TControlWire();
                            wire6.wireStart.X = wire.wireEnd.X;
                            wire6.wireStart.Y = wire.wireEnd.Y;
                            wire6.wireEnd.X = wire.wireEnd.X;
                            wire6.wireEnd.Y = wire.wireEnd.Y;
                            if (system.wiresIntersect(wire5, currentLine))
                            {
                                // An end that coincides with either end of currentLine is skipped
                                // here, so only wires tapping currentLine between its ends become
                                // side streets.
                                bool flag = false;
                                if (((wire5.wireStart.X == currentLine.wireStart.X) && (wire5.wireStart.Y == currentLine.wireStart.Y)) || ((wire5.wireStart.X == currentLine.wireEnd.X) && (wire5.wireStart.Y == currentLine.wireEnd.Y)))
                                {
                                    flag = true;
                                }
                                if (!flag)
                                {
                                    // num/num2 is the offset from the tap point to currentLine's
                                    // other end, the one not being traced, so the distance orders
                                    // side streets by how far along currentLine they tap from that
                                    // end.
                                    float num;
                                    float num2;
                                    if (processCurrentStart)
                                    {
                                        num = wire.wireStart.X - currentLine.wireEnd.X;
                                        num2 = wire.wireStart.Y - currentLine.wireEnd.Y;
                                    }
                                    else
                                    {
                                        num = wire.wireStart.X - currentLine.wireStart.X;
                                        num2 = wire.wireStart.Y - currentLine.wireStart.Y;
                                    }
                                    // The side street is traced away from currentLine, starting at
                                    // its tap point, which is also stored as prevSelection so run
                                    // segments can stop there.
                                    continuation5 = new TWireContinuation {
                                        line = wire,
                                        continueFromStartPoint = false,
                                        prevSelectionX = wire.wireStart.X,
                                        prevSelectionY = wire.wireStart.Y
                                    };
                                    // Axis-aligned offsets skip the square root: num = 0, num2 =
                                    // -3 gives 3; num = 3, num2 = 4 gives 5 through the square
                                    // root; a zero offset gives 0.
                                    if (((num * num) + (num2 * num2)) > 0f)
                                    {
                                        continuation5.distance = (num == 0f) ? Math.Abs(num2) : ((num2 == 0f) ? Math.Abs(num) : Convert.ToSingle(Math.Sqrt((double) ((num * num) + (num2 * num2)))));
                                    }
                                    else
                                    {
                                        continuation5.distance = 0f;
                                    }
                                    continuation5.sideStreet = true;
                                    continuation5.retainSelection = false;
                                    list.Add(continuation5);
                                }
                            }
                            else if (system.wiresIntersect(wire6, currentLine))
                            {
                                // Same as above for a side street whose end, not its start, taps
                                // currentLine; it is traced toward its start.
                                bool flag2 = false;
                                if (((wire6.wireStart.X == currentLine.wireStart.X) && (wire6.wireStart.Y == currentLine.wireStart.Y)) || ((wire6.wireStart.X == currentLine.wireEnd.X) && (wire6.wireStart.Y == currentLine.wireEnd.Y)))
                                {
                                    flag2 = true;
                                }
                                if (!flag2)
                                {
                                    float num3;
                                    float num4;
                                    if (processCurrentStart)
                                    {
                                        num3 = wire.wireEnd.X - currentLine.wireEnd.X;
                                        num4 = wire.wireEnd.Y - currentLine.wireEnd.Y;
                                    }
                                    else
                                    {
                                        num3 = wire.wireEnd.X - currentLine.wireStart.X;
                                        num4 = wire.wireEnd.Y - currentLine.wireStart.Y;
                                    }
                                    continuation6 = new TWireContinuation {
                                        line = wire,
                                        continueFromStartPoint = true,
                                        prevSelectionX = wire.wireEnd.X,
                                        prevSelectionY = wire.wireEnd.Y
                                    };
                                    if (((num3 * num3) + (num4 * num4)) > 0f)
                                    {
                                        continuation6.distance = (num3 == 0f) ? Math.Abs(num4) : ((num4 == 0f) ? Math.Abs(num3) : Convert.ToSingle(Math.Sqrt((double) ((num3 * num3) + (num4 * num4)))));
                                    }
                                    else
                                    {
                                        continuation6.distance = 0f;
                                    }
                                    continuation6.sideStreet = true;
                                    continuation6.retainSelection = false;
                                    list.Add(continuation6);
                                }
                            }
                        }
                    }
                }
            }
            // currentLine is marked processed before any recursion, so no deeper trace can come
            // back into it.
            linesAlreadyProcessed.Add(currentLine);
            // flag3 records whether any side street was found; it decides below whether the final
            // segment starts at the last tap point instead of the run's start.
            bool flag3 = false;
            // prevX/prevY is the moving start of the next segment: it begins at the run's start
            // and advances to each side-street tap in turn.
            float prevX = prevSelectionX;
            float prevY = prevSelectionY;
            // array is a shallow copy of the run as it stood on entry, kept for the final block if
            // this point is a dead end; it is emptied once any side street has cut the run.
            ArrayList array = (ArrayList) selectionLines.Clone();
            if (list.Count > 0)
            {
                // list2 wraps each side street in a TSortItem keyed by its distance, so
                // TSorter.sort can order them along currentLine.
                ArrayList list2 = new ArrayList();
                for (int j = 0; j < list.Count; j++)
                {
                    TWireContinuation continuation = (TWireContinuation) list[j];
                    if (continuation.sideStreet)
                    {
                        flag3 = true;
                        TSortItem item = new TSortItem();
                        item.value = continuation.distance;
                        item.objectRef = continuation;
                        list2.Add(item);
                    }
                }
                TSorter.sort(list2);
                for (int k = 0; k < list2.Count; k++)
                {
                    TSortItem item2 = (TSortItem) list2[k];
                    TWireContinuation objectRef = (TWireContinuation) item2.objectRef;
                    // The first side street's segment extends the incoming run, and later ones
                    // start a fresh run. The clear is needed because addLogicalWiringBlock leaves
                    // the list untouched when it returns an existing block.
                    if (k != 0)
                    {
                        selectionLines.Clear();
                    }
                    // Each segment runs from the previous stop to this tap: a run starting at
                    // (0,0) with taps at (2,0) and (5,0) gives segments (0,0)-(2,0) and
                    // (2,0)-(5,0), each stored as its own block.
                    TControlWire wire7 = new TControlWire();
                    wire7.wireStart.X = prevX;
                    wire7.wireStart.Y = prevY;
                    wire7.wireEnd.X = objectRef.prevSelectionX;
                    wire7.wireEnd.Y = objectRef.prevSelectionY;
                    selectionLines.Add(wire7);
                    prevX = wire7.wireEnd.X;
                    prevY = wire7.wireEnd.Y;
                    // The segment becomes a block under the current parent, and the branch made at
                    // the tap becomes the parent of everything after it, so consecutive taps chain
                    // block, branch, block, branch.
                    TWiringBlock block2 = this.addLogicalWiringBlock(parentObject, selectionLines);
                    parentObject = system.processWiringBranch(newAndRetainedBranches, prevX, prevY, block2);
                    ArrayList list3 = new ArrayList();
                    // The side street itself is traced with an empty run starting at its tap
                    // point.
                    this.processWire(allLines, objectRef.line, objectRef.continueFromStartPoint, linesAlreadyProcessed, newAndRetainedBranches, parentObject, list3, objectRef.prevSelectionX, objectRef.prevSelectionY);
                    array.Clear();
                }
                // obj2 keeps the parent from before the T-junctions, so both halves of a split
                // wire hang off the same block even though parentObject is reassigned for each
                // half.
                object obj2 = parentObject;
                // flag4 makes sure the segment up to the junction is added to selectionLines only
                // once, however many T-junction halves follow.
                bool flag4 = true;
                for (int m = 0; m < list.Count; m++)
                {
                    TWireContinuation continuation3 = (TWireContinuation) list[m];
                    if (continuation3.TJunction)
                    {
                        ArrayList list4 = (ArrayList) selectionLines.Clone();
                        TControlWire wire8 = new TControlWire();
                        wire8.wireStart.X = prevX;
                        wire8.wireStart.Y = prevY;
                        if (processCurrentStart)
                        {
                            wire8.wireEnd.X = currentLine.wireStart.X;
                            wire8.wireEnd.Y = currentLine.wireStart.Y;
                        }
                        else
                        {
                            wire8.wireEnd.X = currentLine.wireEnd.X;
                            wire8.wireEnd.Y = currentLine.wireEnd.Y;
                        }
                        if (flag4)
                        {
                            selectionLines.Add(wire8);
                            flag4 = false;
                        }
                        // A copy is passed because addLogicalWiringBlock clears the list it is
                        // given when it creates a block; selectionLines stays intact, so the
                        // second half presents the same lines and gets back the existing block
                        // instead of a duplicate.
                        ArrayList list5 = (ArrayList) selectionLines.Clone();
                        TWiringBlock block3 = this.addLogicalWiringBlock(obj2, list5);
                        // A branch is made at the junction point, and the object
                        // processWiringBranch returns becomes the parent for that half's own
                        // trace.
                        parentObject = system.processWiringBranch(newAndRetainedBranches, wire8.wireEnd.X, wire8.wireEnd.Y, block3);
                        // list4 is emptied before use, so each half starts a new run at the
                        // junction.
                        list4.Clear();
                        this.processWire(allLines, continuation3.line, continuation3.continueFromStartPoint, linesAlreadyProcessed, newAndRetainedBranches, parentObject, list4, continuation3.prevSelectionX, continuation3.prevSelectionY);
                    }
                }
                for (int n = 0; n < list.Count; n++)
                {
                    TWireContinuation continuation2 = (TWireContinuation) list[n];
                    if (continuation2.bend)
                    {
                        // A bend does not end the run: the segment up to the corner is appended to
                        // a copy of the run and passed on with parentObject unchanged, so the walk
                        // keeps building the same block past the corner.
                        ArrayList list6 = (ArrayList) selectionLines.Clone();
                        TControlWire wire9 = new TControlWire();
                        wire9.wireStart.X = prevX;
                        wire9.wireStart.Y = prevY;
                        if (processCurrentStart)
                        {
                            wire9.wireEnd.X = currentLine.wireStart.X;
                            wire9.wireEnd.Y = currentLine.wireStart.Y;
                        }
                        else
                        {
                            wire9.wireEnd.X = currentLine.wireEnd.X;
                            wire9.wireEnd.Y = currentLine.wireEnd.Y;
                        }
                        list6.Add(wire9);
                        this.processWire(allLines, continuation2.line, continuation2.continueFromStartPoint, linesAlreadyProcessed, newAndRetainedBranches, parentObject, list6, continuation2.prevSelectionX, continuation2.prevSelectionY);
                    }
                }
            }
            // add stays true only when the point has no bend or T-junction, meaning the run ends
            // here, possibly after side streets, and must be stored as a block.
            bool add = true;
            for (int num7 = 0; num7 < list.Count; num7++)
            {
                TWireContinuation continuation4 = (TWireContinuation) list[num7];
                if (continuation4.bend || continuation4.TJunction)
                {
                    add = false;
                    break;
                }
            }
            if (add)
            {
                TControlWire wire10 = new TControlWire();
                // Without side streets the final segment spans from the run's start to the point;
                // with them it starts at the last tap.
                if (!flag3)
                {
                    wire10.wireStart.X = prevSelectionX;
                    wire10.wireStart.Y = prevSelectionY;
                }
                else
                {
                    wire10.wireStart.X = prevX;
                    wire10.wireStart.Y = prevY;
                }
                wire10.wireEnd.X = xValue;
                wire10.wireEnd.Y = yValue;
                array.Add(wire10);
                // array holds the whole run up to the dead end, or only the last segment if side
                // streets cleared it.
                TWiringBlock selectionBlock = this.addLogicalWiringBlock(parentObject, array);
                bool flag5 = false;
                // A unit is attached when the end point sits in its cell at a fixed offset. For
                // indoor units, both coordinates truncate to the unit's and, formatted to one
                // decimal, equal the truncated position plus 0.5: XPos 12.8 and xValue 12.5 both
                // truncate to 12, and 12 + 0.5 formats as 12.5. Every matching indoor unit gets
                // the block, since the loop does not stop at the first.
                for (int num8 = 0; num8 < system.DrawingObjects.Count; num8++)
                {
                    if (system.DrawingObjects[num8] is TIndoor)
                    {
                        TIndoor indoor = (TIndoor) system.DrawingObjects[num8];
                        // Both sides are formatted with the same "0.0" pattern and current
                        // culture, so the string comparison matches values that agree after
                        // rounding to one decimal.
                        if (((((int) Math.Truncate((double) indoor.XPos)) == ((int) Math.Truncate((double) xValue))) && (((int) Math.Truncate((double) indoor.YPos)) == ((int) Math.Truncate((double) yValue)))) && ((xValue.ToString("0.0") == (((int) Math.Truncate((double) indoor.XPos)) + 0.5).ToString("0.0")) && (yValue.ToString("0.0") == (((int) Math.Truncate((double) indoor.YPos)) + 0.5).ToString("0.0"))))
                        {
                            flag5 = true;
                            indoor.parentWiringBlock = selectionBlock;
                        }
                    }
                }
                // Outdoor units are checked only when no indoor unit matched; their Y offset is
                // about 0.6 instead of 0.5, so YPos 7.2 needs yValue to format as 7.6.
                if (!flag5)
                {
                    for (int num9 = 0; num9 < system.OutdoorUnits.Count; num9++)
                    {
                        TOutdoor outdoor = (TOutdoor) system.OutdoorUnits[num9];
                        if (((((int) Math.Truncate((double) outdoor.XPos)) == ((int) Math.Truncate((double) xValue))) && (((int) Math.Truncate((double) outdoor.YPos)) == ((int) Math.Truncate((double) yValue)))) && ((xValue.ToString("0.0") == (((int) Math.Truncate((double) outdoor.XPos)) + 0.5).ToString("0.0")) && (yValue.ToString("0.0") == (((int) Math.Truncate((double) outdoor.YPos)) + 0.6000000238418579).ToString("0.0"))))
                        {
                            outdoor.parentWiringBlock = selectionBlock;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Returns the block for a run of wire segments. An existing block whose lines match the
        /// list pairwise and in order (start and end compared with their type's != operator) is
        /// returned as is; parent is then ignored and the list is left unchanged. Otherwise a new
        /// block under parent takes the list's elements, is appended to System.WiringBlocks, and
        /// the caller's list is cleared. An empty list matches the first block with no lines, if
        /// there is one.
        /// </summary>
        public TWiringBlock addLogicalWiringBlock(object parent, ArrayList selectionLines)
        {
            for (int j = 0; j < this.System.WiringBlocks.Count; j++)
            {
                TWiringBlock block = (TWiringBlock) this.System.WiringBlocks[j];
                if (selectionLines.Count == block.controlWireLines.Count)
                {
                    bool flag = true;
                    for (int m = 0; m < selectionLines.Count; m++)
                    {
                        if ((((TControlWire) selectionLines[m]).wireStart != ((TControlWire) block.controlWireLines[m]).wireStart) || (((TControlWire) selectionLines[m]).wireEnd != ((TControlWire) block.controlWireLines[m]).wireEnd))
                        {
                            flag = false;
                            break;
                        }
                    }
                    if (flag)
                    {
                        return block;
                    }
                }
            }
            // The new block holds the same wire objects in its own list, which is why the caller's
            // list can be cleared right after.
            TWiringBlock item = new TWiringBlock {
                parentObject = parent
            };
            for (int i = 0; i < selectionLines.Count; i++)
            {
                item.controlWireLines.Add(selectionLines[i]);
            }
            this.System.WiringBlocks.Add(item);
            selectionLines.Clear();
            return item;
        }

        /// <summary>
        /// Same lookup-or-create as addLogicalWiringBlock, applied to System.Pipes and matching
        /// lines by PipeStart and PipeEnd.
        /// </summary>
        public TPipe addLogicalPipe(object parent, ArrayList selectionLines)
        {
            for (int j = 0; j < this.System.Pipes.Count; j++)
            {
                TPipe pipe = (TPipe) this.System.Pipes[j];
                if (selectionLines.Count == pipe.PipeLines.Count)
                {
                    bool flag = true;
                    for (int m = 0; m < selectionLines.Count; m++)
                    {
                        if ((((TPipeLine) selectionLines[m]).PipeStart != ((TPipeLine) pipe.PipeLines[m]).PipeStart) || (((TPipeLine) selectionLines[m]).PipeEnd != ((TPipeLine) pipe.PipeLines[m]).PipeEnd))
                        {
                            flag = false;
                            break;
                        }
                    }
                    if (flag)
                    {
                        return pipe;
                    }
                }
            }
            TPipe pipe2 = new TPipe {
                parentObject = parent
            };
            for (int i = 0; i < selectionLines.Count; i++)
            {
                pipe2.PipeLines.Add(selectionLines[i]);
            }
            this.System.Pipes.Add(pipe2);
            selectionLines.Clear();
            return pipe2;
        }

        /// <summary>
        /// Tells whether an outdoor unit feeds currentBlock. That is true when an outdoor unit is
        /// its parent, or when its parent wiring branch is fed by a block with an outdoor unit
        /// upstream (checked recursively). It is also true when another block under that branch
        /// leads down to an outdoor unit. A positive result also sets currentBlock.ouWiringBlock,
        /// so blocks proven on the way up are flagged too; all branches and blocks are scanned
        /// without stopping early.
        /// </summary>
        private bool hasOutdoorUnitsUpstream(TSystem system, TWiringBlock currentBlock)
        {
            bool flag = false;
            for (int i = 0; i < system.OutdoorUnits.Count; i++)
            {
                TOutdoor outdoor = (TOutdoor) system.OutdoorUnits[i];
                if (currentBlock.parentObject == outdoor)
                {
                    flag = true;
                    currentBlock.ouWiringBlock = true;
                }
            }
            // The branch path is tried only when the parent is not an outdoor unit.
            if (!flag)
            {
                for (int j = 0; j < system.WiringBranches.Count; j++)
                {
                    TWiringBranch branch = (TWiringBranch) system.WiringBranches[j];
                    if (currentBlock.parentObject == branch)
                    {
                        for (int k = 0; k < system.WiringBlocks.Count; k++)
                        {
                            TWiringBlock block = (TWiringBlock) system.WiringBlocks[k];
                            if ((branch.parentObject == block) && this.hasOutdoorUnitsUpstream(system, block))
                            {
                                flag = true;
                                currentBlock.ouWiringBlock = true;
                            }
                        }
                        for (int m = 0; m < system.WiringBlocks.Count; m++)
                        {
                            TWiringBlock block2 = (TWiringBlock) system.WiringBlocks[m];
                            // currentBlock is excluded so the sibling check cannot count
                            // currentBlock's own downstream side.
                            if (((block2.parentObject == branch) && (block2 != currentBlock)) && this.hasOutdoorUnitsDownstream(system, block2))
                            {
                                flag = true;
                                currentBlock.ouWiringBlock = true;
                            }
                        }
                    }
                }
            }
            return flag;
        }

        /// <summary>
        /// Searches the pipe tree below currentPipe: true for an outdoor unit parented by it, or,
        /// recursively, for one below any pipe leaving the first branch location it parents. Only
        /// that first branch location is followed, because the loop breaks after it.
        /// </summary>
        private bool hasOutdoorUnitsDownstream(TSystem system, TPipe currentPipe)
        {
            bool flag = false;
            for (int i = 0; i < system.OutdoorUnits.Count; i++)
            {
                TOutdoor outdoor = (TOutdoor) system.OutdoorUnits[i];
                if (outdoor.parentObject == currentPipe)
                {
                    flag = true;
                    break;
                }
            }
            if (!flag)
            {
                for (int j = 0; j < system.Branches.Count; j++)
                {
                    TBranchImageLocation location = (TBranchImageLocation) system.Branches[j];
                    if (location.parentObject == currentPipe)
                    {
                        for (int k = 0; k < system.Pipes.Count; k++)
                        {
                            TPipe pipe = (TPipe) system.Pipes[k];
                            if (pipe.parentObject == location)
                            {
                                if (this.hasOutdoorUnitsDownstream(system, pipe))
                                {
                                    flag = true;
                                    break;
                                }
                            }
                        }
                        break;
                    }
                }
            }
            return flag;
        }

        /// <summary>
        /// Pipe counterpart of the wiring-block upstream check: true when the parent is an outdoor
        /// unit, when the parent branch location is fed by a pipe with an outdoor unit upstream, or
        /// when another pipe leaving that location has one downstream. No flag is set on the pipe.
        /// </summary>
        private bool hasOutdoorUnitsUpstream(TSystem system, TPipe currentPipe)
        {
            bool flag = false;
            for (int i = 0; i < system.OutdoorUnits.Count; i++)
            {
                TOutdoor outdoor = (TOutdoor) system.OutdoorUnits[i];
                if (currentPipe.parentObject == outdoor)
                {
                    flag = true;
                    break;
                }
            }
            if (!flag)
            {
                for (int j = 0; j < system.Branches.Count; j++)
                {
                    TBranchImageLocation location = (TBranchImageLocation) system.Branches[j];
                    if (currentPipe.parentObject == location)
                    {
                        for (int num3 = 0; num3 < system.Pipes.Count; num3++)
                        {
                            TPipe pipe = (TPipe) system.Pipes[num3];
                            if ((location.parentObject == pipe) && this.hasOutdoorUnitsUpstream(system, pipe))
                            {
                                flag = true;
                            }
                        }
                        for (int k = 0; k < system.Pipes.Count; k++)
                        {
                            TPipe pipe2 = (TPipe) system.Pipes[k];
                            if (((pipe2.parentObject == location) && (pipe2 != currentPipe)) && this.hasOutdoorUnitsDownstream(system, pipe2))
                            {
                                flag = true;
                            }
                        }
                    }
                }
            }
            return flag;
        }

        /// <summary>
        /// Looks down the wiring tree: true for an outdoor unit whose parentWiringBlock is
        /// currBlock, as set by processWire at a run's end, or recursively for any block under the
        /// first wiring branch whose parent is currBlock.
        /// </summary>
        private bool hasOutdoorUnitsDownstream(TSystem system, TWiringBlock currBlock)
        {
            for (int i = 0; i < system.OutdoorUnits.Count; i++)
            {
                TOutdoor outdoor = (TOutdoor) system.OutdoorUnits[i];
                if (outdoor.parentWiringBlock == currBlock)
                {
                    return true;
                }
            }
            for (int j = 0; j < system.WiringBranches.Count; j++)
            {
                TWiringBranch branch = (TWiringBranch) system.WiringBranches[j];
                if (branch.parentObject == currBlock)
                {
                    for (int k = 0; k < system.WiringBlocks.Count; k++)
                    {
                        TWiringBlock block = (TWiringBlock) system.WiringBlocks[k];
                        if ((block.parentObject == branch) && this.hasOutdoorUnitsDownstream(system, block))
                        {
                            return true;
                        }
                    }
                    break;
                }
            }
            return false;
        }

        /// <summary>
        /// Same walk as the outdoor downstream check for wiring blocks, matching indoor units among
        /// DrawingObjects by parentWiringBlock.
        /// </summary>
        private bool hasIndoorUnitsDownstream(TSystem system, TWiringBlock currBlock)
        {
            for (int i = 0; i < system.DrawingObjects.Count; i++)
            {
                if (system.DrawingObjects[i] is TIndoor)
                {
                    TIndoor indoor = (TIndoor) system.DrawingObjects[i];
                    if (indoor.parentWiringBlock == currBlock)
                    {
                        return true;
                    }
                }
            }
            for (int j = 0; j < system.WiringBranches.Count; j++)
            {
                TWiringBranch branch = (TWiringBranch) system.WiringBranches[j];
                if (branch.parentObject == currBlock)
                {
                    for (int k = 0; k < system.WiringBlocks.Count; k++)
                    {
                        TWiringBlock block = (TWiringBlock) system.WiringBlocks[k];
                        if ((block.parentObject == branch) && this.hasIndoorUnitsDownstream(system, block))
                        {
                            return true;
                        }
                    }
                    break;
                }
            }
            return false;
        }

        /// <summary>
        /// Looks down the pipe tree for an indoor unit: one parented by the pipe, one below the
        /// first branch location fed by the pipe, or one below the first solenoid fed by the pipe.
        /// Each later path runs only when the earlier ones found nothing.
        /// </summary>
        private bool hasIndoorUnitsDownstream(TSystem system, TPipe currentPipe)
        {
            bool flag = false;
            for (int i = 0; i < system.DrawingObjects.Count; i++)
            {
                if (system.DrawingObjects[i] is TIndoor)
                {
                    TIndoor indoor = (TIndoor) system.DrawingObjects[i];
                    if (indoor.parentObject == currentPipe)
                    {
                        flag = true;
                        break;
                    }
                }
            }
            if (!flag)
            {
                for (int j = 0; j < system.Branches.Count; j++)
                {
                    TBranchImageLocation location = (TBranchImageLocation) system.Branches[j];
                    if (location.parentObject == currentPipe)
                    {
                        for (int k = 0; k < system.Pipes.Count; k++)
                        {
                            TPipe pipe = (TPipe) system.Pipes[k];
                            if (pipe.parentObject == location)
                            {
                                if (this.hasIndoorUnitsDownstream(system, pipe))
                                {
                                    flag = true;
                                    break;
                                }
                            }
                        }
                        break;
                    }
                }
            }
            // Solenoids pass the search through: pipes parented by the solenoid continue it
            // recursively.
            if (!flag)
            {
                for (int m = 0; m < system.DrawingObjects.Count; m++)
                {
                    if (system.DrawingObjects[m] is TSolenoid)
                    {
                        TSolenoid solenoid = (TSolenoid) system.DrawingObjects[m];
                        if (solenoid.parentObject == currentPipe)
                        {
                            for (int n = 0; n < system.Pipes.Count; n++)
                            {
                                TPipe pipe2 = (TPipe) system.Pipes[n];
                                if (pipe2.parentObject == solenoid)
                                {
                                    if (this.hasIndoorUnitsDownstream(system, pipe2))
                                    {
                                        flag = true;
                                        break;
                                    }
                                }
                            }
                            break;
                        }
                    }
                }
            }
            return flag;
        }

        /// <summary>
        /// Returns a pipe, walking down from currentPipe through branch locations, that has an
        /// outdoor unit upstream, indoor units downstream and no outdoor unit downstream.
        /// currentPipe itself is returned if it qualifies; otherwise each child pipe is searched
        /// and the last non-null result is kept, so among several qualifying sub-trees the one
        /// found later wins. Returns null when none qualifies; pipes below solenoids are not
        /// searched here.
        /// </summary>
        private TPipe findMainPipe(TSystem system, TPipe currentPipe)
        {
            bool flag = this.hasIndoorUnitsDownstream(system, currentPipe);
            bool flag2 = this.hasOutdoorUnitsDownstream(system, currentPipe);
            bool flag3 = this.hasOutdoorUnitsUpstream(system, currentPipe);
            if ((flag3 && !flag2) && flag)
            {
                return currentPipe;
            }
            TPipe pipe = null;
            for (int i = 0; i < system.Branches.Count; i++)
            {
                if (((TBranchImageLocation) system.Branches[i]).parentObject == currentPipe)
                {
                    for (int j = 0; j < system.Pipes.Count; j++)
                    {
                        if (((TPipe) system.Pipes[j]).parentObject == ((TBranchImageLocation) system.Branches[i]))
                        {
                            TPipe pipe2 = this.findMainPipe(system, (TPipe) system.Pipes[j]);
                            if (pipe2 != null)
                            {
                                pipe = pipe2;
                            }
                        }
                    }
                }
            }
            return pipe;
        }

        /// <summary>
        /// Wiring counterpart of findMainPipe over blocks and wiring branches. Its upstream check
        /// sets ouWiringBlock on blocks it proves are fed by an outdoor unit, so calling it changes
        /// those flags.
        /// </summary>
        private TWiringBlock findMainWire(TSystem system, TWiringBlock currentWire)
        {
            bool flag = this.hasIndoorUnitsDownstream(system, currentWire);
            bool flag2 = this.hasOutdoorUnitsDownstream(system, currentWire);
            bool flag3 = this.hasOutdoorUnitsUpstream(system, currentWire);
            if ((flag3 && !flag2) && flag)
            {
                return currentWire;
            }
            TWiringBlock block = null;
            for (int i = 0; i < system.WiringBranches.Count; i++)
            {
                if (((TWiringBranch) system.WiringBranches[i]).parentObject == currentWire)
                {
                    for (int j = 0; j < system.WiringBlocks.Count; j++)
                    {
                        if (((TWiringBlock) system.WiringBlocks[j]).parentObject == ((TWiringBranch) system.WiringBranches[i]))
                        {
                            TWiringBlock block2 = this.findMainWire(system, (TWiringBlock) system.WiringBlocks[j]);
                            if (block2 != null)
                            {
                                block = block2;
                            }
                        }
                    }
                }
            }
            return block;
        }

        /// <summary>
        /// Walks up from currPipe to the nearest solenoid. A solenoid that is the pipe's parent is
        /// returned directly. When the parent is a branch location, the search repeats on that
        /// location's parent, which is cast to TPipe. A null pipe, or a parent that is neither a
        /// solenoid nor a branch location, gives null.
        /// </summary>
        private TSolenoid findSolnoidUpstreamRecursive(TPipe currPipe)
        {
            TImageObject paramObj = null;
            if (currPipe != null)
            {
                if (currPipe.parentObject is TSolenoid)
                {
                    paramObj = (TSolenoid) currPipe.parentObject;
                }
                else
                {
                    for (int i = 0; i < this.System.Branches.Count; i++)
                    {
                        TBranchImageLocation location = (TBranchImageLocation) this.System.Branches[i];
                        if (currPipe.parentObject == location)
                        {
                            TImageObject obj3 = this.findSolnoidUpstreamRecursive((TPipe) location.parentObject);
                            if (obj3 is TSolenoid)
                            {
                                paramObj = obj3;
                                break;
                            }
                        }
                    }
                }
            }
            return (paramObj as TSolenoid);
        }
    }
}
