/*
 * Rebuilds a live system view model from its persisted SystemData. GetSystemViewModel asks a
 * subclass to create the view model, then InitializeSystemViewModel allocates static lookup
 * tables, runs SetSystemViewModel and clears the tables again in a finally block.
 * SetSystemViewModel copies the scalar settings and suspends model calculations. It then builds
 * rooms and floors, system parts and additional items, then the items, communications, wire groups
 * and drawing elements, and finally sets the efficiency profiles before resuming calculations.
 * Subclasses supply the creation of each item type and decide which container receives each view
 * model.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Vrf.Core;
using Vrf.Persistence.Data;
using Vrf.Presentation;
using Vrf.Presentation.ViewModels;

namespace Vrf.Persistence
{
    /// <summary>
    /// Base for readers of one system. The per-item mapping is abstract and the overall reading
    /// order is fixed here; the lookup tables are static, so every reader instance shares them.
    /// </summary>
    internal abstract class SystemReader
    {
        /// <summary>
        /// Holds each system part's data and the container built for it. It is allocated with
        /// identity comparison only inside InitializeSystemViewModel and is null at any other time.
        /// </summary>
        protected static Dictionary<SystemPartData, Presentation.ViewModels.IViewModelContainer> SystemParts;
        /// <summary>
        /// Maps each item data object to the view model built for it in CreateItemViewModels.
        /// CreateIndoorWireGroups later uses it to get from an IndoorData back to its indoor view
        /// model.
        /// </summary>
        protected static Dictionary<object, ItemViewModelBase> CreatedItems;
        /// <summary>
        /// Rooms read from the current system's data, keyed by the RoomData instance. GetRoom
        /// checks these before falling back to the project's rooms.
        /// </summary>
        static private Dictionary<object, RoomViewModel> _rooms;
        /// <summary>
        /// The project given to the constructor. It is exposed as Project and used for room lookups
        /// and the legacy model's project.
        /// </summary>
        private readonly ProjectViewModel _projectViewModel;

        /// <summary>
        /// Floors read from the current system's data, keyed by instance. It is the only source
        /// GetFloorViewModel consults.
        /// </summary>
        static private Dictionary<FloorData, FloorViewModel> _floors;

        static private Dictionary<int, WireGroup> _wireGroups;
        /// <summary>
        /// Subclass factory for the empty system view model that GetSystemViewModel then fills.
        /// </summary>
        abstract protected SystemViewModelBase CreateSystemViewModel(SystemData systemData);

        /// <summary>
        /// Chooses the container that receives an item, communication or drawing element view model
        /// built from the given data.
        /// </summary>
        abstract protected Presentation.ViewModels.IViewModelContainer GetViewModelContainer(
            PersistenceData systemItemData, SystemViewModelBase systemViewModel);
        
        /// <summary>
        /// Per-type item readers used by CreateItemViewModels. A null result means the item is
        /// neither added to a container nor recorded in CreatedItems.
        /// </summary>
        abstract protected ItemViewModelBase ReadHeader(HeaderData headerData);
        abstract protected ItemViewModelBase ReadExtensionBallValve(ExtensionBallValveData ballValveData);
        abstract protected ItemViewModelBase ReadBallValve(SimpleBallValveData ballValveData);
        
        abstract protected IIndoorViewModel ReadIndoor(IndoorData indoorData);
        abstract protected ItemViewModelBase ReadInterfaceAdaptor(InterfaceAdaptorData interfaceAdaptorData);
        abstract protected ItemViewModelBase ReadOutdoor(OutdoorData outdoorData, SystemViewModelBase systemViewModel);
        abstract protected ItemViewModelBase ReadPipeBranch(PipeBranchData pipeBranchData, SystemViewModelBase systemViewModel);
        abstract protected ItemViewModelBase ReadSolenoid(SolenoidData solenoidData);
        abstract protected ItemViewModelBase ReadWireBranch(WireBranchData wireBranchData);
        /// <summary>
        /// Communication readers used by CreateCommunications. As with the item readers, a null
        /// result means nothing is added.
        /// </summary>
        abstract protected CommunicationViewModelBase ReadGroupWireViewModel(GroupWireData groupWireData, SystemViewModelBase systemViewModel, ProjectViewModel project);
        abstract protected CommunicationViewModelBase ReadControlWireViewModel(ControlWireData controlWireData, SystemViewModelBase systemViewModel);
        abstract protected CommunicationViewModelBase ReadPipeViewModel(PipeData pipeData, SystemViewModelBase systemViewModel);
        
        /// <summary>
        /// Rejects a null project, because GetRoom, GetRoomPlan and the legacy model setup all
        /// dereference it.
        /// </summary>
        protected SystemReader(ProjectViewModel projectViewModel)
        {
            if (projectViewModel == null)
                throw new ArgumentNullException("projectViewModel");
            _projectViewModel = projectViewModel;
        }

        /// <summary>
        /// Get SystemViewModel from SystemData
        /// </summary>
        public SystemViewModelBase GetSystemViewModel(SystemData systemData, ProjectViewModel project)
        {
            if (systemData == null)
                throw new ArgumentNullException("systemData");
            // The view model is created by the subclass, and its Project is set from the argument
            // before any data is read into it.
            SystemViewModelBase system = CreateSystemViewModel(systemData);
            // This project may differ from the constructor's project, which GetRoom and
            // GetRoomPlan use through the Project property.
            system.Project = project;
            InitializeSystemViewModel(system, systemData, project);
            return system;
        }

        /// <summary>
        /// Deserialize existing system into given system view model
        /// </summary>
        internal SystemViewModelBase InitializeSystemViewModel(SystemViewModelBase systemViewModel, SystemData systemData, ProjectViewModel project)
        {
            if (systemViewModel == null)
                throw new ArgumentNullException("systemViewModel");
            if (systemData == null)
                throw new ArgumentNullException("systemData");

            // Only a legacy model with no project yet gets the constructor project's model; an
            // existing project reference is kept.
            if (systemViewModel.Model.LegacyModel != null)
                systemViewModel.Model.LegacyModel.project = systemViewModel.Model.LegacyModel.project ?? Project.Model;
            // Identity comparers make lookups succeed only for the same data instance. Two data
            // objects with equal contents still get separate entries. Fresh tables on every call
            // keep one read from seeing entries left by another.
            SystemParts = new Dictionary<SystemPartData, Presentation.ViewModels.IViewModelContainer>(new InstanceEqualityComparer<SystemPartData>());
            _floors = new Dictionary<FloorData, FloorViewModel>(new InstanceEqualityComparer<FloorData>());
            _rooms = new Dictionary<object, RoomViewModel>(new InstanceEqualityComparer<object>());
            CreatedItems = new Dictionary<object, ItemViewModelBase>(new InstanceEqualityComparer<object>());
            _wireGroups = new Dictionary<int, WireGroup>();
            // The finally block resets all tables to null even when reading throws. Lookups such
            // as GetRoom therefore only work while SetSystemViewModel is running.
            try
            {
                SetSystemViewModel(systemViewModel, systemData, project);
                return systemViewModel;
            }
            finally
            {
                SystemParts = null;
                _floors = null;
                _rooms = null;
                CreatedItems = null;
                _wireGroups = null;
            }
        }

        protected ProjectViewModel Project { get { return _projectViewModel; } }

        /// <summary>
        /// Hook for subclasses, empty by default. SetSystemViewModel calls it only when SystemParts
        /// is non-null, after rooms and floors exist.
        /// </summary>
        protected virtual void CreateSystemParts(SystemPartData[] systemParts, SystemViewModelBase system)
        {
        }     

        /// <summary>
        /// Only TextData elements produce a view model here; every other drawing element type is
        /// skipped. items must be non-null, since a foreach over null throws.
        /// </summary>
        protected void CreateDrawingElements(IEnumerable<DrawingElementData> items, SystemViewModelBase system)
        {
            foreach (DrawingElementData element in items)
            {
                Presentation.ViewModels.DrawingElementViewModel viewModel = null;

                var text = element as TextData;
                if (text != null)
                    viewModel = GetText(text);

                if (viewModel != null)
                    GetViewModelContainer(element, system).AddDrawingElementViewModel(viewModel);
            }            
        }

        /// <summary>
        /// Hook for subclasses, empty by default. It runs before the items are read, so anything it
        /// adds is already present when the item readers run.
        /// </summary>
        protected virtual void CreateAdditionalItems(SystemData systemData, SystemViewModelBase system,
                                                     ProjectViewModel project)
        {
        }

        /// <summary>
        /// Returns room view model matching required data.
        /// </summary>
        protected RoomViewModel GetRoom(RoomData roomData)
        {
            // Null room data gives a null room rather than an exception.
            if (roomData == null)
                return null;

            RoomViewModel roomViewModel;
            // A room read from this system's data wins. Otherwise the first project room whose
            // RoomName equals the data's Name is used, and null comes back if none matches.
            if (_rooms.TryGetValue(roomData, out roomViewModel))
                return roomViewModel;
            return _projectViewModel.Rooms.FirstOrDefault(r => r.RoomName == roomData.Name);
        }

        /// <summary>
        /// Finds only floors read during the current call, with no fallback, and returns null for
        /// null or unknown floor data.
        /// </summary>
        protected FloorViewModel GetFloorViewModel(FloorData floorData)
        {
            if (floorData == null)
                return null;
            FloorViewModel person;
            if (_floors.TryGetValue(floorData, out person))
                return person;
            return null;
        }

        /// <summary>
        /// Builds one view model per item by testing the data type in a fixed order, where the
        /// first matching test wins. Data of any other type, pipes and wires included, yields null
        /// here and is left to CreateCommunications.
        /// </summary>
        private void CreateItemViewModels(SystemData systemData, SystemViewModelBase systemViewModel,
                                          ProjectViewModel project)
        {
            // Create system items.
            foreach (var systemItemData in systemData.Items)
            {   
                ItemViewModelBase itemViewModel = null;
                // If it is indoor unit data, we should create its view model.
                var indoor = systemItemData as IndoorData;
                if (indoor != null)
                {
                    var indoorViewModel = ReadIndoor(indoor);
                    itemViewModel = (ItemViewModelBase)indoorViewModel;
                    // These flags are forced after ReadIndoor, overriding whatever the reader set.
                    // Split and FsMulti systems lose the expansion valve, and split systems also
                    // lose off-coil temperature control.
                    if (systemViewModel.SplitSystem || systemViewModel.FsMulti)
                        indoorViewModel.HasExpansionValve = false;
                    if (systemViewModel.SplitSystem)
                        indoorViewModel.OffCoilTemperatureControl = false;
                }
                else
                {
                    var outdoor = systemItemData as OutdoorData;
                    if (outdoor != null)
                    {
                        itemViewModel = ReadOutdoor(outdoor, systemViewModel);
                    }
                    else
                    {
                        var pipeBranch = systemItemData as PipeBranchData;
                        if (pipeBranch != null)
                        {
                            itemViewModel = ReadPipeBranch(pipeBranch, systemViewModel);
                        }
                        else
                        {
                            var solenoid = systemItemData as SolenoidData;
                            if (solenoid != null)
                            {
                                itemViewModel = ReadSolenoid(solenoid);
                            }
                            else
                            {
                                var wireBranch = systemItemData as WireBranchData;
                                if (wireBranch != null)
                                {
                                    itemViewModel = ReadWireBranch(wireBranch);
                                }
                                else
                                {
                                    var interfaceAdaptor = systemItemData as InterfaceAdaptorData;
                                    if (interfaceAdaptor != null)
                                    {
                                        itemViewModel = ReadInterfaceAdaptor(interfaceAdaptor);
                                    }
                                    else
                                    {
                                        var header = systemItemData as HeaderData;
                                        if (header != null)
                                        {
                                            itemViewModel = ReadHeader(header);
                                        }
                                        else
                                        {
                                            var valve = systemItemData as ExtensionBallValveData;
                                            if (valve != null)
                                            {
                                                itemViewModel = ReadExtensionBallValve(valve);
                                            }
                                            else
                                            {
                                                var simpleValve = systemItemData as SimpleBallValveData;
                                                if (simpleValve != null)
                                                {
                                                    itemViewModel = ReadBallValve(simpleValve);
                                                }
                                                else
                                                {
                                                    var roomPlan = systemItemData as RoomPlanData;
                                                    if (roomPlan != null)
                                                    {
                                                        itemViewModel = GetRoomPlan(systemViewModel, roomPlan);
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                // Registering the item under its data instance lets later steps find it. The same
                // data instance appearing twice in Items makes Add throw.
                if (itemViewModel != null)
                {
                    var container = GetViewModelContainer(systemItemData, systemViewModel);
                    container.AddViewModel(itemViewModel);
                    CreatedItems.Add(systemItemData, itemViewModel);
                }   
            }  			
			// Once every item exists, each air curtain indoor of a split system gets suggested
			// capacities. The suggestion is based on the model name of the first outdoor unit
			// only; a split system with no outdoor unit is skipped.
			if (systemViewModel.SplitSystem && systemViewModel.OutdoorViewModels.Any())
            {          
                var outdoorModel = systemViewModel.OutdoorViewModels.First().ModelName;
				foreach (var indoor in systemViewModel.IndoorViewModels)
				{
					if (indoor.IsAirCurtainUnit)
					{
						LanriDor.TSApplication.Instance.TALVATOData.SuggestPACiAirCurtainCapacities(
							indoor.Model.LegacyModel,
				            systemViewModel.SplitSystemType,
				            outdoorModel,
				            indoor.ModelName);
					}
				}
            }
        }

        /// <summary>
        /// Rebuilds indoor wire groups, where GroupId -1 means ungrouped. Without project
        /// connectors, groups are renumbered after the project's highest id. Example: group ids
        /// 3,3,5,7,7 drop group 5, which has one member, leaving [3,7]. If the project's largest id
        /// is 4, then ID is 5, so group 3 becomes 5 and group 7 becomes 6. An empty project starts
        /// at 1.
        /// </summary>
        private void CreateIndoorWireGroups(SystemData systemData, SystemViewModelBase systemViewModel, ProjectViewModel project)
        {

            var groupsToDelete = new List<int>();
            if (false == systemData.HasProjectCommunictionConnectors)
            {
                //Delete groups with one indoor unit
                groupsToDelete = (from i in systemData.Items.OfType<IndoorData>()
                                  where (i.GroupId != -1)
                                  group i by i.GroupId into g
                                  where g.Count() == 1
                                  select g.Key).ToList();
            }

            //Pick groups that should stay from this system only, these will be assigned new ids, but in the same sequence -
            //then project might have a gap in group numbers.
            var thisSystemGroups = (from i in systemData.Items.OfType<IndoorData>()
                                    where ((i.GroupId != -1) && !groupsToDelete.Contains(i.GroupId))
                                    select i.GroupId).Distinct().OrderBy(groupId => groupId).ToList();

            //Simply each group should have the same id as GroupWireData id.
            int ID = project.WireGroups.Select(g => g.Id).DefaultIfEmpty(0).Max() + 1;

            foreach (var indoor in systemData.Items.OfType<IndoorData>())
            {
                // Every IndoorData must have been registered by CreateItemViewModels; a null
                // ReadIndoor result leaves no entry, and the indexer then throws
                // KeyNotFoundException.
                var indoorViewModel = (IIndoorViewModel)(CreatedItems[indoor]);
                if (indoor.GroupId != -1 && !groupsToDelete.Contains(indoor.GroupId))
                {
                    // With project connectors, the stored group ids are already project-wide, so
                    // they are reused unchanged and single-member groups are kept.
                    if (systemData.HasProjectCommunictionConnectors)
                    {
                        AddIndoorToWireGroup(indoorViewModel, indoor.IsMaster, project, indoor.GroupId);
                    }
                    else
                    {

                        // IndexOf gives the group's position in the sorted list, so the groups
                        // keep their relative order and get consecutive ids from ID onward.
                        int idx = ID + thisSystemGroups.IndexOf(indoor.GroupId);

                        AddIndoorToWireGroup(indoorViewModel, indoor.IsMaster, project, idx);
                    }
                }
            }
        }

        /// <summary>
        /// Finds the project group with this id or creates and inserts one at that id, then adds
        /// the indoor. If several members are flagged as master, the last one processed ends up as
        /// Master.
        /// </summary>
        private void AddIndoorToWireGroup(IIndoorViewModel indoor, bool isMaster, ProjectViewModel project, int projectGroupId)
        {
            WireGroup group = project.WireGroups.FirstOrDefault(g => g.Id == projectGroupId);
            if (group == null)
            {
                group = new WireGroup( project);
                project.InsertGroup(group, projectGroupId);
            }
            group.Add(indoor);
            if (isMaster)
            {
                group.Master = indoor;
            }
        }

        /// <summary>
        /// Runs after CreateItemViewModels, so CreatedItems already holds every item view model
        /// when the pipe and wire readers run. Items of other types are ignored here.
        /// </summary>
        private void CreateCommunications(SystemData systemData, SystemViewModelBase systemViewModel, ProjectViewModel project)
        {
            foreach (var item in systemData.Items)
            {
                Vrf.Presentation.ViewModels.CommunicationViewModelBase communication = null;
                var pipe = item as PipeData;
                if (pipe != null)
                {
                    communication = ReadPipeViewModel(pipe, systemViewModel);
                }
                else
                {
                    var controlWireData = item as ControlWireData;
                    if (controlWireData != null)
                    {
                        communication = ReadControlWireViewModel(controlWireData, systemViewModel);
                    }
                    else
                    {
                        var groupWireData = item as GroupWireData;
                        if (groupWireData != null)
                        {
                            communication = ReadGroupWireViewModel(groupWireData, systemViewModel, project);
                        }
                    }
                }
                if (communication != null)
                {
                    var container = GetViewModelContainer(item, systemViewModel);
                    container.AddViewModel(communication);
                }                
            }
        }

        /// <summary>
        /// Copies the system's settings, then reads its contents in a fixed order: rooms and floors
        /// first so that item readers can resolve them, items before the communications and wire
        /// groups that refer to them, and profiles last.
        /// </summary>
        virtual protected void SetSystemViewModel(SystemViewModelBase system,
            SystemData systemData,
            ProjectViewModel project)
        {
            system.EquivalentRatio = (float)systemData.EquivalentRatio;
            system.FsMulti = systemData.FsMulti;
            system.Id = systemData.Id;
            system.SystemNo = systemData.SystemNumber;
            system.LengthOrHeightChanged = systemData.LengthOrHeightChanged;
            system.SystemName = systemData.Name;
            system.PaintRoomNames = systemData.PaintRoomNames;
            system.PaintPipeCodes = systemData.PaintPipeCodes;
            system.PaintPipeLengths = systemData.PaintPipeLengths;
            system.ShowBranchModels = systemData.ShowBranchModels;
            system.PaintIndoorUnitNames = systemData.PaintIndoorUnitNames;
            system.ShowCorrectedCoolingValues = systemData.ShowCorrectedCoolingValues;
            system.ShowCorrectedHeatingValues = systemData.ShowCorrectedHeatingValues;
            system.ShowDistributedCoolingValues = systemData.ShowDistributedCoolingValues;
            system.ShowDistributedHeatingValues = systemData.ShowDistributedHeatingValues;
            system.SplitSystem = systemData.SplitSystem;
            // The stored integer is cast straight to the enum with no range check.
            system.SplitSystemType = (SplitSystemType)systemData.SplitSystemType;
            system.ThreePipe = systemData.ThreePipe;
            system.SNetNumber = systemData.SNetNumber;            
            system.IsPipesUpsizedManualyForMini = systemData.IsPipesUpsizedManualyForMini;
            system.CoolingContemporaryRatio = systemData.CoolingContemporaryRatio;
            system.HeatingContemporaryRatio = systemData.HeatingContemporaryRatio;
            // Design conditions are stored as doubles and narrowed to float. Cooling keeps indoor
            // humidity and wet bulb, while heating keeps the outdoor values.
            system.DesignConditions = new LanriDor.TDesignConditions()
            {
                cooling = new LanriDor.TDesignConditionsCooling()
                {
                    indoorDryBulb = (float)systemData.CoolingIndoorDryBulb,
                    indoorRH = (float)systemData.CoolingIndoorRh,
                    indoorWetBulb = (float)systemData.CoolingIndoorWetBulb,
                    outdoorDryBulb = (float)systemData.CoolingOutdoorDryBulb
                },
                heating = new LanriDor.TDesignConditionsHeating()
                {
                    indoorDryBulb = (float)systemData.HeatingIndoorDryBulb,
                    outdoorDryBulb = (float)systemData.HeatingOutdoorDryBulb,
                    outdoorRH = (float)systemData.HeatingOutdoorRh,
                    outdoorWetBulb = (float)systemData.HeatingOutdoorWetBulb
                }
            };

            // Calculations stay suspended while the whole system is assembled and are resumed only
            // after the profiles are set.
            system.Model.SuspendCalculations();
            CreateFloorsAndRooms(systemData, system);
            if (systemData.SystemParts != null)
                CreateSystemParts(systemData.SystemParts, system);
            CreateAdditionalItems(systemData, system, project);

            // When Items is null, drawing elements are skipped as well, even if some are stored.
            if (systemData.Items != null)
            {
                CreateItemViewModels(systemData, system, project);                
                CreateCommunications(systemData, system, project);
                CreateIndoorWireGroups(systemData, system, project);
                CreateDrawingElements(systemData.DrawingElements, system);
            }

            //ESEER
            SetRootUnit(systemData, system);
            ReadESEERUserCustomizedWeightingFactors(systemData, system);
            // The active profile is set after any customized factors have been loaded into the
            // customized profile.
            system.EuroventProfiles.ActiveProfile = systemData.ESEERCurrentProfile;

            //UKSCOP
            ReadUKSCOPUserCustomizedWeightingFactors(systemData, system);
            system.UKSCOPProfiles.ActiveProfile = systemData.UKSCOPCurrentProfile;
            system.Model.ResumeCalculations();
        }


        /// <summary>
        /// Factors are replaced only when the stored current profile is the customized one and
        /// factors were saved. Each saved factor is copied into a new WeightingFactor, and the list
        /// replaces the profile's existing factors.
        /// </summary>
        private void ReadESEERUserCustomizedWeightingFactors(SystemData systemData, SystemViewModelBase system)
        {
            if(systemData.ESEERCurrentProfile == EuroventProfileNames.CustomizedUserProfile && systemData.ESEERUserCustomizedWeightingFactors != null)
            {
                system.EuroventProfiles[EuroventProfileNames.CustomizedUserProfile].WeightingFactors = systemData.ESEERUserCustomizedWeightingFactors.Select(f => new Vrf.Core.WeightingFactor{FactorWeightName = f.FactorWeightName, FactorValue = f.FactorValue}).ToList();
            }
        }

        /// <summary>
        /// Same rule as the ESEER factors, applied to the UKSCOP customized profile.
        /// </summary>
        private void ReadUKSCOPUserCustomizedWeightingFactors(SystemData systemData, SystemViewModelBase system)
        {
            if (systemData.UKSCOPCurrentProfile == UKSCOPProfileNames.CustomizedUserProfile && systemData.UKSCOPUserCustomizedWeightingFactors != null)
            {
                system.UKSCOPProfiles[UKSCOPProfileNames.CustomizedUserProfile].WeightingFactors = systemData.UKSCOPUserCustomizedWeightingFactors.Select(f => new Vrf.Core.WeightingFactor { FactorWeightName = f.FactorWeightName, FactorValue = f.FactorValue }).ToList();
            }
        }

        virtual protected void SetRootUnit(SystemData systemData, SystemViewModelBase system)
        { }

        /// <summary>
        /// Null room or floor arrays are skipped. Each entry is added to the system and recorded in
        /// the lookup tables for GetRoom and GetFloorViewModel.
        /// </summary>
        private void CreateFloorsAndRooms(SystemData systemData, SystemViewModelBase systemViewModelBase)
        {
            if (systemData.Rooms != null)
            {
                foreach (var roomData in systemData.Rooms)
                {
                    ReadRoom(roomData, systemViewModelBase);
                }
            }
            if (systemData.Floors != null)
            {
                foreach (var floor in systemData.Floors)
                {
                    ReadFloorViewModel(floor, systemViewModelBase);
                }
            }
        }

        /// <summary>
        /// Narrows the stored doubles to float and adds the room to the system. Registering it
        /// under the data instance makes a RoomData repeated in the array throw on Add.
        /// </summary>
        private void ReadRoom(RoomData roomData, SystemViewModelBase systemViewModel)
        {
            var roomViewModel = new RoomViewModel
                                    {
                                        Height = (float)roomData.Height,
                                        Length = (float)roomData.Length,
                                        RequiredHeating = (float)roomData.RequiredHeating,
                                        RequiredSensible = (float)roomData.RequiredSensible,
                                        RequiredTotal = (float)roomData.RequiredTotal,
                                        RoomName = roomData.Name,
                                        Width = (float)roomData.Width,
                                        CoolingDb = (float)roomData.CoolingDb,
                                        CoolingRh = (float)roomData.CoolingRh,
                                        CoolingWb = (float)roomData.CoolingWb,
                                        HeatingDb = (float)roomData.HeatingDb
                                    };
            systemViewModel.AddRoom(roomViewModel);
            _rooms.Add(roomData, roomViewModel);
        }

        /// <summary>
        /// A floor carries only a name and an elevation. As with rooms, repeating the same
        /// FloorData instance makes Add throw.
        /// </summary>
        private void ReadFloorViewModel(FloorData floorData, SystemViewModelBase systemViewModel)
        {
            var floorViewModel = new FloorViewModel { Name = floorData.Name, Elevation = floorData.Elevation };
            systemViewModel.AddFloor(floorViewModel);
            _floors.Add(floorData, floorViewModel);
        }        

        /// <summary>
        /// Copies text, font, location and color into a new text view model; the location is
        /// converted by an explicit cast to Point2D.
        /// </summary>
        private TextViewModel GetText(TextData textData)
        {
            var textViewModel = new TextViewModel
            {
                Text = textData.Text,
                Font = textData.Font,
                Location = (Point2D)textData.Location,
                Color = textData.Color
            };
            return textViewModel;
        }       
        
        /// <summary>
        /// Takes the room by name from the project or from this system, as IsProjectRoom selects.
        /// If no name matches, the plan view model is constructed with a null room.
        /// </summary>
        private Vrf.Presentation.ViewModels.Mounting.RoomPlanViewModel GetRoomPlan(
            SystemViewModelBase system, RoomPlanData roomData)
        {
            var roomPlan = new Vrf.Presentation.ViewModels.Mounting.RoomPlanViewModel(
                (roomData.IsProjectRoom ? Project.Rooms : system.Rooms).FirstOrDefault(
                    r => r.RoomName == roomData.RoomName))
                               {
                                   Location = (Point2D)roomData.Location,
                                   Rotation = roomData.Rotation
                               };
            return roomPlan;
        }
    }
}
