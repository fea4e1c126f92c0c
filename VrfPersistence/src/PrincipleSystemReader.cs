/*
 * Builds principle-diagram view models from saved system data while a project is loaded, by
 * overriding the item, communication and system hooks of SystemReader. Most items are turned into
 * view models through the data converters, and the shared CreatedItems map, keyed by data record,
 * lets communications find the view models at their two ends. Communication connectors are handled
 * after the base additional items: if the data has no project-wide connector IDs, group-wire
 * connector IDs are renumbered first, and each connector is then either paired with a connector
 * already holding its ID or created on its own.
 */
using System;
using System.Linq;
using Vrf.Core;
using Vrf.Persistence.Data;
using Vrf.Persistence.DataConverters;
using Vrf.Presentation;
using Vrf.Presentation.ViewModels;
using Vrf.Presentation.ViewModels.Principle;
using LanriDor;

namespace Vrf.Persistence
{
    /// <summary>
    /// Communications can only be linked to items that are already in CreatedItems, so item view
    /// models must be created before the communications that join them.
    /// </summary>
    internal sealed class PrincipleSystemReader : SystemReader
    {
        public PrincipleSystemReader(ProjectViewModel projectViewModel)
            : base(projectViewModel)
        {
        }

        /// <summary>
        /// Any data other than SystemPrincipleData raises an ArgumentException without a message;
        /// calculations on the new model are still suspended when it is returned.
        /// </summary>
        protected override SystemViewModelBase CreateSystemViewModel(SystemData systemData)
        {
            if (!(systemData is SystemPrincipleData)) { throw new ArgumentException(); }

            var viewModel = new SystemViewModel();
            // Suspend system calculations, as they may produce exceptions when system model is incomplete
            viewModel.Model.SuspendCalculations();
            return viewModel;
        }

        protected override void CreateAdditionalItems(SystemData systemData, SystemViewModelBase system, ProjectViewModel project)
        {
            // The base items are created before the connectors below, and those connectors join
            // the same CreatedItems map.
            base.CreateAdditionalItems(systemData, system, project);

            var systemPrincipleData = systemData as SystemPrincipleData;
            var principleSystem = system as SystemViewModel;
            if (systemPrincipleData != null && principleSystem != null)
            {
                // Connectors are matched to their partners by ID, so IDs that are not yet
                // project-wide are renumbered before any connector view model is made.
                if (!systemPrincipleData.HasProjectCommunictionConnectors)
                {
                    FixSystemCommunicationConnectorsIDs(systemPrincipleData, project);
                }

                foreach (var connectorData in systemPrincipleData.CommunicationConnectors)
                {
                    CreateProjectConnectorViewModel(principleSystem, connectorData);
                }
            }
        }

        /// <summary>
        /// Group-wire connectors are grouped by their old ID and the groups are sorted by that ID;
        /// each group gets one new ID from project.GetId, so connectors that shared an ID still
        /// share one. For example, old IDs B, A, B form group A with one connector and group B with
        /// two, and A receives the first new ID. The new IDs are then passed back with ReleaseId,
        /// which leaves them free for LockId in CreateProjectConnectorViewModel.
        /// </summary>
        private void FixSystemCommunicationConnectorsIDs(SystemPrincipleData systemPrincipleData, ProjectViewModel project)
        {
            var groupedCommunicationConnectors =
                (from c in systemPrincipleData.CommunicationConnectors
                 where c.ConnectorType == Core.ConnectorType.GroupWire
                 group c by c.Id into g
                 orderby g.Key
                 select g).ToList();

            var viewModelType = typeof(GroupWireConnectorViewModel);

            foreach (var connectorGroup in groupedCommunicationConnectors)
            {
                string id = project.GetId(viewModelType);
                foreach (var connector in connectorGroup) { connector.Id = id; }
            }

            foreach (var connectorGroup in groupedCommunicationConnectors)
            {
                // Every connector in a group now has the group's new ID, so the first connector's
                // ID is the one to release.
                project.ReleaseId(viewModelType, connectorGroup.First().Id);
            }
        }

