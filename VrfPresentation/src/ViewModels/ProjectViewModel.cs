/*
 * Project-level view model that keeps observable lists of systems and rooms in step with the
 * underlying TProject, holds an ordered list of wire groups with gap-free ids, and hands out
 * letter ids for group wire connectors. Edits go through the Record* methods, which wrap actions
 * in an ActionManager transaction so they can be undone. The nested add and remove system actions
 * do and undo their work by calling AddSystem/RemoveSystem, InsertGroup/RemoveGroup and the
 * connector id lock/release helpers, in mirrored order. Handlers on the systems and rooms
 * collections push removals (and, for systems, additions) into the model and the group manager.
 * Instances built with the one-argument constructor share one static ActionManager.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Globalization;
using System.Text;
using System.Windows.Input;
using System.Collections;
using System.ComponentModel;
using Vrf.Presentation.ViewModels.Mounting;
using LanriDor;
using System.Collections.Specialized;
using System.Windows.Forms;
using Vrf.Actions;
using Vrf.Actions.Input;
using Vrf.Core;
using Vrf.Presentation.Attributes;
using Vrf.Presentation.Actions;

namespace Vrf.Presentation.ViewModels
{
    [LocalizedDisplayName(283)]
    [LocalizedCategory(283)]
    [LocalizedDescription(1409)]
    public sealed class ProjectViewModel : ViewModel
    {
        /// <summary>
        /// Bound to RemoveSystemExecute and CanRemoveSystem, so the command is enabled only for a
        /// parameter that is one of this project's systems.
        /// </summary>
        private readonly ICommand _removeSystemCommand;

        private string _fileName;
        private SystemViewModelBase _activeSystem;
        private bool _isActiveOverviewTab;
        private readonly TProject _projectModel;
        private readonly ObservableCollection<SystemViewModelBase> _systems;
        private readonly ObservableCollection<RoomViewModel> _rooms;
        private readonly ReadOnlyObservableCollection<RoomViewModel> _readOnlyRooms;
        private readonly List<WireGroup> _wireGroups;
        private readonly ReadOnlyCollection<WireGroup> _readOnlyWireGroups;
        private readonly WireGroupManager _groupManager;

        /// <summary>
        /// One manager shared by every instance built with the one-argument constructor, so their
        /// undo histories are common; the printing constructor replaces _actionManager for its
        /// instance only.
        /// </summary>
        private static ActionManager _actionManagerStatic = new ActionManager();
        private ActionManager _actionManager = _actionManagerStatic;

        /// <summary>
        /// Maps a connector type to its pool of letter ids in use; only the keys matter, since true
        /// is the only value ever stored. The constructor registers exactly two types, and the id
        /// methods fail or return false for any other type.
        /// </summary>
        private readonly Dictionary<Type, Dictionary<string, bool>> _IDs = new Dictionary<Type, Dictionary<string, bool>>();
        private readonly Dictionary<string, bool> _mountingProjectConnectorIDs = new Dictionary<string, bool>();
        private readonly Dictionary<string, bool> _principleProjectConnectorIDs = new Dictionary<string, bool>();

        /// <summary>
        /// Records one AddNewSystemAction in its own transaction; the action captures the active
        /// system and the system's own wire groups when it is constructed here, so this call must
        /// happen while those still reflect the state being recorded.
        /// </summary>
        public void RecordAddNewSystemAction(SystemViewModelBase system)
        {
            using (var _ = ActionManager.CreateTransaction())
            {
                var action = new AddNewSystemAction(this, system);
                ActionManager.RecordAction(action);
                _.Commit();
            }
        }

        /// <summary>
        /// Undoable removal of a system that restores the previously active system on redo, or
        /// falls back to the overview tab when the removed system was the active one.
        /// </summary>
        internal sealed class RemoveSystemAction : ProjectViewModelAction
        {
            private readonly SystemViewModelBase _systemViewModel;
            private SystemViewModelBase _activeSystem;

            public RemoveSystemAction(
                ProjectViewModel projectViewModel,
                SystemViewModelBase systemViewModel) : base(projectViewModel)
            {
                if (systemViewModel == null)
                    throw new ArgumentNullException("system");

                _systemViewModel = systemViewModel;
                // Read at construction time, so this is the system that was active before the
                // removal ran, not when DoCore later runs.
                _activeSystem = ProjectViewModel.ActiveSystem;
            }

            internal SystemViewModelBase SystemViewModel { get { return _systemViewModel; } }

            protected override void DoCore()
            {
                // Connector ids are freed before the system leaves the collection, so other
                // connectors can take those letters; UndoCore locks them again before re-adding.
                ProjectViewModel.ReleaseProjectConnectorsIds(_systemViewModel);
                ProjectViewModel.RemoveSystem(_systemViewModel);
                // Example: with A active, removing B keeps A active; removing A sets null, which
                // turns IsActiveOverviewTab on in the next step.
                ProjectViewModel.ActiveSystem = _systemViewModel == _activeSystem ? null : _activeSystem;
                ProjectViewModel.IsActiveOverviewTab = ProjectViewModel.ActiveSystem == null;
            }

            protected override void UndoCore()
            {
                // Undo always makes the restored system active, not whichever system was active
                // before the removal.
                ProjectViewModel.LockProjectConnectorsIds(_systemViewModel);
                ProjectViewModel.AddSystem(_systemViewModel);
                ProjectViewModel.ActiveSystem = _systemViewModel;
                ProjectViewModel.IsActiveOverviewTab = ProjectViewModel.ActiveSystem == null;
                ProjectViewModel.ProjectChanged = true;
            }
        }

        /// <summary>
        /// Undoable addition of a system, together with the wire groups made up only of that
        /// system's items, which must reappear and disappear with it.
        /// </summary>
        internal sealed class AddNewSystemAction : ProjectViewModelAction
        {
            private readonly SystemViewModelBase _systemViewModel;
            private readonly SystemViewModelBase _activeSystem;
            private readonly List<WireGroup> _wireGroupsAddedWithSystem;

            public AddNewSystemAction(ProjectViewModel projectViewModel, SystemViewModelBase systemViewModel)
                : base(projectViewModel)
            {
                if (systemViewModel == null)
                    throw new ArgumentNullException("system");

                _systemViewModel = systemViewModel;
                _activeSystem = ProjectViewModel.ActiveSystem;
                // All() is true for a group with no items, so empty groups are captured here too;
                // captured groups keep their Id values because RemoveGroup renumbers only the
                // other groups.
                _wireGroupsAddedWithSystem =
                    ProjectViewModel.WireGroups.Where(g => g.Items.All(i => i.System == _systemViewModel)).OfType<WireGroup>().ToList();
            }

            internal SystemViewModelBase SystemViewModel { get { return _systemViewModel; } }

            protected override void DoCore()
            {
                // Ascending order rebuilds the original numbering: with groups 1–4 and captured 2
                // and 3, undo leaves [1, old 4 as 2]; inserting 2 shifts old 4 to 3, then
                // inserting 3 shifts it back to 4.
                foreach (var group in _wireGroupsAddedWithSystem.OrderBy(g => g.Id))
                {
                    if (!ProjectViewModel.WireGroups.Contains(group))
                    {
                        ProjectViewModel.InsertGroup(group, group.Id);
                    }
                }

                ProjectViewModel.LockProjectConnectorsIds(_systemViewModel);
                ProjectViewModel.AddSystem(_systemViewModel);
                ProjectViewModel.ActiveSystem = _systemViewModel;
                ProjectViewModel.IsActiveOverviewTab = ProjectViewModel.ActiveSystem == null;
                ProjectViewModel.ProjectChanged = true;
            }

            protected override void UndoCore()
            {
                // Descending order matters because RemoveGroup decrements every higher id;
                // removing 3 before 2 leaves group 2's stored Id unchanged, so a later redo puts
                // it back at 2.
                foreach (var group in _wireGroupsAddedWithSystem.OrderByDescending(g => g.Id))
                {
                    if (ProjectViewModel.WireGroups.Contains(group))
                    {
                        ProjectViewModel.RemoveGroup(group);
                    }
                }

                ProjectViewModel.ReleaseProjectConnectorsIds(_systemViewModel);

                // The earlier active system is restored only if the added one is still active; if
                // the user has since switched to another system, that choice is kept.
                if (_systemViewModel == ProjectViewModel.ActiveSystem)
                {
                    ProjectViewModel.ActiveSystem = _activeSystem;
                }
                
                ProjectViewModel.RemoveSystem(_systemViewModel);
                ProjectViewModel.IsActiveOverviewTab = ProjectViewModel.ActiveSystem == null;
            }
        }

        /// <summary>
        /// Removes a system in one transaction: grouped indoors lose their remote sensor and group
        /// membership, group wire links into the system are cut, the removal is recorded, and
        /// routes of the other systems sharing those groups are recalculated.
        /// </summary>
        public void RecordRemoveSystemAction(SystemViewModelBase system)
        {
            using (var _ = ActionManager.CreateTransaction())
            {
                // The group manager and route update come from the system's own project reference
                // rather than from this instance.
                var projectViewModel = system.Project;

                var indoorViewModels = system.IndoorViewModels.Where(i => i.HasGroup).ToList();
                // Other systems that share a group with this system's indoors; e.g. group G
                // holding indoors of systems A and B gives [B] when A is removed, since A is
                // filtered out and duplicates collapse.
                var systemsToRecalculateGroupRoutes =
                    indoorViewModels
                        .Select(i => i.WireGroup)
                        .Distinct()
                        .SelectMany(g => g.Items.Select(i => i.System))
                        .Where(s => s != system)
                        .Distinct()
                        .ToArray();

                // Only indoors that are in a group are reset here; remote sensor settings of
                // ungrouped indoors stay as they are.
                foreach (var indoorViewModel in indoorViewModels.Where(ind => ind.RemoteSensor))
                {
                    ActionManager.RecordSetPropertyAction(
                        indoorViewModel, "RemoteSensor", false);
                    ActionManager.RecordSetPropertyAction(
                        indoorViewModel, "RemoteSensorModel", 0);
                }

                foreach (var indoorViewModel in indoorViewModels)
                {
                    // HasGroup is checked again at this point rather than trusting the earlier
                    // filter, because the list was built before any group changes in this
                    // transaction.
                    if (indoorViewModel.HasGroup)
                    {
                        projectViewModel.GroupManager.RemoveIndoorFromGroup(indoorViewModel);
                    }
                }

                //clear any attached wire connectors
                if (system is SystemViewModel)
                {
                    // The list is materialised before looping, so the connector collection is not
                    // enumerated while links are being changed.
                    var groupConnectors = ((SystemViewModel)system).CommunicationConnectors.OfType<GroupWireConnectorViewModel>().ToList();
                    foreach (var groupConnector in groupConnectors)
                    {
                        if (groupConnector.OppositeItemViewModel != null)
                        {
                            // Old value is the group connector itself and new value is null, so
                            // undo reconnects the opposite connector to it.
                            RecordChangePropertyAction(groupConnector.OppositeItemViewModel, "OppositeItemViewModel", groupConnector, null);
                        }
                    }
                }

                // Recorded after the group and link changes, so the system is taken away only once
                // nothing else points into it.
                var action = new RemoveSystemAction(this, system);
                ActionManager.RecordAction(action);

                //this will update routes for groups to which indoors,
                //that were deleted with the system belonged,
                //but now got disconnected from the group
                projectViewModel.UpdateAllGroupRoutes(systemsToRecalculateGroupRoutes);

                _.Commit();
            }
        }

        /// <summary>
        /// Nothing is recorded when the system is already active. Otherwise ActiveSystem and the
        /// overview tab flag change in one transaction, with null meaning the overview tab is
        /// shown.
        /// </summary>
        public void RecordSetActiveSystem(SystemViewModelBase system)
        {
            if (system != ActiveSystem)
            {
                using (var _ = ActionManager.CreateTransaction())
                {
                    RecordSetPropertyAction(this, "ActiveSystem", system);
                    if (system == null)
                    {
                        RecordSetPropertyAction(this, "IsActiveOverviewTab", true);
                    }
                    else
                    {
                        RecordSetPropertyAction(this, "IsActiveOverviewTab", false);
                    }
                    _.Commit();
                }
            }
        }

        /// <summary>
        /// Records a change by property name with no old value passed in; index is passed on for
        /// indexed properties.
        /// </summary>
        public void RecordSetPropertyAction(object target, string property, object value, object[] index = null)
        {
            var action = new SetPropertyAction(target, property, value, index);
            ActionManager.RecordAction(action);
        }

        /// <summary>
        /// Same as RecordSetPropertyAction but with the old value given explicitly, for cases where
        /// the current value is not the one undo should restore.
        /// </summary>
        public void RecordChangePropertyAction(object target, string property, object oldValue, object newValue, object[] index = null)
        {
            var action = new ChangePropertyAction(target, property, oldValue, newValue, index);
            ActionManager.RecordAction(action);
        }

        /// <summary>
        /// Records a pair of callbacks with a parameter: doMethod runs for do and redo, undoMethod
        /// for undo.
        /// </summary>
        public void RecordInvokeAction<T>(Action<T> doMethod, Action<T> undoMethod, T param)
        {
            var action = new InvokeAction<T>(doMethod, undoMethod, param);
            ActionManager.RecordAction(action);
        }

        public void RecordInvokeAction(Action doMethod, Action undoMethod)
        {
            var action = new InvokeAction(doMethod, undoMethod);
            ActionManager.RecordAction(action);
        }

        /// <summary>
        /// Undo of an added room is RemoveRoom, which also takes the room out of the model through
        /// RoomsOnCollectionChanged.
        /// </summary>
        public void RecordAddRoomAction(RoomViewModel room)
        {
            RecordInvokeAction<RoomViewModel>(AddRoom, RemoveRoom, room);
        }

        /// <summary>
        /// Clears the room from every indoor in all systems and removes each room plan view model
        /// that shows it, then records the room removal itself, all in one transaction.
        /// </summary>
        public void RecordRemoveRoomAction(RoomViewModel room)
        {
            using (var _ = ActionManager.CreateTransaction())
            {
                foreach(var indoorViewModel in _systems.SelectMany(s => s.IndoorViewModels))
                {
                    if (indoorViewModel.Room == room)
                    {
                        RecordSetPropertyAction(indoorViewModel, "Room", null);
                    }
                }

                // Materialised with ToList so that removing view models inside the loop does not
                // alter the sequence being enumerated.
                var rplansToDelete = Systems.SelectMany(s => s.ViewModels.OfType<RoomPlanViewModel>()).Where(rplan => rplan.Model == room).ToList();
                foreach(var rplan in rplansToDelete)
                {
                    rplan.System.RecordRemoveViewModelAction(rplan.ViewModelContainer, rplan);
                }

                // Do and undo are swapped compared with RecordAddRoomAction; the undo, AddRoom,
                // puts the room back into the model as well.
                RecordInvokeAction<RoomViewModel>(RemoveRoom, AddRoom, room);
                _.Commit();
            }
        }

        [Browsable(false)]
        public ICommand RemoveSystemCommand { get { return _removeSystemCommand; } }

        /// <summary>
        /// Runs only when the translated confirmation dialog returns Yes; No and Cancel leave the
        /// project unchanged.
        /// </summary>
        private void RemoveSystemExecute(object parameter)
        {
            if (TSApplication.Instance.translator.translateDialog(189, 190, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                var system = (SystemViewModelBase)parameter;
                RecordRemoveSystemAction(system);
            }
        }

        /// <summary>
        /// A null parameter casts to null and gives false, since the collection is not checked for
        /// null entries.
        /// </summary>
        private bool CanRemoveSystem(object parameter)
        {
            return _systems.Contains((SystemViewModelBase)parameter);
        }

        #region Constructors

        /// <summary>
        /// Collection handlers are attached while the collections are still empty, so every later
        /// add or remove is mirrored into the model and group manager.
        /// </summary>
        public ProjectViewModel(TProject projectModel)
        {
            _projectModel = projectModel;
            _systems = new ObservableCollection<SystemViewModelBase>();
            _systems.CollectionChanged += SystemsOnCollectionChanged;
            _removeSystemCommand = new DelegateCommand(RemoveSystemExecute, CanRemoveSystem);

            _rooms = new ObservableCollection<RoomViewModel>();
            _rooms.CollectionChanged += RoomsOnCollectionChanged;
            _readOnlyRooms = new ReadOnlyObservableCollection<RoomViewModel>(_rooms);

            _wireGroups = new List<WireGroup>();
            _readOnlyWireGroups = _wireGroups.AsReadOnly();

            _groupManager = new WireGroupManager(this);

            // Two distinct connector types get separate pools, so the same letter can be in use
            // once in each.
            _IDs.Add(typeof(GroupWireConnectorViewModel), _mountingProjectConnectorIDs);
            _IDs.Add(typeof(Vrf.Presentation.ViewModels.Principle.GroupWireConnectorViewModel), _principleProjectConnectorIDs);
        }

        /// <summary>
        /// Constructor used for printing. It ensures that any changes to printing project won't affect actual project.
        /// </summary>
        public ProjectViewModel(TProject projectModel, ActionManager fakeActionManagerForPrinting) : this(projectModel)
        {
            // Actions recorded on a printing copy go to the given manager instead of the shared
            // static one.
            _actionManager = fakeActionManagerForPrinting;
        }

        #endregion

        /// <summary>
        /// Only removals are handled: the room's model leaves the project model and matching room
        /// plans are dropped from each system's active part. Additions go to the model through
        /// AddRoom instead.
        /// </summary>
        private void RoomsOnCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (e.Action == NotifyCollectionChangedAction.Remove)
            {
                foreach (var item in e.OldItems)
                {
                    _projectModel.Rooms.Remove(((RoomViewModel)item).Model);

                    foreach (var system in Systems)
                    {
                        // Matches on the underlying room model, not on the view model instance.
                        var roomPlan = system.ViewModels.OfType<RoomPlanViewModel>().FirstOrDefault(rplan => rplan.Model.Model == ((RoomViewModel)item).Model);
                        if (roomPlan != null)
                        {
                            ((SystemViewModel)system).ActiveSystemPart.RemoveViewModel(roomPlan);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Same room plan clean-up as the remove handler, but without changing the rooms
        /// collection, the project model or recording any action.
        /// </summary>
        public void RemoveRoomFromDrawings(RoomViewModel room)
        {
            foreach (var system in Systems)
            {
                var roomPlan = system.ViewModels.OfType<RoomPlanViewModel>().FirstOrDefault(rplan => rplan.Model.Model == room.Model);
                if (roomPlan != null)
                {
                    ((SystemViewModel)system).ActiveSystemPart.RemoveViewModel(roomPlan);
                }
            }
        }

        [Browsable(false)]
        public ObservableCollection<SystemViewModelBase> Systems { get { return _systems; } }

        [LocalizedDisplayName(589)]
        [LocalizedCategory(283)]
        [LocalizedDescription(1409)]
        public string Designer
        {
            get { return Model.Designer; }
            set { Model.Designer = value; }
        }

        [LocalizedDisplayName(299)]
        [LocalizedCategory(283)]
        [LocalizedDescription(1409)]
        public string ProjectName
        {
            get { return Model.ProjectName; }
            set
            {
                // Raises a change notification, unlike Designer and ControlsXml, which write to
                // the model without notifying.
                Model.ProjectName = value; NotifyPropertyChanged("ProjectName");
            }
        }

        [Browsable(false)]
        public StringBuilder ControlsXml
        {
            get { return Model.controlsXmlSpec; }
            set { Model.controlsXmlSpec = value; }
        }

        public int GetNextAvalibleControllerId()
        {
            return Model.getNextAvalibleControllerID();
        }

        [ReadOnly(true)]
        [LocalizedDisplayName(1403)]
        [LocalizedCategory(283)]
        [LocalizedDescription(1409)]
        public string FileName
        {
            get { return _fileName; }
            set
            {
                // The name is kept both here and in the model's fileName field, so the two stay
                // the same.
                _fileName = value; Model.fileName = _fileName; NotifyPropertyChanged("FileName");
            }
        }

        [Browsable(false)]
        public ReadOnlyCollection<RoomViewModel> Rooms { get { return _readOnlyRooms; } }

        /// <summary>
        /// Writes to the model directly because the rooms handler reacts only to removals.
        /// </summary>
        public void AddRoom(RoomViewModel roomViewModel)
        {
            _rooms.Add(roomViewModel);
            _projectModel.Rooms.Add(roomViewModel.Model);
        }

        /// <summary>
        /// The model side of the removal happens in RoomsOnCollectionChanged.
        /// </summary>
        public void RemoveRoom(RoomViewModel roomViewModel)
        {
            _rooms.Remove(roomViewModel);
        }

        /// <summary>
        /// Stored on the model, not in the view model.
        /// </summary>
        [Browsable(false)]
        public bool ProjectChanged
        {
            get { return Model.projectChanged; }
            set { Model.projectChanged = value; }
        }

        [Browsable(false)]
        public TProject Model { get { return _projectModel; } }

        [Browsable(false)]
        public SystemViewModelBase ActiveSystem
        {
            get
            {
                return _activeSystem;
            }
            set
            {
                // Notifies only on an actual change, so setting the same system again raises no
                // event.
                if (_activeSystem != value)
                {
                    _activeSystem = value; 
                    NotifyPropertyChanged("ActiveSystem");
                }
            }
        }

        [Browsable(false)]
        public static ActionManager ActionManagerStatic
        {
            get { return _actionManagerStatic; }
        }

        [Browsable(false)]
        public ActionManager ActionManager
        {
            get { return _actionManager; }
        }


        [Browsable(false)]
        public bool IsActiveOverviewTab
        {
            get { return _isActiveOverviewTab; }
            set {
                // Same change-only notification as ActiveSystem.
                if (IsActiveOverviewTab!=value)
                {
                    _isActiveOverviewTab = value;
                    NotifyPropertyChanged("IsActiveOverviewTab");
                }
            }
        }

        [Browsable(false)]
        public ArrayList ProjectControllers
        {
            get { return Model.projectControllers; }
        }
        
        /// <summary>
        /// Sets Project and un-deletes the system before adding it; the add fires
        /// SystemsOnCollectionChanged, which registers the system with the model and the group
        /// manager. If a list is stored under SystemsToPrintProperty, the system is appended to it
        /// too.
        /// </summary>
        public void AddSystem(SystemViewModelBase systemViewModel)
        {
            systemViewModel.Project = this;
            systemViewModel.UnDelete();                     //this will make deletd ViewModels appear in a designer
            _systems.Add(systemViewModel);
            if (this.Properties.GetValue(SystemsToPrintProperty) is IList<SystemViewModelBase>)
            {
                (this.Properties.GetValue(SystemsToPrintProperty) as IList<SystemViewModelBase>).Add(systemViewModel);
            }
        }

        public const string SystemsToPrintProperty = "SystemsToPrint";

        /// <summary>
        /// Delete runs before the collection removal, whose handler then removes the system from
        /// the model and the group manager; the project is marked changed.
        /// </summary>
        public void RemoveSystem(SystemViewModelBase systemViewModelBase)
        {
            systemViewModelBase.Delete();
            _systems.Remove(systemViewModelBase);
            ProjectChanged = true;
        }

        /// <summary>
        /// Creates the base system. E.g. in case of loading legacy project the legacy tsystem object is used;
        /// otherwise a new one is created.
        /// Keep in mind that in some cases mounting and principle systems can share the same tsystem object.
        /// </summary>
        public SystemViewModelBase CreateSystem(Vrf.Core.SystemType systemType, LanriDor.TSystem legacyBaseSystem)
        {
            // Always a non-internal system, so the new system is added to the project as part of
            // creation.
            return CreateSystem(systemType, false, legacyBaseSystem);
        }

        /// <summary>
        /// Gaps are not reused: ids 1, 2, 5 give 6; an empty project gives 1.
        /// </summary>
        public int GetNextSystemId()
        {
            if (Systems.Count() == 0) return 1;
            return Systems.Max(s => s.Id) + 1;
        }

        /// <summary>
        /// Returns the smallest unused positive number: with 1, 2, 4 in use the loop stops at 3.
        /// </summary>
        public int GetNextSystemNo()
        {
            var systemNo = 0;
            do
            {
                systemNo++;
            } while (Systems.Any(system => system.SystemNo == systemNo));

            return systemNo;
        }

        /// <summary>
        /// Builds a name from copyWord, the counter in brackets, ofWord and the original's name,
        /// increasing the counter while any system name starts with that text. Because StartsWith
        /// is used, a longer name that begins with the candidate also counts as taken.
        /// </summary>
        public string GetNameForSystemCopy(SystemViewModelBase originalSystem)
        {
            int i = 1;
            var copyWord = TSApplication.Instance.translateString(183);
            var ofWord = TSApplication.Instance.translateString(160);

            while (Systems.Any(t => t.SystemName.StartsWith(copyWord + " (" + i + ") " + ofWord + " " + originalSystem.SystemName)))
            {
                i++;
            }
            return string.Format("{0} ({1}) {2} {3}", copyWord, i, ofWord, originalSystem.SystemName);
        }

        /// <summary>
        /// Wraps the legacy TSystem if one is given, otherwise a new one. A system type other than
        /// Principle or Mounting leaves the view model null.
        /// </summary>
        private SystemViewModelBase CreateSystem(Vrf.Core.SystemType systemType, bool isInternalSystem, LanriDor.TSystem legacyBaseSystem)
        {
            var systemModel = new SystemModel(legacyBaseSystem ?? new TSystem());
            SystemViewModelBase viewModel = null;

            switch (systemType)
            {
                case Vrf.Core.SystemType.Principle:
                    viewModel = new Vrf.Presentation.ViewModels.Principle.SystemViewModel(systemModel);
                    break;

                case Vrf.Core.SystemType.Mounting:
                    viewModel = new Vrf.Presentation.ViewModels.Mounting.SystemViewModel(systemModel, true);
                    break;
            }

            if (viewModel != null)
            {
                viewModel.Project = this;
                // Id and SystemNo are assigned before AddSystem, so the new system is not yet in
                // Systems when the next free values are computed.
                viewModel.Id = GetNextSystemId();
                viewModel.SystemNo = GetNextSystemNo();
            }

            if (!isInternalSystem)
            {
                // The legacy drawing objects are copied before AddSystem and put back afterwards
                // as that copy, so the system keeps the list it had before being added.
                ArrayList drawingObjects = null;
                if (viewModel != null)
                {
                    drawingObjects = new ArrayList(viewModel.Model.LegacyModel.DrawingObjects);
                }
                AddSystem(viewModel);
                if (viewModel != null)
                {
                    viewModel.Model.LegacyModel.DrawingObjects = drawingObjects;
                }
            }

            return viewModel;
        }

        /// <summary>
        /// Additions go to the model and then to the group manager; removals are handled the same
        /// way. Other collection actions are ignored.
        /// </summary>
        private void SystemsOnCollectionChanged(object sender, NotifyCollectionChangedEventArgs args)
        {
            if (args.Action == NotifyCollectionChangedAction.Add)
            {
                foreach (var newItem in args.NewItems)
                {
                    Model.AddSystem(((SystemViewModelBase)newItem).Model);
                    GroupManager.AddSystem((SystemViewModelBase)newItem);
                }
            }

            if (args.Action == NotifyCollectionChangedAction.Remove)
            {
                foreach (var oldItem in args.OldItems)
                {
                    Model.RemoveSystem(((SystemViewModelBase)oldItem).Model);
                    GroupManager.RemoveSystem((SystemViewModelBase)oldItem);
                }
            }
        }
        #region group specific ...

        public WireGroupManager GroupManager { get { return _groupManager; } }
        public IList<WireGroup> WireGroups { get { return _readOnlyWireGroups; } }

        /// <summary>
        /// New groups get max id + 1 (or 1 when there are none) and are appended to both lists;
        /// e.g. ids 1–3 give 4. Adding a group a second time throws.
        /// </summary>
        public void AddGroup(WireGroup wireGroup)
        {
            if (!_wireGroups.Contains(wireGroup))
            {
                var id = _wireGroups.Count == 0 ? 1 : _wireGroups.Max(g => g.Id) + 1;
                wireGroup.Id = id;
                _wireGroups.Add(wireGroup);
                Model.WireGroups.Add(wireGroup.Model);
            }
            else
            {
                throw new InvalidOperationException("Can't add wire group that already had been added");
            }
        }

        /// <summary>
        /// Puts a group at a given id and shifts the others up. Example: ids 1, 2, 3 and inserting
        /// at 2 turns 2 and 3 into 3 and 4; sorting [1, 3, 4, 2] gives index 1, where the group
        /// goes in both lists. The index assumes _wireGroups is kept in id order.
        /// </summary>
        public void InsertGroup(WireGroup wireGroup, int id)
        {
            if (_wireGroups.Contains(wireGroup))
            {
                throw new InvalidOperationException("Can't insert wire group that already had been added");
            }

            wireGroup.Id = id;

            if (_wireGroups.Any(g => g.Id == id))
            {
                var groupsToShift = _wireGroups.Where(g => g.Id >= id).ToList();
                foreach (var groupToShift in groupsToShift)
                {
                    groupToShift.Id = groupToShift.Id + 1;
                }
            }

            // When no existing id is higher, the group is appended instead, which keeps the list
            // in id order.
            if (_wireGroups.Any(g => g.Id > id))
            {
                var index = _wireGroups.Select(g => g.Id).Concat(new[] { id }).OrderBy(i => i).ToList().IndexOf(id);
                _wireGroups.Insert(index, wireGroup);
                Model.WireGroups.Insert(index, wireGroup.Model);
            }
            else
            {
                _wireGroups.Add(wireGroup);
                Model.WireGroups.Add(wireGroup.Model);
            }
        }

        /// <summary>
        /// Removes a group and closes the gap: ids 1–4 minus group 2 become 1, 2, 3. The removed
        /// group keeps its own Id, which AddNewSystemAction relies on for reinsertion.
        /// </summary>
        public void RemoveGroup(WireGroup wireGroup)
        {
            if (!_wireGroups.Contains(wireGroup))
            {
                throw new InvalidOperationException("Impossible to remove group that is not in the project");
            }

            var id = wireGroup.Id;

            if (_wireGroups.Any(g => g.Id == id))
            {
                var groupsToReduce = _wireGroups.Where(g => g.Id > id).ToList();
                foreach (var groupToReduce in groupsToReduce)
                {
                    groupToReduce.Id = groupToReduce.Id - 1;
                }
            }

            _wireGroups.Remove(wireGroup);
            Model.WireGroups.Remove(wireGroup.Model);
        }

        /// <summary>
        /// Returns the first free id and marks it used: single letters A–Z first, then AA to ZZ,
        /// 702 in total. It throws when the type has no pool or every id is taken.
        /// </summary>
        public string GetId(Type type)
        {
            Dictionary<string, bool> ids;
            if (_IDs.TryGetValue(type, out ids))
            {
                for (var alpha = 'A'; alpha <= 'Z'; alpha++)
                {
                    var letter = alpha.ToString(CultureInfo.InvariantCulture);
                    if (!ids.ContainsKey(letter))
                    {
                        ids.Add(letter, true);
                        return letter;
                    }
                }

                for (var alpha1 = 'A'; alpha1 <= 'Z'; alpha1++)
                {
                    for (var alpha2 = 'A'; alpha2 <= 'Z'; alpha2++)
                    {
                        var letter = string.Format("{0}{1}", alpha1, alpha2);
                        if (!ids.ContainsKey(letter))
                        {
                            ids.Add(letter, true);
                            return letter;
                        }
                    }
                }
            }

            throw new Exception("Any free id");
        }

        /// <summary>
        /// Returns true only when the id was free and is now taken; returns false if it was already
        /// used or the type has no pool.
        /// </summary>
        public bool LockId(Type type, string id)
        {
            Dictionary<string, bool> ids;
            if (_IDs.TryGetValue(type, out ids))
            {
                if (!ids.ContainsKey(id))
                {
                    ids.Add(id, true);
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Returns true only when the id was in use and has been freed.
        /// </summary>
        public bool ReleaseId(Type type, string id)
        {
            Dictionary<string, bool> ids;
            if (_IDs.TryGetValue(type, out ids))
            {
                if (ids.ContainsKey(id))
                {
                    ids.Remove(id);
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Unregistered types report every id as unused.
        /// </summary>
        public bool CheckIsIdUsed(Type type, string id)
        {
            Dictionary<string, bool> ids;
            if (!_IDs.TryGetValue(type, out ids))
                return false;
            return ids.ContainsKey(id);
        }

        /// <summary>
        /// Only mounting systems are handled. Connectors linked to another system are skipped, so
        /// ids shared across a cross-system link are not taken here.
        /// </summary>
        private void LockProjectConnectorsIds(SystemViewModelBase systemViewModel)
        {
            var mountingSystemViewModel = systemViewModel as Vrf.Presentation.ViewModels.Mounting.SystemViewModel;
            if (mountingSystemViewModel != null)
            {
                foreach (var projectConnector in mountingSystemViewModel.CommunicationConnectors.OfType<IProjectConnector>().Where(c => c.OppositeItemViewModel == null || c.OppositeItemViewModel.System == systemViewModel))
                {
                    LockId(projectConnector.GetType(), projectConnector.Id);
                }
            }
        }

        /// <summary>
        /// Uses the same filter as LockProjectConnectorsIds, so undo and redo take and free exactly
        /// the same set of ids.
        /// </summary>
        private void ReleaseProjectConnectorsIds(SystemViewModelBase systemViewModel)
        {
            var mountingSystemViewModel = systemViewModel as Vrf.Presentation.ViewModels.Mounting.SystemViewModel;
            if (mountingSystemViewModel != null)
            {
                foreach (var projectConnector in mountingSystemViewModel.CommunicationConnectors.OfType<IProjectConnector>().Where(c=>c.OppositeItemViewModel == null || c.OppositeItemViewModel.System == systemViewModel))
                {
                    ReleaseId(projectConnector.GetType(), projectConnector.Id);
                }
            }
        }
        #endregion
    }
}
