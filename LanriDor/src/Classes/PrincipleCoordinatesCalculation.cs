/*
 * Lays out the items of one principle system on a grid, for either the piping or the wiring
 * schema. Calcucate is the only entry point. It parks every item, sets origin and offsets for the
 * schema, and walks the connection graph from the main pipe or wire: first downstream, then
 * upstream, placing branches, headers, multi HR boxes, valve chains and units relative to each
 * other. It then fixes communication end points and places ball valves, free pipe ends and control
 * wire bends on unoccupied grid points. Any unit the walk never reached is stacked into rows. The
 * static fields are set by Calcucate and nulled when it returns, so every helper relies on being
 * called from inside that call.
 */
namespace LanriDor.Classes
{
    #region Usings

    using System.Collections.Generic;
    using System.Drawing;
    using System.Linq;

    using Vrf;
    using Vrf.Core;
    using Vrf.Design;
    using Vrf.Presentation;
    using Vrf.Presentation.ViewModels;
    using Vrf.Presentation.ViewModels.Principle;

    using LanriDor.Design;
    using LanriDor.Design.Visuals.Principle;

    #endregion

    /// <summary>
    /// The principle coordinate calculation.
    /// </summary>
    internal class PrincipleCoordinatesCalculation
    {
        #region Static Fields

        /// <summary>The offsets.</summary>
        private static readonly Point[] Offsets = { new Point(0, -16), new Point(-16, 0), new Point(0, 16), new Point(16, 0) };

        /// <summary>The offset x.</summary>
        private static int offsetX;

        /// <summary>The offset y.</summary>
        private static int offsetY;

        /// <summary>The principle origin.</summary>
        private static Point principleOrigin;

        /// <summary>
        /// The pipe_with_ball_valves.
        /// </summary>
        private static List<PipeViewModel> _pipeWithBallValves;

        /// <summary>
        /// The units_points.
        /// </summary>
        private static List<Point> _unitsPoints;

        /// <summary>
        /// The _free units.
        /// </summary>
        private static List<ItemViewModel> _freeUnits;

        #endregion

        #region Enums

        /// <summary>The calculation direction.</summary>
        private enum CalculationDirection
        {
            /// <summary>The up stream.</summary>
            UpStream = 0,

            /// <summary>The down stream.</summary>
            DownStream = 1,
        }

        #endregion

        #region Public Methods and Operators

        /// <summary>The calcucate.</summary>
        /// <param name="principleSystem">The principle system.</param>
        /// <param name="activeSchema">The active schema.</param>
        public static void Calcucate(SystemViewModel principleSystem, ActiveSchema activeSchema)
        {
            // Fresh working lists for this run. _freeUnits starts with every unit of the schema
            // (units, plus interface adaptors for wiring); each placement removes from it, and
            // whatever is left at the end is laid out by CalculateFreeUnits. GetUnits throws
            // NotSupportedException for any other schema before the try block is entered.
            _pipeWithBallValves = new List<PipeViewModel>();
            _unitsPoints = new List<Point>();
            _freeUnits = new List<ItemViewModel>(GetUnits(principleSystem, activeSchema));

            // The finally block nulls the static lists even when a layout step throws, so a failed
            // run leaves no lists behind for the next call.
            try
            {
                // Must run before any placement, because every position below is computed from
                // offsetX, offsetY and principleOrigin.
                SetOriginAndOffset(activeSchema);

                // Every item starts from the same parking point before the model calculations and
                // the walk run. Items the walk never touches keep that point instead of an old
                // position.
                ResetAllViewModelsInitialLocation(principleSystem);
                principleSystem.Model.PerformCalculations();

                // Only Piping and Wiring reach this point, because GetUnits has already thrown for
                // any other schema.
                if (activeSchema == ActiveSchema.Piping)
                {
                    if (principleSystem.SplitSystem)
                    {
                        // Split systems skip the graph walk and are placed by SplitSystemBuilder.
                        // That path also empties _freeUnits, so CalculateFreeUnits places nothing
                        // for them.
                        UpdateLocationForPipingSchemeWithSplits(principleSystem);
                    }
                    else
                    {
                        UpdateLocationForPipingScheme(principleSystem);
                    }
                }
                else if (activeSchema == ActiveSchema.Wiring)
                {
                    UpdateLocationForWiringScheme(principleSystem);
                }

                // Runs for both schemas after the walk. Anything still in _freeUnits was not
                // reached from the main pipe or wire and gets parked in rows.
                CalculateFreeUnits(principleSystem, activeSchema);
            }
            finally
            {
                _pipeWithBallValves = null;
                _unitsPoints = null;
                _freeUnits = null;
            }
        }

        #endregion

        #region Methods

        /// <summary>The reset all view models initial location.</summary>
        /// <param name="principleSystem">The principle system.</param>
        private static void ResetAllViewModelsInitialLocation(SystemViewModel principleSystem)
        {
            // Shared parking point, 160 left of X zero and at Y 160. Items and pipe end points all
            // start here.
            var initialPoint = new Point(-160, 160);

            foreach (var item in principleSystem.ViewModels.OfType<ItemViewModel>())
            {
                item.Location = initialPoint;
            }

            // A pipe's start and end points can be null, so each is checked before it is moved.
            foreach (var communication in principleSystem.ViewModels.OfType<PipeViewModel>())
            {
                if (communication.StartPoint != null)
                {
                    communication.StartPoint.Location = initialPoint;
                }

                if (communication.EndPoint != null)
                {
                    communication.EndPoint.Location = initialPoint;
                }
            }
        }

        /// <summary>The update location for piping with splits.</summary>
        /// <param name="principleSystem">The principle system.</param>
        private static void UpdateLocationForPipingSchemeWithSplits(SystemViewModel principleSystem)
        {
            // Split layout places all units itself, so nothing is left for the free-unit rows.
            _freeUnits.Clear();
            // Pipes that carry ball valves are picked before RemoveNeedlessPoints strips interior
            // points, and CalculateBallValves re-inserts a valve on each of them afterwards.
            _pipeWithBallValves =
                principleSystem.ViewModels.OfType<PipeViewModel>().Where(pipe => pipe.HasAnyBallValve).ToList();
            // Each communication is reduced to its start and end points before the split
            // allocation lays them out again.
            foreach (var viewModel in principleSystem.ViewModels.OfType<CommunicationViewModel>())
            {
                RemoveNeedlessPoints(viewModel);
            }

            // Point.Empty places the split layout from (0,0).
            SplitSystemBuilder.AllocateSplitUnits(principleSystem, Point.Empty);
            CalculateBallValves(_pipeWithBallValves, principleSystem);
        }

        /// <summary>
        /// The calculate ball valves.
        /// </summary>
        /// <param name="pipesWithBallValves">
        /// The pipes with ball valves.
        /// </param>
        /// <param name="principleSystem">
        /// The principle system.
        /// </param>
        private static void CalculateBallValves(IEnumerable<PipeViewModel> pipesWithBallValves, SystemViewModel principleSystem)
        {
            // Builds the obstacle list from every grid point covered by a non-pipe grid visual on
            // any layer of the system's drawing. Pipes are left out because the valves are placed
            // on pipe points.
            var occupiedPoints = 
                (from visual in ((PrincipleDrawing)DrawingProvider.Drawings.Get(principleSystem)).Layers.SelectMany(
                                                                                      layer => layer.Visuals.OfType<IGridObject>())
                 where !(visual is Pipe)
                 from point in visual.GetOccupiedPoints()
                 select point).ToList();

            // For each of the four Offsets, adds every outdoor unit location shifted by that
            // offset. This reserves the four neighbours 16 away. Example: an outdoor at (160,-80)
            // reserves (160,-96), (144,-80), (160,-64) and (176,-80).
            foreach (var units in Offsets.Select(outdoorOffset => principleSystem.ViewModels.OfType<OutdoorViewModel>().Select(unit => unit.Location.Add(outdoorOffset))))
            {
                occupiedPoints.AddRange(units);
            }

            // Each pipe first tries grid step 128, then 64, 32 and 16. When 16 also fails, halving
            // gives 8, which is below 16, so the loop stops and that pipe gets no valve.
            foreach (var pipe in pipesWithBallValves)
            {
                var gridStep = 2 * 64;
                while (!InsertBallValve(pipe, occupiedPoints, gridStep))
                {
                    gridStep /= 2;
                    if (gridStep < 16)
                    {
                        break;
                    }
                }
            }

            // Pairs with the Get call that built the obstacle list, so the drawing is handed back
            // once the valves are placed.
            DrawingProvider.Drawings.Release(principleSystem);
        }

        /// <summary>The calculate outdoors.</summary>
        /// <typeparam name="T">The item type.</typeparam>
        /// <param name="mainCommunication">The main communication.</param>
        /// <param name="firstItem">The first item.</param>
        /// <param name="systemModel">The system model.</param>
        /// <param name="activeSchema">The active schema.</param>
        private static void CalculateOutdoors<T>(T mainCommunication, ItemViewModel firstItem, SystemViewModel systemModel, ActiveSchema activeSchema) where T : CommunicationViewModel, IDirectedCommunicationViewModel
        {
            // The downstream walk has already filled _unitsPoints. Clearing it here means the
            // upstream walk measures its maximum X only from TUnit locations and points it records
            // itself.
            _unitsPoints.Clear();

            // ReSharper disable once PossibleNullReferenceException
            var outdoorItem = (ItemViewModel)mainCommunication.GetOutdoorSideItem();
            // offsetY is negative (-80 for piping, -160 for wiring), so subtracting it raises Y by
            // its size. The outdoor side item is therefore placed on the opposite side of the
            // first item from where the downstream walk moved.
            var outdoorOffset = offsetY;

            if (activeSchema == ActiveSchema.Piping)
            {
                // The gap is doubled when the main pipe joins an outdoor straight to an indoor, or
                // when an equal-split special branch feeds a branch or header. Example: first item
                // at (0,0) in piping with an outdoor above it gives -160, so the outdoor lands at
                // (0,160).
                if (outdoorItem is OutdoorViewModel && firstItem is IndoorViewModel)
                {
                    outdoorOffset *= 2;
                }
                else if (outdoorItem is PipeBranchViewModel 
                         && ((PipeBranchViewModel)outdoorItem).BranchType == PipeBranchType.SplitBranchSpecialEqualSplit 
                         && (firstItem is PipeBranchViewModel || firstItem is HeaderViewModel))
                {
                    outdoorOffset *= 2;
                }
            }

            // Subtract(0, outdoorOffset) keeps the first item's X and moves only Y.
            outdoorItem.Location = firstItem.Location.Subtract(0, outdoorOffset);

            // The outdoor side item is placed, so it must not be parked again as a free unit.
            RemoveUnitFromFree(outdoorItem);

            // Branches, wire branches and headers start an upstream walk typed with
            // OutdoorViewModel, so right-hand placements clear the outdoors' X. A plain outdoor
            // unit only chains the units wired to it.
            if (outdoorItem is PipeBranchViewModel || outdoorItem is WireBranchViewModel || outdoorItem is HeaderViewModel)
            {
                CalculateUnits<T, OutdoorViewModel>(outdoorItem, CalculationDirection.UpStream, systemModel, activeSchema);
            }
            else if (outdoorItem is OutdoorViewModel)
            {
                CalculateUnitWithWire<T>(outdoorItem, CalculationDirection.UpStream, outdoorItem.Location);
            }
        }

