/*
 * Rebuilds the piping network of the current system from its drawn pipe lines, then sizes it.
 * refreshBranches cleans up the line list and traces pipes and branches out from the first outdoor
 * unit whose connection point meets a line end. It then removes solenoids and ball valves that sit
 * on branch points, splits pipes around solenoids with patchInSVKs, drops solenoids left without a
 * pipe, and sizes everything from the main pipe. Its finally block recalculates risers, upsizing
 * and RAP valves and refreshes grids and duties even when the rebuild throws, and the refresh
 * repeats once for each pass that removes solenoids lying downstream of another solenoid. The
 * other methods are helpers for these steps, walkers over the parent links between pipes and
 * branches, and context menu handlers for wiring, groups and rooms.
 */
using System; 
using System.Windows.Forms;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using LanriDor.Components;
using LanriDor.Classes;
using Vrf.Dxf;

namespace LanriDor
{
    public partial class TCanvas : CanvasBase
    {
        #region methods
        /// <summary>
        /// Full rebuild of pipes and branches from System.PipeLines. Pipes is emptied and refilled
        /// from the lines on every call, so pipe objects from an earlier call do not survive. If
        /// the cleaned lines still overlap or cross, branches are hidden and nothing is sized. The
        /// method may call itself once more at the end, as described at the recursion below.
        /// </summary>
        public override void refreshBranches()
        {
            // Warnings are cleared so that only problems raised during this refresh remain.
            System.Warnings.Clear(); 

            bool needRefeshAgain = false; 

            // RAP valves are rebuilt from scratch by lookForDRAndSetRAPValve in the finally block,
            // so earlier valves are discarded here.
            System.RAPValves.Clear();

            // The wait cursor is put back to the default cursor at the end of the finally block,
            // so it is restored even when the rebuild throws.
            Cursor.Current = Cursors.WaitCursor;
            // coolingOnly is reset before the check on the first outdoor unit. With no outdoor
            // units it stays false and no elevation is changed.
            System.coolingOnly = false;
            if (System.OutdoorUnits.Count > 0)
            {
                TOutdoor outdoorObject = (TOutdoor)System.OutdoorUnits[0];
                outdoorObject.elevation = 0;
                SysUtils.CheckIfOutdoorCoolingOnly(System, outdoorObject);
            }

            // Solenoids lose their pipe link here. patchInSVKs later reattaches each solenoid that
            // lies on a pipe line, and removeOrphanedSVKs deletes any solenoid that is still
            // unlinked.
            for (int i = 0; i < System.DrawingObjects.Count; i++)
            {
                if (System.DrawingObjects[i] is TSolenoid)
                {
                    var tsolenoid = (TSolenoid)System.DrawingObjects[i];
                    SysUtils.ResetFlagsForSVK(tsolenoid);
                    ((TImageObject)tsolenoid).parentObject = null;
                }
            }
            // The triple and pipeAbove flags are cleared on every branch, so values from the
            // previous layout cannot carry over. The sizing steps further down set them again.
            for (int i = 0; i < System.Branches.Count; i++)
            {
                ((TBranchImageLocation)System.Branches[i]).triple = false;
                ((TBranchImageLocation)System.Branches[i]).pipeAbove = false;
            }

            try
            {
                // Pipes stays empty if the overlap check below finds a clash. In that case the
                // finally block and the grids work with no pipes.
                System.Pipes.Clear();

                //remove redundant point
                if (!System.isPAC(sa.TALVATOData))
                {
                    // The loop runs backwards so that RemoveAt does not shift lines that have not
                    // been checked yet. The addedToPipe reset happens only on this non-isPAC path.
                    for (int i = System.PipeLines.Count - 1; i >= 0; i--)
                    {
                        TPipeLine pipeLine = (TPipeLine)System.PipeLines[i];
                        pipeLine.addedToPipe = false;
                        if (pointsSame(pipeLine))
                        {
                            System.PipeLines.RemoveAt(i);
                        }
                    }
                }
                bool found = false;
                if (!System.isPAC(sa.TALVATOData))
                {
                    //remove overlaps
                    bool lineWasJoined = true;
                    // joinLines changes the list, so after each successful join the scan restarts
                    // from index 0. The loop ends after a full pass in which no line could be
                    // joined.
                    while (lineWasJoined)
                    {
                        lineWasJoined = false;
                        for (int i = 0; i < System.PipeLines.Count; i++)
                        {
                            TPipeLine aLine = (TPipeLine)System.PipeLines[i];
                            if (System.joinLines(System.PipeLines, aLine))
                            {
                                lineWasJoined = true;
                                break;
                            }
                        }
                    }

                    //find overlaps which cant be combined
                    for (int i = 0; i < System.PipeLines.Count; i++)
                    {
                        for (int q = 0; q < System.PipeLines.Count; q++)
                        {
                            if (i != q)
                            {
                                TPipeLine aLine = (TPipeLine)System.PipeLines[i];
                                TPipeLine bLine = (TPipeLine)System.PipeLines[q];
                                if (System.linesOverLapOrCross(aLine, bLine))
                                {
                                    found = true;
                                    break;
                                }
                            }
                        }
                        if (found)
                            break;
                    }
                }

                if (found == true)
                {
                    // On a clash every branch gets branchModelID -1 and is made invisible, and the
                    // whole trace and sizing path is skipped.
                    for (int i = 0; i < System.Branches.Count; i++)
                    {
                        TBranchImageLocation aBranch = (TBranchImageLocation)System.Branches[i];
                        aBranch.branchModelID = -1;
                        aBranch.visible = false;
                    }
                }
                else
                {
                    // Parent links are cleared for every drawing object. The cast requires every
                    // entry in DrawingObjects to be a TImageObject.
                    SysUtils.ResetFlagsForBranches(System);
                    for (int i = 0; i < System.DrawingObjects.Count; i++)
                    {
                        var imageObject = (TImageObject)System.DrawingObjects[i];
                        imageObject.parentObject = null;
                    }

                    // processLine fills these two lists with the lines and branches it reaches.
                    // foundBranches then decides which branches survive.
                    ArrayList foundPipeLines = new ArrayList();
                    ArrayList foundBranches = new ArrayList();

                    int outDoorCount = 0;
                    bool found2 = false;

                    // Outdoor units are tried in order, and each one is matched against every line
                    // end.
                    for (; outDoorCount < System.OutdoorUnits.Count; outDoorCount++)
                    {
                        var outdoorObject = (TOutdoor)System.OutdoorUnits[outDoorCount];
                        for (int i = 0; i < System.PipeLines.Count; i++)
                        {
                            var aLine = (TPipeLine)System.PipeLines[i];
                            var aList = new ArrayList();
                            // X must match exactly, but Y is compared after both values are
                            // formatted to one decimal place. For example, with YPos 10.0 the
                            // target is "10.6": a line end at Y 10.62 formats as "10.6" and
                            // matches, while 10.66 formats as "10.7" and does not.
                            if (aLine.PipeEnd.X == outdoorObject.XPos)
                            {
                                if (aLine.PipeEnd.Y.ToString("0.0") == (outdoorObject.YPos + 0.6f).ToString("0.0"))
                                {
                                    // The true flag tells processLine that the line's end point
                                    // touched the outdoor unit. The matched coordinates are passed
                                    // as the starting point of the trace.
                                    processLine(System.PipeLines, aLine, true, foundPipeLines, foundBranches, outdoorObject,
                                        aList, aLine.PipeEnd.X, aLine.PipeEnd.Y);
                                    found2 = true;
                                    break;
                                }
                            }

                            if (aLine.PipeStart.X == outdoorObject.XPos)
                            {
                                if (aLine.PipeStart.Y.ToString("0.0") == (outdoorObject.YPos + 0.6f).ToString("0.0"))
                                {
                                    // Same match tested on the line's start point, with the flag
                                    // set to false.
                                    processLine(System.PipeLines, aLine, false, foundPipeLines, foundBranches, outdoorObject,
                                        aList, aLine.PipeStart.X, aLine.PipeStart.Y);
                                    found2 = true;
                                    break;
                                }
                            }
                        }
                        // Tracing starts from one line of one outdoor unit only. After the first
                        // match both loops stop, so any later outdoor units are not traced.
                        if (found2) break;
                    }

                    //remove any leftover found Branches
                    for (int i = System.Branches.Count - 1; i >= 0; i--)
                    {
                        // Branches that the trace did not reach are deleted. If no outdoor unit
                        // matched any line, foundBranches is empty and every branch is removed.
                        if (!(foundBranches.Contains(System.Branches[i])))
                        {
                            System.Branches.RemoveAt(i);
                        }
                    }

                    // This order matters. Solenoids on branch points are removed before
                    // patchInSVKs so they are not spliced into pipes. Ball valves on branch points
                    // are dropped next. removeOrphanedSVKs runs last so it only deletes solenoids
                    // that patchInSVKs could not attach to any pipe.
                    removeBranchSVKClashes();
                    RemoveBranchesAndBallValvesCollisions();
                    patchInSVKs(System);
                    removeOrphanedSVKs(System);

                    // The same branch type ID is used for the flags here, for sizing below, and
                    // for the RAP valve models in the finally block.
                    int branchTypeID = sa.TALVATOData.getOutdoorDivisionBranchTypeID(System);
                    SysUtils.setDoubleSVKFlags(branchTypeID);

                    //set main pipe
                    TPipe mainPipe = null;
                    // The search for the main pipe starts from the first pipe in Pipes. Sizing
                    // runs only when findMainPipe returns a pipe, so a system with no pipes stays
                    // unsized.
                    if (System.Pipes.Count > 0)
                    {
                        TPipe runningPipe = findMainPipe(System, (TPipe) System.Pipes[0]);
                        if (runningPipe != null)
                        {
                            mainPipe = runningPipe; 
                            mainPipe.mainPipe = true;
                        }
                    }
                    if (mainPipe != null)
                    {
                        // Downstream indoor counts are computed before headers are reselected and
                        // pipes are sized. setDoubleSVKFlags is called again after sizing,
                        // followed by the pipe-above and pipe flags, then buildOUStructure.
                        THeaderOps.calcDownstreamIDUCounts(System, mainPipe, true, true);
                        THeaderOps.ReSelectHeaders(System, sa.TALVATOData);
                        SysUtils.PerformSizeBranchesAndPipes(mainPipe, branchTypeID);  
                        SysUtils.limitPipeDiametersToMain(mainPipe, mainPipe);
                        System.getLongestLengthInOUPiping();
                        SysUtils.setDoubleSVKFlags(branchTypeID);
                        SysUtils.refreshPipeAboveBranchFlags();
                        SysUtils.SetPipeFlags();
                        SysUtils.buildOUStructure(System, mainPipe);
                    }

                    // countSVKsDownstreamOfSVK also deletes the solenoids it counts. Any deletion
                    // changes the layout, so a second refresh is requested.
                    if (countSVKsDownstreamOfSVK() > 0)
                    {
                        needRefeshAgain = true;
                    }
                }

            }
            finally
            {
                // These steps run whether or not the try block completed, including the clash path
                // where Pipes is empty.
                SysUtils.CalculateMainRiser();
                SysUtils.PerformPipeUpsizing();
                lookForDRAndSetRAPValve(sa.TALVATOData.getOutdoorDivisionBranchTypeID(System));
                RefreshPipingAndBranchGrids();
                System.refreshDuties(sa);
                SysUtils.PerformRefreshBranchesFinallyBlock(MultiSelectionList);
                SysUtils.PerformRecalculatePipeDiametersForBeforeExtensionSystem(false);
                Cursor.Current = Cursors.Default;
            }

            if (needRefeshAgain)
            {
                // Each rerun happens only after countSVKsDownstreamOfSVK has removed at least one
                // solenoid from DrawingObjects.
                refreshBranches();
            }
        }