        private static void CreateProjectConnectorViewModel(SystemViewModel principleSystem, CommunicationConnectorData connectorData)
        {
            GroupWireConnectorViewModel viewModel;

            // If LockId fails, the ID is already held, and the connector with that ID is searched
            // for across every principle system in the project; First throws if none has it.
            if (!principleSystem.Project.LockId(typeof(GroupWireConnectorViewModel), connectorData.Id))
            {
                var oppositeViewModel = principleSystem.Project.Systems.OfType<SystemViewModel>()
                    .SelectMany(s => s.CommunicationConnectors)
                    .First(c => c.Id == connectorData.Id) as GroupWireConnectorViewModel;

                // The new connector is built on the partner's model, and the two view models then
                // point at each other as opposite items.
                viewModel = CommunicationConnectorDataConverter.GetPrincipleCommunicationConnector(connectorData, oppositeViewModel.Model);
                viewModel.OppositeItemViewModel = oppositeViewModel;
                oppositeViewModel.OppositeItemViewModel = viewModel;
            }
            else
            {
                viewModel = CommunicationConnectorDataConverter.GetPrincipleCommunicationConnector(connectorData);
            }

            principleSystem.AddCommunicationConnector(viewModel);

            // The connector is registered under its data record so group wires read later can find
            // it as an end item.
            CreatedItems.Add(connectorData, viewModel);
        }

        protected override ItemViewModelBase ReadPipeBranch(PipeBranchData pipeBranchData, SystemViewModelBase systemViewModel)
        {
            // A SplitPipeBranchModel is only made for split systems; other systems pass null to
            // the converter.
            var splitPipeBranchModel = systemViewModel.SplitSystem ? new SplitPipeBranchModel() : null;
            return ItemDataConverter.GetPrincipleItem<PipeBranchViewModel>(pipeBranchData, splitPipeBranchModel);
        }

        protected override ItemViewModelBase ReadOutdoor(OutdoorData outdoorData, SystemViewModelBase systemViewModel)
        {
            var viewModel = OutdoorDataConverter.GetPrincipleOutdoor(outdoorData, systemViewModel);
            // The floor is resolved from the saved floor reference and applied together with the
            // saved elevation.
            var floor = GetFloorViewModel(outdoorData.Floor);
            viewModel.UpdateFloorAndElevationAboveGround(floor, outdoorData.Elevation);
            return viewModel;
        }

        protected override IIndoorViewModel ReadIndoor(IndoorData indoorData)
        {
            var indoorViewModel = IndoorDataConverter.GetPrincipleIndoorViewModel(indoorData);
            indoorViewModel.Room = GetRoom(indoorData.Room);
            FloorViewModel floor = GetFloorViewModel(indoorData.Floor);
            indoorViewModel.UpdateFloorAndElevationAboveGround(floor, indoorData.Elevation);
            // The room is set both before and after the floor and elevation update, so the room
            // from the data is the value left once the update has run.
            indoorViewModel.Room = GetRoom(indoorData.Room);
            return indoorViewModel;
        }

        protected override IViewModelContainer GetViewModelContainer(PersistenceData systemItemData, SystemViewModelBase systemViewModel)
        {
            // The principle system view model acts as the container itself; the cast throws
            // InvalidCastException for any other type.
            return (IViewModelContainer)systemViewModel;
        }

        protected override ItemViewModelBase ReadHeader(HeaderData headerData)
        {
            // The location and the four control points are copied through explicit conversions to
            // System.Drawing.Point, and nothing else is read from the data.
            var viewModel = new HeaderViewModel()
            {
                Location = (System.Drawing.Point)headerData.Location,
                BottomControlPoint = (System.Drawing.Point)headerData.BottomControlPoint,
                LeftControlPoint = (System.Drawing.Point)headerData.LeftControlPoint,
                RightControlPoint = (System.Drawing.Point)headerData.RightControlPoint,
                TopControlPoint = (System.Drawing.Point)headerData.TopControlPoint
            };
            return viewModel;

        }

