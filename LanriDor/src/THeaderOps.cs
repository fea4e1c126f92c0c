/*
 * Chooses catalogue header models for header branches and redraws the pipe work below each header
 * as parallel offset copies, one per downstream indoor unit. calcDownstreamIDUCounts walks the
 * tree from a pipe through branches and solenoids and stores each pipe's downstream indoor count
 * in headerNumPipes. Those counts drive header choice in ConvertHeaders and ReSelectHeaders, both
 * through SelectHeader, and they decide how the new pipes are split, so they must be computed
 * first. When called for the main pipe, calcDownstreamIDUCounts creates the new header pipes and
 * hands them to buildHeaderPipeWork. That method recurses down the tree, copies each original
 * pipe's lines through buildHeaderLinesFromPipeLines, joins the copies at corners and detaches the
 * originals. Directions are the strings L, R, U and D, where U means toward smaller Y, and all
 * offsets come from the shared spacing fields.
 */
using System;
using VrfDxf;
using VrfLinq;
using System.Collections;

namespace LanriDor
{
    public static class THeaderOps
    {
        /// <summary>
        /// Lets calcDownstreamIDUCounts count a pipe end that has no branch, solenoid or indoor
        /// unit as one downstream pipe; when false, such an end adds zero.
        /// </summary>
        private static bool includeBlankEnds = true;
        /// <summary>
        /// Base distance between neighbouring parallel header copies in drawing units; each further
        /// copy of a source line is offset by one more spacing.
        /// </summary>
        public static float spacing = 0.01675f;
        /// <summary>
        /// Static initializers run in textual order, so this field and the next must stay below
        /// spacing or they would be computed from zero; 0.01675 * 3.05 gives about 0.0511. They are
        /// computed once, so later changes to spacing do not update them.
        /// </summary>
        public static float downPipeSpacing = THeaderOps.spacing * 3.05f;
        public static float smallRectWidth = THeaderOps.spacing * 1.5f;

        #region Convert Headers
        /// <summary>
        /// Assigns a header model to every branch flagged isHeader, or clears the flag when no
        /// catalogue header fits. The connection count is read from the parent pipe's
        /// headerNumPipes, so calcDownstreamIDUCounts must have stored the downstream counts first.
        /// </summary>
        public static void ConvertHeaders(TSData talvatoData, TSystem system)
        {
            for (int i = 0; i < system.Branches.Count; i++)
            {
                TBranchImageLocation branch = (TBranchImageLocation)system.Branches[i];

                if (branch.isHeader)
                {
                    // Header branches are assumed to hang off a pipe; the cast fails for any other
                    // kind of parent.
                    TPipe pipe = (TPipe)branch.parentObject;
                    // Requested with the same argument for every header, while capacity and pipe
                    // count are read per branch from its parent pipe.
                    float L1Length = system.getL1EquivalentLength(true);
                    float capacity = system.getDownStreamNominalCapacity(pipe);
                    int pipes = pipe.headerNumPipes;

                    bool usePaired = false;

                    bool threeway = false;

                    // Three-way headers are searched only when the system is in three-pipe mode
                    // and a downstream SVK is found; otherwise two-way headers are searched, even
                    // in three-pipe mode.
                    if (system.threePipe)
                    {
                        TSolenoid svk = system.getDownstreamSVK(pipe);
                        if (svk != null)//could be in 3-pipe mode but svk is not forcing usage of 3-way headers
                        {
                            threeway = true;
                        }
                    }

                    // usePaired comes back true only when the winning header was matched on its
                    // paired figures.
                    TSHeader header = SelectHeader(talvatoData, threeway, L1Length,pipes, capacity, out usePaired);

                    // No catalogue header fits, so the branch is demoted to an ordinary branch and
                    // its model and paired flag are cleared; later steps that test isHeader then
                    // skip it.
                    if (header == null)
                    {
                        branch.isHeader = false;
                        branch.headerModel = "";
                        branch.headerIsPaired = false;
                    }
                    else
                    {
                        branch.headerModel = header.model;
                        // Records whether SelectHeader matched this model on twice its connection
                        // count and its maxCapacityInPairs rating.
                        branch.headerIsPaired = usePaired;
                    }
                }
            }
        }

        /// <summary>
        /// Returns the header with the lowest maxCapacity that matches the requested three-way
        /// flag, is marked TALVATOPart, allows the L1 length (maxPipeLength -1 means no limit) and
        /// fits the connection count and the capacity, either alone (maxCapacity) or used in pairs
        /// (maxCapacityInPairs). When no header fits it returns null with usePaired false.
        /// </summary>
        private static TSHeader SelectHeader(TSData talvatoData, bool threeWay, float L1Length, int connections, float capacity, out bool usePaired)
        {
            usePaired = false;
            TSHeader result = null;

            // Linear scan over the whole catalogue. When several entries share the same
            // maxCapacity, the earliest one wins, because a later entry replaces the result only
            // when its value is strictly smaller.
            for (int i = 0; i < talvatoData.headers.Count; i++)
            {
                TSHeader tmpHeader = (TSHeader)talvatoData.headers[i];

                if (tmpHeader.threeWay == threeWay && tmpHeader.TALVATOPart)
                {
                    if ((tmpHeader.maxPipeLength == -1 || tmpHeader.maxPipeLength >= L1Length))
                    {
                        // Single use requires the header alone to offer at least the needed
                        // connections and capacity. Example: 6 connections at capacity 10 accept a
                        // 6-port header rated 12 but reject a 4-port one.
                        if (tmpHeader.connections >= connections && tmpHeader.maxCapacity >= capacity)
                        {
                            if (result==null )//Just take it
                            {
                                result = tmpHeader;
                                usePaired = false;
                            }
                            else if (tmpHeader.maxCapacity < result.maxCapacity)//Only even out if were coming down
                            {
                                result = tmpHeader;
                                usePaired = false;
                            }
                        }
                        // Paired use doubles the connection count and checks maxCapacityInPairs,
                        // but the comparison with the current result still uses maxCapacity.
                        // Example: a pairable 4-port header covers 6 connections, since 4 * 2 = 8.
                        // If the same header already won as single, its equal maxCapacity does not
                        // replace it, so single use is kept.
                        if (tmpHeader.canUseInPairs && (tmpHeader.connections * 2 >= connections) && tmpHeader.maxCapacityInPairs >= capacity)//we would take as many connections as possible, splitting both ways
                        {
                            if (result == null)//Just take it
                            {
                                result = tmpHeader;
                                usePaired = true;
                            }
                            else if (tmpHeader.maxCapacity < result.maxCapacity)//Only even out if were coming down
                            {
                                result = tmpHeader;
                                usePaired = true;
                            }
                        }
                    }
                }
            }

            // Null when no entry passes; usePaired then stays false.
            return result;
        }

