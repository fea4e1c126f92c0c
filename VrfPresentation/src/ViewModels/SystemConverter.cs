/*
 * Builds a new principle-view system from a mounting-view system. ToPrinciple creates a fresh
 * SystemModel and SystemViewModel, copies settings, then clones floors, wire groups and rooms and
 * records each source-to-clone pair in static maps. With calculations suspended it rebuilds either
 * the piping or the wiring tree by walking recursively from a unit. Connectors and some ball
 * valves are folded into the lengths of the cloned communications, and the units the walk never
 * reaches are added unconnected. A caller-supplied layout callback runs next, then group routes,
 * cross-system connectors and extension flags are fixed up. The static maps live only for one
 * ToPrinciple call and are reset at its start and cleared at its end, so conversions must not
 * overlap.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Vrf.Core;
using Vrf.Presentation.ViewModels.Principle;
using MountingIndoorViewModel = Vrf.Presentation.ViewModels.Mounting.IndoorViewModel;
using MountingPipeViewModel = Vrf.Presentation.ViewModels.Mounting.PipeViewModel;
using MountingControlWireViewModel = Vrf.Presentation.ViewModels.Mounting.ControlWireViewModel;
using MountingCommunicationConnectorViewModel = Vrf.Presentation.ViewModels.Mounting.CommunicationConnectorViewModel;
using MountingExtensionBallValveViewModel = Vrf.Presentation.ViewModels.Mounting.ExtensionBallValveViewModel;
using MountingSimpleBallValveViewModel = Vrf.Presentation.ViewModels.Mounting.SimpleBallValveViewModel;
using MountingItemViewModel = Vrf.Presentation.ViewModels.Mounting.ItemViewModel;
using MountingUnitViewModel = Vrf.Presentation.ViewModels.Mounting.UnitViewModel;
using MountingSystemViewModel = Vrf.Presentation.ViewModels.Mounting.SystemViewModel;
using PrincipleBallValveViewModel = Vrf.Presentation.ViewModels.Principle.BallValveViewModel;
using PrincipleBreakPointViewModel = Vrf.Presentation.ViewModels.Principle.BreakPointViewModel;
using PrincipleCommunicationViewModel = Vrf.Presentation.ViewModels.Principle.CommunicationViewModel;
using PrincipleControlWireViewModel = Vrf.Presentation.ViewModels.Principle.ControlWireViewModel;
using PrincipleGroupWireViewModel = Vrf.Presentation.ViewModels.Principle.GroupWireViewModel;
using PrincipleIndoorViewModel = Vrf.Presentation.ViewModels.Principle.IndoorViewModel;
using PrincipleItemViewModel = Vrf.Presentation.ViewModels.Principle.ItemViewModel;
using PrincipleOutdoorViewModel = Vrf.Presentation.ViewModels.Principle.OutdoorViewModel;
using PrinciplePipeViewModel = Vrf.Presentation.ViewModels.Principle.PipeViewModel;
using PrincipleUnitViewModel = Vrf.Presentation.ViewModels.Principle.UnitViewModel;
using PrincipleSolenoidViewModel = Vrf.Presentation.ViewModels.Principle.SolenoidViewModel;

namespace Vrf.Presentation.ViewModels
{
    /// <summary>
    /// Stateless between calls: all fields below are filled at the start of ToPrinciple and set
    /// back to null in its outer finally.
    /// </summary>
    public static class SystemConverter
    {
        /// <summary>
        /// Source floor to its clone, filled by CopyFloors and read by CopyFloorRoomAndWireGroup
        /// through the indexer, which throws KeyNotFoundException for a floor that was never
        /// cloned.
        /// </summary>
        private static Dictionary<FloorViewModel, FloorViewModel> _floors;
        /// <summary>
        /// Source wire group to the new, initially empty group created by CopyWireGroups; units
        /// join a cloned group only when their source group has an entry here.
        /// </summary>
        private static Dictionary<WireGroup, WireGroup> _wireGroups;
        /// <summary>
        /// Source room to its clone; a room without an entry is kept as the source instance on the
        /// principle unit.
        /// </summary>
        private static Dictionary<RoomViewModel, RoomViewModel> _rooms;
        /// <summary>
        /// Starts as every candidate item of the mounting system; ConvertTree removes each item it
        /// reaches, so after the walk only unconnected items remain for AddFreeUnits.
        /// </summary>
        private static IList<MountingItemViewModel> _freeUnits;

        /// <summary>
        /// mountingSystem and coordinatesCalculation must not be null; targetGroupManagerProject
        /// becomes the new system's Project. ActiveSchema.Pipes builds the piping tree, while any
        /// other value builds the wiring tree and captures extension flags. Those flags are
        /// restored only when the value is Wires.
        /// </summary>
        public static SystemViewModel ToPrinciple(this MountingSystemViewModel mountingSystem, ActiveSchema activeSchema, Action<SystemViewModel, ActiveSchema> coordinatesCalculation, ProjectViewModel targetGroupManagerProject)
        {
            if (mountingSystem == null)
                throw new ArgumentNullException("mountingSystem");

            if (coordinatesCalculation == null)
                throw new ArgumentNullException("coordinatesCalculation");

            // Capacities come from the source counts; the maps are keyed using
            // InstanceEqualityComparer.
            _floors = new Dictionary<FloorViewModel, FloorViewModel>(mountingSystem.Floors.Count, new InstanceEqualityComparer<FloorViewModel>());
            _wireGroups = new Dictionary<WireGroup, WireGroup>(mountingSystem.GetInvolvedWireGroups().Count(), new InstanceEqualityComparer<WireGroup>());
            _rooms = new Dictionary<RoomViewModel, RoomViewModel>(mountingSystem.Rooms.Count, new InstanceEqualityComparer<RoomViewModel>());
            // For the piping schema only units are candidates for free placement; for any other
            // schema interface adaptors are added after the units.
            _freeUnits = activeSchema != ActiveSchema.Pipes ? mountingSystem.ViewModels.OfType<MountingUnitViewModel>().Cast<MountingItemViewModel>().Concat(mountingSystem.ViewModels.OfType<Vrf.Presentation.ViewModels.Mounting.InterfaceAdaptorViewModel>().Cast<MountingItemViewModel>()).ToList() : mountingSystem.ViewModels.OfType<MountingUnitViewModel>().Cast<MountingItemViewModel>().ToList();

            // The finally clears the static maps even when a copy step or the layout callback
            // throws.
            try
            {
                var systemModel = new SystemModel(new LanriDor.TSystem());
                var principleSystem = new SystemViewModel(systemModel);

                systemModel.DesignConditions = mountingSystem.DesignConditions.Clone();
                systemModel.EquivalentRatio = mountingSystem.EquivalentRatio;
                systemModel.FsMulti = mountingSystem.FsMulti;
                systemModel.LegacyModel.project = mountingSystem.Model.LegacyModel.project; // In the case the project, to which the mounting system belongs to, does not have a name.
                systemModel.SNetNumber = mountingSystem.SNetNumber;
                systemModel.SplitSystem = mountingSystem.SplitSystem;
                systemModel.SplitSystemType = mountingSystem.SplitSystemType;
                systemModel.ThreePipe = mountingSystem.ThreePipe;

                systemModel.SystemName = mountingSystem.SystemName;

                systemModel.IsPipesUpsizedManualyForMini = mountingSystem.IsPipesUpsizedManualyForMini;
                systemModel.CoolingContemporaryRatio = mountingSystem.CoolingContemporaryRatio;
                systemModel.HeatingContemporaryRatio = mountingSystem.HeatingContemporaryRatio;
                systemModel.HasCentralController = mountingSystem.Model.HasCentralController;

                principleSystem.PaintPipeCodes = mountingSystem.PaintPipeCodes;
                principleSystem.PaintPipeLengths = mountingSystem.PaintPipeLengths;
                principleSystem.PaintRoomNames = mountingSystem.PaintRoomNames;
                principleSystem.PaintIndoorUnitNames = mountingSystem.PaintIndoorUnitNames;
                principleSystem.ShowBranchModels = mountingSystem.ShowBranchModels;
                principleSystem.ShowCorrectedCoolingValues = mountingSystem.ShowCorrectedCoolingValues;
                principleSystem.ShowCorrectedHeatingValues = mountingSystem.ShowCorrectedHeatingValues;
                principleSystem.ShowDistributedCoolingValues = mountingSystem.ShowDistributedCoolingValues;
                principleSystem.ShowDistributedHeatingValues = mountingSystem.ShowDistributedHeatingValues;
                principleSystem.EuroventProfiles.ActiveProfile = mountingSystem.EuroventProfiles.ActiveProfile;
                principleSystem.UKSCOPProfiles.ActiveProfile = mountingSystem.UKSCOPProfiles.ActiveProfile;
                // Active profile names were set just above, so the principle profiles are indexed
                // by the same names the weighting factors are copied for.
                CopyWeightingFactors(mountingSystem, principleSystem);
                CopyFloors(mountingSystem, principleSystem);
                // Project must be set before CopyWireGroups, which compares the two systems'
                // projects and creates groups in the destination project.
                principleSystem.Project = targetGroupManagerProject;
                CopyWireGroups(mountingSystem, principleSystem);
                // Floors, groups and rooms must all be mapped before the trees are built, because
                // each converted unit looks itself up in these maps.
                CopyRooms(mountingSystem, principleSystem);

                Dictionary<Principle.UnitViewModel, ExtensionFlags> unitsExtensionFlagsMapping = null;
                try
                {
                    // Calculations stay suspended for the whole tree build and are resumed in the
                    // finally even if building throws.
                    principleSystem.Model.SuspendCalculations();
                    if (activeSchema == ActiveSchema.Pipes)
                        CreatePrinciplePipingTree(mountingSystem, principleSystem);
                    else
                    {
                        CreatePrincipleWiringTree(mountingSystem, principleSystem);
                        // Flags are captured right after the tree is built and before coordinates
                        // are calculated, then written back by RestoreUnitsExtensionFlags after
                        // layout.
                        unitsExtensionFlagsMapping = principleSystem.ViewModels.OfType<PrincipleUnitViewModel>().ToDictionary(unitViewModel => unitViewModel, unitViewModel => unitViewModel.ExtensionFlags);
                    }
                }
                finally
                {
                    principleSystem.Model.ResumeCalculations();
                }

                // Layout runs only after calculations have resumed, on the fully built tree.
                coordinatesCalculation(principleSystem, activeSchema);

                // Routes are recomputed on the whole project, not only this system, whenever the
                // new system has any groups.
                if (principleSystem.HasGroups)
                    principleSystem.Project.UpdateAllGroupRoutes();

                if (principleSystem.HasGroups && principleSystem.Project != mountingSystem.Project)
                    EmulateCrossSystemWireGroupConnectorsForPrintout(principleSystem, mountingSystem); // This is to compensate for the layed out coordinates of the wiring, because they are not restored back to their original initial position on the wire controller.

                if (activeSchema == ActiveSchema.Wires)
                    RestoreUnitsExtensionFlags(principleSystem, unitsExtensionFlagsMapping); // This is to compensate for the unchecked RBS while converting them to Hybrid.

                return principleSystem;
            }
            finally
            {
                // Resetting the static state here prevents the maps and free list from holding
                // references to the converted systems after the call.
                _floors = null;
                _rooms = null;
                _wireGroups = null;
                _freeUnits = null;
            }
        }

        /// <summary>
        /// For each mounting wire group with members in other systems, it finds the principle group
        /// with the same Id; First throws if none exists. A member in a lower-Id system gives the
        /// topmost-leftmost indoor a fake connector, and a member in a higher-Id system does the
        /// same for the last indoor. Sorting is descending Y then ascending X. For example, indoors
        /// at (10,50), (5,50) and (0,20) sort as (5,50), (10,50), (0,20), so the first is (5,50)
        /// and the last is (0,20).
        /// </summary>
        private static void EmulateCrossSystemWireGroupConnectorsForPrintout(SystemViewModel principleSystem, MountingSystemViewModel mountingSystem)
        {
            var wireGroups = mountingSystem.GetInvolvedWireGroups();
            var wireGroupsPrinciple = principleSystem.GetInvolvedWireGroups();
            foreach (var wireGroup in wireGroups.Where(g => g.Items.Any(i => i.System != mountingSystem)))
            {
                var wireGroupPrinciple = wireGroupsPrinciple.First(g => g.Id == wireGroup.Id);

                if (wireGroup.Items.Any(i => i.System.Id < mountingSystem.Id))
                {
                    // Cast requires every member of the principle group to be an indoor; any other
                    // member type throws InvalidCastException.
                    var firstPrincipleIndoor = wireGroupPrinciple.Items.Cast<PrincipleIndoorViewModel>().OrderByDescending(i => i.Location.Y).ThenBy(i => i.Location.X).First(); // The higher upper left corner indoor in the group.
                    firstPrincipleIndoor.GenerateFakePrincipleCrossSystemConnector(!IsClosestPointOfBreakPointSituatedToTheRight(firstPrincipleIndoor));
                }

                if (wireGroup.Items.Any(i => i.System.Id > mountingSystem.Id))
                {
                    var lastPrincipleIndoor = wireGroupPrinciple.Items.Cast<PrincipleIndoorViewModel>().OrderByDescending(i => i.Location.Y).ThenBy(i => i.Location.X).Last(); // The lower lower right corner indoor in the group.
                    lastPrincipleIndoor.GenerateFakePrincipleCrossSystemConnector(!IsClosestPointOfBreakPointSituatedToTheRight(lastPrincipleIndoor));
                }
            }
        }

        /// <summary>
        /// Uses the first group-wire end point of the indoor and the first break point on that
        /// communication. It measures the Euclidean distance from the indoor to each of the break
        /// point's two points, takes the nearer one (a tie picks SecondPoint), and reports whether
        /// its X exceeds the indoor's X. Example: indoor (0,0), FirstPoint (3,4) at distance 5 and
        /// SecondPoint (-6,0) at distance 6 selects FirstPoint, and 3 &gt; 0 gives true. No group
        /// wire or no break point gives false.
        /// </summary>
        private static bool IsClosestPointOfBreakPointSituatedToTheRight(PrincipleIndoorViewModel indoor)
        {
            var endPoints = indoor.GetEndPoints<PrincipleGroupWireViewModel>();
            if (endPoints != null && endPoints.Count() > 0)
            {
                var communication = endPoints.First().Communication;
                var breakPoint = communication.Points.OfType<PrincipleBreakPointViewModel>().FirstOrDefault();
                if (breakPoint != null)
                {
                    var pointDistanceToFirstPoint = Math.Sqrt(Math.Pow(Math.Abs(breakPoint.FirstPoint.Location.X - indoor.Location.X), 2) + Math.Pow(Math.Abs(breakPoint.FirstPoint.Location.Y - indoor.Location.Y), 2));
                    var pointDistanceToSecondPoint = Math.Sqrt(Math.Pow(Math.Abs(breakPoint.SecondPoint.Location.X - indoor.Location.X), 2) + Math.Pow(Math.Abs(breakPoint.SecondPoint.Location.Y - indoor.Location.Y), 2));
                    var targetPoint = pointDistanceToFirstPoint < pointDistanceToSecondPoint ? breakPoint.FirstPoint : breakPoint.SecondPoint;

                    return targetPoint.Location.X > indoor.Location.X;
                }
            }

            return false;
        }

        /// <summary>
        /// A null map, as on the piping path, does nothing. Single matches each captured unit by
        /// ==, so it throws if that unit is no longer among the system's view models or appears
        /// more than once.
        /// </summary>
        private static void RestoreUnitsExtensionFlags(SystemViewModel principleSystem, Dictionary<Principle.UnitViewModel, ExtensionFlags> extensionFlagsMapping)
        {
            if (extensionFlagsMapping != null)
                foreach (var localUnitsExtensionFlag in extensionFlagsMapping)
                    principleSystem.ViewModels.Single(viewModel => viewModel == localUnitsExtensionFlag.Key).ExtensionFlags = localUnitsExtensionFlag.Value;
        }

        /// <summary>
        /// Factors are copied only for the customized user profile, as new WeightingFactor objects,
        /// so the principle list holds its own instances rather than the mounting ones.
        /// </summary>
        private static void CopyWeightingFactors(MountingSystemViewModel mountingSystem, SystemViewModel principleSystem)
        {
            if (mountingSystem.EuroventProfiles.ActiveProfile == EuroventProfileNames.CustomizedUserProfile)
            {
                var sourceProfile = mountingSystem.EuroventProfiles[mountingSystem.EuroventProfiles.ActiveProfile];
                principleSystem.EuroventProfiles[mountingSystem.EuroventProfiles.ActiveProfile].WeightingFactors = sourceProfile.WeightingFactors.Select(f => new Vrf.Core.WeightingFactor { FactorWeightName = f.FactorWeightName, FactorValue = f.FactorValue }).ToList();
            }

            if (mountingSystem.UKSCOPProfiles.ActiveProfile == UKSCOPProfileNames.CustomizedUserProfile)
            {
                var sourceProfile = mountingSystem.UKSCOPProfiles[mountingSystem.UKSCOPProfiles.ActiveProfile];
                principleSystem.UKSCOPProfiles[mountingSystem.UKSCOPProfiles.ActiveProfile].WeightingFactors = sourceProfile.WeightingFactors.Select(f => new Vrf.Core.WeightingFactor { FactorWeightName = f.FactorWeightName, FactorValue = f.FactorValue }).ToList();
            }
        }

        /// <summary>
        /// The tree is converted only when the piping scheme is valid; free units are added
        /// afterwards either way, so with an invalid scheme every candidate unit ends up
        /// unconnected.
        /// </summary>
        private static void CreatePrinciplePipingTree(MountingSystemViewModel mountingSystem, SystemViewModel principleSystem)
        {
            if (mountingSystem.Model.IsPipingSchemeValid)
                ConvertCommunicationTree<PrinciplePipeViewModel, MountingPipeViewModel>(mountingSystem, principleSystem);

            AddFreeUnits(principleSystem);
        }

        /// <summary>
        /// Same order as the piping case: the wiring tree first, when valid, so the units it
        /// reaches are already out of the free list before AddFreeUnits runs.
        /// </summary>
        private static void CreatePrincipleWiringTree(MountingSystemViewModel mountingSystem, SystemViewModel principleSystem)
        {
            if (mountingSystem.Model.IsWiringSchemeValid)
                ConvertCommunicationTree<PrincipleControlWireViewModel, MountingControlWireViewModel>(mountingSystem, principleSystem);

            AddFreeUnits(principleSystem);
        }

        /// <summary>
        /// Snapshots the destination's existing floors, appends a clone of each source floor at the
        /// end in source order, then removes the snapshot floors. The destination ends with only
        /// the clones. A source floor listed twice would make the map's Add throw
        /// ArgumentException.
        /// </summary>
        private static void CopyFloors(SystemViewModelBase sourceSystem, SystemViewModelBase destinationSystem)
        {
            var destinationSystemOriginalFloors = destinationSystem.Floors.ToList();
            foreach (var floor in sourceSystem.Floors)
            {
                var clonedFloor = floor.Clone();
                destinationSystem.InsertFloor(clonedFloor, destinationSystem.Floors.Count);

                _floors.Add(floor, clonedFloor);
            }

            foreach (var floor in destinationSystemOriginalFloors)
                destinationSystem.RemoveFloor(floor);
        }

        /// <summary>
        /// Clones the source system's rooms followed by its project's rooms into the destination
        /// and maps each one. It then calls RemoveRoom on the destination for those same source
        /// instances. The Concat is lazy, so both loops enumerate the two source lists again.
        /// </summary>
        private static void CopyRooms(SystemViewModelBase sourceSystem, SystemViewModelBase destinationSystem)
        {
            var sourceSystemRooms = sourceSystem.Rooms.Concat(sourceSystem.Project.Rooms);
            foreach (var room in sourceSystemRooms)
            {
                var clonedRoom = room.Clone();
                destinationSystem.AddRoom(clonedRoom);

                _rooms.Add(room, clonedRoom);
            }

            foreach (var room in sourceSystemRooms)
                destinationSystem.RemoveRoom(room);
        }

        /// <summary>
        /// Clones start empty and are filled later by CopyFloorRoomAndWireGroup. With different
        /// projects, every group having any member in the source system is recreated in the target
        /// project under the same Id. With a shared project, only groups with more than one member
        /// in the source system are recreated, via AddGroup. Units whose group was not recreated
        /// keep no group on the principle side.
        /// </summary>
        private static void CopyWireGroups(SystemViewModelBase sourceSystem, SystemViewModelBase destinationSystem)
        {
            if (sourceSystem.Project != destinationSystem.Project)
            {
                var sourceSystemGroups = sourceSystem.Project.WireGroups.Where(g => g.Items.Any(i => i.System == sourceSystem)).ToList();
                foreach (var group in sourceSystemGroups)
                {
                    var clonedGroup = new WireGroup(destinationSystem.Project);
                    destinationSystem.Project.InsertGroup(clonedGroup, group.Id);

                    _wireGroups.Add(group, clonedGroup);
                }
            }
            else
            {
                var sourceSystemGroups = sourceSystem.Project.WireGroups.Where(g => g.Items.Any(i => i.System == sourceSystem)).Where(g => g.Items.Where(i => i.System == sourceSystem).Count() > 1).ToList();
                foreach (var group in sourceSystemGroups)
                {
                    var clonedGroup = new WireGroup(destinationSystem.Project);
                    destinationSystem.Project.AddGroup(clonedGroup);

                    _wireGroups.Add(group, clonedGroup);
                }
            }
        }

        /// <summary>
        /// Each leftover item is converted; only principle units get floor, room and group copied,
        /// and interface adaptors are added without them. The cast assumes a principle unit always
        /// comes from a mounting unit.
        /// </summary>
        private static void AddFreeUnits(Principle.SystemViewModel principleSystem)
        {
            foreach (var item in _freeUnits)
            {
                var clonedItem = SystemElementConverter.ToPrinciple(item);
                if (clonedItem is PrincipleUnitViewModel)
                    CopyFloorRoomAndWireGroup((PrincipleUnitViewModel)clonedItem, (Vrf.Presentation.ViewModels.Mounting.UnitViewModel)item);

                principleSystem.AddViewModel(clonedItem);
            }
        }

        /// <summary>
        /// Roots the tree at the first mounting unit having a communication of the given type with
        /// a valid direction, then starts from that unit's first end point of the type. The cloned
        /// root communication's EndPoint1 pairs with that end point and EndPoint2 with the opposite
        /// one, and each connected side is walked separately. No such unit means no tree, and every
        /// candidate stays free.
        /// </summary>
        private static void ConvertCommunicationTree<TPrincipleCommunication, TMountingCommunication>(MountingSystemViewModel sourceSystem, Principle.SystemViewModel destinationSystem)
            where TPrincipleCommunication : PrincipleCommunicationViewModel, IDirectedCommunicationViewModel
            where TMountingCommunication : Vrf.Presentation.ViewModels.Mounting.CommunicationViewModel, IDirectedCommunicationViewModel
        {
            MountingUnitViewModel parentUnit = sourceSystem.ViewModels.OfType<MountingUnitViewModel>().FirstOrDefault(unit => unit.GetEndPoints<TMountingCommunication>().Any(pipe => pipe.Communication.HasValidDirection));
            if (parentUnit != null)
            {
                IEndPoint<TMountingCommunication, ItemViewModelBase> parentConnection = parentUnit.GetEndPoints<TMountingCommunication>().First();
                TMountingCommunication communication = parentConnection.Communication;
                // The converter must return the principle communication type matching the mounting
                // one, otherwise this cast throws.
                TPrincipleCommunication clonedCommunication = (TPrincipleCommunication)SystemElementConverter.ToPrinciple(communication);

                destinationSystem.AddViewModel(clonedCommunication);

                if (parentConnection.IsConnected)
                    ConvertTree(destinationSystem, clonedCommunication.EndPoint1, communication, parentConnection);

                if (parentConnection.OppositeEndPoint.IsConnected)
                    ConvertTree(destinationSystem, clonedCommunication.EndPoint2, communication, parentConnection.OppositeEndPoint);
            }
        }

        /// <summary>
        /// Converts the item at childConnection and everything beyond it, pairing it with
        /// clonedChildConnection on the principle side. Connectors and qualifying ball valves
        /// produce no principle item; the walk continues past them on the same cloned
        /// communication. Other items are cloned, connected, and each of their further
        /// communications is cloned and walked in turn.
        /// </summary>
        private static void ConvertTree<TPrincipleCommunication, TMountingCommunication>(Principle.SystemViewModel principleSystem, IEndPoint<TPrincipleCommunication, ItemViewModelBase> clonedChildConnection, TMountingCommunication communication, IEndPoint<TMountingCommunication, ItemViewModelBase> childConnection)
            where TPrincipleCommunication : PrincipleCommunicationViewModel
            where TMountingCommunication : Vrf.Presentation.ViewModels.Mounting.CommunicationViewModel
        {
            var mountingChildConnectionItem = (MountingItemViewModel)childConnection.Item;
            // Remove simply returns false for items that were never free candidates, such as
            // connectors, so any reached item can be passed.
            _freeUnits.Remove(mountingChildConnectionItem);

            MountingCommunicationConnectorViewModel mountingChildConnectionItemAsConnector = mountingChildConnectionItem as MountingCommunicationConnectorViewModel;
            if (mountingChildConnectionItemAsConnector != null)
            {
                // A connector is expected to have exactly one other communication of this type;
                // SingleOrDefault throws if there are several.
                var otherPipeConnectorEndPoint = mountingChildConnectionItemAsConnector.GetEndPoints<TMountingCommunication>().SingleOrDefault(endPoint => endPoint.Communication != communication);
                PrinciplePipeViewModel destinationSystemPipeItem = clonedChildConnection.Communication as PrinciplePipeViewModel;
                MountingPipeViewModel sourceSystemPipeItem = otherPipeConnectorEndPoint.Communication as MountingPipeViewModel;
                // When the next mounting pipe carries a ball valve, a principle ball valve point
                // is placed at that pipe's last point location, just before the cloned pipe's last
                // point.
                if (destinationSystemPipeItem != null && sourceSystemPipeItem != null && sourceSystemPipeItem.HasAnyBallValve)
                    destinationSystemPipeItem.InsertPointBefore(new BallValveViewModel((System.Drawing.Point)sourceSystemPipeItem.Points.Last().Location), destinationSystemPipeItem.Points.Last());

                // The connector disappears, so its lengths merge: a cloned pipe of length 5, a
                // next pipe of 3 and elevation -2 give 5 + 3 + 2 = 10.
                clonedChildConnection.Communication.Length += otherPipeConnectorEndPoint.Communication.Length;
                clonedChildConnection.Communication.Length += Math.Abs(mountingChildConnectionItemAsConnector.Elevation);

                // Recursing with the same clonedChildConnection keeps a single principle
                // communication spanning the whole run through the connector.
                ConvertTree(principleSystem, clonedChildConnection, otherPipeConnectorEndPoint.Communication, otherPipeConnectorEndPoint.OppositeEndPoint);

                return;
            }

            // Folds a simple ball valve, or a subclass of it, when the next item downstream
            // (looking through connectors) is a valve of the same kind. An extension valve needs
            // another extension valve, and an exact simple valve needs another exact simple valve.
            // In a run of valves only the last one, whose neighbour is not a valve, becomes a
            // principle item.
            if (mountingChildConnectionItem is MountingSimpleBallValveViewModel && (
                    mountingChildConnectionItem is MountingExtensionBallValveViewModel && IsBallValveNextOnStream<MountingExtensionBallValveViewModel>(mountingChildConnectionItem, communication) ||
                    mountingChildConnectionItem.GetType() == typeof(MountingSimpleBallValveViewModel) && IsBallValveNextOnStream<MountingSimpleBallValveViewModel>(mountingChildConnectionItem, communication)))
            {
                var otherBallValveEndPoint = mountingChildConnectionItem.GetEndPoints<TMountingCommunication>().SingleOrDefault(endPoint => endPoint.Communication != communication);
                // Unlike connectors, a folded valve adds only the next communication's length,
                // with no elevation.
                clonedChildConnection.Communication.Length += otherBallValveEndPoint.Communication.Length;
                ConvertTree(principleSystem, clonedChildConnection, otherBallValveEndPoint.Communication, otherBallValveEndPoint.OppositeEndPoint);

                return;
            }

            var clonedChildConnectionItem = SystemElementConverter.ToPrinciple(mountingChildConnectionItem);
            principleSystem.AddViewModel(clonedChildConnectionItem);

            // Slot numbers are read from the mounting item through childConnection.Item for each
            // of its communications and reused on the clone, so slot assignment carries over
            // unchanged.
            var clonedChildConnectionItemAsSolenoid = clonedChildConnectionItem as ISolenoidViewModel;
            if (clonedChildConnectionItemAsSolenoid != null)
            {
                var parentConnectionItemAsSolenoid = childConnection.Item as ISolenoidViewModel;
                var childMountingCommunication = childConnection.Communication;

                int slotNo = parentConnectionItemAsSolenoid.GetSlotNo(childMountingCommunication);
                clonedChildConnectionItemAsSolenoid.ConnectToSlot(clonedChildConnection, slotNo);

                // Only further communications with a valid direction are followed, ordered by
                // IsIncreasingPipe with false before true, which sets the order the slots are
                // connected in.
                foreach (var unprocessedConnection in mountingChildConnectionItem.GetEndPoints<TMountingCommunication>().Where(ep => ep.Communication != childMountingCommunication && ep.Communication is IDirectedCommunicationViewModel && (ep.Communication as IDirectedCommunicationViewModel).HasValidDirection).OrderBy(ep => (ep.Communication as MountingPipeViewModel).Model.IsIncreasingPipe))
                {
                    var unprocessedCommunication = unprocessedConnection.Communication;

                    var clonedCommunication = SystemElementConverter.ToPrinciple(unprocessedCommunication);
                    principleSystem.AddViewModel(clonedCommunication);

                    slotNo = parentConnectionItemAsSolenoid.GetSlotNo(unprocessedCommunication);
                    // The new communication's EndPoint1 sits on the solenoid slot and the walk
                    // continues from its EndPoint2.
                    clonedChildConnectionItemAsSolenoid.ConnectToSlot(clonedCommunication.EndPoint1, slotNo);

                    ConvertTree(principleSystem, clonedCommunication.EndPoint2, unprocessedConnection.Communication, unprocessedConnection.OppositeEndPoint);
                }
            }
            else
            {
                clonedChildConnectionItem.Connect(clonedChildConnection); // clonedChildConnection becomes endPoint1 and clonedChildConnectionItem.Connection.EndPoint becomes endPoint2.

                // Only units take floor, room and wire group; other converted items keep none.
                var clonedChildConnectionItemAsPrincipleUnitViewModel = clonedChildConnectionItem as PrincipleUnitViewModel;
                if (clonedChildConnectionItemAsPrincipleUnitViewModel != null)
                {
                    var childMountingUnitViewModel = (MountingUnitViewModel)childConnection.Item;
                    CopyFloorRoomAndWireGroup(clonedChildConnectionItemAsPrincipleUnitViewModel, childMountingUnitViewModel);
                }

                // Every further communication is cloned and connected here, but only those with a
                // valid direction are walked on. An undirected one stays as a stub, except that it
                // is removed again when its EndPoint1 item is a principle solenoid.
                foreach (var unprocessedConnection in mountingChildConnectionItem.GetEndPoints<TMountingCommunication>().Where(ep => ep.Communication != communication))
                {
                    var unprocessedCommunication = unprocessedConnection.Communication;

                    var clonedCommunication = SystemElementConverter.ToPrinciple(unprocessedCommunication);
                    principleSystem.AddViewModel(clonedCommunication);

                    clonedChildConnectionItem.Connect(clonedCommunication.EndPoint1);
                    if (((IDirectedCommunicationViewModel)unprocessedCommunication).HasValidDirection)
                        ConvertTree(principleSystem, clonedCommunication.EndPoint2, unprocessedConnection.Communication, unprocessedConnection.OppositeEndPoint);
                    else
                        if (clonedCommunication.EndPoint1.Item is PrincipleSolenoidViewModel)
                        principleSystem.RemoveViewModel(clonedCommunication);
                }
            }
        }

        /// <summary>
        /// Takes the item's only communication other than the visited one and checks the item at
        /// its far end. An exact type match with T gives true, a connector is looked through
        /// recursively, and anything else gives false. No other communication gives false; more
        /// than one makes SingleOrDefault throw. Subclasses of T do not count because the type is
        /// compared exactly.
        /// </summary>
        private static bool IsBallValveNextOnStream<T>(ItemViewModelBase itemViewModelBase, Vrf.Presentation.ViewModels.Mounting.CommunicationViewModel visitedCommunication)
        {
            bool result = false;

            var oppositeEndPointConnector = itemViewModelBase.GetEndPoints<Vrf.Presentation.ViewModels.Mounting.CommunicationViewModel>().SingleOrDefault(endPoint => endPoint.Communication != visitedCommunication);
            if (oppositeEndPointConnector != null)
            {
                var neighbourItem = oppositeEndPointConnector.OppositeEndPoint.Item;
                if (neighbourItem.GetType() == typeof(T))
                    result = true;
                else if (neighbourItem is MountingCommunicationConnectorViewModel)
                    result = IsBallValveNextOnStream<T>(neighbourItem, oppositeEndPointConnector.Communication);
            }

            return result;
        }

        /// <summary>
        /// Floor goes through the floor map, so a unit on an uncloned floor throws. For indoors,
        /// the room is mapped when cloned and otherwise the source room is kept. The unit joins the
        /// cloned wire group only if its group was recreated, and becomes master there when it was
        /// master of the source group. The cast assumes a principle indoor always comes from a
        /// mounting indoor.
        /// </summary>
        private static void CopyFloorRoomAndWireGroup(PrincipleUnitViewModel principleUnit, MountingUnitViewModel mountingUnit)
        {
            principleUnit.Floor = mountingUnit.Floor == null ? null : _floors[mountingUnit.Floor];

            var principleIndoorUnit = principleUnit as IIndoorViewModel;
            if (principleIndoorUnit != null)
            {
                var mountingIndoorUnit = (IIndoorViewModel)mountingUnit;

                if (mountingIndoorUnit.Room == null)
                    principleIndoorUnit.Room = null;
                else
                    principleIndoorUnit.Room = _rooms.ContainsKey(mountingIndoorUnit.Room) ? _rooms[mountingIndoorUnit.Room] : mountingIndoorUnit.Room;

                var sourceWireGroup = mountingIndoorUnit.WireGroup;
                if (sourceWireGroup != null)
                {
                    WireGroup clonedWireGroup;
                    if (_wireGroups.TryGetValue(sourceWireGroup, out clonedWireGroup))
                    {
                        clonedWireGroup.Add(principleIndoorUnit);

                        if (sourceWireGroup.IsMaster(mountingIndoorUnit))
                            clonedWireGroup.Master = principleIndoorUnit;
                    }
                }
            }
        }
    }
}
