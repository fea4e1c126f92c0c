/*
 * Writes a principle-schema system view model into persistence data objects. CreateSystemElements
 * turns each equipment view model into a data object and records the pair in
 * SystemWriter.CreatedItems. AddAdditionalItems does the same for communication connectors.
 * GetCommunicationData then looks up a wire's or pipe's end items in that shared map, so those
 * items must be registered before communications are converted. Text elements are copied field by
 * field, and no system parts are produced.
 */
namespace Vrf.Persistence
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Vrf.Persistence.Data;
    using Vrf.Persistence.DataConverters;
    using Vrf.Presentation.ViewModels;
    using Vrf.Presentation.ViewModels.Principle;
    using OutdoorViewModel = Vrf.Presentation.ViewModels.Principle.OutdoorViewModel;

    /// <summary>
    /// Представляет писателя принципиальной схемы системы.
    /// </summary>
    sealed class PrincipleSystemWriter : SystemWriter
    {
        /// <summary>
        /// Casts the base view model to the principle type; the cast throws InvalidCastException if
        /// the writer was given any other system view model.
        /// </summary>
        private Vrf.Presentation.ViewModels.Principle.SystemViewModel SystemViewModel
        {
            get { return (Vrf.Presentation.ViewModels.Principle.SystemViewModel)base.SystemViewModel; }
        }

        protected override SystemData CreateSystemData(SystemViewModelBase systemViewModel)
        {
            // Rejects non-principle systems up front with an argument-less ArgumentException, so
            // the cast in the SystemViewModel property can hold later.
            if (!(systemViewModel is Vrf.Presentation.ViewModels.Principle.SystemViewModel))
            {
                throw new ArgumentException();
            }

            return new SystemPrincipleData();
        }

        /// <summary>
        /// This is a lazy iterator, so nothing is added to CreatedItems until a caller enumerates
        /// the result. Communication lookups that run before full enumeration will not find these
        /// items.
        /// </summary>
        protected override IEnumerable<PersistenceData> CreateSystemElements(SystemData systemData)
        {
            // Types are tested in a fixed order and the first match wins; a view model matching
            // none of them, such as a pipe or wire, is skipped here and handled by
            // CreateCommunication.
            foreach (var viewModel in this.SystemViewModel.ViewModels)
            {
                var indoor = viewModel as Vrf.Presentation.ViewModels.Principle.IndoorViewModel;

                if (indoor != null)
                {
                    var indoorData = GetIndoorData(indoor);
                    // Registering the view-model-to-data pair lets GetCommunicationData resolve
                    // this item when it is a communication end point.
                    SystemWriter.CreatedItems.Add(indoor, indoorData);
                    yield return indoorData;
                    continue;
                }

                var outdoor = viewModel as OutdoorViewModel;

                if (outdoor != null)
                {
                    var outdoorData = GetOutdoorData(outdoor);
                    SystemWriter.CreatedItems.Add(outdoor, outdoorData);
                    yield return outdoorData;
                    continue;
                }

                var pipeBranch = viewModel as Vrf.Presentation.ViewModels.Principle.PipeBranchViewModel;

                if (pipeBranch != null)
                {
                    var pipeBranchData = GetSystemItemData<PipeBranchData>(pipeBranch);

                    SystemWriter.CreatedItems.Add(pipeBranch, pipeBranchData);
                    yield return pipeBranchData;
                    continue;
                }

                var solenoid = viewModel as Vrf.Presentation.ViewModels.Principle.SolenoidViewModel;

                if (solenoid != null)
                {
                    var solenoidData = Vrf.Persistence.DataConverters.SolenoidDataConverter.GetSolenoidData(solenoid);
                    SystemWriter.CreatedItems.Add(solenoid, solenoidData);
                    yield return solenoidData;
                    continue;
                }

                var wireBranch = viewModel as Vrf.Presentation.ViewModels.Principle.WireBranchViewModel;
                if (wireBranch != null)
                {
                    var wireBranchData = GetSystemItemData<WireBranchData>(wireBranch);
                    SystemWriter.CreatedItems.Add(wireBranch, wireBranchData);
                    yield return wireBranchData;
                    continue;
                }

                var interfaceAdaptor = viewModel as Vrf.Presentation.ViewModels.Principle.InterfaceAdaptorViewModel;

                if (interfaceAdaptor != null)
                {
                    var interfaceAdaptorData = GetSystemItemData<InterfaceAdaptorData>(interfaceAdaptor);
                    SystemWriter.CreatedItems.Add(interfaceAdaptor, interfaceAdaptorData);
                    // Type is set after Add; the map holds the same object reference, so the
                    // stored entry still sees this value.
                    interfaceAdaptorData.Type = interfaceAdaptor.SCtype;
                    yield return interfaceAdaptorData;
                    continue;
                }

                var header = viewModel as Vrf.Presentation.ViewModels.Principle.HeaderViewModel;

                if (header != null)
                {
                    var headerData = GetSystemItemData<HeaderData>(header);

                    // The header's four control points are copied explicitly through a Point3D
                    // conversion, on top of what the generic item converter fills in.
                    headerData.BottomControlPoint = (Point3D)header.BottomControlPoint;
                    headerData.LeftControlPoint = (Point3D)header.LeftControlPoint;
                    headerData.RightControlPoint = (Point3D)header.RightControlPoint;
                    headerData.TopControlPoint = (Point3D)header.TopControlPoint;

                    SystemWriter.CreatedItems.Add(header, headerData);
                    yield return headerData;
                    continue;
                }

                var extensionBallValveViewModel = viewModel as Vrf.Presentation.ViewModels.Principle.ExtensionBallValveViewModel;

                if (extensionBallValveViewModel != null)
                {
                    var extensionBallValveData = GetSystemItemData<ExtensionBallValveData>(extensionBallValveViewModel);
                    SystemWriter.CreatedItems.Add(extensionBallValveViewModel, extensionBallValveData);
                    yield return extensionBallValveData;
                    continue;
                }

                var simpleBallValveViewModel = viewModel as Vrf.Presentation.ViewModels.Principle.SimpleBallValveViewModel;

                if (simpleBallValveViewModel != null)
                {
                    var simpleBallValveData = GetSystemItemData<SimpleBallValveData>(simpleBallValveViewModel);
                    SystemWriter.CreatedItems.Add(simpleBallValveViewModel, simpleBallValveData);
                    yield return simpleBallValveData;
                    continue;
                }
            }
        }

        /// <summary>
        /// Reads the shared CreatedItems map, so it only finds items that were already added to the
        /// map, either by an enumerated CreateSystemElements or by AddAdditionalItems.
        /// </summary>
        private static SystemItemData GetSystemItemData(Vrf.Presentation.ViewModels.Principle.ItemViewModel vrfItem)
        {
            return SystemWriter.CreatedItems[vrfItem];
        }

        private static SystemItemData GetSystemItemDataFromProject(Vrf.Presentation.ViewModels.Principle.ItemViewModel vrfItem)
        {
            if (ProjectWriter.GetProjectCommunicationConnectors() != null)
            {
                return ProjectWriter.GetProjectCommunicationConnectors()[vrfItem];
            }

            return null;
        }

        /// <summary>
        /// Floor is always assigned, while Room is copied only when the indoor unit has one, so a
        /// unit with no room keeps the converter's Room value.
        /// </summary>
        private static IndoorData GetIndoorData(Vrf.Presentation.ViewModels.Principle.IndoorViewModel indoor)
        {
            var data = IndoorDataConverter.GetIndoorData(indoor);
            data.Floor = SystemWriter.GetFloorData(indoor.Floor);

            if (indoor.Room != null)
            {
                data.Room = SystemWriter.GetRoomData(indoor.Room);
            }

            return data;
        }

        private static OutdoorData GetOutdoorData(OutdoorViewModel outdoor)
        {
            var data = OutdoorDataConverter.GetOutdoorData(outdoor);
            data.Floor = SystemWriter.GetFloorData(outdoor.Floor);

            return data;
        }

        /// <summary>
        /// Returns null in place of a parts array, so this writer contributes no system parts.
        /// </summary>
        protected override SystemPartData[] CreateSystemPartsData()
        {
            return null;
        }

        /// <summary>
        /// Thin generic wrapper; T needs a public parameterless constructor so the converter can
        /// create the concrete item data type.
        /// </summary>
        private static T GetSystemItemData<T>(Vrf.Presentation.ViewModels.Principle.ItemViewModel vrfItem) where T : SystemItemData, new()
        {
            return ItemDataConverter.GetItemData<T>(vrfItem);
        }

        protected override void AddAdditionalItems(SystemData systemData)
        {
            // The base class's additional items are added first, then the principle-specific
            // connectors are written.
            base.AddAdditionalItems(systemData);

            var principleData = systemData as SystemPrincipleData;
            // Nothing is written when the data is not a SystemPrincipleData or when the connector
            // collection is null; an empty collection yields a zero-length array.
            if (principleData != null && this.SystemViewModel.CommunicationConnectors != null)
            {
                // The array is sized to the connector count and filled by the same index, so
                // element i matches CommunicationConnectors[i].
                principleData.CommunicationConnectors = new CommunicationConnectorData[this.SystemViewModel.CommunicationConnectors.Count];
                for (int i = 0; i < this.SystemViewModel.CommunicationConnectors.Count; i++)
                {
                    CommunicationConnectorData data
                        = CommunicationConnectorDataConverter.GetPrincipleCommunicationConnectorData(this.SystemViewModel.CommunicationConnectors[i]);
                    principleData.CommunicationConnectors[i] = data;
                    // Connectors are registered too, so communications that end on a connector can
                    // resolve their end-point data.
                    SystemWriter.CreatedItems.Add(this.SystemViewModel.CommunicationConnectors[i], data);
                }
            }
        }

        protected override IEnumerable<DrawingElementData> CreateText()
        {
            // Only TextViewModel drawing elements are written; other drawing elements are ignored.
            foreach (var vrfText in this.SystemViewModel.DrawingElements.OfType<Vrf.Presentation.ViewModels.TextViewModel>())
            {
                // SystemPart is left null, so saved text is not bound to any system part.
                var textData = new TextData
                {
                    Location = vrfText.Location,
                    Text = vrfText.Text,
                    Font = vrfText.Font,
                    Color = vrfText.Color,
                    SystemPart = null
                };

                yield return textData;
            }
        }

        protected override IEnumerable<PersistenceData> CreateCommunication()
        {
            // Only CommunicationViewModel instances are taken. Each is matched as pipe, group wire
            // or control wire, in that order, and any other communication type yields nothing.
            foreach (var communication in this.SystemViewModel.ViewModels.OfType<Vrf.Presentation.ViewModels.Principle.CommunicationViewModel>())
            {
                var pipe = communication as Vrf.Presentation.ViewModels.Principle.PipeViewModel;

                if (pipe != null)
                {
                    // Pipe data is yielded even when one or both ends have no item, because the
                    // null check for missing ends only applies to group wires.
                    yield return GetCommunicationData<PipeData>(pipe);
                    continue;
                }

                var groupWire = communication as Vrf.Presentation.ViewModels.Principle.GroupWireViewModel;

                if (groupWire != null)
                {
                    var groupWireData = GetCommunicationData<GroupWireData>(groupWire);
                    // A null result means a group wire end could not be resolved, so that wire is
                    // dropped instead of being saved half-connected.
                    if (groupWireData == null)
                    {
                        continue;
                    }

                    yield return groupWireData;
                    continue;
                }

                var controlWire = communication as Vrf.Presentation.ViewModels.Principle.ControlWireViewModel;

                if (controlWire != null)
                {
                    yield return GetCommunicationData<ControlWireData>(controlWire);
                    continue;
                }
            }
        }

        private static T GetCommunicationData<T>(Vrf.Presentation.ViewModels.Principle.CommunicationViewModel vrfCommunication) where T : CommunicationData, new()
        {
            SystemItemData endPoint1Data = null;
            SystemItemData endPoint2Data = null;

            // An end point with no attached item leaves its data null rather than querying the
            // map.
            if (vrfCommunication.EndPoint1.Item != null)
            {
                endPoint1Data = GetSystemItemData(vrfCommunication.EndPoint1.Item);
            }

            if (vrfCommunication.EndPoint2.Item != null)
            {
                endPoint2Data = GetSystemItemData(vrfCommunication.EndPoint2.Item);
            }

            // Group wires need both ends resolved. For example, if EndPoint2.Item is null,
            // endPoint2Data stays null and the method returns null for the whole wire.
            if (vrfCommunication is Vrf.Presentation.ViewModels.Principle.GroupWireViewModel)
            {
                if (endPoint1Data == null || endPoint2Data == null)
                {
                    return null;
                }
            }

            // The converter receives the resolved end data, which may be null for pipes and
            // control wires with an open end.
            return CommunicationDataConverter.GetCommunicationData<T>(vrfCommunication, endPoint1Data, endPoint2Data);
        }
    }
}
