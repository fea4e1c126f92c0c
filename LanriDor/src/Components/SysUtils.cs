/*
 * Sizes the pipes, branch models and solenoid valve kit (SVK) models of one drawn piping system
 * from the cooling capacity found below each pipe, then applies clamping, upsizing and display
 * flags. The topology is held only as parentObject links on pipes, branches, SVKs, indoor and
 * outdoor units, so every walk scans the flat Pipes, Branches and DrawingObjects lists for objects
 * whose parent is the current node. RecalculatePipeDiameters drives a fixed order: reset flags,
 * size downward from the main pipe and upward to the outdoor units, clamp to the main size, apply
 * GHP overrides, mark double SVKs, set flags and main risers, upsize, and refresh. Every step
 * mutates the shared system objects in place, and later steps read pipeSizeID, downstreamCapacity
 * and branch flags written by earlier ones. A system with an extension is then recalculated again
 * through a second instance bound to its before-extension copy.
 */
using System;
using System.Linq;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using Vrf.Core;

namespace LanriDor.Components
{

    /// <summary>
    /// Holds one system and one application reference; a new instance is built for each system to
    /// be processed, as the before-extension recalculation does.
    /// </summary>
    public class SysUtils
    {
        /// <summary>
        /// The system whose objects are walked and changed; all members read this field except
        /// those that take an explicit TSystem argument.
        /// </summary>
        private TSystem system { get; set; }
        /// <summary>
        /// Source of TALVATOData, the lookup tables used for pipe, branch, SVK and capacity values.
        /// </summary>
        private TSApplication sa { get; set; }

        /// <summary>
        /// Stores both references as given, without validation; only RecalculatePipeDiameters later
        /// tests the system for null.
        /// </summary>
        public SysUtils(TSApplication incomeApplication, TSystem incomeSystem)
        {
            sa = incomeApplication;
            system = incomeSystem;
        }

        /// <summary>
        /// When isForExtensionCalculations is true, the SVK and branch flags are not reset and
        /// setDoubleSVKFlags is skipped, so the values already on those objects are kept.
        /// </summary>
        public void RecalculatePipeDiameters(bool isForExtensionCalculations)
        {
            // A null system leaves everything untouched.
            if (system == null)
            {
                return;
            }

            // Only the first outdoor unit is checked, and coolingOnly can be switched on here but
            // never off.
            if (system.OutdoorUnits.Count > 0)
            {
                TOutdoor outdoor = (TOutdoor) system.OutdoorUnits[0];
                CheckIfOutdoorCoolingOnly(system, outdoor);
            }

            // The resets have to come before sizing: sizePipes ORs the stored doubleSVK flag into
            // its result, and the upsizing rules only ever set branch flags to true, so stale
            // values would otherwise carry over from the previous run.
            if (!isForExtensionCalculations)
            {
                //reset solenoids
                for (int i = 0; i < system.DrawingObjects.Count; i++)
                {
                    if (system.DrawingObjects[i] is TSolenoid)
                    {
                        TSolenoid currentSVK = (TSolenoid)system.DrawingObjects[i];
                        ResetFlagsForSVK(currentSVK);
                    }
                }
                //reset branches
                ResetFlagsForBranches(system);
            }
            TPipe mainPipe = null;
            // Branch table number for the outdoor division; sizeBranches, sizeOUPipes and
            // setDoubleSVKFlags all select branch models from it.
            int branchTypeID = sa.TALVATOData.getOutdoorDivisionBranchTypeID(system);
            mainPipe = system.FindMainPipe();
            // Without a main pipe every sizing step is skipped, but the final loop still refreshes
            // Is3Way and PipeSize for each pipe.
            if (mainPipe != null)
            {
                // Downstream counts and header selections are refreshed before sizing;
                // sizeBranches leaves two-pipe headers at branch model -1.
                THeaderOps.calcDownstreamIDUCounts(system, mainPipe, true, false);
                THeaderOps.ReSelectHeaders(system, sa.TALVATOData);
                PerformSizeBranchesAndPipes(mainPipe, branchTypeID);
                // Called with the main pipe as both arguments, so the walk starts at the main
                // pipe, which is compared with itself and so unchanged.
                limitPipeDiametersToMain(mainPipe, mainPipe);
                // Runs after the clamp, so the GHP override sizes are not limited to the main
                // pipe's size.
                OverridePipeSizesForGhp();
                system.getLongestLengthInOUPiping();
                if (!isForExtensionCalculations)
                    setDoubleSVKFlags(branchTypeID);
                // The flags, lengths and main riser markings are set before PerformPipeUpsizing,
                // which asks the system for the main riser length and changes pipeSizeID values.
                refreshPipeAboveBranchFlags();
                SetPipeFlags();
                buildOUStructure(system, mainPipe);
                // Main riser detection compares pipeSizeID values as they stand before upsizing.
                CalculateMainRiser();
                PerformPipeUpsizing();
                PerformRefreshBranchesFinallyBlock(null);
                PerformRecalculatePipeDiametersForBeforeExtensionSystem(true);
            }
            // Brings the cached Is3Way and PipeSize objects in line with whatever pipeSizeID each
            // pipe now holds, including -1 left by a failed lookup.
            foreach (var pipe in system.Pipes.Cast<TPipe>())
            {
                pipe.Is3Way = system.isPipe3Way(pipe);
                pipe.PipeSize = TSApplication.Instance.TALVATOData.getPipeSizeFromID(pipe.pipeSizeID, pipe.Is3Way);
            }
        }