        /// <summary>The calculate units with wire.</summary>
        /// <typeparam name="T">The item type.</typeparam>
        /// <param name="item">The item.</param>
        /// <param name="direction">The direction.</param>
        /// <param name="newLocation">The new location.</param>
        private static void CalculateUnitWithWire<T>(ItemViewModel item, CalculationDirection direction, Point newLocation) where T : CommunicationViewModel, IDirectedCommunicationViewModel
        {
            // Every item joined to item by a communication in this direction is put at newLocation
            // plus offsetX. The walk then recurses from each placed item when the next item in the
            // direction is a unit or adaptor, so each level of a unit chain sits one offsetX
            // further right.
            var communications = GetCommunications<T>(item, direction);
            // Example: newLocation (160,-80) with offsetX 160 gives (320,-80). All neighbours of
            // this level share that point.
            var wireBranchPoint = newLocation.Add(offsetX, 0);

            foreach (var communication in communications)
            {
                // Every communication here comes from GetCommunications<T>, whose constraint
                // guarantees the directed interface, so this cast holds.
                var directedCommunication = (IDirectedCommunicationViewModel)communication;

                // ReSharper disable PossibleNullReferenceException
                var initialItem = (ItemViewModel)(!(directedCommunication.EndPoint1.Item).Equals(item)
                                                      ? directedCommunication.EndPoint1.Item
                                                      : directedCommunication.EndPoint2.Item);

                // ReSharper restore PossibleNullReferenceException
                initialItem.Location = wireBranchPoint;
                // The neighbour is placed now, so the free-unit rows skip it.
                RemoveUnitFromFree(initialItem);

                // The item at the far end in the calculation direction decides whether the chain
                // continues.
                var itemForCalculation = GetItem(directedCommunication, direction);

                if (itemForCalculation is UnitViewModel || itemForCalculation is InterfaceAdaptorViewModel)
                {
                    // The recursion passes wireBranchPoint as the new base, so the next level is
                    // placed at wireBranchPoint plus offsetX.
                    CalculateUnitWithWire<T>(initialItem, direction, wireBranchPoint);
                }
            }
        }

        /// <summary>The calculate units.</summary>
        /// <typeparam name="T">The item type.</typeparam>
        /// <typeparam name="TUnit">The unit type.</typeparam>
        /// <param name="itemModel">The item model.</param>
        /// <param name="direction">The direction.</param>
        /// <param name="systemModel">The system model.</param>
        /// <param name="activeSchema">The active schema.</param>
        private static void CalculateUnits<T, TUnit>(ItemViewModel itemModel, CalculationDirection direction, SystemViewModel systemModel, ActiveSchema activeSchema) where T : CommunicationViewModel, IDirectedCommunicationViewModel
            where TUnit : PrincipleItemViewModel
        {
            // The item is taken out of the free list before any placement below, so it never ends
            // up in the free rows even when it has no further communications.
            RemoveUnitFromFree(itemModel);

            if (itemModel is HeaderViewModel)
            {
                // Headers lay out their children in a row themselves, and the generic
                // two-way/one-way logic below is skipped.
                CalculateHeader<T>((HeaderViewModel)itemModel, direction, systemModel.MinorGridStep);
            }
            else if (itemModel is SolenoidViewModel && (itemModel as SolenoidViewModel).DataObject.IsMultiHRBox)
            {
                // A solenoid flagged as a multi HR box places the items under its slots in
                // columns, in CalculateMultiHRBox.
                CalculateMultiHRBox<T>((SolenoidViewModel)itemModel, direction, systemModel, activeSchema);
            }
            else
            {
                // End points of this item's T communications are snapped to its current location
                // before its children are placed.
                AdjustEndPointLocation<T>(itemModel);

                // For branches and headers this list also holds pipes in the Connected state,
                // whatever their side; see GetCommunications.
                var communications = GetCommunications<T>(itemModel, direction).ToList();

                // With two outgoing paths, the one with fewer units continues straight in the flow
                // direction and the other is placed to the right of everything laid out so far, so
                // larger subtrees spread sideways.
                if (communications.Count == 2)
                {
                    T downCommunication;
                    T rightCommunication;

                    // Ties in unit count send the second communication down and the first right.
                    GetRightDownCommunications(direction, communications, out downCommunication, out rightCommunication);

                    // In piping, an item with exactly two units below it is finished compactly by
                    // CalculateLastBranch, and the walk along this item stops here.
                    if (UnitsCount<T>(itemModel, direction) == 2 && activeSchema == ActiveSchema.Piping)
                    {
                        // Calculate last branch
                        CalculateLastBranch(itemModel, direction, systemModel, communications);
                        return;
                    }

                    // The first item on the down path, which may be the start of a valve or
                    // solenoid chain.
                    var nextItemModel = GetItem(downCommunication, direction);

                    // Vertical span given to any valve chain on the down path: ten minor grid
                    // steps when more than one unit lies beyond it, else four. Example: minor step
                    // 16 gives -160 or -64.
                    var stepTop = UnitsCount<T>(downCommunication, direction) > 1 ? (-systemModel.MinorGridStep * 10) : (-systemModel.MinorGridStep * 4);
                    // Spreads any valve/solenoid chain starting at nextItemModel over stepTop and
                    // returns the first item beyond it. Any other item comes back unchanged.
                    nextItemModel = TrySetLocationsForPipeItems<PipeViewModel>(nextItemModel, itemModel.Location, direction, systemModel.MinorGridStep, null, stepTop);

                    // A valve chain whose far item is null yields null here, and then nothing is
                    // placed on the down path.
                    if (nextItemModel != null)
                    {
                        RemoveUnitFromFree(nextItemModel);
                        // One offsetY step in the flow direction: downstream adds offsetY (Y falls
                        // by 80 in piping), upstream subtracts it.
                        nextItemModel.Location = direction == CalculationDirection.DownStream
                                                     ? itemModel.Location.Add(0, offsetY)
                                                     : itemModel.Location.Subtract(0, offsetY);

                        // In piping, branching items on the down path get a second offsetY step
                        // (two in all) to leave room for their own children. Their location is
                        // recorded so later maximum-X checks see it.
                        if (nextItemModel is PipeBranchViewModel || nextItemModel is WireBranchViewModel || nextItemModel is HeaderViewModel
                            || (nextItemModel is SolenoidViewModel && (nextItemModel as SolenoidViewModel).DataObject.IsMultiHRBox))
                        {
                            if (activeSchema == ActiveSchema.Piping)
                            {
                                nextItemModel.Location = direction == CalculationDirection.DownStream ? nextItemModel.Location.Add(0, offsetY) : nextItemModel.Location.Subtract(0, offsetY);
                                _unitsPoints.Add(nextItemModel.Location);
                            }

                            // The walk continues from the branching item with the same types and
                            // direction.
                            CalculateUnits<T, TUnit>(nextItemModel, direction, systemModel, activeSchema);
                        }
                        else if (nextItemModel is UnitViewModel || nextItemModel is InterfaceAdaptorViewModel)
                        {
                            // A unit chains the units wired to it to the right of itself.
                            CalculateUnitWithWire<T>(nextItemModel, direction, nextItemModel.Location);

                            if (activeSchema == ActiveSchema.Piping)
                            {
                                // Recorded only for piping, where right-hand placements must clear
                                // it.
                                _unitsPoints.Add(nextItemModel.Location);
                            }
                        }
                    }

                    // Taken after the down path is fully laid out, so the right path starts one
                    // offsetX past the widest TUnit or recorded point. Example: widest X 320 gives
                    // 480.
                    var maxXCoordinate =
                        systemModel.ViewModels.OfType<TUnit>().Select(unit => unit.Location).Concat(_unitsPoints).Max(unit => unit.X);
                    nextItemModel = GetItem(rightCommunication, direction);

                    // Horizontal span for a valve chain on the right path: ten or four minor grid
                    // steps, by the same unit-count rule as stepTop.
                    var stepDown = UnitsCount<T>(rightCommunication, direction) > 1 ? (systemModel.MinorGridStep * 10) : (systemModel.MinorGridStep * 4);
                    nextItemModel = TrySetLocationsForPipeItems<PipeViewModel>(nextItemModel, itemModel.Location, direction, systemModel.MinorGridStep, stepDown, null);
                    // Whatever the valve spreading returned, the right item is set on the current
                    // item's row, right of all placed items.
                    nextItemModel.Location = new Point(maxXCoordinate + offsetX, itemModel.Location.Y);

                    RemoveUnitFromFree(nextItemModel);

                    if (activeSchema == ActiveSchema.Piping)
                    {
                        // The right item's point joins _unitsPoints so later right paths are
                        // placed beyond it.
                        _unitsPoints.Add(nextItemModel.Location);
                    }

                    if (nextItemModel is PipeBranchViewModel || nextItemModel is WireBranchViewModel || nextItemModel is HeaderViewModel
                        || (nextItemModel is SolenoidViewModel && (nextItemModel as SolenoidViewModel).DataObject.IsMultiHRBox))
                    {
                        // A branching item on the right path is walked recursively with no extra
                        // vertical step.
                        CalculateUnits<T, TUnit>(nextItemModel, direction, systemModel, activeSchema);
                    }
                    else if (nextItemModel is UnitViewModel || nextItemModel is InterfaceAdaptorViewModel)
                    {
                        CalculateUnitWithWire<T>(nextItemModel, direction, nextItemModel.Location);
                    }
                }
                else if (communications.Count == 1)
                {
                    // Single outgoing path: in piping it continues in the flow direction, unless
                    // the branch has a Connected pipe, which is handled as a side path to the
                    // right.
                    var nextItemModel = GetItem(communications[0], direction);

                    if (activeSchema == ActiveSchema.Piping)
                    {
                        if (itemModel is PipeBranchViewModel)
                        {
                            // A Connected pipe on a pipe branch means the single communication is
                            // that side path, so its item goes right instead of down.
                            if (itemModel.GetEndPoints<PipeViewModel>().Any(connection => connection.Communication.State == DirectionState.Connected))
                            {
                                var unitsLocations =
                                    systemModel.ViewModels.OfType<UnitViewModel>().Select(unit => unit.Location).Concat(_unitsPoints);
                                // Downstream, the widest unit X or recorded point sets the column.
                                // Upstream this value is not used, because the upstream location
                                // is the branch plus offsetX.
                                var maxXLocalCoordinate = direction == CalculationDirection.DownStream ? unitsLocations.Max(unit => unit.X) : 0;

                                // Subtract(-offsetX, 0) adds offsetX to X. Example: branch at
                                // (160,0) upstream puts the next item at (320,0).
                                nextItemModel.Location = direction == CalculationDirection.DownStream
                                                             ? new Point(maxXLocalCoordinate + offsetX, itemModel.Location.Y)
                                                             : itemModel.Location.Subtract(-offsetX, 0);

                                RemoveUnitFromFree(nextItemModel);

                                // Same compact finish as in the two-path case when exactly two
                                // units lie beyond this branch.
                                if (UnitsCount<T>(itemModel, direction) == 2 && activeSchema == ActiveSchema.Piping)
                                {
                                    CalculateLastBranch(itemModel, direction, systemModel, communications);
                                }

                                // A next branch is laid out once, by the call below, so its
                                // elbow and recorded points are not added twice.
                                if (nextItemModel is UnitViewModel || nextItemModel is InterfaceAdaptorViewModel)
                                {
                                    // Units on the side path chain their wired units first, then
                                    // the recursive call below continues from them.
                                    CalculateUnitWithWire<T>(nextItemModel, direction, nextItemModel.Location);
                                }
                                
                                CalculateUnits<T, TUnit>(nextItemModel, direction, systemModel, activeSchema);

                                // The side path is complete, so the generic placement and
                                // recursion below must not run again for it.
                                return;
                            }
                        }

                        // Plain single path in piping: one offsetY step in the flow direction from
                        // the current item.
                        nextItemModel.Location = direction == CalculationDirection.DownStream
                                                     ? itemModel.Location.Add(0, offsetY)
                                                     : itemModel.Location.Subtract(0, offsetY);

                        RemoveUnitFromFree(nextItemModel);
                    }
                    else
                    {
                        // In wiring a single path steps right by offsetX, and the units wired to
                        // the next item are chained beyond it.
                        nextItemModel.Location = itemModel.Location.Add(offsetX, 0);
                        RemoveUnitFromFree(nextItemModel);
                        CalculateUnitWithWire<T>(nextItemModel, direction, nextItemModel.Location);
                    }

                    // Recursion ends naturally at items with no communications in this direction,
                    // because neither the one-path nor the two-path branch runs for them.
                    CalculateUnits<T, TUnit>(nextItemModel, direction, systemModel, activeSchema);
                }
            }
        }

