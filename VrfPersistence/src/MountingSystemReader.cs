/*
 * Reads saved mounting-system data back into view models by overriding the steps of the
 * SystemReader base. CreateSystemViewModel makes the system with calculations suspended.
 * CreateSystemParts builds each part and records it in SystemParts. CreateAdditionalItems rebuilds
 * communication connectors, first renumbering legacy group-wire IDs when needed. The Read*
 * overrides build items and wires, and wires resolve their endpoints through CreatedItems, so
 * connected items must be created before the wires between them. SystemParts and CreatedItems are
 * used from static methods, so they are static and shared by every reader rather than held per
 * instance.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Vrf.Core;
using Vrf.Persistence.Data;
using Vrf.Persistence.DataConverters;
using Vrf.Presentation;
using Vrf.Presentation.ViewModels;
using Vrf.Presentation.ViewModels.Mounting;

namespace Vrf.Persistence
{
    internal sealed class MountingSystemReader : SystemReader
    {
        public MountingSystemReader(ProjectViewModel projectViewModel)
            : base(projectViewModel) { }

        protected override void SetSystemViewModel(SystemViewModelBase system, SystemData systemData, ProjectViewModel project)
        {
            // The base sets the common properties first; the mounting-only flags are copied only
            // when both the data and the view model are of the mounting types, and otherwise stay
            // at their defaults.
            base.SetSystemViewModel(system, systemData, project);
            var mountingSystemData = systemData as SystemMountingData;
            var mountingSystem = system as SystemViewModel;
            if (mountingSystemData != null && mountingSystem != null)
            {
                mountingSystem.ShowInstallationSpace = mountingSystemData.ShowInstallationSpace;
                mountingSystem.ShowMaintenanceArea = mountingSystemData.ShowMaintenanceArea;
                mountingSystem.UnitsMinSizeEnabled = mountingSystemData.UnitsMinSizeEnabled;
            }
        }

        protected override SystemViewModelBase CreateSystemViewModel(SystemData systemData)
        {
            // Only SystemMountingData is accepted; any other data type throws an ArgumentException
            // without a message.
            if (!(systemData is SystemMountingData))
                throw new ArgumentException();

            var header = new SystemViewModel(false);
            // Calculations are suspended while the system is being filled, and nothing in this
            // method resumes them.
            header.Model.SuspendCalculations();
            return header;
        }

        protected override void CreateSystemParts(SystemPartData[] systemParts, SystemViewModelBase system)
        {
            foreach (var systemPart in systemParts)
            {
                // Each part is created through the system itself; the values that follow come
                // straight from the saved part data.
                var systemPartVm = ((SystemViewModel)system).CreateSystemPart();
                systemPartVm.Scale = systemPart.Scale;
                systemPartVm.Origin = (Point2D)systemPart.Origin;
                systemPartVm.Rotation = systemPart.Rotation;
                systemPartVm.BackgroundBounds = systemPart.BackgroundBounds;
                systemPartVm.DefaultFloor = GetFloorViewModel(systemPart.Floor);

                // When StyleData is null, BackgroundColor keeps the value the new part already
                // has.
                if (systemPart.StyleData != null)
                {
                    systemPartVm.BackgroundColor = systemPart.StyleData.BackgroundColor;
                }
                systemPartVm.BackgroundPath = systemPart.BackgroundDocumentPath;
                systemPartVm.Name = systemPart.Name;
                systemPartVm.BackgroundImageOpacity = (float)systemPart.BackgroundImageOpacity;
                systemPartVm.PrintSettings.FitOption = systemPart.FitOption;
                // A custom print area is restored only when PrintRegion holds exactly four values;
                // null or any other length leaves the default print area.
                if (systemPart.PrintRegion != null && systemPart.PrintRegion.Length == 4)
                {
                    systemPartVm.PrintSettings.CustomArea = new SelectionArea(systemPart.PrintRegion);
                }
                // This map is what GetViewModelContainer and the connector methods later index by
                // the saved part data, so every part must be registered here before items are
                // read.
                SystemParts.Add(systemPart, systemPartVm);
            }
            // The base runs only after every part has been created and registered.
            base.CreateSystemParts(systemParts, system);
        }

        protected override void CreateAdditionalItems(SystemData systemData, SystemViewModelBase system, ProjectViewModel project)
        {
            base.CreateAdditionalItems(systemData, system, project);

            var mountingSystemData = systemData as SystemMountingData;
            var mountingSystem = system as SystemViewModel;

            if (mountingSystemData != null && mountingSystem != null)
            {
                // When the saved data has no project connectors, the legacy group-wire IDs are
                // renumbered before any connector view model is built, so the loop below sees the
                // new IDs.
                if (!mountingSystemData.HasProjectCommunictionConnectors)
                {
                    FixSystemCommunicationConnectorsIDs(mountingSystemData, project);
                }

                // Project connector data makes a connector that may pair with one in another
                // system, plain group-wire data is split by its attached wires, and every other
                // connector goes onto the active part.
                foreach (CommunicationConnectorData communicationConnectorData in mountingSystemData.CommunicationConnectors)
                {
                    if (communicationConnectorData is ProjectCommunicationConnectorData)
                    {
                        CreateProjectConnectorViewModel(mountingSystem, communicationConnectorData);
                    }
                    else if (communicationConnectorData.ConnectorType == ConnectorType.GroupWire)
                    {
                        CreateProjectConnectorViewModelsFromLegacyConnectorData(mountingSystemData, mountingSystem, project, communicationConnectorData);
                    }
                    else
                    {
                        CreateConnectorViewModel(mountingSystem, communicationConnectorData);
                    }
                }
            }
        }

        private void FixSystemCommunicationConnectorsIDs(SystemMountingData systemMountingData, ProjectViewModel project)
        {
            Type connectorType = typeof(GroupWireConnectorViewModel);
            // Group-wire connectors are grouped by their saved Id and ordered by that string, so
            // connectors sharing an old Id end up sharing one new Id. Example: saved Ids "B", "A",
            // "B" form group "A" (one item) and group "B" (two items); "A" gets the first new Id,
            // and both "B" connectors get the second.
            List<IGrouping<string, CommunicationConnectorData>> previousProjectConnectors = systemMountingData.CommunicationConnectors
                .Where(c => c.ConnectorType == ConnectorType.GroupWire)
                .GroupBy(c => c.Id)
                .OrderBy(g => g.Key).ToList();
            foreach (var groupedConnector in previousProjectConnectors)
            {
                string actualConnectorId = project.GetId(connectorType);
                foreach (var connector in groupedConnector)
                {
                    connector.Id = actualConnectorId;
                }
            }

            // Id has already been overwritten above, so First().Id is the newly obtained Id rather
            // than the group key; the reservation is handed back here, and the Id is locked again
            // when each connector view model is built.
            foreach (var groupedConnector in previousProjectConnectors)
            {
                project.ReleaseId(connectorType, groupedConnector.First().Id);
            }
        }

        /// <summary>
        /// Finds the wires whose either end is this exact connector data object. With two wires the
        /// connector becomes a linked pair, one on each wire's part; with one wire it goes onto
        /// that wire's part; with none it goes onto the active part. The Id is locked in every
        /// case.
        /// </summary>
        private static void CreateProjectConnectorViewModelsFromLegacyConnectorData(SystemMountingData systemMountingData, SystemViewModel mountingSystem, ProjectViewModel project, CommunicationConnectorData connectorData)
        {
            var legacyGroupWireConnectors = systemMountingData.Items.OfType<GroupWireData>().Where(wire => wire.FirstConnectedItem == connectorData || wire.SecondConnectedItem == connectorData).ToList();
            GroupWireConnectorViewModel pairConnectorModel = CommunicationConnectorDataConverter.GetCommunicationConnector(connectorData) as GroupWireConnectorViewModel;

            if (legacyGroupWireConnectors.Count() == 2)
            {
                GroupWireData legacyPairConnectorWire1 = legacyGroupWireConnectors[0];
                SystemViewModel.SystemPart connectorWire1SystemPart = (SystemViewModel.SystemPart)SystemParts[legacyPairConnectorWire1.SystemPart];

                CommunicationConnector pairConnectorModel1 = pairConnectorModel.Model;
                // The second connector of the pair is built from the first connector's model, and
                // the two are then linked to each other as opposites.
                GroupWireConnectorViewModel pairConnectorModel2 = CommunicationConnectorDataConverter.GetCommunicationConnector(connectorData, pairConnectorModel1) as GroupWireConnectorViewModel;

                GroupWireData legacyPairConnectorWire2 = legacyGroupWireConnectors[1];
                SystemViewModel.SystemPart connectorWire2SystemPart = (SystemViewModel.SystemPart)SystemParts[legacyPairConnectorWire2.SystemPart];

                mountingSystem.AddCommunicationConnector(pairConnectorModel, connectorWire1SystemPart);
                pairConnectorModel.OppositeItemViewModel = pairConnectorModel2;
                pairConnectorModel2.OppositeItemViewModel = pairConnectorModel;
                mountingSystem.AddCommunicationConnector(pairConnectorModel2, connectorWire2SystemPart);
                // Only the first connector of the pair is registered under the data. Wire ends
                // that belong to the second connector are found by Id and part in
                // GetProjectCommunicationFromLegacySystems.
                CreatedItems.Add(connectorData, pairConnectorModel);
            }
            else if (legacyGroupWireConnectors.Count() == 1)
            {
                GroupWireData wireData = legacyGroupWireConnectors[0];
                SystemViewModel.SystemPart systemPart = (SystemViewModel.SystemPart)SystemParts[wireData.SystemPart];
                mountingSystem.AddCommunicationConnector(pairConnectorModel, systemPart);
                CreatedItems.Add(connectorData, pairConnectorModel);
            }
            else
            {
                mountingSystem.AddCommunicationConnector(pairConnectorModel, mountingSystem.ActiveSystemPart);
                CreatedItems.Add(connectorData, pairConnectorModel);
            }
            project.LockId(typeof(GroupWireConnectorViewModel), connectorData.Id);
        }

        private static void CreateProjectConnectorViewModel(SystemViewModel mountingSystem, CommunicationConnectorData connectorData)
        {
            GroupWireConnectorViewModel connectorModel;
            // An unused Id means no counterpart exists yet, so the Id is locked and a standalone
            // connector is created.
            if (!mountingSystem.Project.CheckIsIdUsed(typeof(GroupWireConnectorViewModel), connectorData.Id))
            {
                mountingSystem.Project.LockId(typeof(GroupWireConnectorViewModel), connectorData.Id);
                connectorModel = CommunicationConnectorDataConverter.GetCommunicationConnector(connectorData) as GroupWireConnectorViewModel;
            }
            else //restore "PairConnector" relation 
            {
                // The current system is concatenated and de-duplicated because it may or may not
                // already be in Project.Systems. Only exact GroupWireConnectorViewModel types
                // match, so subclasses are skipped. First throws if no connector has this Id.
                GroupWireConnectorViewModel oppositeModel = mountingSystem.Project.Systems
                    .OfType<SystemViewModel>()
                    .Concat(new[] { mountingSystem })
                    .Distinct()
                    .SelectMany(s => s.CommunicationConnectors.Where(c => c.GetType() == typeof(GroupWireConnectorViewModel)))
                    .First(c => c.Id == connectorData.Id) as GroupWireConnectorViewModel;

                connectorModel = CommunicationConnectorDataConverter.GetCommunicationConnector(connectorData, oppositeModel.Model) as GroupWireConnectorViewModel;

                // Both sides point at each other, restoring the pair relation across systems.
                connectorModel.OppositeItemViewModel = oppositeModel;
                oppositeModel.OppositeItemViewModel = connectorModel;
            }
            // The part comes from the saved data; the as-cast yields null if the stored container
            // is not a SystemPart.
            mountingSystem.AddCommunicationConnector(connectorModel, SystemParts[connectorData.SystemPart] as SystemViewModel.SystemPart);
            CreatedItems.Add(connectorData, connectorModel);
        }

        private static void CreateConnectorViewModel(SystemViewModel mountingSystem, CommunicationConnectorData connectorData)
        {
            CommunicationConnectorViewModel connectorViewModel = CommunicationConnectorDataConverter.GetCommunicationConnector(connectorData);
            // These connectors always go onto the active part, regardless of the part stored in
            // the data, and their Id is locked on the system under the runtime type.
            mountingSystem.AddCommunicationConnector(connectorViewModel, mountingSystem.ActiveSystemPart);
            CreatedItems.Add(connectorData, connectorViewModel);
            mountingSystem.LockId(connectorViewModel.GetType(), connectorViewModel.Id);
        }

        protected override CommunicationViewModelBase ReadGroupWireViewModel(GroupWireData groupWireData, SystemViewModelBase systemViewModel, ProjectViewModel project)
        {
            // True when the first end is a group-wire connector that is not a project connector,
            // meaning it came from a legacy system and may have been split into a pair.
            bool firstIsNotProjectConnectorFromLegacySystem = groupWireData.FirstConnectedItem is CommunicationConnectorData && !(groupWireData.FirstConnectedItem is ProjectCommunicationConnectorData)
                && (groupWireData.FirstConnectedItem as CommunicationConnectorData).ConnectorType == ConnectorType.GroupWire;

            bool secondIsNotProjectConnectorFromLegacySystem = groupWireData.SecondConnectedItem is CommunicationConnectorData && !(groupWireData.SecondConnectedItem is ProjectCommunicationConnectorData)
                && (groupWireData.SecondConnectedItem as CommunicationConnectorData).ConnectorType == ConnectorType.GroupWire;


            // If either end is such a legacy connector, the end cannot be taken from CreatedItems
            // alone, so the legacy path looks it up by Id and part.
            if (firstIsNotProjectConnectorFromLegacySystem || secondIsNotProjectConnectorFromLegacySystem)
            {
                return GetProjectCommunicationFromLegacySystems<GroupWireViewModel>(groupWireData, systemViewModel);
            }
            else
            {
                return GetCommunication<GroupWireViewModel>(groupWireData, (SystemViewModel)systemViewModel);
            }
        }

        protected override CommunicationViewModelBase ReadControlWireViewModel(ControlWireData controlWireData, SystemViewModelBase systemViewModel)
        {
            // Control wires never touch legacy connectors, so they always use the plain lookup.
            return GetCommunication<ControlWireViewModel>(controlWireData, (SystemViewModel)systemViewModel);

        }

        protected override CommunicationViewModelBase ReadPipeViewModel(PipeData pipeData, SystemViewModelBase systemViewModel)
        {
            // Pipes likewise always resolve their ends through CreatedItems.
            return GetCommunication<PipeViewModel>(pipeData, (SystemViewModel)systemViewModel);
        }

        protected override IViewModelContainer GetViewModelContainer(PersistenceData persistenceData, SystemViewModelBase systemViewModel)
        {
            SystemPartData systemPartData = null;
            // The three type checks run in order, so if the data matched more than one of them,
            // the last match decides the part.
            var drawingItem = persistenceData as DrawingElementData;
            if (drawingItem != null)
            {
                systemPartData = drawingItem.SystemPart;
            }
            var systemItem = persistenceData as SystemItemData;
            if (systemItem != null)
            {
                systemPartData = systemItem.SystemPart;
            }
            var communication = persistenceData as CommunicationData;
            if (communication != null)
            {
                systemPartData = communication.SystemPart;
            }

            // Data with no part, or with a null SystemPart, falls back to the system's first part.
            if (systemPartData != null)
            {
                return SystemParts[systemPartData];
            }
            else
            {
                return ((SystemViewModel)systemViewModel).SystemParts[0];
            }
        }

        protected override ItemViewModelBase ReadHeader(HeaderData headerData)
        {
            // Header data is not valid in a mounting system, so reading it always throws.
            throw new NotSupportedException();
        }

        protected override ItemViewModelBase ReadExtensionBallValve(ExtensionBallValveData ballValveData)
        {
            return ItemDataConverter.GetMountingItem<ExtensionBallValveViewModel>(ballValveData, null);
        }

        protected override ItemViewModelBase ReadBallValve(SimpleBallValveData ballValveData)
        {
            return ItemDataConverter.GetMountingItem<SimpleBallValveViewModel>(ballValveData, null);
        }

        protected override ItemViewModelBase ReadInterfaceAdaptor(InterfaceAdaptorData interfaceAdaptorData)
        {
            // The adaptor is built fresh with a new controller and the next controller Id from the
            // project; only Location is taken from the saved data.
            InterfaceAdaptorViewModel adaptor = new InterfaceAdaptorViewModel(new InterfaceAdaptorModel(new LanriDor.TSystemController(Project.Model)))
            {
                SCtype = LanriDor.eSCType.INTERFACE_ADAPTOR,
                ControllerId = Project.GetNextAvalibleControllerId()
            };
            adaptor.Location = (Point2D)interfaceAdaptorData.Location;
            return adaptor;
        }

        protected override ItemViewModelBase ReadWireBranch(WireBranchData wireBranchData)
        {
            return ItemDataConverter.GetMountingItem<WireBranchViewModel>(wireBranchData, null);
        }

        protected override ItemViewModelBase ReadSolenoid(SolenoidData solenoidData)
        {
            return SolenoidDataConverter.GetMountingSolenoidViewModel(solenoidData);
        }

        protected override ItemViewModelBase ReadPipeBranch(PipeBranchData pipeBranchData, SystemViewModelBase systemViewModel)
        {
            // A split system gives the branch a new SplitPipeBranchModel; otherwise the saved
            // IsHeaderFromStart flag is passed instead.
            if (systemViewModel.SplitSystem)
            {
                return ItemDataConverter.GetMountingItem<PipeBranchViewModel>(pipeBranchData, new SplitPipeBranchModel());
            }
            else
            {
                return ItemDataConverter.GetMountingItem<PipeBranchViewModel>(pipeBranchData, pipeBranchData.IsHeaderFromStart);
            }
        }

        protected override IIndoorViewModel ReadIndoor(IndoorData indoorData)
        {
            var indoorViewModel = IndoorDataConverter.GetMountingIndoorViewModel(indoorData);
            // Room and floor are resolved through the base lookups. The floor and elevation are
            // applied together in one call rather than set separately.
            indoorViewModel.Room = GetRoom(indoorData.Room);
            FloorViewModel newFloor = GetFloorViewModel(indoorData.Floor);
            indoorViewModel.UpdateFloorAndElevationAboveGround(newFloor, indoorData.Elevation);
            return indoorViewModel;
        }

        protected override ItemViewModelBase ReadOutdoor(OutdoorData outdoorData, SystemViewModelBase systemViewModel)
        {
            var outdoorViewModel = OutdoorDataConverter.GetMountingOutdoor(outdoorData);
            // The floor is resolved from the saved floor data, then applied together with the
            // saved elevation.
            FloorViewModel newFloor = GetFloorViewModel(outdoorData.Floor);
            outdoorViewModel.UpdateFloorAndElevationAboveGround(newFloor, outdoorData.Elevation);
            return outdoorViewModel;
        }

        /// <summary>
        /// A null RootUnit clears the root. Otherwise the unit must already be in CreatedItems, and
        /// the as-cast gives null if the created item is not a UnitViewModel.
        /// </summary>
        protected override void SetRootUnit(SystemData systemData, SystemViewModelBase system)
        {
            ((SystemViewModel)system).SetRootUnit(systemData.RootUnit == null ? null : CreatedItems[systemData.RootUnit] as UnitViewModel);
        }

        /// <summary>
        /// A null end is passed on as null. An end whose data has no created view model makes the
        /// whole communication come back as null instead of being built.
        /// </summary>
        private static TCommunicationModel GetCommunication<TCommunicationModel>(CommunicationData communicationData, SystemViewModel systemModel)
            where TCommunicationModel : CommunicationViewModel
        {
            ItemViewModelBase firstConnectedItem = null;
            ItemViewModelBase secondConnectedItem = null;
            if (communicationData.FirstConnectedItem != null)
            {
                if (!CreatedItems.TryGetValue(communicationData.FirstConnectedItem, out firstConnectedItem))
                    return null;
            }

            if (communicationData.SecondConnectedItem != null)
            {
                if (!CreatedItems.TryGetValue(communicationData.SecondConnectedItem, out secondConnectedItem))
                    return null;
            }
            return CommunicationDataConverter.GetMountingCommunication<TCommunicationModel>(communicationData, firstConnectedItem, secondConnectedItem, systemModel);
        }

        /// <summary>
        /// Legacy group-wire ends are matched by Id and by the part of this communication, which
        /// picks the right member of a split pair. All other ends come from the CreatedItems
        /// indexer, so unlike GetCommunication a missing end is not turned into null.
        /// </summary>
        private TCommunicationModel GetProjectCommunicationFromLegacySystems<TCommunicationModel>(CommunicationData communicationData, SystemViewModelBase system)
            where TCommunicationModel : CommunicationViewModel
        {
            SystemViewModel systemViewModel = (SystemViewModel)system;

            ItemViewModelBase firstConnectedItem = null;
            ItemViewModelBase secondConnectedItem = null;
            IViewModelContainer communicationContainer = SystemParts[communicationData.SystemPart];

            if (communicationData.FirstConnectedItem != null)
            {
                if (communicationData.FirstConnectedItem is CommunicationConnectorData //lets look for project connector if first is not
                    && (communicationData.FirstConnectedItem as CommunicationConnectorData).ConnectorType == ConnectorType.GroupWire //in the case its project connector, we already have him in dictionary (if its part of that system)
                    && !(communicationData.FirstConnectedItem is ProjectCommunicationConnectorData))
                {
                    CommunicationConnectorData connectorData = communicationData.FirstConnectedItem as CommunicationConnectorData;
                    // First throws if no group-wire connector on this part has the Id.
                    firstConnectedItem = systemViewModel.CommunicationConnectors.OfType<GroupWireConnectorViewModel>().First(c => c.Id == connectorData.Id && c.SystemPart == communicationContainer);
                }
                else
                {
                    firstConnectedItem = CreatedItems[communicationData.FirstConnectedItem];
                }
            }

            if (communicationData.SecondConnectedItem != null)
            {//lets look for project connector if second is not
                if (communicationData.SecondConnectedItem is CommunicationConnectorData  //in the case its project connector, we already have him in dictionary (if its part of that system)
                    && (communicationData.SecondConnectedItem as CommunicationConnectorData).ConnectorType == ConnectorType.GroupWire
                    && !(communicationData.SecondConnectedItem is ProjectCommunicationConnectorData))
                {
                    CommunicationConnectorData connectorData = communicationData.SecondConnectedItem as CommunicationConnectorData;
                    secondConnectedItem = systemViewModel.CommunicationConnectors.OfType<GroupWireConnectorViewModel>().First(c => c.Id == connectorData.Id && c.SystemPart == communicationContainer);
                }
                else
                {
                    secondConnectedItem = CreatedItems[communicationData.SecondConnectedItem];
                }
            }
            // The system passed on is the container's system, not the system argument.
            return CommunicationDataConverter.GetMountingCommunication<TCommunicationModel>(communicationData, firstConnectedItem, secondConnectedItem, communicationContainer.System as SystemViewModel);
        }
    }
}
