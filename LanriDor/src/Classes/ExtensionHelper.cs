using System;
using System.Collections.Generic;

namespace LanriDor.Classes
{
    /***************
     * This class handles setting up automatic ball valves in the system for extended units.
     * Automatic ball valves are placed on the pipes that feed only extension units.
     ***/
    class ExtensionHelper
    {
        // This function wil manage the arrangement of ball valves according to the extension units
        public static void ArrangeBallValvesAccordingToExtensionUnits(TCanvas canvas, TSystem inputSystem) {

            // Get rid of all the previous auto-generated ball valves
            EraseAllAutomaticBallValves(inputSystem);

            // Begin the search to build the tree of pipes and ball valves
            if (inputSystem.IsHasExtension()) {

                // Find the first pipe that is parented to the outdoor unit
                TPipe rootPipe = FindRootPipe(inputSystem);

                // Build a recursive tree that represents the connections between all the pipes in the system
                if (!ReferenceEquals(rootPipe, null)) {
                    // The tree is built downstream from the root pipe; the root node is the only
                    // one flagged as root level.
                    UnitExtensionCountersTreeNode unitExtensionCountersTree = BuildUnitExtensionCountersTree(inputSystem, rootPipe, null, true);

                    // The root pipe doesn't know about the outdoor unit that's above it, so add that now
                    AddRootOutdoorUnitToTree(inputSystem, unitExtensionCountersTree, rootPipe);

                    // This recursive call will place all the automatic ball valves in the correct places
                    ArrangeBallValves(canvas, inputSystem, unitExtensionCountersTree);     
                }
            }
        }

        /// <summary>
        /// Counts the first outdoor unit into the root totals and adds it as a leaf child, so that
        /// root-level IsCountersEqual reflects every unit.
        /// </summary>
        private static void AddRootOutdoorUnitToTree(TSystem inputSystem, UnitExtensionCountersTreeNode unitExtensionCountersTree, TPipe rootPipe) {
            TOutdoor outdoorUnit = inputSystem.OutdoorUnits[0] as TOutdoor;
            // The root totals must change together with the new child, otherwise the parent would
            // hold less than the sum of its children.
            unitExtensionCountersTree.CountUnitsDownstream += 1;
            unitExtensionCountersTree.CountExtensionUnitsDownstream += outdoorUnit.extension ? 1 : 0;

            // The leaf reuses the root pipe because the outdoor unit has no pipe of its own, so
            // this leaf never receives a valve of its own.
            UnitExtensionCountersTreeNode outdoor = new UnitExtensionCountersTreeNode {
                ParentExtensionCountersTreeNode = unitExtensionCountersTree,
                ThisLevelPipe = rootPipe,
                IsRootLevel = false,
                TerminalObject = outdoorUnit,
                CountUnitsDownstream = 1,
                CountExtensionUnitsDownstream = outdoorUnit.extension ? 1 : 0,
            };

            unitExtensionCountersTree.ChildExtensionCountersTreeNodes.Add(outdoor);
        }

        /// <summary>
        /// Returns the last pipe whose parent is the first outdoor unit, or null when there are no
        /// outdoor units or no such pipe.
        /// </summary>
        private static TPipe FindRootPipe(TSystem inputSystem) {
            TPipe foundRootPipe = null;
            if (inputSystem.OutdoorUnits.Count > 0) {

                TOutdoor outdoorUnit = inputSystem.OutdoorUnits[0] as TOutdoor;
                // There is no break, so when several pipes hang off the outdoor unit the last one
                // in the list wins.
                foreach (var pipeTemp in inputSystem.Pipes) {
                    TPipe pipe = pipeTemp as TPipe;
                    if (!ReferenceEquals(pipe, null) && !ReferenceEquals(outdoorUnit, null)) {
                        if (ReferenceEquals(pipe.parentObject, outdoorUnit)) {
                            foundRootPipe = pipe;
                        }
                    }
                }
            }
            return foundRootPipe;
        }