        /// <summary>The adjust end point location.</summary>
        /// <typeparam name="T">The communication type.</typeparam>
        /// <param name="branch">The branch.</param>
        private static void AdjustEndPointLocation<T>(ItemViewModel branch) where T : ICommunicationViewModel
        {
            // Every end point of a T communication on this item is moved to the item's current
            // location. The casts assume those points are CommunicationPointViewModel instances.
            foreach (var endPoint in branch.GetEndPoints<T>())
            {
                (endPoint.CommunicationPoint as CommunicationPointViewModel).Location = branch.Location;
            }
        }

        /// <summary>
        /// The calculate multi hr box.
        /// </summary>
        /// <param name="multiHRBox">
        /// The multi hr box.
        /// </param>
        /// <param name="direction">
        /// The direction.
        /// </param>
        /// <param name="systemViewModel">
        /// The system model.
        /// </param>
        /// <param name="activeSchema">
        /// The active schema.
        /// </param>
        /// <typeparam name="T">The communication type.</typeparam>
        private static void CalculateMultiHRBox<T>(SolenoidViewModel multiHRBox, CalculationDirection direction, SystemViewModel systemViewModel, ActiveSchema activeSchema) where T : CommunicationViewModel, IDirectedCommunicationViewModel
        {
            // A null box is ignored, so nothing is placed.
            if (multiHRBox != null)
            {
                // Running column counter in units of offsetX. Each decreasing pipe advances it by
                // the number of indoors downstream of that pipe, so later subtrees start right of
                // earlier ones.
                var indoorsDownstreamToOffset = 0;

                // Lays out the box's own decreasing pipes and advances the counter past all their
                // downstream indoors.
                CalculateUnitsUnderMultiBSBox<T>(multiHRBox, direction, systemViewModel, activeSchema, ref indoorsDownstreamToOffset);

                // The first increasing pipe leaving the box, if any, leads to the next chained box
                // or a header.
                var firstOutgoingConnection =
                    GetCommunications<PipeViewModel>(multiHRBox, direction).FirstOrDefault(p => p.IsIncreasingPipe);

                if (firstOutgoingConnection != null)
                {
                    var nextItemModel = (ItemViewModel)firstOutgoingConnection.GetIndoorSideItem();

                    if (nextItemModel is SolenoidViewModel)
                    {
                        // A chained box sits one offsetX right of this box, so the counter drops
                        // by one to keep columns aligned. Example: counter 3 after the first box;
                        // the second box is at X+160 with counter 2, so its first indoor lands at
                        // X+160+320, which is X+480, the column after the first box's items.
                        nextItemModel.Location = new Point(multiHRBox.Location.X + offsetX, multiHRBox.Location.Y);
                        indoorsDownstreamToOffset--;

                        // The counter is passed by ref, so the chained box continues the same
                        // column numbering.
                        CalculateUnitsUnderMultiBSBox<T>(nextItemModel as SolenoidViewModel, direction, systemViewModel, activeSchema, ref indoorsDownstreamToOffset);
                    }
                    else if (nextItemModel is HeaderViewModel)
                    {
                        // A header after the box starts in the column after all indoors placed so
                        // far.
                        nextItemModel.Location = new Point(multiHRBox.Location.X + offsetX * indoorsDownstreamToOffset, multiHRBox.Location.Y);

                        // The header is walked with the generic walk, whose header case lays out
                        // its children in a row.
                        CalculateUnits<T, PrincipleItemViewModel>(nextItemModel, direction, systemViewModel, activeSchema);
                    }
                }
            }
        }

        /// <summary>
        /// The calculate units under multi bs box.
        /// </summary>
        /// <param name="solenoid">
        /// The solenoid.
        /// </param>
        /// <param name="direction">
        /// The direction.
        /// </param>
        /// <param name="systemViewModel">
        /// The system view model.
        /// </param>
        /// <param name="activeSchema">
        /// The active schema.
        /// </param>
        /// <param name="indoorsDownstreamToOffset">
        /// The indoors downstream to offset.
        /// </param>
        /// <typeparam name="T">The communication type.</typeparam>
        private static void CalculateUnitsUnderMultiBSBox<T>(SolenoidViewModel solenoid, CalculationDirection direction, SystemViewModel systemViewModel, ActiveSchema activeSchema, ref int indoorsDownstreamToOffset) where T : CommunicationViewModel, IDirectedCommunicationViewModel
        {
            // Called before the loop, whose RoutePath calls read the box's end point locations as
            // route starts.
            solenoid.CorrectEndPointsCoordiates();

            // Only decreasing pipes, in slot order, so the box's slots map to columns from left to
            // right.
            foreach (var decreasingPipe in GetCommunications<PipeViewModel>(solenoid, direction).Where(p => !p.IsIncreasingPipe).OrderBy(p => solenoid.GetSlotNo(p)))
            {
                var nextItemModel = (ItemViewModel)decreasingPipe.GetIndoorSideItem();
                if (nextItemModel != null)
                {
                    if (nextItemModel is IndoorViewModel)
                    {
                        // An indoor goes three offsetY steps from the box in its current column
                        // and needs no further walk.
                        nextItemModel.Location = new Point(solenoid.Location.X + (offsetX * indoorsDownstreamToOffset), solenoid.Location.Y + (offsetY * 3));
                        RemoveUnitFromFree(nextItemModel);
                    }
                    else
                    {
                        // Any other item goes two offsetY steps from the box and is walked further
                        // with the generic layout.
                        nextItemModel.Location = new Point(solenoid.Location.X + (offsetX * indoorsDownstreamToOffset), solenoid.Location.Y + (offsetY * 2));

                        CalculateUnits<T, PrincipleItemViewModel>(nextItemModel, direction, systemViewModel, activeSchema);
                    }

                    // The pipe is routed only after its far item has a location, because the route
                    // ends at that location.
                    RoutePath(solenoid, decreasingPipe);

                    // Advances by this pipe's downstream indoor count, so the next slot's items
                    // start right of this subtree.
                    indoorsDownstreamToOffset += decreasingPipe.Model.LegacyModel.downstreamIndoors;
                }
            }

            // Removed after its slots are laid out. CalculateUnits has already done this for a box
            // reached through it.
            RemoveUnitFromFree(solenoid);
        }

        /// <summary>
        /// The route path.
        /// </summary>
        /// <param name="solenoid">
        /// The solenoid.
        /// </param>
        /// <param name="pipeViewModel">
        /// The pipe view model.
        /// </param>
        private static void RoutePath(SolenoidViewModel solenoid, PipeViewModel pipeViewModel)
        {
            // The end at the box becomes the route start and the other end the route target.
            var startEndPoint = pipeViewModel.EndPoint1.Item == solenoid ? pipeViewModel.EndPoint1 : pipeViewModel.EndPoint2;
            var endEndPoint = pipeViewModel.EndPoint1.Item == solenoid ? pipeViewModel.EndPoint2 : pipeViewModel.EndPoint1;

            var drawing = (PrincipleDrawing)DrawingProvider.Drawings.Get(solenoid.System as IViewModelContainer);

            // The router works on the system's minor grid step.
            var router = new PathRouter(drawing.System.MinorGridStep);

            // Obstacles are the occupied points of every grid visual except the visual of this
            // pipe, so the route may run over its own current path.
            var places =
                (from o in drawing.Layers.SelectMany(layer => layer.Visuals.OfType<IGridObject>())
                 where !(o is Pipe) || (o as Pipe).ViewModel != pipeViewModel
                 from point in o.GetOccupiedPoints()
                 select point).ToArray();

            // Route from the box-side communication point to the far item's location, trying
            // vertical segments first.
            var points =
                router.GetPathPoints(
                    (startEndPoint.CommunicationPoint as CommunicationPointViewModel).Location,
                    endEndPoint.Item.Location,
                    places,
                    Direction.VerticalFirst);

            ((CommunicationPointViewModel)endEndPoint.CommunicationPoint).Location = endEndPoint.Item.Location;

            // The first and last route points are the two ends, so only the interior points are
            // inserted, each before the far end, which keeps them in route order. Example: a
            // four-point route inserts two bends.
            foreach (var point in points.Skip(1).Take(points.Count() - 2))
            {
                pipeViewModel.InsertPointBefore(
                    new CommunicationPointViewModel(point), 
                    endEndPoint.CommunicationPoint as CommunicationPointViewModel);
            }
        }

        /// <summary>
        /// The get distribution joint or unit by direction.
        /// </summary>
        /// <param name="itemViewModel">
        /// The item view model.
        /// </param>
        /// <param name="calculationDirection">
        /// The calculation direction.
        /// </param>
        /// <returns>
        /// The <see cref="ItemViewModel"/>.
        /// </returns>
        private static ItemViewModel GetDistributionJointOrUnitByDirection(ItemViewModel itemViewModel, CalculationDirection calculationDirection)
        {
            // Follows the first pipe through any run of simple ball valves and solenoids and
            // returns the first other item, or the argument itself when it is not such a valve.
            var item = itemViewModel;
            while (item is SimpleBallValveViewModel || item is SolenoidViewModel)
            {
                item = GetItem(calculationDirection == CalculationDirection.DownStream ? item.GetIndoorSidePipes().First() : item.GetOutdoorSidePipes().First(), calculationDirection);
            }

            return item;
        }

        /// <summary>The get item.</summary>
        /// <param name="directedCommunication">The directed communication.</param>
        /// <param name="direction">The direction.</param>
        /// <returns>The <see cref="ItemViewModel" />.</returns>
        private static ItemViewModel GetItem(IDirectedCommunicationViewModel directedCommunication, CalculationDirection direction)
        {
            // Downstream means the indoor side item and upstream the outdoor side item. Every
            // layout step uses this rule to pick the next item.
            return (ItemViewModel)(direction == CalculationDirection.DownStream ? directedCommunication.GetIndoorSideItem() : directedCommunication.GetOutdoorSideItem());
        }