        protected override ItemViewModelBase ReadExtensionBallValve(ExtensionBallValveData ballValveData)
        {
            return ItemDataConverter.GetPrincipleItem<ExtensionBallValveViewModel>(ballValveData);
        }

        protected override ItemViewModelBase ReadBallValve(SimpleBallValveData ballValveData)
        {
            return ItemDataConverter.GetPrincipleItem<SimpleBallValveViewModel>(ballValveData);
        }

        protected override ItemViewModelBase ReadInterfaceAdaptor(InterfaceAdaptorData interfaceAdaptorData)
        {
            // Only the location comes from the data; the controller ID is not read but is taken
            // from Project.GetNextAvalibleControllerId, so it depends on the order in which
            // adaptors are read.
            var viewModel = new InterfaceAdaptorViewModel(new InterfaceAdaptorModel(new TSystemController(Project.Model)))
            {
                SCtype = LanriDor.eSCType.INTERFACE_ADAPTOR,
                ControllerId = Project.GetNextAvalibleControllerId()
            };
            viewModel.Location = (System.Drawing.Point)interfaceAdaptorData.Location;
            return viewModel;
        }

        protected override ItemViewModelBase ReadWireBranch(WireBranchData wireBranchData)
        {
            return ItemDataConverter.GetPrincipleItem<WireBranchViewModel>(wireBranchData);
        }

        protected override CommunicationViewModelBase ReadGroupWireViewModel(GroupWireData groupWireData, SystemViewModelBase systemViewModel, ProjectViewModel project)
        {
            // Group wires use the strict lookup, in which a missing end item throws, while control
            // wires and pipes use the lenient one.
            return GetProjectCommunication<GroupWireViewModel>(groupWireData, project);
        }

        protected override CommunicationViewModelBase ReadControlWireViewModel(ControlWireData controlWireData, SystemViewModelBase systemViewModel)
        {
            return GetCommunication<ControlWireViewModel>(controlWireData);
        }

        protected override CommunicationViewModelBase ReadPipeViewModel(PipeData pipeData, SystemViewModelBase systemViewModel)
        {
            return GetCommunication<PipeViewModel>(pipeData);
        }

        protected override ItemViewModelBase ReadSolenoid(SolenoidData solenoidData)
        {
            return SolenoidDataConverter.GetPrincipleSolenoidViewModel(solenoidData);
        }

        /// <summary>
        /// A null end is passed on as null, but a non-null end that is missing from CreatedItems
        /// makes the method return null instead of a communication view model.
        /// </summary>
        private static TCommunicationModel GetCommunication<TCommunicationModel>(CommunicationData communicationData)
            where TCommunicationModel : CommunicationViewModel
        {
            ItemViewModelBase firstItemViewModel = null;
            ItemViewModelBase secondItemViewModel = null;
            if (communicationData.FirstConnectedItem != null && !CreatedItems.TryGetValue(communicationData.FirstConnectedItem, out firstItemViewModel))
            {
                return null;
            }
            if (communicationData.SecondConnectedItem != null && !CreatedItems.TryGetValue(communicationData.SecondConnectedItem, out secondItemViewModel))
            {
                return null;
            }

            return CommunicationDataConverter.GetPrincipleCommunication<TCommunicationModel>(communicationData, firstItemViewModel, secondItemViewModel);
        }

        private static TCommunicationModel GetProjectCommunication<TCommunicationModel>(CommunicationData communicationData, ProjectViewModel project)
            where TCommunicationModel : CommunicationViewModel
        {
            ItemViewModelBase firstItemViewModel = null;
            ItemViewModelBase secondItemViewModel = null;
            if (communicationData.FirstConnectedItem != null)
            {
                // The indexer throws KeyNotFoundException if the end item has not been created
                // yet.
                firstItemViewModel = CreatedItems[communicationData.FirstConnectedItem];
            }
            if (communicationData.SecondConnectedItem != null)
            {
                secondItemViewModel = CreatedItems[communicationData.SecondConnectedItem];
            }

            return CommunicationDataConverter.GetPrincipleCommunication<TCommunicationModel>(communicationData, firstItemViewModel, secondItemViewModel);
        }
    }
}
