/*
 * Turns a mounting-system view model into persistence data objects for the base SystemWriter to
 * store. CreateSystemData accepts only a SystemViewModel, and SetSystemData copies its display
 * flags onto a SystemMountingData. The element, part and connector builders convert each view
 * model and register the result in CreatedItems or SystemParts. Later steps read those registries:
 * CreateCommunication resolves pipe and wire endpoints through CreatedItems, and CreateText looks
 * up its part in SystemParts. So elements must be enumerated before communication is built, and
 * parts must be created before text.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Vrf.Persistence.Data;
using Vrf.Persistence.DataConverters;
using Vrf.Presentation.ViewModels;
using Vrf.Presentation.ViewModels.Mounting;

namespace Vrf.Persistence
{
    internal sealed class MountingSystemWriter : SystemWriter
    {
        /// <summary>
        /// Rejects anything that is not a SystemViewModel with an ArgumentException. The private
        /// SystemViewModel property below later casts to that type. The returned object is empty
        /// and gets its values in SetSystemData.
        /// </summary>
        protected override SystemData CreateSystemData(SystemViewModelBase systemViewModel)
        {
            if (!(systemViewModel is SystemViewModel))
                throw new ArgumentException();

            return new SystemMountingData();
        }

        /// <summary>
        /// The base values are set first. The three mounting flags are copied only when the data
        /// really is a SystemMountingData; other SystemData passes through with just the base
        /// values.
        /// </summary>
        protected override void SetSystemData(SystemData systemData)
        {
            base.SetSystemData(systemData);
            var systemMountingData = systemData as SystemMountingData;
            if (systemMountingData != null)
            {
                systemMountingData.ShowInstallationSpace = SystemViewModel.ShowInstallationSpace;
                systemMountingData.ShowMaintenanceArea = SystemViewModel.ShowMaintenanceArea;
                systemMountingData.UnitsMinSizeEnabled = SystemViewModel.UnitsMinSizeEnabled;
            }
        }

        /// <summary>
        /// This is a lazy iterator, so CreatedItems is filled and RootUnit assigned only as the
        /// caller enumerates the sequence. The type checks run in order and the first match wins.
        /// View models of any other type yield nothing. If several units report IsRoot, the last
        /// one enumerated stays as RootUnit.
        /// </summary>
        protected override IEnumerable<PersistenceData> CreateSystemElements(SystemData systemData)
        {
            foreach (var o in SystemViewModel.AllViewModels)
            {
                var indoor = o as IndoorViewModel;
                if (indoor != null)
                {
                    var indoorData = GetIndoorData(indoor);
                    CreatedItems.Add(indoor, indoorData);
                    if (indoor.IsRoot)
                        systemData.RootUnit = indoorData;

                    yield return indoorData;
                    continue;
                }

                var outdoor = o as OutdoorViewModel;
                if (outdoor != null)
                {
                    var outdoorData = GetOutdoorData(outdoor);
                    CreatedItems.Add(outdoor, outdoorData);
                    if (outdoor.IsRoot)
                        systemData.RootUnit = outdoorData;

                    yield return outdoorData;
                    continue;
                }

                var pipeBranch = o as PipeBranchViewModel;
                if (pipeBranch != null)
                {
                    var pipeBranchData = GetSystemItemData<PipeBranchData>(pipeBranch);
                    // The header flag is read from the legacy model behind the view model, not
                    // from the view model itself.
                    pipeBranchData.IsHeaderFromStart = pipeBranch.Model.LegacyModel.IsHeaderFromCreation;
                    CreatedItems.Add(pipeBranch, pipeBranchData);
                    yield return pipeBranchData;
                    continue;
                }

                var solenoid = o as SolenoidViewModel;
                if (solenoid != null)
                {
                    // Solenoids use their own converter, not GetSystemItemData, so their system
                    // part is assigned here.
                    var solenoidData = SolenoidDataConverter.GetSolenoidData(solenoid);
                    solenoidData.SystemPart = GetSystemPart(solenoid.SystemPart);
                    CreatedItems.Add(solenoid, solenoidData);
                    yield return solenoidData;
                    continue;
                }

                var wireBranch = o as WireBranchViewModel;
                if (wireBranch != null)
                {
                    var wireBranchData = GetSystemItemData<WireBranchData>(wireBranch);
                    CreatedItems.Add(wireBranch, wireBranchData);
                    yield return wireBranchData;
                    continue;
                }

                var adaptor = o as InterfaceAdaptorViewModel;
                if (adaptor != null)
                {
                    var adaptorData = GetSystemItemData<InterfaceAdaptorData>(adaptor);
                    // The data object is registered before its Type is set. Because the registry
                    // holds the same reference, it still sees the Type value afterwards.
                    CreatedItems.Add(adaptor, adaptorData);
                    adaptorData.Type = adaptor.SCtype;
                    yield return adaptorData;
                    continue;
                }

                var ball = o as ExtensionBallValveViewModel;
                if (ball != null)
                {
                    var valveData = GetSystemItemData<ExtensionBallValveData>(ball);
                    CreatedItems.Add(ball, valveData);
                    yield return valveData;
                    continue;
                }

                var simpleBall = o as SimpleBallValveViewModel;
                if (simpleBall != null)
                {
                    var valveData = GetSystemItemData<SimpleBallValveData>(simpleBall);
                    CreatedItems.Add(simpleBall, valveData);
                    yield return valveData;
                    continue;
                }

                var roomPlanViewModel = o as RoomPlanViewModel;
                if (roomPlanViewModel != null)
                {
                    // A room counts as a project room when no entry in SystemViewModel.Rooms has,
                    // by reference, the same model as this plan's underlying model. For example, a
                    // plan drawn for a room listed in Rooms gets false.
                    var roomPlanData = new RoomPlanData
                    {
                        RoomName = roomPlanViewModel.ModelName,
                        IsProjectRoom = !SystemViewModel.Rooms.Any(r => ReferenceEquals(r.Model, roomPlanViewModel.Model.Model)),
                        Location = roomPlanViewModel.Location,
                        Rotation = roomPlanViewModel.Rotation
                    };
                    roomPlanData.SystemPart = GetSystemPart(roomPlanViewModel.SystemPart);
                    CreatedItems.Add(roomPlanViewModel, roomPlanData);
                    yield return roomPlanData;
                }
            }
        }

        /// <summary>
        /// ToArray forces CreateSystemPart to run for every part at once, which fills SystemParts
        /// before CreateText indexes into it.
        /// </summary>
        protected override SystemPartData[] CreateSystemPartsData()
        {
            return SystemViewModel.SystemParts.Select(CreateSystemPart).ToArray();
        }

        /// <summary>
        /// If CommunicationConnectors is null, the property on the data is left unset. Otherwise
        /// the array has one slot per connector, in the same order, and each connector is also
        /// registered in CreatedItems.
        /// </summary>
        protected override void AddAdditionalItems(SystemData systemData)
        {
            base.AddAdditionalItems(systemData);

            var mountingSystemData = systemData as SystemMountingData;
            if (mountingSystemData != null && SystemViewModel.CommunicationConnectors != null)
            {
                mountingSystemData.CommunicationConnectors = new CommunicationConnectorData[SystemViewModel.CommunicationConnectors.Count];
                for (var i = 0; i < SystemViewModel.CommunicationConnectors.Count; i++)
                {
                    var connector = CommunicationConnectorDataConverter.GetCommunicationConnectorData(SystemViewModel.CommunicationConnectors[i]);
                    // Only group wire connectors get their system part set here. All other
                    // connectors keep whatever the converter produced.
                    if (SystemViewModel.CommunicationConnectors[i] is GroupWireConnectorViewModel)
                        connector.SystemPart = GetSystemPart(SystemViewModel.CommunicationConnectors[i].SystemPart);

                    mountingSystemData.CommunicationConnectors[i] = connector;                    
                    CreatedItems.Add(SystemViewModel.CommunicationConnectors[i], connector);
                }
            }
        }

        /// <summary>
        /// SystemParts is indexed by the text's ViewModelContainer. This assumes
        /// CreateSystemPartsData has already registered that container.
        /// </summary>
        protected override IEnumerable<DrawingElementData> CreateText()
        {
            foreach (var o in SystemViewModel.DrawingElements.OfType<TextViewModel>())
            {
                var textData = new TextData
                {
                    Location = o.Location,
                    Text = o.Text,
                    Font = o.Font,
                    Color = o.Color,
                    SystemPart = SystemParts[o.ViewModelContainer]                                        
                };

                yield return textData;
            }            
        }

        /// <summary>
        /// Each endpoint lookup needs the element data that CreateSystemElements registered. The
        /// first matching type wins, and communication view models of other types yield nothing.
        /// </summary>
        protected override IEnumerable<PersistenceData> CreateCommunication()
        {
            foreach (var o in SystemViewModel.AllViewModels.OfType<CommunicationViewModel>())
            {
                var pipe = o as PipeViewModel;
                if (pipe != null)
                {
                    yield return GetCommunicationData<PipeData>(pipe);
                    continue;
                }

                var group = o as GroupWireViewModel;
                if (group != null)
                {
                    yield return GetCommunicationData<GroupWireData>(group);
                    continue;
                }

                var control = o as ControlWireViewModel;
                if (control != null)
                    yield return GetCommunicationData<ControlWireData>(control);
            }
        }

        /// <summary>
        /// Hides the base property and casts it to the mounting SystemViewModel type.
        /// CreateSystemData has already required that type.
        /// </summary>
        private SystemViewModel SystemViewModel
        {
            get { return (SystemViewModel)base.SystemViewModel; }
        }

        /// <summary>
        /// Returns data already registered for the item. This only works after the item's entry has
        /// been added while the element sequence was enumerated.
        /// </summary>
        private static SystemItemData GetSystemItemData(ItemViewModel vrfItem)
        {
            return CreatedItems[vrfItem];
        }

        /// <summary>
        /// Floor is always converted. Room is converted only when the unit has one, so an indoor
        /// unit without a room keeps the converter's default.
        /// </summary>
        private static IndoorData GetIndoorData(IndoorViewModel indoor)
        {
            var indoorData = IndoorDataConverter.GetIndoorData(indoor);
            indoorData.Floor = GetFloorData(indoor.Floor);

            if (indoor.Room != null)
                indoorData.Room = GetRoomData(indoor.Room);

            indoorData.SystemPart = GetSystemPart(indoor.SystemPart);

            return indoorData;
        }

        /// <summary>
        /// Flattens the part's background, placement, default floor and print settings into one
        /// SystemPartData. It registers the result under the view-model part, which is how
        /// GetSystemPart-style lookups and CreateText find it later.
        /// </summary>
        private SystemPartData CreateSystemPart(SystemViewModel.SystemPart systemPart)
        {
            var systemPartData = new SystemPartData
            {
                BackgroundDocumentPath = systemPart.BackgroundPath,
                BackgroundImageOpacity = systemPart.BackgroundImageOpacity,
                Scale = systemPart.Scale,
                Name = systemPart.Name,
                StyleData = new StyleData
                {
                    BackgroundColor = systemPart.BackgroundColor
                },
                Origin = systemPart.Origin,
                Rotation = systemPart.Rotation,
                BackgroundBounds = systemPart.BackgroundBounds,
                Floor = GetFloorData(systemPart.DefaultFloor),
                FitOption = systemPart.PrintSettings.FitOption,
                PrintRegion = systemPart.PrintSettings.CustomArea
            };

            SystemParts.Add(systemPart, systemPartData);

            return systemPartData;
        }

        private static OutdoorData GetOutdoorData(OutdoorViewModel outdoor)
        {
            var outdoorData = OutdoorDataConverter.GetOutdoorData(outdoor);
            outdoorData.SystemPart = GetSystemPart(outdoor.SystemPart);
            outdoorData.Floor = GetFloorData(outdoor.Floor);
            return outdoorData;
        }

        /// <summary>
        /// Creates new data of type T through the generic converter and attaches the system part.
        /// Unlike the non-generic overload, it never touches CreatedItems.
        /// </summary>
        private static T GetSystemItemData<T>(ItemViewModel vrfItem) where T : SystemItemData, new()
        {
            var systemData = ItemDataConverter.GetItemData<T>(vrfItem);
            systemData.SystemPart = GetSystemPart(vrfItem.SystemPart);
            return systemData;
        }

        /// <summary>
        /// An endpoint with no attached item is passed to the converter as null. For example, a
        /// pipe connected only at EndPoint1 gets item1 set and item2 null.
        /// </summary>
        private static T GetCommunicationData<T>(CommunicationViewModel vrfCommunication) where T : CommunicationData, new()
        {
            SystemItemData item1 = null;
            SystemItemData item2 = null;
            if (vrfCommunication.EndPoint1.Item != null)
                item1 = GetSystemItemData(vrfCommunication.EndPoint1.Item);

            if (vrfCommunication.EndPoint2.Item != null)
                item2 = GetSystemItemData(vrfCommunication.EndPoint2.Item);

            var communication = CommunicationDataConverter.GetCommunicationData<T>(vrfCommunication, item1, item2);
            communication.SystemPart = GetSystemPart(vrfCommunication.SystemPart);
            return communication;
        }
    }
}
