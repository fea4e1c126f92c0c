/*
 * Lays out a wiring diagram for one system by walking the wire graph from a main control wire. It
 * walks the outdoor side upward and the indoor side downward. As it goes, it stores each straight
 * wire segment in the system's wiring block list and writes X/Y positions onto outdoor units,
 * indoor units, controllers and branch nodes. TransformWiringCoordinates is the entry point: it
 * stores the system in a static field and clears the static processed-unit lists that the later
 * steps fill and read. ProcessItem and ProcessBranch recurse into each other. Each takes the point
 * where the previous wire ended and returns the farthest offset its subtree reached, so the caller
 * knows where the next subtree may start. Once both sides are drawn, the whole picture is shifted
 * down, and units that no wire reached are laid out in rows beneath it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using Vrf.Core;
using LanriDor;

namespace LanriDor.Classes
{
    /// <summary>
    ///     Wiring coordinates transform
    /// </summary>
    public sealed class PrintingWiresHelper
    {
        /// <summary>
        /// Legacy units that the current layout has positioned; ProcessFreeUnits treats every
        /// system unit missing from these lists as unconnected. All three lists are cleared at the
        /// start of each TransformWiringCoordinates call.
        /// </summary>
        private static List<TOutdoor> ProcessedOutdoors = new List<TOutdoor>();
        private static List<TIndoor> ProcessedIndoors = new List<TIndoor>();
        private static List<TSystemController> ProcessedControllers = new List<TSystemController>();

        /// <summary>
        /// System being laid out; it is set by TransformWiringCoordinates and read by every helper,
        /// so no helper can run before that method has assigned it.
        /// </summary>
        private static TSystem _system;
        /// <summary>
        /// Depth of the V-shaped dip drawn where a wire reaches a unit, measured toward that unit's
        /// side of the main wire.
        /// </summary>
        private const float _VWireDeepness = 0.2f;
        /// <summary>
        /// Horizontal shift of the slope back up from the dip, so a chain continuing past a unit
        /// starts 0.05 to the right of the dip.
        /// </summary>
        private const float _VWireTopStep = 0.05f;
        /// <summary>
        /// Distance of a unit from its wire row, and also the length of the stub from the main wire
        /// to a first branch node. It is also the free-unit offset when there is no main wire.
        /// </summary>
        private const float DefaultItemOffset = 0.5f;
        /// <summary>
        /// Horizontal step taken by each unit and by each horizontal branch node.
        /// </summary>
        private const float DefaultColumnOffset = 1f;
        /// <summary>
        /// Vertical step for a vertical branch or unit, and the row spacing for unconnected units.
        /// </summary>
        private const float DefaultRowOffset = 1.2f;
        /// <summary>
        /// Subtracted from indoor unit and adaptor positions, shifting them left and up from the
        /// point where their wire ends.
        /// </summary>
        private const float IndoorOffsetX = 0.5f;
        private const float IndoorOffsetY = 0.6f;

        /// <summary>
        ///     Построить структуру соединения проводов
        /// </summary>
        /// <param name="inputSystem"></param>
        /// <param name="mainWire"></param>
        public static void TransformWiringCoordinates(TSystem inputSystem, ControlWireModel mainWire)
        {
            _system = inputSystem;
            ProcessedOutdoors.Clear();
            ProcessedIndoors.Clear();
            ProcessedControllers.Clear();

            // Blocks and branches from an earlier layout are discarded, so each call rebuilds the
            // diagram from nothing. A null list is created here because AddSimpleWire and
            // SetBranchPositions add to these lists without checking.
            if (_system.WiringBlocks != null)
            {
                _system.WiringBlocks.Clear();
            }
            else
            {
                _system.WiringBlocks = new System.Collections.ArrayList();
            }

            if (_system.WiringBranches != null)
            {
                _system.WiringBranches.Clear();
            }
            else
            {
                _system.WiringBranches = new System.Collections.ArrayList();
            }

            // The outdoor side is drawn above the main wire with negative Y, starting at its top
            // end (0, -0.1). The indoor side is drawn below it, starting at its bottom end (0,
            // 0.4). Each call returns the farthest offset its side reached.
            if (mainWire != null)
            {
                SetMainWirePosition();
                var outdoorOffset = ProcessOutdoorBranch(mainWire,
                                                         new Offset
                                                         {
                                                             X = 0,
                                                             Y = -0.1f
                                                         });
                var indoorOffset = ProcessIndoorBranch(mainWire,
                                                       new Offset
                                                       {
                                                           X = 0,
                                                           Y = 0.4f
                                                       });

                // The shift has to come before ProcessFreeUnits. It moves every unit in the system
                // lists, connected or not, and ProcessFreeUnits then overwrites the positions of
                // the unconnected ones. Example: a single outdoor unit ends at Y -0.6, so
                // everything moves down by 1.0 and that unit lands at Y 0.4.
                RecalculateCoordinates(Math.Abs(outdoorOffset.Y) + 0.4f);
                // Free units go below both sides; with one outdoor unit ending at -0.6 and one
                // indoor unit ending at 0.9, the offset passed is 1.5.
                ProcessFreeUnits(Math.Abs(outdoorOffset.Y) + Math.Abs(indoorOffset.Y));
            }
            else
            {
                // Without a main wire nothing is marked as processed, so every unit in the system
                // counts as free.
                ProcessFreeUnits(DefaultItemOffset);
            }
        }

        /// <summary>
        /// Установить координаты для основного провода
        /// </summary>
        private static void SetMainWirePosition()
        {
            // The main wire is a vertical segment from (0, -0.1) to (0, 0.4), and both sides hang
            // off its two ends.
            AddSimpleWire(new PointF(0, -0.1f), new PointF(0, 0.4f));
        }


        /// <summary>
        /// Обработать наружный блок или разветвитель
        /// </summary>
        /// <param name="mainWire"></param>
        /// <param name="currentOffset"></param>
        /// <returns></returns>
        private static Offset ProcessOutdoorBranch(ControlWireModel mainWire, Offset currentOffset)
        {
            // Stays (0, 0) when the outdoor-side item is missing or of another type; then nothing
            // is drawn on this side and the caller shifts everything by only 0.4.
            var endPosition = new Offset();
            var outdoorItem = mainWire.GetOutdoorSideItem();
            if (outdoorItem is OutdoorModel || outdoorItem is InterfaceAdaptorModel)
            {
                endPosition = ProcessItem(outdoorItem, FlowDirection.Up, BranchDirection.Horizontal, currentOffset, currentOffset);
            }
            else if (outdoorItem is WireBranchModel outdoorBranch)
            {
                // A branch node is not attached directly to the main wire. A 0.5 stub runs right
                // first, and SetBranchPositions then places the node one column further, at (1.5,
                // -0.1).
                AddSimpleWire(new PointF(0, -0.1f), new PointF(DefaultItemOffset, -0.1f));
                var nextOffset = new Offset { X = DefaultItemOffset, Y = -0.1f };
                endPosition = ProcessBranch(outdoorBranch, FlowDirection.Up, BranchDirection.Horizontal, nextOffset, nextOffset);
            }
            return endPosition;
        }

        /// <summary>
        /// Обработать внутренний блок или разветвитель
        /// </summary>
        /// <param name="mainWire"></param>
        /// <returns></returns>
        private static Offset ProcessIndoorBranch(ControlWireModel mainWire, Offset currentOffset)
        {
            // Same steps as ProcessOutdoorBranch on the lower side, starting from (0, 0.4); a
            // first branch node here ends up at (1.5, 0.4).
            var endPosition = new Offset();
            var indoorItem = mainWire.GetIndoorSideItem();
            if (indoorItem is IndoorModel || indoorItem is InterfaceAdaptorModel)
            {
                endPosition = ProcessItem(indoorItem, FlowDirection.Down, BranchDirection.Horizontal, currentOffset, currentOffset);
            }
            else if (indoorItem is WireBranchModel outdoorBranch)
            {
                AddSimpleWire(new PointF(0, 0.4f), new PointF(DefaultItemOffset, 0.4f));
                var nextOffset = new Offset { X = DefaultItemOffset, Y = 0.4f };
                endPosition = ProcessBranch(outdoorBranch, FlowDirection.Down, BranchDirection.Horizontal, nextOffset, nextOffset);
            }
            return endPosition;
        }
        
        /// <summary>
        /// Обработать внутренний или наружный блок
        /// </summary>
        /// <param name="item"></param>
        /// <param name="flowDirection"></param>
        /// <param name="previousOffset"></param>
        /// <param name="nextOffset"></param>
        /// <returns></returns>
        private static Offset ProcessItem(VrfItemModel item, FlowDirection flowDirection, BranchDirection branchDirection, Offset previousOffset, Offset nextOffset)
        {
            WireConnectionType wireType;
            // A unit is the last one when its flow-side link, or the item past that link, is
            // missing. The last unit gets a V without the slope back, because nothing continues
            // from it.
            var isLastItemInBranch = IsLastItemInBranch(item, flowDirection);
            if (isLastItemInBranch) { wireType = flowDirection == FlowDirection.Up ? WireConnectionType.HasFinalChildOutdoorUnit : WireConnectionType.HasFinalChildIndoorUnit; }
            else { wireType = flowDirection == FlowDirection.Up ? WireConnectionType.HasChildOutdoorUnit : WireConnectionType.HasChildIndoorUnit; }

            var endPoint = new PointF();
            Offset unitOffset;
            // Horizontal: the wire runs one column right on the current row. Vertical: the wire
            // first drops (Down) or rises (Up) one row from the parent branch point, then runs one
            // column right on that new row.
            if (branchDirection == BranchDirection.Horizontal)
            {
                // Example for a last outdoor unit starting at (0, -0.1): the wire runs to (1,
                // -0.1), dips to (1, -0.3), and the unit is placed at (1, -0.6).
                endPoint = AddWire(new PointF(previousOffset.X, previousOffset.Y), new PointF(nextOffset.X + DefaultColumnOffset, nextOffset.Y), wireType);
                unitOffset = SetItemPositions((ILegacyModel<TImageObject>)item, flowDirection, nextOffset);
            }
            else
            {
                if (flowDirection == FlowDirection.Up)
                {
                    AddSimpleWire(new PointF(previousOffset.X, previousOffset.Y), new PointF(nextOffset.X, nextOffset.Y - DefaultRowOffset));
                    endPoint = AddWire(new PointF(nextOffset.X, nextOffset.Y - DefaultRowOffset), new PointF(nextOffset.X + DefaultColumnOffset, nextOffset.Y - DefaultRowOffset), wireType);
                    unitOffset = SetItemPositions((ILegacyModel<TImageObject>)item, flowDirection, new Offset { X = nextOffset.X, Y = nextOffset.Y - DefaultRowOffset });
                }
                else
                {
                    AddSimpleWire(new PointF(previousOffset.X, previousOffset.Y), new PointF(nextOffset.X, nextOffset.Y + DefaultRowOffset));
                    endPoint = AddWire(new PointF(nextOffset.X, nextOffset.Y + DefaultRowOffset), new PointF(nextOffset.X + DefaultColumnOffset, nextOffset.Y + DefaultRowOffset), wireType);
                    unitOffset = SetItemPositions((ILegacyModel<TImageObject>)item, flowDirection, new Offset { X = nextOffset.X, Y = nextOffset.Y + DefaultRowOffset });
                }
            }

            // A unit with a continuing link hands the chain on from the end point of its wire,
            // which is the top of the slope, e.g. (1.05, -0.1). The farthest offset reached by the
            // rest of the chain becomes this call's result.
            if (!isLastItemInBranch)
            {
                var nextItem = GetNextItem(item, flowDirection);
                if (nextItem is OutdoorModel || nextItem is IndoorModel || nextItem is InterfaceAdaptorModel)
                {
                    var nextUnit = (VrfItemModel)nextItem;
                    return ProcessItem(nextUnit, flowDirection, BranchDirection.Horizontal, new Offset { X = endPoint.X, Y = endPoint.Y }, new Offset { X = endPoint.X, Y = endPoint.Y });
                }
                else if (nextItem is WireBranchModel)
                {
                    var nextBranch = (WireBranchModel)nextItem;
                    return ProcessBranch(nextBranch, flowDirection, BranchDirection.Horizontal, new Offset { X = endPoint.X, Y = endPoint.Y }, new Offset { X = endPoint.X, Y = endPoint.Y });
                }
            }

            // Reached for a last unit, or when the next item is of none of the handled types.
            return unitOffset;
        }

        /// <summary>
        /// Обработать разиветвитель
        /// </summary>
        /// <param name="branch"></param>
        /// <param name="flowDirection"></param>
        /// <param name="previousOffset"></param>
        /// <param name="nextOffset"></param>
        /// <returns></returns>
        private static Offset ProcessBranch(WireBranchModel branch, FlowDirection flowDirection, BranchDirection branchDirection, Offset previousOffset, Offset nextOffset)
        {
            // The branch node is placed and wired first, and its position is the starting point
            // for both children.
            var offset = SetBranchPositions(branch, flowDirection, branchDirection, previousOffset, nextOffset);

            IEnumerable<ControlWireModel> nextItems = null;
            if (flowDirection == FlowDirection.Up) { nextItems = branch.GetOutdoorSideCommunications<ControlWireModel>(); }
            else { nextItems = branch.GetIndoorSideCommunications<ControlWireModel>(); }

            // Children are laid out only for a two-way split; with any other link count the node
            // is drawn but nothing past it.
            if (nextItems != null && nextItems.Count() == 2)
            {
                object first = null;
                object second = null;
                Offset firstOffset = new Offset();
                Offset secondOffset = new Offset();

                // The child whose subtree holds more branch nodes becomes first, and on a tie the
                // second link's item does. Example: if link 0 leads to one branch node and link 1
                // to a plain unit, link 0's item is first.
                if (GetBranchesCount(nextItems.ElementAt(0), flowDirection) > GetBranchesCount(nextItems.ElementAt(1), flowDirection))
                {
                    first = GetNextItem(nextItems.ElementAt(0), flowDirection);
                    second = GetNextItem(nextItems.ElementAt(1), flowDirection);
                }
                else
                {
                    first = GetNextItem(nextItems.ElementAt(1), flowDirection);
                    second = GetNextItem(nextItems.ElementAt(0), flowDirection);
                }

                // On a horizontal branch the second subtree is laid out first, turning one row
                // away from the node. The first subtree then continues along the node's row,
                // starting at the column where the second ended, so the two cannot overlap.
                // Example: a node at (1.5, 0.4) with two final indoor units: the second ends at
                // (2.5, 2.1), and the first runs from column 2.5 to 3.5 and returns (3.5, 0.9).
                if (branchDirection == BranchDirection.Horizontal)
                {
                    if (second is WireBranchModel)
                    {
                        var secondBranch = (WireBranchModel)second;
                        secondOffset = ProcessBranch(secondBranch, flowDirection, BranchDirection.Vertical, offset, offset);
                    }
                    else if (second is OutdoorModel || second is IndoorModel || second is InterfaceAdaptorModel)
                    {
                        var secondUnit = (VrfItemModel)second;
                        secondOffset = ProcessItem(secondUnit, flowDirection, BranchDirection.Vertical, offset, offset);
                    }

                    if (first is WireBranchModel)
                    {
                        var firstBranch = (WireBranchModel)first;
                        firstOffset = ProcessBranch(firstBranch, flowDirection, BranchDirection.Horizontal, offset, new Offset { X = secondOffset.X, Y = offset.Y });
                    }
                    else if (first is OutdoorModel || first is IndoorModel || first is InterfaceAdaptorModel)
                    {
                        var firstUnit = (VrfItemModel)first;
                        firstOffset = ProcessItem(firstUnit, flowDirection, BranchDirection.Horizontal, offset, new Offset { X = secondOffset.X, Y = offset.Y });
                    }
                }
                else
                {
                    // A vertical branch does the reverse: the first subtree goes horizontal, and
                    // the second starts at the row where the first ended. Adaptors are matched
                    // on this path too.
                    if (first is WireBranchModel)
                    {
                        var firstBranch = (WireBranchModel)first;
                        firstOffset = ProcessBranch(firstBranch, flowDirection, BranchDirection.Horizontal, offset, offset);
                    }
                    else if (first is OutdoorModel || first is IndoorModel || first is InterfaceAdaptorModel)
                    {
                        var firstUnit = (VrfItemModel)first;
                        firstOffset = ProcessItem(firstUnit, flowDirection, BranchDirection.Horizontal, offset, offset);
                    }

                    if (second is WireBranchModel)
                    {
                        var secondBranch = (WireBranchModel)second;
                        secondOffset = ProcessBranch(secondBranch, flowDirection, BranchDirection.Vertical, offset, new Offset { X = offset.X, Y = firstOffset.Y });
                    }
                    else if (second is OutdoorModel || second is IndoorModel || second is InterfaceAdaptorModel)
                    {
                        var secondUnit = (VrfItemModel)second;
                        secondOffset = ProcessItem(secondUnit, flowDirection, BranchDirection.Vertical, offset, new Offset { X = offset.X, Y = firstOffset.Y });
                    }
                }

                // The result combines the first subtree's column with the second subtree's row,
                // here (3.5, 2.1). A child of an unhandled type leaves its offset at (0, 0), and
                // that value feeds into this result and into the other child's start. Changing
                // offset here leaves the caller's offsets untouched, because offset is the new
                // object returned by SetBranchPositions.
                offset.X = firstOffset.X;
                offset.Y = secondOffset.Y;
            }

            return offset;
        }

        /// <summary>
        /// Add wire and recalculate position coordinates if need
        /// </summary>
        /// <param name="startPoint"></param>
        /// <param name="endPoint"></param>
        /// <param name="wireUnitType"></param>
        /// <returns></returns>
        private static PointF AddWire(PointF startPoint, PointF endPoint, WireConnectionType wireUnitType)
        {
            PointF endPosition;
            // Points are put into left-to-right order, then top-to-bottom order, before drawing.
            // As a result the V is drawn at the right-hand or lower of the two points.
            var isReverseDirection = CheckStartEndPointsForDirection(ref startPoint, ref endPoint);
            switch (wireUnitType)
            {
                case WireConnectionType.HasChildIndoorUnit:
                    endPosition = AddVShapedWireDown(startPoint, endPoint, true);
                    break;

                case WireConnectionType.HasFinalChildIndoorUnit:
                    endPosition = AddVShapedWireDown(startPoint, endPoint, false);
                    break;

                case WireConnectionType.HasChildOutdoorUnit:
                    endPosition = AddVShapedWireUp(startPoint, endPoint, true);
                    break;

                case WireConnectionType.HasFinalChildOutdoorUnit:
                    endPosition = AddVShapedWireUp(startPoint, endPoint, false);
                    break;

                // Any other connection type gets a plain segment, and the returned point is the
                // one the caller passed as endPoint, whether or not the points were swapped.
                default:
                    AddSimpleWire(startPoint, endPoint);
                    endPosition = isReverseDirection ? startPoint : endPoint;
                    break;
            }
            return endPosition;
        }

        /// <summary>
        /// Отрисовать линию между начальной и конечной точкими, соединения идут внутрь схемы
        /// </summary>
        /// <param name="startPoint"></param>
        /// <param name="endPoint"></param>
        /// <param name="isDrawSlopeWire"></param>
        /// <returns></returns>
        private static PointF AddVShapedWireUp(PointF startPoint, PointF endPoint, bool isDrawSlopeWire)
        {
            PointF endPosition;
            // Draws three segments: one along to endPoint, a dip of 0.2 toward smaller Y, and
            // optionally a slope back to the row 0.05 further right. Example from (0, -0.1) to (1,
            // -0.1) with the slope: the dip goes to (1, -0.3) and the slope to (1.05, -0.1), which
            // is returned.
            var verticalEndPoint = new PointF { X = endPoint.X, Y = endPoint.Y };
            AddSimpleWire(startPoint, verticalEndPoint);

            var printEndPoint = new PointF { X = verticalEndPoint.X, Y = verticalEndPoint.Y - _VWireDeepness };
            AddSimpleWire(verticalEndPoint, printEndPoint);

            endPosition = printEndPoint;
            if (isDrawSlopeWire)
            {
                var slopeEndPoint = new PointF() { X = verticalEndPoint.X + _VWireTopStep, Y = verticalEndPoint.Y };
                AddSimpleWire(printEndPoint, slopeEndPoint);

                endPosition = slopeEndPoint;
            }
            return endPosition;
        }

        /// <summary>
        /// Отрисовать линию между начальной и конечной точкими, соединения идут на просторы страницы
        /// </summary>
        /// <param name="startPoint"></param>
        /// <param name="endPoint"></param>
        /// <param name="isDrawSlopeWire"></param>
        /// <returns></returns>
        private static PointF AddVShapedWireDown(PointF startPoint, PointF endPoint, bool isDrawSlopeWire)
        {
            PointF endPosition;
            // Same shape as AddVShapedWireUp, but the dip goes toward larger Y on the indoor side;
            // from (0, 0.4) to (1, 0.4) it dips to (1, 0.6).
            var verticalEndPoint = new PointF { X = endPoint.X, Y = endPoint.Y };
            AddSimpleWire(startPoint, verticalEndPoint);

            var printEndPoint = new PointF { X = verticalEndPoint.X, Y = verticalEndPoint.Y + _VWireDeepness };
            AddSimpleWire(verticalEndPoint, printEndPoint);

            endPosition = printEndPoint;
            if (isDrawSlopeWire)
            {
                var slopeEndPoint = new PointF() { X = verticalEndPoint.X + _VWireTopStep, Y = verticalEndPoint.Y };
                AddSimpleWire(printEndPoint, slopeEndPoint);

                endPosition = slopeEndPoint;
            }
            return endPosition;
        }

        /// <summary>
        /// Отрисовать простую линию
        /// </summary>
        /// <param name="startPoint"></param>
        /// <param name="endPoint"></param>
        private static void AddSimpleWire(PointF startPoint, PointF endPoint)
        {
            // Each segment gets its own wiring block holding one control wire.
            // _system.WiringBlocks must already exist, which TransformWiringCoordinates ensures.
            var wiringBlock = new TWiringBlock();
            _system.WiringBlocks.Add(wiringBlock);

            var controlWire = new TControlWire();
            controlWire.wireStart.X = startPoint.X;
            controlWire.wireStart.Y = startPoint.Y;
            controlWire.wireEnd.X = endPoint.X;
            controlWire.wireEnd.Y = endPoint.Y;

            wiringBlock.PRINTControlWires.Add(controlWire);
        }

        /// <summary>
        /// Округлить координаты до целого четного значения
        /// </summary>
        /// <param name="point"></param>
        /// <returns></returns>
        private static PointF GetEvenCoordinates(PointF point)
        {
            // Rounds down through decimal, toward negative infinity, so 3.7 becomes 3 and -0.1
            // becomes -1. Convert.ToDecimal throws OverflowException for NaN, infinity or values
            // beyond the decimal range.
            point.X = Convert.ToSingle(Math.Floor(Convert.ToDecimal(point.X)));
            point.Y = Convert.ToSingle(Math.Floor(Convert.ToDecimal(point.Y)));
            return point;
        }

        /// <summary>
        /// Проверить направление и развернуть начальную и конечную точки
        /// </summary>
        /// <param name="startPoint"></param>
        /// <param name="endPoint"></param>
        /// <returns></returns>
        private static bool CheckStartEndPointsForDirection(ref PointF startPoint, ref PointF endPoint)
        {
            var isChanged = false;
            // Swaps when start lies to the right of end, or at the same X but lower (greater Y).
            // Example: (2, 0) and (1, 0) are swapped and true is returned, while equal points stay
            // as they are.
            if (startPoint.X > endPoint.X)
            {
                isChanged = true;
            }
            else if (startPoint.X == endPoint.X)
            {
                if (startPoint.Y > endPoint.Y)
                {
                    isChanged = true;
                }
            }

            if (isChanged)
            {
                var tempPoint = startPoint;
                startPoint = endPoint;
                endPoint = tempPoint;
            }

            return isChanged;
        }

        /// <summary>
        /// Установить позиций для внутренних и наружных блоков
        /// </summary>
        /// <param name="item"></param>
        /// <param name="flowDirection"></param>
        /// <param name="currentOffset"></param>
        /// <returns></returns>
        private static Offset SetItemPositions(ILegacyModel<TImageObject> item, FlowDirection flowDirection, Offset currentOffset)
        {
            float yAdjustment;
            // Units sit half a row off their wire toward their own side: above the wire for the Up
            // flow, below it for Down.
            if (flowDirection == FlowDirection.Up)
            {
                yAdjustment = -DefaultItemOffset;
            }
            else
            {
                yAdjustment = DefaultItemOffset;
            }

            // Only the legacy model's position changes. Indoor units and adaptors are pulled back
            // by 0.5 and 0.6, so from (0, 0.4) going down an indoor unit lands at (0.5, 0.3). The
            // cast throws InvalidCastException if the legacy model is of another type.
            if (item is IndoorModel)
            {
                item.LegacyModel.XPos = currentOffset.X + DefaultColumnOffset - IndoorOffsetX;
                item.LegacyModel.YPos = currentOffset.Y + yAdjustment - IndoorOffsetY;
                ProcessedIndoors.Add((TIndoor)item.LegacyModel);
            }
            else if (item is OutdoorModel)
            {
                item.LegacyModel.XPos = currentOffset.X + DefaultColumnOffset;
                item.LegacyModel.YPos = currentOffset.Y + yAdjustment;
                ProcessedOutdoors.Add((TOutdoor)item.LegacyModel);
            }
            else if (item is InterfaceAdaptorModel)
            {
                ((InterfaceAdaptorModel)item).LegacyModel.x = currentOffset.X + DefaultColumnOffset - IndoorOffsetX;
                ((InterfaceAdaptorModel)item).LegacyModel.y = currentOffset.Y + yAdjustment - IndoorOffsetY;
                ProcessedControllers.Add(((InterfaceAdaptorModel)item).LegacyModel);
            }

            // The returned offset is the same for every type, including items that match no branch
            // above; those get no position and are not recorded.
            return new Offset { X = currentOffset.X + DefaultColumnOffset, Y = currentOffset.Y + yAdjustment };
        }

        /// <summary>
        /// Установить позиций для разветвителей
        /// </summary>
        /// <param name="branch"></param>
        /// <param name="flowDirection"></param>
        /// <param name="branchDirection"></param>
        /// <param name="previousOffset"></param>
        /// <param name="nextOffset"></param>
        /// <returns></returns>
        private static Offset SetBranchPositions(WireBranchModel branch, FlowDirection flowDirection, BranchDirection branchDirection, Offset previousOffset, Offset nextOffset)
        {
            float xAdjustment = 0;
            float yAdjustment = 0;

            // A horizontal node sits one column right on the same row. A vertical node stays in
            // its column and moves one row toward its flow side.
            if (branchDirection == BranchDirection.Horizontal)
            {
                xAdjustment = DefaultColumnOffset;
            }
            else if (flowDirection == FlowDirection.Up)
            {
                yAdjustment = -DefaultRowOffset;
            }
            else
            {
                yAdjustment = DefaultRowOffset;
            }

            AddSimpleWire(new PointF(previousOffset.X, previousOffset.Y), new PointF(nextOffset.X + xAdjustment, nextOffset.Y + yAdjustment));
            branch.LegacyModel.XPos = nextOffset.X + xAdjustment;
            branch.LegacyModel.YPos = nextOffset.Y + yAdjustment;
            // Registering the legacy branch in WiringBranches lets RecalculateCoordinates shift it
            // later.
            _system.WiringBranches.Add(branch.LegacyModel);

            return new Offset { X = nextOffset.X + xAdjustment, Y = nextOffset.Y + yAdjustment };
        }

        /// <summary>
        /// Пересчитать координаты отрисовки
        /// </summary>
        /// <param name="verticalOffset"></param>
        private static void RecalculateCoordinates(float verticalOffset)
        {
            // Every stored Y moves by the same amount, so the relative layout is kept.
            foreach (TWiringBlock block in _system.WiringBlocks)
            {
                foreach (TControlWire wire in block.PRINTControlWires)
                {
                    wire.wireStart.Y = wire.wireStart.Y + verticalOffset;
                    wire.wireEnd.Y = wire.wireEnd.Y + verticalOffset;
                }
            }

            foreach (TWiringBranch branch in _system.WiringBranches)
            {
                branch.YPos = branch.YPos + verticalOffset;
            }

            // Outdoor units also move 0.3 to the right. Units the layout never reached are moved
            // as well; ProcessFreeUnits repositions them afterwards.
            foreach (object unit in _system.OutdoorUnits)
            {
                if (unit is TOutdoor)
                {
                    ((TOutdoor)unit).YPos = ((TOutdoor)unit).YPos + verticalOffset;
                    ((TOutdoor)unit).XPos = ((TOutdoor)unit).XPos + 0.3f;
                }
            }

            // Only indoor units in DrawingObjects are shifted; other drawing objects keep their Y.
            foreach (object unit in _system.DrawingObjects)
            {
                if (unit is TIndoor)
                {
                    ((TIndoor)unit).YPos = ((TIndoor)unit).YPos + verticalOffset;
                }
            }

            foreach (object unit in _system.project.projectControllers)
            {
                if (unit is TSystemController)
                {
                    ((TSystemController)unit).y = ((TSystemController)unit).y + verticalOffset;
                }
            }
        }

        /// <summary>
        /// Обработать объекты не имеющие связей
        /// </summary>
        private static void ProcessFreeUnits(float verticalOffset)
        {
            var freeOutdoor = new List<TOutdoor>();
            var freeIndoor = new List<TIndoor>();
            var freeControllers = new List<TSystemController>();

            // The count check skips the search when the system holds no more units than were
            // placed. The filter then keeps the units that Contains does not find in the processed
            // list.
            if (_system.OutdoorUnits.Count > ProcessedOutdoors.Count)
            {
                freeOutdoor.AddRange(_system.OutdoorUnits.Cast<TOutdoor>().Where(outdoorUnit => !ProcessedOutdoors.Contains(outdoorUnit)));
            }

            // DrawingObjects can hold objects of other types too, so the count comparison only
            // gates the search, and OfType picks out the indoor units.
            if (_system.DrawingObjects.Count > ProcessedIndoors.Count)
            {
                freeIndoor.AddRange(_system.DrawingObjects.OfType<TIndoor>().Where(indoorUnit => !ProcessedIndoors.Contains(indoorUnit)));
            }

            if (_system.project.projectControllers.Count > ProcessedControllers.Count)
            {
                freeControllers.AddRange(_system.project.projectControllers.OfType<TSystemController>().Where(controllerindoorUnit => !ProcessedControllers.Contains(controllerindoorUnit)));
            }

            // Free outdoor units start two rows below verticalOffset at X 0.9, ten to a row.
            // Example with verticalOffset 1.5 and twelve units: the first ten run from X 0.9 to
            // 9.9 at Y 3.9. X then resets to 1, so the last two sit at X 1 and 2 on Y 5.1.
            float xOffset = 0.9f;
            float yOffset = verticalOffset + DefaultRowOffset + DefaultRowOffset;

            for (int i = 0; i < freeOutdoor.Count; i++)
            {
                if (i != 0 && i % 10 == 0) { xOffset = 1; yOffset = yOffset + DefaultRowOffset; }
                freeOutdoor[i].XPos = xOffset;
                freeOutdoor[i].YPos = yOffset;
                xOffset++;
            }

            xOffset = 1;

            // Indoor units start two rows further down, but only if outdoor units were placed.
            // They get the same 0.5 and 0.6 pull-back as connected indoor units.
            if (freeOutdoor.Count > 0) { yOffset = yOffset + 2 * DefaultRowOffset; }
            for (int i = 0; i < freeIndoor.Count; i++)
            {
                if (i != 0 && i % 10 == 0) { xOffset = 1; yOffset = yOffset + DefaultRowOffset; }
                freeIndoor[i].XPos = xOffset - IndoorOffsetX;
                freeIndoor[i].YPos = yOffset - IndoorOffsetY;
                xOffset++;
            }

            xOffset = 0.3f;
            // Controllers move down one more row if either group above was placed, and each row of
            // ten starts again at X 0.3.
            if (freeOutdoor.Count > 0 || freeIndoor.Count > 0) { yOffset = yOffset + DefaultRowOffset; }
            for (int i = 0; i < freeControllers.Count; i++)
            {
                if (i != 0 && i % 10 == 0) { xOffset = 0.3f; yOffset = yOffset + DefaultRowOffset; }
                freeControllers[i].x = xOffset;
                freeControllers[i].y = yOffset;
                xOffset++;
            }
        }

        #region Support methods

        /// <summary>
        /// Up walks toward outdoor units with decreasing Y; Down walks toward indoor units with
        /// increasing Y.
        /// </summary>
        private enum FlowDirection
        {
            Up,
            Down
        }

        /// <summary>
        /// Whether a branch node or unit continues along the current row (Horizontal) or first
        /// turns a row up or down (Vertical).
        /// </summary>
        private enum BranchDirection
        {
            Horizontal,
            Vertical
        }

        /// <summary>
        /// Offset is a reference type, and ProcessBranch updating the object it got from
        /// SetBranchPositions is the only in-place change. The child calls that receive an offset
        /// never modify it.
        /// </summary>
        internal class Offset
        {
            public float X { get; set; }
            public float Y { get; set; }
        }

        /// <summary>
        /// Looks only at the first link on the flow side. A unit with no links, a null first link,
        /// or a link with nothing at its far end counts as the last one.
        /// </summary>
        private static bool IsLastItemInBranch(VrfItemModel item, FlowDirection flowDirection)
        {
            IEnumerable<ControlWireModel> links = flowDirection == FlowDirection.Up
                                                      ? item.GetOutdoorSideCommunications<ControlWireModel>()
                                                      : item.GetIndoorSideCommunications<ControlWireModel>();

            if (links != null && links.Any())
            {
                var link = links.ElementAt(0);
                if (link != null)
                {
                    var nextItem = flowDirection == FlowDirection.Up
                                       ? link.GetOutdoorSideItem()
                                       : link.GetIndoorSideItem();
                    return nextItem == null;
                }
                return true;
            }
            return true;
        }

        /// <summary>
        /// Follows the same first link as IsLastItemInBranch and returns the item at its far end,
        /// or null wherever that method would return true.
        /// </summary>
        private static object GetNextItem(VrfItemModel item, FlowDirection flowDirection)
        {
            IEnumerable<ControlWireModel> links = flowDirection == FlowDirection.Up
                                                      ? item.GetOutdoorSideCommunications<ControlWireModel>()
                                                      : item.GetIndoorSideCommunications<ControlWireModel>();

            if (links != null && links.Any())
            {
                var link = links.ElementAt(0);
                if (link != null)
                {
                    var nextItem = flowDirection == FlowDirection.Up
                                       ? link.GetOutdoorSideItem()
                                       : link.GetIndoorSideItem();
                    return nextItem;
                }
                return null;
            }
            return null;
        }

        /// <summary>
        /// Returns the far end of a single wire in the flow direction; ProcessBranch uses it for
        /// each of a branch's two links.
        /// </summary>
        private static object GetNextItem(ControlWireModel wire, FlowDirection flowDirection)
        {
            var nextItem = flowDirection == FlowDirection.Up
                                  ? wire.GetOutdoorSideItem()
                                  : wire.GetIndoorSideItem();
            return nextItem;
        }

        /// <summary>
        /// Counts the branch nodes reachable past a wire in the flow direction. A unit passes the
        /// count on through its first link, a branch node adds one plus the counts of all its
        /// links, and any other item, such as an adaptor, ends the count. Example: a wire to an
        /// indoor unit, then on to a branch node whose two links end at final indoor units, gives
        /// 1.
        /// </summary>
        private static int GetBranchesCount(ControlWireModel wire, FlowDirection flowDirection)
        {
            var count = 0;

            var nextItem = flowDirection == FlowDirection.Up
                                   ? wire.GetOutdoorSideItem()
                                   : wire.GetIndoorSideItem();
            if (nextItem != null)
            {
                IEnumerable<ControlWireModel> links = flowDirection == FlowDirection.Up
                                                          ? nextItem.GetOutdoorSideCommunications<ControlWireModel>()
                                                          : nextItem.GetIndoorSideCommunications<ControlWireModel>();

                if (nextItem is OutdoorModel || nextItem is IndoorModel)
                {
                    if (links != null && links.Any())
                    {
                        var link = links.ElementAt(0);
                        if (link != null)
                        {
                            count = count + GetBranchesCount(link, flowDirection);
                        }
                    }
                }
                else if (nextItem is WireBranchModel)
                {
                    count++;
                    foreach (var link in links)
                    {
                        count = count + GetBranchesCount(link, flowDirection);
                    }
                }
            }
            return count;
        }

        #endregion
    }
}
