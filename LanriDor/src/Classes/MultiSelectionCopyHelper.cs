/*
 * Copies a multi-selection of indoor units together with the pipes that link them, checks where
 * the copies would land, and pastes them into a TSystem. CloneMandatoryPipes runs for each
 * selected object. It walks from the unit's parent pipe up through solenoids, storing the branch
 * it reaches in AdjacentBranch and the header flag in IsDownstreamOfHeader. CloneProbablePipes
 * needs both of these to extend each object's pipes to a further branch shared with another copied
 * object, and it then swaps every stored pipe for a deep copy. ApplyPipeLineOffsets fills
 * MovedAdjacentPipes with shifted copies, which HighlightDisallowedCopiedObject reads to paint
 * clashing lines red. PasteMultiSelectionCopiedObjects adds the units and, when translocating,
 * their pipe lines, but only if no unit clashes with existing objects.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using LanriDor.Classes.enums;

namespace LanriDor.Classes
{
    /// <summary>
    /// Keeps no state of its own: every member is static and works on the system, objects and lists
    /// passed in, many of which it changes in place.
    /// </summary>
    public class MultiSelectionCopyHelper
    {
        /// <summary>
        /// For one selected object, fills the clone's AdjacentPipes with the system pipes between
        /// its indoor unit and the first branch upstream. Nothing is added when the original unit
        /// has no parent pipe or no branch lies upstream. The walk also sets
        /// clonedMultiObject.AdjacentBranch when it ends at a branch, and FindProbablePipes needs
        /// that, so this must run for every object before CloneProbablePipes.
        /// </summary>
        public static void CloneMandatoryPipes(TSystem inputSystem, TMultiSelectionObject originalMultiObject, TMultiSelectionObject clonedMultiObject)
        {
            // The parent pipe is looked up from the original object's unit, while all results are
            // stored on the clone.
            TPipe rootPipe = SystemObjectHelper.FindParentForTImageObject(inputSystem,
                (TImageObject)originalMultiObject.indoorObject);
            if (!object.ReferenceEquals(rootPipe, null))
            {
                // Used here only as a gate and for its header flag; the walk below finds its own
                // end branch.
                TBranchImageLocation rootBranch = FindFirstBranchUpstream(inputSystem, rootPipe);
                if (!object.ReferenceEquals(rootBranch, null))
                {
                    List<TPipe> allPipesUntilNextBranch = new List<TPipe>();
                    PointF rootHeaderPoint = PointF.Empty;
                    // The header flag chooses the walk mode here and again inside
                    // FindAllPipesUntilNextBranch and CloneProbablePipes, because pipes beyond a
                    // header are found by coordinates instead of parent links.
                    clonedMultiObject.IsDownstreamOfHeader = rootBranch.isHeader;
                    if (clonedMultiObject.IsDownstreamOfHeader)
                    {
                        // Replaces the parent-link root with the first non-header pipe that has a
                        // line end at the clone's unit center. rootHeaderPoint receives that
                        // pipe's far end, which FindParentForPipe then matches against branch and
                        // solenoid centers.
                        rootPipe = GetImageObjectsParentPipeBehindHeader(inputSystem,
                            (TImageObject)clonedMultiObject.indoorObject, ref rootHeaderPoint);
                        // A fresh list is passed because the walk adds to it, clears it on failure
                        // and returns the same instance.
                        allPipesUntilNextBranch = FindAllPipesUntilNextBranch(inputSystem, clonedMultiObject, rootPipe, rootHeaderPoint, isMandatoryPipes: true, prevoiuslyFoundPipes: new List<TPipe>());
                    }
                    else
                    {
                        // An empty free point puts FindParentForPipe in parent-link mode, so each
                        // step follows parentObject references instead of coordinates.
                        allPipesUntilNextBranch = FindAllPipesUntilNextBranch(inputSystem, clonedMultiObject, rootPipe, PointF.Empty, isMandatoryPipes: true, prevoiuslyFoundPipes: new List<TPipe>());
                    }

                    // These are still the system's own pipe objects; CloneAllAdjacentPipes
                    // replaces them with copies at the end of CloneProbablePipes.
                    clonedMultiObject.AdjacentPipes.AddRange(allPipesUntilNextBranch);
                }
            }
        }

        /// <summary>
        /// Second pass over the whole copy list, after CloneMandatoryPipes ran for each item. Each
        /// object with an AdjacentBranch gets the pipes from that branch onward to the next branch,
        /// kept only when that next branch is also some copied object's AdjacentBranch. Afterwards
        /// every object's AdjacentPipes, mandatory and probable, are deep-copied. All items must be
        /// TMultiSelectionObject, since Cast throws otherwise.
        /// </summary>
        public static void CloneProbablePipes(TSystem inputSystem, ArrayList multiSelectionCopyList)
        {
            // Snapshot of the mandatory pipes of all objects.
            // CleanDuplicatesInProbablePipeCollection appends each object's surviving probable
            // pipes to it, so later objects also skip pipes already given to earlier ones.
            List<TPipe> allAdjacentPipes = GetAllAdjacentPipes(multiSelectionCopyList);
            foreach (TMultiSelectionObject current in multiSelectionCopyList.Cast<TMultiSelectionObject>())
            {
                List<TPipe> probablePipesForIndoor = FindProbablePipes(inputSystem, multiSelectionCopyList, current);
                // Header-side objects skip the clean-up, so a probable pipe found from two
                // header-side objects stays on both.
                if (!current.IsDownstreamOfHeader)
                {
                    CleanDuplicatesInProbablePipeCollection(allAdjacentPipes, probablePipesForIndoor);
                }

                current.AdjacentPipes.AddRange(probablePipesForIndoor);
            }

            // Copying happens only after every object got its pipes, so the reference comparisons
            // above still see the system's own instances.
            CloneAllAdjacentPipes(multiSelectionCopyList);
        }

        /// <summary>
        /// Replaces each object's list with the output of CopyPipesCollection: cloned pipes holding
        /// cloned lines marked IsOriginal false.
        /// </summary>
        private static void CloneAllAdjacentPipes(ArrayList multiSelectionCopyList)
        {
            foreach (TMultiSelectionObject current in multiSelectionCopyList.Cast<TMultiSelectionObject>())
            {
                List<TPipe> pipesCollection = CopyPipesCollection(current.AdjacentPipes);
                current.AdjacentPipes = pipesCollection;
            }
        }

        /// <summary>
        /// Flattens the AdjacentPipes of all objects in list order; a pipe held by several objects
        /// appears several times.
        /// </summary>
        private static List<TPipe> GetAllAdjacentPipes(ArrayList multiSelectionCopyList)
        {
            List<TPipe> allAdjacentPipes = (from multiSelectionObject in multiSelectionCopyList.Cast<TMultiSelectionObject>()
                                            from pipe in multiSelectionObject.AdjacentPipes
                                            select pipe).ToList<TPipe>();
            return allAdjacentPipes;
        }

        /// <summary>
        /// Returns no pipes when the object has no AdjacentBranch, that is, when its mandatory walk
        /// did not end at a branch. Otherwise each pipe leaving the branch is walked with
        /// isMandatoryPipes false. A walk survives only if it stops at a branch that is the
        /// AdjacentBranch of some copied object; other walks come back empty.
        /// </summary>
        private static List<TPipe> FindProbablePipes(TSystem inputSystem, ArrayList multiSelectionCopyList, TMultiSelectionObject tMulstiSelectionCopiedObject)
        {
            List<TPipe> probablePipesResultCollection = new List<TPipe>();
            if (!object.ReferenceEquals(tMulstiSelectionCopiedObject.AdjacentBranch, null))
            {
                // Maps each start pipe to the free point its walk begins from; PointF.Empty
                // selects parent-link mode.
                var pipeRootStartPoints = new Dictionary<TPipe, PointF>();
                if (tMulstiSelectionCopiedObject.IsDownstreamOfHeader)
                {
                    // Pipes already attached to any copied object are excluded, so the mandatory
                    // pipe that reached this branch is not reused as a start.
                    var allAdjacentPipes = GetAllAdjacentPipes(multiSelectionCopyList);
                    pipeRootStartPoints = GetImageObjectsParentPipeBehindHeader(inputSystem, allAdjacentPipes, tMulstiSelectionCopiedObject.AdjacentBranch);
                }
                else
                {
                    // Below a non-header branch there is a single start: the pipe the branch
                    // itself hangs from.
                    var pipeRoot = SystemObjectHelper.FindParentForTImageObject(inputSystem, tMulstiSelectionCopiedObject.AdjacentBranch);
                    pipeRootStartPoints.Add(pipeRoot, PointF.Empty);
                }

                foreach (KeyValuePair<TPipe, PointF> pipeRootWithBranchPoint in pipeRootStartPoints)
                {
                    // Each start gets its own list, so a walk cleared for reaching an unrelated
                    // branch does not wipe pipes found from another start. The copy list is passed
                    // so TryProcessParentObjectAsBranch can test adjacency.
                    var probablePipesToStart = FindAllPipesUntilNextBranch(inputSystem, tMulstiSelectionCopiedObject, pipeRootWithBranchPoint.Key, pipeRootWithBranchPoint.Value, false, new List<TPipe>(), multiSelectionCopyList);
                    probablePipesResultCollection.AddRange(probablePipesToStart);
                }
            }
            return probablePipesResultCollection;
        }

        /// <summary>
        /// Removes from probablePipesForIndoor every pipe already in allProbablePipesCollection,
        /// compared by reference, then appends the rest to allProbablePipesCollection. Both lists
        /// are changed in place. Example: all [A, B] and probable [B, C] give probable [C] and all
        /// [A, B, C].
        /// </summary>
        private static void CleanDuplicatesInProbablePipeCollection(List<TPipe> allProbablePipesCollection, List<TPipe> probablePipesForIndoor)
        {
            List<TPipe> includedProbablePipesForIndoor = new List<TPipe>();
            foreach (TPipe pipeFromResultCollection in allProbablePipesCollection)
            {
                foreach (TPipe pipeFromCurrentProbableResults in probablePipesForIndoor)
                {
                    if (object.ReferenceEquals(pipeFromResultCollection, pipeFromCurrentProbableResults))
                    {
                        includedProbablePipesForIndoor.Add(pipeFromCurrentProbableResults);
                    }
                }
            }

            // Removal waits until the scan ends because a List cannot be changed while a foreach
            // enumerates it.
            foreach (TPipe includedPipe in includedProbablePipesForIndoor)
            {
                probablePipesForIndoor.Remove(includedPipe);
            }

            allProbablePipesCollection.AddRange(probablePipesForIndoor);
        }

        /// <summary>
        /// Deep-copies pipes. Each clone gets a new PipeLines list filled with clones of the source
        /// lines, so it never shares a line list with its source. isDownstreamOfHeader is cleared
        /// on every copy.
        /// </summary>
        private static List<TPipe> CopyPipesCollection(IEnumerable<TPipe> pipesCollection)
        {
            List<TPipe> clonedPipesCollection = new List<TPipe>();
            foreach (TPipe pipe in pipesCollection)
            {
                TPipe pipeClone = (TPipe)pipe.Clone();
                pipeClone.isDownstreamOfHeader = false;
                // The new list is assigned before the lines are copied, and the lines are read
                // from the source pipe, not from the clone.
                pipeClone.PipeLines = new ArrayList();
                clonedPipesCollection.Add(pipeClone);
                List<TPipeLine> clonedPipeLinesCollection = CopyPipeLinesCollection(pipe.PipeLines.Cast<TPipeLine>());
                pipeClone.PipeLines.AddRange(clonedPipeLinesCollection);
            }
            return clonedPipesCollection;
        }

        /// <summary>
        /// Clones each line, lets SystemObjectHelper correct its orientation, and marks it
        /// IsOriginal false. GetOnlyCopiedPipesLines selects lines by that flag, and
        /// PasteObjectsIntoSystem sets it back to true. The range checks in this file test values
        /// strictly between PipeStart and PipeEnd, so they only match when PipeStart holds the
        /// smaller coordinate.
        /// </summary>
        private static List<TPipeLine> CopyPipeLinesCollection(IEnumerable<TPipeLine> pipeLinesCollection)
        {
            List<TPipeLine> clonedPipeLinesCollection = new List<TPipeLine>();
            foreach (TPipeLine pipeLine in pipeLinesCollection)
            {
                TPipeLine pipeLineClone = (TPipeLine)pipeLine.Clone();
                SystemObjectHelper.CorrectPipeLineOrientation(pipeLineClone);
                pipeLineClone.IsOriginal = false;
                clonedPipeLinesCollection.Add(pipeLineClone);
            }
            return clonedPipeLinesCollection;
        }

        /// <summary>
        /// Recursive walk from inputPipe towards the next branch, collecting pipes into
        /// prevoiuslyFoundPipes and returning that same list. Each step finds the pipe's parent
        /// branch or solenoid: a branch ends the walk through TryProcessParentObjectAsBranch, and a
        /// solenoid leads on to the pipe above it. With an empty freePoint the parent is found
        /// through parentObject links; otherwise by matching object centers to freePoint, which
        /// moves to each next pipe's far end. multiSelectionCopyList is read only in probable mode.
        /// </summary>
        private static List<TPipe> FindAllPipesUntilNextBranch(TSystem inputSystem, TMultiSelectionObject clonedMultiObject, TPipe inputPipe, PointF freePoint, bool isMandatoryPipes, List<TPipe> prevoiuslyFoundPipes, ArrayList multiSelectionCopyList = null)
        {
            // The pipe is added before its parent is looked up, so the header-mode search below
            // excludes it.
            prevoiuslyFoundPipes.Add(inputPipe);
            TImageObject pipeParentObject = FindParentForPipe(inputSystem, inputPipe, freePoint);
            if (!object.ReferenceEquals(pipeParentObject, null))
            {
                // A branch stops the walk; in mandatory mode it is stored on the clone, and in
                // probable mode the list may be cleared.
                bool isTargetParentBranch = TryProcessParentObjectAsBranch(multiSelectionCopyList, clonedMultiObject, prevoiuslyFoundPipes, pipeParentObject, isMandatoryPipes);
                if (!isTargetParentBranch)
                {
                    // Below a header, the next pipe is the first non-header pipe not yet found
                    // that has a line end at the solenoid center, and freePoint is updated by ref
                    // to that pipe's far end. Otherwise the solenoid's parent pipe is taken.
                    TPipe nextLookingPipe = clonedMultiObject.IsDownstreamOfHeader
                        ? GetImageObjectsParentPipeBehindHeader(inputSystem, prevoiuslyFoundPipes, pipeParentObject, ref freePoint)
                        : SystemObjectHelper.FindParentForTImageObject(inputSystem, pipeParentObject);

                    // When no next pipe exists, the pipes found so far are returned as they are,
                    // not cleared.
                    if (!object.ReferenceEquals(nextLookingPipe, null))
                    {
                        prevoiuslyFoundPipes = FindAllPipesUntilNextBranch(inputSystem, clonedMultiObject, nextLookingPipe, freePoint, isMandatoryPipes,
                            prevoiuslyFoundPipes, multiSelectionCopyList);
                    }
                }
            }
            else
            {
                // A pipe whose parent is neither a branch nor a solenoid voids the whole walk,
                // emptying the list of all earlier pipes too. Example: P1 and P2 found, P3's
                // parent missing, result empty.
                prevoiuslyFoundPipes.Clear();
            }

            return prevoiuslyFoundPipes;
        }

        /// <summary>
        /// Returns true exactly when pipeParentObject is a branch. In mandatory mode the branch
        /// becomes clonedMultiObject.AdjacentBranch, replacing any earlier value. In probable mode
        /// the collected pipes are cleared unless some copied object already has this branch as
        /// AdjacentBranch. Example: object A's mandatory walk ended at B1; a probable walk reaching
        /// B1 keeps its pipes, and one reaching an uncopied branch B2 returns none.
        /// </summary>
        private static bool TryProcessParentObjectAsBranch(ArrayList multiSelectionCopyList, TMultiSelectionObject clonedMultiObject,
            List<TPipe> collectionOfPipesThatFound, TImageObject pipeParentObject, bool isMandatoryPipes)
        {
            bool isParentObjectBranch = false;
            TBranchImageLocation branch = pipeParentObject as TBranchImageLocation;
            if (!object.ReferenceEquals(branch, null))
            {
                if (isMandatoryPipes)
                {
                    clonedMultiObject.AdjacentBranch = branch;
                }
                else
                {
                    // multiSelectionCopyList is null in mandatory calls, which never reach this
                    // line.
                    bool isBranchAdjacent = IsBranchAdjacent(multiSelectionCopyList, branch);
                    if (!isBranchAdjacent)
                    {
                        collectionOfPipesThatFound.Clear();
                    }
                }

                isParentObjectBranch = true;
            }

            return isParentObjectBranch;
        }

        /// <summary>
        /// True when any TMultiSelectionObject in the list has inputBranch as its AdjacentBranch,
        /// compared by reference. Other item types are skipped, and an empty list gives false.
        /// </summary>
        private static bool IsBranchAdjacent(ArrayList multiSelectionCopyList, TBranchImageLocation inputBranch)
        {
            bool isBranchFound = false;
            foreach (object multiSelectionObject in multiSelectionCopyList)
            {
                TMultiSelectionObject multiSelectionCopyObject = multiSelectionObject as TMultiSelectionObject;
                if (!object.ReferenceEquals(multiSelectionCopyObject, null))
                {
                    if (!object.ReferenceEquals(multiSelectionCopyObject.AdjacentBranch, null) &&
                        (object.ReferenceEquals(multiSelectionCopyObject.AdjacentBranch, inputBranch)))
                    {
                        isBranchFound = true;
                        break;
                    }
                }
            }

            return isBranchFound;
        }

        /// <summary>
        /// Refreshes every copied unit's allowCopy flag and paints red each moved pipe line that
        /// would clash once pasted. It reads MovedAdjacentPipes, so ApplyPipeLineOffsets must have
        /// run for each object first. The unit check's return value is dropped; only its side
        /// effect on allowCopy is kept.
        /// </summary>
        public static void HighlightDisallowedCopiedObject(TSystem inputSystem, ArrayList copiedUnitsColletion)
        {
            IsIndoorUnitsAllowedToPaste(inputSystem, copiedUnitsColletion);
            List<TPipeLine> totalCopiedPipes = GetCopiedIndoorUnitsPipesDisallowedToPaste(inputSystem, copiedUnitsColletion);
            HighlightDisallowedPipes(totalCopiedPipes);
        }

        /// <summary>
        /// Every object is visited even after a failure, so each allowCopy flag is refreshed, and
        /// the result is false if at least one unit clashes. Checks run in order and stop at the
        /// first clash for that object: a system indoor at the same position, a controller of this
        /// system there, an outdoor at XPos + 0.5, then a system line under the unit.
        /// </summary>
        private static bool IsIndoorUnitsAllowedToPaste(TSystem inputSystem, ArrayList copiedUnitsColletion)
        {
            bool isCopyAllowed = true;

            for (int copiedIndoorCounter = 0; copiedIndoorCounter < copiedUnitsColletion.Count; copiedIndoorCounter++)
            {
                var copiedObject = (TMultiSelectionObject)copiedUnitsColletion[copiedIndoorCounter];
                copiedObject.allowCopy = true;
                if (IsCopiedIndoorsOverlappedWithSystemIndoor(inputSystem, copiedObject) ||
                    IsCopiedIndoorsOverlappedWithSystemController(inputSystem, copiedObject) ||
                    IsCopiedIndoorOverlappedWithSystemOutdoor(inputSystem, copiedObject) ||
                    IsCopiedIndoorOverlappedWithAnySystemPipe(inputSystem, copiedObject))
                {
                    copiedObject.allowCopy = false;
                    isCopyAllowed = false;
                }
            }

            return isCopyAllowed;
        }

        /// <summary>
        /// Combines two checks. First, per object, lines that clash with system lines or units or
        /// leave the grid. Second, lines meeting others at a junction in a disallowed shape. A line
        /// can be listed by both checks, which only repaints it.
        /// </summary>
        private static List<TPipeLine> GetCopiedIndoorUnitsPipesDisallowedToPaste(TSystem inputSystem, ArrayList copiedUnitsColletion)
        {
            var allDisallowedPipeLines = new List<TPipeLine>();
            for (int copiedIndoorCounter = 0; copiedIndoorCounter < copiedUnitsColletion.Count; copiedIndoorCounter++)
            {
                TMultiSelectionObject copiedObject = (TMultiSelectionObject)copiedUnitsColletion[copiedIndoorCounter];
                List<TPipeLine> disallowedPipeLines = SelectPipeLinesWhichDisallowedForCopiedObject(inputSystem, copiedObject);
                allDisallowedPipeLines.AddRange(disallowedPipeLines);
            }

            List<TPipeLine> totalCopiedWithSystemPipeLines = SelectCopiedPipeLinesWhichFormUnexpectedIntersections(inputSystem, copiedUnitsColletion);
            allDisallowedPipeLines.AddRange(totalCopiedWithSystemPipeLines);

            return allDisallowedPipeLines;
        }

        /// <summary>
        /// A moved line is disallowed if it overlaps or crosses a system line, passes under a
        /// system unit, or has any coordinate below zero.
        /// </summary>
        private static List<TPipeLine> SelectPipeLinesWhichDisallowedForCopiedObject(TSystem inputSystem, TMultiSelectionObject copiedObject)
        {
            var disallowedPipeLines = new List<TPipeLine>();
            foreach (var currentCopiedAdjacentPipe in copiedObject.MovedAdjacentPipes)
            {
                foreach (TPipeLine currentCopiedAdjacentPipePipeLine in currentCopiedAdjacentPipe.PipeLines.Cast<TPipeLine>())
                {
                    bool isPipeLineUnderObject = IsCopiedPipeLineOverlappedWithSystemObjects(inputSystem, currentCopiedAdjacentPipePipeLine);
                    bool isPipeLineOutOfGrid = IsCopiedPipeLineExceedGridLimits(currentCopiedAdjacentPipePipeLine);
                    if (isPipeLineOutOfGrid || isPipeLineUnderObject)
                    {
                        disallowedPipeLines.Add(currentCopiedAdjacentPipePipeLine);
                    }
                }
            }

            return disallowedPipeLines;
        }

        /// <summary>
        /// Collects every moved line of all copied objects and groups all line ends, system and
        /// copied, by exact point. Each point where at least two ends meet is checked. The shape
        /// around the point, and whether the point lies inside a system line or on a unit anchor,
        /// decide which copied lines there are disallowed.
        /// </summary>
        private static List<TPipeLine> SelectCopiedPipeLinesWhichFormUnexpectedIntersections(TSystem inputSystem, ArrayList copiedUnitsColletion)
        {
            var disallowedPipeLines = new List<TPipeLine>();
            var totalCopiedUnitsPipeLines =
                (from multiSelectionObject in copiedUnitsColletion.Cast<TMultiSelectionObject>()
                 from pipe in multiSelectionObject.MovedAdjacentPipes
                 from pipeLine in pipe.PipeLines.Cast<TPipeLine>()
                 select pipeLine).ToList();

            Dictionary<PointF, List<TPipeLine>> concentrationOfPipeLineEndsInHotspot = GetConcentrationOfPipeLineEnds(inputSystem,
                totalCopiedUnitsPipeLines);
            foreach (KeyValuePair<PointF, List<TPipeLine>> singleConcentrationOfPipeLineEndsInHotspot in concentrationOfPipeLineEndsInHotspot)
            {
                // A point with a single end is a free end, not a junction, and is never checked.
                if (singleConcentrationOfPipeLineEndsInHotspot.Value.Count >= 2)
                {
                    PipeLinesShapeInHotSpot shape = DeterminePipeLinesShapeInHotSpot(singleConcentrationOfPipeLineEndsInHotspot);
                    var isConcentrationHotSpotPointOnPipeLine = IsConcentrationHotSpotPointLieOnSomeObject(inputSystem,
                        singleConcentrationOfPipeLineEndsInHotspot.Key);
                    var disallowedPipeLinesInHotSpot = SelectDisallowedPipeLinesBasedOnShape(singleConcentrationOfPipeLineEndsInHotspot,
                        shape, isConcentrationHotSpotPointOnPipeLine);
                    disallowedPipeLines.AddRange(disallowedPipeLinesInHotSpot);
                }
            }

            return disallowedPipeLines;
        }

        /// <summary>
        /// A four-way junction always disallows the copied lines there. Three-way and
        /// straight-through junctions disallow them only if the point lies inside a system line or
        /// on a unit anchor. Any other shape, such as an UP-LEFT corner classed as None, disallows
        /// nothing. Only lines with IsOriginal false are returned.
        /// </summary>
        private static List<TPipeLine> SelectDisallowedPipeLinesBasedOnShape(KeyValuePair<PointF, List<TPipeLine>> concentrationOfPipeLineEndsInHotspot, PipeLinesShapeInHotSpot shapeOfPipeLinesAroundHotSpot, bool isConcentrationHotSpotPointOnPipeLine)
        {
            List<TPipeLine> disallowedPipeLines = new List<TPipeLine>();
            switch (shapeOfPipeLinesAroundHotSpot)
            {
                case PipeLinesShapeInHotSpot.SomeUnexpectedObject:
                    {
                        disallowedPipeLines = GetOnlyCopiedPipesLines(concentrationOfPipeLineEndsInHotspot);
                        break;
                    }
                case PipeLinesShapeInHotSpot.TwoRightAnglesCrossing:
                case PipeLinesShapeInHotSpot.ThreeAnglesCrossing:
                    {
                        if (isConcentrationHotSpotPointOnPipeLine)
                        {
                            disallowedPipeLines = GetOnlyCopiedPipesLines(concentrationOfPipeLineEndsInHotspot);
                        }
                        break;
                    }
            }

            return disallowedPipeLines;
        }

        /// <summary>
        /// True when the point lies strictly inside a normalized system line along its axis, or
        /// equals an indoor anchor (XPos + 0.5, YPos + 0.5) or an outdoor anchor (XPos, YPos +
        /// 0.5). Lines are tested first, then DrawingObjects, then OutdoorUnits; each later scan is
        /// skipped once a match is found. Example: an outdoor at (3.5, 2) anchors at (3.5, 2.5),
        /// which a hotspot shifted from (3.5, 2.6) matches.
        /// </summary>
        private static bool IsConcentrationHotSpotPointLieOnSomeObject(TSystem inputSystem, PointF concentrationHotSpotPoint)
        {
            bool isPointUnderObjects = false;
            foreach (TPipeLine systemPipeline in inputSystem.PipeLines.Cast<TPipeLine>())
            {
                TPipeLine normalizedSystemPipeLine = SystemObjectHelper.NormalizePipeLine(systemPipeline);
                if ((normalizedSystemPipeLine.IsVertical() && MathUtils.Equals(normalizedSystemPipeLine.PipeStart.X, concentrationHotSpotPoint.X) &&
                    normalizedSystemPipeLine.PipeStart.Y < concentrationHotSpotPoint.Y && concentrationHotSpotPoint.Y < normalizedSystemPipeLine.PipeEnd.Y) ||
                    (!normalizedSystemPipeLine.IsVertical() && MathUtils.Equals(normalizedSystemPipeLine.PipeStart.Y, concentrationHotSpotPoint.Y) &&
                    normalizedSystemPipeLine.PipeStart.X < concentrationHotSpotPoint.X && concentrationHotSpotPoint.X < normalizedSystemPipeLine.PipeEnd.X))
                {
                    isPointUnderObjects = true;
                    break;
                }
            }

            if (!isPointUnderObjects)
            {
                foreach (object drawingObject in inputSystem.DrawingObjects)
                {
                    TIndoor drawingIndoorObject = drawingObject as TIndoor;
                    if (!object.ReferenceEquals(drawingIndoorObject, null) && MathUtils.Equals(drawingIndoorObject.XPos + 0.5f, concentrationHotSpotPoint.X) &&
                        MathUtils.Equals(drawingIndoorObject.YPos + 0.5f, concentrationHotSpotPoint.Y))
                    {
                        isPointUnderObjects = true;
                        break;
                    }
                }
            }

            if (!isPointUnderObjects)
            {
                foreach (object drawingObject in inputSystem.OutdoorUnits)
                {
                    TOutdoor drawingIndoorObject = drawingObject as TOutdoor;
                    if (!object.ReferenceEquals(drawingIndoorObject, null) && MathUtils.Equals(drawingIndoorObject.XPos, concentrationHotSpotPoint.X) &&
                        MathUtils.Equals(drawingIndoorObject.YPos + 0.5f, concentrationHotSpotPoint.Y))
                    {
                        isPointUnderObjects = true;
                        break;
                    }
                }
            }

            return isPointUnderObjects;
        }

        /// <summary>
        /// Labels each line at the point by orientation and by which end touches it: a vertical
        /// line ending there is UP, one starting there DOWN, a horizontal line ending there LEFT,
        /// one starting there RIGHT. Ends are compared with exact PointF equality. A line matching
        /// none of these falls into the empty-string group, which AnalizeShape ignores.
        /// </summary>
        private static PipeLinesShapeInHotSpot DeterminePipeLinesShapeInHotSpot(KeyValuePair<PointF, List<TPipeLine>> singleConcentrationOfPipeLineEndsInHotspot)
        {
            PipeLinesShapeInHotSpot shapeOfPipeLinesInHotSpot = PipeLinesShapeInHotSpot.None;
            Dictionary<string, List<TPipeLine>> pipeLinesShape = new Dictionary<string, List<TPipeLine>>();
            foreach (TPipeLine pipeLine in singleConcentrationOfPipeLineEndsInHotspot.Value)
            {
                var direction = string.Empty;
                if (pipeLine.IsVertical() && pipeLine.PipeEnd.Equals(singleConcentrationOfPipeLineEndsInHotspot.Key))
                {
                    direction = "UP";
                }
                else if (pipeLine.IsVertical() && pipeLine.PipeStart.Equals(singleConcentrationOfPipeLineEndsInHotspot.Key))
                {
                    direction = "DOWN";
                }
                else if (!pipeLine.IsVertical() && pipeLine.PipeEnd.Equals(singleConcentrationOfPipeLineEndsInHotspot.Key))
                {
                    direction = "LEFT";
                }
                else if (!pipeLine.IsVertical() && pipeLine.PipeStart.Equals(singleConcentrationOfPipeLineEndsInHotspot.Key))
                {
                    direction = "RIGHT";
                }

                if (!pipeLinesShape.ContainsKey(direction))
                {
                    pipeLinesShape.Add(direction, new List<TPipeLine> { pipeLine });
                }
                else
                {
                    var pipeLinesInDirection = pipeLinesShape[direction];
                    pipeLinesInDirection.Add(pipeLine);
                }
            }

            shapeOfPipeLinesInHotSpot = AnalizeShape(pipeLinesShape);
            return shapeOfPipeLinesInHotSpot;
        }

        /// <summary>
        /// Classifies by which labels are present, whatever the number of lines per label. All four
        /// give SomeUnexpectedObject, any three ThreeAnglesCrossing, and an opposite pair (UP with
        /// DOWN, or LEFT with RIGHT) TwoRightAnglesCrossing; anything else is None. Example: UP,
        /// DOWN and a second UP give TwoRightAnglesCrossing; UP with RIGHT gives None.
        /// </summary>
        private static PipeLinesShapeInHotSpot AnalizeShape(Dictionary<string, List<TPipeLine>> shape)
        {
            PipeLinesShapeInHotSpot analizedShapeOfPipeLinesInHotSpot = PipeLinesShapeInHotSpot.None;
            if (shape.ContainsKey("UP") && shape.ContainsKey("DOWN") && shape.ContainsKey("LEFT") && shape.ContainsKey("RIGHT"))
            {
                analizedShapeOfPipeLinesInHotSpot = PipeLinesShapeInHotSpot.SomeUnexpectedObject;
            }
            else if ((shape.ContainsKey("UP") && shape.ContainsKey("DOWN") && shape.ContainsKey("LEFT")) ||
                     (shape.ContainsKey("UP") && shape.ContainsKey("DOWN") && shape.ContainsKey("RIGHT")) ||
                     (shape.ContainsKey("UP") && shape.ContainsKey("LEFT") && shape.ContainsKey("RIGHT")) ||
                     (shape.ContainsKey("DOWN") && shape.ContainsKey("LEFT") && shape.ContainsKey("RIGHT")))
            {
                analizedShapeOfPipeLinesInHotSpot = PipeLinesShapeInHotSpot.ThreeAnglesCrossing;
            }
            else if ((shape.ContainsKey("UP") && shape.ContainsKey("DOWN")) || (shape.ContainsKey("LEFT") && shape.ContainsKey("RIGHT")))
            {
                analizedShapeOfPipeLinesInHotSpot = PipeLinesShapeInHotSpot.TwoRightAnglesCrossing;
            }

            return analizedShapeOfPipeLinesInHotSpot;
        }

        /// <summary>
        /// System lines are registered through copies from CopyPipeLinesCollection. The copied
        /// units' lines are registered as they are, so any end shifted by
        /// ProcessPipeLineTerminalPoint is shifted on those moved lines themselves.
        /// </summary>
        private static Dictionary<PointF, List<TPipeLine>> GetConcentrationOfPipeLineEnds(TSystem inputSystem, List<TPipeLine> totalCopiedUnitsPipeLines)
        {
            Dictionary<PointF, List<TPipeLine>> overallConcetration = new Dictionary<PointF, List<TPipeLine>>();
            List<TPipeLine> allPipeLines = inputSystem.PipeLines.Cast<TPipeLine>().ToList();
            List<TPipeLine> normalizedSystemPipes = CopyPipeLinesCollection(allPipeLines);
            AddPipeLinesPointsToOverallConcentrationCollection(overallConcetration, normalizedSystemPipes);
            AddPipeLinesPointsToOverallConcentrationCollection(overallConcetration, totalCopiedUnitsPipeLines);

            return overallConcetration;
        }

        /// <summary>
        /// Both ends of each line are registered, start first, each by ref.
        /// </summary>
        private static void AddPipeLinesPointsToOverallConcentrationCollection(Dictionary<PointF, List<TPipeLine>> overallConcetration, List<TPipeLine> pipeLinesCollectionToAdd)
        {
            foreach (TPipeLine currentPipeLine in pipeLinesCollectionToAdd)
            {
                ProcessPipeLineTerminalPoint(overallConcetration, currentPipeLine, ref currentPipeLine.PipeStart);
                ProcessPipeLineTerminalPoint(overallConcetration, currentPipeLine, ref currentPipeLine.PipeEnd);
            }
        }

        /// <summary>
        /// Adds the line to the list kept for its end point, creating the list the first time that
        /// point is seen.
        /// </summary>
        private static void ProcessPipeLineTerminalPoint(Dictionary<PointF, List<TPipeLine>> overallConcetration,
            TPipeLine inputPipeLine, ref PointF inputPipeLineTerminalPoint)
        {
            if (IsPointUnderOutdoor(inputPipeLineTerminalPoint))
            {
                // A terminal point whose fractional part is x.5 and y.6 is shifted down by 0.1
                // before use as a key, so for example (3.5, 2.6) is grouped at (3.5, 2.5) with the
                // other line ends there; PointF keys match only on exact equality.
                // The point is the line's own end, so the shift moves that end of the line itself
                // and no other, and the system lines handled here must be the copies made by
                // CopyPipeLinesCollection.
                inputPipeLineTerminalPoint.Y = inputPipeLineTerminalPoint.Y - 0.1f;
            }

            if (!overallConcetration.ContainsKey(inputPipeLineTerminalPoint))
            {
                overallConcetration.Add(inputPipeLineTerminalPoint, new List<TPipeLine> { inputPipeLine });
            }
            else
            {
                var currentConcentrationPipeLinesCollection = overallConcetration[inputPipeLineTerminalPoint];
                currentConcentrationPipeLinesCollection.Add(inputPipeLine);
            }
        }

        /// <summary>
        /// Only the lower bound is tested: a line fails when any end has a negative X or Y, and no
        /// upper limit is checked.
        /// </summary>
        private static bool IsCopiedPipeLineExceedGridLimits(TPipeLine currentCopiedAdjacentPipePipeLine)
        {
            return currentCopiedAdjacentPipePipeLine.PipeStart.X < 0 || currentCopiedAdjacentPipePipeLine.PipeStart.Y < 0 || currentCopiedAdjacentPipePipeLine.PipeEnd.X < 0 || currentCopiedAdjacentPipePipeLine.PipeEnd.Y < 0;
        }

        /// <summary>
        /// Normalizes the system line, then rejects the pair if the lines lie on one axis and share
        /// length, or cross at a point inside both. Lines that only touch end to end, or form a T
        /// at an end, pass.
        /// </summary>
        private static bool IsTwoPipeLinesAllowed(TPipeLine systemPipeLine, TPipeLine currentMovedAdjacentPipeLine)
        {
            bool isPipeLinesAllowed = true;
            TPipeLine normalizedSystemPipeLine = SystemObjectHelper.NormalizePipeLine(systemPipeLine);
            bool isOverlapped = IsTwoPipeLinesHorizontallyOverlapped(normalizedSystemPipeLine, currentMovedAdjacentPipeLine);
            bool isCrossed = IsTwoPipeLinesCrossed(normalizedSystemPipeLine, currentMovedAdjacentPipeLine);
            if (isOverlapped || isCrossed)
            {
                isPipeLinesAllowed = false;
            }

            return isPipeLinesAllowed;
        }

        /// <summary>
        /// Computes the object's anchor: (XPos + 0.5, YPos + 0.5) for an indoor, (XPos, YPos + 0.5)
        /// for an outdoor, and (XPos, YPos) for any other object. The pair is disallowed when the
        /// anchor lies strictly inside the line on the line's own axis. Example: an indoor at (2,
        /// 3) anchors at (2.5, 3.5); a vertical line at X 2.5 from Y 1 to 5 fails, while one from Y
        /// 3.5 to 5 passes.
        /// </summary>
        private static bool IsPipeLineAndImageObjectAllowed(TImageObject inputImageObject, TPipeLine movedAdjacentPipeLine)
        {
            bool isPipeLinesAllowed = true;
            float widthCompensatingCoordinate = 0;
            float heightCompensatingCoordinate = 0;
            if (inputImageObject is TIndoor)
            {
                widthCompensatingCoordinate = 0.5f;
                heightCompensatingCoordinate = 0.5f;
            }
            else if (inputImageObject is TOutdoor)
            {
                heightCompensatingCoordinate = 0.5f;
            }

            // && binds tighter than ||, so the two halves are the vertical case and the horizontal
            // case.
            bool isLineUnderObject = movedAdjacentPipeLine.IsVertical() && MathUtils.Equals(movedAdjacentPipeLine.PipeStart.X, (inputImageObject.XPos + widthCompensatingCoordinate)) &&
                                            movedAdjacentPipeLine.PipeStart.Y < (inputImageObject.YPos + heightCompensatingCoordinate) && (inputImageObject.YPos + heightCompensatingCoordinate) < movedAdjacentPipeLine.PipeEnd.Y ||
                                    !movedAdjacentPipeLine.IsVertical() && MathUtils.Equals(movedAdjacentPipeLine.PipeStart.Y, (inputImageObject.YPos + heightCompensatingCoordinate)) &&
                                            movedAdjacentPipeLine.PipeStart.X < (inputImageObject.XPos + widthCompensatingCoordinate) && (inputImageObject.XPos + widthCompensatingCoordinate) < movedAdjacentPipeLine.PipeEnd.X;

            if (isLineUnderObject)
            {
                isPipeLinesAllowed = false;
            }

            return isPipeLinesAllowed;
        }

        /// <summary>
        /// Handles both axes. Two vertical lines with equal X, or two horizontal lines with equal
        /// Y, overlap when the moved line starts inside the system line, ends inside it, or
        /// strictly contains its start. The bounds are half-open, so lines meeting end to end do
        /// not overlap. Example: for a system vertical at X 2 from Y 0 to 4, a moved line from Y 4
        /// to 6 passes and one from Y 3 to 6 overlaps.
        /// </summary>
        private static bool IsTwoPipeLinesHorizontallyOverlapped(TPipeLine normalizedSystemPipeLine, TPipeLine currentMovedAdjacentPipeLine)
        {
            bool isOverlapped = false;
            if (currentMovedAdjacentPipeLine.IsVertical() && normalizedSystemPipeLine.IsVertical() &&
                MathUtils.Equals(normalizedSystemPipeLine.PipeStart.X, currentMovedAdjacentPipeLine.PipeStart.X))
            {
                if ((currentMovedAdjacentPipeLine.PipeStart.Y >= normalizedSystemPipeLine.PipeStart.Y && currentMovedAdjacentPipeLine.PipeStart.Y < normalizedSystemPipeLine.PipeEnd.Y) ||
                                (currentMovedAdjacentPipeLine.PipeEnd.Y > normalizedSystemPipeLine.PipeStart.Y && currentMovedAdjacentPipeLine.PipeEnd.Y <= normalizedSystemPipeLine.PipeEnd.Y) ||
                    (normalizedSystemPipeLine.PipeStart.Y > currentMovedAdjacentPipeLine.PipeStart.Y &&
                     normalizedSystemPipeLine.PipeStart.Y < currentMovedAdjacentPipeLine.PipeEnd.Y))
                {
                    isOverlapped = true;
                }
            }
            else if (!currentMovedAdjacentPipeLine.IsVertical() && !normalizedSystemPipeLine.IsVertical() &&
                     MathUtils.Equals(normalizedSystemPipeLine.PipeStart.Y, currentMovedAdjacentPipeLine.PipeStart.Y))
            {
                if ((currentMovedAdjacentPipeLine.PipeStart.X >= normalizedSystemPipeLine.PipeStart.X && currentMovedAdjacentPipeLine.PipeStart.X < normalizedSystemPipeLine.PipeEnd.X) ||
                                (currentMovedAdjacentPipeLine.PipeEnd.X > normalizedSystemPipeLine.PipeStart.X && currentMovedAdjacentPipeLine.PipeEnd.X <= normalizedSystemPipeLine.PipeEnd.X) ||
                    (normalizedSystemPipeLine.PipeStart.X > currentMovedAdjacentPipeLine.PipeStart.X &&
                     normalizedSystemPipeLine.PipeStart.X < currentMovedAdjacentPipeLine.PipeEnd.X))
                {
                    isOverlapped = true;
                }
            }
            return isOverlapped;
        }

        /// <summary>
        /// Only perpendicular pairs are tested. The result is true when each line's fixed
        /// coordinate lies strictly between the other's ends, so the crossing point is inside both;
        /// parallel lines give false. Example: with a system horizontal at Y 2 from X 0 to 4, a
        /// moved vertical at X 1 from Y 0 to 3 crosses it, and one at X 4 does not.
        /// </summary>
        private static bool IsTwoPipeLinesCrossed(TPipeLine systemPipeLine, TPipeLine currentMovedAdjacentPipeLine)
        {
            bool isCrossed = false;
            if (!systemPipeLine.IsVertical() && currentMovedAdjacentPipeLine.IsVertical())
            {
                if (systemPipeLine.PipeStart.X < currentMovedAdjacentPipeLine.PipeStart.X &&
                          currentMovedAdjacentPipeLine.PipeStart.X < systemPipeLine.PipeEnd.X &&
                    currentMovedAdjacentPipeLine.PipeStart.Y < systemPipeLine.PipeStart.Y &&
                    systemPipeLine.PipeStart.Y < currentMovedAdjacentPipeLine.PipeEnd.Y)
                {
                    isCrossed = true;
                }
            }
            else if (systemPipeLine.IsVertical() && !currentMovedAdjacentPipeLine.IsVertical() &&
                     currentMovedAdjacentPipeLine.PipeStart.X < systemPipeLine.PipeStart.X &&
                     systemPipeLine.PipeStart.X < currentMovedAdjacentPipeLine.PipeEnd.X &&
                     systemPipeLine.PipeStart.Y < currentMovedAdjacentPipeLine.PipeStart.Y &&
                     currentMovedAdjacentPipeLine.PipeStart.Y < systemPipeLine.PipeEnd.Y)
            {
                isCrossed = true;
            }

            return isCrossed;
        }

        /// <summary>
        /// True if a system indoor in DrawingObjects has the same XPos and YPos as the copied unit;
        /// other drawing objects are skipped.
        /// </summary>
        private static bool IsCopiedIndoorsOverlappedWithSystemIndoor(TSystem inputSystem, TMultiSelectionObject copiedObject)
        {
            bool isIndoorOutdoorObtuse = false;
            for (int drawingObjectCounter = 0; drawingObjectCounter < inputSystem.DrawingObjects.Count; drawingObjectCounter++)
            {
                TIndoor currentDrawingIndoor = inputSystem.DrawingObjects[drawingObjectCounter] as TIndoor;
                if (!object.ReferenceEquals(currentDrawingIndoor, null) && MathUtils.Equals(currentDrawingIndoor.XPos, copiedObject.indoorObject.XPos) &&
                    MathUtils.Equals(currentDrawingIndoor.YPos, copiedObject.indoorObject.YPos))
                {
                    isIndoorOutdoorObtuse = true;
                    break;
                }
            }

            return isIndoorOutdoorObtuse;
        }

        /// <summary>
        /// Only TSystemController entries whose systemRef is this system count, and a clash needs
        /// one at the copied unit's XPos and YPos.
        /// </summary>
        private static bool IsCopiedIndoorsOverlappedWithSystemController(TSystem inputSystem, TMultiSelectionObject copiedObject)
        {
            bool isIndoorOutdoorObtuse = false;
            for (int projectSystemControllerCounter = 0; projectSystemControllerCounter < inputSystem.project.projectControllers.Count; projectSystemControllerCounter++)
            {
                TSystemController systemController = inputSystem.project.projectControllers[projectSystemControllerCounter] as TSystemController;
                if (!object.ReferenceEquals(systemController, null) && !object.ReferenceEquals(systemController.systemRef, null) && object.ReferenceEquals(systemController.systemRef, inputSystem) &&
                    MathUtils.Equals(copiedObject.indoorObject.XPos, systemController.x) && MathUtils.Equals(copiedObject.indoorObject.YPos, systemController.y))
                {
                    isIndoorOutdoorObtuse = true;
                    break;
                }
            }

            return isIndoorOutdoorObtuse;
        }

        /// <summary>
        /// An outdoor clashes when its XPos equals the unit's XPos + 0.5 and its YPos equals the
        /// unit's YPos.
        /// </summary>
        private static bool IsCopiedIndoorOverlappedWithSystemOutdoor(TSystem inputSystem, TMultiSelectionObject copiedObject)
        {
            bool isIndoorOutdoorObtuse = false;
            for (int systemOutdoorCounter = 0; systemOutdoorCounter < inputSystem.OutdoorUnits.Count; systemOutdoorCounter++)
            {
                TOutdoor systemOutdoor = inputSystem.OutdoorUnits[systemOutdoorCounter] as TOutdoor;
                if (!object.ReferenceEquals(systemOutdoor, null) && MathUtils.Equals(copiedObject.indoorObject.XPos + 0.5f, systemOutdoor.XPos) &&
                    MathUtils.Equals(copiedObject.indoorObject.YPos, systemOutdoor.YPos))
                {
                    isIndoorOutdoorObtuse = true;
                    break;
                }
            }

            return isIndoorOutdoorObtuse;
        }

        /// <summary>
        /// True if any normalized system line has the unit's anchor, as computed by
        /// IsPipeLineAndImageObjectAllowed, strictly inside it.
        /// </summary>
        private static bool IsCopiedIndoorOverlappedWithAnySystemPipe(TSystem inputSystem, TMultiSelectionObject copiedObject)
        {
            bool isPipeLineUnderObject = false;
            foreach (TPipeLine systemPipeline in inputSystem.PipeLines.Cast<TPipeLine>())
            {
                TPipeLine normalizedSystemPipeLine = SystemObjectHelper.NormalizePipeLine(systemPipeline);
                var isPipeLinesAllowed = IsPipeLineAndImageObjectAllowed(copiedObject.indoorObject, normalizedSystemPipeLine);
                if (!isPipeLinesAllowed)
                {
                    isPipeLineUnderObject = true;
                }
            }

            return isPipeLineUnderObject;
        }

        /// <summary>
        /// Checks run in order: overlap or crossing with any system line, then passing under a
        /// system indoor, then under an outdoor. Each later check runs only while no clash has been
        /// found.
        /// </summary>
        private static bool IsCopiedPipeLineOverlappedWithSystemObjects(TSystem inputSystem, TPipeLine movedAdjacentPipeLine)
        {
            var isPipeLineUnderObject = false;
            foreach (TPipeLine systemPipeline in inputSystem.PipeLines.Cast<TPipeLine>())
            {
                var isPipeLinesAllowed = IsTwoPipeLinesAllowed(systemPipeline, movedAdjacentPipeLine);
                if (!isPipeLinesAllowed)
                {
                    isPipeLineUnderObject = true;
                    break;
                }
            }

            if (!isPipeLineUnderObject && !IsPipeLineAndImageObjectCollectionAllowed(inputSystem.DrawingObjects.OfType<TIndoor>(), movedAdjacentPipeLine))
            {
                isPipeLineUnderObject = true;
            }

            if (!isPipeLineUnderObject && !IsPipeLineAndImageObjectCollectionAllowed(inputSystem.OutdoorUnits.Cast<TOutdoor>(), movedAdjacentPipeLine))
            {
                isPipeLineUnderObject = true;
            }

            return isPipeLineUnderObject;
        }

        /// <summary>
        /// Returns false at the first object whose anchor lies strictly inside the line; an empty
        /// collection gives true.
        /// </summary>
        private static bool IsPipeLineAndImageObjectCollectionAllowed<T>(IEnumerable<T> imageObjectCollection, TPipeLine inputPipeLine) where T : TImageObject
        {
            var isAllowed = true;
            foreach (T indoor in imageObjectCollection)
            {
                bool isPipeLinesAllowed = IsPipeLineAndImageObjectAllowed(indoor, inputPipeLine);
                if (!isPipeLinesAllowed)
                {
                    isAllowed = false;
                    break;
                }
            }

            return isAllowed;
        }

        /// <summary>
        /// Pastes nothing unless every copied unit passes IsIndoorUnitsAllowedToPaste, which also
        /// refreshes allowCopy. Units are added first, and pipe lines follow only for
        /// MultiSelectOperation.Translocate. The result tells whether the paste happened.
        /// </summary>
        public static bool PasteMultiSelectionCopiedObjects(TSystem inputSystem, ArrayList multiSelectionCopyList, MultiSelectOperation multiSelectOperation)
        {
            bool isPasteAllowed = IsIndoorUnitsAllowedToPaste(inputSystem, multiSelectionCopyList);
            if (isPasteAllowed)
            {
                PasteObjectsIntoSystem(inputSystem, multiSelectionCopyList, true);
                if (multiSelectOperation == MultiSelectOperation.Translocate)
                {
                    PasteObjectsIntoSystem(inputSystem, multiSelectionCopyList, false);
                }
            }

			return isPasteAllowed;
        }

        /// <summary>
        /// Called twice with the same list, first for units and then for pipe lines, so every unit
        /// is in the system before any copied line; isPasteIndoors selects which pass runs.
        /// </summary>
        private static void PasteObjectsIntoSystem(TSystem inputSystem, ArrayList multiSelectionCopyList, bool isPasteIndoors)
        {
            for (int pasteCopiedListItemCounter = 0; pasteCopiedListItemCounter < multiSelectionCopyList.Count; pasteCopiedListItemCounter++)
            {
                TMultiSelectionObject currentMultiSelectedObject = (TMultiSelectionObject)multiSelectionCopyList[pasteCopiedListItemCounter];
                if (isPasteIndoors)
                {
                    // A unit number is requested for each item, each after the previous unit was
                    // added to DrawingObjects.
                    currentMultiSelectedObject.indoorObject.unitNumber = inputSystem.GetNextAvalibleIDUNumber();
                    inputSystem.DrawingObjects.Add(currentMultiSelectedObject.indoorObject);
                }
                else
                {
                    // The lines are set to IsOriginal true, so GetOnlyCopiedPipesLines no longer
                    // selects them as copies.
                    var pipeLinesOfCopiedObject = currentMultiSelectedObject.GetCopiedPipeLinesCollection(true);
                    foreach (var pipeLine in pipeLinesOfCopiedObject)
                    {
                        pipeLine.IsOriginal = true;
                    }

                    inputSystem.PipeLines.AddRange(pipeLinesOfCopiedObject);
                }
            }
        }

        /// <summary>
        /// Rounds each coordinate to one decimal, so sums of float offsets land on values that
        /// exact comparisons match; for example 2.6000001 becomes 2.6. Math.Round without a
        /// MidpointRounding argument rounds halves to even.
        /// </summary>
        private static void RoundPipeLineCoordinates(TPipeLine inputPipeLine)
        {
            inputPipeLine.PipeStart.X = (float)Convert.ToDouble(Math.Round(inputPipeLine.PipeStart.X, 1));
            inputPipeLine.PipeStart.Y = (float)Convert.ToDouble(Math.Round(inputPipeLine.PipeStart.Y, 1));

            inputPipeLine.PipeEnd.X = (float)Convert.ToDouble(Math.Round(inputPipeLine.PipeEnd.X, 1));
            inputPipeLine.PipeEnd.Y = (float)Convert.ToDouble(Math.Round(inputPipeLine.PipeEnd.Y, 1));
        }

        /// <summary>
        /// Rebuilds MovedAdjacentPipes from fresh copies of AdjacentPipes on each call, so the
        /// offset is always measured from the AdjacentPipes position and repeated calls do not add
        /// up. Example: a line (1, 2)-(1, 4) with offsets (3, -1) becomes (4, 1)-(4, 3).
        /// </summary>
        public static void ApplyPipeLineOffsets(TMultiSelectionObject multiSelectObject, float xOffset, float yOffset)
        {
            multiSelectObject.MovedAdjacentPipes = CopyPipesCollection(multiSelectObject.AdjacentPipes);
            foreach (var pipe in multiSelectObject.MovedAdjacentPipes)
            {
                foreach (TPipeLine pipeLine in pipe.PipeLines.Cast<TPipeLine>())
                {
                    pipeLine.PipeStart.X += xOffset;
                    pipeLine.PipeStart.Y += yOffset;
                    pipeLine.PipeEnd.X += xOffset;
                    pipeLine.PipeEnd.Y += yOffset;
                    RoundPipeLineCoordinates(pipeLine);
                }
            }
        }

        /// <summary>
        /// Only sets the colour; lines not in the list keep theirs.
        /// </summary>
        private static void HighlightDisallowedPipes(List<TPipeLine> allDisallowedPipeLines)
        {
            foreach (var pipeLine in allDisallowedPipeLines)
            {
                pipeLine.PaintColour = Color.Red;
            }
        }

        /// <summary>
        /// Returns the lines at the hotspot with IsOriginal false, each once even if it is listed
        /// twice.
        /// </summary>
        private static List<TPipeLine> GetOnlyCopiedPipesLines(KeyValuePair<PointF, List<TPipeLine>> concentrationOfPipeLineEndsInHotspot)
        {
            List<TPipeLine> copiedPipesCollection = new List<TPipeLine>();
            foreach (var pipeLine in concentrationOfPipeLineEndsInHotspot.Value)
            {
                if (!pipeLine.IsOriginal && !copiedPipesCollection.Contains(pipeLine))
                {
                    copiedPipesCollection.Add(pipeLine);
                }
            }

            return copiedPipesCollection;
        }

        /// <summary>
        /// Truncates toward zero and tests the fractional parts: true for X ending in .5 and Y
        /// ending in .6, such as (3.5, 2.6), and false for (3.5, 2.5). Negative coordinates give
        /// negative fractions and never match.
        /// </summary>
        private static bool IsPointUnderOutdoor(PointF inputPoint)
        {
            bool isPointUnderOutdoor = false;
            float wholeXPart = (float)Math.Truncate(Convert.ToDouble(inputPoint.X));
            float wholeYPart = (float)Math.Truncate(Convert.ToDouble(inputPoint.Y));
            float xFractionalPart = inputPoint.X - wholeXPart;
            float yFractionalPart = inputPoint.Y - wholeYPart;
            if (MathUtils.Equals(xFractionalPart, 0.5f) && MathUtils.Equals(yFractionalPart, 0.6f))
            {
                isPointUnderOutdoor = true;
            }

            return isPointUnderOutdoor;
        }

        /// <summary>
        /// Branches are searched before solenoids in DrawingObjects, and null means neither kind
        /// matched. An empty freePoint selects matching by parentObject reference; otherwise
        /// objects are matched by center coordinates.
        /// </summary>
        public static TImageObject FindParentForPipe(TSystem inputSystem, TPipe tPipe, PointF freePoint)
        {
            TImageObject parentObject = null;

            parentObject = TryToFindParentForPipe<TBranchImageLocation>(inputSystem.Branches.Cast<TBranchImageLocation>(), tPipe, freePoint);
            if (object.ReferenceEquals(parentObject, null))
            {
                parentObject = TryToFindParentForPipe<TSolenoid>(inputSystem.DrawingObjects.OfType<TSolenoid>(), tPipe, freePoint);
            }

            return parentObject;
        }

        /// <summary>
        /// The first match wins. With an empty freePoint the object must be tPipe.parentObject
        /// itself; otherwise its center from SystemObjectHelper must equal freePoint.
        /// PointF.IsEmpty is true for (0, 0), so a free point at the origin also selects reference
        /// matching. Returns null when nothing matches.
        /// </summary>
        private static T TryToFindParentForPipe<T>(IEnumerable<T> imageObjectsCollection, TPipe tPipe, PointF freePoint) where T : TImageObject
        {
            T parentObject = default(T);
            foreach (T imageObject in imageObjectsCollection)
            {
                if (freePoint.IsEmpty)
                {
                    if (!object.ReferenceEquals(tPipe.parentObject, imageObject))
                    {
                        continue;
                    }

                    parentObject = imageObject;
                    break;
                }
                else
                {
                    var imageObjectCenterPoint = SystemObjectHelper.CenterImageObjectCoordinates(imageObject);
                    if (MathUtils.Equals(imageObjectCenterPoint.X, freePoint.X) && MathUtils.Equals(imageObjectCenterPoint.Y, freePoint.Y))
                    {
                        parentObject = imageObject;
                        break;
                    }
                }
            }

            return parentObject;
        }

        /// <summary>
        /// Searches with no pipes excluded.
        /// </summary>
        private static TPipe GetImageObjectsParentPipeBehindHeader(TSystem inputSystem, TImageObject imageObject, ref PointF freePoint)
        {
            return GetImageObjectsParentPipeBehindHeader(inputSystem, Enumerable.Empty<TPipe>(), imageObject, ref freePoint);
        }

        /// <summary>
        /// Takes the first entry of the map built below: that pipe becomes the result and its far
        /// end is written to freePoint. With no candidate, the result is null and freePoint stays
        /// unchanged.
        /// </summary>
        private static TPipe GetImageObjectsParentPipeBehindHeader(TSystem inputSystem, IEnumerable<TPipe> existingPipes, TImageObject imageObject, ref PointF freePoint)
        {
            TPipe referenceFeedPipe = null;
            Dictionary<TPipe, PointF> feedPipeStartHeaderPointKeyValuePairCollection =
                GetImageObjectsParentPipeBehindHeader(inputSystem, existingPipes, imageObject);

            if (feedPipeStartHeaderPointKeyValuePairCollection.Count > 0)
            {
                var last = feedPipeStartHeaderPointKeyValuePairCollection.First();
                referenceFeedPipe = last.Key;
                freePoint = feedPipeStartHeaderPointKeyValuePairCollection.First().Value;
            }

            return referenceFeedPipe;
        }

        /// <summary>
        /// For every non-header pipe of the system not in existingPipes, finds its first line with
        /// an end at the image object's center. The pipe is then mapped to the far end of its line
        /// chain. Example: with lines (0,0)-(0,2) and (0,2)-(3,2) and the center at (0,0), the
        /// first line gives (0,2), and FindEndOfThePipe follows on to (3,2).
        /// </summary>
        private static Dictionary<TPipe, PointF> GetImageObjectsParentPipeBehindHeader(TSystem inputSystem, IEnumerable<TPipe> existingPipes, TImageObject imageObject)
        {
            var output = new Dictionary<TPipe, PointF>();
            PointF currCoordinates = SystemObjectHelper.CenterImageObjectCoordinates(imageObject);

            // Header pipes are never candidates. Except also drops repeated pipes.
            var pipesWithoutHeaders = inputSystem.Pipes.Cast<TPipe>().Except(existingPipes).Where(pipe => !pipe.isHeaderPipe);
            foreach (TPipe pipe in pipesWithoutHeaders)
            {
                bool isReferenceFeedPipeFound = false;
                foreach (TPipeLine pipeLine in pipe.PipeLines.Cast<TPipeLine>())
                {
                    PointF endPipePoint = new PointF();
                    if (MathUtils.Equals(currCoordinates.X, pipeLine.PipeStart.X) && MathUtils.Equals(currCoordinates.Y, pipeLine.PipeStart.Y))
                    {
                        endPipePoint = pipeLine.PipeEnd;
                        isReferenceFeedPipeFound = true;
                    }
                    else if (MathUtils.Equals(currCoordinates.X, pipeLine.PipeEnd.X) && MathUtils.Equals(currCoordinates.Y, pipeLine.PipeEnd.Y))
                    {
                        endPipePoint = pipeLine.PipeStart;
                        isReferenceFeedPipeFound = true;
                    }

                    if (isReferenceFeedPipeFound)
                    {
                        var output2 = FindEndOfThePipe(pipe, new List<TPipeLine> { pipeLine }, endPipePoint);
                        output.Add(pipe, output2);
                        break;
                    }
                }
            }

            return output;
        }

        /// <summary>
        /// Finds the end of a pipe between its start point passed in the 'nextPointOfChain' parameter
        /// and the endpoint of the pipe by recursively searching for the remaining pipeLines
        /// </summary>
        /// <param name="inputPipe">The pipe to find the end point in for the given start point</param>
        /// <param name="checkedPipeLinesCollection">A collection of checked pipeline instances</param>
        /// <param name="nextPointOfChain">The nextPoint of the chain</param>
        /// <returns>The endpoint of the pipe</returns>
        private static PointF FindEndOfThePipe(TPipe inputPipe, List<TPipeLine> checkedPipeLinesCollection, PointF nextPointOfChain)
        {
            // The incoming point is the result when no unchecked line continues from it.
            PointF headerPoint = nextPointOfChain;
            // Lines already used are excluded, so each recursion level uses one more line and the
            // depth is bounded by the pipe's line count.
            var remainingPipesCollection1 = inputPipe.PipeLines.Cast<TPipeLine>().Except(checkedPipeLinesCollection)
                .Select(pipeLine => pipeLine);

            bool isNextPointSearchCompleted = false;
            PointF nextPoint = new PointF();
            foreach (TPipeLine pipeLine in remainingPipesCollection1)
            {
                if (MathUtils.Equals(pipeLine.PipeStart.X, nextPointOfChain.X) && MathUtils.Equals(pipeLine.PipeStart.Y, nextPointOfChain.Y))
                {
                    nextPoint = pipeLine.PipeEnd;
                    isNextPointSearchCompleted = true;
                }
                else if (MathUtils.Equals(pipeLine.PipeEnd.X, nextPointOfChain.X) && MathUtils.Equals(pipeLine.PipeEnd.Y, nextPointOfChain.Y))
                {
                    nextPoint = pipeLine.PipeStart;
                    isNextPointSearchCompleted = true;
                }

                // Only the first line continuing from the point is followed; the break ends the
                // scan once the recursion returns.
                if (isNextPointSearchCompleted)
                {
                    checkedPipeLinesCollection.Add(pipeLine);
                    headerPoint = FindEndOfThePipe(inputPipe, checkedPipeLinesCollection, nextPoint);
                    break;
                }
            }

            return headerPoint;
        }

        /// <summary>
        /// Returns the branch the pipe hangs from directly, or climbs through image-object parents,
        /// pipe by pipe, until one hangs from a branch. The result is null when a parent is neither
        /// a branch nor an image object, or when an image object has no parent pipe.
        /// </summary>
        private static TBranchImageLocation FindFirstBranchUpstream(TSystem inputSystem, TPipe inputPipe)
        {
            TBranchImageLocation branchUpstream = null;
            if (inputPipe.parentObject is TBranchImageLocation)
            {
                branchUpstream = (TBranchImageLocation)inputPipe.parentObject;
            }
            else
            {
                TImageObject imageObject = inputPipe.parentObject as TImageObject;
                if (!object.ReferenceEquals(imageObject, null))
                {
                    TPipe parentPipe = SystemObjectHelper.FindParentForTImageObject(inputSystem, imageObject);
                    if (!object.ReferenceEquals(parentPipe, null))
                    {
                        branchUpstream = FindFirstBranchUpstream(inputSystem, parentPipe);
                    }
                }
            }

            return branchUpstream;
        }
    }
}
