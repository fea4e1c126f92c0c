/*
 * Picks a header model from the catalog for each branch flagged as a header, and redraws the
 * piping below each header as parallel offset pipes, one for each indoor unit fed through it.
 * calcDownstreamIDUCounts walks downstream from a pipe and stores each pipe's unit count in
 * headerNumPipes. On the main pipe it then creates that many new pipes for each header branch and
 * hands them to buildHeaderPipeWork. That method recurses past branches and solenoids, splits the
 * new pipes between outgoing pipes, and calls buildHeaderLinesFromPipeLines, which lays offset
 * copies of each line and joins their corners. The counts must be stored before the pipework is
 * built, because the split sizes read them.
 */
using System;
using System.Collections;
using System.Linq;

namespace LanriDor
{
    /// <summary>
    /// Holds only static members; the spacing fields are public and mutable, so a change made
    /// anywhere alters every layout built after it.
    /// </summary>
    public static class THeaderOps
    {
        /// <summary>
        /// Decides what calcDownstreamIDUCounts returns for a pipe with no branch, solenoid or
        /// indoor unit below it: while true such a dead end counts as one unit, otherwise the
        /// method falls through and returns 0 for it.
        /// </summary>
        static bool includeBlankEnds = true;        
        /// <summary>
        /// One step of offset between neighbouring parallel lines; positions and jog heights are
        /// multiplied by it, so a position of 2 means 0.0335 drawing units.
        /// </summary>
        public static float spacing = 0.01675f; //for the header pipeworks only
        //Distance between vertical pipes of a header that have to down a level, so that there is room
        //for an L junction and fitting
        public static float downPipeSpacing = spacing * 3.05f;

        //We need the little squares that need to emanate from the vertical, split headers to have a dimension, 
        //so that they look like they are moving in a certain direction and have an arrow in the main B pipe
        //Although there will be a gap, it better implies the header extends that way, since it'll be three little squares
        public static float smallRectWidth = spacing * 1.5f;

        /// <summary>
        /// Assigns a catalog header model to every branch flagged isHeader, sizing it from the
        /// system's L1 equivalent length and the nominal capacity below the branch's parent pipe; a
        /// branch that no header can carry loses its flag. Branches without the flag are left
        /// alone.
        /// </summary>
        public static void ConvertHeaders(TSData talvatoData, TSystem system)
        {
            for (int counter = 0; counter < system.Branches.Count; counter++)
            {
                TBranchImageLocation currBranch;
                // Every entry in Branches is cast directly, so the list must hold only
                // TBranchImageLocation objects; any other type throws InvalidCastException.
                currBranch = (TBranchImageLocation)system.Branches[counter];
                if (currBranch.isHeader)
                {
                    //The Pipe which will have the header attached is the parent object
                    TPipe parentPipe = (TPipe)currBranch.parentObject;
                    float L1EquivalentLength = system.getL1EquivalentLength(true);
                    // Capacity is measured from the parent pipe downward, so it covers everything
                    // the header will feed.
                    float nominalCapacity = system.getDownStreamNominalCapacity(parentPipe);
                    // headerNumPipes is the connection count the header must offer;
                    // calcDownstreamIDUCounts writes it, so before that has run this is whatever
                    // value the pipe already held.
                    int numPipes = parentPipe.headerNumPipes;
                    bool usePaired = false;
                    bool threeWay = false;
                    // A three-way header is requested only when the system is three-pipe and a
                    // solenoid lies downstream of the parent pipe; a two-pipe system always asks
                    // for a two-way header.
                    if (system.threePipe)
                    {
                        TSolenoid currSVK = system.getDownstreamSVK(parentPipe);
                        threeWay = currSVK != null ? true : false;
                    }
                    // Because usePaired is an out parameter, SelectHeader sets it before it
                    // searches, so its starting value here has no effect.
                    TSHeader selectedHeader = SelectHeader(talvatoData, threeWay, L1EquivalentLength, numPipes, nominalCapacity, out  usePaired);

                    if (selectedHeader != null)
                    {
                        // Only the model name is stored on the branch; the header object itself is
                        // not kept.
                        currBranch.headerModel = selectedHeader.model;
                    }
                    else
                    {
                        //There isn't a header sufficient for handling the downstream load of this pipe, so we need to flag it
                        currBranch.isHeader = false;
                        // With isHeader false, the branch is skipped by ReSelectHeaders and by the
                        // pipework loop in calcDownstreamIDUCounts, since both test the flag
                        // first.
                        currBranch.headerModel = "";
                    }
                }
            }
        }
        /// <summary>
        /// Among headers that match the three-way type, are flagged TALVATOPart, meet the length
        /// limit and carry the capacity, this returns the one with the smallest maxCapacity. A
        /// header that takes the connections alone is held to maxCapacity, since HeaderModel marks
        /// a header paired only past five pipes; one that needs a pair, to maxCapacityInPairs.
        /// When two headers tie on maxCapacity, the one earlier in the list is kept. It returns
        /// null if nothing qualifies.
        /// </summary>
        private static TSHeader SelectHeader(TSData talvatoData, bool threeWay, float L1Length, int connections, float capacity, out bool usePaired)
        {
            TSHeader selectedHeader = null;
            // An out parameter must be assigned on every path, including the one where the header
            // list is empty.
            usePaired = false;
            //Right now we're just selecting based on capacity, but if we need to, it isn't smart to do based on price, so we may need to
            //Use pricing as well if capacity doesn't matter
            for (int counter = 0; counter < talvatoData.headers.Count; counter++)
            {
                // Catalog entries are cast directly, so headers must contain only TSHeader
                // objects.
                TSHeader currHeader = (TSHeader)talvatoData.headers[counter];
                // A header whose threeWay differs from the request is never chosen, so a three-way
                // request can return null even when two-way headers would fit.
                if ((currHeader.threeWay == threeWay)  && (currHeader.TALVATOPart))
                {
                    //-1 is a flag for that there is NO MAX set for pipe length
                    if ((currHeader.maxPipeLength == -1) || (currHeader.maxPipeLength >= L1Length))
                    {
                        //To select a header w/o pairing the number of connections required from the parent must be supported
                        if ((currHeader.connections >= connections) && (currHeader.maxCapacity >= capacity))
                        {
                            // The single-header test and the pairing test below both run for each
                            // header that passes the type and length checks, so one header can be
                            // considered twice in the same pass.
                            if (selectedHeader == null)
                            {
                                selectedHeader = currHeader;
                                // If this same header also passes the pairing test below, that
                                // test compares its maxCapacity with itself, finds it is not
                                // smaller, and leaves usePaired false.
                                usePaired = false;
                            }
                            else if (currHeader.maxCapacity < selectedHeader.maxCapacity)
                            {
                                // The comparison is strict, so on a tie the earlier header stays;
                                // entries with maxCapacity 10, 8 and 8 in that order end on the
                                // second entry.
                                selectedHeader = currHeader;
                                usePaired = false;
                            }
                        }
                        //Otherwise, to select a header with pairing, the number of connections from the parent must be double the connections of the header
                        //being tested.
                        //NOTE: Only TWO headers can be paired.  BubOps doesn't currently have three paired
                        if (currHeader.canUseInPairs && ((currHeader.connections * 2) >= connections)
                            && ((currHeader.connections >= connections ? currHeader.maxCapacity : currHeader.maxCapacityInPairs) >= capacity))
                        {
                            // The pairing test accepts a header with half the connections, rounded
                            // up: 7 connections accept a header with 4, since 4 * 2 = 8 >= 7. A
                            // header that already has enough connections on its own is held to
                            // maxCapacity, otherwise to maxCapacityInPairs.
                            if (selectedHeader == null)
                            {
                                selectedHeader = currHeader;
                                usePaired = true;
                            }
                            else if (currHeader.maxCapacity < selectedHeader.maxCapacity)
                            {
                                // The candidate is still ranked by plain maxCapacity even when
                                // maxCapacityInPairs admitted it, so ranking and admission can use
                                // different figures.
                                selectedHeader = currHeader;
                                usePaired = true;
                            }
                        }
                    }
                }
            }
            // usePaired reports which test admitted the returned header at the moment it was last
            // assigned.
            return selectedHeader;
        }