        /// <summary>
        /// Re-runs SelectHeader only for headers whose current model's three-way flag disagrees
        /// with the system mode, so models that already match are kept. When no replacement fits,
        /// the old model and paired flag stay; ConvertHeaders would demote the branch in that case.
        /// </summary>
        public static void ReSelectHeaders(TSystem system, TSData talvatoData)
        {
            if (system.threePipe)
            {
                #region Three Pipe
                for (int i = 0; i < system.Branches.Count; i++)
                {
                    TBranchImageLocation branch = (TBranchImageLocation)system.Branches[i];

                    if (branch.isHeader)//can be downstream of a header yet not be a header itself
                    {
                        // The three-way flag is looked up from the stored model name, not from the
                        // header object.
                        bool is3Way = talvatoData.isHeader3Way(branch.headerModel);
                        // Capacity and pipe count come from the parent pipe, so header branches
                        // without a parent are left as they are.
                        if (branch.parentObject != null)
                        {
                            TPipe pipe = (TPipe)branch.parentObject;
                            TSolenoid svk = system.getDownstreamSVK(pipe);
                            bool threepipe = system.threePipe;
                            float L1Length = system.getL1EquivalentLength(true);
                            float capacity = system.getDownStreamNominalCapacity(pipe);
                            int pipes = pipe.headerNumPipes;
                            // In three-pipe mode every two-way header is swapped for a three-way
                            // one, without the downstream SVK test that ConvertHeaders applies;
                            // three-way models are kept.
                            if (threepipe && !is3Way)
                            {
                                bool usePaired = false;
                                TSHeader header = SelectHeader(talvatoData, true, L1Length, pipes, capacity, out usePaired);

                                if (header != null)
                                {
                                    branch.headerModel = header.model;
                                    branch.headerIsPaired = usePaired;
                                }
                            }
                            else if (!threepipe)
                            {
                                //if original header is a 3-way header then switch
                                if (is3Way)
                                {
                                    bool usePaired = false;
                                    TSHeader header = SelectHeader(talvatoData, false, L1Length, pipes, capacity, out usePaired);

                                    if (header != null)
                                    {
                                        branch.headerModel = header.model;
                                        branch.headerIsPaired = usePaired;
                                    }
                                }
                            }
                        }
                    }
                }
                #endregion
            }
            else
            {
                #region Two Pipe, want to switch to 2pipe headers if exists
                // Two-pipe mode: only headers whose current model is three-way are reselected,
                // this time as two-way.
                for (int i = 0; i < system.Branches.Count; i++)
                {
                    TBranchImageLocation branch = (TBranchImageLocation)system.Branches[i];

                    if (branch.isHeader)//can be downstream of a header yet not be a header itself
                    {
                        bool is3Way = talvatoData.isHeader3Way(branch.headerModel);
                        if (branch.parentObject != null)
                        {
                            TPipe pipe = (TPipe)branch.parentObject;
                            bool threepipe = system.threePipe;
                            float L1Length = system.getL1EquivalentLength(true);
                            float capacity = system.getDownStreamNominalCapacity(pipe);
                            int pipes = pipe.headerNumPipes;
                            if (!threepipe)
                            {
                                if (is3Way)//redo only 3-way headers
                                {
                                    bool usePaired = false;
                                    TSHeader header = SelectHeader(talvatoData, false, L1Length, pipes, capacity, out usePaired);

                                    if (header != null)
                                    {
                                        branch.headerModel = header.model;
                                        branch.headerIsPaired = usePaired;
                                    }
                                }
                            }
                        }
                    }
                }
                #endregion
            }
        }
        #endregion

        #region Convert Pipes To Header
        /// <summary>
        /// Reports whether any branch reached below currPipe is a header, walking pipe by pipe
        /// through branches and solenoids. Each step recurses without a visited set, so the pipe
        /// tree must have no cycles.
        /// </summary>
        public static bool isHeaderDownStream(TSystem system, TPipe currPipe)
        //Called when branchimage, solenoid, or pipe moved
        //Called only when the a header is occupied by 1 branch only
        {
            bool foundBranch = false;
            // Only the first branch sitting on currPipe is examined; the break after its child
            // pipes ends the scan.
            for (int i = 0; i < system.Branches.Count; i++)
            {
                TBranchImageLocation branch = (TBranchImageLocation)system.Branches[i];
                if (branch.parentObject == currPipe)
                {
                    if (branch.isHeader)
                    {
                        return true;
                    }
                    foundBranch = true;
                    // Every pipe hanging off that branch is searched, and the first true answer
                    // ends the walk.
                    for (int j = 0; j < system.Pipes.Count; j++)
                    {
                        TPipe pipe = (TPipe)system.Pipes[j];
                        if (pipe.parentObject == branch)
                        {
                            if (isHeaderDownStream(system, pipe))
                            {
                                return true;
                            }
                        }
                    }
                    break;
                }
            }
            // With no branch on the pipe, a solenoid on it is followed instead. Only the first
            // pipe leaving that solenoid is checked, and its answer is returned directly.
            if (!foundBranch)
            {
                for (int i = 0; i < system.PipingObjects.Count; i++)
                {
                    if (system.PipingObjects[i] is TSolenoid)
                    {
                        TSolenoid sol = (TSolenoid)system.PipingObjects[i];
                        if (sol.parentObject == currPipe)
                        {
                            for (int j=0;j<system.Pipes.Count;j++)
                            {
                                TPipe pipe = (TPipe)system.Pipes[j];
                                if (pipe.parentObject==sol)
                                {
                                    return isHeaderDownStream(system, pipe);
                                }
                            }
                            break;
                        }
                    }
                }
            }
            // Reached when the pipe ends at an indoor unit, at nothing, or in a subtree without a
            // header.
            return false;
        }

        /// <summary>
        /// Tells whether a left- or right-oriented branch is laid out as a header: exactly one pipe
        /// line leaves it west, east and south, and none leaves north. Endpoints must equal the
        /// branch position exactly, so a line that stops a fraction short is not counted.
        /// </summary>
        public static bool CanConvertToHeader(TSystem system, TBranchImageLocation branch)
        //Should be called only when pipes are occupied by branches
        {
            bool result = false;
            if (branch.orientation == "L" || branch.orientation == "R")
            {
                int pipesWest = 0;
                int pipesEast = 0;
                int pipesNorth = 0;
                int pipesSouth = 0;
                // Counts every line of every pipe whose start or end lies on the branch, not just
                // the first or last line of each pipe.
                for (int i = 0; i < system.Pipes.Count; i++)
                {
                    TPipe pipe = (TPipe)system.Pipes[i];

                    for (int j = 0; j < pipe.PipeLines.Count; j++)
                    {
                        TPipeLine line = (TPipeLine)pipe.PipeLines[j];

                        if (line.PipeStart.X == branch.x && line.PipeStart.Y == branch.y)
                        {
                            // A line is vertical when its X ends are equal, and its other end's Y
                            // tells north (smaller Y) from south. A zero-length line sitting on
                            // the branch counts as south.
                            if (line.PipeStart.X == line.PipeEnd.X)//Vertical
                            {
                                if (line.PipeEnd.Y < branch.y)
                                {
                                    pipesNorth++;
                                }
                                else
                                {
                                    pipesSouth++;
                                }
                            }
                            else//Horizontal
                            {
                                if (line.PipeEnd.X < branch.x)
                                {
                                    pipesWest++;
                                }
                                else
                                {
                                    pipesEast++;
                                }
                            }
                        }
                        else if (line.PipeEnd.X == branch.x && line.PipeEnd.Y == branch.y)
                        {
                            // Same test with start and end swapped, for lines that end on the
                            // branch.
                            if (line.PipeStart.X == line.PipeEnd.X)//Vertical
                            {
                                if (line.PipeStart.Y < branch.y)
                                {
                                    pipesNorth++;
                                }
                                else
                                {
                                    pipesSouth++;
                                }
                            }
                            else//Horizontal
                            {
                                if (line.PipeStart.X < branch.x)
                                {
                                    pipesWest++;
                                }
                                else
                                {
                                    pipesEast++;
                                }
                            }
                        }
                    }
                }

                // Example: west 1, east 1, south 1 and north 0 gives true; a second south line or
                // any north line gives false.
                if (pipesNorth <= 0)
                {
                    if (pipesWest == 1 && pipesEast == 1 && pipesSouth == 1)
                    {
                        result = true;
                    }
                }
            }
            return result;
        }
        #endregion