        /// <summary>
        /// Only valves flagged Automatic are removed; valves placed by hand stay.
        /// </summary>
        private static void EraseAllAutomaticBallValves(TSystem inputSystem) {

            // Get the ball valves
            List<TBallValve> ballValves = new List<TBallValve>();
            // Matches are collected first and removed after the loop, because removing from the
            // list while enumerating it would throw.
            foreach (var objectTemp in inputSystem.BallValves) {
                TBallValve ballValve = objectTemp as TBallValve;
                if (!ReferenceEquals(ballValve, null)) {
                    if (ballValve.Automatic) {
                        ballValves.Add(ballValve);
                    }
                }
            }

            // Remove the ball valves that will be replaced with automatic ones.
            foreach (TBallValve ballValve in ballValves) {
                inputSystem.BallValves.Remove(ballValve);
            }
        }

        /// <summary>
        /// Walks down the tree and places one valve per highest subtree that feeds only extension
        /// units; it does not descend below a node that has received a valve.
        /// </summary>
        private static void ArrangeBallValves(TCanvas canvas, TSystem system, UnitExtensionCountersTreeNode unitExtensionCountersTreeNode) {

           // When every unit in the system is an extension unit, no valve is placed at all.
           if (unitExtensionCountersTreeNode.IsRootLevel && unitExtensionCountersTreeNode.IsCountersEqual()) {
                return;
            }

            // This tells me whether the node is even applicable to add one of these new ball valves
            // (i.e., does it's counters reveal any extension units)
            if (unitExtensionCountersTreeNode.CountExtensionUnitsDownstream > 0) {

                // This tells me whether we want to place an automatic ball valve on the pipe
                // that feeds all the downstream units
                bool isNodeExtensionOnly = IsNodeExtensionOnly(unitExtensionCountersTreeNode);

                // The check looks at the children, so a node qualifies only when each child branch
                // is entirely extension.
                UnitExtensionCountersTreeNode parentNode = unitExtensionCountersTreeNode.ParentExtensionCountersTreeNode;
                bool isSharingParentPipe = !ReferenceEquals(parentNode, null) && ReferenceEquals(parentNode.ThisLevelPipe, unitExtensionCountersTreeNode.ThisLevelPipe);
                if (isNodeExtensionOnly && !isSharingParentPipe) {

                    // Set the ball valve on the branch that feeds ALL these grand/great grandchildren
                    SetAutomaticBallValveOnPipe(canvas, system, unitExtensionCountersTreeNode.ThisLevelPipe);

                }
                else {

                    // Otherwise, we're interested in the counts of the children, not the counts of the parent.
                    foreach (UnitExtensionCountersTreeNode extensionNode in unitExtensionCountersTreeNode.ChildExtensionCountersTreeNodes) {
                        // Only children that have extension units below them do anything in the
                        // recursive call.
                        ArrangeBallValves(canvas, system, extensionNode);
                    }
                }
            }
        }

        /// <summary>
        /// A leaf qualifies by its own counters; an inner node qualifies only if every child does.
        /// For example, children with counts 2/2 and 1/1 qualify, but 2/2 and 3/1 do not.
        /// </summary>
        private static bool IsNodeExtensionOnly(UnitExtensionCountersTreeNode unitExtensionCountersTreeNode) {
            bool isNodeExtensionOnly = false;

            // If there are no children, then return true (or false) based on if this node has all extension units.
            if (unitExtensionCountersTreeNode.ChildExtensionCountersTreeNodes.Count == 0) {
                isNodeExtensionOnly = unitExtensionCountersTreeNode.IsCountersEqual();
            }
            else {
                // Loop thru the child nodes looking for all that
                // are extension only, if any child node is not, then we're not all extension only.
                foreach (UnitExtensionCountersTreeNode child in unitExtensionCountersTreeNode.ChildExtensionCountersTreeNodes) {
                    // Each pass overwrites the result, and the loop breaks on the first false, so
                    // the value left is true only if all children were equal.
                    isNodeExtensionOnly = child.IsCountersEqual();
                    if (!isNodeExtensionOnly) {
                        break;
                    }
                }
                // We should be left with the final value from the last call to IsCountersEqual()
            }
            return isNodeExtensionOnly;
        }