        /// <summary>
        /// Deletes ball valves that sit exactly on a branch position, using MathUtils.Equals on
        /// both x and y.
        /// </summary>
        private void RemoveBranchesAndBallValvesCollisions()
        {
            // Every ball valve is paired with every branch, and only valves whose position matches
            // a branch are kept. ToList fixes the result before any removal, so BallValves is not
            // changed while it is being enumerated.
            var list = System.BallValves.Cast<TBallValve>()
                .SelectMany(ballValve => System.Branches.Cast<TBranchImageLocation>(),
                              (ballValve, branch) => new { ballValve, branch })
                .Where(a => Classes.MathUtils.Equals(a.branch.x, a.ballValve.XPos) && Classes.MathUtils.Equals(a.branch.y, a.ballValve.YPos))
                .Select(a => a.ballValve)
                .ToList();
            foreach (var ballValve in list)
            {
                System.BallValves.Remove(ballValve);
            }
        }

        /// <summary>
        /// Works only when IsOldRefreshBranches is false. It clears every pipe size and branch
        /// model to -1, then recalculates pipe diameters.
        /// </summary>
        private void TempTestNewRefreshBranches()
        {
            if (!System.IsOldRefreshBranches)
            {
                foreach (TPipe pipe in System.Pipes)
                {
                    pipe.pipeSizeID = -1;
                }

                foreach (TBranchImageLocation branche in System.Branches)
                {
                    branche.branchModelID = -1;
                }

                ArrayList drawingObjectList = new ArrayList();
                ArrayList drawingIndoorList = new ArrayList();
                ArrayList outdoorObjectList = new ArrayList();
                ArrayList outdoorIndoorList = new ArrayList();
                // When the system has an extension, extension indoors and extension outdoor units
                // are set aside so that RecalculatePipeDiameters only sees the remaining objects.
                // Non-indoor drawing objects are always kept in the list.
                if (System.IsHasExtension())
                {
                    foreach (object e in System.DrawingObjects)
                    {
                        if (e is TIndoor)
                        {
                            if (!((TIndoor)e).extension)
                            {
                                drawingIndoorList.Add(e);
                            }
                            else
                            {
                                drawingObjectList.Add(e);
                            }
                        }
                        else
                        {
                            drawingIndoorList.Add(e);
                        }
                    }

                    System.DrawingObjects = drawingIndoorList;

                    foreach (object e in System.OutdoorUnits)
                    {
                        if (e is TOutdoor)
                        {
                            if (!((TOutdoor)e).extension)
                            {
                                outdoorObjectList.Add(e);
                            }
                            else
                            {
                                outdoorIndoorList.Add(e);
                            }
                        }
                        else
                        {
                            outdoorObjectList.Add(e);
                        }
                    }

                    System.OutdoorUnits = outdoorObjectList;
                }

                SysUtils.RecalculatePipeDiameters(false);

                // The set-aside objects are appended back after the recalculation. As a result,
                // they end up after all the other objects in their lists.
                if (drawingObjectList.Count > 0)
                {
                    System.DrawingObjects.AddRange(drawingObjectList);
                }

                if (outdoorIndoorList.Count > 0)
                {
                    System.OutdoorUnits.AddRange(outdoorIndoorList);
                }
            }
        }