        #region Building Header Pipe Work
        /// <summary>
        /// Returns the direction (L, R, U or D) from an image object toward the far end of the
        /// pipe's first line, or of its last line when reverse is set. Only branches and solenoids
        /// are handled; any other object, including null, gives an empty string. The pipe needs at
        /// least one line, or the index throws.
        /// </summary>
        private static string GetPipeDirection(TImageObject imageobject, TPipe pipe, bool reverse)
        {
            string result = "";
            TPipeLine line;
            if (reverse)
            {
                line = (TPipeLine)pipe.PipeLines[pipe.PipeLines.Count - 1];
            }
            else
            {
                line = (TPipeLine)pipe.PipeLines[0];
            }
            // false1 picks the end to compare. It stays true when PipeEnd touches the object, or
            // when neither end does, and then the PipeStart coordinates are used.
            bool false1 = true;

            if (imageobject is TBranchImageLocation)
            {
                TBranchImageLocation imageLoc = (TBranchImageLocation)imageobject;
                if (line.PipeStart.X == imageLoc.x && line.PipeStart.Y == imageLoc.y)
                {
                    false1 = false;
                }
                else if (line.PipeEnd.X == imageLoc.x && line.PipeEnd.Y == imageLoc.y)
                {
                    false1 = true;
                }

                // X is tested before Y, so a slanted line reports L or R. Example: a branch at
                // (10,5) with line (10,5)-(10,2): the start touches, so PipeEnd is compared; X
                // ties and 2 < 5 gives U.
                if (false1)
                {
                    if (line.PipeStart.X > imageLoc.x)
                    {
                        result = "R";
                    }
                    else if (line.PipeStart.X < imageLoc.x)
                    {
                        result = "L";
                    }
                    else if (line.PipeStart.Y < imageLoc.y)
                    {
                        result = "U";
                    }
                    else if (line.PipeStart.Y > imageLoc.y)
                    {
                        result = "D";
                    }
                }
                else
                {
                    if (line.PipeEnd.X > imageLoc.x)
                    {
                        result = "R";
                    }
                    else if (line.PipeEnd.X < imageLoc.x)
                    {
                        result = "L";
                    }
                    else if (line.PipeEnd.Y < imageLoc.y)
                    {
                        result = "U";
                    }
                    else if (line.PipeEnd.Y > imageLoc.y)
                    {
                        result = "D";
                    }
                }
            }
            else if (imageobject is TSolenoid)
            {
                // Same logic for a solenoid, using XPos and YPos in place of x and y.
                TSolenoid imageLoc = (TSolenoid)imageobject;
                if (line.PipeStart.X == imageLoc.XPos && line.PipeStart.Y == imageLoc.YPos)
                {
                    false1 = false;
                }
                else if (line.PipeEnd.X == imageLoc.XPos && line.PipeEnd.Y == imageLoc.YPos)
                {
                    false1 = true;
                }

                if (false1)
                {
                    if (line.PipeStart.X > imageLoc.XPos)
                    {
                        result = "R";
                    }
                    else if (line.PipeStart.X < imageLoc.XPos)
                    {
                        result = "L";
                    }
                    else if (line.PipeStart.Y < imageLoc.YPos)
                    {
                        result = "U";
                    }
                    else if (line.PipeStart.Y > imageLoc.YPos)
                    {
                        result = "D";
                    }
                }
                else
                {
                    if (line.PipeEnd.X > imageLoc.XPos)
                    {
                        result = "R";
                    }
                    else if (line.PipeEnd.X < imageLoc.XPos)
                    {
                        result = "L";
                    }
                    else if (line.PipeEnd.Y < imageLoc.YPos)
                    {
                        result = "U";
                    }
                    else if (line.PipeEnd.Y > imageLoc.YPos)
                    {
                        result = "D";
                    }
                }
            }
            // Flipping turns the direction toward the last line's far end into the direction the
            // pipe travels as it arrives. Example: a pipe reaching a branch from the left gives L,
            // flipped to R. An empty result stays empty.
            if (reverse)
            {
                if (result == "U")
                {
                    result = "D";
                }
                else if (result == "D")
                {
                    result = "U";
                }
                else if (result == "L")
                {
                    result = "R";
                }
                else if (result == "R")
                {
                    result = "L";
                }
            }
            return result;
        }

        /// <summary>
        /// Closes an L-shaped corner by moving line1's end and line2's start onto one point, taken
        /// from the vertical line's X and the horizontal line's Y. Example: vertical (2,0)-(2,5)
        /// and horizontal (3,6)-(8,6) meet at (2,6). Lines that are parallel by exact X comparison
        /// are left unchanged.
        /// </summary>
        private static void JoinLines(TPipeLine line1, TPipeLine line2)
        {
            bool l1Vert = line1.PipeStart.X == line1.PipeEnd.X;
            bool l2Vert = line2.PipeStart.X == line2.PipeEnd.X;

            if (l1Vert != l2Vert)
            {
                if (l1Vert)
                {
                    line1.PipeEnd.Y = line2.PipeStart.Y;
                    line2.PipeStart.X = line1.PipeEnd.X;
                }
                else
                {
                    line1.PipeEnd.X = line2.PipeStart.X;
                    line2.PipeStart.Y = line1.PipeEnd.Y;
                }
            }
        }