        /// <summary>
        /// Brings existing header choices in line with the system type. In a three-pipe system a
        /// branch carrying a two-way model gets a three-way one, and in a two-pipe system a
        /// three-way model gets a two-way one. Unlike ConvertHeaders it never clears a header: when
        /// SelectHeader finds nothing, the old model stays.
        /// </summary>
        public static void ReSelectHeaders(TSystem system, TSData talvatoData)
        {
            if (system.threePipe)
            {
                for (int counter = 0; counter < system.Branches.Count; counter++)
                {
                    TBranchImageLocation currBranch;
                    currBranch = (TBranchImageLocation)system.Branches[counter];
                    if (currBranch.isHeader)
                    {
                        // The check reads the model name already stored on the branch, so it must
                        // run before any reselection overwrites headerModel.
                        bool currHeaderTypeIs3Way = talvatoData.isHeader3Way(currBranch.headerModel);
                        // A header branch with no parent is skipped, because both the capacity and
                        // the port count come from the parent pipe.
                        if (currBranch.parentObject != null)
                        {
                            //The Pipe which will have the header attached is the parent object
                            TPipe parentPipe = (TPipe)currBranch.parentObject;
                            TSolenoid currSVK = system.getDownstreamSVK(parentPipe);
                            // threeWay follows the system type here, not the downstream solenoid
                            // that ConvertHeaders consults, so every header in a three-pipe system
                            // is pushed toward a three-way model.
                            bool threeWay = system.threePipe;
                            float L1EquivalentLength = system.getL1EquivalentLength(true);
                            float nominalCapacity = system.getDownStreamNominalCapacity(parentPipe);
                            int numPorts = parentPipe.headerNumPipes;
                            //If this is a three-way type system and we don't have a three-way header being used, then perform reselect
                            //If this is a two-way and we don't have a two-way header being used, then perform reselect.
                            if (threeWay && !currHeaderTypeIs3Way)
                            {
                                bool usePaired = false;
                                // Passing true directly asks SelectHeader for three-way headers
                                // only.
                                TSHeader selectedHeader = SelectHeader(talvatoData, true, L1EquivalentLength, numPorts, nominalCapacity, out  usePaired);

                                // A null result leaves the current two-way model in place rather
                                // than clearing the header.
                                if (selectedHeader != null)
                                {
                                    currBranch.headerModel = selectedHeader.model;
                                }
                            }
                            else if (!threeWay)
                            {
                                if (currHeaderTypeIs3Way)
                                {
                                    bool usePaired = false;
                                    TSHeader selectedHeader = SelectHeader(talvatoData, false, L1EquivalentLength, numPorts, nominalCapacity, out  usePaired);

                                    if (selectedHeader != null)
                                    {
                                        currBranch.headerModel = selectedHeader.model;
                                    }
                                }
                            }
                        }
                    }
                }
            }
            else
            {
                //Two pipe System
                for (int counter = 0; counter < system.Branches.Count; counter++)
                {
                    TBranchImageLocation currBranch;
                    currBranch = (TBranchImageLocation)system.Branches[counter];
                    if (currBranch.isHeader)
                    {
                        // Same name check as in the three-pipe path; in a two-pipe system only
                        // three-way models are replaced.
                        bool currHeaderTypeIs3Way = talvatoData.isHeader3Way(currBranch.headerModel);
                        if (currBranch.parentObject != null)
                        {
                            //The Pipe which will have the header attached is the parent object
                            TPipe parentPipe = (TPipe)currBranch.parentObject;
                            bool threeWay = system.threePipe;
                            float L1EquivalentLength = system.getL1EquivalentLength(true);
                            float nominalCapacity = system.getDownStreamNominalCapacity(parentPipe);
                            int numPorts = parentPipe.headerNumPipes;
                            if (!threeWay)
                            {
                                if (currHeaderTypeIs3Way)
                                {
                                    bool usePaired = false;
                                    // Passing false asks SelectHeader for two-way headers only.
                                    TSHeader selectedHeader = SelectHeader(talvatoData, false, L1EquivalentLength, numPorts, nominalCapacity, out  usePaired);

                                    // If no two-way header fits, the three-way model is kept.
                                    if (selectedHeader != null)
                                    {
                                        currBranch.headerModel = selectedHeader.model;
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Reports whether a header branch sits anywhere below currPipe, by depth-first recursion
        /// through branches and solenoids. Only the first branch whose parent is currPipe is
        /// followed, and solenoids are searched only when no such branch exists.
        /// </summary>
        public static bool isHeaderDownStream(TSystem system, TPipe currPipe)
        {
            bool foundFirstLevel = false;
            for (int i = 0; i < system.Branches.Count; i++)
            {
                TBranchImageLocation childBranch = (TBranchImageLocation)system.Branches[i];
                if (childBranch.parentObject == currPipe)
                {
                    // A header found as the immediate child ends the search at once, without
                    // looking further down.
                    if (childBranch.isHeader)
                        return true;
                    //Found a pipe in system with the current child as its parent object
                    foundFirstLevel = true;
                    //Next, look at all the pipes in the system, and find the one with this one
                    //as it's parent

                    for (int pipeCounter = 0; pipeCounter < system.Pipes.Count; pipeCounter++)
                    {
                        TPipe tmpPipe = (TPipe)system.Pipes[pipeCounter];
                        // Each pipe leaving this branch is searched in list order; the first one
                        // with a header below it ends the search with true.
                        if (tmpPipe.parentObject == childBranch)
                        {
                            if (isHeaderDownStream(system, tmpPipe))
                                return true;
                        }
                    }
                    // Leaving after the first matching branch means a later branch with the same
                    // parent is never examined; foundFirstLevel is already true, so the solenoid
                    // search is also skipped.
                    break;
                }
            }
            // Runs only when no branch hangs off currPipe, for example when a solenoid sits
            // directly on it.
            if (!foundFirstLevel)
            {
                //We found no pipes with are self as a parent, but we might have a branch off of one of our pipes that
                //contains the parent, so look at those now
                for (int iC = 0; iC < system.PipingObjects.Count; iC++)
                {
                    // The type test lets non-solenoid piping objects be passed over without a
                    // cast.
                    if (system.PipingObjects[iC] is TSolenoid)
                    {
                        TSolenoid currSVK = (TSolenoid)system.PipingObjects[iC];
                        if (currSVK.parentObject == currPipe)
                        {
                            //Now for each pipe inside of the SVK
                            for (int pipeC = 0; pipeC < system.Pipes.Count; pipeC++)
                            {
                                TPipe tmpPipe = (TPipe)system.Pipes[pipeC];
                                // Only the first pipe whose parent is this solenoid is searched:
                                // its result is returned either way, so a second pipe from the
                                // same solenoid is never reached.
                                if (tmpPipe.parentObject == currSVK)
                                {
                                    if (isHeaderDownStream(system, tmpPipe))
                                    {
                                        return true;
                                    }
                                    return false;
                                }
                            }
                            // Reached when the solenoid has no outgoing pipe; the search stops and
                            // the method returns false.
                            break;
                        }
                    }
                }
            }
            // A pipe with nothing below it, or whose searched descendants hold no header, ends
            // here.
            return false;
        }

        /// <summary>
        /// Counts every pipe-line end that lands exactly on the branch point. The float comparison
        /// is exact, so a line end that is off by any rounding is not counted.
        /// </summary>
        public static bool CanConvertToHeader(TSystem system, TBranchImageLocation branch)
        {
            //A left or right facing branch qualifies as a potential header when, within the SELECTED System
            //(which we will be running a headerOps on), it has exactly one pipe to the left, one to the right,
            //one below and none above it
            bool returnVal = false;
            // A branch with any other orientation value, including null, fails at once.
            if ((branch.orientation == "L") || (branch.orientation == "R"))
            {
                int numPipesTowardLeft = 0;
                int numPipesTowardRight = 0;
                int numPipesTowardUp = 0;
                int numPipesTowardDown = 0;
                for (int pipeC = 0; pipeC < system.Pipes.Count; pipeC++)
                {
                    TPipe tmpPipe = (TPipe)system.Pipes[pipeC];
                    for (int pipeLineC = 0; pipeLineC < tmpPipe.PipeLines.Count; pipeLineC++)
                    {
                        TPipeLine tmpLine = (TPipeLine)tmpPipe.PipeLines[pipeLineC];
                        // Only lines that start or end on the branch are counted; a line passing
                        // through the point without ending there is ignored.
                        if ((tmpLine.PipeStart.X == branch.XPos) && (tmpLine.PipeStart.Y == branch.YPos))
                        {
                            // Equal X at both ends is taken as vertical; a zero-length line lying
                            // on the branch also lands here and counts as down.
                            if (tmpLine.PipeStart.X == tmpLine.PipeEnd.X)
                            {
                                // A smaller Y is counted as up, so Y increases downward in this
                                // drawing.
                                if (tmpLine.PipeEnd.Y < branch.YPos)
                                {
                                    numPipesTowardUp += 1;
                                }
                                else
                                {
                                    numPipesTowardDown += 1;
                                }

                            }
                            else
                            {
                                // Any horizontal line whose far end is not left of the branch
                                // counts as right.
                                if (tmpLine.PipeEnd.X < branch.XPos)
                                {
                                    numPipesTowardLeft += 1;
                                }
                                else
                                {
                                    numPipesTowardRight += 1;
                                }
                            }
                        }
                        else if ((tmpLine.PipeEnd.X == branch.XPos) && (tmpLine.PipeEnd.Y == branch.YPos))
                        {
                            // Mirror of the case above, reading the far end from PipeStart because
                            // the line ends on the branch.
                            if (tmpLine.PipeStart.X == tmpLine.PipeEnd.X)
                            {
                                //Up or down
                                if (tmpLine.PipeStart.Y < branch.YPos)
                                {
                                    numPipesTowardUp += 1;
                                }
                                else
                                {
                                    numPipesTowardDown += 1;
                                }

                            }
                            else
                            {
                                if (tmpLine.PipeStart.X < branch.XPos)
                                {
                                    numPipesTowardLeft += 1;
                                }
                                else
                                {
                                    numPipesTowardRight += 1;
                                }
                            }
                        }
                    }
                }
                // Example: a pipe entering from the left, one leaving to the right and one
                // dropping down give left 1, right 1, down 1 and up 0, so the branch qualifies; a
                // second downward line or any upward one disqualifies it.
                if ((numPipesTowardUp == 0) && (numPipesTowardLeft == 1) && (numPipesTowardRight == 1) && (numPipesTowardDown == 1))
                {
                    returnVal = true;
                }
            }
            return returnVal;
        }

        /// <summary>
        /// Returns the letter R, L, U or D for how a pipe meets a branch or solenoid, judged from
        /// one line: the first line, or the last line when reverse is set. The letter names the
        /// side of the object on which the line's far point lies, and reverse flips it. The pipe
        /// must have at least one line or the index throws. An object of another type, or a far
        /// point lying on the object, gives an empty string.
        /// </summary>
        private static string GetPipeDirection(TImageObject imageobject, TPipe pipe, bool reverse)
        {
            string pipeDirection = "";
            TPipeLine tmpLine;
            if (reverse)
            {
                // With reverse, the pipe is treated as arriving at the object, so its last line is
                // the one touching it.
                tmpLine = (TPipeLine)pipe.PipeLines[pipe.PipeLines.Count - 1];
            }
            else
            {
                tmpLine = (TPipeLine)pipe.PipeLines[0];
            }
            bool isEnd = true;
            if (imageobject is TBranchImageLocation)
            {
                TBranchImageLocation branch = (TBranchImageLocation)imageobject;
                // If the line starts on the branch, its end is the far point; otherwise its start
                // is, which covers a line ending on the branch as well as one not touching it.
                if (tmpLine.PipeStart.X == branch.XPos && tmpLine.PipeStart.Y == branch.YPos)
                    isEnd = false;
                else
                    isEnd = true;

                if (isEnd)
                {
                    // The horizontal offset is tested first, so a diagonal far point is reported
                    // as R or L.
                    if (tmpLine.PipeStart.X > branch.XPos)
                        pipeDirection = "R";
                    else if (tmpLine.PipeStart.X < branch.XPos)
                        pipeDirection = "L";
                    else if (tmpLine.PipeStart.Y < branch.YPos)
                        pipeDirection = "U";
                    else if (tmpLine.PipeStart.Y > branch.YPos)
                        pipeDirection = "D";
                }
                else
                {
                    if (tmpLine.PipeEnd.X > branch.XPos)
                        pipeDirection = "R";
                    else if (tmpLine.PipeEnd.X < branch.XPos)
                        pipeDirection = "L";
                    else if (tmpLine.PipeEnd.Y < branch.YPos)
                        pipeDirection = "U";
                    else if (tmpLine.PipeEnd.Y > branch.YPos)
                        pipeDirection = "D";
                }
            }
            else if (imageobject is TSolenoid)
            {
                // Same reading as for a branch, using the solenoid's position.
                TSolenoid svk = (TSolenoid)imageobject;
                if (tmpLine.PipeStart.X == svk.XPos && tmpLine.PipeStart.Y == svk.YPos)
                    isEnd = false;
                else
                    isEnd = true;

                if (isEnd)
                {
                    if (tmpLine.PipeStart.X > svk.XPos)
                        pipeDirection = "R";
                    else if (tmpLine.PipeStart.X < svk.XPos)
                        pipeDirection = "L";
                    else if (tmpLine.PipeStart.Y < svk.YPos)
                        pipeDirection = "U";
                    else if (tmpLine.PipeStart.Y > svk.YPos)
                        pipeDirection = "D";
                }
                else
                {
                    if (tmpLine.PipeEnd.X > svk.XPos)
                        pipeDirection = "R";
                    else if (tmpLine.PipeEnd.X < svk.XPos)
                        pipeDirection = "L";
                    else if (tmpLine.PipeEnd.Y < svk.YPos)
                        pipeDirection = "U";
                    else if (tmpLine.PipeEnd.Y > svk.YPos)
                        pipeDirection = "D";
                }
            }
            // Example: a last line from (0,5) to (3,5) into a branch at (3,5) does not start on
            // the branch, and its start lies to the left, so the letter is L; reverse turns it
            // into R, the direction of travel into the branch.
            if (reverse)
            {
                if (pipeDirection == "U")
                    pipeDirection = "D";
                else if (pipeDirection == "D")
                    pipeDirection = "U";
                else if (pipeDirection == "L")
                    pipeDirection = "R";
                else if (pipeDirection == "R")
                    pipeDirection = "L";
            }
            // An empty result passes through the flip unchanged.
            return pipeDirection;
        }

        /// <summary>
        /// Makes a vertical and a horizontal line meet at a corner by moving line1's end and
        /// line2's start onto the same point; two vertical or two horizontal lines are left
        /// untouched. The lines are changed in place, so every list holding them sees the result.
        /// Vertical is decided by exact X equality here, unlike the rounded test used when the
        /// copies are built.
        /// </summary>
        private static void JoinLines(TPipeLine line1, TPipeLine line2)
        {
            bool line1Vert = (line1.PipeStart.X == line1.PipeEnd.X);
            bool line2Vert = (line2.PipeStart.X == line2.PipeEnd.X);
            if (line1Vert != line2Vert)
            {
                if (line1Vert)
                {
                    // Example: line1 from (2,0) to (2,9) and line2 from (3,5) to (8,5) become
                    // (2,0)-(2,5) and (2,5)-(8,5), meeting at (2,5).
                    line1.PipeEnd.Y = line2.PipeStart.Y;
                    line2.PipeStart.X = line1.PipeEnd.X;
                }
                else
                {
                    // With line1 horizontal, the corner is at line2's start X and line1's Y.
                    line1.PipeEnd.X = line2.PipeStart.X;
                    line2.PipeStart.Y = line1.PipeEnd.Y;
                }
            }
        }

        /// <summary>
        /// Joins each line of set1 to a partner in set2 with JoinLines, pairing by index or, on
        /// certain turns, from opposite ends. Sets of unequal size or empty sets are left unjoined,
        /// since a one-to-one pairing is not possible.
        /// </summary>
        private static void JoinCorners(ArrayList set1, ArrayList set2)
        {
            if (set1.Count > 0 && set1.Count == set2.Count)
            {
                //Determine whether we need to reverse the lines
                TPipeLine refLine1 = (TPipeLine)set1[0];
                // Only the first line of each set decides its direction, so all lines in a set are
                // taken to run the same way.
                TPipeLine refLine2 = (TPipeLine)set2[0];

                string dir1 = "";
                string dir2 = "";

                // Directions run from start to end, with a smaller Y counted as up; a zero-length
                // reference line leaves the letter empty, so no reversal is made.
                if (refLine1.PipeStart.X < refLine1.PipeEnd.X)
                    dir1 = "R";
                else if (refLine1.PipeStart.X > refLine1.PipeEnd.X)
                    dir1 = "L";
                else if (refLine1.PipeStart.Y > refLine1.PipeEnd.Y)
                    dir1 = "U";
                else if (refLine1.PipeStart.Y < refLine1.PipeEnd.Y)
                    dir1 = "D";

                if (refLine2.PipeStart.X < refLine2.PipeEnd.X)
                    dir2 = "R";
                else if (refLine2.PipeStart.X > refLine2.PipeEnd.X)
                    dir2 = "L";
                else if (refLine2.PipeStart.Y > refLine2.PipeEnd.Y)
                    dir2 = "U";
                else if (refLine2.PipeStart.Y < refLine2.PipeEnd.Y)
                    dir2 = "D";

                bool reverseLines = false;
                if ((dir1 == "R" && dir2 == "D") || (dir1 == "D" && dir2 == "R") ||
                    (dir1 == "U" && dir2 == "L") || (dir1 == "L" && dir2 == "U"))
                    reverseLines = true;


                for (int lineC = 0; lineC < set1.Count; lineC++)
                {
                    TPipeLine line1 = (TPipeLine)set1[lineC];
                    TPipeLine line2;
                    if (reverseLines)
                        line2 = (TPipeLine)set2[set2.Count - lineC - 1];
                    else
                        line2 = (TPipeLine)set2[lineC];

                    JoinLines(line1, line2);
                }
            }
        }

        /// <summary>
        /// Copies every line of pipe once for each header pipe, side by side, appends the copies to
        /// those header pipes, and joins each new set of copies to the previous set at the pipe's
        /// bends. position sets the first copy's offset in spacing steps, and reverseLines is
        /// toggled on certain bends and handed back to the caller. The pipe must have at least one
        /// line, since the last set is read after the loop. It returns the position in effect for
        /// the last line.
        /// </summary>
        public static float buildHeaderLinesFromPipeLines(TSystem system, TPipe pipe, float position, ArrayList newHeaderPipes, ref bool reverseLines, bool isFirst, ArrayList lastSet, int pipesGoneDownAlreadyFromHeader)
        {
            bool firstLine = true;
            string lastDir = "";
            ArrayList set1 = new ArrayList();
            ArrayList set2 = null;
            for (int lineC = 0; lineC < pipe.PipeLines.Count; lineC++)
            {
                TPipeLine line = (TPipeLine)pipe.PipeLines[lineC];
                string currDir = "";

                // X is compared after rounding to one decimal, so ends such as 2.01 and 2.04, both
                // "2.0", count as vertical; Y increasing means down.
                if (line.PipeStart.X.ToString("0.0") == line.PipeEnd.X.ToString("0.0"))
                {
                    if (line.PipeStart.Y < line.PipeEnd.Y)
                        currDir = "D";
                    else
                        currDir = "U";
                }
                else
                {
                    if (line.PipeStart.X < line.PipeEnd.X)
                        currDir = "R";
                    else
                        currDir = "L";
                }

                if (!firstLine)
                {
                    // Every line after the first is centred on the original with
                    // GetDefaultPosition, so the caller's position applies only to the first line;
                    // for 3 header pipes that is -1, giving offsets of -1, 0 and +1 spacing.
                    position = GetDefaultPosition(pipe);
                    // These bends are the same four turns on which JoinCorners pairs from opposite
                    // ends, so the order in which the next set is filled flips with them.
                    if ((currDir == "L" && lastDir == "U") || (currDir == "U" && lastDir == "L") ||
                        (currDir == "D" && lastDir == "R") || (currDir == "R" && lastDir == "D"))
                        reverseLines = !reverseLines;
                }

                lastDir = currDir;
                firstLine = false;

                bool linePerpPerp = true;
                if (line.PipeStart.X.ToString("0.0") == line.PipeEnd.X.ToString("0.0"))
                    linePerpPerp = false;

                // The flag is true for a horizontal line and false for a vertical one, by the same
                // rounded test as above.
                if (linePerpPerp)
                {
                    // Horizontal copies are shifted in Y by position * spacing, one more spacing
                    // per header pipe; position -1 gives offsets -0.01675, 0 and +0.01675 for
                    // three pipes.
                    float midAmount = position * spacing;
                    // This is the stagger for where each copy drops from the original line on the
                    // first line out of the header; downPipeSpacing is about 0.0511. With 3 header
                    // pipes and pipesGoneDownAlreadyFromHeader 0 it starts at 2 steps and falls by
                    // one step per pipe to 0; with 2 pipes already gone the other way it starts at
                    // 4 steps.
                    float downpipeAmount = newHeaderPipes.Count * downPipeSpacing + (pipesGoneDownAlreadyFromHeader - 1) * downPipeSpacing;
                    if (reverseLines)
                    {
                        // In reverse order the header pipes are walked from last to first, so the
                        // smallest offset goes to the last header pipe and set1 is filled in that
                        // order; no drop arm is drawn here.
                        for (int pipeC = newHeaderPipes.Count - 1; pipeC >= 0; pipeC--)
                        {
                            TPipe header = (TPipe)newHeaderPipes[pipeC];
                            TPipeLine newLine = new TPipeLine();
                            newLine.PipeStart.X = line.PipeStart.X;
                            newLine.PipeStart.Y = line.PipeStart.Y + midAmount;
                            newLine.PipeEnd.X = line.PipeEnd.X;
                            newLine.PipeEnd.Y = line.PipeEnd.Y + midAmount;
                            header.PipeLines.Add(newLine);
                            set1.Add(newLine);
                            midAmount = midAmount + spacing;
                            downpipeAmount -= downPipeSpacing;
                        }
                    }
                    else
                    {
                        for (int pipeC = 0; pipeC < newHeaderPipes.Count; pipeC++)
                        {
                            TPipe header = (TPipe)newHeaderPipes[pipeC];
                            TPipeLine newLine = new TPipeLine();
                            // Only the first line out of the header, running right, is shortened
                            // at its start by the stagger, so each copy begins where its own drop
                            // arm lands.
                            if (currDir == "R" && isFirst != false)
                            {
                                newLine.PipeStart.X = line.PipeStart.X + downpipeAmount;
                                newLine.PipeEnd.X = line.PipeEnd.X;
                            }
                            else if (currDir == "L" && isFirst != false)
                            {
                                // For a line running left the stagger is subtracted, which
                                // shortens the line from its right-hand start.
                                newLine.PipeStart.X = line.PipeStart.X - downpipeAmount;
                                newLine.PipeEnd.X = line.PipeEnd.X;
                            }
                            else
                            {
                                newLine.PipeStart.X = line.PipeStart.X;
                                newLine.PipeEnd.X = line.PipeEnd.X;
                            }
                            newLine.PipeStart.Y = line.PipeStart.Y + midAmount;
                            newLine.PipeEnd.Y = line.PipeEnd.Y + midAmount;
                            // set1 receives only the horizontal copy, so JoinCorners never sees
                            // the drop arms.
                            set1.Add(newLine);

                            if (currDir == "R" && isFirst != false)
                            {
                                // The drop arm is a vertical line at the staggered X, from the
                                // original line's Y to the copy's Y, giving each header pipe its
                                // own descent; it is added to the pipe before the horizontal copy,
                                // so the pipe's lines stay in path order.
                                TPipeLine dropDownArm = new TPipeLine();
                                dropDownArm.PipeStart.X = line.PipeStart.X + downpipeAmount;
                                dropDownArm.PipeStart.Y = line.PipeStart.Y;
                                dropDownArm.PipeEnd.X = line.PipeStart.X + downpipeAmount;
                                dropDownArm.PipeEnd.Y = line.PipeStart.Y + midAmount;
                                header.PipeLines.Add(dropDownArm);
                            }
                            else if (currDir == "L")
                            {
                                if (isFirst)
                                {
                                    TPipeLine dropDownArm = new TPipeLine();
                                    dropDownArm.PipeStart.X = line.PipeStart.X - downpipeAmount;
                                    dropDownArm.PipeStart.Y = line.PipeStart.Y;
                                    dropDownArm.PipeEnd.X = line.PipeStart.X - downpipeAmount;
                                    dropDownArm.PipeEnd.Y = line.PipeStart.Y + midAmount;
                                    header.PipeLines.Add(dropDownArm);
                                }
                            }

                            header.PipeLines.Add(newLine);
                            // Each later header pipe sits one spacing further along and one
                            // downPipeSpacing less staggered.
                            midAmount = midAmount + spacing;
                            downpipeAmount -= downPipeSpacing;
                        }
                    }
                }
                else
                {
                    // For a vertical line the same position * spacing is applied to X instead of
                    // Y.
                    float midAmount = position * spacing;
                    if (reverseLines)
                    {
                        // In reverse order the jog's start X moves by 0, 1, 2 and more
                        // downPipeSpacing steps, and its crossing height starts at 4 spacings and
                        // grows by one spacing per pipe.
                        float linePositionYMover = 0;
                        float vertMidAmount = spacing * 4;
                        for (int pipeC = newHeaderPipes.Count - 1; pipeC >= 0; pipeC--)
                        {
                            TPipe header = (TPipe)newHeaderPipes[pipeC];
                            // A three-leg jog is drawn only on the first line out of the header,
                            // and only when the offset changes X at one-decimal precision;
                            // otherwise the copy is the original shifted by midAmount.
                            if (isFirst && line.PipeEnd.X.ToString("0.0") != (line.PipeStart.X + midAmount).ToString("0.0"))
                            {

                                // First leg: from the original start, shifted by
                                // linePositionYMover, down to the crossing height vertMidAmount.
                                TPipeLine newLine = new TPipeLine();
                                newLine.PipeStart.X = line.PipeStart.X + linePositionYMover;
                                newLine.PipeStart.Y = line.PipeStart.Y;
                                newLine.PipeEnd.X = line.PipeEnd.X + linePositionYMover;
                                newLine.PipeEnd.Y = line.PipeStart.Y + vertMidAmount;
                                header.PipeLines.Add(newLine);
                                set1.Add(newLine);

                                // Second leg: across at the crossing height to the offset X.
                                TPipeLine newLine2 = new TPipeLine();
                                newLine2.PipeStart.X = line.PipeEnd.X + linePositionYMover;
                                newLine2.PipeStart.Y = line.PipeStart.Y + vertMidAmount;
                                newLine2.PipeEnd.X = line.PipeStart.X + midAmount;
                                newLine2.PipeEnd.Y = line.PipeStart.Y + vertMidAmount;
                                header.PipeLines.Add(newLine2);
                                set1.Add(newLine2);

                                // Third leg: down at the offset X to the original end's Y.
                                TPipeLine newLine3 = new TPipeLine();
                                newLine3.PipeStart.X = line.PipeStart.X + midAmount;
                                newLine3.PipeStart.Y = line.PipeStart.Y + vertMidAmount;
                                newLine3.PipeEnd.X = line.PipeEnd.X + midAmount;
                                newLine3.PipeEnd.Y = line.PipeEnd.Y;
                                header.PipeLines.Add(newLine3);
                                set1.Add(newLine3);
                            }
                            else
                            {
                                TPipeLine newLine = new TPipeLine();
                                newLine.PipeStart.X = line.PipeStart.X + midAmount;
                                newLine.PipeStart.Y = line.PipeStart.Y;
                                newLine.PipeEnd.X = line.PipeEnd.X + midAmount;
                                newLine.PipeEnd.Y = line.PipeEnd.Y;
                                header.PipeLines.Add(newLine);
                                set1.Add(newLine);
                            }

                            // Advancing both amounts for each pipe gives every jog its own start X
                            // and its own crossing height.
                            linePositionYMover += downPipeSpacing;
                            midAmount = midAmount + spacing;
                            vertMidAmount = vertMidAmount + spacing;
                        }
                    }
                    else
                    {
                        // In forward order the starts run from -(n-1) downPipeSpacing up to 0 and
                        // the crossing heights from 4 + (n-1) spacings down to 4. For 3 pipes the
                        // starts are -0.102, -0.051 and 0, and the heights are 0.1005, 0.0838 and
                        // 0.067.
                        float linePositionYMover = -1 * downPipeSpacing * (newHeaderPipes.Count - 1);
                        float vertMidAmount = (spacing * 4) + ((newHeaderPipes.Count - 1) * spacing);
                        for (int pipeC = 0; pipeC < newHeaderPipes.Count; pipeC++)
                        {
                            TPipe header = (TPipe)newHeaderPipes[pipeC];
                            if (isFirst && line.PipeEnd.X.ToString("0.0") != (line.PipeStart.X + midAmount).ToString("0.0"))
                            {

                                TPipeLine newLine = new TPipeLine();
                                newLine.PipeStart.X = line.PipeStart.X + linePositionYMover;
                                newLine.PipeStart.Y = line.PipeStart.Y;
                                newLine.PipeEnd.X = line.PipeEnd.X + linePositionYMover;
                                newLine.PipeEnd.Y = line.PipeStart.Y + vertMidAmount;
                                header.PipeLines.Add(newLine);
                                set1.Add(newLine);

                                TPipeLine newLine2 = new TPipeLine();
                                newLine2.PipeStart.X = line.PipeEnd.X + linePositionYMover;
                                newLine2.PipeStart.Y = line.PipeStart.Y + vertMidAmount;
                                newLine2.PipeEnd.X = line.PipeStart.X + midAmount;
                                newLine2.PipeEnd.Y = line.PipeStart.Y + vertMidAmount;
                                header.PipeLines.Add(newLine2);
                                set1.Add(newLine2);

                                TPipeLine newLine3 = new TPipeLine();
                                newLine3.PipeStart.X = line.PipeStart.X + midAmount;
                                newLine3.PipeStart.Y = line.PipeStart.Y + vertMidAmount;
                                newLine3.PipeEnd.X = line.PipeEnd.X + midAmount;
                                newLine3.PipeEnd.Y = line.PipeEnd.Y;
                                header.PipeLines.Add(newLine3);
                                set1.Add(newLine3);

                            }
                            else
                            {
                                TPipeLine newLine = new TPipeLine();
                                newLine.PipeStart.X = line.PipeStart.X + midAmount;
                                newLine.PipeStart.Y = line.PipeStart.Y;
                                newLine.PipeEnd.X = line.PipeEnd.X + midAmount;
                                newLine.PipeEnd.Y = line.PipeEnd.Y;
                                header.PipeLines.Add(newLine);
                                set1.Add(newLine);
                            }

                            linePositionYMover += downPipeSpacing;
                            midAmount = midAmount + spacing;
                            vertMidAmount = vertMidAmount - spacing;
                        }
                    }
                }

                // Cleared after the first line, so drop arms and jogs appear only where the pipe
                // leaves the header.
                isFirst = false;

                // set2 holds the previous line's copies, and joining it to the new set closes each
                // bend of every header pipe; on the first line set2 is still null and nothing is
                // joined.
                if (set2 != null && set1 != null)
                {
                    JoinCorners(set2, set1);
                }

                // The current set becomes the previous one for the next line, and set1 starts
                // empty again.
                set2 = set1;
                set1 = new ArrayList();
            }

            // After the loop, set2 holds the copies of the pipe's last line.
            if (set2.Count > 0)
            {
                //Save off, so later (last pipe), can calculate where to put this to take out dead space
                for (int pipeC = 0; pipeC < set2.Count; pipeC++)
                {
                    // The copies are appended rather than replacing anything, so lastSet gathers
                    // the final lines of every pipe that shares the list.
                    lastSet.Add((TPipeLine)set2[pipeC]);
                }
            }

            // position is the caller's value for a pipe with one line, and
            // GetDefaultPosition(pipe) once the pipe has a bend.
            return position;
        }

        /// <summary>
        /// Lays the header pipes along currentPipe, then recurses into whatever hangs below it. An
        /// indoor unit is moved onto the first header pipe, a solenoid passes its share on, and a
        /// branch splits the header pipes between its two outgoing pipes by their headerNumPipes
        /// counts. isFirst marks the header's own parent pipe, on which no lines are drawn. The
        /// other pipes reached, except those below a solenoid, are marked isDownstreamOfHeader and
        /// detached from their parent. It returns newLastSet2.
        /// </summary>
        public static ArrayList buildHeaderPipeWork(TSystem system, TPipe currentPipe, float position, ArrayList newHeaderPipes, bool reverse, bool isFirst, bool downStreamOfSVK, bool isFirstPipesFromHeader, ArrayList lastSet, int numPipesOtherDirection)
        {
            ArrayList newLastSet = new ArrayList();
            ArrayList newLastSet2 = new ArrayList();

            // Lines are drawn only for pipes below the header; the header's parent pipe keeps its
            // own drawing and only sets the starting position.
            if (!isFirst)
            {
                currentPipe.isDownstreamOfHeader = true;
                //Position Calculation
                if (!downStreamOfSVK)
                {
                    // reverse is passed by ref, so flips made at this pipe's bends carry into the
                    // split below, where reverse picks which end of newHeaderPipes each share is
                    // taken from.
                    position = buildHeaderLinesFromPipeLines(system, currentPipe, position, newHeaderPipes, ref reverse, isFirstPipesFromHeader, newLastSet2, numPipesOtherDirection);
                }
                else
                {
                    // Below a solenoid no offset lines are drawn; the pipe keeps its own lines and
                    // only the centred position is set.
                    position = GetDefaultPosition(currentPipe);
                }
            }
            else
            {
                // For the header's parent pipe the position is the fixed 4 from
                // GetHeaderOutPosition, which GetPosition then adjusts for the continuing pipe.
                position = GetHeaderOutPosition(currentPipe);
            }

            TBranchImageLocation childBranch = null;
            TSolenoid childSolenoid = null;
            TImageObject childIndoor = null;
            // Only the first branch whose parent is currentPipe is used, and its direction tallies
            // are zeroed.
            for (int iC = 0; iC < system.Branches.Count; iC++)
            {
                TBranchImageLocation branch = (TBranchImageLocation)system.Branches[iC];
                if (branch.parentObject == currentPipe)
                {
                    branch.isDownstreamOfHeader = true;
                    childBranch = branch;
                    //This will be our Downstream NZ
                    childBranch.headerNumPipesDownstreamDown = 0;
                    childBranch.headerNumPipesDownstreamUp = 0;
                    childBranch.headerNumPipesDownstreamLeft = 0;
                    childBranch.headerNumPipesDownstreamRight = 0;
                    break;
                }
            }

            //Not an if/else so that we can check that solenoid comes before indoor (it would never overwrite since the
            //Brancher would only be used at one end)
            if (childBranch == null)
            {
                // The first drawing object whose parent is currentPipe ends the search; if it is
                // neither an indoor unit nor a solenoid, both stay null and nothing is passed
                // down.
                for (int iC = 0; iC < system.DrawingObjects.Count; iC++)
                {
                    TImageObject image = (TImageObject)system.DrawingObjects[iC];
                    if (image.parentObject == currentPipe)
                    {
                        if (image is TIndoor)
                        {
                            childIndoor = image;
                            break;
                        }
                        else if (image is TSolenoid)
                        {
                            childSolenoid = (TSolenoid)image;
                            break;
                        }
                        break;
                    }
                }
            }

            if (childIndoor is TIndoor)
            {
                // The indoor unit moves onto the first header pipe in list order, except below a
                // solenoid, where the original pipe stays attached and keeps the unit.
                if (newHeaderPipes.Count > 0 && !downStreamOfSVK)
                    childIndoor.parentObject = (TPipe)newHeaderPipes[0];
            }
            else if (childSolenoid != null)
            {
                // The solenoid likewise moves onto the first header pipe when there is one.
                if (newHeaderPipes.Count > 0)
                    childSolenoid.parentObject = (TPipe)newHeaderPipes[0];

                GetPipeDirection(childBranch, currentPipe, true);
                TPipe pipe = null;
                // If several pipes leave the solenoid, the last one in Pipes wins; newly created
                // header pipes are passed over because they are in newHeaderPipes.
                for (int iC = 0; iC < system.Pipes.Count; iC++)
                {
                    TPipe tmpPipe = (TPipe)system.Pipes[iC];
                    if (!newHeaderPipes.Contains(tmpPipe))
                    {
                        if (tmpPipe.parentObject == childSolenoid)
                        {
                            pipe = tmpPipe;
                            GetPipeDirection(childSolenoid, pipe, false);
                        }
                    }
                }

                if (pipe != null)
                {
                    ArrayList newPipesFirstApp = new ArrayList();
                    // The pipe below the solenoid takes as many header pipes as its own
                    // headerNumPipes, counted from the end of the list when reverse is set; with 4
                    // header pipes and a count of 2, reverse takes indices 3 and 2. Its count must
                    // not exceed newHeaderPipes.Count.
                    for (int pipeC = 0; pipeC < pipe.headerNumPipes; pipeC++)
                    {
                        if (reverse)
                            newPipesFirstApp.Add((TPipe)newHeaderPipes[newHeaderPipes.Count - 1 - pipeC]);
                        else
                            newPipesFirstApp.Add((TPipe)newHeaderPipes[pipeC]);
                    }

                    ArrayList lastSetIrrelevant = new ArrayList();
                    // downStreamOfSVK true makes the next level skip drawing and detaching; the
                    // lastSet list passed here is not read afterwards.
                    buildHeaderPipeWork(system, pipe, position, newPipesFirstApp, false, false, true, false, lastSetIrrelevant, 0);
                }
            }
            else if (childBranch != null)
            {
                // headerDirection is the way currentPipe travels into the branch, read from its
                // last line with reverse.
                string headerDirection = GetPipeDirection(childBranch, currentPipe, true);
                TPipe pipe2ndto1 = null;
                TPipe pipe2ndto2 = null;
                string pipe2ndDir1 = "";
                string pipe2ndDir2 = "";
                // The first outgoing pipe found becomes pipe2ndto1 and each later one overwrites
                // pipe2ndto2, so with three outgoing pipes only the first and the last are used.
                for (int iC = 0; iC < system.Pipes.Count; iC++)
                {
                    TPipe tmpPipe = (TPipe)system.Pipes[iC];
                    // Header pipes created for this header have the header branch as their parent,
                    // so without this check the first call would count them as outgoing pipes.
                    if (!newHeaderPipes.Contains(tmpPipe))
                    {
                        if (tmpPipe.parentObject == childBranch)
                        {
                            if (pipe2ndto1 == null)
                            {
                                pipe2ndto1 = tmpPipe;
                                pipe2ndDir1 = GetPipeDirection(childBranch, pipe2ndto1, false);
                            }
                            else
                            {
                                pipe2ndto2 = tmpPipe;
                                pipe2ndDir2 = GetPipeDirection(childBranch, pipe2ndto2, false);
                            }
                        }
                    }
                }

                // Nothing is split unless two outgoing pipes were found.
                if (pipe2ndto1 != null && pipe2ndto2 != null)
                {
                    ArrayList pipe2ndApp1 = new ArrayList();
                    ArrayList pipe2ndApp2 = new ArrayList();
                    // One outgoing pipe continues straight on in headerDirection and the other
                    // turns.
                    if ((pipe2ndDir1 == headerDirection) || (pipe2ndDir2 == headerDirection))
                    {
                        if (pipe2ndDir1 == headerDirection)
                        {
                            // When the turning pipe goes down or right, the continuing pipe takes
                            // the first block of header pipes and the turning pipe takes the rest.
                            // Example: with 5 header pipes and a continuing count of 3,
                            // pipe2ndApp1 gets indices 0 to 2 and pipe2ndApp2 gets 3 and 4; with
                            // reverse, they get 4, 3, 2 and then 1, 0.
                            if (pipe2ndDir2 == "D" || pipe2ndDir2 == "R")
                            {
                                for (int pipeC = 0; pipeC < pipe2ndto1.headerNumPipes; pipeC++)
                                {
                                    if (reverse)
                                        pipe2ndApp1.Add((TPipe)newHeaderPipes[newHeaderPipes.Count - 1 - pipeC]);
                                    else
                                        pipe2ndApp1.Add((TPipe)newHeaderPipes[pipeC]);
                                }
                                for (int pipeC = pipe2ndto1.headerNumPipes; pipeC < newHeaderPipes.Count; pipeC++)
                                {
                                    if (reverse)
                                        pipe2ndApp2.Add((TPipe)newHeaderPipes[newHeaderPipes.Count - 1 - pipeC]);
                                    else
                                        pipe2ndApp2.Add((TPipe)newHeaderPipes[pipeC]);
                                }
                            }
                            else
                            {
                                // When the turning pipe goes up or left, it takes the first block,
                                // sized by its own count, and the continuing pipe takes the rest.
                                for (int pipeC = 0; pipeC < pipe2ndto2.headerNumPipes; pipeC++)
                                {
                                    if (reverse)
                                        pipe2ndApp2.Add((TPipe)newHeaderPipes[newHeaderPipes.Count - 1 - pipeC]);
                                    else
                                        pipe2ndApp2.Add((TPipe)newHeaderPipes[pipeC]);
                                }
                                for (int pipeC = pipe2ndto2.headerNumPipes; pipeC < newHeaderPipes.Count; pipeC++)
                                {
                                    if (reverse)
                                        pipe2ndApp1.Add((TPipe)newHeaderPipes[newHeaderPipes.Count - 1 - pipeC]);
                                    else
                                        pipe2ndApp1.Add((TPipe)newHeaderPipes[pipeC]);
                                }
                            }

                            // The turning pipe's line order flips on the same four turns used by
                            // buildHeaderLinesFromPipeLines and JoinCorners.
                            bool reverseLines = false;
                            if ((pipe2ndDir2 == "L" && headerDirection == "U") || (pipe2ndDir2 == "U" && headerDirection == "L") ||
                                (pipe2ndDir2 == "D" && headerDirection == "R") || (pipe2ndDir2 == "R" && headerDirection == "D"))
                                reverseLines = !reverseLines;

                            // The continuing pipe gets its position from GetPosition and receives
                            // the turning pipe's share size as pipesGoneDownAlreadyFromHeader,
                            // which widens its stagger. isFirst is passed on as
                            // isFirstPipesFromHeader, so drop arms and jogs are drawn only on
                            // pipes directly below the header branch.
                            buildHeaderPipeWork(system, pipe2ndto1, GetPosition(headerDirection, pipe2ndDir2, pipe2ndto1, currentPipe, pipe2ndto2, position), pipe2ndApp1, false, false, false, isFirst, newLastSet, pipe2ndApp2.Count);
                            // The turning pipe is centred with GetDefaultPosition, and its last
                            // copies join currentPipe's own in newLastSet2, the list this call
                            // returns.
                            buildHeaderPipeWork(system, pipe2ndto2, GetDefaultPosition(pipe2ndto2), pipe2ndApp2, reverseLines, false, false, isFirst, newLastSet2, 0);
                        }
                        else
                        {
                            // Mirror of the case above, with the roles of the two outgoing pipes
                            // swapped.
                            if (pipe2ndDir1 == "D" || pipe2ndDir1 == "R")
                            {
                                for (int pipeC = 0; pipeC < pipe2ndto2.headerNumPipes; pipeC++)
                                {
                                    if (reverse)
                                        pipe2ndApp2.Add((TPipe)newHeaderPipes[newHeaderPipes.Count - 1 - pipeC]);
                                    else
                                        pipe2ndApp2.Add((TPipe)newHeaderPipes[pipeC]);
                                }
                                for (int pipeC = pipe2ndto2.headerNumPipes; pipeC < newHeaderPipes.Count; pipeC++)
                                {
                                    if (reverse)
                                        pipe2ndApp1.Add((TPipe)newHeaderPipes[newHeaderPipes.Count - 1 - pipeC]);
                                    else
                                        pipe2ndApp1.Add((TPipe)newHeaderPipes[pipeC]);
                                }
                            }
                            else
                            {
                                for (int pipeC = 0; pipeC < pipe2ndto1.headerNumPipes; pipeC++)
                                {
                                    if (reverse)
                                        pipe2ndApp1.Add((TPipe)newHeaderPipes[newHeaderPipes.Count - 1 - pipeC]);
                                    else
                                        pipe2ndApp1.Add((TPipe)newHeaderPipes[pipeC]);
                                }
                                for (int pipeC = pipe2ndto1.headerNumPipes; pipeC < newHeaderPipes.Count; pipeC++)
                                {
                                    if (reverse)
                                        pipe2ndApp2.Add((TPipe)newHeaderPipes[newHeaderPipes.Count - 1 - pipeC]);
                                    else
                                        pipe2ndApp2.Add((TPipe)newHeaderPipes[pipeC]);
                                }
                            }

                            bool reverseLines = false;
                            if ((pipe2ndDir1 == "L" && headerDirection == "U") || (pipe2ndDir1 == "U" && headerDirection == "L") ||
                                (pipe2ndDir1 == "D" && headerDirection == "R") || (pipe2ndDir1 == "R" && headerDirection == "D"))
                                reverseLines = !reverseLines;

                            buildHeaderPipeWork(system, pipe2ndto2, GetPosition(headerDirection, pipe2ndDir1, pipe2ndto2, currentPipe, pipe2ndto1, position), pipe2ndApp2, false, false, false, isFirst, newLastSet, pipe2ndApp1.Count);
                            buildHeaderPipeWork(system, pipe2ndto1, GetDefaultPosition(pipe2ndto1), pipe2ndApp1, reverseLines, false, false, isFirst, newLastSet2, 0);
                        }
                    }
                    else
                    {
                        //Neither pipe continues in the direction of the header
                        bool reverselinesPipe1 = reverse;
                        // Each turning pipe starts from the incoming reverse flag and flips it on
                        // the same four turns.
                        bool reverselinesPipe2 = reverse;
                        if ((headerDirection == "D" && pipe2ndDir1 == "R") || (headerDirection == "R" && pipe2ndDir1 == "D") ||
                            (headerDirection == "U" && pipe2ndDir1 == "L") || (headerDirection == "L" && pipe2ndDir1 == "U"))
                            reverselinesPipe1 = !reverselinesPipe1;
                        if ((headerDirection == "D" && pipe2ndDir2 == "R") || (headerDirection == "R" && pipe2ndDir2 == "D") ||
                            (headerDirection == "U" && pipe2ndDir2 == "L") || (headerDirection == "L" && pipe2ndDir2 == "U"))
                            reverselinesPipe2 = !reverselinesPipe2;

                        // When neither pipe continues, pipe2ndto1's count sizes the first block.
                        // If pipe2ndto1 goes up or left it takes that block, and reverse swaps
                        // which list gets which part. Example: 4 header pipes, pipe2ndto1 count 1
                        // going up, no reverse: pipe2ndApp1 gets index 0 and pipe2ndApp2 gets 1 to
                        // 3.
                        if (pipe2ndDir1 == "U" || pipe2ndDir1 == "L")
                        {
                            for (int pipeC = 0; pipeC < pipe2ndto1.headerNumPipes; pipeC++)
                            {
                                if (reverse)
                                    pipe2ndApp2.Add((TPipe)newHeaderPipes[pipeC]);
                                else
                                    pipe2ndApp1.Add((TPipe)newHeaderPipes[pipeC]);
                            }
                            for (int pipeC = pipe2ndto1.headerNumPipes; pipeC < newHeaderPipes.Count; pipeC++)
                            {
                                if (reverse)
                                    pipe2ndApp1.Add((TPipe)newHeaderPipes[pipeC]);
                                else
                                    pipe2ndApp2.Add((TPipe)newHeaderPipes[pipeC]);
                            }
                        }
                        else if (pipe2ndDir1 == "D" || pipe2ndDir1 == "R")
                        {
                            // If pipe2ndto1 goes down or right, the first block is sized by
                            // pipe2ndto2's count and goes to pipe2ndApp2 unless reverse swaps the
                            // lists; any other first direction leaves both lists empty.
                            for (int pipeC = 0; pipeC < pipe2ndto2.headerNumPipes; pipeC++)
                            {
                                if (reverse)
                                    pipe2ndApp1.Add((TPipe)newHeaderPipes[pipeC]);
                                else
                                    pipe2ndApp2.Add((TPipe)newHeaderPipes[pipeC]);
                            }
                            for (int pipeC = pipe2ndto2.headerNumPipes; pipeC < newHeaderPipes.Count; pipeC++)
                            {
                                if (reverse)
                                    pipe2ndApp2.Add((TPipe)newHeaderPipes[pipeC]);
                                else
                                    pipe2ndApp1.Add((TPipe)newHeaderPipes[pipeC]);
                            }
                        }

                        // Both turning pipes are centred, and their final copies go to newLastSet,
                        // which this call does not return.
                        buildHeaderPipeWork(system, pipe2ndto1, GetDefaultPosition(pipe2ndto1), pipe2ndApp1, reverselinesPipe1, false, false, isFirst, newLastSet, 0);
                        buildHeaderPipeWork(system, pipe2ndto2, GetDefaultPosition(pipe2ndto2), pipe2ndApp2, reverselinesPipe2, false, false, isFirst, newLastSet, 0);
                    }
                }
            }

            // Once its route is copied onto the header pipes, the original pipe is detached; the
            // header's parent pipe and pipes below a solenoid keep their parent.
            if (!isFirst && !downStreamOfSVK)
            {
                currentPipe.parentObject = null;
            }
            // Holds the last copies of currentPipe and, after a straight-through split, those of
            // the turning pipe.
            return newLastSet2;
        }

        /// <summary>
        /// Returns 4 whatever pipe is passed.
        /// </summary>
        private static float GetHeaderOutPosition(TPipe pipe)
        {
            return 4;
        }

        /// <summary>
        /// Centres the copies on the original line at -(n-1)/2 for n header pipes: 3 gives -1 and
        /// offsets -1, 0, +1 spacing, and 4 gives -1.5 and offsets -1.5 to +1.5. Converting to
        /// float first keeps the half, where integer division would make (4-1)/2 equal 1. An n of 0
        /// gives 0.5.
        /// </summary>
        private static float GetDefaultPosition(TPipe pipe)
        {
            return -1 * ((Convert.ToSingle(pipe.headerNumPipes) - 1) / 2);
        }

        /// <summary>
        /// Works out the first-copy position for the pipe that continues straight through a branch.
        /// When the other pipe turns up off a horizontal run, or left off a vertical one, it took
        /// the first block of header pipes, so the position moves on by the number it took: 5 pipes
        /// in, 3 continuing and position 4 give 6. When it turns down or right the position is
        /// unchanged, and any other direction pair returns 0.
        /// </summary>
        private static float GetPosition(string continueDir, string otherPipeDir, TPipe continuePipe, TPipe inPipe, TPipe otherPipe, float currentPosition)
        {
            float pos = 0;

            if (continueDir == "R" || continueDir == "L")
            {
                if (otherPipeDir == "U")
                {
                    pos = currentPosition + (inPipe.headerNumPipes - continuePipe.headerNumPipes);
                }
                else if (otherPipeDir == "D")
                {
                    pos = currentPosition;
                }
            }
            else if (continueDir == "U" || continueDir == "D")
            {
                if (otherPipeDir == "L")
                {
                    pos = currentPosition + (inPipe.headerNumPipes - continuePipe.headerNumPipes);
                }
                else if (otherPipeDir == "R")
                {
                    pos = currentPosition;
                }
            }

            return pos;
        }

        /// <summary>
        /// Walk through downstream of a header, and determine the number of IDUs downstream of all pipes
        /// </summary>
        public static int calcDownstreamIDUCounts(TSystem system, TPipe currentPipe, bool mainPipe, bool isBuildHeaderPipeWork = true)
        {
            int numIndoors = 0;
            TBranchImageLocation childBranch = null;
            TImageObject childImage = null;
            // Unlike buildHeaderPipeWork, this clears isDownstreamOfHeader on the first child
            // branch, along with its direction tallies.
            for (int iC = 0; iC < system.Branches.Count; iC++)
            {
                TBranchImageLocation branch = (TBranchImageLocation)system.Branches[iC];
                if (branch.parentObject == currentPipe)
                {
                    branch.isDownstreamOfHeader = false;
                    childBranch = branch;
                    //This will be our Downstream NZ
                    childBranch.headerNumPipesDownstreamDown = 0;
                    childBranch.headerNumPipesDownstreamUp = 0;
                    childBranch.headerNumPipesDownstreamLeft = 0;
                    childBranch.headerNumPipesDownstreamRight = 0;
                    break;
                }
            }
            // The drawing-object search runs even when a branch was found, and a solenoid found
            // here is followed in preference to the branch.
            for (int iC = 0; iC < system.DrawingObjects.Count; iC++)
            {
                TImageObject image = (TImageObject)system.DrawingObjects[iC];
                if (image.parentObject == currentPipe)
                {
                    childImage = image;
                    break;
                }
            }

            if (childImage is TSolenoid)
            {
                for (int iC = 0; iC < system.Pipes.Count; iC++)
                {
                    TPipe tmpPipe = (TPipe)system.Pipes[iC];
                    if (tmpPipe.parentObject == childImage)
                    {
                        // Recursive calls pass mainPipe false, so only the outermost call builds
                        // pipework; each child's count is stored on it before the parent's total
                        // is known.
                        int pipeCount = calcDownstreamIDUCounts(system, tmpPipe, false);
                        numIndoors += pipeCount;
                        tmpPipe.headerNumPipes = pipeCount;
                    }
                }
            }
            else if (childImage is TIndoor)
            {
                // An indoor unit counts as one; when it sits directly on the main pipe the method
                // returns here, before any pipework is built.
                return 1;
            }
            else if (childBranch != null)
            {
                ArrayList tmpPipes = new ArrayList();

                for (int iC = 0; iC < system.Pipes.Count; iC++)
                {
                    TPipe tmpPipe = (TPipe)system.Pipes[iC];
                    if (childBranch != null)
                    {
                        if (tmpPipe.parentObject == childBranch)
                        {
                            // Example: a branch with one pipe to an indoor unit and another to a
                            // branch feeding two indoor units gives the second pipe 2, the first
                            // pipe 1, and this level 3.
                            int pipeCount = calcDownstreamIDUCounts(system, tmpPipe, false);
                            numIndoors += pipeCount;
                            tmpPipe.headerNumPipes = pipeCount;
                            tmpPipes.Add(tmpPipe);
                        }
                    }
                }
            }
            else
            {
                // A pipe with nothing below counts as one connection, so an open end still gets
                // its own header pipe.
                if (includeBlankEnds)
                    return 1;
            }

            if (mainPipe)
            {
                if (isBuildHeaderPipeWork)
                {
                    // The main pipe's total is stored before the loop, so a header whose parent is
                    // this pipe creates that many new pipes.
                    currentPipe.headerNumPipes = numIndoors;
                    for (int iC = 0; iC < system.Branches.Count; iC++)
                    {
                        TBranchImageLocation branch = (TBranchImageLocation)system.Branches[iC];
                        // Every header branch in the system is built here, not only the one below
                        // currentPipe.
                        if (branch.isHeader)
                        {
                            ArrayList newPipesFirstApp = new ArrayList();
                            // One new empty pipe is made per connection counted on the header's
                            // parent pipe, each parented to the header branch and added to
                            // system.Pipes before the build.
                            for (int pipeC = 1; pipeC <= ((TPipe)branch.parentObject).headerNumPipes; pipeC++)
                            {
                                TPipe newPipe = new TPipe();
                                newPipe.parentObject = branch;
                                newPipesFirstApp.Add(newPipe);
                                system.Pipes.Add(newPipe);
                            }

                            ArrayList lastSetIrrevelant = new ArrayList();
                            // With isFirst true the parent pipe gets no copies, and its child
                            // branch is the header branch itself, whose outgoing pipes are then
                            // split among the new pipes.
                            buildHeaderPipeWork(system, (TPipe)branch.parentObject, GetHeaderOutPosition((TPipe)branch.parentObject), newPipesFirstApp, false, true, false, false, lastSetIrrevelant, 0);

                            // After building, consecutive lines of each new pipe are joined, so a
                            // horizontal run meets its drop arm or next leg at a shared corner;
                            // parallel neighbours are left as they are.
                            for (int pipeC = 0; pipeC < newPipesFirstApp.Count; pipeC++)
                            {
                                TPipe newPipe = (TPipe)newPipesFirstApp[pipeC];
                                TPipeLine prevPipeLine = null;
                                for (int iP = 0; iP < newPipe.PipeLines.Count; iP++)
                                {
                                    TPipeLine currPipeLine = (TPipeLine)newPipe.PipeLines[iP];
                                    if (prevPipeLine != null)
                                    {
                                        JoinLines(prevPipeLine, currPipeLine);
                                    }
                                    prevPipeLine = currPipeLine;
                                }
                            }
                        }
                    }
                }
            }
            // For a main pipe whose child is a solenoid or a branch, this is the same total stored
            // in its headerNumPipes.
            return numIndoors;
        }

        /// <summary>
        /// Adds a downstream count to the branch's tally for the side the pipe leaves on, read from
        /// the pipe's first line; a pipe whose first line runs left from the branch adds its count
        /// to headerNumPipesDownstreamLeft. A pipe whose direction comes back empty changes no
        /// tally.
        /// </summary>
        private static void CalculateBranchHeaderNumPipesDownstream(int tmpDownstreamCount, TBranchImageLocation childBranch, TPipe tmpPipe)
        {
            string pipeDirection = GetPipeDirection(childBranch, tmpPipe, false);
            if (pipeDirection == "L")
            {
                childBranch.headerNumPipesDownstreamLeft = (childBranch.headerNumPipesDownstreamLeft + tmpDownstreamCount);
            }
            else if (pipeDirection == "R")
            {
                childBranch.headerNumPipesDownstreamRight = (childBranch.headerNumPipesDownstreamRight + tmpDownstreamCount);
            }
            else if (pipeDirection == "U")
            {
                childBranch.headerNumPipesDownstreamUp = (childBranch.headerNumPipesDownstreamUp + tmpDownstreamCount);
            }
            else if (pipeDirection == "D")
            {
                childBranch.headerNumPipesDownstreamDown = (childBranch.headerNumPipesDownstreamDown + tmpDownstreamCount);
            }
        }
    }
}