        // This guys recursively builds up a tree of the UnitExtensionCountersTreeNode structures
        private static UnitExtensionCountersTreeNode BuildUnitExtensionCountersTree(TSystem inputSystem, TPipe inputPipe, UnitExtensionCountersTreeNode parentExtensionCountersTreeNode, bool isRootLevel) {
            // Each pipe has at most one downstream terminal, looked up by which object has this
            // pipe as its parent; it may be null, giving a node with zero counts.
            TImageObject terminalUnitForPipe = FindTerminalUnitForPipe(inputSystem, inputPipe, true);
            UnitExtensionCountersTreeNode thisLevelExtensionCountersTreeNode = new UnitExtensionCountersTreeNode {
                ParentExtensionCountersTreeNode = parentExtensionCountersTreeNode,
                ThisLevelPipe = inputPipe,
                IsRootLevel = isRootLevel,
                TerminalObject = terminalUnitForPipe,
            };

            // Find the child object(s)
            HandleBranchTerminalUnitNode(inputSystem, thisLevelExtensionCountersTreeNode, terminalUnitForPipe);
            // These handlers test the terminal's type and do nothing for other types, so their
            // order does not matter; at most one of them applies.
            HandleSolenoidTerminalUnitNode(inputSystem, thisLevelExtensionCountersTreeNode, terminalUnitForPipe);
            HandleIndoorUnitNode(thisLevelExtensionCountersTreeNode, terminalUnitForPipe);
            HandleOutdoorUnitNode(thisLevelExtensionCountersTreeNode, terminalUnitForPipe);

            return thisLevelExtensionCountersTreeNode;
        }

        /// <summary>
        /// An outdoor unit found downstream counts as one unit, and as one extension unit when it
        /// is flagged extension.
        /// </summary>
        private static void HandleOutdoorUnitNode(UnitExtensionCountersTreeNode thisLevelExtensionCountersTreeNode, TImageObject terminalUnitForPipe) {
            
            // Handles a possible terminal unit being an outdoor
            TOutdoor outdoor = terminalUnitForPipe as TOutdoor;
            if (!ReferenceEquals(outdoor, null)) {
                thisLevelExtensionCountersTreeNode.CountUnitsDownstream += 1;
                if (outdoor.extension) {
                    thisLevelExtensionCountersTreeNode.CountExtensionUnitsDownstream += 1;
                }
            }
        }

        /// <summary>
        /// An indoor unit is a leaf that counts as one unit, plus one extension unit when flagged.
        /// </summary>
        private static void HandleIndoorUnitNode(UnitExtensionCountersTreeNode thisLevelExtensionCountersTreeNode, TImageObject terminalUnitForPipe) {
            // Handles a possible terminal unit being an indoor
            TIndoor indoor = terminalUnitForPipe as TIndoor;
            if (!ReferenceEquals(indoor, null)) {
                thisLevelExtensionCountersTreeNode.CountUnitsDownstream += 1;
                if (indoor.extension) {
                    thisLevelExtensionCountersTreeNode.CountExtensionUnitsDownstream += 1;
                }
            }
        }

        /// <summary>
        /// A solenoid passes flow to a single downstream pipe; that subtree becomes the only child,
        /// and its totals are added to this node.
        /// </summary>
        private static void HandleSolenoidTerminalUnitNode(TSystem inputSystem, UnitExtensionCountersTreeNode thisLevelExtensionCountersTreeNode, TImageObject terminalUnitForPipe) {
            TSolenoid solenoidImageObject = terminalUnitForPipe as TSolenoid;
            if (!ReferenceEquals(solenoidImageObject, null)) {

                //Solenoid, and now we need to check what pipe is downstream.
                TPipe downstreamPipe = FindChildPipeForSolenoid(inputSystem, solenoidImageObject);

                // If there is no downstream pipe, the solenoid gets no child.
                if (!ReferenceEquals(downstreamPipe, null)) {
                    // Build the node for this level of the tree
                    UnitExtensionCountersTreeNode pipeExtensionCountersTreeNode = BuildUnitExtensionCountersTree(inputSystem, downstreamPipe, thisLevelExtensionCountersTreeNode, false);
                    thisLevelExtensionCountersTreeNode.ChildExtensionCountersTreeNodes.Add(pipeExtensionCountersTreeNode);

                    // Add up the income
                    thisLevelExtensionCountersTreeNode.CountUnitsDownstream += pipeExtensionCountersTreeNode.CountUnitsDownstream;
                    thisLevelExtensionCountersTreeNode.CountExtensionUnitsDownstream += pipeExtensionCountersTreeNode.CountExtensionUnitsDownstream;
                }
            }
        }