        /// <summary>
        /// Joins each line of one parallel set to a line of the next set at a turn. Sets that are
        /// empty or differ in size are skipped, which happens when one leg holds three-line jogs
        /// per pipe.
        /// </summary>
        private static void JoinCorners(ArrayList set1, ArrayList set2)
        {
            if (set1.Count > 0 && set1.Count == set2.Count )
            {

                TPipeLine line1 = (TPipeLine)set1[0];
                TPipeLine line2 = (TPipeLine)set2[0];

                string startCorner1 = "";
                string startCorner2 = "";

                // Direction of each set's first line. Here U means start Y greater than end Y,
                // that is, travel toward smaller Y.
                if (line1.PipeStart.X < line1.PipeEnd.X)
                {
                    startCorner1 = "R";
                }
                else if (line1.PipeStart.X > line1.PipeEnd.X)
                {
                    startCorner1 = "L";
                }
                else if (line1.PipeStart.Y > line1.PipeEnd.Y)
                {
                    startCorner1 = "U";
                }
                else if (line1.PipeStart.Y < line1.PipeEnd.Y)
                {
                    startCorner1 = "D";
                }

                if (line2.PipeStart.X < line2.PipeEnd.X)
                {
                    startCorner2 = "R";
                }
                else if (line2.PipeStart.X > line2.PipeEnd.X)
                {
                    startCorner2 = "L";
                }
                else if (line2.PipeStart.Y > line2.PipeEnd.Y)
                {
                    startCorner2 = "U";
                }
                else if (line2.PipeStart.Y < line2.PipeEnd.Y)
                {
                    startCorner2 = "D";
                }

                // For the turns R then D, D then R, U then L and L then U, the sets pair in
                // opposite order, set1[i] with set2[Count - 1 - i]; other turns pair by equal
                // index. Example: with three lines and R then D, index 0 joins index 2.
                bool reverse = false;
                if (startCorner1 == "R" && startCorner2 == "D")
                {
                    reverse = true;
                }
                else if (startCorner1 == "D" && startCorner2 == "R")
                {
                    reverse = true;
                }
                else if (startCorner1 == "U" && startCorner2 == "L")
                {
                    reverse = true;
                }
                else if (startCorner1 == "L" && startCorner2 == "U")
                {
                    reverse = true;
                }

                for (int i = 0; i < set1.Count; i++)
                {
                    TPipeLine pipe1 = (TPipeLine)set1[i];
                    TPipeLine pipe2;
                    if (reverse)
                    {
                        pipe2 = (TPipeLine)set2[set2.Count - i - 1];
                    }
                    else
                    {
                        pipe2 = (TPipeLine)set2[i];
                    }
                    JoinLines(pipe1, pipe2);
                }
            }
        }
        /// <summary>
        /// Copies each line of the source pipe once per new header pipe and offsets the copies
        /// sideways by spacing, so they run in parallel. The copies of consecutive lines are then
        /// joined at the corners. reverseLines is shared with the caller through ref, and the
        /// copies of the last source line are appended to lastSet.
        /// </summary>
        public static float buildHeaderLinesFromPipeLines(TSystem system, TPipe pipe, float position,
            ArrayList newHeaderPipes, ref bool reverseLines, bool isFirst, ArrayList lastSet, int pipesGoneDownAlreadyFromHeader)
        {                                       
            bool isFirstPipeLines = true;
            string prevPipeDirection = "";

            ArrayList currSet = new ArrayList();
            ArrayList prevSet = null;

            for (int i = 0; i < pipe.PipeLines.Count; i++)
            {
                TPipeLine line = (TPipeLine)pipe.PipeLines[i];
                string pipeDirection = "";
                float aa = line.PipeStart.X;
                // Direction of the source line. Equal X ends at one decimal place mean vertical,
                // giving D when Y grows and U otherwise; any other line is R or L.
                if (aa.ToString("0.0") == line.PipeEnd.X.ToString("0.0"))//Vertical line
                {
                    if (line.PipeStart.Y < line.PipeEnd.Y)
                    {
                        pipeDirection = "D";
                    }
                    else
                    {
                        pipeDirection = "U";
                    }
                }
                else //Horizontal line
                {
                    if (line.PipeStart.X < line.PipeEnd.X)
                    {
                        pipeDirection = "R";
                    }
                    else
                    {
                        pipeDirection = "L";
                    }
                }

                // From the second line on, the offset restarts centred via GetDefaultPosition. The
                // order of copies flips on the turns U to L, L to U, R to D and D to R, the same
                // turns on which JoinCorners pairs in reverse.
                if (!isFirstPipeLines)
                {
                    position = GetDefaultPosition(pipe);

                    if (pipeDirection == "L" && prevPipeDirection == "U")
                    {
                        reverseLines = !reverseLines;
                    }
                    else if (pipeDirection == "U" && prevPipeDirection == "L")
                    {
                        reverseLines = !reverseLines;
                    }
                    else if (pipeDirection == "D" && prevPipeDirection == "R")
                    {
                        reverseLines = !reverseLines;
                    }
                    else if (pipeDirection == "R" && prevPipeDirection == "D")
                    {
                        reverseLines = !reverseLines;
                    }
                }
                prevPipeDirection = pipeDirection;
                isFirstPipeLines = false;
                // vertical ends up true only when the X ends differ at one decimal place. The
                // first branch below therefore handles horizontal source lines by shifting copies
                // in Y, and the else branch handles vertical lines by shifting in X.
                bool vertical = true;
                
                float bb = line.PipeStart.X;
                if (bb.ToString("0.0") == line.PipeEnd.X.ToString("0.0"))
                {
                    vertical = false;
                }

                if (vertical)
                {
                    // Offsets start at position * spacing and grow by spacing per copy. Example:
                    // with position -1 and three copies, the copies sit at -0.01675, 0 and
                    // +0.01675 from the source line.
                    float offSet = position * THeaderOps.spacing;
                    // reverseOffset is read only for the fork on the first line out of the header.
                    // It starts at (count + pipesGoneDownAlreadyFromHeader - 1) * downPipeSpacing
                    // and falls by downPipeSpacing per copy. Example: two copies with none gone
                    // down give one downPipeSpacing, then 0.
                    float reverseOffset = (((float)newHeaderPipes.Count) * THeaderOps.downPipeSpacing) + ((((float)pipesGoneDownAlreadyFromHeader) - 1) * THeaderOps.downPipeSpacing);
                    if (reverseLines)
                    {
                        // Reversed order walks the new pipes from last to first, so the last pipe
                        // gets the smallest offset.
                        for (int j = newHeaderPipes.Count - 1; j >= 0; j--)
                        {
                            TPipe newPipe = (TPipe)newHeaderPipes[j];
                            TPipeLine vertLine = new TPipeLine();

                            vertLine.PipeStart.X = line.PipeStart.X;
                            vertLine.PipeStart.Y = line.PipeStart.Y + offSet;
                            vertLine.PipeEnd.X = line.PipeEnd.X;
                            vertLine.PipeEnd.Y = line.PipeEnd.Y + offSet;
                            newPipe.PipeLines.Add(vertLine);

                            currSet.Add(vertLine);
                            offSet += THeaderOps.spacing;
                            reverseOffset -= THeaderOps.downPipeSpacing;
                        }
                    } 
                    else
                    {
                        for (int j = 0; j < newHeaderPipes.Count; j++)
                        {
                            TPipe newPipe = (TPipe)newHeaderPipes[j];
                            TPipeLine vertLine = new TPipeLine();

                            // On the first line out of the header, each copy's start is pushed
                            // along the run by reverseOffset, so successive copies leave the
                            // header at different points.
                            if ((pipeDirection == "R" && isFirst == true))
                            {
                                vertLine.PipeStart.X = line.PipeStart.X + reverseOffset;
                                vertLine.PipeEnd.X = line.PipeEnd.X;
                            }
                            else if ((pipeDirection == "L" && isFirst == true))
                            {
                                vertLine.PipeStart.X = line.PipeStart.X - reverseOffset;
                                vertLine.PipeEnd.X = line.PipeEnd.X;
                            }
                            else
                            {
                                vertLine.PipeStart.X = line.PipeStart.X;
                                vertLine.PipeEnd.X = line.PipeEnd.X;
                            }

                            vertLine.PipeStart.Y = line.PipeStart.Y + offSet;
                            vertLine.PipeEnd.Y = line.PipeEnd.Y + offSet;
                            
                            currSet.Add(vertLine); 

                            if (pipeDirection == "R" && isFirst == true)
                            {
                                // A short vertical line from the source Y down to the copy's Y is
                                // added before the copy. It is not put in currSet, so JoinCorners
                                // never moves it.
                                TPipeLine corner = new TPipeLine();
                                corner.PipeStart.X = line.PipeStart.X + reverseOffset;
                                corner.PipeStart.Y = line.PipeStart.Y;
                                corner.PipeEnd.X = line.PipeStart.X + reverseOffset;
                                corner.PipeEnd.Y = line.PipeStart.Y + offSet;
                                newPipe.PipeLines.Add(corner);
                            }
                            else if (pipeDirection == "L")
                            {
                                if (isFirst)
                                {
                                    TPipeLine corner = new TPipeLine();
                                    corner.PipeStart.X = line.PipeStart.X - reverseOffset;
                                    corner.PipeStart.Y = line.PipeStart.Y;
                                    corner.PipeEnd.X = line.PipeStart.X - reverseOffset;
                                    corner.PipeEnd.Y = line.PipeStart.Y + offSet;
                                    newPipe.PipeLines.Add(corner);
                                }
                            }
                            newPipe.PipeLines.Add(vertLine);

                            offSet += THeaderOps.spacing;
                            reverseOffset -= THeaderOps.downPipeSpacing;
                        }
                    }
                } 
                else 
                {
                    // Vertical source lines: copies are shifted in X by offSet.
                    float offSet = position * THeaderOps.spacing;

                    if (reverseLines)
                    {
                        // Reversed order: reverseOffset starts at 0 and endOffset at 4 * spacing,
                        // and both grow with each copy, so each later copy jogs further along and
                        // at a greater Y.
                        float reverseOffset = 0;
                        float endOffset = THeaderOps.spacing * 4;

                        for (int j = newHeaderPipes.Count - 1; j >= 0; j--)
                        {
                            TPipe newPipe = (TPipe)newHeaderPipes[j];

                            float yy = line.PipeEnd.X + reverseOffset;
                            // join is true when the copy's jog column and its final column round
                            // to the same one-decimal value. No jog is drawn then, only a plain
                            // offset copy.
                            bool join = yy.ToString("0.0") == (line.PipeStart.X + offSet).ToString("0.0");

                            if (isFirst == true && join == false ) // dont need to fork last one
                            {
                                // The jog runs down from the source start at X + reverseOffset to
                                // Y + endOffset, across to X + offSet, then on to the source end's
                                // Y.
                                TPipeLine one = new TPipeLine();

                                one.PipeStart.X = line.PipeStart.X + reverseOffset;
                                one.PipeStart.Y = line.PipeStart.Y;

                                one.PipeEnd.X = line.PipeEnd.X + reverseOffset;
                                one.PipeEnd.Y = line.PipeStart.Y + endOffset;

                                newPipe.PipeLines.Add(one);
                                currSet.Add(one);

                                TPipeLine two = new TPipeLine();
                                two.PipeStart.X = line.PipeEnd.X + reverseOffset;
                                two.PipeStart.Y = line.PipeStart.Y + endOffset;
                                two.PipeEnd.X = line.PipeStart.X + offSet;
                                two.PipeEnd.Y = line.PipeStart.Y + endOffset;

                                newPipe.PipeLines.Add(two);
                                currSet.Add(two);

                                TPipeLine three = new TPipeLine();
                                three.PipeStart.X = line.PipeStart.X + offSet;
                                three.PipeStart.Y = line.PipeStart.Y + endOffset;
                                three.PipeEnd.X = line.PipeEnd.X + offSet;
                                three.PipeEnd.Y = line.PipeEnd.Y;

                                newPipe.PipeLines.Add(three);
                                currSet.Add(three);
                            }
                            else
                            {
                                TPipeLine one = new TPipeLine();

                                one.PipeStart.X = line.PipeStart.X + offSet;
                                one.PipeStart.Y = line.PipeStart.Y;

                                one.PipeEnd.X = line.PipeEnd.X + offSet;
                                one.PipeEnd.Y = line.PipeEnd.Y;

                                newPipe.PipeLines.Add(one);
                                currSet.Add(one);
                            }

                            reverseOffset += THeaderOps.downPipeSpacing;
                            offSet += THeaderOps.spacing;
                            endOffset += THeaderOps.spacing;
                        }


                    }
                    else
                    {
                        // Forward order: reverseOffset runs from -(count - 1) * downPipeSpacing up
                        // to 0, and endOffset falls from 4 * spacing + (count - 1) * spacing to 4
                        // * spacing. Example: three copies give reverseOffset -2d, -d, 0 and
                        // endOffset 6s, 5s, 4s, where d is downPipeSpacing and s is spacing.
                        float reverseOffset = -THeaderOps.downPipeSpacing * (((float)newHeaderPipes.Count) - 1);
                        float endOffset = THeaderOps.spacing * 4 + ((((float)newHeaderPipes.Count) - 1) * THeaderOps.spacing);

                        for (int j = 0; j < newHeaderPipes.Count; j++)
                        {
                            TPipe newPipe = (TPipe)newHeaderPipes[j];

                            float kk = line.PipeEnd.X + reverseOffset;
                            // Example: source X 10.0, reverseOffset -0.1022 and offSet -0.01675
                            // give 9.9 against 10.0, so the three-line jog is drawn.
                            bool join = kk.ToString("0.0") == (line.PipeStart.X + offSet).ToString("0.0");

                            if (isFirst == true && join == false)// dont need to fork last one
                            {
                                TPipeLine one = new TPipeLine();

                                one.PipeStart.X = line.PipeStart.X + reverseOffset;
                                one.PipeStart.Y = line.PipeStart.Y;

                                one.PipeEnd.X = line.PipeEnd.X + reverseOffset;
                                one.PipeEnd.Y = line.PipeStart.Y + endOffset;

                                newPipe.PipeLines.Add(one);
                                currSet.Add(one);

                                TPipeLine two = new TPipeLine();
                                two.PipeStart.X = line.PipeEnd.X + reverseOffset;
                                two.PipeStart.Y = line.PipeStart.Y + endOffset;
                                two.PipeEnd.X = line.PipeStart.X + offSet;
                                two.PipeEnd.Y = line.PipeStart.Y + endOffset;

                                newPipe.PipeLines.Add(two);
                                currSet.Add(two);

                                TPipeLine three = new TPipeLine();
                                three.PipeStart.X = line.PipeStart.X + offSet;
                                three.PipeStart.Y = line.PipeStart.Y + endOffset;
                                three.PipeEnd.X = line.PipeEnd.X + offSet;
                                three.PipeEnd.Y = line.PipeEnd.Y;

                                newPipe.PipeLines.Add(three);
                                currSet.Add(three);
                            }
                            else
                            {
                                TPipeLine one = new TPipeLine();

                                one.PipeStart.X = line.PipeStart.X + offSet;
                                one.PipeStart.Y = line.PipeStart.Y;

                                one.PipeEnd.X = line.PipeEnd.X + offSet;
                                one.PipeEnd.Y = line.PipeEnd.Y;

                                
                                newPipe.PipeLines.Add(one);
                                currSet.Add(one);
                            }
                            reverseOffset += THeaderOps.downPipeSpacing;
                            offSet += THeaderOps.spacing;
                            endOffset -= THeaderOps.spacing;
                        }
                    }
                }
                // Only the source pipe's first line gets forks or jogs. The copies of this line
                // are then joined to the copies of the previous line.
                isFirst = false;
                if (prevSet != null && currSet != null)
                {
                    JoinCorners(prevSet, currSet);
                }
                prevSet = currSet;
                currSet = new ArrayList();
            }

            // Copies of the final source line are handed back through lastSet; a pipe with no
            // lines adds nothing.
            if (prevSet != null && prevSet.Count > 0)
            {
                for (int i = 0; i < prevSet.Count; i++)
                {
                    lastSet.Add((TPipeLine)prevSet[i]);
                }
            }
            // The passed position comes back unchanged when the pipe has at most one line, and
            // GetDefaultPosition(pipe) when it has more.
            return position;
        }