        /// <summary>
        /// The try set locations for pipe items.
        /// </summary>
        /// <param name="itemModel">
        /// The item model.
        /// </param>
        /// <param name="location">
        /// The location.
        /// </param>
        /// <param name="calculationDirection">
        /// The calculation direction.
        /// </param>
        /// <param name="minorGridStep">
        /// The minor grid step.
        /// </param>
        /// <param name="distanceByX">
        /// The distance by x.
        /// </param>
        /// <param name="distanceByY">
        /// The distance by y.
        /// </param>
        /// <typeparam name="T">The communication type.</typeparam>
        /// <returns>
        /// The <see cref="ItemViewModel"/>.
        /// </returns>
        private static ItemViewModel TrySetLocationsForPipeItems<T>(ItemViewModel itemModel, Point location, CalculationDirection calculationDirection, int minorGridStep, int? distanceByX, int? distanceByY) where T : CommunicationViewModel, IDirectedCommunicationViewModel
        {
            // Valves and solenoids in a row are spread evenly over the given distance from
            // location, and the item beyond the chain is returned. The distance is on X when
            // distanceByX is set, otherwise on Y.
            if (itemModel is SolenoidViewModel || itemModel is SimpleBallValveViewModel)
            {
                var pipeList = GetListOfItemsUntilDistributionJointOrUnit(itemModel, calculationDirection).ToList();

                // The span is divided into one part more than the number of valves. Example: two
                // valves over -64 give 3 parts, each -21 by integer division, and each point is
                // then snapped to the minor grid.
                var countOfElements = pipeList.Count + 1;
                var initialLocation = location;

                foreach (var pipe in pipeList)
                {
                    // Downstream the Y step is added. The X step is added in both directions.
                    Point2D newLocation = (Point2D)(distanceByX != null ? initialLocation.Add(distanceByX.Value / countOfElements, 0) : initialLocation.Add(0, distanceByY.Value / countOfElements));

                    // Upstream the Y distance is subtracted, so the same negative span moves the
                    // other way.
                    if (calculationDirection == CalculationDirection.UpStream)
                    {
                        newLocation = (Point2D)(distanceByX != null
                              ? initialLocation.Add(distanceByX.Value / countOfElements, 0)
                              : initialLocation.Subtract(0, distanceByY.Value / countOfElements));
                    }

                    // ReSharper disable once PossibleNullReferenceException
                    pipe.Location = newLocation.SnapToGrid(minorGridStep);
                    // Each valve is placed from the previous valve's snapped location, so rounding
                    // carries through the chain.
                    initialLocation = pipe.Location;
                }

                // The first communication out of the last valve in the direction leads to the
                // distribution joint or unit that ends the chain.
                return GetItem(GetCommunications<T>(pipeList[pipeList.Count - 1], calculationDirection).First(), calculationDirection);
            }

            // Any item that is not a valve or solenoid is returned unchanged, so callers can pass
            // every next item through this method.
            return itemModel;
        }

        /// <summary>
        /// The get list of items until distribution joint or unit.
        /// </summary>
        /// <param name="itemViewModel">
        /// The item view model.
        /// </param>
        /// <param name="calculationDirection">
        /// The calculation direction.
        /// </param>
        /// <returns>
        /// The <see cref="IEnumerable"/>.
        /// </returns>
        private static IEnumerable<ItemViewModel> GetListOfItemsUntilDistributionJointOrUnit(ItemViewModel itemViewModel, CalculationDirection calculationDirection)
        {
            // Lazy sequence of the consecutive valves and solenoids reached by following each
            // one's first pipe in the direction. The first other item ends the sequence and is not
            // yielded.
            var item = itemViewModel;
            while (item is SimpleBallValveViewModel || item is SolenoidViewModel)
            {
                yield return item;
                var pipeViewModel = calculationDirection == CalculationDirection.DownStream ? item.GetIndoorSidePipes().First() : item.GetOutdoorSidePipes().First();

                item = GetItem(pipeViewModel, calculationDirection);
            }
        }

        /// <summary>The get units.</summary>
        /// <param name="principleSystem">The principle system.</param>
        /// <param name="activeSchema">The active schema.</param>
        /// <returns>
        /// The <see cref="ItemViewModel"/>.
        /// </returns>
        /// <exception cref="System.NotSupportedException">
        /// The schema is neither piping nor wiring.
        /// </exception>
        private static IEnumerable<ItemViewModel> GetUnits(SystemViewModel principleSystem, ActiveSchema activeSchema)
        {
            // Piping tracks only units. Wiring also tracks interface adaptors, because the wiring
            // walk places them too.
            if (activeSchema == ActiveSchema.Piping)
            {
                return principleSystem.ViewModels.OfType<UnitViewModel>().Cast<ItemViewModel>();
            }

            if (activeSchema == ActiveSchema.Wiring)
            {
                return principleSystem.ViewModels.OfType<UnitViewModel>().Cast<ItemViewModel>().Concat(
                    principleSystem.ViewModels.OfType<InterfaceAdaptorViewModel>().Cast<ItemViewModel>());
            }

            throw new System.NotSupportedException();
        }

        /// <summary>The update location for piping scheme.</summary>
        /// <param name="principleSystem">The principle system.</param>
        private static void UpdateLocationForPipingScheme(SystemViewModel principleSystem)
        {
            // The piping walk starts from the item on the indoor side of the main pipe. Without a
            // main pipe view model nothing is placed and every item keeps its parking point.
            var mainPipeModel = principleSystem.Model.GetMainPipe();

            var mainPipeViewModel = principleSystem.ViewModels.OfType<PipeViewModel>().FirstOrDefault(pipe => pipe.Model == mainPipeModel);
            var calculationDirection = CalculationDirection.DownStream;

            if (mainPipeViewModel != null)
            {
                var item = (ItemViewModel)mainPipeViewModel.GetIndoorSideItem();
                // Default start is the piping origin (0,80).
                item.Location = principleOrigin;

                if (item is IndoorViewModel)
                {
                    // An indoor start item goes one offsetY step from the origin, at (0,0).
                    item.Location = principleOrigin.Add(0, offsetY);
                }
                else if ((item is SolenoidViewModel && (item as SolenoidViewModel).DataObject.IndoorConnections == 1) || item is SimpleBallValveViewModel)
                {
                    // A single-connection solenoid or a simple ball valve at the start is skipped
                    // over: the first real item downstream becomes the walk's start, and the
                    // valves are spread between them.
                    item.Location = principleOrigin;

                    // ReSharper disable once PossibleNullReferenceException
                    if (GetCommunications<PipeViewModel>(item, calculationDirection).FirstOrDefault() != null)
                    {
                        // First item downstream of the valve chain.
                        var downStreamItemViewModel = GetDistributionJointOrUnitByDirection(item, CalculationDirection.DownStream);

                        // Branches and headers take the origin itself. Other items go one offsetY
                        // step from it.
                        if (downStreamItemViewModel is PipeBranchViewModel || downStreamItemViewModel is HeaderViewModel)
                        {
                            downStreamItemViewModel.Location = principleOrigin;
                        }
                        else
                        {
                            downStreamItemViewModel.Location = principleOrigin.Add(0, offsetY);
                        }

                        // Default top of the valve spread is four minor steps above the origin's
                        // Y; with step 16 that is (0,144).
                        var locationForCommunicationCalculation = principleOrigin.Add(0, principleSystem.MinorGridStep * 4);
                        // An indoor below the valves keeps one minor step clear at the end of the
                        // spread.
                        var stepForSplit = downStreamItemViewModel is IndoorViewModel ? principleSystem.MinorGridStep : 0;

                        var upStreamItemViewModel = GetDistributionJointOrUnitByDirection(item, CalculationDirection.UpStream);

                        if ((upStreamItemViewModel is PipeBranchViewModel || upStreamItemViewModel is HeaderViewModel) &&
                            (downStreamItemViewModel is PipeBranchViewModel || downStreamItemViewModel is HeaderViewModel))
                        {
                            // Between two branching items the spread starts two offsetY steps from
                            // the origin, at Y 240 in piping.
                            locationForCommunicationCalculation = principleOrigin.Subtract(0, offsetY * 2);
                        }
                        else if ((upStreamItemViewModel is PipeBranchViewModel || upStreamItemViewModel is HeaderViewModel) && downStreamItemViewModel is IndoorViewModel)
                        {
                            locationForCommunicationCalculation = principleOrigin;
                        }

                        // Signed Y span from the spread start to the downstream item, less the
                        // gap. Example: start Y 144, indoor at Y 0, step 16 gives -(144 - 0 - 16)
                        // = -128.
                        var stepUp = -(locationForCommunicationCalculation.Y - downStreamItemViewModel.Location.Y - stepForSplit);

                        TrySetLocationsForPipeItems<PipeViewModel>(
                            item, locationForCommunicationCalculation, calculationDirection, principleSystem.MinorGridStep, null, stepUp);
                        // The walk continues from the downstream item, not from the valve.
                        item = downStreamItemViewModel;
                    }
                }

                // The start item is placed and leaves the free list.
                RemoveUnitFromFree(item);
                // Pipes with ball valves are picked before their interior points are stripped
                // below, then get a valve again at the end.
                _pipeWithBallValves = principleSystem.ViewModels.OfType<PipeViewModel>().Where(pipe => pipe.HasAnyBallValve).ToList();

                foreach (var comm in principleSystem.ViewModels.OfType<CommunicationViewModel>())
                {
                    RemoveNeedlessPoints(comm);
                }

                // Order matters: downstream walk, then the outdoor side, then end point correction
                // and free pipe ends, and ball valves last, so valves see the final obstacle
                // layout.
                CalculateUnits<PipeViewModel, IndoorViewModel>(item, calculationDirection, principleSystem, ActiveSchema.Piping);
                CalculateOutdoors<PipeViewModel>(mainPipeViewModel, item, principleSystem, ActiveSchema.Piping);

                // Communication end points are snapped to their items after all items have moved.
                UpdateLocationForCommunications(principleSystem);
                ProcessPipesWithOneConnection(principleSystem);
                CalculateBallValves(_pipeWithBallValves, principleSystem);
            }
        }

        /// <summary>The update location for wiring scheme.</summary>
        /// <param name="principleSystem">The principle system.</param>
        private static void UpdateLocationForWiringScheme(SystemViewModel principleSystem)
        {
            // The wiring walk starts from the item on the indoor side of the main control wire,
            // placed at the wiring origin (0,0).
            var mainWireModel = principleSystem.Model.GetMainWire();

            var mainWireViewModel = principleSystem.ViewModels.OfType<ControlWireViewModel>().FirstOrDefault(wire => wire.Model == mainWireModel);

            if (mainWireViewModel != null)
            {
                var indoorItemViewModel = (ItemViewModel)mainWireViewModel.GetIndoorSideItem();

                indoorItemViewModel.Location = principleOrigin;
                RemoveUnitFromFree(indoorItemViewModel);

                foreach (var comm in principleSystem.ViewModels.OfType<CommunicationViewModel>())
                {
                    RemoveNeedlessPoints(comm);
                }

                // The wiring walk uses the control wire type and checks widths against all
                // principle items.
                CalculateUnits<ControlWireViewModel, PrincipleItemViewModel>(indoorItemViewModel, CalculationDirection.DownStream, principleSystem, ActiveSchema.Wiring);
                CalculateOutdoors<ControlWireViewModel>(mainWireViewModel, indoorItemViewModel, principleSystem, ActiveSchema.Wiring);
                // Wire routes are built only after every item has its final location.
                CalculateControlWires(principleSystem, mainWireViewModel);
            }
            else
            {
                // Without a main wire every control wire is removed. ToList takes a copy first, so
                // removal does not disturb the enumeration.
                foreach (var wire in principleSystem.ViewModels.OfType<ControlWireViewModel>().ToList())
                {
                    wire.Remove();
                }
            }
        }