        /// <summary>
        /// A branch can feed several pipes; each one becomes a child subtree, and the totals add
        /// up. For example, children with 3/1 and 2/2 give 5/3.
        /// </summary>
        private static void HandleBranchTerminalUnitNode(TSystem inputSystem, UnitExtensionCountersTreeNode thisLevelExtensionCountersTreeNode, TImageObject terminalUnitForPipe) {
            // The root level terminal unit will return as a branch location, in which we need
            // to findall downstream pipe(s)
            TBranchImageLocation branchImageLocation = terminalUnitForPipe as TBranchImageLocation;
            if (!ReferenceEquals(branchImageLocation, null)) {

                // The list is null when the system has no pipes at all.
                List<TPipe> parentedToBranchPipes = FindChildPipesForBranch(inputSystem, branchImageLocation);
                foreach (TPipe parentedToBranchPipe in parentedToBranchPipes) {

                    // Build the node for this level of the tree
                    UnitExtensionCountersTreeNode pipeExtensionCountersTreeNode = BuildUnitExtensionCountersTree(inputSystem, parentedToBranchPipe, thisLevelExtensionCountersTreeNode, false);
                    thisLevelExtensionCountersTreeNode.ChildExtensionCountersTreeNodes.Add(pipeExtensionCountersTreeNode);

                    // Add up the income
                    thisLevelExtensionCountersTreeNode.CountUnitsDownstream += pipeExtensionCountersTreeNode.CountUnitsDownstream;
                    thisLevelExtensionCountersTreeNode.CountExtensionUnitsDownstream += pipeExtensionCountersTreeNode.CountExtensionUnitsDownstream;
                }


            }
        }

        /// <summary>
        /// Returns the first pipe parented to the solenoid, or null if there is none.
        /// </summary>
        private static TPipe FindChildPipeForSolenoid(TSystem inputSystem, TSolenoid tSolenoid) {
            TPipe foundRootPipe = null;
            foreach (var pipeTemp in inputSystem.Pipes) {
                TPipe pipe = pipeTemp as TPipe;
                if (!ReferenceEquals(pipe, null)) {
                    if (ReferenceEquals(pipe.parentObject, tSolenoid)) {
                        foundRootPipe = pipe;
                        break;
                    }
                }
            }

            return foundRootPipe;
        }

        // This searches the system stuff and returns the terminal unit if found
        private static TImageObject FindTerminalUnitForPipe(TSystem inputSystem, TPipe currentPipe, bool isLookDownstream) {
            TImageObject terminalUnit = null;

            // Look in collection of unit objects
            terminalUnit = LookAtCollectionForTerminalUnit(inputSystem.DrawingObjects, currentPipe, isLookDownstream);

            // Look in collection of branches
            if (ReferenceEquals(terminalUnit, null)) {
                terminalUnit = LookAtCollectionForTerminalUnit(inputSystem.Branches, currentPipe, isLookDownstream);
            }

            // Look in collection of outdoor units
            if (ReferenceEquals(terminalUnit, null)) {
                terminalUnit = LookAtCollectionForTerminalUnit(inputSystem.OutdoorUnits, currentPipe, isLookDownstream);
            }
            return terminalUnit;
        }

        // This searches the given collection for one where the parent canvas object references the given pipe
        private static TImageObject LookAtCollectionForTerminalUnit(System.Collections.ArrayList collection, TPipe currentPipe, bool isLookDownstream) {
            
            TImageObject terminalImageObject = null;

            foreach (var unitTemp in collection) {
                
                // If we're looking at a branch object
                TBranchImageLocation imageUnit = unitTemp as TBranchImageLocation;
                if (!ReferenceEquals(imageUnit, null)) {
                    if (isLookDownstream && ReferenceEquals(imageUnit.parentObject, currentPipe)) {
                        terminalImageObject = imageUnit;
                        break;
                    }
                    else if (!isLookDownstream && ReferenceEquals(currentPipe.parentObject, imageUnit)) {
                        terminalImageObject = imageUnit;
                        break;
                    }

                    continue;
                }

                // If we're looking at image object
                TImageObject imageObject = unitTemp as TImageObject;
                if (!ReferenceEquals(imageObject, null)) {
                    if (isLookDownstream && ReferenceEquals(imageObject.parentObject, currentPipe)) {

                        terminalImageObject = imageObject;
                        break;
                    }
                    else if (!isLookDownstream && ReferenceEquals(currentPipe.parentObject, imageObject)) {

                        terminalImageObject = imageObject;
                        break;
                    }
                    continue;
                }
            }

            return terminalImageObject;
        }