        /// <summary>
        /// Walks the tree below currentPipe, copying each original pipe once per new header pipe.
        /// At each branch, newHeaderPipes is split between the two outgoing pipes by their
        /// headerNumPipes counts, which calcDownstreamIDUCounts must have stored. isFirst marks the
        /// header's own pipe, whose lines are not copied, and downStreamOfSVK skips copying for the
        /// pipe after a solenoid. Returns the copies of currentPipe's last line, or an empty list
        /// when none were built.
        /// </summary>
        public static ArrayList buildHeaderPipeWork(TSystem system, TPipe currentPipe, float position,
            ArrayList newHeaderPipes, bool reverse, bool isFirst, bool downStreamOfSVK, bool isFirstPipesFromHeader, 
            ArrayList lastSet, int numPipesOtherDirection)
        {
            ArrayList lastSetLines = new ArrayList();
            ArrayList lastSetLines2 = new ArrayList();

            // A downstream pipe is flagged and copied. A pipe after a solenoid only resets
            // position to its centred default, and the header's own pipe starts at the fixed
            // header-out position.
            if (isFirst == false)
            {
                currentPipe.isDownstreamOfHeader = true;
                if (downStreamOfSVK == false)
                {
                    position = buildHeaderLinesFromPipeLines(system, currentPipe, position, newHeaderPipes, ref reverse, isFirstPipesFromHeader, lastSetLines2, numPipesOtherDirection);
                }
                else
                {
                    position = GetDefaultPosition(currentPipe);
                }
            }
            else
            {
                position = GetHeaderOutPosition(currentPipe);
            }

            TBranchImageLocation branch = null;
            TSolenoid solenoid = null;
            TImageObject tImageObj = null;

            // The first branch on this pipe is flagged as downstream of a header, and its four
            // directional counters are zeroed.
            for (int i = 0; i < system.Branches.Count; i++)
            {
                TBranchImageLocation br = (TBranchImageLocation)system.Branches[i];
                if (br.parentObject == currentPipe)
                {
                    br.isDownstreamOfHeader = true;
                    branch = br;
                    branch.headerNumPipesDownstreamDown = 0;
                    branch.headerNumPipesDownstreamUp = 0;
                    branch.headerNumPipesDownstreamLeft = 0;
                    branch.headerNumPipesDownstreamRight = 0;
                    break;
                }
            }
            // Without a branch, the first drawing object on the pipe decides the case (indoor unit
            // or solenoid). Any other first object is ignored and ends the walk.
            if (branch == null)
            {
                for (int i = 0; i < system.DrawingObjects.Count; i++)
                {
                    TImageObject obj = (TImageObject)system.DrawingObjects[i];
                    if (obj.parentObject == currentPipe)
                    {
                        if (obj is TIndoor)
                        {
                            tImageObj = obj;
                        }
                        else if (obj is TSolenoid)
                        {
                            solenoid = (TSolenoid)obj;
                        }
                        break;
                    }
                }
            }

            // The indoor unit is moved onto the first copy; by the stored counts, a pipe to one
            // indoor unit carries one copy.
            if (tImageObj is TIndoor)
            {
                if (newHeaderPipes.Count > 0 && downStreamOfSVK == false)
                {
                    tImageObj.parentObject = (TPipe)newHeaderPipes[0];
                }
            }
            else if (solenoid != null)
            {
                // The solenoid is reattached to the first copy. The walk continues with the pipe
                // leaving the solenoid, taking endPipe.headerNumPipes copies from the front of the
                // list, or from the back when reverse is set.
                if (newHeaderPipes.Count > 0)
                {
                    solenoid.parentObject = (TPipe)newHeaderPipes[0];
                }

                string newDir = GetPipeDirection(branch, currentPipe, true);

                TPipe endPipe = null;
                for (int i = 0; i < system.Pipes.Count; i++)
                {
                    TPipe tmpPipe = (TPipe)system.Pipes[i];
                    // The last matching pipe found is the one followed.
                    if (!newHeaderPipes.Contains(tmpPipe) && tmpPipe.parentObject == solenoid)
                    {
                        endPipe = tmpPipe;
                        string oldDir = GetPipeDirection(solenoid, endPipe, false);
                    }
                }
                if (endPipe != null)
                {
                    ArrayList newPipeSet = new ArrayList();

                    for (int i = 0; i < endPipe.headerNumPipes; i++)
                    {
                        if (reverse == true) // we need to build the set in reverse
                        {
                            newPipeSet.Add((TPipe)newHeaderPipes[newHeaderPipes.Count - 1 - i]);
                        }
                        else
                        {
                            newPipeSet.Add((TPipe)newHeaderPipes[i]);
                        }
                    }
                    // downStreamOfSVK true keeps endPipe's own lines and parent; copying resumes
                    // with the pipes below the next branch.
                    buildHeaderPipeWork(system, endPipe, position, newPipeSet, false, false, true, false, lastSetLines, 0);
                }
            }
            else if (branch != null)
            {
                // newDir is the direction currentPipe travels as it enters the branch, so an
                // outgoing pipe with the same direction carries straight on.
                string newDir = GetPipeDirection(branch, currentPipe, true);
                TPipe pipe1 = null;
                TPipe pipe2 = null;

                string dir1 = "";
                string dir2 = "";

                // pipe1 is the first other pipe leaving the branch and pipe2 the last. Contains
                // keeps out the copies, which are parented to the header branch and already sit in
                // system.Pipes.
                for (int i = 0; i < system.Pipes.Count; i++)
                {
                    TPipe tmpPipe = (TPipe)system.Pipes[i];
                    if (!newHeaderPipes.Contains(tmpPipe) && tmpPipe.parentObject == branch)
                    {
                        if (pipe1 == null)
                        {
                            pipe1 = tmpPipe;
                            dir1 = GetPipeDirection(branch, pipe1, false);
                        }
                        else
                        {
                            pipe2 = tmpPipe;
                            dir2 = GetPipeDirection(branch, pipe2, false);
                        }
                    }
                }

                // A branch with fewer than two outgoing pipes ends the walk here.
                if (pipe1 != null && pipe2 != null)
                {
                    ArrayList newset1 = new ArrayList();
                    ArrayList newset2 = new ArrayList();

                    if (dir1 == newDir || dir2 == newDir)
                    {
                        // pipe1 continues straight and pipe2 turns. When pipe2 turns D or R, pipe1
                        // takes the first pipe1.headerNumPipes copies and pipe2 takes the rest;
                        // otherwise pipe2 takes the first ones. Example: copies [a,b,c,d], pipe1
                        // needs 3 and pipe2 turns D, so pipe1 gets [a,b,c] and pipe2 [d]; with
                        // reverse, pipe1 gets [d,c,b] and pipe2 [a].
                        if (dir1 == newDir)
                        {
                            if (dir2 == "D" || dir2 == "R")
                            {
                                for (int i = 0; i < pipe1.headerNumPipes; i++)
                                {
                                    if (reverse == true)
                                    {
                                        newset1.Add((TPipe)newHeaderPipes[newHeaderPipes.Count - 1 - i]);
                                    }
                                    else
                                    {
                                        newset1.Add((TPipe)newHeaderPipes[i]);
                                    }
                                }

                                for (int i = pipe1.headerNumPipes; i < newHeaderPipes.Count; i++)
                                {

                                    if (reverse == true)
                                    {
                                        newset2.Add((TPipe)newHeaderPipes[newHeaderPipes.Count - 1 - i]);
                                    }
                                    else
                                    {
                                        newset2.Add((TPipe)newHeaderPipes[i]);
                                    }
                                }
                            }
                            else
                            {
                                for (int i = 0; i < pipe2.headerNumPipes; i++)
                                {
                                    if (reverse == true)
                                    {
                                        newset2.Add((TPipe)newHeaderPipes[newHeaderPipes.Count - 1 - i]);
                                    }
                                    else
                                    {
                                        newset2.Add((TPipe)newHeaderPipes[i]);
                                    }
                                }

                                for (int i = pipe2.headerNumPipes; i < newHeaderPipes.Count; i++)
                                {
                                    if (reverse == true)
                                    {
                                        newset1.Add((TPipe)newHeaderPipes[newHeaderPipes.Count - 1 - i]);
                                    }
                                    else
                                    {
                                        newset1.Add((TPipe)newHeaderPipes[i]);
                                    }
                                }
                            }

                            // The turning pipe starts in reversed order on the same turns that
                            // flip reverseLines in buildHeaderLinesFromPipeLines.
                            bool anotherReverse = false;
                            if (dir2 == "L" && newDir == "U")
                            {
                                anotherReverse = !anotherReverse;
                            }
                            else if (dir2 == "U" && newDir == "L")
                            {
                                anotherReverse = !anotherReverse;
                            }
                            else if (dir2 == "D" && newDir == "R")
                            {
                                anotherReverse = !anotherReverse;
                            }
                            else if (dir2 == "R" && newDir == "D")
                            {
                                anotherReverse = !anotherReverse;
                            }

                            // The straight pipe keeps the current position, shifted by GetPosition
                            // when the other pipe leaves U or L, and it is told how many copies
                            // went the other way. The turning pipe restarts centred.
                            float newPosition = GetPosition(newDir, dir2, pipe1, currentPipe, pipe2, position);
                            // isFirst is passed on as isFirstPipesFromHeader, so forks and jogs
                            // are drawn only for pipes leaving the header branch itself.
                            buildHeaderPipeWork(system, pipe1, newPosition, newset1, false, false, false, isFirst, lastSetLines, newset2.Count);
                            buildHeaderPipeWork(system, pipe2, GetDefaultPosition(pipe2), newset2, anotherReverse, false, false, isFirst, lastSetLines2, 0);

                        }
                        else
                        {
                            // Mirror case: pipe2 continues straight and pipe1 turns, with the two
                            // roles swapped.
                            if (dir1 == "D" || dir1 == "R")
                            {
                                for (int i = 0; i < pipe2.headerNumPipes; i++)
                                {
                                    if (reverse == true)
                                    {
                                        newset2.Add((TPipe)newHeaderPipes[newHeaderPipes.Count - 1 - i]);
                                    }
                                    else
                                    {
                                        newset2.Add((TPipe)newHeaderPipes[i]);
                                    }
                                }

                                for (int i = pipe2.headerNumPipes; i < newHeaderPipes.Count; i++)
                                {
                                    if (reverse == true)
                                    {
                                        newset1.Add((TPipe)newHeaderPipes[newHeaderPipes.Count - 1 - i]);
                                    }
                                    else
                                    {
                                        newset1.Add((TPipe)newHeaderPipes[i]);
                                    }
                                }
                            }
                            else
                            {
                                for (int i = 0; i < pipe1.headerNumPipes; i++)
                                {
                                    if (reverse == true)
                                    {
                                        newset1.Add((TPipe)newHeaderPipes[newHeaderPipes.Count - 1 - i]);
                                    }
                                    else
                                    {
                                        newset1.Add((TPipe)newHeaderPipes[i]);
                                    }
                                }

                                for (int i = pipe1.headerNumPipes; i < newHeaderPipes.Count; i++)
                                {
                                    if (reverse == true)
                                    {
                                        newset2.Add((TPipe)newHeaderPipes[newHeaderPipes.Count - 1 - i]);
                                    }
                                    else
                                    {
                                        newset2.Add((TPipe)newHeaderPipes[i]);
                                    }
                                }
                            }
                            bool anotherReverse = false;
                            if (dir1 == "L" && newDir == "U")
                            {
                                anotherReverse = !anotherReverse;
                            }
                            else if (dir1 == "U" && newDir == "L")
                            {
                                anotherReverse = !anotherReverse;
                            }
                            else if (dir1 == "D" && newDir == "R")
                            {
                                anotherReverse = !anotherReverse;
                            }
                            else if (dir1 == "R" && newDir == "D")
                            {
                                anotherReverse = !anotherReverse;
                            }
                            float newPosition = GetPosition(newDir, dir1, pipe2, currentPipe, pipe1, position);
                            buildHeaderPipeWork(system, pipe2, newPosition, newset2, false, false, false, isFirst, lastSetLines, newset1.Count);
                            buildHeaderPipeWork(system, pipe1, GetDefaultPosition(pipe1), newset1, anotherReverse, false, false, isFirst, lastSetLines2, 0);
                        }
                    }
                    else
                    {
                        // Neither pipe continues straight; each pipe's order flips on its own turn
                        // away from newDir.
                        bool reversePipe1 = reverse;
                        bool reversePipe2 = reverse;

                        if (newDir == "D" && dir1 == "R")
                        {
                            reversePipe1 = !reversePipe1;
                        }
                        else if (newDir == "R" && dir1 == "D")
                        {
                            reversePipe1 = !reversePipe1;
                        }
                        else if (newDir == "U" && dir1 == "L")
                        {
                            reversePipe1 = !reversePipe1;
                        }
                        else if (newDir == "L" && dir1 == "U")
                        {
                            reversePipe1 = !reversePipe1;
                        }

                        if (newDir == "D" && dir2 == "R")
                        {
                            reversePipe2 = !reversePipe2;
                        }
                        else if (newDir == "R" && dir2 == "D")
                        {
                            reversePipe2 = !reversePipe2;
                        }
                        else if (newDir == "U" && dir2 == "L")
                        {
                            reversePipe2 = !reversePipe2;
                        }
                        else if (newDir == "L" && dir2 == "U")
                        {
                            reversePipe2 = !reversePipe2;
                        }

                        // can also be D<>D or U<>U or R<>R or L<>L
                        if (dir1 == "U" || dir1 == "L")
                        {
                            // When dir1 is U or L, pipe1 takes the first copies without reverse
                            // and pipe2 takes them with reverse, with the slices kept in list
                            // order. Example: copies [a,b,c], pipe1 needs 1 and pipe2 needs 2;
                            // without reverse pipe1 gets [a] and pipe2 [b,c], and with reverse
                            // pipe2 gets [a,b] and pipe1 [c].
                            for (int i = 0; i < (reverse ? pipe2.headerNumPipes : pipe1.headerNumPipes); i++)
                            {
                                if (reverse == true)
                                {
                                    newset2.Add((TPipe)newHeaderPipes[i]);
                                }
                                else
                                {
                                    newset1.Add((TPipe)newHeaderPipes[i]);
                                }
                            }

                            for (int i = (reverse ? pipe2.headerNumPipes : pipe1.headerNumPipes); i < newHeaderPipes.Count; i++)
                            {
                                if (reverse == true)
                                {
                                    newset1.Add((TPipe)newHeaderPipes[i]);
                                }
                                else
                                {
                                    newset2.Add((TPipe)newHeaderPipes[i]);
                                }
                            }
                        }
                        else if (dir1 == "D" || dir1 == "R")
                        {
                            // When dir1 is D or R the roles swap. With any other dir1, including
                            // empty, both sets stay empty.
                            for (int i = 0; i < (reverse ? pipe1.headerNumPipes : pipe2.headerNumPipes); i++)
                            {
                                if (reverse == true)
                                {
                                    newset1.Add((TPipe)newHeaderPipes[i]);
                                }
                                else
                                {
                                    newset2.Add((TPipe)newHeaderPipes[i]);
                                }
                            }

                            for (int i = (reverse ? pipe1.headerNumPipes : pipe2.headerNumPipes); i < newHeaderPipes.Count; i++)
                            {
                                if (reverse == true)
                                {
                                    newset2.Add((TPipe)newHeaderPipes[i]);
                                }
                                else
                                {
                                    newset1.Add((TPipe)newHeaderPipes[i]);
                                }
                            }
                        }

                        // Both side pipes restart centred and record their last lines in the same
                        // local list.
                        buildHeaderPipeWork(system, pipe1, GetDefaultPosition(pipe1), newset1, reversePipe1, false, false, isFirst, lastSetLines, 0);
                        buildHeaderPipeWork(system, pipe2, GetDefaultPosition(pipe2), newset2, reversePipe2, false, false, isFirst, lastSetLines, 0);
                    }
                }
            }

            // The copied original is detached from its parent so later parent lookups no longer
            // reach it. The header's own pipe and the pipe after a solenoid keep their parents.
            if (isFirst == false && downStreamOfSVK == false)
            {
                currentPipe.parentObject = null;
            }
            // Filled only by this call's own copying; the recursive calls above write into other
            // lists.
            return lastSetLines2;
        }

