/*
 * Converts a system diagram between its presentation view models and flat persistence data
 * objects, in both directions, for a mounting variant and a principle variant. Each direction runs
 * two passes over its input. The item pass converts units, branches, valves, solenoids, adaptors,
 * connectors and headers, and records each created object in a dictionary keyed by its source
 * object. The communication pass then converts pipes, group wires and control wires, and resolves
 * their two end items through that dictionary. The dictionary is fresh for each public call and is
 * the only state the passes share, so items must be converted before communications or the
 * endpoints resolve to null. Loading the mounting variant ends by moving each pipe branch's
 * attached communication points onto the branch location.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Vrf.Persistence.Data;
using Vrf.Presentation;
using Vrf.Presentation.ViewModels;
using Vrf.Presentation.ViewModels.Mounting;
using Principle = Vrf.Presentation.ViewModels.Principle;

namespace Vrf.Persistence.DataConverters
{
    /// <summary>
    /// Holds no state of its own; each public method builds its own lookup dictionary, so calls do
    /// not affect one another.
    /// </summary>
    public static class DataConverter
    {
        /// <summary>
        /// Saves a mounting diagram. The input is materialised once with ToList so both passes see
        /// the same sequence. The item pass is an iterator, and the List constructor drains it
        /// completely, filling createdItems before GetCommunicationData runs. If the communication
        /// data were produced first, every endpoint lookup would hit an empty dictionary and come
        /// back null.
        /// </summary>
        public static IEnumerable<PersistenceData> GetDataFromMountingViewModels(IEnumerable<SystemElementViewModel> systemElements)
        {
            // Maps each item view model to the data object created for it, so the communication
            // pass can turn end point items into data references.
            var createdItems = new Dictionary<object, SystemItemData>();
            var systemElementViewModelsList = systemElements.ToList();
            var result = new List<PersistenceData>(GetItemDataFromMountingElements(systemElementViewModelsList, createdItems));
            // OfType keeps only mounting communications, and their data is appended after all item
            // data, so the returned list holds items first and communications after.
            result.AddRange(GetCommunicationData(systemElementViewModelsList.OfType<CommunicationViewModel>(), createdItems));
            return result;
        }

        /// <summary>
        /// Principle counterpart of GetDataFromMountingViewModels, with the same two-pass order and
        /// the same reliance on the item iterator being drained before communications are
        /// converted.
        /// </summary>
        public static IEnumerable<PersistenceData> GetDataFromPrincipleViewModels(IEnumerable<SystemElementViewModel> systemElements)
        {
            var createdItems = new Dictionary<object, SystemItemData>();
            var systemElementViewModelsList = systemElements.ToList();
            var result = new List<PersistenceData>(GetItemDataFromPrincipleElements(systemElementViewModelsList, createdItems));
            // The element type produced by OfType selects the Principle overload of
            // GetCommunicationData.
            result.AddRange(GetCommunicationData(systemElementViewModelsList.OfType<Principle.CommunicationViewModel>(), createdItems));
            return result;
        }

        /// <summary>
        /// Loads a mounting diagram into an existing SystemViewModel; the shown code only adds to
        /// it. The order is required. Items are created first and registered under their data
        /// objects. Communications then look up their endpoints through the data objects stored in
        /// FirstConnectedItem and SecondConnectedItem. Only once all view models exist are the pipe
        /// branch connection points realigned.
        /// </summary>
        public static void GetMountingElementViewModels(IEnumerable<PersistenceData> persistenceData, SystemViewModel systemViewModel)
        {
            // Keyed by the loaded data objects, so a communication finds its endpoints only when
            // it references item data that also appears in persistenceData.
            var createdItems = new Dictionary<object, ItemViewModelBase>();
            // Materialised once because the sequence is walked twice: once by the item pass and
            // once by the OfType filter.
            var persistenceDataList = persistenceData.ToList();

            GetMountingItemViewModels(persistenceDataList, systemViewModel, createdItems);

            GetMountingCommunications(persistenceDataList.OfType<CommunicationData>(), systemViewModel, createdItems);

            // Runs over every PipeBranchViewModel that AllViewModels reports, after all
            // communications have been attached.
            UpdateConnectionsOfPipeBranches(systemViewModel.AllViewModels.OfType<PipeBranchViewModel>());
        }

        /// <summary>
        /// Principle counterpart of GetMountingElementViewModels; it has no final pipe branch
        /// realignment step.
        /// </summary>
        public static void GetPrincipleElementViewModels(IEnumerable<PersistenceData> persistenceData, Principle.SystemViewModel systemViewModel)
        {
            var createdItems = new Dictionary<object, ItemViewModelBase>();
            var persistenceDataList = persistenceData.ToList();

            GetPrincipleItemViewModels(persistenceDataList, systemViewModel, createdItems);

            GetPrincipleCommunications(persistenceDataList.OfType<CommunicationData>(), systemViewModel, createdItems);
        }


        /// <summary>
        /// Iterator that yields one data object for each recognised mounting item and registers it
        /// in createdItems under its view model. The checks run in a fixed order, the first
        /// successful cast wins, and continue moves on to the next element. An element matching
        /// none of the casts yields nothing and is not registered, so a communication attached to
        /// it later gets a null endpoint. Dictionary.Add throws ArgumentException if the same view
        /// model instance appears twice.
        /// </summary>
        private static IEnumerable<PersistenceData> GetItemDataFromMountingElements(IEnumerable<SystemElementViewModel> systemElementViewModels, IDictionary<object, SystemItemData> createdItems)
        {
            foreach (var systemElementViewModel in systemElementViewModels)
            {
                var indoorViewModel = systemElementViewModel as IndoorViewModel;
                if (indoorViewModel != null)
                {
                    var indoorData = IndoorDataConverter.GetIndoorData(indoorViewModel);

                    // Assigned after the converter returns, so whatever the converter left in
                    // Elevation is replaced by ElevationAboveFloor.
                    indoorData.Elevation = indoorViewModel.ElevationAboveFloor;
                    // Registration happens before yield return, so the mapping exists even if the
                    // consumer stops enumerating right after this item.
                    createdItems.Add(indoorViewModel, indoorData);
                    yield return indoorData;

                    continue;
                }

                var outdoorViewModel = systemElementViewModel as OutdoorViewModel;
                if (outdoorViewModel != null)
                {
                    var outdoorData = OutdoorDataConverter.GetOutdoorData(outdoorViewModel);

                    outdoorData.Elevation = outdoorViewModel.ElevationAboveFloor;
                    createdItems.Add(outdoorViewModel, outdoorData);
                    yield return outdoorData;

                    continue;
                }

                var pipeBranchViewModel = systemElementViewModel as PipeBranchViewModel;
                if (pipeBranchViewModel != null)
                {
                    PipeBranchData pipeBranchData = ItemDataConverter.GetItemData<PipeBranchData>(pipeBranchViewModel);

                    // The header flag is read from the legacy model behind the view model, not
                    // from a view model property.
                    pipeBranchData.IsHeaderFromStart = pipeBranchViewModel.Model.LegacyModel.IsHeaderFromCreation;
                    createdItems.Add(pipeBranchViewModel, pipeBranchData);
                    yield return pipeBranchData;

                    continue;
                }

                var solenoidViewModel = systemElementViewModel as SolenoidViewModel;
                if (solenoidViewModel != null)
                {
                    var solenoidData = SolenoidDataConverter.GetSolenoidData(solenoidViewModel);

                    // Solenoids get their data from a dedicated converter but nothing is adjusted
                    // afterwards, unlike indoor and outdoor units.
                    createdItems.Add(solenoidViewModel, solenoidData);
                    yield return solenoidData;

                    continue;
                }

                var extensionBallValveViewModel = systemElementViewModel as ExtensionBallValveViewModel;
                if (extensionBallValveViewModel != null)
                {
                    ExtensionBallValveData extensionBallValveData = ItemDataConverter.GetItemData<ExtensionBallValveData>(extensionBallValveViewModel);

                    createdItems.Add(extensionBallValveViewModel, extensionBallValveData);
                    yield return extensionBallValveData;

                    continue;
                }

                var simpleBallValveViewModel = systemElementViewModel as SimpleBallValveViewModel;
                if (simpleBallValveViewModel != null)
                {
                    SimpleBallValveData simpleBallValveData = ItemDataConverter.GetItemData<SimpleBallValveData>(simpleBallValveViewModel);

                    createdItems.Add(simpleBallValveViewModel, simpleBallValveData);
                    yield return simpleBallValveData;

                    continue;
                }

                var wireBranchViewModel = systemElementViewModel as WireBranchViewModel;
                if (wireBranchViewModel != null)
                {
                    WireBranchData wireBranchData = ItemDataConverter.GetItemData<WireBranchData>(wireBranchViewModel);

                    createdItems.Add(wireBranchViewModel, wireBranchData);
                    yield return wireBranchData;

                    continue;
                }

                var interfaceAdaptorViewModel = systemElementViewModel as InterfaceAdaptorViewModel;
                if (interfaceAdaptorViewModel != null)
                {
                    InterfaceAdaptorData interfaceAdaptorData = ItemDataConverter.GetItemData<InterfaceAdaptorData>(interfaceAdaptorViewModel);

                    createdItems.Add(interfaceAdaptorViewModel, interfaceAdaptorData);
                    // Type and Rotation are set after registration; because InterfaceAdaptorData
                    // is a reference type, the registered object receives these values too.
                    interfaceAdaptorData.Type = interfaceAdaptorViewModel.SCtype;
                    interfaceAdaptorData.Rotation = interfaceAdaptorViewModel.Rotation;
                    yield return interfaceAdaptorData;

                    continue;
                }

                // Last check in the chain, so it needs no continue.
                var communicationConnectorViewModel = systemElementViewModel as CommunicationConnectorViewModel;
                if (communicationConnectorViewModel != null)
                {
                    var communicationConnectorData = CommunicationConnectorDataConverter.GetCommunicationConnectorData(communicationConnectorViewModel);

                    createdItems.Add(communicationConnectorViewModel, communicationConnectorData);
                    yield return communicationConnectorData;
                }
            }
        }

        /// <summary>
        /// Principle counterpart of the mounting item pass. It differs in two ways: it saves
        /// headers with their four control points, and it saves interface adaptors without
        /// Rotation. It has no communication connector branch, so connectors in a principle diagram
        /// produce no data here.
        /// </summary>
        private static IEnumerable<PersistenceData> GetItemDataFromPrincipleElements(IEnumerable<SystemElementViewModel> systemElementViewModels, IDictionary<object, SystemItemData> createdItems)
        {
            foreach (var systemElementViewModel in systemElementViewModels)
            {
                var indoorViewModel = systemElementViewModel as Principle.IndoorViewModel;
                if (indoorViewModel != null)
                {
                    var indoorData = IndoorDataConverter.GetIndoorData(indoorViewModel);

                    indoorData.Elevation = indoorViewModel.ElevationAboveFloor;
                    createdItems.Add(indoorViewModel, indoorData);
                    yield return indoorData;

                    continue;
                }

                var outdoorViewModel = systemElementViewModel as Principle.OutdoorViewModel;
                if (outdoorViewModel != null)
                {
                    var outdoorData = OutdoorDataConverter.GetOutdoorData(outdoorViewModel);

                    outdoorData.Elevation = outdoorViewModel.ElevationAboveFloor;
                    createdItems.Add(outdoorViewModel, outdoorData);
                    yield return outdoorData;

                    continue;
                }

                var pipeBranchViewModel = systemElementViewModel as Principle.PipeBranchViewModel;
                if (pipeBranchViewModel != null)
                {
                    PipeBranchData pipeBranchData = ItemDataConverter.GetItemData<PipeBranchData>(pipeBranchViewModel);

                    pipeBranchData.IsHeaderFromStart = pipeBranchViewModel.Model.LegacyModel.IsHeaderFromCreation;
                    createdItems.Add(pipeBranchViewModel, pipeBranchData);
                    yield return pipeBranchData;

                    continue;
                }

                var solenoidViewModel = systemElementViewModel as Principle.SolenoidViewModel;
                if (solenoidViewModel != null)
                {
                    var solenoidData = SolenoidDataConverter.GetSolenoidData(solenoidViewModel);

                    createdItems.Add(solenoidViewModel, solenoidData);
                    yield return solenoidData;

                    continue;
                }

                var wireBranchViewModel = systemElementViewModel as Principle.WireBranchViewModel;
                if (wireBranchViewModel != null)
                {
                    WireBranchData wireBranchData = ItemDataConverter.GetItemData<WireBranchData>(wireBranchViewModel);

                    createdItems.Add(wireBranchViewModel, wireBranchData);
                    yield return wireBranchData;

                    continue;
                }

                var extensionBallValveViewModel = systemElementViewModel as Principle.ExtensionBallValveViewModel;
                if (extensionBallValveViewModel != null)
                {
                    ExtensionBallValveData extensionBallValveData = ItemDataConverter.GetItemData<ExtensionBallValveData>(extensionBallValveViewModel);

                    createdItems.Add(extensionBallValveViewModel, extensionBallValveData);
                    yield return extensionBallValveData;

                    continue;
                }

                var simpleBallValveViewModel = systemElementViewModel as Principle.SimpleBallValveViewModel;
                if (simpleBallValveViewModel != null)
                {
                    SimpleBallValveData simpleBallValveData = ItemDataConverter.GetItemData<SimpleBallValveData>(simpleBallValveViewModel);

                    createdItems.Add(simpleBallValveViewModel, simpleBallValveData);
                    yield return simpleBallValveData;

                    continue;
                }

                // This branch ends without continue, so after a match the header cast below is
                // still tried; it yields nothing unless the same element is also a
                // HeaderViewModel.
                var interfaceAdaptorViewModel = systemElementViewModel as Principle.InterfaceAdaptorViewModel;
                if (interfaceAdaptorViewModel != null)
                {
                    InterfaceAdaptorData interfaceAdaptorData = ItemDataConverter.GetItemData<InterfaceAdaptorData>(interfaceAdaptorViewModel);

                    createdItems.Add(interfaceAdaptorViewModel, interfaceAdaptorData);
                    interfaceAdaptorData.Type = interfaceAdaptorViewModel.SCtype;
                    yield return interfaceAdaptorData;
                }
                
                var headerViewModel = systemElementViewModel as Principle.HeaderViewModel;
                if (headerViewModel != null)
                {
                    HeaderData headerData = ItemDataConverter.GetItemData<HeaderData>(headerViewModel);

                    // Each control point goes through an explicit conversion to Point3D; the
                    // principle load pass converts back to System.Drawing.Point, so a round trip
                    // passes through both conversions.
                    headerData.BottomControlPoint = (Point3D)headerViewModel.BottomControlPoint;
                    headerData.LeftControlPoint = (Point3D)headerViewModel.LeftControlPoint;
                    headerData.RightControlPoint = (Point3D)headerViewModel.RightControlPoint;
                    headerData.TopControlPoint = (Point3D)headerViewModel.TopControlPoint;
                    // Registered after the control points are filled, whereas the interface
                    // adaptor above is registered first; either order leaves the same object in
                    // the dictionary.
                    createdItems.Add(headerViewModel, headerData);
                    yield return headerData;
                }
            }
        }

        /// <summary>
        /// Second save pass, for mounting communications. Each communication's two end point items
        /// are mapped to the item data registered by the item pass; a null item, or one that was
        /// never registered, becomes a null reference in the saved data. The end points are
        /// resolved before the type checks, so a communication that is none of the three kinds
        /// still reads EndPoint1 and EndPoint2 but yields nothing.
        /// </summary>
        private static IEnumerable<PersistenceData> GetCommunicationData(IEnumerable<CommunicationViewModel> communicationViewModels, IDictionary<object, SystemItemData> createdItems)
        {
            foreach (var communicationViewModel in communicationViewModels)
            {
                var firstConnectionPointItemData = GetItemData(createdItems, communicationViewModel.EndPoint1.Item);
                var secondConnectionPointItemData = GetItemData(createdItems, communicationViewModel.EndPoint2.Item);

                var pipeViewModel = communicationViewModel as PipeViewModel;
                if (pipeViewModel != null)
                {
                    // The type argument selects which data class CommunicationDataConverter
                    // creates, and the two resolved item data objects are passed along as the
                    // connection references.
                    yield return CommunicationDataConverter.GetCommunicationData<PipeData>(pipeViewModel, firstConnectionPointItemData, secondConnectionPointItemData);

                    continue;
                }

                var wireViewModel = communicationViewModel as GroupWireViewModel;
                if (wireViewModel != null)
                {
                    yield return CommunicationDataConverter.GetCommunicationData<GroupWireData>(wireViewModel, firstConnectionPointItemData, secondConnectionPointItemData);

                    continue;
                }

                var controlWireViewModel = communicationViewModel as ControlWireViewModel;
                if (controlWireViewModel != null)
                {
                    yield return CommunicationDataConverter.GetCommunicationData<ControlWireData>(controlWireViewModel, firstConnectionPointItemData, secondConnectionPointItemData);
                }
            }
        }

        /// <summary>
        /// Principle twin of the method above. The overload is chosen by the element type of the
        /// sequence passed in, and the type checks use the Principle view model classes.
        /// </summary>
        private static IEnumerable<PersistenceData> GetCommunicationData(IEnumerable<Principle.CommunicationViewModel> communicationViewModels, IDictionary<object, SystemItemData> createdItems)
        {
            foreach (var communicationViewModel in communicationViewModels)
            {
                var firstConnectionPointItemData = GetItemData(createdItems, communicationViewModel.EndPoint1.Item);
                var secondConnectionPointItemData = GetItemData(createdItems, communicationViewModel.EndPoint2.Item);

                var pipeViewModel = communicationViewModel as Principle.PipeViewModel;
                if (pipeViewModel != null)
                {
                    yield return CommunicationDataConverter.GetCommunicationData<PipeData>(pipeViewModel, firstConnectionPointItemData, secondConnectionPointItemData);

                    continue;
                }

                var wireViewModel = communicationViewModel as Principle.GroupWireViewModel;
                if (wireViewModel != null)
                {
                    yield return CommunicationDataConverter.GetCommunicationData<GroupWireData>(wireViewModel, firstConnectionPointItemData, secondConnectionPointItemData);

                    continue;
                }

                var controlWireViewModel = communicationViewModel as Principle.ControlWireViewModel;
                if (controlWireViewModel != null)
                {
                    yield return CommunicationDataConverter.GetCommunicationData<ControlWireData>(controlWireViewModel, firstConnectionPointItemData, secondConnectionPointItemData);
                }
            }
        }

        /// <summary>
        /// Load pass for mounting items. Each item view model is added to the first system part,
        /// except communication connectors, which are added to the active system part. Every
        /// created view model is registered under its data object for the communication pass, and
        /// Add throws if the same data object occurs twice.
        /// </summary>
        private static void GetMountingItemViewModels(IEnumerable<PersistenceData> items, SystemViewModel systemViewModel, IDictionary<object, ItemViewModelBase> createdItems)
        {
            // Taken once before the loop, even when the data holds only connectors, which go
            // elsewhere.
            var systemPart = systemViewModel.SystemParts[0];

            foreach (var itemData in items)
            {
                var indoorData = itemData as IndoorData;
                if (indoorData != null)
                {
                    var indoorViewModel = IndoorDataConverter.GetMountingIndoorViewModel(indoorData);

                    createdItems.Add(indoorData, indoorViewModel);
                    systemPart.AddViewModel(indoorViewModel);
                    continue;
                }

                var outdoorData = itemData as OutdoorData;
                if (outdoorData != null)
                {
                    var outdoorViewModel = OutdoorDataConverter.GetMountingOutdoor(outdoorData);

                    createdItems.Add(outdoorData, outdoorViewModel);
                    systemPart.AddViewModel(outdoorViewModel);
                    continue;
                }

                var pipeBranchData = itemData as PipeBranchData;
                if (pipeBranchData != null)
                {
                    PipeBranchViewModel pipeBranchViewModel = ItemDataConverter.GetMountingItem<PipeBranchViewModel>(pipeBranchData);

                    // Copies the flag from the newly built view model's legacy model into the
                    // loaded data object, the reverse of the save direction; this line does not
                    // change the view model.
                    pipeBranchData.IsHeaderFromStart = pipeBranchViewModel.Model.LegacyModel.IsHeaderFromCreation;
                    createdItems.Add(pipeBranchData, pipeBranchViewModel);
                    systemPart.AddViewModel(pipeBranchViewModel);
                    continue;
                }

                var extensionBallValveData = itemData as ExtensionBallValveData;
                if (extensionBallValveData != null)
                {
                    var extensionBallValveViewModel = ItemDataConverter.GetMountingItem<ExtensionBallValveViewModel>(extensionBallValveData);

                    createdItems.Add(extensionBallValveData, extensionBallValveViewModel);
                    systemPart.AddViewModel(extensionBallValveViewModel);
                    continue;
                }

                var simpleBallValveData = itemData as SimpleBallValveData;
                if (simpleBallValveData != null)
                {
                    var simpleBallValveViewModel = ItemDataConverter.GetMountingItem<SimpleBallValveViewModel>(simpleBallValveData);

                    createdItems.Add(simpleBallValveData, simpleBallValveViewModel);
                    systemPart.AddViewModel(simpleBallValveViewModel);
                    continue;
                }

                var solenoidData = itemData as SolenoidData;
                if (solenoidData != null)
                {
                    var solenoidViewModel = SolenoidDataConverter.GetMountingSolenoidViewModel(solenoidData);

                    createdItems.Add(solenoidData, solenoidViewModel);
                    systemPart.AddViewModel(solenoidViewModel);

                    continue;
                }

                var wireBranchData = itemData as WireBranchData;
                if (wireBranchData != null)
                {
                    var wireBranchViewModel = ItemDataConverter.GetMountingItem<WireBranchViewModel>(wireBranchData);

                    createdItems.Add(wireBranchData, wireBranchViewModel);
                    systemPart.AddViewModel(wireBranchViewModel);
                    continue;
                }

                var interfaceAdaptorData = itemData as InterfaceAdaptorData;
                if (interfaceAdaptorData != null)
                {
                    // Interface adaptors are built here rather than through a converter: a new
                    // InterfaceAdaptorModel over a TSystemController created with null, SCtype
                    // fixed to INTERFACE_ADAPTOR whatever Type was saved, and Location and
                    // Rotation taken from the data.
                    var interfaceAdaptorViewModel = new InterfaceAdaptorViewModel(new Core.InterfaceAdaptorModel(new LanriDor.TSystemController(null))) { SCtype = LanriDor.eSCType.INTERFACE_ADAPTOR, Location = (Point2D)interfaceAdaptorData.Location, Rotation = interfaceAdaptorData.Rotation };

                    createdItems.Add(interfaceAdaptorData, interfaceAdaptorViewModel);
                    systemPart.AddViewModel(interfaceAdaptorViewModel);
                    continue;
                }

                var communicationConnectorData = itemData as CommunicationConnectorData;
                if (communicationConnectorData != null)
                {
                    var communicationConnectorViewModel = CommunicationConnectorDataConverter.GetCommunicationConnector(communicationConnectorData);

                    createdItems.Add(communicationConnectorData, communicationConnectorViewModel);
                    // Connectors go to ActiveSystemPart, which need not be the part held in
                    // systemPart.
                    systemViewModel.AddCommunicationConnector(communicationConnectorViewModel, systemViewModel.ActiveSystemPart);
                    continue;
                }

                var headerData = itemData as HeaderData;
                if (headerData != null)
                {
                    // In the mounting view, header data loads as a plain PipeBranchViewModel with
                    // only Location set; the saved control points are not used.
                    var headerViewModel = new PipeBranchViewModel { Location = (Point2D)headerData.Location };

                    createdItems.Add(headerData, headerViewModel);
                    systemPart.AddViewModel(headerViewModel);
                    continue;
                }
            }
        }

        /// <summary>
        /// Load pass for mounting communications, each added to the first system part. Endpoints
        /// are looked up by the item data references stored in the communication data. A missing or
        /// unregistered reference gives a null view model, which is passed unchanged to
        /// CommunicationDataConverter together with systemViewModel. The first matching check
        /// decides the view model type.
        /// </summary>
        private static void GetMountingCommunications(IEnumerable<CommunicationData> communicationsData, SystemViewModel systemViewModel, IDictionary<object, ItemViewModelBase> createdItems)
        {
            var systemPart = systemViewModel.SystemParts[0];

            foreach (var communicationData in communicationsData)
            {
                var firstViewModel = GetItem(createdItems, communicationData.FirstConnectedItem);
                var secondViewModel = GetItem(createdItems, communicationData.SecondConnectedItem);

                var pipeData = communicationData as PipeData;
                if (pipeData != null)
                {
                    var pipeViewModel = CommunicationDataConverter.GetMountingCommunication<PipeViewModel>(pipeData, firstViewModel, secondViewModel, systemViewModel);
                    systemPart.AddViewModel(pipeViewModel);
                    continue;
                }

                // Uses an is test and passes communicationData itself, because no
                // ControlWireData-typed variable is needed for the call.
                if (communicationData is ControlWireData)
                {
                    var controlWireViewModel = CommunicationDataConverter.GetMountingCommunication<ControlWireViewModel>(communicationData, firstViewModel, secondViewModel, systemViewModel);
                    systemPart.AddViewModel(controlWireViewModel);
                    continue;
                }

                var wireData = communicationData as GroupWireData;
                if (wireData != null)
                {
                    var wireViewModel = CommunicationDataConverter.GetMountingCommunication<GroupWireViewModel>(wireData, firstViewModel, secondViewModel, systemViewModel);
                    systemPart.AddViewModel(wireViewModel);
                    continue;
                }
            }
        }

        /// <summary>
        /// Principle load pass, which adds each item straight to the principle system. Unlike the
        /// mounting pass, it has no branch for CommunicationConnectorData, so such entries are
        /// skipped and not registered. Headers get their own HeaderViewModel with all four control
        /// points, and interface adaptors keep only Location.
        /// </summary>
        private static void GetPrincipleItemViewModels(IEnumerable<PersistenceData> items, Principle.SystemViewModel system, IDictionary<object, ItemViewModelBase> createdItems)
        {
            foreach (var itemData in items)
            {
                var indoorData = itemData as IndoorData;
                if (indoorData != null)
                {
                    var indoorViewModel = IndoorDataConverter.GetPrincipleIndoorViewModel(indoorData);

                    createdItems.Add(indoorData, indoorViewModel);
                    system.AddViewModel(indoorViewModel);
                    continue;
                }

                var outdoorData = itemData as OutdoorData;
                if (outdoorData != null)
                {
                    // Unlike the other converters in this pass, the outdoor converter also
                    // receives the system.
                    var outdoorViewModel = OutdoorDataConverter.GetPrincipleOutdoor(outdoorData, system);

                    createdItems.Add(outdoorData, outdoorViewModel);
                    system.AddViewModel(outdoorViewModel);
                    continue;
                }

                var pipeBranchData = itemData as PipeBranchData;
                if (pipeBranchData != null)
                {
                    Principle.PipeBranchViewModel pipeBranchViewModel = ItemDataConverter.GetPrincipleItem<Principle.PipeBranchViewModel>(pipeBranchData);

                    // As in the mounting pass, the flag is copied from the new view model's legacy
                    // model onto the loaded data object.
                    pipeBranchData.IsHeaderFromStart = pipeBranchViewModel.Model.LegacyModel.IsHeaderFromCreation;
                    createdItems.Add(pipeBranchData, pipeBranchViewModel);
                    system.AddViewModel(pipeBranchViewModel);
                    continue;
                }

                var extensionBallValveData = itemData as ExtensionBallValveData;
                if (extensionBallValveData != null)
                {
                    var extensionBallValveViewModel = ItemDataConverter.GetPrincipleItem<Principle.ExtensionBallValveViewModel>(extensionBallValveData);

                    createdItems.Add(extensionBallValveData, extensionBallValveViewModel);
                    system.AddViewModel(extensionBallValveViewModel);
                    continue;
                }

                var simpleBallValveData = itemData as SimpleBallValveData;
                if (simpleBallValveData != null)
                {
                    var simpleBallValveViewModel = ItemDataConverter.GetPrincipleItem<Principle.SimpleBallValveViewModel>(simpleBallValveData);

                    createdItems.Add(simpleBallValveData, simpleBallValveViewModel);
                    system.AddViewModel(simpleBallValveViewModel);
                    continue;
                }

                var solenoidData = itemData as SolenoidData;
                if (solenoidData != null)
                {
                    var solenoidViewModel = SolenoidDataConverter.GetPrincipleSolenoidViewModel(solenoidData);

                    createdItems.Add(solenoidData, solenoidViewModel);
                    system.AddViewModel(solenoidViewModel);

                    continue;
                }

                var wireBranchData = itemData as WireBranchData;
                if (wireBranchData != null)
                {
                    var wireBranchViewModel = ItemDataConverter.GetPrincipleItem<Principle.WireBranchViewModel>(wireBranchData);

                    createdItems.Add(wireBranchData, wireBranchViewModel);
                    system.AddViewModel(wireBranchViewModel);
                    continue;
                }

                var interfaceAdaptorData = itemData as InterfaceAdaptorData;
                if (interfaceAdaptorData != null)
                {
                    // Built as in the mounting pass, but without Rotation, and with Location
                    // converted to System.Drawing.Point.
                    var interfaceAdaptorViewModel = new Principle.InterfaceAdaptorViewModel(new Core.InterfaceAdaptorModel(new LanriDor.TSystemController(null))) { SCtype = LanriDor.eSCType.INTERFACE_ADAPTOR, Location = (System.Drawing.Point)interfaceAdaptorData.Location };

                    createdItems.Add(interfaceAdaptorData, interfaceAdaptorViewModel);
                    system.AddViewModel(interfaceAdaptorViewModel);
                    continue;
                }

                var headerData = itemData as HeaderData;
                if (headerData != null)
                {
                    // Control points come back through explicit conversions to
                    // System.Drawing.Point, mirroring the Point3D conversions in the principle
                    // save pass.
                    var headerViewModel = new Principle.HeaderViewModel
                    {
                        Location = (System.Drawing.Point)headerData.Location,
                        BottomControlPoint = (System.Drawing.Point)headerData.BottomControlPoint,
                        LeftControlPoint = (System.Drawing.Point)headerData.LeftControlPoint,
                        RightControlPoint = (System.Drawing.Point)headerData.RightControlPoint,
                        TopControlPoint = (System.Drawing.Point)headerData.TopControlPoint,
                    };

                    createdItems.Add(headerData, headerViewModel);
                    system.AddViewModel(headerViewModel);
                    continue;
                }
            }
        }

        /// <summary>
        /// Principle twin of GetMountingCommunications; the converter is called without a system
        /// view model, and each result is added to the system directly.
        /// </summary>
        private static void GetPrincipleCommunications(IEnumerable<CommunicationData> communicationsData, Principle.SystemViewModel system, IDictionary<object, ItemViewModelBase> createdItems)
        {
            foreach (var communicationData in communicationsData)
            {
                var firstViewModel = GetItem(createdItems, communicationData.FirstConnectedItem);
                var secondViewModel = GetItem(createdItems, communicationData.SecondConnectedItem);

                var pipeData = communicationData as PipeData;
                if (pipeData != null)
                {
                    var pipeViewModel = CommunicationDataConverter.GetPrincipleCommunication<Principle.PipeViewModel>(pipeData, firstViewModel, secondViewModel);
                    system.AddViewModel(pipeViewModel);
                    continue;
                }

                if (communicationData is ControlWireData)
                {
                    var controlWireViewModel = CommunicationDataConverter.GetPrincipleCommunication<Principle.ControlWireViewModel>(communicationData, firstViewModel, secondViewModel);
                    system.AddViewModel(controlWireViewModel);
                    continue;
                }

                var wireData = communicationData as GroupWireData;
                if (wireData != null)
                {
                    var wireViewModel = CommunicationDataConverter.GetPrincipleCommunication<Principle.GroupWireViewModel>(wireData, firstViewModel, secondViewModel);
                    system.AddViewModel(wireViewModel);
                    continue;
                }
            }
        }

        /// <summary>
        /// Resolves a communication endpoint during loading. Returns null for a null reference and
        /// also for data that was never registered, because TryGetValue leaves result at its
        /// default; a missing key never throws.
        /// </summary>
        private static ItemViewModelBase GetItem(IDictionary<object, ItemViewModelBase> createdItems, SystemItemData itemData)
        {
            if (itemData == null)
            {
                return null;
            }

            ItemViewModelBase result;

            createdItems.TryGetValue(itemData, out result);

            return result;
        }

        /// <summary>
        /// Save-side mirror of GetItem: maps an endpoint view model to the data object registered
        /// for it, and returns null for a null or unregistered item.
        /// </summary>
        private static SystemItemData GetItemData(IDictionary<object, SystemItemData> createdItems, ItemViewModelBase item)
        {
            if (item == null)
            {
                return null;
            }

            SystemItemData result;

            createdItems.TryGetValue(item, out result);

            return result;
        }

        /// <summary>
        /// Final step of mounting loading. For each pipe branch, every end point that GetEndPoints
        /// returns for the CommunicationViewModel type has its communication point moved to the
        /// branch's own Location. For example, a branch at (120, 40) with two attached pipes puts
        /// both pipes' connection points at (120, 40).
        /// </summary>
        private static void UpdateConnectionsOfPipeBranches(IEnumerable<PipeBranchViewModel> pipeBrancheViewModels)
        {
            foreach (var pipeBranchViewModel in pipeBrancheViewModels)
            {
                // The location is assigned through a cast of each end point's CommunicationPoint
                // to CommunicationPointViewModel.
                foreach (var endPointViewModel in pipeBranchViewModel.GetEndPoints(typeof(CommunicationViewModel)))
                {
                    ((CommunicationPointViewModel)endPointViewModel.CommunicationPoint).Location = pipeBranchViewModel.Location;
                }
            }
        }
    }
}