        // This will find the pipe(s) below/downstream of the given branch object
        private static List<TPipe> FindChildPipesForBranch(TSystem inputSystem, TBranchImageLocation inputBranch) {
            // Stays null when the system has no pipes.
            List<TPipe> foundChildBranchPipes = null;

            if (inputSystem.Pipes.Count > 0) {

                // Create the collection
                foundChildBranchPipes = new List<TPipe>();

                // Loop thru checking for all pipes parented to this branch object
                foreach (var pipeTemp in inputSystem.Pipes) {
                    TPipe pipe = pipeTemp as TPipe;
                    if (!ReferenceEquals(pipe, null)) {
                        if (ReferenceEquals(pipe.parentObject, inputBranch)) {
                            foundChildBranchPipes.Add(pipe);
                        }
                    }
                }
            }
            return foundChildBranchPipes;
        }
        
        // This sets the proper ball valve on the given pipe.  Ball valves are stored in the
        // system as TImageObjects, which is similar to the image objects, but indoors, branches,
        // etc, are other subclsses
        private static void SetAutomaticBallValveOnPipe(TCanvas canvas, TSystem system, TPipe inputPipe) {

            // We need to make 2 passes at finding places to snap the ball valves
            // first see if we can use any 'hotspots'
            List<TSelectArea> allAvailableHotspots = FindAllAvailableHotSpotsForPipe(canvas, system, inputPipe);

            // Clean up any mess and error ball valve locations
            RemoveAllExtraBallvalvesOnPipe(system, allAvailableHotspots);

            // If we have at least one hotspot available, use the first one for the ball valve
            if (allAvailableHotspots.Count > 0) {
                // The hotspot order follows the order of the pipe lines and then the canvas
                // hotspot order.
                TSelectArea firstEmptyHotspot = allAvailableHotspots[0];
                SetUpBallValve(system, firstEmptyHotspot.realX, firstEmptyHotspot.realY);
            }
            else if (inputPipe.PipeLines.Count > 0){
                // If we get here, it means that there wasn't a free hotspot on the pipe to place our
                // auto valve.  So we place it right on the pipe itself, just past the lower end
                // of the first pipe line.
                SetUpBallValveDirectlyToPipeLine(system, inputPipe.PipeLines[0] as TPipeLine);
            }
        }

        // This is called to get the automatic ball valve right onto the first point ("baseline of pipe") in the pipeLine.
        private static void SetUpBallValveDirectlyToPipeLine(TSystem system, TPipeLine pipeLine) {

            // Get the info about the pipe lines
            float x, y;
            // Places the valve 0.1 beyond the smaller coordinate of the first pipe line. For
            // example, a vertical line running from y 5 to y 2 gives y = 2.1.
            bool isInputPipeLineVertical = IsPipeLineVertical(pipeLine);
            bool isInputPipeLineVerticalReverse = IsVerticalPipeLineReverse(pipeLine);
            bool isInputPipeLineHorizontalReverse = IsHorizontalPipeLineReverse(pipeLine);

            if (isInputPipeLineVertical) {

                // Same x as the pipe line, y is 0.1 past the lower end of the pipe line

                x = pipeLine.PipeStart.X;
                // A reversed line has its smaller Y at PipeEnd.
                y = (isInputPipeLineVerticalReverse ? pipeLine.PipeEnd.Y : pipeLine.PipeStart.Y) + 0.1F;
            } else {
                // Same y as the pipe line, x is 0.1 past the lower end of the pipe line

                x = (isInputPipeLineHorizontalReverse ? pipeLine.PipeEnd.X : pipeLine.PipeStart.X) + 0.1F;
                y = pipeLine.PipeStart.Y;
            }
            SetUpBallValve(system, x, y);
        }

