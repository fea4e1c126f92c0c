/*
 * Lays out the items and communications of a principle system on a grid, for either the piping or
 * the wiring schema. Calcucate fills shared static lists, picks the origin and step offsets for
 * the schema, snaps communication ends to their items and runs the model calculations. It then
 * walks the graph from the main pipe or wire: CalculateUnits recurses downstream, placing joints
 * and units and taking each from the free-unit list, and CalculateOutdoors walks upstream from the
 * same root. Piping then gets ball valves and moves loose pipe ends; wiring gets bends on its
 * control wires. Units never reached are put in rows by CalculateFreeUnits. All state is static
 * and only valid within one Calcucate call, so calls must not overlap.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using Vrf;
using Vrf.Core;
using Vrf.Presentation;
using Vrf.Presentation.ViewModels;
using Vrf.Presentation.ViewModels.Principle;
using LanriDor.Design;
using LanriDor.Design.Visuals.Principle;

namespace LanriDor.Classes {
    /// <summary>
    /// Every member is static. The fields under oftenUsedFields are filled at the start of
    /// Calcucate and set back to null in its finally block.
    /// </summary>
    class PrincipleCoordinatesCalculationBeforeMultiHRBoxes {
        #region constant

        /// <summary>
        /// Four unit steps, tried in this order by UpdateLocationForUnconnectedendPoint with a
        /// growing multiplier. CalculateBallValves also adds each of them to every outdoor location
        /// to mark the points next to outdoors as occupied.
        /// </summary>
        private static readonly Point[] _offsets = new[] {new Point(0, -16), new Point(-16, 0), new Point(0, 16), new Point(16, 0)};
        /// <summary>
        /// Row length used by CalculateFreeUnits: the 11th free indoor or adaptor starts a new row
        /// back at the base X.
        /// </summary>
        private const int _maxUnitsCountInRow = 10;

        #endregion

        #region oftenUsedFields

        /// <summary>
        /// Horizontal step between neighbouring items. SetOriginAndOffset sets it to 160 for both
        /// schemas.
        /// </summary>
        private static int _offsetX;
        /// <summary>
        /// Vertical step between rows, negative: -80 for piping and -160 for wiring. Each Add or
        /// Subtract of it moves an item one row along the walk direction.
        /// </summary>
        private static int _offsetY;
        /// <summary>
        /// Where the root item of the downstream walk is put: (0, 80) for piping and (0, 0) for
        /// wiring.
        /// </summary>
        private static Point _principleOrigin;
        /// <summary>
        /// Pipes that had ball valves before their intermediate points were stripped.
        /// CalculateBallValves later inserts a new valve on each of them.
        /// </summary>
        private static List<PipeViewModel> _pipeWithBallValves;
        /// <summary>
        /// Locations claimed during the current walk that may not yet belong to a unit, such as
        /// reserved slots and joints. They are added to the max-X searches so the next item to the
        /// right clears them. CalculateOutdoors clears them before the upstream walk.
        /// </summary>
        private static List<Point> _unitsPoints;
        /// <summary>
        /// Units not yet placed. It starts as every unit that GetUnits returns for the schema. Each
        /// placement goes through RemoveUnitFromFree, and what is left over is placed by
        /// CalculateFreeUnits.
        /// </summary>
        private static List<ItemViewModel> _freeUnits;

        #endregion

        /// <summary>
        /// Orders Type values by simple name, except that IndoorViewModel always sorts after
        /// HeaderViewModel. The reverse pair already gives the same order by name, since "Header"
        /// sorts before "Indoor".
        /// </summary>
        private class SolenoidConnectedItemsComparer : IComparer<Type> {
            public int Compare(Type x, Type y) {
                if (x == typeof (IndoorViewModel) && y == typeof (HeaderViewModel)) {
                    return 1;
                }
                return x.Name.CompareTo(y.Name);
            }
        }

        /// <summary>
        /// Used by CalcucateSolenoid. Right puts the solenoid past the rightmost item at the root's
        /// Y. Down keeps the root's X and lifts it two minor grid steps.
        /// </summary>
        private enum MoveDirection {
            Right,
            Down
        }

        /// <summary>
        /// DownStream follows the indoor side of each communication and UpStream the outdoor side,
        /// as chosen in GetItem and GetCommunications.
        /// </summary>
        private enum CalculationDirection {
            UpStream,
            DownStream
        }

        /// <summary>
        /// Entry point. The static lists must exist before SetOriginAndOffset and the walks run. A
        /// schema other than Piping or Wiring never reaches the try block, because GetUnits throws
        /// NotSupportedException while the free list is being built.
        /// </summary>
        public static void Calcucate(SystemViewModel principleSystem, ActiveSchema activeSchema) {
            _pipeWithBallValves = new List<PipeViewModel>();
            _unitsPoints = new List<Point>();
            // A separate copy, so removals during layout do not touch the system's own view-model
            // collection.
            _freeUnits = new List<ItemViewModel>(GetUnits(principleSystem, activeSchema));
            // The finally block drops the static lists even when layout throws, so no stale items
            // carry over into the next call.
            try {
                SetOriginAndOffset(activeSchema);
                // Communication ends are moved onto their items' current locations before the
                // model calculations run and before any layout begins.
                UpdateLocationForCommunications(principleSystem);
                principleSystem.Model.PerformCalculations();
                // Split systems delegate their placement to SplitSystemBuilder. Other piping
                // systems and all wiring systems use the tree walks in this class.
                if (activeSchema == ActiveSchema.Piping) {
                    if (principleSystem.SplitSystem) {
                        UpdateLocationForPipingSchemeWithSplits(principleSystem);
                    } else {
                        UpdateLocationForPipingScheme(principleSystem);
                    }
                } else if (activeSchema == ActiveSchema.Wiring) {
                    UpdateLocationForWiringScheme(principleSystem);
                }
                // Runs last, because the base row for leftover units is taken from the minimum Y
                // of the units already placed.
                CalculateFreeUnits(principleSystem, activeSchema);
            } finally {
                _pipeWithBallValves = null;
                _unitsPoints = null;
                _freeUnits = null;
            }
        }

        /// <summary>
        /// The free list is emptied first, so CalculateFreeUnits moves nothing in a split system.
        /// Pipes with ball valves are captured before intermediate points are stripped, and the
        /// valves are re-inserted after SplitSystemBuilder has placed the units.
        /// </summary>
        private static void UpdateLocationForPipingSchemeWithSplits(SystemViewModel principleSystem) {
            _freeUnits.Clear();
            _pipeWithBallValves = principleSystem.ViewModels.OfType<PipeViewModel>().Where(pipe => pipe.HasAnyBallValve).ToList();
            foreach (var communication in principleSystem.ViewModels.OfType<CommunicationViewModel>()) {
                RemoveNeedlessPoints(communication);
            }
            SplitSystemBuilder.AllocateSplitUnits(principleSystem, Point.Empty);
            CalculateBallValves(_pipeWithBallValves, principleSystem);
        }

        /// <summary>
        /// Builds an occupied-point list and then tries coarse-to-fine grid steps on each pipe. For
        /// each pipe the steps tried are 128, 64, 32 and 16. After a failure at 16 the step becomes
        /// 8, which is below 16, so that pipe is left without a valve.
        /// </summary>
        private static void CalculateBallValves(IEnumerable<PipeViewModel> pipesWithBallValves, SystemViewModel principleSystem) {
            var principleDrawing = (PrincipleDrawing)DrawingProvider.Drawings.Get(principleSystem);
            // Points taken by every grid visual except pipes, so a valve may sit on a pipe but not
            // on a unit or joint.
            var occupiedPoints = principleDrawing.Layers
                .SelectMany(layer => layer.Visuals.OfType<IGridObject>())
                .Where(visual => visual as Pipe == null)
                .SelectMany(gridObject => gridObject.GetOccupiedPoints())
                .ToList();
            foreach (var outdoorOffset in _offsets) {
                occupiedPoints.AddRange(principleSystem.ViewModels.OfType<OutdoorViewModel>().Select(unit => unit.Location.Add(outdoorOffset)));
            }
            foreach (var pipeViewModel in pipesWithBallValves) {
                var gridStep = 128;
                while (!InsertBallValve(pipeViewModel, occupiedPoints, gridStep)) {
                    gridStep /= 2;
                    if (gridStep < 16) {
                        break;
                    }
                }
            }
            // Pairs with the Get call at the top of this method. The drawing is only needed while
            // the occupied points are gathered and the valves are inserted.
            DrawingProvider.Drawings.Release(principleSystem);
        }

        /// <summary>
        /// Places the outdoor-side item of the main communication one row from the first item, then
        /// lays out everything upstream of it. In piping the row gap is doubled, for example -160
        /// instead of -80, when an outdoor unit faces an indoor first item, or when a heat-recovery
        /// branch faces a branch or a header.
        /// </summary>
        private static void CalculateOutdoors<T>(T mainCommunication, ItemViewModel firstItem, SystemViewModel systemModel, ActiveSchema activeSchema)
            where T : CommunicationViewModel, IDirectedCommunicationViewModel {
            // Points recorded during the downstream walk are dropped, so the upstream max-X
            // searches only see items actually placed plus whatever this walk records.
            _unitsPoints.Clear();
            var outdoor = (ItemViewModel)mainCommunication.GetOutdoorSideItem();
            var offset = _offsetY;
            if (activeSchema == ActiveSchema.Piping) {
                if (outdoor is OutdoorViewModel && firstItem is IndoorViewModel) {
                    offset *= 2;
                } else if (outdoor is PipeBranchViewModel && ((PipeBranchViewModel)outdoor).BranchType == PipeBranchType.HeatRecoveryUnit) {
                    if (firstItem is PipeBranchViewModel || firstItem is HeaderViewModel) {
                        offset *= 2;
                    }
                }
            }
            outdoor.Location = firstItem.Location.Subtract(0, offset);
            RemoveUnitFromFree(outdoor);
            // Joints continue through the recursive walk. An outdoor unit only gets its chain of
            // wired neighbours, placed to its right.
            if (outdoor is PipeBranchViewModel || outdoor is WireBranchViewModel || outdoor is HeaderViewModel) {
                CalculateUnits<T, OutdoorViewModel>(outdoor, CalculationDirection.UpStream, systemModel, activeSchema);
            } else if (outdoor is OutdoorViewModel) {
                CalculateUnitWithWire<T>(outdoor, CalculationDirection.UpStream, outdoor.Location);
            }
        }

        /// <summary>
        /// Lays out a chain of units linked by communications of type T. Each item at the far end
        /// of a communication from item goes one _offsetX to the right of newLocation. Recursion
        /// continues from it only when the communication's item in the walk direction is a unit or
        /// adaptor. For example, from X 0 the chain gets X 160, then 320. Siblings found in the
        /// same loop share one location.
        /// </summary>
        private static void CalculateUnitWithWire<T>(ItemViewModel item, CalculationDirection direction, Point newLocation)
            where T : CommunicationViewModel, IDirectedCommunicationViewModel {
            var wires = GetCommunications<T>(item, direction);
            var offsetedNewLocation = newLocation.Add(_offsetX, 0);
            foreach (T communication in wires) {
                IDirectedCommunicationViewModel directedCommunication = communication;
                // Picks whichever end is not item, because the communication may be stored in
                // either orientation.
                var connectedItem = !directedCommunication.EndPoint1.Item.Equals(item) ? (ItemViewModel)directedCommunication.EndPoint1.Item : (ItemViewModel)directedCommunication.EndPoint2.Item;
                connectedItem.Location = offsetedNewLocation;
                RemoveUnitFromFree(connectedItem);
                var nextItem = GetItem(directedCommunication, direction);
                if (nextItem is UnitViewModel || nextItem is InterfaceAdaptorViewModel) {
                    CalculateUnitWithWire<T>(connectedItem, direction, offsetedNewLocation);
                }
            }
        }

        /// <summary>
        /// Core recursive step. A header goes to CalculateHeader, and a solenoid reached directly
        /// goes to CalcucateSolenoid. Any other item splits on its communications in the walk
        /// direction. With two, the branch with fewer units goes one row further in the walk
        /// direction, while the other goes one _offsetX past the rightmost placed point at the same
        /// Y. With one, the walk continues through it. With none or more than two, the walk stops
        /// here.
        /// </summary>
        private static void CalculateUnits<T, TUnit>(ItemViewModel itemModel, CalculationDirection direction, SystemViewModel systemModel, ActiveSchema activeSchema)
            where T : CommunicationViewModel, IDirectedCommunicationViewModel
            where TUnit : PrincipleItemViewModel {
            RemoveUnitFromFree(itemModel);
            if (itemModel is HeaderViewModel) {
                CalculateHeader<T>((HeaderViewModel)itemModel, direction, systemModel.MinorGridStep);
            } else if (itemModel is SolenoidViewModel) {
                // The solenoid is placed against the item on its outdoor-side pipe. First requires
                // that such a pipe exists.
                var connectedDownPipe = GetCommunications<PipeViewModel>(itemModel, CalculationDirection.UpStream).First();
                CalcucateSolenoid<T, TUnit>(systemModel, ActiveSchema.Piping, connectedDownPipe.EndPoint1.Item, connectedDownPipe, itemModel, MoveDirection.Right);
            } else {
                var communications = GetCommunications<T>(itemModel, direction).ToList();
                if (communications.Count == 2) {
                    T downCommunication, rightCommunication;
                    // Down gets the branch with fewer units. On a tie it gets the second
                    // communication. For example, counts 3 and 1 send the first branch to the
                    // right.
                    GetRightDownCommunications(direction, communications, out downCommunication, out rightCommunication);
                    // Exactly two units below a piping joint are placed as a pair by
                    // CalculateLastBranch, and the walk stops there.
                    if (UnitsCount<T>(itemModel, direction) == 2 && activeSchema == ActiveSchema.Piping) {
                        CalculateLastBranch(itemModel, direction, systemModel, communications);
                    } else {
                        // Despite the variable name, this is the item at the end of the down
                        // communication.
                        var rightItem = GetItem(downCommunication, direction);
                        if (rightItem != null) {
                            // A solenoid feeding more than one indoor is laid out as a multi-port
                            // block kept at this item's X.
                            if (rightItem is SolenoidViewModel && ((SolenoidViewModel)rightItem).IndoorConnectionsCount > 1) {
                                CalcucateSolenoid<T, TUnit>(systemModel, ActiveSchema.Piping, itemModel, downCommunication, rightItem, MoveDirection.Down);
                            } else {
                                // itemForUpdate keeps the first item of the run, which may be a
                                // valve or a solenoid, so that TrySetLocationsForPipeItems can
                                // spread the run's parts. rightItem skips ahead to the joint or
                                // unit at its end.
                                var itemForUpdate = rightItem;
                                rightItem = GetDistributionJointOrUnitByDirection(rightItem, direction);
                                RemoveUnitFromFree(rightItem);
                                rightItem.Location = direction == CalculationDirection.DownStream ? itemModel.Location.Add(0, _offsetY) : itemModel.Location.Subtract(0, _offsetY);
                                // Signed gap between the two items, measured in the walk
                                // direction.
                                int distanceByY = direction == CalculationDirection.DownStream ? rightItem.Location.Y - itemModel.Location.Y : itemModel.Location.Y - rightItem.Location.Y;
                                // In piping a downstream joint is pushed a second row away, which
                                // leaves room for valves on the connecting pipe. The gap is
                                // measured again before the valve run is spread over it.
                                if (rightItem is PipeBranchViewModel || rightItem is WireBranchViewModel || rightItem is HeaderViewModel) {
                                    if (activeSchema == ActiveSchema.Piping) {
                                        rightItem.Location = direction == CalculationDirection.DownStream ? rightItem.Location.Add(0, _offsetY) : rightItem.Location.Subtract(0, _offsetY);
                                        _unitsPoints.Add(rightItem.Location);
                                        distanceByY = direction == CalculationDirection.DownStream ? rightItem.Location.Y - itemModel.Location.Y : itemModel.Location.Y - rightItem.Location.Y;
                                        // Returns the item after any valve run. This is the item
                                        // the recursion below continues from.
                                        rightItem = TrySetLocationsForPipeItems<T>(itemForUpdate, itemModel.Location, direction, systemModel.MinorGridStep, null, distanceByY);
                                    }
                                    CalculateUnits<T, TUnit>(rightItem, direction, systemModel, activeSchema);
                                } else if (rightItem is UnitViewModel || rightItem is InterfaceAdaptorViewModel) {
                                    // For a unit, any valve run on its pipe is spread over -4
                                    // minor steps from this item rather than over the real gap.
                                    rightItem = TrySetLocationsForPipeItems<T>(itemForUpdate, itemModel.Location, direction, systemModel.MinorGridStep, null, -systemModel.MinorGridStep * 4);
                                    CalculateUnitWithWire<T>(rightItem, direction, rightItem.Location);
                                    if (activeSchema == ActiveSchema.Piping) {
                                        _unitsPoints.Add(rightItem.Location);
                                    }
                                }
                            }
                        }
                        // Second branch: the one with more units, or the first communication on a
                        // tie.
                        rightItem = GetItem(rightCommunication, direction);
                        if (rightItem != null) {
                            if (rightItem is SolenoidViewModel && ((SolenoidViewModel)rightItem).IndoorConnectionsCount > 1) {
                                CalcucateSolenoid<T, TUnit>(systemModel, ActiveSchema.Piping, itemModel, rightCommunication, rightItem, MoveDirection.Right);
                            } else {
                                var itemForUpdate = rightItem;
                                rightItem = GetDistributionJointOrUnitByDirection(rightItem, direction);
                                // Rightmost X among recorded points and all placed items of type
                                // TUnit. The branch goes one _offsetX beyond it on this item's
                                // row, so sibling subtrees never overlap horizontally.
                                var maxX = _unitsPoints.Concat(systemModel.ViewModels.OfType<TUnit>().Select(unit => unit.Location))
                                        .Max(unit => unit.X);
                                rightItem.Location = new Point(maxX + _offsetX, itemModel.Location.Y);
                                RemoveUnitFromFree(rightItem);
                                if (activeSchema == ActiveSchema.Piping) {
                                    _unitsPoints.Add(rightItem.Location);
                                }
                                // Horizontal gap, used to spread any valves on the connecting pipe
                                // evenly between the two items.
                                int distanceByX = rightItem.Location.X - itemModel.Location.X;
                                rightItem = TrySetLocationsForPipeItems<T>(itemForUpdate, itemModel.Location, direction, systemModel.MinorGridStep, distanceByX);
                                if (rightItem is PipeBranchViewModel || rightItem is WireBranchViewModel || rightItem is HeaderViewModel) {
                                    CalculateUnits<T, TUnit>(rightItem, direction, systemModel, activeSchema);
                                } else if (rightItem is UnitViewModel || rightItem is InterfaceAdaptorViewModel) {
                                    CalculateUnitWithWire<T>(rightItem, direction, rightItem.Location);
                                }
                            }
                        }
                    }
                } else if (communications.Count == 1) {
                    var item = GetItem(communications[0], direction);
                    if (activeSchema == ActiveSchema.Piping) {
                        // A piping branch that also has a back-calculated pipe keeps its single
                        // successor on its own row. Downstream, the successor goes past every unit
                        // and recorded point. Upstream, it goes one _offsetX across from this
                        // item, and the x computed here goes unused.
                        if (itemModel is PipeBranchViewModel && itemModel.GetEndPoints<PipeViewModel>().Any(connection => connection.Communication.State == DirectionState.BackCalculated)) {
                            var positionsForUpdate = _unitsPoints.Concat(systemModel.ViewModels.OfType<UnitViewModel>().Select(unit => unit.Location));
                            var x = direction == CalculationDirection.DownStream ? positionsForUpdate.Max(unit => unit.X) : 0;
                            item.Location = direction == CalculationDirection.DownStream ? new Point(x + _offsetX, itemModel.Location.Y) : itemModel.Location.Subtract(-_offsetX, 0);
                            RemoveUnitFromFree(item);
                            if (UnitsCount<T>(itemModel, direction) == 2 && activeSchema == ActiveSchema.Piping) {
                                CalculateLastBranch(itemModel, direction, systemModel, communications);
                            }
                            // A next branch is laid out once, by the call after this block.
                            if (item is UnitViewModel || item is InterfaceAdaptorViewModel) {
                                CalculateUnitWithWire<T>(item, direction, item.Location);
                            }
                        } else {
                            // Plain piping case: the successor is one row away in the walk
                            // direction.
                            item.Location = direction == CalculationDirection.DownStream ? itemModel.Location.Add(0, _offsetY) : itemModel.Location.Subtract(0, _offsetY);
                            RemoveUnitFromFree(item);
                        }
                    } else {
                        // Wiring case: the single successor and its chain of units extend to the
                        // right on the same row.
                        item.Location = itemModel.Location.Add(_offsetX, 0);
                        RemoveUnitFromFree(item);
                        CalculateUnitWithWire<T>(item, direction, item.Location);
                    }
                    // Recursion always continues from the successor, whatever branch above placed
                    // it.
                    CalculateUnits<T, TUnit>(item, direction, systemModel, activeSchema);
                }
            }
        }

        /// <summary>
        /// Places a multi-port solenoid, then its connected items side by side. Moving Right leaves
        /// room for its internal parts: 1 slot, or 2, 3 or 4 for 4, 6 or 8 indoor connections. Any
        /// other count keeps 1, and Down uses 0. For example, with 6 connections and a maxX of 480,
        /// the solenoid goes to X 480 + 160·3 = 960.
        /// </summary>
        private static void CalcucateSolenoid<T, TUnit>(SystemViewModel systemModel, ActiveSchema activeSchema, ItemViewModel rootItemModel,
                                                        CommunicationViewModel parentCommunication, ItemViewModel parentItem, MoveDirection direction)
            where T : CommunicationViewModel, IDirectedCommunicationViewModel
            where TUnit : PrincipleItemViewModel {
            var solenoidModel = (SolenoidViewModel)parentItem;
            var itemsInternalPartCount = 0;
            if (direction == MoveDirection.Right) {
                itemsInternalPartCount = 1;
                if (solenoidModel.IndoorConnectionsCount == 4) {
                    itemsInternalPartCount = 2;
                }
                if (solenoidModel.IndoorConnectionsCount == 6) {
                    itemsInternalPartCount = 3;
                }
                if (solenoidModel.IndoorConnectionsCount == 8) {
                    itemsInternalPartCount = 4;
                }
            }
            // Unlike CalculateUnits, this max is taken over all principle items, not just one unit
            // type.
            var maxX = _unitsPoints.Concat(systemModel.ViewModels.OfType<PrincipleItemViewModel>().Select(unit => unit.Location)).Max(unit => unit.X);
            var x = direction == MoveDirection.Down ? rootItemModel.Location.X : maxX + _offsetX * itemsInternalPartCount;
            var y = direction == MoveDirection.Right ? rootItemModel.Location.Y : rootItemModel.Location.Y - systemModel.MinorGridStep * 2;
            ((SolenoidViewModel)parentItem).Location = new Point(x, y);
            // Both counters are shared by reference across the two loops below. Indoors and
            // branches take the first positions and slots, and nested headers and solenoids follow
            // after them.
            var currentSlotInSolenoid = 0;
            var currentConnectedItemPosition = 0;
            foreach (var point in parentItem.GetEndPoints<T>().Where(ep => ep.OppositeEndPoint.Item is IndoorViewModel || ep.OppositeEndPoint.Item is PipeBranchViewModel)) {
                BuildItem<T, TUnit>(systemModel, activeSchema, rootItemModel, parentCommunication, parentItem, itemsInternalPartCount, maxX, ref currentSlotInSolenoid, ref currentConnectedItemPosition, point);
            }
            foreach (var point in parentItem.GetEndPoints<T>().Where(ep => ep.OppositeEndPoint.Item is HeaderViewModel || ep.OppositeEndPoint.Item is SolenoidViewModel)) {
                BuildItem<T, TUnit>(systemModel, activeSchema, rootItemModel, parentCommunication, parentItem, itemsInternalPartCount, maxX, ref currentSlotInSolenoid, ref currentConnectedItemPosition, point);
            }
        }

        /// <summary>
        /// Places one item hanging off a solenoid port. distanceByX receives the solenoid's
        /// internal part count, and the item's X is maxX + _offsetX·(distanceByX + position). For
        /// example, with 2 parts and position 3 the offset is 5·160 = 800. The pipe back to the
        /// parent, non-pipe links and loose ends are skipped, and such ends advance neither
        /// counter.
        /// </summary>
        private static void BuildItem<T, TUnit>(SystemViewModel systemModel, ActiveSchema activeSchema, ItemViewModel rootItemModel, CommunicationViewModel parentCommunication,
                                                ItemViewModel parentItem, int distanceByX, int maxX, ref int currentSlotInSolenoid, ref int currentConnectedItemPosition, IEndPoint<T, ItemViewModelBase> point)
            where T : CommunicationViewModel, IDirectedCommunicationViewModel
            where TUnit : PrincipleItemViewModel {
            if (point.Communication != parentCommunication && point.Communication is PipeViewModel && point.OppositeEndPoint.Item != null) {
                // Pipes with a downstream capacity above 16 take two solenoid slots, all others
                // take one. This matches the port spacing in UpdateLocationForCommunications.
                var itemsSlotsCount = ((PipeViewModel)point.Communication).Model.LegacyModel.downstreamCapacity > 16f ? 2 : 1;
                var itemViewModelBase = (ItemViewModel)point.OppositeEndPoint.Item;
                if (itemViewModelBase is SolenoidViewModel) {
                    // A nested solenoid stays on the root's row and is laid out recursively, with
                    // this solenoid as its root.
                    itemViewModelBase.Location = new Point(maxX + _offsetX * (distanceByX + currentConnectedItemPosition), rootItemModel.Location.Y);
                    CalcucateSolenoid<T, TUnit>(systemModel, ActiveSchema.Piping, parentItem, point.Communication, itemViewModelBase, MoveDirection.Right);
                } else if (itemViewModelBase is HeaderViewModel) {
                    itemViewModelBase.Location = new Point(maxX + _offsetX * (distanceByX + currentConnectedItemPosition), rootItemModel.Location.Y);
                } else {
                    // Branches drop two rows below the root, and indoors and other items drop
                    // three.
                    itemViewModelBase.Location = new Point(maxX + _offsetX * (distanceByX + currentConnectedItemPosition),
                                                           rootItemModel.Location.Y + (itemViewModelBase is PipeBranchViewModel ? _offsetY * 2 : _offsetY * 3));
                    RemoveUnitFromFree(itemViewModelBase);
                    _unitsPoints.Add(itemViewModelBase.Location);
                    // The item in slot 0 gets no bend points. Later slots get bends so their pipes
                    // leave the solenoid at their own port X, one minor step apart.
                    if (currentSlotInSolenoid > 0) {
                        if (itemViewModelBase is PipeBranchViewModel) {
                            if (currentSlotInSolenoid == 1) {
                                // The first slot needs one corner: at the port's X on the item's
                                // row.
                                var allocatingPoint = new CommunicationPointViewModel(new Point(parentItem.Location.X + currentSlotInSolenoid * systemModel.MinorGridStep, itemViewModelBase.Location.Y));
                                point.Communication.InsertPointBefore(allocatingPoint, point.OppositeEndPoint.CommunicationPoint);
                            } else {
                                // Deeper slots bend at a Y that grows by one minor step per slot,
                                // counted from _offsetY rather than from the solenoid's Y. This
                                // keeps parallel runs apart.
                                var allocatingPointY = _offsetY + currentSlotInSolenoid * systemModel.MinorGridStep;
                                var allocatingPoint = new CommunicationPointViewModel(new Point(parentItem.Location.X + currentSlotInSolenoid * systemModel.MinorGridStep, allocatingPointY));
                                point.Communication.InsertPointBefore(allocatingPoint, point.OppositeEndPoint.CommunicationPoint);
                                allocatingPoint = new CommunicationPointViewModel(new Point(itemViewModelBase.Location.X, allocatingPointY));
                                point.Communication.InsertPointBefore(allocatingPoint, point.OppositeEndPoint.CommunicationPoint);
                            }
                        }
                        if (itemViewModelBase is IndoorViewModel) {
                            // Indoors use one step less than a branch in the same slot.
                            var allocatingPointY = _offsetY + (currentSlotInSolenoid - 1) * systemModel.MinorGridStep;
                            var allocatingPoint = new CommunicationPointViewModel(new Point(parentItem.Location.X + currentSlotInSolenoid * systemModel.MinorGridStep, allocatingPointY));
                            point.Communication.InsertPointBefore(allocatingPoint, point.OppositeEndPoint.CommunicationPoint);
                            allocatingPoint = new CommunicationPointViewModel(new Point(itemViewModelBase.Location.X, allocatingPointY));
                            point.Communication.InsertPointBefore(allocatingPoint, point.OppositeEndPoint.CommunicationPoint);
                        }
                    }
                }
                if (itemViewModelBase is PipeBranchViewModel || itemViewModelBase is WireBranchViewModel || itemViewModelBase is HeaderViewModel) {
                    CalculateUnits<T, TUnit>(itemViewModelBase, CalculationDirection.DownStream, systemModel, activeSchema);
                } else if (itemViewModelBase is UnitViewModel || itemViewModelBase is InterfaceAdaptorViewModel) {
                    CalculateUnitWithWire<T>(itemViewModelBase, CalculationDirection.DownStream, itemViewModelBase.Location);
                }
                // An item with no units downstream still takes one position, so the next sibling
                // never shares its X.
                var itemUnitsCount = UnitsCount<T>(itemViewModelBase, CalculationDirection.DownStream);
                currentSlotInSolenoid += itemsSlotsCount;
                currentConnectedItemPosition += itemUnitsCount > 0 ? itemUnitsCount : 1;
            }
        }

        /// <summary>
        /// Skips over ball valves and solenoids by following the first pipe in the direction. It
        /// returns the first joint or unit reached, or the item itself when it is neither.
        /// </summary>
        private static ItemViewModel GetDistributionJointOrUnitByDirection(ItemViewModel itemViewModel, CalculationDirection calculationDirection) {
            var rightItem = itemViewModel;
            while (rightItem is SimpleBallValveViewModel || rightItem is SolenoidViewModel) {
                rightItem = GetItem(calculationDirection == CalculationDirection.DownStream ? rightItem.GetIndoorSidePipes().First() : rightItem.GetOutdoorSidePipes().First(), calculationDirection);
            }
            return rightItem;
        }

        /// <summary>
        /// Spreads a run of valves and solenoids evenly between location and the item at the end of
        /// the run. Each step is the distance divided by the part count plus one, using integer
        /// division, and each part is snapped to the grid. For example, two valves over a
        /// distanceByY of -160 get steps of -53. Every caller passes exactly one of the two
        /// distances. A null or other item is returned unchanged.
        /// </summary>
        private static ItemViewModel TrySetLocationsForPipeItems<T>(ItemViewModel itemModel, Point location, CalculationDirection calculationDirection, int minorGridStep,
                                                                    int? distanceByX = null, int? distanceByY = null)
            where T : CommunicationViewModel, IDirectedCommunicationViewModel {
            if (itemModel is SolenoidViewModel || itemModel is SimpleBallValveViewModel) {
                var internalPartsOfPipe = GetListOfItemsUntilDistributionJointOrUnit(itemModel, calculationDirection).ToList();
                var communicationPointPartCount = internalPartsOfPipe.Count() + 1;
                var previousPoint = location;
                foreach (var internalPart in internalPartsOfPipe) {
                    // Each part is placed relative to the previous part's snapped location, so
                    // snapping errors do not add up across the run.
                    var location1 = distanceByX != null ? previousPoint.Add(distanceByX.Value / communicationPointPartCount, 0) : previousPoint.Add(0, distanceByY.Value / communicationPointPartCount);
                    if (calculationDirection == CalculationDirection.UpStream) {
                        // Upstream reverses only the vertical step. The horizontal distance is
                        // already signed by the caller.
                        location1 = distanceByX != null ? previousPoint.Add(distanceByX.Value / communicationPointPartCount, 0) : previousPoint.Subtract(0, distanceByY.Value / communicationPointPartCount);
                    }
                    internalPart.Location = location1.SnapToGrid(minorGridStep);
                    previousPoint = internalPart.Location;
                }
                // The item past the last part of the run, found through that part's first
                // communication in the walk direction.
                return GetItem(GetCommunications<T>(internalPartsOfPipe[internalPartsOfPipe.Count - 1], calculationDirection).First(), calculationDirection);
            }
            return itemModel;
        }

        /// <summary>
        /// Lazily yields the consecutive valves and solenoids starting at itemViewModel, each
        /// reached through the first pipe in the direction.
        /// </summary>
        private static IEnumerable<ItemViewModel> GetListOfItemsUntilDistributionJointOrUnit(ItemViewModel itemViewModel, CalculationDirection calculationDirection) {
            var item = itemViewModel;
            while (item is SimpleBallValveViewModel || item is SolenoidViewModel) {
                yield return item;
                var connectedDownPipe = calculationDirection == CalculationDirection.DownStream ? item.GetIndoorSidePipes().First() : item.GetOutdoorSidePipes().First();
                item = GetItem(connectedDownPipe, calculationDirection);
            }
        }

        /// <summary>
        /// Piping lays out units only. Wiring also lays out interface adaptors.
        /// </summary>
        private static IEnumerable<ItemViewModel> GetUnits(SystemViewModel principleSystem, ActiveSchema activeSchema) {
            if (activeSchema == ActiveSchema.Piping) {
                return principleSystem.ViewModels.OfType<UnitViewModel>().Cast<ItemViewModel>();
            }
            if (activeSchema == ActiveSchema.Wiring) {
                return principleSystem.ViewModels.OfType<UnitViewModel>().Cast<ItemViewModel>().Concat(principleSystem.ViewModels.OfType<InterfaceAdaptorViewModel>().Cast<ItemViewModel>());
            }
            throw new NotSupportedException();
        }

        /// <summary>
        /// Lays out a non-split piping system from the indoor side of the main pipe. If that item
        /// is a valve or solenoid, the joint past the run becomes the root, and the run is spread
        /// between the origin area and that joint. Without a main pipe view model, nothing is
        /// placed and every unit stays free.
        /// </summary>
        private static void UpdateLocationForPipingScheme(SystemViewModel principleSystem) {
            var mainPipeModel = principleSystem.Model.GetMainPipe();
            var firstMainPipe = principleSystem.ViewModels.OfType<PipeViewModel>().FirstOrDefault(pipe => pipe.Model == mainPipeModel);
            var pipingTypeDirection = CalculationDirection.DownStream;
            if (firstMainPipe != null) {
                var rootItemModel = (ItemViewModel)firstMainPipe.GetIndoorSideItem();
                rootItemModel.Location = _principleOrigin;
                if (rootItemModel is IndoorViewModel) {
                    // An indoor root sits one row from the origin.
                    rootItemModel.Location = _principleOrigin.Add(0, _offsetY);
                } else if (rootItemModel is SolenoidViewModel || rootItemModel is SimpleBallValveViewModel) {
                    rootItemModel.Location = _principleOrigin;
                    var downPipe = GetCommunications<PipeViewModel>(rootItemModel, pipingTypeDirection).FirstOrDefault();
                    if (downPipe != null) {
                        var distributionJoint = GetDistributionJointOrUnitByDirection(rootItemModel, CalculationDirection.DownStream);
                        if (distributionJoint is PipeBranchViewModel || distributionJoint is HeaderViewModel) {
                            // A branch or header after the run takes the origin itself, and other
                            // items sit one row away.
                            distributionJoint.Location = _principleOrigin;
                        } else {
                            distributionJoint.Location = _principleOrigin.Add(0, _offsetY);
                        }
                        // Default start of the valve run: four minor steps from the origin.
                        var rootItemForDistributionJoint = _principleOrigin.Add(0, principleSystem.MinorGridStep * 4);
                        var indoorOffset = distributionJoint is IndoorViewModel ? principleSystem.MinorGridStep : 0;
                        var firstUnit = GetDistributionJointOrUnitByDirection(rootItemModel, CalculationDirection.UpStream);
                        // When the item upstream of the run is also a joint, the run starts two
                        // rows back, or at the origin when the downstream end is an indoor.
                        if (firstUnit is PipeBranchViewModel || firstUnit is HeaderViewModel) {
                            if (distributionJoint is PipeBranchViewModel || distributionJoint is HeaderViewModel) {
                                rootItemForDistributionJoint = _principleOrigin.Subtract(0, _offsetY * 2);
                            } else if (distributionJoint is IndoorViewModel) {
                                rootItemForDistributionJoint = _principleOrigin;
                            }
                        }
                        // Negated gap between the run's start and the joint. indoorOffset shortens
                        // it by one minor step when the joint is an indoor.
                        int distanceByY = -(rootItemForDistributionJoint.Y - distributionJoint.Location.Y - indoorOffset);
                        TrySetLocationsForPipeItems<PipeViewModel>(rootItemModel, rootItemForDistributionJoint, pipingTypeDirection, principleSystem.MinorGridStep, null, distanceByY);
                        // The downstream walk and the upstream walk both start from the joint, not
                        // from the valve.
                        rootItemModel = distributionJoint;
                    }
                }
                RemoveUnitFromFree(rootItemModel);
                // Taken before the intermediate points are stripped below, so the list reflects
                // the pipes' points as they were.
                _pipeWithBallValves = principleSystem.ViewModels.OfType<PipeViewModel>().Where(pipe => pipe.HasAnyBallValve).ToList();
                foreach (var communication in principleSystem.ViewModels.OfType<CommunicationViewModel>()) {
                    RemoveNeedlessPoints(communication);
                }
                CalculateUnits<PipeViewModel, IndoorViewModel>(rootItemModel, pipingTypeDirection, principleSystem, ActiveSchema.Piping);
                CalculateOutdoors(firstMainPipe, rootItemModel, principleSystem, ActiveSchema.Piping);
                // Items have moved, so communication ends are snapped to them again before loose
                // ends and valves are placed.
                UpdateLocationForCommunications(principleSystem);
                ProcessPipesWithOneConnection(principleSystem);
                CalculateBallValves(_pipeWithBallValves, principleSystem);
            }
        }

        /// <summary>
        /// Lays out a wiring system from the indoor side of the main control wire, then routes
        /// every control wire. With no main wire, all control wires are removed and the units stay
        /// free.
        /// </summary>
        private static void UpdateLocationForWiringScheme(SystemViewModel principleSystem) {
            var mainWireModel = principleSystem.Model.GetMainWire();
            var mainWire = principleSystem.ViewModels.OfType<ControlWireViewModel>().FirstOrDefault(wire => wire.Model == mainWireModel);
            if (mainWire != null) {
                var rootItemModel = (ItemViewModel)mainWire.GetIndoorSideItem();
                rootItemModel.Location = _principleOrigin;
                RemoveUnitFromFree(rootItemModel);
                foreach (var communication in principleSystem.ViewModels.OfType<CommunicationViewModel>()) {
                    RemoveNeedlessPoints(communication);
                }
                CalculateUnits<ControlWireViewModel, PrincipleItemViewModel>(rootItemModel, CalculationDirection.DownStream, principleSystem, ActiveSchema.Wiring);
                CalculateOutdoors(mainWire, rootItemModel, principleSystem, ActiveSchema.Wiring);
                CalculateControlWires(principleSystem, mainWire);
            } else {
                // ToList takes a snapshot, because removing a wire changes the view-model
                // collection being enumerated.
                foreach (var wire in principleSystem.ViewModels.OfType<ControlWireViewModel>().ToList()) {
                    wire.Remove();
                }
            }
        }

        /// <summary>
        /// All wires share one occupied-point list in a fixed order: upstream wires, then
        /// downstream wires, then the main wire. Bends chosen earlier exclude those points from
        /// later wires.
        /// </summary>
        private static void CalculateControlWires(SystemViewModel principleSystem, ControlWireViewModel mainWire) {
            var occupiedPoints = new List<Point>();
            var allDownWires = GetNextControlWiresByDirection(mainWire, CalculationDirection.DownStream).ToList();
            var allUpWires = GetNextControlWiresByDirection(mainWire, CalculationDirection.UpStream).ToList();
            CalculateControlWiresByDirection(principleSystem, allUpWires, occupiedPoints, CalculationDirection.UpStream);
            CalculateControlWiresByDirection(principleSystem, allDownWires, occupiedPoints, CalculationDirection.DownStream);
            ProcessSingleWireLocations(principleSystem, mainWire, occupiedPoints);
        }

        /// <summary>
        /// Depth-first: each wire is routed before the wires beyond it in the same direction.
        /// </summary>
        private static void CalculateControlWiresByDirection(SystemViewModel principleSystem, IEnumerable<ControlWireViewModel> wires, IList<Point> occupiedPoints,
                                                             CalculationDirection direction) {
            if (wires.Any()) {
                foreach (var wire in wires) {
                    ProcessSingleWireLocations(principleSystem, wire, occupiedPoints);
                    var allUpWires = GetNextControlWiresByDirection(wire, direction).ToList();
                    CalculateControlWiresByDirection(principleSystem, allUpWires, occupiedPoints, direction);
                }
            }
        }

        /// <summary>
        /// Yields the other control wires attached to the item at this wire's far end in the
        /// direction. A missing item yields nothing.
        /// </summary>
        private static IEnumerable<ControlWireViewModel> GetNextControlWiresByDirection(ControlWireViewModel wire, CalculationDirection direction) {
            var item = direction == CalculationDirection.DownStream ? wire.GetIndoorSideItem() : wire.GetOutdoorSideItem();
            if (item == null) {
                yield break;
            }
            foreach (var point in item.GetEndPoints(typeof (ControlWireViewModel))) {
                if (point.Communication != null && point.Communication != wire) {
                    yield return (ControlWireViewModel)point.Communication;
                }
            }
        }

        /// <summary>
        /// A wire with neither end connected is left as it is.
        /// </summary>
        private static void ProcessSingleWireLocations(SystemViewModel principleSystem, ControlWireViewModel wire, IList<Point> occupiedPoints) {
            if (wire.EndPoint1.IsConnected && wire.EndPoint2.IsConnected) {
                CalculateConnectedWire(principleSystem, wire, occupiedPoints);
            }
            if (wire.EndPoint1.IsConnected && !wire.EndPoint2.IsConnected) {
                CalculateWireWithOneConnection(principleSystem, wire.EndPoint1, occupiedPoints, true);
            }
            if (!wire.EndPoint1.IsConnected && wire.EndPoint2.IsConnected) {
                CalculateWireWithOneConnection(principleSystem, wire.EndPoint2, occupiedPoints, false);
            }
        }

        /// <summary>
        /// Cuts the wire down to two points by removing points from its loose end. The connected
        /// end is pinned to the item's outdoor-side connection point. The loose end sits one minor
        /// step past the selected connection point, on the side given by IsPositionTop. For other
        /// items, it sits one minor step below the item's Y.
        /// </summary>
        private static void CalculateWireWithOneConnection(SystemViewModel principleSystem, IEndPoint<CommunicationViewModel, ItemViewModel> endPoint, IList<Point> occupiedPoints, bool isStartConnected) {
            var controlWireViewModel = (ControlWireViewModel)endPoint.Communication;
            if (controlWireViewModel.Points.Count > 2) {
                while (controlWireViewModel.Points.Count != 2) {
                    if (isStartConnected) {
                        controlWireViewModel.RemoveLastPoint();
                    } else {
                        controlWireViewModel.RemoveFirstPoint();
                    }
                }
            }
            var wireItem = endPoint.Item as PrincipleItemViewModel;
            if (wireItem != null) {
                var pointFirst = SelectConnectionPoint(controlWireViewModel, wireItem.WireConnection);
                var pointSecond = new Point(pointFirst.X, wireItem.WireConnection.IsPositionTop ? pointFirst.Y + principleSystem.MinorGridStep : pointFirst.Y - principleSystem.MinorGridStep);
                if (isStartConnected) {
                    controlWireViewModel.StartPoint.Location = (Point)wireItem.WireConnection.OutdoorSidePoint;
                    controlWireViewModel.EndPoint.Location = pointSecond;
                } else {
                    controlWireViewModel.StartPoint.Location = pointSecond;
                    controlWireViewModel.EndPoint.Location = (Point)wireItem.WireConnection.OutdoorSidePoint;
                }
                // Only the principle-item case reserves the loose end's point.
                occupiedPoints.Add(pointSecond);
            } else {
                if (isStartConnected) {
                    controlWireViewModel.StartPoint.Location = endPoint.Item.Location;
                    controlWireViewModel.EndPoint.Location = new Point(endPoint.Item.Location.X, endPoint.Item.Location.Y - principleSystem.MinorGridStep);
                } else {
                    controlWireViewModel.StartPoint.Location = new Point(endPoint.Item.Location.X, endPoint.Item.Location.Y - principleSystem.MinorGridStep);
                    controlWireViewModel.EndPoint.Location = endPoint.Item.Location;
                }
            }
        }

        /// <summary>
        /// Routes a wire with both ends connected. Each principle-item end goes to its connection
        /// point, followed by a bend one minor step off it. Items sharing an X get a second bend at
        /// the item's X. When both items share a Y, the end that is a wire branch is moved to the
        /// last bend's Y, along with everything hanging off it.
        /// </summary>
        private static void CalculateConnectedWire(SystemViewModel principleSystem, ControlWireViewModel controlWireViewModel, IList<Point> occupiedPoints) {
            // Two branch ends are joined directly, with no bends.
            if (IsBranchToBranchControlWire(controlWireViewModel)) {
                controlWireViewModel.EndPoint1.CommunicationPoint.Location = controlWireViewModel.EndPoint1.Item.Location;
                controlWireViewModel.EndPoint2.CommunicationPoint.Location = controlWireViewModel.EndPoint2.Item.Location;
                return;
            }
            double verticalLocation = 0;
            var wireItemFirst = controlWireViewModel.EndPoint1.Item as PrincipleItemViewModel;
            if (wireItemFirst != null) {
                var pointFirst = SelectConnectionPoint(controlWireViewModel, wireItemFirst.WireConnection);
                controlWireViewModel.EndPoint1.CommunicationPoint.Location = pointFirst;
                var oppositePoint = GetItemConnectionPointLocation(controlWireViewModel.EndPoint1.OppositeEndPoint.Item);
                var intermidiatePoint = FindIntermidiatePoint(pointFirst, oppositePoint, occupiedPoints, wireItemFirst.WireConnection.IsPositionTop, principleSystem.MinorGridStep);
                var firstIntermediatePoint = new CommunicationPointViewModel(intermidiatePoint);
                controlWireViewModel.InsertPointAfter(firstIntermediatePoint, controlWireViewModel.StartPoint);
                // verticalLocation ends up as the Y of the last bend made. The second end's bend
                // wins when both ends are principle items.
                verticalLocation = intermidiatePoint.Y;
                if (IsCommunicationWillBeVertical(controlWireViewModel)) {
                    var secondIntermediatePoint = new Point(wireItemFirst.Location.X, intermidiatePoint.Y);
                    controlWireViewModel.InsertPointAfter(new CommunicationPointViewModel(secondIntermediatePoint), firstIntermediatePoint);
                }
            } else {
                controlWireViewModel.EndPoint1.CommunicationPoint.Location = controlWireViewModel.EndPoint1.Item.Location;
            }
            var wireItemSecond = controlWireViewModel.EndPoint2.Item as PrincipleItemViewModel;
            if (wireItemSecond != null) {
                var pointSecond = SelectConnectionPoint(controlWireViewModel, wireItemSecond.WireConnection);
                controlWireViewModel.EndPoint2.CommunicationPoint.Location = pointSecond;
                var oppositePoint = GetItemConnectionPointLocation(controlWireViewModel.EndPoint2.OppositeEndPoint.Item);
                var intermidiatePoint = FindIntermidiatePoint(pointSecond, oppositePoint, occupiedPoints, wireItemSecond.WireConnection.IsPositionTop, principleSystem.MinorGridStep);
                var firstIntermediatePoint = new CommunicationPointViewModel(intermidiatePoint);
                controlWireViewModel.InsertPointBefore(firstIntermediatePoint, controlWireViewModel.EndPoint);
                verticalLocation = intermidiatePoint.Y;
                if (IsCommunicationWillBeVertical(controlWireViewModel)) {
                    var secondIntermediatePoint = new Point(wireItemSecond.Location.X, intermidiatePoint.Y);
                    controlWireViewModel.InsertPointBefore(new CommunicationPointViewModel(secondIntermediatePoint), firstIntermediatePoint);
                }
            } else {
                controlWireViewModel.EndPoint2.CommunicationPoint.Location = controlWireViewModel.EndPoint2.Item.Location;
            }
            // The early return above leaves at most one end without a principle item here, and
            // only that end is moved.
            if (IsCommunicationWillBeHorizontal(controlWireViewModel)) {
                if (wireItemFirst == null) {
                    MoveWireBranchToOffset(controlWireViewModel.EndPoint1, (int)verticalLocation);
                }
                if (wireItemSecond == null) {
                    MoveWireBranchToOffset(controlWireViewModel.EndPoint2, (int)verticalLocation);
                }
            }
        }

        /// <summary>
        /// The indoor-side point is used only when the wire has a valid direction and its state is
        /// Calculated. Otherwise the outdoor-side point is used.
        /// </summary>
        private static Point SelectConnectionPoint(ControlWireViewModel controlWireViewModel, WireConnection wireConnection) {
            return controlWireViewModel.HasValidDirection && controlWireViewModel.State == DirectionState.Calculated ? (Point)wireConnection.IndoorSidePoint : (Point)wireConnection.OutdoorSidePoint;
        }

        private static bool IsBranchToBranchControlWire(ControlWireViewModel controlWireViewModel) {
            var wireItemFirst = controlWireViewModel.EndPoint1.Item as PrincipleItemViewModel;
            var wireItemSecond = controlWireViewModel.EndPoint2.Item as PrincipleItemViewModel;
            return wireItemFirst == null && wireItemSecond == null;
        }

        /// <summary>
        /// Principle items are reached at their outdoor-side wire point, and other items at their
        /// location.
        /// </summary>
        private static Point GetItemConnectionPointLocation(ItemViewModel itemViewModel) {
            var pointPrincipleItem = itemViewModel as PrincipleItemViewModel;
            if (pointPrincipleItem != null) {
                return (Point)pointPrincipleItem.WireConnection.OutdoorSidePoint;
            }
            return itemViewModel.Location;
        }

        private static bool IsCommunicationWillBeHorizontal(CommunicationViewModel controlWireViewModel) {
            var pointFirst = controlWireViewModel.EndPoint1.Item.Location;
            var pointSecond = controlWireViewModel.EndPoint2.Item.Location;
            return MathUtils.Equals(pointFirst.Y, pointSecond.Y);
        }

        private static bool IsCommunicationWillBeVertical(CommunicationViewModel controlWireViewModel) {
            var pointFirst = controlWireViewModel.EndPoint1.Item.Location;
            var pointSecond = controlWireViewModel.EndPoint2.Item.Location;
            return MathUtils.Equals(pointFirst.X, pointSecond.X);
        }

        /// <summary>
        /// Picks a free bend point for a wire leaving locationPoint. Candidates are the corner
        /// points around it at twice the step, kept only at one step above or below it as
        /// isPositionTop decides, minus those already occupied. One candidate is used as it is.
        /// Otherwise the one nearest oppositePoint is taken, with the lowest X on ties. With no
        /// candidates left, First throws. The chosen point is then reserved.
        /// </summary>
        private static Point FindIntermidiatePoint(Point locationPoint, Point oppositePoint, IList<Point> occupiedPoints, bool isPositionTop, int step) {
            var cornerPoints = locationPoint.GetCornerPointsAroundPoint(step * 2).ToList();
            var appropriatePointsY = isPositionTop ? locationPoint.Y + step : locationPoint.Y - step;
            var intermidiatePoints = cornerPoints.Where(point => MathUtils.Equals(point.Y, appropriatePointsY)).Except(occupiedPoints).ToList();
            var intermidiatePoint = intermidiatePoints.Count == 1 ? intermidiatePoints.Single() :
                intermidiatePoints.OrderBy(p => p.X).First(ip => MathUtils.Equals(ip.Distance(oppositePoint), intermidiatePoints.Min(p => p.Distance(oppositePoint))));
            occupiedPoints.Add(intermidiatePoint);
            return intermidiatePoint;
        }

        /// <summary>
        /// Moves only the Y of the end's communication point and keeps its X.
        /// </summary>
        private static void MoveEndPointToOffset(IEndPoint<CommunicationViewModel, ItemViewModel> endPoint, int communicationY) {
            var communicationPointLocation = new Point(endPoint.CommunicationPoint.Location.X, communicationY);
            endPoint.CommunicationPoint.Location = communicationPointLocation;
        }

        /// <summary>
        /// Moves a wire branch and all its control-wire ends to one Y. The move recurses through
        /// wires that are not vertical into further wire branches, but never into principle items.
        /// The item moves last.
        /// </summary>
        private static void MoveWireBranchToOffset(IEndPoint<CommunicationViewModel, ItemViewModel> endPoint, int communicationY) {
            var connections = endPoint.Item.GetEndPoints<ControlWireViewModel>();
            MoveEndPointToOffset(endPoint, communicationY);
            foreach (IEndPoint<ControlWireViewModel, ItemViewModelBase> connectedEndPoint in connections) {
                var iEndPoint = (IEndPoint<CommunicationViewModel, ItemViewModel>)connectedEndPoint;
                if (iEndPoint != endPoint) {
                    MoveEndPointToOffset(iEndPoint, communicationY);
                    if (iEndPoint.OppositeEndPoint.IsConnected && !IsCommunicationWillBeVertical(iEndPoint.Communication) && !(iEndPoint.OppositeEndPoint.Item is PrincipleItemViewModel)) {
                        MoveWireBranchToOffset(iEndPoint.OppositeEndPoint, communicationY);
                    }
                }
            }
            endPoint.Item.Location = new Point(endPoint.Item.Location.X, communicationY);
        }

        /// <summary>
        /// Items that were never units, or were already removed, are ignored, so any item may be
        /// passed in.
        /// </summary>
        private static void RemoveUnitFromFree(ItemViewModel itemViewModel) {
            if (_freeUnits.Contains(itemViewModel)) {
                _freeUnits.Remove(itemViewModel);
            }
        }

        /// <summary>
        /// Places the last two units under a joint. unit1 goes one row away, and unit2 goes one row
        /// away and one _offsetX across. unit2's pipe gets a corner back on the joint's row, before
        /// its last point. With only unit1, the diagonal slot is recorded so later max-X searches
        /// still clear it. Any valve runs are spread first, over -4 minor steps.
        /// </summary>
        private static void CalculateLastBranch<T>(ItemViewModel item, CalculationDirection direction, SystemViewModel system, List<T> communications) where T : CommunicationViewModel, IDirectedCommunicationViewModel {
            var unit1 = GetItem(communications[0], direction);
            // With a single communication, unit2 is null, and TrySetLocationsForPipeItems hands
            // that null straight back.
            var unit2 = communications.Count > 1 ? GetItem(communications[1], direction) : null;
            if (direction == CalculationDirection.DownStream) {
                unit1 = TrySetLocationsForPipeItems<T>(unit1, item.Location, direction, system.MinorGridStep, null, -system.MinorGridStep * 4);
                unit2 = TrySetLocationsForPipeItems<T>(unit2, item.Location.Add(_offsetX, 0), direction, system.MinorGridStep, null, -system.MinorGridStep * 4);
                if (unit1 != null) {
                    unit1.Location = item.Location.Add(0, _offsetY);
                    RemoveUnitFromFree(unit1);
                }
                var point = item.Location.Add(_offsetX, _offsetY);
                if (unit2 != null) {
                    unit2.Location = point;
                    RemoveUnitFromFree(unit2);
                    var communication = communications[1];
                    communication.InsertPointBefore(new CommunicationPointViewModel(unit2.Location.Subtract(0, _offsetY)), communication.Points[communication.Points.Count - 1]);
                } else if (unit1 != null) {
                    _unitsPoints.Add(point);
                }
            } else {
                unit1 = TrySetLocationsForPipeItems<T>(unit1, item.Location, direction, system.MinorGridStep, null, -system.MinorGridStep * 4);
                unit2 = TrySetLocationsForPipeItems<T>(unit2, item.Location.Add(_offsetX, 0), direction, system.MinorGridStep, null, -system.MinorGridStep * 4);
                if (unit1 != null) {
                    unit1.Location = item.Location.Subtract(0, _offsetY);
                    RemoveUnitFromFree(unit1);
                }
                var point = item.Location.Add(_offsetX, -_offsetY);
                if (unit2 != null) {
                    unit2.Location = point;
                    RemoveUnitFromFree(unit2);
                    communications[1].InsertPointBefore(new CommunicationPointViewModel(unit2.Location.Add(0, _offsetY)), communications[1].Points[communications[1].Points.Count - 1]);
                } else if (unit1 != null) {
                    _unitsPoints.Add(point);
                }
            }
        }

        /// <summary>
        /// Places leftover units in bands below the lowest placed unit, starting from X 0. The band
        /// step is 2·-80 = -160 in piping and -160 in wiring. Outdoors share one row one step from
        /// the base, and indoors start at two steps in rows of ten. Adaptors start two steps past
        /// the indoors' last row. If the last indoor row was full, the wrap has already taken one
        /// more step, so adaptors start three steps below it. Each unit is disconnected first.
        /// </summary>
        private static void CalculateFreeUnits(SystemViewModel principleSystem, ActiveSchema activeSchema) {
            var unitsPoints = GetUnits(principleSystem, activeSchema).Except(_freeUnits).Select(unit => unit.Location).ToList();
            var basePoint = new Point(0, unitsPoints.Count > 0 ? unitsPoints.Min(point => point.Y) : 0);
            var offset = activeSchema == ActiveSchema.Piping ? _offsetY * 2 : _offsetY;
            var point1 = basePoint.Add(0, offset);
            foreach (var outdoor in _freeUnits.OfType<OutdoorViewModel>()) {
                outdoor.DisconnectAll();
                outdoor.Location = point1;
                point1 = point1.Add(_offsetX, 0);
            }
            point1 = basePoint.Add(0, offset * 2);
            var unitsCountInRow = 0;
            foreach (var indoor in _freeUnits.OfType<IndoorViewModel>()) {
                indoor.DisconnectAll();
                indoor.Location = point1;
                unitsCountInRow++;
                if (unitsCountInRow == _maxUnitsCountInRow) {
                    point1 = new Point(basePoint.X, point1.Y + offset);
                    unitsCountInRow = 0;
                } else {
                    point1 = point1.Add(_offsetX, 0);
                }
            }
            point1 = new Point(basePoint.X, point1.Y + offset * 2);
            unitsCountInRow = 0;
            foreach (var interfaceAdaptor in _freeUnits.OfType<InterfaceAdaptorViewModel>()) {
                interfaceAdaptor.DisconnectAll();
                interfaceAdaptor.Location = point1;
                unitsCountInRow++;
                if (unitsCountInRow == _maxUnitsCountInRow) {
                    point1 = new Point(basePoint.X, point1.Y + offset);
                    unitsCountInRow = 0;
                } else {
                    point1 = point1.Add(_offsetX, 0);
                }
            }
        }

        /// <summary>
        /// Places the items on a header's downstream pipes one row from the header, side by side
        /// _offsetX apart. Each pipe's header end moves to its item's X on the header's row, so the
        /// pipes drop straight down. Valve runs are spread first, over -4 minor steps.
        /// </summary>
        private static void CalculateHeader<T>(HeaderViewModel headerViewModel, CalculationDirection direction, int minorGridStep)
            where T : CommunicationViewModel, IDirectedCommunicationViewModel {
            if (headerViewModel != null) {
                SetBaseLinesLocation(headerViewModel);
                var pointForIndoor = headerViewModel.Location.Add(0, _offsetY);
                foreach (var communication in GetCommunications<T>(headerViewModel, direction)) {
                    // The end at the header, whichever orientation the pipe is stored in.
                    var branchPoint = communication.EndPoint1.Item is HeaderViewModel ? communication.StartPoint : communication.EndPoint;
                    var upStemRecoveryUnit = (ItemViewModel)communication.GetIndoorSideItem();
                    upStemRecoveryUnit = TrySetLocationsForPipeItems<T>(upStemRecoveryUnit, pointForIndoor.Subtract(0, _offsetY), direction, minorGridStep, null, -minorGridStep * 4);
                    if (upStemRecoveryUnit != null) {
                        var item = upStemRecoveryUnit;
                        item.Location = pointForIndoor;
                        branchPoint.Location = new Point(item.Location.X, headerViewModel.Location.Y);
                        // The end at the indoor when EndPoint1 is the indoor, otherwise EndPoint.
                        // Its X is aligned with the item.
                        var commPoint = communication.EndPoint1.Item is IndoorViewModel ? communication.StartPoint : communication.EndPoint;
                        commPoint.Location = new Point(item.Location.X, commPoint.Location.Y);
                    }
                    RemoveUnitFromFree(upStemRecoveryUnit);
                    pointForIndoor = pointForIndoor.Add(_offsetX, 0);
                }
            }
        }

        /// <summary>
        /// Header control points sit 8 units from its location. The right one spans the outgoing
        /// slots: 5 connections give 160·3 = 480.
        /// </summary>
        private static void SetBaseLinesLocation(HeaderViewModel header) {
            var offset = header.Location;
            header.TopControlPoint = offset.Add(0, 8);
            header.LeftControlPoint = offset.Subtract(8, 0);
            header.BottomControlPoint = offset.Add(0, 8);
            header.RightControlPoint = offset.Add(_offsetX * (header.Model.ConnectionsCount - 2), 0);
        }

        /// <summary>
        /// Counts the units reachable from an item in the direction. A pipe joint adds one extra
        /// when any of its pipes is back-calculated. For other items, each wire's indoor-side item
        /// is counted whatever the direction, and units keep recursing, so wired chains count every
        /// link.
        /// </summary>
        private static int UnitsCount<T>(ItemViewModel itemModel, CalculationDirection direction) where T : CommunicationViewModel, IDirectedCommunicationViewModel {
            var unitsCount = 0;
            IEnumerable<ItemViewModel> items;
            if (itemModel is PipeBranchViewModel || itemModel is SolenoidViewModel || itemModel is HeaderViewModel || itemModel is SimpleBallValveViewModel) {
                items = GetCommunications<T>(itemModel, direction).Select(pipe => GetItem(pipe, direction));
                if (itemModel.GetCommunications<PipeViewModel>().Any(pipe => pipe.State == DirectionState.BackCalculated)) {
                    unitsCount++;
                }
            } else {
                items = GetCommunications<T>(itemModel, direction).Select(wire => wire.GetIndoorSideItem() as ItemViewModel);
            }
            foreach (var item in items) {
                if (item is UnitViewModel || item is InterfaceAdaptorViewModel) {
                    unitsCount++;
                    unitsCount += UnitsCount<T>(item, direction);
                } else if (item is SolenoidViewModel || item is SimpleBallValveViewModel || item is PipeBranchViewModel || item is HeaderViewModel) {
                    unitsCount += UnitsCount<T>(item, direction);
                }
            }
            return unitsCount;
        }

        /// <summary>
        /// Counts the units a single communication leads to. A missing item counts as 1, so an open
        /// end still takes a slot. Units stop the count, and joints sum over their next
        /// communications.
        /// </summary>
        private static int UnitsCount<T>(T communication, CalculationDirection direction) where T : CommunicationViewModel, IDirectedCommunicationViewModel {
            var unitsCount = 0;
            var item = GetItem(communication, direction);
            if (item == null) {
                return 1;
            }
            if (item is UnitViewModel || item is InterfaceAdaptorViewModel) {
                unitsCount++;
            } else if (item is PipeBranchViewModel || item is SolenoidViewModel || item is HeaderViewModel || item is SimpleBallValveViewModel) {
                var nextPipes = GetCommunications<T>(item, direction);
                unitsCount += nextPipes.Sum(nextCommunication => UnitsCount<T>(nextCommunication, direction));
            }
            return unitsCount;
        }

        private static ItemViewModel GetItem(IDirectedCommunicationViewModel directedCommunication, CalculationDirection direction) {
            return (ItemViewModel)(direction == CalculationDirection.DownStream ? directedCommunication.GetIndoorSideItem() : directedCommunication.GetOutdoorSideItem());
        }

        /// <summary>
        /// Pipe joints return their pipes on the chosen side. Branches and headers also return
        /// every back-calculated pipe, on either side. All other items return control wires.
        /// </summary>
        private static IEnumerable<T> GetCommunications<T>(ItemViewModel item, CalculationDirection direction) where T : CommunicationViewModel, IDirectedCommunicationViewModel {
            if (item is PipeBranchViewModel || item is SolenoidViewModel || item is HeaderViewModel || item is SimpleBallValveViewModel) {
                var communications = direction == CalculationDirection.DownStream ?
                                                                                      item.GetIndoorSideCommunications<PipeViewModel>().Cast<T>() :
                                                                                          item.GetOutdoorSideCommunications<PipeViewModel>().Cast<T>();
                if (item is PipeBranchViewModel || item is HeaderViewModel) {
                    return communications.Concat(item.GetEndPoints(typeof (PipeViewModel)).Select(connection => (T)connection.Communication).Where(pipe => pipe.State == DirectionState.BackCalculated));
                }
                return communications;
            }
            return direction == CalculationDirection.DownStream ?
                                                                    item.GetIndoorSideCommunications<ControlWireViewModel>().Cast<T>() :
                                                                        item.GetOutdoorSideCommunications<ControlWireViewModel>().Cast<T>();
        }

        private static void GetRightDownCommunications<T>(CalculationDirection direction, List<T> communications, out T downCommunication, out T rightCommunication)
            where T : CommunicationViewModel, IDirectedCommunicationViewModel {
            var count1 = UnitsCount<T>(communications[0], direction);
            var count2 = UnitsCount<T>(communications[1], direction);
            if (count1 < count2) {
                downCommunication = communications[0];
                rightCommunication = communications[1];
            } else {
                downCommunication = communications[1];
                rightCommunication = communications[0];
            }
        }

        /// <summary>
        /// Any other schema leaves the offsets and origin from the previous call.
        /// </summary>
        private static void SetOriginAndOffset(ActiveSchema activeSchema) {
            switch (activeSchema) {
                case ActiveSchema.Piping:
                    _offsetX = 160;
                    _offsetY = -80;
                    _principleOrigin = new Point(0, 80);
                    break;
                case ActiveSchema.Wiring:
                    _offsetX = 160;
                    _offsetY = -160;
                    _principleOrigin = new Point(0, 0);
                    break;
            }
        }

        /// <summary>
        /// Snaps every communication end onto its item. The exception is a header's end whose other
        /// item is an indoor, solenoid or valve, since CalculateHeader bends those. Solenoid ports
        /// on pipes that are not 3-way then fan out along X. For example, capacities 10, 20, 10
        /// with step s give X, X+s, X+3s. Finally, a header's single outdoor-side pipe is pinned to
        /// the header.
        /// </summary>
        private static void UpdateLocationForCommunications(SystemViewModel principleSystem) {
            foreach (var communication in principleSystem.ViewModels.OfType<CommunicationViewModel>()) {
                var item1 = communication.EndPoint1.Item;
                var item2 = communication.EndPoint2.Item;
                if (item1 != null && (!(item1 is HeaderViewModel) || !(item2 is IndoorViewModel) && !(item2 is SolenoidViewModel) && !(item2 is SimpleBallValveViewModel))) {
                    communication.EndPoint1.CommunicationPoint.Location = item1.Location;
                }
                if (item2 != null && (!(item2 is HeaderViewModel) || !(item1 is IndoorViewModel) && !(item1 is SolenoidViewModel) && !(item1 is SimpleBallValveViewModel))) {
                    communication.EndPoint2.CommunicationPoint.Location = item2.Location;
                }
            }
            foreach (var solenoidModel in principleSystem.ViewModels.OfType<SolenoidViewModel>()) {
                var connectedPoints = solenoidModel.GetEndPoints<PipeViewModel>().Where(e => e.Communication is PipeViewModel && !((PipeViewModel)e.Communication).Is3Way);
                var x = solenoidModel.Location.X;
                foreach (var point in connectedPoints) {
                    point.CommunicationPoint.Location = new Point(x, solenoidModel.Location.Y);
                    x += principleSystem.MinorGridStep * (((PipeViewModel)point.Communication).Model.LegacyModel.downstreamCapacity > 16f ? 2 : 1);
                }
            }
            foreach (var header in principleSystem.ViewModels.OfType<HeaderViewModel>()) {
                var pipe = header.GetOutdoorSidePipes().SingleOrDefault();
                if (pipe != null) {
                    if (pipe.EndPoint1.Item == header) {
                        pipe.EndPoint1.CommunicationPoint.Location = header.Location;
                    } else if (pipe.EndPoint2.Item == header) {
                        pipe.EndPoint2.CommunicationPoint.Location = header.Location;
                    }
                }
            }
        }

        /// <summary>
        /// Keeps only the start and end points. The snapshot is taken first, because removing
        /// points changes the collection being read.
        /// </summary>
        private static void RemoveNeedlessPoints(CommunicationViewModel communicationViewModel) {
            var needlessCommunicationPoints = communicationViewModel.Points.Where(point => !point.Equals(communicationViewModel.StartPoint) && !point.Equals(communicationViewModel.EndPoint)).ToList();
            for (var index = needlessCommunicationPoints.Count - 1; index >= 0; index--) {
                communicationViewModel.RemovePoint(needlessCommunicationPoints[index]);
            }
        }

        /// <summary>
        /// Only pipes connected at both ends count as occupied, so loose ends do not block one
        /// another's first choice.
        /// </summary>
        private static void ProcessPipesWithOneConnection(SystemViewModel principleSystem) {
            var drawing = (PrincipleDrawing)DrawingProvider.Drawings.Get(principleSystem);
            var occupiedPoints = drawing.PipesLayer.Visuals.OfType<Pipe>().Where(pipe => pipe.ViewModel.IsStartPointConnected && pipe.ViewModel.IsEndPointConnected).SelectMany(gridObject => gridObject.GetOccupiedPoints()).ToList();
            ProcessCommunicationsWithOneConnection(principleSystem, occupiedPoints);
            DrawingProvider.Drawings.Release(principleSystem);
        }

        private static void ProcessCommunicationsWithOneConnection(SystemViewModel principleSystem, IList<Point> occupiedPoints) {
            foreach (var communication in principleSystem.ViewModels.OfType<CommunicationViewModel>()) {
                if (communication.EndPoint1.IsConnected && !communication.EndPoint2.IsConnected) {
                    UpdateLocationForUnconnectedendPoint(occupiedPoints, communication.EndPoint2.CommunicationPoint, communication.EndPoint1.CommunicationPoint);
                }
                if (communication.EndPoint2.IsConnected && !communication.EndPoint1.IsConnected) {
                    UpdateLocationForUnconnectedendPoint(occupiedPoints, communication.EndPoint1.CommunicationPoint, communication.EndPoint2.CommunicationPoint);
                }
            }
        }

        /// <summary>
        /// Returns true after inserting one valve at the first unoccupied grid point, among those
        /// EnumeratePointsOnGrid yields for the pipe's points at this step, that has a
        /// communication point after it. Returns false if none qualifies.
        /// </summary>
        private static bool InsertBallValve(CommunicationViewModel pipeViewModel, IList<Point> occupiedPoints, int gridStep) {
            foreach (var point in pipeViewModel.Points.Select(communicationPoint => (Point2D)communicationPoint.Location).EnumeratePointsOnGrid(gridStep)) {
                if (!occupiedPoints.Contains(point)) {
                    var communicationPointViewModel = pipeViewModel.IndexOfCommunicationPointBeforePoint(point);
                    if (communicationPointViewModel != -1) {
                        pipeViewModel.InsertPointBefore(new BallValveViewModel(point), pipeViewModel.Points[communicationPointViewModel]);
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Searches outward from the connected end for a free point. It tries the four _offsets at
        /// range 1, then all four again at range 2, and so on. For example, if the four neighbours
        /// at 16 are taken, the next try is (0, -32). The chosen point is reserved for later loose
        /// ends.
        /// </summary>
        private static void UpdateLocationForUnconnectedendPoint(IList<Point> occupiedPoints, CommunicationPointViewModel communicationPointForUpdate, CommunicationPointViewModel connectedCommunicationPoint) {
            var connectedLocation = connectedCommunicationPoint.Location;
            int offsetIndex = 0, range = 1;
            Point nextLocation;
            do {
                nextLocation = connectedLocation.Add(_offsets[offsetIndex].X * range, _offsets[offsetIndex].Y * range);
                offsetIndex++;
                if (offsetIndex == _offsets.Length) {
                    offsetIndex = 0;
                    range++;
                }
            } while (occupiedPoints.Contains(nextLocation));
            communicationPointForUpdate.Location = nextLocation;
            occupiedPoints.Add(nextLocation);
        }

        /// <summary>
        /// Joins consecutive indoors of each wire group with new group wires while the group
        /// manager is in Calculate mode, then restores FullModelHandle. A null item between indoors
        /// is skipped, and the previous indoor is kept, so the next one is linked across the gap. A
        /// null first item makes no wires for that group.
        /// </summary>
        private static void CreateGroupWire(SystemViewModel principleSystem) {
            principleSystem.GroupManager.HandleMode = WireGroupManager.Mode.Calculate;
            var wireGroups = principleSystem.GetInvolvedWireGroups();
            foreach (var wireGroup in wireGroups) {
                using (var enumerator = wireGroup.Items.GetEnumerator()) {
                    if (enumerator.MoveNext()) {
                        var previousIndoor = (IndoorViewModel)enumerator.Current;
                        while (enumerator.MoveNext() && previousIndoor != null) {
                            var currentIndoor = (IndoorViewModel)enumerator.Current;
                            if (currentIndoor != null) {
                                var wire = new GroupWireViewModel();
                                wire.AddPointLast(new CommunicationPointViewModel(previousIndoor.Location));
                                wire.AddPointLast(new CommunicationPointViewModel(currentIndoor.Location));
                                principleSystem.AddViewModel(wire);
                                previousIndoor.Connect(wire.EndPoint1);
                                currentIndoor.Connect(wire.EndPoint2);
                                previousIndoor = currentIndoor;
                            }
                        }
                    }
                }
            }
            principleSystem.GroupManager.HandleMode = WireGroupManager.Mode.FullModelHandle;
        }
    }
}