        /// <summary>
        /// Fixed start position 4 for copies leaving a header, whatever the pipe.
        /// </summary>
        private static float GetHeaderOutPosition(TPipe pipe)
        {
            return 4f;
        }

        /// <summary>
        /// Centres n copies on the source line at -(n - 1) / 2. Example: n = 4 gives -1.5, so
        /// offsets run -1.5, -0.5, 0.5 and 1.5 spacings.
        /// </summary>
        private static float GetDefaultPosition(TPipe pipe)
        {
            return -1f*(Convert.ToSingle(pipe.headerNumPipes) - 1)/2;
        }

        /// <summary>
        /// Gives the straight-on pipe's starting position. When the other pipe leaves toward U (for
        /// a horizontal run) or L (for a vertical run), the position advances by the incoming count
        /// minus the continuing count. Example: 4 incoming and 3 continuing with the other pipe
        /// going U give position + 1. Any unlisted direction pair returns 0.
        /// </summary>
        private static float GetPosition(string continueDir, string otherPipeDir, TPipe continuePipe, TPipe inPipe, TPipe otherPipe, float currentPosition)
        {
            float result = 0;
            if (continueDir == "R" || continueDir == "L")
            {
                if (otherPipeDir == "U")
                {
                    result = currentPosition + (inPipe.headerNumPipes - continuePipe.headerNumPipes);
                }
                else if (otherPipeDir == "D")
                {
                    result = currentPosition;
                }
            }
            else if (continueDir == "U" || continueDir == "D")
            {
                if (otherPipeDir == "L")
                {
                    result = currentPosition + (inPipe.headerNumPipes - continuePipe.headerNumPipes);
                }
                else if (otherPipeDir == "R")
                {
                    result = currentPosition;
                }
            }
            return result;
        }

