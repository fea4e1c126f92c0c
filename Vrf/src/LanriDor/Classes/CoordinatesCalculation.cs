/*
 * Assigns drawing coordinates to a piping system's units, branch joints, solenoids, pipe line
 * segments and valves, then lays out any units that are left unconnected. Calculate resets the
 * shared static state and draws a three-segment main pipe. It then lays out the outdoor-side tree
 * upward into negative Y and the indoor-side tree downward from a main row, and finally walks the
 * whole tree again to push every Y down by the outdoor depth. ProcessBranch recurses through
 * joints and places each child joint according to the size of its subtree. It hands the units at
 * the leaves to SetEntitiesPositions or SetEntitiesPositionsForHeader. Placed units, rap-valve
 * lines, ball valves and both vertical depths live in static fields that later steps read, so the
 * steps must run in the order Calculate uses and each call overwrites the previous one's results.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using Talvato.CalculationObjects;
using Vrf.Core;

namespace LanriDor.Classes
{
    public static class CoordinatesCalculation
    {
        /// <summary>
        /// Spacing in drawing units. One column step and one row step are both 1, so a unit placed
        /// half a row out from a joint sits 0.5 below or above it.
        /// </summary>
        private const float DefaultItemOffset = 0.5f;
        private const float DefaultColumnOffset = 1f;
        private const float DefaultRowOffset = 1f;
        /// <summary>
        /// Y of the lower horizontal run of the main pipe, where the indoor-side tree starts before
        /// the final shift.
        /// </summary>
        private const float MainRowOffset = 0.9f;
        /// <summary>
        /// Subtracted from a placed indoor unit's X and Y, so the unit's position is half a unit
        /// left of and above the end of its connector. IndoorOffsetX also serves as the length of
        /// the short drop pipe that ProcessIndoorBranch draws.
        /// </summary>
        private const float IndoorOffsetX = 0.5f;
        private const float IndoorOffsetY = 0.5f;
        /// <summary>
        /// The four header constants are used only by SetEntitiesPositionsForHeader to fan the
        /// connector stubs out along a header joint.
        /// </summary>
        private const float HeaderTopOffset = 0.04f;
        private const float HeaderLeftOffset = 0.005f;
        private const float HeaderOffsetX = 0.051f;
        private const float HeaderOffsetY = 0.015f;
        /// <summary>
        /// Amount by which a solenoid's Y is reduced relative to the connector end where the unit
        /// itself goes.
        /// </summary>
        private const float SolenoidOffset = 0.21f;

        #region Local private variables

        /// <summary>
        /// Units given a position during the tree walk. ProcessFreeUnits treats every unit not
        /// listed here as unconnected. Calculate clears this list at the start of each call.
        /// </summary>
        private static List<TOutdoor> ProcessedOutdoors = new List<TOutdoor>();
        private static List<TIndoor> ProcessedIndoors = new List<TIndoor>();
        /// <summary>
        /// Copy of the system's ball valves. RecalculateCoordinatesForPipe gives each one, in list
        /// order, the midpoint of the next pipe line flagged ball_valve.
        /// </summary>
        private static List<TBallValve> BallValves = new List<TBallValve>();
        /// <summary>
        /// Maps a pipe line that AddRapValve flagged to the valve image whose position
        /// RecalculateCoordinatesForPipe sets at that line's midpoint.
        /// </summary>
        private static readonly Dictionary<TPipeLine, TRapValve> PipesWithRapValves = new Dictionary<TPipeLine, TRapValve>();

        /// <summary>
        /// Index of the next unplaced entry in BallValves. It only grows during the shift pass and
        /// is set back to zero at the end of Calculate.
        /// </summary>
        private static int _ballValveIndex;
        private static int _rapIndex;

        /// <summary>
        /// Vertical extent of the outdoor-side layout, measured upward from zero. The shift pass
        /// adds it to every Y so that the upward tree moves into positive coordinates.
        /// </summary>
        private static float OutdoorsVerticalOffset;
        /// <summary>
        /// Lowest Y reached by the indoor-side layout before the shift. ProcessFreeUnits adds it to
        /// the outdoor depth to start its grid below the drawing.
        /// </summary>
        private static float IndoorsVerticalOffset;

        #endregion

        /// <summary>
        /// How a joint is reached from its parent. Horizontal means along the parent's row,
        /// Vertical means one row out in the same column. It selects the orientation letter and
        /// where this joint's own children go.
        /// </summary>
        private enum BranchDirection
        {
            Horizontal,
            Vertical
        }

        /// <summary>
        /// Up walks toward the outdoor side, where rows are placed at decreasing Y. Down walks
        /// toward the indoor side, where rows are placed at increasing Y.
        /// </summary>
        private enum FlowDirection
        {
            Up,
            Down
        }

        /// <summary>
        /// Entry point: lays out the system around mainPipe, shifts the tree, and places the
        /// remaining units. When mainPipe is null, only the free-unit grid is laid out.
        /// </summary>
        public static void Calculate(TSystem system, PipeModel mainPipe)
        {
            // Per-call state is reset first, because the layout and the free-unit pass both read
            // these lists.
            ProcessedOutdoors.Clear();
            ProcessedIndoors.Clear();
            BallValves.Clear();

            // Copies the system's ball valves so they can be handed out in order as the shift pass
            // meets flagged lines.
            if (system.BallValves.Count > 0)
            {
                BallValves.AddRange(system.BallValves.Cast<TBallValve>());
            }

            // The main pipe is redrawn from scratch as a U shape. It runs left from (0.5, -0.1) to
            // (0, -0.1), down to (0, 0.9), and right to (0.5, 0.9), so the outdoor tree starts at
            // the upper end and the indoor tree at the lower end.
            if (mainPipe != null)
            {
                mainPipe.LegacyModel.PipeLines.Clear();
                mainPipe.LegacyModel.PipeLines.Add(new TPipeLine
                {
                    PipeStart = new PointF(DefaultItemOffset, -DefaultRowOffset / 10), 
                    PipeEnd = new PointF(0f, -DefaultRowOffset / 10)
                });

                mainPipe.LegacyModel.PipeLines.Add(new TPipeLine
                {
                    PipeStart = new PointF(0f, -DefaultRowOffset / 10),
                    PipeEnd = new PointF(0f, MainRowOffset)
                });

                // Once the three segments exist, the vertical one at index 1 receives the main
                // pipe's ball-valve flag. ProcessOutdoorBranch may later insert a segment in front
                // of it, but the flag stays on the same line object.
                mainPipe.LegacyModel.PipeLines.Add(new TPipeLine
                {
                    PipeStart = new PointF(0f, MainRowOffset),
                    PipeEnd = new PointF(DefaultItemOffset, MainRowOffset)
                });

                ((TPipeLine)mainPipe.LegacyModel.PipeLines[1]).ball_valve = mainPipe.HasAnyBallValve;

                // Both branch passes must run before RecalculateCoordinates, since the shift uses
                // OutdoorsVerticalOffset and the valve placement needs the ball_valve flags and
                // the rap-valve map that the layout sets.
                ProcessOutdoorBranch(mainPipe);
                ProcessIndoorBranch(mainPipe);
                RecalculateCoordinates(mainPipe);
            }

            // Runs after the tree layout so that ProcessedOutdoors and ProcessedIndoors already
            // list every unit the tree reached.
            ProcessFreeUnits(system);

            // Resetting the index lets the next call assign ball valves from the first one again.
            _ballValveIndex = _rapIndex = 0;
        }

        /// <summary>
        /// Lays out everything on the outdoor end of the main pipe and records how far up it
        /// reaches in OutdoorsVerticalOffset.
        /// </summary>
        private static void ProcessOutdoorBranch(PipeModel currentPipe)
        {
            PipeBranchModel pipeBranch = GetBranch(currentPipe, FlowDirection.Up);

            // With a joint on the outdoor end, the tree grows upward from (0.5, -0.1), and the
            // depth is the distance of its farthest Y from zero plus 0.5. Example: a joint with
            // two outdoor units returns Y = -0.1 - 0.5 = -0.6, giving a depth of 0.6 + 0.5 = 1.1.
            if (pipeBranch != null)
            {
                OutdoorsVerticalOffset =
                    Math.Abs(
                        ProcessBranch(pipeBranch, FlowDirection.Up, BranchDirection.Horizontal, new Offset { X = DefaultItemOffset, Y = -DefaultRowOffset / 10 }).Y) + DefaultItemOffset;
            }
            else
            {
                // With a single outdoor unit, a vertical stub is put first in the main pipe's line
                // list. It rises from (0.5, -0.1) to (0.5, -0.6), and the unit sits at its top
                // end.
                currentPipe.LegacyModel.PipeLines.Insert(0, new TPipeLine
                {
                    PipeStart = new PointF(DefaultItemOffset, -(DefaultRowOffset / 10 + DefaultItemOffset)), 
                    PipeEnd = new PointF(DefaultItemOffset, -DefaultRowOffset / 10)
                });

                VrfItemModel outdoorSideItem = currentPipe.GetOutdoorSideItem();
                ILegacyModel<TImageObject> itemModel = (ILegacyModel<TImageObject>)outdoorSideItem;

                itemModel.LegacyModel.XPos = DefaultItemOffset;
                itemModel.LegacyModel.YPos = -(DefaultRowOffset / 10 + DefaultItemOffset);

                ProcessedOutdoors.Add((TOutdoor)itemModel.LegacyModel);

                // 1 + 0.1 = 1.1, the same depth the joint case yields for a unit half a row above
                // the main pipe.
                OutdoorsVerticalOffset = DefaultRowOffset + 0.1f;
            }
        }

        /// <summary>
        /// Lays out everything on the indoor end of the main pipe and records the lowest Y reached
        /// in IndoorsVerticalOffset.
        /// </summary>
        private static void ProcessIndoorBranch(PipeModel currentPipe)
        {
            PipeBranchModel pipeBranch = GetBranch(currentPipe, FlowDirection.Down);

            // A joint on the indoor end starts the downward tree at (0.5, 0.9). The depth is the
            // absolute Y that ProcessBranch returns.
            if (pipeBranch != null)
            {
                IndoorsVerticalOffset =
                    Math.Abs(
                        ProcessBranch(pipeBranch, FlowDirection.Down, BranchDirection.Horizontal, new Offset { X = DefaultItemOffset, Y = MainRowOffset }).Y);
            }
            else
            {

                VrfItemModel indoorSideItem = currentPipe.GetIndoorSideItem();
                ILegacyModel<TImageObject> itemModel = indoorSideItem as ILegacyModel<TImageObject>;

                // An empty indoor end leaves the layout and IndoorsVerticalOffset untouched.
                if (itemModel == null)
                    return;

                // A solenoid sits directly at the lower main-pipe point. Each of its onward pipes
                // then runs one column to the right, to (1.5, 0.9).
                if (itemModel is SolenoidModel)
                {
                    itemModel.LegacyModel.XPos = DefaultItemOffset;
                    itemModel.LegacyModel.YPos = MainRowOffset;

                    IEnumerable<PipeModel> solenoidPipes = indoorSideItem.GetIndoorSidePipes();

                    foreach (PipeModel pipe in solenoidPipes)
                    {
                        pipe.LegacyModel.PipeLines.Clear();
                        pipe.LegacyModel.PipeLines.Add(new TPipeLine
                        {
                            PipeStart = new PointF(DefaultItemOffset, MainRowOffset),
                            PipeEnd = new PointF(DefaultColumnOffset + DefaultItemOffset, MainRowOffset)
                        });

                        ILegacyModel<TImageObject> itemModelInIndoor = (ILegacyModel<TImageObject>)pipe.GetIndoorSideItem();

                        // An indoor unit beyond the solenoid gets a drop to (1.5, 1.4). The unit
                        // is placed at (1.0, 0.9), which is the drop end shifted left and up by
                        // 0.5 as elsewhere for indoor units.
                        if (itemModelInIndoor is IndoorModel)
                        {
                            pipe.LegacyModel.PipeLines.Add(new TPipeLine
                            {
                                PipeStart = new PointF(DefaultColumnOffset + DefaultItemOffset, MainRowOffset), 
                                PipeEnd = new PointF(DefaultColumnOffset + DefaultItemOffset, MainRowOffset + IndoorOffsetX)
                            });

                            itemModelInIndoor.LegacyModel.XPos = DefaultColumnOffset;
                            itemModelInIndoor.LegacyModel.YPos = MainRowOffset;

                            ProcessedIndoors.Add((TIndoor)itemModelInIndoor.LegacyModel);
                            // Each pass of the loop overwrites this, so the value from the
                            // solenoid's last pipe is kept.
                            IndoorsVerticalOffset = MainRowOffset + IndoorOffsetX;
                        }
                        else if (itemModelInIndoor is PipeBranchModel)
                        {
                            // A joint beyond the solenoid continues the downward tree from the end
                            // of the horizontal run.
                            IndoorsVerticalOffset =
                                Math.Abs(
                                    ProcessBranch((PipeBranchModel) itemModelInIndoor, FlowDirection.Down,
                                                  BranchDirection.Horizontal,
                                                  new Offset {X = DefaultColumnOffset + DefaultItemOffset, Y = MainRowOffset}).Y);
                        }

                        ((TPipeLine) pipe.LegacyModel.PipeLines[0]).ball_valve = pipe.HasAnyBallValve;
                    }
                }
                else
                {
                    // A single indoor unit gets a drop on the main pipe itself, from (0.5, 0.9) to
                    // (0.5, 1.4). The unit lands at (0, 0.9), the drop end shifted by the indoor
                    // offsets.
                    currentPipe.LegacyModel.PipeLines.Add(new TPipeLine
                    {
                        PipeStart = new PointF(DefaultItemOffset, MainRowOffset), 
                        PipeEnd = new PointF(DefaultItemOffset, MainRowOffset + IndoorOffsetX)
                    });

                    itemModel.LegacyModel.XPos = 0f;
                    itemModel.LegacyModel.YPos = MainRowOffset;

                    ProcessedIndoors.Add((TIndoor)itemModel.LegacyModel);
                    IndoorsVerticalOffset = MainRowOffset + IndoorOffsetX;
                }
            }
        }

        /// <summary>
        /// Recursively positions a joint, its child joints, the pipes to them and its leaf units.
        /// It returns an offset whose X is the rightmost column and whose Y is the row farthest
        /// from zero reached in this subtree; callers use it to keep later siblings clear.
        /// </summary>
        private static Offset ProcessBranch(PipeBranchModel currentBranch, FlowDirection flowDirection, BranchDirection branchDirection, Offset currentOffset)
        {
            // Offset is a class, so newOffset is the same object as currentOffset. Writing its X
            // or Y below also changes the caller's object.
            Offset newOffset = currentOffset;

            currentBranch.LegacyModel.XPos = currentOffset.X;
            currentBranch.LegacyModel.YPos = currentOffset.Y;
            // For Up the joint's T_orientation is set and for Down its orientation is set. Each
            // gets one of two letters depending on how the joint was reached.
            currentBranch.LegacyModel.pipeAbove = flowDirection == FlowDirection.Up;

            if (flowDirection == FlowDirection.Up)
            {
                currentBranch.LegacyModel.T_orientation = branchDirection == BranchDirection.Horizontal ? "U" : "R";
            }
            else
            {
                currentBranch.LegacyModel.orientation = branchDirection == BranchDirection.Horizontal ? "R" : "D";
            }

            List<VrfItemModel> branches = GetBranches(currentBranch, flowDirection);

            // GetBranches only returns joints, so the casts to PipeBranchModel below hold. A
            // solenoid leading to a single joint is skipped over and that joint is returned.
            if (branches.Count > 0)
            {
                // With two child joints, the one with more joints or solenoids beneath it is
                // treated as larger. On a tie, the second child counts as larger.
                if (branches.Count == 2)
                {
                    PipeBranchModel branchWithMoreBranches = null;
                    PipeBranchModel branchWithLessBranches = null;

                    Offset tempOffset = new Offset();
                    Offset tempOffset2 = new Offset();

                    if (GetBranchesCount((PipeBranchModel)branches[0], flowDirection) > GetBranchesCount((PipeBranchModel)branches[1], flowDirection))
                    {
                        branchWithMoreBranches = (PipeBranchModel)branches[0];
                        branchWithLessBranches = (PipeBranchModel)branches[1];
                    }
                    else
                    {
                        branchWithMoreBranches = (PipeBranchModel) branches[1];
                        branchWithLessBranches = (PipeBranchModel) branches[0];
                    }

                    // Reached along a row: the smaller child goes one row outward in the same
                    // column, and the larger goes one column past the smaller's rightmost extent
                    // on this row. Example going Down from (0.5, 0.9): the smaller child sits at
                    // (0.5, 1.9) and, with two indoor units, returns (1.5, 2.4), so the larger is
                    // placed at (2.5, 0.9).
                    if (branchDirection == BranchDirection.Horizontal)
                    {
                        Offset branchOffset = new Offset {X = currentOffset.X, Y = currentOffset.Y + (flowDirection == FlowDirection.Up ? -DefaultRowOffset : DefaultRowOffset) };
                        SetPipePosition(branchWithLessBranches, flowDirection, currentOffset, branchOffset);

                        tempOffset2 = ProcessBranch(branchWithLessBranches, flowDirection, BranchDirection.Vertical, branchOffset);

                        Offset branchOffset2 = new Offset { X = tempOffset2.X + DefaultColumnOffset, Y = currentOffset.Y };
                        SetPipePosition(branchWithMoreBranches, flowDirection, currentOffset, branchOffset2);

                        tempOffset = ProcessBranch(branchWithMoreBranches, flowDirection, BranchDirection.Horizontal, branchOffset2);
                    }
                    else
                    {
                        // Reached along a column: the larger child goes one column right on this
                        // row first. The smaller then goes one row beyond the larger's farthest
                        // row in this column, so it clears the larger subtree.
                        Offset branchOffset = new Offset { X = currentOffset.X + DefaultColumnOffset, Y = currentOffset.Y };
                        SetPipePosition(branchWithMoreBranches, flowDirection, currentOffset, branchOffset);

                        tempOffset = ProcessBranch(branchWithMoreBranches, flowDirection, BranchDirection.Horizontal, branchOffset);

                        Offset branchOffset2 = new Offset { X = currentOffset.X, Y = tempOffset.Y + (flowDirection == FlowDirection.Up ? -DefaultRowOffset : DefaultRowOffset) };
                        SetPipePosition(branchWithLessBranches, flowDirection, currentOffset, branchOffset2);

                        tempOffset2 = ProcessBranch(branchWithLessBranches, flowDirection, BranchDirection.Vertical, branchOffset2);
                    }

                    // The result takes the larger X of the two children and the Y farther from
                    // zero, so it covers both subtrees whichever one is deeper or wider.
                    newOffset.X = tempOffset2.X > tempOffset.X ? tempOffset2.X : tempOffset.X;
                    newOffset.Y = Math.Abs(tempOffset2.Y) > Math.Abs(tempOffset.Y) ? tempOffset2.Y : tempOffset.Y;
                }
                else
                {
                    // One child joint: any units hanging here are placed first, and the child goes
                    // one column right of their extent on this row. With no units, it goes one
                    // column right of the joint itself.
                    List<Entity> entities = GetEntities(currentBranch, flowDirection);
                    Offset tempOffset = entities.Count > 0 ? SetEntitiesPositions(entities, flowDirection, currentOffset) : currentOffset;

                    Offset branchOffset = new Offset { X = tempOffset.X + DefaultColumnOffset, Y = currentOffset.Y };
                    SetPipePosition((PipeBranchModel)branches[0], flowDirection, currentOffset, branchOffset);

                    Offset tempOffset2 = ProcessBranch((PipeBranchModel)branches[0], flowDirection, BranchDirection.Horizontal, branchOffset);

                    newOffset.X = tempOffset2.X > tempOffset.X ? tempOffset2.X : tempOffset.X;
                    newOffset.Y = Math.Abs(tempOffset2.Y) > Math.Abs(tempOffset.Y) ? tempOffset2.Y : tempOffset.Y;
                }
            }
            else
            {
                // A joint with no child joints only has leaf units. Three to eight of them are
                // placed along a header, and only when walking Down on a joint marked isHeader.
                // Other cases with three to eight units leave them unplaced and return the joint's
                // own offset.
                List<Entity> entities = GetEntities(currentBranch, flowDirection);

                if (entities.Count > 0)
                {
                    if ((entities.Count > 2) && (entities.Count < 9))
                    {
                        if ((flowDirection == FlowDirection.Down) && (currentBranch.LegacyModel.isHeader))
                        {
                            currentBranch.LegacyModel.isDownstreamOfHeader = true;
                            currentBranch.LegacyModel.T_orientation = "D";
                            newOffset = SetEntitiesPositionsForHeader(entities, flowDirection, currentOffset);
                        }
                    }
                    else
                    {
                        // One or two units, or nine and more, go through SetEntitiesPositions,
                        // which positions at most the first two.
                        newOffset = SetEntitiesPositions(entities, flowDirection, currentOffset);
                    }
                }
            }

            return newOffset;
        }

        /// <summary>
        /// Redraws the pipes between a parent joint at firstOffset and a child joint at
        /// secondOffset as one straight segment. These are the child's pipes facing the parent:
        /// indoor-side for Up, outdoor-side for Down.
        /// </summary>
        private static void SetPipePosition(PipeBranchModel currentBranch, FlowDirection flowDirection, Offset firstOffset, Offset secondOffset)
        {
            IEnumerable<PipeModel> connectorPipes = new List<PipeModel>();

            switch (flowDirection)
            {
                case FlowDirection.Up:
                    connectorPipes = currentBranch.GetIndoorSidePipes();
                    break;
                case FlowDirection.Down:
                    connectorPipes = currentBranch.GetOutdoorSidePipes();
                    break;
            }

            foreach (PipeModel pipe in connectorPipes)
            {
                VrfItemModel item = pipe.GetOutdoorSideItem();

                // When the item on the pipe's outdoor end is a solenoid, the solenoid goes at the
                // midpoint, and the line is split into a segment up to the solenoid and a segment
                // on to the child. Example: (0.5, 0.9) to (0.5, 1.9) puts the solenoid at (0.5,
                // 1.4).
                if (item is SolenoidModel)
                {
                    IEnumerable<PipeModel> pipes = item.GetOutdoorSidePipes();

                    // The zero checks give the same result as halving, since half of a zero
                    // difference is zero.
                    PointF point = new PointF(firstOffset.X + ((secondOffset.X - firstOffset.X) == 0 ? 0 : (secondOffset.X - firstOffset.X) / 2), firstOffset.Y + ((secondOffset.Y - firstOffset.Y) == 0 ? 0 : (secondOffset.Y - firstOffset.Y) / 2));

                    foreach (PipeModel connectorPipe in pipes)
                    {
                        connectorPipe.LegacyModel.PipeLines.Clear();
                        connectorPipe.LegacyModel.PipeLines.Add(new TPipeLine
                            {
                                PipeStart = new PointF(firstOffset.X, firstOffset.Y), 
                                PipeEnd = point
                            });

                        ((TPipeLine)connectorPipe.LegacyModel.PipeLines[0]).ball_valve = connectorPipe.HasAnyBallValve;
                    }

                    ((SolenoidModel) item).LegacyModel.XPos = point.X;
                    ((SolenoidModel) item).LegacyModel.YPos = point.Y;

                    // Each segment keeps its own pipe's ball-valve flag, so the shift pass can
                    // place a valve on either half.
                    pipe.LegacyModel.PipeLines.Clear();
                    pipe.LegacyModel.PipeLines.Add(new TPipeLine
                    {
                        PipeStart = point, 
                        PipeEnd = new PointF(secondOffset.X, secondOffset.Y)
                    });

                    ((TPipeLine)pipe.LegacyModel.PipeLines[0]).ball_valve = pipe.HasAnyBallValve;
                }
                else
                {
                    pipe.LegacyModel.PipeLines.Clear();
                    pipe.LegacyModel.PipeLines.Add(new TPipeLine
                    {
                        PipeStart = new PointF(firstOffset.X, firstOffset.Y), 
                        PipeEnd = new PointF(secondOffset.X, secondOffset.Y)
                    });

                    ((TPipeLine)pipe.LegacyModel.PipeLines[0]).ball_valve = pipe.HasAnyBallValve;
                }
            }
        }

        /// <summary>
        /// Places at most the first two units of a joint. The first hangs straight half a row out;
        /// the second runs one column across and then half a row out. It returns the connector end
        /// of the last unit placed, before any indoor shift.
        /// </summary>
        private static Offset SetEntitiesPositions(List<Entity> entities, FlowDirection flowDirection, Offset currentOffset)
        {
            Offset branchOffset = new Offset();

            float xOffset = 0f;
            float yOffset = 0f;

            // One unit: half a row up for Up or down for Down, and the returned offset is that end
            // point.
            if (entities.Count == 1)
            {
                switch (flowDirection)
                {
                    case FlowDirection.Up:
                        yOffset = -DefaultRowOffset / 2;
                        break;
                    case FlowDirection.Down:
                        yOffset = DefaultRowOffset / 2;
                        break;
                }

                // With a solenoid in front of the unit, the connector stops at the solenoid,
                // SolenoidOffset short in Y of the end point. Its onward pipe then runs to the end
                // point where the unit goes. Example going Down from (1.5, 1.9): the solenoid is
                // at (1.5, 2.19) and the unit's pipe ends at (1.5, 2.4).
                if (entities[0].Item is SolenoidModel)
                {
                    entities[0].Connector.LegacyModel.PipeLines.Clear();
                    entities[0].Connector.LegacyModel.PipeLines.Add(new TPipeLine
                    {
                        PipeStart = new PointF(currentOffset.X, currentOffset.Y), 
                        PipeEnd = new PointF(currentOffset.X, currentOffset.Y + yOffset - SolenoidOffset)
                    });

                    entities[0].Item.LegacyModel.XPos = currentOffset.X;
                    entities[0].Item.LegacyModel.YPos = currentOffset.Y + yOffset - SolenoidOffset;

                    ((TPipeLine)entities[0].Connector.LegacyModel.PipeLines[0]).ball_valve = entities[0].Connector.HasAnyBallValve;

                    List<Entity> solenoidEntities = GetEntities((VrfItemModel)entities[0].Item, flowDirection);

                    // The solenoid's onward pipe and unit are positioned only if GetEntities found
                    // a connector beyond it. A missing item leaves only the pipe drawn.
                    if (solenoidEntities.Count > 0 && solenoidEntities[0].Connector != null)
                    {
                        solenoidEntities[0].Connector.LegacyModel.PipeLines.Clear();
                        solenoidEntities[0].Connector.LegacyModel.PipeLines.Add(new TPipeLine
                        {
                            PipeStart = new PointF(currentOffset.X, currentOffset.Y + yOffset - SolenoidOffset),
                            PipeEnd = new PointF(currentOffset.X, currentOffset.Y + yOffset)
                        });

                        if (solenoidEntities[0].Item != null)
                        {
                            solenoidEntities[0].Item.LegacyModel.XPos = currentOffset.X;
                            solenoidEntities[0].Item.LegacyModel.YPos = currentOffset.Y + yOffset;

                            // Indoor units are moved half a unit left and up from the pipe end and
                            // counted as processed. Any other unit here is counted as an outdoor
                            // unit.
                            if (solenoidEntities[0].Item is IndoorModel)
                            {
                                solenoidEntities[0].Item.LegacyModel.XPos -= IndoorOffsetX;
                                solenoidEntities[0].Item.LegacyModel.YPos -= IndoorOffsetY;
                                ProcessedIndoors.Add((TIndoor)solenoidEntities[0].Item.LegacyModel);
                            }
                            else
                            {
                                ProcessedOutdoors.Add((TOutdoor)solenoidEntities[0].Item.LegacyModel);
                            }

                            // Rap valves are attached only on the indoor side, to the segment that
                            // ends at the indoor unit.
                            if (flowDirection == FlowDirection.Down && solenoidEntities[0].Item is IndoorModel)
                            {
                                AddRapValve((TPipeLine) solenoidEntities[0].Connector.LegacyModel.PipeLines[0],
                                            (IndoorModel) solenoidEntities[0].Item);
                            }

                            ((TPipeLine)solenoidEntities[0].Connector.LegacyModel.PipeLines[0]).ball_valve = solenoidEntities[0].Connector.HasAnyBallValve;
                        }
                    }
                }
                else
                {
                    // Without a solenoid the connector is a single straight segment. A null item
                    // still gets its pipe but no position.
                    entities[0].Connector.LegacyModel.PipeLines.Clear();
                    entities[0].Connector.LegacyModel.PipeLines.Add(new TPipeLine
                    {
                        PipeStart = new PointF(currentOffset.X, currentOffset.Y),
                        PipeEnd = new PointF(currentOffset.X, currentOffset.Y + yOffset)
                    });

                    if (entities[0].Item != null)
                    {
                        entities[0].Item.LegacyModel.XPos = currentOffset.X;
                        entities[0].Item.LegacyModel.YPos = currentOffset.Y + yOffset;

                        if (entities[0].Item is IndoorModel)
                        {
                            entities[0].Item.LegacyModel.XPos -= IndoorOffsetX;
                            entities[0].Item.LegacyModel.YPos -= IndoorOffsetY;
                            ProcessedIndoors.Add((TIndoor)entities[0].Item.LegacyModel);
                        }
                        else
                        {
                            ProcessedOutdoors.Add((TOutdoor)entities[0].Item.LegacyModel);
                        }

                        if (flowDirection == FlowDirection.Down && entities[0].Item is IndoorModel)
                        {
                            AddRapValve((TPipeLine) entities[0].Connector.LegacyModel.PipeLines[0],
                                        (IndoorModel) entities[0].Item);
                        }

                        ((TPipeLine)entities[0].Connector.LegacyModel.PipeLines[0]).ball_valve = entities[0].Connector.HasAnyBallValve;
                    }
                }

                branchOffset.X = currentOffset.X;
                branchOffset.Y = currentOffset.Y + yOffset;
            }
            else
            {
                // Two or more units: the first is placed as in the single case, and the second is
                // placed one column to the right.
                switch (flowDirection)
                {
                    case FlowDirection.Up:
                        xOffset = DefaultColumnOffset;
                        yOffset = -DefaultRowOffset / 2;
                        break;
                    case FlowDirection.Down:
                        xOffset = DefaultColumnOffset;
                        yOffset = DefaultRowOffset / 2;
                        break;
                }

                if (entities[0].Item is SolenoidModel)
                {
                    entities[0].Connector.LegacyModel.PipeLines.Clear();
                    entities[0].Connector.LegacyModel.PipeLines.Add(new TPipeLine
                        {
                            PipeStart = new PointF(currentOffset.X, currentOffset.Y),
                            PipeEnd = new PointF(currentOffset.X, currentOffset.Y + yOffset - SolenoidOffset)
                        });

                    entities[0].Item.LegacyModel.XPos = currentOffset.X;
                    entities[0].Item.LegacyModel.YPos = currentOffset.Y + yOffset - SolenoidOffset;

                    ((TPipeLine) entities[0].Connector.LegacyModel.PipeLines[0]).ball_valve = entities[0].Connector.HasAnyBallValve;

                    List<Entity> solenoidEntities = GetEntities((VrfItemModel)entities[0].Item, flowDirection);

                    if (solenoidEntities.Count > 0 && solenoidEntities[0].Connector != null)
                    {
                        solenoidEntities[0].Connector.LegacyModel.PipeLines.Clear();
                        solenoidEntities[0].Connector.LegacyModel.PipeLines.Add(new TPipeLine
                        {
                            PipeStart = new PointF(currentOffset.X, currentOffset.Y + yOffset - SolenoidOffset),
                            PipeEnd = new PointF(currentOffset.X, currentOffset.Y + yOffset)
                        });

                        if (solenoidEntities[0].Item != null)
                        {
                            solenoidEntities[0].Item.LegacyModel.XPos = currentOffset.X;
                            solenoidEntities[0].Item.LegacyModel.YPos = currentOffset.Y + yOffset;

                            if (solenoidEntities[0].Item is IndoorModel)
                            {
                                solenoidEntities[0].Item.LegacyModel.XPos -= IndoorOffsetX;
                                solenoidEntities[0].Item.LegacyModel.YPos -= IndoorOffsetY;
                                ProcessedIndoors.Add((TIndoor)solenoidEntities[0].Item.LegacyModel);
                            }
                            else
                            {
                                ProcessedOutdoors.Add((TOutdoor)solenoidEntities[0].Item.LegacyModel);
                            }

                            if (flowDirection == FlowDirection.Down && solenoidEntities[0].Item is IndoorModel)
                            {
                                AddRapValve((TPipeLine) solenoidEntities[0].Connector.LegacyModel.PipeLines[0],
                                            (IndoorModel) solenoidEntities[0].Item);
                            }

                            ((TPipeLine)solenoidEntities[0].Connector.LegacyModel.PipeLines[0]).ball_valve = solenoidEntities[0].Connector.HasAnyBallValve;
                        }
                    }
                }
                else
                {
                    entities[0].Connector.LegacyModel.PipeLines.Clear();
                    entities[0].Connector.LegacyModel.PipeLines.Add(new TPipeLine
                    {
                        PipeStart = new PointF(currentOffset.X, currentOffset.Y),
                        PipeEnd = new PointF(currentOffset.X, currentOffset.Y + yOffset)
                    });

                    if (entities[0].Item != null)
                    {
                        entities[0].Item.LegacyModel.XPos = currentOffset.X;
                        entities[0].Item.LegacyModel.YPos = currentOffset.Y + yOffset;

                        if (entities[0].Item is IndoorModel)
                        {
                            entities[0].Item.LegacyModel.XPos -= IndoorOffsetX;
                            entities[0].Item.LegacyModel.YPos -= IndoorOffsetY;
                            ProcessedIndoors.Add((TIndoor)entities[0].Item.LegacyModel);
                        }
                        else
                        {
                            ProcessedOutdoors.Add((TOutdoor)entities[0].Item.LegacyModel);
                        }

                        if (flowDirection == FlowDirection.Down && entities[0].Item is IndoorModel)
                        {
                            AddRapValve((TPipeLine)entities[0].Connector.LegacyModel.PipeLines[0], (IndoorModel)entities[0].Item);
                        }

                        ((TPipeLine)entities[0].Connector.LegacyModel.PipeLines[0]).ball_valve = entities[0].Connector.HasAnyBallValve;
                    }
                }

                // The second unit's connector has two segments: across one column on the joint's
                // row, then half a row out. Its ball-valve and rap-valve flags go on the second
                // segment, at index 1.
                if (entities[1].Item is SolenoidModel)
                {
                    entities[1].Connector.LegacyModel.PipeLines.Clear();
                    entities[1].Connector.LegacyModel.PipeLines.Add(new TPipeLine
                    {
                        PipeStart = new PointF(currentOffset.X, currentOffset.Y), 
                        PipeEnd = new PointF(currentOffset.X + xOffset, currentOffset.Y)
                    });
                    // For a solenoid, the second segment stops SolenoidOffset short in Y of the
                    // end point, and the solenoid's onward pipe continues from there.
                    entities[1].Connector.LegacyModel.PipeLines.Add(new TPipeLine
                    {
                        PipeStart = new PointF(currentOffset.X + xOffset, currentOffset.Y), 
                        PipeEnd = new PointF(currentOffset.X + xOffset, currentOffset.Y + yOffset - SolenoidOffset)
                    });

                    entities[1].Item.LegacyModel.XPos = currentOffset.X + xOffset;
                    entities[1].Item.LegacyModel.YPos = currentOffset.Y + yOffset - SolenoidOffset;

                    ((TPipeLine)entities[1].Connector.LegacyModel.PipeLines[1]).ball_valve = entities[1].Connector.HasAnyBallValve;

                    List<Entity> solenoidEntities = GetEntities((VrfItemModel)entities[1].Item, flowDirection);

                    if (solenoidEntities.Count > 0 && solenoidEntities[0].Connector != null)
                    {
                        solenoidEntities[0].Connector.LegacyModel.PipeLines.Clear();
                        solenoidEntities[0].Connector.LegacyModel.PipeLines.Add(new TPipeLine
                        {
                            PipeStart = new PointF(currentOffset.X + xOffset, currentOffset.Y + yOffset - SolenoidOffset),
                            PipeEnd = new PointF(currentOffset.X + xOffset, currentOffset.Y + yOffset)
                        });

                        if (solenoidEntities[0].Item != null)
                        {
                            solenoidEntities[0].Item.LegacyModel.XPos = currentOffset.X + xOffset;
                            solenoidEntities[0].Item.LegacyModel.YPos = currentOffset.Y + yOffset;

                            if (solenoidEntities[0].Item is IndoorModel)
                            {
                                solenoidEntities[0].Item.LegacyModel.XPos -= IndoorOffsetX;
                                solenoidEntities[0].Item.LegacyModel.YPos -= IndoorOffsetY;
                                ProcessedIndoors.Add((TIndoor)solenoidEntities[0].Item.LegacyModel);
                            }
                            else
                            {
                                ProcessedOutdoors.Add((TOutdoor)solenoidEntities[0].Item.LegacyModel);
                            }

                            if (flowDirection == FlowDirection.Down && solenoidEntities[0].Item is IndoorModel)
                            {
                                AddRapValve((TPipeLine) solenoidEntities[0].Connector.LegacyModel.PipeLines[0],
                                            (IndoorModel) solenoidEntities[0].Item);
                            }

                            ((TPipeLine)solenoidEntities[0].Connector.LegacyModel.PipeLines[0]).ball_valve = solenoidEntities[0].Connector.HasAnyBallValve;
                        }
                    }
                }
                else
                {
                    entities[1].Connector.LegacyModel.PipeLines.Clear();
                    entities[1].Connector.LegacyModel.PipeLines.Add(new TPipeLine
                    {
                        PipeStart = new PointF(currentOffset.X, currentOffset.Y), 
                        PipeEnd = new PointF(currentOffset.X + xOffset, currentOffset.Y)
                    });
                    entities[1].Connector.LegacyModel.PipeLines.Add(new TPipeLine
                    {
                        PipeStart = new PointF(currentOffset.X + xOffset, currentOffset.Y), 
                        PipeEnd = new PointF(currentOffset.X + xOffset, currentOffset.Y + yOffset)
                    });

                    if (entities[1].Item != null)
                    {
                        entities[1].Item.LegacyModel.XPos = currentOffset.X + xOffset;
                        entities[1].Item.LegacyModel.YPos = currentOffset.Y + yOffset;

                        if (entities[1].Item is IndoorModel)
                        {
                            entities[1].Item.LegacyModel.XPos -= IndoorOffsetX;
                            entities[1].Item.LegacyModel.YPos -= IndoorOffsetY;
                            ProcessedIndoors.Add((TIndoor)entities[1].Item.LegacyModel);
                        }
                        else
                        {
                            ProcessedOutdoors.Add((TOutdoor)entities[1].Item.LegacyModel);
                        }

                        if (flowDirection == FlowDirection.Down && entities[1].Item is IndoorModel)
                        {
                            AddRapValve((TPipeLine)entities[1].Connector.LegacyModel.PipeLines[1], (IndoorModel)entities[1].Item);
                        }

                        ((TPipeLine)entities[1].Connector.LegacyModel.PipeLines[1]).ball_valve = entities[1].Connector.HasAnyBallValve;
                    }
                }

                // The returned offset is the second unit's pipe end, one column right and half a
                // row out from the joint.
                branchOffset.X = currentOffset.X + xOffset;
                branchOffset.Y = currentOffset.Y + yOffset;
            }

            return branchOffset;
        }

        /// <summary>
        /// Places three to eight units below a header joint. The first drops straight from the
        /// joint. Unit i hangs i columns to the right, reached by a short stub, a horizontal run
        /// and a drop. It returns the joint's offset moved one column per extra unit and half a row
        /// down.
        /// </summary>
        private static Offset SetEntitiesPositionsForHeader(List<Entity> entities, FlowDirection flowDirection, Offset currentOffset)
        {
            Offset returnOffset = new Offset();

            // The first unit's pipe starts HeaderLeftOffset right of the joint and drops half a
            // row. A solenoid in front stops that drop SolenoidOffset short, as in
            // SetEntitiesPositions.
            if (entities[0].Item is SolenoidModel)
            {
                entities[0].Connector.LegacyModel.PipeLines.Clear();
                entities[0].Connector.LegacyModel.PipeLines.Add(new TPipeLine
                {
                    PipeStart = new PointF(currentOffset.X + HeaderLeftOffset, currentOffset.Y),
                    PipeEnd = new PointF(currentOffset.X + HeaderLeftOffset, currentOffset.Y + DefaultRowOffset / 2 - SolenoidOffset)
                });

                entities[0].Item.LegacyModel.XPos = currentOffset.X + HeaderLeftOffset;
                entities[0].Item.LegacyModel.YPos = currentOffset.Y + DefaultRowOffset / 2 - SolenoidOffset;

                ((TPipeLine)entities[0].Connector.LegacyModel.PipeLines[0]).ball_valve = entities[0].Connector.HasAnyBallValve;

                List<Entity> solenoidEntities = GetEntities((VrfItemModel)entities[0].Item, flowDirection);

                if (solenoidEntities.Count > 0 && solenoidEntities[0].Connector != null)
                {
                    solenoidEntities[0].Connector.LegacyModel.PipeLines.Clear();
                    solenoidEntities[0].Connector.LegacyModel.PipeLines.Add(new TPipeLine
                    {
                        PipeStart = new PointF(currentOffset.X + HeaderLeftOffset, currentOffset.Y + DefaultRowOffset / 2 - SolenoidOffset),
                        PipeEnd = new PointF(currentOffset.X + HeaderLeftOffset, currentOffset.Y + DefaultRowOffset / 2)
                    });

                    if (solenoidEntities[0].Item != null)
                    {
                        solenoidEntities[0].Item.LegacyModel.XPos = currentOffset.X;
                        solenoidEntities[0].Item.LegacyModel.YPos = currentOffset.Y + DefaultRowOffset / 2;

                        if (solenoidEntities[0].Item is IndoorModel)
                        {
                            solenoidEntities[0].Item.LegacyModel.XPos -= IndoorOffsetX;
                            solenoidEntities[0].Item.LegacyModel.YPos -= IndoorOffsetY;
                            ProcessedIndoors.Add((TIndoor)solenoidEntities[0].Item.LegacyModel);

                            AddRapValve((TPipeLine) solenoidEntities[0].Connector.LegacyModel.PipeLines[0],
                                        (IndoorModel) solenoidEntities[0].Item);

                            ((TPipeLine) solenoidEntities[0].Connector.LegacyModel.PipeLines[0]).ball_valve =
                                solenoidEntities[0].Connector.HasAnyBallValve;
                        }
                    }
                }
            }
            else
            {
                entities[0].Connector.LegacyModel.PipeLines.Clear();
                entities[0].Connector.LegacyModel.PipeLines.Add(new TPipeLine
                {
                    PipeStart = new PointF(currentOffset.X + HeaderLeftOffset, currentOffset.Y),
                    PipeEnd = new PointF(currentOffset.X + HeaderLeftOffset, currentOffset.Y + DefaultRowOffset / 2)
                });

                if (entities[0].Item != null)
                {
                    entities[0].Item.LegacyModel.XPos = currentOffset.X;
                    entities[0].Item.LegacyModel.YPos = currentOffset.Y + DefaultRowOffset / 2;

                    if (entities[0].Item is IndoorModel)
                    {
                        entities[0].Item.LegacyModel.XPos -= IndoorOffsetX;
                        entities[0].Item.LegacyModel.YPos -= IndoorOffsetY;
                        ProcessedIndoors.Add((TIndoor)entities[0].Item.LegacyModel);
                    }

                    if (flowDirection == FlowDirection.Down && entities[0].Item is IndoorModel)
                    {
                        AddRapValve((TPipeLine)entities[0].Connector.LegacyModel.PipeLines[0], (IndoorModel)entities[0].Item);
                        ((TPipeLine)entities[0].Connector.LegacyModel.PipeLines[0]).ball_valve = entities[0].Connector.HasAnyBallValve;
                    }
                }
            }
            
            // Unit i's stub starts i × 0.051 right of the first pipe and drops (count − i) × 0.015
            // + 0.04. Later stubs are shorter, so each horizontal run passes above the drops of
            // the units before it. Example with four units: unit 1 turns at 0.085 below the joint
            // and unit 3 at 0.055.
            for (int i = 1; i < entities.Count; i++)
            {
                if (entities[i].Item is SolenoidModel)
                {
                    entities[i].Connector.LegacyModel.PipeLines.Clear();
                    entities[i].Connector.LegacyModel.PipeLines.Add(new TPipeLine
                    {
                        PipeStart = new PointF(currentOffset.X + HeaderLeftOffset + (i * HeaderOffsetX), currentOffset.Y),
                        PipeEnd =
                            new PointF(currentOffset.X + HeaderLeftOffset + (i * HeaderOffsetX), currentOffset.Y + ((entities.Count - i) * HeaderOffsetY) + HeaderTopOffset)
                    });
                    // The horizontal run ends one column per index to the right of the first pipe,
                    // where the unit's drop begins.
                    entities[i].Connector.LegacyModel.PipeLines.Add(new TPipeLine
                    {
                        PipeStart =
                            new PointF(currentOffset.X + HeaderLeftOffset + (i * HeaderOffsetX), currentOffset.Y + ((entities.Count - i) * HeaderOffsetY) + HeaderTopOffset),
                        PipeEnd =
                            new PointF(currentOffset.X + HeaderLeftOffset + (1 * i), currentOffset.Y + ((entities.Count - i) * HeaderOffsetY) + HeaderTopOffset)
                    });
                    entities[i].Connector.LegacyModel.PipeLines.Add(new TPipeLine
                    {
                        PipeStart =
                            new PointF(currentOffset.X + HeaderLeftOffset + (1 * i), currentOffset.Y + ((entities.Count - i) * HeaderOffsetY) + HeaderTopOffset),
                        PipeEnd = new PointF(currentOffset.X + HeaderLeftOffset + (1 * i), currentOffset.Y + DefaultRowOffset / 2 - SolenoidOffset)
                    });

                    // A solenoid sits on the drop, SolenoidOffset short of half a row. Its onward
                    // pipe finishes the drop to the unit.
                    entities[i].Item.LegacyModel.XPos = currentOffset.X + (1 * i) + HeaderLeftOffset;
                    entities[i].Item.LegacyModel.YPos = currentOffset.Y + DefaultRowOffset / 2 - SolenoidOffset;

                    ((TPipeLine)entities[i].Connector.LegacyModel.PipeLines[2]).ball_valve = entities[i].Connector.HasAnyBallValve;

                    List<Entity> solenoidEntities = GetEntities((VrfItemModel)entities[i].Item, flowDirection);

                    if (solenoidEntities.Count > 0 && solenoidEntities[0].Connector != null)
                    {
                        solenoidEntities[0].Connector.LegacyModel.PipeLines.Clear();
                        solenoidEntities[0].Connector.LegacyModel.PipeLines.Add(new TPipeLine
                        {
                            PipeStart = new PointF(currentOffset.X + HeaderLeftOffset + (1 * i), currentOffset.Y + DefaultRowOffset / 2 - SolenoidOffset),
                            PipeEnd = new PointF(currentOffset.X + HeaderLeftOffset + (1 * i), currentOffset.Y + DefaultRowOffset / 2)
                        });

                        if (solenoidEntities[0].Item != null)
                        {
                            solenoidEntities[0].Item.LegacyModel.XPos = currentOffset.X + (1 * i);
                            solenoidEntities[0].Item.LegacyModel.YPos = currentOffset.Y + DefaultRowOffset / 2;

                            if (solenoidEntities[0].Item is IndoorModel)
                            {
                                solenoidEntities[0].Item.LegacyModel.XPos -= IndoorOffsetX;
                                solenoidEntities[0].Item.LegacyModel.YPos -= IndoorOffsetY;
                                ProcessedIndoors.Add((TIndoor)solenoidEntities[0].Item.LegacyModel);

                                AddRapValve((TPipeLine) solenoidEntities[0].Connector.LegacyModel.PipeLines[0],
                                            (IndoorModel) solenoidEntities[0].Item);

                                ((TPipeLine) solenoidEntities[0].Connector.LegacyModel.PipeLines[0]).ball_valve =
                                    solenoidEntities[0].Connector.HasAnyBallValve;
                            }
                        }
                    }
                }
                else
                {
                    // Without a solenoid, the third segment drops all the way to half a row below
                    // the joint, where the unit is placed.
                    entities[i].Connector.LegacyModel.PipeLines.Clear();
                    entities[i].Connector.LegacyModel.PipeLines.Add(new TPipeLine
                        {
                            PipeStart = new PointF(currentOffset.X + HeaderLeftOffset + (i * HeaderOffsetX), currentOffset.Y),
                            PipeEnd = new PointF(currentOffset.X + HeaderLeftOffset + (i * HeaderOffsetX), currentOffset.Y + ((entities.Count - i) * HeaderOffsetY) + HeaderTopOffset)
                        });
                    entities[i].Connector.LegacyModel.PipeLines.Add(new TPipeLine
                        {
                            PipeStart = new PointF(currentOffset.X + HeaderLeftOffset + (i * HeaderOffsetX), currentOffset.Y + ((entities.Count - i) * HeaderOffsetY) + HeaderTopOffset), 
                            PipeEnd = new PointF(currentOffset.X + HeaderLeftOffset + (1 * i), currentOffset.Y + ((entities.Count - i) * HeaderOffsetY) + HeaderTopOffset)
                        });
                    entities[i].Connector.LegacyModel.PipeLines.Add(new TPipeLine
                        {
                            PipeStart = new PointF(currentOffset.X + HeaderLeftOffset + (1 * i), currentOffset.Y + ((entities.Count - i) * HeaderOffsetY) + HeaderTopOffset), 
                            PipeEnd = new PointF(currentOffset.X + HeaderLeftOffset + (1 * i), currentOffset.Y + DefaultRowOffset / 2)
                        });

                    if (entities[i].Item != null)
                    {
                        returnOffset.X = entities[i].Item.LegacyModel.XPos = currentOffset.X + (1 * i);
                        entities[i].Item.LegacyModel.YPos = currentOffset.Y + DefaultRowOffset / 2;

                        if (entities[i].Item is IndoorModel)
                        {
                            returnOffset.X = (entities[i].Item.LegacyModel.XPos -= IndoorOffsetX);
                            entities[i].Item.LegacyModel.YPos -= IndoorOffsetY;
                            ProcessedIndoors.Add((TIndoor)entities[i].Item.LegacyModel);
                        }

                        if (flowDirection == FlowDirection.Down && entities[i].Item is IndoorModel)
                        {
                            // Rap and ball valves for this unit go on the third segment, the one
                            // ending at the unit.
                            AddRapValve((TPipeLine)entities[i].Connector.LegacyModel.PipeLines[2], (IndoorModel)entities[i].Item);
                            ((TPipeLine)entities[i].Connector.LegacyModel.PipeLines[2]).ball_valve = entities[i].Connector.HasAnyBallValve;
                        }
                    }
                }
            }

            // The extent is computed from the unit count rather than from the positions set above.
            // Example: four units from (1.5, 1.9) give (4.5, 2.4).
            return new Offset { X = currentOffset.X + ((entities.Count - 1) * DefaultColumnOffset), Y = currentOffset.Y + DefaultRowOffset / 2 };
        }

        /// <summary>
        /// Places every unit the tree walk did not reach in rows of ten, starting below the
        /// laid-out tree. Outdoor units come first, then indoor units on rows below them.
        /// </summary>
        private static void ProcessFreeUnits(TSystem system)
        {
            List<TOutdoor> freeOutdoors = new List<TOutdoor>();
            List<TIndoor> freeIndoors = new List<TIndoor>();

            // The search runs only when the system lists more units than were processed.
            // Membership is tested with List.Contains against the processed lists.
            if (system.OutdoorUnits.Count > ProcessedOutdoors.Count)
            {
                freeOutdoors.AddRange(system.OutdoorUnits.Cast<TOutdoor>().Where(outdoorUnit => !ProcessedOutdoors.Contains(outdoorUnit)));
            }

            if (system.DrawingObjects.Count > ProcessedIndoors.Count)
            {
                freeIndoors.AddRange(system.DrawingObjects.OfType<TIndoor>().Where(indoorUnit => !ProcessedIndoors.Contains(indoorUnit)));
            }

            float x = DefaultItemOffset;
            // Starts one row and a half below the bottom of the shifted tree. Example: depths of
            // 1.1 and 1.4 start the grid at y = 1.1 + 1.4 + 1 + 0.5 = 4.0.
            float y = OutdoorsVerticalOffset + IndoorsVerticalOffset + DefaultRowOffset + DefaultItemOffset;

            for (int i = 0; i < freeOutdoors.Count; i++)
            {
                // After every ten units the column resets to 0.5 and the row moves down by one, so
                // unit 10 starts the second row.
                if (i != 0 && (i % 10 == 0))
                {
                    x = DefaultItemOffset;
                    y++;
                }

                freeOutdoors[i].XPos = x;
                freeOutdoors[i].YPos = y;

                x++;
            }

            x = DefaultItemOffset;

            // The indoor grid starts one and a half rows lower, but only when outdoor units took
            // up rows above it.
            if (freeOutdoors.Count > 0)
            {
                y += DefaultRowOffset + DefaultItemOffset;
            }

            for (int i = 0; i < freeIndoors.Count; i++)
            {
                if (i != 0 && (i%10 == 0))
                {
                    x = DefaultItemOffset;
                    y++;
                }

                // Indoor units get the same half-unit left and up shift used for indoor units in
                // the tree.
                freeIndoors[i].XPos = x - IndoorOffsetX;
                freeIndoors[i].YPos = y - IndoorOffsetY;

                x++;
            }
        }

        /// <summary>
        /// Shift pass: walks the tree from the main pipe and adds OutdoorsVerticalOffset to every
        /// pipe line, joint, solenoid and unit Y. It also places valves on flagged lines. The main
        /// pipe is handled first, then the outdoor side, then the indoor side, which fixes the
        /// order in which ball valves are handed out.
        /// </summary>
        private static void RecalculateCoordinates(PipeModel currentPipe)
        {
            RecalculateCoordinatesForPipe(currentPipe);

            VrfItemModel outdoorSideItem = currentPipe.GetOutdoorSideItem();

            if (outdoorSideItem is PipeBranchModel)
            {
                RecalculateConnector(outdoorSideItem, FlowDirection.Up);
            }
            else if (outdoorSideItem is OutdoorModel)
            {
                RecalculateCoordinatesForItem((ILegacyModel<TImageObject>)outdoorSideItem);
            }

            VrfItemModel indoorSideItem = currentPipe.GetIndoorSideItem();

            if (indoorSideItem is PipeBranchModel)
            {
                RecalculateConnector(indoorSideItem, FlowDirection.Down);
            }
            else if (indoorSideItem is IndoorModel)
            {
                RecalculateCoordinatesForItem((ILegacyModel<TImageObject>)indoorSideItem);
            }
            else if (indoorSideItem is SolenoidModel)
            {
                RecalculateConnector(indoorSideItem, FlowDirection.Down);
            }
        }

        /// <summary>
        /// Shifts a joint or solenoid and then follows every pipe leading away from it in the
        /// walk's direction.
        /// </summary>
        private static void RecalculateConnector(VrfItemModel currentConnector, FlowDirection flowDirection)
        {
            RecalculateCoordinatesForConnector((ILegacyModel<TImageObject>)currentConnector);

            IEnumerable<PipeModel> currentPipes = new List<PipeModel>();

            if (flowDirection == FlowDirection.Up)
            {
                currentPipes = currentConnector.GetOutdoorSidePipes();
            }
            else
            {
                currentPipes = currentConnector.GetIndoorSidePipes();
            }

            foreach (PipeModel pipe in currentPipes)
            {
                RecalculatePipe(pipe, flowDirection);
            }
        }

        /// <summary>
        /// Shifts a pipe and then its far item. Joints and solenoids continue the recursion, while
        /// units or an empty end stop it.
        /// </summary>
        private static void RecalculatePipe(PipeModel currentPipe, FlowDirection flowDirection)
        {
            RecalculateCoordinatesForPipe(currentPipe);

            VrfItemModel item = flowDirection == FlowDirection.Up ? currentPipe.GetOutdoorSideItem() : currentPipe.GetIndoorSideItem();

            if (item is PipeBranchModel || item is SolenoidModel)
            {
                RecalculateConnector(item, flowDirection);
            }
            else
            {
                RecalculateCoordinatesForItem((ILegacyModel<TImageObject>)item);
            }
        }

        /// <summary>
        /// Moves each segment of the pipe down by the outdoor depth, then positions valves at the
        /// shifted midpoint. Because the shift comes first, valve positions already include the
        /// offset.
        /// </summary>
        private static void RecalculateCoordinatesForPipe(PipeModel currentPipe)
        {
            foreach (TPipeLine pipeLine in currentPipe.LegacyModel.PipeLines)
            {
                pipeLine.PipeStart.Y += OutdoorsVerticalOffset;
                pipeLine.PipeEnd.Y += OutdoorsVerticalOffset;

                // Flagged lines take the next unassigned ball valve. When the flags outnumber the
                // valves, the extra lines get none.
                if (pipeLine.ball_valve && _ballValveIndex < BallValves.Count)
                {
                    PointF location = GetValveLocation(pipeLine);
                    BallValves[_ballValveIndex].XPos = location.X;
                    BallValves[_ballValveIndex].YPos = location.Y;

                    _ballValveIndex++;
                }

                if (PipesWithRapValves.ContainsKey(pipeLine))
                {
                    PointF location = GetValveLocation(pipeLine);
                    PipesWithRapValves[pipeLine].XPos = location.X;
                    PipesWithRapValves[pipeLine].YPos = location.Y;
                }
            }
        }

        /// <summary>
        /// Midpoint of a straight segment. A vertical line keeps its X and halves its Y span; any
        /// other line keeps its end Y and halves its X span. Example: (0, 0.2) to (0, 1.2) gives
        /// (0, 0.7).
        /// </summary>
        private static PointF GetValveLocation(TPipeLine line)
        {
            if (MathUtils.Equals(line.PipeStart.X, line.PipeEnd.X))
            {
                return new PointF(line.PipeEnd.X, line.PipeStart.Y + (line.PipeEnd.Y - line.PipeStart.Y) / 2);
            }

            return new PointF(line.PipeStart.X + (line.PipeEnd.X - line.PipeStart.X) / 2, line.PipeEnd.Y);
        }

        /// <summary>
        /// A joint's image is cast to TBranchImageLocation before its YPos is moved; a solenoid's
        /// image is moved directly. Other connector types are left unchanged.
        /// </summary>
        private static void RecalculateCoordinatesForConnector(ILegacyModel<TImageObject> currentConnector)
        {
            if (currentConnector is PipeBranchModel)
            {
                ((TBranchImageLocation) currentConnector.LegacyModel).YPos += OutdoorsVerticalOffset;
            }
            else if(currentConnector is SolenoidModel)
            {
                currentConnector.LegacyModel.YPos += OutdoorsVerticalOffset;
            }
        }

        /// <summary>
        /// A null item, such as an empty pipe end, is skipped.
        /// </summary>
        private static void RecalculateCoordinatesForItem(ILegacyModel<TImageObject> currentItem)
        {
            if (currentItem != null)
            {
                currentItem.LegacyModel.YPos += OutdoorsVerticalOffset;
            }
        }

        /// <summary>
        /// Flags the line that reaches an indoor unit having a rap valve and remembers that unit's
        /// valve image for the shift pass. If a line is already mapped, its first valve is kept.
        /// </summary>
        private static void AddRapValve(TPipeLine pipeLine, IndoorModel indoor)
        {
            if (indoor.HasRapValve)
            {
                pipeLine.rap_valve = true;

                if (!PipesWithRapValves.ContainsKey(pipeLine))
                {
                    PipesWithRapValves.Add(pipeLine, indoor.RapValve.LegacyModel);
                }
            }
        }

        /// <summary>
        /// Counts the joints and solenoids anywhere beyond this joint in the given direction, not
        /// counting the joint itself. A joint with only units beyond it counts 0; one with a single
        /// child joint that has only units counts 1.
        /// </summary>
        private static int GetBranchesCount(PipeBranchModel currentBranch, FlowDirection direction)
        {
            int count = 0;

            IEnumerable<PipeModel> pipes = new List<PipeModel>();

            switch (direction)
            {
                case FlowDirection.Up:
                    pipes = currentBranch.GetOutdoorSidePipes();
                    break;
                case FlowDirection.Down:
                    pipes = currentBranch.GetIndoorSidePipes();
                    break;
            }

            foreach (PipeModel pipe in pipes)
            {
                count += GetBranchesCount(pipe, direction);
            }

            return count;
        }

        /// <summary>
        /// Adds one for a joint or solenoid at the pipe's far end and recurses through its onward
        /// pipes. A unit or an empty end adds nothing.
        /// </summary>
        private static int GetBranchesCount(PipeModel currentPipe, FlowDirection direction)
        {
            int count = 0;

            VrfItemModel item = null;

            switch (direction)
            {
                case FlowDirection.Up:
                    item = currentPipe.GetOutdoorSideItem();
                    break;
                case FlowDirection.Down:
                    item = currentPipe.GetIndoorSideItem();
                    break;
            }

            if (item is PipeBranchModel || item is SolenoidModel)
            {
                count++;

                IEnumerable<PipeModel> pipes = new List<PipeModel>();

                switch (direction)
                {
                    case FlowDirection.Up:
                        pipes = item.GetOutdoorSidePipes();
                        break;
                    case FlowDirection.Down:
                        pipes = item.GetIndoorSidePipes();
                        break;
                }

                foreach (PipeModel pipe in pipes)
                {
                    count += GetBranchesCount(pipe, direction);
                }
            }

            return count;
        }

        /// <summary>
        /// Returns the joint at the given end of the pipe, or null for any other item, including a
        /// solenoid.
        /// </summary>
        private static PipeBranchModel GetBranch(PipeModel currentPipe, FlowDirection direction)
        {
            PipeBranchModel branch = null;
            VrfItemModel item = null;

            switch (direction)
            {
                case FlowDirection.Up:
                    item = currentPipe.GetOutdoorSideItem();
                    break;
                case FlowDirection.Down:
                    item = currentPipe.GetIndoorSideItem();
                    break;
            }

            if (item is PipeBranchModel)
            {
                branch = (PipeBranchModel)item;
            }

            return branch;
        }

        /// <summary>
        /// Collects the joints reached directly through this item's pipes in the given direction. A
        /// solenoid is looked through and contributes its joint only when exactly one joint lies
        /// beyond it.
        /// </summary>
        private static List<VrfItemModel> GetBranches(VrfItemModel currentBranch, FlowDirection direction)
        {
            List<VrfItemModel> result = new List<VrfItemModel>();
            IEnumerable<PipeModel> pipes = null;
            VrfItemModel item;

            switch (direction)
            {
                case FlowDirection.Up:
                    pipes = currentBranch.GetOutdoorSidePipes();
                    break;
                case FlowDirection.Down:
                    pipes = currentBranch.GetIndoorSidePipes();
                    break;
            }

            item = null;

            if (pipes != null)
            {
                foreach (PipeModel pipe in pipes)
                {
                    switch (direction)
                    {
                        case FlowDirection.Up:
                            item = pipe.GetOutdoorSideItem();
                            break;
                        case FlowDirection.Down:
                            item = pipe.GetIndoorSideItem();
                            break;
                    }

                    if (item is PipeBranchModel)
                    {
                        result.Add(item);
                    }
                    else if(item is SolenoidModel)
                    {
                        List<VrfItemModel> solenoidBranches = GetBranches(item, direction);

                        if (solenoidBranches.Count == 1 && solenoidBranches[0] is PipeBranchModel)
                        {
                            result.Add(solenoidBranches[0]);
                        }
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// A leaf unit of a joint together with the pipe that leads to it from the joint. Item is
        /// null for a pipe with nothing at its far end, and it is a solenoid when one stands
        /// between the pipe and a unit.
        /// </summary>
        internal class Entity
        {
            public PipeModel Connector { get; set; }
            public ILegacyModel<TImageObject> Item{ get; set; }
        }

        /// <summary>
        /// Mutable position in drawing units. It serves both as a starting point and as the extent
        /// ProcessBranch returns, and because it is a class, assignments share the object.
        /// </summary>
        internal class Offset
        {
            public float X{ get; set; }
            public float Y { get; set; }
        }

        /// <summary>
        /// Collects the units or empty ends directly beyond this item's pipes in the given
        /// direction. Joints are left to GetBranches.
        /// </summary>
        private static List<Entity> GetEntities(VrfItemModel currentBranch, FlowDirection direction)
        {
            List<Entity> result = new List<Entity>();
            IEnumerable<PipeModel> pipes = null;
            VrfItemModel item;

            switch (direction)
            {
                case FlowDirection.Up:
                    pipes = currentBranch.GetOutdoorSidePipes();
                    break;
                case FlowDirection.Down:
                    pipes = currentBranch.GetIndoorSidePipes();
                    break;
            }

            item = null;

            if (pipes != null)
            {
                foreach (PipeModel pipe in pipes)
                {
                    switch (direction)
                    {
                        case FlowDirection.Up:
                            item = pipe.GetOutdoorSideItem();
                            break;
                        case FlowDirection.Down:
                            item = pipe.GetIndoorSideItem();
                            break;
                    }

                    if (item == null || item is OutdoorModel || item is IndoorModel)
                    {
                        result.Add(new Entity {Connector = pipe, Item = (ILegacyModel<TImageObject>)item});
                    }
                    else if (item is SolenoidModel)
                    {
                        List<Entity> solenoidEntities = GetEntities(item, direction);

                        if (solenoidEntities.Count > 0)
                        {
                            if (solenoidEntities[0].Item == null || solenoidEntities[0].Item is OutdoorModel ||
                                solenoidEntities[0].Item is IndoorModel)
                            {
                                result.Add(new Entity { Connector = pipe, Item = (ILegacyModel<TImageObject>)item });
                            }
                        }
                    }
                }
            }

            return result;
        }
    }
}
