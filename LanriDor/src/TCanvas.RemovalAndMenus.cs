/*
 * Deletes pipes and control wires from the canvas's system and handles the right-click menus for
 * deleting, copying, pasting and toggling valves. Pipe deletion runs through
 * RemovePipeFromMultiDelete. A one-line pipe splits the system line it lies on into the pieces
 * either side of it. A multi-line pipe removes identical lines and trims lines that share an
 * endpoint with it. Ball valves, pipe length and branches are then updated, and an undo snapshot
 * is taken. RemoveWireFromSystem applies the same splitting and trimming to control wires.
 * Multi-delete removes the selected indoor units and then their parent pipes. Paste places a
 * cloned indoor on the grid under the mouse only when IsGridOccupied finds the cell free, and the
 * Opening handlers enable menu items from the clicked tag, the current selection and whether the
 * system is PAC.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using LanriDor.Components;
using System.Collections.Generic;
using LanriDor.Classes;
using LanriDor.Forms;
using System.ComponentModel;
using System.Collections;
using System.Data;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using System.Resources;
using System.Linq;

namespace LanriDor
{
	public partial class TCanvas: CanvasBase
	{
        /// <summary>
        /// Removes a pipe's drawn lines from System.PipeLines and repairs the lines around them.
        /// When the pipe is null, it falls back to pipeClickOn, the single line last clicked. If
        /// both are null, nothing happens.
        /// </summary>
        private void RemovePipeFromMultiDelete(TPipe SelectedPipe)
        {
            TPipeLine originalPipeline;
            // Lines matched in the multi-line branch are queued here and removed in the finally
            // block, so System.PipeLines is not shortened while the index loop is still walking
            // it.
            ArrayList pipeLineToRemove = new ArrayList();
            ArrayList pipeLineToAdd = new ArrayList();
            if (SelectedPipe != null)
            {
                // The first line is the one split or matched in the one-line case. It is read
                // outside the try, so a pipe with an empty PipeLines list throws before the
                // finally block can run.
                originalPipeline = (TPipeLine)SelectedPipe.PipeLines[0];
                TPipeLine endPipeLine = (TPipeLine)SelectedPipe.PipeLines[(SelectedPipe.PipeLines.Count - 1)];

                // pipe1 and pipe2 receive the two pieces left either side of the deleted line when
                // it sits inside a longer system line. Every split is followed by a break, so each
                // is filled at most once.
                TPipeLine pipe1 = new TPipeLine();
                TPipeLine pipe2 = new TPipeLine();
                try
                {
                    // A one-line pipe may lie in the middle of a longer system line, so that line
                    // is cut around it instead of being removed whole.
                    if (SelectedPipe.PipeLines.Count == 1)
                    {
                        for (int i = 0; i < System.PipeLines.Count; i++)
                        {
                            // Only the first system line that overlaps or crosses the deleted one
                            // is split, and the loop breaks straight after. A line that is exactly
                            // the deleted one goes through the else branch instead.
                            if (System.linesOverLapOrCross(originalPipeline, System.PipeLines[i] as TPipeLine) == true)
                            {
                                TPipeLine tempPipeline = System.PipeLines[i] as TPipeLine;
                                if (tempPipeline == null)
                                    continue;

                                // Horizontal lines are ordered by X. Any line not reported as
                                // horizontal is treated as vertical and ordered by Y in the else
                                // branch.
                                if (isLineHorizontal(tempPipeline))
                                {
                                    // The system line runs towards smaller X. pipe1 keeps its
                                    // start up to the deleted line's larger-X end, and pipe2 runs
                                    // from the deleted line's smaller-X end to its end. Example:
                                    // system line (10,0)-(0,0) and deleted line (4,0)-(6,0) give
                                    // pipe1 (10,0)-(6,0) and pipe2 (4,0)-(0,0).
                                    if (tempPipeline.PipeEnd.X < tempPipeline.PipeStart.X)
                                    {
                                        PointF pipe1Start = originalPipeline.PipeEnd;
                                        PointF pipe1End = originalPipeline.PipeStart;

                                        pipe1.PipeStart.X = tempPipeline.PipeStart.X;
                                        pipe1.PipeStart.Y = tempPipeline.PipeStart.Y;
                                        if (pipe1End.X < pipe1Start.X)
                                        {
                                            pipe1.PipeEnd.X = pipe1Start.X;
                                            pipe1.PipeEnd.Y = pipe1Start.Y;
                                        }
                                        else
                                        {
                                            pipe1.PipeEnd.X = pipe1End.X;
                                            pipe1.PipeEnd.Y = pipe1End.Y;
                                        }

                                        if (pipe1End.X < pipe1Start.X)
                                        {
                                            pipe2.PipeStart.X = pipe1End.X;
                                            pipe2.PipeStart.Y = pipe1End.Y;
                                        }
                                        else
                                        {
                                            pipe2.PipeStart.X = pipe1Start.X;
                                            pipe2.PipeStart.Y = pipe1Start.Y;
                                        }

                                        pipe2.PipeEnd.X = tempPipeline.PipeEnd.X;
                                        pipe2.PipeEnd.Y = tempPipeline.PipeEnd.Y;

                                        // The old line is replaced by its pieces. A piece of zero
                                        // length, left when the deleted line shares an endpoint
                                        // with the system line, is not added.
                                        System.PipeLines.Remove(tempPipeline);
                                        if (pointsSame(pipe1) == false)
                                            System.PipeLines.Add(pipe1);
                                        if (pointsSame(pipe2) == false)
                                            System.PipeLines.Add(pipe2);
                                        break;
                                    }
                                    else
                                    {
                                        // The system line runs towards larger X, so pipe1 ends at
                                        // the deleted line's smaller-X end and pipe2 starts at its
                                        // larger-X end. Example: system line (0,0)-(10,0) with
                                        // deleted line (6,0)-(4,0) leaves (0,0)-(4,0) and
                                        // (6,0)-(10,0).
                                        PointF pipe1Start = originalPipeline.PipeStart;
                                        PointF pipe1End = originalPipeline.PipeEnd;

                                        pipe1.PipeStart.X = tempPipeline.PipeStart.X;
                                        pipe1.PipeStart.Y = tempPipeline.PipeStart.Y;
                                        if (pipe1Start.X < pipe1End.X)
                                        {
                                            pipe1.PipeEnd.X = pipe1Start.X;
                                            pipe1.PipeEnd.Y = pipe1Start.Y;
                                        }
                                        else
                                        {
                                            pipe1.PipeEnd.X = pipe1End.X;
                                            pipe1.PipeEnd.Y = pipe1End.Y;
                                        }

                                        if (pipe1Start.X < pipe1End.X)
                                        {
                                            pipe2.PipeStart.X = pipe1End.X;
                                            pipe2.PipeStart.Y = pipe1End.Y;
                                        }
                                        else
                                        {
                                            pipe2.PipeStart.X = pipe1Start.X;
                                            pipe2.PipeStart.Y = pipe1Start.Y;
                                        }

                                        pipe2.PipeEnd.X = tempPipeline.PipeEnd.X;
                                        pipe2.PipeEnd.Y = tempPipeline.PipeEnd.Y;

                                        System.PipeLines.Remove(tempPipeline);
                                        if (pointsSame(pipe1) == false)
                                            System.PipeLines.Add(pipe1);
                                        if (pointsSame(pipe2) == false)
                                            System.PipeLines.Add(pipe2);
                                        break;
                                    }
                                }
                                else
                                {
                                    // This vertical system line runs towards smaller Y, so pipe1
                                    // stops at the deleted line's larger-Y end and pipe2 resumes
                                    // at its smaller-Y end. Example: (0,10)-(0,0) with deleted
                                    // line (0,3)-(0,7) leaves (0,10)-(0,7) and (0,3)-(0,0).
                                    if (tempPipeline.PipeEnd.Y < tempPipeline.PipeStart.Y)
                                    {
                                        PointF pipe1Start = originalPipeline.PipeStart;
                                        PointF pipe1End = originalPipeline.PipeEnd;

                                        pipe1.PipeStart.X = tempPipeline.PipeStart.X;
                                        pipe1.PipeStart.Y = tempPipeline.PipeStart.Y;
                                        if (pipe1Start.Y < pipe1End.Y)
                                        {
                                            pipe1.PipeEnd.X = pipe1End.X;
                                            pipe1.PipeEnd.Y = pipe1End.Y;
                                        }
                                        else
                                        {
                                            pipe1.PipeEnd.X = pipe1Start.X;
                                            pipe1.PipeEnd.Y = pipe1Start.Y;
                                        }

                                        if (pipe1Start.Y < pipe1End.Y)
                                        {
                                            pipe2.PipeStart.X = pipe1Start.X;
                                            pipe2.PipeStart.Y = pipe1Start.Y;
                                        }
                                        else
                                        {
                                            pipe2.PipeStart.X = pipe1End.X;
                                            pipe2.PipeStart.Y = pipe1End.Y;
                                        }

                                        pipe2.PipeEnd.X = tempPipeline.PipeEnd.X;
                                        pipe2.PipeEnd.Y = tempPipeline.PipeEnd.Y;

                                        System.PipeLines.Remove(tempPipeline);
                                        if (pointsSame(pipe1) == false)
                                            System.PipeLines.Add(pipe1);
                                        if (pointsSame(pipe2) == false)
                                            System.PipeLines.Add(pipe2);
                                        break;
                                    }
                                    else
                                    {
                                        // This vertical system line runs towards larger Y, so
                                        // pipe1 stops at the deleted line's smaller-Y end and
                                        // pipe2 resumes at its larger-Y end. Example: (0,0)-(0,10)
                                        // minus (0,7)-(0,3) leaves (0,0)-(0,3) and (0,7)-(0,10).
                                        PointF pipe1Start = originalPipeline.PipeStart;
                                        PointF pipe1End = originalPipeline.PipeEnd;

                                        pipe1.PipeStart.X = tempPipeline.PipeStart.X;
                                        pipe1.PipeStart.Y = tempPipeline.PipeStart.Y;
                                        if (pipe1Start.Y < pipe1End.Y)
                                        {
                                            pipe1.PipeEnd.X = pipe1Start.X;
                                            pipe1.PipeEnd.Y = pipe1Start.Y;
                                        }
                                        else
                                        {
                                            pipe1.PipeEnd.X = pipe1End.X;
                                            pipe1.PipeEnd.Y = pipe1End.Y;
                                        }

                                        if (pipe1Start.Y < pipe1End.Y)
                                        {
                                            pipe2.PipeStart.X = pipe1End.X;
                                            pipe2.PipeStart.Y = pipe1End.Y;
                                        }
                                        else
                                        {
                                            pipe2.PipeStart.X = pipe1Start.X;
                                            pipe2.PipeStart.Y = pipe1Start.Y;
                                        }

                                        pipe2.PipeEnd.X = tempPipeline.PipeEnd.X;
                                        pipe2.PipeEnd.Y = tempPipeline.PipeEnd.Y;

                                        System.PipeLines.Remove(tempPipeline);
                                        if (pointsSame(pipe1) == false)
                                            System.PipeLines.Add(pipe1);
                                        if (pointsSame(pipe2) == false)
                                            System.PipeLines.Add(pipe2);
                                        break;
                                    }
                                }
                            }
                            else if (System.linesAreSame(originalPipeline, System.PipeLines[i] as TPipeLine))
                            {
                                // A system line identical to the deleted one is removed directly
                                // at its index, with no pieces added.
                                System.PipeLines.RemoveAt(i);
                            }
                        }
                    }
                    else
                    {
                        // For a multi-line pipe, each of its lines is checked against every system
                        // line. Exact copies are queued for removal, and overlapping lines that
                        // share an endpoint are shortened in place.
                        for (int l = 0; l < SelectedPipe.PipeLines.Count; l++)
                        {
                            TPipeLine templine = (TPipeLine)SelectedPipe.PipeLines[l];
                            for (int i = 0; i < System.PipeLines.Count; i++)
                            {
                                if (System.linesAreSame(templine, System.PipeLines[i] as TPipeLine) == true)
                                {
                                    pipeLineToRemove.Add(System.PipeLines[i]);
                                }
                                else if (System.linesOverLapOrCross(templine, System.PipeLines[i] as TPipeLine) == true)
                                {
                                    TPipeLine bb = System.PipeLines[i] as TPipeLine;
                                    // The shared endpoint moves to the segment's other end,
                                    // cutting off the stretch the segment covered. Example:
                                    // segment (0,0)-(4,0) and system line (0,0)-(10,0) share their
                                    // starts, so the system line becomes (4,0)-(10,0). An
                                    // overlapping line that shares no endpoint keeps its
                                    // coordinates.
                                    if (pointsSame(templine.PipeStart, bb.PipeStart))
                                    {
                                        bb.PipeStart.X = templine.PipeEnd.X;
                                        bb.PipeStart.Y = templine.PipeEnd.Y;
                                    }
                                    else if (pointsSame(templine.PipeEnd, bb.PipeEnd))
                                    {
                                        bb.PipeEnd.X = templine.PipeStart.X;
                                        bb.PipeEnd.Y = templine.PipeStart.Y;
                                    }
                                    else if (pointsSame(templine.PipeStart, bb.PipeEnd))
                                    {
                                        bb.PipeEnd.X = templine.PipeEnd.X;
                                        bb.PipeEnd.Y = templine.PipeEnd.Y;
                                    }
                                    else if (pointsSame(templine.PipeEnd, bb.PipeStart))
                                    {
                                        bb.PipeStart.X = templine.PipeStart.X;
                                        bb.PipeStart.Y = templine.PipeStart.Y;
                                    }
                                }
                            }

                        }
                    }
                }
                finally
                {
                    // This block runs even when the splitting above throws. The queued removals,
                    // valve cleanup, length update and undo snapshot all happen before any
                    // exception propagates.
                    for (int l = 0; l < pipeLineToAdd.Count; l++)
                    {
                        System.PipeLines.Add((TPipeLine)pipeLineToAdd[l]);
                    }
                    for (int l = 0; l < pipeLineToRemove.Count; l++)
                    {
                        System.PipeLines.Remove((TPipeLine)pipeLineToRemove[l]);
                    }
                    // Ball valves are matched to the TPipe by reference, not by position.
                    RemovePipesBallValves(System, SelectedPipe);
                    // Update the length of the system pipework.
                    SystemObjectHelper.RemovePipeLength(SelectedPipe, System);
                    // Reset the selected pipe.
                    SelectedPipe = null;
                    // mnuValves_Opening enables Delete whenever no pipe is selected but
                    // pipeClickOn is set, so it is cleared once the line is gone.
                    pipeClickOn = null;
                    refreshBranches();
                    // Create the snapshot needed to undo this deleted operation.
                    CreateSnapshot(sa.translateString(251));
                }
            }
            else if (pipeClickOn != null)
            {
                // With no TPipe, the clicked line is removed whole without any splitting. The
                // TPipeLine overload then drops the ball valves that lie on its span.
                System.PipeLines.Remove(pipeClickOn);
                RemovePipesBallValves(System, pipeClickOn);
                pipeClickOn = null;
                SelectedPipe = null;
                refreshBranches();
                CreateSnapshot(sa.translateString(251));
            }
        }

        /// <summary>
        /// Removes all ball valves belonging to the selected pipe.
        /// </summary>
        /// <param name="inputSystem">The current system.</param>
        /// <param name="selectedPipe">The selected pipe.</param>
        private void RemovePipesBallValves(TSystem inputSystem, TPipe selectedPipe)
        {
            // The matches are copied into a list before anything is removed, so BallValves is not
            // changed while the query is still enumerating it.
            IList<TBallValve> ballValvesForPipe = 
                inputSystem.BallValves
                .Cast<TBallValve>()
                .Where(ballValve => object.ReferenceEquals(ballValve.pipe, selectedPipe))
                .ToList();
                
            foreach (TBallValve ballvalve in ballValvesForPipe)
            {
                inputSystem.BallValves.Remove(ballvalve);
            }
        }

        /// <summary>
        /// Removes all ball valves belonging to the selected pipe.
        /// </summary>
        /// <param name="inputSystem">The current system.</param>
        /// <param name="selectedPipe">The selected pipe.</param>
        private void RemovePipesBallValves(TSystem inputSystem, TPipeLine selectedPipe)
        {
            List<TBallValve> ballValvesForPipe = new List<TBallValve>();
            foreach (var item in inputSystem.BallValves.Cast<TBallValve>())
            {
                // A valve belongs to a vertical line when it shares the line's X and its Y lies
                // between the two ends, inclusive and in either direction. For example, a valve at
                // (5,8) counts for both (5,2)-(5,8) and (5,8)-(5,2).
                if (selectedPipe.IsVertical())
                {
                    if (MathUtils.Equals(item.XPos, selectedPipe.PipeStart.X) &&
                        ((selectedPipe.PipeStart.Y <= item.YPos && selectedPipe.PipeEnd.Y >= item.YPos) ||
                         (selectedPipe.PipeEnd.Y <= item.YPos && selectedPipe.PipeStart.Y >= item.YPos)))
                    {
                        ballValvesForPipe.Add(item);
                    }
                }
                else
                {
                    // Non-vertical lines use the same test with the axes swapped: the valve must
                    // have the same Y, and its X must fall within the line's span.
                    if (MathUtils.Equals(item.YPos, selectedPipe.PipeStart.Y)
                        && ((selectedPipe.PipeStart.X <= item.XPos && selectedPipe.PipeEnd.X >= item.XPos) ||
                            (selectedPipe.PipeEnd.X <= item.XPos && selectedPipe.PipeStart.X >= item.XPos)))
                    {
                        ballValvesForPipe.Add(item);
                    }
                }
            }

            // Removal waits until the scan is over, so the collection is not modified during the
            // foreach.
            foreach (TBallValve item in ballValvesForPipe)
            {
                inputSystem.BallValves.Remove(item);
            }
        }

        /// <summary>
        /// Removes a wiring block's control-wire lines from System.ControlWires, using the same
        /// rules as the pipe removal. One line splits the wire it lies on, while several lines
        /// remove exact copies and trim wires that share an endpoint. controlWireLines must hold at
        /// least one line. The wires are refreshed in the finally block; no undo snapshot is taken
        /// and ball valves are left alone.
        /// </summary>
        private void RemoveWireFromSystem(TWiringBlock SelectedPipe)
        {
            TControlWire originalWire;
            ArrayList pipeLineToRemove = new ArrayList();
            ArrayList pipeLineToAdd = new ArrayList();
            if (SelectedPipe != null)
            {
                originalWire = (TControlWire)SelectedPipe.controlWireLines[0];
                TControlWire endPipeLine = (TControlWire)SelectedPipe.controlWireLines[(SelectedPipe.controlWireLines.Count - 1)];

                TControlWire pipe1 = new TControlWire();
                TControlWire pipe2 = new TControlWire();
                try
                {
                    if (SelectedPipe.controlWireLines.Count == 1)
                    {
                        for (int i = 0; i < System.ControlWires.Count; i++)
                        {
                            if (System.wiresOverLapOrCross(originalWire, System.ControlWires[i] as TControlWire) == true)
                            {
                                TControlWire tempPipeline = System.ControlWires[i] as TControlWire;

                                // A wire counts as horizontal only when its two Y values are
                                // exactly equal. Every other wire is handled by Y in the else
                                // branch.
                                if (tempPipeline.wireEnd.Y == tempPipeline.wireStart.Y)
                                {

                                    // When the deleted wire runs the opposite way along X from the
                                    // wire it sits on, its ends are swapped, so pipe1Start is the
                                    // end nearer the host wire's start. Example: host (0,0)-(10,0)
                                    // and deleted (6,0)-(4,0) run opposite ways, so pipe1Start is
                                    // (4,0) and the pieces are (0,0)-(4,0) and (6,0)-(10,0).
                                    bool tempWireEnd = (tempPipeline.wireEnd.X < tempPipeline.wireStart.X);
                                    bool originalWireEnd = (originalWire.wireEnd.X < originalWire.wireStart.X);

                                    PointF pipe1Start;
                                    PointF pipe1End;

                                    if (tempWireEnd != originalWireEnd)
                                    {
                                        pipe1Start = originalWire.wireEnd;
                                        pipe1End = originalWire.wireStart;
                                    }
                                    else
                                    {
                                        pipe1Start = originalWire.wireStart;
                                        pipe1End = originalWire.wireEnd;
                                    }

                                    pipe1.wireStart = tempPipeline.wireStart;
                                    pipe1.wireEnd = pipe1Start;
                                    pipe2.wireStart = pipe1End;
                                    pipe2.wireEnd = tempPipeline.wireEnd;

                                    // As with pipes, the host wire is replaced by its
                                    // non-zero-length pieces, and the loop stops after this first
                                    // split.
                                    System.ControlWires.Remove(tempPipeline);
                                    if (pointsSame(pipe1) == false)
                                        System.ControlWires.Add(pipe1);
                                    if (pointsSame(pipe2) == false)
                                        System.ControlWires.Add(pipe2);
                                    break;
                                }
                                else
                                {
                                    // The host wire runs towards smaller Y, so pipe1 stops at the
                                    // deleted wire's larger-Y end and pipe2 resumes from its
                                    // smaller-Y end.
                                    if (tempPipeline.wireEnd.Y < tempPipeline.wireStart.Y)
                                    {
                                        PointF pipe1Start = (originalWire.wireEnd.Y < originalWire.wireStart.Y) ? originalWire.wireStart : originalWire.wireEnd;
                                        PointF pipe1End = (originalWire.wireEnd.Y < originalWire.wireStart.Y) ? originalWire.wireEnd : originalWire.wireStart;

                                        pipe1.wireStart = tempPipeline.wireStart;
                                        pipe1.wireEnd = pipe1Start;
                                        pipe2.wireStart = pipe1End;
                                        pipe2.wireEnd = tempPipeline.wireEnd;

                                        System.ControlWires.Remove(tempPipeline);
                                        if (pointsSame(pipe1) == false)
                                            System.ControlWires.Add(pipe1);
                                        if (pointsSame(pipe2) == false)
                                            System.ControlWires.Add(pipe2);
                                        break;
                                    }
                                    else
                                    {
                                        // The host wire runs towards larger Y, so pipe1 stops at
                                        // the deleted wire's smaller-Y end and pipe2 resumes from
                                        // its larger-Y end.
                                        PointF pipe1Start = (originalWire.wireEnd.Y < originalWire.wireStart.Y) ? originalWire.wireEnd : originalWire.wireStart;
                                        PointF pipe1End = (originalWire.wireEnd.Y < originalWire.wireStart.Y) ? originalWire.wireStart : originalWire.wireEnd;

                                        pipe1.wireStart = tempPipeline.wireStart;
                                        pipe1.wireEnd = pipe1Start;
                                        pipe2.wireStart = pipe1End;
                                        pipe2.wireEnd = tempPipeline.wireEnd;

                                        System.ControlWires.Remove(tempPipeline);
                                        if (pointsSame(pipe1) == false)
                                            System.ControlWires.Add(pipe1);
                                        if (pointsSame(pipe2) == false)
                                            System.ControlWires.Add(pipe2);
                                        break;
                                    }
                                }
                            }
                            else if (System.wiresAreSame(originalWire, System.ControlWires[i] as TControlWire))
                            {
                                // An identical wire is removed at its index, with no pieces added.
                                System.ControlWires.RemoveAt(i);
                            }
                        }
                    }
                    else
                    {
                        // For multi-line blocks, exact copies are queued. Wires sharing an
                        // endpoint with a segment have that endpoint moved to the segment's far
                        // end, just as in the pipe removal.
                        for (int l = 0; l < SelectedPipe.controlWireLines.Count; l++)
                        {
                            TControlWire templine = (TControlWire)SelectedPipe.controlWireLines[l];
                            for (int i = 0; i < System.ControlWires.Count; i++)
                            {
                                if (System.wiresAreSame(templine, System.ControlWires[i] as TControlWire) == true)
                                {
                                    pipeLineToRemove.Add(System.ControlWires[i]);
                                }
                                else if (System.wiresOverLapOrCross(templine, System.ControlWires[i] as TControlWire) == true)
                                {
                                    TControlWire bb = System.ControlWires[i] as TControlWire;
                                    if (pointsSame(templine.wireStart, bb.wireStart))
                                    {
                                        bb.wireStart.X = templine.wireEnd.X;
                                        bb.wireStart.Y = templine.wireEnd.Y;
                                    }
                                    else if (pointsSame(templine.wireEnd, bb.wireEnd))
                                    {
                                        bb.wireEnd.X = templine.wireStart.X;
                                        bb.wireEnd.Y = templine.wireStart.Y;
                                    }
                                    else if (pointsSame(templine.wireStart, bb.wireEnd))
                                    {
                                        bb.wireEnd.X = templine.wireEnd.X;
                                        bb.wireEnd.Y = templine.wireEnd.Y;
                                    }
                                    else if (pointsSame(templine.wireEnd, bb.wireStart))
                                    {
                                        bb.wireStart.X = templine.wireStart.X;
                                        bb.wireStart.Y = templine.wireStart.Y;
                                    }
                                }
                            }

                        }
                    }
                }
                finally
                {
                    for (int l = 0; l < pipeLineToAdd.Count; l++)
                    {
                        System.ControlWires.Add((TControlWire)pipeLineToAdd[l]);
                    }
                    // Queued wires are removed only after the loops finish, so the indices used
                    // above stay valid.
                    for (int l = 0; l < pipeLineToRemove.Count; l++)
                    {
                        System.ControlWires.Remove((TControlWire)pipeLineToRemove[l]);
                    }
                    refreshControWires();
                }
            }
            else if (pipeClickOn != null)
            {
                // With no wiring block, the clicked line pipeClickOn is removed from the wire list
                // whole.
                System.ControlWires.Remove(pipeClickOn);
                refreshControWires();
            }
        }

        /// <summary>
        /// Asks for confirmation, then deletes every indoor unit in the multi-selection along with
        /// the pipe each one hangs from. Indoors are matched to selection entries by exact XPos and
        /// YPos equality, so an entry picks up every indoor in DrawingObjects at its position.
        /// Nothing changes unless the answer is Yes.
        /// </summary>
        private void mnuDeleteMulti_Click(Object sender, System.EventArgs e)
        {
            ArrayList inddorsToRemove = new ArrayList();

            DialogResult diag = sa.translator.translateDialog(177, 178, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (diag == DialogResult.Yes)
            {
                for (int j = 0; j < MultiSelectionList.Count; j++)
                {
                    TMultiSelectionObject tempMulti = (TMultiSelectionObject)MultiSelectionList[j];
                    for (int i = 0; i < System.DrawingObjects.Count; i++)
                    {

                        if ((System.DrawingObjects[i] is TIndoor) && (tempMulti.indoorObject.XPos == ((TIndoor)System.DrawingObjects[i]).XPos) && (tempMulti.indoorObject.YPos == ((TIndoor)System.DrawingObjects[i]).YPos))
                        {
                            // Matches are collected first and removed in the second loop, which
                            // keeps the index loop over DrawingObjects valid.
                            inddorsToRemove.Add(System.DrawingObjects[i]);
                        }
                    }
                }

                for (int j = 0; j < inddorsToRemove.Count; j++)
                {
                    TIndoor ind = (TIndoor)inddorsToRemove[j];
                    // The Contains test skips an indoor that was already removed. This happens
                    // when two selection entries share a position and queue the same indoor twice.
                    if (System.DrawingObjects.Contains(inddorsToRemove[j]) == true)
                    {
                        System.DrawingObjects.Remove(inddorsToRemove[j]);
                    }
                    // The indoor's parent pipe goes through the usual pipe removal, including
                    // splitting, valve cleanup and an undo snapshot. If parentObject is null, that
                    // method falls back to whatever pipeClickOn holds.
                    RemovePipeFromMultiDelete(ind.parentObject);
                }
                // Both selection lists are cleared because the indoors they refer to have been
                // removed.
                MultiSelectionList.Clear();
                originalMulitSelect.Clear();
                refreshBranches();
                PreDraw();
            }
           
        }
        /// <summary>
        /// Event capturing the right click event of an item to be copied.
        /// </summary>
        /// <param name="sender">The event sender.</param>
        /// <param name="e">The event data.</param>
        private void mnuCopyObject_Click(Object sender, System.EventArgs e)
        {
            // Only indoor units are copied; for any other tag, CopyObject keeps its previous
            // value. A clone is stored rather than the tagged object itself.
            if (this.mnuRightClick.Tag is TIndoor)
            {
                this.CopyObject = (TImageObject)((TIndoor)mnuRightClick.Tag).Clone();
            }
        }

        /// <summary>
        /// Event capturing the right click event of an item to be pasted.
        /// </summary>
        /// <param name="sender">The event sender.</param>
        /// <param name="e">The event data.</param>
        private void mnuPasteObject_Click(Object sender, System.EventArgs e)
        {            
            // Pastes the copied indoor into the grid cell under the last mouse position.
            // CopyObject is kept afterwards, so the same unit can be pasted repeatedly.
            if (this.CopyObject != null && this.CopyObject is TIndoor)
            {
                // The cell rectangle's corner is converted to grid coordinates, which are then
                // passed to both IsGridOccupied and AddComponent.
                Rectangle grid = GridAtXY(currMousePos.X, currMousePos.Y, false);
                PointF point = new PointF((float)grid.X, (float)grid.Y);
                float[] outgrid = ConvertPointToGridCoordinated(point);
                
                // Determine if the desired grid can accept this item.
                bool occupied = IsGridOccupied(System, outgrid);
                // An occupied cell skips the add and the snapshot without any message.
                if (!occupied)
                {
                    // AddComponent builds the new unit from CopyObject at the grid position.
                    // TransferIndoorFields then copies the indoor settings across, and the
                    // snapshot records the paste for undo.
                    TImageObject unitObject = AddComponent(outgrid[0], outgrid[1], CopyObject, -1);
                    TransferIndoorFields(unitObject, CopyObject);
                    CreateSnapshot(sa.translateString(613));
                }
                // The boundary and branches are refreshed whether or not the cell was free.
                UpdateSystemBoundry();
                refreshBranches();
            }
        }

        /// <summary>
        /// Determines whether the grid is already occupied with another item or not.
        /// </summary>
        /// <param name="inputSystem">The input system.</param>
        /// <param name="gridPos">The grid position.</param>
        /// <returns>True if the grid is already occupied, False if it is free.</returns>
        private bool IsGridOccupied(TSystem inputSystem, float[] gridPos)
        {
            // Checks three kinds of occupant in turn and stops at the first hit: indoor units in
            // DrawingObjects, outdoor units, and this system's controllers. Each check uses its
            // own rounding.
            bool gridOccupied = false;
            // Check drawing objects list.
            for (int i = 0; i < inputSystem.DrawingObjects.Count; i++)
            {
                if (inputSystem.DrawingObjects[i] is TIndoor)
                {
                    TIndoor outObj = (TIndoor)inputSystem.DrawingObjects[i];
                    // Indoor positions are compared as strings with one decimal place, so values
                    // that round to the same tenth match. For example, 2.04 and 1.96 both format
                    // as "2.0".
                    if ((outObj.XPos.ToString("0.0") == gridPos[0].ToString("0.0")) &&
                        (outObj.YPos.ToString("0.0") == gridPos[1].ToString("0.0")))
                    {
                        gridOccupied = true;
                        break;
                    }
                }
            }

            // Check outdoors list.
            if (!gridOccupied)
            {
                for (int i = 0; i < inputSystem.OutdoorUnits.Count; i++)
                {
                    TOutdoor outdoor = (TOutdoor)inputSystem.OutdoorUnits[i];
                    // Outdoor X is shifted back half a cell before rounding, while Y is rounded
                    // unshifted. Math.Round rounds halves to even. So an outdoor at X 3.5 gives 3
                    // and matches grid X 3.2, but an outdoor at X 3.0 gives 2.5, which rounds to
                    // 2.
                    double outX = Math.Truncate(Math.Round((double)(outdoor.XPos - 0.5f)));
                    if (outX.ToString("0.0") == Math.Truncate(Math.Round(gridPos[0])).ToString("0.0"))
                    {
                        double outY = Math.Truncate(Math.Round(outdoor.YPos));
                        if (outY.ToString("0.0") == Math.Truncate(Math.Round(gridPos[1])).ToString("0.0"))
                        {
                            gridOccupied = true;
                            break;
                        }
                    }

                }
            }

            // Controllers
            if (!gridOccupied)
            {
                // Controllers are listed for the whole project, so only those whose systemRef is
                // this exact system count. Grid coordinates are rounded before they are compared
                // with the controller's x and y.
                for (int i = 0; i < inputSystem.project.projectControllers.Count; i++)
                {
                    TSystemController pc = inputSystem.project.projectControllers[i] as TSystemController;
                    // Project controller belongs to the system and is placed on the same grid position.
                    if (!object.ReferenceEquals(pc, null) && !object.ReferenceEquals(pc.systemRef, null) &&
                        object.ReferenceEquals(pc.systemRef, inputSystem) &&
                        MathUtils.Equals((float)Math.Round(gridPos[0]), pc.x) && MathUtils.Equals((float)Math.Round(gridPos[1]), pc.y))
                    {
                        gridOccupied = true;
                        break;
                    }
                }
            }

            return gridOccupied;
        }

        /// <summary>
        /// Transfers the indoor dependant fields.
        /// </summary>
        /// <param name="addedImageObject">The added image object.</param>
        /// <param name="copiedImageObject">The copied image object.</param>
        private void TransferIndoorFields(TImageObject addedImageObject, TImageObject copiedImageObject)
        {
            // Copies the indoor-only settings from the copied unit onto the newly added one. If
            // either object is not a TIndoor, nothing is copied.
            TIndoor addedIndoor = addedImageObject as TIndoor;
            TIndoor copiedIndoor = copiedImageObject as TIndoor;
            if (!object.ReferenceEquals(addedIndoor, null) && !object.ReferenceEquals(copiedIndoor, null))
            {
                // Each setting is a plain assignment, so any reference-typed value ends up shared
                // with the copied unit rather than duplicated.
                addedIndoor.IndoorDataObject = copiedIndoor.IndoorDataObject;
                addedIndoor.mainController = copiedIndoor.mainController;
                addedIndoor.subController = copiedIndoor.subController;
                addedIndoor.specialisedWirelessMain = copiedIndoor.specialisedWirelessMain;
                addedIndoor.specialisedWirelessSub = copiedIndoor.specialisedWirelessSub;
                addedIndoor.T10 = copiedIndoor.T10;
                addedIndoor.Remote_Sensor = copiedIndoor.Remote_Sensor;
                addedIndoor.scheduleTimer = copiedIndoor.scheduleTimer;
                addedIndoor.elevation = copiedIndoor.elevation;
                addedIndoor.offCoilTemperature = copiedIndoor.offCoilTemperature;
                addedIndoor.offCoilTemperatureControl = copiedIndoor.offCoilTemperatureControl;
                addedIndoor.InterfaceAdaptorForFSM = copiedIndoor.InterfaceAdaptorForFSM;
                addedIndoor.FanSpeed = copiedIndoor.FanSpeed;
                addedIndoor.extension = copiedIndoor.extension;
                addedIndoor.roomInfo = copiedIndoor.roomInfo;
                addedIndoor.ZoneID = copiedIndoor.ZoneID;
                addedIndoor.ZoneControllerID = copiedIndoor.ZoneControllerID;
                addedIndoor.PipeLength = copiedIndoor.PipeLength;
                addedIndoor.HasExpansionValve = copiedIndoor.HasExpansionValve;
            }
        }

        /// <summary>
        /// Deletes the currently selected pipe.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void mnuDeletePipe_Click(Object sender, System.EventArgs e)
        {
            // The SelectedPipe field is passed in and then cleared here. The removal method's
            // parameter has the same name, so its own null assignment reaches only the parameter.
            // The wiring block selection is also cleared before PreDraw.
            RemovePipeFromMultiDelete(SelectedPipe);
            SelectedPipe = null;
            SelectedWiringBlock = null;
            PreDraw();
		}
        /// <summary>
        /// Compares coordinates exactly, with no tolerance.
        /// </summary>
        bool pointsSame(PointF point1, PointF point2)
        {
            return ((point1.X == point2.X) && (point1.Y == point2.Y));
        }
        /// <summary>
        /// True for a zero-length pipe line. This is used to drop empty pieces after a split.
        /// </summary>
        bool pointsSame(TPipeLine line)
        {
            return ((line.PipeStart.X == line.PipeEnd.X) && (line.PipeStart.Y == line.PipeEnd.Y));
        }
        /// <summary>
        /// True for a zero-length control wire, used the same way after a wire split.
        /// </summary>
        bool pointsSame(TControlWire wire)
        {
            return ((wire.wireStart.X == wire.wireEnd.X) && (wire.wireStart.Y == wire.wireEnd.Y));
        }

        private void mnuBallValve_Click(Object sender, System.EventArgs e)
        {
            // Toggles the ball valve flag on the line the valves menu was opened for. The Tag must
            // hold a TPipeLine, or the cast throws.
            TPipeLine tag = (TPipeLine)mnuValves.Tag;
            tag.ball_valve = !tag.ball_valve;
            PreDraw();
		}

        private void mnuRapValve_Click(Object sender, System.EventArgs e)
        {
            // Toggles the rap valve flag on the tagged line, under the same TPipeLine requirement
            // as the ball valve item.
            TPipeLine tag = (TPipeLine)mnuValves.Tag;
            tag.rap_valve = !tag.rap_valve;
            PreDraw();
		}
		
		/// <summary>
		/// Syncs the check marks with the tagged line and decides whether Delete Pipe is available.
		/// Delete is always off for PAC systems. Otherwise it is on when no pipe is selected but a
		/// line was clicked. It is also on when the selected pipe is not a header pipe and is not
		/// both downstream of the header and downstream of the SVK.
		/// </summary>
		private void mnuValves_Opening(System.Object sender, System.ComponentModel.CancelEventArgs e)
		{
            // Any exception, such as a Tag that is not a TPipeLine, is swallowed, and the items
            // not yet set keep their previous state.
            try
            {
                TPipeLine tag = (TPipeLine)mnuValves.Tag;
                mnuBallValve.Checked = tag.ball_valve;
                mnuRapValve.Checked = tag.rap_valve;
                if (System.isPAC(sa.TALVATOData))
                {
                    mnuDeletePipe.Enabled = false;
                }
                else
                {
                    // Delete starts disabled and is switched on only by the cases below.
                    mnuDeletePipe.Enabled = false;
                    
                    if (SelectedPipe == null)
                    {
                        if (pipeClickOn != null)
                        {
                            mnuDeletePipe.Enabled = true;
                        }
                    }
                    else if (!(SelectedPipe != null && SelectedPipe.isDownstreamOfHeader && SelectedPipe.downStreamOfSVK))
                    {
                        if (!SelectedPipe.isHeaderPipe)
                        {
                            mnuDeletePipe.Enabled = true;
                        }
                    }
                }
            }catch{
                
            }
		}
        /// <summary>
        /// Sets up the right-click menu for the tagged object. On a PAC system, delete, copy and
        /// paste are all disabled. Otherwise delete is enabled and labelled for indoor, outdoor or
        /// solenoid tags, keeping its previous text for other types.
        /// </summary>
        private void mnuRightClick_Opening(System.Object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (!System.isPAC(sa.TALVATOData))
            {
                mnuDelete.Enabled = true;
                if (mnuRightClick.Tag is TIndoor)
                {
                    mnuDelete.Text = sa.translator.getString(244);
                }
                else if (mnuRightClick.Tag is TOutdoor)
                {
                    mnuDelete.Text = sa.translator.getString(245);
                }
                else if (mnuRightClick.Tag is TSolenoid)
                {
                    mnuDelete.Text = sa.translator.getString(246);
                }
                // Copy is enabled for any non-null tag except outdoors, though mnuCopyObject_Click
                // only acts on indoor units.
                if (mnuRightClick.Tag != null && !(mnuRightClick.Tag is TOutdoor))
                {
                    this.mnuCopyObject.Enabled = true;
                }
                else
                {
                    this.mnuCopyObject.Enabled = false;
                }
                // Paste needs something already copied and a tag that is not an outdoor unit.
                if (this.CopyObject != null && !(mnuRightClick.Tag is TOutdoor))
                {
                    this.mnuPasteObject.Enabled = true;
                    
                }
                else
                {
                    this.mnuPasteObject.Enabled = false;
                }
            }
            else
            {
                mnuDelete.Enabled = false;
                this.mnuPasteObject.Enabled = false;
                this.mnuCopyObject.Enabled = false;
            }
        }
        private void mnuUpsizeLiquid_Click(Object sender, System.EventArgs e)
        {
		}

        private void mnuUpsizeSuctionDischarge_Click(Object sender, System.EventArgs e)
        {
		}

        private void mnuUpsizeLiquid_CheckStateChanged(Object sender, System.EventArgs e)
		{
		}
	}
	
}