        /// <summary>
        /// The calculate control wires.
        /// </summary>
        /// <param name="principleSystem">
        /// The principle system.
        /// </param>
        /// <param name="mainWire">
        /// The main wire.
        /// </param>
        private static void CalculateControlWires(SystemViewModel principleSystem, ControlWireViewModel mainWire)
        {
            // One occupied-point list is shared by all wires, so bends chosen for one wire are
            // avoided by the next.
            IList<Point> occupiedPoints = new List<Point>();

            // Wires at the main wire's indoor side item are collected and later followed in the
            // downstream direction.
            var upStreamWires = GetNextControlWiresByDirection(mainWire, CalculationDirection.DownStream).ToList();

            var downStreamWires = GetNextControlWiresByDirection(mainWire, CalculationDirection.UpStream).ToList();

            // The outdoor-side wires are processed before the indoor-side ones, so their bends
            // claim grid points first.
            CalculateControlWiresByDirection(principleSystem, downStreamWires, occupiedPoints, CalculationDirection.UpStream);
            CalculateControlWiresByDirection(principleSystem, upStreamWires, occupiedPoints, CalculationDirection.DownStream);

            // The main wire is laid out last, against all points taken by the others.
            ProcessSingleWireLocations(principleSystem, mainWire, occupiedPoints);
        }

        /// <summary>
        /// The calculate control wires by direction.
        /// </summary>
        /// <param name="principleSystem">
        /// The principle system.
        /// </param>
        /// <param name="wires">
        /// The wires.
        /// </param>
        /// <param name="occupiedPoints">
        /// The occupied points.
        /// </param>
        /// <param name="direction">
        /// The direction.
        /// </param>
        private static void CalculateControlWiresByDirection(
           SystemViewModel principleSystem,
           IEnumerable<ControlWireViewModel> wires,
           IList<Point> occupiedPoints,
           CalculationDirection direction)
        {
            // Depth first: each wire is laid out, then the wires beyond it in the same direction,
            // before its siblings.
            if (wires.Any())
            {
                foreach (var wire in wires)
                {
                    ProcessSingleWireLocations(principleSystem, wire, occupiedPoints);
                    var nextWires = GetNextControlWiresByDirection(wire, direction).ToList();
                    CalculateControlWiresByDirection(principleSystem, nextWires, occupiedPoints, direction);
                }
            }
        }

        /// <summary>
        /// The get control wires by direction.
        /// </summary>
        /// <param name="wire">
        /// The wire.
        /// </param>
        /// <param name="direction">
        /// The direction.
        /// </param>
        /// <returns>
        /// The <see cref="IEnumerable"/>.
        /// </returns>
        private static IEnumerable<ControlWireViewModel> GetNextControlWiresByDirection(ControlWireViewModel wire, CalculationDirection direction)
        {
            // Neighbours are the other control wires on the item at the chosen end. The wire
            // itself is skipped, and a null item yields nothing.
            var itemViewModel = direction == CalculationDirection.DownStream ? wire.GetIndoorSideItem() : wire.GetOutdoorSideItem();
            if (itemViewModel != null)
            {
                var endPoints = itemViewModel.GetEndPoints(typeof(ControlWireViewModel));
                foreach (var endPoint in endPoints)
                {
                    if (endPoint.Communication != null && endPoint.Communication != wire)
                    {
                        yield return (ControlWireViewModel)endPoint.Communication;
                    }
                }
            }
        }

        /// <summary>
        /// The process single wire locations.
        /// </summary>
        /// <param name="principleSystem">
        /// The principle system.
        /// </param>
        /// <param name="wire">
        /// The wire.
        /// </param>
        /// <param name="occupiedPoints">
        /// The occupied points.
        /// </param>
        private static void ProcessSingleWireLocations(SystemViewModel principleSystem, ControlWireViewModel wire, IList<Point> occupiedPoints)
        {
            // Exactly one of the three cases can match. A wire with neither end connected is left
            // unchanged.
            if (wire.EndPoint1.IsConnected && wire.EndPoint2.IsConnected)
            {
                CalculateConnectedWire(principleSystem, wire, occupiedPoints);
            }

            if (wire.EndPoint1.IsConnected && !wire.EndPoint2.IsConnected)
            {
                CalculateWireWithOneConnection(principleSystem, wire.EndPoint1, occupiedPoints, true);
            }

            if (!wire.EndPoint1.IsConnected && wire.EndPoint2.IsConnected)
            {
                CalculateWireWithOneConnection(principleSystem, wire.EndPoint2, occupiedPoints, false);
            }
        }

        /// <summary>
        /// The calculate wire with one connection.
        /// </summary>
        /// <param name="principleSystem">
        /// The principle system.
        /// </param>
        /// <param name="endPoint">
        /// The end point.
        /// </param>
        /// <param name="occupiedPoints">
        /// The occupied points.
        /// </param>
        /// <param name="isStartConnected">
        /// The is start connected.
        /// </param>
        private static void CalculateWireWithOneConnection(
            SystemViewModel principleSystem, 
            IEndPoint<CommunicationViewModel, ItemViewModel> endPoint,
            IList<Point> occupiedPoints,
            bool isStartConnected)
        {
            // The wire is cut back to two points by removing points from the free end: the last
            // points when the start is connected, the first points otherwise.
            var controlWireViewModel = (ControlWireViewModel)endPoint.Communication;

            if (controlWireViewModel.Points.Count > 2)
            {
                while (controlWireViewModel.Points.Count != 2)
                {
                    if (isStartConnected)
                    {
                        controlWireViewModel.RemoveLastPoint();
                    }
                    else
                    {
                        controlWireViewModel.RemoveFirstPoint();
                    }
                }
            }

            // A principle item end gets a short stub: from the item's outdoor-side connection
            // point to a point one minor step past the selected connection point.
            var principleItemViewModel = endPoint.Item as PrincipleItemViewModel;

            if (principleItemViewModel != null)
            {
                var connectionPoint = SelectConnectionPoint(controlWireViewModel, principleItemViewModel.WireConnection);
                // Example: connection point (100,40), minor step 16: a top connection gives
                // (100,56), otherwise (100,24).
                var intermediatePoint = new Point(connectionPoint.X, principleItemViewModel.WireConnection.IsPositionTop ? connectionPoint.Y + principleSystem.MinorGridStep : connectionPoint.Y - principleSystem.MinorGridStep);

                if (isStartConnected)
                {
                    controlWireViewModel.StartPoint.Location = (Point)principleItemViewModel.WireConnection.OutdoorSidePoint;
                    controlWireViewModel.EndPoint.Location = intermediatePoint;
                }
                else
                {
                    controlWireViewModel.StartPoint.Location = intermediatePoint;
                    controlWireViewModel.EndPoint.Location = (Point)principleItemViewModel.WireConnection.OutdoorSidePoint;
                }

                // The stub end is reserved so later bends avoid it.
                occupiedPoints.Add(intermediatePoint);
            }
            else
            {
                // Any other item gets a stub that ends one minor step below its location in Y.
                if (isStartConnected)
                {
                    controlWireViewModel.StartPoint.Location = endPoint.Item.Location;
                    controlWireViewModel.EndPoint.Location = new Point(endPoint.Item.Location.X, endPoint.Item.Location.Y - principleSystem.MinorGridStep);
                }
                else
                {
                    controlWireViewModel.StartPoint.Location = new Point(endPoint.Item.Location.X, endPoint.Item.Location.Y - principleSystem.MinorGridStep);
                    controlWireViewModel.EndPoint.Location = endPoint.Item.Location;
                }
            }
        }

        /// <summary>
        /// The calculate connected wire.
        /// </summary>
        /// <param name="principleSystem">
        /// The principle system.
        /// </param>
        /// <param name="controlWireViewModel">
        /// The control wire view model.
        /// </param>
        /// <param name="occupiedPoints">
        /// The occupied points.
        /// </param>
        private static void CalculateConnectedWire(SystemViewModel principleSystem, ControlWireViewModel controlWireViewModel, IList<Point> occupiedPoints)
        {
            // A wire with at least one principle item end gets bends near that item. A wire
            // between two non-principle items just has both ends snapped to their items.
            if (!IsBranchToBranchControlWire(controlWireViewModel))
            {
                // Holds the Y of the last intermediate point made, used to level wire branches on
                // a horizontal wire.
                var startPointY = 0d;

                var branch1 = controlWireViewModel.EndPoint1.Item as PrincipleItemViewModel;
                PrincipleItemViewModel branch2;

                if (branch1 != null)
                {
                    // The start end point moves to the branch's chosen connection point, and a
                    // free grid point near it and toward the far item becomes the first bend.
                    var branchLocation = SelectConnectionPoint(controlWireViewModel, branch1.WireConnection);
                    ((CommunicationPointViewModel)controlWireViewModel.EndPoint1.CommunicationPoint).Location = branchLocation;
                    var locationPointOfOppositeItem = GetItemConnectionPointLocation(controlWireViewModel.EndPoint1.OppositeEndPoint.Item);

                    var intermediatePoint = FindIntermediatePoint(branchLocation, locationPointOfOppositeItem, occupiedPoints, branch1.WireConnection.IsPositionTop, principleSystem.MinorGridStep);
                    var tempCommunicationPointViewModel = new CommunicationPointViewModel(intermediatePoint);
                    // The bend is inserted right after the start, so the wire leaves the
                    // connection point through it.
                    controlWireViewModel.InsertPointAfter(tempCommunicationPointViewModel, controlWireViewModel.StartPoint);

                    startPointY = intermediatePoint.Y;

                    // When both items share X, a second bend at the branch's X on the bend's Y is
                    // added after the first.
                    if (IsCommunicationWillBeVertical(controlWireViewModel))
                    {
                        var point = new Point(branch1.Location.X, intermediatePoint.Y);
                        controlWireViewModel.InsertPointAfter(new CommunicationPointViewModel(point), tempCommunicationPointViewModel);
                    }
                }
                else
                {
                    ((CommunicationPointViewModel)controlWireViewModel.EndPoint1.CommunicationPoint).Location = controlWireViewModel.EndPoint1.Item.Location;
                }

                // The same steps are mirrored at the end: the bends are inserted before the end
                // point instead of after the start.
                branch2 = controlWireViewModel.EndPoint2.Item as PrincipleItemViewModel;

                if (branch2 != null)
                {
                    var branchLocation = SelectConnectionPoint(controlWireViewModel, branch2.WireConnection);

                    ((CommunicationPointViewModel)controlWireViewModel.EndPoint2.CommunicationPoint).Location = branchLocation;
                    var locationPointOfOppositeItem = GetItemConnectionPointLocation(controlWireViewModel.EndPoint2.OppositeEndPoint.Item);

                    var intermediatePoint = FindIntermediatePoint(branchLocation, locationPointOfOppositeItem, occupiedPoints, branch2.WireConnection.IsPositionTop, principleSystem.MinorGridStep);

                    var tempCommunicationPointViewModel = new CommunicationPointViewModel(intermediatePoint);

                    controlWireViewModel.InsertPointBefore(tempCommunicationPointViewModel, controlWireViewModel.EndPoint);

                    // When both ends are principle items, the end side's bend Y replaces the start
                    // side's.
                    startPointY = intermediatePoint.Y;

                    if (IsCommunicationWillBeVertical(controlWireViewModel))
                    {
                        var point = new Point(branch2.Location.X, intermediatePoint.Y);
                        controlWireViewModel.InsertPointBefore(new CommunicationPointViewModel(point), tempCommunicationPointViewModel);
                    }
                }
                else
                {
                    ((CommunicationPointViewModel)controlWireViewModel.EndPoint2.CommunicationPoint).Location = controlWireViewModel.EndPoint2.Item.Location;
                }

                // When both items share Y, each non-principle end (a wire branch) is moved with
                // its connected wires to the bend's Y, so the run stays straight.
                if (IsCommunicationWillBeHorizontal(controlWireViewModel))
                {
                    if (branch1 == null)
                    {
                        MoveWireBranchToOffset(controlWireViewModel.EndPoint1, (int)startPointY);
                    }

                    if (branch2 == null)
                    {
                        MoveWireBranchToOffset(controlWireViewModel.EndPoint2, (int)startPointY);
                    }
                }
            }
            else
            {
                ((CommunicationPointViewModel)controlWireViewModel.EndPoint1.CommunicationPoint).Location = controlWireViewModel.EndPoint1.Item.Location;
                ((CommunicationPointViewModel)controlWireViewModel.EndPoint2.CommunicationPoint).Location = controlWireViewModel.EndPoint2.Item.Location;
            }
        }