        // This creates the ball valve, sets the members and position, and inserts it into the model
        private static void SetUpBallValve(TSystem system, float x, float y) {

            // Create the new ball valve
            TBallValve newBallValve;
            // The Automatic flag lets the next run erase this valve.
            newBallValve = new TBallValve {
                Automatic = true,
            };

            newBallValve.XPos = x;
            newBallValve.YPos = y;
            
            // Put the ball valve in the system
            system.BallValves.Add(newBallValve);
        }

        // This checks all the given hotspots and erases any existing ball valves that
        // are at any of those places
        private static void RemoveAllExtraBallvalvesOnPipe(TSystem system, List<TSelectArea> allAvailableHotspots) {
            // Deletes every valve, manual or automatic, that sits exactly on one of the free
            // hotspots.
            List<TBallValve> ballValvesToDelete = new List<TBallValve>();

            // Get the ball valves
            foreach (var objectTemp in system.BallValves) {
                TBallValve ballValve = objectTemp as TBallValve;
                if (!ReferenceEquals(ballValve, null)) {

                    // If any of the ball valves are at any of the hotspots then delete the ball valve
                    TSelectArea overlappingHotspot = HotspotOccupiedByImageObject(allAvailableHotspots, ballValve);
                    if (!ReferenceEquals(overlappingHotspot, null)) {
                        ballValvesToDelete.Add(ballValve);
                    }
                }
            }

            // Remove the ball valves that will be replaced with new ones.
            foreach (TBallValve ballValve in ballValvesToDelete) {
                system.BallValves.Remove(ballValve);
            }
        }

        // This searches all selection hotspots for any that live on the given input pipe
        private static List<TSelectArea> FindAllAvailableHotSpotsForPipe(TCanvas canvas, TSystem system, TPipe inputPipe) {
            // Collects the visible hotspots lying on any line of the pipe, minus those already
            // holding a branch or solenoid.
            List<TSelectArea> allAvailableHotspots = new List<TSelectArea>();

            // loop thru the pipes
            foreach (var pipeLineTemp in inputPipe.PipeLines) {
                TPipeLine pipeLine = pipeLineTemp as TPipeLine;
                if (!ReferenceEquals(pipeLine, null)) {

                    // Find all the hotspots for this pipe line
                    FindAllHotpotsForPipeLine(canvas, allAvailableHotspots, pipeLine);
                }
            }

            // Remove hotspots that are occupied by branches and solenoids
            RemoveOccupiedHotspots(system, allAvailableHotspots);
            return allAvailableHotspots;
        }

        private static void RemoveOccupiedHotspots(TSystem system, List<TSelectArea> allAvailableHotspots) {

            // Loop thru the branches
            foreach (var branchTemp in system.Branches) {
                TBranchImageLocation branch = branchTemp as TBranchImageLocation;
                if (!ReferenceEquals(branch, null)) {
                    TSelectArea overlappingHotspot = HotspotOccupiedByImageObject(allAvailableHotspots, branch);
                    if (!ReferenceEquals(overlappingHotspot, null)) {
                        allAvailableHotspots.Remove(overlappingHotspot);
                    }
                }
            }

            // loop thru all the image objects, to get to the solenoids (< 3 pipe systems can't have solenoids)
            if (system.threePipe) {
                foreach (var imageObject in system.DrawingObjects) {
                    TSolenoid solenoid = imageObject as TSolenoid;
                    if (!ReferenceEquals(solenoid, null)) {
                        TSelectArea overlappingHotspot = HotspotOccupiedByImageObject(allAvailableHotspots, solenoid);
                        if (!ReferenceEquals(overlappingHotspot, null)) {
                            allAvailableHotspots.Remove(overlappingHotspot);
                        }
                    }
                }
            }
        }
                