        /// <summary>
        /// Only a GHP three-pipe system whose first outdoor unit matches one model, compared
        /// case-insensitively, is affected; branch-to-branch pipes carrying more than 35.5 of
        /// downstream capacity are given new sizes.
        /// </summary>
        private void OverridePipeSizesForGhp()
        {
            // The count test comes before First(), and && short-circuits, so an empty outdoor list
            // yields false instead of an exception.
            bool shouldOverridePipeSizes = (system.getSystemType(TSApplication.Instance.TALVATOData) == "GHP") &&
                                           system.threePipe && (system.OutdoorUnits.Count > 0 &&
                                                                system.OutdoorUnits.Cast<TOutdoor>().First().Model.Equals("U-16GF2E5", StringComparison.OrdinalIgnoreCase));
            if (shouldOverridePipeSizes)
            {
                foreach (TPipe trunkPipe in system.Pipes.Cast<TPipe>())
                {
                    if (IsPipeBranchToBranch(trunkPipe))
                    {
                        if (trunkPipe.downstreamCapacity > 35.5f)
                        {
                            TSPipeSize newPipeSize = null;

                            // With no SVK below, the size is looked up by capacity in table 22 as
                            // a two-pipe size; with an SVK below, a fixed size ID is used, picked
                            // by the EU flag.
                            if (system.getDownstreamSVK(trunkPipe) == null)
                            {
                                newPipeSize = TSApplication.Instance.TALVATOData.getBranchPipeSize(trunkPipe.downstreamCapacity, 22, TIndicationSettings.EU_Pipe_Sizes, false);
                            }
                            else
                            {
                                newPipeSize = TSApplication.Instance.TALVATOData.getPipeSizeFromID(TIndicationSettings.EU_Pipe_Sizes ? 73 : 9, true);
                            }

                            // A failed lookup leaves the size that sizePipes assigned.
                            if (newPipeSize != null)
                            {
                                trunkPipe.pipeSizeID = newPipeSize.ID;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// True only when the pipe's parent is a non-header branch and at least one branch hangs
        /// from the pipe. For example, a pipe running from branch A to branch B qualifies, while a
        /// pipe from branch A to an indoor unit does not.
        /// </summary>
        private bool IsPipeBranchToBranch(TPipe pipe)
        {
            bool hasParentBranch = false;

            if (IsPipeHasBrachParent(pipe))
            {
                IEnumerable<TBranchImageLocation> branches = system.Branches.Cast<TBranchImageLocation>();
                if (branches.Any(branch => ReferenceEquals(branch.parentObject, pipe)))
                    hasParentBranch = true;
            }
            return hasParentBranch;
        }

        /// <summary>
        /// Finds the main pipe by reference in Pipes; if it is not in the list, nothing is sized.
        /// The closing break ensures the body runs once.
        /// </summary>
        public void PerformSizeBranchesAndPipes(TPipe mainPipe, int branchTableNum)
        {
            for (int j = 0; j < system.Pipes.Count; j++)
            {
                if ((TPipe)system.Pipes[j] == mainPipe)
                {
                    TPipe mainPipeReference = (TPipe)system.Pipes[j];
                    int pipeSizeTableNum = sa.TALVATOData.getOutdoorDivisionPipeTableNum(system);
                    int pipeSizeTableNumMain = sa.TALVATOData.getOutdoorDivisionPipeTableNumMain(system);

                    // Set for a three-pipe GHP system whose first outdoor model contains "M2" when
                    // the capacity ratio is above 1.3 or the L1 equivalent length is above 90. For
                    // example, 140 of indoor cooling against 100 of outdoor gives 1.4, so the flag
                    // is set.
                    bool GHP_M3Way_upsize = false;
                    if (system.OutdoorUnits.Count > 0 && system.threePipe)
                    {
                        bool isGhPandM2= system.getSystemType(sa.TALVATOData) == "GHP"
                                         && ((TOutdoor)system.OutdoorUnits[0]).Model.Contains("M2");

                        if (isGhPandM2)
                        {
                            float capacityRatio = getCapacityRatio();
                            if (capacityRatio > 1.3)
                            {
                                GHP_M3Way_upsize = true;
                            }
                            else if (system.getL1EquivalentLength(true) > 90)
                            {
                                GHP_M3Way_upsize = true;
                            }
                        }
                    }

                    // Only the first branch whose parent is the main pipe is used (break): its
                    // subtree gets branch models, then each pipe under it is sized. The flag turns
                    // true only when at least one pipe hangs from that branch.
                    bool processedAnyBranchTerminals = false;
                    for (int i = 0; i < system.Branches.Count; i++)
                    {
                        TBranchImageLocation currentTBI = (TBranchImageLocation)system.Branches[i];
                        if (currentTBI.parentObject == mainPipeReference)
                        {
                            sizeBranches(currentTBI, null, system.threePipe, branchTableNum, false, GHP_M3Way_upsize);
                            for (int k = 0; k < system.Pipes.Count; k++)
                            {
                                TPipe currentPipe = (TPipe)system.Pipes[k];
                                if (currentPipe.parentObject == currentTBI)
                                {
                                    processedAnyBranchTerminals = true;
                                    sizePipes(currentPipe, pipeSizeTableNum, false, system.threePipe, system.isGasVRF(sa.TALVATOData));
                                }
                            }

                            break;
                        }                        
                    }

                    // If no branch with child pipes sits on the main pipe, the first SVK on it is
                    // used, and the pipes under that SVK are sized as downstream of an SVK.
                    if (!processedAnyBranchTerminals)
                    {
                        for (int i = 0; i < system.DrawingObjects.Count; i++)
                        {
                            if (system.DrawingObjects[i] is TSolenoid)
                            {
                                TSolenoid currentSVK = (TSolenoid)system.DrawingObjects[i];
                                if (currentSVK.parentObject == mainPipeReference)
                                {
                                    sizeBranches(null, currentSVK, system.threePipe, branchTableNum, false, GHP_M3Way_upsize);
                                    for (int k = 0; k < system.Pipes.Count; k++)
                                    {
                                        TPipe currentPipe = (TPipe)system.Pipes[k];
                                        if (currentPipe.parentObject == currentSVK)
                                        {
                                            processedAnyBranchTerminals = true;
                                            sizePipes(currentPipe, pipeSizeTableNum, true, system.threePipe, system.isGasVRF(sa.TALVATOData));
                                        }
                                    }

                                    break;
                                }
                            }
                        }
                    }
                    // Runs after sizing, so on non-gas systems it overwrites the sizes that
                    // sizePipes gave indoor pipes directly below an SVK.
                    if (!system.isGasVRF(sa.TALVATOData))
                    {
                        fixSVKdownstreamPipes(TIndicationSettings.EU_Pipe_Sizes);
                    }
                    // Upstream side: if the main pipe hangs from a branch, sizeOUPipes sums the
                    // outdoor capacity above it; that total is kept as OutdoorCapacityUpstream and
                    // sizes the main pipe from the main table.
                    bool foundBranchOrODUnit = false;
                    for (int i = 0; i < system.Branches.Count; i++)
                    {
                        TBranchImageLocation currentTBI = (TBranchImageLocation)system.Branches[i];
                        if (mainPipeReference.parentObject == currentTBI)
                        {
                            foundBranchOrODUnit = true;
                            float pipeCapacity = sizeOUPipes(currentTBI, mainPipeReference, system, pipeSizeTableNum, system.threePipe, branchTableNum);
                            mainPipeReference.OutdoorCapacityUpstream = pipeCapacity;
                            TSPipeSize newPipeSize = sa.TALVATOData.getBranchPipeSize(pipeCapacity, pipeSizeTableNumMain, TIndicationSettings.EU_Pipe_Sizes, system.threePipe);
                            if (newPipeSize == null)
                                break;
                            mainPipeReference.pipeSizeID = newPipeSize.ID;
                            break;
                        }
                    }
                    // Once a parent branch is found the method ends, even after a failed size
                    // lookup, so the outdoor-unit check below runs only when the main pipe's
                    // parent is not a branch.
                    if (foundBranchOrODUnit)
                        break;
                    // When the main pipe connects straight to an outdoor unit, that unit's model
                    // alone chooses the main pipe size.
                    for (int i = 0; i < system.OutdoorUnits.Count; i++)
                    {
                        TOutdoor currentODU = (TOutdoor)system.OutdoorUnits[i];
                        if (mainPipeReference.parentObject == currentODU)
                        {
                            TSPipeSize newPipeSize = sa.TALVATOData.getOutdoorPipeSize(currentODU.Model, pipeSizeTableNum, system.threePipe, TIndicationSettings.EU_Pipe_Sizes);
                            if (newPipeSize == null)
                                break;
                            mainPipeReference.pipeSizeID = newPipeSize.ID;
                            break;
                        }
                    }
                    break;
                }
            }
        }

        /// <summary>
        /// Sums the high-fan-speed cooling of all indoor units and divides it by the sum of the
        /// outdoor nominal cooling. For example, three indoors of 5.6 give 16.8, and against 14.0
        /// of outdoor that is 1.2. Returns 0 when the outdoor total is 0, which avoids a division
        /// by zero.
        /// </summary>
        public float getCapacityRatio()
        {
            float totalIndoorCooling = 0f;
            float totalOutdoorCooling = 0f;
            for (int i = 0; i < system.DrawingObjects.Count; i++)
                if (system.DrawingObjects[i] is TIndoor)
                {
                    TIndoor currentIU = (TIndoor)system.DrawingObjects[i];
                    float currentIUCooling = sa.TALVATOData.GetCoolingWithFanSpeed(currentIU, TFanSpeed.High, system);
                    totalIndoorCooling += currentIUCooling;
                }
            for (int i = 0; i < system.OutdoorUnits.Count; i++)
            {
                TOutdoor currentODU = (TOutdoor)system.OutdoorUnits[i];
                totalOutdoorCooling += sa.TALVATOData.getOutdoorNominalCoolingCapacity(currentODU.Model);
            }
            return totalOutdoorCooling == 0 ? 0f : totalIndoorCooling / totalOutdoorCooling;
        }

        /// <summary>
        /// Recursive; returns the high-fan-speed cooling of every indoor unit below the given
        /// branch or SVK, and on the way sets each branch model and SVK model. One of the two nodes
        /// is expected to be non-null; if both are null it returns 0 and changes nothing.
        /// </summary>
        private float sizeBranches(TBranchImageLocation currentBranch, TSolenoid currentSVK, bool _3way, int branchTypeID, bool downStreamOfSVK, bool GHP_M3Way_upsize)
        {
            float capacity = 0F;
            int validConnections = 0;
            ArrayList downstreamPipes = new ArrayList();

            // Gathers the pipes hanging from the node. For a branch it also counts how many of
            // them are 3-way, which picks the table for three-pipe systems.
            for (int k = 0; k < system.Pipes.Count; k++)
            {
                TPipe currentPipe = (TPipe)system.Pipes[k];
                if (currentBranch != null)
                {
                    if (currentPipe.parentObject == currentBranch)
                    {
                        if (system.isPipe3Way(currentPipe))
                            validConnections++;
                        downstreamPipes.Add(currentPipe);
                    }
                }
                else
                {
                    if (currentSVK != null)
                    {
                        if (currentPipe.parentObject == currentSVK)
                        {
                            downstreamPipes.Add(currentPipe);
                        }
                    }
                }
            }
            for (int l = 0; l < downstreamPipes.Count; l++)
            {
                TPipe currentPipe = (TPipe)downstreamPipes[l];
                // Only the first other branch hanging from each child pipe is followed (break).
                // Excluding currentBranch keeps a branch from being counted again under itself.
                for (int i = 0; i < system.Branches.Count; i++)
                {
                    TBranchImageLocation currentTBI = (TBranchImageLocation)system.Branches[i];
                    if (currentTBI != currentBranch)
                    {
                        if (currentTBI.parentObject == currentPipe)
                        {
                            capacity += sizeBranches(currentTBI, null, _3way, branchTypeID, downStreamOfSVK, GHP_M3Way_upsize);
                            break;
                        }
                    }
                }
                // Only the first SVK on each child pipe is followed, and it is flagged as lying
                // downstream of an SVK.
                for (int i = 0; i < system.DrawingObjects.Count; i++)
                {
                    if (system.DrawingObjects[i] is TSolenoid)
                    {
                        TSolenoid childSVK = (TSolenoid)system.DrawingObjects[i];
                        if (childSVK != currentSVK)
                        {
                            if (childSVK.parentObject == currentPipe)
                            {
                                capacity += sizeBranches(null, childSVK, _3way, branchTypeID, true, GHP_M3Way_upsize);
                                break;
                            }
                        }
                    }
                }
                // Every indoor unit on the child pipe adds its capacity; there is no break here.
                for (int i = 0; i < system.DrawingObjects.Count; i++)
                {
                    if (system.DrawingObjects[i] is TIndoor)
                    {
                        TIndoor currentIU = (TIndoor)system.DrawingObjects[i];
                        if (currentIU.parentObject == currentPipe)
                        {
                            capacity += sa.TALVATOData.GetCoolingWithFanSpeed(currentIU, TFanSpeed.High, system);
                        }
                    }
                }
            }
            if (currentBranch != null)
            {
                // Starts from -1, so a case that matches none of the rules below keeps -1.
                // Two-pipe headers keep it too.
                currentBranch.branchModelID = -1;
                if (_3way)
                {
                    // A three-pipe branch with any 3-way child pipe uses the given table.
                    // Otherwise tables 4, 8 and 11 map to 3, 7 and 10, and any other table leaves
                    // -1.
                    if (validConnections > 0)
                    {
                        currentBranch.branchModelID = sa.TALVATOData.getBranch(capacity, branchTypeID, false, currentBranch.triple, GHP_M3Way_upsize);
                        return capacity;
                    }

                    switch (branchTypeID)
                    {
                        case 4:
                            currentBranch.branchModelID = sa.TALVATOData.getBranch(capacity, 3, false, currentBranch.triple, GHP_M3Way_upsize);
                            break;
                        case 8:
                            currentBranch.branchModelID = sa.TALVATOData.getBranch(capacity, 7, false, currentBranch.triple, GHP_M3Way_upsize);
                            break;
                        case 11:
                            currentBranch.branchModelID = sa.TALVATOData.getBranch(capacity, 10, false, currentBranch.triple, GHP_M3Way_upsize);
                            break;
                    }
                }
                else
                {
                    if (!currentBranch.isHeader)
                        currentBranch.branchModelID = sa.TALVATOData.getBranch(capacity, branchTypeID, false, currentBranch.triple, GHP_M3Way_upsize);
                }
            }
            else
            {
                if (currentSVK != null)
                {
                    // An SVK model is chosen from the summed capacity alone; setDoubleSVKFlags may
                    // later replace it.
                    currentSVK.SVKModelID = sa.TALVATOData.getSolenoidValveKit(capacity);
                }
            }
            return capacity;
        }

        /// <summary>
        /// Recursive; sizes one pipe from what hangs off it and returns the capacity below it. The
        /// first matching case wins: a branch, then an SVK, then an indoor unit. A pipe with
        /// nothing on it returns 0, gets size -1, and keeps its old downstreamCapacity.
        /// </summary>
        private float sizePipes(TPipe currentPipe, int pipeSizeTableNum, bool downStreamOfSVK, bool _3way, bool GHP)
        {
            currentPipe.downStreamOfSVK = downStreamOfSVK;
            float capacity = 0;
            // Reset to -1 so that any failed lookup below leaves the pipe unsized instead of
            // carrying an old size.
            currentPipe.pipeSizeID = -1;
            bool foundParentBranch = false;
            for (int i = 0; i < system.Branches.Count; i++)
            {
                TBranchImageLocation currentTBI = (TBranchImageLocation)system.Branches[i];
                if (currentTBI.parentObject == currentPipe)
                {
                    foundParentBranch = true;
                    for (int j = 0; j < system.Pipes.Count; j++)
                    {
                        TPipe downStreamPipe = (TPipe)system.Pipes[j];
                        if (downStreamPipe.parentObject == currentTBI)
                        {
                            // Sums the capacity of every pipe under the branch; each recursive
                            // call also sizes that child pipe.
                            capacity = capacity + sizePipes(downStreamPipe, pipeSizeTableNum, downStreamOfSVK, _3way, GHP);
                        }
                    }
                    currentPipe.downstreamCapacity = capacity;
                    TSPipeSize newPipeSize = null;
                    // A three-pipe pipe below an SVK with table 14, 17 or 23 is sized as a
                    // two-pipe size from table 12, 16 or 22 respectively.
                    if (_3way && downStreamOfSVK && (pipeSizeTableNum == 14))
                    {
                        newPipeSize = sa.TALVATOData.getBranchPipeSize(capacity, 12, TIndicationSettings.EU_Pipe_Sizes, false);
                    }
                    else if (_3way && downStreamOfSVK && (pipeSizeTableNum == 17))
                    {
                        newPipeSize = sa.TALVATOData.getBranchPipeSize(capacity, 16, TIndicationSettings.EU_Pipe_Sizes, false);
                    }
                    else if (_3way && downStreamOfSVK && (pipeSizeTableNum == 23))
                    {
                        newPipeSize = sa.TALVATOData.getBranchPipeSize(capacity, 22, TIndicationSettings.EU_Pipe_Sizes, false);
                    }
                    else
                    {
                    	// A three-pipe pipe with no SVK below uses two-pipe tables: 21 maps to 12,
                    	// 17 to 16, 23 to 22, and every other table to 12. For example, table 21
                    	// with capacity 20 is looked up in table 12 with 3-way false.
                    	if (_3way && system.getDownstreamSVK(currentPipe) == null) {
	                    	if (pipeSizeTableNum == 21) 
	                    	{
								newPipeSize = sa.TALVATOData.getBranchPipeSize(capacity, 12, TIndicationSettings.EU_Pipe_Sizes, false);
	                        }
	                        else if (pipeSizeTableNum == 17)
	                        {
								newPipeSize = sa.TALVATOData.getBranchPipeSize(capacity, 16, TIndicationSettings.EU_Pipe_Sizes, false);
	                        }
	                        else if (pipeSizeTableNum == 23)
	                        {
								newPipeSize = sa.TALVATOData.getBranchPipeSize(capacity, 22, TIndicationSettings.EU_Pipe_Sizes, false);
	                        }
	                        else
	                        {
								newPipeSize = sa.TALVATOData.getBranchPipeSize(capacity, 12, TIndicationSettings.EU_Pipe_Sizes, false);	                        	
	                        }
                    	}
                    	else 
                    	{
	                        // Two-pipe systems, and three-pipe pipes that have an SVK below them,
	                        // use the division's table with the real 3-way flag.
	                        newPipeSize = sa.TALVATOData.getBranchPipeSize(capacity, pipeSizeTableNum, TIndicationSettings.EU_Pipe_Sizes, _3way);
                    	}
                    }
                    // Both exits leave the branch loop: a null size keeps -1, and only the first
                    // branch on the pipe is handled.
                    if (newPipeSize == null)
                        break;
                    currentPipe.pipeSizeID = newPipeSize.ID;
                    break;
                }

            }
            if (!foundParentBranch)
            {
                for (int i = 0; i < system.DrawingObjects.Count; i++)
                {
                    if (system.DrawingObjects[i] is TSolenoid)
                    {
                        TSolenoid currentSVK = (TSolenoid)system.DrawingObjects[i];
                        if (currentSVK.parentObject == currentPipe)
                        {
                            foundParentBranch = true;
                            // The pipe above an SVK takes its size from the SVK pipe size lookup
                            // by region and double flag, not from capacity. Capacity is still
                            // summed for downstreamCapacity and for the return value.
                            bool doubleSVK = currentSVK.doubleSVK;
                            bool firstDownStreamPipe = true;
                            for (int j = 0; j < system.Pipes.Count; j++)
                            {
                                TPipe downStreamPipe = (TPipe)system.Pipes[j];
                                if (downStreamPipe.parentObject == currentSVK)
                                {
                                    //Call itself recursively sizing all downstream pipes and adding their capacities together.
                                    capacity += sizePipes(downStreamPipe, pipeSizeTableNum, true, _3way, GHP);
                                    // setDoubleSVKFlags marks a double SVK only after sizing, so its
                                    // test on the SVK's first pipe is made here too.
                                    if (firstDownStreamPipe)
                                        doubleSVK |= isBigDRUnitDirectlyDownstream(downStreamPipe) && system.getDownStreamNominalCapacity(downStreamPipe) > 16.0f;
                                    firstDownStreamPipe = false;
                                }
                            }
                            currentPipe.downstreamCapacity = capacity;
                            TSPipeSize newPipeSize = sa.TALVATOData.getSVKPipeSize(TIndicationSettings.EU_Pipe_Sizes, doubleSVK);
                            if (newPipeSize == null)
                                break;
                            currentPipe.pipeSizeID = newPipeSize.ID;
                            break;
                        }
                    }
                }
            }
            if (!foundParentBranch)
            {
                for (int i = 0; i < system.DrawingObjects.Count; i++)
                {
                    if (system.DrawingObjects[i] is TIndoor)
                    {
                        TIndoor currentIU = (TIndoor)system.DrawingObjects[i];
                        if (currentIU.parentObject == currentPipe)
                        {
                            // Only the first indoor unit on the pipe is used, and the pipe is
                            // marked as an indoor pipe.
                            float temp_capacity = sa.TALVATOData.GetCoolingWithFanSpeed(currentIU, TFanSpeed.High, system);
                            capacity += temp_capacity;
                            currentPipe.downstreamCapacity = capacity;
                            currentPipe.indoorPipe = true;
                            TSPipeSize newPipeSize;
                            // Air handling units are sized by capacity from the branch table as
                            // two-pipe sizes. Other units, and a NaN capacity, use the indoor
                            // unit's own pipe size data.
                            if (currentIU.IsAhu && !double.IsNaN(currentPipe.downstreamCapacity))
                            {
                                newPipeSize = sa.TALVATOData.getBranchPipeSize(capacity, pipeSizeTableNum, TIndicationSettings.EU_Pipe_Sizes, false);
                            }
                            else
                            {
                                newPipeSize = sa.TALVATOData.getIndoorPipeSize(currentIU.IndoorDataObject, pipeSizeTableNum, downStreamOfSVK, TIndicationSettings.EU_Pipe_Sizes, GHP);
                            }
                            if (newPipeSize == null)
                                break;
                            currentPipe.pipeSizeID = newPipeSize.ID;
                            break;
                        }
                    }

                }
            }
            return capacity;
        }

        /// <summary>
        /// This method corrects the indoor downstream pipe sizes. 
        /// It sets the pipe size of each indoor pipe directly below an SVK from the parent SVK model.
        /// </summary>
        /// <param name="EU"></param>
        private void fixSVKdownstreamPipes(bool EU)
        {
            // A pipe matches when its parent is an SVK and an indoor unit hangs from it. An SVK
            // model ID that the lookup cannot resolve leaves the size as it is.
            foreach (TPipe tempPipe in system.Pipes)
            {
                if (tempPipe.parentObject is TSolenoid)
                {
                    TPipe currentPipe = tempPipe;
                    foreach (object tempObj in system.DrawingObjects)
                    {
                        if (tempObj is TIndoor)
                        {
                            if (((TIndoor)tempObj).parentObject == currentPipe)
                            {
                                TSolenoid currentSVK = (TSolenoid)(currentPipe.parentObject);
                                TSSVK svkName = sa.TALVATOData.getSVKFromID(currentSVK.SVKModelID);
                                if (svkName != null)
                                {
                                    // A model whose lessThanKW is exactly 16.0 gets the first pair
                                    // of fixed size IDs and any other model gets the second pair;
                                    // the EU flag picks the member of the pair.
                                    int newPipeSize = svkName.lessThanKW == 16.0f ? (EU ? 52 : 5) : (EU ? 50 : 2);
                                    currentPipe.pipeSizeID = newPipeSize;
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Walks the outdoor side from a branch, following links in both directions (pipes hanging
        /// from the branch and the pipe it hangs from) while skipping inPipe, the pipe it arrived
        /// by. It sizes each pipe and returns the total nominal cooling of the outdoor units
        /// reached.
        /// </summary>
        private float sizeOUPipes(TBranchImageLocation currentBranch, TPipe inPipe, TSystem _System, int pipeSizeTableNum, bool _3way, int branchTypeID)
        {
            float capacity = 0;
            for (int i = 0; i < _System.Pipes.Count; i++)
                if ((TPipe)_System.Pipes[i] != inPipe)
                {
                    TPipe tp = (TPipe)_System.Pipes[i];
                    if (tp.parentObject == currentBranch || currentBranch.parentObject == tp)
                    {
                        for (int j = 0; j < _System.Branches.Count; j++)
                        {
                            TBranchImageLocation currentTBI = (TBranchImageLocation)_System.Branches[j];
                            if (currentTBI != currentBranch)
                                if (currentTBI.parentObject == tp || tp.parentObject == currentTBI)
                                {
                                    // Another branch on this pipe is walked recursively, and the
                                    // pipe is sized by the outdoor capacity beyond it. For
                                    // example, two units of 28 and 22.4 beyond it give 50.4.
                                    float condenser_capacity = sizeOUPipes(currentTBI, tp, _System, pipeSizeTableNum, _3way, branchTypeID);
                                    TSPipeSize newPipeSize = sa.TALVATOData.getBranchPipeSize(condenser_capacity, pipeSizeTableNum, TIndicationSettings.EU_Pipe_Sizes, _3way);
                                    if (newPipeSize != null)
                                        tp.pipeSizeID = newPipeSize.ID;
                                    capacity += condenser_capacity;
                                    break;
                                }
                        }
                        // Both loops run for every pipe, so a pipe linked to both a branch and an
                        // outdoor unit adds both capacities; the outdoor unit's size is the one
                        // that remains.
                        for (int j = 0; j < _System.OutdoorUnits.Count; j++)
                        {
                            TOutdoor currentODU = (TOutdoor)_System.OutdoorUnits[j];
                            if (tp.parentObject == currentODU || currentODU.parentObject == tp)
                            {
                                float currentODUCapacity = sa.TALVATOData.getOutdoorNominalCoolingCapacity(currentODU.Model);
                                TSPipeSize newPipeSize = sa.TALVATOData.getOutdoorPipeSize(currentODU.Model, pipeSizeTableNum, _3way, TIndicationSettings.EU_Pipe_Sizes);
                                if (newPipeSize != null)
                                    tp.pipeSizeID = newPipeSize.ID;
                                capacity += currentODUCapacity;
                                break;
                            }
                        }
                    }
                }
            // The branch model is chosen as an outdoor-side branch, with the triple and upsize
            // options off.
            currentBranch.branchModelID = sa.TALVATOData.getBranch(capacity, branchTypeID, true, false, false);
            return capacity;
        }

        /// <summary>
        /// Recursive; replaces a pipe's whole size ID with the main pipe's whenever any of its
        /// diameters is larger than the main's. For example, a suction of 22 against a main suction
        /// of 19 takes the main's ID.
        /// </summary>
        public void limitPipeDiametersToMain(TPipe mainPipe, TPipe currentPipe)
        {
            TSPipeSize mainPipeSize = sa.TALVATOData.getPipeSizeFromID(mainPipe.pipeSizeID, system.isPipe3Way(mainPipe));
            TSPipeSize pipeSize = sa.TALVATOData.getPipeSizeFromID(currentPipe.pipeSizeID, system.isPipe3Way(currentPipe));
            if ((mainPipeSize != null) && (pipeSize != null))
            {
                // Diameters are compared only when both pipes are 3-way (discharge, suction,
                // liquid) or both are two-pipe (suction, liquid); a mixed pair is never clamped. A
                // null size skips the clamp, but the walk still goes on downward.
                if (system.isPipe3Way(mainPipe) && system.isPipe3Way(currentPipe))
                {
                    if ((pipeSize.discharge > mainPipeSize.discharge) || (pipeSize.suction > mainPipeSize.suction) ||
                        (pipeSize.liquid > mainPipeSize.liquid))
                        currentPipe.pipeSizeID = mainPipe.pipeSizeID;
                }
                else
                {
                    if ((!system.isPipe3Way(mainPipe) && !system.isPipe3Way(currentPipe)) &&
                        ((pipeSize.suction > mainPipeSize.suction) || (pipeSize.liquid > mainPipeSize.liquid)))
                        currentPipe.pipeSizeID = mainPipe.pipeSizeID;
                }
            }
            bool foundParentBranch = false;
            // Descends through the first branch on the pipe; if there is none, it goes through the
            // first SVK. Pipes that end at indoor units stop the recursion.
            for (int i = 0; i < system.Branches.Count; i++)
            {
                TBranchImageLocation currentTBI = (TBranchImageLocation)system.Branches[i];
                if (currentTBI.parentObject == currentPipe)
                {
                    foundParentBranch = true;
                    for (int j = 0; j < system.Pipes.Count; j++)
                    {
                        TPipe downstreamPipe = (TPipe)system.Pipes[j];
                        if (downstreamPipe.parentObject == currentTBI)
                        {
                            limitPipeDiametersToMain(mainPipe, downstreamPipe);
                        }
                    }
                    break;
                }
            }
            if (!foundParentBranch)
            {
                for (int i = 0; i < system.DrawingObjects.Count; i++)
                {
                    if (system.DrawingObjects[i] is TSolenoid)
                    {
                        TSolenoid currentSVK = (TSolenoid)system.DrawingObjects[i];
                        if (currentSVK.parentObject == currentPipe)
                        {
                            for (int j = 0; j < system.Pipes.Count; j++)
                            {
                                TPipe downstreamPipe = (TPipe)system.Pipes[j];
                                if (downstreamPipe.parentObject == currentSVK)
                                {
                                    limitPipeDiametersToMain(mainPipe, downstreamPipe);
                                }
                            }
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// For each SVK, only its first child pipe is examined (break). If a big-DR indoor unit
        /// sits directly on it and the nominal capacity below is above 16, the SVK becomes double,
        /// gets upstream and downstream branch models, and gets a fixed SVK model ID that replaces
        /// the one set by sizeBranches.
        /// </summary>
        public void setDoubleSVKFlags(int branchTableNum)
        {
            for (int i = 0; i < system.DrawingObjects.Count; i++)
            {
                if (system.DrawingObjects[i] is TSolenoid)
                {
                    TSolenoid currentSVK = (TSolenoid)system.DrawingObjects[i];
                    for (int j = 0; j < system.Pipes.Count; j++)
                    {
                        TPipe downstreamPipe = (TPipe)system.Pipes[j];
                        if (downstreamPipe.parentObject != null)
                        {
                            if (downstreamPipe.parentObject == currentSVK)
                            {
                                if (isBigDRUnitDirectlyDownstream(downstreamPipe))
                                {
                                    float capacity = system.getDownStreamNominalCapacity(downstreamPipe);
                                    if (capacity > 16.0f)
                                    {
                                        currentSVK.doubleSVK = true;
                                        // Tables 4, 8 and 11 map to 3, 7 and 10 for the downstream
                                        // branch; any other table leaves 0.
                                        int newTable = 0;
                                        if (branchTableNum == 4)
                                            newTable = 3;
                                        else if (branchTableNum == 8)
                                            newTable = 7;
                                        else if (branchTableNum == 11)
                                            newTable = 10;
                                        currentSVK.upstreamDoubleBranchModelID = sa.TALVATOData.getBranch(capacity, branchTableNum, false, false, false);
                                        currentSVK.downstreamDoubleBranchModelID = sa.TALVATOData.getBranch(capacity, newTable, false, false, false);
                                        currentSVK.SVKModelID = 160;
                                    }
                                }
                                break;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Only the first indoor unit found on the pipe decides the result; a pipe with no indoor
        /// unit gives false.
        /// </summary>
        private bool isBigDRUnitDirectlyDownstream(TPipe pipe)
        {
            for (int i = 0; i < system.DrawingObjects.Count; i++)
                if (system.DrawingObjects[i] is TIndoor)
                {
                    TIndoor currentIU = (TIndoor)system.DrawingObjects[i];
                    if (currentIU.parentObject == pipe)
                    {
                        return currentIU.BigDR != 0;
                    }
                }
            return false;
        }

        /// <summary>
        /// Marks a branch pipeAbove when some vertical pipe line starts at the branch and runs
        /// toward smaller Y, or ends at the branch coming from smaller Y. The flag is only ever set
        /// to true; nothing in this class clears it.
        /// </summary>
        public void refreshPipeAboveBranchFlags()
        {
            for (int i = 0; i < system.Branches.Count; i++)
            {
                TBranchImageLocation currentTBI = (TBranchImageLocation)system.Branches[i];
                for (int j = 0; j < system.Pipes.Count; j++)
                {
                    TPipe currentPipe = (TPipe)system.Pipes[j];
                    for (int k = 0; k < currentPipe.PipeLines.Count; k++)
                    {
                        TPipeLine pipeLine = (TPipeLine)currentPipe.PipeLines[k];

                        // Coordinates are compared as strings rounded to one decimal place, so
                        // 3.04 and 3.0 both format as "3.0" and match.
                        if (pipeLine.PipeStart.X.ToString("0.0") == currentTBI.x.ToString("0.0"))
                            if ((pipeLine.PipeStart.Y).ToString("0.0") == (currentTBI.y).ToString("0.0"))
                            {
                                if (pipeLine.PipeStart.X == pipeLine.PipeEnd.X && pipeLine.PipeEnd.Y < pipeLine.PipeStart.Y)
                                {
                                    currentTBI.pipeAbove = true;
                                    break;
                                }
                                // A line that starts at the branch but is not vertical toward
                                // smaller Y is skipped without checking its end point.
                                continue;
                            }
                        if (pipeLine.PipeEnd.X.ToString("0.0") == currentTBI.x.ToString("0.0"))
                            if ((pipeLine.PipeEnd.Y).ToString("0.0") == (currentTBI.y).ToString("0.0"))
                                if (pipeLine.PipeStart.X == pipeLine.PipeEnd.X && pipeLine.PipeStart.Y < pipeLine.PipeEnd.Y)
                                {
                                    currentTBI.pipeAbove = true;
                                    break;
                                }
                    }
                    // The inner break leaves only the line loop; this exits the pipe loop once the
                    // flag is set.
                    if (currentTBI.pipeAbove)
                        break;
                }
            }
        }

        /// <summary>
        /// Copies each object's valve flags onto the last pipe line of its parent pipe, and copies
        /// its pipe length onto the parent pipe. Flags are only set to true here. Every drawing
        /// object is cast to TImageObject.
        /// </summary>
        public void SetPipeFlags()
        {
            for (int i = 0; i < system.DrawingObjects.Count; i++)
            {
                TImageObject currentTIM = (TImageObject)system.DrawingObjects[i];
                if (currentTIM is TIndoor)
                {
                    TPipe tPipe = currentTIM.parentObject;
                    if (tPipe != null)
                    {
                        // A set valve flag requires the parent pipe to have at least one pipe
                        // line, because the last index is read.
                        if (((TIndoor)currentTIM).RAP_Valve)
                        {
                            ((TPipeLine)tPipe.PipeLines[tPipe.PipeLines.Count - 1]).rap_valve = true;
                        }

                        if (currentTIM.ball_valve)
                        {
                            ((TPipeLine)tPipe.PipeLines[tPipe.PipeLines.Count - 1]).ball_valve = true;
                        }
                    }
                    {
                        TPipe tPipe2 = currentTIM.parentObject;
                        if (tPipe2 != null)
                        {
                            tPipe2.pipeLength = currentTIM.PipeLength;
                        }
                    }
                }
                else if (currentTIM is TSolenoid)
                {
                    TSolenoid currentTS = (TSolenoid)currentTIM;
                    if (currentTIM.parentObject != null)
                    {
                        TPipe pipe = currentTIM.parentObject;

                        if (currentTS.ball_valve)
                        {
                            ((TPipeLine)pipe.PipeLines[pipe.PipeLines.Count - 1]).ball_valve = true;
                        }

                        pipe.pipeLength = currentTS.PipeLength;
                    }
                }
            }
            // The branch parent is cast and used without a null check, so every branch must hang
            // from a pipe.
            for (int i = 0; i < system.Branches.Count; i++)
            {
                TBranchImageLocation branch = (TBranchImageLocation)system.Branches[i];
                TPipe tPipe = (TPipe)branch.parentObject;

                if (branch.ball_Valve)
                {
                    ((TPipeLine)tPipe.PipeLines[tPipe.PipeLines.Count - 1]).ball_valve = true;
                }

                {
                    TPipe tPipe2 = (TPipe)branch.parentObject;
                    tPipe2.pipeLength = branch.pipeLength;
                }
            }
            for (int i = 0; i < system.OutdoorUnits.Count; i++)
            {
                TOutdoor currentOU = (TOutdoor)system.OutdoorUnits[i];
                if (currentOU.parentObject != null)
                {
                    TPipe pipe = currentOU.parentObject;

                    if (currentOU.ball_valve)
                    {
                        ((TPipeLine)pipe.PipeLines[pipe.PipeLines.Count - 1]).ball_valve = true;
                    }

                    {
                        TPipe pipe2 = currentOU.parentObject;
                        pipe2.pipeLength = currentOU.PipeLength;
                    }
                }
            }
        }

        /// <summary>
        /// When the given pipe hangs from a branch, that branch and every branch connected to it on
        /// the outdoor side are marked outdoor; the ArrayList gathers the visited branches and
        /// pipes along the way.
        /// </summary>
        public void buildOUStructure(TSystem system, TPipe currentPipe)
        {
            for (int i = 0; i < system.Branches.Count; i++)
            {
                TBranchImageLocation currentTBI = (TBranchImageLocation)system.Branches[i];
                if (currentPipe.parentObject == currentTBI)
                {
                    ArrayList currentOUStructure = new ArrayList();
                    buildOUStructureAbove(system, currentTBI, currentOUStructure, currentPipe);
                    break;
                }
            }
        }

        /// <summary>
        /// Recursion runs in both directions: through pipes hanging from the branch into the
        /// branches on them, and through the branch's parent pipe into the branch above it.
        /// ignorePipe blocks a return along the pipe just used, which relies on the piping forming
        /// a tree.
        /// </summary>
        private void buildOUStructureAbove(TSystem system, TBranchImageLocation currentBranch, ArrayList ouStructure, TPipe ignorePipe)
        {
            currentBranch.outdoor = true;
            ouStructure.Add(currentBranch);
            for (int i = 0; i < system.Pipes.Count; i++)
            {
                TPipe currentPipe = (TPipe)system.Pipes[i];
                if (currentPipe != ignorePipe)
                    if (currentPipe.parentObject == currentBranch)
                    {
                        ouStructure.Add(currentPipe);
                        for (int j = 0; j < system.Branches.Count; j++)
                        {
                            TBranchImageLocation currentTBI = (TBranchImageLocation)system.Branches[j];
                            if (currentTBI.parentObject == currentPipe)
                            {
                                buildOUStructureAbove(system, currentTBI, ouStructure, currentPipe);
                            }
                        }
                    }
            }
            for (int i = 0; i < system.Pipes.Count; i++)
            {
                TPipe currentPipe = (TPipe)system.Pipes[i];
                if (currentPipe != ignorePipe)
                    if (currentBranch.parentObject == currentPipe)
                    {
                        ouStructure.Add(currentPipe);
                        for (int j = 0; j < system.Branches.Count; j++)
                        {
                            TBranchImageLocation currentTBI = (TBranchImageLocation)system.Branches[j];
                            if (currentPipe.parentObject == currentTBI)
                            {
                                buildOUStructureAbove(system, currentTBI, ouStructure, currentPipe);
                            }
                        }
                    }
            }
        }

        /// <summary>
        /// Only the first pipe flagged mainPipe is used. Multi systems mark risers by topology;
        /// others mark risers by matching the main pipe's size.
        /// </summary>
        public void CalculateMainRiser()
        {
            for (int j = 0; j < system.Pipes.Count; j++)
            {
                TPipe currentPipe = (TPipe)system.Pipes[j];
                if (currentPipe.mainPipe)
                {
                    if (system.fsMulti)
                    {
                        setDownStreamMainRiserForFSM(currentPipe);
                    }
                    else
                    {
                        setDownStreamMainRiser(currentPipe, currentPipe);
                    }
                    break;
                }
            }
        }

        /// <summary>
        /// Marks the main pipe and every pipe that has a branch hanging from it and itself hangs
        /// from a non-header branch. This covers all branch-to-branch pipes in the system, whatever
        /// their size.
        /// </summary>
        private void setDownStreamMainRiserForFSM(TPipe mainPipe)
        {
            mainPipe.mainRiser = true;
            for (int i = 0; i < system.Branches.Count; i++)
            {
                TBranchImageLocation currentTBI = (TBranchImageLocation)system.Branches[i];
                if (currentTBI.parentObject is TPipe)
                {
                    TPipe currentPipe = currentTBI.parentObject as TPipe;
                    bool hasValidParentOrChildRelation = IsPipeHasBrachParent(currentPipe);
                    if (hasValidParentOrChildRelation)
                    {
                        currentPipe.mainRiser = true;
                    }
                }
            }
        }

        /// <summary>
        /// True when the pipe's parent is a branch that is not a header.
        /// </summary>
        private bool IsPipeHasBrachParent(TPipe currentPipe)
        {
            bool hasValidParentOrChildRelation = false;
            for (int i = 0; i < system.Branches.Count; i++)
            {
                TBranchImageLocation currentTBI = (TBranchImageLocation) system.Branches[i];
                if (!currentTBI.isHeader && currentPipe.parentObject == currentTBI)
                {
                    hasValidParentOrChildRelation = true;
                    break;
                }
            }

            return hasValidParentOrChildRelation;
        }

        /// <summary>
        /// Walks downstream while each pipe has the same size ID and the same 3-way state as the
        /// main pipe, stopping at the first that differs. For example, main ID 7, child 7,
        /// grandchild 5: the first two become risers. It passes only through non-header branches,
        /// or through an SVK when there is no such branch.
        /// </summary>
        private void setDownStreamMainRiser(TPipe mainPipe, TPipe currentPipe)
        {
            if (mainPipe.pipeSizeID == currentPipe.pipeSizeID && system.isPipe3Way(mainPipe) == system.isPipe3Way(currentPipe))
            {
                currentPipe.mainRiser = true;
                bool foundValidParentOrChildRelation = false;
                for (int i = 0; i < system.Branches.Count; i++)
                {
                    TBranchImageLocation currentTBI = (TBranchImageLocation)system.Branches[i];
                    if (!currentTBI.isHeader)
                        if (currentTBI.parentObject == currentPipe)
                        {
                            foundValidParentOrChildRelation = true;
                            for (int j = 0; j < system.Pipes.Count; j++)
                            {
                                TPipe downStreamPipe = (TPipe)system.Pipes[j];
                                if (downStreamPipe.parentObject == currentTBI)
                                {
                                    setDownStreamMainRiser(mainPipe, downStreamPipe);
                                }
                            }
                            break;
                        }
                }
                if (!foundValidParentOrChildRelation)
                {
                    for (int i = 0; i < system.DrawingObjects.Count; i++)
                    {
                        if (system.DrawingObjects[i] is TSolenoid)
                        {
                            TSolenoid currentSVK = (TSolenoid)system.DrawingObjects[i];
                            if (currentSVK.parentObject == currentPipe)
                            {
                                for (int j = 0; j < system.Pipes.Count; j++)
                                {
                                    TPipe downStreamPipe = (TPipe)system.Pipes[j];
                                    if (downStreamPipe.parentObject == currentSVK)
                                    {
                                        setDownStreamMainRiser(mainPipe, downStreamPipe);
                                    }
                                }
                                break;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Decides upsizing flags on the branches next to the main pipe from the system type,
        /// lengths and capacity ratio, copies those flags onto the pipes above the branches,
        /// carries them upward, and steps each flagged pipe up one size. PAC systems skip every
        /// flag rule, though flag copying and stepping still run.
        /// </summary>
        public void PerformPipeUpsizing()
        {
            bool ghpSystemType = "GHP" == system.getSystemType(sa.TALVATOData);
            if (!system.isPAC(sa.TALVATOData))
            {
                float L1equivLength = system.getL1EquivalentLength(true);
                bool isFSM = system.getSystemType(sa.TALVATOData) == "FSM_8_10";
                float mainLength = isFSM ? system.getMainRiserEquivalentLength() : system.getMainRiserLength();
                // The general length rules apply to every system type except GHP, the two FSM
                // types and the two Mini types.
                bool systemUpsize = system.getSystemType(sa.TALVATOData) != "GHP"
                                    && system.getSystemType(sa.TALVATOData) != "FSM_4_5_6"
                                    && system.getSystemType(sa.TALVATOData) != "FSM_8_10"
                                    && system.getSystemType(sa.TALVATOData) != "Mini"
                                    && system.getSystemType(sa.TALVATOData) != "Mini_H";
                bool isFSM465 = system.getSystemType(sa.TALVATOData) == "FSM_4_5_6";
                bool isFSM810 = system.getSystemType(sa.TALVATOData) == "FSM_8_10";
                bool gasVRF = (system.getSystemType(sa.TALVATOData) == "GHP") && ((TOutdoor)system.OutdoorUnits[0]).Model.Contains("M2");
                bool miniSystemType = system.getSystemType(sa.TALVATOData) == "Mini" || system.getSystemType(sa.TALVATOData) == "Mini_H";
                // The outdoor layer is the set of branches whose parent is the main pipe; for
                // two-pipe systems the argument passed depends on gasVRF.
                System.Collections.ArrayList outDoorLayer = system.findBranchesWithMainPipeParent(system.threePipe ? false : gasVRF);
                foreach (TBranchImageLocation tbi in outDoorLayer)
                {
                    if (systemUpsize)
                    {
                        // A main riser length above 50 upsizes suction and discharge only; an L1
                        // equivalent length above 90 upsizes liquid as well.
                        if (mainLength > 50)
                        {
                            tbi.systemUpsizeSuctionDischarge = true;
                        }
                        if (L1equivLength > 90)
                        {
                            tbi.systemUpsizeSuctionDischarge = true;
                            tbi.systemUpsizeLiquid = true;
                        }
                    }
                    if (system.OutdoorUnits.Count > 0 && system.OutdoorUnits[0] != null && string.Equals(((TOutdoor)system.OutdoorUnits[0]).Model, "SGP-E240K1GU2W", StringComparison.OrdinalIgnoreCase)) {
                        if (L1equivLength > 90) {
                            tbi.systemUpsizeSuctionDischarge = true;
                        }
                    }
                    // GHP systems with an "M2" model upsize both lines when L1 is above 90 or the
                    // indoor-to-outdoor ratio is above 1.3; for example, a ratio of 1.35 triggers
                    // it.
                    if (gasVRF)
                    {
                        if (L1equivLength > 90 || getCapacityRatio() > 1.3f)
                        {
                            tbi.systemUpsizeSuctionDischarge = true;
                            tbi.systemUpsizeLiquid = true;
                        }
                    }
                    if (isFSM465 || isFSM810)
                    {
                        ApplyFSMUpsizeRules(tbi, mainLength, L1equivLength, system.getSystemType(sa.TALVATOData));
                    }
                    if (miniSystemType && system.IsMiniSystemRuleForManualUpsizeSatisfied())
                    {
                        tbi.systemUpsizeSuctionDischarge = true;
                    }
                }
                // The GHP rules set branch flags, so they must run before the copy below moves
                // branch flags onto pipes.
                if (ghpSystemType)
                {
                    ApplyGHPUpsizing();
                }
            }
            // Each pipe with a child branch takes the flags of the first such branch, which may be
            // false. Pipes without child branches keep the flags they already had.
            for (int i = 0; i < system.Pipes.Count; i++)
            {
                TPipe currentPipe = (TPipe)system.Pipes[i];
                for (int j = 0; j < system.Branches.Count; j++)
                {
                    TBranchImageLocation currentTBI = (TBranchImageLocation)system.Branches[j];
                    if (currentTBI.parentObject == currentPipe)
                    {
                        currentPipe.liquidUpsized = currentTBI.systemUpsizeLiquid;
                        currentPipe.suctionDischargeUpsized = currentTBI.systemUpsizeSuctionDischarge;
                        break;
                    }
                }
            }

            // For non-GHP systems, any upsized pipe forces every pipe above it up to the main pipe
            // to be upsized as well, so no upstream pipe stays smaller.
            if (!ghpSystemType)
            {
                for (int i = 0; i < system.Pipes.Count; i++)
                {
                    TPipe currentPipe = (TPipe)system.Pipes[i];
                    if (currentPipe.liquidUpsized)
                    {
                        forceUpstreamLiquidUpsize(currentPipe);
                    }
                    if (currentPipe.suctionDischargeUpsized)
                    {
                        forceUpstreamSuctionDischargeUpsize(currentPipe);
                    }
                }
            }

            for (int j = 0; j < system.Pipes.Count; j++)
            {
                TPipe tp = (TPipe)system.Pipes[j];
                if (tp.liquidUpsized || tp.suctionDischargeUpsized)
                {
                    bool is3Way = system.isPipe3Way(tp);
                    bool ghpM2ThreePipe = false;
                    if (system.OutdoorUnits.Count > 0 && system.getSystemType(sa.TALVATOData) == "GHP" &&
                        ((TOutdoor)system.OutdoorUnits[0]).Model.Contains("M2"))
                    {
                        ghpM2ThreePipe = true;
                    }
                    // A flagged pipe is stepped up from its current size ID, which for GHP EU
                    // systems may already be a fixed ID set by PrepeareEUGhpPipeSizes or
                    // PrepeareEUMainPipe.
                    tp.pipeSizeID = TPipeUpsizing.getNextSizeUp(sa.TALVATOData, tp.pipeSizeID, is3Way, tp,
                                                              TIndicationSettings.EU_Pipe_Sizes, ghpM2ThreePipe, 
                                                              ghpSystemType, system.OutdoorUnits.Count, system.GetTotalIndoorsNominalCooling());
                }
            }
        }

        /// <summary>
        /// Uses the real L1 length rather than the equivalent length, and the capacity ratio as a
        /// percentage. For example, a ratio of 1.32 becomes 132, which is above 130 and triggers
        /// upsizing.
        /// </summary>
        private void ApplyGHPUpsizing()
        {
            var realLength = system.getL1RealLength(true);
            var capacityRatio = getCapacityRatio() * 100f;

            var mainPipe = system.FindMainPipe();
            if (!ReferenceEquals(mainPipe, null))
            {
                if (capacityRatio > 130f || realLength > 90f)
                {
                    List<TPipe> pipesWithAlteredSize = null;

                    // Three-pipe systems pick every pipe with more than 35.5 of downstream
                    // capacity. Two-pipe systems pick branch-to-branch pipes, may receive fixed EU
                    // sizes, and have their indoor pipes resized directly.
                    if (system.threePipe)
                    {
                        pipesWithAlteredSize =
                            system.Pipes.Cast<TPipe>().Where(pipe => pipe.downstreamCapacity > 35.5f).ToList();
                    }
                    else
                    {
                        pipesWithAlteredSize =
                            system.Pipes.Cast<TPipe>().Where(IsPipeBranchToBranch).ToList();

                        if (TIndicationSettings.EU_Pipe_Sizes)
                        {
                            PrepeareEUGhpPipeSizes(pipesWithAlteredSize);
                            PrepeareEUMainPipe(mainPipe);
                        }

                        UpsizeIndoorPipes();
                    }

                    // The main pipe is always included, so its child branch also gets upsize
                    // flags.
                    pipesWithAlteredSize.Add(mainPipe);
                    SetGhpPipesUpsizeFlags(pipesWithAlteredSize);
                }
            }
        }

        /// <summary>
        /// Sets the pipe above each indoor unit to a fixed size ID by nominal cooling band: above
        /// 22.4 up to 28 only for high-wall split units, above 28 up to 56, and above 56 up to 71.
        /// For example, 45 falls in the second band. Other units, and units with no parent pipe,
        /// keep their size.
        /// </summary>
        private void UpsizeIndoorPipes()
        {
            int? indoorPipeSizeId;

            var afectedIndoors = system.DrawingObjects.OfType<TIndoor>();
            foreach (var indoor in afectedIndoors)
            {
                indoorPipeSizeId = null;

                if (22.4f < indoor.NominalCooling &&
                    indoor.NominalCooling <= 28f &&
                    indoor.IndoorDataObject.division.group.GroupType == IndoorGroupType.High_Wall_Split)
                {
                    indoorPipeSizeId = TIndicationSettings.EU_Pipe_Sizes ? 57 : 11;
                }
                else if (28f < indoor.NominalCooling && indoor.NominalCooling <= 56f)
                {
                    indoorPipeSizeId = TIndicationSettings.EU_Pipe_Sizes ? 62 : 16;
                }
                else if (56f < indoor.NominalCooling && indoor.NominalCooling <= 71f)
                {
                    indoorPipeSizeId = TIndicationSettings.EU_Pipe_Sizes ? 64 : 32;
                }

                if (indoor.parentObject != null && indoorPipeSizeId.HasValue)
                {
                    indoor.parentObject.pipeSizeID = indoorPipeSizeId.Value;
                }
            }
        }

        private void PrepeareEUMainPipe(TPipe mainPipe)
        {
            // If any outdoor unit matches one model, compared case-insensitively, the main pipe
            // gets a fixed size ID.
            bool hasModelU30 = system.OutdoorUnits.Cast<TOutdoor>().Any(outdoor => outdoor.Model.Equals("U-30GE2E5", StringComparison.OrdinalIgnoreCase));
            if (hasModelU30)
            {
                mainPipe.pipeSizeID = 30;
            }
        }

        /// <summary>
        /// Capacities above 28 up to 35.5, and above 71 up to 101, get fixed size IDs; every other
        /// capacity keeps its size.
        /// </summary>
        private void PrepeareEUGhpPipeSizes(IEnumerable<TPipe> pipesToProcess)
        {
            foreach (var pipe in pipesToProcess)
            {
                if (28f < pipe.downstreamCapacity && pipe.downstreamCapacity <= 35.5f)
                {
                    pipe.pipeSizeID = 11;
                }
                else if (71f < pipe.downstreamCapacity && pipe.downstreamCapacity <= 101f)
                {
                    pipe.pipeSizeID = 30;
                }
            }
        }

        /// <summary>
        /// Each pipe's flags are set on the one branch hanging from it. SingleOrDefault throws if
        /// more than one branch has the same parent pipe; a pipe with no branch is skipped.
        /// </summary>
        private void SetGhpPipesUpsizeFlags(IEnumerable<TPipe> pipesToUpsize)
        {
            TPipe mainPipe = system.FindMainPipe();

            foreach (var pipeToUpsize in pipesToUpsize)
            {
                var affectedBranch =
                    system.Branches.Cast<TBranchImageLocation>().SingleOrDefault(
                        branch => ReferenceEquals(branch.parentObject, pipeToUpsize));

                if (affectedBranch != null)
                {
                    if (system.threePipe)
                    {
                        affectedBranch.systemUpsizeSuctionDischarge = true;
                    }
                    else
                    {
                        // For the main pipe, suction and discharge are set to whether the outdoor
                        // capacity above it is at most 101, so a larger total can turn off a flag
                        // set by earlier rules.
                        if (pipeToUpsize.mainPipe)
                        {
                            affectedBranch.systemUpsizeSuctionDischarge = pipeToUpsize.OutdoorCapacityUpstream <= 101f;
                        }
                        else
                        {
                            // For another pipe, suction and discharge are set when either the main
                            // pipe's outdoor capacity or the pipe's own downstream capacity is at
                            // most 101. For example, 112 upstream and 80 downstream sets it.
                            // Liquid is always set in two-pipe systems.
                            if (mainPipe.OutdoorCapacityUpstream <= 101f || pipeToUpsize.downstreamCapacity <= 101f)
                            {
                                affectedBranch.systemUpsizeSuctionDischarge = true;
                            }
                        }

                        affectedBranch.systemUpsizeLiquid = true;
                    }
                }
            }
        }

        /// <summary>
        /// Only FSM_8_10 branches hanging from the main pipe are affected, upsizing both lines when
        /// the main tubing length is above 60 or L1 is above 90; FSM_4_5_6 is left unchanged.
        /// </summary>
        private void ApplyFSMUpsizeRules(TBranchImageLocation branch, float mainTubingLength, float L1Equiv, string systemType)
        {
            if (systemType == "FSM_8_10")
            {
                TPipe pipe = branch.parentObject as TPipe;
                if (pipe != null && pipe.mainPipe)
                {
                    if (mainTubingLength > 60 || L1Equiv > 90)
                    {
                        branch.systemUpsizeSuctionDischarge = true;
                        branch.systemUpsizeLiquid = true;
                    }
                }
            }
        }

        /// <summary>
        /// Climbs from a pipe through its parent branch or SVK to the pipe above, setting the
        /// liquid flag on each one. It stops at the main pipe or at a parent that is neither a
        /// branch nor an SVK, such as an outdoor unit.
        /// </summary>
        private void forceUpstreamLiquidUpsize(TPipe p)
        {
            p.liquidUpsized = true;
            if (!p.mainPipe && p.parentObject != null)
            {
                if (p.parentObject is TBranchImageLocation)
                {
                    TBranchImageLocation tbiTest = (TBranchImageLocation)p.parentObject;
                    if (tbiTest.parentObject is TPipe)
                    {
                        forceUpstreamLiquidUpsize((TPipe)tbiTest.parentObject);
                    }
                }
                else if (p.parentObject is TSolenoid)
                {
                    TSolenoid svkTest = (TSolenoid)p.parentObject;
                    if (svkTest.parentObject != null)
                    {
                        forceUpstreamLiquidUpsize(svkTest.parentObject);
                    }
                }
            }
        }

        /// <summary>
        /// Same climb as the liquid version, but it sets the suction and discharge flag instead.
        /// </summary>
        private void forceUpstreamSuctionDischargeUpsize(TPipe p)
        {
            p.suctionDischargeUpsized = true;
            if (!p.mainPipe && p.parentObject != null)
            {
                if (p.parentObject is TBranchImageLocation)
                {
                    TBranchImageLocation tbiTest = (TBranchImageLocation)p.parentObject;
                    if (tbiTest.parentObject is TPipe)
                    {
                        forceUpstreamSuctionDischargeUpsize((TPipe)tbiTest.parentObject);
                    }
                }
                else if (p.parentObject is TSolenoid)
                {
                    TSolenoid svkTest = (TSolenoid)p.parentObject;
                    if (svkTest.parentObject != null)
                    {
                        forceUpstreamSuctionDischargeUpsize(svkTest.parentObject);
                    }
                }
            }
        }

        /// <summary>
        /// Recomputes pipeAboveIndoor for every indoor unit and refreshes the correction factors
        /// window. Only for split type 4 does it number the double-twin levels from the first main
        /// pipe.
        /// </summary>
        public void PerformRefreshBranchesFinallyBlock(ArrayList multiSelectionList)
        {
            for (int i = 0; i < system.DrawingObjects.Count; i++)
            {
                if (system.DrawingObjects[i] is TIndoor)
                {
                    TIndoor ti = (TIndoor)system.DrawingObjects[i];
                    ti.pipeAboveIndoor = IsPipeAboveIndoor(ti);
                }
            }
            // A non-empty selection shows the first selected indoor unit, and an empty one shows
            // none. With no list at all, the window is updated only when a main form exists.
            if (multiSelectionList != null)
            {
                if (multiSelectionList.Count > 0)
                {
                    TfrmMain.Current.correctionFactorsWindow.update(system, ((TMultiSelectionObject)multiSelectionList[0]).indoorObject);
                }
                else
                {
                    TfrmMain.Current.correctionFactorsWindow.update(system, null);
                }
            }
            else if (TfrmMain.Current != null)
                TfrmMain.Current.correctionFactorsWindow.update(system, null);

            if (system.SplitSystemType == 4)
            {
                for (int j = 0; j < system.Pipes.Count; j++)
                {
                    TPipe currentPipe = (TPipe)system.Pipes[j];
                    if (currentPipe.mainPipe)
                    {
                        setDoubleTwinLevelNumbers(currentPipe, 0);
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Probes a vertical segment from the unit's centre (offset 0.5, 0.5) up to offset 0.1, and
        /// if nothing touches it, down to offset 0.9. Only the case "a line below and none above"
        /// returns false; a line above, or no line at all, returns true.
        /// </summary>
        private bool IsPipeAboveIndoor(TIndoor tbi)
        {
            TPipeLine tpl = new TPipeLine();
            tpl.PipeStart = new System.Drawing.PointF(tbi.XPos + 0.5f, tbi.YPos + 0.5f);
            tpl.PipeEnd = new System.Drawing.PointF(tbi.XPos + 0.5f, tbi.YPos + 0.1f);
            bool isPipeVisuallyAbove = false;
            bool isPipeVisuallyBelow = false;
            for (int i = 0; i < system.PipeLines.Count; i++)
            {
                if (system.linesOverLapOrCross(tpl, system.PipeLines[i] as TPipeLine))
                {
                    isPipeVisuallyAbove = true;
                    break;
                }
                if (system.linesAreSame(tpl, system.PipeLines[i] as TPipeLine))
                {
                    isPipeVisuallyAbove = true;
                    break;
                }
            }
            if (!isPipeVisuallyAbove)
            {
                tpl.PipeEnd = new System.Drawing.PointF(tbi.XPos + 0.5f, tbi.YPos + 0.9f);
                for (int i = 0; i < system.PipeLines.Count; i++)
                {
                    if (system.linesOverLapOrCross(tpl, system.PipeLines[i] as TPipeLine))
                    {
                        isPipeVisuallyBelow = true;
                        break;
                    }
                    if (system.linesAreSame(tpl, system.PipeLines[i] as TPipeLine))
                    {
                        isPipeVisuallyBelow = true;
                        break;
                    }
                }
            }
            if ((isPipeVisuallyAbove) && (!isPipeVisuallyBelow))
                return true;
            else if (!isPipeVisuallyAbove)
            {
                if (isPipeVisuallyBelow)
                    return false;
            }
            return true;
        }

        /// <summary>
        /// Gives the indoor unit on the pipe the current level, gives the first branch on it the
        /// same level, and gives pipes under that branch level + 1. For example, the branch on the
        /// main pipe is 0 and the units and branches on its child pipes are 1.
        /// </summary>
        private void setDoubleTwinLevelNumbers(TPipe currentPipe, int currentLevel)
        {
            for (int i = 0; i < system.DrawingObjects.Count; i++)
            {
                if (system.DrawingObjects[i] is TIndoor)
                {
                    TIndoor currentIU = (TIndoor)system.DrawingObjects[i];
                    if (currentIU.parentObject == currentPipe)
                    {
                        currentIU.doubleTwinLevel = currentLevel;
                        break;
                    }
                }
            }
            for (int i = 0; i < system.Branches.Count; i++)
            {
                TBranchImageLocation currentTBI = (TBranchImageLocation)system.Branches[i];
                if (currentTBI.parentObject == currentPipe)
                {
                    currentTBI.doubleTwinLevel = currentLevel;
                    currentLevel++;
                    for (int j = 0; j < system.Pipes.Count; j++)
                    {
                        TPipe currentPipe2 = (TPipe)system.Pipes[j];
                        if (currentPipe2.parentObject == currentTBI)
                        {
                            setDoubleTwinLevelNumbers(currentPipe2, currentLevel);
                        }
                    }
                    break;
                }
            }
        }

        /// <summary>
        /// Only a system with an extension is processed; its before-extension copy is optionally
        /// prepared first, then resized by a separate instance so that flag resets and double-SVK
        /// marking are skipped for it.
        /// </summary>
        public void PerformRecalculatePipeDiametersForBeforeExtensionSystem(bool isNeedToPrepareSystem)
        {
            if (system.IsHasExtension())
            {
                if(isNeedToPrepareSystem)
                    system.PrepareBeforeExtensionSystem(sa);
                SysUtils tempUtils = new SysUtils(sa, system.SystemBeforeExtension);
                tempUtils.RecalculatePipeDiameters(true);
            }
        }

        /// <summary>
        /// Can only set coolingOnly to true; a system already marked cooling only keeps the mark
        /// even if the model is not cooling only.
        /// </summary>
        public void CheckIfOutdoorCoolingOnly(TSystem incomeSystem, TOutdoor incomeOutdoor)
        {
            if (sa.TALVATOData.isOutdoorCoolingOnly(incomeOutdoor.Model))
            {
                incomeSystem.coolingOnly = true;
            }
        }

        /// <summary>
        /// -1 stands for no model selected; clearing doubleSVK matters because sizePipes ORs the
        /// stored value into its pipe size choice.
        /// </summary>
        public void ResetFlagsForSVK(TSolenoid incomeSolenoid)
        {
            incomeSolenoid.doubleSVK = false;
            incomeSolenoid.downstreamDoubleBranchModelID = -1;
            incomeSolenoid.upstreamDoubleBranchModelID = -1;
            incomeSolenoid.SVKModelID = -1;
        }

        /// <summary>
        /// Clears branch models, the outdoor mark and the upsize flags, and makes each branch
        /// visible again; pipeAbove and doubleTwinLevel are not touched here.
        /// </summary>
        public void ResetFlagsForBranches(TSystem incomeSystem)
        {
            for (int i = 0; i < incomeSystem.Branches.Count; i++)
            {
                TBranchImageLocation currentBranch = (TBranchImageLocation)incomeSystem.Branches[i];
                currentBranch.branchModelID = -1;
                currentBranch.outdoor = false;
                currentBranch.visible = true;
                currentBranch.systemUpsizeLiquid = false;
                currentBranch.systemUpsizeSuctionDischarge = false;
            }
        }
    }
}