        /// <summary>
        /// The select connection point.
        /// </summary>
        /// <param name="controlWireViewModel">
        /// The control wire view model.
        /// </param>
        /// <param name="wireConnection">
        /// The wire connection.
        /// </param>
        /// <returns>
        /// The <see cref="Point"/>.
        /// </returns>
        private static Point SelectConnectionPoint(ControlWireViewModel controlWireViewModel, WireConnection wireConnection)
        {
            // A wire with a valid direction in the Opposite state uses the indoor side point; any
            // other wire uses the outdoor side point.
            if (controlWireViewModel.HasValidDirection && controlWireViewModel.State == DirectionState.Opposite)
            {
                return (Point)wireConnection.IndoorSidePoint;
            }

            return (Point)wireConnection.OutdoorSidePoint;
        }

        /// <summary>
        /// The is branch to branch.
        /// </summary>
        /// <param name="controlWireViewModel">
        /// The control wire view model.
        /// </param>
        /// <returns>
        /// The <see cref="bool"/>.
        /// </returns>
        private static bool IsBranchToBranchControlWire(ControlWireViewModel controlWireViewModel)
        {
            var branch1 = controlWireViewModel.EndPoint1.Item as PrincipleItemViewModel;
            var branch2 = controlWireViewModel.EndPoint2.Item as PrincipleItemViewModel;

            // True only when neither end is a principle item.
            return branch1 == null && branch2 == null;
        }

        /// <summary>
        /// The get opposite item connection point.
        /// </summary>
        /// <param name="itemViewModel">
        /// The item view model.
        /// </param>
        /// <returns>
        /// The <see cref="Point"/>.
        /// </returns>
        private static Point GetItemConnectionPointLocation(ItemViewModel itemViewModel)
        {
            // A principle item is reached at its outdoor side wire connection point. Any other
            // item is reached at its location.
            var branch = itemViewModel as PrincipleItemViewModel;

            if (branch != null)
            {
                return (Point)branch.WireConnection.OutdoorSidePoint;
            }

            return itemViewModel.Location;
        }

        /// <summary>
        /// The is communication will be horizontal.
        /// </summary>
        /// <param name="controlWireViewModel">
        /// The control wire view model.
        /// </param>
        /// <returns>
        /// The <see cref="bool"/>.
        /// </returns>
        private static bool IsCommunicationWillBeHorizontal(CommunicationViewModel controlWireViewModel)
        {
            var firstItemLocation = controlWireViewModel.EndPoint1.Item.Location;
            var secondItemLocation = controlWireViewModel.EndPoint2.Item.Location;

            // Looks only at the two items' Y values; the wire's current points are not read.
            return firstItemLocation.Y.Equals(secondItemLocation.Y);
        }

        /// <summary>
        /// The is communication will be vertical.
        /// </summary>
        /// <param name="controlWireViewModel">
        /// The control wire view model.
        /// </param>
        /// <returns>
        /// The <see cref="bool"/>.
        /// </returns>
        private static bool IsCommunicationWillBeVertical(CommunicationViewModel controlWireViewModel)
        {
            var firstItemLocation = controlWireViewModel.EndPoint1.Item.Location;
            var secondItemLocation = controlWireViewModel.EndPoint2.Item.Location;

            // Looks only at the two items' X values, like the horizontal check above.
            return firstItemLocation.X.Equals(secondItemLocation.X);
        }

        /// <summary>
        /// The find intermediate point.
        /// </summary>
        /// <param name="locationPoint">
        /// The location point.
        /// </param>
        /// <param name="oppositePoint">
        /// The opposite point.
        /// </param>
        /// <param name="occupiedPoints">
        /// The occupied points.
        /// </param>
        /// <param name="isPositionTop">
        /// The is position top.
        /// </param>
        /// <param name="step">
        /// The step.
        /// </param>
        /// <returns>
        /// The <see cref="Point"/>.
        /// </returns>
        private static Point FindIntermediatePoint(Point locationPoint, Point oppositePoint, IList<Point> occupiedPoints, bool isPositionTop, int step)
        {
            // Candidates are the corner points around the location at twice the grid step.
            var points = MathExtensions.GetCornerPointsAroundPoint(locationPoint, step * 2).ToList();

            // Only candidates one grid step past the location's Y are kept: above it for a top
            // connection, below it otherwise.
            var appropriatePointsY = isPositionTop ? locationPoint.Y + step : locationPoint.Y - step;

            // Occupied points are removed. Except also drops duplicate candidates.
            var intermediatePoints =
                points.Where(point => point.Y.Equals(appropriatePointsY)).Except(occupiedPoints).ToList();

            // A single candidate is taken as is. Otherwise the leftmost candidate at the minimum
            // distance to the opposite point wins. With no candidate left, First throws
            // InvalidOperationException.
            var pointCandidate = intermediatePoints.Count == 1
                                     ? intermediatePoints.Single()
                                     : intermediatePoints.OrderBy(p => p.X).First(
                                         ip => ip.Distance(oppositePoint).Equals(intermediatePoints.Min(p => p.Distance(oppositePoint))));

            // The chosen point is reserved in the shared list, so no other wire can take it later.
            occupiedPoints.Add(pointCandidate);

            return pointCandidate;
        }

        /// <summary>
        /// The move end point to offset.
        /// </summary>
        /// <param name="endPoint">
        /// The end point 1.
        /// </param>
        /// <param name="communicationY">
        /// The communication y.
        /// </param>
        private static void MoveEndPointToOffset(IEndPoint<CommunicationViewModel, ItemViewModel> endPoint, int communicationY)
        {
            // Only Y changes; the end point keeps its X.
            var endPointLocation = new Point(((CommunicationPointViewModel)endPoint.CommunicationPoint).Location.X, communicationY);
            ((CommunicationPointViewModel)endPoint.CommunicationPoint).Location = endPointLocation;
        }

        /// <summary>
        /// The move wire branch to offset.
        /// </summary>
        /// <param name="endPoint">
        /// The end point 1.
        /// </param>
        /// <param name="communicationY">
        /// The communication y.
        /// </param>
        private static void MoveWireBranchToOffset(IEndPoint<CommunicationViewModel, ItemViewModel> endPoint, int communicationY)
        {
            // The item's control wire end points are collected before anything moves.
            var connectedViewModels = endPoint.Item.GetEndPoints<ControlWireViewModel>();

            MoveEndPointToOffset(endPoint, communicationY);

            foreach (var innerConnection in connectedViewModels)
            {
                var connection = (IEndPoint<CommunicationViewModel, ItemViewModel>)innerConnection;
                // Every other wire on this item has its end moved to the same Y. The move spreads
                // through non-principle items at the far end of wires that are not vertical. It
                // stops at principle items, unconnected ends and vertical wires.
                if (connection != endPoint)
                {
                    MoveEndPointToOffset(connection, communicationY);
                    if (connection.OppositeEndPoint.IsConnected && !IsCommunicationWillBeVertical(connection.Communication) && !(connection.OppositeEndPoint.Item is PrincipleItemViewModel))
                    {
                        MoveWireBranchToOffset(connection.OppositeEndPoint, communicationY);
                    }
                }
            }

            // The item itself moves to the new Y last, after all its wire ends.
            endPoint.Item.Location = new Point(endPoint.Item.Location.X, communicationY);
        }

        /// <summary>
        /// The remove unit from free.
        /// </summary>
        /// <param name="itemViewModel">
        /// The item view model.
        /// </param>
        private static void RemoveUnitFromFree(ItemViewModel itemViewModel)
        {
            // Checked first, so removing an item that is not in the list, or was already placed,
            // has no effect.
            if (_freeUnits.Contains(itemViewModel))
            {
                _freeUnits.Remove(itemViewModel);
            }
        }

        /// <summary>The calculate last branch.</summary>
        /// <param name="item">The item.</param>
        /// <param name="direction">The direction.</param>
        /// <param name="system">The system.</param>
        /// <param name="communications">The communications.</param>
        /// <typeparam name="T">The item type.</typeparam>
        private static void CalculateLastBranch<T>(ItemViewModel item, CalculationDirection direction, SystemViewModel system, List<T> communications) where T : CommunicationViewModel, IDirectedCommunicationViewModel
        {
            // Finishes a branch with two units: the first goes one offsetY step straight on, and
            // the second goes diagonally, one offsetX and one offsetY away, with an elbow added on
            // its pipe.
            var firstItemModel = GetItem(communications[0], direction);
            // A single communication leaves the second item null, and only the first is placed.
            var secondItemModel = communications.Count > 1 ? GetItem(communications[1], direction) : null;

            if (direction == CalculationDirection.DownStream)
            {
                // Each path's valve chain is spread over four minor steps. The second path starts
                // one offsetX to the right.
                firstItemModel = TrySetLocationsForPipeItems<T>(firstItemModel, item.Location, direction, system.MinorGridStep, null, -system.MinorGridStep * 4);
                secondItemModel = TrySetLocationsForPipeItems<T>(secondItemModel, item.Location.Add(offsetX, 0), direction, system.MinorGridStep, null, -system.MinorGridStep * 4);

                if (firstItemModel != null)
                {
                    firstItemModel.Location = item.Location.Add(0, offsetY);
                    RemoveUnitFromFree(firstItemModel);
                }

                // Example: branch at (0,0) in piping: first item at (0,-80), diagonal point
                // (160,-80), and the elbow on the second pipe at (160,0).
                var divergencesPoint = item.Location.Add(offsetX, offsetY);

                if (secondItemModel != null)
                {
                    secondItemModel.Location = divergencesPoint;
                    RemoveUnitFromFree(secondItemModel);
                    var com = communications[1];
                    // The elbow goes before the pipe's last point, one offsetY back from the
                    // second item, making an L-shaped run.
                    com.InsertPointBefore(new CommunicationPointViewModel(secondItemModel.Location.Subtract(0, offsetY)), com.Points[com.Points.Count - 1]);
                }
                else if (firstItemModel != null)
                {
                    // Without a second item the diagonal point is still recorded, so later
                    // right-hand placements leave that column free.
                    _unitsPoints.Add(divergencesPoint);
                }
            }
            else
            {
                // Upstream mirror: the same negative span is passed, and
                // TrySetLocationsForPipeItems subtracts it for UpStream.
                firstItemModel = TrySetLocationsForPipeItems<T>(firstItemModel, item.Location, direction, system.MinorGridStep, null, -system.MinorGridStep * 4);
                secondItemModel = TrySetLocationsForPipeItems<T>(secondItemModel, item.Location.Add(offsetX, 0), direction, system.MinorGridStep, null, -system.MinorGridStep * 4);

                if (firstItemModel != null)
                {
                    firstItemModel.Location = item.Location.Subtract(0, offsetY);
                    RemoveUnitFromFree(firstItemModel);
                }

                // Example: branch at (0,0) in piping upstream: first item at (0,80), diagonal
                // point (160,80), and the elbow at (160,0).
                var divergencesPoint = item.Location.Add(offsetX, -offsetY);

                if (secondItemModel != null)
                {
                    secondItemModel.Location = divergencesPoint;
                    RemoveUnitFromFree(secondItemModel);
                    var com = communications[1];
                    com.InsertPointBefore(new CommunicationPointViewModel(secondItemModel.Location.Add(0, offsetY)), com.Points[com.Points.Count - 1]);
                }
                else if (firstItemModel != null)
                {
                    _unitsPoints.Add(divergencesPoint);
                }
            }
        }