        // Inspects the given collection for a selection hotspot that overlaps the given location
        private static TSelectArea HotspotOccupiedByImageObject(List<TSelectArea> allAvailableHotspots, TImageObject imageObject) {
            // Matches by exact position within the MathUtils tolerance. A branch matches on either
            // x/y or XPos/YPos.
            TSelectArea foundMatchingHotSpot = null;
            foreach (TSelectArea selectArea in allAvailableHotspots) {

                // Understand that the branch is a TImageObject, but it
                // also has 'x' and 'y' besides 'XPos' and 'YPos'
                // so, we need to check both here
                TBranchImageLocation branchImageLocation = imageObject as TBranchImageLocation;
                if (!ReferenceEquals(branchImageLocation, null) && MathUtils.Equals(selectArea.realX, branchImageLocation.x) && MathUtils.Equals(selectArea.realY, branchImageLocation.y)) {
                    foundMatchingHotSpot = selectArea;
                    break;
                }
                if (MathUtils.Equals(selectArea.realX, imageObject.XPos) && MathUtils.Equals(selectArea.realY, imageObject.YPos)) {
                    foundMatchingHotSpot = selectArea;
                    break;

                }
            }
            return foundMatchingHotSpot;
        }

        // Iterate thru the hotspots that are on the screen and see if any are on top of
        // the given input pipe line.  Compare using MathUtil since they're both floats.
        private static void FindAllHotpotsForPipeLine(TCanvas canvas, List<TSelectArea> hotspotsCollection, TPipeLine inputPipeLine) {

            // Get the info to compare
            bool isInputPipeLineVertical = IsPipeLineVertical(inputPipeLine);
            bool isInputPipeLineVerticalReverse = IsVerticalPipeLineReverse(inputPipeLine);
            bool isInputPipeLineHorizontalReverse = IsHorizontalPipeLineReverse(inputPipeLine);

            // Iterate
            foreach (var selectAreaTemp in canvas.SelectHotspots) {
                TSelectArea selectArea = selectAreaTemp as TSelectArea;
                if (ReferenceEquals(selectArea, null)) {
                    continue;
                }

                // Skip hidden hotspots
                if (!selectArea.visible) {
                    continue;
                }

                // Don't waste time
                if (hotspotsCollection.Contains(selectArea)) {
                    continue;
                }

                // If the input pipe is vertical and the hotspot is the same 'X' value
                if (isInputPipeLineVertical && MathUtils.Equals(selectArea.realX, inputPipeLine.PipeStart.X)) {
                    
                    // We have to be carful here between normal and reverse pipe lines.
                    if (!isInputPipeLineVerticalReverse && (selectArea.realY >= inputPipeLine.PipeStart.Y && selectArea.realY <= inputPipeLine.PipeEnd.Y) ||
                         isInputPipeLineVerticalReverse && (selectArea.realY >= inputPipeLine.PipeEnd.Y && selectArea.realY <= inputPipeLine.PipeStart.Y)) {

                        hotspotsCollection.Add(selectArea);
                    }
                }
                else if (!isInputPipeLineVertical && MathUtils.Equals(selectArea.realY, inputPipeLine.PipeStart.Y)) {

                    // We have to be carful here between normal and reverse pipe lines.
                    if (!isInputPipeLineHorizontalReverse && (selectArea.realX >= inputPipeLine.PipeStart.X && selectArea.realX <= inputPipeLine.PipeEnd.X) ||
                         isInputPipeLineHorizontalReverse && (selectArea.realX >= inputPipeLine.PipeEnd.X && selectArea.realX <= inputPipeLine.PipeStart.X)) {

                        hotspotsCollection.Add(selectArea);
                    }
                }
            }

        }

        // This returns true when we're dealing with a vertical pipe
        private static bool IsPipeLineVertical(TPipeLine inputPipeLine) {
            // Since we're using floats, we can't use a normal equality check, we need to use the MathUtil.Equals function
            bool isVertical = MathUtils.Equals(inputPipeLine.PipeStart.X, inputPipeLine.PipeEnd.X) && !MathUtils.Equals(inputPipeLine.PipeStart.Y, inputPipeLine.PipeEnd.Y);
            return isVertical;
        }

        // This returns true when we're dealing with an 'upside-down' pipe
        private static bool IsVerticalPipeLineReverse(TPipeLine inputPipeLine) {
            return inputPipeLine.PipeStart.Y > inputPipeLine.PipeEnd.Y;
        }

        // This returns true when we're dealing with a 'right to left' pipe
        private static bool IsHorizontalPipeLineReverse(TPipeLine inputPipeLine) {
            return inputPipeLine.PipeStart.X > inputPipeLine.PipeEnd.X;
        }
    }
}