        /// <summary>
        /// Adds one RAP valve per indoor that has data, a nonzero BigDR and a parent pipe. Nothing
        /// is added when rapValvesNotRequired returns true or when the system is threePipe.
        /// </summary>
        private void lookForDRAndSetRAPValve(int branchTypeID)
        {
            bool removeRapValves = rapValvesNotRequired();
            if (!removeRapValves)
            {
                for (int i = 0; i < System.DrawingObjects.Count; i++)
                {
                    if (System.DrawingObjects[i] is TIndoor)
                    {
                        TIndoor indoor = (TIndoor)System.DrawingObjects[i];
                        if (indoor.IndoorDataObject != null)
                        {
                            if (indoor.BigDR != 0)
                            {
                                TRapValve rapValve = new TRapValve();
                                rapValve.Type = indoor.BigDR;
                                if (indoor.parentObject != null)
                                {
                                    TPipe pipe = indoor.parentObject;
                                    if (!System.threePipe)
                                    {
                                        // The valve goes on the last line of the indoor's parent
                                        // pipe, so that pipe must have at least one line.
                                        var aLine = (TPipeLine)pipe.PipeLines[pipe.PipeLines.Count - 1];
                                        aLine.rap_valve = true;

                                        float sx, ex, sy, ey, newx, newy;

                                        sx = aLine.PipeStart.X;
                                        ex = aLine.PipeEnd.X;
                                        sy = aLine.PipeStart.Y;
                                        ey = aLine.PipeEnd.Y;
                                        // The valve sits at the midpoint of that line. For
                                        // example, (4,2) to (4,8) gives (4,5), and (10,3) to (6,3)
                                        // gives 6 + 2 = 8, that is (8,3). On a line that is not
                                        // vertical, y is taken from the start point.
                                        if (sx == ex)
                                        {
                                            if (ey > sy)
                                            {
                                                newy = sy + ((ey - sy) / 2);
                                            }
                                            else
                                            {
                                                newy = ey + ((sy - ey) / 2);
                                            }
                                            newx = sx;
                                        }
                                        else
                                        {
                                            if (ex > sx)
                                            {
                                                newx = sx + ((ex - sx) / 2);
                                            }
                                            else
                                            {
                                                newx = ex + ((sx - ex) / 2);
                                            }
                                            newy = sy;
                                        }

                                        rapValve.XPos = newx;
                                        rapValve.YPos = newy;

                                        // Nominal cooling strictly between 27.8 and 28.2 selects
                                        // the first model constant, and every other value selects
                                        // the second. Both are resolved against branchTypeID.
                                        if (indoor.NominalCooling > 27.8f && indoor.NominalCooling < 28.2f)
                                        {
                                            rapValve.branchModelID = sa.TALVATOData.getBranchIDFromModel(branchTypeID,
                                                CompanyRelatedConstants.pipeAPR_P680BG);
                                        }
                                        else
                                        {
                                            rapValve.branchModelID = sa.TALVATOData.getBranchIDFromModel(branchTypeID,
                                                CompanyRelatedConstants.pipeAPR_P160BG);
                                        }

                                        System.RAPValves.Add(rapValve);
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Returns true only if every indoor with data has a nonzero BigDR and each indoor after
        /// the first shares the same non-null group as the indoor before it. With no indoors it
        /// returns true. For example, three indoors in one group, all with BigDR 2, give true and
        /// no valves are added.
        /// </summary>
        private bool rapValvesNotRequired()
        {
            bool removeRapValves = true;
            int c = 0;
            TWiringGroup last = null;
            foreach (object e in System.DrawingObjects)
            {
                if (e is TIndoor)
                {
                    TIndoor curIndoor = (TIndoor)e;
                    c++;
                    if (curIndoor.IndoorDataObject != null)
                    {
                        if (curIndoor.BigDR == 0)
                        {
                            removeRapValves = false;
                        }
                    }

                    if (c > 1)
                    {
                        // The first indoor is not checked here, but its group becomes the value
                        // that the second indoor is compared against.
                        if (curIndoor.group != last || curIndoor.group == null)
                        {
                            removeRapValves = false;
                        }
                    }

                    last = curIndoor.group;
                }
            }
            return removeRapValves;
        }

        /// <summary>
        /// Skipped while a project is loading. Otherwise the canvas pipe and branch lists are
        /// rebuilt, followed by the project-wide pipe size list.
        /// </summary>
        public void RefreshPipingAndBranchGrids()
        {
            if (!TfrmMain.loadingProject)
            {
                BuildListofPipeSizes();
                BuildListOfBranches();
                TfrmMain.Current.BuildListOfPipeSizesForProject(sa);
            }
        }

        /// <summary>
        /// Counts solenoids whose parent pipe is marked downStreamOfSVK and deletes them. Solenoids
        /// are collected first and removed afterwards, so the index scan over DrawingObjects is not
        /// disturbed. The count decides whether refreshBranches runs again.
        /// </summary>
        private int countSVKsDownstreamOfSVK()
        {
            int total = 0;
            ArrayList svkDownstream = new ArrayList();
            for (int i = 0; i < System.DrawingObjects.Count; i++)
            {
                if (System.DrawingObjects[i] is TSolenoid)
                {
                    var tsolenoid = (TSolenoid)System.DrawingObjects[i];
                    TPipe pipe = ((TImageObject)tsolenoid).parentObject;
                    if (pipe != null)
                    {
                        if (pipe.downStreamOfSVK)
                        {
                            total++;
                            svkDownstream.Add(tsolenoid);
                        }
                    }
                }
            }

            for (int i = 0; i < svkDownstream.Count; i++)
            {
                TSolenoid sol = (TSolenoid)svkDownstream[i];
                System.DrawingObjects.Remove(sol);
            }

            return total;
        }

        /// <summary>
        /// Deletes solenoids that are left with no parent pipe, using the same collect-then-remove
        /// pattern.
        /// </summary>
        private void removeOrphanedSVKs(TSystem system)
        {
            ArrayList svkOrphaned = new ArrayList();
            for (int i = 0; i < system.DrawingObjects.Count; i++)
            {
                if (system.DrawingObjects[i] is TSolenoid)
                {
                    var tsolenoid = (TSolenoid)system.DrawingObjects[i];
                    TPipe pipe = ((TImageObject)tsolenoid).parentObject;
                    if (pipe == null)
                    {
                        svkOrphaned.Add(tsolenoid);
                    }
                }
            }

            for (int i = 0; i < svkOrphaned.Count; i++)
            {
                TSolenoid sol = (TSolenoid)svkOrphaned[i];
                system.DrawingObjects.Remove(sol);
            }
        }

        /// <summary>
        /// Splits each pipe at the first solenoid found on its lines. The lines after the solenoid
        /// move to a new pipe whose parent is the solenoid, and the solenoid's parent becomes the
        /// original pipe. New pipes are collected and appended after the loop, so they are not
        /// scanned again in this pass.
        /// </summary>
        private void patchInSVKs(TSystem _System)
        {
            ArrayList newPipes = new ArrayList();
            //chop the SVK out of pipe, by looking for the first pipe point that intersects SVK pipe point 
            for (int i = 0; i < _System.Pipes.Count; i++)
            {
                var originalPipe = (TPipe)_System.Pipes[i];
                bool svkFound = false;
                TSolenoid svk = null;
                ArrayList pipeLines = new ArrayList();
                ArrayList pipeLines2 = new ArrayList();
                TPipeLine pipeLineAttachedToSVK = null;
                int svkCount = 0;
                // Each line is tested against a zero-length line at every solenoid's position.
                // Lines after the first hit go to pipeLines2, and lines after that are not tested
                // against solenoids again, so at most one solenoid is handled per pipe.
                for (int q = 0; q < originalPipe.PipeLines.Count; q++)
                {
                    var pipeLine = (TPipeLine)originalPipe.PipeLines[q];
                    if (!svkFound)
                    {
                        for (int v = 0; v < _System.DrawingObjects.Count; v++)
                        {
                            if (_System.DrawingObjects[v] is TSolenoid)
                            {
                                var tsolenoid = (TSolenoid)_System.DrawingObjects[v];
                                TPipeLine aLine = new TPipeLine();
                                aLine.PipeStart.X = ((TImageObject)tsolenoid).XPos;
                                aLine.PipeStart.Y = ((TImageObject)tsolenoid).YPos;

                                aLine.PipeEnd.X = ((TImageObject)tsolenoid).XPos;
                                aLine.PipeEnd.Y = ((TImageObject)tsolenoid).YPos;
                                if (_System.linesIntersect(pipeLine, aLine))
                                {
                                    pipeLineAttachedToSVK = pipeLine;
                                    svkFound = true;
                                    svk = tsolenoid;
                                    svkCount++;
                                    break;
                                }
                            }
                        }
                        if (!svkFound)
                            pipeLines.Add(pipeLine);
                    }
                    else
                    {
                        pipeLines2.Add(pipeLine);
                    }
                }

                if (svkFound)
                {
                    TPipe newPipe = new TPipe();

                    // The line under the solenoid is taken out here and re-added below, either
                    // whole or split at the solenoid.
                    originalPipe.PipeLines.Remove(pipeLineAttachedToSVK);
                    newPipe.parentObject = svk;
                    ((TImageObject)svk).parentObject = originalPipe;


                    //the pipe behind the SVK now has branches attached
                    bool branchFoundAgain = false;
                    // The first branch hanging from the original pipe is moved to the new pipe.
                    // Only when no such branch exists is the first indoor hanging from the
                    // original pipe moved instead.
                    for (int k = 0; k < _System.Branches.Count; k++)
                    {
                        TBranchImageLocation aBranch = (TBranchImageLocation)_System.Branches[k];
                        if (aBranch.parentObject == originalPipe)
                        {
                            aBranch.parentObject = newPipe;
                            branchFoundAgain = true;
                            break;
                        }
                    }

                    if (!branchFoundAgain)
                    {
                        //no branch found refed wit ha branch, so find the indoor that is linked back to the pipe and link that to the new pipe
                        for (int k = 0; k < _System.DrawingObjects.Count; k++)
                        {
                            if (_System.DrawingObjects[k] is TIndoor)
                            {
                                var tindoor = (TIndoor)_System.DrawingObjects[k];
                                if (tindoor.parentObject == originalPipe)
                                {
                                    tindoor.parentObject = newPipe;
                                    break;
                                }
                            }
                        }
                    }


                    //remove the pipe lines which are attached to the removed SVK and add them to the new pipe
                    for (int k = 0; k < pipeLines2.Count; k++)
                    {
                        var pipeLine = (TPipeLine)pipeLines2[k];
                        var aLine = new TPipeLine();
                        aLine.PipeStart.X = pipeLine.PipeStart.X;
                        aLine.PipeStart.Y = pipeLine.PipeStart.Y;
                        aLine.PipeEnd.X = pipeLine.PipeEnd.X;
                        aLine.PipeEnd.Y = pipeLine.PipeEnd.Y;
                        newPipe.PipeLines.Add(aLine);
                        originalPipe.PipeLines.Remove(pipeLine);
                    }

                    //find out which way the svk points, make a new line for it and add it to either the old or new pipe

                    //make a temp pipe on the end of the svkX
                    TPipeLine svkPipe = new TPipeLine();
                    svkPipe.PipeStart.X = ((TImageObject)svk).XPos;
                    svkPipe.PipeStart.Y = ((TImageObject)svk).YPos;
                    svkPipe.PipeEnd.X = ((TImageObject)svk).XPos;
                    svkPipe.PipeEnd.Y = ((TImageObject)svk).YPos;

                    //check to see if it intersects or overlaps any of the new pipe's lines.
                    bool found = false;
                    // If the solenoid touches a line of the new pipe, it lies at the downstream
                    // end of the cut line. For example, a cut line (0,0)-(0,10) with the solenoid
                    // at (0,10) next to the new line (0,10)-(5,10) returns whole to the original
                    // pipe.
                    for (int t = 0; t < newPipe.PipeLines.Count; t++)
                    {
                        if (_System.linesIntersect(svkPipe, (TPipeLine)newPipe.PipeLines[t]))
                        {
                            found = true;
                            break;
                        }
                    }

                    if (found)
                    {
                        //just add the new bit to the original pipe
                        //first create a new TPipeLine as the bit we removed is now an SVK object   
                        TPipeLine aLine = new TPipeLine();
                        aLine.PipeStart.X = pipeLineAttachedToSVK.PipeStart.X;
                        aLine.PipeStart.Y = pipeLineAttachedToSVK.PipeStart.Y;
                        aLine.PipeEnd.X = pipeLineAttachedToSVK.PipeEnd.X;
                        aLine.PipeEnd.Y = pipeLineAttachedToSVK.PipeEnd.Y;
                        originalPipe.PipeLines.Add(aLine);
                    }
                    else
                    {
                        found = false;
                        // Mirror case: if the solenoid touches the original pipe's lines, the
                        // whole cut line joins the new pipe.
                        for (int t = 0; t < originalPipe.PipeLines.Count; t++)
                        {
                            if (_System.linesIntersect(svkPipe, (TPipeLine)originalPipe.PipeLines[t]))
                            {
                                found = true;
                                break;
                            }
                        }
                        if (found)
                        {
                            //just add the new bit to the new pipe
                            //first create a new TPipeLine as the bit we removed is now an SVK object   
                            TPipeLine aLine = new TPipeLine();
                            aLine.PipeStart.X = pipeLineAttachedToSVK.PipeStart.X;
                            aLine.PipeStart.Y = pipeLineAttachedToSVK.PipeStart.Y;
                            aLine.PipeEnd.X = pipeLineAttachedToSVK.PipeEnd.X;
                            aLine.PipeEnd.Y = pipeLineAttachedToSVK.PipeEnd.Y;
                            newPipe.PipeLines.Add(aLine);
                        }
                        else
                        {
                            // Otherwise the cut line is split at the solenoid. For example,
                            // (0,0)-(0,10) with the solenoid at (0,4) gives Start (0,0)-(0,4) and
                            // End (0,4)-(0,10).
                            TPipeLine Start = new TPipeLine();
                            Start.PipeStart.X = pipeLineAttachedToSVK.PipeStart.X;
                            Start.PipeStart.Y = pipeLineAttachedToSVK.PipeStart.Y;
                            Start.PipeEnd.X = ((TImageObject)svk).XPos;
                            Start.PipeEnd.Y = ((TImageObject)svk).YPos;

                            TPipeLine End = new TPipeLine();
                            End.PipeStart.X = ((TImageObject)svk).XPos;
                            End.PipeStart.Y = ((TImageObject)svk).YPos;
                            End.PipeEnd.X = pipeLineAttachedToSVK.PipeEnd.X;
                            End.PipeEnd.Y = pipeLineAttachedToSVK.PipeEnd.Y;

                            bool xDone = false;
                            // The half that shares the cut line's start point with a touching
                            // original line stays with the original pipe. The other half is
                            // inserted at index 0 of the new pipe, so that the new pipe begins at
                            // the solenoid.
                            for (int s = 0; s < originalPipe.PipeLines.Count; s++)
                            {
                                if (_System.linesIntersect(pipeLineAttachedToSVK, (TPipeLine)originalPipe.PipeLines[s]))
                                {
                                    TPipeLine aTest = new TPipeLine();
                                    aTest.PipeStart.X = pipeLineAttachedToSVK.PipeStart.X;
                                    aTest.PipeStart.Y = pipeLineAttachedToSVK.PipeStart.Y;
                                    aTest.PipeEnd.X = pipeLineAttachedToSVK.PipeStart.X;
                                    aTest.PipeEnd.Y = pipeLineAttachedToSVK.PipeStart.Y;

                                    if (_System.linesIntersect(aTest, (TPipeLine)originalPipe.PipeLines[s]))
                                    {

                                        originalPipe.PipeLines.Add(Start);
                                        newPipe.PipeLines.Insert(0, End);
                                    }
                                    else
                                    {
                                        originalPipe.PipeLines.Add(End);
                                        newPipe.PipeLines.Insert(0, Start);
                                    }
                                    xDone = true;
                                    break;
                                }
                            }

                            if (!xDone)
                            {
                                // Same test against the new pipe's lines when no original line
                                // touched the cut line.
                                for (int s = 0; s < newPipe.PipeLines.Count; s++)
                                {
                                    if (_System.linesIntersect(pipeLineAttachedToSVK, (TPipeLine)newPipe.PipeLines[s]))
                                    {
                                        TPipeLine aTest = new TPipeLine();
                                        aTest.PipeStart.X = pipeLineAttachedToSVK.PipeStart.X;
                                        aTest.PipeStart.Y = pipeLineAttachedToSVK.PipeStart.Y;
                                        aTest.PipeEnd.X = pipeLineAttachedToSVK.PipeStart.X;
                                        aTest.PipeEnd.Y = pipeLineAttachedToSVK.PipeStart.Y;

                                        if (_System.linesIntersect(aTest, (TPipeLine)newPipe.PipeLines[s]))
                                        {

                                            newPipe.PipeLines.Insert(0, Start);
                                            originalPipe.PipeLines.Add(End);
                                        }
                                        else
                                        {
                                            newPipe.PipeLines.Insert(0, End);
                                            originalPipe.PipeLines.Add(Start);
                                        }
                                        xDone = true;
                                        break;
                                    }
                                }
                            }

                            if (!xDone)
                            {
                                // Last resort: the branch that feeds the original pipe decides. If
                                // it sits exactly on the cut line's start point, or if no such
                                // branch is found, Start stays with the original pipe; otherwise
                                // End does.
                                bool workOutBitsLater = false;
                                for (int s = 0; s < _System.Branches.Count; s++)
                                {
                                    TBranchImageLocation aBranch = (TBranchImageLocation)_System.Branches[s];
                                    if (originalPipe.parentObject == aBranch)
                                    {
                                        if (aBranch.x == pipeLineAttachedToSVK.PipeStart.X && aBranch.y == pipeLineAttachedToSVK.PipeStart.Y)
                                        {
                                            workOutBitsLater = false;
                                        }
                                        else
                                        {
                                            workOutBitsLater = true;
                                        }
                                        break;
                                    }
                                }
                                if (workOutBitsLater == false)
                                {
                                    newPipe.PipeLines.Insert(0, End);
                                    originalPipe.PipeLines.Add(Start);
                                }
                                else
                                {
                                    originalPipe.PipeLines.Add(End);
                                    newPipe.PipeLines.Insert(0, Start);
                                }
                            }
                        }
                    }
                    newPipes.Add(newPipe);
                }
            }

            //add the new pipes in
            if (newPipes.Count > 0)
            {
                for (int i = 0; i < newPipes.Count; i++)
                {
                    _System.Pipes.Add((TPipe)newPipes[i]);
                }
            }
        }

        /// <summary>
        /// Removes solenoids whose position exactly equals a branch position. The break adds each
        /// solenoid only once, even if several branches share its position.
        /// </summary>
        private void removeBranchSVKClashes()
        {
            ArrayList solenoidsToRemove = new ArrayList();
            for (int i = 0; i < System.DrawingObjects.Count; i++)
            {
                TImageObject aSolenoid = (TImageObject)System.DrawingObjects[i];
                if (aSolenoid is TSolenoid)
                {
                    for (int q = 0; q < System.Branches.Count; q++)
                    {
                        TBranchImageLocation aBranch = (TBranchImageLocation)System.Branches[q];
                        if (aBranch.x == aSolenoid.XPos &&
                            aBranch.y == aSolenoid.YPos)
                        {
                            //remove this SVK
                            solenoidsToRemove.Add(aSolenoid);
                            break;
                        }
                    }
                }
            }

            for (int i = 0; i < solenoidsToRemove.Count; i++)
            {
                TImageObject aSolenoid = (TImageObject)solenoidsToRemove[i];
                System.DrawingObjects.Remove(aSolenoid);
            }

        }

        /// <summary>
        /// Collects every branch hanging from currentPipe and every pipe hanging from those
        /// branches, recursively down the parent links. The recursion ends only if those links
        /// contain no cycle.
        /// </summary>
        private void getDownStreamPipework(TSystem system, TPipe currentPipe, ArrayList outdoorPipes, ArrayList outdoorBranches)
        {
            for (int i = 0; i < system.Branches.Count; i++)
            {
                TBranchImageLocation aBranch = (TBranchImageLocation)system.Branches[i];
                if (aBranch.parentObject == currentPipe)
                {
                    outdoorBranches.Add(aBranch);
                    for (int k = 0; k < system.Pipes.Count; k++)
                    {
                        var aPipe = (TPipe)system.Pipes[k];
                        if (aPipe.parentObject == aBranch)
                        {
                            outdoorPipes.Add(aPipe);
                            getDownStreamPipework(system, aPipe, outdoorPipes, outdoorBranches);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Climbs from currentPipe through the branch it hangs from. For that branch it collects
        /// the sibling pipes with everything downstream of them, then the pipe the branch hangs
        /// from, and repeats upward from there. currentPipe itself is not added, and the pipes
        /// above it are walked only upward.
        /// </summary>
        private void getUpStreamPipework(TSystem system, TPipe currentPipe, ArrayList outdoorPipes, ArrayList outdoorBranches)
        {
            for (int i = 0; i < system.Branches.Count; i++)
            {
                TBranchImageLocation aBranch = (TBranchImageLocation)system.Branches[i];
                if (currentPipe.parentObject == aBranch)
                {
                    outdoorBranches.Add(aBranch);
                    for (int k = 0; k < system.Pipes.Count; k++)
                    {
                        if ((TPipe)system.Pipes[k] != currentPipe)
                        {
                            var aPipe = (TPipe)system.Pipes[k];
                            if (aPipe.parentObject == aBranch)
                            {
                                outdoorPipes.Add(aPipe);
                                getDownStreamPipework(system, aPipe, outdoorPipes, outdoorBranches);
                            }
                        }
                    }

                    for (int k = 0; k < system.Pipes.Count; k++)
                    {
                        var aPipe = (TPipe)system.Pipes[k];
                        if (aBranch.parentObject == aPipe)
                        {
                            outdoorPipes.Add(aPipe);
                            getUpStreamPipework(system, aPipe, outdoorPipes, outdoorBranches);
                        }
                    }
                }
            }
        }

        #region EventHandlers
        private void mnuDeleteWire_Click(object sender, EventArgs e)
        {
            // The menu Tag carries the clicked wire. Nothing happens unless it is a TWiringBlock,
            // and a repaint follows the removal.
            if (mnuDeleteWire.Tag is TWiringBlock)
            {
                RemoveWireFromSystem(mnuDeleteWire.Tag as TWiringBlock);
                Invalidate();
            }
        }


        private void mnuGroup_Click(object sender, EventArgs e)
        {
            //Check the selected count. If it is too big, error.
            if (MultiSelectionList.Count <= System.MAX_IDU_IN_GROUP)
            {
                //Count the controllers in the selection. If there are more than two, error. An
                //arbitrary number of indoor can be selected but there must be 0, 1 or 2 wiring
                //controllers in the selection.

                int numControllersInSelection = System.CountControllersInSelection(this.MultiSelectionList);

                if (MultiSelectionList.Count > 0 && numControllersInSelection <= 2)
                {
                    TfrmSetGroups frmSetGroups = new TfrmSetGroups(System, sa);

                    if (frmSetGroups.ShowDialog() == DialogResult.OK)
                    {
                        // The last argument is true only when the selection holds no controllers.
                        // The snapshot label joins translated string 612 with the chosen group's
                        // ID.
                        AddIndoorsToGroup(MultiSelectionList, frmSetGroups.returnGroup, null, numControllersInSelection <= 0);
                        frmSetGroups.Dispose();
                        CreateSnapshot(string.Format("{0} {1}",sa.translateString(612),frmSetGroups.returnGroup.groupID));
                    }
                }
                else
                {
                    sa.translator.translateDialog(265, 5, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    
                }
                Invalidate();
            }
            else
            {
                sa.translator.translateDialog(266, 5, MessageBoxButtons.OK, MessageBoxIcon.Warning, System.MAX_IDU_IN_GROUP.ToString());
            }
        }

        /// <summary>
        /// Passes the indoor object of every selected entry to the room dialog. After OK, the
        /// canvas is redrawn and the explorer and system tab are rebuilt.
        /// </summary>
        private void mnuSetRoom_Click(object sender, EventArgs e)
        {
            if (MultiSelectionList.Count > 0)
            {
                ArrayList

                    indoorList = new ArrayList();
                int gg;
                for (gg = 0; gg < MultiSelectionList.Count; gg++)
                {
                    indoorList.Add(((TMultiSelectionObject)MultiSelectionList[gg]).indoorObject);
                }

                var multiSetRoom = new TfrmMultiSetRoom(indoorList, System, sa);
                if (multiSetRoom.ShowDialog() == DialogResult.OK)
                {
                    PreDraw();
                    multiSetRoom.Dispose();

                    TfrmMain.Current.BuildExplorer();
                    TfrmMain.Current.UpdateSystemTab();
                }

            }
        }
        #endregion
        #endregion
    }
}