        /// <summary>
        /// The calculate free units.
        /// </summary>
        /// <param name="principleSystem">
        /// The principle system.
        /// </param>
        /// <param name="activeSchema">
        /// The active schema.
        /// </param>
        private static void CalculateFreeUnits(SystemViewModel principleSystem, ActiveSchema activeSchema)
        {
            // Locations of every unit that was placed. The smallest Y among them, or 0 when none
            // was placed, is the base row for the free units.
            var unitsIsNotFree = GetUnits(principleSystem, activeSchema).Except(_freeUnits).Select(unit => unit.Location).ToList();

            var currentLocation = new Point(0, unitsIsNotFree.Count > 0 ? unitsIsNotFree.Min(point => point.Y) : 0);
            // Piping rows use twice offsetY, so free rows in piping sit at the same spacing as the
            // piping layout's double steps.
            var realOffsetY = activeSchema == ActiveSchema.Piping ? offsetY * 2 : offsetY;

            // Outdoors go one row past the base, left to right from X 0. Example piping: base Y
            // -160 puts free outdoors at Y -320 and free indoors at Y -480.
            var location = currentLocation.Add(0, realOffsetY);
            foreach (var outdoor in _freeUnits.OfType<OutdoorViewModel>())
            {
                // Free units are disconnected before being moved into the rows.
                outdoor.DisconnectAll();
                outdoor.Location = location;
                location = location.Add(offsetX, 0);
            }

            location = currentLocation.Add(0, realOffsetY * 2);
            var indoorCounter = 0;
            foreach (var indoor in _freeUnits.OfType<IndoorViewModel>())
            {
                indoor.DisconnectAll();
                indoor.Location = location;
                indoorCounter++;
                // Ten indoors per row; the eleventh starts a new row back at X 0.
                if (indoorCounter == 10)
                {
                    location = new Point(currentLocation.X, location.Y + realOffsetY);
                    indoorCounter = 0;
                }
                else
                {
                    location = location.Add(offsetX, 0);
                }
            }

            // Adapters start two rows past the last indoor row. Example: indoors ended on Y -480
            // in piping, so adapters start at Y -800.
            location = new Point(currentLocation.X, location.Y + realOffsetY * 2);

            var adapterCounter = 0;
            foreach (var adapter in _freeUnits.OfType<InterfaceAdaptorViewModel>())
            {
                adapter.DisconnectAll();
                adapter.Location = location;
                adapterCounter++;
                // Adapters wrap every ten, like indoors.
                if (adapterCounter == 10)
                {
                    location = new Point(currentLocation.X, location.Y + realOffsetY);
                    adapterCounter = 0;
                }
                else
                {
                    location = location.Add(offsetX, 0);
                }
            }
        }

        /// <summary>
        /// The calculate header.
        /// </summary>
        /// <param name="headerViewModel">
        /// The header view model.
        /// </param>
        /// <param name="direction">
        /// The direction.
        /// </param>
        /// <param name="minorGridStep">
        /// The minor grid step.
        /// </param>
        /// <typeparam name="T">The communication type.</typeparam>
        private static void CalculateHeader<T>(HeaderViewModel headerViewModel, CalculationDirection direction, int minorGridStep) where T : CommunicationViewModel, IDirectedCommunicationViewModel
        {
            // A null header is ignored.
            if (headerViewModel != null)
            {
                // Control points and the legacy position are set from the header's current
                // location before its children are placed.
                SetBaseLinesLocation(headerViewModel);
                // Children go in a row one offsetY step from the header, starting at its X.
                Point location = headerViewModel.Location.Add(0, offsetY);

                foreach (T currentCommunication in GetCommunications<T>(headerViewModel, direction))
                {
                    // The pipe end lying on the header side is found from which end's item is the
                    // header.
                    CommunicationPointViewModel connectionCommunicationPoint = currentCommunication.EndPoint1.Item is HeaderViewModel
                                                                               ? currentCommunication.StartPoint
                                                                               : currentCommunication.EndPoint;

                    // The child is always taken from the pipe's indoor side, whatever the
                    // direction.
                    ItemViewModel itemOnOppositeSide = (ItemViewModel)currentCommunication.GetIndoorSideItem();

                    // Any valve chain toward the child is spread over four minor steps from the
                    // header's row, and the child beyond it is returned.
                    itemOnOppositeSide = TrySetLocationsForPipeItems<T>(
                        itemOnOppositeSide, location.Subtract(0, offsetY), direction, minorGridStep, null, -minorGridStep * 4);
                    if (itemOnOppositeSide != null)
                    {                      
                        // The header-side end is put on the header's Y at the child's X, giving
                        // vertical drops from a common line.
                        itemOnOppositeSide.Location = location;
                        connectionCommunicationPoint.Location = new Point(itemOnOppositeSide.Location.X, headerViewModel.Location.Y);

                        // The child-side end keeps its Y and only moves to the child's X.
                        CommunicationPointViewModel secondConnectionCommunicationPoint = currentCommunication.EndPoint1.Item is IndoorViewModel 
                                                                                           ? currentCommunication.StartPoint : currentCommunication.EndPoint;
                        secondConnectionCommunicationPoint.Location = new Point(itemOnOppositeSide.Location.X, secondConnectionCommunicationPoint.Location.Y);
                    }
                    
                    RemoveUnitFromFree(itemOnOppositeSide);

                    // The next child slot is one offsetX to the right. Example piping header at
                    // (0,0): children at (0,-80), (160,-80) and so on.
                    location = location.Add(offsetX, 0);
                }
            }
        }

        /// <summary>
        /// The set base lines location.
        /// </summary>
        /// <param name="header">
        /// The header.
        /// </param>
        private static void SetBaseLinesLocation(HeaderViewModel header)
        {
            // The header's current location is copied into its legacy model and used for its
            // control points.
            var startPoint = header.Location;
            header.Model.LegacyModel.XPos = startPoint.X;
            header.Model.LegacyModel.YPos = startPoint.Y;
            header.TopControlPoint = startPoint.Add(0, 8);
            header.LeftControlPoint = startPoint.Subtract(8, 0);
            header.BottomControlPoint = startPoint.Add(0, 8);
            // The right control point spans one offsetX per connection beyond two. Example: 5
            // connections in piping give 3 × 160 = 480 to the right.
            header.RightControlPoint = startPoint.Add(offsetX * (header.Model.ConnectionsCount - 2), 0);
        }

        /// <summary>
        /// The units count.
        /// </summary>
        /// <param name="itemModel">
        /// The item model.
        /// </param>
        /// <param name="direction">
        /// The direction.
        /// </param>
        /// <typeparam name="T">The communication type.</typeparam>
        /// <returns>
        /// The <see cref="int"/>.
        /// </returns>
        private static int UnitsCount<T>(ItemViewModel itemModel, CalculationDirection direction) where T : CommunicationViewModel, IDirectedCommunicationViewModel
        {
            // Counts the units reachable from an item in the direction. A unit or adaptor counts
            // itself plus what lies beyond it, and valve, branch and header items only pass counts
            // through.
            var countOfUnits = 0;
            IEnumerable<ItemViewModel> communicationModels;

            if (itemModel is PipeBranchViewModel || itemModel is SolenoidViewModel || itemModel is HeaderViewModel || itemModel is SimpleBallValveViewModel)
            {
                communicationModels =
                    GetCommunications<T>(itemModel, direction).Select(pipe => GetItem(pipe, direction));

                // A pipe-type item with any Connected pipe gets one extra count, for the side path
                // that pipe leads to.
                if (itemModel.GetCommunications<PipeViewModel>().Any(pipe => pipe.State == DirectionState.Connected))
                {
                    countOfUnits += 1;
                }
            }
            else
            {
                // For items that are not pipe items, the indoor side item of each communication is
                // used whatever the direction.
                communicationModels = GetCommunications<T>(itemModel, direction).Select(wire => wire.GetIndoorSideItem() as ItemViewModel);
            }

            foreach (var item in communicationModels)
            {
                if (item is UnitViewModel || item is InterfaceAdaptorViewModel)
                {
                    countOfUnits += 1;
                    countOfUnits += UnitsCount<T>(item, direction);
                }
                else if (item is SolenoidViewModel || item is SimpleBallValveViewModel || item is PipeBranchViewModel || item is HeaderViewModel)
                {
                    countOfUnits += UnitsCount<T>(item, direction);
                }
            }

            return countOfUnits;
        }

        /// <summary>
        /// The units count.
        /// </summary>
        /// <param name="communication">
        /// The communication.
        /// </param>
        /// <param name="direction">
        /// The direction.
        /// </param>
        /// <typeparam name="T">The communication type.</typeparam>
        /// <returns>
        /// The <see cref="int"/>.
        /// </returns>
        private static int UnitsCount<T>(T communication, CalculationDirection direction) where T : CommunicationViewModel, IDirectedCommunicationViewModel
        {
            // Counts the units at the far end of one communication. A null far item counts as one,
            // and a unit or adaptor counts as one without looking beyond it.
            var count = 0;
            var upToDownViewModel = GetItem(communication, direction);

            if (upToDownViewModel == null)
            {
                return 1;
            }

            if (upToDownViewModel is UnitViewModel || upToDownViewModel is InterfaceAdaptorViewModel)
            {
                count += 1;
            }
            else if (upToDownViewModel is PipeBranchViewModel || upToDownViewModel is SolenoidViewModel || upToDownViewModel is HeaderViewModel || upToDownViewModel is SimpleBallValveViewModel)
            {
                var nextCommunications = GetCommunications<T>(upToDownViewModel, direction);
                // Pipe items add the counts of all their outgoing communications. Example: a
                // branch with two pipes to indoors gives 2.
                count += nextCommunications.Sum(nextCommunication => UnitsCount<T>(nextCommunication, direction));
            }

            return count;
        }