        /// <summary>
        /// Counts the indoor units reachable below currentPipe through branches and solenoids,
        /// writing each child pipe's count into its headerNumPipes. With mainPipe and
        /// isBuildHeaderPipeWork both set, it also stores the total on currentPipe and rebuilds the
        /// copied pipe work for every header branch in the system.
        /// </summary>
        public static int calcDownstreamIDUCounts(TSystem system, TPipe currentPipe, bool mainPipe, bool isBuildHeaderPipeWork = true)
        {
            int counter = 0;
            TBranchImageLocation branch = null;
            TImageObject tImageObj = null;

            // The branch on this pipe is unflagged and its counters zeroed before counting;
            // buildHeaderPipeWork sets the flag again.
            for (int i = 0; i < system.Branches.Count; i++)
            {
                TBranchImageLocation br = (TBranchImageLocation)system.Branches[i];
                if (br.parentObject == currentPipe)
                {
                    br.isDownstreamOfHeader = false;
                    branch = br;
                    branch.headerNumPipesDownstreamDown = 0;
                    branch.headerNumPipesDownstreamUp = 0;
                    branch.headerNumPipesDownstreamLeft = 0;
                    branch.headerNumPipesDownstreamRight = 0;
                    break;
                }
            }
            // The first drawing object on the pipe takes priority over the branch. A solenoid
            // passes counting through to the pipes below it, and an indoor unit counts one.
            for (int i = 0; i < system.DrawingObjects.Count; i++)
            {
                TImageObject obj = (TImageObject)system.DrawingObjects[i];
                if (obj.parentObject == currentPipe)
                {
                    tImageObj = obj;
                    break;
                }
            }

            if (tImageObj is TSolenoid)
            {
                for (int j = 0; j < system.Pipes.Count; j++)
                {
                    TPipe p = (TPipe)system.Pipes[j];
                    if (p.parentObject == tImageObj)
                    {
                        // Child counts are stored during the recursion, before the top-level build
                        // runs; the split in buildHeaderPipeWork depends on them.
                        int downstream = calcDownstreamIDUCounts(system, p, false, true);
                        counter += downstream;
                        p.headerNumPipes = downstream;
                    }
                }
            }
            else
            {
                if (tImageObj is TIndoor)
                {
                    return 1;
                }
                else if (branch != null)
                {
                    // Example: a branch with one pipe to an indoor unit and one to a branch
                    // feeding two indoor units gives 1 + 2 = 3, stored as 1 and 2 on the two
                    // pipes.
                    System.Collections.ArrayList downstreamPipes = new System.Collections.ArrayList();
                    try
                    {
                        for (int j = 0; j < system.Pipes.Count; j++)
                        {
                            TPipe p = (TPipe)system.Pipes[j];

                            if (branch != null && p.parentObject == branch)
                            {
                                int downstream = calcDownstreamIDUCounts(system, p, false, true);
                                counter += downstream;
                                p.headerNumPipes = downstream;
                                downstreamPipes.Add(p);
                            }
                        }
                    }
                    finally
                    {
                        downstreamPipes = null;
                    }
                }
                else if (includeBlankEnds)
                {
                    // An empty pipe end counts as one while includeBlankEnds is set; otherwise it
                    // adds 0.
                    return 1;
                }
            }
            // Only the top-level call builds, after the whole recursion has stored counts, because
            // recursive calls pass mainPipe false. Every header branch in the system is rebuilt,
            // not just those below currentPipe.
            if (mainPipe)
            {
                if (isBuildHeaderPipeWork)
                {
                    currentPipe.headerNumPipes = counter;

                    for (int i = 0; i < system.Branches.Count; i++)
                    {
                        TBranchImageLocation b = (TBranchImageLocation)system.Branches[i];
                        if (b.isHeader)
                        {
                            // One new pipe is made per downstream count of the header's own pipe,
                            // parented to the header branch and added to system.Pipes before the
                            // build. buildHeaderPipeWork then skips these pipes when it looks for
                            // the branch's real outgoing pipes.
                            ArrayList newPipes = new ArrayList();
                            for (int j = 1; j <= ((TPipe)b.parentObject).headerNumPipes; j++)
                            {
                                TPipe p = new TPipe();
                                p.parentObject = b;
                                p.isHeaderPipe = true;
                                newPipes.Add(p);
                                system.Pipes.Add(p);
                            }

                            ArrayList lastSetLines = new ArrayList();

                            // isFirst true starts the copies at the header-out position and leaves
                            // the header's own pipe uncopied and still attached.
                            buildHeaderPipeWork(system, (TPipe)b.parentObject, GetHeaderOutPosition((TPipe)b.parentObject), newPipes, false, true, false, false, lastSetLines, 0);
                            // Consecutive lines of each copy are joined at their corners, which
                            // closes the gaps left by the sideways offsets.
                            for (int j = 0; j < newPipes.Count; j++)
                            {
                                TPipe p = (TPipe)newPipes[j];
                                TPipeLine prevLine = null;
                                for (int k = 0; k < p.PipeLines.Count; k++)
                                {
                                    TPipeLine l = (TPipeLine)p.PipeLines[k];
                                    if (prevLine != null)
                                    {
                                        JoinLines(prevLine, l);
                                    }

                                    prevLine = l;
                                }
                            }
                        }
                    }

                }
            }
            return counter;
        }

        /// <summary>
        /// Adds a downstream count to the branch counter for the side tmpPipe leaves on, found from
        /// the pipe's first line. An empty direction adds nothing.
        /// </summary>
        private static void CalculateBranchHeaderNumPipesDownstream(int tmpDownstreamCount, TBranchImageLocation childBranch, TPipe tmpPipe)
        {
            string branchDirection = GetPipeDirection(childBranch, tmpPipe, false);

            if (branchDirection=="L")
            {
                childBranch.headerNumPipesDownstreamLeft= childBranch.headerNumPipesDownstreamLeft +tmpDownstreamCount;
            }
            else if (branchDirection == "R")
            {
                childBranch.headerNumPipesDownstreamRight = childBranch.headerNumPipesDownstreamRight + tmpDownstreamCount;
            }
            else if (branchDirection == "U")
            {
                childBranch.headerNumPipesDownstreamUp = childBranch.headerNumPipesDownstreamUp + tmpDownstreamCount;
            }
            else if (branchDirection == "D")
            {
                childBranch.headerNumPipesDownstreamDown = childBranch.headerNumPipesDownstreamDown + tmpDownstreamCount;
            }
        }

        #endregion
    }
}
