/*
 * Decides whether a dragged ball valve or solenoid may be dropped where it is, and finds which
 * branch, valve, text item, component or grid cell lies under a given point on the piping canvas.
 * The pixel hit tests add the current scroll offsets to the point and compare it with each
 * object's grid position scaled by GRID_SPACE_X or GRID_SPACE_Y times Zoom.Zoom. The drop checks
 * chain several of these hit tests and reject on the first conflict, while SVKDownstream follows
 * parentObject links from a pipe through branches recursively. UpdateSystemBoundry rebuilds
 * System._SystemBoundry from every placed object, and the copy handlers clone multi-selected
 * indoor units, optionally with their pipes, into MultiSelectionCopyList.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using LanriDor.Components;
using LanriDor.Classes;
using LanriDor.Classes.enums;

namespace LanriDor
{
    public partial class TCanvas : CanvasBase
    {
        /// <summary>
        /// Gets its result in two stages: first, true if any solenoid in DrawingObjects has dropOn
        /// as its parentObject; otherwise, for every branch whose parent is dropOn, recurse into
        /// each pipe whose parent is that branch. Recursion stops where no branch hangs off the
        /// pipe, so depth equals the number of branch levels. Example: pipe A feeds branch B, which
        /// feeds pipe C carrying a solenoid; A has no solenoid, B is found, SVKDownstream(C)
        /// returns true, so A returns true.
        /// </summary>
        public bool SVKDownstream(TPipe dropOn)
        {
            //The solenoid has been droped onto the pipeLIne, lets find out if
            //That pipeline is downstream of an SVK...
            bool result = false;
            // Every entry is cast to TImageObject, so DrawingObjects must hold only that type or
            // the cast throws.
            for (int i = 0; i < System.DrawingObjects.Count; i++)
            {
                TImageObject img = (TImageObject)System.DrawingObjects[i];
                if (img.parentObject == dropOn && img is TSolenoid)
                {
                    result = true;
                    break;
                }
            }
            // The branch walk runs only when no solenoid sits directly on dropOn, so a direct hit
            // never costs a recursive search.
            if (result == false)
            {
                //Check if the parentObject is a Branch, if so find and pipes downstream, if some pipe is connected to the branch, then call SVKDownstream for that pipe
                for (int i = 0; i < System.Branches.Count; i++)
                {
                    TBranchImageLocation branch = (TBranchImageLocation)System.Branches[i];
                    if (branch.parentObject == dropOn)
                    {
                        for (int j = 0; j < System.Pipes.Count; j++)
                        {
                            TPipe p = (TPipe)System.Pipes[j];
                            if (p.parentObject == branch)
                            {
                                // Each child pipe is searched even after an earlier one returned
                                // true; only the outer branch loop stops early.
                                bool isSVKDownStream = SVKDownstream(p);
                                if (isSVKDownStream)
                                {
                                    result = true;
                                }
                            }
                        }
                    }
                    // Once any pipe below this branch reported a solenoid, the remaining branches
                    // are not examined.
                    if (result)
                        break;
                }
            }
            return result;
        }

        /// <summary>
        /// Accepts the ball valve only when a pipe lies under its position and that same point hits
        /// no branch, no ball valve and no component. With no pipe under it the result stays false.
        /// All tests use the single point produced by TranslateXY, truncated to int for the pixel
        /// hit tests.
        /// </summary>
        public bool CheckBallValveDropValid(TBallValve ballValve)
        {
            bool result = false;
            // Converts the valve's grid position into the point that the pixel-based hit tests
            // below take.
            PointF gridLocationToLook = TranslateXY(ballValve.XPos, ballValve.YPos);
            TPipe pipeToConnectTo = CheckForPipeAtXY2(Convert.ToInt32(gridLocationToLook.X), Convert.ToInt32(gridLocationToLook.Y));
            if (pipeToConnectTo != null)
            {
                // Set before the conflict checks, so any of the early returns below overrides this
                // acceptance.
                result = true;
                //Can't be a SVK if on a Branch...
                if (branchAtXY(Convert.ToInt32(gridLocationToLook.X), Convert.ToInt32(gridLocationToLook.Y)) != null)
                {
                    return false;
                }

                // BallValveAtXY uses the RAP thumbnail box, so an existing valve within one
                // thumbnail width or height of the point counts as a clash.
                if (!object.ReferenceEquals(BallValveAtXY(Convert.ToInt32(gridLocationToLook.X), Convert.ToInt32(gridLocationToLook.Y)), null))
                {
                    return false;
                }

                //Make sure there isn't a component lying on same pipe!
                if (componentAtXY(Convert.ToInt32(gridLocationToLook.X), Convert.ToInt32(gridLocationToLook.Y)) != null)
                {
                    return false;
                }
            }
            return result;
        }

        /// <summary>
        /// Has two paths. If a pipe is hit at the solenoid's position, a branch or ball valve there
        /// rejects it; a pipe already marked downStreamOfSVK accepts it; otherwise a downstream
        /// header rejects it with an error dialog, and else the drop is refused only on the pipe's
        /// end points. If no pipe is hit, the solenoid is accepted only when it sits, to one
        /// decimal place, on the joint of a multi-segment pipe or on an end of a single-segment
        /// pipe.
        /// </summary>
        public bool CheckSoleNoidDropValid(TSolenoid solnoid)
        {
            bool result = true;
            PointF gridLocationToLook = TranslateXY(solnoid.XPos, solnoid.YPos);
            TPipe pipeToConnectTo = CheckForPipeAtXY2(Convert.ToInt32(gridLocationToLook.X), Convert.ToInt32(gridLocationToLook.Y));

            if (pipeToConnectTo != null)
            {
                //Can't be a SVK if on a Branch...
                if (branchAtXY(Convert.ToInt32(gridLocationToLook.X), Convert.ToInt32(gridLocationToLook.Y)) != null)
                {
                    return false;
                }
                //Can't be a SVK if on Ballvalve
                if (!object.ReferenceEquals(BallValveAtXY(Convert.ToInt32(gridLocationToLook.X), Convert.ToInt32(gridLocationToLook.Y)), null))
                {
                    return false;
                }
                // Pipes already flagged downStreamOfSVK accept the solenoid at once, skipping the
                // header and end-point checks; result is still true here.
                if (pipeToConnectTo.downStreamOfSVK)
                {
                    return result;
                }
                else
                {
                    //Check if a Header is downstream of the pipe
                    if (THeaderOps.isHeaderDownStream(System, pipeToConnectTo))
                    {
                        ((TTranslator)sa.translator).translateDialog(655, 5, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        // The translated error dialog runs first, so the user sees the reason
                        // before the drop is refused.
                        return false;
                    }
                    // These run before the end-point test, so the pipe stays selected and redrawn
                    // even when the drop is then rejected.
                    SelectedPipe = pipeToConnectTo;
                    PreDraw();
                    //The pipe is not downstream of an SVK
                    //Check for dead end... unless it is the solenoid being moved
                    if (pipeToConnectTo.PipeLines.Count > 1)
                    {
                        // With two or more segments, only the first and last segments are used to
                        // find the points where a solenoid may not sit.
                        TPipeLine firstPL = (TPipeLine)pipeToConnectTo.PipeLines[0];
                        TPipeLine lastPL = (TPipeLine)pipeToConnectTo.PipeLines[pipeToConnectTo.PipeLines.Count - 1];
                        PointF loc = new PointF(solnoid.XPos, solnoid.YPos);
                        PointF FPLOperatingPoint = new PointF();
                        PointF LPLOperatingPoint = new PointF();
                        // Each pass overwrites both points, so the last segment decides them:
                        // FPLOperatingPoint becomes firstPL.PipeEnd when that segment touches
                        // firstPL's end, otherwise firstPL.PipeStart, and LPLOperatingPoint is
                        // chosen the same way from lastPL. PointF == compares exactly, with no
                        // tolerance.
                        for (int i = 0; i < pipeToConnectTo.PipeLines.Count; i++)
                        {
                            TPipeLine tpl = (TPipeLine)pipeToConnectTo.PipeLines[i];
                            if ((tpl != firstPL) || (tpl != lastPL))
                            {
                                if (tpl.PipeEnd == firstPL.PipeEnd || tpl.PipeStart == firstPL.PipeEnd)
                                    FPLOperatingPoint = firstPL.PipeEnd;
                                else
                                    FPLOperatingPoint = firstPL.PipeStart;
                                if (tpl.PipeEnd == lastPL.PipeEnd || tpl.PipeStart == lastPL.PipeEnd)
                                    LPLOperatingPoint = lastPL.PipeEnd;
                                else
                                    LPLOperatingPoint = lastPL.PipeStart;
                            }
                        }
                        // The drop is rejected when the location equals either the first or
                        // the last operating point.
                        if (pointsSame(FPLOperatingPoint, loc) || pointsSame(LPLOperatingPoint, loc))
                        {
                            return false;
                        }
                        return result;
                    }
                    else
                    {
                        // A single-segment pipe rejects the solenoid on either end of its only
                        // segment and accepts it anywhere between them.
                        PointF loc = new PointF(solnoid.XPos, solnoid.YPos);
                        result = !(pointsSame(loc, ((TPipeLine)pipeToConnectTo.PipeLines[0]).PipeStart));
                        result = result && !(pointsSame(loc, ((TPipeLine)pipeToConnectTo.PipeLines[0]).PipeEnd));
                        return result;
                    }
                }
            }
            // Fallback when no pipe was hit at the pixel point: compare grid positions directly.
            // Coordinates are matched as text rounded to one decimal place, e.g. a solenoid at
            // (3.04, 5.0) matches a point at (3.0, 5.0) because both format as "3.0" and "5.0".
            result = false;
            for (int i = 0; i < System.Pipes.Count; i++)
            {
                TPipe p = (TPipe)System.Pipes[i];
                if (p.PipeLines.Count > 1)
                {
                    TPipeLine firstPL = (TPipeLine)p.PipeLines[0];
                    TPipeLine secondPL = (TPipeLine)p.PipeLines[1];
                    PointF ptToLook;
                    // Picks the point the first two segments share, tried in three orientations;
                    // when none matches, firstPL.PipeEnd is used.
                    if (pointsSame(firstPL.PipeStart, secondPL.PipeStart))
                    {
                        ptToLook = firstPL.PipeStart;
                    }
                    else if (pointsSame(firstPL.PipeEnd, secondPL.PipeStart))
                    {
                        ptToLook = secondPL.PipeStart;
                    }
                    else if (pointsSame(secondPL.PipeEnd, firstPL.PipeEnd))
                    {
                        ptToLook = secondPL.PipeEnd;
                    }
                    else
                    {
                        ptToLook = firstPL.PipeEnd;
                    }
                    // Only this joint is tested for multi-segment pipes, not their outer ends; the
                    // first matching pipe ends the loop.
                    if (solnoid.XPos.ToString("0.0") != ptToLook.X.ToString("0.0"))
                        continue;
                    if (solnoid.YPos.ToString("0.0") != ptToLook.Y.ToString("0.0"))
                        continue;
                    result = true;
                    break;
                }
                else
                {
                    // For a single segment either end matches; the loop goes on without breaking,
                    // but result is never set back to false.
                    TPipeLine tpl = (TPipeLine)p.PipeLines[0];
                    if (solnoid.XPos.ToString("0.0") == tpl.PipeStart.X.ToString("0.0"))
                    {
                        if (solnoid.YPos.ToString("0.0") == tpl.PipeStart.Y.ToString("0.0"))
                        {
                            result = true;
                        }
                    }
                    if (solnoid.XPos.ToString("0.0") == tpl.PipeEnd.X.ToString("0.0"))
                    {
                        if (solnoid.YPos.ToString("0.0") == tpl.PipeEnd.Y.ToString("0.0"))
                        {
                            result = true;
                        }
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Collects the minimum and maximum grid coordinates of indoor units, outdoor units, both
        /// ends of every pipe line and control wire, and controllers tied to this System, then
        /// rounds the maxima up and adds one cell. The origin is stored in grid units while width
        /// and height are stored in pixels at the current zoom. Also records the largest indoor X
        /// position in System.maxIDUXPos.
        /// </summary>
        public override void UpdateSystemBoundry()
        {
            // All four bounds start at 0, so the stored origin stays at 0 unless an indoor unit,
            // outdoor unit or controller lies at a negative position, and both maxima are at least
            // 0.
            float minx = 0;
            float miny = 0;
            float maxx = 0;
            float maxy = 0;

            // Reset before the scan so the value reflects only the indoor units present now; it
            // never drops below 0.
            System.maxIDUXPos = 0;
            for (int i = 0; i < System.DrawingObjects.Count; i++)
            {
                TImageObject io = (TImageObject)System.DrawingObjects[i];
                if (io is TIndoor)
                {
                    if (io.XPos < minx || minx == -1)
                    {
                        minx = io.XPos;
                    }
                    if (io.YPos < miny || miny == -1)
                    {
                        miny = io.YPos;
                    }
                    if (io.XPos > maxx || maxx == -1)
                    {
                        maxx = io.XPos;
                    }
                    if (io.YPos > maxy || maxy == -1)
                    {
                        maxy = io.YPos;
                    }

                    if (io.XPos > System.maxIDUXPos)
                    {
                        System.maxIDUXPos = io.XPos;
                    }
                }
            }
            // Outdoor X extremes are stored shifted left by 1.5 / 3 = 0.5 grid units; e.g. a unit
            // at XPos 4 offers 3.5 as a maximum candidate.
            for (int i = 0; i < System.OutdoorUnits.Count; i++)
            {
                TOutdoor io = (TOutdoor)System.OutdoorUnits[i];
                if (io.XPos < minx || minx == -1)
                {
                    minx = io.XPos - Convert.ToSingle(1.5 / 3);
                }
                if (io.YPos < miny || miny == -1)
                {
                    miny = io.YPos;
                }
                if (io.XPos > maxx || maxx == -1)
                {
                    maxx = io.XPos - Convert.ToSingle(1.5 / 3);
                }
                if (io.YPos > maxy || maxy == -1)
                {
                    maxy = io.YPos;
                }
            }
            // Pipe line ends are floored to whole grid cells before comparing, e.g. an end at X
            // 7.6 counts as 7; ends whose floor is 0 or below are ignored for the minima.
            for (int i = 0; i < System.PipeLines.Count; i++)
            {
                TPipeLine pl = (TPipeLine)System.PipeLines[i];
                if (Math.Floor(pl.PipeStart.X) < minx && Math.Floor(pl.PipeStart.X) > 0)
                {
                    minx = Convert.ToSingle(Math.Floor(pl.PipeStart.X));
                }
                if (Math.Floor(pl.PipeStart.Y) < miny && Math.Floor(pl.PipeStart.Y) > 0)
                {
                    miny = Convert.ToSingle(Math.Floor(pl.PipeStart.Y));
                }
                if (Math.Floor(pl.PipeStart.X) > maxx)
                {
                    maxx = Convert.ToSingle(Math.Floor(pl.PipeStart.X));
                }
                if (Math.Floor(pl.PipeStart.Y) > maxy)
                {
                    maxy = Convert.ToSingle(Math.Floor(pl.PipeStart.Y));
                }

                if (Math.Floor(pl.PipeEnd.X) < minx && Math.Floor(pl.PipeEnd.X) > 0)
                {
                    minx = Convert.ToSingle(Math.Floor(pl.PipeEnd.X));
                }
                if (Math.Floor(pl.PipeEnd.Y) < miny && Math.Floor(pl.PipeEnd.Y) > 0)
                {
                    miny = Convert.ToSingle(Math.Floor(pl.PipeEnd.Y));
                }
                if (Math.Floor(pl.PipeEnd.X) > maxx)
                {
                    maxx = Convert.ToSingle(Math.Floor(pl.PipeEnd.X));
                }
                if (Math.Floor(pl.PipeEnd.Y) > maxy)
                {
                    maxy = Convert.ToSingle(Math.Floor(pl.PipeEnd.Y));
                }
            }

            // Control wire ends get the same floored treatment as pipe line ends.
            for (int i = 0; i < System.ControlWires.Count; i++)
            {
                TControlWire pl = (TControlWire)System.ControlWires[i];
                if (Math.Floor(pl.wireStart.X) < minx && Math.Floor(pl.wireStart.X) > 0)
                {
                    minx = Convert.ToSingle(Math.Floor(pl.wireStart.X));
                }
                if (Math.Floor(pl.wireStart.Y) < miny && Math.Floor(pl.wireStart.Y) > 0)
                {
                    miny = Convert.ToSingle(Math.Floor(pl.wireStart.Y));
                }
                if (Math.Floor(pl.wireStart.X) > maxx)
                {
                    maxx = Convert.ToSingle(Math.Floor(pl.wireStart.X));
                }
                if (Math.Floor(pl.wireStart.Y) > maxy)
                {
                    maxy = Convert.ToSingle(Math.Floor(pl.wireStart.Y));
                }

                if (Math.Floor(pl.wireEnd.X) < minx && Math.Floor(pl.wireEnd.X) > 0)
                {
                    minx = Convert.ToSingle(Math.Floor(pl.wireEnd.X));
                }
                if (Math.Floor(pl.wireEnd.Y) < miny && Math.Floor(pl.wireEnd.Y) > 0)
                {
                    miny = Convert.ToSingle(Math.Floor(pl.wireEnd.Y));
                }
                if (Math.Floor(pl.wireEnd.X) > maxx)
                {
                    maxx = Convert.ToSingle(Math.Floor(pl.wireEnd.X));
                }
                if (Math.Floor(pl.wireEnd.Y) > maxy)
                {
                    maxy = Convert.ToSingle(Math.Floor(pl.wireEnd.Y));
                }
            }

            // Controllers count only when their systemRef is this System, and use the same
            // half-unit left shift as outdoor units.
            for (int i = 0; i < System.project.projectControllers.Count; i++)
            {
                TSystemController sc = (TSystemController)System.project.projectControllers[i];
                if (sc.systemRef != null && sc.systemRef == System)
                {
                    if (sc.x < minx || minx == -1)
                    {
                        minx = (float)(sc.x - 1.5 / 3);
                    }
                    if (sc.y < miny || miny == -1)
                    {
                        miny = sc.y;
                    }
                    if (sc.x > maxx || maxx == -1)
                    {
                        maxx = (float)(sc.x - 1.5 / 3);
                    }
                    if (sc.y > maxy || maxy == -1)
                    {
                        maxy = sc.y;
                    }
                }
            }
            // Rounding up and adding one keeps the furthest object's cell inside the bounds with a
            // cell of margin, e.g. maxx 7.5 becomes 8 and then 9.
            maxx = Convert.ToSingle(Math.Ceiling(maxx)) + 1;
            maxy = Convert.ToSingle(Math.Ceiling(maxy)) + 1;
            System._SystemBoundry.Y = miny;
            System._SystemBoundry.X = minx;
            // The span in grid cells is scaled to pixels, e.g. maxx 9 and minx 0 give a width of 9
            // * GRID_SPACE_X * Zoom.Zoom.
            System._SystemBoundry.Width = (maxx - minx) * GRID_SPACE_X * Zoom.Zoom;
            // Three-pipe systems get an extra 0.2 grid rows of height.
            if (System.threePipe)
            {
                System._SystemBoundry.Height = ((maxy - miny) + 0.2f) * GRID_SPACE_Y * Zoom.Zoom;
            }
            else
            {
                System._SystemBoundry.Height = (maxy - miny) * GRID_SPACE_Y * Zoom.Zoom;
            }
        }

        /// <summary>
        /// Turns a client point into fractional grid coordinates: adds the scroll offsets, then
        /// divides by the zoomed cell size without rounding. Example: X 50 with horizontal scroll
        /// 100 and a zoomed cell width of 30 gives 150 / 30 = 5.0.
        /// </summary>
        private float[] ConvertPointToGridCoordinated(PointF points)
        {
            points = new PointF(points.X + HorizontalScroll.Value, points.Y + VerticalScroll.Value);
            return new float[2] { points.X / (GRID_SPACE_X * Zoom.Zoom), points.Y / (GRID_SPACE_Y * Zoom.Zoom) };
        }

        /// <summary>
        /// Returns the first branch, in System.Branches order, whose hit box contains the scrolled
        /// point. Headers get a box sized from their pipe count and orientation; ordinary branches
        /// use the branch thumbnail with 10 pixels of slack to the left and top. Returns null when
        /// nothing matches.
        /// </summary>
        private TBranchImageLocation branchAtXY(int x, int y)
        {
            Point p = new Point(x + HorizontalScroll.Value, y + VerticalScroll.Value);
            for (int i = 0; i < System.Branches.Count; i++)
            {
                TBranchImageLocation il = (TBranchImageLocation)System.Branches[i];
                float xPos = il.x * (GRID_SPACE_X * Zoom.Zoom);
                float yPos = il.y * (GRID_SPACE_Y * Zoom.Zoom);
                if (il.isHeader)
                {
                    float x1, x2;
                    // The header's extent on its corner side grows with its pipe count times
                    // THeaderOps.downPipeSpacing, converted to pixels and rounded to a whole
                    // number.
                    int numPipes = sa.TALVATOData.getHeaderNumPipes(il.headerModel, il.headerIsPaired);
                    float pipeSpacing = THeaderOps.downPipeSpacing * numPipes;
                    float cornerSize = Convert.ToInt32(pipeSpacing * (GRID_SPACE_X * Zoom.Zoom));
                    // The vertical extent is centred on yPos plus MarginBuffer and spans
                    // THeaderOps.spacing * 3 * 1.75 grid units, half above and half below.
                    float y1 = (float)(yPos + MarginBuffer - (THeaderOps.spacing * 3) * (GRID_SPACE_X * Zoom.Zoom) * 1.75 / 2);
                    float y2 = (float)(yPos + MarginBuffer + (THeaderOps.spacing * 3) * 1.75 * (GRID_SPACE_X * Zoom.Zoom) / 2);
                    // For orientation "L" the pipe-count corner lies to the left and the fixed
                    // spacing * 3 span to the right; any other value mirrors this.
                    if (il.orientation == "L")
                    {
                        x1 = (float)(xPos + MarginBuffer - cornerSize);
                        x2 = (float)(xPos + MarginBuffer + (THeaderOps.spacing * 3) * 1 * (GRID_SPACE_X * Zoom.Zoom));
                    }
                    else
                    {
                        x1 = (float)(xPos + MarginBuffer - (THeaderOps.spacing * 3) * 1 * (GRID_SPACE_X * Zoom.Zoom));
                        x2 = (float)(xPos + MarginBuffer + cornerSize);
                    }
                    if (p.X >= x1 && p.X <= x2 && p.Y >= y1 && p.Y <= y2)
                    {
                        return il;
                    }
                }
                else
                {
                    if (p.X >= xPos - 10 && p.X <= (xPos + TImages.Branch_Down_Thumb.Width) && p.Y >= yPos - 10 && p.Y <= (yPos + TImages.Branch_Down_Thumb.Height))//10 is MarginBuffer the original value of which relates to the size of the thumb on the grid
                    {
                        return il;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Works in grid coordinates, not pixels: true when (x, y) lies on any segment of a pipe
        /// marked isHeaderPipe. A segment counts as vertical when its two X values match to one
        /// decimal place; y must then fall between its ends in either direction and x must match
        /// its X. Otherwise y must match the start Y and x fall between the ends. Example: segment
        /// (2,1)-(2,4) contains (2.0, 3.5).
        /// </summary>
        private bool headerVisiblePipeAtXY(float x, float y)
        {
            for (int i = 0; i < System.Pipes.Count; i++)
            {
                TPipe p = (TPipe)System.Pipes[i];
                if (p.isHeaderPipe)
                {
                    for (int j = 0; j < p.PipeLines.Count; j++)
                    {
                        TPipeLine pl = (TPipeLine)p.PipeLines[j];
                        // Text formatting with one decimal place gives the coordinate match a
                        // rounding tolerance of about 0.05 grid units.
                        if (pl.PipeStart.X.ToString("0.0") == pl.PipeEnd.X.ToString("0.0"))
                        {
                            if (pl.PipeStart.Y < pl.PipeEnd.Y)
                            {
                                if (pl.PipeStart.Y <= y && pl.PipeEnd.Y >= y)
                                {
                                    if (pl.PipeStart.X.ToString("0.0") == x.ToString("0.0"))
                                    {
                                        return true;
                                    }
                                }
                            }
                            else
                            {
                                if (pl.PipeEnd.Y <= y && pl.PipeStart.Y >= y)
                                {
                                    if (pl.PipeStart.X.ToString("0.0") == x.ToString("0.0"))
                                    {
                                        return true;
                                    }
                                }
                            }
                        }
                        else
                        {
                            if (pl.PipeStart.X < pl.PipeEnd.X)
                            {
                                if (pl.PipeStart.X <= x && pl.PipeEnd.X >= x)
                                {
                                    if (pl.PipeStart.Y.ToString("0.0") == y.ToString("0.0"))
                                    {
                                        return true;
                                    }
                                }
                            }
                            else
                            {
                                if (pl.PipeEnd.X <= x && pl.PipeStart.X >= x)
                                {
                                    if (pl.PipeStart.Y.ToString("0.0") == y.ToString("0.0"))
                                    {
                                        return true;
                                    }
                                }
                            }
                        }
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Same segment test as headerVisiblePipeAtXY, applied to pipes marked isDownstreamOfHeader
        /// instead of header pipes.
        /// </summary>
        private bool headerHiddenPipeAtXY(float x, float y)
        {
            for (int i = 0; i < System.Pipes.Count; i++)
            {
                TPipe p = (TPipe)System.Pipes[i];
                if (p.isDownstreamOfHeader)
                {
                    for (int j = 0; j < p.PipeLines.Count; j++)
                    {
                        TPipeLine pl = (TPipeLine)p.PipeLines[j];
                        if (pl.PipeStart.X.ToString("0.0") == pl.PipeEnd.X.ToString("0.0"))
                        {
                            if (pl.PipeStart.Y < pl.PipeEnd.Y)
                            {
                                if (pl.PipeStart.Y <= y && pl.PipeEnd.Y >= y)
                                {
                                    if (pl.PipeStart.X.ToString("0.0") == x.ToString("0.0"))
                                    {
                                        return true;
                                    }
                                }
                            }
                            else
                            {
                                if (pl.PipeEnd.Y <= y && pl.PipeStart.Y >= y)
                                {
                                    if (pl.PipeStart.X.ToString("0.0") == x.ToString("0.0"))
                                    {
                                        return true;
                                    }
                                }
                            }
                        }
                        else
                        {
                            if (pl.PipeStart.X < pl.PipeEnd.X)
                            {
                                if (pl.PipeStart.X <= x && pl.PipeEnd.X >= x)
                                {
                                    if (pl.PipeStart.Y.ToString("0.0") == y.ToString("0.0"))
                                    {
                                        return true;
                                    }
                                }
                            }
                            else
                            {
                                if (pl.PipeEnd.X <= x && pl.PipeStart.X >= x)
                                {
                                    if (pl.PipeStart.Y.ToString("0.0") == y.ToString("0.0"))
                                    {
                                        return true;
                                    }
                                }
                            }
                        }
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Matches grid coordinates by exact float equality with no tolerance, so 3.0 and 3.0000001
        /// do not match; returns the first exact hit or null.
        /// </summary>
        private TBranchImageLocation branchAtXY2(float x, float y)
        {
            for (int i = 0; i < System.Branches.Count; i++)
            {
                TBranchImageLocation il = (TBranchImageLocation)System.Branches[i];
                float xPos = il.x;
                float yPos = il.y;
                if (x == xPos && y == yPos)
                {
                    return il;
                }
            }
            return null;
        }

        /// <summary>
        /// The box reaches half a thumbnail plus MarginBuffer to the left, half a thumbnail up, and
        /// a full thumbnail to the right and down from the scaled branch position.
        /// </summary>
        private TWiringBranch wiringBranchAtXY(int X, int Y)
        {
            Point p = new Point(X + HorizontalScroll.Value, Y + VerticalScroll.Value);
            for (int i = 0; i < System.WiringBranches.Count; i++)
            {
                TWiringBranch il = (TWiringBranch)System.WiringBranches[i];
                float xPos = il.x * (GRID_SPACE_X * Zoom.Zoom);
                float yPos = il.y * (GRID_SPACE_Y * Zoom.Zoom);
                if (p.X >= xPos - TImages.Wiring_Branch_Thumb.Width / 2 - MarginBuffer && p.X <= (xPos + TImages.Wiring_Branch_Thumb.Width) && p.Y >= yPos - TImages.Wiring_Branch_Thumb.Height / 2 && p.Y <= (yPos + TImages.Wiring_Branch_Thumb.Height))
                {
                    return il;
                }
            }
            return null;
        }

        /// <summary>
        /// The hit box reaches one full RAP thumbnail width and height on every side of the valve's
        /// scaled grid position; the first match in RAPValves wins.
        /// </summary>
        private TRapValve RAPAtXY(int X, int Y)
        {
            Point p = new Point(X + HorizontalScroll.Value, Y + VerticalScroll.Value);
            for (int i = 0; i < System.RAPValves.Count; i++)
            {
                TRapValve il = (TRapValve)System.RAPValves[i];
                if (p.X >= (il.XPos * (GRID_SPACE_X * Zoom.Zoom) - TImages.rap_diag_thumb.Width) && p.X <= (il.XPos * (GRID_SPACE_X * Zoom.Zoom) + (TImages.rap_diag_thumb.Width)) && p.Y >= (il.YPos * (GRID_SPACE_Y * Zoom.Zoom) - TImages.rap_diag_thumb.Height) && p.Y <= (il.YPos * (GRID_SPACE_Y * Zoom.Zoom) + (TImages.rap_diag_thumb.Height)))
                {
                    return il;
                }
            }
            return null;
        }

        /// <summary>
        /// Uses the same RAP thumbnail box as RAPAtXY, centred on the valve's scaled grid position.
        /// </summary>
        private TBallValve BallValveAtXY(int X, int Y)
        {
            Point selPoint = new Point(X + HorizontalScroll.Value, Y + VerticalScroll.Value);
            for (int i = 0; i < System.BallValves.Count; i++)
            {
                TBallValve il = (TBallValve)System.BallValves[i];
                if (selPoint.X >= (il.XPos * (GRID_SPACE_X * Zoom.Zoom) - TImages.rap_diag_thumb.Width) && selPoint.X <= (il.XPos * (GRID_SPACE_X * Zoom.Zoom) + (TImages.rap_diag_thumb.Width)) && selPoint.Y >= (il.YPos * (GRID_SPACE_Y * Zoom.Zoom) - TImages.rap_diag_thumb.Height) && selPoint.Y <= (il.YPos * (GRID_SPACE_Y * Zoom.Zoom) + (TImages.rap_diag_thumb.Height)))
                {
                    return il;
                }
            }
            return null;
        }

        /// <summary>
        /// MarginBuffer is subtracted from the point, and each item's box starts at its scaled
        /// top-left corner and spans its drawWidth and drawHeight.
        /// </summary>
        private TTextItem textItemAtXY(int X, int Y)
        {
            Point p = new Point(X + HorizontalScroll.Value - MarginBuffer, Y + VerticalScroll.Value - MarginBuffer);
            for (int i = 0; i < System.textItems.Count; i++)
            {
                TTextItem il = (TTextItem)System.textItems[i];
                float xPos = il.X * GRID_SPACE_X * Zoom.Zoom;
                float yPos = il.Y * GRID_SPACE_Y * Zoom.Zoom;
                if (p.X >= xPos && p.X <= (xPos + il.drawWidth) && p.Y >= yPos && p.Y <= (yPos + il.drawHeight))
                {
                    return il;
                }
            }
            return null;
        }

        /// <summary>
        /// Searches drawing objects first, then outdoor units, returning the first hit. Only indoor
        /// units, solenoids and ball valves in DrawingObjects are tested; any other type is
        /// skipped. When DrawingObjects is null the method returns null without looking at outdoor
        /// units.
        /// </summary>
        private TImageObject componentAtXY(int X, int Y)
        {
            Point p = new Point(X + HorizontalScroll.Value, Y + VerticalScroll.Value);
            if (System.DrawingObjects != null)
            {
                for (int i = 0; i < System.DrawingObjects.Count; i++)
                {
                    TImageObject il = (TImageObject)System.DrawingObjects[i];
                    // Indoor units are placed through TranslateXY and moved half a cell right and
                    // down to their centre; solenoids and ball valves below use XPos and YPos
                    // scaled directly.
                    float xPos = TranslateXY(il, 0).X;
                    float yPos = TranslateXY(il, 0).Y;
                    if (il is TIndoor)
                    {
                        xPos = xPos + (GRID_SPACE_X * Zoom.Zoom) / 2;
                        yPos = yPos + (GRID_SPACE_Y * Zoom.Zoom) / 2;
                    }
                    if (il is TIndoor)
                    {
                        if (p.X >= xPos - TImages.Indoor_Thumb.Width / 2 && p.X <= (xPos + TImages.Indoor_Thumb.Width) && p.Y >= yPos - TImages.Indoor_Thumb.Height / 2 && p.Y <= (yPos + TImages.Indoor_Thumb.Height))
                        {
                            return il;
                        }
                    }
                    else if (il is TSolenoid)
                    {
                        if (p.X >= ((TImageObject)System.DrawingObjects[i]).XPos * (GRID_SPACE_X * Zoom.Zoom) - TImages.solnoid_diag.Width / 2 && p.X <= (((TImageObject)System.DrawingObjects[i]).XPos * (GRID_SPACE_X * Zoom.Zoom) + (TImages.solnoid_diag.Width)) && p.Y >= ((TImageObject)System.DrawingObjects[i]).YPos * (GRID_SPACE_Y * Zoom.Zoom) - TImages.solnoid_diag.Height / 2 && p.Y <= (((TImageObject)System.DrawingObjects[i]).YPos * (GRID_SPACE_Y * Zoom.Zoom) + (TImages.solnoid_diag.Height)))
                        {
                            return il;
                        }
                    }
                    else if (il is TBallValve)
                    {
                        if (p.X >= ((TImageObject)System.DrawingObjects[i]).XPos * (GRID_SPACE_X * Zoom.Zoom) - TImages.ball_diag_thumb_horz.Width / 2 && p.X <= (((TImageObject)System.DrawingObjects[i]).XPos * (GRID_SPACE_X * Zoom.Zoom) + (TImages.ball_diag_thumb_horz.Width)) && p.Y >= ((TImageObject)System.DrawingObjects[i]).YPos * (GRID_SPACE_Y * Zoom.Zoom) - TImages.ball_diag_thumb_horz.Height / 2 && p.Y <= (((TImageObject)System.DrawingObjects[i]).YPos * (GRID_SPACE_Y * Zoom.Zoom) + (TImages.ball_diag_thumb_horz.Height)))
                        {
                            return il;
                        }
                    }
                }
                for (int i = 0; i < System.OutdoorUnits.Count; i++)
                {
                    TOutdoor il = (TOutdoor)System.OutdoorUnits[i];
                    float xPos = TranslateXY(il, 0).X;
                    float yPos = TranslateXY(il, 0).Y;

                    // Outdoor boxes are centred half a cell below their translated position and
                    // need both TImages.OutDoorUnit and the unit's own OutdoorImage to be
                    // non-null.
                    yPos = yPos + (GRID_SPACE_Y * Zoom.Zoom) / 2;
                    if (TImages.OutDoorUnit != null && il.OutdoorImage != null && p.X >= xPos - il.OutdoorImage.Width/2 && p.X <= xPos + il.OutdoorImage.Width/2 && p.Y >= yPos - il.OutdoorImage.Height/2 && p.Y <= yPos + il.OutdoorImage.Height/2)
                    {
                        return il;
                    }
                }
            }
            return null;
        }

        public TImageObject GetCurrentComponent()
        {
            // Probes a point MOUSE_PROPPER_DRAG_PIXELS right of and below the selection box's
            // top-left corner, so the test lands inside the selected component.
            return componentAtXY(SelectedBox.X + MOUSE_PROPPER_DRAG_PIXELS, SelectedBox.Y + MOUSE_PROPPER_DRAG_PIXELS);
        }

        /// <summary>
        /// Returns the grid point rounded to one decimal. Scroll offsets are added first and, while
        /// dragging, PointToClient converts the result. Example: pixel X 95 with a zoomed cell
        /// width of 30 gives 3.166..., rounded to 3.2.
        /// </summary>
        private PointF GridPointAtXY(int X, int Y, bool dragging)
        {
            Point p = new Point(X + HorizontalScroll.Value, Y + VerticalScroll.Value);
            if (dragging)
                p = PointToClient(p);
            return new PointF(Convert.ToSingle(Math.Round((double)p.X / GRID_SPACE_X / Zoom.Zoom, 1)), Convert.ToSingle(Math.Round((double)p.Y / GRID_SPACE_Y / Zoom.Zoom, 1)));
        }

        private Point GridTopLeftAtXY(int X, int Y, bool dragging)
        {
            Point p = new Point(X + HorizontalScroll.Value, Y + VerticalScroll.Value);
            if (dragging)
                p = PointToClient(p);
            // Floors the zoomed grid position to the index of the cell containing the point.
            return new Point(Convert.ToInt32(Math.Floor(p.X / GRID_SPACE_X / Zoom.Zoom)), Convert.ToInt32(Math.Floor(p.Y / GRID_SPACE_Y / Zoom.Zoom)));
        }

        /// <summary>
        /// Finds the cell containing the point by scanning column indices up to
        /// DisplayRectangle.Width and then row indices, and returns that cell in client pixels
        /// (shifted back by the scroll offsets) at the zoomed cell size. A point on a shared edge
        /// matches the lower index because both bounds are inclusive. When nothing matches, an
        /// empty rectangle at 0,0 is returned.
        /// </summary>
        private Rectangle GridAtXY(int X, int Y, bool dragging)
        {
            Point p = new Point(X + HorizontalScroll.Value, Y + VerticalScroll.Value);
            if (dragging)
                p = PointToClient(p);

            for (int i = 0; i < DisplayRectangle.Width; i++)
            {
                if (p.X >= (i * (GRID_SPACE_X * Zoom.Zoom) - HorizontalScroll.Value) && p.X <= ((i + 1) * (GRID_SPACE_X * Zoom.Zoom)))
                {
                    for (int j = 0; j < DisplayRectangle.Height; j++)
                    {
                        if (p.Y >= (j * (GRID_SPACE_Y * Zoom.Zoom) - VerticalScroll.Value) && p.Y <= ((j + 1) * (GRID_SPACE_Y * Zoom.Zoom)))
                        {
                            return new Rectangle(Convert.ToInt32(i * (GRID_SPACE_X * Zoom.Zoom)) - HorizontalScroll.Value, Convert.ToInt32(j * (GRID_SPACE_Y * Zoom.Zoom)) - VerticalScroll.Value, Convert.ToInt32(GRID_SPACE_X * Zoom.Zoom), Convert.ToInt32(GRID_SPACE_Y * Zoom.Zoom));
                        }
                    }
                }
            }
            return new Rectangle(0, 0, 0, 0);
        }

        /// <summary>
        /// Copies the selected indoor units without their pipes.
        /// </summary>
        private void mnuCopy_Click(object sender, EventArgs e)
        {
            CopyMultipleIndoorUnits(false);
        }

        /// <summary>
        /// Copies the selected indoor units together with their pipes.
        /// </summary>
        private void mnuCopyIndoorsWithPipes_Click(object sender, EventArgs e)
        {
            CopyMultipleIndoorUnits(true);
        }

        /// <summary>
        /// Copies the multiple indoor units with or without pipes, and groups the copied objects
        /// </summary>
        /// <param name="isCopyWithPipes">isCopyWithPipes as true would copy the indoors with its mandatory pipe connected, and
        /// for the remaining pipes, we use the probable pipe algorithm to determine which probable pipe need to be selected in order to
        /// copy it</param>
        private void CopyMultipleIndoorUnits(bool isCopyWithPipes)
        {
            // Acts only when more than one object is selected; a single selection leaves the copy
            // list and flags unchanged.
            if (MultiSelectionList.Count > 1)
            {
                // The flag and the operation mode are set before cloning, so later steps can tell
                // a plain copy from a copy with pipes.
                IsMultiCopyTriggered = true;
                MultiOperation = isCopyWithPipes ? MultiSelectOperation.CopyWithPipes : MultiSelectOperation.Copy;
                // Any earlier copy is discarded, so the list holds only this selection.
                MultiSelectionCopyList.Clear();
                for (int i = 0; i < MultiSelectionList.Count; i++)
                {
                    TMultiSelectionObject tempMultiSelectObject = (TMultiSelectionObject)MultiSelectionList[i];
                    TIndoor indoorObject = tempMultiSelectObject.indoorObject;
                    // Selection entries without an indoor unit are skipped.
                    if (indoorObject != null)
                    {
                        TMultiSelectionObject cloneTempMultiSelectObject = new TMultiSelectionObject();
                        // The clone's parentObject is cleared so it is not tied to the source
                        // unit's pipe, and the source position is recorded alongside it.
                        cloneTempMultiSelectObject.indoorObject = (TIndoor)indoorObject.Clone();
                        cloneTempMultiSelectObject.indoorObject.parentObject = null;
                        cloneTempMultiSelectObject.originalX = indoorObject.XPos;
                        cloneTempMultiSelectObject.originalY = indoorObject.YPos;
                        if (isCopyWithPipes)
                        {
                            MultiSelectionCopyHelper.CloneMandatoryPipes(System, tempMultiSelectObject, cloneTempMultiSelectObject);
                        }
                        MultiSelectionCopyList.Add(cloneTempMultiSelectObject);

                    }
                }

                if (isCopyWithPipes)
                {
                    // Probable pipes are cloned only after every indoor clone is in the list,
                    // because the helper works over the whole list.
                    MultiSelectionCopyHelper.CloneProbablePipes(System, MultiSelectionCopyList);
                }
                CreateNewGroupsForCopiedObjects();
            }
        }
    }
}