        /// <summary>
        /// The get communications.
        /// </summary>
        /// <param name="item">
        /// The item.
        /// </param>
        /// <param name="direction">
        /// The direction.
        /// </param>
        /// <typeparam name="T">The communication type.</typeparam>
        /// <returns>
        /// The <see cref="IEnumerable"/>.
        /// </returns>
        private static IEnumerable<T> GetCommunications<T>(ItemViewModel item, CalculationDirection direction) where T : CommunicationViewModel, IDirectedCommunicationViewModel
        {
            // Pipe items (branches, solenoids, headers, ball valves) use pipes in the direction.
            // All other items use control wires. The Cast requires T to match the type used.
            if (item is PipeBranchViewModel || item is SolenoidViewModel || item is HeaderViewModel || item is SimpleBallValveViewModel)
            {
                var indoorSideCommunications =
                    direction == CalculationDirection.DownStream
                        ? item.GetIndoorSideCommunications<PipeViewModel>().Cast<T>()
                        : item.GetOutdoorSideCommunications<PipeViewModel>().Cast<T>();
                if (item is PipeBranchViewModel || item is HeaderViewModel)
                {
                    // Branches and headers also include every Connected pipe on them, whatever its
                    // side. This is how side paths are reached.
                    return
                        indoorSideCommunications.Concat(
                            item.GetEndPoints(typeof(PipeViewModel)).Select(connection => connection.Communication).Cast<T>().Where(
                                pipe => pipe.State == DirectionState.Connected));
                }

                return indoorSideCommunications;
            }

            return
                direction == CalculationDirection.DownStream
                    ? item.GetIndoorSideCommunications<ControlWireViewModel>().Cast<T>()
                    : item.GetOutdoorSideCommunications<ControlWireViewModel>().Cast<T>();
        }

        /// <summary>The get right down communications.</summary>
        /// <param name="direction">The direction.</param>
        /// <param name="communications">The communications.</param>
        /// <param name="downCommunication">The down communication.</param>
        /// <param name="rightCommunication">The right communication.</param>
        /// <typeparam name="T">The communication type.</typeparam>
        private static void GetRightDownCommunications<T>(
            CalculationDirection direction, List<T> communications, out T downCommunication, out T rightCommunication) where T : CommunicationViewModel, IDirectedCommunicationViewModel
        {
            // The path with fewer units continues in the flow direction. Example: counts 3 and 1
            // send the second down and the first right; equal counts also send the second down.
            var firstUnitsCount = UnitsCount<T>(communications[0], direction);
            var secondUnitsCount = UnitsCount<T>(communications[1], direction);

            if (firstUnitsCount < secondUnitsCount)
            {
                downCommunication = communications[0];
                rightCommunication = communications[1];
            }
            else
            {
                downCommunication = communications[1];
                rightCommunication = communications[0];
            }
        }

        /// <summary>
        /// The set origin and offset.
        /// </summary>
        /// <param name="activeSchema">
        /// The active schema.
        /// </param>
        private static void SetOriginAndOffset(ActiveSchema activeSchema)
        {
            // Piping: 160 across, -80 per vertical step, origin (0,80). Wiring: 160 across, -160
            // per step, origin (0,0). Only these two cases are set.
            switch (activeSchema)
            {
                case ActiveSchema.Piping:
                    {
                        offsetX = 160;
                        offsetY = -80;
                        principleOrigin = new Point(0, 80);
                    }

                    break;
                case ActiveSchema.Wiring:
                    {
                        offsetX = 160;
                        offsetY = -160;
                        principleOrigin = new Point(0, 0);
                    }

                    break;
            }
        }

        /// <summary>
        /// The update location for communications.
        /// </summary>
        /// <param name="principleSystem">
        /// The principle system.
        /// </param>
        private static void UpdateLocationForCommunications(SystemViewModel principleSystem)
        {
            // Each solenoid corrects its own end points. The generic pass below then leaves
            // solenoid ends alone.
            foreach (var solenoid in principleSystem.ViewModels.OfType<SolenoidViewModel>())
            {
                solenoid.CorrectEndPointsCoordiates();
            }

            // Both ends of every communication are snapped to their item where needed. A null end
            // point is skipped.
            foreach (var communication in principleSystem.ViewModels.OfType<CommunicationViewModel>())
            {
                CorrectEndPointLocationIfNecessary(communication.EndPoint1);
                CorrectEndPointLocationIfNecessary(communication.EndPoint2);
            }
        }

        /// <summary>
        /// The correct end point location if necessary.
        /// </summary>
        /// <param name="endPoint">
        /// The end point.
        /// </param>
        private static void CorrectEndPointLocationIfNecessary(IEndPoint<CommunicationViewModel, ItemViewModel> endPoint)
        {
            var isNecessary = true;
            if (endPoint != null)
            {
                if (endPoint.Item is SolenoidViewModel)
                {
                    // Solenoid ends keep the positions set by the solenoid itself.
                    isNecessary = false;
                }
                else if (endPoint.Item is HeaderViewModel)
                {
                    // A header snaps only its outdoor side pipes. Indoor side ends keep the
                    // positions set by CalculateHeader.
                    isNecessary = endPoint.Item.GetOutdoorSidePipes().Any(p => p == endPoint.Communication);
                }

                // A null item leaves the end point where it is.
                if (isNecessary && endPoint.Item != null)
                {
                    (endPoint.CommunicationPoint as CommunicationPointViewModel).Location = endPoint.Item.Location;
                }
            }
        }

        /// <summary>
        /// The remove needless points.
        /// </summary>
        /// <param name="communicationViewModel">
        /// The communication view model.
        /// </param>
        private static void RemoveNeedlessPoints(CommunicationViewModel communicationViewModel)
        {
            // Interior points are copied to a list before removal, so the communication's
            // collection can change while they are being removed.
            var communicationPoints =
                communicationViewModel.Points.Where(
                    point => !point.Equals(communicationViewModel.StartPoint) && !point.Equals(communicationViewModel.EndPoint)).ToList();

            // ReSharper disable once ForCanBeConvertedToForeach
            for (var i = communicationPoints.Count - 1; i >= 0; i--)
            {
                communicationViewModel.RemovePoint(communicationPoints[i]);
            }
        }

        /// <summary>
        /// The process pipes with one connection.
        /// </summary>
        /// <param name="principleSystem">
        /// The principle system.
        /// </param>
        private static void ProcessPipesWithOneConnection(SystemViewModel principleSystem)
        {
            // Obstacles are the points of pipes connected at both ends, taken from the drawing's
            // pipe layer.
            var occupiedPoints =
                (from pipe in
                     ((PrincipleDrawing)DrawingProvider.Drawings.Get(principleSystem)).PipesLayer.Visuals.OfType<Pipe>()
                 where pipe.ViewModel.IsStartPointConnected && pipe.ViewModel.IsEndPointConnected
                 from point in pipe.GetOccupiedPoints()
                 select point).ToList();

            ProcessCommunicationsWithOneConnection(principleSystem, occupiedPoints);
            // Pairs with the Get above once all free pipe ends are placed.
            DrawingProvider.Drawings.Release((IViewModelContainer)principleSystem);
        }

        /// <summary>
        /// The process communications with one connection.
        /// </summary>
        /// <param name="principleSystem">
        /// The principle system.
        /// </param>
        /// <param name="occupiedPoints">
        /// The occupied points.
        /// </param>
        private static void ProcessCommunicationsWithOneConnection(SystemViewModel principleSystem, IList<Point> occupiedPoints)
        {
            // Only a communication with exactly one connected end moves its free end. It is put on
            // the nearest unoccupied point around the connected end.
            foreach (var communication in principleSystem.ViewModels.OfType<CommunicationViewModel>())
            {
                if (communication.EndPoint1.IsConnected && !communication.EndPoint2.IsConnected)
                {
                    UpdateLocationForUnconnectedendPoint(occupiedPoints, (CommunicationPointViewModel)communication.EndPoint2.CommunicationPoint, (CommunicationPointViewModel)communication.EndPoint1.CommunicationPoint);
                }

                if (communication.EndPoint2.IsConnected && !communication.EndPoint1.IsConnected)
                {
                    UpdateLocationForUnconnectedendPoint(occupiedPoints, (CommunicationPointViewModel)communication.EndPoint1.CommunicationPoint, (CommunicationPointViewModel)communication.EndPoint2.CommunicationPoint);
                }
            }
        }

        /// <summary>
        /// The insert ball valve.
        /// </summary>
        /// <param name="pipeViewModel">
        /// The pipe view model.
        /// </param>
        /// <param name="occupiedPoints">
        /// The occupied points.
        /// </param>
        /// <param name="gridStep">
        /// The grid step.
        /// </param>
        /// <returns>
        /// The <see cref="bool"/>.
        /// </returns>
        private static bool InsertBallValve(CommunicationViewModel pipeViewModel, IList<Point> occupiedPoints, int gridStep)
        {
            // The pipe's current point locations, converted to Point2D for grid enumeration.
            var communicationPoints =
                from communicationPoint in pipeViewModel.Points
                select (Point2D)communicationPoint.Location;

            // Walks grid points along the pipe at the given step and takes the first one that is
            // not occupied and has a point before it where a valve can go.
            foreach (var currentPoint in communicationPoints.EnumeratePointsOnGrid(gridStep))
            {
                if (!occupiedPoints.Contains(currentPoint))
                {
                    var indexOfInsertPosition = pipeViewModel.IndexOfCommunicationPointBeforePoint(currentPoint);

                    if (indexOfInsertPosition != -1)
                    {
                        // The valve is inserted before the found point. Returning true ends the
                        // caller's step-halving loop for this pipe.
                        pipeViewModel.InsertPointBefore(new BallValveViewModel(currentPoint), pipeViewModel.Points[indexOfInsertPosition]);

                        return true;
                    }
                }
            }

            // False makes the caller retry with half the grid step.
            return false;
        }

        /// <summary>
        /// The update location for unconnectedend point.
        /// </summary>
        /// <param name="occupiedPoints">
        /// The occupied points.
        /// </param>
        /// <param name="communicationPointForUpdate">
        /// The communication point for update.
        /// </param>
        /// <param name="connectedCommunicationPoint">
        /// The connected communication point.
        /// </param>
        private static void UpdateLocationForUnconnectedendPoint(IList<Point> occupiedPoints, CommunicationPointViewModel communicationPointForUpdate, CommunicationPointViewModel connectedCommunicationPoint)
        {
            // Searches outward from the connected end, trying Offsets in order (Y -16, X -16, Y
            // +16, X +16) at distance 16, then the same four at 32, and so on, until a point is
            // free.
            var location = connectedCommunicationPoint.Location;
            var pointIndex = 0;
            var multiplier = 1;
            Point currentPoint;

            do
            {
                // Example: connected end at (0,0) with (0,-16) occupied: the first try (0,-16)
                // fails and the second, (-16,0), is taken.
                currentPoint = location.Add(Offsets[pointIndex].X * multiplier, Offsets[pointIndex].Y * multiplier);

                pointIndex++;

                // After all four directions the cycle restarts one step farther out.
                if (pointIndex == 4)
                {
                    pointIndex = 0;
                    multiplier++;
                }
            }
            while (occupiedPoints.Contains(currentPoint));

            communicationPointForUpdate.Location = currentPoint;
            // The chosen point is reserved, so the next free end placed in the same pass picks a
            // different spot.
            occupiedPoints.Add(currentPoint);
        }

        #endregion
    }
}
